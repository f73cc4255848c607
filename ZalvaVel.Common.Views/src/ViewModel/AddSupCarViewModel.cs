using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// 选择供应商
    /// </summary>
    public class AddSupCarViewModel : NotificationObject
    {
        private string _SupplierName;

        /// <summary>
        /// 供应商名称
        /// </summary>
        public string SupplierName
        {
            get { return _SupplierName; }
            set
            {
                if (_SupplierName == value)
                    return;
                _SupplierName = value;
                RaisePropertyChanged("SupplierName");
            }
        }
    }
}
