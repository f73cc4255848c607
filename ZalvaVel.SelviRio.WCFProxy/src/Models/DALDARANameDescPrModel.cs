namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// APC托盘代码BL算法
    /// </summary>
    public class DALDARANameDescPrModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }
		
        /// <summary>
        /// 托盘代码
        /// </summary>
        public string pr_code { get; set; }
		
        /// <summary>
        /// 托盘说明
        /// </summary>
        public string pr_desc { get; set; }
		
        /// <summary>
        /// 总页数
        /// </summary>
        public int page_cnt { get; set; }
		
    }
}
