/*
 * Row model for one sellable EPC service that keeps its own price and selection in step and raises
 * change notifications for binding. Setting SaleCount, Month or Duration1 recomputes TotalPrice
 * through the shared PriceRegion singleton, and Month takes precedence whenever it is above zero.
 * Month and Duration1 also recompute FreeDays. Any positive quantity or period checks the row,
 * while a zero total unchecks it. Each change to IsChecked or TotalPrice publishes
 * SaleTotalPriceEvent, which the sale view model handles by adding up the order total again.
 */
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using ZalvaVel.SelfSale.Events;
using System.Windows.Input;

namespace ZalvaVel.SelfSale.Models
{
	public class EpcItemModel : NotificationObject
    {
        private int no;
        public int No
        {
            get { return this.no; }
            set
            {
                this.no = value;
                RaisePropertyChanged("No");
            }
        }
        private bool isChecked;
        public bool IsChecked
        {
            get { return this.isChecked; }
            set
            {
                // The field is stored before publishing, so the total handler, which sums the
                // checked rows, already sees the new state.
                this.isChecked = value;
                SaleTotalPriceEvent.Instance.Publish("");
                RaisePropertyChanged("IsChecked");
            }
        }
        public string ItemCode { get; set; }
        public string ServerName { get; set; }
        public string UnitCode { get; set; }
        public string UnitName { get; set; }
        public decimal SalePrice { get; set; }
        public decimal PromotionPrice { get; set; }
        private int saleCount;
        public int SaleCount
        {
            get { return this.saleCount; }
            set
            {
                // Tests the new count before it is stored, so the row is checked automatically
                // whenever it gets a quantity, including going from 0 to 1.
                if (value > 0)
                {
                    this.IsChecked = true;
                }
                this.saleCount = value;
                // When Month is above zero, the row is priced with the per-month overload. When
                // Month is 0, the price comes from the Duration1 day count, passed together with
                // the constant 30.
                if (Month == 0)
                {
                    this.TotalPrice = PriceRegion.Instance.GetTotalPrice(this.SaleCount, this.PromotionPrice, this.Duration1, 30);
                }
                else
                {
                    this.TotalPrice = PriceRegion.Instance.GetTotalPrice(this.SaleCount, this.PromotionPrice, (decimal)this.Month);
                }
                RaisePropertyChanged("SaleCount");
            }
        }

        public int TrialDays { get; set; }

        private decimal totalPrice;
        public decimal TotalPrice
        {
            get { return this.totalPrice; }
            set
            {
                this.totalPrice = value;
                SaleTotalPriceEvent.Instance.Publish("");
                // A zero total unchecks the row even right after SaleCount or Duration1 checked
                // it, so a row priced at 0 drops out of the selection.
                if (this.totalPrice == 0.00M)
                {
                    this.IsChecked = false;
                }
                RaisePropertyChanged("TotalPrice");
            }
        }

        public string Remark { get; set; }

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

                // Duration1 drives the price only while Month is 0. Once Month is set, changing
                // the day count still checks the row but leaves TotalPrice and FreeDays as Month
                // computed them.
                if (Month == 0)
                {
                    this.TotalPrice = PriceRegion.Instance.GetTotalPrice(this.SaleCount, this.PromotionPrice, this.Duration1, 30);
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
                // Setting Month to 0 recomputes nothing, so the previous TotalPrice and FreeDays
                // stay until SaleCount or Duration1 is set again.
                if (this.month > 0)
                {
                    this.IsChecked = true;
                    this.TotalPrice = PriceRegion.Instance.GetTotalPrice(this.SaleCount, this.PromotionPrice, (decimal)this.month);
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

        public ICommand MinusCmd { get; set; }
        public ICommand AddCmd { get; set; }
        public EpcItemModel()
        {
            // Both commands go through the SaleCount setter, so each click also reprices the row.
            this.AddCmd = new DelegateCommand(this.Add);
            this.MinusCmd = new DelegateCommand(this.Minus);
        }

        private void Add()
        {
            // Caps the quantity at 999 on the way up.
            if (this.SaleCount < 999)
            {
                this.SaleCount++;
            }
        }

        private void Minus()
        {
            // Stops at 0. Reaching 0 does not uncheck the row by itself; only a zero TotalPrice
            // from repricing does.
            if (this.SaleCount > 0)
            {
                this.SaleCount--;
            }
        }       
    }
}
