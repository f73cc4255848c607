/*
 * Keeps the main EPC screen's catalogue navigation, part-drawing display and VIN decoding working
 * by handing slow service calls to background threads and posting every UI change back through the
 * dispatcher. Start fills the manufacturer list and starts two background workers. Each worker
 * waits on its own AutoResetEvent and drains a queue kept under a lock. The UI side queues a
 * request and sets the event; the worker takes only the newest entry and discards the rest, so
 * rapid clicks collapse into one query. Choosing a manufacturer reloads its navigation sequence
 * and VIN map and loads brands on a task, and VIN decoding waits for that task before it fills the
 * navigation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.EpcMain.Views;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Infrastructure.Base;
using ZalvaVel.Epc.Infrastructure.Utils;
using ZalvaVel.Epc.Infrastructure.Vin;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 启动、厂商切换、目录监听线程、配件图、VIN解码
    /// </summary>
    public partial class EpcMainViewModel : NotificationObject
    {
        #region 启动与清除

        /// <summary>
        /// 加载厂商列表, 启动目录查询与配件图的监听线程(只启动一次)
        /// </summary>
        public void Start()
        {
            // Only loads when empty, because LoadManufacturerList appends; a second Start would
            // otherwise add every manufacturer again, while a failed (null) load is retried on the
            // next Start.
            if (ManufacturerList.Count == 0)
            {
                LoadManufacturerList();
            }
            // A non-null EpcThread means both workers already run, so repeated Start calls start
            // no more threads.
            if (EpcThread != null)
            {
                return;
            }
            // The event must exist before the worker starts, since the loop calls WaitOne on it at
            // once; GetSelCatalog also calls Set on it, so Start has to run before any catalogue
            // selection.
            EpcAutoResetEvent = new AutoResetEvent(false);
            // Background threads, so their endless loops do not keep the process alive when the
            // window closes.
            EpcThread = new Thread(GetCustomeFilter) { IsBackground = true };
            EpcThread.Start();

            // Same pattern for part drawings: AddEpcImagePartCondition signals this event and
            // ShowEpcImagePart waits on it.
            EpcImagePartAutoResetEvent = new AutoResetEvent(false);
            EpcImagePartThread = new Thread(ShowEpcImagePart) { IsBackground = true };
            EpcImagePartThread.Start();
        }

        /// <summary>
        /// 清空查询数据; 清除选中厂商同时释放服务端的EPC连接
        /// </summary>
        public void Clear()
        {
            SelectedManufacturer = null;
            // Forgetting the old id stops the equality check in LoadManufacturer from skipping a
            // later reload of the same manufacturer.
            OldSelManufactuerId = null;
            NavigatorList.Clear();
            NavigatorforConditionList.Clear();
            IsNeedClearVin = true;
            VINCode = string.Empty;
        }

        /// <summary>
        /// 主界面选择厂商或输入VIN(EpcNavEvent): 选中该厂商(ManuId为橱窗代码), 有VIN时解码.
        /// The event's other subscriber, MenuUserControl.StartEpc, clears the screen and loads the
        /// manufacturer list; the choice is queued after the publish, so it comes after that
        /// whichever of the two runs first.
        /// </summary>
        public void GetAllManufacturer(ManufacturerNavModel model)
        {
            // BeginInvoke only queues the work, so this returns at once and the lookup runs later
            // on the UI thread.
            CommonGlobal.Instance.UIDispatcher.BeginInvoke(new Action(() =>
            {
                // The incoming ManuId is compared with FacId, which LoadManufacturerList fills
                // from PinYin; an unknown code is silently ignored and no VIN decoding runs.
                var manufacturer = ManufacturerList.FirstOrDefault(P => P.FacId == model.ManuId);
                if (manufacturer == null)
                {
                    return;
                }
                SelectedManufacturer = manufacturer;
                // LoadManufacturer runs first so the sequence, map and brandListTask are set
                // before AnalyzeEpcVinCode, whose ShowVinList waits on that task.
                LoadManufacturer();
                if (!string.IsNullOrWhiteSpace(model.VinCode))
                {
                    VINCode = model.VinCode;
                    AnalyzeEpcVinCode();
                }
            }));
        }

        /// <summary>
        /// APC制造商列表
        /// </summary>
        private void LoadManufacturerList()
        {
            // A null result leaves ManufacturerList empty, so the next Start tries again.
            var list = DataLoader.GetDALDARAManufacturerList();
            if (list == null)
            {
                return;
            }
            foreach (var item in list)
            {
                // FacId and FacNumber both take PinYin and FacName and FacAliase both take Name;
                // FacId is the key that GetAllManufacturer matches and that LoadManufacturer
                // stores as EpcBase.ManufacturerId.
                ManufacturerList.Add(new EPCManufacturerModel
                {
                    ManuId = item.Id,
                    AuthCode = item.AuthCode,
                    FacId = item.PinYin,
                    FacName = item.Name,
                    FacNumber = item.PinYin,
                    FacAliase = item.Name,
                    ImageScale = item.ImageScale,
                    Discount = item.Discount,
                    CarInfoVisible = item.VinInfoVisible,
                    IsEnabled = true
                });
            }
        }

        /// <summary>
        /// 厂商变化时重新加载导航映射、品牌结构与第一级目录
        /// </summary>
        public void LoadManufacturer()
        {
            // Picking the same manufacturer twice does nothing unless IsReloadManufacturer forces
            // a reload; with no selection nothing happens either.
            if (SelectedManufacturer == null || (!IsReloadManufacturer && OldSelManufactuerId == SelectedManufacturer.FacId))
            {
                return;
            }
            // The force flag works only once; it is reset before loading, so the next identical
            // pick is skipped again.
            IsReloadManufacturer = false;
            // The global id is set here; GetImage reads EpcBase.ManufacturerId when it builds the
            // drawing's file lookup.
            OldSelManufactuerId = EpcBase.ManufacturerId = SelectedManufacturer.FacId;
            // LoadMap must run before the condition block below, which checks
            // EpcBase.SequenceList.Count.
            LoadMap();
            GetEpcBrand();
            // Brands load off the UI thread; each switch replaces brandListTask, and ShowVinList
            // waits on whichever task is current.
            brandListTask = Task.Factory.StartNew(LoadBrandList);
            // A switch made by the condition query itself keeps its conditions.
            if (!IsCondQueryChange)
            {
                NavigatorforConditionList.Clear();
                ConditionQueryUC.vm.ConditionList.Clear();
                // Conditions are only rebuilt when the manufacturer has a navigation sequence.
                if (EpcBase.SequenceList.Count > 0)
                {
                    ConditionQueryUC.vm.GetALLCondition(getQueryCondition());
                }
            }
            // Like IsReloadManufacturer, IsCondQueryChange holds for one switch only.
            IsCondQueryChange = false;
        }

        /// <summary>
        /// VIN解码前须等待品牌列表加载完
        /// </summary>
        private Task brandListTask;

        /// <summary>
        /// 当前厂商的导航顺序与VIN映射
        /// </summary>
        public void LoadMap()
        {
            if (SelectedManufacturer == null)
            {
                return;
            }
            var helper = new EPCXmlHelper();
            // The sequence is looked up by ManuId, while the map below is looked up by FacId.
            EpcBase.SequenceList = helper.GetSequenceData(SelectedManufacturer.ManuId);
            // A missing map becomes an empty dictionary, so GetModelUnionCondition and
            // SetManyCatalog can enumerate it without a null check.
            EpcBase.GlobalMap = helper.GetEpcMapData(SelectedManufacturer.FacId) ?? new Dictionary<string, int>();
        }

        /// <summary>
        /// 品牌及其车系(VIN解码时校验品牌)
        /// </summary>
        private void LoadBrandList()
        {
            // Takes one snapshot, so the whole load uses one manufacturer even if the selection
            // changes while the task runs.
            var manufacturer = SelectedManufacturer;
            // The filter code sent to the service is the enum member's hash code written as text;
            // the same form is used for series, car attributes and the skip list below.
            var brandCode = TypeEnum.BrandType.GetHashCode().ToString();
            var brands = new List<EpcCatalog>();
            // One service call returns the brands, then one more call per brand returns its
            // series; three brands mean four calls.
            foreach (var brand in DataLoader.GetCustomeModel(manufacturer.ManuId, new CustomeFilterCodition { pfiltercode = brandCode, pfac_number = manufacturer.FacId }, manufacturer.AuthCode))
            {
                var catalog = new EpcCatalog { FilterCode = brandCode, ConstCode = brand.CusCode, EPCTitle = brand.CusName };
                var series = DataLoader.GetCustomeModel(manufacturer.ManuId, new CustomeFilterCodition
                {
                    pfiltercode = TypeEnum.SeriesType.GetHashCode().ToString(),
                    pfac_number = manufacturer.FacId,
                    pbrand_number = brand.CusCode
                }, manufacturer.AuthCode);
                series.ForEach(P => catalog.EPCCustomerList.Add(new EPCCustomerModel { Code = P.CusCode, Name = P.CusName, FilterCode = TypeEnum.SeriesType.GetHashCode().ToString() }));
                brands.Add(catalog);
            }
            // Built in a local list and assigned once, so BrandList never refers to a half-filled
            // list.
            BrandList = brands;
        }

        #endregion

        #region 目录

        /// <summary>
        /// 目录选择(或点击导航)后截断导航, 查询下一级目录
        /// </summary>
        public void GetSelCatalog(EPCNavEventModel model)
        {
            // Invoke blocks until the UI work is done, so NavigatorList is already cut back when
            // getCondition reads it below.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // A level is found by its FilterCode. For example, with [brand, series, year],
                // picking a new series finds index 1 and removes series and year, leaving [brand];
                // TopFlg 0 then appends the new series.
                var current = NavigatorList.FirstOrDefault(n => n.FilterCode == model.EPCNavModel.FilterCode);
                if (current != null)
                {
                    int index = NavigatorList.IndexOf(current);
                    while (NavigatorList.Count > index)
                    {
                        NavigatorList.RemoveAt(index);
                    }
                }
                // TopFlg 0 comes from the catalogue list and adds the pick; TopFlg 1 comes from the
                // breadcrumb and goes back to that level.
                if (model.TopFlg == 0)
                {
                    NavigatorList.Add(model.EPCNavModel);
                }
                foreach (var item in NavigatorList)
                {
                    // Only the last breadcrumb hides its arrow.
                    item.ArrowVisible = item == NavigatorList.Last() ? Visibility.Collapsed : Visibility.Visible;
                }
                NavVisible = NavigatorList.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
                // The old catalogue list is emptied now; the worker fills in the next level later.
                CataLogQueryUC.vm.ConditionList.Clear();
            }));
            // The condition is queued before the event is set, so the worker always finds it when
            // it wakes.
            AddToConditionList(getCondition(NavigatorList));
            EpcAutoResetEvent.Set();
        }

        /// <summary>
        /// 目录查询条件排队
        /// </summary>
        private void AddToConditionList(CustomeFilterCodition condition)
        {
            // The lock is needed because the UI thread adds while the worker thread reads and
            // clears.
            lock (CustomeFilterCoditionList)
            {
                CustomeFilterCoditionList.Add(condition);
            }
        }

        /// <summary>
        /// 目录监听线程: 只查询最后一个排队的条件; 各级都已选择时查询车型
        /// </summary>
        private void GetCustomeFilter()
        {
            while (true)
            {
                // Several Sets before this wait wake it only once, which is harmless because the
                // queue is emptied in one pass.
                EpcAutoResetEvent.WaitOne();
                CustomeFilterCodition condition;
                lock (CustomeFilterCoditionList)
                {
                    // Only the newest condition is used; older ones still in the queue are
                    // dropped.
                    condition = CustomeFilterCoditionList.LastOrDefault();
                    CustomeFilterCoditionList.Clear();
                }
                // A snapshot, so the null check and the query below use the same manufacturer.
                var manufacturer = SelectedManufacturer;
                if (condition == null || manufacturer == null)
                {
                    continue;
                }
                try
                {
                    var carattr = TypeEnum.CarattrType.GetHashCode().ToString();
                    // When the crumbs other than car attributes are at least as many as the
                    // sequence levels, every level is chosen and the query switches to car
                    // attributes; with a 3-level sequence, [brand, series, year] gives 3 >= 3.
                    if (NavigatorList.Count(P => P.FilterCode != carattr) >= EpcBase.SequenceList.Count)
                    {
                        condition.pfiltercode = carattr;
                    }
                    var list = DataLoader.GetCustomeModel(manufacturer.ManuId, condition, manufacturer.AuthCode);
                    // The filter code actually queried is passed along, so the list knows which
                    // level it is showing.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => CataLogQueryUC.vm.AddCatalog(condition.pfiltercode, list)));
                }
                catch (Exception ex)
                {
                    // A failure is logged and the reload control shown; the loop goes on, so the
                    // thread stays alive for the next request.
                    Logger.Error("GetCustomeFilter", ex);
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => CataLogQueryUC.vm.SetReloadVisible()));
                }
            }
        }

        /// <summary>
        /// 车型条件: 品牌、车系、年款、车型及属性以外选中的筛选项, "筛选代码:值" 以逗号分隔
        /// </summary>
        public string GetModelUnionCondition(IEnumerable<EPCNavigationModel> navList)
        {
            var skip = new[] { TypeEnum.BrandType, TypeEnum.SeriesType, TypeEnum.YearType, TypeEnum.CarattrType, TypeEnum.PropertyType }.Select(P => P.GetHashCode().ToString());
            // Crumbs with filter codes "5" and "7" and codes "A" and "B" give "5:A,7:B"; skipped
            // levels and crumbs with a blank code are left out.
            return string.Join(",", navList.Where(P => !skip.Contains(P.FilterCode) && !string.IsNullOrWhiteSpace(P.Code)).Select(P => P.FilterCode + ":" + P.Code));
        }

        /// <summary>
        /// VIN解码结果的车型条件
        /// </summary>
        public string GetModelUnionCondition()
        {
            // Each map entry pairs a filter code with a VIN-result KeyId; a key with no decoded
            // value gets a null Code, and the overload above then drops it.
            return GetModelUnionCondition(EpcBase.GlobalMap.Select(m => new EPCNavigationModel
            {
                FilterCode = m.Key,
                Code = VinList.Where(P => P.KeyId == m.Value).Select(P => P.KeyCode).FirstOrDefault()
            }).ToList());
        }

        /// <summary>
        /// 条件查询水印: 当前车型
        /// </summary>
        private void SetCondWatermark()
        {
            // The watermark is the names of the current breadcrumbs, joined with spaces.
            Cond1Watermark = string.Join(" ", NavigatorList.Select(P => P.Name));
        }

        /// <summary>
        /// 主组列表
        /// </summary>
        private void LoadMainList(MainSubSelCondition selCondition)
        {
            // Sends an empty string when no com-code node has been selected.
            var list = DataLoader.GetMainSubGroupList(SelectedManufacturer.ManuId, selCondition.Condition, GlobalConVinCode, SelectedManufacturer.FacId,
                SelComPartCondModel == null ? "" : SelComPartCondModel.Code);
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Clearing and refilling happen in one UI dispatch, so the list is never read
                // half-rebuilt.
                MainSubGroupUC.vm.MSMainList.Clear();
                foreach (var item in MainSubGroupViewModel.ToItems(list, selCondition.SelFilterCode, selCondition.Condition.pseries_number))
                {
                    MainSubGroupUC.vm.MSMainList.Add(item);
                }
            }));
        }

        /// <summary>
        /// 部件组信息查询: 在当前车型下按配件名称/编号(type "1")或部件组(type "3")查询图组
        /// </summary>
        public void QuickQuery(string text, string type)
        {
            var manufacturer = SelectedManufacturer;
            if (manufacturer == null)
            {
                return;
            }
            var condition = new CondCondition
            {
                pvincode = GlobalConVinCode,
                pbrand = QueryCondition.Brand,
                pseries = QueryCondition.Series,
                pmyear = QueryCondition.Years,
                pmodels = QueryCondition.ModelId,
                pmain = QueryCondition.MainCode,
                pnum = type == "3" && SelPartGroupModel != null ? SelPartGroupModel.func_id : text,
                pcount = 100,
                pModelCondition = QueryCondition.ModelCondition
            };
            // The service call runs on a pool thread; the manufacturer and condition were captured
            // before it starts.
            Task.Factory.StartNew(() =>
            {
                // A null result counts as empty, so the "no results" warning still shows.
                var list = DataLoader.GetCondVinList(manufacturer.ManuId, condition, manufacturer.AuthCode, manufacturer.FacId, type) ?? new DALDARAImageGroupModel[0];
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    ImagesCondList.Clear();
                    foreach (var item in list)
                    {
                        ImagesCondList.Add(new CondModel
                        {
                            Code = item.image_id,
                            PartCode = item.part_number,
                            Name = item.part_name_cn,
                            ImageName = item.image_name,
                            SeriesCode = item.series_number,
                            MainCode = item.main_number,
                            SubCode = item.sub_number,
                            page_number = item.page_number,
                            DispCode = item.image_dispcode,
                            Flag = item.flag,
                            ImageSize = item.image_size,
                            IsEnableState = item.flag != 0
                        });
                    }
                    if (ImagesCondList.Count == 0)
                    {
                        TopMessage.Warn("未查询到结果");
                    }
                }));
            });
        }

        #endregion

        #region 配件图

        /// <summary>
        /// 打开零件图: 排队后由监听线程显示(只处理最后一次)
        /// </summary>
        public void AddEpcImagePartCondition(EPCImagePartCodeModel model)
        {
            // A dedicated lock object guards the drawing queue, the same producer pattern as
            // AddToConditionList.
            lock (AddEpcImagePartConditionListLock)
            {
                EpcImagePartConditionList.Add(model);
            }
            EpcImagePartAutoResetEvent.Set();
        }

        /// <summary>
        /// 通用件模块打开零件图
        /// </summary>
        public void AddEpcImagePartConditionCom(EPCImagePartCodeComModel model)
        {
            // Copies the common-parts request field by field into the normal request type so both
            // go through the same queue.
            AddEpcImagePartCondition(new EPCImagePartCodeModel
            {
                ImageCode = model.ImageCode,
                PartCode = model.PartCode,
                CatalogCode = model.CatalogCode,
                MainGpCode = model.MainGpCode,
                SubGpCode = model.SubGpCode,
                PageNumber = model.PageNumber,
                ImageDispCode = model.ImageDispCode,
                ImageSize = model.ImageSize,
                ImageName = model.ImageName,
                BrandId = model.BrandId,
                BrandName = model.BrandName,
                Pots = model.Pots,
                GroupName = model.GroupName,
                GrpCode = model.GrpCode,
                GrpName = model.GrpName
            });
        }

        /// <summary>
        /// 配件图监听线程
        /// </summary>
        private void ShowEpcImagePart()
        {
            while (true)
            {
                EpcImagePartAutoResetEvent.WaitOne();
                EPCImagePartCodeModel model;
                lock (AddEpcImagePartConditionListLock)
                {
                    // Only the most recent drawing request is shown; earlier ones still queued are
                    // discarded.
                    model = EpcImagePartConditionList.LastOrDefault();
                    EpcImagePartConditionList.Clear();
                }
                // With no manufacturer selected, a request is dropped instead of kept for later.
                if (model == null || SelectedManufacturer == null)
                {
                    continue;
                }
                // Recorded before display, so it holds the newest request even if showing it then
                // fails.
                LastEpcImagePartCodeModel = model;
                try
                {
                    // The tab is switched through the dispatcher because this runs on the worker
                    // thread.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => tabEpc.SelectedIndex = 0));
                    OnShowEpc(model);
                }
                catch (Exception ex)
                {
                    Logger.Error("OnShowEpc", ex);
                    // The mask is closed on failure so the screen is not left covered; the loop
                    // then waits for the next request.
                    MaskVisible.CloseMask();
                }
            }
        }

        /// <summary>
        /// 零件图的图组下拉列表
        /// </summary>
        private void GetImageGrpList(EPCImagePartCodeModel AModel)
        {
            // The cache lookup runs on the calling thread before the UI block below reads
            // ImageCacheList.
            GetImageCache(AModel.CatalogCode, AModel.MainGpCode, AModel.SubGpCode, AModel.ModelId, AModel.Years);
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                foreach (var item in ImageCacheList)
                {
                    // Entries are appended to the combo list here; nothing in this method clears
                    // it first.
                    AccessoriesGraphicUC.VM.Seriesimagecomboxlist.Add(new SeriesImageModel
                    {
                        catalog_code = item.SeriesCode,
                        main_number = item.MainCode,
                        sub_number = item.SubCode,
                        image_dispcode = item.ImageDispcode,
                        image_number = item.ImageId,
                        imgFlg = string.Format("{0}", item.Flag)
                    });
                }
                // The current group is the first entry that EqualImageGroup matches to the
                // request, or null when none does.
                AccessoriesGraphicUC.VM.CurImageGroup = AccessoriesGraphicUC.VM.Seriesimagecomboxlist.FirstOrDefault(p => EqualImageGroup(p, AModel));
            }));
        }

        /// <summary>
        /// 零件图图片(本地没有时从服务器下载)
        /// </summary>
        private Task GetImage(EPCImagePartCodeModel AModel)
        {
            return Task.Factory.StartNew(() =>
            {
                // Reading and decompressing run on a pool thread; a null byte array leaves the
                // view with no image.
                var bytes = ImageExtendHelper.UncompressionFile(1, EpcBase.ManufacturerId, AModel.ImageName);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The image is built on the UI thread; with no image the width and height are
                    // set to 0.
                    var image = bytes == null ? null : ImageHelper.BytesToImage(bytes);
                    AccessoriesGraphicUC.VM.DisplayImage = image;
                    AccessoriesGraphicUC.VM.ImageWidth = image == null ? 0 : image.PixelWidth;
                    AccessoriesGraphicUC.VM.ImageHeight = image == null ? 0 : image.PixelHeight;
                    AccessoriesGraphicUC.VM.Reset(true);
                }));
            });
        }

        /// <summary>
        /// 路虎在线VIN(零件图点位来自路虎接口)
        /// </summary>
        public bool IsLandRoverOnLineVin()
        {
            // True only for the manufacturer whose FacId equals EpcGlobal's LandRoverCode, and
            // only while a decoded VIN (GlobalConVinCode) is present.
            return SelectedManufacturer != null && SelectedManufacturer.FacId == EpcGlobal.Instance.LandRoverCode && !string.IsNullOrWhiteSpace(GlobalConVinCode);
        }

        /// <summary>
        /// 锁定条件: 只显示可用配件
        /// </summary>
        public void SetPartLock()
        {
            // The lock state is passed on as "1" or "0", and the part list is queried again at
            // once.
            LockFlg = PartCheckLock ? "1" : "0";
            GetPartLockList();
        }

        /// <summary>
        /// 锁定条件事件
        /// </summary>
        private void ShowLock(bool isLock)
        {
            // Setting the checkbox value first means SetPartLock derives LockFlg from the new
            // state.
            PartCheckLock = isLock;
            SetPartLock();
        }

        /// <summary>
        /// 重新查询当前零件图的部件组
        /// </summary>
        public void RefreshPartGroup()
        {
            if (CurImagePartCodeModel != null)
            {
                GetImagePart(CurImagePartCodeModel, false, 0, 2);
            }
        }

        /// <summary>
        /// 根据com编码查询时点击的导航节点
        /// </summary>
        private void GetComPartCondSel(ComPartCondModel model)
        {
            SelComPartCondModel = model;
        }

        #endregion

        #region VIN

        /// <summary>
        /// EPC VIN解码, 按解码结果填充导航并进入主组
        /// </summary>
        public void AnalyzeEpcVinCode()
        {
            // The VIN and manufacturer are captured before the task starts, so later edits do not
            // affect this decode.
            var manufacturer = SelectedManufacturer;
            var vin = VINCode;
            // isEpcVinable is a busy flag: while one decode runs, further calls return at once.
            if (string.IsNullOrWhiteSpace(vin) || manufacturer == null || !isEpcVinable)
            {
                return;
            }
            // Cleared before the task starts and set again in the finally block, so a failed
            // decode does not block the next one.
            isEpcVinable = false;
            Task.Factory.StartNew(() =>
            {
                try
                {
                    var vinList = VinHelper.GetVin(manufacturer.ManuId, vin, manufacturer.AuthCode);
                    // An empty result shows an error and skips navigation; the finally block still
                    // re-enables decoding.
                    if (vinList.Count == 0)
                    {
                        TopMessage.Error("VIN码解析失败");
                        return;
                    }
                    ShowVinList(vinList);
                }
                finally
                {
                    isEpcVinable = true;
                }
            });
        }

        /// <summary>
        /// 按VIN解码结果填充导航并进入主组
        /// </summary>
        private void ShowVinList(List<VinCodeContent> vinList)
        {
            if (brandListTask != null)
            {
                // Blocks this pool thread until the brand list from LoadManufacturer is ready,
                // because the VIN result is checked against the brands.
                brandListTask.Wait();
            }
            // Stores a copy, so later changes to the caller's list do not alter VinAllList.
            VinAllList = vinList.ToList();
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Old navigation is cleared on the UI thread before the VIN details fill it.
                NavigatorList.Clear();
                SortNavigatorList.Clear();
                GetVinDetailContent();
                DetailsVisibility = Visibility.Visible;
            }));
            SetQueryConditionByVin(vinList, "1");
        }

        /// <summary>
        /// 铭牌识别: 识别所选的铭牌图片, 在铭牌窗口确认后按铭牌解码的结果进入主组
        /// </summary>
        public void OcrNamePlate()
        {
            var manufacturer = SelectedManufacturer;
            var vin = VINCode;
            var dialog = new Microsoft.Win32.OpenFileDialog { Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp" };
            // Needs a VIN and a manufacturer, and the user must pick a file; cancelling the dialog
            // ends the method.
            if (string.IsNullOrWhiteSpace(vin) || manufacturer == null || dialog.ShowDialog() != true)
            {
                return;
            }
            // The image file is read on the UI thread and sent as Base64 text.
            var image = Convert.ToBase64String(System.IO.File.ReadAllBytes(dialog.FileName));
            Task.Factory.StartNew(() =>
            {
                // Recognition runs on a pool thread; a null reply ends the flow with no message.
                var md = VinHelper.OcrNamePlate(new VehicleNameplateRequestModel { ManufacturerId = manufacturer.ManuId, Vin = vin, VinImage = image });
                if (md == null)
                {
                    return;
                }
                List<VinCodeContent> vinList = null;
                // The confirmation window is modal on the UI thread, so Invoke returns only after
                // it closes; only a confirmed window supplies a VIN list.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    var win = new OcrNamePlateWindow(manufacturer.ManuId, vin, manufacturer.AuthCode, md) { Owner = Application.Current.MainWindow };
                    if (win.ShowDialog() == true)
                    {
                        vinList = ((OcrNamePlateViewModel)win.DataContext).VinList;
                    }
                }));
                if (vinList != null)
                {
                    ShowVinList(vinList);
                }
            });
        }

        /// <summary>
        /// VIN解码出同一筛选项的多个值(如多个车系)时由用户选定一个; 取消时返回false
        /// </summary>
        private bool SetManyCatalog(List<VinCodeContent> vinList)
        {
            // Each distinct KeyId in the map is checked in turn; cancelling any choice stops at
            // once.
            foreach (var keyId in EpcBase.GlobalMap.Values.Distinct())
            {
                // Duplicate KeyCodes are removed, keeping the first. For example, series rows S1,
                // S1, S2 become [S1, S2].
                var codes = vinList.Where(P => P.KeyId == keyId).GroupBy(P => P.KeyCode).Select(g => g.First()).ToList();
                // With fewer than two distinct values there is nothing to choose.
                if (codes.Count < 2)
                {
                    continue;
                }
                VinCodeContent chosen = null;
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    var viewModel = new ChoiceCatalogViewModel();
                    codes.ForEach(P => viewModel.ChoiceCatalogList.Add(new ChoiceCatalogModel { Series_Number = P.KeyCode, Series_Name = P.KeyValue, YearName = P.KeyName }));
                    var uc = new ChoiceCatalogCodeUseControl(viewModel);
                    // The confirm callback maps the selected row back to its VIN entry by code;
                    // the cancel callback does nothing, so chosen stays null.
                    PopWindow.Instance.Open(uc, "选择" + codes[0].KeyName, new Size(400, 230), () =>
                    {
                        var item = uc.dgcatalog.SelectedItem as ChoiceCatalogModel;
                        chosen = item == null ? null : codes.First(P => P.KeyCode == item.Series_Number);
                    }, () => { });
                }));
                // No choice means false, and the remaining keys are not checked.
                if (chosen == null)
                {
                    return false;
                }
                // Changes the caller's list in place: with S2 chosen, every S1 row for this key is
                // removed.
                vinList.RemoveAll(P => P.KeyId == keyId && P.KeyCode != chosen.KeyCode);
            }
            return true;
        }

        /// <summary>
        /// 清除上一次VIN解码的结果
        /// </summary>
        public void ClearVinInfo()
        {
            // Resets the decoded data, the VIN string and the vague flag; the list bound to the UI
            // is cleared on the dispatcher.
            VinAllList = null;
            GlobalConVinCode = string.Empty;
            VagueFlg = 0;
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => VinCodeList.Clear()));
        }

        /// <summary>
        /// 车系图片
        /// </summary>
        public void ShowSeriesImage(EPCNavigationModel model)
        {
            if (model != null && !string.IsNullOrWhiteSpace(model.ImagePath))
            {
                ImgBrowerUC.OpenPop(null, model.ImagePath);
            }
        }

        /// <summary>
        /// VIN解码的车系图片(KeyId 360)
        /// </summary>
        public void ShowVinImage()
        {
            // Returns quietly when there is no decode result or the entry has no value.
            var image = VinAllList == null ? null : VinAllList.FirstOrDefault(P => P.KeyId == 360);
            if (image != null && !string.IsNullOrWhiteSpace(image.KeyValue))
            {
                ImgBrowerUC.OpenPop(null, image.KeyValue);
            }
        }

        /// <summary>
        /// 按VIN码首字母筛选木版资料
        /// </summary>
        private void GetVin6FilterList(string code)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                VinRemarkList.Clear();
                // An empty code shows every cached note; otherwise only notes whose VIN starts
                // with the code stay, and a null VinCode counts as empty text.
                foreach (var item in VinRemarkCacheList.Where(P => string.IsNullOrEmpty(code) || (P.VinCode ?? "").StartsWith(code)))
                {
                    VinRemarkList.Add(item);
                }
            }));
        }

        #endregion

        #region 验证码

        /// <summary>
        /// 验证码输入框
        /// </summary>
        public TextBox TxtVerificationCode { get; set; }

        public string CaptchaId { get; set; }

        /// <summary>
        /// Each setter stores the value and raises PropertyChanged with its own name, even when the
        /// value has not changed, so bindings refresh.
        /// </summary>
        public string VerificationCode
        {
            get { return _VerificationCode; }
            set { _VerificationCode = value; RaisePropertyChanged("VerificationCode"); }
        }

        public Visibility VerificationVisible
        {
            get { return _VerificationVisible; }
            set { _VerificationVisible = value; RaisePropertyChanged("VerificationVisible"); }
        }

        public ImageSource ValiCodeSrc
        {
            get { return _ValiCodeSrc; }
            set { _ValiCodeSrc = value; RaisePropertyChanged("ValiCodeSrc"); }
        }

        public Visibility PopCarInfoVisible
        {
            get { return _PopCarInfoVisible; }
            set { _PopCarInfoVisible = value; RaisePropertyChanged("PopCarInfoVisible"); }
        }

        public Visibility ErrorInfoVisible
        {
            get { return _ErrorInfoVisible; }
            set { _ErrorInfoVisible = value; RaisePropertyChanged("ErrorInfoVisible"); }
        }

        #endregion
    }
}
