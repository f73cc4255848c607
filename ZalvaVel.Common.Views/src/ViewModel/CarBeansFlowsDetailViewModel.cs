/*
 * Loads paged lists of car bean flow records, purchased packages and package usage from
 * BaseWcfDataLoader, plus the business types used to filter the flow records. Each loader has its
 * own page index, pager control and busy flag. Each one clears its list, fetches a page on a
 * background task, then hands the page count and each row to the UI dispatcher. The view must
 * assign the pager controls before any load runs, and QueryCarBeanBusinessType should fill the
 * type list and selection before a flow search, because the search reads the selected type's
 * RuleId.
 */
using ZalvaVel.Epc.Models;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models.Models;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Common.Log;
namespace ZalvaVel.Common.Views.ViewModel
{
    public class CarBeansFlowsDetailViewModel : NotificationObject
    {
        /// <summary>
        /// Its RuleId goes into every flow query; if it is null when a load runs, the
        /// NullReferenceException is caught and logged and no rows appear.
        /// </summary>
        CarBeanBusinessTypeModel _SelCarBeanBuinessType;
        DateTime?   _StartTime;
        DateTime?  _EndTime;
        ObservableCollection<CarBeanFlowDetailsModel> _CarBeanFlowDetails;
        /// <summary>
        /// The two package lists start empty here and the flow list starts empty in the
        /// constructor, so each loader can call Clear on its first run without a null check.
        /// </summary>
        ObservableCollection<PurchasePackageModel> _PurchasePackageList = new ObservableCollection<PurchasePackageModel>();
        ObservableCollection<PackageUseDetailModel> _PackageUseDetailList = new ObservableCollection<PackageUseDetailModel>();
        public CarBeansFlowsDetailViewModel()
        {
            this.CarBeanBusinessTypeList = new ObservableCollection<CarBeanBusinessTypeModel>();
            this.CarBeanFlowDetails = new ObservableCollection<CarBeanFlowDetailsModel>();
            // Binding SearchCmd to a button runs a search from the first page.
            this.SearchCmd = new DelegateCommand(SearchCarBeansDetails);
        }

        public ICommand SearchCmd { get; set; }

        public ObservableCollection<CarBeanBusinessTypeModel> CarBeanBusinessTypeList { get; set; }

        public CarBeanBusinessTypeModel SelCarBeanBuinessType
        {
            get
            {
                return _SelCarBeanBuinessType;
            }

            set
            {
                if (_SelCarBeanBuinessType == value)
                    return;

                _SelCarBeanBuinessType = value;
                RaisePropertyChanged("SelCarBeanBuinessType");
            }
        }
        
        public DateTime? StartTime
        {
            get
            {
                return _StartTime;
            }

            set
            {
                if (_StartTime == value)
                    return;

                _StartTime = value;
                RaisePropertyChanged("StartTime");
            }
        }

        public DateTime? EndTime
        {
            get
            {
                return _EndTime;
            }

            set
            {
                if (_EndTime == value)
                    return;

                _EndTime = value;
                RaisePropertyChanged("EndTime");
            }
        }

        /// <summary>
        /// A plain property with no change notification; LoadCarBeansDetails sends whatever page it
        /// holds, so the pager or SearchCarBeansDetails must set it before a load.
        /// </summary>
        public int PageIndex { get; set; }

        public ObservableCollection<CarBeanFlowDetailsModel> CarBeanFlowDetails
        {
            get
            {
                return _CarBeanFlowDetails;
            }

            set
            {
                if (_CarBeanFlowDetails == value)
                    return;

                _CarBeanFlowDetails = value;
                RaisePropertyChanged("CarBeanFlowDetails");
            }
        }

        /// <summary>
        /// The flow loader writes PageCount on this control, so it has to be assigned before any
        /// load or search.
        /// </summary>
        public PagerUserControl PageUC { get; set; }

        /// <summary>
        /// No change notification is raised, so this flag only gates LoadCarBeansDetails and cannot
        /// drive a busy indicator in the view.
        /// </summary>
        public bool IsLoading { get; set; }



        public ObservableCollection<PurchasePackageModel> PurchasePackageList
        {
            get
            {
                return _PurchasePackageList;
            }

            set
            {
                if (_PurchasePackageList == value)
                    return;

                _PurchasePackageList = value;
                RaisePropertyChanged("PurchasePackageList");
            }
        }




        /// <summary>
        /// LoadPurchasePackageList sends this value as it stands; nothing here resets it to 1, so
        /// the caller decides which page is fetched.
        /// </summary>
        public int PurchasePackagePageIndex { get; set; }

        public PagerUserControl PurchasePackagePageUC { get; set; }

        public bool PurchasePackageIsLoading { get; set; }



        public ObservableCollection<PackageUseDetailModel> PackageUseDetailList
        {
            get
            {
                return _PackageUseDetailList;
            }

            set
            {
                if (_PackageUseDetailList == value)
                    return;

                _PackageUseDetailList = value;
                RaisePropertyChanged("PackageUseDetailList");
            }
        }
        

        public int PackageUsePageIndex { get; set; }

        public PagerUserControl PackageUsePageUC { get; set; }

        public bool PackageUseIsLoading { get; set; }
        #region Method

        /// <summary>
        /// 查询车豆明细
        /// </summary>
        public void SearchCarBeansDetails()
        {
            // The chained assignment sets PageIndex to 1 and then copies it to the pager, so a new
            // search with changed filters always starts on page one.
            this.PageUC.PageIndex = this.PageIndex = 1;
            LoadCarBeansDetails();
        }

        /// <summary>
        /// 加载车豆明细
        /// </summary>
        public void LoadCarBeansDetails()
        {
            // The check runs before the task starts, so a second request made while loading is
            // dropped silently, not queued, and leaves the running load's flag alone.
            if (this.IsLoading)
                return;

            this.IsLoading = true;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // Invoke is synchronous, so the old rows and page count are gone before the
                    // query starts; changing a bound ObservableCollection from this background
                    // thread would fail in WPF.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        this.PageUC.PageCount = 0;
                        CarBeanFlowDetails.Clear();
                    }));

                    // A null date becomes an empty string; EndDate is pushed one day forward so
                    // the whole end day is included. Picking day D for both start and end sends D
                    // and D plus one day. ToString formats with the current culture. Each request
                    // asks for 30 rows.
                    var cdt = new CarBeanFlowCondition() { RuleId = this.SelCarBeanBuinessType.RuleId, StartDate = this.StartTime == null ? "" : this.StartTime.Value.ToString(), EndDate = this.EndTime == null ? "" : this.EndTime.Value.AddDays(1).ToString(), PageIndex = this.PageIndex, PageSize = 30 };
                    var rlt = BaseWcfDataLoader.Instance.QueryCompanyClientCarBeanDetail(cdt);
                    // On a null or empty result the list stays cleared with PageCount 0, and only
                    // a warning is shown.
                    if (rlt != null && rlt.Count > 0)
                    {
                        // The total page count is read from the first returned row.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            //计算总页数
                            PageUC.PageCount = rlt.FirstOrDefault().TotalPage;
                        }));

                        // Each row gets its own synchronous Invoke, so rows arrive in order. No
                        // counts the list as it grows, so a full page is numbered 1 to 30, and
                        // page two starts again at 1 because the list was cleared.
                        foreach (var item in rlt)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                item.No = CarBeanFlowDetails.Count + 1;
                                CarBeanFlowDetails.Add(item);
                            }));

                        }
                    }
                    else
                    {
                        TopMessage.Warn("未查询到结果");
                    }
                }
                catch (Exception ex)
                {
                    // Failures are only logged; the user sees no message, and rows added before
                    // the failure stay in the list.
                    Logger.Error("LoadCarBeansDetails", ex);
                }
                finally
                {
                    // Runs on success or failure, so a later search or page change is never stuck
                    // behind a failed load.
                    this.IsLoading = false;
                }
            });

        }

        /// <summary>
        /// 获取车豆业务类型
        /// </summary>
        public void QueryCarBeanBusinessType()
        {
            // The call is not guarded or wrapped in try/catch, so an exception from the loader
            // ends the task without being logged.
            Task.Factory.StartNew(() =>
            {
                var rlt = BaseWcfDataLoader.Instance.QueryCarBeanBusinessType();
                if (rlt != null && rlt.Count > 0)
                {
                    // The blank entry goes in first so the filter can offer a choice with no
                    // business type.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        //插入空白选项
                        CarBeanBusinessTypeList.Add(new CarBeanBusinessTypeModel());
                    }));

                    foreach (var item in rlt)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            CarBeanBusinessTypeList.Add(item);
                        }));
                    }

                    // FirstOrDefault picks the blank entry inserted above, so until the user
                    // chooses a type, a search sends the blank model's RuleId.
                    SelCarBeanBuinessType = CarBeanBusinessTypeList.FirstOrDefault();
                }
            });
        }




        /// <summary>
        /// 加载购买套餐包记录
        /// </summary>
        public void LoadPurchasePackageList()
        {
            // Same pattern as the flow loader: a request made while a purchase page is loading is
            // dropped, and the flag is reset in finally.
            if (this.PurchasePackageIsLoading)
                return;

            this.PurchasePackageIsLoading = true;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // PurchasePackagePageUC must be assigned before this runs, or the
                        // exception is caught and logged and nothing loads.
                        this.PurchasePackagePageUC.PageCount = 0;
                        this.PurchasePackageList.Clear();
                    }));

                    // Sends the current purchase page index with a fixed page size of 30.
                    var rlt = BaseWcfDataLoader.Instance.QueryPurchasePackageList(this.PurchasePackagePageIndex, 30);
                    if (rlt != null && rlt.Count > 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            //计算总页数
                            PurchasePackagePageUC.PageCount = rlt.FirstOrDefault().TotalPage;
                        }));

                        foreach (var item in rlt)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // Rows are numbered 1 upward within the page from the list's
                                // running count.
                                item.No = PurchasePackageList.Count + 1;
                                PurchasePackageList.Add(item);
                            }));

                        }
                    }
                    else
                    {
                        TopMessage.Warn("未查询到结果");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("LoadPurchasePackageList", ex);
                }
                finally
                {
                    this.PurchasePackageIsLoading = false;
                }
            });

        }


        /// <summary>
        /// 加载套餐包使用记录
        /// </summary>
        public void LoadPackageUseList()
        {
            // The package-use list repeats the purchase-package flow with its own flag, page index
            // and pager, so loading one list never blocks the other.
            if (this.PackageUseIsLoading)
                return;

            this.PackageUseIsLoading = true;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        this.PackageUsePageUC.PageCount = 0;
                        this.PackageUseDetailList.Clear();
                    }));

                    // The page index is sent as set by the caller, and PackageUsePageUC must
                    // already be assigned.
                    var rlt = BaseWcfDataLoader.Instance.QueryPackageUseList(this.PackageUsePageIndex, 30);
                    if (rlt != null && rlt.Count > 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            //计算总页数
                            PackageUsePageUC.PageCount = rlt.FirstOrDefault().TotalPage;
                        }));

                        foreach (var item in rlt)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // Numbering restarts at 1 on each page because the list was
                                // cleared first.
                                item.No = PackageUseDetailList.Count + 1;
                                PackageUseDetailList.Add(item);
                            }));

                        }
                    }
                    else
                    {
                        TopMessage.Warn("未查询到结果");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("LoadPackageUseList", ex);
                }
                finally
                {
                    this.PackageUseIsLoading = false;
                }
            });

        }
        #endregion
    }
}
