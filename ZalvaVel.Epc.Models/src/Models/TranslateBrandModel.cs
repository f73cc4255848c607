namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// 品牌
    /// </summary>
    public class TranslateBrandModel
    {
        /// <summary>
        /// 厂牌名
        /// </summary>
        public string name { get; set; }
        /// <summary>
        /// 厂牌编号
        /// </summary>
        public string fac_number { get; set; }
    }
}
