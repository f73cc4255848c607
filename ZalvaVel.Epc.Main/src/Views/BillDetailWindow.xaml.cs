/*
 * Dialog that shows payment details for the obligation amount given to it. The amount goes to
 * BillDetailViewModel, details are fetched once the window has loaded, and either the Esc hotkey
 * or the Esc button closes the dialog with DialogResult false.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Main.ViewModel;
using System;
using System.Windows;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// BillDetailWindow.xaml 的交互逻辑
    /// </summary>
    public partial class BillDetailWindow : CustomWindow
    {
        private BillDetailViewModel vm;
        public BillDetailWindow(decimal obligationAmt)
        {
            // The view model is built before InitializeComponent, so it already exists when it
            // becomes the DataContext.
            vm = new BillDetailViewModel(obligationAmt);
            InitializeComponent();
            this.DataContext = vm;

            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, new Action(() => { Exit(); }));
        }
        private void Exit()
        {
            // When the window was opened with ShowDialog, setting DialogResult closes it and
            // returns false to the caller.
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
    }
}
