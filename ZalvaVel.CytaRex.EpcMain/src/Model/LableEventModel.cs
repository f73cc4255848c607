using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Model
{
    /// <summary>
    /// 厂商选择事件参数 (FacEvent, CatalogFacEvent)
    /// </summary>
    public class FacLableEventModel
    {
        public string BrandNum { get; set; }
        public string FacNum { get; set; }
        public string FacName { get; set; }
        public string FacLogo { get; set; }
        public string LblName { get; set; }
    }

    /// <summary>
    /// 品牌选择事件参数 (BrandEvent)
    /// </summary>
    public class BrandLableEventModel
    {
        public string BrandName { get; set; }
        public string BrandNum { get; set; }
        public string FacNum { get; set; }
        public string FacType { get; set; }
        public string FacLogo { get; set; }
    }

    /// <summary>
    /// Maker entry of the maker popup; ticking it publishes FacEvent with the label data, as
    /// CatalogFacModel does with CatalogFacEvent.
    /// </summary>
    public class FacModel : NotificationObject
    {
        private bool isChecked;
        public bool IsChecked
        {
            get { return isChecked; }
            set
            {
                isChecked = value;
                if (isChecked && !string.IsNullOrWhiteSpace(FacNum))
                {
                    Event.FacEvent.Instance.Publish(new FacLableEventModel { BrandNum = this.Code, FacNum = this.FacNum, FacName = this.Name, FacLogo = this.LogoPath });
                }
                this.RaisePropertyChanged("IsChecked");
            }
        }

        /// <summary>
        /// 品牌编号
        /// </summary>
        public string Code { get; set; }
        public string Name { get; set; }
        public string LogoPath { get; set; }
        public string FacNum { get; set; }
    }
}
