/*
 * Backs a detail view for one shared quotation held in LatestShare, with commands to delete it,
 * open a history window, copy its link and export it to a spreadsheet. Delete asks for
 * confirmation and calls the service; on success it runs DeleteAction and then clears LatestShare.
 * Export picks a target path on the calling thread and builds the rows and header cells on a
 * background task. It hands them to a template-based exporter along with OpenExcel, which goes
 * back to the UI dispatcher to offer opening the file. Every command reads LatestShare, so it must
 * be set before any of them runs.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Threading;

namespace ZalvaVel.Common.Views.ViewModel
{
    /// <summary>
    /// DisplayImage raises change notification on every assignment, even of the same value. The
    /// other properties raise it only when the value changes.
    /// </summary>
    public class QuoteShareDetailViewModel : NotificationObject
    {
        #region 变量

        private ShareJsonModel _LatestShare;
        private ImageSource _DisplayImage;
        private Visibility _QuoteVisible;

        #endregion

        public QuoteShareDetailViewModel()
        {
            DeleteQuoteCmd = new DelegateCommand(DeleteQuote);
            QuoteHistoryCmd = new DelegateCommand(QuoteHistory);
            CopyLinkCmd = new DelegateCommand(CopyLink);
            ExportSheetCmd = new DelegateCommand(ExportSheet);
        }

        #region 属性

        public ICommand DeleteQuoteCmd { get; set; }
        public ICommand QuoteHistoryCmd { get; set; }
        public ICommand CopyLinkCmd { get; set; }
        public ICommand ExportSheetCmd { get; set; }

        /// <summary>
        /// Runs after a successful delete and before LatestShare is cleared, so the callback still
        /// sees the deleted share.
        /// </summary>
        public Action DeleteAction { get; set; }

        public ShareJsonModel LatestShare
        {
            get { return _LatestShare; }
            set
            {
                if (_LatestShare == value)
                    return;
                _LatestShare = value;
                this.RaisePropertyChanged("LatestShare");
            }
        }

        public ImageSource DisplayImage
        {
            get { return _DisplayImage; }
            set
            {
                _DisplayImage = value;
                this.RaisePropertyChanged("DisplayImage");
            }
        }

        public Visibility QuoteVisible
        {
            get { return _QuoteVisible; }
            set
            {
                if (_QuoteVisible == value)
                {
                    return;
                }
                _QuoteVisible = value;
                this.RaisePropertyChanged("QuoteVisible");
            }
        }


        #endregion

        #region 方法

        /// <summary>
        /// 删除报价单
        /// </summary>
        public void DeleteQuote()
        {
            if (PopWindow.YesOrNoDialog("是否确认删除当前报价单?") == false)
            {
                return;
            }
            // Sends the share id as text with a fixed second argument "1". On a false reply
            // nothing changes and no message is shown.
            if (BaseWcfDataLoader.Instance.DeleteShare(this.LatestShare.ShareId.ToString(), "1"))
            {
                TopMessage.Info("删除成功");
                this.DeleteAction();
                this.LatestShare = null;
            }
        }

        public void QuoteHistory()
        {
            var shareWidow = new SaleCartHisWindow();
            // Scales the window's design size by the ratio of CommonBase's window size to a 1600
            // by 900 base. For example, a 1920-wide main window turns an 800-wide dialog into 1920
            // / 1600 * 800 = 960.
            shareWidow.Height = CommonBase.WindowHeight / 900d * shareWidow.Height;
            shareWidow.Width = CommonBase.WindowWidth / 1600d * shareWidow.Width;
            shareWidow.Owner = Application.Current.MainWindow;
            // Show is modeless, so this method returns at once and the window stays open on its
            // own.
            shareWidow.Show();
        }

        public void CopyLink()
        {
            // A blank or whitespace-only URL is skipped silently, with no message.
            if (!string.IsNullOrWhiteSpace(this.LatestShare.ShareUrl))
            {
                Clipboard.SetDataObject(this.LatestShare.ShareUrl);

                TopMessage.Info("复制成功");
            }
        }
        public void ExportSheet()
        {
            string sheetname = string.Format("{0}销售报价单", this.LatestShare.SupplierName);
            // The template is read from an Excel folder under the application's base directory.
            // The user's chosen path is where the output goes.
            string filepath = AppDomain.CurrentDomain.BaseDirectory + "\\Excel\\公用模板.xlsx";
            SaveFileDialog sf = new SaveFileDialog();
            // The default name is the sheet name plus a timestamp to the second, so exports made
            // in different seconds get different names.
            sf.FileName = string.Format("{0}{1}", sheetname, DateTime.Now.ToString("yyyyMMddHHmmss"));
            sf.Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";
            // ShowDialog returns bool?, and cancelling or closing gives false or null, so nothing
            // is exported.
            if (sf.ShowDialog() != true)
                return;
            string path = sf.FileName;
            // The rest runs on a background task. Failures are only logged, and the user sees no
            // message.
            System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                try
                {
                    List<ZalvaVel.Common.Views.Modules.SharePartExcelModel> lstExport = new List<ZalvaVel.Common.Views.Modules.SharePartExcelModel>();
                    // Each shared part becomes one export row, copied field by field.
                    this.LatestShare.ShareParts.ForEach(item =>
                    {
                        lstExport.Add(new Modules.SharePartExcelModel()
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

                    #region 表格头部
                    // Rows 0 to 2 hold the title, parties, time and remark, merged across columns
                    // 0 to 6 to match the seven column names. The totals cell goes to
                    // lstExport.Count + 4: for example, 10 parts put it in row 14, merged over
                    // columns 5 and 6.
                    List<ExcelHead> lstHead = new List<ExcelHead>()
                                    {
                                       new ExcelHead{Row=0,Col=0,Value=this.LatestShare.SupplierName+"报价单",Style=1,IsMerge=true, FirstRow=0, FirstCol = 0, LastRow = 0, LastCol = 6, },
                                       new ExcelHead{Row=1,Col=0,Value="客户:"+ this.LatestShare.SupplierName+" "+ this.LatestShare.SupplierContact+" "+this.LatestShare.SupplierContactPhone,IsMerge=true, FirstRow=1, LastRow = 1, FirstCol = 0, LastCol = 1},
                                       new ExcelHead{Row=1,Col=2,Value="联系人:"+ this.LatestShare.Contact+" "+ this.LatestShare.ContactPhone,IsMerge=true, FirstRow=1, LastRow = 1, FirstCol = 2, LastCol = 3},
                                       new ExcelHead{Row=1,Col=4,Value="报价时间:"+ this.LatestShare.ShareTime,IsMerge=true, FirstRow=1, LastRow = 1, FirstCol = 4, LastCol = 6},
                                       new ExcelHead{Row=2,Col=0,Value="备注:"+ this.LatestShare.Remark,IsMerge=true, FirstRow=2, LastRow = 2, FirstCol = 0, LastCol = 6},
                                       new ExcelHead{Row=lstExport.Count+4,Col=5,Value=string.Format("{0}种 {1}件 合计:￥{2}",this.LatestShare.TotalCount,this.LatestShare.TotalAmount,this.LatestShare.TotalMoney), IsMerge=true, FirstRow=lstExport.Count+4, LastRow = lstExport.Count+4, FirstCol = 5, LastCol = 6},
                                    };
                    #endregion

                    ExecelUtils ex = new ExecelUtils();
                    var cols = new List<string>() { "序号", "配件编码", "配件名称", "适用车型", "品牌", "数量", "价格" };
                    // OpenExcel takes a path and is passed in as the callback.
                    ex.ExportExcel(OpenExcel, filepath, lstExport, 4, path, cols, sheetname, true, 3, lstDic: null, mergeList: null, lstHead: lstHead);

                }
                catch (Exception ex)
                {
                    Logger.Error("", ex);
                }
            });


        }

        /// <summary>
        /// May run from the background export task, so the prompt is built inside
        /// UIDispatcher.Invoke. Confirming starts the saved file with Process.Start; declining does
        /// nothing.
        /// </summary>
        private void OpenExcel(string savepath)
        {
            CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
            {
                ZalvaVel.Common.Views.Views.InfomationUserControl inst = new InfomationUserControl("导出成功,是否打开？", 0);
                PopWindow.Instance.Open(inst, "提示", new Size(300, 100), true, () =>
                {
                    System.Diagnostics.Process.Start(savepath);

                }, true, () =>
                {

                }, null, null, null, null, false);

            }));
        }

        #endregion
    }
}
