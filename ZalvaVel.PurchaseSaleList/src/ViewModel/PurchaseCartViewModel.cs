/*
 * Backs a purchase-cart list screen. Search builds a query-args object and hands it to a
 * preview-part query, whose answer arrives through the registered OnQueryPreviewPart callback and
 * is appended to PurchasePartSource, which is also exposed as PreviewPartSource. NextPage reuses
 * the same args object with a higher page index, so replies for it still pass the identity check
 * in the callback. Delete and Export work on the checked rows in background tasks behind the
 * loading mask. Update and CopyDetails open the add-cart dialog, and OnItemCheck with SetAllCheck
 * keeps the check-all box and row boxes in step.
 */
using ZalvaVel.Common;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.PurchaseSaleList.Models;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using ZalvaVel.Common.Views.Views;
using System.Windows;
using System.ComponentModel.DataAnnotations;
using ZalvaVel.PurchaseSaleList.View;
using ZalvaVel.Infrastructure;

namespace ZalvaVel.PurchaseSaleList.ViewModel
{
    public class PurchaseCartViewModel : BaseCartViewModel
    {
        #region 状态属性

        private int _SelectedSortIndex;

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
        /// Indexes the Days table in Search, so it must stay within 0 to 3.
        /// </summary>
        private int _SelectedTimeIndex;
        public int SelectedTimeIndex
        {
            get { return _SelectedTimeIndex; }
            set
            {
                if (_SelectedTimeIndex == value) return;
                _SelectedTimeIndex = value;
                RaisePropertyChanged("SelectedTimeIndex");
            }
        }

        public List<string> StatusItems { get; set; }

        private string _SelStatus;
        public string SelStatus
        {
            get { return _SelStatus; }
            set
            {
                if (_SelStatus == value) return;
                _SelStatus = value;
                RaisePropertyChanged("SelStatus");
            }
        }
        #region 供应商名称
        private string supplierName;
        public string SupplierName
        {
            get { return supplierName; }
            set
            {
                supplierName = value;
                this.RaisePropertyChanged("SupplierName");
            }
        }
        #endregion

        /// <summary>
        /// Replaced by a fresh collection on every Search; rows arriving from later pages are
        /// appended to it.
        /// </summary>
        private ObservableCollection<PreviewPurchasePartModel> PurchasePartSource { get; set; }
        private QueryPreviewPurchasePartImpl QueryPreviewPart { get; set; }

        /// <summary>
        /// The args of the latest search; replies whose args are a different object are ignored.
        /// </summary>
        private QueryPreviewPurchasePartArgs CurQueryArgs { get; set; }

        public ObservableCollection<CartUserModel> UserList { get; set; }
        private CartUserModel _SelUser;
        public CartUserModel SelUser
        {
            get { return _SelUser; }
            set
            {
                // Clearing the selection turns PlanUserId into an empty string rather than null,
                // and Search sends that as CreateUser.
                _SelUser = value;
                RaisePropertyChanged("SelUser");
                PlanUserId = SelUser == null ? "" : SelUser.id;
            }
        }
        public string PlanUserId { get; set; }
        #endregion

        #region 构造函数
        public PurchaseCartViewModel()
        {
            PurchasePartSource = new System.Collections.ObjectModel.ObservableCollection<PreviewPurchasePartModel>();
            QueryPreviewPart = new QueryPreviewPurchasePartImpl();
            UserList = new ObservableCollection<CartUserModel>();
            // Registered before any query is put, so no reply is lost.
            QueryPreviewPart.Register(OnQueryPreviewPart);
            StatusItems = new List<string>();
        }
        #endregion

        /// <summary>
        /// 查询命令返回方法
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        private void OnQueryPreviewPart(QueryPreviewPurchasePartArgs arg1, PurchasePartCartJsonModel arg2)
        {
            // Cleared for every reply, stale ones included, so a new NextPage can run and the mask
            // always closes.
            IsNextPageing = false;
            if (CurQueryArgs == arg1)
            {
                // An empty page ends paging; the warning is shown only for a user-started search
                // whose first page is empty.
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
                    // A short page means the last page: with PageSize 20 and 12 rows IsNoData
                    // becomes true, so NextPage stops.
                    IsNoData = arg2.DataInfi?.Count != arg1.PageSize;
                    IsCheckedAll = false;
                    // Numbering continues from the rows already shown: with 20 rows present, the
                    // new ones get No 21, 22 and so on.
                    int iNo = PurchasePartSource.Count;
                    if (arg2.DataInfi != null && arg2.DataInfi.Count > 0)
                    {
                        // The collection is bound to the view, so rows are added on the UI
                        // dispatcher.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            arg2.DataInfi.Select(p => PreviewPartLogic.ToModel(p)).ToList().ForEach(x =>
                            {
                                x.No = ++iNo;
                                // Each row reports its checkbox changes back to OnItemCheck.
                                x.Register(OnItemCheck);
                                PurchasePartSource.Add(x);
                            });
                        }));
                    }
                }
            }
            this.CloseMask();
        }

        /// <summary>
        /// 下一页
        /// </summary>
        public override void NextPage()
        {
            // Skips while a page is loading or after the last page, so pages are never requested
            // twice.
            if (CurQueryArgs != null && !IsNoData && !IsNextPageing)
            {
                IsNextPageing = true;
                // Mutates the current args instead of making new ones, so the reply still matches
                // CurQueryArgs by reference.
                CurQueryArgs.PageIndex++;
                QueryPreviewPart.Put(CurQueryArgs);
            }
        }
        private bool IsNextPageing = false;

        /// <summary>
        /// 搜索
        /// </summary>
        public override void Search()
        {
            this.OpenMask();
            this.SetLoadText("正在查询...");
            PurchasePartSource = new System.Collections.ObjectModel.ObservableCollection<PreviewPurchasePartModel>();
            // Both properties point to the same new collection, so the view and the callback see
            // the same rows.
            PreviewPartSource = PurchasePartSource;
            // Maps the time choice to a day count: index 2 sends Day = 7.
            int[] Days = new int[] { 0, 1, 7, 15 };
            CurQueryArgs = new QueryPreviewPurchasePartArgs()
            {
                OrderType = SelectedSortIndex.ToString(),
                AssId = SupplierName,
                PageIndex = 1,
                PageSize = ZalvaVelBase.PageSize,
                PartId = QueryPartId,
                PartName = QueryPartName,
                PartSpec = QueryPartSpec,
                CreateUser = PlanUserId,
                Day = Days[SelectedTimeIndex],
                Status = SelStatus
            };
            QueryPreviewPart.Put(CurQueryArgs);
        }

        /// <summary>
        /// 统一删除
        /// </summary>
        public override void Delete()
        {
            // Nothing happens without at least one checked row.
            if (PurchasePartSource == null || PurchasePartSource.Count(p => p.IsChecked) == 0)
            {
                TopMessage.Info("请选择要删除的记录");
                return;
            }
            // The selection is copied to a list so rows can be removed from the collection while
            // the loop runs.
            List<PreviewPurchasePartModel> vSelList = PurchasePartSource.Where(p => p.IsChecked)?.ToList();
            if (!PopWindow.YesOrNoDialog(string.Format("总共选择了{0}条记录，是否确定删除?", vSelList.Count)))
            {
                return;
            }
            // Deletion is per row: a failed row stays in the list with an error message, while the
            // others are still deleted.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    this.OpenMask();
                    this.SetLoadText("正在删除...");
                    foreach (var item in vSelList)
                    {
                        if (PreviewPartLogic.Instance.DeletePartsBuyCart(item.Id))
                        {
                            TopMessage.Info(string.Format("删除 {0} {1} 成功", item.PartId, item.PartName));
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // Removal goes through the UI dispatcher because the task runs off
                                // the UI thread.
                                PurchasePartSource.Remove(item);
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
                    this.CloseMask();
                }
            });
        }

        /// <summary>
        /// 导出Excel
        /// </summary>
        public override void Export()
        {
            // Works on PreviewPartSource and assumes it holds PreviewPurchasePartModel rows.
            if ((PreviewPartSource as ObservableCollection<PreviewPurchasePartModel>).Count(P => P.IsChecked) == 0)
            {
                TopMessage.Warn("未选择要导出的数据");
                return;
            }

            string sheetname = "采购车";
            // The Excel file is built from a template kept in the Excel folder under the
            // application directory.
            string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\Excel\\公用模板.xlsx";
            Microsoft.Win32.SaveFileDialog sf = new Microsoft.Win32.SaveFileDialog()
            {
                FileName = sheetname + DateTime.Now.ToString("yyyyMMddHHmmss"),
                Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls"
            };
            if (sf.ShowDialog() == true)
            {
                //导出
                Task.Factory.StartNew(() =>
                {
                    try
                    {
                        OpenMask();
                        SetLoadText("正在导出...");
                        ExecelHelper execelHelper = new ExecelHelper();
                        List<PreviewPurchasePartModel> list = new List<PreviewPurchasePartModel>();
                        ObservableCollection<PreviewPurchasePartModel> source;
                        source = (ObservableCollection<PreviewPurchasePartModel>)this.PreviewPartSource;
                        if (source != null && source.Count > 0)
                        {
                            list.AddRange(source.Where(P => P.IsChecked));
                        }

                        List<Exportcalss> lste = new List<Exportcalss>();

                        // Renumbers the checked rows from 1 in export order; this also overwrites
                        // the No shown for those rows.
                        int iNo = 1;
                        list.ForEach(x =>
                        {
                            x.No = iNo++;
                            lste.Add(Exportcalss.GetEntity(x));
                        });

                        // The eleven headers line up, in order, with the eleven properties of
                        // Exportcalss.
                        var headers = new List<string>() { "序号", "配件编码", "配件名称", "品牌", "适用车型", "采购数量", "采购价格", "供应商", "车架号", "计划人", "计划时间" };
                        execelHelper.ExportExcel(filepath, lste, 1, sf.FileName, headers, sheetname, true);
                    }
                    finally
                    {
                        CloseMask();
                    }
                });
            }
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="partItem"></param>
        public override void Update(object partItem)
        {
            if (partItem == null)
            {
                TopMessage.Warn("请先选择要更新的记录");
                return;
            }
            // The dialog edits its own model; the row changes only if the user confirms.
            var vModel = new AddPurchaseCartViewModel();
            vModel.SetPart((PreviewPurchasePartModel)partItem);
            // Mode 1 and the main-window owner keep the dialog modal over the application.
            if (new AddPurchaseCartWindow(vModel, 1) { Owner = Application.Current.MainWindow }.ShowDialog() == true)
            {
                ((PreviewPurchasePartModel)partItem).Update(vModel.PartModel);
            }
        }

        /// <summary>
        /// 单击全选复选框
        /// </summary>
        public override void SetAllCheck()
        {
            // Pushes the check-all state down to every row.
            if (PurchasePartSource != null)
            {
                foreach (var item in PurchasePartSource)
                {
                    item.IsChecked = IsCheckedAll;
                }
            }
        }

        public void OnItemCheck(bool obj)
        {
            if (obj)
            {
                // A checked row sets check-all only when no unchecked row is left; any uncheck
                // clears it at once.
                IsCheckedAll = !PurchasePartSource.Any(p => !p.IsChecked);
            }
            else
            {
                IsCheckedAll = false;
            }
        }

        #region 复制
        /// <summary>
        /// 复制
        /// </summary>
        /// <param name="partItem"></param>
        public override void CopyDetails(object partItem)
        {
            if (partItem == null)
            {
                TopMessage.Warn("请先选择要复制的记录");
                return;
            }
            var vModel = new AddPurchaseCartViewModel();
            vModel.SetPart((PreviewPurchasePartModel)partItem);
            // With IsUpdate false the same dialog acts as an add, filled from the row being
            // copied.
            vModel.IsUpdate = false;
            if (new AddPurchaseCartWindow(vModel, 1) { Owner = Application.Current.MainWindow }.ShowDialog() == true)
            {
                ObservableCollection<PreviewPurchasePartModel> lst = (ObservableCollection<PreviewPurchasePartModel>)PreviewPartSource;
                // The copy is stamped with the current time and put at the top of the list.
                vModel.PartModel.CreateTime = DateTime.Now;
                lst.Insert(0, vModel.PartModel);
                // Every row gets its 1-based position, so the copy becomes No 1 and the old rows
                // shift down by one.
                lst.ToList().ForEach(item =>
                {
                    item.No = lst.IndexOf(item) + 1;
                });
            }
        }
        #endregion

        public void GetAllUsers()
        {
            // Runs in the background, so the planner list may be filled after the view opens.
            Task.Factory.StartNew(() =>
            {
                var list = BaseWcfDataLoader.Instance.GetBuyPlanner();
                if (list != null && list.Count > 0)
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // An empty entry goes first, ahead of the planners, and nothing is added
                        // when the planner list is empty.
                        UserList.Add(new CartUserModel());
                    }));

                    foreach (var user in list)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            UserList.Add(user);
                        }));
                    }
                    // Selects the logged-in user when present; otherwise SelUser becomes null and
                    // PlanUserId becomes an empty string.
                    SelUser = UserList.FirstOrDefault(p => p.id == CommonGlobal.Instance.UserId);
                }
            });
        }

        public void GetStatusList()
        {
            // Loads synchronously and puts an empty string first, so a status can be left blank.
            StatusItems = BaseWcfDataLoader.Instance.GetBuyCartStatus();
            StatusItems.Insert(0, "");
        }

        /// <summary>
        /// Flat row shape for the Excel export; the header list in Export follows its property
        /// order.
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
            /// <summary>
            /// Copies PurchasePrice into Price and formats CreateTime as year-month-day
            /// hours:minutes:seconds text.
            /// </summary>
            public static Exportcalss GetEntity(PreviewPurchasePartModel model)
            {
                return new Exportcalss()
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
    }
}
