/*
 * Row model for the published-parts list: one publication with its OE code, part, spec, brand
 * count, publish time, status, publisher and contact. Display values are notifying properties that
 * raise PropertyChanged on every set. The ids and codes behind them (Id, StatusCode, PubUser,
 * ContactUser, HasOeInfo) are plain auto-properties that raise nothing. Each code/name pair is
 * therefore two separate properties that the caller must set together; nothing here derives a name
 * from its code, or OeBtnVisible from HasOeInfo.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.PublishPrice.Models
{
    public class PublishDataModel : NotificationObject
    {  

        #region  ControlParams

        private bool isChecked;
        private int no;
        private string oeCode;
        private string partId;
        private string partAliase;
        private string spec;
        private int amount;
        /// <summary>
        /// Kept as a string, so any date formatting has to happen before the value is assigned.
        /// </summary>
        private string publishTime;
        private string status;
        private string pubUserName;
        private string contactUserName;
        private string contactUserQQ;
        private string contactUserWX;
        private string contactUserPhone;
        /// <summary>
        /// Left at the enum default, which is Visible, so the OE button shows until a caller
        /// collapses it; the batch row model's remark button, by contrast, starts Collapsed.
        /// </summary>
        private System.Windows.Visibility oeBtnVisible;
        
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked
        {
            get {return isChecked;}
            set 
            { 
                isChecked = value;
                // A plain set-and-raise: ticking the box changes only this row, so any select-all
                // logic or count of selected rows belongs to the code that owns the collection.
                RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int No
        {
            get {return no;}
            set 
            { 
                no = value;
                RaisePropertyChanged("No");
            }
        }
        
        /// <summary>
        /// PublishId
        /// </summary>
        public long Id
        {
            // The publication id raises no notification, so changing it after the row is bound
            // does not refresh bound controls.
            get;
            set;
        }

        /// <summary>
        /// oe码
        /// </summary>
        public string OeCode
        {
            get { return oeCode; }
            set 
            {
                oeCode = value;
                RaisePropertyChanged("OeCode");
            }
        }

        /// <summary>
        /// 产品代码
        /// </summary>
        public string PartId
        {
            get { return partId; }
            set 
            { 
                partId = value;
                RaisePropertyChanged("PartId");
            }
        }

        /// <summary>
        /// 零件名称
        /// </summary>
        public string PartAliase
        {
            get { return partAliase; }
            set 
            { 
                partAliase = value;
                RaisePropertyChanged("PartAliase");
            }
        }

        /// <summary>
        /// 规格
        /// </summary>
        public string Spec
        {
            get { return spec; }
            set 
            { 
                spec = value;
                RaisePropertyChanged("Spec");
            }
        }

        /// <summary>
        /// 品牌总数
        /// </summary>
        public int Amount
        {
            get { return amount; }
            set 
            { 
                // The brand count is stored as given; it is not computed from any brand list here.
                amount = value;
                RaisePropertyChanged("Amount");
            }
        }

        /// <summary>
        /// 发布日期
        /// </summary>
        public string PublishTime
        {
            get { return publishTime; }
            set 
            {
                publishTime = value;
                RaisePropertyChanged("PublishTime");
            }
        }

        /// <summary>
        /// 状态代码
        /// </summary>
        public string StatusCode
        {
            // StatusCode carries no notification and is not linked to Status, so changing the code
            // alone leaves the displayed status text as it was.
            get;
            set;
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get { return status; }
            set 
            { 
                status = value;
                RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// 发布人Code
        /// </summary>
        public long PubUser
        {
            // PubUser and ContactUser hold user ids as long values. The matching names in
            // PubUserName and ContactUserName are set separately, and only those names refresh the
            // view.
            get;
            set;
        }

        /// <summary>
        /// 发布人
        /// </summary>
        public string PubUserName
        {
            get { return pubUserName; }
            set
            {
                pubUserName = value;
                RaisePropertyChanged("PubUserName");
            }
        }

        /// <summary>
        /// 联系人Code
        /// </summary>
        public long ContactUser
        {
            get;
            set;
        }

        /// <summary>
        /// 联系人
        /// </summary>
        public string ContactUserName
        {
            get { return contactUserName; }
            set 
            { 
                contactUserName = value;
                RaisePropertyChanged("ContactUserName");
            }
        }

        /// <summary>
        /// 联系人qq
        /// </summary>
        public string ContactUserQQ
        {
            get { return contactUserQQ; }
            set 
            { 
                contactUserQQ = value;
                RaisePropertyChanged("ContactUserQQ");
            }
        }

        /// <summary>
        /// 联系微信
        /// </summary>
        public string ContactUserWX
        {
            get { return contactUserWX; }
            set 
            { 
                contactUserWX = value;
                RaisePropertyChanged("ContactUserWX");
            }
        }

        /// <summary>
        /// 联系人电话
        /// </summary>
        public string ContactUserPhone
        {
            get { return contactUserPhone; }
            set 
            { 
                contactUserPhone = value;
                RaisePropertyChanged("ContactUserPhone");
            }
        }

        /// <summary>
        /// 是否有OE信息
        /// </summary>
        public int HasOeInfo
        {
            // Raises nothing and is not read anywhere in this class; OeBtnVisible must be set
            // alongside it for the button to match.
            get;
            set;
        }


        /// <summary>
        /// oe码显示和隐藏
        /// </summary>
        public System.Windows.Visibility OeBtnVisible
        {
            get
            {
                return oeBtnVisible;
            }
            set
            {
                // Like the other setters, this one notifies even when the value is unchanged.
                oeBtnVisible = value;
                RaisePropertyChanged("OeBtnVisible");
            }
        }
      

        #endregion

    }
}
