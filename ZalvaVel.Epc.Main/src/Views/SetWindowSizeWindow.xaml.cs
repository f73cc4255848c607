/*
 * Lets the user edit the main window's width, height and scale flag through a view model seeded
 * with the current size. The values reach Configuration only in the Closing handler, so they are
 * stored however the window is closed.
 */
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Main.ViewModel;
using ZalvaVel.Common.Views.Configuration;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// SetWindowSizeWindow.xaml 的交互逻辑
    /// 设置客户端软件窗口大小
    /// </summary>
    public partial class SetWindowSizeWindow : CustomWindow
    {
        SetWindowSizeViewModel MainVM;
        public SetWindowSizeWindow(double w,double h)
        {
            InitializeComponent();
            this.DataContext = MainVM = new SetWindowSizeViewModel(w,h);
        }

        /// <summary>
        /// 当关闭窗口时，设置窗口的高和宽
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The casts truncate fractional sizes, so a width of 1024.7 is stored as 1024.
            Configuration.GlobalWindowWidth = (int)MainVM.MainWindowWidth;
            Configuration.GlobalWindowHeight =(int)MainVM.MainWindowHeight;
            Configuration.IsSupporScale = MainVM.IsSupporScale;
               
        }
        
        
    }
}
