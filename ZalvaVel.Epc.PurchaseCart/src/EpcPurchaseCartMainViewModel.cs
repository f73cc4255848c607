/*
 * Backs the purchase-cart screen: it pages cart parts in from a query object and lets the user
 * delete, export, edit, copy and turn checked parts into a shared purchase plan. SearchBuyCart
 * builds CurQueryArgs and puts it to QueryPreviewPart, and the constructor registers
 * OnQueryPreviewPart as the result handler. That handler appends rows only for the current args
 * object, and NextPage raises PageIndex on that same object to fetch further pages.
 * PurchasePartSource and PreviewPartSource point at one collection, and IsNoData and IsNextPageing
 * decide whether another page may be requested. Work started on background tasks sends its
 * collection changes through CommonGlobal.Instance.UIDispatcher.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Epc.PurchaseCart.Views;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.PurchaseSaleList.Models;
using ZalvaVel.PurchaseSaleList.View;
using ZalvaVel.PurchaseSaleList.ViewModel;

namespace ZalvaVel.Epc.PurchaseCart.ViewModel
{
    public class EpcPurchaseCartMainViewModel : BaseCartViewModel
    {
        /// <summary>
        /// Makes PreviewPartSource the same collection as PurchasePartSource, registers the result
        /// handler once, and sets the plan detail's delete action so it only hides the last-share
        /// panel.
        /// </summary>
        public EpcPurchaseCartMainViewModel()
        {
            PurchasePartSource = new ObservableCollection<PreviewPurchasePartModel>();
            // Both names must refer to one collection: Export, CopyDetails and CreateSheet read
            // PreviewPartSource, while Delete, SetAllCheck and OnItemCheck use PurchasePartSource,
            // and SearchBuyCart replaces both together.
            PreviewPartSource = PurchasePartSource;
            QueryPreviewPart = new QueryPreviewPurchasePartImpl();
            UserList = new ObservableCollection<CartUserModel>();
            QueryPreviewPart.Register(OnQueryPreviewPart);
            StatusItems = new List<string>();
            PlanDetailVM = new PlanShareDetailViewModel();
            PlanDetailVM.DeleteAction = new Action(DeletePlanShare);
        }

        #region 私有字段
        private int _SelectedSortIndex;
        private int _SelectedTimeIndex;
        private string _SelStatus;
        private string supplierName;
        private CartUserModel _SelUser;
        private PlanShareDetailViewModel _PlanDetailVM;
        /// <summary>
        /// Set true by NextPage before it sends a page request and cleared by OnQueryPreviewPart on
        /// any answer, so only one page request is pending at a time.
        /// </summary>
        private bool IsNextPageing = false;
        #endregion

        #region 属性

        public int SelectedSortIndex
        {
            get { return _SelectedSortIndex; }
            set
            {
                _SelectedSortIndex = value;
                RaisePropertyChanged("SelectedSortIndex");
            }
        }

        /// <summary>
        /// Used as an index into the itemindex array in SearchBuyCart, so only 0 to 3 are valid;
        /// for example, 2 becomes Day = 7.
        /// </summary>
        public int SelectedTimeIndex
        {
            get { return _SelectedTimeIndex; }
            set
            {
                if (_SelectedTimeIndex == value)
                {
                    return;
                }
                _SelectedTimeIndex = value;
                RaisePropertyChanged("SelectedTimeIndex");
            }
        }

        public List<string> StatusItems { get; set; }

        /// <summary>
        /// Passed to the query as Status; GetStatusList puts an empty entry first in StatusItems so
        /// the user can pick no status.
        /// </summary>
        public string SelStatus
        {
            get { return _SelStatus; }
            set
            {
                if (_SelStatus == value)
                {
                    return;
                }
                _SelStatus = value;
                RaisePropertyChanged("SelStatus");
            }
        }

        public string SupplierName
        {
            get { return supplierName; }
            set
            {
                supplierName = value;
                RaisePropertyChanged("SupplierName");
            }
        }

        private ObservableCollection<PreviewPurchasePartModel> PurchasePartSource { get; set; }

        private QueryPreviewPurchasePartImpl QueryPreviewPart { get; set; }

        /// <summary>
        /// The most recent query arguments; OnQueryPreviewPart compares by reference, so answers
        /// for earlier searches are dropped, while NextPage reuses this object so its answers still
        /// match.
        /// </summary>
        private QueryPreviewPurchasePartArgs CurQueryArgs { get; set; }

        public ObservableCollection<CartUserModel> UserList { get; set; }

        /// <summary>
        /// The setter also derives PlanUserId, which becomes the CreateUser filter; a null
        /// selection gives an empty string.
        /// </summary>
        public CartUserModel SelUser
        {
            get { return _SelUser; }
            set
            { 
                _SelUser = value;
                RaisePropertyChanged("SelUser");
                this.PlanUserId = this.SelUser == null ? "" : this.SelUser.id;
            }
        }
        public string PlanUserId { get; set; }

        private Visibility _LastShareVisible = Visibility.Collapsed;
        /// <summary>
        /// Shows the latest-share panel; GetLastShare, CreateSheet and the close/open commands set
        /// it.
        /// </summary>
        public Visibility LastShareVisible
        {
            get { return _LastShareVisible; }
            set 
            {
                if (_LastShareVisible == value)
                {
                    return;
                }
                _LastShareVisible = value;
                this.RaisePropertyChanged("LastShareVisible"); 
            }
        }

        public PlanShareDetailViewModel PlanDetailVM
        {
            get { return _PlanDetailVM; }
            set
            {
                if (_PlanDetailVM == value)
                {
                    return;
                }
                _PlanDetailVM = value;
                this.RaisePropertyChanged("PlanDetailVM");
            }
        }

        /// <summary>
        /// Only the starting page of a new search; Search resets it to 1, and later pages advance
        /// CurQueryArgs.PageIndex instead.
        /// </summary>
        public int PageIndex { get; set; }
        public PagerUserControl PageUC { get; set; }

        #endregion

        #region 采购车

        /// <summary>
        /// Clears IsNextPageing first, so even a stale or empty answer allows paging again; rows
        /// and pager change only when arg1 is the current args object.
        /// </summary>
        private void OnQueryPreviewPart(QueryPreviewPurchasePartArgs arg1, PurchasePartCartJsonModel arg2)
        {
            IsNextPageing = false;
            if (CurQueryArgs == arg1)
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // On the first page the pager is reset to one page until the real total is
                    // known below.
                    if (this.PageUC.PageIndex == 1)
                    {
                        this.PageUC.PageCount = 1;
                    }
                }));
                // An empty answer sets IsNoData so NextPage stops; the warning and the pager reset
                // to index 0 happen only for a search the user started (IsFromQuery) and only on
                // page 1.
                if (arg2 == null || arg2.DataInfi == null || arg2.DataInfi.Count == 0)
                {
                    IsNoData = true;
                    if (IsFromQuery)
                    {
                        IsFromQuery = false;
                        if (arg1.PageIndex == 1)
                        {
                            TopMessage.Warn("未查询到结果");
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                this.PageUC.PageCount = 1;
                                this.PageUC.PageIndex = 0;
                            }));
                        }
                    }
                }
                else
                { 
                    // A full page means more rows may follow: with PageSize 50, an answer of 50
                    // rows leaves IsNoData false, and 37 rows sets it true.
                    IsNoData = arg2.DataInfi?.Count != arg1.PageSize;
                    IsCheckedAll = false;
                    // Numbering continues after the rows already shown, because pages are appended
                    // rather than replaced: with 50 rows present, the new rows get No 51, 52 and
                    // so on.
                    int iNo = PurchasePartSource.Count;
                    if (arg2.DataInfi != null && arg2.DataInfi.Count > 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            arg2.DataInfi.Select(p => PreviewPartLogic.ToModel(p)).ToList().ForEach(
                                x => {
                                    x.No = ++iNo;
                                    // Ties each row's check change to OnItemCheck so the
                                    // select-all box follows the rows.
                                    x.Register(OnItemCheck);
                                    PurchasePartSource.Add(x);
                                });
                        }));
                    }
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // A PageSize of 0 is skipped to avoid dividing by zero, and the page count
                        // is computed only on page 1: TotalCount 101 with PageSize 50 gives
                        // Ceiling(2.02) = 3.
                        if (arg2.PageInfo != null && arg2.PageInfo.PageSize != 0)
                        {
                            this.PageUC.PageIndex = arg2.PageInfo.PageIndex;
                            if (this.PageUC.PageIndex == 1)
                            {
                                this.PageUC.PageCount = (int)Math.Ceiling(1.00 * arg2.PageInfo.TotalCount / arg2.PageInfo.PageSize);
                            }
                        }
                    }));
                }
            }
            // Runs for every answer, stale ones too, to close the mask that SearchBuyCart or
            // NextPage left open.
            CloseMask();
        }

        /// <summary>
        /// Reloads the planner list on a background task; each change to UserList goes through the
        /// UI dispatcher because the list is bound.
        /// </summary>
        public void GetAllUsers()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    this.UserList.Clear();
                }));

                var arrUser = BaseWcfDataLoader.Instance.GetBuyPlanner();
                if (arrUser != null && arrUser.Count > 0)
                {
                    //第一行为空
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // An empty CartUserModel is added first so the user can choose no planner.
                        this.UserList.Add(new CartUserModel());
                    })); 

                    foreach (var user in arrUser)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            this.UserList.Add(user);
                        }));
                    }

                    // Selects the entry whose id matches the logged-in user, or null when none
                    // matches, which also sets PlanUserId.
                    SelUser = this.UserList.FirstOrDefault(p => p.id == CommonGlobal.Instance.UserId);
                }

            });
        }

        /// <summary>
        /// Sends the next page only after a search has run, while more rows may exist and no page
        /// request is pending.
        /// </summary>
        public override void NextPage()
        {
            if (CurQueryArgs != null && !IsNoData && !IsNextPageing)
            {
                IsNextPageing = true;
                CurQueryArgs.PageIndex++;
                QueryPreviewPart.Put(CurQueryArgs);
            }
        }

        public override void Search()
        {
            PageIndex = 1;
            SearchBuyCart();
        }

        /// <summary>
        /// Starts each search with a new empty collection so earlier rows are dropped; the mask
        /// opened here is closed by OnQueryPreviewPart.
        /// </summary>
        public void SearchBuyCart()
        {
            OpenMask();
            SetLoadText("正在查询...");
            this.PurchasePartSource = new ObservableCollection<PreviewPurchasePartModel>();
            this.PreviewPartSource = this.PurchasePartSource;
            // Maps SelectedTimeIndex to the Day filter: index 0 gives 0, 1 gives 1, 2 gives 7 and
            // 3 gives 15.
            int[] itemindex = new int[] { 0, 1, 7, 15 };
            CurQueryArgs = new PurchaseSaleList.Logic.QueryPreviewPurchasePartArgs
            {
                OrderType = SelectedSortIndex.ToString(),
                AssId = SupplierName,
                PageIndex = PageIndex,
                PageSize = CommonBase.PageSize,
                PartId = QueryPartId,
                PartName = QueryPartName,
                PartSpec = QueryPartSpec,
                CreateUser = PlanUserId,
                Day = itemindex[SelectedTimeIndex],
                Status = SelStatus
            };
            QueryPreviewPart.Put(CurQueryArgs);
        }
        public override void Delete()
        {
            // Requires at least one checked row before asking the user to confirm.
            if (PurchasePartSource == null || this.PurchasePartSource.Count(p=>p.IsChecked)==0)
            {
                TopMessage.Warn("请选择要删除的记录");
                return;
            }
            // A snapshot of the checked rows, so removing rows from the source during the loop
            // does not disturb the enumeration.
            var vSelList = this.PurchasePartSource.Where(p => p.IsChecked).ToList();
            if (!PopWindow.YesOrNoDialog(string.Format("总共选择了{0}条记录，是否确定删除?", vSelList.Count)))
            {
                return;
            }
            // Deletes the rows one by one on a background task; a row whose delete call returns
            // false stays in the grid and its error is shown.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    OpenMask();
                    SetLoadText("正在删除...");
                    foreach (var item in vSelList)
                    {
                        if (PreviewPartLogic.Instance.DeletePartsBuyCart(item.Id))
                        {
                            TopMessage.Info(string.Format("删除 {0} {1} 成功", item.PartId, item.PartName));
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                this.PurchasePartSource.Remove(item);
                            }));
                        }
                        else
                        {
                            TopMessage.Error(string.Format("删除 {0} {1} 失败", item.PartId, item.PartName));
                        }
                    }
                }
                finally
                {
                    CloseMask();

                    // Renumbers the remaining rows in the finally block, so this also happens if a
                    // delete call throws.
                    ResetNo(this.PurchasePartSource);
                }
            });
        }
        public override void Export()
        {
            // Export works only on checked rows and stops with a warning when none are checked.
            if (((ObservableCollection<PreviewPurchasePartModel>)PreviewPartSource).Count(P => P.IsChecked) == 0)
            {
                TopMessage.Warn("未选择要导出的数据");
                return;
            }
            string sheetname = "采购车";
            // Template workbook read from the Excel folder under the application base directory.
            string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\Excel\\" + "公用模板.xlsx";
            Microsoft.Win32.SaveFileDialog sf = new Microsoft.Win32.SaveFileDialog();
            sf.FileName = string.Format("{0}{1}", sheetname, DateTime.Now.ToString("yyyyMMddHHmmss"));
            sf.Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";
            bool? result = sf.ShowDialog();
            // ShowDialog returns false when the user cancels, and nothing is exported then.
            if (!result.Value) return;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    OpenMask();
                    SetLoadText("正在导出...");
                    ExecelHelper execelHelper = new ExecelHelper();
                    List<PreviewPurchasePartModel> listSource = new List<PreviewPurchasePartModel>();
                    ObservableCollection<PreviewPurchasePartModel> vlist = this.PreviewPartSource as ObservableCollection<PreviewPurchasePartModel>;
                    if (vlist != null && vlist.Count > 0)
                    {
                        listSource.AddRange(vlist.Where(P => P.IsChecked));
                    }
                    //拼接要导出的数据
                    List<Exportcalss> lste = new List<Exportcalss>();
                    // Numbers the checked rows 1 to n for the sheet; these are the grid's own
                    // objects, so their displayed No changes too.
                    int iNo = 1;
                    listSource.ForEach(x =>
                    {
                        x.No = iNo++;
                        lste.Add(Exportcalss.GetEntity(x));
                    });

                    // The header order follows the property order of Exportcalss, eleven columns
                    // starting at No and ending at CreateTime.
                    List<string> exportTitle = new List<string>
                    {
                        "序号","配件编码","配件名称","品牌","适用车型", "采购数量", "采购价格","供应商","车架号","计划人","计划时间"
                    };
                    execelHelper.ExportExcel(filepath, lste, 1, sf.FileName, exportTitle, sheetname);
                }
                finally
                {
                    CloseMask(); 
                }
            });
        }

        /// <summary>
        /// A flat export row built from a cart part, with the price taken from PurchasePrice and
        /// the creation time formatted as text.
        /// </summary>
        public class Exportcalss
        {
            public int No { get; set; }
            public string PartId { get; set; }
            public string PartName { get; set; }
            public string BrandName { get; set; }
            public string Spec { get; set; }
            public int Amount { get; set; }
            public decimal Price { get; set; }
            public string SupplierName { get; set; }
            public string VinCode { get; set; }
            public string CreateUserName { get; set; }
            public string CreateTime { get; set; }
            public static Exportcalss GetEntity(PreviewPurchasePartModel model)
            {
                return new Exportcalss
                {
                    Amount = model.Amount,
                    BrandName = model.BrandName,
                    CreateTime = model.CreateTime.ToString("yyyy-MM-dd HH:mm:ss"),
                    CreateUserName = model.CreateUserName,
                    No = model.No,
                    PartId = model.PartId,
                    PartName = model.PartName,
                    Price = model.PurchasePrice,
                    Spec = model.Spec,
                    SupplierName = model.SupplierName,
                    VinCode = model.VinCode
                };
            }
        }

        /// <summary>
        /// Edits the row in a modal window and copies vm.PartModel back into the existing item only
        /// when the dialog returns true, so the row changes in place.
        /// </summary>
        public override void Update(object partItem)
        {
            if (partItem == null)
            {
                TopMessage.Warn("请先选择要更新的记录");
                return;
            }
            AddPurchaseCartViewModel vm = new AddPurchaseCartViewModel();
            vm.SetPart((PreviewPurchasePartModel)partItem);
            Window win = new AddPurchaseCartWindow(vm, 1)
            {
                Owner = Application.Current.MainWindow
            };
            bool? dialogResult = win.ShowDialog();
            if (dialogResult != null && dialogResult.Value)
            {
                ((PreviewPurchasePartModel)partItem).Update(vm.PartModel);
            }
        }
        /// <summary>
        /// Pushes the current IsCheckedAll value to every loaded row.
        /// </summary>
        public override void SetAllCheck()
        {
            if (PurchasePartSource != null)
            {
                foreach (var p in PurchasePartSource)
                {
                    p.IsChecked = IsCheckedAll;
                }
            }
        }
        /// <summary>
        /// Checking a row sets select-all only when no unchecked row remains; unchecking any row
        /// clears it.
        /// </summary>
        public void OnItemCheck(bool obj)
        {
            if (obj)
            {
                IsCheckedAll = !PurchasePartSource.Any(p => !p.IsChecked);
            }
            else
            {
                IsCheckedAll = false;
            }
        }

        /// <summary>
        /// Opens the same editor with IsUpdate false so it creates a new cart entry, then puts the
        /// result at the top.
        /// </summary>
        public override void CopyDetails(object partItem)
        {
            if (partItem == null)
            {
                TopMessage.Warn("请先选择要复制的记录");
                return;
            }
            AddPurchaseCartViewModel vm = new AddPurchaseCartViewModel();
            vm.SetPart((PreviewPurchasePartModel)partItem);
            vm.IsUpdate = false;
            Window win = new AddPurchaseCartWindow(vm, 1)
            {
                Owner = Application.Current.MainWindow
            };
            bool? dialogResult = win.ShowDialog();
            if (dialogResult != null && dialogResult.Value)
            {
                ObservableCollection<PreviewPurchasePartModel> vlist = this.PreviewPartSource as ObservableCollection<PreviewPurchasePartModel>;
                // Stamps the new row with the current local time and renumbers: five rows numbered
                // 1 to 5 become the new row as 1 and the old rows as 2 to 6.
                vm.PartModel.CreateTime = System.DateTime.Now;
                vlist.Insert(0, vm.PartModel);
                ResetNo(vlist);
            }
        }

        /// <summary>
        /// Replaces StatusItems with the service list on a background task, then adds the blank
        /// first entry and raises the change on the UI thread.
        /// </summary>
        public void GetStatusList()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                StatusItems = BaseWcfDataLoader.Instance.GetBuyCartStatus();
                if (StatusItems != null)
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        this.StatusItems.Insert(0, "");
                        this.RaisePropertyChanged("StatusItems");
                    }));
                }
            });
        }
        /// <summary>
        /// Resets the search filters and selects the logged-in user again; the status filter is not
        /// changed here.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            this.SelUser = this.UserList.FirstOrDefault(p => p.id == CommonGlobal.Instance.UserId);
            this.SupplierName = string.Empty;
            this.QueryPartId = string.Empty;
            this.QueryPartName = string.Empty;
            this.QueryPartSpec = string.Empty;
            this.SelectedTimeIndex = 0;
            this.SelectedSortIndex = 0;
        }

        /// <summary>
        /// Collects the Ids of checked rows and the first non-blank supplier among them, then opens
        /// the plan dialog with that supplier.
        /// </summary>
        public override void CreateSheet()
        {
            base.CreateSheet();
            string supplierName = string.Empty;
            List<int> lstCk = new List<int>();
            ObservableCollection<PreviewPurchasePartModel> vlist = this.PreviewPartSource as ObservableCollection<PreviewPurchasePartModel>;
            if (vlist != null && vlist.Count > 0)
            {
                var vsel = vlist.Where(P => P.IsChecked);
                supplierName = vsel.FirstOrDefault(P => !string.IsNullOrWhiteSpace(P.SupplierName))?.SupplierName;
                lstCk.AddRange(vsel.Select(P => P.Id));
            }
            if (lstCk.Count == 0)
            {
                TopMessage.Warn("未选择配件");
                return;
            }
            AddPurchasePlanUserControl uc = new AddPurchasePlanUserControl(supplierName);
            AddPurchasePlanViewModel vm = uc.DataContext as AddPurchasePlanViewModel;
            PopWindow.Instance.Open(uc, "生成采购计划单", new Size(450, 320), new Action(() =>
            {
                PopWindow.Instance.IsExcuteEnter = true;
                // The Ids are sent comma-joined, such as "12,15,20"; a null share sets
                // IsExcuteEnter to false and returns without changing the grid.
                ShareJsonModel share = vm.SaveShareBuyCart(string.Join(",", lstCk));
                if (share == null)
                {
                    PopWindow.Instance.IsExcuteEnter = false;
                    return;
                }
                //分享成功
                this.PlanDetailVM.LatestShare = share;
                // Numbers the shared parts by their 1-based position in the list.
                this.PlanDetailVM.LatestShare.ShareParts.ForEach(item => { item.No = this.PlanDetailVM.LatestShare.ShareParts.IndexOf(item)+1; });
                this.LastShareVisible = Visibility.Visible;
                TopMessage.Info("生成成功");
                // Unchecks every row after a successful share so the same parts are not selected
                // for the next plan.
                vlist.ToList().ForEach(item => { item.IsChecked = false; });//去掉选中
            }), new Action(() =>
            {
            }));
        }

        /// <summary>
        /// Hides the panel, asks the service for the latest share and shows it only when one is
        /// returned, building the QR image from ShareUrl on the UI thread.
        /// </summary>
        public void GetLastShare()
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                this.LastShareVisible = Visibility.Collapsed;
                var model = BaseWcfDataLoader.Instance.GetLatestShare("0");
                if (model != null)
                {
                    this.LastShareVisible = Visibility.Visible;
                    this.PlanDetailVM.LatestShare = model;
                    this.PlanDetailVM.LatestShare.ShareParts.ForEach(item => { item.No = this.PlanDetailVM.LatestShare.ShareParts.IndexOf(item) + 1; });
                    //加载二维码
                    if (!string.IsNullOrWhiteSpace(model.ShareUrl))
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            this.PlanDetailVM.DisplayImage = CommonBase.CreateDimensionalCode(model.ShareUrl);
                        }));
                    }
                }
            });
        }
        /// <summary>
        /// Only hides the panel; it serves as PlanDetailVM.DeleteAction and as the body of
        /// CloseLastShare.
        /// </summary>
        private void DeletePlanShare()
        {
            this.LastShareVisible = Visibility.Collapsed;
        }

        public override void CloseLastShare()
        {
            DeletePlanShare();
        }

        public override void OpenLastShare()
        {
            // GetLastShare hides the panel at once and shows it again only if a share is found.
            this.LastShareVisible = Visibility.Visible;
            GetLastShare();
        }

        /// <summary>
        /// 重置序列号
        /// </summary>
        public void ResetNo(ObservableCollection<PreviewPurchasePartModel> lst)
        {
            // Sets each item's No to its 1-based position, found with IndexOf, which searches the
            // list once per item.
            lst.ToList().ForEach(item => 
            {
                item.No = lst.IndexOf(item) + 1;
            });
        }
        #endregion
    }
}
