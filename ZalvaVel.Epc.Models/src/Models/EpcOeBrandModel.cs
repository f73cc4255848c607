namespace ZalvaVel.Epc.Models.Models
{
    /// <summary>
    /// OE品牌对象
    /// </summary>
    public class EpcOeBrandModel
    {
        /// <summary>
        /// id
        /// </summary>
        public long Id { get; set; }
        /// <summary>
        /// Publication record identifier, kept separate from Id of the brand itself.
        /// </summary>
        public long PublishId { get; set; }
        /// <summary>
        /// BrandName
        /// </summary>
        public string BrandName { get; set; }
        /// <summary>
        /// 权限模式
        /// </summary>
        public string BrandType { get; set; }
        /// <summary>
        /// 售价
        /// </summary>
        public decimal PublishPrice { get; set; }
        /// <summary>
        /// 说明
        /// </summary>
        public string PublishDescription { get; set; }
    }
}
