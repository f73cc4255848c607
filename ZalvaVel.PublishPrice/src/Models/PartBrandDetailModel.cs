/*
 * One brand line of a published part. Brand type, brand name, price and remark notify bound
 * controls on every assignment. The key fields PubId and Id, and BrandTypeCode, are plain
 * auto-properties that raise nothing.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.PublishPrice.Models
{
    public class PartBrandDetailModel : NotificationObject
    {
        #region ControlParams

        private string brandType;        
        private string brandName;
        private decimal price;
        private string remark;      

        /// <summary>
        /// pk PubId
        /// </summary>
        public long PubId
        {
            // PubId and Id raise no notification, so a change made after the row is bound does not
            // reach bound controls.
            get;
            set;
        }

        /// <summary>
        /// pk Id
        /// </summary>
        public long Id
        {
            get;
            set;
        }

        /// <summary>
        /// Holds the code behind the display text in BrandType; nothing here keeps the two in step,
        /// so callers update both together.
        /// </summary>
        public string BrandTypeCode
        {
            get;
            set;
        }

        /// <summary>
        /// 品牌类别
        /// </summary>
        public string BrandType
        {
            get { return brandType; }
            set 
            { 
                brandType = value;
                RaisePropertyChanged("BrandType");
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

        #endregion
    }
}
