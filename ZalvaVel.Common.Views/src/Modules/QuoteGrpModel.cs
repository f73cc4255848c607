/*
 * One group choice under a quote brand, carrying both the brand and the group as code and name.
 * Only IsChecked raises PropertyChanged, through Prism's NotificationObject, and only on a real
 * change.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 报价品牌下的车系(组)选项
    /// </summary>
    public class QuoteGrpModel : NotificationObject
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

        public string BrandName { get; set; }

        public string GrpCode { get; set; }

        public string GrpName { get; set; }
    }
}
