/*
 * Moves table data between Excel workbooks and DataTables in two ways. The OLE DB methods build a
 * provider connection string from the file extension, then either list the sheet names from the
 * schema or fill a DataTable with a select over one sheet. The NPOI methods choose an XSSF or HSSF
 * workbook from the file name and either write every DataTable cell as text or read cells back as
 * text into a DataTable. The NPOI methods report failure as -1 or null after writing to the
 * console, and the read path also sends the error to the logger.
 */
using System;
using System.IO;
using System.Data;
using System.Data.OleDb;
using NPOI;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Util
{
    public class ExcelHelper
    {
        /// <summary>
        /// 得到Excel文件中的数据conn连接，需要下载外部驱动:“AccessDatabaseEngine”
        /// http://www.microsoft.com/en-us/download/confirmation.aspx?id=13255
        /// </summary>
        /// <param name="path">xls或者xlsx文件路径</param>
        /// <returns></returns>
        private static string GetConnString(string path)
        {
            // Any extension other than exactly ".xls" or ".xlsx" falls through and returns an
            // empty string, and the match is case-sensitive. HDR=YES treats the first sheet row as
            // headers, and IMEX=1 asks the driver to read mixed-type columns as text.
            string retval = string.Empty;
            switch (Path.GetExtension(path))
            {
                case ".xls":
                    retval = string.Format(@"Provider=Microsoft.jet.OLEDB.4.0 ;Data Source={0};Extended Properties=Excel 8.0;Extended Properties='Excel 8.0;HDR=YES;IMEX=1'", path);
                    break;
                case ".xlsx":
                    retval = string.Format(@"Provider=Microsoft.ACE.OLEDB.12.0 ;Data Source={0};Extended Properties=Excel 12.0;Extended Properties='Excel 12.0;HDR=YES;IMEX=1'", path);
                    break;
            }
            return retval;
        }

        /// <summary>
        /// 读取Excel文件中所有sheet的名称
        /// </summary>
        public static string[] GetSheetNameFromExcel(string path)
        {
            string connstr = GetConnString(path);
            OleDbConnection conn = new OleDbConnection(connstr);
            conn.Open();
            // The fourth restriction filters on TABLE_TYPE = "Table"; each TABLE_NAME comes back
            // spelled the way the provider names it, which is the form GetDataSetFromSheet expects
            // between brackets.
            DataTable dtb = conn.GetOleDbSchemaTable(System.Data.OleDb.OleDbSchemaGuid.Tables, new object[] { null, null, null, "Table" });
            int count = dtb.Rows.Count;
            string[] sheetName = new string[count];
            for (int i = 0; i < count; i++)
            {
                sheetName[i] = dtb.Rows[i]["TABLE_NAME"].ToString();
            }
            conn.Close();
            return sheetName;
        }

        /// <summary>
        /// 从具体的sheet读取数据
        /// </summary>
        /// <param name="path"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static DataTable GetDataSetFromSheet(string path, string sheetName)
        {
            DataTable dtb = new DataTable();
            string connstr = GetConnString(path);
            OleDbConnection conn = new OleDbConnection(connstr);//用于XLS的OleDb的链接
            conn.Open();
            OleDbDataAdapter adapter = null;//用于后面的填充dataset
            // Closing brackets are removed so the name cannot end the bracketed identifier early;
            // a null sheet name becomes an empty identifier.
            string selectStr = string.Format(@"select * from [{0}]", (sheetName ?? string.Empty).Replace("]", string.Empty));//选择工作簿sheetName=Sheet1
            adapter = new OleDbDataAdapter(selectStr, conn);
            adapter.Fill(dtb);
            conn.Close();
            return dtb;
        }


        /// <summary>
        /// 利用NPOI组件将Datatable写入Excel文件，
        /// 本方法支持97-2003(xls)和2007以上版本(xlsx)类型的文件，特此说明
        /// </summary>
        /// <param name="fileName">Excel文件的绝对路径</param>
        /// <param name="data">要写入的Datatable</param>
        /// <param name="sheetName">要创建的SHEET名称</param>
        /// <param name="isColumnWritten">DataTable的列名是否要导入Excel</param>
        /// <returns>导入数据行数(包含列名那一行)</returns>
        public static int DataTableToExcel(string fileName, DataTable data, string sheetName, bool isColumnWritten)
        {
            int i = 0;
            int j = 0;
            int count = 0;
            ISheet sheet = null;
            IWorkbook workbook = null;
            // The file is created, and any existing one truncated, before the extension is
            // checked, so a name with neither extension still leaves an empty file and returns -1.
            FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite);

            // IndexOf finds ".xlsx" at any position past the first character, and it is tested
            // before ".xls" because ".xls" is a prefix of it.
            if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                workbook = new NPOI.XSSF.UserModel.XSSFWorkbook();
            else if (fileName.IndexOf(".xls") > 0) // 2003版本
                workbook = new NPOI.HSSF.UserModel.HSSFWorkbook();

            try
            {
                if (workbook != null)
                {
                    sheet = workbook.CreateSheet(sheetName);
                }
                else
                {
                    fs.Close();
                    return -1;
                }

                // count always holds the index of the next sheet row, so after the loop it equals
                // the rows written including the header; e.g. 3 data rows with headers return 4.
                if (isColumnWritten == true) //写入DataTable的列名
                {
                    IRow row = sheet.CreateRow(0);
                    for (j = 0; j < data.Columns.Count; ++j)
                    {
                        row.CreateCell(j).SetCellValue(data.Columns[j].ColumnName);
                    }
                    count = 1;
                }
                else
                {
                    count = 0;
                }

                for (i = 0; i < data.Rows.Count; ++i)
                {
                    IRow row = sheet.CreateRow(count);
                    for (j = 0; j < data.Columns.Count; ++j)
                    {
                        // Every value is stored as text through ToString, so numbers and dates
                        // lose their cell types and DBNull becomes an empty string.
                        row.CreateCell(j).SetCellValue(data.Rows[i][j].ToString());
                    }
                    ++count;
                }
                workbook.Write(fs); //写入到excel
                if (fs != null)
                    fs.Close();

                return count;
            }
            catch (Exception ex)
            {
                if (fs != null)
                    fs.Close();
                Console.WriteLine("Exception: " + ex.Message);
                return -1;
            }
        }

        /// <summary>
        /// 利用NPOI组件将指定的Excel文件导出到Datatable中，
        /// 本方法支持97-2003(xls)和2007以上版本(xlsx)类型的文件，特此说明
        /// 如果sheetName为null，则处理第一个Sheet.
        /// </summary>
        /// <param name="fileName">Excel文件的绝对路径</param>
        /// <param name="sheetName">要导入的EXCEL文件中的哪个SHEET</param>
        /// <param name="isFirstRowColumn">是否将标题行作为DataTable的列名</param>
        /// <returns>returns the object of datatable</returns>
        public static DataTable ExcelToDataTable(string fileName, string sheetName, bool isFirstRowColumn)
        {
            ISheet sheet = null;
            IWorkbook workbook = null;
            FileStream fsRead = null;
            DataTable data = new DataTable();
            int startRow = 0;
            try
            {
                fsRead = new FileStream(fileName, FileMode.Open, FileAccess.Read);
                if (fileName.IndexOf(".xlsx") > 0) // 2007版本
                    workbook = new NPOI.XSSF.UserModel.XSSFWorkbook(fsRead);
                else if (fileName.IndexOf(".xls") > 0) // 2003版本
                    workbook = new NPOI.HSSF.UserModel.HSSFWorkbook(fsRead);

                if (sheetName != null)
                {
                    sheet = workbook.GetSheet(sheetName);
                }
                else//如果没有设置sheet名称，取第一个sheet.
                {
                    sheet = workbook.GetSheetAt(0);
                }

                if (sheet != null)
                {
                    // The column count comes from the first row only; LastCellNum is one past its
                    // last cell index, so a first row with cells 0 to 4 gives 5 columns.
                    IRow firstRow = sheet.GetRow(sheet.FirstRowNum);  //取第一行
                    int cellCount = firstRow.LastCellNum; //取第一行的总列数

                    if (isFirstRowColumn)//如果以第一行作为列名
                    {
                        // Filling the positions before FirstCellNum keeps DataTable column indices
                        // equal to sheet column indices, which the data loop relies on when it
                        // writes dataRow[j].
                        for (int i = 0; i < firstRow.FirstCellNum; ++i)
                        {
                            data.Columns.Add(new DataColumn());
                        }
                        for (int i = firstRow.FirstCellNum; i < cellCount; ++i)
                        {
                            // Each header cell's text becomes a column name; DataTable rejects
                            // duplicate names, and an exception there ends in the catch block with
                            // a null result.
                            DataColumn column = new DataColumn(firstRow.GetCell(i).StringCellValue);
                            data.Columns.Add(column);
                        }
                        // When leading cells are blank, FirstCellNum is above 0 and those leading
                        // columns get default names.
                        startRow = sheet.FirstRowNum + 1;//首行成为列名
                    }
                    else  //首行不作为列名时
                    {
                        for (int i = 0; i < cellCount; ++i)
                        {
                            data.Columns.Add(new DataColumn());//没有列名，生成默认列
                        }
                        startRow = sheet.FirstRowNum;
                    }

                    //开始读取数据
                    int rowCount = sheet.LastRowNum;
                    // LastRowNum is an inclusive index, hence <=; starting at startRow skips the
                    // header row when it was used for column names.
                    for (int i = startRow; i <= rowCount; ++i)
                    {
                        IRow row = sheet.GetRow(i);
                        if (row == null) continue; //没有数据的行默认是null

                        DataRow dataRow = data.NewRow();
                        // Each row starts at its own FirstCellNum but stops at the first row's
                        // width, so cells beyond that width are dropped and unset cells stay
                        // DBNull.
                        for (int j = row.FirstCellNum; j < cellCount; ++j)
                        {
                            if (row.GetCell(j) != null) //同理，没有数据的单元格都默认是null
                                dataRow[j] = row.GetCell(j).ToString();
                        }
                        data.Rows.Add(dataRow);
                    }
                }
                if (fsRead != null)
                    fsRead.Close();
                return data;
            }
            catch (Exception ex)
            {
                if (fsRead != null)
                    fsRead.Close();
                Console.WriteLine("Exception: " + ex.Message);
                ZalvaVel.Common.Log.Logger.Error("ExcelToDataTable Exception:", ex);
                return null;
            }
        }
    }
}
