using System;
using System.Linq;
using System.Windows.Controls;
using ZalvaVel.Common.Views.Base;

namespace ZalvaVel.PurchaseSaleList.Utils
{
    /// <summary>
    /// Keeps a grid's column order and widths in the local settings under a key, one
    /// "displayIndex:width" pair (whole pixels) per column in declaration order.
    /// </summary>
    public static class DataGridColumnCustomized
    {
        /// <summary>
        /// Applies the stored layout; nothing stored, or a layout saved for another number of
        /// columns, leaves the grid as declared.
        /// </summary>
        public static void SetColumnCustomized(DataGrid grid, string key)
        {
            string[] items = CommonBase.GetXmlValue(0, key, "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            if (items.Length != grid.Columns.Count)
            {
                return;
            }
            try
            {
                var layout = items.Select(s => s.Split(':')).ToList();
                // Display indexes are set in ascending order so each move lands in its final place.
                foreach (var i in Enumerable.Range(0, layout.Count).OrderBy(i => int.Parse(layout[i][0])))
                {
                    grid.Columns[i].DisplayIndex = int.Parse(layout[i][0]);
                    grid.Columns[i].Width = new DataGridLength(int.Parse(layout[i][1]));
                }
            }
            catch (Exception)
            {
                // A damaged entry leaves the declared layout.
            }
        }

        public static void SaveColumnCustomized(DataGrid grid, string key)
        {
            CommonBase.SetXmlValue(0, key, string.Join(",", grid.Columns.Select(c => c.DisplayIndex + ":" + (int)c.ActualWidth)));
        }
    }
}
