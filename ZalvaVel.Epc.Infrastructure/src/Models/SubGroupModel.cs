/*
 * Holds one subgroup row as built by ModelConvert.ToModel: brand, series, main, sub and image
 * group codes and names, click statistics, discount rates and a unit price. Status and
 * ImageGroupString raise change notices; all other properties are plain. ToModel never sets NO, so
 * it stays 0 unless a caller fills it. NextClick is derived from LastClick and AvgGrowthRates at
 * conversion time and is not recomputed if either changes later.
 */
using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class SubGroupModel : NotificationObject
    {
        /// <summary>
        /// Backing field for Status; ToModel fills it from the record's status.
        /// </summary>
        private string status;

        /// <summary>
        /// A row number that is not set by ToModel.
        /// </summary>
        public int NO { get; set; }

        public string BrandId { get; set; }
        public string BrandName { get; set; }
        public string SeriesCode { get; set; }
        public string SeriesName { get; set; }
        public string MainGpCode { get; set; }
        public string MainGpName { get; set; }
        public string SubGpCode { get; set; }
        public string SubGpName { get; set; }

        public string ImageGpCode { get; set; }

        public string ImageGpName { get; set; }
        public string Status
        {
            get { return status; }
            set
            {
                status = value;
                // Notifies on every set, even when the value is unchanged.
                this.RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// 最近点击次数
        /// </summary>
        public int LastClick { get; set; }

        /// <summary>
        /// 修理厂平均点击增长率
        /// </summary>
        public decimal AvgGrowthRates { get; set; }

        /// <summary>
        /// 次月可以点击次数
        /// </summary>
        public int NextClick { get; set; }

        /// <summary>
        /// 总数
        /// </summary>
        public int ImageGrpCount { get; set; }

        /// <summary>
        /// 未知正常修理厂打折率
        /// </summary>
        public decimal DiscountRate { get; set; }

        /// <summary>
        /// 已知维修上账户的购买折扣
        /// </summary>
        public decimal MemberDiscountRate { get; set; }

        /// <summary>
        /// 单价
        /// </summary>
        public decimal Price { get; set; }

        /// <summary>
        /// Backing field for ImageGroupString, which ToModel does not fill. It stays null until a
        /// caller sets it, and each set raises a change notice.
        /// </summary>
        private string _ImageGroupString;
        /// <summary>
        /// 展示组手册定制回显用
        /// </summary>
        public string ImageGroupString
        {
            get { return _ImageGroupString; }
            set
            {
                _ImageGroupString = value;
                this.RaisePropertyChanged("ImageGroupString");
            }
        }


    }
}
