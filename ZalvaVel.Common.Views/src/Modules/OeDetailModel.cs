/*
 * A bindable OE detail row holding an OE code and its part id, name and spec as strings. Each
 * setter stores the value and raises PropertyChanged with the property name, even when the new
 * value equals the old one.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Common.Views.Modules
{
    public class OeDetailModel : NotificationObject
    {
        private string oeCode;
        private string partId;
        private string partName;
        private string partSpec;

        public string OeCode
        {
            get { return this.oeCode; }
            set { this.oeCode = value; this.RaisePropertyChanged("OeCode"); }
        }

        public string PartId
        {
            get { return this.partId; }
            set { this.partId = value; this.RaisePropertyChanged("PartId"); }
        }

        public string PartName
        {
            get { return this.partName; }
            set { this.partName = value; this.RaisePropertyChanged("PartName"); }
        }

        public string PartSpec
        {
            get { return this.partSpec; }
            set { this.partSpec = value; this.RaisePropertyChanged("PartSpec"); }
        }
    }
}
