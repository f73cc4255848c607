/*
 * Pairs a relation type with a part id, both strings, and raises PropertyChanged on each set, even
 * when the value is unchanged, so bound views refresh.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Events.Models
{
    public class AssociateModel : NotificationObject
    {
        /// <summary>
        /// 关联类型
        /// </summary>
        private string type;

        public string Type
        {
            get { return type; }
            set { type = value; this.RaisePropertyChanged("Type"); }
        }

        /// <summary>
        /// 配件ID
        /// </summary>
        private string partId;

        public string PartId
        {
            get { return partId; }
            set { partId = value; this.RaisePropertyChanged("PartId"); }
        }
    }
}
