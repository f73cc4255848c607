/*
 * Backs a part-name description screen with four separate searches: general descriptions by
 * SearchValue, paged PR numbers, engines and transmissions. Each search runs a DataLoader query on
 * a thread-pool task with the manufacturer selected in EpcMainVM. It copies each result row into a
 * bound observable collection through the UI dispatcher and shows a mask overlay while it works.
 * All four searches share the DescQuery flag, so a request made while any query is running returns
 * without querying. The caller must assign EpcMainVM and PageUC before any search, FirstLoad or
 * Clear call, because those methods dereference them directly.
 */
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.WCFProxy.SelviRio;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 配件名称描述
    /// </summary>
    public class EpcNounDescViewModel : NotificationObject
    {
        /// <summary>
        /// The collections are created here and are never replaced, so the FirstLoad methods can
        /// test Count and bindings keep the same instances.
        /// </summary>
        public EpcNounDescViewModel()
        {
            DescList = new ObservableCollection<EpcDescModel>();
            PrDescList = new ObservableCollection<DALDARANameDescPrModel>();
            EngineDescList = new ObservableCollection<DALDARANameDescEngineModel>();
            TransDescList = new ObservableCollection<DALDARANameDescTransModel>();

            // Each command is built without a can-execute test, so it stays enabled; repeated
            // requests are filtered by DescQuery instead.
            SearchCmd = new DelegateCommand(LoadDescList);
            PrSearchCmd = new DelegateCommand(LoadPrDescList);
            EngineSearchCmd = new DelegateCommand(LoadEngineDescList);
            TransSearchCmd = new DelegateCommand(LoadTransDescList);
        }

        #region 公用属性

        /// <summary>
        /// 查询参数
        /// </summary>
        string searchValue;
        /// <summary>
        /// 查询参数
        /// </summary>
        public string SearchValue
        {
            get { return searchValue; }
            set { searchValue = value; RaisePropertyChanged("SearchValue"); }
        }

        /// <summary>
        /// 车型ViewModel
        /// </summary>
        public EpcMainViewModel EpcMainVM { get; set; }

        #endregion

        #region 描述属性
        /// <summary>
        /// 描述数据（表格描述、车型信息描述）
        /// </summary>
        public ObservableCollection<EpcDescModel> DescList { get; set; }
        /// <summary>
        /// 查询标记
        /// </summary>
        public bool DescQuery { get; set; }

        #endregion

        #region Pr描述属性

        /// <summary>
        /// PR号查询参数
        /// </summary>
        string prSearchValue;
        /// <summary>
        /// PR号查询参数
        /// </summary>
        public string PrSearchValue
        {
            get { return prSearchValue; }
            set { prSearchValue = value; RaisePropertyChanged("PrSearchValue"); }
        }

        /// <summary>
        /// Pr描述数据列表
        /// </summary>
        public ObservableCollection<DALDARANameDescPrModel> PrDescList { get; set; }

        #endregion

        #region 发动机描述属性

        /// <summary>
        /// 发动机查询参数
        /// </summary>
        string engineSearchValue;
        /// <summary>
        /// 发动机查询参数
        /// </summary>
        public string EngineSearchValue
        {
            get { return engineSearchValue; }
            set { engineSearchValue = value; RaisePropertyChanged("EngineSearchValue"); }
        }

        /// <summary>
        /// 发动机描述列表
        /// </summary>
        public ObservableCollection<DALDARANameDescEngineModel> EngineDescList { get; set; }

        #endregion

        #region 变速器描述属性

        /// <summary>
        /// 变速器查询参数
        /// </summary>
        string transSearchValue;
        /// <summary>
        /// 变速器查询参数
        /// </summary>
        public string TransSearchValue
        {
            get { return transSearchValue; }
            set { transSearchValue = value; RaisePropertyChanged("TransSearchValue"); }
        }

        /// <summary>
        /// 变速器描述列表
        /// </summary>
        public ObservableCollection<DALDARANameDescTransModel> TransDescList { get; set; }

        #endregion

        #region 分页属性
        /// <summary>
        /// 当前页码
        /// </summary>
        int pageIndex;
        /// <summary>
        /// 当前页码
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set { pageIndex = value; RaisePropertyChanged("PageIndex"); }
        }
        /// <summary>
        /// 总页数
        /// </summary>
        int pageCount;
        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount
        {
            get { return pageCount; }
            set { pageCount = value; RaisePropertyChanged("PageCount"); }
        }
        /// <summary>
        /// 分页控件
        /// </summary>
        public PagerUserControl PageUC { get; set; }
        #endregion

        #region 命令

        /// <summary>
        /// 查询命令
        /// </summary>
        public ICommand SearchCmd { get; set; }
        /// <summary>
        /// PR号查询
        /// </summary>
        public ICommand PrSearchCmd { get; set; }
        /// <summary>
        /// 发动机号查询
        /// </summary>
        public ICommand EngineSearchCmd { get; set; }
        /// <summary>
        /// 变速器查询
        /// </summary>
        public ICommand TransSearchCmd { get; set; }
        #endregion

        /// <summary>
        /// 首次加载Pr号列表
        /// </summary>
        public void FirstLoadPrList()
        {
            // The query runs only while the PR list is empty, so coming back to the tab keeps the
            // page already shown. isFirst suppresses the no-result warning on this automatic load.
            if (PrDescList.Count == 0)
            {
                // The pager control and the view model are both set to page 1, because QueryPrList
                // sends PageIndex to the server.
                PageUC.PageIndex = PageIndex = 1;
                QueryPrList(true);
            }
        }
        /// <summary>
        /// 首次加载发动机列表
        /// </summary>
        public void FirstLoadEngineList()
        {
            // This uses the same empty-list guard as the PR list. The engine and transmission
            // loaders always request page 1.
            if (EngineDescList.Count == 0)
                LoadEngineDescList();
        }
        /// <summary>
        /// 首次加载变速器列表
        /// </summary>
        public void FirstLoadTransList()
        {
            if (TransDescList.Count == 0)
                LoadTransDescList();
        }

        /// <summary>
        /// 查询描述数据
        /// </summary>
        public void LoadDescList()
        {
            //查询参数为空
            if (string.IsNullOrWhiteSpace(SearchValue))
            {
                // A blank or whitespace-only search text shows a warning, and no task is started.
                TopMessage.Warn("查询条件不能为空"); return;
            }

            // Here the duplicate check and the flag are set inside the task, on a worker thread,
            // not before it starts.
            Task.Factory.StartNew(() =>
                {
                    //已经开始查询
                    if (DescQuery) return;//重复查询
                    // The flag is set before the mask opens. The finally block clears it, so a
                    // failed query does not block later searches.
                    DescQuery = true;

                    MaskVisible.OpenMask(MaskCmdType.NormalQuery);//打开遮罩层

                    //清空描述数据
                    Application.Current.Dispatcher.Invoke(new Action(() => DescList.Clear()));


                    // Any exception from the query or from reading EpcMainVM.SelectedManufacturer
                    // is shown as an error message. NO is computed on the UI thread at each insert
                    // as DescList.Count + 1, so rows are numbered 1, 2, 3 in arrival order.
                    try
                    {
                        //查询APC描述数据
                        var result = DataLoader.GetDALDARADescList(EpcMainVM.SelectedManufacturer.ManuId, EpcMainVM.SelectedManufacturer.FacId,
                            EpcMainVM.GlobalConSeriesNum, SearchValue);

                        //查询数据为空，给出提示
                        if (result == null || result.Length == 0)
                            TopMessage.Info("未查询到结果");
                        else
                        {
                            //将查询数据展示
                            foreach (var item in result)
                                Application.Current.Dispatcher.Invoke(new Action(() => DescList.Add(new EpcDescModel()
                                {
                                    NO = DescList.Count + 1,
                                    DescCode = item.desc_code,
                                    DescText = item.desc_text,
                                    DescType = item.desc_type
                                })));
                        }
                    }
                    catch (Exception ex)
                    {
                        //有异常：关闭等待效果、提示异常信息
                        TopMessage.Error(ex.Message);
                    }
                    finally
                    {
                        // The mask is closed and the flag is cleared even after an error, and only
                        // after every row has been added.
                        MaskVisible.CloseMask();//关闭遮罩层
                        DescQuery = false;
                    }
                });
        }

        /// <summary>
        /// 加载Pr号列表
        /// </summary>
        public void LoadPrDescList()
        {
            // The search command always restarts at page 1, while QueryPrList on its own uses
            // whatever PageIndex currently holds.
            PageUC.PageIndex = PageIndex = 1;
            QueryPrList();
        }

        /// <summary>
        /// 查询Pr号列表
        /// </summary>
        public void QueryPrList(bool isFirst = false)
        {
            //没有车型选择直接返回
            if (EpcMainVM.SelectedManufacturer == null) return;

            //已经开始查询
            if (DescQuery) return;//重复查询
            // Unlike the other loaders, this one returns silently if no manufacturer is selected,
            // and it runs its guard and sets its flag on the calling thread before starting the
            // task.
            DescQuery = true;

            MaskVisible.OpenMask(MaskCmdType.NormalQuery);//打开遮罩层

            // The list is cleared directly, not through the dispatcher, so this method is meant to
            // be called on the UI thread that owns the bound collection.
            PrDescList.Clear();

            Task.Factory.StartNew(() =>
                {
                    try
                    {
                        // The query sends the factory id, the PR filter text and the current
                        // PageIndex, and the server returns a single page of rows.
                        var result = DataLoader.GetDALDARANameDescPrList(EpcMainVM.SelectedManufacturer.FacId, PrSearchValue, PageIndex);
                        //查询数据为空，给出提示
                        if (result == null || result.Length == 0)
                        {
                            // With no rows, both the view model and the pager show zero pages.
                            PageCount = 0;
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => PageUC.PageCount = 0));
                            // The warning appears only for user-started searches. The automatic
                            // first load stays silent when it finds nothing.
                            if (!isFirst) TopMessage.Warn("未查询到结果");
                        }
                        else
                        {
                            //将查询数据展示
                            foreach (var item in result)
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => PrDescList.Add(item)));

                            // Dispatcher.Invoke is synchronous, so every row is already in
                            // PrDescList here, and index 0 exists. The total page count comes from
                            // the first row; for example, if page_cnt is 5, the pager offers 5
                            // pages.
                            PageCount = PrDescList[0].page_cnt;
                            // The pager control is a UI element, so its count is set through the
                            // dispatcher.
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => PageUC.PageCount = PageCount));
                        }
                    }
                    catch (Exception ex)
                    {
                        //有异常：关闭等待效果、提示异常信息
                        TopMessage.Error(ex.Message);
                    }
                    finally
                    {
                        // The mask is released and the shared flag reset on every path, including
                        // an empty result or an exception.
                        MaskVisible.CloseMask();//关闭遮罩层
                        DescQuery = false;
                    }
                });
        }

        /// <summary>
        /// 加载发动机列表
        /// </summary>
        public void LoadEngineDescList()
        {
            // There is no check on the search text, so a blank EngineSearchValue is passed to the
            // query as it is; only page 1 is requested.
            Task.Factory.StartNew(() =>
                {
                    //已经开始查询
                    if (DescQuery) return;//重复查询
                    DescQuery = true;

                    MaskVisible.OpenMask(MaskCmdType.NormalQuery);//打开遮罩层

                    //清空描述数据
                    Application.Current.Dispatcher.Invoke(new Action(() => EngineDescList.Clear()));

                    // A query error is shown as a message, and the list stays cleared.
                    try
                    {
                        //查询APC描述数据
                        var result = DataLoader.GetDALDARANameDescEngineList(EpcMainVM.SelectedManufacturer.FacId, EngineSearchValue, 1);

                        //查询数据为空，给出提示
                        if (result == null || result.Length == 0)
                            TopMessage.Warn("未查询到结果");
                        else
                        {
                            //将查询数据展示
                            foreach (var item in result)
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => EngineDescList.Add(item)));
                        }
                    }
                    catch (Exception ex)
                    {
                        //有异常：关闭等待效果、提示异常信息
                        TopMessage.Error(ex.Message);
                    }
                    finally
                    {
                        MaskVisible.CloseMask();//关闭遮罩层
                        DescQuery = false;
                    }
                });
        }

        /// <summary>
        /// 加载变速器列表
        /// </summary>
        public void LoadTransDescList()
        {
            // This follows the same pattern as the engine loader: no blank-text check, the guard
            // runs inside the task, and only page 1 is requested.
            Task.Factory.StartNew(() =>
                {
                    //已经开始查询
                    if (DescQuery) return;//重复查询
                    DescQuery = true;

                    MaskVisible.OpenMask(MaskCmdType.NormalQuery);//打开遮罩层

                    //清空描述数据
                    Application.Current.Dispatcher.Invoke(new Action(() => TransDescList.Clear()));

                    // A query error is shown as a message, and the list stays cleared.
                    try
                    {
                        //查询APC描述数据
                        var result = DataLoader.GetDALDARANameDescTransList(EpcMainVM.SelectedManufacturer.FacId, TransSearchValue, 1);

                        //查询数据为空，给出提示
                        if (result == null || result.Length == 0)
                            TopMessage.Warn("未查询到结果");
                        else
                        {
                            //将查询数据展示
                            foreach (var item in result)
                                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => TransDescList.Add(item)));
                        }
                    }
                    catch (Exception ex)
                    {
                        //有异常：关闭等待效果、提示异常信息
                        TopMessage.Error(ex.Message);
                    }
                    finally
                    {
                        MaskVisible.CloseMask();//关闭遮罩层
                        DescQuery = false;
                    }
                });
        }

        /// <summary>
        /// 清空描述信息
        /// </summary>
        public void Clear()
        {
            // Clear resets the PR, engine and transmission filters and lists and the pager.
            // SearchValue and DescList keep their contents. The collections are cleared directly,
            // so it must run on the UI thread.
            PrSearchValue = string.Empty;
            EngineSearchValue = string.Empty;
            TransSearchValue = string.Empty;
            PrDescList.Clear();
            EngineDescList.Clear();
            TransDescList.Clear();
            // Only the pager control goes to page 0; the view model's PageIndex keeps its value
            // until FirstLoadPrList or LoadPrDescList sets both to 1.
            PageUC.PageCount = 0;
            PageUC.PageIndex = 0;
        }
    }
}
