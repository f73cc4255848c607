namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 名称意味
    /// </summary>
    public class NameExplainModel
    {
        /// <summary>
        /// Code and Name are plain properties with no notification.
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        /// <summary>
        /// 詳細-1
        /// </summary>
        public string Memo0 { get; set; }
        /// <summary>
        /// 詳細-2
        /// </summary>
        public string Memo1 { get; set; }
        /// <summary>
        /// 詳細-3
        /// </summary>
        public string Memo2 { get; set; }
        /// <summary>
        /// 詳細-4
        /// </summary>
        public string Memo3 { get; set; }
    }
}
