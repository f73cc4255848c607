/*
 * A bindable quote line for one quality grade. QualityCode, Price and SelComPartBrand raise
 * PropertyChanged only when their value changes. The names, brand, counts and remarks are plain
 * properties with no notification.
 */
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.Common.Views.Views;

namespace ZalvaVel.Common.Views.Modules
{
    public class QuoteQualityModel : NotificationObject
    {

        /// <summary>
        /// 品质代码
        /// </summary>
        private string _QualityCode;
        public string QualityCode
        {
            get { return _QualityCode; }
            set
            {
                if (_QualityCode == value) return;
                _QualityCode = value;
                RaisePropertyChanged(() => QualityCode);
            }
        }

        /// <summary>
        /// 品质简称
        /// </summary>
        public string QualityShortName { get; set; }

        /// <summary>
        /// 品质全称
        /// </summary>
        public string QualityFullName { get; set; }

        /// <summary>
        /// 品质选择量
        /// </summary>
        public int QuoteClientAmt { get; set; }

        /// <summary>
        /// 品牌
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 价格
        /// </summary>
        private decimal? _Price;

        public decimal? Price
        {
            get { return _Price; }
            set
            {
                // Nullable comparison: null equals null, but null against 0 counts as a change.
                // Clearing a price of 12.5 therefore notifies once, and clearing it again does
                // not.
                if (_Price == value) return;
                _Price = value;
                RaisePropertyChanged(() => Price);
            }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string RemarkInfo { get; set; }


        private PartBrandMasterFilterModel _SelComPartBrand;
        /// <summary>
        /// Independent of BrandName and Price; choosing a brand here updates neither of them.
        /// </summary>
        public PartBrandMasterFilterModel SelComPartBrand
        {
            get { return _SelComPartBrand; }
            set
            {
                // Compares references unless PartBrandMasterFilterModel overloads ==. A different
                // object carrying the same data therefore still raises a notification.
                if (_SelComPartBrand == value) return;
                _SelComPartBrand = value;
                RaisePropertyChanged(() => SelComPartBrand);
            }
        }


    }
}
