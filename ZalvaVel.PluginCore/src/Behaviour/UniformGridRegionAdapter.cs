using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls.Primitives;
using Microsoft.Practices.Prism.Regions;

namespace ZalvaVel.PluginCore.Behaviour
{
    /// <summary>
    /// Region adapter for a UniformGrid: every view of the region is a cell of the grid, in the
    /// order it was added.
    /// </summary>
    [Export(typeof(UniformGridRegionAdapter))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class UniformGridRegionAdapter : RegionAdapterBase<UniformGrid>
    {
        [ImportingConstructor]
        public UniformGridRegionAdapter(IRegionBehaviorFactory regionBehaviorFactory)
            : base(regionBehaviorFactory)
        {
        }

        protected override void Adapt(IRegion region, UniformGrid regionTarget)
        {
            region.Views.CollectionChanged += (s, e) =>
            {
                if (e.OldItems != null)
                    foreach (UIElement view in e.OldItems)
                        regionTarget.Children.Remove(view);
                if (e.NewItems != null)
                    foreach (UIElement view in e.NewItems)
                        regionTarget.Children.Add(view);
            };
        }

        protected override IRegion CreateRegion()
        {
            return new AllActiveRegion();
        }
    }
}
