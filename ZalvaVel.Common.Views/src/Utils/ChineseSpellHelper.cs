/*
 * Reduces text to uppercase initials: ASCII letters and digits pass through, each ideograph from
 * U+4E00 to U+9FA5 becomes one letter chosen by its GB2312 code, and every other character is
 * dropped.
 */
using System.Text;

namespace ZalvaVel.Common.Views.Utils
{
    public static class ChineseSpellHelper
    {
        public static string GetChineseSpell(string strText)
        {
            if (string.IsNullOrWhiteSpace(strText))
                return "";
            int len = strText.Length;
            string myStr = "";
            for (int i = 0; i < len; i++)
            {
                myStr += getSpell(strText.Substring(i, 1));
            }
            return myStr;
        }
        public static string getSpell(string cnChar)
        {

            if (System.Text.RegularExpressions.Regex.IsMatch(cnChar, "[a-z|A-Z|0-9]"))
            {
                return cnChar;
            }
            if (!System.Text.RegularExpressions.Regex.IsMatch(cnChar, "[\u4e00-\u9fa5]"))
                return "";
            // The table below holds GB2312 codes, so the character is encoded as GB2312 whatever
            // the system code page is.
            byte[] arrCN = Encoding.GetEncoding("GB2312").GetBytes(cnChar);
            if (arrCN.Length > 1)
            {
                int area = (short)arrCN[0];
                int pos = (short)arrCN[1];
                // The two GB2312 bytes are read as one big-endian number. The loop then finds the
                // i whose range, from areacode[i] up to the next entry, holds it, with 55290
                // closing the last range. It returns the letter with ASCII code 65 + i, so i = 2
                // gives C.
                int code = (area << 8) + pos;
                int[] areacode = { 45217, 45253, 45761, 46318, 46826, 47010, 47297, 47614,
                      48119, 48119, 49062, 49324, 49896, 50371, 50614, 50622, 50906, 51387,
                      51446, 52218, 52698, 52698, 52698, 52980, 53689, 54481};
                for (int i = 0; i < 26; i++)
                {
                    int max = 55290;
                    if (i != 25) max = areacode[i + 1];
                    if (areacode[i] <= code && code < max)
                    {
                        return Encoding.Default.GetString(new byte[] { (byte)(65 + i) });

                    }
                }
                // Codes below the first entry, or at or above 55290, match no range.
                return "*";
            }
            else return cnChar;
        }


    }
}
