namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// EPC点赞收藏参数Model
    /// </summary>
    public class EpcDirectArgs
    {
        /// <summary>
        /// 车厂Id
        /// </summary>
        public string ManufacturerId { get; set; }

        /// <summary>
        /// 车厂代码
        /// </summary>
        public string FacNum { get; set; }

        /// <summary>
        /// 图组号
        /// </summary>
        public string SeriesNum { get; set; }

        /// <summary>
        /// 大组
        /// </summary>
        public string MainNum { get; set; }

        /// <summary>
        /// 子组
        /// </summary>
        public string SubNum { get; set; }

        /// <summary>
        /// 图Id
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// 点赞收藏Id
        /// </summary>
        public string PositionId { get; set; }

        /// <summary>
        /// 点赞收藏名称
        /// </summary>
        public string PositionName { get; set; }

        /// <summary>
        /// 修改日期
        /// </summary>
        public string UpdateModel { get; set; }

        /// <summary>
        /// 修改人
        /// </summary>
        public string UpdateUser { get; set; }
    }
}
