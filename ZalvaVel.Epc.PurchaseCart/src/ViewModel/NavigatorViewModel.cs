using System.ComponentModel.Composition;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using ZalvaVel.Epc.PurchaseCart.Views;
using ZalvaVel.ViewObj.Modules;

namespace ZalvaVel.Epc.PurchaseCart.ViewModel
{
    /// <summary>
    /// 采购车导航: the page, its tab and its drop-down entry.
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
            : base(new ViewObjects { new ViewObject { Section = "Module One", Title = "采购车", View = "ZalvaVel.Epc.PurchaseCart.Views.MainUserControl" } })
        {
        }

        public override void OnCreating()
        {
            // The page, tab and drop-down entry are created in the region named here.
            Create(navigation, dropDown, "NavPurchaseCartRegion");
        }
    }
}
