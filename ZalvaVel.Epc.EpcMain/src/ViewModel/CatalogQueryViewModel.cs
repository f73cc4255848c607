/*
 * Holds the catalog drill-down. CatalogSource has one EpcCatalog per navigation level, and
 * ConditionList is the car-model list shown for the car-attribute level. AddCatalog receives each
 * level's options: it removes the reloaded level and every level after it, then appends the new
 * one. Choosing a model publishes MainSubEvent through Prism's event aggregator so that main
 * groups can be queried elsewhere. ReloadCmd re-requests brands after a failed load.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Epc.EpcMain.Event;
using ZalvaVel.Epc.EpcMain.Model;
using ZalvaVel.Epc.EpcMain.Utils;
using ZalvaVel.WCFProxy.SelviRio;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    /// <summary>
    /// 车辆目录(品牌 -> 车系 -> ... -> 车型)
    /// </summary>
    public class CatalogQueryViewModel : NotificationObject
    {
        private Visibility isImageShow = Visibility.Visible;
        private Visibility isVagueImageShow = Visibility.Collapsed;
        private Visibility reloadVisible = Visibility.Collapsed;

        public CatalogQueryViewModel()
        {
            CatalogSource = new ObservableCollection<EpcCatalog>();
            ConditionList = new ObservableCollection<EPCConditionModel>();
            // EpcMainVM is read only when the command runs, so it can be assigned after
            // construction but must be set before Reload is used.
            ReloadCmd = new DelegateCommand(() => EpcMainVM.GetEpcBrand());
        }

        public EpcMainViewModel EpcMainVM { get; set; }

        /// <summary>
        /// 车型列表控件
        /// </summary>
        public ListBox LstCondition { get; set; }

        /// <summary>
        /// 所选目录的车系号(逗号分隔)
        /// </summary>
        public string Series_NOS { get; set; }

        /// <summary>
        /// 选定的车系号
        /// </summary>
        public string SeriesNO { get; set; }

        /// <summary>
        /// 各级目录
        /// </summary>
        public ObservableCollection<EpcCatalog> CatalogSource { get; set; }

        /// <summary>
        /// 车型列表
        /// </summary>
        public ObservableCollection<EPCConditionModel> ConditionList { get; set; }

        /// <summary>
        /// 目录图片显示(VIN模糊匹配时隐藏)
        /// </summary>
        public Visibility IsImageShow
        {
            get { return isImageShow; }
            set { isImageShow = value; RaisePropertyChanged("IsImageShow"); }
        }

        /// <summary>
        /// VIN模糊匹配提示
        /// </summary>
        public Visibility IsVagueImageShow
        {
            get { return isVagueImageShow; }
            set { isVagueImageShow = value; RaisePropertyChanged("IsVagueImageShow"); }
        }

        /// <summary>
        /// 目录加载失败时的重新加载按钮
        /// </summary>
        public Visibility ReloadVisible
        {
            get { return reloadVisible; }
            set { reloadVisible = value; RaisePropertyChanged("ReloadVisible"); }
        }

        public ICommand ReloadCmd { get; set; }

        public void SetReloadVisible()
        {
            ReloadVisible = Visibility.Visible;
        }

        /// <summary>
        /// 选定车型后查询主组
        /// </summary>
        public void PublisMainSub(EPCConditionModel model)
        {
            // Needs the ServiceLocator to be configured with an IEventAggregator.
            ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<MainSubEvent>().Publish(model);
        }

        /// <summary>
        /// 显示一级目录(替换该级及其后各级); 车型属性一级显示为车型列表
        /// </summary>
        public void AddCatalog(string filterCode, List<DALDARACustomeFilterModel> list)
        {
            ReloadVisible = Visibility.Collapsed;
            // Filter codes are the numeric values of TypeEnum as strings. The car-attribute level
            // fills the model list and leaves CatalogSource untouched.
            if (filterCode == TypeEnum.CarattrType.GetHashCode().ToString())
            {
                ConditionList.Clear();
                foreach (var item in list)
                {
                    // NO is computed before Add, numbering models from 1.
                    ConditionList.Add(new EPCConditionModel { NO = ConditionList.Count + 1, ModelId = item.CusCode, ModelDes = item.CusName, Series_Numbers = item.Series_Numbers });
                }
                return;
            }
            var level = CatalogSource.FirstOrDefault(P => P.FilterCode == filterCode);
            // Removes from the end until the level with this code is gone. For example, with
            // levels A, B, C and code B, both C and B are removed and the new B is appended after
            // A. An unknown code removes nothing.
            while (level != null && CatalogSource.Contains(level))
            {
                CatalogSource.RemoveAt(CatalogSource.Count - 1);
            }
            var sequence = EpcBase.SequenceList.FirstOrDefault(P => P.Code == filterCode);
            // The title is null if SequenceList has not been loaded or has no level with this
            // code.
            var catalog = new EpcCatalog { FilterCode = filterCode, EPCTitle = sequence == null ? null : sequence.Name };
            foreach (var item in list)
            {
                catalog.EPCCustomerList.Add(new EPCCustomerModel { Code = item.CusCode, Name = item.CusName, FilterCode = filterCode, Series_Numbers = item.Series_Numbers, ImagePath = item.image_path });
            }
            CatalogSource.Add(catalog);
        }
    }
}
