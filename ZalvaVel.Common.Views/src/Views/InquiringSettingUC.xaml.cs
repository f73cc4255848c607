/*
 * Uses a new enquiry-settings view model as its own DataContext, and asks it to fetch the enquiry
 * client parameters when the Loaded handler runs.
 */
using ZalvaVel.Common.Views.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// InquiringSettingUC.xaml 的交互逻辑
    /// </summary>
    public partial class InquiringSettingUC : UserControl
    {
        InquiringSettingViewModel MainVM;

        public InquiringSettingUC()
        {
            this.InitializeComponent();
            this.DataContext = MainVM = new InquiringSettingViewModel();
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.GetEnquiryClientParameter();
        }
    }
}
