/*
 * Code-behind for a batch publish window bound to a BatchPublishViewModel it creates itself.
 * Window and grid events are forwarded to that view model: loading fetches brand types, a
 * double-click edits, and closing sets IsExists. Selecting several rows ticks each selected row,
 * and a row's detail button opens the pubDetailUC popup for that row's PubModel. The template
 * button copies a bundled Excel template to a path the user picks and can then open the copy.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Views;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.PublishPrice.Common;
using ZalvaVel.PublishPrice.Models;
using ZalvaVel.PublishPrice.ViewModel;
using Microsoft.Win32;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.PublishPrice.Views
{
    using TopInfo = ZalvaVel.Epc.Models.TopInfo;
    /// <summary>
    /// BatchPublishWindow.xaml 的交互逻辑
    /// </summary>
    public partial class BatchPublishWindow : CustomWindow
    {
        private BatchPublishViewModel MainVM;
        public BatchPublishWindow()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new BatchPublishViewModel();
        }

        /// <summary>
        /// 单击模板下载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TmplateExcelDown_Click(object sender, RoutedEventArgs e)
        {
            // The template is looked up under an Excel folder in the application base directory.
            // If it is missing, an error is shown and no dialog appears.
            string strFilePath = AppDomain.CurrentDomain.BaseDirectory + @"\Excel\批量发布模板.xlsx";
            if (!System.IO.File.Exists(strFilePath))
            {
                TopInfo.TopMessage.Error("批量入库模板文件不存在,无法下载");
                return;
            }
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "批量入库模板下载";
            saveFileDialog.FileName = "批量发布模板";
            // Whichever filter is chosen, the bytes copied are those of the .xlsx template; the
            // filter only affects the name of the copy.
            saveFileDialog.Filter = "Excel(2007)文件|*.xlsx|Excel(2003)文件|*.xls";
            if (saveFileDialog.ShowDialog() == true)
            {
                string excelPath = saveFileDialog.FileName;
                if (String.IsNullOrEmpty(excelPath))
                {
                    TopInfo.TopMessage.Error("请选择文件保存路径");
                    return;
                }
                //复制文件
                System.IO.File.Copy(strFilePath, excelPath, true);


                // IsEnter stays true unless the second callback passed to PopWindow.Open runs. The
                // check below reads it as soon as Open returns.
                bool IsEnter = true;

                ComInfomationUserControl UC = new ComInfomationUserControl("请确认是否打开下载文件?", 0);

                PopWindow.Instance.Open(UC, "询问", new Size(290, 72), null,
                    () =>
                    {
                        IsEnter = false;
                    }, null, null, null, false);
                if (!IsEnter)
                {
                    return;
                }

                // The saved path goes to Process.Start, which opens it with the program associated
                // with its extension.
                Process.Start(excelPath);
            }
        }

        /// <summary>
        /// 编辑窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.MainVM.Edit();
        }
        /// <summary>
        /// 加载完成查询品牌类型
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {

            this.MainVM.GetBrandType();
        }
        /// <summary>
        /// 价格波动明细.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDetail_Click(object sender, RoutedEventArgs e)
        {
            var uiElement = e.OriginalSource as Button;
            if (uiElement != null)
            {
                // Only buttons whose DataContext is a BatchPublishDataModel open the popup,
                // anchored under that button.
                var pubModel = uiElement.DataContext as BatchPublishDataModel;
                if (pubModel != null)
                {
                    pubDetailUC.OpenPop(uiElement, pubModel.PubModel);
                }
            } 
        }

        private void CustomWindow_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The close is not cancelled; the view model is only flagged.
            this.MainVM.IsExists = true;
        }

        private void DataGrid_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            DataGrid dg = sender as DataGrid;
            // Ticking happens only when more than one row is selected. For example,
            // shift-selecting three rows sets IsChecked on all three. A single selection changes
            // nothing, and deselecting never clears IsChecked.
            if (dg != null && dg.SelectedItems.Count > 1)
            {
                foreach (var item in dg.SelectedItems)
                {
                    BatchPublishDataModel model = item as BatchPublishDataModel;
                    if (model != null)
                    {
                        model.IsChecked = true;
                    }
                }
            }
        }
    }
}
