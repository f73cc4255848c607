/*
 * Base view model for a part list screen. Each command is bound in the constructor to an On
 * handler that forwards to a virtual hook, and every hook here is empty, so derived view models
 * supply the behaviour by overriding Search, Update, Delete and the rest. The query text,
 * selection, preview source, mask, load text and message visibility are bindable properties that
 * raise change notifications; IsNoData and IsFromQuery do not. It owns a PartHistoryViewModel
 * built with a reference to itself, which writes BgMsgVisible back here when detail results
 * arrive. Init resets the query text and both flags before running Search.
 */
using ZalvaVel.Common;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Models;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Modules;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.PurchaseSaleList.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.PurchaseSaleList.ViewModel
{
    public class BaseCartViewModel : NotificationObject
    {
        public BaseCartViewModel()
        {
            // Each command is a DelegateCommand with no CanExecute, so it is always enabled.
            // CheckAllCmd is declared further down but is also assigned here.
            SearchCmd = new DelegateCommand(OnSearch);
            UpdateCmd = new DelegateCommand(OnUpdate);
            DeleteCmd = new DelegateCommand(OnDelete);
            ExportCmd = new DelegateCommand(OnExport);
            CheckAllCmd = new DelegateCommand(OnSetAllCheck);
            CopyCmd = new DelegateCommand(OnCopyDetails);
            ClearCmd = new DelegateCommand(OnClear);
            CreateSheetCmd = new DelegateCommand(OnCreateSheet);
            CloseLastShareCmd = new DelegateCommand(OnCloseLastShare);
            OpenLastShareCmd = new DelegateCommand(OnOpenLastShare);

            // Passing this lets the detail view model show or hide BgMsgVisible on this instance
            // whenever a purchase, sale or storage result arrives.
            PartDetailVM = new PartHistoryViewModel(this);
        }

        public ICommand SearchCmd { get; set; }
        public ICommand UpdateCmd { get; set; }
        public ICommand DeleteCmd { get; set; }
        public ICommand ExportCmd { get; set; }
        public ICommand CopyCmd { get; set; }
        public ICommand CreateSheetCmd { get; set; }
        public ICommand ClearCmd { get; set; }
        public ICommand CloseLastShareCmd { get; set; }
        public ICommand OpenLastShareCmd { get; set; }
        /// <summary>
        /// OnSearch sets this to true and Init sets it to false, so a Search override can tell a
        /// user-started query from the initial load.
        /// </summary>
        public bool IsFromQuery { get; set; }

        public void OnSearch()
        {
            // The flag is set before Search runs so the override already sees it.
            IsFromQuery = true;
            Search();
        }

        public void OnUpdate()
        {
            // Update and CopyDetails receive the current SelectPartItem, which is null until a
            // selection has been made.
            Update(SelectPartItem);
        }

        public void OnDelete()
        {
            Delete();
        }

        public void OnExport()
        {
            Export();
        }

        public void OnSetAllCheck()
        {
            SetAllCheck();
        }

        public void OnCopyDetails()
        {
            CopyDetails(SelectPartItem);
        }

        public void OnClear()
        {
            Clear();
        }

        public void OnCreateSheet()
        {
            CreateSheet();
        }

        public void OnCloseLastShare()
        {
            CloseLastShare();
        }

        public void OnOpenLastShare()
        {
            OpenLastShare();
        }

        /// <summary>
        /// With these empty bodies every command does nothing on the base class until a subclass
        /// overrides the hook. NextPage has no command bound here and runs only when called
        /// directly.
        /// </summary>
        public virtual void Search() { }
        public virtual void Update(object partItem) { }
        public virtual void NextPage() { }
        public virtual void Delete() { }
        public virtual void Export() { }
        public virtual void SetAllCheck() { }
        public virtual void CopyDetails(object partItem) { }
        public virtual void Clear() { }
        public virtual void CreateSheet() { }
        public virtual void CloseLastShare() { }
        public virtual void OpenLastShare() { }

        
        /// <summary>
        /// Unlike most properties here, this one raises no change notification, so a bound view is
        /// not told when it changes.
        /// </summary>
        public bool IsNoData { get; set; } //当前查询无数据 true：没有数据

        private string _QueryPartId;

        public string QueryPartId
        {
            get
            {
                return _QueryPartId;
            }
            set
            {
                _QueryPartId = value;
                RaisePropertyChanged("QueryPartId");
            }
        }
        private string _QueryPartName;

        public string QueryPartName
        {
            get
            {
                return _QueryPartName;
            }
            set
            {
                _QueryPartName = value;
                RaisePropertyChanged("QueryPartName");
            }
        }
        private string _QueryPartSpec;

        public string QueryPartSpec
        {
            get
            {
                return _QueryPartSpec;
            }
            set
            {
                _QueryPartSpec = value;
                RaisePropertyChanged("QueryPartSpec");
            }
        }
        public void Init()
        {
            // The query fields become empty strings, not null, and both flags are reset before
            // Search, so the first load runs with IsFromQuery false and blank filters.
            QueryPartId = "";
            QueryPartName = "";
            QueryPartSpec = "";
            IsNoData = false;
            IsFromQuery = false;
            Search();
        }

        /// 当前选中的配件子项
        private object _SelectPartItem;
        /// <summary>
        /// Typed as object, so any item model can be stored; code that uses it must cast it.
        /// </summary>
        public object SelectPartItem
        {
            get
            {
                return _SelectPartItem;
            }
            set
            {
                _SelectPartItem = value;
                RaisePropertyChanged("SelectPartItem");
            }

        }
        /// 预览的配件列表
        private object _PreviewPartSource;
        public object PreviewPartSource
        {
            get
            {
                return _PreviewPartSource;
            }
            set
            {
                _PreviewPartSource = value;
                RaisePropertyChanged("PreviewPartSource");
            }

        }
        /// <summary>
        /// Starts Collapsed. The detail view model sets it to Visible when a detail query returns
        /// zero rows and to Collapsed when it returns any.
        /// </summary>
        private Visibility bgMsgVisible = Visibility.Collapsed;
        /// <summary>
        /// 是否有数据
        /// </summary>
        public Visibility BgMsgVisible
        {
            get
            {
                return bgMsgVisible;
            }
            set
            {
                bgMsgVisible = value;
                RaisePropertyChanged("BgMsgVisible");
            }
        }

        //遮罩
        private Visibility _IsMaskVisiable = Visibility.Collapsed;
        /// <summary>
        /// OpenMask and CloseMask only set IsMaskVisiable and keep no count, so a single CloseMask
        /// hides the mask even if several callers opened it.
        /// </summary>
        public void OpenMask()
        {
            IsMaskVisiable = Visibility.Visible;
        }
        public void CloseMask()
        {
            IsMaskVisiable = Visibility.Collapsed;
        }
        public void SetLoadText(string txt)
        {
            // Same as setting LoadText directly; the change notification comes from the property
            // setter.
            LoadText = txt;
        }

        public Visibility IsMaskVisiable
        {
            get
            {
                return _IsMaskVisiable;
            }
            set
            {
                _IsMaskVisiable = value;
                RaisePropertyChanged("IsMaskVisiable");
            }
        }
        private string _LoadText;
        /// <summary>
        /// 加载的提示语
        /// </summary>
        public string LoadText
        {
            get
            {
                return _LoadText;
            }
            set
            {
                _LoadText = value;
                RaisePropertyChanged("LoadText");
            }
        }

        #region 配件详情

        public PartHistoryViewModel PartDetailVM { get; set; }

        /// <summary>
        /// Created on the first GetBrandPartDetail call and emptied whenever a different part id is
        /// requested.
        /// </summary>
        private List<int> DetailGetTag { get; set; }
        public string CurBrandPartId { get; set; }

        /// <summary>
        /// Only bookkeeping happens here: no query is issued and tabIndex is not read.
        /// </summary>
        public void GetBrandPartDetail(string brandPartId, int tabIndex)
        {
            // Example: calling with A and then A again keeps the tag list; calling with A and then
            // B clears it. On the first call the list is still null, so nothing is cleared.
            if (CurBrandPartId != brandPartId)
            {
                if (DetailGetTag != null)
                    DetailGetTag.Clear();
            }
            // The id is stored after the comparison, so the next call compares against this one.
            CurBrandPartId = brandPartId;
            if (DetailGetTag == null)
            {
                DetailGetTag = new List<int>();
            }
        }

        public void ClearDetail()
        {
            // Forwards to PartDetailVM.Clear, which drops pending detail requests and empties the
            // three detail tables.
            PartDetailVM.Clear();
        }

        #endregion 配件详情
        public ICommand CheckAllCmd { set; get; }

        /// <summary>
        /// 当前页是否全选
        /// </summary>
        private bool _IsCheckedAll = false;

        /// <summary>
        /// Only stores the value and notifies. Nothing in this class reads or toggles it, so
        /// setting it does not check any rows.
        /// </summary>
        public bool IsCheckedAll
        {
            get
            {
                return _IsCheckedAll;
            }
            set
            {
                _IsCheckedAll = value;
                RaisePropertyChanged("IsCheckedAll");
            }
        }
    }
}
