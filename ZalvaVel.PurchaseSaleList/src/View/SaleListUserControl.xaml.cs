/*
 * Runs a movable WPF window that lists sale cart parts in the gdPreviewPartDetail grid. A
 * SaleCartViewModel is its data context and does the searching, paging and editing. Hotkeys start
 * a search or close the window, a double-click hands the selected row to the view model for
 * editing, and scrolling near the bottom of the grid asks it for the next page. Enter and the
 * arrow keys move focus through the filter controls in a fixed order. The grid's column layout is
 * restored on load and saved under one key after a header click.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.PurchaseSaleList.Models;
using ZalvaVel.PurchaseSaleList.Utils;
using ZalvaVel.PurchaseSaleList.ViewModel;
using Microsoft.Practices.Prism.Regions;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.PurchaseSaleList.Logic;
using ZalvaVel.Common;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Epc.Models;
using ZalvaVel.Infrastructure;
using ZalvaVel.Infrastructure.Modules;
namespace ZalvaVel.PurchaseSaleList.View
{
    /// <summary>
    /// SaleListUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class SaleListUserControl : Window
    {
        private SaleCartViewModel _VM;

        /// <summary>
        /// Setting VM also sets DataContext, so assigning a new view model rebinds the whole window
        /// to it.
        /// </summary>
        public SaleCartViewModel VM
        {
            get { return _VM; }
            set
            {
                _VM = value;
                this.DataContext = value;
            }
        }

        /// <summary>
        /// Key under which the column layout is restored in Window_Loaded and saved in
        /// gdPreviewPartDetail_MouseLeave; both must use the same string for a saved layout to come
        /// back.
        /// </summary>
        string SaleCarDisplayIdxStr = "SaleCarDisplayIdxStr";

        public SaleListUserControl()
        {
            InitializeComponent();
            // Assigned through the VM property so DataContext is set before any hotkey can call
            // Query.
            VM = new SaleCartViewModel();

            #region 回车键查询-两个界面保持一致
            CommonBase.BindingHotKey(this, Configuration.HotKeyEsc, Exit);
            CommonBase.BindingHotKey(this, Configuration.HotKeyQuery, Query);
            #endregion
        }

        #region 热键绑定
       
        /// <summary>
        /// 查询
        /// </summary>
        private void Query()
        {
            if (VM != null)
            {
                // Moving focus onto the query button takes it off the input being typed in. A
                // binding that updates its source on lost focus then pushes the last typed value
                // before OnSearch runs.
                btnFindBuy.Focus();
                VM.OnSearch();
            }
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void Exit()
        {
            Close();
        }

        #endregion

        private void tabcSale_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void gdPreviewPartDetail_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        /// <summary> 双击行，弹出修改界面
        /// 双击行，弹出修改界面
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void gdPreviewPartDetail_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // With no selected row, such as after a double-click on empty grid space, nothing is
            // opened.
            if (gdPreviewPartDetail.SelectedItem != null && VM != null)
            {
                VM.Update(gdPreviewPartDetail.SelectedItem);
            }
        }

        private void bnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Guards the one-time hookup below, because Loaded can be raised again and each run would
        /// add another CurrentChanged handler.
        /// </summary>
        bool IsLoad;
        private void gdPreviewPartDetail_Loaded(object sender, RoutedEventArgs e)
        {
            if (!IsLoad)
            {
                ScrollViewer sv = CommonTool.GetVisualChild<ScrollViewer>(gdPreviewPartDetail);
                // Removing the handler before adding it keeps at most one sv_ScrollChanged
                // subscription on this ScrollViewer.
                sv.ScrollChanged -= sv_ScrollChanged;
                sv.ScrollChanged += sv_ScrollChanged;
                // Whenever the current item of the grid's items view changes, the list jumps back
                // to the top.
                gdPreviewPartDetail.Items.CurrentChanged += (_1, _2) => sv.ScrollToTop();
                IsLoad = true;
            }
        }

        void sv_ScrollChanged(object sender, ScrollChangedEventArgs e)
        {
            var dataGrid = gdPreviewPartDetail;
            // Once the view model reports no data, scrolling requests no further pages.
            if (VM.IsNoData)
            {
                return;
            }
            // Only scrolling down or a taller viewport can trigger loading; scrolling up never
            // does.
            if (e.VerticalChange > 0 || e.ViewportHeightChange > 0)
            {
                var index = dataGrid.Items.Count - 1;
                // ContainerFromIndex gives null while the last row has no generated container, so
                // no page is requested until that row exists.
                var last = (DataGridRow)dataGrid.ItemContainerGenerator.ContainerFromIndex(index);
                if (last != null)
                {
                    var lastPosition = last.TranslatePoint(new Point(0, 0), dataGrid).Y;
                    // Loads when the top of the last row is within two row heights below the
                    // grid's bottom edge. For example, with a grid 400 high and rows 25 high, it
                    // fires once the last row's top is at 450 or less.
                    if (lastPosition <= dataGrid.ActualHeight + 2 * last.ActualHeight)
                    {
                        //加载下页
                        VM.NextPage();
                    }
                }
            }
        }

        private void Border_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            try
            {
                this.DragMove();
            }
            catch (Exception)
            {
                //此处异常不处理;触发此处异常原因是当鼠标在极短时间两次触发了拖动。
            }

        }

        private void copyPartId_Click(object sender, RoutedEventArgs e)
        {
            Copy(gdPreviewPartDetail.SelectedItem, "id");
        }

        private void copyPartName_Click(object sender, RoutedEventArgs e)
        {
            Copy(gdPreviewPartDetail.SelectedItem, "name");
        }

        /// <summary>
        /// Shared by both copy menu handlers. A null item warns the user and an item that is not a
        /// PreviewSalePartModel is ignored. The name "id" copies PartId and any other name copies
        /// PartName.
        /// </summary>
        private void Copy(object item, string name)
        {
            if (VM != null)
            {
                if (item == null)
                {
                    TopMessage.Warn("请选择要复制的记录行");
                    return;
                }
                var model = item as PreviewSalePartModel;
                if (model != null)
                {
                    Clipboard.SetDataObject(name == "id" ? model.PartId : model.PartName);
                }
            }
        }


        /// <summary>
        /// Enter and Right move focus one step forward through autoAss, txtPartId, partFilterUC,
        /// tbSpec, cmbStatuss, cbbTime and cbbSort, and Left moves one step back. Each branch
        /// returns right after Focus, because otherwise the later checks would see the newly
        /// focused control and move again. Composite inputs are tested with IsKeyboardFocusWithin,
        /// since focus sits on an inner element, and the combo boxes with IsFocused.
        /// </summary>
        private void BaseWindow_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                if (autoAss.IsKeyboardFocusWithin == true)
                {
                    txtPartId.Focus();
                    return;
                }
                if (txtPartId.IsKeyboardFocusWithin == true)
                {
                    partFilterUC.Focus();
                    return;
                }
                if (partFilterUC.IsKeyboardFocusWithin == true)
                {
                    tbSpec.Focus();
                    return;
                }
                if (tbSpec.IsKeyboardFocusWithin == true)
                {
                    cmbStatuss.Focus();
                    return;
                }
                if (cmbStatuss.IsFocused == true)
                {
                    cbbTime.Focus();
                    return;
                }
                if (cbbTime.IsFocused == true)
                {
                    cbbSort.Focus();
                    return;
                }
            }
            else if (e.Key == Key.Right)
            {
                if (autoAss.IsKeyboardFocusWithin == true)
                {
                    txtPartId.Focus();
                    return;
                }
                if (txtPartId.IsKeyboardFocusWithin == true)
                {
                    partFilterUC.Focus();
                    return;
                }
                if (partFilterUC.IsKeyboardFocusWithin == true)
                {
                    tbSpec.Focus();
                    return;
                }
                if (tbSpec.IsKeyboardFocusWithin == true)
                {
                    cmbStatuss.Focus();
                    return;
                }
                if (cmbStatuss.IsFocused == true)
                {
                    cbbTime.Focus();
                    return;
                }
                if (cbbTime.IsFocused == true)
                {
                    cbbSort.Focus();
                    return;
                }
            }
            else if (e.Key == Key.Left)
            {
                if (cbbSort.IsFocused == true)
                {
                    cbbTime.Focus();
                    return;
                }
                if (cbbTime.IsFocused == true)
                {
                    cmbStatuss.Focus();
                    return;
                }
                if (cmbStatuss.IsFocused == true)
                {
                    tbSpec.Focus();
                    return;
                }
                if (tbSpec.IsKeyboardFocusWithin == true)
                {
                    partFilterUC.Focus();
                    return;
                }
                if (partFilterUC.IsKeyboardFocusWithin == true)
                {
                    txtPartId.Focus();
                    return;
                }
                if (txtPartId.IsKeyboardFocusWithin == true)
                {
                    autoAss.Focus();
                    return;
                }
            }
        }

        /// <summary>
        /// Marks Left and Right as handled before cbbSort receives them, so the sort box does not
        /// act on them itself. KeyUp still fires, so Left can still move back to cbbTime.
        /// </summary>
        private void Window_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Left || e.Key == Key.Right)
            {
                if (cbbSort.IsFocused)
                {
                    e.Handled = true;
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            partFilterUC.TypeFlg = 1;
            tbSpec.TypeFlg = 1;
            DataGridColumnCustomized.SetColumnCustomized(gdPreviewPartDetail, SaleCarDisplayIdxStr);
        }

        /// <summary>
        /// Set by a header click and cleared after saving, so the layout is written once when the
        /// mouse leaves the grid rather than on every click.
        /// </summary>
        private bool _ColumnIndexChange = false; //判断grid中列排序发生变化

        private void gdPreviewPartDetail_MouseLeave(object sender, MouseEventArgs e)
        {
            if (_ColumnIndexChange)
            {
                DataGridColumnCustomized.SaveColumnCustomized(gdPreviewPartDetail, SaleCarDisplayIdxStr);
                _ColumnIndexChange = false;
            }
        }

        private void gdPreviewPartDetail_PreviewMouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            DependencyObject dep = e.OriginalSource as DependencyObject;
            // Walks up from the clicked element to the enclosing cell or column header. A click on
            // neither, such as on a scrollbar, ends at null and returns.
            while ((dep != null) && !(dep is DataGridCell) && !(dep is DataGridColumnHeader)) //找到鼠标点击的行和index.
            {
                dep = VisualTreeHelper.GetParent(dep);
            }
            if (dep == null)
                return;
            // Only header clicks, where columns can be dragged or sorted, mark the layout for
            // saving; cell clicks leave the flag as it is.
            if (dep is DataGridColumnHeader) //判断是否点击的列标题
            {
                _ColumnIndexChange = true;
            }

        }

    }
}
