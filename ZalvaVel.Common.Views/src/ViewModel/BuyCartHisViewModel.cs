/*
 * Backs a paged search over ShareJsonModel records filtered by part text, supplier text and a time
 * range, showing numbered rows in ShareList and a page count in the PageUC pager. Search restarts
 * at page one and calls QueryShare. QueryShare clears the old rows on the UI dispatcher, queries
 * BaseWcfDataLoader, replaces ShareList and updates PageUC.PageCount. The details and delete
 * buttons follow the current selection through SetButtonStatus. PageUC must be assigned before
 * Search or QueryShare runs.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class BuyCartHisViewModel : NotificationObject
    {
        private string _PartInfo;
        private string _SupplierInfo;
        private int _SelectedTimeIndex;
        private ObservableCollection<ShareJsonModel> _ShareList;
        private ShareJsonModel _SelectShare;
        private bool _IsDetailsEnabled;
        private bool _IsDeleteEnabled;

        public BuyCartHisViewModel()
        {
            ShareList = new ObservableCollection<ShareJsonModel>();
            SearchCmd = new DelegateCommand(new Action(Search));
            ClearCmd = new DelegateCommand(new Action(Clear));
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
        /// The page sent by QueryShare. Search sets it to 1; any other page must be assigned before
        /// QueryShare is called.
        /// </summary>
        public int PageIndex { get; set; }

        public ObservableCollection<ShareJsonModel> ShareList
        {
            get { return _ShareList; }
            set
            {
                if (_ShareList == value)
                {
                    return;
                }
                _ShareList = value;
                RaisePropertyChanged("ShareList");
            }
        }

        public ShareJsonModel SelectShare
        {
            get { return _SelectShare; }
            set
            {
                if (_SelectShare == value)
                {
                    return;
                }
                _SelectShare = value;
                RaisePropertyChanged("SelectShare");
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
            // Resets both the pager's shown page and the page sent to the server to 1, so a new
            // search never asks for a leftover page.
            PageUC.PageIndex = PageIndex = 1;
            QueryShare();
        }

        public void QueryShare()
        {
            // The pager drops to one page and the old rows are cleared before the query, so a null
            // result leaves an empty list and PageCount 1.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => {
                PageUC.PageCount = 1;
                ShareList.Clear();
            }));
            // SelectedTimeIndex picks the Day value from this table: index 0 gives 0, index 2
            // gives 7 and index 3 gives 15. An index outside 0 to 3 throws
            // IndexOutOfRangeException before the query is sent.
            int[] iArray = new int[4] {
        0,
        1,
        7,
        15
      };
            ShareJsonExtendModel rltModel = BaseWcfDataLoader.Instance.QueryShare(new QueryShareCondition()
            {
                Type = "0",
                PageIndex = PageIndex,
                PartInfo = PartInfo,
                SupplierInfo = SupplierInfo,
                Day = iArray[SelectedTimeIndex]
            });
            if (rltModel == null)
            {
                TopMessage.Warn("未查询到结果");
            }
            else
            {
                // A new collection replaces ShareList and raises its change notification. A null
                // DataInfi gives an empty list.
                ShareList = new ObservableCollection<ShareJsonModel>(rltModel.DataInfi ?? new System.Collections.Generic.List<ShareJsonModel>());
                if (rltModel.DataInfi != null && rltModel.DataInfi.Count > 0)
                {
                    // Numbering is 1-based in list order, so three rows get No 1, 2 and 3.
                    ResetNo(ShareList);
                }
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => {
                    // A missing PageInfo or a PageSize of 0 leaves PageCount at 1 and avoids
                    // dividing by zero.
                    if (rltModel.PageInfo == null || rltModel.PageInfo.PageSize == 0)
                        return;
                    // Rounds up so a partial last page counts: 45 records at 20 per page gives
                    // 2.25, so 3 pages.
                    PageUC.PageCount = (int)Math.Ceiling(1.0 * rltModel.PageInfo.TotalCount / rltModel.PageInfo.PageSize);
                }));
            }
        }

        public void Clear()
        {
            PartInfo = string.Empty;
            SupplierInfo = string.Empty;
            // Index 2 is the third entry of the day table in QueryShare, so a cleared form
            // searches with Day 7.
            SelectedTimeIndex = 2;
            SetButtonStatus();
        }

        public void ResetNo(ObservableCollection<ShareJsonModel> lst)
        {
            lst.ToList().ForEach(item => item.No = lst.IndexOf(item) + 1);
        }

        public void SetButtonStatus()
        {
            // Both buttons switch together: they are off with no selection and on as soon as any
            // row is selected.
            IsDetailsEnabled = IsDeleteEnabled = false;
            if (SelectShare == null)
                return;
            IsDetailsEnabled = IsDeleteEnabled = true;
        }
    }

}
