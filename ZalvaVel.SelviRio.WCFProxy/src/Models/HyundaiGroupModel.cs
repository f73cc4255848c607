namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 组分类
    /// </summary>
    public class HyundaiGroupModel
    {
        /// <summary>
        /// 组编号
        /// </summary>
        public string GrpId { get; set; }
		
        /// <summary>
        /// 组名称
        /// </summary>
        public string GrpName { get; set; }
    }
}
