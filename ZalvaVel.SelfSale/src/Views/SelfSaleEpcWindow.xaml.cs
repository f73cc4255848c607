/*
 * Code-behind for the EPC sale window. It creates a SelfSaleEpcViewModel as data context and gives
 * it a reference back to the window. On load it asks the view model for the price region, the
 * query, the operator list and the renew list, in that order. Check box events in the item rows
 * keep MainVM.CheckList in step, keyed by ItemCode. A right-click in either grid puts focus on the
 * clicked cell through DataGridCopyColumn.
 */
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Controls;
using ZalvaVel.SelfSale.Models;
using ZalvaVel.SelfSale.ViewModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.SelfSale.Views
{
    /// <summary>
    /// SelfSaleEpcWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SelfSaleEpcWindow : CustomWindow
    {
        private SelfSaleEpcViewModel MainVM;

        /// <summary>
        /// 构造函数
        /// </summary>
        public SelfSaleEpcWindow()
        {
            InitializeComponent();

            DataContext = MainVM = new SelfSaleEpcViewModel();
            MainVM.EpcSaleWindow = this;
        }

        /// <summary>
        /// 窗口加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.GetPriceRegion();
            MainVM.Query();
            MainVM.GetAllOperatorList();
            MainVM.GetAllRenewList();
        }

        private void CheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // flg 0 adds the row's item to CheckList; flg 1 removes it.
            CheckBoxList(e, 0);
        }

        private void CheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            CheckBoxList(e, 1);
        }

        private void CheckBoxList(RoutedEventArgs e, int flg)
        {
            // OriginalSource is the check box that raised the routed event. Other sources, and
            // rows whose DataContext is not an EpcItemModel, are ignored.
            var ch = e.OriginalSource as CheckBox;
            if (ch != null)
            {
                var t = ch.DataContext as EpcItemModel;
                if (t != null)
                {
                    // Looking items up by ItemCode keeps at most one entry per code, so a repeated
                    // Checked event adds nothing.
                    var li = MainVM.CheckList.FirstOrDefault(P => P.ItemCode == t.ItemCode);
                    if (flg == 0)
                    {
                        if (li == null)
                        {
                            MainVM.CheckList.Add(t);
                        }
                    }
                    else
                    {
                        if (li != null)
                        {
                            // Removes the stored entry found by ItemCode, even when it is a
                            // different instance.
                            MainVM.CheckList.Remove(li);
                        }
                    }
                }
            }
        }

        private void gridEpcItems_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Focuses the cell under the mouse before the right-click is handled further.
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }

        private void gridRenew_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
             DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }

    }
}
