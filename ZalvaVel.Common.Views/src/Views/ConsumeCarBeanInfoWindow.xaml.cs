/*
 * Confirms consuming car beans for a report. The amount, report id and business number go to the
 * view model at construction. The add button runs LookRepairDetail and, on success, closes the
 * dialog with true; the escape button closes it with false.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 消费车豆
    /// </summary>
    public partial class ConsumeCarBeanInfoWindow : CustomWindow
    {
        /// <summary>
        /// viewModel
        /// </summary>
        private ConsumeCarBeanInfoViewModel MainVM = null;

        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ConsumeCarBeanInfoWindow(String amt, String reportId, String businessNo)
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new ConsumeCarBeanInfoViewModel(amt, reportId, businessNo);
        }

        /// <summary>
        /// 初始化
        /// </summary>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {

        }

        /// <summary>
        /// 核销
        /// </summary>
        private void btnAdd_Click(object sender, RoutedEventArgs e)
        {
            // LookRepairDetail runs on a background task so the window stays responsive.
            // DialogResult must be set through the UI dispatcher because the window belongs to the
            // UI thread. A false result leaves the window open.
            Task.Factory.StartNew(() =>
            {
                if (MainVM.LookRepairDetail())
                {
                    CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                    {
                        this.DialogResult = true;
                    }));
                }
            });
        }

        /// <summary>
        /// 退出
        /// </summary>
        private void btnEsc_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
    }
}
