/*
 * Routes input of a description lookup view to EpcNounDescViewModel. Enter in each search box
 * calls that box's load method, the pager reloads the list at the new page, and switching to tab 1
 * or 2 calls FirstLoadEngineList or FirstLoadTransList.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Epc.EpcMain.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// EpcNounDescUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class EpcNounDescUserControl : UserControl
    {
        public EpcNounDescViewModel MainVM;

        //记录上次TabControl选择Index
        int lastSelIndex = -1;

        public EpcNounDescUserControl()
        {
            this.InitializeComponent();
            // MainVM is both the binding source and the target of every handler; PageUC hands it
            // the pager.
            this.DataContext = MainVM = new EpcNounDescViewModel();
            MainVM.PageUC = pgUc;
        }

        private void txtDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                MainVM.LoadDescList();
                e.Handled = true;
            }
        }
        private void txtprDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                MainVM.LoadPrDescList();
                e.Handled = true;
            }
        }
        private void txtEngineDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                MainVM.LoadEngineDescList();
                e.Handled = true;
            }
        }

        private void txtTransDesc_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                MainVM.LoadTransDescList();
                e.Handled = true;
            }
        }

        private void grid_MouseRightButtonDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }

        private void pgUc_PageIndexChanging(int pageIndex)
        {
            // Reads the index from the pager control, not from the pageIndex argument, then
            // reloads the list with false.
            MainVM.PageIndex = pgUc.PageIndex;
            MainVM.QueryPrList(false);
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void TabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores events where the tab did not change, such as ones bubbling from inner
            // selectors; tab 0 loads nothing here.
            if (lastSelIndex == tbCtrl.SelectedIndex) return;
            if (tbCtrl.SelectedIndex == 1)//发动机
            {
                MainVM.FirstLoadEngineList();
            }
            else if (tbCtrl.SelectedIndex == 2)//变速箱
            {
                MainVM.FirstLoadTransList();
            }
            lastSelIndex = tbCtrl.SelectedIndex;
        }
    }
}
