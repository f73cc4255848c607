namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// Query for translating the name of an illustration, keyed by Image_number.
    /// </summary>
    public class TranslateImageCondModel
    {
        /// <summary>
        /// 图号日文名
        /// </summary>
        public string Image_name { get; set; }
        /// <summary>
        /// 图号编号
        /// </summary>
        public string Image_number { get; set; }
    }
}
