/*
 * Lists purchase plan shares page by page and lets the user view or delete the selected one. The
 * pager control is handed to the view model; a page change copies the new index and requeries.
 * Loading starts a search on page 1 with time option 2. Viewing fetches the share by id, numbers
 * its parts and opens it in a popup. Deleting asks for confirmation and drops the row only after
 * the server call reports success.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// BuyCartHisWindow.xaml 的交互逻辑
    /// </summary>
    public partial class BuyCartHisWindow : ZalvaVel.Controls.CustomWindow
    {
        private BuyCartHisViewModel MainVM;
        public BuyCartHisWindow()
        {
            this.InitializeComponent();
            this.DataContext = MainVM = new BuyCartHisViewModel();
            MainVM.PageUC = pgUc;
        }

        private void pgUc_PageIndexChanging(int pageIndex)
        {
            // The index is read from pgUc rather than from the pageIndex argument.
            MainVM.PageIndex = pgUc.PageIndex;
            MainVM.QueryShare();
        }
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            GetDetails();
        }
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.SelectedTimeIndex = 2;
            MainVM.PageIndex = 1;
            MainVM.Search();
        }
        private void gdPreviewPartDetail_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GetDetails();
        }
        private void GetDetails()
        {
            if (MainVM.SelectShare != null)
            {
                ShareJsonModel requestDetail = BaseWcfDataLoader.Instance.GetShare(MainVM.SelectShare.ShareId, 0);
                if (requestDetail != null)
                {
                    PlanShareUserControl uc = new PlanShareUserControl();
                    PlanShareDetailViewModel vm = new PlanShareDetailViewModel();
                    vm.LatestShare = requestDetail;
                    vm.QuoteVisible = System.Windows.Visibility.Collapsed;
                    // Numbers parts from 1 by list position, so three parts get No 1, 2 and 3.
                    vm.LatestShare.ShareParts.ForEach(item => { item.No = vm.LatestShare.ShareParts.IndexOf(item) + 1; });
                    if (!string.IsNullOrWhiteSpace(vm.LatestShare.ShareUrl))
                    {
                        // The QR image for the share URL is built on the UI dispatcher; with a
                        // blank URL, DisplayImage is left unset.
                        CommonGlobal.Instance.UIDispatcher.Invoke((Action)(() => { vm.DisplayImage = CommonBase.CreateDimensionalCode(vm.LatestShare.ShareUrl); }));
                    }
                    uc.DataContext = vm;
                    PopWindow.Instance.Open(uc, "采购计划单", new Size(1400, 700), new Action(() => { }
                        ), new Action(() => { }), null, null, null, true);
                }
            }
        }
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.SelectShare != null)
            {
                if (!PopWindow.YesOrNoDialog("是否确认删除当前采购计划单?")) return;
                if (BaseWcfDataLoader.Instance.DeleteShare(MainVM.SelectShare.ShareId.ToString(), "0"))
                {
                    TopMessage.Info("删除成功");
                    // The local list is updated directly instead of being requeried, then
                    // SetButtonStatus refreshes the buttons.
                    MainVM.ShareList.Remove(MainVM.SelectShare);
                    MainVM.SetButtonStatus();
                }
            }
        }
    }
}
