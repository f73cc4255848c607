/*
 * Formats decimals without trailing fractional zeros, and rounds them to a fixed number of places,
 * by converting to a string and back.
 */
namespace ZalvaVel.Util
{
    public class DecimalFormat
    {
        public static string DecimalToString(decimal value)
        {
            var s = value.ToString();
            if (s.Contains("."))
            {
                // E.g. 12.500 becomes "12.5" and 3.00 becomes "3"; the Contains check keeps the
                // zeros of whole numbers such as 100.
                s = s.TrimEnd('0').TrimEnd('.');
            }
            return s;
        }

        public static decimal ToDecimal(decimal value)
        {
            return decimal.Parse(DecimalToString(value));
        }

        public static decimal DecimalPrecision(decimal value, int precision = 2)
        {
            var sValue = "F" + precision;
            return decimal.Parse(value.ToString(sValue));
        }
    }
}
