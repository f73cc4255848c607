/*
 * Runs the shared helpers through round trips and edge cases: string and folder compression, XML
 * serialization, decimal and date formatting, Excel writing and reading, list export into a
 * workbook template, and removal of stale module files. Most tests work in a fresh folder from
 * TempDir. The last test writes into the Modules folder under the test program's base directory.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using NPOI.XSSF.UserModel;
using Xunit;
using ZalvaVel.Common;
using ZalvaVel.Util;

namespace ZalvaVel.Tests
{
    public class UtilTests
    {
        public class Row
        {
            public string Name { get; set; }
            public int Qty { get; set; }
            public decimal Price { get; set; }
            [IsExport(false)]
            public string Hidden { get; set; }
        }

        public class Setting
        {
            public string User { get; set; }
            public int Size { get; set; }
        }

        /// <summary>
        /// Returns a new empty folder with a GUID name, unique per call.
        /// </summary>
        private static string TempDir()
        {
            var dir = Path.Combine(Path.GetTempPath(), "zv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void StrZip_round_trips_long_text()
        {
            // The 20000 repeated tokens make the text repetitive enough that the packed string
            // comes out shorter than the input.
            var text = string.Concat(Enumerable.Range(0, 20000).Select(i => "配件" + i + ";"));
            var packed = ZipHelper.StrZip(text);
            Assert.True(packed.Length < text.Length);
            Assert.Equal(text, ZipHelper.StrUnZip(packed));
        }

        [Fact]
        public void CompressDirectory_restores_every_file()
        {
            var src = TempDir();
            Directory.CreateDirectory(Path.Combine(src, "sub"));
            File.WriteAllText(Path.Combine(src, "a.txt"), "alpha");
            File.WriteAllBytes(Path.Combine(src, "sub", "b.bin"), new byte[] { 1, 2, 3 });
            // The archive goes in a separate folder so it is not packed into itself.
            var packed = Path.Combine(TempDir(), "pack.gz");
            ZipHelper.CompressDirectory(src, packed);

            var dst = TempDir();
            ZipHelper.DecompressToDirectory(packed, dst);
            Assert.Equal("alpha", File.ReadAllText(Path.Combine(dst, "a.txt")));
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(Path.Combine(dst, "sub", "b.bin")));

            // Each file is counted, including the one in the nested sub folder, so the result is
            // 2.
            var files = ZipHelper.DecompressFileBytes(File.ReadAllBytes(packed));
            Assert.Equal(2, files.Count);
        }

        [Fact]
        public void XmlSerializer_round_trips_string_and_file()
        {
            var s = new Setting { User = "张三", Size = 14 };
            var back = XmlSerializerHelper.Deserialize<Setting>(XmlSerializerHelper.Serialize(s));
            Assert.Equal("张三", back.User);

            var path = Path.Combine(TempDir(), "LocalSetting.xml");
            XmlSerializerHelper.SerializeObject(s, path);
            Assert.Equal(14, XmlSerializerHelper.DeSerializeObject<Setting>(path).Size);
            // An empty path yields default(Setting), which is null.
            Assert.Equal(default(Setting), XmlSerializerHelper.DeSerializeObject<Setting>(""));
        }

        [Fact]
        public void DecimalFormat_trims_zeros_and_rounds()
        {
            // Trailing fractional zeros are dropped, but the zeros of a whole number stay: 100
            // remains "100".
            Assert.Equal("1.5", DecimalFormat.DecimalToString(1.500m));
            Assert.Equal("100", DecimalFormat.DecimalToString(100m));
            // Rounding 1.005 to two places gives 1.01. The midpoint goes up rather than to the
            // even digit, which would give 1.00.
            Assert.Equal(1.01m, DecimalFormat.DecimalPrecision(1.005m));
        }

        [Fact]
        public void DateTimeHelper_dates_and_words()
        {
            var d = new DateTime(2024, 5, 6, 13, 14, 15);
            // EndDate keeps the day and sets the time to 23:59:59.
            Assert.Equal(new DateTime(2024, 5, 6, 23, 59, 59), DateTimeHelper.EndDate(d));
            // A null date maps to 1 January 2000, while EndDate of null stays null.
            Assert.Equal(new DateTime(2000, 1, 1), DateTimeHelper.Date((DateTime?)null));
            Assert.Null(DateTimeHelper.EndDate((DateTime?)null));
            // The expected words are measured from DateTime.Now, one day back and five days ahead.
            Assert.Equal("昨天", DateTimeHelper.ToChinese(DateTime.Now.AddDays(-1)));
            Assert.Equal("5天后", DateTimeHelper.ToChinese(DateTime.Now.AddDays(5)));
        }

        [Fact]
        public void ExcelHelper_reads_back_what_it_wrote()
        {
            var table = new DataTable();
            table.Columns.Add("Code");
            table.Columns.Add("Qty");
            table.Rows.Add("A1", "3");
            table.Rows.Add("B2", "7");
            var path = Path.Combine(TempDir(), "parts.xlsx");

            // The return value counts written rows: one header row plus two data rows gives 3.
            Assert.Equal(3, ExcelHelper.DataTableToExcel(path, table, "Sheet1", true));
            var back = ExcelHelper.ExcelToDataTable(path, "Sheet1", true);
            Assert.Equal(2, back.Rows.Count);
            // With the header flag set, the first sheet row becomes the column names, so Rows[1]
            // is the second data row.
            Assert.Equal("B2", back.Rows[1]["Code"]);
            // A path without an Excel extension returns -1 instead of writing.
            Assert.Equal(-1, ExcelHelper.DataTableToExcel(Path.Combine(TempDir(), "parts.txt"), table, "Sheet1", true));
        }

        [Fact]
        public void ExecelUtils_exports_list_into_template()
        {
            var dir = TempDir();
            var template = Path.Combine(dir, "template.xlsx");
            // The template holds one sheet named "t". The export creates its sheet from the last
            // argument instead.
            using (var fs = File.Create(template))
            {
                var wb = new XSSFWorkbook();
                wb.CreateSheet("t");
                wb.Write(fs);
            }
            var list = new List<Row> { new Row { Name = "刹车片", Qty = 2, Price = 12.5m, Hidden = "x" } };
            string saved = null;
            var target = Path.Combine(dir, "out.xlsx");
            new ExecelUtils().ExportExcel(p => saved = p, template, list, 1, target, new List<string> { "名称" }, "报价");

            Assert.Equal(target, saved);
            // ExportExcel empties the list it was given.
            Assert.Empty(list);
            using (var fs = File.OpenRead(target))
            {
                var sheet = new XSSFWorkbook(fs).GetSheet("报价");
                Assert.Equal("名称", sheet.GetRow(0).GetCell(0).StringCellValue);
                Assert.Equal("Qty", sheet.GetRow(0).GetCell(1).StringCellValue);
                Assert.Equal(3, sheet.GetRow(0).LastCellNum);
                Assert.Equal("刹车片", sheet.GetRow(1).GetCell(0).StringCellValue);
                // The decimal Price is written as a numeric cell and read back as a double.
                Assert.Equal(12.5, sheet.GetRow(1).GetCell(2).NumericCellValue);
            }
        }

        [Fact]
        public void DeleteFiles_removes_listed_stale_files_only()
        {
            var modules = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Modules");
            Directory.CreateDirectory(modules);
            var stale = Path.Combine(modules, "ZalvaVel.TopInfo.dll");
            var kept = Path.Combine(modules, "Kept.dll");
            File.WriteAllText(stale, "old");
            File.WriteAllText(kept, "new");

            // DeleteFiles takes no arguments. It removes the module file named in its own list and
            // leaves unlisted files such as Kept.dll in place.
            FileHelper.DeleteFiles();

            Assert.False(File.Exists(stale));
            Assert.True(File.Exists(kept));
        }
    }
}
