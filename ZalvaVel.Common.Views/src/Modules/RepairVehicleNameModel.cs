/*
 * Adds a checkable state to RepairVehicleNameJsonModel for binding. IsChecked raises
 * PropertyChanged only when the value actually changes; the inherited fields give no notification.
 */
using System.ComponentModel;
using ZalvaVel.Epc.Models;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 报修车系(SearchVehicle的结果)加上勾选状态
    /// </summary>
    public class RepairVehicleNameModel : RepairVehicleNameJsonModel, INotifyPropertyChanged
    {
        private bool _IsChecked;

        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                if (_IsChecked == value) return;
                _IsChecked = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("IsChecked"));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
