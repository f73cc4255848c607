/*
 * Code-behind for a date-range picker. A button shows "today / end date" in yyyy-MM-dd form and
 * opens a popup with a list of month counts, taken from ListBoxItem tags, and a calendar for a
 * custom end date. Choosing a list item sets Month to its tag and Duration1 to the days from today
 * to the same day that many months ahead. Choosing a calendar date sets Month to 0 and Duration1
 * to the days until that date. Month and Duration1 are dependency properties, so they can be
 * bound; both stay 0 until a choice is made.
 */
using ZalvaVel.SelfSale.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.SelfSale.Views
{
    /// <summary>
    /// SelDateUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class SelDateUserControl : UserControl
    {
        public SelDateUserControl()
        {
            InitializeComponent();
            // Before any choice, the button shows today through one year ahead.
            ShowData();
        }
       
        public static readonly DependencyProperty MonthProperty =
            DependencyProperty.Register("Month", typeof(int), typeof(SelDateUserControl),
                new PropertyMetadata(default(int)));

        public int Month
        {
            get { return (int)GetValue(MonthProperty); }
            set { SetValue(MonthProperty, value); }
        }

        public static readonly DependencyProperty Duration1Property =
           DependencyProperty.Register("Duration1", typeof(int), typeof(SelDateUserControl),
               new PropertyMetadata(default(int)));

        public int Duration1
        {
            get { return (int)GetValue(Duration1Property); }
            set { SetValue(Duration1Property, value); }
        }

        private void lst_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            try
            {
                // An item with no tag, or a blank one, opens the calendar for a custom end date
                // instead.
                var tg = ((ListBoxItem)lst.SelectedItem)?.Tag?.ToString();
                if (!string.IsNullOrWhiteSpace(tg))
                {
                    cad2.Visibility = Visibility.Collapsed;
                    var m = 0;
                    // A tag that is not numeric gives 0 months and a duration of 0.
                    int.TryParse(tg, out m);
                    var k = "yyyy-MM-dd";
                    // Times are dropped so the subtraction gives whole days. AddMonths clamps the
                    // day, so one month after a 31st ends on the last day of the next month.
                    var d1 =new DateTime(DateTime.Now.Year,DateTime.Now.Month, DateTime.Now.Day);
                    var e2 = DateTime.Now.AddMonths(m);
                    var e1 = new DateTime(e2.Year, e2.Month, e2.Day);
                    btn.Content = $"{d1.ToString(k)} / {e1.ToString(k)}";
                    Duration1 =(int) ( e1 - d1).TotalDays;
                    Month = m;
                    pop.IsOpen = false;
                }
                else
                {
                    cad2.Visibility = Visibility.Visible;
                    // Calendar navigation starts at the current date.
                    cad2.DisplayDateStart = DateTime.Now;
                }
            }
            catch
            {

            }
        }

        private void btn_Click(object sender, RoutedEventArgs e)
        {
            pop.IsOpen = true;
            cad2.Visibility = Visibility.Collapsed;
            // Clearing the selection lets the same item be picked again. If an item was selected,
            // this also runs lst_SelectionChanged with no item, which shows the calendar again.
            lst.SelectedIndex = -1;
        }

    


        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void ShowData()
        {
            var k = "yyyy-MM-dd";
            var d1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
            var e2 = d1.AddYears(1);
            var e1 = new DateTime(e2.Year, e2.Month, e2.Day);
            // After a calendar pick this shows the chosen date as the end; otherwise it shows one
            // year ahead.
            var d2 = cad2.SelectedDate == null ? e1 : cad2.SelectedDate.Value;
            btn.Content = $"{d1.ToString(k)} / {d2.ToString(k)}";
        }

        private void cad2_SelectedDatesChanged(object sender, SelectionChangedEventArgs e)
        {
            if (cad2.SelectedDate != null)
            {
                ShowData();
                Month = 0;
                var d1 = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day);
                // Counted from midnight today, so a date one week ahead gives 7.
                Duration1 =(int) (cad2.SelectedDate.Value - d1).TotalDays;
                pop.IsOpen = false;
            }
        }
    }
}
