using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.CytaRex.EpcMain.Controllers;
using ZalvaVel.CytaRex.EpcMain.Views;
using ZalvaVel.Epc.Infrastructure.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    /// <summary>
    /// The catalogue screen's tab in the top bar (NavCytaRexMainRegion); its menu lists the
    /// horizontal catalogues, the same list as the screen's catalogue box.
    /// </summary>
    [Export(typeof(NavigatorViewModel))]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public class NavigatorViewModel : NavigatorBaseViewModel
    {
        [Import]
        public NavigationUserControl navigation;

        [Import]
        public DropDownUserControl dropDown;

        private readonly CytaRexMainViewModel MainVM;

        [ImportingConstructor]
        public NavigatorViewModel(IModuleController moduleController, CytaRexMainViewModel mainVM)
            : base(moduleController.ViewObjects)
        {
            MainVM = mainVM;
            MenuList = mainVM.MainClassList;
            Task.Factory.StartNew(mainVM.LoadMainClassList);
        }

        /// <summary>
        /// 横向目录菜单
        /// </summary>
        public ObservableCollection<HorizontalEpcMenuModel> MenuList { get; private set; }

        /// <summary>
        /// 打开目录画面
        /// </summary>
        public void CreateEpcModules()
        {
            CreateView();
        }

        public override void OnCreating()
        {
            Create(navigation, dropDown, "NavCytaRexMainRegion");
        }

        /// <summary>
        /// Closing the tab clears the catalogue, which ends its session on the server.
        /// </summary>
        public override void OnClosed()
        {
            MainVM.SelectedMainClass = null;
        }
    }
}
