/*
 * Drives a WPF screen that lists published part-price records page by page, shows the brand price
 * lines and contact of the selected record, and publishes, withdraws, deletes, exports or imports
 * records. Query, AdvantQuery and ClearCondition build HisQueryCondition. QueryData sends that
 * condition through DataLoader on a background task and applies every change to the bound
 * collections through CommonGlobal.Instance.UIDispatcher. Selecting a row through SelPublishData
 * loads its brand details, which Edit then copies into the edit dialog. Status and brand type
 * codes are shown with names looked up in DicList, which LoadDicList fills. The publish, withdraw
 * and delete commands check the status codes of the checked rows, call the server once, and then
 * update the loaded rows in place.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Infrastructure.Utils;
using ZalvaVel.PublishPrice.Common;
using ZalvaVel.PublishPrice.Models;
using ZalvaVel.PublishPrice.Views;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.PublishPrice.ViewModel
{
    /// <summary>
    /// 发布配件价格ViewModel
    /// </summary>
    public class PublishPriceMainViewModel : NotificationObject
    {
        //Oe码
        private string queryOeCode;
        //配件编码
        private string queryPartId;
        //配件名称
        private string queryPartName;
        //适用车型
        private string queryPartSpec;
        //品牌名称
        private string queryBrand;
        //选择的发布信息
        private PublishDataModel selPublishData;
        //总数
        private int totalAmount;
        //是否正在查询
        private bool isQuerying;
        //全选状态
        private bool checkAll;

        /// <summary>
        /// 构造方法
        /// </summary>
        public PublishPriceMainViewModel()
        {
            // The bound collections are created once here and are afterwards only cleared and
            // refilled, so bindings keep the same instances; DicList is the one list that
            // LoadDicList replaces with a new instance.
            PublishDataList = new ObservableCollection<PublishDataModel>();
            PartBrandDetails = new ObservableCollection<PartBrandDetailModel>();
            PublisherList = new ObservableCollection<PubliserModel>();
            DicList = new List<EpcDictModel>();
            //查询条件初始化
            HisQueryCondition = new PublishPartQueryCondition() { PageIndex = 1, PageSize = CommonBase.PageSize };
            //查询
            QueryCmd = new DelegateCommand(Query);
            //高级查询
            AdvantQueryCmd = new DelegateCommand(AdvantQuery);
            //刷新
            RefreshCmd = new DelegateCommand(Refresh);
            //编辑
            EditCmd = new DelegateCommand(Edit);
            //新增
            AddCmd = new DelegateCommand(Add);
            //上架
            PutShelfCmd = new DelegateCommand(PutShelf);
            //发布
            PublishCmd = new DelegateCommand(Publish);
            //下架
            DownShelfCmd = new DelegateCommand(DownShelf);
            //删除
            DeleteCmd = new DelegateCommand(Delete);
            //导出
            ExportCmd = new DelegateCommand(Export);
            //导入
            ImportCmd = new DelegateCommand(Import);
            //清空查询条件
            ClearConditionCmd =new DelegateCommand(ClearCondition);
        }

        /// <summary>
        /// 翻页
        /// </summary>
        public PagerUserControl PageUC { set; get; }
        /// <summary>
        /// OE码
        /// </summary>
        public string QueryOeCode
        {
            get
            {
                return queryOeCode;
            }
            // Setting a filter only stores it; nothing is queried until Query copies the five
            // filter values into HisQueryCondition.
            set
            {
                queryOeCode = value;
                // Notifies bindings, so the empty values ClearCondition assigns show up in the
                // view.
                RaisePropertyChanged("QueryOeCode");
            }
        }

        /// <summary>
        /// 配件编码
        /// </summary>
        public string QueryPartId
        {
            get
            {
                return queryPartId;
            }
            set
            {
                queryPartId = value;
                RaisePropertyChanged("QueryPartId");
            }
        }

        /// <summary>
        /// 配件名称
        /// </summary>
        public string QueryPartName
        {
            get
            {
                return queryPartName;
            }
            set
            {
                queryPartName = value;
                RaisePropertyChanged("QueryPartName");
            }
        }

        /// <summary>
        /// 适用车型
        /// </summary>
        public string QueryPartSpec
        {
            get
            {
                return queryPartSpec;
            }
            set
            {
                queryPartSpec = value;
                RaisePropertyChanged("QueryPartSpec");
            }
        }

        /// <summary>
        /// 品牌
        /// </summary>
        public string QueryBrand
        {
            get
            {
                return queryBrand;
            }
            set
            {
                queryBrand = value;
                RaisePropertyChanged("QueryBrand");
            }
        }

        /// <summary>
        /// 发布汽车列表
        /// </summary>
        public ObservableCollection<PublishDataModel> PublishDataList { set; get; }

        /// <summary>
        /// 品牌明细列表
        /// </summary>
        public ObservableCollection<PartBrandDetailModel> PartBrandDetails { set; get; }

        /// <summary>
        /// 选择的发布信息
        /// </summary>
        public PublishDataModel SelPublishData
        {
            get { return selPublishData; }
            set
            {
                // A non-null selection starts a background load of that record's brand lines and
                // contact. Setting null leaves the detail lists showing the previous record until
                // QueryData's finally block clears them.
                selPublishData = value;
                if (selPublishData != null)
                {
                    //加载品牌明细
                    GetPartBrandDetails();
                }
                // The change is raised after the load has only been started, so listeners see the
                // new selection while its details may still be arriving.
                RaisePropertyChanged("SelPublishData");
            }
        }

        /// <summary>
        /// 发布人数据
        /// </summary>
        public ObservableCollection<PubliserModel> PublisherList { set; get; }

        /// <summary>
        /// 字典列表，用于缓存查询的字典数据
        /// </summary>
        public List<EpcDictModel> DicList { set; get; }

        //总数
        public int TotalAmount
        {
            get
            {
                return totalAmount;
            }
            // QueryData sets this on the UI thread from the count call it makes only for page 1,
            // or sets it to 0 when page 1 comes back empty.
            set
            {
                totalAmount = value;
                RaisePropertyChanged("TotalAmount");
            }
        }

        /// <summary>
        /// 查询条件
        /// </summary>
        public PublishPartQueryCondition HisQueryCondition { set; get; }

        /// <summary>
        /// 正在查询
        /// </summary>
        public bool IsQuerying
        {
            get { return isQuerying; }
            // A plain flag with no change notification; QueryData uses it to drop a request while
            // another is running, so a click during a load does nothing instead of queueing.
            set { isQuerying = value; }
        }

        /// <summary>
        /// 全部选择
        /// </summary>
        public bool CheckAll
        {
            get { return checkAll; }
            set
            {
                // Assigning pushes the value onto every row currently loaded. Rows added by a
                // later query keep their own IsChecked, so after a reload the header state and the
                // rows can differ.
                checkAll = value;
                //更改数据记录状态
                CheckRecordsStates();
                RaisePropertyChanged("CheckAll");
            }
        }
        #region 命令

        /// <summary>
        /// 查询
        /// </summary>
        public ICommand QueryCmd { get; set; }
        /// <summary>
        /// 高级查询
        /// </summary>
        public ICommand AdvantQueryCmd { get; set; }
        /// <summary>
        /// 刷新
        /// </summary>
        public ICommand RefreshCmd { get; set; }

        /// <summary>
        /// 编辑
        /// </summary>
        public ICommand EditCmd { get; set; }
        /// <summary>
        /// 新增
        /// </summary>
        public ICommand AddCmd { get; set; }
        /// <summary>
        /// 上架
        /// </summary>
        public ICommand PutShelfCmd { get; set; }
        /// <summary>
        /// 发布
        /// </summary>
        public ICommand PublishCmd { get; set; }

        /// <summary>
        /// 下架
        /// </summary>
        public ICommand DownShelfCmd { get; set; }
        /// <summary>
        /// 删除
        /// </summary>
        public ICommand DeleteCmd { get; set; }
        /// <summary>
        /// 导出
        /// </summary>
        public ICommand ExportCmd { get; set; }
        /// <summary>
        /// 导入
        /// </summary>
        public ICommand ImportCmd { get; set; }
        /// <summary>
        /// 清空查询条件
        /// </summary>
        public ICommand ClearConditionCmd { get; set; }
        #endregion

        /// <summary>
        /// 更新记录的状态
        /// </summary>
        private void CheckRecordsStates()
        {
            // Touches only the loaded rows; Publish, DownShelf and Delete read IsChecked from
            // these same rows to build their id lists.
            foreach (var record in PublishDataList)
            {
                record.IsChecked = CheckAll;
            }
        }

        /// <summary>
        /// 加载字典列表
        /// </summary>
        public void LoadDicList()
        {
            // The dictionary is fetched on a background task and replaces DicList as a whole.
            // Until it arrives, lookups in QueryData, Export and GetPartBrandDetails find nothing
            // and show the raw code instead of a name.
            Task.Factory.StartNew(() =>
            {
                // A list that already holds entries is kept, so calling this again does not fetch
                // again.
                if (DicList.Count == 0)
                {
                    DicList = DataLoader.GetDictList("");
                }
            });

        }
        /// <summary>
        /// 查询事件
        /// </summary>
        public void Query()
        {
            //查询条件绑定
            HisQueryCondition = new PublishPartQueryCondition
            {
                BrandName = QueryBrand,
                OENumber = QueryOeCode,
                PageIndex = PageUC.PageIndex = 1,
                PageSize = CommonBase.PageSize,
                PartName = QueryPartName,
                PartNumber = QueryPartId,
                PartSpec = QueryPartSpec,
                BeginDate = "",
                EndDate = "",
            };

            //获取数据
            QueryData();
        }

        /// <summary>
        /// 高级查询
        /// </summary>
        public void AdvantQuery()
        {
            // The control is created before the popup so that its DataContext can be read back in
            // the callback.
            AdvanQueryUserControl uc = new AdvanQueryUserControl();
            // The first callback rebuilds the whole condition from the popup's own fields, so
            // filters typed into the main query boxes are not carried over. The second callback
            // does nothing, which leaves the previous condition and list unchanged.
            PopWindow.Instance.Open(uc, "高级查询", new Size(350, 400), () =>
            {
                var queryVM = uc.DataContext as AdvanQueryViewModel;
                // If the control's DataContext is not an AdvanQueryViewModel, no condition is
                // built and nothing is queried.
                if (queryVM != null)
                {
                    // Dates that were not picked become empty strings, and picked dates are sent
                    // as yyyy/MM/dd. No status sends an empty PubStatus and no user sends PubUser
                    // 0. Both the condition and the pager go back to page 1.
                    HisQueryCondition = new PublishPartQueryCondition
                    {
                        BeginDate = queryVM.StartTime == null ? "" : queryVM.StartTime.Value.ToString("yyyy/MM/dd"),
                        EndDate = queryVM.EndTime == null ? "" : queryVM.EndTime.Value.ToString("yyyy/MM/dd"),
                        BrandName = queryVM.QueryBrand,
                        OENumber = queryVM.QueryOeCode,
                        PageIndex = PageUC.PageIndex = 1,
                        PageSize = CommonBase.PageSize,
                        PartName = queryVM.QueryPartName,
                        PartNumber = queryVM.QueryPartId,
                        PartSpec = queryVM.QueryPartSpec,
                        PubStatus = queryVM.SelectedStatus == null ? "" : queryVM.SelectedStatus.DictCode,
                        PubUser = queryVM.SelectedUser == null ? 0 : queryVM.SelectedUser.Id
                    };
                    //获取数据
                    QueryData();
                }
            }, () => { });
        }
        /// <summary>
        /// 刷新信息
        /// </summary>
        public void Refresh()
        {
            // Re-runs HisQueryCondition as it stands, including its current PageIndex, so the page
            // being viewed is reloaded rather than page 1.
            QueryData();
        }
        /// <summary>
        /// 查询数据
        /// </summary>
        public void QueryData()
        {
            //加载数据
            Task.Factory.StartNew(() =>
            {
                // Checked on the worker thread. A second call while a load is running returns at
                // once, and the flag is cleared in finally so a failed load does not block later
                // ones.
                if (IsQuerying)
                {
                    return;
                }
                IsQuerying = true;
                try
                {
                    // Collections bound to the view are changed only through the UI dispatcher.
                    // Invoke waits, so the list is already empty before the server call starts.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        PublishDataList.Clear();
                    }));

                    //分批次查询
                    Epc.Models.Models.PublishPartModel[] queryData = DataLoader.QueryPublishPart(HisQueryCondition);
                    // A null or empty result skips the count. For page 1 it reports no result and
                    // zeroes the pager and total; for a later page it just leaves the cleared
                    // list.
                    if (queryData != null && queryData.Length > 0)
                    {
                        foreach (var item in queryData)
                        {
                            // The status code is replaced by its dictionary name when DicList
                            // holds it; otherwise the code itself is shown.
                            var dic = DicList.FirstOrDefault(P => P.DictCode == item.PubStatus);

                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // No is the row's position across all pages:
                                // PageSize*(PageIndex-1) + rows already added + 1. With a page
                                // size of 20 on page 3, the first row gets 41 and the second 42.
                                // Count is read inside the Invoke, in step with the adds. The OE
                                // button is visible only when HasOeInfo is 1.
                                PublishDataList.Add(new PublishDataModel
                                {
                                    No = CommonBase.PageSize * (HisQueryCondition.PageIndex - 1) + PublishDataList.Count + 1,
                                    Id = item.Id,
                                    OeCode = item.OENumber,
                                    PartId = item.PartNumber,
                                    PartAliase = item.PartName,
                                    Spec = item.PartSpec,
                                    PublishTime = item.PubDate,
                                    StatusCode = item.PubStatus,
                                    Status = dic != null ? dic.DictName : item.PubStatus,
                                    PubUserName = item.PubUserName,
                                    ContactUserName = item.ContactUserName,
                                    ContactUserQQ = item.ContactUserQQ,
                                    ContactUserWX = item.ContactUserWX,
                                    ContactUserPhone = item.ContactUserPhone,
                                    PubUser = item.PubUser,
                                    ContactUser = item.ContactUser,
                                    HasOeInfo = item.HasOeInfo,
                                    OeBtnVisible = item.HasOeInfo == 1 ? Visibility.Visible : Visibility.Collapsed
                                });
                            }));

                        }
                        // Total and page count are fetched only when page 1 is loaded, so paging
                        // through later pages keeps the figures from the first request.
                        if (HisQueryCondition.PageIndex == 1)
                        {
                            // The count request is sent with PageIndex 0. The condition is set
                            // back to 1 straight afterwards, so the shared HisQueryCondition still
                            // describes page 1 for Refresh and for the row numbering.
                            HisQueryCondition.PageIndex = 0;
                            //查询总数
                            var total = DataLoader.QueryPublishPartCount(HisQueryCondition);
                            HisQueryCondition.PageIndex = 1;
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                PageUC.PageCount = total.PageCount;
                                TotalAmount = total.TotalCount;
                            }));
                        }

                    }
                    else
                    {
                        if (HisQueryCondition.PageIndex == 1)
                        {
                            // Only an empty first page is reported as no result; an empty later
                            // page stays silent.
                            TopMessage.Error("未查询到结果");
                            //清空记录
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                PageUC.PageCount = 0;
                                TotalAmount = 0;
                            }));
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged, and the user sees the cleared list with no
                    // message.
                    Logger.Error("QueryData", ex);
                }
                finally
                {
                    IsQuerying = false;
                    // After every load, successful or not, the brand-detail and publisher lists
                    // are emptied, because the previously selected record may no longer be in the
                    // list.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        PartBrandDetails.Clear();
                        PublisherList.Clear();
                    }));

                }
            });
        }

        /// <summary>
        /// 查询总条数
        /// </summary>
        public void QueryCount()
        {
        }

        /// <summary>
        /// 编辑
        /// </summary>
        public void Edit()
        {
            // Edit works on the single selected row; checked rows play no part here.
            if (SelPublishData == null)
            {
                TopMessage.Warn("未选择要编辑的记录");
                return;
            }

            // DIC015010 is the code Publish assigns together with the text 已发布, so a record in
            // that state is refused here.
            if (SelPublishData.StatusCode == "DIC015010")
            {
                TopMessage.Warn("已经发布的记录不能编辑");
                return;
            }

            // The dialog model is built on a background task, so LoadUserList and GetBrandType do
            // not run on the UI thread. Only adding brand rows and showing the window go through
            // the dispatcher.
            Task.Factory.StartNew(() =>
            {
                // WindowStatus 2 and a locked OE code set the dialog up as an edit of PublishId,
                // whereas Add uses 1 and an editable OE code.
                EditPublishPriceViewModel vm = new EditPublishPriceViewModel
                {
                    Title = "编辑",
                    WindowStatus = 2,
                    OeCodeIsEnable = false,
                    OeCode = SelPublishData.OeCode,
                    PartId = SelPublishData.PartId,
                    PartName = SelPublishData.PartAliase,
                    PartSpec = SelPublishData.Spec,
                    PublishId = SelPublishData.Id,
                    PhoneNum = SelPublishData.ContactUserPhone,
                    QQ = SelPublishData.ContactUserQQ,
                    WeChart = SelPublishData.ContactUserWX,
                    PublisherId = SelPublishData.PubUser,
                    Publisher = SelPublishData.PubUserName,
                };
                // The record's contact user id goes to LoadUserList, and GetBrandType is called
                // before the brand rows are copied in.
                vm.LoadUserList(SelPublishData.ContactUser);
                vm.GetBrandType();
                //填充数据
                PartBrandDetails.ToList().ForEach((item) =>
                {
                    // The brand rows come from PartBrandDetails, so they are whatever
                    // GetPartBrandDetails last loaded for the selection. If that load has not
                    // finished yet, the dialog receives fewer rows.
                    OeBrandModel md = new OeBrandModel
                    {
                        PublishId = SelPublishData.Id,
                        Id = item.Id,
                        BrandName = item.BrandName,
                        Price = item.Price,
                        Remark = item.Remark,
                    };
                    // The brand type is matched by code in CommonGlobal.Instance.BrandTypeList,
                    // and a code that is not found leaves SelBrandType null.
                    var condition = CommonGlobal.Instance.BrandTypeList.FirstOrDefault(P => P.DictCode == item.BrandTypeCode);
                    md.SelBrandType = condition;
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        vm.OeBrandList.Add(md);
                    }));
                });
                // Invoke blocks this task until ShowDialog returns, so IsSave below is read only
                // after the dialog has closed.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    EditPublishPriceWindow win = new EditPublishPriceWindow(vm)
                    {
                        ShowInTaskbar = false,
                        Owner = System.Windows.Application.Current.MainWindow,
                        Width = 600,
                        Height = 700,
                        WindowStartupLocation = WindowStartupLocation.CenterOwner
                    };
                    win.ShowDialog();
                }));

                // After a save, the filters are cleared and the list reloads from page 1 with no
                // conditions.
                if (vm.IsSave)
                {
                    ClearCondition();
                    QueryData();
                }
            });
        }

        /// <summary>
        /// 新增
        /// </summary>
        public void Add()
        {
            // Runs entirely on the calling thread. WindowStatus 1, an editable OE code and a
            // visible OE info section set the dialog up for a new record.
            EditPublishPriceViewModel vm = new EditPublishPriceViewModel
            {
                Title = "新增",
                WindowStatus = 1,
                OeCodeIsEnable = true,
                OeInfoVisible = Visibility.Visible,
            };
            EditPublishPriceWindow win = new EditPublishPriceWindow(vm)
            {
                ShowInTaskbar = false,
                Owner = System.Windows.Application.Current.MainWindow,
                Width = 600,
                Height = 700,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            // ShowDialog blocks until the window closes. IsSave then decides whether to reset the
            // filters and reload, as Edit does.
            win.ShowDialog();
            if (vm.IsSave)
            {
                ClearCondition();
                QueryData();
            }
        }
        /// <summary>
        /// 上架
        /// </summary>
        public void PutShelf()
        {

        }

        /// <summary>
        /// 发布
        /// </summary>
        public void Publish()
        {
            //验证是否有已经发布的记录
            if (PublishDataList.Count(P => P.IsChecked && P.StatusCode == "DIC015010") > 0)
            {
                // A single checked row that is already published cancels the whole request before
                // any id is collected.
                TopMessage.Warn("存在已经发布的记录");
                return;
            }

            // Checked rows take priority, and the selected row is used only when nothing is
            // checked.
            List<long> listPublishId = new List<long>();
            foreach (var item in PublishDataList.Where(P => P.IsChecked))
            {
                listPublishId.Add(item.Id);
            }
            if (listPublishId.Count == 0)
            {
                if (SelPublishData != null)
                {
                    //验证是否是已经发布的记录
                    if (SelPublishData.StatusCode == "DIC015010")
                    {
                        TopMessage.Warn("当前记录已经发布");
                        return;
                    }
                    listPublishId.Add(SelPublishData.Id);
                }
                else
                {
                    TopMessage.Error("请选择要发布的记录信息");
                    return;
                }
            }
            // One DataLoader call handles all ids. On success the loaded rows are updated in place
            // instead of reloading, so the other rows and the current page stay as they are.
            if (DataLoader.PublishPart(listPublishId))
            {
                foreach (var item in listPublishId)
                {
                    var modify = PublishDataList.FirstOrDefault(P => P.Id == item);
                    if (modify != null)
                    {
                        // The local row is made to match the new state: the publish time is the
                        // client clock in yyyy-MM-dd HH:mm:ss, the publisher is the logged-in user
                        // from CommonGlobal, and the checkbox is cleared so the row is not sent
                        // again.
                        modify.StatusCode = "DIC015010";
                        modify.PublishTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                        modify.PubUser = Convert.ToInt64(CommonGlobal.Instance.UserId);
                        modify.PubUserName = CommonGlobal.Instance.LoginName;
                        modify.Status = "已发布";
                        modify.IsChecked = false;
                    }
                }
                TopMessage.Info("发布成功");
            }
            else
            {
                // On failure no row is changed and the checks stay set.
                TopMessage.Error("发布失败");
            }

        }

        /// <summary>
        /// 下架
        /// </summary>
        public void DownShelf()
        {
            //验证是否有新建的记录
            if (PublishDataList.Count(P => P.IsChecked && P.StatusCode == "DIC015001") > 0)
            {
                // DIC015001 is the code this method treats as a new record, as its messages say.
                // Any checked row with that code aborts the whole withdrawal.
                TopMessage.Warn("存在新建的记录");
                return;
            }
            // Ids are collected the same way as in Publish: checked rows first, and the selected
            // row only as a fallback.
            List<long> listPublishId = new List<long>();
            foreach (var item in PublishDataList.Where(P => P.IsChecked))
            {
                listPublishId.Add(item.Id);
            }
            if (listPublishId.Count == 0)
            {
                if (SelPublishData != null)
                {
                    //验证是否是新建的记录
                    if (SelPublishData.StatusCode == "DIC015001")
                    {
                        TopMessage.Warn("当前记录为新建状态");
                        return;
                    }
                    listPublishId.Add(SelPublishData.Id);
                }
                else
                {
                    TopMessage.Error("请选择要取消发布的记录信息");
                    return;
                }
            }
            if (listPublishId.Count > 0)
            {
                // The confirmation popup is made topmost before it opens.
                ComInfomationUserControl uc = new ComInfomationUserControl("确定要取消发布吗?");
                // reuslt starts true, and only the popup's second callback sets it to false; the
                // check below reads it right after Open returns.
                bool? reuslt = true;
                PopWindow.Instance.Topmost = true;
                PopWindow.Instance.Open(uc, "询问", new Size(290, 72), () => { }, () => { reuslt = false; });
                if (reuslt == true)
                {
                    // On success, each loaded row gets status DIC015015 with the text 已下架 and is
                    // unchecked. The list is not reloaded.
                    if (DataLoader.CancelPublishPart(listPublishId))
                    {
                        foreach (var item in listPublishId)
                        {
                            var modify = PublishDataList.FirstOrDefault(P => P.Id == item);
                            if (modify != null)
                            {
                                modify.StatusCode = "DIC015015";
                                modify.Status = "已下架";
                                modify.IsChecked = false;
                            }
                        }
                        TopMessage.Info("取消发布成功");
                    }
                    else
                    {
                        // On failure the rows keep their status and checks.
                        TopMessage.Error("取消发布失败");
                    }
                }

            }
            else
            {
                TopMessage.Error("请选择要取消发布的记录信息");
            }
        }
        /// <summary>
        /// 删除
        /// </summary>
        public void Delete()
        {
            //验证是否有已经发布的记录
            if (PublishDataList.Count(P => P.IsChecked && P.StatusCode == "DIC015010") > 0)
            {
                // Uses the same guard as Publish, so rows carrying DIC015010 cannot be deleted,
                // while rows with other codes pass.
                TopMessage.Warn("存在已经发布的记录");
                return;
            }
            // Checked rows are used first, and the selected row only when none are checked.
            List<long> listPublishId = new List<long>();
            foreach (var item in PublishDataList.Where(P => P.IsChecked))
            {
                listPublishId.Add(item.Id);
            }
            if (listPublishId.Count == 0)
            {
                if (SelPublishData != null)
                {
                    if (SelPublishData.StatusCode == "DIC015010")
                    {
                        TopMessage.Warn("当前记录为发布状态");
                        return;
                    }
                    listPublishId.Add(SelPublishData.Id);
                }
                else
                {
                    TopMessage.Error("请选择要删除的记录信息");
                    return;
                }
            }
            if (listPublishId.Count > 0)
            {
                ComInfomationUserControl uc = new ComInfomationUserControl("确定要删除记录信息吗?");
                // Same confirmation pattern as DownShelf: only the second callback turns the flag
                // false.
                bool? reuslt = true;
                PopWindow.Instance.Topmost = true;
                PopWindow.Instance.Open(uc, "询问", new Size(290, 72), () => { }, () => { reuslt = false; });
                if (reuslt == true)
                {
                    // Deleted rows are removed from the loaded list, and the remaining rows keep
                    // their No values, so deleting row 2 of rows 1 to 3 leaves 1 and 3.
                    if (DataLoader.DeletePublishPart(listPublishId))
                    {
                        foreach (var item in listPublishId)
                        {
                            var modify = PublishDataList.FirstOrDefault(P => P.Id == item);
                            if (modify != null)
                            {
                                PublishDataList.Remove(modify);
                            }
                        }
                        TopMessage.Info("删除成功");
                    }
                    else
                    {
                        TopMessage.Error("删除失败");
                    }
                }
            }
            else
            {
                TopMessage.Error("请选择要删除的记录信息");
            }
        }

        /// <summary>
        /// 导出
        /// </summary>
        public void Export()
        {
            // The sheet name also starts the suggested file name, which is followed by a
            // yyyyMMddHHmmss timestamp.
            String sheetname = "发布车";
            //模板文件路径
            string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\Excel\\公用模板.xlsx";
            // filepath points to a template in an Excel folder under the application base
            // directory and is handed to ExecelHelper.
            SaveFileDialog sf = new SaveFileDialog();
            sf.FileName = String.Format("{0}{1}", sheetname, DateTime.Now.ToString("yyyyMMddHHmmss"));
            sf.Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";
            // Cancelling the save dialog ends the export before any work starts.
            if (sf.ShowDialog() != true) { return; }

            // The rest runs on a background task behind a mask. The finally block closes the mask
            // even when an exception escapes, and no exception is caught here.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    MaskVisible.OpenMask(MaskCmdType.MaskCK);
                    MaskVisible.ShowMaskMessage("正在导出...{0}/{1}");
                    ExecelHelper executor = new ExecelHelper();
                    //导出数据
                    List<PubExportcalss> lstData = new List<PubExportcalss>();
                    int i = 1;
                    // Exports only the rows of the currently loaded page, fetching each row's
                    // brand prices with its own DataLoader call, so there is one server request
                    // per row.
                    foreach (var item in PublishDataList)
                    {
                        var brandList = DataLoader.GetPublishPrice(item.Id);
                        // A record with no brand prices adds no line. Each brand price becomes its
                        // own line that repeats the record's OE code, part fields, publish time
                        // and status, and No counts lines continuously across records.
                        if (brandList != null && brandList.Length > 0)
                        {
                            foreach (var brand in brandList)
                            {
                                // The brand type code is shown by its dictionary name when DicList
                                // has it; otherwise the code is shown.
                                var dic = DicList.FirstOrDefault(P => P.DictCode == brand.brand_type);
                                lstData.Add(new PubExportcalss
                                {
                                    No = lstData.Count + 1,
                                    OeCode = item.OeCode,
                                    PartId = item.PartId,
                                    PartName = item.PartAliase,
                                    Spec = item.Spec,
                                    BrandTypeName = dic != null ? dic.DictName : brand.brand_type,
                                    BrandName = brand.brand_name,
                                    Price = brand.publish_price,
                                    Remark = brand.publish_description,
                                    PubTime = item.PublishTime,
                                    Status = item.Status
                                });
                            }
                        }
                        // Progress counts records, not exported lines: with 15 loaded rows the
                        // mask runs from 1/15 to 15/15.
                        MaskVisible.ShowMaskMessage(String.Format("正在导出...{0}/{1}", i++, PublishDataList.Count));
                    }
                    // Eleven headings, in the same order as the eleven properties set on each
                    // PubExportcalss above.
                    var tilte = new List<string>{
                    "序号",
                    "OE码",
                    "配件编码",
                    "配件名称",
                    "适用车型",
                    "品质",
                    "品牌名称",
                    "价格",
                    "备注",
                    "发布时间",
                    "状态",
               };
                    // sf.FileName holds the full path chosen in the save dialog, and the workbook
                    // is written there from the template.
                    executor.ExportExcel(filepath, lstData, 1, sf.FileName, tilte, sheetname);
                }
                finally
                {
                    MaskVisible.CloseMask();
                }
            });
           
        }

        /// <summary>
        /// 导入
        /// </summary>
        public void Import()
        {
            // Opens the batch import window modally, scaling its size by
            // CommonBase.WindowHeight/900 and CommonBase.WindowWidth/1600. The list is not
            // refreshed after the window closes.
            BatchPublishWindow dg = new BatchPublishWindow();
            dg.ShowInTaskbar = false;
            dg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            dg.Owner = System.Windows.Application.Current.MainWindow;
            dg.Height = CommonBase.WindowHeight / 900 * dg.Height;
            dg.Width = CommonBase.WindowWidth / 1600 * dg.Width;
            dg.ShowDialog();
        }

        /// <summary>
        /// 清空查询条件
        /// </summary>
        public void ClearCondition()
        {
            // Resets the five query boxes and replaces HisQueryCondition with page 1 and no
            // filters. It neither resets PageUC nor runs a query, so Edit and Add call QueryData
            // right after it.
            QueryOeCode = string.Empty;
            QueryPartId = string.Empty;
            QueryPartName = string.Empty;
            QueryPartSpec = string.Empty;
            QueryBrand = string.Empty;
            //查询条件绑定
            HisQueryCondition = new PublishPartQueryCondition
            {
                PageIndex = 1,
                PageSize = CommonBase.PageSize
            };
        }

        /// <summary>
        /// 加载品牌明细
        /// </summary>
        public void GetPartBrandDetails()
        {          
            // Runs behind a mask on a background task and rebuilds both detail lists for the
            // record in SelPublishData.
            Task.Factory.StartNew(() =>
            {
                MaskVisible.OpenMask(MaskCmdType.MaskDicAndDepotSingout);
                try
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // Both lists are emptied first, so a record without brand prices shows an
                        // empty brand list rather than the previous record's lines.
                        PartBrandDetails.Clear();
                        PublisherList.Clear();
                    }));

                    // Brand prices are fetched by the selected record's Id, the same call Export
                    // makes per row.
                    var queryData = DataLoader.GetPublishPrice(SelPublishData.Id);
                    if (queryData != null && queryData.Length > 0)
                    {
                        foreach (var item in queryData)
                        {
                            // BrandType holds the dictionary name or, failing that, the raw code.
                            // BrandTypeCode keeps the code that Edit later matches against
                            // BrandTypeList.
                            var dic = DicList.FirstOrDefault(P => P.DictCode == item.brand_type);
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                PartBrandDetails.Add(new PartBrandDetailModel()
                                {
                                    PubId = item.publish_id,
                                    Id = item.id,
                                    BrandTypeCode = item.brand_type,
                                    BrandType = dic != null ? dic.DictName : item.brand_type,
                                    BrandName = item.brand_name,
                                    Price = item.publish_price,
                                    Remark = item.publish_description
                                });
                            }));
                        }
                    }
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // When nothing throws, PublisherList ends with exactly one entry built
                        // from the selected row's contact and publisher fields, whether or not any
                        // brand prices were found.
                        PublisherList.Add(new PubliserModel()
                        {
                            Contractor = SelPublishData.ContactUserName,
                            ContractPhone = SelPublishData.ContactUserPhone,
                            QQ = SelPublishData.ContactUserQQ,
                            Wechat = SelPublishData.ContactUserWX,
                            Publiser = SelPublishData.PubUserName
                        });
                    }));
                }
                catch (Exception)
                {
                }
                finally
                {
                    // Exceptions above are swallowed without a log or message, and the mask is
                    // closed either way.
                    MaskVisible.CloseMask();
                }
            });
        }
    }
}
