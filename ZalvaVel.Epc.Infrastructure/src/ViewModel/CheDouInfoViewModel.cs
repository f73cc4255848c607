/*
 * Holds a display amount and a FacNum value passed in at construction. Only CheDouAmount raises
 * change notification, so later FacNum changes are not seen by existing bindings.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.ViewModel
{
    public class CheDouInfoViewModel : NotificationObject
    {
        private string cheDouAmount;
        public CheDouInfoViewModel(string amount,string facNum)
        {
            CheDouAmount = amount;
            FacNum = facNum;
        }

        public string CheDouAmount
        {
            get { return cheDouAmount; }
            set
            {
                cheDouAmount = value;
                this.RaisePropertyChanged("CheDouAmount");
            }
        }
        public string FacNum { get; set; }
    }
}
