/*
 * Fills an .xlsx template with a list of objects and saves the result as a new file. ExportExcel
 * first turns the list into a DataTable through ListToDataTable, with one column per public
 * property of the objects. It then opens the template read-only and maps each column's type to one
 * of the cell styles built by setCellstyle. It writes, in this order, an optional header row, one
 * sheet row per item, extra key/value rows below the data, positioned header cells and merged
 * regions. The workbook is saved to a separate path, and the callback receives that path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using ZalvaVel.Common.Log;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using NPOI.XSSF.UserModel;

namespace ZalvaVel.Common
{
    public class ExecelUtils
    {
        /// <summary>
        /// Builds one column per public property of the first item, so every item is read through
        /// that first item's property list. An empty list yields a table with no columns and no
        /// rows.
        /// </summary>
        private DataTable ListToDataTable(IList list)
        {
            DataTable result = new DataTable();
            // Excluded properties still get a column, typed object, so each row's value array
            // lines up with the column positions. These placeholder columns are removed once all
            // rows are loaded.
            List<DataColumn> placeholders = new List<DataColumn>();
            int count = list.Count;
            if (count > 0)
            {
                PropertyInfo[] viewPro = list[0].GetType().GetProperties();

                // 创建列
                foreach (var item in viewPro)
                {
                    // A property without IsExport is exported. Only IsExport(false) sends it to a
                    // placeholder column, named ExtensionData0, ExtensionData1 and so on.
                    var exp = (IsExport)Attribute.GetCustomAttribute(item, typeof(IsExport));
                    if(exp!=null && exp.Export==false)
                        placeholders.Add(result.Columns.Add("ExtensionData" + placeholders.Count, typeof(object)));
                    else if (item.PropertyType == typeof(Nullable<DateTime>))
                    {
                        result.Columns.Add(item.Name, typeof(DateTime));
                    }
                    else
                    {
                        // Nullable types are unwrapped, so an int? property gives an int column
                        // and later gets the number format.
                        result.Columns.Add(item.Name, Nullable.GetUnderlyingType(item.PropertyType) ?? item.PropertyType);
                    }
                }

                // 创建内容
                for (int i = 0; i < count; i++)
                {
                    var tempList = new ArrayList();
                    foreach (PropertyInfo pi in viewPro)
                    {
                        object obj = pi.GetValue(list[i], null);
                        tempList.Add(obj);
                    }
                    var array = tempList.ToArray();
                    // Values are passed in property order, which matches the column order built
                    // above. A null value takes the column's default, which is DBNull here because
                    // no default is set.
                    result.LoadDataRow(array, true);
                }
            }

            foreach (DataColumn col in placeholders)
                result.Columns.Remove(col);
            // A property named exactly ExtensionData is never exported, even without the
            // attribute.
            if (result.Columns.Contains("ExtensionData"))
                result.Columns.Remove("ExtensionData");
            return result;
        }

        /// <summary>
        /// Cell style kinds. ExportExcel picks one per column from the column's data type, and uses
        /// head for header cells.
        /// </summary>
        public enum format
        {
            time = 0,
            number = 1,
            money = 2,
            percent = 3,
            undifine = 4,
            head = 5,
        }

        /// <summary>
        /// Each call creates a new style, data format and font in the workbook. ExportExcel
        /// therefore builds its five styles once per export and shares them across all cells. Every
        /// kind gets thin borders on all sides, and undifine and percent get nothing else.
        /// </summary>
        private ICellStyle setCellstyle(ISheet sheet, format fm)
        {
            ICellStyle cellstyle = sheet.Workbook.CreateCellStyle();
            IDataFormat dataFormat = sheet.Workbook.CreateDataFormat();
            IFont font = sheet.Workbook.CreateFont();
            cellstyle.BorderBottom = BorderStyle.Thin;
            cellstyle.BorderBottom = BorderStyle.Thin;
            cellstyle.BorderLeft = BorderStyle.Thin;
            cellstyle.BorderTop = BorderStyle.Thin;
            cellstyle.BorderRight = BorderStyle.Thin;
            switch (fm)
            {
                case format.time: cellstyle.DataFormat = dataFormat.GetFormat("yyyy/MM/dd hh:mm:ss"); break;
                case format.money: cellstyle.DataFormat = dataFormat.GetFormat("0.00"); break;
                case format.number: cellstyle.DataFormat = dataFormat.GetFormat("0"); break;
                case format.head:
                    font.Boldweight = 700;
                    cellstyle.SetFont(font);
                    cellstyle.Alignment = HorizontalAlignment.Center;
                    break;
            }
            return cellstyle;
        }

        /// <summary>
        /// By default (isClear) the list is converted and then emptied before the template is
        /// opened, so the caller's list is empty even if the export later fails. Row and column
        /// indexes in startrow, hRow, lstDic, lstHead and mergeList are zero-based sheet positions.
        /// </summary>
        public void ExportExcel(Action<string> afterAction,
            string filepath,
            IList list,
            int startrow,
            string savepath,
            List<string> headlist = null,
            string resheetname = null,
            bool isClear = true,
            int hRow = 0,
            Dictionary<int,Dictionary<string,string>> lstDic = null,//自定义添加的单元格
            List<MergeExcelModel> mergeList = null,
            List<ExcelHead> lstHead = null)
        {
            try
            {
                DataTable resultdata = ListToDataTable(list);
                if (isClear)
                    list.Clear();

                if (resultdata == null)
                {
                    return;
                }
                // The template at filepath is only read; the result goes to savepath.
                using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    IWorkbook workbook = new XSSFWorkbook(fs);
                    ISheet sheet = workbook.GetSheetAt(0);
                    IRow headrow = sheet.GetRow(0);
           
                    ICellStyle cellstyle_time = setCellstyle(sheet, format.time);
                    ICellStyle cellstyle_num = setCellstyle(sheet, format.number);
                    ICellStyle cellstyle_money = setCellstyle(sheet, format.money);
                    ICellStyle cellstyle_undifine = setCellstyle(sheet, format.undifine);
                    ICellStyle cellstyle_head = setCellstyle(sheet, format.head);
                    
                    bool flag = false;
                    int cloumns = resultdata.Columns.Count;

                    int rows = resultdata.Rows.Count;
                    int headcount = headlist == null ? 0 : headlist.Count;
                    List<format> cloumntypelist = new List<format>();

                    //cloumntypelist 判断出数据类型
                    for (int c = 0; c < cloumns; c++)
                    {
                        // Only int maps to the integer format. Decimal and double get two
                        // decimals, DateTime gets the date style, and every other type, long and
                        // float included, is written as text.
                        if (resultdata.Columns[c].DataType == typeof(int))
                            cloumntypelist.Add(format.number);
                        else if (resultdata.Columns[c].DataType == typeof(decimal))
                            cloumntypelist.Add(format.money);
                        else if (resultdata.Columns[c].DataType == typeof(double))
                            cloumntypelist.Add(format.money);
                        else if (resultdata.Columns[c].DataType == typeof(DateTime))
                            cloumntypelist.Add(format.time);
                        else
                            cloumntypelist.Add(format.undifine);
                    }

                    // The template's header is kept when its first row has any cell. A header is
                    // generated only when row 0 is missing or has no cells.
                    if (headrow != null)
                    {
                        for (int c = headrow.FirstCellNum; c < headrow.LastCellNum; c++)
                        {
                            if (headrow.GetCell(c) != null)
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                    if (!flag)
                    {
                        // The generated header goes to row hRow, not row 0. Cell c takes
                        // headlist[c] when headlist has that many entries, otherwise the column
                        // name. With two names and three columns, the third header is the third
                        // property's name, and extra headlist entries are ignored.
                        IRow row_0 = sheet.CreateRow(hRow);
                        for (int c = 0; c < cloumns; c++)
                        {
                            if (c < headcount)
                            {
                                row_0.CreateCell(c).SetCellValue(headlist[c]);
                                row_0.GetCell(c).CellStyle = cellstyle_head;
                            }
                            else
                            {
                                row_0.CreateCell(c).SetCellValue(resultdata.Columns[c].ColumnName);
                                row_0.GetCell(c).CellStyle = cellstyle_head;
                            }

                        }
                    }

                    int rempos = 0;
                    // Item i is written to sheet row startrow + i, since rempos always equals i.
                    // CreateRow replaces any template row at that index.
                    for (int i = 0; i < rows; i++)
                    {
                        IRow row = sheet.CreateRow(startrow + rempos);
                        for (int j = 0; j < cloumns; j++)
                        {

                            if (row != null)
                            {
                                // A DBNull in a number or money column fails both checks and falls
                                // to the last branch, which writes an empty string with the plain
                                // style.
                                if (cloumntypelist[j] == format.number && !(resultdata.Rows[rempos][j] is DBNull))
                                {
                                    row.CreateCell(j).SetCellValue(Convert.ToInt32(resultdata.Rows[rempos][j]));
                                    row.GetCell(j).CellStyle = cellstyle_num;
                                }
                                else if (cloumntypelist[j] == format.money && !(resultdata.Rows[rempos][j] is DBNull))
                                {
                                    row.CreateCell(j).SetCellValue(Convert.ToDouble(resultdata.Rows[rempos][j]));
                                    row.GetCell(j).CellStyle = cellstyle_money;
                                }
                                else if (cloumntypelist[j] == format.time)
                                {
                                    // DBNull prints as an empty string, so a missing date gives an
                                    // empty text cell rather than a date.
                                    if (resultdata.Rows[rempos][j] != null && !string.IsNullOrWhiteSpace(resultdata.Rows[rempos][j].ToString()))
                                    {
                                        row.CreateCell(j).SetCellValue(Convert.ToDateTime(resultdata.Rows[rempos][j]));
                                        row.GetCell(j).CellStyle = cellstyle_time;
                                    }
                                    else
                                    {
                                        row.CreateCell(j).SetCellValue("");
                                        row.GetCell(j).CellStyle = cellstyle_undifine;
                                    }
                                }
                                else
                                {
                                    row.CreateCell(j).SetCellValue(resultdata.Rows[rempos][j].ToString());
                                    row.GetCell(j).CellStyle = cellstyle_undifine;
                                }
                            }
                        }
                        rempos++;
                    }

                    if (lstDic != null && lstDic.Count>0)
                    {
                        int dicrow = 0;
                        foreach (var dItem in lstDic)
                        {
                            // Keys are offsets below the last data row. With startrow 2, 10 rows
                            // and key 1, the pairs go to row 13.
                            dicrow = startrow + rows + dItem.Key;
                            // keyIndex is incremented before each use, so the first pair fills
                            // columns 2 and 3, the next pair 4 and 5, and so on.
                            int keyIndex = 1;
                            IRow tempRow = sheet.CreateRow(dicrow);
                            if (tempRow != null)
                            {
                                foreach (var kv in dItem.Value)
                                {
                                    tempRow.CreateCell(keyIndex = keyIndex + 1).SetCellValue(kv.Key);
                                    tempRow.CreateCell(keyIndex = keyIndex + 1).SetCellValue(kv.Value);
                                }
                            }
                        }
                    }

                    if (lstHead != null && lstHead.Count > 0)
                    { 
                        int rowIndex = 0;
                        // Runs after the data and extra rows and reuses an existing row through
                        // GetRow, so other cells already on that row are kept.
                        foreach (var hItem in lstHead)
                        {
                            rowIndex = hItem.Row;
                            int colIndex = hItem.Col;
                            IRow tempRow = sheet.GetRow(rowIndex);
                            if (tempRow == null)
                                tempRow = sheet.CreateRow(rowIndex);
                            if (tempRow != null)
                            {
                                tempRow.CreateCell(colIndex).SetCellValue(hItem.Value);
                                // Style 1 repeats Value across FirstCol to LastCol on row Row (not
                                // FirstRow) with the bold centred style. Any exception in that
                                // fill is swallowed, and the cell at Col stays written.
                                if (hItem.Style == 1)
                                {
                                    try
                                    {
                                        for (int i = hItem.FirstCol; i <= hItem.LastCol; i++)
                                        {
                                            tempRow.CreateCell(i).SetCellValue(hItem.Value);
                                            tempRow.GetCell(i).CellStyle = cellstyle_head;
                                        }
                                    }
                                    catch { }
                                }
                                // The merge uses FirstRow, LastRow, FirstCol and LastCol, which
                                // are independent of Row and Col. Both ends of the range are
                                // inclusive.
                                if (hItem.IsMerge == true)
                                    sheet.AddMergedRegion(new CellRangeAddress(hItem.FirstRow, hItem.LastRow, hItem.FirstCol, hItem.LastCol));
                            }
                        }
                    }

                    if (mergeList != null && mergeList.Count > 0)
                    {
                        foreach (var item in mergeList)
                        {
                            // The value goes to the first column of the merge on FirstRow, and the
                            // row is recreated. Because this runs after lstHead, anything written
                            // on that row before is lost.
                            sheet.CreateRow(item.FirstRow).CreateCell(item.FirstCol).SetCellValue(item.Value);
                            sheet.AddMergedRegion(new CellRangeAddress(item.FirstRow, item.LastRow, item.FirstCol, item.LastCol));
                        }
                    }

                    // Only the first sheet is renamed, and only when a name is given.
                    if (resheetname != null)
                    {
                        workbook.SetSheetName(0, resheetname);
                    }
                    resultdata.Dispose();
                    // FileMode.Create overwrites any existing file at savepath.
                    FileStream filewirte = new FileStream(savepath, FileMode.Create);
                    workbook.Write(filewirte);
                    filewirte.Dispose();
                    // The callback runs only after the workbook has been written and the output
                    // stream closed.
                    afterAction(savepath);

                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged with their message and passed on to the caller.
                Logger.Error(ex.Message, ex);
                throw ex;
            }
        }
    }


    /// <summary>
    /// A value to write plus an inclusive, zero-based cell range to merge. ExportExcel writes Value
    /// at FirstRow, FirstCol.
    /// </summary>
    public class MergeExcelModel
    {
        public int FirstRow { get; set; }
        public int LastRow { get; set; }
        public int FirstCol { get; set; }
        public int LastCol { get; set; }
        public string Value { get; set; }
    }

    public class ExcelHead
    {
        /// <summary>
        /// 行
        /// </summary>
        public int Row { get; set; }
        /// <summary>
        /// 列
        /// </summary>
        public int Col { get; set; }
        /// <summary>
        /// 值
        /// </summary>
        public string Value { get; set; }
       
        /// <summary>
        /// 表头样式
        /// 0：默认样式
        /// 1：粗体居中
        /// </summary>
        public int Style { get; set; }
        /// <summary>
        /// When true, ExportExcel merges FirstRow..LastRow by FirstCol..LastCol. FirstCol and
        /// LastCol also bound the Style 1 fill.
        /// </summary>
        public bool IsMerge { get; set; }

        public int FirstRow { get; set; }//起始行index
        public int LastRow { get; set; }//结束行index
        public int FirstCol { get; set; }//起始列index
        public int LastCol { get; set; }//结束列index
        
    }
}
