/*
 * Window listing saved sales quotation shares with paging, backed by SaleCartHisViewModel. On load
 * it sets a default time range index and the first page and runs a search, and page changes in the
 * pager re-query. The detail button and a double-click both fetch the selected share from
 * BaseWcfDataLoader and show it in a popup. Delete asks for confirmation before removing the share
 * on the service and from the local list.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Epc.Models;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// SaleCartHisWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SaleCartHisWindow : ZalvaVel.Controls.CustomWindow
    {
     
        private SaleCartHisViewModel MainVM;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SaleCartHisWindow()
        {
            InitializeComponent();

            this.DataContext = MainVM = new SaleCartHisViewModel();
            // Set after the data context so the view model holds the same pager instance that
            // pgUc_PageIndexChanging reads PageIndex from.
            MainVM.PageUC = pgUc;
        }

        #region 点击事件
        /// <summary>
        /// 点击明细事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            GetDetails();
        }

        /// <summary>
        /// 点击取消事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        /// <summary>
        /// 切换页码事件
        /// </summary>
        /// <param name="pageIndex"></param>
        private void pgUc_PageIndexChanging(int pageIndex)
        {
            // The page number is read from pgUc.PageIndex rather than from the pageIndex argument,
            // then QueryShare reloads with it.
            MainVM.PageIndex = pgUc.PageIndex;
            MainVM.QueryShare();
        }

 
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // The time range index and page must be set before Search, which runs with whatever
            // values the view model holds at that moment.
            MainVM.SelectedTimeIndex = 2;
            MainVM.PageIndex = 1;
            MainVM.Search();
        }

        /// <summary>
        /// 双击事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdPreviewPartDetail_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GetDetails();
        }

        private void GetDetails()
        {
            // Nothing happens without a selected share, or when the service returns no share for
            // its ShareId.
            if (MainVM.SelectShare == null) { return; }
            var o = BaseWcfDataLoader.Instance.GetShare(MainVM.SelectShare.ShareId,1);
            if (o == null) { return; }
            QuoteShareUserControl view = new QuoteShareUserControl();
            var vm = new QuoteShareDetailViewModel();
            vm.LatestShare = o;
            vm.QuoteVisible = Visibility.Collapsed;
            // Parts are numbered from 1 in list order; for example, three parts get No 1, 2 and 3.
            vm.LatestShare.ShareParts.ForEach(item => item.No = vm.LatestShare.ShareParts.IndexOf(item) + 1);
            if (!string.IsNullOrWhiteSpace(vm.LatestShare.ShareUrl))
            {
                // The image built from ShareUrl is created through the UI dispatcher with a
                // synchronous Invoke, so it exists before the view is shown. With no URL,
                // DisplayImage is left unset.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    vm.DisplayImage = CommonBase.CreateDimensionalCode(vm.LatestShare.ShareUrl);
                }));
            }

            view.DataContext = vm;

            // Shown in a 1400 by 700 popup whose two callbacks do nothing.
            PopWindow.Instance.Open(view, "销售报价单",
                           new System.Windows.Size(1400, 700), () =>
                           {

                           }, () =>
                           {

                           });
        }

        /// <summary>
        /// 删除当前选中的单据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.SelectShare == null) { return; }

            if (!PopWindow.YesOrNoDialog("是否确认删除当前报价单?")) { return; }

            // The local list changes only when the service reports success. On false the share
            // stays listed and no message appears.
            if (BaseWcfDataLoader.Instance.DeleteShare(MainVM.SelectShare.ShareId.ToString(), "1"))
            {
                Epc.Models.TopInfo.TopMessage.Info("删除成功");
                MainVM.ShareList.Remove(MainVM.SelectShare);
                // Called after the removal so the buttons reflect the shortened list.
                MainVM.SetButtonStatus();
            }
        }

    }
}
