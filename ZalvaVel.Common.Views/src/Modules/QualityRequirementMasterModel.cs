/*
 * One quality choice: code, names and remark are plain properties. Only IsChecked notifies,
 * through Prism's NotificationObject.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.Modules
{
    /// <summary>
    /// 品质选项
    /// </summary>
    public class QualityRequirementMasterModel : NotificationObject
    {
        private bool _IsChecked;

        public bool IsChecked
        {
            get { return _IsChecked; }
            set
            {
                if (_IsChecked == value) return;
                _IsChecked = value;
                // Reached only on a real change. The lambda names the property, so renaming it
                // keeps the event's name in step.
                RaisePropertyChanged(() => IsChecked);
            }
        }

        public string QualityCode { get; set; }

        public string QualityShortName { get; set; }

        public string QualityFullName { get; set; }

        public string Remark { get; set; }
    }
}
