namespace ZalvaVel.Epc.Infrastructure.Base {
    /// <summary>
    /// Prism region names. Views are attached to regions by these exact strings, so renaming a
    /// value breaks every registration that uses it.
    /// </summary>
    public class RegionNames {
        /// <summary>
        /// 主工作区域
        /// </summary>
        public const string MainWorkRegion = "MainWorkRegion";

        /// <summary>
        /// Epc主区域(推荐部品)
        /// </summary>
        public const string NavEpcMainRegion = "NavEpcMainRegion";

        /// <summary>
        /// Epc主区域(品牌)
        /// </summary>
        public const string NavCytaRexMainRegion = "NavCytaRexMainRegion";

        /// <summary>
        /// 导航模块
        /// </summary>
        public const string TopNavagationRegion = "TopNavagationRegion";

        /// <summary>
        /// 导航列表区域
        /// </summary>
        public const string NavagationListRegion = "NavagationListRegion";
        //EPC主区域
        public const string EpcRegion = "EpcRegion";

        /// <summary>
        /// 功能列表区域
        /// </summary>
        public const string ToolsListRegion = "ToolsListRegion";

        public const string EpcCmbComPartRegion = "EpcCmbComPartRegion"; //套装区域
        public const string EpcTransferTabRegion = "EpcTransferTabRegion";//中转TAB页区域
    }
}
