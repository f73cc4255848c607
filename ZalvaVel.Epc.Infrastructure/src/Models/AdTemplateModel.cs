namespace ZalvaVel.Epc.Infrastructure.Models
{
    /// <summary>
    /// 广告订单模块Model
    /// </summary>
    public class AdTemplateModel
    {
        /// <summary>
        /// This is a plain data holder without change notification. TempValue keeps the duration as
        /// text, so callers must parse it before doing arithmetic with it.
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// 类型
        /// </summary>
        public string TempType { get; set; }

        /// <summary>
        /// 模板名称
        /// </summary>
        public string TempName { get; set; }

        /// <summary>
        /// 模板URI
        /// </summary>
        public string TempUri { get; set; }

        /// <summary>
        /// 左侧图片URI
        /// </summary>
        public string LeftImageUri { get; set; }

        /// <summary>
        /// 右下角图片URI
        /// </summary>
        public string BackgroupUri { get; set; }

        /// <summary>
        /// 模板时长
        /// </summary>
        public string TempValue { get; set; }
    }
}
