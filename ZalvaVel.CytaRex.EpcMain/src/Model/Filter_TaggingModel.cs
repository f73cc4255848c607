/*
 * Five brand filter items with the same shape, differing only in the static event they publish to.
 * Each constructor binds FilterBrandClick to GetFilterBrand, which sends the item's Code string.
 * IsChecked only stores and notifies, so the check state and the filter click are independent. A
 * click publishes even when the box is unchecked.
 */
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Practices.Prism.Commands;
using ZalvaVel.CytaRex.EpcMain.Event;
namespace ZalvaVel.CytaRex.EpcMain.Model
{
    public class SpecBrandModel : NotificationObject
    {
        /// <summary>
        /// The command is created once here; replacing FilterBrandClick through its public setter
        /// detaches it from GetFilterBrand.
        /// </summary>
        public SpecBrandModel()
        {
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }

        private bool isChecked;
        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            // Setting IsChecked publishes nothing, unlike the brand list models that broadcast on
            // check.
            set
            {
                isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string Name { get; set; }

        public ICommand FilterBrandClick { get; set; }

        /// <summary>
        /// Publishes Code as it stands, so an item whose Code was never set sends null to
        /// SpecBrandFilterEvent subscribers.
        /// </summary>
        public void GetFilterBrand()
        {
            SpecBrandFilterEvent.Instance.Publish(this.Code);
        }
    }

    /// <summary>
    /// Same pattern as SpecBrandModel, but clicks go to OriReplaceBrandFilterEvent.
    /// </summary>
    public class OriReplaceBrandModel : NotificationObject
    {
        public OriReplaceBrandModel()
        {
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }

        private bool isChecked;
        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string Name { get; set; }

        public ICommand FilterBrandClick { get; set; }

        /// <summary>
        /// Code is read at click time, so a Code changed after construction is what gets sent.
        /// </summary>
        public void GetFilterBrand()
        {
            OriReplaceBrandFilterEvent.Instance.Publish(this.Code);
        }
    }

    /// <summary>
    /// Same pattern, publishing to OriPriceBrandFilterEvent.
    /// </summary>
    public class OriPriceBrandModel : NotificationObject
    {
        public OriPriceBrandModel()
        {
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }

        private bool isChecked;
        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string Name { get; set; }

        public ICommand FilterBrandClick { get; set; }

        /// <summary>
        /// Neither IsChecked nor Code is tested before publishing.
        /// </summary>
        public void GetFilterBrand()
        {
            OriPriceBrandFilterEvent.Instance.Publish(this.Code);
        }
    }

    /// <summary>
    /// Same pattern, publishing to BrandReplaceBrandFilterEvent.
    /// </summary>
    public class BrandReplaceBrandModel : NotificationObject
    {
        public BrandReplaceBrandModel()
        {
            // Built without a can-execute delegate, so the command is always executable.
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }

        private bool isChecked;
        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string Name { get; set; }

        public ICommand FilterBrandClick { get; set; }

        public void GetFilterBrand()
        {
            BrandReplaceBrandFilterEvent.Instance.Publish(this.Code);
        }
    }

    /// <summary>
    /// Same pattern, publishing to BrandPriceBrandFilterEvent.
    /// </summary>
    public class BrandPriceBrandModel : NotificationObject
    {
        public BrandPriceBrandModel()
        {
            FilterBrandClick = new DelegateCommand(GetFilterBrand);
        }

        private bool isChecked;
        /// <summary>
        /// 是否勾选
        /// </summary>
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                this.RaisePropertyChanged("IsChecked");
            }
        }
        /// <summary>
        /// 品牌Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// 品牌名称
        /// </summary>
        public string Name { get; set; }

        public ICommand FilterBrandClick { get; set; }

        /// <summary>
        /// Subscribers receive only the code string, not the item, so they cannot read its Name or
        /// check state from the payload.
        /// </summary>
        public void GetFilterBrand()
        {
            BrandPriceBrandFilterEvent.Instance.Publish(this.Code);
        }
    }
}
