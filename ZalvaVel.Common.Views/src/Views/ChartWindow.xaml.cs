/*
 * Hosts a chart for the given web address: the URL goes straight to ChartViewModel, which becomes
 * the DataContext. The window itself adds no logic.
 */
using ZalvaVel.Common.Views.ViewModel;
using System;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// 车豆提现图表窗口
    /// </summary>
    public partial class ChartWindow : Window
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ChartWindow(String webUrl)
        {
            InitializeComponent();
            this.DataContext = new ChartViewModel(webUrl);
        }
    }
}
