/*
 * A catalog filter group and its customer entries, both of which send the same EPCCatalogEvent.
 * Choosing an entry through SelectedEPCCustormer, or checking an EPCCustomerModel, builds a new
 * EPCNavigationModel with a visible arrow and TopFlg 0. A subscriber therefore receives identical
 * payload shapes from either path. The aggregator is looked up through ServiceLocator.Current at
 * publish time.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class EpcCatalog:NotificationObject
    {
        /// <summary>
        /// EPCCustomerList starts empty so entries can be added before any binding.
        /// </summary>
        public EpcCatalog()
        {
            this.EPCCustomerList = new System.Collections.ObjectModel.ObservableCollection<EPCCustomerModel>();
        }         
        
        public string FilterCode { get; set; }
        public string EPCTitle { get; set; }
        public System.Collections.ObjectModel.ObservableCollection<EPCCustomerModel> EPCCustomerList { get; set; }

        private EPCCustomerModel _SelectedEPCCustomer;

        public EPCCustomerModel SelectedEPCCustormer
        {
            get { return _SelectedEPCCustomer; }
            set
            {
                _SelectedEPCCustomer = value;
                // Setting the selection to null publishes nothing but still notifies; FilterCode
                // comes from this catalog, while Code, Name and Series_Numbers come from the
                // chosen customer.
                if (_SelectedEPCCustomer != null)
                {
                    Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<Microsoft.Practices.Prism.Events.IEventAggregator>().GetEvent<ZalvaVel.CytaRex.EpcMain.Event.EPCCatalogEvent>().Publish(
                        new EPCNavEventModel
                        {
                            EPCNavModel = new EPCNavigationModel()
                            {
                                FilterCode = this.FilterCode,
                                Code = _SelectedEPCCustomer.Code,
                                Name = _SelectedEPCCustomer.Name,
                                ArrowVisible = System.Windows.Visibility.Visible,
                                Series_Numbers = _SelectedEPCCustomer.Series_Numbers
                            },
                            TopFlg = 0
                        }
                    );
                }

                // The notification name matches the property's spelling, which bindings must use
                // as well.
                RaisePropertyChanged("SelectedEPCCustormer");
            }
        }
    }

    /// <summary>
    /// Plain result row with no notification; BgColor is a bool, and Years and Series_Numbers are
    /// kept as text.
    /// </summary>
    public class EPCConditionModel
    {
        public int NO { get; set; }
        public string ModelId { get; set; }
        public string ModelDes { get; set; }
        public string Series_Numbers { get; set; }
        public string Years { get; set; }
        public bool BgColor { get; set; }
    }

    public class EPCCustomerModel : NotificationObject
    {
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set {                 
                isChecked = value;
                    // Each assignment of true publishes, even when the item is already checked;
                    // FilterCode here is the customer's own, so it must be filled in for the
                    // payload to carry it.
                    if (isChecked)
                    {                        
                        Microsoft.Practices.ServiceLocation.ServiceLocator.Current.GetInstance<Microsoft.Practices.Prism.Events.IEventAggregator>().GetEvent<ZalvaVel.CytaRex.EpcMain.Event.EPCCatalogEvent>().Publish(
                        new EPCNavEventModel {EPCNavModel = new EPCNavigationModel(){FilterCode=this.FilterCode,Code=this.Code,Name=this.Name,
                                ArrowVisible=System.Windows.Visibility.Visible,
                                Series_Numbers = this.Series_Numbers},TopFlg=0});    
                    }                               
                this.RaisePropertyChanged("IsChecked"); 
            
            }
        }

        public string Code { get; set; }
        public string Name { get; set; }
        public string FilterCode { get; set; }
        public string Series_Numbers { get; set; }
    }
}
