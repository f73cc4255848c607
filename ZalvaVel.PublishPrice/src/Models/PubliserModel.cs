/*
 * Bindable holder for the publisher and the contact details shown with a publication: contact
 * name, phone, QQ and WeChat ids, and publisher name. Every property stores its value and raises
 * PropertyChanged under its own name on each set, even when the value is unchanged, so any
 * assignment refreshes the bound fields.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.PublishPrice.Models
{
    public class PubliserModel : NotificationObject
    {
        #region ControlParams

        /// <summary>
        /// Backing fields; writing them directly bypasses the change notification, so always go
        /// through the properties.
        /// </summary>
        private string contractor;
        private string contractPhone;
        private string qq;
        private string wechat;        
        private string publiser;
        
        /// <summary>
        /// 联系人
        /// </summary>
        public string Contractor 
        {
            get { return contractor; }
            set
            {
                contractor = value;
                RaisePropertyChanged("Contractor");
            }
        }

        /// <summary>
        /// 联系电话
        /// </summary>
        public string ContractPhone
        {
            get { return contractPhone; }
            set
            {
                contractPhone = value;
                RaisePropertyChanged("ContractPhone");
            }
        }

        /// <summary>
        /// qq
        /// </summary>
        public string QQ
        {
            get { return qq; }
            set 
            { 
                qq = value;
                // The raised name must match the property exactly, including case ("QQ"), or bound
                // controls will not update.
                RaisePropertyChanged("QQ");
            }
        }

        /// <summary>
        /// wechat
        /// </summary>
        public string Wechat
        {
            get { return wechat; }
            set 
            { 
                wechat = value;
                RaisePropertyChanged("Wechat");
            }
        }
        
        /// <summary>
        /// 发布人
        /// </summary>
        public string Publiser
        {
            get { return publiser; }
            set 
            { 
                publiser = value;
                RaisePropertyChanged("Publiser");
            }
        }

        #endregion
    }

}
