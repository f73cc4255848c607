using System.ComponentModel.Composition;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using ZalvaVel.Epc.SaleCart.Views;
using ZalvaVel.ViewObj.Modules;

namespace ZalvaVel.Epc.SaleCart.ViewModel
{
    /// <summary>
    /// 销售车导航: the page, its tab and its drop-down entry.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class NavigatorViewModel : NavigatorBaseViewModel
    {
        /// <summary>
        /// This is a shared part, so the container hands out one NavigatorViewModel and these
        /// controls are imported once.
        /// </summary>
        [Import]
        public NavigationUserControl navigation;
        [Import]
        public DropDownUserControl dropDown;

        /// <summary>
        /// View holds the full type name of MainUserControl as plain text, so renaming or moving
        /// that class does not update it.
        /// </summary>
        public NavigatorViewModel()
            : base(new ViewObjects { new ViewObject { Section = "Module One", Title = "销售车", View = "ZalvaVel.Epc.SaleCart.Views.MainUserControl" } })
        {
        }

        public override void OnCreating()
        {
            Create(navigation, dropDown, "NavSaleCartRegion");
        }
    }
}
