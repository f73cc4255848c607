/*
 * Describes one sales order: order number, status, payment status and type, total, creation time,
 * payment deadline, paid time, payment serial number and an optional effective period. Only
 * Status, PayStatus and PayedTime raise change notices, so these are the fields a bound view
 * updates after the order is first shown. PayedTime and the effective start and end times are
 * nullable and stay null until assigned, while CreateTime and DeadTime default to
 * DateTime.MinValue.
 */
using Microsoft.Practices.Prism.ViewModel;
using System;

namespace ZalvaVel.Epc.Infrastructure.Models
{
    public class SaleModel : NotificationObject
    {

        /// <summary>
        /// Backing fields for the two notifying status strings; both start as null.
        /// </summary>
        private string _Status;
        private string _PayStatus;

        /// <summary>
        /// Starts as null; any assignment, including null, raises a PayedTime notice.
        /// </summary>
        private DateTime? _PayedTime;

        /// <summary>
        /// 订单号
        /// </summary>
        public string SaleNo { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                _Status = value;
                // Called unconditionally, so assigning the same status again still notifies
                // listeners.
                RaisePropertyChanged("Status");
            }
        }

        /// <summary>
        /// 支付状态
        /// </summary>
        public string PayStatus
        {
            get
            {
                return _PayStatus;
            }
            set
            {
                _PayStatus = value;
                // The name must stay identical to the property name for bindings to refresh.
                RaisePropertyChanged("PayStatus");
            }
        }

        /// <summary>
        /// 支付方式
        /// </summary>
        public string PaymentType { get; set; }
        /// <summary>
        /// 订单价格
        /// </summary>
        public decimal TotalMoney { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime CreateTime { get; set; }

        /// <summary>
        /// 截止付款时间
        /// </summary>
        public DateTime DeadTime { get; set; }

        /// <summary>
        /// 支付时间
        /// </summary>
        public DateTime? PayedTime
        {
            get { return _PayedTime; }
            // The null and non-null states both pass through unchanged; no check is made against
            // CreateTime or DeadTime.
            set
            {
                _PayedTime = value;
                RaisePropertyChanged("PayedTime");
            }
        }

        /// <summary>
        /// 支付流水
        /// </summary>
        public string PayNo { get; set; }


        /// <summary>
        /// 有效开始时间
        /// </summary>
        public DateTime? EffectiveStartTime { get; set; }

        /// <summary>
        /// 有效结束时间
        /// </summary>
        public DateTime? EffectiveEndTime { get; set; }


    }
}
