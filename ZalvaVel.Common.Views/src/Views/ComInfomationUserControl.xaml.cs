/*
 * Shows one message string in the txt element, optionally recoloring it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// ComInfomationUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class ComInfomationUserControl : UserControl
    {
        /// <summary>
        /// 默认构造函数
        /// </summary>
        public ComInfomationUserControl(String msg, int fontFlg = 0)
        {
            InitializeComponent();
            this.txt.Text = msg;
            // fontFlg 1 gives blue and 2 gives red; any other value, including the default 0,
            // keeps the foreground set in XAML.
            if (fontFlg == 1)
            {
                this.txt.Foreground = new SolidColorBrush(Colors.Blue);
            }
            if (fontFlg == 2)
            {
                this.txt.Foreground = new SolidColorBrush(Colors.Red);
            }
        }
    }
}
