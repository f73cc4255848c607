/*
 * Backs a detail view for one shared purchase plan held in LatestShare, with four commands wired
 * in the constructor. Deleting asks for confirmation, calls the data loader, then hands off to
 * DeleteAction before clearing the plan. Copying puts the plan's share URL on the clipboard, and
 * history opens a separate window sized against the screen. Exporting asks for a target file on
 * the UI thread, then builds rows and a merged header block on a background task and writes them
 * through an Excel template, with OpenExcel offering to open the result. DeletePlan, CopyLink and
 * ExportSheet all read LatestShare, so it must be set before they run.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class PlanShareDetailViewModel : NotificationObject
    {
        public PlanShareDetailViewModel()
        {
            DeletePlanCmd = new DelegateCommand(DeletePlan);
            PlanHistoryCmd = new DelegateCommand(PlanHistory);
            CopyLinkCmd = new DelegateCommand(CopyLink);
            ExportSheetCmd = new DelegateCommand(ExportSheet);
        }

        public ICommand DeletePlanCmd { get; set; }
        public ICommand PlanHistoryCmd { get; set; }
        public ICommand CopyLinkCmd { get; set; }
        public ICommand ExportSheetCmd { get; set; }

        public Action DeleteAction { get; set; }

        ShareJsonModel _LatestShare;
        /// <summary>
        /// The setter raises a change only when a different reference is assigned, so reassigning
        /// the same object does not refresh bindings.
        /// </summary>
        public ShareJsonModel LatestShare
        {
            get { return _LatestShare; }
            set
            {
                if (_LatestShare == value)
                    return;
                _LatestShare = value;
                RaisePropertyChanged("LatestShare");
            }
        }

        ImageSource _DisplayImage;
        /// <summary>
        /// Unlike the other properties, this raises a change on every assignment, even of the same
        /// image.
        /// </summary>
        public ImageSource DisplayImage
        {
            get { return _DisplayImage; }
            set
            {
                _DisplayImage = value;
                RaisePropertyChanged("DisplayImage");
            }
        }

        Visibility _QuoteVisible;
        /// <summary>
        /// Starts as Visibility.Visible, the enum's zero value, until something sets it.
        /// </summary>
        public Visibility QuoteVisible
        {
            get { return _QuoteVisible; }
            set
            {
                if (_QuoteVisible == value)
                    return;
                _QuoteVisible = value;
                RaisePropertyChanged("QuoteVisible");
            }
        }

        public void DeletePlan()
        {
            if (!PopWindow.YesOrNoDialog("是否确认删除当前采购计划单?"))
                return;
            // The share id is sent as a string together with the fixed flag "0". On a false result
            // nothing is shown and the plan stays loaded.
            if (BaseWcfDataLoader.Instance.DeleteShare(LatestShare.ShareId.ToString(), "0"))
            {
                TopMessage.Info("删除成功");
                // DeleteAction runs before LatestShare is cleared, so the owner's callback can
                // still read the deleted plan. It has to be assigned before a delete can succeed.
                DeleteAction();
                LatestShare = null;
            }
        }

        public void PlanHistory()
        {
            BuyCartHisWindow bc = new BuyCartHisWindow();
            // Scales the window's own designed size by the ratio of the screen dimensions in
            // CommonBase to a 1600 by 900 reference.
            bc.Height = CommonBase.WindowHeight / 900 * bc.Height;
            bc.Width = CommonBase.WindowWidth / 1600 * bc.Width;
            // Owning the window by the main window keeps it above it. Show returns at once, so the
            // history window is non-modal.
            bc.Owner = Application.Current.MainWindow;
            bc.Show();
        }

        public void CopyLink()
        {
            // A blank or whitespace URL does nothing and shows no message.
            if (!string.IsNullOrWhiteSpace(LatestShare.ShareUrl))
            {
                System.Windows.Clipboard.SetDataObject(LatestShare.ShareUrl);
                TopMessage.Info("复制成功");
            }
        }

        public void ExportSheet()
        {
            var sheetname = $"{LatestShare.SupplierName}采购计划单";
            // The export starts from a template workbook in the Excel folder under the
            // application's base directory.
            string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\Excel\\公用模板.xlsx";
            Microsoft.Win32.SaveFileDialog sf = new Microsoft.Win32.SaveFileDialog();
            // The default name is the sheet name plus the local time as yyyyMMddHHmmss. After the
            // dialog, FileName holds the full path the user chose, and that path is what gets
            // written.
            sf.FileName = $"{ sheetname}{DateTime.Now.ToString("yyyyMMddHHmmss")}";
            sf.Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";
            // ShowDialog returns a nullable bool, so both cancel (false) and null abort before any
            // work starts.
            if (sf.ShowDialog() != true)
                return;
            // Building and writing the workbook runs off the UI thread. The dialog result is read
            // before the task starts, and completion comes back through OpenExcel.
            Task.Factory.StartNew(() =>
            {
                try
                {
                    List<SharePartExcelModel> lstExport = new List<SharePartExcelModel>();
                    // Copies each share part into the flat export model. The list's order becomes
                    // the row order in the sheet.
                    LatestShare.ShareParts.ForEach(item =>
                    {
                        lstExport.Add(new SharePartExcelModel()
                        {
                            No = item.No,
                            Amount = item.Amount,
                            BrandName = item.BrandName,
                            PartId = item.PartId,
                            PartName = item.PartName,
                            Price = item.Price,
                            Spec = item.Spec
                        });
                    });
                    List<ExcelHead> lstHead = new List<ExcelHead>();
                    // The header layout uses seven columns, 0 to 6, one per column name below. Row
                    // 0 is the title merged across all of them. Row 1 holds three merged blocks:
                    // supplier over 0–1, contact over 2–3 and plan time over 4–6. Row 2 holds the
                    // remark across all columns.
                    lstHead.Add(new ExcelHead()
                    {
                        Row = 0,
                        Col = 0,
                        Value = $"{LatestShare.SupplierName}采购计划单",
                        Style = 1,
                        IsMerge = true,
                        FirstRow = 0,
                        FirstCol = 0,
                        LastRow = 0,
                        LastCol = 6
                    });
                    lstHead.Add(new ExcelHead()
                    {
                        Row = 1,
                        Col = 0,
                        Value = $"供应商:{LatestShare.SupplierName} {LatestShare.SupplierContact} {LatestShare.SupplierContactPhone}",
                        IsMerge = true,
                        FirstRow = 1,
                        LastRow = 1,
                        FirstCol = 0,
                        LastCol = 1
                    });
                    lstHead.Add(new ExcelHead()
                    {
                        Row = 1,
                        Col = 2,
                        Value = $"联系人:{LatestShare.Contact} {LatestShare.ContactPhone}",
                        IsMerge = true,
                        FirstRow = 1,
                        LastRow = 1,
                        FirstCol = 2,
                        LastCol = 3
                    });
                    lstHead.Add(new ExcelHead()
                    {
                        Row = 1,
                        Col = 4,
                        Value = $"计划时间:{LatestShare.ShareTime}",
                        IsMerge = true,
                        FirstRow = 1,
                        LastRow = 1,
                        FirstCol = 4,
                        LastCol = 6
                    });

                    lstHead.Add(new ExcelHead()
                    {
                        Row = 2,
                        Col = 0,
                        Value = $"备注:{LatestShare.Remark}",
                        IsMerge = true,
                        FirstRow = 2,
                        LastRow = 2,
                        FirstCol = 0,
                        LastCol = 6
                    });

                    // The totals line sits at row part count + 4, merged over columns 5 and 6. For
                    // example, with 5 parts it lands on row 9.
                    lstHead.Add(new ExcelHead()
                    {
                        Row = lstExport.Count + 4,
                        Col = 5,
                        Value = $"{LatestShare.TotalCount}种 {LatestShare.TotalAmount}件 合计:￥{LatestShare.TotalMoney}",
                        IsMerge = true,
                        FirstRow = lstExport.Count + 4,
                        LastRow = lstExport.Count + 4,
                        FirstCol = 5,
                        LastCol = 6
                    });
                    //按模板输出
                    ExecelUtils excel = new ExecelUtils();
                    List<string> lstColumName = new List<string>() {
                        "序号",
                        "配件编码",
                        "配件名称",
                        "适用车型",
                        "品牌",
                        "采购数量",
                        "采购价格"};
                    // OpenExcel is passed as the callback that receives the saved path.
                    excel.ExportExcel(OpenExcel, filepath, lstExport, 4, sf.FileName, lstColumName, sheetname, true, 3, null, null, lstHead);
                }
                catch (Exception ex)
                {
                    // Any failure in mapping or writing is only logged, with an empty message, and
                    // the user sees no prompt.
                    ZalvaVel.Common.Log.Logger.Error("", ex);
                }
            });
        }

        void OpenExcel(string savepath)
        {
            // ExportExcel is called from the background task, so the popup is built through the UI
            // dispatcher rather than on the calling thread.
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                InfomationUserControl iuc = new InfomationUserControl("导出成功,是否打开？", 0);
                // The confirm action starts the saved file through the shell, so it opens in
                // whatever program handles its extension. The cancel action does nothing.
                PopWindow.Instance.Open(iuc, "提示", new Size(300, 100), true, () =>
                {
                    System.Diagnostics.Process.Start(savepath);
                }, true, () =>
                {

                });
            }));
        }
    }
}
