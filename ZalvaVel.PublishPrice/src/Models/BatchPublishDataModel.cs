/*
 * Row model for the batch publish grid. Each notifying property stores its value and raises
 * PropertyChanged under its own name, so bound cells refresh on every assignment, even when the
 * value is unchanged. BrandTypeCode, PriceError and PubModel are plain auto-properties that raise
 * nothing, so the view does not react when they change. The only logic is in ProResultCode, whose
 * setter also drives DetailVisible, so code that sets the result code does not need to touch
 * DetailVisible itself.
 */
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Epc.Models.Models;

namespace ZalvaVel.PublishPrice.Models
{
    public class BatchPublishDataModel : NotificationObject
    {
        #region  ControlParams

        /// <summary>
        /// Backing fields for the notifying properties below; assign through the properties,
        /// because writing a field directly skips the change notification.
        /// </summary>
        private bool isChecked;
        private int no;
        private string oeCode;
        private string partId;
        private string partName;
        private string spec;
        private string brandTypeName;       
        private string brandName;
        private decimal price;
        private string remark;        
        private int proResultCode;
        private string proResult;
        private string proResultToolTip;        
        /// <summary>
        /// Starts Collapsed, so the remark button stays hidden until ProResultCode is set to 2 or
        /// 3.
        /// </summary>
        private System.Windows.Visibility detailVisible = System.Windows.Visibility.Collapsed;             
        
        /// <summary>
        /// 是否选中
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set 
            { 
                isChecked = value;
                // The name string must match the property name exactly; if the property is renamed
                // and this string is not, the binding silently stops updating.
                RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// 序号
        /// </summary>
        public int No
        {
            get{return no;}
            set 
            { 
                no = value;
                RaisePropertyChanged("No");
            }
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
        public string PartName
        {
            get { return partName; }
            set
            {
                partName = value;
                RaisePropertyChanged("PartName");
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
        /// 品牌类别代码
        /// </summary>
        public string BrandTypeCode
        {
            // Raises no change notification, and nothing here keeps it in step with BrandTypeName,
            // so callers set both.
            get;
            set;
        }
        
        /// <summary>
        /// 品牌类别
        /// </summary>
        public string BrandTypeName
        {
            get { return brandTypeName; }
            set
            {
                brandTypeName = value;
                RaisePropertyChanged("BrandTypeName");
            }
        }
                
        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName
        {
            get { return brandName; }
            set
            {
                brandName = value;
                RaisePropertyChanged("BrandName");
            }
        }
        
        /// <summary>
        /// 价格
        /// </summary>
        public decimal Price
        {
            get { return price; }
            set
            {
                price = value;
                RaisePropertyChanged("Price");
            }
        }

        /// <summary>
        /// The template's price could not be read: the row is not published until its price is
        /// edited.
        /// </summary>
        public bool PriceError { get; set; }
        
        /// <summary>
        /// 备注
        /// </summary>
        public string Remark
        {
            get { return remark; }
            set
            {
                remark = value;
                RaisePropertyChanged("Remark");
            }
        }

        /// <summary>
        /// 处理结果
        /// </summary>
        public int ProResultCode
        {
            get { return proResultCode; }
            // Maps the result code to the remark button: 2 or 3 makes DetailVisible Visible, and
            // any other value collapses it. DetailVisible's notification fires before
            // ProResultCode's, so a handler watching ProResultCode already sees the new
            // visibility. Example: setting 3 shows the button, and setting 1 afterwards hides it
            // again.
            set
            {
                proResultCode = value;
                
                //备注
                if ((proResultCode == 2) ||(proResultCode == 3))
                {                    
                    DetailVisible = System.Windows.Visibility.Visible;
                }
                else
                {                    
                    DetailVisible = System.Windows.Visibility.Collapsed;
                }

                RaisePropertyChanged("ProResultCode");
            }
        }

        public string ProResult
        {
            get { return proResult; }
            set
            {
                proResult = value;
                RaisePropertyChanged("ProResult");
            }
        }


        /// <summary>
        /// Tooltip text for the result cell; it is independent of ProResult and ProResultCode, so
        /// each of the three must be set by the caller.
        /// </summary>
        public string ProResultToolTip
        {
            get { return proResultToolTip; }
            set
            {
                proResultToolTip = value;
                RaisePropertyChanged("ProResultToolTip");
            }
        }


        /// <summary>
        /// 对应后台类
        /// </summary>
        public PublishPartModel PubModel
        {
            // Holds the service-side PublishPartModel for this row. Nothing in this class copies
            // values between it and the display properties, and replacing it raises no
            // notification.
            get;
            set;
        }

        /// <summary>
        /// 备注按钮是否可见
        /// </summary>
        public System.Windows.Visibility DetailVisible
        {
            get { return detailVisible; }
            set
            {
                // Raised on every set, including the sets that the ProResultCode setter makes.
                detailVisible = value;
                RaisePropertyChanged("DetailVisible");
            }
        }

        #endregion        
    }
}
