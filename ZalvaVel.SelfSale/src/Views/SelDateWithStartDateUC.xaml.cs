/*
 * Lets the user pick a renewal period that begins at the model's sale start date, either as a
 * number of months from a list or as a custom end date from a calendar, both shown in a popup. The
 * LicenseRenewModel is read from DataContext on load. The button shows the range as "start / end",
 * and the choice is published through Month and Duration1. Opening the popup clears the list
 * selection and hides the calendar.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.SelfSale.Models;

namespace ZalvaVel.SelfSale.Views
{
    /// <summary>
    /// 起始日期开始选择
    /// </summary>
    public partial class SelDateWithStartDateUC : UserControl
    {
        // 已选的月份
        public int Month
        {
            get { return (int)GetValue(MonthProperty); }
            set { SetValue(MonthProperty, value); }
        }

        public static readonly DependencyProperty MonthProperty =
            DependencyProperty.Register("Month", typeof(int), typeof(SelDateWithStartDateUC), new PropertyMetadata(0));

        // 有效天数
        public int Duration1
        {
            get { return (int)GetValue(Duration1Property); }
            set { SetValue(Duration1Property, value); }
        }

        public static readonly DependencyProperty Duration1Property =
            DependencyProperty.Register("Duration1", typeof(int), typeof(SelDateWithStartDateUC), new PropertyMetadata(0));

        /// <summary>
        /// Set only by GetModel on Loaded, and every handler below reads it, so the DataContext
        /// must be a LicenseRenewModel by then.
        /// </summary>
        public LicenseRenewModel RenewModel { get; set; }
        public SelDateWithStartDateUC()
        {
            InitializeComponent();
        }

        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var tabItem = lst.SelectedItem as ListBoxItem;
            if (tabItem == null)
            {
                // Also reached when btn_Click resets SelectedIndex to -1, which raises this event
                // with no selected item.
                return;
            }
            // A non-empty tag is a month count. An empty tag opens the calendar for a custom end
            // date.
            string tag = tabItem.Tag.ToString();
            if (!string.IsNullOrWhiteSpace(tag))
            {
                cad2.Visibility = Visibility.Collapsed;

                int n = 0;
                // If the tag does not parse, n stays 0 and the range has zero days.
                int.TryParse(tag, out n);
                var format = "yyyy-MM-dd";
                // Dropping the time of day makes TotalDays a whole number. For example, a tag of
                // 12 gives 365 or 366 days.
                var startDate = new DateTime(RenewModel.SaleStartDate.Year, RenewModel.SaleStartDate.Month, RenewModel.SaleStartDate.Day);
                var endDate = startDate.AddMonths(n);
                var endDate2 = new DateTime(endDate.Year, endDate.Month, endDate.Day);
                btn.Content = string.Format("{0} / {1}", startDate.ToString(format), endDate2.ToString(format));
                Duration1 = (int)(endDate2 - startDate).TotalDays;
                Month = n;
                pop.IsOpen = false;
            }
            else
            {
                cad2.Visibility = Visibility.Visible;
                // This keeps the calendar from offering end dates before the start date.
                cad2.DisplayDateStart = RenewModel.SaleStartDate;
            }
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            pop.IsOpen = true;
            cad2.Visibility = Visibility.Collapsed;
            lst.SelectedIndex = -1;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            GetModel();
            ShowData();
        }

        private void ShowData()
        {
            var format   = "yyyy-MM-dd";
            var startDate = new DateTime(RenewModel.SaleStartDate.Year, RenewModel.SaleStartDate.Month, RenewModel.SaleStartDate.Day);
            var endDate   = new DateTime(RenewModel.SaleEndDate.Year,   RenewModel.SaleEndDate.Month,   RenewModel.SaleEndDate.Day);
            // Until a calendar date is picked, the shown end is one year after SaleEndDate.
            var custEndDate = cad2.SelectedDate==null?endDate.AddYears(1):(DateTime)cad2.SelectedDate;
            btn.Content = string.Format("{0} / {1}", startDate.ToString(format), custEndDate.ToString(format));
        }

        private void GetModel()
        {
            RenewModel = DataContext as LicenseRenewModel;
        }

        private void cad2_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cad2.SelectedDate != null)
            {
                ShowData();
                // Month 0 marks a custom date rather than a month count.
                Month = 0;
                var startDate = new DateTime(RenewModel.SaleStartDate.Year, RenewModel.SaleStartDate.Month, RenewModel.SaleStartDate.Day);
                var endDate = (DateTime)cad2.SelectedDate;
                Duration1 = (int)(endDate - startDate).TotalDays;
                pop.IsOpen = false;
            }
        }
    }
}
