namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// Model类
    /// </summary>
    public class CondModel
    {
        /// <summary>
        /// 编码
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// PartCode
        /// </summary>
        public string PartCode { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string Name { get; set; }
       /// <summary>
        /// 图像名称
       /// </summary>
        public string ImageName { get; set; }
        /// <summary>
        /// 系列编码
        /// </summary>
        public string SeriesCode { get; set; }
        /// <summary>
        /// 主机能力编码
        /// </summary>
        public string MainCode { get; set; }
        /// <summary>
        /// 副机能力编码
        /// </summary>
        public string SubCode { get; set; }
        /// <summary>
        /// 配件名
        /// </summary>
        public string page_number { get; set; }
        /// <summary>
        /// 按钮是否可用
        /// </summary>
        public bool IsEnableState { get; set; }
        /// <summary>
        /// 图片编码
        /// </summary>
        public string DispCode { get; set; }
        /// <summary>
        /// 图片FLG
        /// </summary>
        public int Flag { get; set; }

        /// <summary>
        /// 图片大小
        /// </summary>
        public long ImageSize { get; set; }
    }
}
