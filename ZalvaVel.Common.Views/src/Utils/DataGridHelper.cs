/*
 * Gets row and cell containers of a virtualised DataGrid by index. GetCell gets the row through
 * GetRow, then the cells presenter inside it, then the cell. At each level a missing container
 * gets one layout, template or scroll step and one more lookup. An index out of range, or a second
 * miss, returns null.
 */
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace ZalvaVel.Common.Views.Utils
{
    public static class DataGridHelper
    {
        /// <summary>
        /// 取行, 未生成的行先滚动到可见
        /// </summary>
        public static DataGridRow GetRow(DataGrid grid, int index)
        {
            if (index < 0 || index >= grid.Items.Count)
            {
                return null;
            }
            DataGridRow row = grid.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
            if (row == null)
            {
                // A row out of view may have no container yet. The layout pass and the scroll let
                // the generator create one for the second lookup.
                grid.UpdateLayout();
                grid.ScrollIntoView(grid.Items[index]);
                row = grid.ItemContainerGenerator.ContainerFromIndex(index) as DataGridRow;
            }
            return row;
        }

        /// <summary>
        /// 取单元格
        /// </summary>
        public static DataGridCell GetCell(DataGrid grid, int row, int column)
        {
            DataGridRow rowContainer = GetRow(grid, row);
            if (rowContainer == null || column < 0 || column >= grid.Columns.Count)
            {
                return null;
            }
            DataGridCellsPresenter presenter = CommonTool.GetVisualChild<DataGridCellsPresenter>(rowContainer);
            if (presenter == null)
            {
                // A row whose template is not yet applied has no presenter; applying the template
                // builds one.
                rowContainer.ApplyTemplate();
                presenter = CommonTool.GetVisualChild<DataGridCellsPresenter>(rowContainer);
            }
            if (presenter == null)
            {
                return null;
            }
            DataGridCell cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
            if (cell == null)
            {
                // Scrolling to both the row and the column creates a cell that column
                // virtualisation had left out.
                grid.ScrollIntoView(rowContainer.Item, grid.Columns[column]);
                cell = presenter.ItemContainerGenerator.ContainerFromIndex(column) as DataGridCell;
            }
            return cell;
        }
    }
}
