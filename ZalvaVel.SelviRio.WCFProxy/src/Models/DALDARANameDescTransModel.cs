namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// APC传动机构代码BL算法
    /// </summary>
    public class DALDARANameDescTransModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }
		
        /// <summary>
        /// 传动机构代码
        /// </summary>
        public string trans_code { get; set; }
		
        /// <summary>
        /// 传动机构型式
        /// </summary>
        public string trans_type { get; set; }
		
        /// <summary>
        /// 模
        /// </summary>
        public string trans_mod { get; set; }
		
        /// <summary>
        /// 月/年
        /// </summary>
        public string trans_date { get; set; }
		
        /// <summary>
        /// 说明
        /// </summary>
        public string trans_memo { get; set; }
		
        /// <summary>
        /// 总页数
        /// </summary>
        public int page_cnt { get; set; }
		
    }
}
