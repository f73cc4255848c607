/*
 * A package listing row whose only bindable member is IsChecked. The other members are string
 * auto-properties for package, price and date data with no change notification. A bound view will
 * not refresh if they change after binding.
 */
using System;
using Microsoft.Practices.Prism.ViewModel;
namespace ZalvaVel.Common.Views.Modules
{
    public class PackageListModel : NotificationObject
    {

        private Boolean _IsChecked = false;


        /// <summary>
        /// 套餐设置
        /// </summary>
        public Boolean IsChecked
        {
            get { return _IsChecked; }
            set
            {
                // Skips equal values, so setting the same state again raises no PropertyChanged.
                if (_IsChecked == value) return;
                _IsChecked = value;
                RaisePropertyChanged(() => IsChecked);
            }
        }



        /// <summary>
        ///platform_fac_id
        /// </summary>       
        public string manufacture_id { get; set; }
        public string fac_brand_name { get; set; }
        public string package_id { get; set; }
        public string package_name { get; set; }
        public string frequency { get; set; }
        public string prices { get; set; }
        public string amount { get; set; }
        public string total_prices { get; set; }
        public string start_date { get; set; }
        public string end_date { get; set; }
        public string month_prices { get; set; }


        public string AuthCodes { get; set; }
    }
}
