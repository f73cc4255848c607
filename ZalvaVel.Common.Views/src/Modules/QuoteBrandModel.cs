/*
 * One quote brand choice, a code and a short name, with a checked flag. Only the flag raises
 * PropertyChanged, and only when its value changes.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 报价品牌选项
    /// </summary>
    public class QuoteBrandModel : NotificationObject
    {
        private bool _IsChecked;

        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                if (_IsChecked == value) return;
                _IsChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }

        public string BrandCode { get; set; }

        public string ShortName { get; set; }
    }
}
