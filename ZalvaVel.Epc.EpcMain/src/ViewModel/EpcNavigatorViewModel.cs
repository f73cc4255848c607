/*
 * A single shared navigator view model that builds the EPC main navigation from the imported
 * navigation and drop-down controls under the region key "NavEpcMainRegion", and closes it again
 * when a chain-change event arrives. The constructor hands the module controller's view objects to
 * the base class and subscribes CloseModule to ChangeChainEvent. Both that event path and the base
 * close lifecycle clear the imported main view model's query data. Showing the view publishes a
 * window-size event.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Controllers;
using ZalvaVel.Epc.EpcMain.Views;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Regions;
using Microsoft.Practices.ServiceLocation;
using System;
using System.ComponentModel.Composition;
using System.Linq;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    [Export(typeof(EpcNavigatorViewModel))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public class EpcNavigatorViewModel : NavigatorBaseViewModel
    {
        #region 导入属性

        [Import]
        public IRegionManager regionManager;
        [Import]
        public NavigationUserControl navigation;
        [Import]
        public DropDownUserControl dropDown;
        [Import]
        public EpcMainViewModel MainVM;

        #endregion

        [ImportingConstructor]
        public EpcNavigatorViewModel(IModuleController moduleController)
            : base(moduleController.ViewObjects)
        {
            // The "as" cast leaves ModuleController null if the injected controller is not a
            // ModuleController.
            ModuleController = moduleController as ModuleController;
            // Because the part is Shared, this constructor runs once per container, so one
            // subscription exists for the shared instance.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<ChangeChainEvent>().Subscribe(new Action<string>(CloseModule));
        }

        #region 视图对象属性

        public ModuleController ModuleController { get; set; }

        #endregion

        public override void OnCreating()
        {
            Create(navigation, dropDown, "NavEpcMainRegion");
        }

        /// <summary>
        /// 关闭EPC服务
        /// </summary>
        public void CloseModule(string str)
        {
            // The string argument is ignored; the close runs only when the region key is in
            // NavList or is the value of some DisDavList entry, so a chain change does nothing
            // while this navigation is not open.
            if (CommonBase.NavList.Contains("NavEpcMainRegion") || CommonBase.DisNavList.Where(P => P.Value == "NavEpcMainRegion").Count() > 0)
            {
                CloseView(false);

                //请空查询数据
                if (MainVM != null) MainVM.Clear();
            }
        }

        public override void OnClosed()
        {
            //请空查询数据
            if (MainVM != null) MainVM.Clear();
        }

        public override void OnShowed()
        {
            //设置窗口大小
            SetWindowSizeEvent.Instance.Publish("0");
        }

        public override void OnCreated()
        {
        }
    }
}
