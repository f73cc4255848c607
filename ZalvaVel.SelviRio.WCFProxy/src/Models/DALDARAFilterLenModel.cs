namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// DALDARAFilterLen
    /// </summary>
    public class DALDARAFilterLenModel
    {
        /// <summary>
        /// Filte编码
        /// </summary>
        public string FilterCode { get; set; }
		
        /// <summary>
        /// 字符串的字符数
        /// </summary>
        public int displen { get; set; }
		
    }
}
