namespace ZalvaVel.Epc.Events.Models
{
    /// <summary>
    /// EPC点赞收藏配件参数Model
    /// </summary>
    public class EpcDirectPartArgs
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
        /// 配件厂家代码
        /// </summary>
        public string PartVid { get; set; }

        /// <summary>
        /// 原车图id
        /// </summary>
        public string FuncId { get; set; }

        /// <summary>
        /// Name paired with FuncId.
        /// </summary>
        public string FuncName { get; set; }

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
