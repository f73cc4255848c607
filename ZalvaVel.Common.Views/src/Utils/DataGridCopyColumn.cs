/*
 * Copy helpers for DataGrid cells: one moves focus to the cell under the click, the other finds
 * the cell's text block. Both rely on CommonTool's visual-tree walks.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalvaVel.Common.Views.Utils
{
    /// <summary>
    /// 表格单元格复制用的辅助方法
    /// </summary>
    public static class DataGridCopyColumn
    {
        /// <summary>
        /// 右键时把焦点移到点中的单元格, 复制取的是这个单元格
        /// </summary>
        public static void SetDataGridCellFocus(object originalSource)
        {
            DataGridCell cell = originalSource as DataGridCell ?? CommonTool.GetParent<DataGridCell>(originalSource as Visual) as DataGridCell;
            // A cell in edit mode keeps focus on its editor; only a cell that is not being edited
            // takes focus.
            if (cell != null && !cell.IsEditing)
            {
                cell.Focus();
            }
        }

        /// <summary>
        /// 单元格里第一个有文字的TextBlock
        /// </summary>
        public static TextBlock GetVisualChild(Visual parent)
        {
            return CommonTool.GetVisualChild(parent);
        }
    }
}
