/*
 * Drives a part-lookup screen: a search code is sent to DataLoader on a background task, and the
 * returned part groups are split into two bound lists on the UI dispatcher. The same view model
 * fills the condition, brand-part, image and specification panels from calls the view makes with a
 * selected part. Expand switches to a stock and quotation layout, and PackUp switches back. The
 * stock query reads AllPartGroup, which QueryPart builds, and pages through results with
 * PageIndex. Boolean busy flags stop a second run of the same load while one is in progress. The
 * view must assign EpcMainVM and the control properties (RdBtn, LeftLstBox, RightLstBox, LstBox,
 * DgView) before the commands run, because the loaders dereference them.
 */
using System;
using ZalvaVel.Epc.Infrastructure.Utils;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.SelviRio.WCFProxy;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.Views;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using ZalvaVel.WCFProxy.SelviRio;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// Observable collections here are created once and cleared and refilled in place, so bindings
    /// stay attached to the same instances; scalar display state is exposed as Visibility
    /// properties that raise change notifications.
    /// </summary>
    public class PartQueryViewModel : NotificationObject
    {
        private string searchValue;
        private Visibility queryUcVisible = Visibility.Collapsed;
        private Visibility packUpVisible = Visibility.Collapsed;
        /// <summary>
        /// Left at the enum default, which is Visibility.Visible, so the expand control, the part
        /// grid, the condition panel and the image list start shown while the store, sale and
        /// brand-part panels start collapsed.
        /// </summary>
        private Visibility expandVisible;
        private Visibility storeGridVisible = Visibility.Collapsed;
        private Visibility partGridVisible;
        private Visibility saleBtnVisible = Visibility.Collapsed;
        private Visibility saleGridVisible = Visibility.Collapsed;

        private ZalvaVel.SelviRio.WCFProxy.Models.CommonPartsDetails selectParts = null;
        /// <summary>
        /// Initial caption for the quotation list; LoadPartsSaleQuotationList and
        /// DeletePartQuotation rewrite it with the current item count in parentheses.
        /// </summary>
        private string openSaleContent = "报价清单";
        private string partSpec;
        private Visibility brandPartVisible = Visibility.Collapsed;
        private Visibility conditionVisible;
        private Visibility imageListVisible;
        /// <summary>
        /// Busy flags for the four background loads; each is set at the start of its task and reset
        /// in a finally block, and a call that finds its flag set returns without doing anything.
        /// </summary>
        private bool queryPartFlg;
        private bool queryImageFlg;
        private bool stockQueryFlg;
        private bool saleQuotationFlg;

        /// <summary>
        /// Every collection is created before any command can run, so the view binds to non-null
        /// lists, and each command maps directly to a public method of this class.
        /// </summary>
        public PartQueryViewModel()
        {
            BrandPartList = new ObservableCollection<PartQueryBrandModel>();
            OriPartList = new ObservableCollection<PartQueryBrandModel>();
            ImageList = new ObservableCollection<LogicalImageModel>();
            ConditionQueryPartList = new ObservableCollection<ConditionQueryPartModel>();
            BrandPartQueryPartList = new ObservableCollection<BrandPartCarModel>();
            PartsStoreList = new ObservableCollection<CommonPartsDetails>();
            PartsStoreSaleList = new ObservableCollection<EpcSalePartModel>();
            HisSVHeight = new List<double>();

            SearchCmd = new DelegateCommand(QueryPart);
            ExpandCmd = new DelegateCommand(Expand);
            PackUpCmd = new DelegateCommand(PackUp);
            SalePartCmd = new DelegateCommand(SalePart);
            OpenSaleDetailsCmd = new DelegateCommand(OpenSaleDetails);
        }
        #region 公用属性
        public string SearchValue
        {
            get { return searchValue; }
            set
            {
                searchValue = value;
                this.RaisePropertyChanged("SearchValue");
            }
        }

        public ObservableCollection<PartQueryBrandModel> BrandPartList { get; set; }

        public ObservableCollection<PartQueryBrandModel> OriPartList { get; set; }

        public ObservableCollection<ConditionQueryPartModel> ConditionQueryPartList { get; set; }

        /// <summary>
        /// Supplies the selected manufacturer whose ManuId, FacId, FacName and AuthCode are passed
        /// to every DataLoader query, plus the VIN code used by SalePart; it is read inside
        /// background tasks, so it must be set before a query starts.
        /// </summary>
        public EpcMainViewModel EpcMainVM { get; set; }

        public ObservableCollection<BrandPartCarModel> BrandPartQueryPartList { get; set; }

        public Visibility QueryUcVisible
        {
            get { return queryUcVisible; }
            set
            {
                queryUcVisible = value;
                this.RaisePropertyChanged("QueryUcVisible");
            }
        }

        public ObservableCollection<LogicalImageModel> ImageList { get; set; }

        /// <summary>
        /// Control references held by the view model so loaders can scroll lists to their first
        /// item after filling them; these are set from outside and are not null-checked before use.
        /// </summary>
        public ListBox LstBox { get; set; }

        public Visibility PackUpVisible
        {
            get { return packUpVisible; }
            set
            {
                packUpVisible = value;
                this.RaisePropertyChanged("PackUpVisible");
            }
        }

        public Visibility ExpandVisible
        {
            get { return expandVisible; }
            set
            {
                expandVisible = value;
                this.RaisePropertyChanged("ExpandVisible");
            }
        }

        public Visibility StoreGridVisible
        {
            get { return storeGridVisible; }
            set
            {
                storeGridVisible = value;
                this.RaisePropertyChanged("StoreGridVisible");
            }
        }

        public Visibility PartGridVisible
        {
            get { return partGridVisible; }
            set
            {
                partGridVisible = value;
                this.RaisePropertyChanged("PartGridVisible");
            }
        }

        public ObservableCollection<CommonPartsDetails> PartsStoreList { get; set; }

        public ObservableCollection<EpcSalePartModel> PartsStoreSaleList { get; set; }
        /// <summary>
        /// 组串编码
        /// </summary>
        public string AllPartGroup { get; set; }
        /// <summary>
        /// 库存查询滚动页码
        /// </summary>
        public int PageIndex { get; set; }
        /// <summary>
        /// 库存查询滚动条高度
        /// </summary>
        public List<double> HisSVHeight { get; set; }
        /// <summary>
        /// The stock row that SalePart turns into a quotation entry; when it is null, SalePart does
        /// nothing.
        /// </summary>
        public CommonPartsDetails SelectParts
        {
            get
            {
                return selectParts;
            }
            set
            {
                selectParts = value;

                this.RaisePropertyChanged("SelectParts");
            }
        }
        /// <summary>
        /// Stock grid scrolled and selected by GetStockDetail after the first page loads.
        /// </summary>
        public DataGrid DgView { get; set; }
        public Visibility SaleBtnVisible
        {
            get { return saleBtnVisible; }
            set
            {
                saleBtnVisible = value;
                this.RaisePropertyChanged("SaleBtnVisible");
            }
        }
        public Visibility SaleGridVisible
        {
            get { return saleGridVisible; }
            set
            {
                saleGridVisible = value;
                this.RaisePropertyChanged("SaleGridVisible");
            }
        }
        public string OpenSaleContent
        {
            get { return openSaleContent; }
            set
            {
                openSaleContent = value;
                this.RaisePropertyChanged("OpenSaleContent");
            }
        }

        public string PartSpec
        {
            get { return partSpec; }
            set { partSpec = value; this.RaisePropertyChanged("PartSpec"); }
        }

        public Visibility BrandPartVisible
        {
            get { return brandPartVisible; }
            set { brandPartVisible = value; this.RaisePropertyChanged("BrandPartVisible"); }
        }

        public Visibility ConditionVisible
        {
            get { return conditionVisible; }
            set { conditionVisible = value; this.RaisePropertyChanged("ConditionVisible"); }
        }

        public Visibility ImageListVisible
        {
            get { return imageListVisible; }
            set
            {
                imageListVisible = value;
                this.RaisePropertyChanged("ImageListVisible");
            }
        }

        /// <summary>
        /// Radio button that QueryPart checks at the start of every search, so the part results tab
        /// is the one shown.
        /// </summary>
        public RadioButton RdBtn { get; set; }

        public ListBox LeftLstBox { get; set; }

        public ListBox RightLstBox { get; set; }

        /// <summary>
        /// Plain property without change notification: the flag is only read by code in this class
        /// and is not meant for binding.
        /// </summary>
        public bool QueryPartFlg
        {
            get { return queryPartFlg; }
            set { queryPartFlg = value; }
        }

        public bool QueryImageFlg
        {
            get { return queryImageFlg; }
            set { queryImageFlg = value; }
        }

        public bool StockQueryFlg
        {
            get { return stockQueryFlg; }
            set { stockQueryFlg = value; }
        }

        public bool SaleQuotationFlg
        {

            get { return saleQuotationFlg; }
            set { saleQuotationFlg = value; }
        }

        /// <summary>
        /// Part id that SetPartIdFocus looks for in the loaded groups; QueryPart empties it so a
        /// new search starts with nothing pre-checked.
        /// </summary>
        public string Tab4PartId { get; set; }
        #endregion

        #region Command
        public ICommand SearchCmd { get; set; }
        public ICommand ExpandCmd { get; set; }
        public ICommand PackUpCmd { get; set; }
        public ICommand SalePartCmd { get; set; }
        public ICommand OpenSaleDetailsCmd { get; set; }
        #endregion

        #region 方法

        /// <summary>
        /// Validates the search code, resets the layout, then loads part groups on a background
        /// task; results go to OriPartList or BrandPartList, and AllPartGroup is rebuilt for the
        /// later stock query.
        /// </summary>
        public void QueryPart()
        {
            if (string.IsNullOrWhiteSpace(SearchValue))
            {
                TopMessage.Error("编码不能为空");
                return;
            }
            // The layout is reset before the busy check, so a repeated search click still returns
            // the screen to the part view even if the first query is still running.
            PackUp();
            if (QueryPartFlg)
            {
                return;
            }
            QueryPartFlg = true;
            MaskVisible.OpenMask(MaskCmdType.GetPartQuery);
            // From here on, the UI is prepared on the calling thread: all result lists are emptied
            // synchronously so old results never mix with the new ones.
            RdBtn.IsChecked = true;
            OriPartList.Clear();
            BrandPartList.Clear();
            ConditionQueryPartList.Clear();
            BrandPartQueryPartList.Clear();
            ImageList.Clear();
            // The search code itself is the first entry of the comma-joined group string, and each
            // non-blank group returned is appended, e.g. search "A1" with groups "G1", "" and "G2"
            // yields "A1,G1,G2".
            AllPartGroup = SearchValue;
            Tab4PartId = string.Empty;
            QueryUcVisible = Visibility.Visible;
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    // Blocking data call made on the pool thread; the ObservableCollections it
                    // fills are only touched inside dispatcher Invoke calls, because WPF bound
                    // collections must be changed on the UI thread.
                    DALDARATecPartModel[] lst = DataLoader.GetTecpartList(EpcMainVM.SelectedManufacturer.ManuId, SearchValue);
                    if (lst != null && lst.Length > 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            foreach (var t in lst)
                            {
                                var tempPart = new PartQueryBrandModel
                                {
                                    BrandId = t.manufacture_id,
                                    BrandName = t.BRA_BRAND,
                                    BrandTypeCode = t.art_kind,
                                    BrandType = t.art_name,
                                    PartGroup = t.partgroup,
                                    Part_Photo = t.imagegroup
                                };
                                // Only applies when AllPartGroup was blank, which the
                                // IsNullOrWhiteSpace check at the start of the method already
                                // rules out for the search code itself; blank group codes are
                                // skipped so the joined string has no empty entries.
                                if (string.IsNullOrWhiteSpace(AllPartGroup))
                                {
                                    AllPartGroup = t.partgroup;
                                }
                                else if (!string.IsNullOrWhiteSpace(t.partgroup))
                                {
                                    AllPartGroup = AllPartGroup + "," + t.partgroup;
                                }
                                // The art_kind code decides the target list: rows whose code is
                                // exactly the string "4" go to the right-hand brand list, and
                                // every other value, including null, goes to the left-hand list.
                                if (t.art_kind == "4")
                                {
                                    BrandPartList.Add(tempPart);
                                }
                                else
                                {
                                    OriPartList.Add(tempPart);
                                }
                            }
                            // After filling, each non-empty list is scrolled back to its first
                            // entry so a previous scroll position does not carry over.
                            if (OriPartList.Count > 0)
                            {
                                LeftLstBox.ScrollIntoView(OriPartList[0]);
                            }
                            if (BrandPartList.Count > 0)
                            {
                                RightLstBox.ScrollIntoView(BrandPartList[0]);
                            }
                        }));
                    }
                    else
                    {
                        // With no rows returned, a single placeholder group is built from the
                        // selected manufacturer with the search code as its group, so the left
                        // list is never left empty after a completed search.
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            var tempPart = new PartQueryBrandModel
                            {
                                BrandId = EpcMainVM.SelectedManufacturer.FacId,
                                BrandName = EpcMainVM.SelectedManufacturer.FacName,
                                BrandTypeCode = "1",
                                PartGroup = SearchValue,
                            };
                            OriPartList.Add(tempPart);
                            if (OriPartList.Count > 0)
                            {
                                LeftLstBox.ScrollIntoView(OriPartList[0]);
                            }
                        }));
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from the data call or the UI update shows one generic error
                    // and is logged; the finally block still runs.
                    TopMessage.Error("查询异常");
                    Logger.Error(ex.Message, ex);
                }
                finally
                {
                    // Runs on success, empty result or exception, so the progress panel and mask
                    // are always closed and the busy flag is released for the next search.
                    QueryUcVisible = Visibility.Collapsed;
                    MaskVisible.CloseMask();
                    QueryPartFlg = false;
                }
            });
        }

        /// <summary>
        /// Loads the condition result list for one part: the brand and part number go into a
        /// CondCondition with an empty group and a count of pageSize (100 by default), and the rows
        /// are numbered from 1 in returned order.
        /// </summary>
        public void GetConditionList(string manuId, string brandId, string partId, int pageSize = 100)
        {
            MaskVisible.OpenMask(MaskCmdType.GetPartQuery);
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        // The clear is dispatched and finished before the query runs, so rows from
                        // the earlier part cannot remain next to the new ones.
                        ConditionQueryPartList.Clear();
                    }));
                    QueryUcVisible = Visibility.Visible;
                    CondCondition condCondition = new CondCondition();
                    condCondition.pbrand = brandId;
                    condCondition.pgrp = "";
                    condCondition.pcount = pageSize;
                    condCondition.pnum = partId;
                    DALDARAImageGroupModel[] vlist = DataLoader.GetCondVinList(EpcMainVM.SelectedManufacturer.ManuId, condCondition, EpcMainVM.SelectedManufacturer.AuthCode, EpcMainVM.SelectedManufacturer.FacId,"2");
                    // Counter captured by the dispatcher lambda; incrementing before use gives the
                    // first row No 1, the second No 2, and so on.
                    var no = 0;
                    if (vlist != null && vlist.Length > 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            foreach (var t in vlist)
                            {
                                ConditionQueryPartList.Add(new ConditionQueryPartModel()
                                {
                                    No = ++no,
                                    ManufacturerId = t.fac_number,
                                    ImageId = t.image_id,
                                    ImageCode = t.image_number,
                                    ImageNumber = t.image_dispcode,
                                    PartCode = t.part_number,
                                    PartImageCode = t.pots_number,
                                    Part_Name_CN = t.part_name_cn,                                             
                                    CatalogCode = t.series_number,
                                    SeriesNo = t.series_number,
                                    SeriesName = t.series_name,
                                    brandId = t.brand_number,
                                    BrandName = t.brand_name,
                                    GroupId = t.grpid,
                                    GroupName = t.group_cn,
                                    MainGpCode = t.main_number,
                                    SubGpCode =t.sub_number,
                                    Remark =t.image_description,
                                    PageNumber = t.page_number,
                                    ImageSize = t.image_size,
                                    ImageName = t.image_name
                                });
                            }
                        }));
                    }
                    else
                    {
                        // An empty or null result only shows a message; the list stays empty
                        // because it was already cleared.
                        TopMessage.Error("未查询到结果");
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged without a message to the user, unlike QueryPart; the
                    // finally block still hides the progress panel and the mask.
                    Logger.Error(ex.Message, ex);
                }
                finally
                {
                    QueryUcVisible = Visibility.Collapsed;
                    MaskVisible.CloseMask();
                }
            });
        }

        /// <summary>
        /// Loads the vehicles that use a brand part: the query is keyed by the selected
        /// manufacturer's ManuId and the part id, and each row is added through its own dispatcher
        /// call.
        /// </summary>
        public void GetBrandPartList(string manufacturerId, string partId)
        {
            MaskVisible.OpenMask(MaskCmdType.GetPartQuery);
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        BrandPartQueryPartList.Clear();
                    }));
                    QueryUcVisible = Visibility.Visible;
                    DALDARACarBrandPartModel[] blist = DataLoader.GetCarBrandPartList(EpcMainVM.SelectedManufacturer.ManuId, partId);
                    if (blist != null && blist.Length > 0)
                    {
                        foreach (var t in blist)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // Numbering comes from the list size at the time each row is
                                // added; since the list was cleared first, the third row added
                                // gets No 3.
                                BrandPartQueryPartList.Add(new BrandPartCarModel()
                                {
                                    No = BrandPartQueryPartList.Count + 1,
                                    BrandName = t.brand_name,
                                    PartCode = t.partcode,
                                    SeriesName = t.series_name,
                                    SeriesYear = t.series_year,
                                    GroupName = t.group_cn
                                });
                            }));
                        }
                    }
                    else
                    {
                        // Same empty-result handling as GetConditionList: a message and an empty
                        // list.
                        TopMessage.Error("未查询到结果");
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(ex.Message, ex);
                }
                finally
                {
                    QueryUcVisible = Visibility.Collapsed;
                    MaskVisible.CloseMask();
                }
            });
        }

        /// <summary>
        /// Rebuilds ImageList from a comma-separated list of photo entries; the busy flag is
        /// checked inside the task, so a second call made while images are still loading returns
        /// without changes.
        /// </summary>
        public void GetImages(string photoPath)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (QueryImageFlg)
                {
                    return;
                }
                QueryImageFlg = true;
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The list is cleared before the blank-path check, so passing a null or blank
                    // path leaves the image list empty rather than showing the previous part's
                    // images.
                    ImageList.Clear();
                }));
                try
                {
                    if (string.IsNullOrWhiteSpace(photoPath))
                    {
                        return;
                    }
                    // The reference t in each iteration is captured separately, and each entry is
                    // converted on the UI thread because BitmapImage objects used by bindings must
                    // belong to that thread.
                    string[] photoPathList = photoPath.Split(',');
                    if (photoPathList != null && photoPathList.Length > 0)
                    {
                        foreach (var t in photoPathList)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // Entries the helper cannot turn into an image come back as null
                                // and are skipped, so ImageList can hold fewer items than the path
                                // list has entries.
                                var img = ImageExtendHelper.ByteArrayToBitmapImage(3, "", t);
                                if (img != null)
                                    ImageList.Add(new LogicalImageModel() { DisplayImage = img });
                            }));
                        }
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            // Scrolls to the first item only when at least one image loaded; with
                            // none, the list box is left as is.
                            if (LstBox.Items.Count > 0)
                            {
                                LstBox.ScrollIntoView(LstBox.Items[0]);
                            }
                        }));
                    }
                }
                catch
                {
                }
                finally
                {
                    // Also runs after the early return for a blank path, so the flag is always
                    // released.
                    QueryImageFlg = false;
                }
            });
        }

        /// <summary>
        /// Fetches the specification text on a pool thread and assigns PartSpec there; the setter
        /// raises PropertyChanged for the binding.
        /// </summary>
        public void GetPartSpec(string partNum)
        {
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                PartSpec = DataLoader.GetDALDARAPartSpec(EpcMainVM.SelectedManufacturer.ManuId, partNum);
            });
        }

        /// <summary>
        /// Switches to the stock layout: the part grid, brand-part, condition and image panels are
        /// hidden, and the store and sale grids are shown.
        /// </summary>
        public void Expand()
        {
            PartGridVisible = Visibility.Collapsed;
            StoreGridVisible = Visibility.Visible;
            PackUpVisible = Visibility.Visible;
            ExpandVisible = Visibility.Collapsed;
            SaleGridVisible = Visibility.Visible;
            BrandPartVisible = Visibility.Collapsed;
            ConditionVisible = Visibility.Collapsed;
            ImageListVisible = Visibility.Collapsed;
            // Paging restarts at page 1, which makes GetStockDetail clear PartsStoreList instead
            // of appending, and the stored scroll heights are discarded with it.
            PageIndex = 1;
            HisSVHeight.Clear();
            // Both loads start their own background tasks, so stock and quotation results can
            // arrive in either order.
            GetStockDetail();
            LoadPartsSaleQuotationList();
        }

        /// <summary>
        /// Restores the part layout, the reverse of Expand, and also hides the sale button;
        /// SetPartIdFocus then re-checks the part named by Tab4PartId, if any.
        /// </summary>
        public void PackUp()
        {
            PartGridVisible = Visibility.Visible;
            StoreGridVisible = Visibility.Collapsed;
            PackUpVisible = Visibility.Collapsed;
            ExpandVisible = Visibility.Visible;
            SaleBtnVisible = Visibility.Collapsed;
            SaleGridVisible = Visibility.Collapsed;
            BrandPartVisible = Visibility.Collapsed;
            ConditionVisible = Visibility.Visible;
            ImageListVisible = Visibility.Visible;
            SetPartIdFocus();
        }
        /// <summary>
        /// 获取库存查询
        /// </summary>
        public void GetStockDetail()
        {
            // Without group codes there is nothing to query: the stock list is emptied on the
            // calling thread and no task or mask is started.
            if (string.IsNullOrWhiteSpace(AllPartGroup))
            {
                PartsStoreList.Clear();
                return;
            }
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (StockQueryFlg)
                {
                    return;
                }
                StockQueryFlg = true;
                MaskVisible.OpenMask(MaskCmdType.GetPartQuery);
                try
                {
                    // Page 1 replaces the list, and any higher page appends to it, which is how
                    // loading more stock on scroll extends the grid.
                    if (PageIndex == 1)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            PartsStoreList.Clear();
                        }));
                    }
                    // The page size comes from CommonBase.PageSize; a null or empty result leaves
                    // the list as it is, so on page 1 it stays cleared.
                    var res = DataLoader.GetStockDetails(AllPartGroup, PageIndex, CommonBase.PageSize);
                    if (res != null && res.Count > 0)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            foreach (var t in res)
                            {
                                // Row numbers continue from the rows already shown: if 20 rows are
                                // listed, the first row of the next page gets NO 21.
                                t.NO = PartsStoreList.Count + 1;
                                PartsStoreList.Add(t);
                            }
                        }));
                        // Only on the first page the grid is scrolled to the top, the cell helper
                        // is called for row 0, column 0 with its return value unused, and the
                        // first row is selected.
                        if (PageIndex == 1)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                DgView.ScrollIntoView(PartsStoreList[0]);
                                DataGridHelper.GetCell(DgView, 0, 0);
                                DgView.SelectedIndex = 0;
                            }));
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    StockQueryFlg = false;
                    MaskVisible.CloseMask();
                }
            });
        }

        /// <summary>
        /// 配件销售
        /// </summary>
        public void SalePart()
        {
            // Opens the sale dialog for the selected stock row and, if the user confirms, saves a
            // quotation entry and reloads the quotation list.
            if (SelectParts == null)
            {
                return;
            }
            // The dialog is seeded with the row's sale price and the VIN code held by the main
            // view model, and is centered as a modal child of the application main window.
            PartsSaleWindow psWin = new PartsSaleWindow(SelectParts.SalePrice, EpcMainVM.GlobalConVinCode);
            psWin.ShowInTaskbar = false;
            psWin.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            psWin.Owner = Application.Current.MainWindow;
            var res = psWin.ShowDialog();
            // ShowDialog returns bool?; only an explicit true proceeds, so closing or cancelling
            // the dialog adds nothing.
            if (res == true)
            {
                // The dialog's DataContext is read back as a PartsSaleViewModel to collect what
                // the user entered.
                PartsSaleViewModel consvm = psWin.DataContext as PartsSaleViewModel;
                // Values entered in the dialog (count, car type, customer, price, VIN) are
                // combined with the selected row's stock data; Price is the entered price, while
                // PurchasePrice and SalePrice are copied from the row's Price and SalePrice.
                EpcSalePartModel model = new EpcSalePartModel()
                {
                    Amount = consvm.ConfirmSaleCount,
                    BrandId = SelectParts.BrandId,
                    BrandName = SelectParts.BrandName,
                    BrandPartId = SelectParts.BrandPartId,
                    BrandType = SelectParts.Type,
                    CarType = consvm.CarType,
                    CustomerName = consvm.CustomerName,
                    PartId = SelectParts.PartId,
                    PartName = SelectParts.PartAlias,
                    Price = consvm.SalePrice,
                    PurchasePrice = SelectParts.Price,
                    SalePrice = SelectParts.SalePrice,
                    ShelfId = SelectParts.ShelfId,
                    ShelfName = SelectParts.ShelfName,
                    Spec = SelectParts.Specifications,
                    StockAmount = SelectParts.StockAmount,
                    SupplierId = SelectParts.SupplierId,
                    SupplierName = SelectParts.SupplierName,
                    Unit = SelectParts.Unit,
                    VinCode = consvm.VinCode,
                    WarehouseId = SelectParts.WarehouseId,
                    WarehouseName = SelectParts.WarehouseName,
                    SaleQuotationUser = CommonGlobal.Instance.UserId,
                    SaleQuotationTime = DateTime.Now
                };

                // On success the whole list is reloaded from the server rather than having the new
                // entry appended, so numbering and QuoId come from the stored data.
                if (AddPartsSaleQuotation(model))
                {
                    LoadPartsSaleQuotationList();
                }
                else
                {
                    TopMessage.Error("写入销售车不正确");
                }
            }
        }
        /// <summary>
        /// 写入报价清单
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool AddPartsSaleQuotation(EpcSalePartModel model)
        {
            // Only the amount (converted to decimal), brand part, customer, car type, price,
            // supplier, VIN and the current user are sent; the call counts as successful when
            // DataLoader returns a value greater than zero.
            return DataLoader.AddPartsSaleQuotation(new PartsSaleQuotation()
            {
                Amount = (decimal)model.Amount,
                BrandPartId = model.BrandPartId,
                ClientName = model.CustomerName,
                CreateUser = CommonGlobal.Instance.UserId,
                ModelName = model.CarType,
                Price = model.Price,
                SupplierId = model.SupplierId,
                VinCode = model.VinCode
            }) > 0;
        }
        /// <summary>
        /// 获取当前连锁报价清单
        /// </summary>
        public void LoadPartsSaleQuotationList()
        {
            // Reloads every quotation for the current chain; the busy flag prevents two
            // overlapping reloads from adding rows to the same list.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (SaleQuotationFlg)
                {
                    return;
                }
                SaleQuotationFlg = true;
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The list is emptied before the fetch, so while the request is running the
                    // grid is shown empty.
                    PartsStoreSaleList.Clear();
                }));
                try
                {
                    PartsSaleQuotationExtend[] plist = DataLoader.GetPartsSaleQuotationList(CommonGlobal.Instance.ChainId);
                    if (plist != null && plist.Length > 0)
                    {
                        foreach (var t in plist)
                        {
                            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                            {
                                // Each row is added in its own dispatcher call and numbered from
                                // the current count, giving 1, 2, 3 in server order; QuoId is kept
                                // so DeletePartQuotation can find the row later.
                                PartsStoreSaleList.Add(new EpcSalePartModel()
                                {
                                    No = PartsStoreSaleList.Count + 1,
                                    Amount = t.Amount,
                                    BrandId = t.BrandId,
                                    BrandName = t.BrandName,
                                    BrandPartId = t.BrandPartId,
                                    BrandType = t.BrandType,
                                    CarType = t.CarType,
                                    CustomerName = t.CustomerName,
                                    PartId = t.PartId,
                                    PartName = t.PartName,
                                    Price = t.Price,
                                    PurchasePrice = t.PurchasePrice,
                                    SalePrice = t.SalePrice,
                                    ShelfId = t.ShelfId,
                                    ShelfName = t.ShelfName,
                                    Spec = t.Spec,
                                    StockAmount = t.StockAmount,
                                    SupplierId = t.SupplierId,
                                    SupplierName = t.SupplierName,
                                    Unit = t.Unit,
                                    VinCode = t.VinCode,
                                    WarehouseId = t.WarehouseId,
                                    WarehouseName = t.WarehouseName,
                                    SaleQuotationTime = t.SaleQuotationTime,
                                    SaleQuotationUser = t.SaleQuotationUser,
                                    QuoId = t.QuoId
                                });
                            }));
                        }
                        // The caption only changes when at least one quotation came back; with an
                        // empty result it keeps its earlier text.
                        OpenSaleContent = string.Format("报价清单({0})", PartsStoreSaleList.Count);
                    }
                }
                catch
                {
                }
                finally
                {
                    SaleQuotationFlg = false;
                }
            });
        }
        /// <summary>
        /// 打开配件销售明细
        /// </summary>
        public void OpenSaleDetails()
        {
        }
        /// <summary>
        /// 删除报价单
        /// </summary>
        /// <param name="id"></param>
        public void DeletePartQuotation(int id)
        {
            // Deletes on the server first; the local list is only changed after DataLoader reports
            // more than zero affected rows.
            if (DataLoader.DeletePartsSaleQuotation(id) > 0)
            {
                TopMessage.Info("删除成功");
                // A missing id after a successful server delete leaves the list and caption
                // untouched.
                var part = PartsStoreSaleList.FirstOrDefault(P => P.QuoId == id);
                if (part != null)
                {
                    PartsStoreSaleList.Remove(part);
                    // The snapshot from ToList lets each item be renumbered from its position in
                    // the live list, e.g. deleting the second of four rows leaves numbers 1, 2, 3.
                    PartsStoreSaleList.ToList().ForEach(item =>
                    {
                        item.No = PartsStoreSaleList.IndexOf(item) + 1;
                    });
                    OpenSaleContent = string.Format("报价清单({0})", PartsStoreSaleList.Count);
                }
            }
            else
            {
                TopMessage.Error("删除失败");
            }
        }

        /// <summary>
        /// Checks the part whose id is in Tab4PartId, searching the left-hand groups before the
        /// brand groups and stopping at the first match.
        /// </summary>
        public void SetPartIdFocus()
        {
            if (string.IsNullOrWhiteSpace(Tab4PartId))
            {
                return;
            }
            PartSingleModel part = null;
            foreach (var group in OriPartList)
            {
                part = group.PartList.FirstOrDefault(P => P.PartId == Tab4PartId);
                if (part != null)
                {
                    part.IsChked = true;
                    break;
                }
            }
            // Only when no left-hand group holds the part are the brand groups searched; a match
            // there also swaps the condition panel for the brand-part panel so the checked part is
            // visible.
            if (part == null)
            {

                foreach (var group in BrandPartList)
                {
                    part = group.PartList.FirstOrDefault(P => P.PartId == Tab4PartId);
                    if (part != null)
                    {
                        part.IsChked = true;
                        ConditionVisible = Visibility.Collapsed;
                        BrandPartVisible = Visibility.Visible;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Empties the part, stock, condition and image data and the group string used by the stock
        /// query; the quotation list, Tab4PartId and PageIndex are not changed here.
        /// </summary>
        public void Clear()
        {
            PartsStoreList.Clear();
            OriPartList.Clear();
            BrandPartList.Clear();
            ConditionQueryPartList.Clear();
            BrandPartQueryPartList.Clear();
            ImageList.Clear();
            AllPartGroup = string.Empty;
            HisSVHeight.Clear();
        }
        #endregion
    }
}
