/*
 * Checks that AutoPopulateExportedViewsBehavior, once added to a region, fills it with the views
 * whose ViewExport names that region, sorted by Order. Views exported to other regions are left
 * out.
 */
using System.ComponentModel.Composition.Hosting;
using System.Linq;
using Microsoft.Practices.Prism.Regions;
using Xunit;
using ZalvaVel.PluginCore.Behaviour;

namespace ZalvaVel.Tests
{
    public class PluginCoreTests
    {
        [ViewExport(RegionName = "LeftRegion", Order = 2)] public class SecondView { }
        [ViewExport(RegionName = "LeftRegion", Order = 1)] public class FirstView { }
        [ViewExport(RegionName = "AccountRegion")] public class OtherView { }

        [Fact]
        public void Behavior_adds_the_views_exported_to_its_region_in_order()
        {
            // SecondView is listed first in the catalogue, so FirstView coming first proves the
            // sort uses Order, not catalogue order.
            var container = new CompositionContainer(new TypeCatalog(typeof(SecondView), typeof(FirstView), typeof(OtherView), typeof(AutoPopulateExportedViewsBehavior)));
            var region = new AllActiveRegion { Name = "LeftRegion" };
            region.Behaviors.Add("AutoPopulateExportedViewsBehavior", container.GetExportedValue<AutoPopulateExportedViewsBehavior>());
            Assert.Equal(new[] { typeof(FirstView), typeof(SecondView) }, region.Views.Select(v => v.GetType()));
        }
    }
}
