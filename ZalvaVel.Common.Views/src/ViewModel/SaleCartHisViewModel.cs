/*
 * View model for a paged search of shared records, filtered by part text, supplier text and a
 * time-span choice. Search sets both its own PageIndex and the pager control's to 1, then calls
 * QueryShare. QueryShare clears the list and pager on the UI dispatcher, queries the data service
 * with the current filters, replaces ShareList with the results numbered from 1, and sets the
 * pager's page count. Changing SelectShare enables or disables the details and delete buttons.
 * PageUC must be assigned before Search or QueryShare runs, since both use it directly.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class SaleCartHisViewModel : NotificationObject
    {
        private string _PartInfo;
        private string _SupplierInfo;
        /// <summary>
        /// Used as an index into the days table in QueryShare, so it must stay within 0 to 3.
        /// </summary>
        private int _SelectedTimeIndex;
        private ObservableCollection<ShareJsonModel> _ShareList;
        private ShareJsonModel _SelectShare;
        private bool _IsDetailsEnabled;
        private bool _IsDeleteEnabled;

        public SaleCartHisViewModel()
        {
            ShareList = new ObservableCollection<ShareJsonModel>();
            SearchCmd = new DelegateCommand(Search);
            ClearCmd = new DelegateCommand(Clear);
        }

        public string PartInfo
        {
            get { return _PartInfo; }
            set
            {
                if (_PartInfo == value)
                    return;
                _PartInfo = value;

                RaisePropertyChanged("PartInfo");
            }
        }
        public string SupplierInfo
        {
            get { return _SupplierInfo; }
            set
            {
                if (_SupplierInfo == value)
                    return;
                _SupplierInfo = value;

                RaisePropertyChanged("SupplierInfo");
            }
        }
        public int SelectedTimeIndex
        {
            get { return _SelectedTimeIndex; }
            set
            {
                if (_SelectedTimeIndex == value)
                    return;
                _SelectedTimeIndex = value;

                RaisePropertyChanged("SelectedTimeIndex");
            }
        }

        /// <summary>
        /// Page number sent to the service; in this class only Search assigns it, setting it to 1.
        /// </summary>
        public int PageIndex { get; set; }
        public ObservableCollection<ShareJsonModel> ShareList
        {
            get { return _ShareList; }
            set
            {
                if (_ShareList == value)
                    return;
                _ShareList = value;

                RaisePropertyChanged("ShareList");
            }
        }
        public ShareJsonModel SelectShare
        {
            get { return _SelectShare; }
            set
            {
                if (_SelectShare == value) return;
                _SelectShare = value;

                RaisePropertyChanged("SelectShare");
                // Runs after the change notification so the buttons follow every new selection,
                // including a change to null.
                SetButtonStatus();
            }
        }
        public PagerUserControl PageUC { get; set; }
        public bool IsDetailsEnabled
        {
            get { return _IsDetailsEnabled; }
            set
            {
                if (_IsDetailsEnabled == value)
                    return;
                _IsDetailsEnabled = value;

                RaisePropertyChanged("IsDetailsEnabled");
            }
        }
        public bool IsDeleteEnabled
        {
            get { return _IsDeleteEnabled; }
            set
            {
                if (_IsDeleteEnabled == value)
                    return;
                _IsDeleteEnabled = value;

                RaisePropertyChanged("IsDeleteEnabled");
            }
        }


        public ICommand SearchCmd { get; set; }
        public ICommand ClearCmd { get; set; }

        public void Search()
        {
            PageUC.PageIndex=  PageIndex = 1;
            QueryShare();
        }

        public void QueryShare()
        {
            // The list and pager are reset first and Invoke blocks until done. A null result
            // therefore leaves an empty list showing one page.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                PageUC.PageCount = 1;
                ShareList.Clear();
            }), null);

            // Maps SelectedTimeIndex to the Day value sent: index 2 sends 7, and index 0 sends 0.
            int[] days = new int[] { 0, 1, 7, 15 };
            ShareJsonExtendModel rltModel = BaseWcfDataLoader.Instance.QueryShare(
                new QueryShareCondition()
                {
                    Type = "1",
                    PageIndex = PageIndex,
                    PartInfo = PartInfo,
                    SupplierInfo = SupplierInfo,
                    Day = days[SelectedTimeIndex]
                });
            if (rltModel == null)
            {
                TopMessage.Warn("未查询到结果");
                return;
            }

            // ShareList is replaced rather than refilled, raising a change notification so bound
            // views switch to the new collection. A null result list becomes an empty collection.
            ShareList = new ObservableCollection<ShareJsonModel>(rltModel.DataInfi ?? new System.Collections.Generic.List<ShareJsonModel>());
            if (rltModel.DataInfi != null && rltModel.DataInfi.Count > 0)
            {
                ResetNo(ShareList);
            }

            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                if (rltModel.PageInfo != null&& rltModel.PageInfo.PageSize!=0 )
                {
                    // The page count is rounded up: 45 records at 20 per page give 3 pages.
                    // Missing page info or a zero page size keeps the count of 1 set above.
                    PageUC.PageCount = (int)Math.Ceiling(1.0 * rltModel.PageInfo.TotalCount / rltModel.PageInfo.PageSize);
                }
            }), null);
        }

        public void Clear()
        {
            PartInfo =string.Empty;
            SupplierInfo = string.Empty;
            // Resets the time choice to index 2, which sends 7 days, and does not run a new
            // search.
            SelectedTimeIndex = 2;
            SetButtonStatus();
        }
        public  void ResetNo(ObservableCollection<ShareJsonModel> lst)
        {
            // Numbers each item by its 1-based position in the collection.
            lst.ToList().ForEach(item => item.No = lst.IndexOf(item) + 1);
        }

        public void SetButtonStatus()
        {
            IsDetailsEnabled = IsDeleteEnabled = false;
            if (SelectShare != null)
            {
                IsDetailsEnabled = IsDeleteEnabled = true;
            }
        }
    }
}
