/*
 * Runs a paged search of sale cart lines and fills the list the view shows. Search builds fresh
 * query args and a fresh collection, then posts the query. Each reply comes back through
 * OnQueryPreviewPart, which appends numbered rows only when its args match CurQueryArgs. NextPage
 * advances PageIndex on those same args and posts them again, and IsNextPageing keeps just one
 * page request pending. Update edits a chosen line in a modal window.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.PurchaseSaleList.Models;
using ZalvaVel.PurchaseSaleList.View;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

namespace ZalvaVel.PurchaseSaleList.ViewModel
{
    /// <summary>
    /// The sale cart list (SaleListUserControl): search by client, part and time, page on scroll,
    /// edit a line; the sale counterpart of PurchaseCartViewModel.
    /// </summary>
    public class SaleCartViewModel : BaseCartViewModel
    {
        private int _SelectedSortIndex;
        public int SelectedSortIndex { get { return _SelectedSortIndex; } set { _SelectedSortIndex = value; RaisePropertyChanged("SelectedSortIndex"); } }

        /// <summary>
        /// Search uses this as an index into its Days table, so only 0 to 3 are valid; any other
        /// value throws there.
        /// </summary>
        private int _SelectedTimeIndex;
        public int SelectedTimeIndex { get { return _SelectedTimeIndex; } set { _SelectedTimeIndex = value; RaisePropertyChanged("SelectedTimeIndex"); } }

        public List<string> StatusItems { get; set; }

        private string _SelStatus;
        public string SelStatus { get { return _SelStatus; } set { _SelStatus = value; RaisePropertyChanged("SelStatus"); } }

        private string _ClientName;
        public string ClientName { get { return _ClientName; } set { _ClientName = value; RaisePropertyChanged("ClientName"); } }

        private ObservableCollection<PreviewSalePartModel> SalePartSource { get; set; }
        private QueryPreviewSalePartImpl QueryPreviewPart { get; set; }
        /// <summary>
        /// These are the args of the live query. Replies are compared with them, and NextPage
        /// advances their PageIndex in place.
        /// </summary>
        private QueryPreviewSalePartArgs CurQueryArgs { get; set; }
        /// <summary>
        /// NextPage sets this and every reply clears it, so scrolling fires at most one page
        /// request until an answer arrives.
        /// </summary>
        private bool IsNextPageing = false;

        public SaleCartViewModel()
        {
            SalePartSource = new ObservableCollection<PreviewSalePartModel>();
            QueryPreviewPart = new QueryPreviewSalePartImpl();
            QueryPreviewPart.Register(OnQueryPreviewPart);
            StatusItems = new List<string>();
        }

        /// <summary>
        /// Applies only the reply to the current query; a page shorter than PageSize ends paging.
        /// </summary>
        private void OnQueryPreviewPart(QueryPreviewSalePartArgs arg1, SalePartCartJsonModel arg2)
        {
            // The flag is cleared even for a reply to an older query, so paging cannot stay
            // blocked.
            IsNextPageing = false;
            if (CurQueryArgs == arg1)
            {
                if (arg2 == null || arg2.DataInfi == null || arg2.DataInfi.Count == 0)
                {
                    IsNoData = true;
                    if (IsFromQuery)
                    {
                        IsFromQuery = false;
                        if (arg1.PageIndex == 1)
                        {
                            TopMessage.Warn("未查询到结果");
                        }
                    }
                }
                else
                {
                    // With PageSize 20, a full page of 20 leaves paging open, while a page of 7
                    // sets IsNoData so NextPage stops.
                    IsNoData = arg2.DataInfi.Count != arg1.PageSize;
                    // Numbering continues from the rows already shown: after 20 rows, the next
                    // page starts at 21.
                    int iNo = SalePartSource.Count;
                    // Rows are added through the UI dispatcher so the collection handed to
                    // PreviewPartSource changes on the UI thread.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        arg2.DataInfi.Select(p => PreviewPartLogic.ToModel(p)).ToList().ForEach(x =>
                        {
                            x.No = ++iNo;
                            SalePartSource.Add(x);
                        });
                    }));
                }
            }
            this.CloseMask();
        }

        public override void NextPage()
        {
            if (CurQueryArgs != null && !IsNoData && !IsNextPageing)
            {
                IsNextPageing = true;
                // The same args object is advanced and posted, so its reply still matches
                // CurQueryArgs.
                CurQueryArgs.PageIndex++;
                QueryPreviewPart.Put(CurQueryArgs);
            }
        }

        public override void Search()
        {
            this.OpenMask();
            this.SetLoadText("正在查询...");
            // A new collection replaces the old one, so the list restarts empty and numbering
            // restarts at 1.
            SalePartSource = new ObservableCollection<PreviewSalePartModel>();
            PreviewPartSource = SalePartSource;
            // Time choices by position: all, 1, 7 and 15 days.
            int[] Days = new int[] { 0, 1, 7, 15 };
            // The args are a new object on every search, so replies still arriving for an earlier
            // search no longer match and are dropped.
            CurQueryArgs = new QueryPreviewSalePartArgs()
            {
                OrderType = SelectedSortIndex.ToString(),
                AssId = ClientName,
                PageIndex = 1,
                PageSize = ZalvaVelBase.PageSize,
                PartId = QueryPartId,
                PartName = QueryPartName,
                PartSpec = QueryPartSpec,
                Days = Days[SelectedTimeIndex],
                Status = SelStatus
            };
            QueryPreviewPart.Put(CurQueryArgs);
        }

        public override void Update(object partItem)
        {
            if (partItem == null)
            {
                TopMessage.Warn("请先选择要更新的记录");
                return;
            }
            var vModel = new AddSaleCartViewModel();
            vModel.SetPart((PreviewSalePartModel)partItem);
            // The row takes the edited values only when the dialog returns true; any other close
            // leaves it as shown.
            if (new AddSaleCartWindow(vModel, 1) { Owner = Application.Current.MainWindow }.ShowDialog() == true)
            {
                ((PreviewSalePartModel)partItem).Update(vModel.PartModel);
            }
        }
    }
}
