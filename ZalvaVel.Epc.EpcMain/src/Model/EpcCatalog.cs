/*
 * Catalog selection state that listens for customer selection events and forwards selections as
 * navigation events. The constructor subscribes SelecetedCustomer to SelectedCustomerEvent through
 * the service locator's event aggregator, so the locator must be set up before an instance is
 * built. When SelectedEPCCustormer receives a non-null value while IsVin is false, an
 * EPCCatalogEvent is published. The event carries a navigation model built from FilterCode and the
 * selected customer's code, name, series and image path.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.ObjectModel;
using Microsoft.Practices.Prism.Events;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.ServiceLocation;
using ZalvaVel.Epc.EpcMain.Event;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// EpcCatalog
    /// </summary>
    public class EpcCatalog : NotificationObject
    {
        private EPCCustomerModel _SelectedEPCCustomer;

        public EpcCatalog()
        {
            EPCCustomerList = new ObservableCollection<EPCCustomerModel>();
             // With Prism's default Subscribe overload the aggregator holds the handler weakly, so
             // this instance must be referenced elsewhere to keep receiving events.
             ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<SelectedCustomerEvent>().Subscribe(SelecetedCustomer);
        }
        /// <summary>
        /// 是否vin查询
        /// </summary>
        public bool IsVin { get; set; }

        /// <summary>
        /// 品牌FilterCode
        /// </summary>
        public string FilterCode { get; set; }
        /// <summary>
        /// 品牌代码(品牌列表中使用)
        /// </summary>
        public string ConstCode { get; set; }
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
                // A VIN lookup stores and notifies the selection without publishing navigation.
                // Setting null never publishes.
                if (_SelectedEPCCustomer != null&&!IsVin)
                {
                    ServiceLocator.Current.GetInstance<IEventAggregator>().GetEvent<EPCCatalogEvent>().Publish(new EPCNavEventModel
                    {
                        EPCNavModel = new EPCNavigationModel() { FilterCode = this.FilterCode, Code = _SelectedEPCCustomer.Code,Name=_SelectedEPCCustomer.Name,ArrowVisible= System.Windows.Visibility.Visible,Series_Numbers= _SelectedEPCCustomer.Series_Numbers,ImagePath= _SelectedEPCCustomer.ImagePath },
                        TopFlg = 0
                    });
                }
                // Raised after any publish, so navigation handlers run before bound views see the
                // new selection.
                RaisePropertyChanged("SelectedEPCCustormer");
            }
        }

        /// <summary>
        /// IsVin is assigned first so the setter below sees the flag from the same event. A null
        /// CustomerModel updates only the flag and keeps the previous selection.
        /// </summary>
        private void SelecetedCustomer(CustomerEventModel AModel)
        {
            IsVin = AModel.IsEpcVin;
            if (AModel.CustomerModel != null)
            {
                SelectedEPCCustormer = AModel.CustomerModel;
            }
        }
    }
}
