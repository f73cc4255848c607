/*
 * Bindable catalog choice holding a series number, a year name and a series name. Each setter
 * stores the value and raises PropertyChanged with its own property name, so bound views refresh
 * whenever a value is assigned.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 选择车型
    /// </summary>
    public class ChoiceCatalogModel:NotificationObject
    {
        private string _series_number;
        /// <summary>
        ///系列号
        /// </summary>
        public string Series_Number
        {
            get { return _series_number; }
            // The string passed to RaisePropertyChanged must match the property name exactly, or
            // bindings will not refresh.
            set { _series_number = value; RaisePropertyChanged("Series_Number"); }
        }

        private string yearName;
        /// <summary>
        /// 年款名
        /// </summary>
        public string YearName
        {
            get { return yearName; }
            set { yearName = value; RaisePropertyChanged("YearName"); }
        }

        private string _series_name;
        /// <summary>
        /// 系列名
        /// </summary>
        public string Series_Name
        {
            get { return _series_name; }
            set { _series_name = value; RaisePropertyChanged("Series_Name"); }
        }

    }
}
