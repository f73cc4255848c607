/*
 * Selectable brand and pinyin list items that broadcast a selection when their check box is turned
 * on. Each IsChecked setter stores the value first. When the new value is true, it publishes to
 * its own static event instance. Only then does it raise the property-changed notification, so
 * subscribers run before bound views refresh. BrandModel sends a fresh BrandLableEventModel
 * snapshot of its fields, while the three pinyin models send themselves, so their subscribers hold
 * the live object.
 */
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.ServiceLocation;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class BrandModel:NotificationObject
    {


        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            // Publishing happens on every set to true, not only on a change, so assigning true
            // twice sends two events; clearing the box publishes nothing.
            set
            {
                isChecked = value;
                // An item with a blank brand_number can still be checked but never publishes, and
                // the payload carries the Chinese name rather than brand_name_en.
                if (isChecked && !string.IsNullOrWhiteSpace(this.brand_number))
                {
                    Event.BrandEvent.Instance.Publish(
                        new BrandLableEventModel
                        {
                            BrandName = this.brand_name_cn,
                            BrandNum = this.brand_number,
                            FacNum = this.fac_number,
                            FacType = this.fac_type,
                            FacLogo = this.LogoPath
                        }
                    );
                }
                this.RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// 品牌图片路径
        /// </summary>
        public string LogoPath { get; set; }


        public string brand_number { get; set; }//品牌Code1
        public string brand_name_cn { get; set; }//品牌名称
        public string brand_name_en { get; set; }//品牌Code
        public string fac_number { get; set; }
        public string fac_type { get; set; }
        
    }

    /// <summary>
    /// Unlike BrandModel, nothing is tested before publishing, so an item with an empty Name or
    /// Code still raises FacPYEvent when checked.
    /// </summary>
    public class FacPinYinModel : NotificationObject
    {
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set { isChecked = value;
            if (isChecked)
            {
                Event.FacPYEvent.Instance.Publish(this);
            }
                this.RaisePropertyChanged("IsChecked");

            }            
        }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Code1 { get; set; }
    }

    public class BrandPinYinModel : NotificationObject
    {
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (isChecked)
                {
                    Event.BrandPYEvent.Instance.Publish(this);
                }
                this.RaisePropertyChanged("IsChecked");

            }
        }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Code1 { get; set; }
    }

    public class CatalogBrandPinYinModel : NotificationObject
    {
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (isChecked)
                {
                    Event.CatalogBrandPYEvent.Instance.Publish(this);
                }
                this.RaisePropertyChanged("IsChecked");

            }
        }
        public string Name { get; set; }
        public string Code { get; set; }
        public string Code1 { get; set; }
    }
}
