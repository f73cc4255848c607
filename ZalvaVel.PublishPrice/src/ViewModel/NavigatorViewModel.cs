using System.ComponentModel.Composition;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using ZalvaVel.PublishPrice.Controllers;
using ZalvaVel.PublishPrice.Views;

namespace ZalvaVel.PublishPrice.ViewModel
{
    /// <summary>
    /// 发布车导航: LeftUserControl opens the page through CreateView; the tab and the drop-down
    /// entry are its two navigation views.
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class NavigatorViewModel : NavigatorBaseViewModel
    {
        [Import]
        public NavigationUserControl navigation;
        [Import]
        public DropDownUserControl dropDown;

        [ImportingConstructor]
        public NavigatorViewModel(IModuleController moduleController)
            : base(moduleController.ViewObjects)
        {
        }

        public override void OnCreating()
        {
            Create(navigation, dropDown, "NavPublishPriceRegion");
        }
    }
}
