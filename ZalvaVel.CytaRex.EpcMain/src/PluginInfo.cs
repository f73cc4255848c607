namespace ZalvaVel.CytaRex.EpcMain
{
    /// <summary>
    /// Shared constants tying this plugin's exports to host regions. The view names must match the
    /// exported views exactly, or navigation finds nothing.
    /// </summary>
    public class PluginInfo
    {
        /// <summary>
        /// 插件名
        /// </summary>
        public const string PLUGIN_NAME = "横向件";

        /// <summary>
        /// 显示顺序
        /// </summary>
        public const int ORDER_INDEX = 1;

        /// <summary>
        /// 左侧菜单区域名称
        /// </summary>
        public const string MAIN_LEFT_REGION = "ZalvaVel.CytaRex.Main.LeftRegion";

        /// <summary>
        /// 插件初始画面
        /// </summary>
        public const string PLUGIN_EXPORT_VIEW_NAME = "ZalvaVel.CytaRex.EpcMain.Views.CytaRexMainUserControl";

        /// <summary>
        /// 左侧菜单
        /// </summary>
        public const string PLUGIN_EXPORT_NAVI_NAME = "ZalvaVel.CytaRex.EpcMain.Views.NavigatorViewModel";
    }
}
