using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Win32;
using NPOI.SS.UserModel;
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using ZalvaVel.PublishPrice.Common;
using ZalvaVel.PublishPrice.Models;
using ZalvaVel.PublishPrice.Views;

namespace ZalvaVel.PublishPrice.ViewModel
{
    /// <summary>
    /// 批量发布: rows are read from the batch template (OE码, 配件编码, 配件名称, 适用车型, 品质, 品牌,
    /// 价格, 备注, from the second row on); the checked rows of one OE code are saved and published
    /// as one record holding their brands.
    /// </summary>
    public class BatchPublishViewModel : NotificationObject
    {
        public BatchPublishViewModel()
        {
            BatchDataList = new ObservableCollection<BatchPublishDataModel>();
            ImportCmd = new DelegateCommand(Import);
            PublishCmd = new DelegateCommand(Publish);
        }

        /// <summary>
        /// 导入的记录
        /// </summary>
        public ObservableCollection<BatchPublishDataModel> BatchDataList { get; set; }

        public BatchPublishDataModel SelBatchData { get; set; }

        /// <summary>
        /// Set when the window closes; a running publish stops before its next OE code.
        /// </summary>
        public bool IsExists { get; set; }

        public ICommand ImportCmd { get; set; }
        public ICommand PublishCmd { get; set; }

        /// <summary>
        /// 加载品质字典(DIC016), kept in CommonGlobal as the publish editor keeps it.
        /// </summary>
        public void GetBrandType()
        {
            // This runs in the background. Until it finishes, BrandTypeList may be unset, and rows
            // imported before then get no BrandTypeCode, which PublishOe reports as 品质不存在.
            Task.Factory.StartNew(() =>
            {
                var list = DataLoader.GetDictList("DIC016");
                if (list != null && list.Count > 0)
                {
                    CommonGlobal.Instance.BrandTypeList = list;
                }
            });
        }

        /// <summary>
        /// 导入模板文件
        /// </summary>
        public void Import()
        {
            OpenFileDialog dlg = new OpenFileDialog { Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls" };
            if (dlg.ShowDialog() != true)
            {
                return;
            }
            try
            {
                IWorkbook book;
                using (FileStream fs = File.OpenRead(dlg.FileName))
                {
                    book = WorkbookFactory.Create(fs);
                }
                ISheet sheet = book.GetSheetAt(0);
                // The list is cleared only after the workbook has been read, so a file that fails
                // to open keeps the previous rows.
                BatchDataList.Clear();
                // Row 0 is the header, so reading starts at index 1; LastRowNum is inclusive.
                for (int i = 1; i <= sheet.LastRowNum; i++)
                {
                    IRow row = sheet.GetRow(i);
                    // Missing rows and cells read as "", so every row yields exactly eight
                    // strings.
                    string[] cells = Enumerable.Range(0, 8).Select(c => row?.GetCell(c)?.ToString().Trim() ?? "").ToArray();
                    // Rows without an OE code are skipped.
                    if (cells[0] == "")
                    {
                        continue;
                    }
                    // A price that can't be read is not taken as 0: the row is marked and left out.
                    decimal price;
                    string priceResult = decimal.TryParse(cells[6], out price) ? null : "价格错误";
                    // Quality is matched by its display name; a name not in the dictionary leaves
                    // BrandTypeCode null.
                    var brandType = CommonGlobal.Instance.BrandTypeList?.FirstOrDefault(P => P.DictName == cells[4]);
                    // No is 1-based over the kept rows, so skipped rows leave no gaps.
                    BatchDataList.Add(new BatchPublishDataModel
                    {
                        No = BatchDataList.Count + 1,
                        OeCode = cells[0],
                        PartId = cells[1],
                        PartName = cells[2],
                        Spec = cells[3],
                        BrandTypeName = cells[4],
                        BrandTypeCode = brandType?.DictCode,
                        BrandName = cells[5],
                        Price = price,
                        PriceError = priceResult != null,
                        ProResult = priceResult,
                        ProResultToolTip = priceResult,
                        Remark = cells[7]
                    });
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Import", ex);
                TopMessage.Error("读取文件失败");
            }
        }

        /// <summary>
        /// 编辑选中的记录
        /// </summary>
        public void Edit()
        {
            // The row changes only through vm.Save when the window is confirmed; cancelling does
            // nothing.
            var row = SelBatchData;
            if (row == null)
            {
                return;
            }
            EditPublishViewModel vm = new EditPublishViewModel(row);
            PopWindow.Instance.Open(new EditPublishUserControl(vm), "编辑", new Size(360, 300), () => vm.Save(row), () => { });
        }

        /// <summary>
        /// 发布选中的记录
        /// </summary>
        public void Publish()
        {
            // Checked rows are collected on the calling thread before the background work starts.
            var rows = BatchDataList.Where(P => P.IsChecked).ToList();
            if (rows.Count == 0)
            {
                TopMessage.Warn("请选择要发布的记录");
                return;
            }
            Task.Factory.StartNew(() =>
            {
                // There is one record per OE code. For example, three checked rows sharing an OE
                // code are saved as one record with three brand entries.
                foreach (var group in rows.GroupBy(P => P.OeCode))
                {
                    // This is checked between OE codes only, so a code already being saved is
                    // finished first.
                    if (IsExists)
                    {
                        return;
                    }
                    PublishOe(group.ToList());
                }
            });
        }

        /// <summary>
        /// 发布一个OE码: result 1 published, 2 published before (that record is the rows' PubModel),
        /// -1 failed; ProResult says why.
        /// </summary>
        private void PublishOe(List<BatchPublishDataModel> rows)
        {
            var first = rows[0];
            int code = -1;
            string result;
            PublishPartModel pubModel = null;
            // The order matters. An OE code that is already published reports 2 with its record,
            // even if its rows have quality or price errors.
            bool? isOrig = DataLoader.CheckOrigPart(first.OeCode);
            if (isOrig != true)
            {
                // A null result means the check could not be made; false means the code was
                // checked and rejected.
                result = isOrig == null ? "原厂码检测失败" : "不是原厂码";
            }
            else if ((pubModel = DataLoader.GetPublishPartByOENumber(first.OeCode)) != null)
            {
                code = 2;
                result = "OE码已发布";
            }
            else if (rows.Any(P => string.IsNullOrEmpty(P.BrandTypeCode)))
            {
                result = "品质不存在";
            }
            else if (rows.Any(P => P.PriceError))
            {
                result = "价格错误";
            }
            else
            {
                long userId = Convert.ToInt64(CommonGlobal.Instance.UserId);
                // Each row becomes one brand entry, and the first row supplies the part id, name
                // and spec for the whole record.
                var brands = rows.Select(P => new EpcOeBrandModel { BrandType = P.BrandTypeCode, BrandName = P.BrandName, PublishPrice = P.Price, PublishDescription = P.Remark }).ToList();
                long id = BaseWcfDataLoader.Instance.SavePublishPart(0, first.OeCode, first.PartId, first.PartName, first.Spec, "DIC015001", userId, userId, brands, null);
                // Saving and publishing are separate calls. A saved id whose publish fails reports
                // 发布失败; an id of 0 or less reports 保存失败.
                if (id > 0 && DataLoader.PublishPart(new List<long> { id }))
                {
                    code = 1;
                    result = "发布成功";
                }
                else
                {
                    result = id > 0 ? "发布失败" : "保存失败";
                }
            }
            foreach (var row in rows)
            {
                row.PubModel = pubModel;
                row.ProResultCode = code;
                row.ProResult = row.ProResultToolTip = result;
                // Only successful rows are unchecked, so pressing Publish again retries failures
                // and already-published codes.
                row.IsChecked = code != 1;
            }
        }
    }
}
