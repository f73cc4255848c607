/*
 * Holds the condition-query screen's customer list, the selected customer and a combo box index,
 * plus a passive row type for model conditions. Setting SelectedEPCCustormer to a non-null value
 * publishes an EPCConditionEvent. Its navigation model is built from FilterCode and the
 * selection's Code and Name, and the aggregator is resolved through the service locator at that
 * moment. Unlike EpcCatalog, there is no VIN check, and series and image data are not copied.
 * EPCConditionModel only stores values, including an alternating-row flag.
 */
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.SelviRio.WCFProxy.Models;
using System.Collections.ObjectModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EpcCondition
    /// </summary>
    public class EPCCondition : NotificationObject
    {
        /// <summary>
        /// Backing field for SelectedEPCCustormer; no event fires while it stays at its initial
        /// null.
        /// </summary>
        private EPCCustomerModel _SelectedEPCCustomer;
        private int _comboxsselectedindex;

        /// <summary>
        /// 构造函数
        /// </summary>
        public EPCCondition()
        {
            // Created empty so bindings get a collection rather than null.
            EPCCustomerList = new ObservableCollection<EPCCustomerModel>();
        }

        /// <summary>
        /// 品牌FilterCode
        /// </summary>
        public string FilterCode { get; set; }
        /// <summary>
        /// 头部标题
        /// </summary>
        public string EPCTitle { get; set; }
        /// <summary>
        /// EPC客户车型List
        /// </summary>
        public ObservableCollection<EPCCustomerModel> EPCCustomerList { get; set; }
        /// <summary>
        /// 选中的车型
        /// </summary>
        public EPCCustomerModel SelectedEPCCustormer
        {
            get { return _SelectedEPCCustomer; }
            set
            {
                _SelectedEPCCustomer = value;
                // Clearing the selection to null publishes nothing but still raises
                // PropertyChanged.
                if (_SelectedEPCCustomer != null)
                {
                    // There is no equality check, so assigning the same customer twice publishes
                    // two navigation events.
                    Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<Microsoft.Practices.Prism.Events.IEventAggregator>().GetEvent<ZalvaVel.Epc.EpcMain.Event.EPCConditionEvent>().Publish(new EPCNavEventModel
                    {
                        EPCNavModel = new EPCNavigationModel() { FilterCode = this.FilterCode, Code = _SelectedEPCCustomer.Code, Name = _SelectedEPCCustomer.Name, ArrowVisible = System.Windows.Visibility.Visible },
                        TopFlg = 0
                    });
                }
                RaisePropertyChanged("SelectedEPCCustormer");
            }
        }

        /// <summary>
        /// 下拉框Index
        /// </summary>
        public int ComboxsSelectedIndex
        {
            get { return _comboxsselectedindex; }
            // Notifies on every assignment, including an unchanged index.
            set { _comboxsselectedindex = value; RaisePropertyChanged("ComboxsSelectedIndex"); }
        }
    }

    /// <summary>
    /// 车型条件EPCModelCondition
    /// </summary>
    public class EPCConditionModel
    {
        /// <summary>
        /// NO
        /// </summary>
        public int NO { get; set; }
        /// <summary>
        /// ModelId
        /// </summary>
        public string ModelId { get; set; }

        /// <summary>
        /// ModelDes
        /// </summary>
        public string ModelDes { get; set; }

        /// <summary>
        /// 车系编码
        /// </summary>
        public string Series_Numbers { get; set; }

        /// <summary>
        /// 年款编码
        /// </summary>
        public string Years { get; set; }
        /// <summary>
        /// 隔行变色
        /// </summary>
        public bool BgColor { get; set; }
    }
}
