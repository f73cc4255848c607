/*
 * Code-behind for an area picker in which focusing a text field opens a popup of areas supplied by
 * AreaSelViewModel, which also holds a reference to that popup. Mouse events on the text field and
 * the popup switch StaysOpen and the isEnterPop flag. Leaving the text field therefore closes the
 * popup only when the pointer has not moved into it. Clicking an area's TextBlock asks the view
 * model for the next level's list, and clicking a level's RadioButton reloads the list at that
 * level's index.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Main.Modules;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Infrastructure;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// AreaSelUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class AreaSelUserControl : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Created in the constructor and used as the DataContext, so the XAML bindings and these
        /// handlers share one instance.
        /// </summary>
        private AreaSelViewModel MainVM;
        /// <summary>
        /// 鼠标是否停放在弹出框
        /// </summary>
        private bool isEnterPop = false;

        public AreaSelUserControl()
        {
            InitializeComponent();
            this.DataContext = MainVM = new AreaSelViewModel();
            // Must come after InitializeComponent, because that call creates the pop element
            // passed here.
            MainVM.Pop = this.pop;
        }
        /// <summary>
        /// 关闭菜单
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            pop.IsOpen = false;
        }

        /// <summary>
        /// 进入区域选择框，显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_MouseEnter(object sender, MouseEventArgs e)
        {
            // While the pointer is over the text field, the popup stays open even when a click
            // lands outside it.
            pop.StaysOpen = true;
        }

        private void pop_MouseLeave(object sender, MouseEventArgs e)
        {
            pop.StaysOpen = false;
        }

        private void txt_MouseLeave(object sender, MouseEventArgs e)
        {
            // The check runs on a background task after a 10 ms pause, which gives pop_MouseEnter
            // time to set isEnterPop when the pointer crosses straight from the text into the
            // popup.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                System.Threading.Thread.Sleep(10);
                if (!isEnterPop)
                {
                    ((CommonGlobal)Global.Instance).UIDispatcher.Invoke(new System.Action(() =>
                    {
                        pop.IsOpen = false;
                        pop.StaysOpen = false;
                    }));
                }

            });
        }

        private void pop_MouseEnter(object sender, MouseEventArgs e)
        {
            isEnterPop = true;
        }

        private void pop_Closed(object sender, System.EventArgs e)
        {
            // Clearing the flag here lets the next text-field MouseLeave close a popup that opens
            // again later.
            isEnterPop = false;
        }

        private void txt_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            TextBlock text = e.OriginalSource as TextBlock;
            if (text != null)
            {
                AreaCityModel item = text.DataContext as AreaCityModel;
                if (item != null)
                {
                    // The clicked item's LevelIndex is raised by one, so clicking an item at level
                    // index 0 requests the list for index 1.
                    MainVM.LoadAreaLevelList(item.AreaCode, item.AreaName, item.Level, item.LevelIndex + 1, 1);
                }
            }
        }

        private void rdBtn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RadioButton rdBtn = e.OriginalSource as RadioButton;
            if (rdBtn != null)
            {
                AreaCityModel item = rdBtn.DataContext as AreaCityModel;
                if (item != null)
                {
                    // Unlike the text click, this passes the item's own LevelIndex, going back to
                    // that level instead of going deeper.
                    MainVM.LoadAreaLevelList(item.LevelIndex);
                }
            }
        }

        private void txt_GotFocus(object sender, System.Windows.RoutedEventArgs e)
        {
            // The open and load happen only while the popup is closed, so focus returning to an
            // already open picker does not reset it to the first level.
            if (!pop.IsOpen)
            {
                pop.IsOpen = true;
                MainVM.IsFirstLevel = true;
                if (MainVM.IsFirstLevel)
                {
                    MainVM.LoadArea();
                }
            }
        }
    }
}
