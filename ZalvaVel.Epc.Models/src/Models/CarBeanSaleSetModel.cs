/*
 * A Prism-notifying combo entry in which only CarBeanAmount raises change events; ComboId,
 * ComboName and SalePrice are plain auto-properties, so bound views won't refresh when they
 * change.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Models.Models
{
    public class CarBeanSaleSetModel : NotificationObject
    {
        private int _CarBeanAmount;

        public string ComboId { get; set; }

        public string ComboName { get; set; }

        public decimal SalePrice { get; set; }

        public int CarBeanAmount
        {
            get { return _CarBeanAmount; }
            set
            {
                if (_CarBeanAmount == value)
                {
                    return;
                }
                _CarBeanAmount = value;
                // This literal must match the property name, or bindings stop updating.
                RaisePropertyChanged("CarBeanAmount");
            }
        }
    }
}
