/*
 * Holds two strings, ExattrType and ExattrTypeDesc, that raise change notices. Each is backed by a
 * private field declared after its property. Each setter stores the value and then raises a notice
 * named after the property, even when the value is unchanged.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class PartDetailExattrModel : NotificationObject
    {
        private string _PartCode;
        public string ExattrType
        {
            get { return _exattrtype; }
            set
            {
                _exattrtype = value;
                // The notice name must match the property name exactly, or bound views will not
                // refresh.
                this.RaisePropertyChanged("ExattrType");
            }
        }


        private string _exattrtype;
        public string ExattrTypeDesc
        {
            get { return _exattrtypedesc; }
            set
            {
                _exattrtypedesc = value;
                this.RaisePropertyChanged("ExattrTypeDesc");
            }
        }

        private string _exattrtypedesc;


    }

}
