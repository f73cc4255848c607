using System;
using System.ComponentModel.Composition;

namespace ZalvaVel.PluginCore.Behaviour
{
    /// <summary>
    /// 区域视图的元数据
    /// </summary>
    public interface IViewRegionRegistration
    {
        string RegionName { get; }

        int Order { get; }
    }

    /// <summary>
    /// Exports a view to MEF with the region it belongs in and its place there;
    /// AutoPopulateExportedViewsBehavior adds it to that region.
    /// </summary>
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = false)]
    public class ViewExportAttribute : ExportAttribute, IViewRegionRegistration
    {
        public ViewExportAttribute()
            : base(typeof(object))
        {
        }

        public string RegionName { get; set; }

        public int Order { get; set; }
    }
}
