/*
 * A paging bar that shows the current page and the total and enables the first, previous, next and
 * last buttons by position. It raises PageIndexChanging after a button or Enter in the page box
 * changes the page. Setting PageCount refreshes the display, but setting PageIndex alone does not.
 * For that reason, paths that move the page call PageChanged, which refreshes and then notifies.
 * SetCurPage(int) only rewrites the page text, with no event and no button changes.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// PagerUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class PagerUserControl : UserControl
    {
        /// <summary>
        /// 设置或获取总页数的 <see cref="DependencyProperty"/>。
        /// </summary>
        public static readonly DependencyProperty PageCountProperty = DependencyProperty.Register(
            "PageCount", typeof(int), typeof(PagerUserControl), new PropertyMetadata(0));

        /// <summary>
        /// 设置或获取当前页号的 <see cref="DependencyProperty"/>。
        /// </summary>
        public static readonly DependencyProperty PageIndexProperty = DependencyProperty.Register(
            "PageIndex", typeof(int), typeof(PagerUserControl), new PropertyMetadata(1));


        public PagerUserControl()
        {
            InitializeComponent();

            // Replaces the metadata default of 1 with 0 before any PageCount is set.
            PageIndex = 0;
        }

        public delegate void PagerIndexChangingEvent(int pageIndex);

        /// <summary>
        /// Raised after PageIndex has already been updated, and it carries the new page number.
        /// </summary>
        public event PagerIndexChangingEvent PageIndexChanging;

        /// <summary>
        /// 分页变化时的处理
        /// </summary>
        private void PageChanged()
        {
            SetCurPage();
            if (PageIndexChanging != null)
            {
                PageIndexChanging(PageIndex);
            }
        }


        /// <summary>
        /// 设置当前页
        /// </summary>
        private void SetCurPage()
        {
            txtCurrent.Text = PageIndex.ToString();
            txtCount.Text = PageCount == 0
                ? "0"
                : PageCount.ToString();

            // With PageCount 5, page 1 disables First and Previous, page 5 disables Next and Last,
            // and page 3 enables all four.
            if (PageIndex <= 1)
            {
                PreButton.IsEnabled = false;
                FirstButton.IsEnabled = false;
            }
            else
            {
                PreButton.IsEnabled = true;
                FirstButton.IsEnabled = true;
            }

            if (PageIndex == PageCount)
            {
                NextButton.IsEnabled = false;
                LastButton.IsEnabled = false;
            }
            else
            {
                NextButton.IsEnabled = true;
                LastButton.IsEnabled = true;
            }

            // This check runs last, so an empty result disables all four buttons whatever
            // PageIndex is.
            if (PageCount == 0)
            {
                PreButton.IsEnabled = false;
                FirstButton.IsEnabled = false;

                NextButton.IsEnabled = false;
                LastButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// 设置当前页码(不触发事件)
        /// </summary>
        /// <param name="idx"></param>
        public void SetCurPage(int idx)
        {
            txtCurrent.Text = idx.ToString();
        }

        /// <summary>
        /// 总页数。
        /// </summary>
        public int PageCount
        {
            get { return (int)GetValue(PageCountProperty); }
            set
            {
                SetValue(PageCountProperty, value);
                // A new total refreshes the text and buttons without raising PageIndexChanging.
                SetCurPage();
            }
        }

        /// <summary>
        /// 当前页号（1开始）。
        /// </summary>
        public int PageIndex
        {
            get { return (int)GetValue(PageIndexProperty); }
            set
            {
                // This only stores the value; callers follow it with PageChanged to update the
                // display and notify.
                SetValue(PageIndexProperty, value);
            }
        }

        private void FirstButton_Click(object sender, RoutedEventArgs e)
        {
            PageIndex = 1;
            PageChanged();
        }

        /// <summary>
        /// 点击前一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void PreButton_Click(object sender, RoutedEventArgs e)
        {
            // At page 1 or below the click is ignored, so the page never goes below 1 this way.
            if (PageIndex > 1)
            {
                PageIndex--;
                PageChanged();
            }
        }

        /// <summary>
        /// 点击后一页按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void NextButton_Click(object sender, RoutedEventArgs e)
        {
            if (PageIndex < PageCount)
            {
                PageIndex++;
                PageChanged();
            }
        }

        private void LastButton_Click(object sender, RoutedEventArgs e)
        {
            // Jumps to PageCount and raises the event, even if that is already the current page.
            PageIndex = PageCount;
            PageChanged();
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void txtCurrent_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Enter)
            {
                var page = 0;

                // Enter accepts only a number from 1 to PageCount. With 5 pages, "7" or "abc" is
                // ignored and the page stays the same.
                if (int.TryParse(txtCurrent.Text, out page) && page >= 1 && page <= PageCount)
                {
                    PageIndex = page;
                    PageChanged();
                }
            }

            // Every key except the top-row and numpad digits is marked handled, Enter included.
            if (!((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || (e.Key >= Key.D0 && e.Key <= Key.D9)))
                e.Handled = true;
            else
                e.Handled = false;
        }

        private void txtCurrent_LostFocus(object sender, RoutedEventArgs e)
        {
        }
    }
}
