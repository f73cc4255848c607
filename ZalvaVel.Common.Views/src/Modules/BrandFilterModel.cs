/*
 * Adds a checkable state to TecBrand so filter lists can bind to it. IsChecked raises
 * PropertyChanged only when the value actually changes, so a bound check box causes no extra
 * notifications.
 */
using System.ComponentModel;
using ZalvaVel.Epc.Models;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 品牌筛选(gettecbrands的品牌)加上勾选状态
    /// </summary>
    public class BrandFilterModel : TecBrand, INotifyPropertyChanged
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
