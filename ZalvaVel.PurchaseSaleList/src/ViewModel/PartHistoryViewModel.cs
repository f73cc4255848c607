/*
 * Loads and holds three detail tables for one part: purchase history, sale history and storage per
 * channel. Each table is filled through its own query object, which reports back through a
 * callback registered in the constructor. A Get method empties its table, records a new args
 * object as the latest request and hands it to Put. When a result arrives, the callback drops it
 * unless its args are still the latest, then numbers the rows on the UI dispatcher and replaces
 * the table. Each callback also sets the owner's BgMsgVisible from the row count, so whichever
 * table is answered last decides whether the no-data message shows.
 */
using ZalvaVel.Common;
using ZalvaVel.Common.Log;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Modules;
using ZalvaVel.PurchaseSaleList.Models;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ZalvaVel.PurchaseSaleList.ViewModel
{
    public class PartHistoryViewModel : NotificationObject
    {
        public PartHistoryViewModel(BaseCartViewModel vm)
        {
            BaseVM = vm;
            QueryPurchase = new ZalvaVel.PurchaseSaleList.Logic.QueryPartPurchaseHistoryImpl();
            // Both history query objects register a method named OnQuerySaleHistory; the compiler
            // picks the overload whose parameter types fit each query's callback, so purchase
            // results reach the purchase handler.
            QueryPurchase.Register(OnQuerySaleHistory);


            QuerySale = new ZalvaVel.PurchaseSaleList.Logic.QueryPartSaleHistoryImpl();
            QuerySale.Register(OnQuerySaleHistory);

            QueryStorage = new ZalvaVel.PurchaseSaleList.Logic.QueryPartStorageImpl();
            QueryStorage.Register(OnQueryStorage);
        }

        #region 进货历史表

        /// <summary>
        /// The latest purchase request. Results carrying any other args are ignored, and after
        /// Clear it is null, so every result is ignored.
        /// </summary>
        private ZalvaVel.PurchaseSaleList.Logic.QueryPartPurchaseHistoryArgs CurPurchaseArgs;

        private ObservableCollection<SalePurchaseDetailModel> _SalePurchaseDetailList;

        public ObservableCollection<SalePurchaseDetailModel> SalePurchaseDetailList
        {
            get { return _SalePurchaseDetailList; }
            set
            {
                _SalePurchaseDetailList = value;
                RaisePropertyChanged("SalePurchaseDetailList");
            }
        }
        /// <summary>
        /// 获取配件的历史进货记录
        /// </summary>
        /// <param name="brandPartId"></param>
        /// <param name="chainId"></param>
        public void GetPartPurchaseHistory(string brandPartId, string chainId)
        {
            // The table is emptied before the query starts, so while the result is pending the
            // count that the callback numbers from is normally 0.
            if (SalePurchaseDetailList != null)
                SalePurchaseDetailList.Clear();

            // A new args object is made on every call. Unless the args type defines its own
            // equality, a result for an earlier call with the same part and chain no longer
            // matches and is dropped.
            CurPurchaseArgs = new ZalvaVel.PurchaseSaleList.Logic.QueryPartPurchaseHistoryArgs() { ChainId = chainId, BrandPartId = brandPartId };
            QueryPurchase.Put(CurPurchaseArgs);
        }

        private ZalvaVel.PurchaseSaleList.Logic.QueryPartPurchaseHistoryImpl QueryPurchase { get; set; }

        /// <summary>
        /// 查询销售进货
        /// </summary>
        private void OnQuerySaleHistory(ZalvaVel.PurchaseSaleList.Logic.QueryPartPurchaseHistoryArgs args, List<SalePurchaseDetailModel> list)
        {
            // Stale results end here, and so does any result arriving after Clear has set the
            // current args to null.
            if (CurPurchaseArgs != args)
                return;
            // The update runs through the UI dispatcher because collections bound to the view must
            // be replaced on the UI thread.
            Global.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Numbering continues from the current table's count. With an empty table and 3
                // rows, the rows get No 1, 2, 3. If the table still held 2 rows, they would get 3,
                // 4, 5, and the table would then hold only those new rows.
                int iNo = SalePurchaseDetailList == null ? 0 : SalePurchaseDetailList.Count;
                SetBgMsgVisible(list.Count);
                list.ForEach(x => { x.No = ++iNo; });

                // A new collection is assigned instead of adding items, so one PropertyChanged
                // refreshes the bound grid.
                SalePurchaseDetailList = new ObservableCollection<SalePurchaseDetailModel>(list);
            }));
        }

        #endregion 进货历史表

        #region 销售历史

        private ZalvaVel.PurchaseSaleList.Logic.QueryPartSaleHistoryArgs CurSaleArgs { get; set; }

        private ZalvaVel.PurchaseSaleList.Logic.QueryPartSaleHistoryImpl QuerySale { get; set; }

        private ObservableCollection<SaleSaleDetailModel> _SaleSaleDetailList;

        public ObservableCollection<SaleSaleDetailModel> SaleSaleDetailList
        {
            get { return _SaleSaleDetailList; }
            set
            {
                _SaleSaleDetailList = value;
                RaisePropertyChanged("SaleSaleDetailList");
            }
        }

        /// <summary>
        /// 获取配件的销售记录
        /// </summary>
        /// <param name="brandPartId"></param>
        /// <param name="chainId"></param>
        public void GetPartSaleHistory(string brandPartId, string chainId)
        {
            if (SaleSaleDetailList != null)
                SaleSaleDetailList.Clear();

            // Same rule as the purchase request: a fresh args object marks this call as the latest
            // sale request.
            CurSaleArgs = new ZalvaVel.PurchaseSaleList.Logic.QueryPartSaleHistoryArgs() { ChainId = chainId, BrandPartId = brandPartId };
            QuerySale.Put(CurSaleArgs);
        }

        /// <summary>
        /// 查询销售历史
        /// </summary>
        private void OnQuerySaleHistory(ZalvaVel.PurchaseSaleList.Logic.QueryPartSaleHistoryArgs args, List<SaleSaleDetailModel> list)
        {
            // Sale results for anything but the latest request, or any result after Clear, are
            // dropped here.
            if (CurSaleArgs != args)
                return;
            Global.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Same numbering as the purchase table: rows continue from the current table's
                // count, normally starting at 1.
                int iNo = SaleSaleDetailList == null ? 0 : SaleSaleDetailList.Count;

                SetBgMsgVisible(list.Count);

                list.ForEach(x => { x.No = ++iNo; });

                SaleSaleDetailList = new ObservableCollection<SaleSaleDetailModel>(list);
            }));
        }

        #endregion  销售历史

        #region 多渠道库存

        private ObservableCollection<PartsDetailsModel> _PartsStoreList;

        public ObservableCollection<PartsDetailsModel> PartsStoreList
        {
            get { return _PartsStoreList; }
            set
            {
                _PartsStoreList = value;
                RaisePropertyChanged("PartsStoreList");
            }
        }

        public void GetPartStorageDetail()
        {

        }

        /// <summary>
        /// 获取配件的多渠道库存
        /// </summary>
        /// <param name="brandPartId"></param>
        /// <param name="chainId"></param>
        public void GetPartStorageDetail(string brandPartId, string chainId)
        {
            if (PartsStoreList != null)
                PartsStoreList.Clear();

            // A fresh args object marks this as the latest storage request for the callback to
            // match against.
            CurStorageArgs = new ZalvaVel.PurchaseSaleList.Logic.QueryPartStorageArgs() { ChainId = chainId, BrandPartId = brandPartId };
            QueryStorage.Put(CurStorageArgs);
        }

        private ZalvaVel.PurchaseSaleList.Logic.QueryPartStorageArgs CurStorageArgs { get; set; }
        private ZalvaVel.PurchaseSaleList.Logic.QueryPartStorageImpl QueryStorage { get; set; }

        private void OnQueryStorage(ZalvaVel.PurchaseSaleList.Logic.QueryPartStorageArgs args, List<PartsDetailsModel> list)
        {
            // Storage results for an older or cleared request are ignored.
            if (CurStorageArgs != args)
                return;
            Global.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Same numbering as the purchase table: rows continue from the current table's
                // count, normally starting at 1.
                int iNo = PartsStoreList == null ? 0 : PartsStoreList.Count;
                SetBgMsgVisible(list.Count);
                list.ForEach(x => { x.No = ++iNo; });

                PartsStoreList = new ObservableCollection<PartsDetailsModel>(list);
            }));
        }

        #endregion 多渠道库存

        public BaseCartViewModel BaseVM { get; set; }

        private void SetBgMsgVisible(int cnt)
        {
            // Any positive count hides the owner's no-data message and zero shows it. The three
            // tables share this one flag.
            if (cnt > 0)
            {
                BaseVM.BgMsgVisible = System.Windows.Visibility.Collapsed;
            }
            else
            {
                BaseVM.BgMsgVisible = System.Windows.Visibility.Visible;
            }
        }


        /// <summary>
        /// 清空配件详情数据
        /// </summary>
        internal void Clear()
        {
            // Nulling the current args first makes any result still in flight fail the match in
            // its callback, so it cannot refill a table after this call.
            CurPurchaseArgs = null;
            CurSaleArgs = null;
            CurStorageArgs = null;

            // The tables become empty collections rather than null, so bound grids show no rows
            // and later numbering starts at 1.
            SaleSaleDetailList = new ObservableCollection<SaleSaleDetailModel>();
            SalePurchaseDetailList = new ObservableCollection<SalePurchaseDetailModel>();

            PartsStoreList = new ObservableCollection<PartsDetailsModel>();
        }
    }
}
