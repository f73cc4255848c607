namespace ZalvaVel.SelviRio.WCFProxy.Models
{
    /// <summary>
    /// 组件零件替换关系
    /// </summary>
    public class LandRoverPartReplaceModel
    {
        /// <summary>
        /// 零件号
        /// </summary>
        public string ItemNumber { get; set; }
        /// <summary>
        /// Level in the replacement chain.
        /// </summary>
        public int Level { get; set; }
        /// <summary>
        /// 零件数量
        /// </summary>
        public int Quantity { get; set; }
        /// <summary>
        /// Description of the replacing or replaced part.
        /// </summary>
        public string Description { get; set; }
    }
}
