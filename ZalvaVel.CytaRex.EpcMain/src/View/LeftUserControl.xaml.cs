/*
 * A shared view for the left menu region that opens a parts catalogue from either a menu button
 * click or a SingleEpcNavEvent message. Both paths end in OpenCytaRex. It rebuilds the navigator's
 * modules and shows the main loading border, then checks authorization against the server. On
 * success it publishes CytaRexNavEvent; on failure it hides the mask and the border again. MEF
 * supplies the main and navigator view models.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.ViewModel;
using ZalvaVel.PluginCore.Behaviour;
using System;
using System.ComponentModel.Composition;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.CytaRex.EpcMain.Views;

namespace ZalvaVel.CytaRex.EpcMain.View
{
    [ViewExport(RegionName = PluginInfo.MAIN_LEFT_REGION, Order = PluginInfo.ORDER_INDEX)]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class LeftUserControl : UserControl
    {
        [Import]
        public CytaRexMainViewModel MainVM;

        /// <summary>
        /// The navigator view model is kept as the DataContext, so bindings use it; the getter
        /// gives null if the DataContext holds another type.
        /// </summary>
        [Import]
        public NavigatorViewModel VM
        {
            get { return DataContext as NavigatorViewModel; }
            set { this.DataContext = value; }
        }

        [Import]
        public NavigationUserControl navigation;

        [Import]
        public DropDownUserControl dropDown;

        public LeftUserControl()
        {
            InitializeComponent();
            //接收单EPC导航消息
            SingleEpcNavEvent.Instance.Subscribe(OpenCytaRexModel);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void MenuButton_Click(object sender, RoutedEventArgs e)
        {
            // The clicked button's DataContext is its menu item. If it is not a
            // HorizontalEpcMenuModel, the model is null, and OpenCytaRex still rebuilds modules
            // and shows the border but publishes nothing.
            OpenCytaRex((e.OriginalSource as Button).DataContext as HorizontalEpcMenuModel);
        }

        private void CloseEpc()
        {
            DataLoader.CloseEpc(CommonGlobal.Instance.OldClientGuid, true);
        }

        /// <summary>
        /// Passes only when the server answers and its ErrorMsg is blank. The previous client's
        /// catalogue is closed first, and then the status is queried under the current client guid.
        /// </summary>
        public bool CheckAuth(string authCode, bool isLockVin = false)
        {
            CloseEpc();
            var status = DataLoader.CheckServerStatus(CommonGlobal.Instance.ClientGuid, "", authCode, isLockVin);

            if (status == null)
            {
                TopMessage.Error("未连接服务");
                return false;
            }

            if (status != null && !string.IsNullOrWhiteSpace(status.ErrorMsg))
            {
                TopMessage.Error(status.ErrorMsg);
                return false;
            }
            return true;
        }

        public void OpenCytaRexModel(ManufacturerNavModel model)
        {
            // FacId is not copied here; OpenCytaRex later fills it from AuthCode.
            var menu = new HorizontalEpcMenuModel()
            {
                ManufactualId = model.ManufactualId,
                VinCode = model.VinCode,
                ID = model.ID,
                AuthCode = model.AuthCode,
                EpcName = model.EpcName,
                ImgSrc = model.ImgSrc,
                ImageScale = model.ImageScale,
                NavFlg = model.NavFlg,
            };

            // The home page's VIN query carries only the manufacturer and the VIN: its catalogue
            // is the menu's entry for that manufacturer.
            if (string.IsNullOrWhiteSpace(menu.AuthCode) && !string.IsNullOrWhiteSpace(menu.ManufactualId))
            {
                // If no catalogue is found, AuthCode stays blank, and CheckAuth is then called
                // with it.
                var catalogue = DataLoader.GetCytaRexByManufacturer(menu.ManufactualId);
                if (catalogue != null)
                {
                    menu.ID = catalogue.ID;
                    menu.AuthCode = catalogue.EpcAuthor;
                    menu.EpcName = catalogue.EpcName;
                }
            }

            OpenCytaRex(menu);
        }

        public void OpenCytaRex(HorizontalEpcMenuModel model)
        {
            // The work runs on a pool thread so that the 500 ms sleep does not block the UI.
            // Dispatcher.Invoke waits until each UI step has run, which keeps the three steps in
            // order.
            Task.Factory.StartNew(() =>
            {
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    this.VM.CreateEpcModules();
                }));

                // This call is made from the pool thread, not through the dispatcher.
                this.MainVM.SetMainBorderVisible();

                System.Threading.Thread.Sleep(500);

                // CheckAuth makes server calls, and it runs here on the UI thread after the pause.
                Application.Current.Dispatcher.Invoke(new Action(() =>
                {
                    if (model != null)
                    {
                        // On failure the mask and the loading border are closed here, because no
                        // catalogue load will follow to close them.
                        if (!CheckAuth(model.AuthCode))
                        {
                            MaskVisible.CloseMask();
                            this.MainVM.MainBorderVisible = Visibility.Collapsed;
                            return;
                        }

                        // FacId is set from the auth code, not from the manufacturer id.
                        CytaRexNavEvent.Instance.Publish(new ManufacturerNavModel()
                        {
                            ID = model.ID,
                            AuthCode = model.AuthCode,
                            EpcName = model.EpcName,
                            FacId = model.AuthCode,
                            ImgSrc = model.ImgSrc,
                            ImageScale = model.ImageScale,
                            VinCode = model.VinCode,
                            ManufactualId = model.ManufactualId,
                            NavFlg = model.NavFlg,
                        });
                    }
                }));
            });
        }
    }
}
