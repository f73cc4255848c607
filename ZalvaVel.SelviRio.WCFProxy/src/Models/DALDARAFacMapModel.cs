namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// APC过滤分类映射选项,指定VIN首位过滤器,代号过滤器,设置过滤器的序列和字符串截取长度和一个映射对象.
    /// </summary>
    public class DALDARAFacMapModel
    {
        /// <summary>
        /// Filter Code
        /// </summary>
        public string filter_code { get; set; }
		
        /// <summary>
        /// VIN Code
        /// </summary>
        public string vin_id { get; set; }
		
        /// <summary>
        /// Filter Sequence
        /// </summary>
        public int seq { get; set; }
		
        /// <summary>
        /// Job Number
        /// </summary>
        public string remark { get; set; }
		
        /// <summary>
        /// Group Level Code
        /// </summary>
        public string fac_number { get; set; }
		
    }
}
