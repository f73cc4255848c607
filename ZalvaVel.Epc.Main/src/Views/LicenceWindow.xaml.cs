/*
 * Licence expiry reminder dialog. The remaining days and the licence state go to LicenceViewModel,
 * and GetPayDetail runs once the window has loaded. Esc or its button closes the dialog with
 * DialogResult false. The sale button instead closes the window and publishes
 * OepnSaleSelfEpcEvent.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Main.ViewModel;
using System;
using System.Windows;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// 授权到期提醒
    /// </summary>
    public partial class LicenceWindow : CustomWindow
    {
        LicenceViewModel vm;
        public LicenceWindow(int licenceDays, string licenseState)
        {
            // Built before InitializeComponent so the view model exists when it is assigned as
            // DataContext.
            vm = new LicenceViewModel(licenceDays, licenseState);
            InitializeComponent();
            this.DataContext = vm;

            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, new Action(() => { Exit(); }));
        }
        private void Exit()
        {
            // When shown with ShowDialog, this closes the window and the caller receives false.
            this.DialogResult = false;
        }

        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            Exit();
        }


        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            vm.GetPayDetail();
        }

        private void btnSaleEpc_Click(object sender, RoutedEventArgs e)
        {
            // Close is called first, and the event is published afterwards with an empty string as
            // its payload.
            Close();
            OepnSaleSelfEpcEvent.Instance.Publish("");
        }
    }
}
