/*
 * Code-behind for a WPF user control; a right mouse press moves focus to the data grid cell that
 * was clicked before the copy menu opens.
 */
using System.Windows.Controls;
using System.Windows.Input;

using ZalvaVel.Common.Views.Utils;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// DefaultRefPriceUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class DefaultRefPriceUserControl : UserControl
    {
        public DefaultRefPriceUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Passes e.OriginalSource, the innermost element under the pointer, rather than sender,
        /// which is the element the handler is attached to.
        /// </summary>
        private void grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            //调用这个方法是为了能点到cell时，弹出的copy菜单能copy到current cell的数据
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }
    }
}
