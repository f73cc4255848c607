/*
 * Registers the plugin as a Prism MEF module whose Initialize does nothing. PluginInfo gathers the
 * plugin's shared constants, such as the display name, order, region name and export names.
 */
using Microsoft.Practices.Prism.Modularity;
using Microsoft.Practices.Prism.MefExtensions.Modularity;

namespace ZalvaVel.PublishPrice
{
    [ModuleExport(typeof(ZalvaVelPublishPricePluginModule))]
    public class ZalvaVelPublishPricePluginModule : IModule
    {
        public void Initialize()
        {
        }
    }

    public class PluginInfo
    {
        public const string PLUGIN_NAME = "发布车界面";
        public const int ORDER_INDEX = 1;

        /// <summary>
        /// This matches the region name written literally in LeftUserControl's ViewExport
        /// attribute.
        /// </summary>
        public const string MAIN_LEFT_REGION = "PublishPriceLeftRegion";
        public const string PLUGIN_EXPORT_VIEW_NAME = "ZalvaVel.PublishPrice.Views.MainUserControl";
        public const string PLUGIN_EXPORT_NAVI_NAME = "ZalvaVel.PublishPrice.Views.NavigatorViewModel";
    }
}
