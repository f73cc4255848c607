/*
 * View model of the self-service EPC sale window. It loads sellable items, renewable licence
 * orders, operators and price regions from BaseWcfDataLoader, keeps a running order total, and
 * turns the checked rows into one order. Loads run on Task.Factory threads and change the bound
 * collections only through the UI dispatcher. Row models publish SaleTotalPriceEvent on every
 * selection or price change, and the subscription made in the constructor recomputes TotalPrice
 * from the checked rows. GetPriceRegion appends to the shared PriceRegion singleton that the row
 * models price through. Create validates the selection, sends the order, and on success chains the
 * payment choice and payment dialogs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Threading.Tasks;

using ZalvaVel.SelfSale.Events;
using ZalvaVel.SelfSale.Models;
using ZalvaVel.Epc.Models;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Log;
using ZalvaVel.Infrastructure;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.SelfSale.Views;

namespace ZalvaVel.SelfSale.ViewModel
{
    public class SelfSaleEpcViewModel : NotificationObject
    {
        public SelfSaleEpcViewModel()
        {
            this.EpcItemsList = new ObservableCollection<EpcItemModel>();
            this.RenewList = new ObservableCollection<LicenseRenewModel>();
            this.CheckList = new List<EpcItemModel>();

            this.OperatorList = new ObservableCollection<OperatorModel>();

            this.QueryCmd = new DelegateCommand(this.Query);
            this.CreateCmd = new DelegateCommand(this.Create);

            // Every row change publishes this event, so the total follows edits without the view
            // model watching each row. GetTotalPrice ignores the string argument.
            SaleTotalPriceEvent.Instance.Subscribe((str) =>
            {
                this.GetTotalPrice(str);
            }
           );
        }

        public Window EpcSaleWindow { get; set; }

        /// <summary>
        /// Guard flag for Query. It is set under queryLock when a query starts and cleared in the
        /// query's finally block, so a Query call made while another is running returns at once and
        /// does nothing.
        /// </summary>
        public bool IsQuery { get; set; }

        private readonly object queryLock = new object();

        private string queryValue;
        public string QueryValue
        {
            get { return this.queryValue; }
            set
            {
                this.queryValue = value;
                RaisePropertyChanged("QueryValue");
            }
        }

        public ObservableCollection<EpcItemModel> EpcItemsList { get; set; }

        /// <summary>
        /// Query treats an item whose ItemCode is already in this list as existing and renumbers it
        /// instead of adding a new row. Validate also reads this list.
        /// </summary>
        public List<EpcItemModel> CheckList { get; set; }

        public ObservableCollection<OperatorModel> OperatorList { get; set; }

        private OperatorModel selOperator;
        public OperatorModel SelOperator
        {
            get { return this.selOperator; }
            set
            {
                this.selOperator = value;
                RaisePropertyChanged("SelOperator");
            }
        }

        private decimal totalPrice;
        public decimal TotalPrice
        {
            get { return this.totalPrice; }
            set
            {
                this.totalPrice = value;
                RaisePropertyChanged("TotalPrice");
            }
        }

        public ObservableCollection<LicenseRenewModel> RenewList { get; set; }

        private bool epcRdState1 = true;
        public bool EpcRdState1
        {
            get { return this.epcRdState1; }
            set
            {
                this.epcRdState1 = value;
                // The field is stored before Query is called, so the background query reads the
                // new filter. Toggling either flag reruns the search.
                this.Query();
                RaisePropertyChanged("EpcRdState1");
            }
        }

        private bool epcRdState2 = true;
        public bool EpcRdState2
        {
            get { return this.epcRdState2; }
            set
            {
                this.epcRdState2 = value;
                this.Query();
                RaisePropertyChanged("EpcRdState2");
            }
        }

        public ICommand QueryCmd { get; set; }
        public ICommand CreateCmd { get; set; }

        public void GetPriceRegion()
        {
            // Each call appends the loaded regions to PriceRegionList without clearing it first. A
            // null or empty result leaves the list as it is.
            SelfSalePriceRegionExtend[] regions = BaseWcfDataLoader.Instance.GetSelfPriceRegions();
            if (regions != null && regions.Length != 0)
            {
                PriceRegion.Instance.PriceRegionList.AddRange(regions);
            }
        }

        /// <summary>
        /// Reruns the item search on a worker thread. It drops the unchecked rows from
        /// EpcItemsList, fetches the items matching QueryValue and the type filter, and adds a row
        /// for each one not found in CheckList, so rows the user has checked survive a new search.
        /// </summary>
        public void Query()
        {
            Task.Factory.StartNew(() =>
            {
                // The flag is read and set under a lock, so only one query runs at a time.
                lock (this.queryLock)
                {
                    if (this.IsQuery)
                    {
                        return;
                    }
                    this.IsQuery = true;
                }
                try
                {
                    ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                    {
                        // Removes one unchecked row per pass until none remain, because the
                        // collection can't be changed while it is being enumerated.
                        while (true)
                        {
                            EpcItemModel uncheckedItem = this.EpcItemsList.FirstOrDefault(P => !P.IsChecked);
                            if (uncheckedItem == null)
                            {
                                break;
                            }
                            this.EpcItemsList.Remove(uncheckedItem);
                        }
                    }));

                    // Builds the type filter from the two flags. Only the first flag gives "1",
                    // only the second gives "2", and both or neither give an empty string.
                    string itemType = string.Empty;
                    if (this.EpcRdState1)
                    {
                        itemType = "1";
                    }
                    if (this.EpcRdState2)
                    {
                        itemType = "2";
                    }
                    if (this.EpcRdState1 && this.EpcRdState2)
                    {
                        itemType = string.Empty;
                    }

                    SelfSaleItemExtend[] items = BaseWcfDataLoader.Instance.GetSelfSaleItems(this.QueryValue, 0, 10000, itemType, CommonGlobal.Instance.CompnayId);
                    if (items != null && items.Length != 0)
                    {
                        // Default period in days from today to the same date next year: 365, or
                        // 366 when the next twelve months include a 29 February.
                        DateTime nextYear = DateTime.Now.Date.AddYears(1);
                        int duration = (int)(nextYear - DateTime.Now.Date).TotalDays;
                        foreach (SelfSaleItemExtend item in items)
                        {
                            // Looked up on the worker thread. The dispatcher call below then
                            // either adds a new row or, for a known item, resets its No to its
                            // 1-based position in EpcItemsList.
                            EpcItemModel existing = this.CheckList.FirstOrDefault(P => P.ItemCode == item.ItemCode);
                            ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                            {
                                if (existing == null)
                                {
                                    // Initializer order matters. SaleCount is set first. Month =
                                    // 12 then prices the row by months and sets FreeDays.
                                    // Duration1 only checks the row, because Month is already
                                    // non-zero. IsChecked = false comes last and leaves the new
                                    // row unselected, even though the setters above checked it.
                                    this.EpcItemsList.Add(new EpcItemModel()
                                    {
                                        No = this.EpcItemsList.Count + 1,
                                        ItemCode = item.ItemCode,
                                        ServerName = item.ItemName,
                                        UnitName = item.ItemUnitName,
                                        UnitCode = item.ItemUnit,
                                        SalePrice = item.CostPrice,
                                        PromotionPrice = item.SalePrice,
                                        SaleCount = 1,
                                        TrialDays = item.TrialDays,
                                        Remark = item.ItemRemark,
                                        Month = 12,
                                        Duration1 = duration,
                                        IsChecked = false
                                    });
                                    return;
                                }
                                existing.No = this.EpcItemsList.IndexOf(existing) + 1;
                            }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Any failure in the load is logged and swallowed. The finally block still
                    // clears IsQuery, so later queries can run.
                    Logger.Error("查询失败", ex);
                }
                finally
                {
                    this.IsQuery = false;
                }
            });
        }

        /// <summary>
        /// Turns all checked item and renewal rows into order lines and asks the server to create
        /// the order. On success it closes the sale window and leads the user through choosing and
        /// making the payment.
        /// </summary>
        private void Create()
        {
            if (!this.Validate())
            {
                return;
            }

            List<DataServicesTabModel> serviceList = new List<DataServicesTabModel>();
            List<LicenseRenewOrderTabModel> renewOrderList = new List<LicenseRenewOrderTabModel>();
            IEnumerable<EpcItemModel> checkedItems = this.EpcItemsList.Where(P => P.IsChecked);
            IEnumerable<LicenseRenewModel> checkedRenews = this.RenewList.Where(P => P.IsChecked);

            if (checkedItems != null && checkedItems.Count() > 0)
            {
                foreach (EpcItemModel item in checkedItems)
                {
                    // Midnight today. Each new service ends Duration1 days later, for example 365
                    // days with the default period.
                    DateTime today = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                    serviceList.Add(new DataServicesTabModel()
                    {
                        ItemCode = item.ItemCode,
                        ItemUnit = item.UnitCode,
                        Amount = item.SaleCount,
                        CostPrice = item.SalePrice,
                        SalePrice = item.PromotionPrice,
                        TryoutDay = item.TrialDays,
                        Duration = (decimal)item.Duration1,
                        TotalPrice = item.TotalPrice,
                        EndDate = today.AddDays(item.Duration1).ToString("yyyy/MM/dd HH:mm:ss"),
                        FreeDays = item.FreeDays,
                        Month = item.Month
                    });
                }
            }

            if (checkedRenews != null && checkedRenews.Count() > 0)
            {
                foreach (LicenseRenewModel renew in checkedRenews)
                {
                    // Renewals start at the stored SaleStartDate, which is the old end date, and
                    // end Duration1 days after it.
                    renewOrderList.Add(new LicenseRenewOrderTabModel()
                    {
                        Id = renew.Id,
                        ItemCode = renew.ItemCode,
                        ItemUnit = renew.ItemUnit,
                        Amount = renew.Amount,
                        Duration = (decimal)renew.Duration1,
                        CostPrice = renew.CostPrice,
                        SalePrice = renew.SalePrice,
                        TotalMoney = renew.TotalMoney,
                        TryoutDay = renew.TryoutDay,
                        StartDate = renew.SaleStartDate.ToString("yyyy/MM/dd HH:mm:ss"),
                        EndDate = renew.SaleStartDate.AddDays(renew.Duration1).ToString("yyyy/MM/dd HH:mm:ss"),
                        ItemType = renew.ItemType,
                        FreeDays = renew.FreeDays,
                        Month = renew.Month
                    });
                }
            }

            // The total is captured before the server call and passed to both payment windows.
            decimal payMoney = this.TotalPrice;
            // Sends the selected operator's code when one is chosen, otherwise null.
            Model_GenerateMsg result = BaseWcfDataLoader.Instance.GenerateSelfSaleOrder(renewOrderList.ToArray(), serviceList.ToArray(),
                this.SelOperator != null ? this.SelOperator.OperatorCode : null, "", Global.Instance.ServerType);
            // A null result is reported as no service connection. A result code other than the
            // success code checked below shows the server's ResultValue as a warning. In both
            // cases the sale window stays open.
            if (result == null)
            {
                TopMessage.Error("未连接服务");
                return;
            }

            if (result.ResultCode != "100001")
            {
                TopMessage.Warn(result.ResultValue);
                return;
            }

            // The sale window is closed before the payment dialogs are shown; those dialogs are
            // modal and owned by the main window.
            this.EpcSaleWindow.Close();
            TopMessage.Info("自助购买EPC成功,请支付");
            EpcPayChooseWindow chooseWindow = new EpcPayChooseWindow(payMoney);
            chooseWindow.ShowInTaskbar = false;
            chooseWindow.Owner = Application.Current.MainWindow;
            chooseWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            if (chooseWindow.ShowDialog() == true)
            {
                PayChooseViewModel chooseModel = chooseWindow.DataContext as PayChooseViewModel;
                if (chooseModel != null)
                {
                    // WxPay selects pay type 0; any other choice maps to 1.
                    int payType = chooseModel.WxPay ? 0 : 1;
                    new EpcPayWindow(payMoney, payType, chooseModel.DisscountBusinessNo)
                    {
                        ShowInTaskbar = false,
                        Owner = Application.Current.MainWindow,
                        Width = 580d,
                        Height = 480d,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    }.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Returns false with an error message when nothing is selected or a selected line has a
        /// zero quantity. When an operator is chosen, it also requires the SMSValidateWindow dialog
        /// to be confirmed; otherwise it passes.
        /// </summary>
        private bool Validate()
        {
            if (this.CheckList.Count == 0 && this.RenewList.Count(P => P.IsChecked) == 0)
            {
                TopMessage.Error("请选择要购买的EPC服务");
                return false;
            }

            // Only checked renewals are tested for a zero Amount, while every CheckList entry is
            // tested for a zero SaleCount whatever its selection.
            if (this.CheckList.Count(P => P.SaleCount == 0) > 0 || this.RenewList.Count(P => P.IsChecked && P.Amount == 0) > 0)
            {
                TopMessage.Error("EPC服务存在数量为0的记录");
                return false;
            }

            if (this.SelOperator != null)
            {
                Window validateWindow = new SMSValidateWindow(this.SelOperator.OperatorCode, this.SelOperator.OperatorName);
                validateWindow.ShowInTaskbar = false;
                validateWindow.Owner = Application.Current.MainWindow;
                validateWindow.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                return validateWindow.ShowDialog() == true;
            }
            return true;
        }

        /// <summary>
        /// Reloads OperatorList on a worker thread. It clears the list, fetches all operators and
        /// adds each as an OperatorModel, with UserID as the code and UserName as the name. A null
        /// or empty result leaves the list empty.
        /// </summary>
        public void GetAllOperatorList()
        {
            Task.Factory.StartNew(() =>
            {
                ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                {
                    this.OperatorList.Clear();
                }));

                OperatorExtend[] operators = BaseWcfDataLoader.Instance.GetAllOperators();
                if (operators != null && operators.Length != 0)
                {
                    foreach (OperatorExtend item in operators)
                    {
                        ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                        {
                            this.OperatorList.Add(new OperatorModel() { OperatorCode = item.UserID, OperatorName = item.UserName });
                        }));
                    }
                }
            });
        }

        /// <summary>
        /// Sums TotalPrice of the checked EPC rows and TotalMoney of the checked renewals, then
        /// rounds to 2 places. Math.Round defaults to banker's rounding, so 10.125 becomes 10.12.
        /// The string argument is unused.
        /// </summary>
        public void GetTotalPrice(string str)
        {
            this.TotalPrice = Math.Round(this.EpcItemsList.Where(P => P.IsChecked).Sum(P => P.TotalPrice)
                + this.RenewList.Where(P => P.IsChecked).Sum(P => P.TotalMoney), 2);
        }

        /// <summary>
        /// Reloads RenewList on a worker thread with only the orders whose ItemType is DIC003015.
        /// Each order is proposed for renewal starting at its current end date.
        /// </summary>
        public void GetAllRenewList()
        {
            Task.Factory.StartNew(() =>
            {
                ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                {
                    this.RenewList.Clear();
                }));

                LicenseRenewOrderExtend[] orders = BaseWcfDataLoader.Instance.GetSelfSaleRenewOrderResult();
                if (orders != null && orders.Length != 0)
                {
                    DateTime nextYear = DateTime.Now.Date.AddYears(1);
                    int duration = (int)(nextYear - DateTime.Now.Date).TotalDays;
                    foreach (LicenseRenewOrderExtend item in orders)
                    {
                        if (item.ItemType != "DIC003015")
                        {
                            continue;
                        }
                        // A bad EndDate makes Convert.ToDateTime throw. The catch logs it, and
                        // only that order is skipped.
                        try
                        {
                            DateTime endDate = Convert.ToDateTime(item.EndDate);
                            // Drops the time of day, so the renewal starts at midnight of the old
                            // end date; SaleEndDate starts equal to it.
                            DateTime saleStartDT = new DateTime(endDate.Year, endDate.Month, endDate.Day);
                            ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new Action(() =>
                            {
                                // Same initializer order as in Query. Amount and SalePrice come
                                // before Month so the month price uses them, and IsChecked = false
                                // comes last to leave the row unselected.
                                this.RenewList.Add(new LicenseRenewModel()
                                {
                                    No = this.RenewList.Count + 1,
                                    Id = item.Id,
                                    Amount = item.Amount,
                                    CostPrice = item.CostPrice,
                                    Duration = item.Duration,
                                    EndDate = item.EndDate,
                                    ItemCode = item.ItemCode,
                                    ItemName = item.ItemName,
                                    ItemUnit = item.ItemUnit,
                                    ItemUnitName = item.ItemUnitName,
                                    SaleNo = item.SaleNo,
                                    SalePrice = item.SalePrice,
                                    StartDate = item.StartDate,
                                    TryoutDay = item.TryoutDay,
                                    SaleStartDate = saleStartDT,
                                    SaleEndDate = saleStartDT,
                                    ItemType = item.ItemType,
                                    Month = 12,
                                    Duration1 = duration,
                                    IsChecked = false
                                });
                            }));
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("GetAllRenewList", ex);
                        }
                    }
                }
            });
        }
    }
}
