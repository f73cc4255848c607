namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 短码
    /// </summary>
    public class ShortVinModel
    {
        /// <summary>
        /// 长码
        /// </summary>
        public string vin_code { get; set; }
		
        /// <summary>
        /// The production date is kept as text, so comparisons with begin_date and end_date are
        /// string comparisons unless the values are parsed first.
        /// </summary>
        public string pro_date { get; set; }
		
        /// <summary>
        /// Type name for this VIN.
        /// </summary>
        public string type_name { get; set; }
		
        /// <summary>
        /// 开始时间
        /// </summary>
        public string begin_date { get; set; }
		
        /// <summary>
        /// 结束时间
        /// </summary>
        public string end_date { get; set; }
    }
}
