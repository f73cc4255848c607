using Microsoft.Practices.Prism.ViewModel;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    /// <summary>
    /// 购物车ViewModel
    /// </summary>
    public class ShoppingCartModel : NotificationObject
    {
        /// <summary>
        /// Only NO, Status and TotalPrice raise PropertyChanged. The other properties are plain
        /// auto-properties, so a bound view will not refresh if they change after binding.
        /// </summary>
        private int no;

        /// <summary>
        /// 序号
        /// </summary>
        public int NO
        {
            get { return no; }
            set
            {
                no = value;
                // The string must match the property name exactly. Renaming NO without updating it
                // silently stops the binding from updating.
                this.RaisePropertyChanged("NO");
            }
        }

        /// <summary>
        /// 品牌ID
        /// </summary>
        public string BrandId { get; set; }

        /// <summary>
        /// 品牌名称
        /// </summary>
        public string BrandName { get; set; }

        /// <summary>
        /// 车系代码
        /// </summary>
        public string SeriesCode { get; set; }

        /// <summary>
        /// 车系名称
        /// </summary>
        public string SeriesName { get; set; }

        /// <summary>
        /// 大类代码
        /// </summary>
        public string MainGpCode { get; set; }

        /// <summary>
        /// 大类名称
        /// </summary>
        public string MainGpName { get; set; }

        /// <summary>
        /// 小类代码
        /// </summary>
        public string SubGpCode { get; set; }

        /// <summary>
        /// 小类名称
        /// </summary>
        public string SubGpName { get; set; }

        /// <summary>
        /// 组代码
        /// </summary>
        public string ImageGpCode { get; set; }

        /// <summary>
        /// 组名称
        /// </summary>
        public string ImageGpName { get; set; }

        /// <summary>
        /// Status is a free string, and this class puts no limit on its values.
        /// </summary>
        private string status;

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                return status;
            }
            set
            {
                status = value;
                this.RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// 去年此时点击量
        /// </summary>
        public int LastClick { get; set; }

        /// <summary>
        /// 近6个月平均增长
        /// </summary>
        public decimal AvgGrowthRates { get; set; }

        /// <summary>
        /// 未来6个月预测增长
        /// </summary>
        public int NextClick { get; set; }

        /// <summary>
        /// 广告折扣
        /// </summary>
        public decimal DiscountRate { get; set; }

        /// <summary>
        /// 会员折扣
        /// </summary>
        public decimal MemberDiscountRate { get; set; }

        /// <summary>
        /// TotalPrice is only stored here. Nothing in this class derives it from the discount rates
        /// or click figures, so whoever changes those must also set it.
        /// </summary>
        private decimal totalPrice;

        /// <summary>
        /// 总金额
        /// </summary>
        public decimal TotalPrice
        {
            get
            {
                return totalPrice;
            }
            set
            {
                totalPrice = value;
                this.RaisePropertyChanged("TotalPrice");
            }
        }

        /// <summary>
        /// 图组下可选的件数
        /// </summary>
        public int ImageGrpCount { get; set; }


        public ShoppingCartModel()
        {

        }
    }
}
