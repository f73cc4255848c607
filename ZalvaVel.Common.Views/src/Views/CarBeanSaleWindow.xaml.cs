/*
 * Drives two purchase flows for car beans. On the recharge tab, Confirm needs a selected car bean
 * and a pay number from CreatePayNo, then closes the dialog with true. On tab index 1, the user
 * sets package, client and time amounts, picks a frequency and brands, and can filter brands by
 * name; every change recomputes the price. Confirm validates, gets a sale number from the service
 * and passes it to GotoPay. GotoPay opens the payment choice dialog, reads the sale's price and
 * opens the payment window. The unpaid-order button sends the stored sale number through the same
 * GotoPay path.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 年包拓店车豆出售窗口
    /// </summary>
    public partial class CarBeanSaleWindow : CustomWindow
    {
        /// <summary>
        /// Created in the constructor and also set as DataContext, so the bindings and every
        /// handler below share one instance.
        /// </summary>
        private CarBeanSaleViewModel MainVM = null;

        public CarBeanSaleWindow()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new CarBeanSaleViewModel();
        }
        #region 页面事件

        /// <summary>
        /// 窗口:确认
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            // Recharge needs a selected car bean item; without one a warning is shown and the
            // dialog stays open.
            if (MainVM.CurCarBean == null)
            {
                Epc.Models.TopInfo.TopMessage.Warn("未选择要充值的车豆");
                return;
            }
            ///生成车豆支付订单
            if (!MainVM.CreatePayNo())
            {
                // When CreatePayNo reports failure the window stays open, so the caller sees
                // DialogResult true only after a pay number was created.
                return;
            }
            this.DialogResult = true;
        }

        /// <summary>
        /// 窗口：初始化
        /// </summary>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the recharge options load when the window opens; annual-package data waits
            // until its tab is selected.
            MainVM.GetCarBeanSaleSetList();
        }

        /// <summary>
        /// 购买年包：确认
        /// </summary>
        private void btnConfirmSale_Click(object sender, RoutedEventArgs e)
        {
            // A failed validation stops before any service call.
            if (!MainVM.Validate())
            {
                return;
            }
            // A blank or whitespace result means the sale order wasn't created.
            string saleNo = BaseWcfDataLoader.Instance.ConfirmPurchasePackageEpc(MainVM.GetCondition());
            if (string.IsNullOrWhiteSpace(saleNo))
            {
                Epc.Models.TopInfo.TopMessage.Warn("销售单生成失败");
                return;
            }
            GotoPay(saleNo);
        }

        /// <summary>
        /// The sale's details are fetched only when the payment choice dialog returns true;
        /// otherwise nothing further happens.
        /// </summary>
        private void GotoPay(string saleNo)
        {
            if (string.IsNullOrWhiteSpace(saleNo))
            {
                Epc.Models.TopInfo.TopMessage.Warn("未获取到销售单号");
                return;
            }
            //正确时跳转到付款
            PurchasePackagePayChooiseWindow payChooiseWindow = new PurchasePackagePayChooiseWindow(saleNo);
            // This view model supplies the chosen pay method, pay number and QR code URL, which
            // are read after the dialog closes.
            PurchasePackagePayChooiseViewModel vm = payChooiseWindow.DataContext as PurchasePackagePayChooiseViewModel;
            payChooiseWindow.ShowInTaskbar = false;
            payChooiseWindow.Owner = Application.Current.MainWindow;
            payChooiseWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
            if (payChooiseWindow.ShowDialog() == true)
            {
                //获取购买套餐信息。

                QuerySaleInfo_Model saleInfo = BaseWcfDataLoader.Instance.QuerySaleOrderInfo(saleNo);
                if (saleInfo == null)
                {
                    Epc.Models.TopInfo.TopMessage.Warn("未获取到销售单详情");
                    return;
                }
                // prices arrives as text; if it fails to parse, price stays 0 and the "price
                // incorrect" warning shows. For example, "199.00" gives 199 and opens payment,
                // while "" gives 0.
                decimal price = 0m;
                decimal.TryParse(saleInfo.prices, out price);
                if (price > 0)
                {
                    // 0 when the choice dialog set WxPay, otherwise 1.
                    int payType = vm.WxPay ? 0 : 1;
                    CarBeanPaymentWindow carBeanPaymentWindow = new CarBeanPaymentWindow("按次套餐年包", price, payType, vm.PayNo, vm.PayQRcodeUrl);
                    carBeanPaymentWindow.ShowInTaskbar = false;
                    carBeanPaymentWindow.Owner = Application.Current.MainWindow;
                    carBeanPaymentWindow.Width = 520;
                    carBeanPaymentWindow.Height = 480;
                    carBeanPaymentWindow.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    carBeanPaymentWindow.ShowDialog();
                    // Runs after the payment window closes, whatever its result, so the
                    // unpaid-order data is reloaded.
                    MainVM.LoadLastNoPayOrder();
                }
                else
                {
                    Epc.Models.TopInfo.TopMessage.Warn("价格不正确");
                }
            }
        }

        private void btnMinus_Click(object sender, RoutedEventArgs e)
        {
            // Package amount stays at least 1; each change is followed by GetPrice so the shown
            // price matches.
            if (MainVM.SaleAmount > 1)
            {
                MainVM.SaleAmount--;
                MainVM.GetPrice();
            }
        }

        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // The upper guard keeps the increment from overflowing past int.MaxValue; the client
            // and time buttons use the same guard.
            if (MainVM.SaleAmount < int.MaxValue)
            {
                MainVM.SaleAmount++;
                MainVM.GetPrice();
            }
        }

        private void RadioButton_Click(object sender, RoutedEventArgs e)
        {
            // Changing frequency first clears the selected packages and recalculates the price.
            // Package info then loads for the new frequency only if its radio is checked.
            MainVM.SelPackageList.Clear();
            MainVM.GetPrice();
            System.Windows.Controls.RadioButton rb = e.OriginalSource as System.Windows.Controls.RadioButton;
            if (rb != null)
            {
                PackagefrequencyModel model = rb.DataContext as PackagefrequencyModel;
                if (model != null)
                {
                    if (model.IsChecked)
                    {
                        MainVM.GetPackageInfo(model);
                    }
                }
            }
        }

        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            // Click fires after the box has toggled, so IsChecked already holds the new state:
            // checked adds the item, unchecked removes it.
            PackageListModel item = (e.OriginalSource as System.Windows.Controls.CheckBox).DataContext as PackageListModel;
            if (item != null)
            {
                if (item.IsChecked)
                {
                    MainVM.AddBrandList(item);
                }
                else
                {
                    MainVM.RemoveBrandList(item);
                }
            }
            // Runs after every click so the select-all box follows the individual selections.
            MainVM.SetAllBrandCheck();
        }

        /// <summary>
        /// 切换标签
        /// </summary>
        private void tbCtrl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ///年包界面
            if (tbCtrl.SelectedIndex == 1)
            {
                // Reloads the package setup and the last unpaid order each time this event fires
                // while tab index 1 is selected.
                MainVM.GetPackageInitialInfo();
                MainVM.LoadLastNoPayOrder();
            }
        }

        private void btnClientMinus_Click(object sender, RoutedEventArgs e)
        {
            // Client amount may drop to 0, unlike the package and time amounts, which stay at
            // least 1.
            if (MainVM.SaleClientAmount > 0)
            {
                MainVM.SaleClientAmount--;
                MainVM.GetPrice();
            }
        }

        private void btnClientAdd_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.SaleClientAmount < int.MaxValue)
            {
                MainVM.SaleClientAmount++;
                MainVM.GetPrice();
            }
        }

        private void btnTimeMinus_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.SaleTimeAmount > 1)
            {
                MainVM.SaleTimeAmount--;
                MainVM.GetPrice();
            }
        }

        private void btnTimeAdd_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.SaleTimeAmount < int.MaxValue)
            {
                MainVM.SaleTimeAmount++;
                MainVM.GetPrice();
            }
        }
        #endregion

        private void btnNoPayOrder_Click(object sender, RoutedEventArgs e)
        {
            // Resumes payment for the stored unpaid order; GotoPay warns if its sale number is
            // blank.
            GotoPay(MainVM.NoPayOrder.sale_no);
        }

        /// <summary>
        /// 品牌筛选
        /// </summary>
        private void ZalvaVelTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Typing clears the select-all flag because the set of visible brands changes.
            if (MainVM.IsCheckedAllBrand)
            {
                MainVM.IsCheckedAllBrand = false;
            }
            if (MainVM.PackageList.Count > 0)
            {
                // The filter is set on PackageList's default collection view, so items are hidden
                // from bound controls without being removed from the list.
                System.ComponentModel.ICollectionView view = System.Windows.Data.CollectionViewSource.GetDefaultView(MainVM.PackageList);
                if (view != null)
                {
                    // Read once here and captured by the predicate below.
                    String filterStr = MainVM.BrandNameFilter;
                    if (String.IsNullOrWhiteSpace(filterStr))
                    {
                        view.Filter = null;
                    }
                    else
                    {
                        view.Filter = x =>
                        {
                            PackageListModel item = x as PackageListModel;
                            if (item == null)
                            {
                                return false;
                            }
                            // Case-insensitive substring match on fac_brand_name: filter "ab"
                            // keeps "XAbY". Items with a blank brand name are hidden while a
                            // filter is set.
                            if (!string.IsNullOrWhiteSpace(item.fac_brand_name) && item.fac_brand_name.ToUpper().Contains(filterStr.ToUpper()))
                            {
                                return true;
                            }
                            return false;
                        };
                    }
                    view.Refresh();
                }
            }
        }

        private void ckBrandAll_Click(object sender, RoutedEventArgs e)
        {
            MainVM.CheckAllBrand();
        }
    }
}
