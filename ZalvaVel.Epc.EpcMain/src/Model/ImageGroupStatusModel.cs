namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 图片组显示状态
    /// </summary>
    public class ImageGroupStatusModel
    {
        /// <summary>
        /// Image Code
        /// </summary>
        public string imagecode { get; set; }

        /// <summary>
        /// true表示拉出 false表示收回
        /// </summary>
        public bool imagegroupstatus { get; set; }
    }
}
