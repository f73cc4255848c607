namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 配件描述Model
    /// </summary>
    public class EpcDescModel
    {
        /// <summary>
        /// Row number, with no change notification.
        /// </summary>
        public int NO { get; set; }
        /// <summary>
        /// DescCode
        /// </summary>
        public string DescCode { get; set; }
        /// <summary>
        /// DescText
        /// </summary>
        public string DescText { get; set; }
        /// <summary>
        /// DescType
        /// </summary>
        public string DescType { get; set; }
    }
}
