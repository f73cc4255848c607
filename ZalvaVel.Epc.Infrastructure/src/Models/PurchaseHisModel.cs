/*
 * Describes one purchased group entry: brand, series, main, sub and image group codes and names,
 * the number of clicks bought, a valid-until time and the total price. Only Status raises change
 * notices, so a bound view picks up status changes, while the other fields are read only when the
 * view binds. Price is a decimal, so totals do not suffer binary rounding.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class PurchaseHisModel : NotificationObject
    {
        /// <summary>
        /// Backing field for Status; it is null until assigned.
        /// </summary>
        private string status;

        /// <summary>
        /// A plain row number that stays 0 unless a caller assigns it.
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
            // Notifies on every set, even when the value does not change.
            set
            {
                status = value;
                this.RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// 点击次数
        /// </summary>
        public int Amount { get; set; }

        /// <summary>
        /// 有效时间
        /// </summary>
        public DateTime ValidateTime { get; set; }

        /// <summary>
        /// 总购买价格
        /// </summary>
        public decimal Price { get; set; }
    }
}
