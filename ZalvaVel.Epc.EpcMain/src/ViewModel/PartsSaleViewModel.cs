/*
 * Holds the fields of a part sale form for two-way binding: customer name, sale price, VIN code,
 * car type and quantity. Each setter raises PropertyChanged on every assignment. There are no
 * commands or checks here.
 */
using Microsoft.Practices.Prism.ViewModel;
using System.Windows;

namespace ZalvaVel.Epc.EpcMain.ViewModel
{
    public class PartsSaleViewModel : NotificationObject
    {
        string customerName;

        /// <summary>
        /// decimal keeps the money value exact. It starts at 0 until the form sets it.
        /// </summary>
        decimal salePrice;

        string vinCode;

        string carType;

        /// <summary>
        /// The quantity starts at 1 rather than 0, so a form left unedited sells one unit. The
        /// setter applies no lower bound, so 0 or negative counts are stored as given.
        /// </summary>
        int confirmSaleCount = 1;

        public PartsSaleViewModel()
        {
        }

        public string CustomerName
        {
            get { return customerName; }
            set
            {
                customerName = value;
                RaisePropertyChanged("CustomerName");
            }
        }

        public int ConfirmSaleCount
        {
            get { return confirmSaleCount; }
            set
            {
                confirmSaleCount = value;
                RaisePropertyChanged("ConfirmSaleCount");
            }
        }

        public decimal SalePrice
        {
            get { return salePrice; }
            set
            {
                salePrice = value;
                RaisePropertyChanged("SalePrice");
            }
        }

        public string VinCode
        {
            get { return vinCode; }
            set
            {
                vinCode = value;
                RaisePropertyChanged("VinCode");
            }
        }

        public string CarType
        {
            get { return carType; }
            set
            {
                carType = value;
                RaisePropertyChanged("CarType");
            }
        }
    }
}
