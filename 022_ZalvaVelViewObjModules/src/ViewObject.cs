using System.ComponentModel.DataAnnotations;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.ViewObj.Modules
{
    public partial class ViewObject : NotificationObject
    {
        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                // Raised on every assignment, even when the value is unchanged, so bound screens
                // refresh each time Title is set.
                RaisePropertyChanged("Title");
            }
        }
    }
}
