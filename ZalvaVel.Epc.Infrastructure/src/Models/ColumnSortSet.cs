/*
 * Wraps a single Name that raises a property change notice through Prism's NotificationObject on
 * every set, even to the same value, so bound views refresh.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class ColumnSortSet : NotificationObject
    {
        private string _name;

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                _name = value;
                this.RaisePropertyChanged("Name");
            }
        }

    }
}
