/*
 * Bindable pair holding an extended attribute type and its description for a part detail. Both
 * setters store the value and raise PropertyChanged on every assignment, so a bound label
 * refreshes whenever either one is set.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Model
{
    /// <summary>
    /// 配件详细扩展属性
    /// </summary>
    public class PartDetailExattrModel : NotificationObject
    {
        /// <summary>
        /// Code
        /// </summary>
        private string _PartCode;
        /// <summary>
        /// ExattrType
        /// </summary>
        private string _exattrtype;

        public string ExattrType
        {
            get { return _exattrtype; }
            set { _exattrtype = value; RaisePropertyChanged("ExattrType"); }
        }
        /// <summary>
        /// ExattrTypeDesc
        /// </summary>
        private string _exattrtypedesc;

        public string ExattrTypeDesc
        {
            get { return _exattrtypedesc; }
            set { _exattrtypedesc = value; RaisePropertyChanged("ExattrTypeDesc"); }
        }
    }
}
