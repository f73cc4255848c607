namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// APC发动机代码BL算法
    /// </summary>
    public class DALDARANameDescEngineModel
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }
		
        /// <summary>
        /// 发动机代码
        /// </summary>
        public string eng_code { get; set; }
		
        /// <summary>
        /// 升
        /// </summary>
        public string eng_kv { get; set; }
		
        /// <summary>
        /// 马力
        /// </summary>
        public string eng_hp { get; set; }
		
        /// <summary>
        /// 气缸数目
        /// </summary>
        public string eng_cy { get; set; }
		
        /// <summary>
        /// 进气系统
        /// </summary>
        public string eng_dsm { get; set; }
		
        /// <summary>
        /// 模
        /// </summary>
        public string eng_mod { get; set; }
		
        /// <summary>
        /// 月/年
        /// </summary>
        public string eng_date { get; set; }
		
        /// <summary>
        /// 说明
        /// </summary>
        public string eng_memo { get; set; }
		
        /// <summary>
        /// 总页数
        /// </summary>
        public int page_cnt { get; set; }
    }
}
