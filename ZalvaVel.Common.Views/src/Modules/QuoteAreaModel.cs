/*
 * One quote area choice with its names and spellings as plain properties. Only IsChecked notifies,
 * through Prism's NotificationObject.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 报价区域选项
    /// </summary>
    public class QuoteAreaModel : NotificationObject
    {
        private bool _IsChecked;

        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                // Returns early so that setting the same value again raises no PropertyChanged,
                // and bound lists do not refresh needlessly.
                if (_IsChecked == value) return;
                _IsChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }

        public string Id { get; set; }

        public string Name { get; set; }

        public string ShortName { get; set; }

        public string Pinyin { get; set; }

        public string FirstChar { get; set; }

        public string ShortHand { get; set; }
    }
}
