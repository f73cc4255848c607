/*
 * Simple message dialog that shows the given title and text and closes when the confirm button is
 * clicked.
 */
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// SysMsgWindow.xaml 的交互逻辑
    /// </summary>
    public partial class SysMsgWindow : ZalvaVel.Controls.CustomWindow
    {
        public SysMsgWindow(string title, string msg)
        {
            InitializeComponent();
            this.Title = title;
            this.txtMsg.Text = msg;
        }

        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }


    }
}
