namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// Parameters that pick one diagram: series, year and model narrow the vehicle, main and sub
    /// codes narrow the group.
    /// </summary>
    public class ImageDetailParaModel
    {
        /// <summary>
        /// 系列代码
        /// </summary>
        public string SeriesCode { get; set; }

        /// <summary>
        /// 年份
        /// </summary>
        public string Year { get; set; }

        /// <summary>
        /// 车型
        /// </summary>
        public string Models { get; set; }

        /// <summary>
        /// 主组代码
        /// </summary>
        public string MainCode { get; set; }

        /// <summary>
        /// 子组代码
        /// </summary>
        public string SubCode { get; set; }

        /// <summary>
        /// 图谱ID
        /// </summary>
        public string ImageId { get; set; }

        /// <summary>
        /// 图谱名称
        /// </summary>
        public string ImageName { get; set; }
    }
}
