namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EPC面包
    /// </summary>
    public class EPCNavEventModel
    {
        /// <summary>
        /// The breadcrumb entry carried by the event. Publishers here always set it.
        /// </summary>
        public EPCNavigationModel EPCNavModel { get; set; }
        /// <summary>
        /// 来源,自带模式还是藏入模式
        /// </summary>
        public int TopFlg { get; set; }
    }
}
