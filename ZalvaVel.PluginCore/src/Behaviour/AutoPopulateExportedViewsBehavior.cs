using System;
using System.ComponentModel.Composition;
using System.Linq;
using Microsoft.Practices.Prism.Regions;

namespace ZalvaVel.PluginCore.Behaviour
{
    /// <summary>
    /// Region behavior that adds every view exported with ViewExport to the region of its
    /// RegionName, in Order; views of modules loaded later come in when MEF recomposes.
    /// </summary>
    [Export(typeof(AutoPopulateExportedViewsBehavior))]
    [PartCreationPolicy(CreationPolicy.NonShared)]
    public class AutoPopulateExportedViewsBehavior : RegionBehavior, IPartImportsSatisfiedNotification
    {
        [ImportMany(AllowRecomposition = true)]
        public Lazy<object, IViewRegionRegistration>[] RegisteredViews { get; set; }

        protected override void OnAttach()
        {
            AddRegisteredViews();
        }

        public void OnImportsSatisfied()
        {
            AddRegisteredViews();
        }

        private void AddRegisteredViews()
        {
            if (Region == null || RegisteredViews == null)
                return;

            foreach (var viewEntry in RegisteredViews.Where(v => v.Metadata.RegionName == Region.Name).OrderBy(v => v.Metadata.Order))
            {
                var view = viewEntry.Value;
                if (!Region.Views.Contains(view))
                    Region.Add(view);
            }
        }
    }
}
