/*
 * Part of the main view model that loads the catalogue list and a catalogue's tree. It keeps the
 * chosen maker, brand, series and model in the Global* properties and NavigatorList, and every
 * parts, drawings and detail-tab query is built from them. Choosing a maker in the catalogue
 * dialog or the maker picker sets these values, saves the maker to LocalBrand.xml, then reloads
 * maker data and the current group's parts on a background task. LocalBrand.xml and
 * LocalDefPart.xml beside the executable hold recent makers and common part groups. LoadImageList
 * signals MainSubResetEvent after each drawing load, which wakes the GetImageConditions loop to
 * fetch missing thumbnails.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media.Imaging;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Utils;
using ZalvaVel.CytaRex.EpcMain.Views;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Events.Models;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Infrastructure.Utils;
using ZalvaVel.Epc.Infrastructure.Views;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.Util;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    public partial class CytaRexMainViewModel : NotificationObject
    {
        /// <summary>
        /// 获取图片缩略图的线程控制
        /// </summary>
        public AutoResetEvent MainSubResetEvent { get; set; }

        /// <summary>
        /// 获取图片缩略图的线程
        /// </summary>
        public Thread MainSubThread { get; set; }

        /// <summary>
        /// 初始化集合及命令
        /// </summary>
        private void Initialization()
        {
            // Every collection and command is created here. The load, filter and clear methods
            // below call Clear and Add on these without null checks, so this must run before any
            // of them.
            NavigatorList = new ObservableCollection<EPCNavigationModel>();
            ReplaceCoditionList = new List<HorPartDetailsModel>();
            BrandPartList = new ObservableCollection<PartQueryBrandModel>();
            OriPartList = new ObservableCollection<PartQueryBrandModel>();
            OriImageList = new ObservableCollection<HorOriImageModel>();
            BrandPartImageList = new ObservableCollection<HorBrandPartImageModel>();
            OriPinyinList = new ObservableCollection<PinYinModel>();
            BrandPartPinyinList = new ObservableCollection<PinYinModel>();
            ImageList = new List<ImageThreadModel>();
            PartGroupList = new List<HorPartGroupExtend>();
            BrandPinYinList = new ObservableCollection<BrandPinYinModel>();
            BrandList = new ObservableCollection<BrandModel>();
            BrandSearchList = new List<ZalvaVel.CytaRex.WCFProxy.Models.HorBrandModel>();
            PartDetailLists = new ObservableCollection<HorPartDetailsExtendModel>();
            SpecDetails = new ObservableCollection<HorSpecExtendModel>();
            OriReplaceDetails = new ObservableCollection<HorOriReplaceExtendModel>();
            BrandReplaceDetails = new ObservableCollection<HorBrandReplaceExtendModel>();
            OriPriceDetails = new ObservableCollection<HorOriPriceExtendModel>();
            BrandPriceDetails = new ObservableCollection<HorBrandPriceExtendModel>();
            ChildrenPartDetails = new ObservableCollection<HorPartKitExtendModel>();
            SpecDetailsCache = new ObservableCollection<HorSpecExtendModel>();
            OriReplaceDetailsCache = new ObservableCollection<HorOriReplaceExtendModel>();
            BrandReplaceDetailsCache = new ObservableCollection<HorBrandReplaceExtendModel>();
            OriPriceDetailsCache = new ObservableCollection<HorOriPriceExtendModel>();
            BrandPriceDetailsCache = new ObservableCollection<HorBrandPriceExtendModel>();
            ChildrenPartDetailsCache = new ObservableCollection<HorPartKitExtendModel>();
            PartsStoreList = new ObservableCollection<EpcStockExtendModel>();
            FacPinYinList = new ObservableCollection<FacPinYinModel>();
            FacList = new ObservableCollection<FacModel>();
            FacSearchList = new List<ZalvaVel.WCFProxy.CytaRex.HorSearchBrandModel>();
            SpecBrandList = new ObservableCollection<SpecBrandModel>();
            OriReplaceBrandList = new ObservableCollection<OriReplaceBrandModel>();
            OriPriceBrandList = new ObservableCollection<OriPriceBrandModel>();
            BrandReplaceBrandList = new ObservableCollection<BrandReplaceBrandModel>();
            BrandPriceBrandList = new ObservableCollection<BrandPriceBrandModel>();
            MainClassList = new ObservableCollection<HorizontalEpcMenuModel>();
            CommonSubClassList = new ObservableCollection<SubClassGroupModel>();
            CommonPartClassList = new ObservableCollection<PartClassGpModel>();
            ImageGpList = new ObservableCollection<HorImageModel>();

            OpenCatalogCmd = new DelegateCommand(OpenCatalog);
            ConditionQueryCmd = new DelegateCommand(ConitionQueryResult);
            AdCloseCmd = new DelegateCommand(AdClose);
            AdShowCmd = new DelegateCommand(AdShow);
            AdMakeCmd = new DelegateCommand(AdMake);
            EpcVinCmd = new DelegateCommand(QueryVin);
            QueryBrandPartCmd = new DelegateCommand(QueryBrandPartList);
            SetAllBrandCmd = new DelegateCommand(SetAllBrand);
            SpecAllQueryCmd = new DelegateCommand(SpecQueryAll);
            // The All-query commands pass an empty code; each filter then shows the cached rows
            // whose brand entry is ticked.
            OriReplaceAllQueryCmd = new DelegateCommand(() => GetOriBrandFilter(""));
            OriPriceAllQueryCmd = new DelegateCommand(() => GetOriPriceFilter(""));
            BrandReplaceAllQueryCmd = new DelegateCommand(() => GetBrandReplaceFilter(""));
            BrandPriceAllQueryCmd = new DelegateCommand(() => GetBrandPriceFilter(""));
            ExplainCmd = new DelegateCommand(Explain);
            PartCheckLockCmd = new DelegateCommand(SetLockState);
            ExpandCmd = new DelegateCommand(Expand);
            PackUpCmd = new DelegateCommand(PackUp);
        }

        /// <summary>
        /// The drawing viewer takes the current query settings as a HorMainVMModel.
        /// </summary>
        public static implicit operator HorMainVMModel(CytaRexMainViewModel vm)
        {
            // A new HorMainVMModel is filled from the values current at the moment of conversion;
            // later changes to this view model do not reach it.
            return new HorMainVMModel
            {
                GlobalGrpId = vm.GlobalGrpId,
                GlobalBrandId = vm.GlobalBrandId,
                GlobalFacId = vm.GlobalFacId,
                GlobalCompanyId = vm.GlobalCompanyId,
                GlobalVinCode = vm.GlobalVinCode,
                GlobalModelId = vm.GlobalModelId,
                GlobalYears = vm.GlobalYears,
                PartCount = vm.PartCount,
                HorPartCheckLock = vm.HorPartCheckLock,
                GlobalSeriesNum = vm.GlobalSeriesNum,
                GlobalConSpec = vm.GlobalConSpec,
                GlobalManufacturerId = vm.GlobalManufacturerId,
                FacLogo = vm.FacLogo
            };
        }

        #region 目录

        /// <summary>
        /// 横向目录列表 (getbaseallhorepclist)，只加载一次
        /// </summary>
        public void LoadMainClassList()
        {
            // Already loaded: the list is fetched only once per view model.
            if (MainClassList.Count > 0)
            {
                return;
            }
            // The fetch runs on the calling thread. A null result leaves the list empty, so a
            // later call tries again.
            var list = DataLoader.GetBaseAllCytaRexList();
            if (list == null)
            {
                return;
            }
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Checked again on the UI thread because another caller may have filled the list
                // while this one was fetching.
                if (MainClassList.Count > 0)
                {
                    return;
                }
                foreach (var item in list)
                {
                    MainClassList.Add(new HorizontalEpcMenuModel { ID = item.ID, AuthCode = item.EpcAuthor, EpcName = item.EpcName, ImageScale = 1, IsEnabled = true });
                }
            }));
        }

        /// <summary>
        /// CytaRexNavEvent: shows the catalogue in the combo box without a second auth check (the
        /// sender has checked it), then loads it.
        /// </summary>
        private void LoadCytaRex(ManufacturerNavModel model)
        {
            LoadMainClassList();
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // IsReloadMainClass is false only while SelectedMainClass is assigned, so the
                // setter sees it cleared for this one change; GetCytaRexDetail below does the
                // load.
                IsReloadMainClass = false;
                SelectedMainClass = MainClassList.FirstOrDefault(P => P.AuthCode == model.AuthCode);
                IsReloadMainClass = true;
            }));
            OldSelMainClassId = model.AuthCode;
            GetCytaRexDetail(model);
        }

        /// <summary>
        /// 加载目录：分类树、默认厂家、广告；从首页带来的厂家和VIN随后查询
        /// </summary>
        public void GetCytaRexDetail(ManufacturerNavModel model)
        {
            // The catalogue's codes become the query context for everything below. The maker and
            // VIN passed from the home page are kept aside until the defaults have loaded.
            GlobalAuthCode = model.AuthCode;
            GlobalFacId = model.FacId;
            GlobalHorId = model.ID;
            GlobalCompanyId = CommonGlobal.Instance.CompnayId;
            HorManuFromHome = model.ManufactualId;
            HorVinFromHome = model.VinCode;

            // Clears the navigator, the chosen vehicle values and every detail tab;
            // HorManuFromHome and HorVinFromHome, set above, are untouched.
            ClearNavigatorList();
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => ImageGpList.Clear()));
            GetSubClassGroup(model.ID);
            ShowAdvert();

            // The default maker is set first. The home-page maker is loaded only when it is given
            // and differs from the maker that is current by then, so the same maker is not loaded
            // twice.
            Task.Factory.StartNew(() =>
            {
                SetDefaultBrand();
                if (!string.IsNullOrWhiteSpace(HorManuFromHome) && HorManuFromHome != GlobalManufacturerId)
                {
                    LoadAllInfoByManufacturerId(HorManuFromHome);
                }
                if (!string.IsNullOrWhiteSpace(HorVinFromHome))
                {
                    // The VIN query runs on the UI thread, after the maker steps above have
                    // returned.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        VINCode = HorVinFromHome;
                        QueryVin();
                    }));
                }
            });
        }

        /// <summary>
        /// 显示加载遮挡区域，分类树加载完后隐藏
        /// </summary>
        public void SetMainBorderVisible()
        {
            MainBorderVisible = Visibility.Visible;
        }

        /// <summary>
        /// 厂家改变：导航顺序
        /// </summary>
        private void ManufacturerSelectedChanged(string manufacturerId)
        {
            GlobalManufacturerId = manufacturerId;
            // The level order for the new maker replaces the shared EpcBase.SequenceList.
            EpcBase.SequenceList = new EPCXmlHelper().GetSequenceData(GlobalFacId, manufacturerId);
        }

        /// <summary>
        /// 目录查询：确定后导航取自对话框 (车系号、车型已由对话框写入)，按所选厂家重新查询配件
        /// </summary>
        private void OpenCatalog()
        {
            var win = new CatalogQueryWindow(this, GlobalManufacturerId);
            win.ShowInTaskbar = false;
            win.Owner = Application.Current.MainWindow;
            // The dialog's view model is read after the dialog closes; its NavigatorList and Fac
            // hold the user's choices.
            var vm = (CatalogQueryViewModel)win.DataContext;
            // The dialog loads the navigation order of each maker it shows; a cancel keeps this one's.
            var sequence = EpcBase.SequenceList;
            if (win.ShowDialog() != true)
            {
                EpcBase.SequenceList = sequence;
                return;
            }
            // Looks up a level's Code in the dialog's navigator; returns null when that level was
            // not chosen.
            Func<TypeEnum, string> code = type => vm.NavigatorList.Where(P => P.FilterCode == type.GetHashCode().ToString()).Select(P => P.Code).FirstOrDefault();
            FacLogo = vm.Fac.FacLogo;
            FacName = vm.Fac.FacName;
            FacNum = vm.Fac.FacNum;
            NavigatorList.Clear();
            // The dialog's navigator entries are copied, so the bar shows the same path; ToList
            // snapshots them before adding.
            vm.NavigatorList.ToList().ForEach(NavigatorList.Add);
            CloseVisible = Visibility.Visible;
            // Without a brand in the path, the maker's own BrandNum is used; a missing series or
            // year becomes an empty string.
            GlobalBrandId = code(TypeEnum.BrandType) ?? vm.Fac.BrandNum;
            GlobalGrpId = code(TypeEnum.SeriesType) ?? string.Empty;
            GlobalYears = code(TypeEnum.YearType) ?? string.Empty;
            // The VIN is cleared because the vehicle now comes from the catalogue path.
            GlobalVinCode = string.Empty;
            // Saving the maker, loading its data and reloading parts are called in this order on
            // one background task.
            Task.Factory.StartNew(() =>
            {
                SetBrand(vm.Fac.FacName, vm.Fac.FacNum, vm.Fac.BrandNum, vm.Fac.FacLogo);
                LoadAllInfoByManufacturerId(vm.Fac.FacNum);
                ReloadParts();
            });
        }

        /// <summary>
        /// 购买广告位 (009): for the current manufacturer, with its logo when that is an address.
        /// </summary>
        private void AdMake()
        {
            // With no maker chosen, a warning is shown and no window opens.
            if (string.IsNullOrWhiteSpace(GlobalManufacturerId))
            {
                TopMessage.Warn("请选择品牌");
                return;
            }
            Uri logo;
            // The logo is passed only when FacLogo parses as an absolute URI; a relative path or
            // an empty value gives no image.
            var win = new AdMakeWindow(GlobalManufacturerId, Uri.TryCreate(FacLogo, UriKind.Absolute, out logo) ? new BitmapImage(logo) : null);
            win.ShowInTaskbar = false;
            win.Owner = Application.Current.MainWindow;
            win.ShowDialog();
        }

        #endregion

        #region 厂家、品牌

        /// <summary>
        /// 常用厂家 (LocalBrand.xml)
        /// </summary>
        private List<LocalBrandModel> LocalBrands()
        {
            // The file sits beside the executable. A missing file, a null root or a read error
            // (which is logged) gives an empty list.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBrand.xml");
            try
            {
                if (File.Exists(path))
                {
                    var root = XmlSerializerHelper.DeSerializeObject<LocalBrandRoot>(path);
                    if (root != null)
                    {
                        return root.BrandList.ToList();
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error("LocalBrands", e);
            }
            return new List<LocalBrandModel>();
        }

        /// <summary>
        /// The chosen maker goes first in LocalBrand.xml, so SetDefaultBrand opens with it next
        /// time; the list keeps 10 entries.
        /// </summary>
        private void SetBrand(string name, string manuId, string brandId, string logo)
        {
            if (string.IsNullOrWhiteSpace(manuId))
            {
                return;
            }
            try
            {
                // A new root is built with the chosen maker first, followed by up to 9 earlier
                // entries that skip any with the same maker and brand, so the file keeps at most
                // 10. Example: saved A to J with C chosen again gives C, A, B, D to J; a new maker
                // K gives K, A to I, and J is dropped.
                var root = new LocalBrandRoot();
                // Code and LblName both hold the brand number. LblName is what duplicates are
                // matched on, and LoadLocalBrand and LoadFac read it as the brand.
                root.BrandList.Add(new LocalBrandModel { Code = brandId, Name = name, LogoPath = logo, FacNum = manuId, LblName = brandId, ToolTipName = name });
                foreach (var item in LocalBrands().Where(P => !(P.FacNum == manuId && P.LblName == brandId)).Take(9))
                {
                    root.BrandList.Add(item);
                }
                // The whole file is rewritten; any failure is logged and not rethrown.
                XmlSerializerHelper.SerializeObject(root, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalBrand.xml"));
            }
            catch (Exception e)
            {
                Logger.Error("SetBrand", e);
            }
        }

        /// <summary>
        /// 常用品牌
        /// </summary>
        private void LoadLocalBrand(ObservableCollection<BrandModel> list)
        {
            // Reads the file on the calling thread and adds each entry through its own dispatcher
            // call, in file order, which puts the most recently chosen first.
            foreach (var item in LocalBrands())
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    list.Add(new BrandModel { brand_number = item.LblName, brand_name_cn = item.Name, fac_number = item.FacNum, LogoPath = item.LogoPath });
                }));
            }
        }

        /// <summary>
        /// 厂家选择：全部厂家 (按拼音首字母分组)
        /// </summary>
        public void LoadCatalogBrand()
        {
            Task.Factory.StartNew(() =>
            {
                var data = DataLoader.GetSearchBrandModelList();
                // A null or empty fetch keeps the previous FacSearchList instead of clearing it.
                if (data != null && data.Length > 0)
                {
                    FacSearchList = data.OrderBy(P => P.QuickSearchChar).ToList();
                }
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    FacPinYinList.Clear();
                    // The first entry is checked, which publishes FacPYEvent and fills FacList.
                    foreach (var group in new[] { "常用", "ABCD", "EFGH", "IJKLM", "NOPQ", "RSTU", "VWXYZ" })
                    {
                        // The 常用 tab has empty Code and Code1, which LoadFac treats as the
                        // local-makers tab. The letter tabs take their first and last letters,
                        // e.g. "NOPQ" gives N and Q.
                        bool local = group == "常用";
                        FacPinYinList.Add(new FacPinYinModel { Name = group, Code = local ? "" : group.Substring(0, 1), Code1 = local ? "" : group.Substring(group.Length - 1), IsChecked = local });
                    }
                }));
            });
        }

        /// <summary>
        /// As LoadBrand: an empty Code shows the local makers, a letter tab the makers whose
        /// QuickSearchChar lies between Code and Code1.
        /// </summary>
        private void LoadFac(FacPinYinModel model)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                FacList.Clear();
                // Local makers are read from LocalBrand.xml each time this tab is shown, so a
                // maker just saved by SetBrand appears.
                if (string.IsNullOrWhiteSpace(model.Code))
                {
                    LocalBrands().ForEach(P => FacList.Add(new FacModel { Code = P.LblName, Name = P.Name, LogoPath = P.LogoPath, FacNum = P.FacNum }));
                    return;
                }
                // Inclusive range: QuickSearchChar from Code to Code1, with both ends kept.
                foreach (var item in FacSearchList.Where(P => string.Compare(P.QuickSearchChar, model.Code) >= 0 && !(string.Compare(P.QuickSearchChar, model.Code1) > 0)))
                {
                    FacList.Add(new FacModel { Code = item.brand_number, Name = item.bra_brand_cn, LogoPath = item.PicturePath, FacNum = item.fac_number });
                }
            }));
        }

        /// <summary>
        /// FacEvent: the chosen maker becomes the root of the navigator, as in SetDefaultBrand.
        /// </summary>
        private void LoadFacSeriesList(FacLableEventModel model)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // The picker closes and the maker becomes the only navigator entry, with no arrow
                // because it is the last.
                PopFac.IsOpen = false;
                FacLogo = model.FacLogo;
                FacName = model.FacName;
                FacNum = model.FacNum;
                NavigatorList.Clear();
                NavigatorList.Add(new EPCNavigationModel { ArrowVisible = Visibility.Collapsed, FilterCode = TypeEnum.ManuType.GetHashCode().ToString(), Code = model.FacNum, Name = model.FacName });
                CloseVisible = Visibility.Visible;
            }));
            // The maker's brand becomes the brand filter and the rest of the vehicle selection is
            // cleared, so the next part query covers the whole maker.
            GlobalBrandId = model.BrandNum;
            GlobalVinCode = GlobalSeriesNum = GlobalModelId = GlobalYears = GlobalGrpId = string.Empty;
            Task.Factory.StartNew(() =>
            {
                SetBrand(model.FacName, model.FacNum, model.BrandNum, model.FacLogo);
                LoadAllInfoByManufacturerId(model.FacNum);
                ReloadParts();
            });
        }

        /// <summary>
        /// BrandEvent: parts are then limited to the chosen brand (TAB3品牌).
        /// </summary>
        private void LoadBrandSeriesList(BrandLableEventModel model)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                PopBrand.IsOpen = false;
                BrandName = model.BrandName;
                BrandLogo = model.FacLogo;
            }));
            // The Tab3 values are kept apart from GlobalBrandId and GlobalFacId and go to the part
            // query as its last two arguments; the navigator is left as it is.
            GlobalTab3BrandId = model.BrandNum;
            GlobalTab3FacId = model.FacNum;
            ReloadParts();
        }

        /// <summary>
        /// 重新查询当前配件组的配件及图片
        /// </summary>
        private void ReloadParts()
        {
            // With no part group chosen there is nothing to reload.
            if (SelPartClassGp == null)
            {
                return;
            }
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // The mask covers the list while the part list and the drawings load in
                    // parallel. The finally block closes the mask and sets the drawing tab
                    // visibility whether or not the loads succeeded.
                    MaskVisible.OpenMask(MaskCmdType.QueryDetailPartList);
                    Task.WaitAll(SelGpGetPartDetails(), LoadImageList());
                }
                catch (Exception)
                {
                }
                finally
                {
                    MaskVisible.CloseMask();
                    SetImageTabVisible(true);
                }
            });
        }

        /// <summary>
        /// 清除导航
        /// </summary>
        public void ClearNavigatorList()
        {
            // Only vehicle values are cleared; maker, brand and Tab3 values are kept.
            GlobalVinCode = GlobalSeriesNum = GlobalModelId = GlobalYears = GlobalGrpId = string.Empty;
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                NavigatorList.Clear();
                PartDetailLists.Clear();
            }));
            TabGridClear();
        }

        #endregion

        #region 配件

        /// <summary>
        /// 常用分组 (LocalDefPart.xml)：当前目录保存过的分组，次数多的在前
        /// </summary>
        private void LoadDefPart()
        {
            // A missing file or a read error (which is logged) leaves root null, and the common
            // groups list is then emptied.
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "LocalDefPart.xml");
            DefaultPartRoot root = null;
            try
            {
                if (File.Exists(path))
                {
                    root = XmlSerializerHelper.DeSerializeObject<DefaultPartRoot>(path);
                }
            }
            catch (Exception e)
            {
                Logger.Error("LoadDefPart", e);
            }
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                CommonPartClassList.Clear();
                if (root == null)
                {
                    return;
                }
                // Only groups saved for the current catalogue (GlobalFacId) are shown, with the
                // most-used first by Count.
                foreach (var item in root.DefPartList.Where(P => P.FacId == GlobalFacId).OrderByDescending(P => P.Count))
                {
                    CommonPartClassList.Add(new PartClassGpModel { SysSubId = item.SysSubId, PartGpId = item.PartGpId, PartGpName = item.PartGpName });
                }
            }));
        }

        /// <summary>
        /// PartGpSelEvent: a ticked part-group tile selects its group, as the group list does (the
        /// selection loads the group's parts and drawings, and closes the tile's mask).
        /// </summary>
        private void SelectPartGroup(CytaRexPartGpEventModel model)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Assigned on the UI thread because SelPartClassGp is bound to the view.
                SelPartClassGp = new PartClassGpModel { SysSubId = model.SysSubId, PartGpId = model.PartGroupId, PartGpName = model.PartGroupName };
            }));
        }

        /// <summary>
        /// Parts of the chosen group for the current vehicle (getpartbaseinfolistbypart); partCode
        /// narrows to one part number, facType (0: all) to original (1) or brand (4) parts.
        /// </summary>
        public Task QueryPartTask(string partCode, string sect, int facType = 0)
        {
            // The group is read now, on the calling thread; the Global values are read later
            // inside the task, so they reflect the state when the task runs.
            string partGpId = SelPartClassGp == null ? string.Empty : SelPartClassGp.PartGpId;
            return Task.Factory.StartNew(() =>
            {
                // facType 0 sends an empty type; any other value sends its number as text, e.g. 4
                // becomes "4".
                var lst = DataLoader.GetPartBaseInfoListByPart(GlobalFacId, GlobalVinCode, facType == 0 ? string.Empty : facType.ToString(), GlobalManufacturerId, GlobalGrpId, GlobalBrandId, GlobalSeriesNum, GlobalModelId, GlobalYears, partCode, partGpId, sect, GlobalTab3FacId, GlobalTab3BrandId);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    PartDetailLists.Clear();
                    if (lst != null)
                    {
                        foreach (var item in lst)
                        {
                            // Rows are numbered from 1 in the order the server returns them; a row
                            // whose flag is "0" is marked not enabled.
                            PartDetailLists.Add(new HorPartDetailsExtendModel
                            {
                                No = PartDetailLists.Count + 1,
                                fac_type = item.fac_type,
                                fac_number = item.fac_number,
                                fac_name = item.fac_name,
                                brand_number = item.brand_number,
                                brand_name = item.brand_name,
                                part_number = item.part_number,
                                part_name = item.part_name,
                                partgroup_id = item.partgroup_id,
                                partgroup_name = item.partgroup_name,
                                part_remark_1 = item.part_remark_1,
                                part_remark_2 = item.part_remark_2,
                                image_flag = item.image_flag,
                                real_flag = item.real_flag,
                                desc_flag = item.desc_flag,
                                flag = item.flag,
                                kit_flag = item.kit_flag,
                                detail_id = item.detail_id,
                                IsEnableState = item.flag != "0",
                                ItemVisible = Visibility.Visible
                            });
                        }
                    }
                    // PartCount follows the list and is 0 when the server returned nothing.
                    // ShowPartShowState then applies the current lock setting.
                    PartCount = PartDetailLists.Count;
                    ShowPartShowState(PartCheckLock);
                }));
            });
        }

        /// <summary>
        /// 品牌配件号查询
        /// </summary>
        public void QueryBrandPartList()
        {
            MaskVisible.OpenMask(MaskCmdType.QueryDetailPartList);
            // Queries brand parts only (type 4), with sect "1" when BrandIsChecked. The
            // continuation closes the mask whether the task succeeds or fails.
            QueryPartTask(BrandPartCode, BrandIsChecked ? "1" : "0", 4).ContinueWith(t => MaskVisible.CloseMask());
        }

        /// <summary>
        /// 灰显配件的隐藏状态
        /// </summary>
        public void SetLockState()
        {
            ShowPartShowState(PartCheckLock);
        }

        /// <summary>
        /// 配件说明
        /// </summary>
        private void Explain()
        {
            // Nothing happens without a selected part.
            if (SelPartModel == null)
            {
                return;
            }
            var win = new HorExplainWindow(GlobalManufacturerId, SelPartModel.detail_id, SelPartModel.fac_number, GlobalVinCode);
            win.ShowInTaskbar = false;
            win.Owner = Application.Current.MainWindow;
            win.ShowDialog();
        }

        /// <summary>
        /// 清空明细TAB
        /// </summary>
        private void TabGridClear()
        {
            // Every detail tab, its cache and its brand filter list are emptied in one UI-thread
            // call.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                SpecDetails.Clear();
                SpecDetailsCache.Clear();
                SpecBrandList.Clear();
                OriReplaceDetails.Clear();
                OriReplaceDetailsCache.Clear();
                OriReplaceBrandList.Clear();
                OriPriceDetails.Clear();
                OriPriceDetailsCache.Clear();
                OriPriceBrandList.Clear();
                BrandReplaceDetails.Clear();
                BrandReplaceDetailsCache.Clear();
                BrandReplaceBrandList.Clear();
                BrandPriceDetails.Clear();
                BrandPriceDetailsCache.Clear();
                BrandPriceBrandList.Clear();
                ChildrenPartDetails.Clear();
                PartsStoreList.Clear();
            }));
        }

        #endregion

        #region 明细参数、原厂替换件

        /// <summary>
        /// 明细参数 (适用车型)，同原厂报价的加载方式
        /// </summary>
        public void LoadSpec(HorPartDetailsModel model)
        {
            // Runs on the calling thread, with each row added through its own dispatcher call. The
            // mask stays up until the finally block, even after an error, which is logged.
            try
            {
                MaskVisible.OpenMask(MaskCmdType.OriPrice);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    SpecDetails.Clear();
                    SpecDetailsCache.Clear();
                    SpecBrandList.Clear();
                    // The tab, its cache and its brand list are emptied and the all-brands box is
                    // unchecked before the fetch, so a failed fetch leaves the tab empty.
                    AllSpecBrandIsChecked = false;
                }));

                var lst = DataLoader.GetOriCarExtendModelList(GlobalFacId, model.FacNum, model.PartNum, model.FacType, model.BrandNum);
                if (lst != null)
                {
                    foreach (var item in lst)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            var sitem = new HorSpecExtendModel
                            {
                                No = SpecDetails.Count + 1,
                                series_number = item.series_number,
                                series_name = item.series_name,
                                series_year = item.series_year,
                                group_cn = item.group_cn,
                                grpid = item.grpid,
                                brand_name = item.brand_name,
                                brand_number = item.brand_number,
                                series_desc = item.series_desc,
                                label_number = item.label_number,
                                label_cn = item.label_cn
                            };
                            // Each row goes into both the shown list and the cache; the brand
                            // filters later rebuild the shown list from the cache.
                            SpecDetails.Add(sitem);
                            SpecDetailsCache.Add(sitem);
                            // Each label_number is collected once, blank labels are skipped, and
                            // brands keep the order in which rows first show them.
                            if (!string.IsNullOrWhiteSpace(item.label_number) && !SpecBrandList.Any(P => P.Code == item.label_number))
                            {
                                SpecBrandList.Add(new SpecBrandModel { Code = item.label_number, Name = item.label_cn });
                            }
                        }));
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error("LoadSpec", ex);
            }
            finally
            {
                MaskVisible.CloseMask();
            }
        }

        /// <summary>
        /// 原厂替换件，同原厂报价的加载方式
        /// </summary>
        public void LoadOriReplaceDetails(HorPartDetailsModel model)
        {
            try
            {
                MaskVisible.OpenMask(MaskCmdType.OriPrice);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    OriReplaceDetails.Clear();
                    OriReplaceDetailsCache.Clear();
                    AllOriReplaceIsChecked = false;
                }));

                // Follows LoadSpec's pattern: clear, fetch, then add each row to both the list and
                // the cache.
                var lst = DataLoader.GetOriRepPartList(GlobalFacId, model.FacNum, model.PartNum, model.FacType, model.BrandNum);
                if (lst != null)
                {
                    foreach (var item in lst)
                    {
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            var sitem = new HorOriReplaceExtendModel
                            {
                                No = OriReplaceDetails.Count + 1,
                                fac_number = item.fac_number,
                                facbrand = item.facbrand,
                                part_number = item.part_number,
                                part_name = item.part_name,
                                part_memo = item.part_memo,
                                purchase_price = item.purchase_price,
                                purchase_price2 = item.purchase_price2,
                                sale_price = item.sale_price,
                                sale_price2 = item.sale_price2,
                                image_flag = item.image_flag,
                                real_flag = item.real_flag,
                                label_number = item.label_number,
                                label_cn = item.label_cn
                            };
                            OriReplaceDetails.Add(sitem);
                            OriReplaceDetailsCache.Add(sitem);
                        }));
                    }
                }

                // The filled rows go to GetOriReplaceFilterBrand only after all rows are added.
                GetOriReplaceFilterBrand(OriReplaceDetails);
            }
            catch (Exception ex)
            {
                Logger.Error("LoadOriReplaceDetails", ex);
            }
            finally
            {
                MaskVisible.CloseMask();
            }
        }

        #endregion

        #region 品牌过滤 (同 GetSpecBrandFilter)

        public void GetOriBrandFilter(string code)
        {
            // Filters by the entries of OriReplaceBrandList that are ticked at the time of the
            // call.
            Filter(OriReplaceDetails, OriReplaceDetailsCache, OriReplaceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        public void GetOriPriceFilter(string code)
        {
            Filter(OriPriceDetails, OriPriceDetailsCache, OriPriceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        public void GetBrandReplaceFilter(string code)
        {
            Filter(BrandReplaceDetails, BrandReplaceDetailsCache, BrandReplaceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        public void GetBrandPriceFilter(string code)
        {
            Filter(BrandPriceDetails, BrandPriceDetailsCache, BrandPriceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        /// <summary>
        /// Shows the cached rows of the checked brands, renumbered from 1.
        /// </summary>
        private void Filter<T>(ObservableCollection<T> details, ObservableCollection<T> cache, IEnumerable<string> codes, Func<T, string> label, Action<T, int> setNo)
        {
            // The ticked codes are copied on the calling thread, so later ticks do not change this
            // pass.
            var checkedCodes = codes.ToList();
            Task.Factory.StartNew(() =>
            {
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The shown list is rebuilt from the cache. For example, cached labels A, B, A
                    // with only A ticked show the first and third rows as No 1 and 2; with nothing
                    // ticked the list is empty. Numbers are written onto the cached objects
                    // themselves.
                    details.Clear();
                    foreach (var item in cache.Where(P => checkedCodes.Contains(label(P))).ToList())
                    {
                        setNo(item, details.Count + 1);
                        details.Add(item);
                    }
                }));
            });
        }

        #endregion

        #region 图片

        /// <summary>
        /// Drawings of the chosen catalogue, subsystem and group for the current vehicle
        /// (GetHorImageGpList); their thumbnails are then fetched by the MainSubThread.
        /// </summary>
        public Task LoadImageList()
        {
            // The condition is built on the calling thread from the current selection; GlobalFacId
            // is read later, inside the task.
            var cond = new HorImageGpCondition
            {
                vincode = GlobalVinCode,
                fac_number = GlobalManufacturerId,
                series_number = GlobalSeriesNum,
                myear = GlobalYears,
                models = GlobalModelId,
                sys_id = GlobalHorId,
                subsys_id = SelSubClass == null ? string.Empty : SelSubClass.SubSysId,
                partgroup_id = SelPartClassGp == null ? string.Empty : SelPartClassGp.PartGpId
            };
            return Task.Factory.StartNew(() =>
            {
                var lst = DataLoader.GetHorImageGpList(GlobalFacId, cond);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // The list is cleared even when the fetch returns null. Drawings are numbered
                    // from 1, and a flag of "0" marks one as not enabled.
                    ImageGpList.Clear();
                    if (lst != null)
                    {
                        foreach (var item in lst)
                        {
                            ImageGpList.Add(new HorImageModel
                            {
                                No = ImageGpList.Count + 1,
                                fac_number = item.fac_number,
                                series_number = item.series_number,
                                main_number = item.main_number,
                                sub_number = item.sub_number,
                                image_number = item.image_number,
                                page_number = item.page_number,
                                image_dispcode = item.image_dispcode,
                                image_id = item.image_id,
                                image_description = item.image_description,
                                image_remark = item.image_remark,
                                image_memo = item.image_memo,
                                flag = item.flag,
                                image_name = item.image_name,
                                image_abbr = item.image_abbr,
                                image_size = item.image_size,
                                IsEnableState = item.flag != "0",
                                ItemVisible = Visibility.Visible
                            });
                        }
                    }
                }));
                // Signalled after the list is filled, even when it is empty, to wake the thumbnail
                // loop.
                MainSubResetEvent.Set();
            });
        }

        /// <summary>
        /// 图片缩略图：下载本地没有的缩略图并显示
        /// </summary>
        private void GetImageConditions()
        {
            // Runs without end, one pass per signal. Each pass takes the drawings that have no
            // thumbnail at that moment, so drawings already showing one are skipped.
            while (true)
            {
                MainSubResetEvent.WaitOne();
                try
                {
                    List<HorImageModel> images = null;
                    // The snapshot is taken on the UI thread because ImageGpList is bound to the
                    // view.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => images = ImageGpList.Where(P => P.DisplayImage == null).ToList()));
                    foreach (var item in images)
                    {
                        // A thumbnail missing locally is downloaded first, then decoded and
                        // assigned on the UI thread.
                        if (!ImageExtendHelper.isExistsLocalImg(0, item.fac_number, item.image_abbr))
                        {
                            ImageExtendHelper.GetImagesFromeServer(0, item.fac_number, item.image_abbr);
                        }
                        CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                        {
                            item.DisplayImage = ImageExtendHelper.ByteArrayToBitmapImage(0, item.fac_number, item.image_abbr);
                        }));
                    }
                }
                catch (Exception e)
                {
                    // An error ends only the current pass; the loop goes back to waiting for the
                    // next signal.
                    Logger.Error("GetImageConditions", e);
                }
            }
        }

        /// <summary>
        /// 左侧图片列表：有图时显示
        /// </summary>
        private void SetImageTabVisible(bool isVisible)
        {
            // Visible only when requested and when at least one drawing exists.
            LeftImageVisible = isVisible && ImageGpList.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
        }

        /// <summary>
        /// CytaRexAccessoriesEvent: a drawing's jump row opens the drawing it names in the viewer,
        /// with its part selected.
        /// </summary>
        private void JumpToImage(EPCAccPartCodeModel model)
        {
            // A drawing model is built from the jump row; an empty maker id falls back to the
            // current maker.
            var image = new HorImageModel
            {
                fac_number = string.IsNullOrWhiteSpace(model.ManufactuerId) ? GlobalManufacturerId : model.ManufactuerId,
                series_number = model.SeriesNum,
                main_number = model.MainId,
                sub_number = model.SubId,
                image_number = model.ImageNum,
                page_number = model.PageNum,
                image_dispcode = model.DispCode,
                image_id = model.ImageId,
                image_name = model.ImageName,
                image_description = model.ImageDesc
            };
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                // Switches to the tab at index 1, then passes this view model, the part id, the
                // maker and a one-drawing list to the viewer.
                TabPart.SelectedIndex = 1;
                AccUc.MainVM.InitialPara(this, 0, model.PartId, image.fac_number, new List<HorImageModel> { image });
            }));
        }

        #endregion
    }
}
