/*
 * Row model for an existing licence order offered for renewal. It follows the same pricing rules
 * as the EPC row, but uses Amount and SalePrice as quantity and unit price and stores the result
 * in TotalMoney. When Month is above zero, the row is priced by months through PriceRegion;
 * Duration1 prices by days only while Month is 0, and both recompute FreeDays. Changes to
 * IsChecked and TotalMoney publish SaleTotalPriceEvent so the order total is recalculated, and a
 * zero TotalMoney unchecks the row. Amount and SalePrice are plain properties, so they must be set
 * before Month or Duration1 for the price to use them.
 */
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.SelfSale.Events;
using System;

namespace ZalvaVel.SelfSale.Models
{
    public class LicenseRenewModel : NotificationObject
    {
        public int No { get; set; }

        public int Id { get; set; }

        private bool isChecked;
        public bool IsChecked
        {
            get { return this.isChecked; }
            set
            {
                this.isChecked = value;
                SaleTotalPriceEvent.Instance.Publish("");
                RaisePropertyChanged("IsChecked");
            }
        }

        public string SaleNo { get; set; }
        public string ItemCode { get; set; }
        public string ItemName { get; set; }
        public string ItemUnit { get; set; }
        public string ItemUnitName { get; set; }
        public decimal SalePrice { get; set; }
        public decimal CostPrice { get; set; }
        /// <summary>
        /// Holds the stored value from the server; the renewal order sent by the view model uses
        /// Duration1 instead.
        /// </summary>
        public decimal Duration { get; set; }

        private decimal totalMoney;
        public decimal TotalMoney
        {
            get { return this.totalMoney; }
            set
            {
                this.totalMoney = value;
                SaleTotalPriceEvent.Instance.Publish("");
                // A zero amount unchecks the row, and that publishes the total event a second time
                // after the one above.
                if (this.totalMoney == 0.00M)
                {
                    this.IsChecked = false;
                }
                RaisePropertyChanged("TotalMoney");
            }
        }

        public int Amount { get; set; }
        public int TryoutDay { get; set; }
        /// <summary>
        /// StartDate and EndDate keep the server's text form. SaleStartDate is parsed from EndDate
        /// by the view model, and the renewal dates are computed from it.
        /// </summary>
        public string StartDate { get; set; }
        public string EndDate { get; set; }

        private DateTime saleStartDate;
        public DateTime SaleStartDate
        {
            get { return this.saleStartDate; }
            set
            {
                this.saleStartDate = value;
                RaisePropertyChanged("SaleStartDate");
            }
        }

        private DateTime saleEndDate;
        public DateTime SaleEndDate
        {
            get { return this.saleEndDate; }
            set
            {
                this.saleEndDate = value;
                RaisePropertyChanged("SaleEndDate");
            }
        }

        public string ItemType { get; set; }

        private int duration1;
        public int Duration1
        {
            get { return this.duration1; }
            set
            {
                this.duration1 = value;
                if (this.duration1 > 0)
                {
                    this.IsChecked = true;
                }

                // Day-based pricing applies only while Month is 0, so after Month is set this only
                // checks the row.
                if (Month == 0)
                {
                    this.TotalMoney = PriceRegion.Instance.GetTotalPrice(this.Amount, this.SalePrice, this.Duration1, 30);
                    this.FreeDays = PriceRegion.Instance.GetFreeDays(this.Duration1, 30);
                }
                RaisePropertyChanged("Duration1");
            }
        }

        private int month;
        public int Month
        {
            get { return this.month; }
            set
            {
                this.month = value;
                // A Month of 0 leaves TotalMoney and FreeDays unchanged.
                if (this.month > 0)
                {
                    this.IsChecked = true;
                    this.TotalMoney = PriceRegion.Instance.GetTotalPrice(this.Amount, this.SalePrice, (decimal)this.month);
                    this.FreeDays = PriceRegion.Instance.GetFreeDays((decimal)this.Month);
                }
                RaisePropertyChanged("Month");
            }
        }

        private int freeDays;
        public int FreeDays
        {
            get { return this.freeDays; }
            set
            {
                this.freeDays = value;
                RaisePropertyChanged("FreeDays");
            }
        }
    }
}
