/*
 * Drives the catalogue-query dialog. A maker is picked from letter-grouped tabs, then a brand and
 * series, then further condition levels, and each step narrows the vehicle models shown. Choices
 * arrive through four subscribed events, and each one rewrites the tail of NavigatorList through
 * SetNavigator; the navigator is the one record of the selection and is read back to build every
 * server query. GetCatalogList loads the maker's level order into the shared EpcBase.SequenceList,
 * which GetEPCByCondidtion walks to find the next unchosen level while a second thread fetches the
 * matching models. GetSeriesNO turns a model's series numbers into the main view model's
 * GlobalSeriesNum.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.CytaRex.EpcMain.Common;
using ZalvaVel.CytaRex.EpcMain.Event;
using ZalvaVel.CytaRex.EpcMain.Model;
using ZalvaVel.CytaRex.EpcMain.Utils;
using ZalvaVel.CytaRex.EpcMain.Views;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.WCFProxy.CytaRex;

namespace ZalvaVel.CytaRex.EpcMain.ViewModel
{
    /// <summary>
    /// 目录查询 (厂家 → 品牌车系 → 各级条件 → 车型)。选择结果留在NavigatorList，车系号和车型写入主界面
    /// </summary>
    public class CatalogQueryViewModel : NotificationObject
    {
        /// <summary>
        /// Backing fields for the two visibility properties; both start collapsed until a maker is
        /// chosen and models are found.
        /// </summary>
        private Visibility pageVisible = Visibility.Collapsed;
        private Visibility vinVisible = Visibility.Collapsed;
        /// <summary>
        /// All makers from the last LoadCatalogBrand call, sorted by QuickSearchChar.
        /// LoadCatalogFac filters this list instead of querying again, so the list is empty until
        /// that load finishes.
        /// </summary>
        private List<HorSearchBrandModel> facSearchList = new List<HorSearchBrandModel>();

        /// <summary>
        /// The main view model is kept so the dialog can read GlobalFacId and GlobalAuthCode for
        /// its queries and write GlobalSeriesNum back.
        /// </summary>
        public CatalogQueryViewModel(CytaRexMainViewModel model)
        {
            EpcMainVM = model;
            NavigatorList = new ObservableCollection<EPCNavigationModel>();
            CatalogBrandPinYinList = new ObservableCollection<CatalogBrandPinYinModel>();
            CatalogFacList = new ObservableCollection<CatalogFacModel>();
            BrandSeriesList = new ObservableCollection<BrandSeriesExtend>();
            ConditionList = new ObservableCollection<EpcCatalog>();
            ModelConditionList = new ObservableCollection<EPCConditionModel>();

            // A letter tab, a maker, a series and a condition item each arrive as an event;
            // Unsubscribe removes exactly these four handlers.
            CatalogBrandPYEvent.Instance.Subscribe(LoadCatalogFac);
            var aggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            aggregator.GetEvent<CatalogFacEvent>().Subscribe(SelectFac);
            aggregator.GetEvent<BrandSeriesEvent>().Subscribe(SelectSeries);
            aggregator.GetEvent<EPCCatalogEvent>().Subscribe(SelectCatalog);
        }

        public CytaRexMainViewModel EpcMainVM { get; set; }

        /// <summary>
        /// 品牌、车系面板的容器
        /// </summary>
        public ContentControl ContentCtrl { get; set; }

        /// <summary>
        /// 车型列表控件
        /// </summary>
        public ListBox LstCondition { get; set; }

        /// <summary>
        /// 所选厂家
        /// </summary>
        public FacLableEventModel Fac { get; set; }

        /// <summary>
        /// 导航 (厂家、品牌、车系、各级条件、车型)
        /// </summary>
        public ObservableCollection<EPCNavigationModel> NavigatorList { get; set; }

        public ObservableCollection<CatalogBrandPinYinModel> CatalogBrandPinYinList { get; set; }

        public ObservableCollection<CatalogFacModel> CatalogFacList { get; set; }

        public ObservableCollection<BrandSeriesExtend> BrandSeriesList { get; set; }

        /// <summary>
        /// 下一级条件
        /// </summary>
        public ObservableCollection<EpcCatalog> ConditionList { get; set; }

        /// <summary>
        /// 符合当前条件的车型
        /// </summary>
        public ObservableCollection<EPCConditionModel> ModelConditionList { get; set; }

        /// <summary>
        /// 查询下一级条件的线程
        /// </summary>
        public Thread EpcThread { get; set; }

        /// <summary>
        /// 查询车型的线程
        /// </summary>
        public Thread ModelThread { get; set; }

        /// <summary>
        /// 车型列表是否显示
        /// </summary>
        public Visibility PageVisible
        {
            get { return pageVisible; }
            set { pageVisible = value; RaisePropertyChanged("PageVisible"); }
        }

        /// <summary>
        /// 选择厂家后显示
        /// </summary>
        public Visibility VinVisible
        {
            get { return vinVisible; }
            set { vinVisible = value; RaisePropertyChanged("VinVisible"); }
        }

        /// <summary>
        /// Detaches the handlers added in the constructor, so the dialog no longer reacts to these
        /// events.
        /// </summary>
        public void Unsubscribe()
        {
            CatalogBrandPYEvent.Instance.Unsubscribe(LoadCatalogFac);
            var aggregator = ServiceLocator.Current.GetInstance<IEventAggregator>();
            aggregator.GetEvent<CatalogFacEvent>().Unsubscribe(SelectFac);
            aggregator.GetEvent<BrandSeriesEvent>().Unsubscribe(SelectSeries);
            aggregator.GetEvent<EPCCatalogEvent>().Unsubscribe(SelectCatalog);
        }

        /// <summary>
        /// 厂家选择：全部厂家按拼音首字母分组，选中第一组
        /// </summary>
        public void LoadCatalogBrand()
        {
            // The maker list is fetched off the UI thread; every change to bound collections and
            // to facSearchList happens inside the dispatcher call.
            Task.Factory.StartNew(() =>
            {
                var data = DataLoader.GetSearchBrandModelList();
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // A null result gives an empty list, so later tab filtering simply shows no
                    // makers.
                    facSearchList = data == null ? new List<HorSearchBrandModel>() : data.OrderBy(P => P.QuickSearchChar).ToList();
                    CatalogFacList.Clear();
                    CatalogBrandPinYinList.Clear();
                    // Each tab name gives its range from first to last letter, e.g. "IJKLM" gives
                    // Code "I" and Code1 "M".
                    foreach (var group in new[] { "ABCD", "EFGH", "IJKLM", "NOPQ", "RSTU", "VWXYZ" })
                    {
                        CatalogBrandPinYinList.Add(new CatalogBrandPinYinModel { Name = group, Code = group.Substring(0, 1), Code1 = group.Substring(group.Length - 1) });
                    }
                    // The first tab starts checked. CatalogFacList, cleared above, is filled only
                    // when LoadCatalogFac receives a tab.
                    CatalogBrandPinYinList[0].IsChecked = true;
                }));
            });
        }

        /// <summary>
        /// 首字母在Code与Code1之间的厂家
        /// </summary>
        private void LoadCatalogFac(CatalogBrandPinYinModel model)
        {
            CatalogFacList.Clear();
            // Inclusive range on QuickSearchChar: with Code "E" and Code1 "H", the values "E" to
            // "H" pass and "I" is dropped. A null QuickSearchChar sorts before any letter, so it
            // is excluded.
            foreach (var item in facSearchList.Where(P => string.Compare(P.QuickSearchChar, model.Code) >= 0 && !(string.Compare(P.QuickSearchChar, model.Code1) > 0)))
            {
                CatalogFacList.Add(new CatalogFacModel { Code = item.brand_number, Name = item.bra_brand_cn, LogoPath = item.PicturePath, FacNum = item.fac_number });
            }
        }

        /// <summary>
        /// 选择厂家：导航从厂家开始，显示品牌车系
        /// </summary>
        private void SelectFac(FacLableEventModel model)
        {
            // Fac is kept for the main view model's OpenCatalog, which reads its logo, name,
            // number and brand after the dialog closes.
            Fac = model;
            // The maker filter code cuts the navigator from any earlier maker onwards, so a new
            // maker always starts a fresh path. Filter codes are enum values made into strings
            // with GetHashCode, the form every FilterCode lookup in this class uses.
            SetNavigator(TypeEnum.ManuType.GetHashCode().ToString(), new EPCNavigationModel { FilterCode = TypeEnum.ManuType.GetHashCode().ToString(), Code = model.FacNum, Name = model.FacName });
            // A new series panel replaces the previous one, dropping any earlier brand and series
            // selection.
            ContentCtrl.Content = new CatalogSeriesUserControl();
            VinVisible = Visibility.Visible;
            // Models from the previous maker are cleared here because GetEPCByCondidtion does not
            // run until a series is chosen.
            ModelConditionList.Clear();
            PageVisible = Visibility.Collapsed;
            GetCatalogList();
        }

        /// <summary>
        /// 选择车系：导航从品牌起换成所选品牌、车系
        /// </summary>
        private void SelectSeries(SeriesExtend model)
        {
            // Brand and series are replaced together, so anything chosen below the old brand,
            // condition levels included, is dropped.
            SetNavigator(TypeEnum.BrandType.GetHashCode().ToString(),
                new EPCNavigationModel { FilterCode = TypeEnum.BrandType.GetHashCode().ToString(), Code = model.BrandNum, Name = model.BrandName },
                new EPCNavigationModel { FilterCode = TypeEnum.SeriesType.GetHashCode().ToString(), Code = model.GrpId, Name = model.GrpName });
            GetEPCByCondidtion(2);
        }

        /// <summary>
        /// 选择一级条件：导航从该级起换成所选项
        /// </summary>
        private void SelectCatalog(EPCNavEventModel model)
        {
            // The chosen item's own filter code decides where the navigator is cut, so choosing a
            // level again removes every level after it.
            SetNavigator(model.EPCNavModel.FilterCode, model.EPCNavModel);
            GetEPCByCondidtion(model.TopFlg);
        }

        /// <summary>
        /// 去掉从filterCode起的导航，加上items；只有最后一项不显示箭头
        /// </summary>
        private void SetNavigator(string filterCode, params EPCNavigationModel[] items)
        {
            // Finds the existing entry for this level; when there is none, nothing is removed and
            // the items are only appended.
            var current = NavigatorList.FirstOrDefault(P => P.FilterCode == filterCode);
            // Removes entries from the end until the found entry itself is gone. Example: for the
            // navigator maker, brand, series, X and the brand filterCode, this removes X, series
            // and brand, then appends the new items.
            while (current != null && NavigatorList.Contains(current))
            {
                NavigatorList.RemoveAt(NavigatorList.Count - 1);
            }
            foreach (var item in items)
            {
                NavigatorList.Add(item);
            }
            // Arrows are recomputed for every entry because the previous last entry may now have
            // followers.
            foreach (var item in NavigatorList)
            {
                item.ArrowVisible = item == NavigatorList.Last() ? Visibility.Collapsed : Visibility.Visible;
            }
        }

        /// <summary>
        /// 所选厂家的导航顺序和品牌车系 (重新加载后车系都未选中)
        /// </summary>
        public void GetCatalogList()
        {
            // Without a maker in the navigator there is nothing to load.
            var manu = NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.ManuType.GetHashCode().ToString());
            if (manu == null)
            {
                return;
            }
            // GlobalFacId is read on the calling thread and captured for the background work.
            string facId = EpcMainVM.GlobalFacId;
            Task.Factory.StartNew(() =>
            {
                // This replaces the shared EpcBase.SequenceList, the level order that
                // GetEPCByCondidtion walks; OpenCatalog puts the earlier list back when the dialog
                // is cancelled.
                EpcBase.SequenceList = new EPCXmlHelper().GetSequenceData(facId, manu.Code);
                // A null result counts as no series and leaves BrandSeriesList empty.
                var list = DataLoader.GetHorBrandSeriesList(facId, manu.Code) ?? new HorBrandSeriesModel[0];
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    BrandSeriesList.Clear();
                    // Rows are grouped by brand_number. Each group becomes one brand named from
                    // its first row, with every row of the group as one of its series.
                    foreach (var brand in list.GroupBy(P => P.brand_number))
                    {
                        var item = new BrandSeriesExtend { Code = brand.Key, Name = brand.First().brand_name };
                        foreach (var series in brand)
                        {
                            item.SeriesList.Add(new SeriesExtend { BrandNum = series.brand_number, BrandName = series.brand_name, GrpId = series.grpid, GrpName = series.group_cn, ManufacturerId = series.fac_number });
                        }
                        BrandSeriesList.Add(item);
                    }
                }));
            });
        }

        /// <summary>
        /// 导航改变后 (topFlg同EPCNavEventModel.TopFlg) 查询下一级条件和符合的车型；选择车系之前不查询
        /// </summary>
        public void GetEPCByCondidtion(int topFlg)
        {
            // The old next-level condition is cleared at once, even when the method returns early
            // below.
            ConditionList.Clear();
            // The navigator is snapshotted, so both background queries see the selection as it was
            // at this call.
            var nav = NavigatorList.ToList();
            // Returns the Code of the first navigator entry at the given level, or null when that
            // level is not chosen.
            Func<TypeEnum, string> code = type => nav.Where(P => P.FilterCode == type.GetHashCode().ToString()).Select(P => P.Code).FirstOrDefault();
            // No series chosen means no query; ConditionList stays cleared and the model list is
            // left as it is.
            if (string.IsNullOrWhiteSpace(code(TypeEnum.SeriesType)))
            {
                return;
            }
            // Maker, brand, series and the model level are sent in their own fields; every other
            // navigator entry goes into pModelCondition.
            var fixedCodes = new[] { TypeEnum.ManuType, TypeEnum.BrandType, TypeEnum.SeriesType, TypeEnum.CarattrType }.Select(P => P.GetHashCode().ToString());
            // pModelCondition joins the other levels as filterCode:code pairs. For example,
            // entries X with code 1 and Y with code 2 give "X:1,Y:2"; with no such entries the
            // string is empty.
            Func<string, HorCustomeFilterCodition> condition = filterCode => new HorCustomeFilterCodition
            {
                pfiltercode = filterCode,
                pfac_number = code(TypeEnum.ManuType),
                pbrand_number = code(TypeEnum.BrandType),
                pseries_number = code(TypeEnum.SeriesType),
                pModelCondition = string.Join(",", nav.Where(P => !fixedCodes.Contains(P.FilterCode)).Select(P => P.FilterCode + ":" + P.Code)),
                pauthorcode = EpcMainVM.GlobalAuthCode
            };

            // The next level is the lowest-Seq entry of EpcBase.SequenceList whose code is not yet
            // in the navigator. When every level is chosen this is null and only models are
            // queried.
            var next = EpcBase.SequenceList.OrderBy(P => P.Seq).FirstOrDefault(P => nav.All(n => n.FilterCode != P.Code));
            if (next != null)
            {
                var nextCondition = condition(next.Code);
                // A new level query replaces any still-running one, so results come from the
                // latest selection.
                EpcThread = StartThread(EpcThread, () =>
                {
                    var catalog = new EpcCatalog { FilterCode = next.Code, EPCTitle = next.Name };
                    // Each returned row becomes an item tagged with this level's filter code.
                    DataLoader.GetCustomeModel(nextCondition).ForEach(P => catalog.EPCCustomerList.Add(new EPCCustomerModel { Code = P.CusCode, Name = P.CusName, FilterCode = next.Code, Series_Numbers = P.Series_Numbers }));
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() => ConditionList.Add(catalog)));
                });
            }

            // Models are queried with the model level's filter code and the same navigator values.
            var modelCondition = condition(TypeEnum.CarattrType.GetHashCode().ToString());
            ModelThread = StartThread(ModelThread, () =>
            {
                var list = DataLoader.GetCustomeModel(modelCondition);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // Rows are numbered from 1, and each odd index, that is every second row, is
                    // flagged for the alternate background.
                    ModelConditionList.Clear();
                    for (int i = 0; i < list.Count; i++)
                    {
                        ModelConditionList.Add(new EPCConditionModel { NO = i + 1, ModelId = list[i].CusCode, ModelDes = list[i].CusName, Series_Numbers = list[i].Series_Numbers, BgColor = i % 2 == 1 });
                    }
                    // The model list is shown only when at least one model matched.
                    PageVisible = ModelConditionList.Count > 0 ? Visibility.Visible : Visibility.Collapsed;
                }));
            });
        }

        /// <summary>
        /// 新查询取代仍在进行的旧查询
        /// </summary>
        private static Thread StartThread(Thread old, ThreadStart job)
        {
            // A still-running older query is aborted before its replacement starts.
            if (old != null && old.IsAlive)
            {
                old.Abort();
            }
            // Background threads do not keep the process alive when the application exits.
            var thread = new Thread(job) { IsBackground = true };
            thread.Start();
            return thread;
        }

        /// <summary>
        /// 车系号 (逗号分隔) 只有一个时直接使用，多个时选择年款；未取得时主界面车系号为空
        /// </summary>
        public void GetSeriesNO(string seriesNumbers)
        {
            // Cleared first, so every early return below leaves the main view with no series
            // number.
            EpcMainVM.GlobalSeriesNum = string.Empty;
            if (string.IsNullOrWhiteSpace(seriesNumbers))
            {
                return;
            }
            // Split yields at least one entry, so a single number such as "101" is used directly.
            var numbers = seriesNumbers.Split(',');
            if (numbers.Length < 2)
            {
                EpcMainVM.GlobalSeriesNum = numbers[0];
                return;
            }
            var manu = NavigatorList.FirstOrDefault(P => P.FilterCode == TypeEnum.ManuType.GetHashCode().ToString());
            // Each number is wrapped in pipes for the lookup, e.g. "101,102" is sent as
            // "|101|,|102|". The maker comes from the navigator, or is empty without one. This
            // call runs on the calling thread.
            var list = DataLoader.GetCatalog(EpcMainVM.GlobalFacId, manu == null ? string.Empty : manu.Code, string.Join(",", numbers.Select(P => "|" + P + "|")));
            // With no matching catalogue rows, GlobalSeriesNum stays empty and no picker opens.
            if (list.Count == 0)
            {
                return;
            }
            var viewModel = new ChoiceCatalogViewModel();
            // Each row shows its series alias and a begin-end year range built from the model's
            // begin and end years.
            list.ForEach(P => viewModel.ChoiceCatalogList.Add(new ChoiceCatalogModel { Series_Number = P.series_number, Series_Name = P.series_aliase, YearName = string.Format("{0}-{1}", P.model_beginyear, P.model_endyear) }));
            PopWindow.Instance.Open(new ChoiceCatalogCodeUseControl(viewModel), "选择年款", new Size(400, 230), () =>
            {
                // On confirm, IsExcuteEnter records whether a year was picked. With none, a
                // warning is shown and the series number stays empty. The last action passed to
                // Open does nothing.
                PopWindow.Instance.IsExcuteEnter = viewModel.SelChoiceCatalog != null;
                if (viewModel.SelChoiceCatalog != null)
                {
                    EpcMainVM.GlobalSeriesNum = viewModel.SelChoiceCatalog.Series_Number;
                }
                else
                {
                    TopMessage.Warn("请选择年款");
                }
            }, () => { });
        }
    }
}
