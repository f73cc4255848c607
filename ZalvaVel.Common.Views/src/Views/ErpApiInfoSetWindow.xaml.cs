using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// ErpApiInfoSetWindow.xaml 的交互逻辑
    /// </summary>
    public partial class ErpApiInfoSetWindow : CustomWindow
    {
        private ErpApiInfoSetViewModel MainVM;
        public ErpApiInfoSetWindow()
        {
            this.InitializeComponent();
            this.DataContext = MainVM = new ErpApiInfoSetViewModel();
            // The view model moves focus to these boxes, so they must be handed over before
            // Loaded fetches the access info.
            MainVM.TxtKey = txtKey;
            MainVM.TxtSecret = txtSecret;
        }
        /// <summary>
        /// 加载窗口时获取第三方接入信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.GetThirdAccessInfo();
        }
    }
}
