using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.EpcMain.Common;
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

        public DALDARAUnionPartModel SelSys
        {
            get { return selSys; }
            set
            {
                selSys = value;
                RaisePropertyChanged("SelSys");
                if (value != null)
                {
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
                Task.Factory.StartNew(() => EpcBase.Fill(SysList, DataLoader.GetDALDARAUnionPartModelList(manufacturer.ManuId)));
            }
        }

        /// <summary>
        /// 配件的适用车型(页0)、原厂替换件(页1)、原厂价格(页2)、品牌替换件(页3)、品牌价格(页4)、关联件(页5)
        /// </summary>
        public void AddCytaRexPartList(DALDARAPartDetailsExtendModel model)
        {
            int tab = TabCtrl.SelectedIndex;
            Task.Factory.StartNew(() =>
            {
                switch (tab)
                {
                    case 0:
                        EpcBase.Fill(SpecList, EpcBase.ConvertList<DALDARASpecExtendModel>(DataLoader.GetOriCarExtendModelList(model.fac_number, model.part_number, model.facType, model.brandNum)));
                        break;
                    case 1:
                        EpcBase.Fill(OriReplaceList, EpcBase.ConvertList<DALDARAOriReplaceExtendModel>(DataLoader.GetOriRepPartList(model.fac_number, model.part_number, model.facType, model.brandNum)));
                        break;
                    case 2:
                        EpcBase.Fill(OriPriceList, EpcBase.ConvertList<DALDARAOriPriceExtendModel>(DataLoader.GetOri4SPriceList(model.fac_number, model.part_number, model.facType, model.brandNum)));
                        break;
                    case 3:
                        EpcBase.Fill(BrandReplaceList, EpcBase.ConvertList<DALDARABrandReplaceExtendModel>(DataLoader.GetBrandRepPartList(model.fac_number, model.part_number, model.facType, model.brandNum)));
                        break;
                    case 4:
                        EpcBase.Fill(BrandPriceList, EpcBase.ConvertList<DALDARABrandPriceExtendModel>(DataLoader.GetBrand4SPriceList(model.fac_number, model.part_number, model.facType, model.brandNum)));
                        break;
                    case 5:
                        EpcBase.Fill(PartKitList, EpcBase.ConvertList<DALDARAPartKitExtendModel>(DataLoader.GetPartKitList(model.fac_number, model.part_number, model.facType, model.brandNum)));
                        break;
                }
            });
        }
    }
}
