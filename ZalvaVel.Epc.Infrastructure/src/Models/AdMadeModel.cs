/*
 * Holds a rectangle given by X, Y, H and W, two strings HA and VA, and an array of text entries,
 * each with its own color, font size, weight, family and wrap flag.
 */
namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class AdMadeModel
    {
        public double X { get; set; }
        public double Y { get; set; }
        public double H { get; set; }
        public double W { get; set; }
        public string HA { get; set; }
        public string VA { get; set; }
        /// <summary>
        /// Null until assigned; each element carries its own styling.
        /// </summary>
        public AdMadeDataModel[] data { get; set; }
    }

    public class AdMadeDataModel
    {
        public string Name { get; set; }
        public string ForeGround { get; set; }
        public int FontSize { get; set; }
        public string FontWeight { get; set; }
        public string FontFamily { get; set; }
        public bool IsWrap { get; set; }
    }
}
