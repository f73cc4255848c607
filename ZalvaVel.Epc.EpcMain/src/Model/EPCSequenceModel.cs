namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EPCSequenceModel
    /// </summary>
    public class EPCSequenceModel
    {
        /// <summary>
        /// Seq
        /// </summary>
        public int  Seq  { get; set; }
        /// <summary>
        /// Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// 面包能否点击
        /// </summary>
        public bool CanClick { get; set; }
    }
}
