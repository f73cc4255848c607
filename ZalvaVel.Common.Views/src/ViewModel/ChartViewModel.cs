/*
 * Holds a web address given at construction and raises a change notification whenever a different
 * address is set.
 */
using Microsoft.Practices.Prism.ViewModel;
namespace ZalvaVel.Common.Views.ViewModel
{
    public class ChartViewModel:NotificationObject
    {
        string _WebUrl = null;
        public ChartViewModel(string webUrl)
        {
            this.WebUrl = webUrl;
        }

        public string WebUrl
        {
            get
            {
                return _WebUrl;
            }

            set
            {
                if (_WebUrl == value)
                    return;

                _WebUrl = value;
                RaisePropertyChanged("WebUrl");
            }
        }
    }
}
