/*
 * Runs the condition query page. The user picks vehicle conditions level by level in
 * ConditionList, which GetALLCondition fills and ResetCondition trims, and then types a part name.
 * GetConditionList sends the chosen brand, series, year and model condition from
 * EpcMainVM.NavigatorforConditionList, together with the name, and fills ConditionQueryPartList.
 * Selecting a part calls AddToReplaceList, which loads only the detail list for the tab currently
 * selected. Service calls run on background tasks, and collection changes go through the UI
 * dispatcher, either directly or via EpcBase.Fill. A mask covers the page during the part query
 * and is closed even if the call throws.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.EpcMain.Common;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Model.DaldaraModel;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.SelviRio.WCFProxy.Models;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 条件查询: 按车辆条件及配件名称查询, 选中配件的替换件与价格
    /// </summary>
    public class ConditionQueryViewModel : NotificationObject
    {
        private Visibility epcPriceVisible = Visibility.Visible;
        private string funcText;
        private string replaceTitle;
        private string condResult;

        public ConditionQueryViewModel()
        {
            ConditionList = new ObservableCollection<EPCCondition>();
            ConditionQueryPartList = new ObservableCollection<ConditionQueryPartModel>();
            PartDescList = new ObservableCollection<DALDARAPartDescModel>();
            ReplaceList = new ObservableCollection<DALDARAReplacePartSvModel>();
            PriceFor4SList = new ObservableCollection<DALDARAPriceFor4SSvModel>();
            BrandPriceList = new ObservableCollection<DALDARABrandPriceSvModel>();
            PartKitList = new ObservableCollection<DALDARAPartKitExtendModel>();
            SearchCmd = new DelegateCommand(Shearch);
        }

        public ICommand SearchCmd { get; set; }

        public EpcMainViewModel EpcMainVM { get; set; }

        public TabControl TabCtrl { get; set; }

        /// <summary>
        /// 已选条件弹出框
        /// </summary>
        public Popup CondPop { get; set; }

        /// <summary>
        /// 选中的配件
        /// </summary>
        public ConditionQueryPartModel Cqpm { get; set; }

        public Visibility EpcPriceVisible
        {
            get { return epcPriceVisible; }
            set { epcPriceVisible = value; RaisePropertyChanged("EpcPriceVisible"); }
        }

        /// <summary>
        /// 配件名称
        /// </summary>
        public string FuncText
        {
            get { return funcText; }
            set { funcText = value; RaisePropertyChanged("FuncText"); }
        }

        /// <summary>
        /// 替换件/价格所属配件
        /// </summary>
        public string ReplaceTitle
        {
            get { return replaceTitle; }
            set { replaceTitle = value; RaisePropertyChanged("ReplaceTitle"); }
        }

        /// <summary>
        /// 各级车辆条件
        /// </summary>
        public ObservableCollection<EPCCondition> ConditionList { get; set; }

        public ObservableCollection<ConditionQueryPartModel> ConditionQueryPartList { get; set; }

        /// <summary>
        /// 配件说明
        /// </summary>
        public ObservableCollection<DALDARAPartDescModel> PartDescList { get; set; }

        public ObservableCollection<DALDARAReplacePartSvModel> ReplaceList { get; set; }
        public ObservableCollection<DALDARAPriceFor4SSvModel> PriceFor4SList { get; set; }
        public ObservableCollection<DALDARABrandPriceSvModel> BrandPriceList { get; set; }
        public ObservableCollection<DALDARAPartKitExtendModel> PartKitList { get; set; }

        /// <summary>
        /// 查询
        /// </summary>
        public void Shearch()
        {
            if (string.IsNullOrWhiteSpace(FuncText))
            {
                // The blank check is repeated silently in GetConditionList, so only this entry
                // point warns the user.
                TopMessage.Warn("请输入配件名称");
                return;
            }
            // 30 is the row limit passed to the service as pcount.
            GetConditionList(30);
        }

        /// <summary>
        /// 已选条件
        /// </summary>
        public string CondResult
        {
            get { return condResult; }
            set { condResult = value; RaisePropertyChanged("CondResult"); }
        }

        /// <summary>
        /// 已选条件弹出框的内容
        /// </summary>
        public void ShowCondQueryResult()
        {
            // Names are joined in navigator order. For example, selections A and B give "A > B",
            // and an empty navigator shows the no-selection text.
            CondResult = EpcMainVM.NavigatorforConditionList.Count == 0 ? "未选择条件" : string.Join(" > ", EpcMainVM.NavigatorforConditionList.Select(P => P.Name));
        }

        /// <summary>
        /// 一级车辆条件的可选项
        /// </summary>
        public void GetALLCondition(CustomeFilterCodition condition)
        {
            var manufacturer = EpcMainVM.SelectedManufacturer;
            Task.Factory.StartNew(() =>
            {
                var list = DataLoader.GetCustomeModel(manufacturer.ManuId, condition, manufacturer.AuthCode);
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    // A level already present for this filter code keeps its position, and only
                    // its options are replaced. A new level is appended at the end, with its title
                    // looked up in SequenceList (null if not found).
                    var level = ConditionList.FirstOrDefault(P => P.FilterCode == condition.pfiltercode);
                    if (level == null)
                    {
                        var sequence = EpcBase.SequenceList.FirstOrDefault(P => P.Code == condition.pfiltercode);
                        level = new EPCCondition { FilterCode = condition.pfiltercode, EPCTitle = sequence == null ? null : sequence.Name };
                        ConditionList.Add(level);
                    }
                    level.EPCCustomerList.Clear();
                    list.ForEach(P => level.EPCCustomerList.Add(new EPCCustomerModel { Code = P.CusCode, Name = P.CusName, FilterCode = condition.pfiltercode, Series_Numbers = P.Series_Numbers }));
                }));
            });
        }

        /// <summary>
        /// 改变某级条件后, 去掉其下一级之后的条件
        /// </summary>
        public void ResetCondition(string filterCode)
        {
            // An unknown code gives IndexOf(null) = -1, so nothing is removed.
            int index = ConditionList.IndexOf(ConditionList.FirstOrDefault(P => P.FilterCode == filterCode));
            // Keeps the changed level and the one directly after it. For example, with five levels
            // and the change at index 1, levels 0–2 remain. The kept next level is refilled in
            // place by a later GetALLCondition for its code.
            while (index >= 0 && ConditionList.Count > index + 2)
            {
                ConditionList.RemoveAt(ConditionList.Count - 1);
            }
        }

        /// <summary>
        /// 按已选条件和配件名称查询(最多count条)
        /// </summary>
        public void GetConditionList(int count)
        {
            var manufacturer = EpcMainVM.SelectedManufacturer;
            if (string.IsNullOrWhiteSpace(FuncText) || manufacturer == null)
            {
                return;
            }
            var navList = EpcMainVM.NavigatorforConditionList;
            // Returns the Code of the first navigator entry whose FilterCode is the enum's numeric
            // value as a string, or null when that level is unchosen.
            Func<TypeEnum, string> code = type => navList.Where(P => P.FilterCode == type.GetHashCode().ToString()).Select(P => P.Code).FirstOrDefault();
            var condition = new CondCondition
            {
                pbrand = code(TypeEnum.BrandType),
                pseries = code(TypeEnum.SeriesType),
                pmyear = code(TypeEnum.YearType),
                pnum = FuncText,
                pcount = count,
                pModelCondition = EpcMainVM.GetModelUnionCondition(navList)
            };
            // The mask is opened before the task starts and closed in finally. A failing service
            // call therefore still removes the mask, but its exception is not caught here.
            MaskVisible.OpenMask(MaskCmdType.NormalQuery);
            Task.Factory.StartNew(() =>
            {
                try
                {
                    // A null result becomes an empty array, so the list is cleared and the
                    // no-result warning is shown.
                    var list = DataLoader.GetCondVinList(manufacturer.ManuId, condition, manufacturer.AuthCode, manufacturer.FacId, "1") ?? new DALDARAImageGroupModel[0];
                    // Invoke waits for the UI update, so the mask closes only after the list is
                    // filled.
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        ConditionQueryPartList.Clear();
                        foreach (var t in list)
                        {
                            // No counts from 1 in result order. CatalogCode and SeriesNo both come
                            // from series_number.
                            ConditionQueryPartList.Add(new ConditionQueryPartModel
                            {
                                No = ConditionQueryPartList.Count + 1,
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
                                SubGpCode = t.sub_number,
                                Remark = t.image_description,
                                PageNumber = t.page_number,
                                ImageSize = t.image_size,
                                ImageName = t.image_name,
                                part_description = t.part_description,
                                PartDetailId = t.detailid
                            });
                        }
                        if (ConditionQueryPartList.Count == 0)
                        {
                            TopMessage.Warn("未查询到结果");
                        }
                    }));
                }
                finally
                {
                    MaskVisible.CloseMask();
                }
            });
        }

        /// <summary>
        /// 选中配件的替换件(页1)、4S价格(页2)、品牌价格(页3)、关联件(页4), 只查询当前页
        /// </summary>
        public void AddToReplaceList(string partCode, string manuId, string nameCn)
        {
            // The tab index is read on the calling thread before the task starts, because the
            // TabControl belongs to the UI thread.
            int tab = TabCtrl.SelectedIndex;
            // The part's own manufacturer is found by FacId; if none matches, the selected
            // manufacturer is used.
            var manufacturer = EpcMainVM.ManufacturerList.FirstOrDefault(P => P.FacId == manuId) ?? EpcMainVM.SelectedManufacturer;
            // Tab 0, no selected tab, a blank part code or no manufacturer all return before any
            // query.
            if (tab < 1 || string.IsNullOrWhiteSpace(partCode) || manufacturer == null)
            {
                return;
            }
            // The title is set before querying, so it shows even while the list loads or if the
            // list comes back empty.
            ReplaceTitle = string.Format("{0} {1}", partCode, nameCn);
            var condition = new HorPartNumCondition { pnumber = partCode };
            Task.Factory.StartNew(() =>
            {
                switch (tab)
                {
                    case 1:
                        // Service rows are shown as returned, and a null result empties the list.
                        EpcBase.Fill(ReplaceList, DataLoader.GetReplaceList(manufacturer.ManuId, condition, manufacturer.FacId));
                        break;
                    case 2:
                        EpcBase.Fill(PriceFor4SList, DataLoader.Get4SPriceList(manufacturer.ManuId, condition, manufacturer.FacId));
                        break;
                    case 3:
                        EpcBase.Fill(BrandPriceList, DataLoader.GetBrandPriceList(manufacturer.ManuId, condition));
                        break;
                    case 4:
                        // Only this tab goes through ConvertList, which gives its rows No numbers
                        // starting at 1.
                        EpcBase.Fill(PartKitList, EpcBase.ConvertList<DALDARAPartKitExtendModel>(DataLoader.GetPartKitList(manufacturer.FacId, partCode, "3", "")));
                        break;
                }
            });
        }
    }
}
