/*
 * Main publish-list view, exported to MEF under a contract name and created fresh for each import.
 * The constructor ties its PublishPriceMainViewModel to the pager control and binds the query and
 * advanced-query hot keys. Loading refreshes the dictionaries and runs a first query only if the
 * list is empty, and pager changes re-run the query for the new page. A row's OE button looks up
 * that row's OE info and, when a manufacturer is found, opens a modal accessories graphic window.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Epc.Infrastructure.Views;
using ZalvaVel.Epc.Infrastructure.Models;
using ZalvaVel.Epc.Models;
using ZalvaVel.PublishPrice.Common;
using ZalvaVel.PublishPrice.ViewModel;
using ZalvaVel.PublishPrice.Models;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Common.Views.Configuration;

namespace ZalvaVel.PublishPrice.Views
{
    /// <summary>
    /// 发布车页面
    /// </summary>
    [PartCreationPolicy(CreationPolicy.NonShared)]
    [Export("ZalvaVel.PublishPrice.Views.MainUserControl")]
    public partial class MainUserControl : UserControl
    {
        private PublishPriceMainViewModel MainVM;
        /// <summary>
        /// Returns the same text as the Export contract and PluginInfo.PLUGIN_EXPORT_VIEW_NAME.
        /// </summary>
        public string ViewTitle
        {
            get { return "ZalvaVel.PublishPrice.Views.MainUserControl"; }
        }
        [ImportingConstructor]
        public MainUserControl()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new PublishPriceMainViewModel();
            // pgUc exists only after InitializeComponent, so this assignment must follow it.
            MainVM.PageUC = pgUc;
            // These hot keys call the same view-model methods as the Query and AdvanQuery wrappers
            // below.
            CommonBase.BindingHotKey(this, Configuration.HotKeyQuery, Query);
            CommonBase.BindingHotKey(this, Configuration.HotKeyAdvanQuery, AdvanQuery);
        }

        /// <summary>
        /// 复制单元格地址.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void grid_MouseRightButtonDown(object sender, MouseButtonEventArgs e)
        {
            DataGridCopyColumn.SetDataGridCellFocus(e.OriginalSource);
        }
        /// <summary>
        /// 执行查询
        /// </summary>
        private void Query()
        {
            this.MainVM.Query();
        }
        /// <summary>
        /// 执行高级查询
        /// </summary>
        private void AdvanQuery()
        {
            this.MainVM.AdvantQuery();
        }

        /// <summary>
        /// 加载默认设置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // LoadDicList runs on every Loaded. The query runs only while PublishDataList is
            // empty, so a reload keeps the existing results.
            this.MainVM.LoadDicList();
            if (MainVM.PublishDataList.Count == 0)
            {
                MainVM.Query();
            }
        }  

        /// <summary>
        /// 双击编辑
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DataGrid_PreviewMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            this.MainVM.Edit();
        }

        /// <summary>
        /// 打开OE配件弹出窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void btnOe_Click(object sender, RoutedEventArgs e)
        {
            var uiElement = e.OriginalSource as Button;
            if (uiElement != null)
            {
                var publishData = uiElement.DataContext as PublishDataModel;
                if (publishData != null)
                {
                    // The lookup runs on the UI thread. If it returns null or has a blank FacId,
                    // the click does nothing.
                    var model = DataLoader.GetPublishOeInfo(publishData.Id);
                    if (model != null && !string.IsNullOrWhiteSpace(model.FacId))
                    {
                        var win = new AccessoriesGraphicWindow(new HorMainVMModel
                        {
                            GlobalBrandId = model.BrandNumber,
                            GlobalFacId = "80000001",
                            GlobalCompanyId = CommonGlobal.Instance.CompnayId,
                            GlobalGrpId = model.GroupId,
                            GlobalManufacturerId = model.FacId,
                            GlobalModelId = model.ModelId,
                            GlobalSeriesNum = model.SeriesNumber,
                            GlobalYears = model.Years
                        }, 0, publishData.OeCode, model.FacId);

                        // The window is shown modally, centred on the application's main window
                        // and kept out of the taskbar.
                        win.ShowInTaskbar = false;
                        win.Owner = Application.Current.MainWindow;
                        win.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                        win.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// 上下页改变事件
        /// </summary>
        /// <param name="pageIndex"></param>
        private void pgUc_PageIndexChanging(int pageIndex)
        {
            // The page index is read from pgUc and stored in HisQueryCondition before QueryData
            // runs, so the query uses the new page.
            this.MainVM.HisQueryCondition.PageIndex = this.pgUc.PageIndex;
            this.MainVM.QueryData();
        }
    }
}
