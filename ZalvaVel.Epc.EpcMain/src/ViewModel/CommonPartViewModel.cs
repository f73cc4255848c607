/*
 * Drives the common-parts page as a chain of selections. LoadSysList fills the systems, setting
 * SelSys loads that system's part groups, and setting SelSubClass queries the parts for the
 * current VIN and query condition. Setting SelPartModel loads only the detail tab that TabCtrl
 * currently shows. Each query runs in Task.Factory.StartNew and reaches the bound lists through
 * EpcBase.Fill. For the five brand-filterable tabs, the full result is kept in a cache field.
 * Brand-filter events rebuild the visible list from that cache using the checked brands, so
 * filtering never queries again. EpcMainVM and TabCtrl must be set before any selection.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.SelviRio.WCFProxy.Models;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 通用件: 系统 -> 部件组 -> 按VIN的配件, 选中配件的车型、替换件与价格
    /// </summary>
    public class CommonPartViewModel : NotificationObject
    {
        private Visibility epcPriceVisible = Visibility.Visible;
        private DALDARAUnionPartModel selSys;
        private DefaultPartModel selSubClass;
        private DALDARAPartDetailsExtendModel selPartModel;
        /// <summary>
        /// Each cache holds the last unfiltered result of its tab. It is replaced on every query
        /// for that tab and read by the matching brand filter.
        /// </summary>
        private List<DALDARASpecExtendModel> specCache = new List<DALDARASpecExtendModel>();
        private List<DALDARAOriReplaceExtendModel> oriReplaceCache = new List<DALDARAOriReplaceExtendModel>();
        private List<DALDARAOriPriceExtendModel> oriPriceCache = new List<DALDARAOriPriceExtendModel>();
        private List<DALDARABrandReplaceExtendModel> brandReplaceCache = new List<DALDARABrandReplaceExtendModel>();
        private List<DALDARABrandPriceExtendModel> brandPriceCache = new List<DALDARABrandPriceExtendModel>();

        public CommonPartViewModel()
        {
            SysList = new ObservableCollection<DALDARAUnionPartModel>();
            CommonSubClassList = new ObservableCollection<DefaultPartModel>();
            PartList = new ObservableCollection<DALDARAPartDetailsExtendModel>();
            SpecList = new ObservableCollection<DALDARASpecExtendModel>();
            OriReplaceList = new ObservableCollection<DALDARAOriReplaceExtendModel>();
            OriPriceList = new ObservableCollection<DALDARAOriPriceExtendModel>();
            BrandReplaceList = new ObservableCollection<DALDARABrandReplaceExtendModel>();
            BrandPriceList = new ObservableCollection<DALDARABrandPriceExtendModel>();
            PartKitList = new ObservableCollection<DALDARAPartKitExtendModel>();
            SpecBrandList = new ObservableCollection<SpecBrandModel>();
            OriReplaceBrandList = new ObservableCollection<OriReplaceBrandModel>();
            OriPriceBrandList = new ObservableCollection<OriPriceBrandModel>();
            BrandReplaceBrandList = new ObservableCollection<BrandReplaceBrandModel>();
            BrandPriceBrandList = new ObservableCollection<BrandPriceBrandModel>();
            // 品牌过滤
            DALDARASpecBrandFilterEvent.Instance.Subscribe(GetSpecBrandFilter);
            DALDARAOriReplaceBrandFilterEvent.Instance.Subscribe(GetOriReplaceBrandFilter);
            DALDARAOriPriceBrandFilterEvent.Instance.Subscribe(GetOriPriceBrandFilter);
            DALDARABrandReplaceBrandFilterEvent.Instance.Subscribe(GetBrandReplaceBrandFilter);
            DALDARABrandPriceBrandFilterEvent.Instance.Subscribe(GetBrandPriceBrandFilter);
        }

        public EpcMainViewModel EpcMainVM { get; set; }
        public TabControl TabCtrl { get; set; }
        public ScrollViewer Sviewer { get; set; }
        public ListBox LstSub { get; set; }

        public Visibility EpcPriceVisible
        {
            get { return epcPriceVisible; }
            set { epcPriceVisible = value; RaisePropertyChanged("EpcPriceVisible"); }
        }

        /// <summary>
        /// 通用件系统
        /// </summary>
        public ObservableCollection<DALDARAUnionPartModel> SysList { get; set; }

        /// <summary>
        /// 部件组
        /// </summary>
        public ObservableCollection<DefaultPartModel> CommonSubClassList { get; set; }

        /// <summary>
        /// 部件组的配件(按VIN)
        /// </summary>
        public ObservableCollection<DALDARAPartDetailsExtendModel> PartList { get; set; }

        public ObservableCollection<DALDARASpecExtendModel> SpecList { get; set; }
        public ObservableCollection<DALDARAOriReplaceExtendModel> OriReplaceList { get; set; }
        public ObservableCollection<DALDARAOriPriceExtendModel> OriPriceList { get; set; }
        public ObservableCollection<DALDARABrandReplaceExtendModel> BrandReplaceList { get; set; }
        public ObservableCollection<DALDARABrandPriceExtendModel> BrandPriceList { get; set; }
        public ObservableCollection<DALDARAPartKitExtendModel> PartKitList { get; set; }

        /// <summary>
        /// 各列表的品牌过滤项
        /// </summary>
        public ObservableCollection<SpecBrandModel> SpecBrandList { get; set; }
        public ObservableCollection<OriReplaceBrandModel> OriReplaceBrandList { get; set; }
        public ObservableCollection<OriPriceBrandModel> OriPriceBrandList { get; set; }
        public ObservableCollection<BrandReplaceBrandModel> BrandReplaceBrandList { get; set; }
        public ObservableCollection<BrandPriceBrandModel> BrandPriceBrandList { get; set; }

        public DALDARAUnionPartModel SelSys
        {
            get { return selSys; }
            set
            {
                selSys = value;
                RaisePropertyChanged("SelSys");
                // Setting null leaves the current part groups in place.
                if (value != null)
                {
                    // A null service result becomes an empty array, which clears the list. Each
                    // group is tagged with the system's sysid so that SelSubClass can send it as
                    // sys_id. The projection is lazy, so it runs inside Fill on the UI thread.
                    Task.Factory.StartNew(() => EpcBase.Fill(CommonSubClassList, (DataLoader.GetPartGroupList(value.sysid, "") ?? new HorPartGroupExtend[0])
                        .Select(P => new DefaultPartModel { MainClsId = value.sysid, SysSubId = P.subsys_id, PartGpId = P.partgroup_id, PartGpName = P.partgroup_name })));
                }
            }
        }

        /// <summary>
        /// 选中部件组: 查询当前VIN的配件
        /// </summary>
        public DefaultPartModel SelSubClass
        {
            get { return selSubClass; }
            set
            {
                selSubClass = value;
                RaisePropertyChanged("SelSubClass");
                if (value == null)
                {
                    return;
                }
                // The manufacturer and query condition are read before the task starts, so the
                // query reflects the state at the moment of selection.
                var manufacturer = EpcMainVM.SelectedManufacturer;
                var condition = new BaseInfoForVinCondition
                {
                    vincode = EpcMainVM.GlobalConVinCode,
                    fac_number = manufacturer.FacId,
                    series_number = EpcMainVM.QueryCondition.Series,
                    models = EpcMainVM.QueryCondition.ModelId,
                    modelyear = EpcMainVM.QueryCondition.Years,
                    partgroupID = value.PartGpId,
                    sys_id = value.MainClsId.ToString(),
                    subsys_id = value.SysSubId
                };
                Task.Factory.StartNew(() =>
                {
                    var list = DataLoader.GetDALDARABaseInfoForVinList(manufacturer.ManuId, condition);
                    var parts = EpcBase.ConvertList<DALDARAPartDetailsExtendModel>(list);
                    // ConvertList keeps order and count, so index i matches the service row.
                    // fac_type and brand_number are copied by hand because their names differ from
                    // facType and brandNum, and AddCytaRexPartList later needs them. A null result
                    // gives an empty list, and the loop is skipped.
                    for (int i = 0; i < parts.Count; i++)
                    {
                        parts[i].facType = list[i].fac_type;
                        parts[i].brandNum = list[i].brand_number;
                    }
                    EpcBase.Fill(PartList, parts);
                });
            }
        }

        /// <summary>
        /// 选中配件: 查询当前页的车型/替换件/价格
        /// </summary>
        public DALDARAPartDetailsExtendModel SelPartModel
        {
            get { return selPartModel; }
            set
            {
                selPartModel = value;
                RaisePropertyChanged("SelPartModel");
                if (value != null)
                {
                    // Only the tab that is selected at this moment is loaded.
                    AddCytaRexPartList(value);
                }
            }
        }

        /// <summary>
        /// 通用件系统(每次进入通用件页时重新查询)
        /// </summary>
        public void LoadSysList()
        {
            var manufacturer = EpcMainVM.SelectedManufacturer;
            if (manufacturer != null)
            {
                // Without a selected manufacturer nothing is queried and SysList keeps its old
                // contents.
                Task.Factory.StartNew(() => EpcBase.Fill(SysList, DataLoader.GetDALDARAUnionPartModelList(manufacturer.ManuId)));
            }
        }

        /// <summary>
        /// 配件的适用车型(页0)、原厂替换件(页1)、原厂价格(页2)、品牌替换件(页3)、品牌价格(页4)、关联件(页5)
        /// </summary>
        public void AddCytaRexPartList(DALDARAPartDetailsExtendModel model)
        {
            // The tab index is read on the calling thread before the task starts, because WPF
            // controls can only be accessed from the thread that owns them.
            int tab = TabCtrl.SelectedIndex;
            Task.Factory.StartNew(() =>
            {
                // An index outside 0–5, such as -1 when no tab is selected, matches no case and
                // loads nothing.
                switch (tab)
                {
                    case 0:
                        // Refreshing a tab replaces its cache, shows all rows and rebuilds its
                        // brand list with every item unchecked, so earlier brand choices are lost.
                        // Cases 1–4 follow the same pattern.
                        specCache = EpcBase.ConvertList<DALDARASpecExtendModel>(DataLoader.GetOriCarExtendModelList(model.fac_number, model.part_number, model.facType, model.brandNum));
                        EpcBase.Fill(SpecList, specCache);
                        EpcBase.Fill(SpecBrandList, Brands(specCache, P => P.label_number, P => P.label_cn, (code, name) => new SpecBrandModel { Code = code, Name = name }));
                        break;
                    case 1:
                        oriReplaceCache = EpcBase.ConvertList<DALDARAOriReplaceExtendModel>(DataLoader.GetOriRepPartList(model.fac_number, model.part_number, model.facType, model.brandNum));
                        EpcBase.Fill(OriReplaceList, oriReplaceCache);
                        EpcBase.Fill(OriReplaceBrandList, Brands(oriReplaceCache, P => P.label_number, P => P.label_cn, (code, name) => new OriReplaceBrandModel { Code = code, Name = name }));
                        break;
                    case 2:
                        oriPriceCache = EpcBase.ConvertList<DALDARAOriPriceExtendModel>(DataLoader.GetOri4SPriceList(model.fac_number, model.part_number, model.facType, model.brandNum));
                        EpcBase.Fill(OriPriceList, oriPriceCache);
                        EpcBase.Fill(OriPriceBrandList, Brands(oriPriceCache, P => P.label_number, P => P.label_cn, (code, name) => new OriPriceBrandModel { Code = code, Name = name }));
                        break;
                    case 3:
                        brandReplaceCache = EpcBase.ConvertList<DALDARABrandReplaceExtendModel>(DataLoader.GetBrandRepPartList(model.fac_number, model.part_number, model.facType, model.brandNum));
                        EpcBase.Fill(BrandReplaceList, brandReplaceCache);
                        EpcBase.Fill(BrandReplaceBrandList, Brands(brandReplaceCache, P => P.label_number, P => P.label_cn, (code, name) => new BrandReplaceBrandModel { Code = code, Name = name }));
                        break;
                    case 4:
                        brandPriceCache = EpcBase.ConvertList<DALDARABrandPriceExtendModel>(DataLoader.GetBrand4SPriceList(model.fac_number, model.part_number, model.facType, model.brandNum));
                        EpcBase.Fill(BrandPriceList, brandPriceCache);
                        EpcBase.Fill(BrandPriceBrandList, Brands(brandPriceCache, P => P.label_number, P => P.label_cn, (code, name) => new BrandPriceBrandModel { Code = code, Name = name }));
                        break;
                    case 5:
                        // The part-kit tab has no cache or brand filter; it is filled directly.
                        EpcBase.Fill(PartKitList, EpcBase.ConvertList<DALDARAPartKitExtendModel>(DataLoader.GetPartKitList(model.fac_number, model.part_number, model.facType, model.brandNum)));
                        break;
                }
            });
        }

        #region 品牌过滤

        public void GetSpecBrandFilter(string code)
        {
            // With no brand checked, the list becomes empty.
            Filter(SpecList, specCache, SpecBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        public void GetOriReplaceBrandFilter(string code)
        {
            Filter(OriReplaceList, oriReplaceCache, OriReplaceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        public void GetOriPriceBrandFilter(string code)
        {
            Filter(OriPriceList, oriPriceCache, OriPriceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        public void GetBrandReplaceBrandFilter(string code)
        {
            Filter(BrandReplaceList, brandReplaceCache, BrandReplaceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        public void GetBrandPriceBrandFilter(string code)
        {
            Filter(BrandPriceList, brandPriceCache, BrandPriceBrandList.Where(P => P.IsChecked).Select(P => P.Code), P => P.label_number, (P, no) => P.No = no);
        }

        /// <summary>
        /// 品牌过滤项: 各行不为空的品牌(label_number)各一项, 名称取该品牌第一行的label_cn, 未勾选
        /// </summary>
        private static List<TBrand> Brands<T, TBrand>(List<T> rows, Func<T, string> code, Func<T, string> name, Func<string, string, TBrand> brand)
        {
            // Rows with a blank brand code are skipped. Groups keep their first-appearance order,
            // and each takes its name from its first row. For example, labels A, B, A with names
            // x, y, z give A/x and B/y.
            return rows.Where(P => !string.IsNullOrWhiteSpace(code(P))).GroupBy(code).Select(g => brand(g.Key, name(g.First()))).ToList();
        }

        /// <summary>
        /// 只显示勾选品牌的行, 序号从1重排
        /// </summary>
        private static void Filter<T>(ObservableCollection<T> details, List<T> cache, IEnumerable<string> codes, Func<T, string> label, Action<T, int> setNo)
        {
            // The checked codes are materialized once, so the brand collection is not
            // re-enumerated for every cached row.
            var checkedCodes = codes.ToList();
            var rows = cache.Where(P => checkedCodes.Contains(label(P))).ToList();
            for (int i = 0; i < rows.Count; i++)
            {
                // Renumbering writes No on the cached objects themselves; each later filter
                // renumbers them again. For example, cached labels A, B, A with only A checked
                // show rows 1 and 3 as No 1 and 2.
                setNo(rows[i], i + 1);
            }
            EpcBase.Fill(details, rows);
        }

        #endregion
    }
}
