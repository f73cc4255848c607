/*
 * Dialog for quoting one part. The constructor builds an AddQuotationViewModel and hands it the
 * brand list control. Loaded fetches quality and client parameters, and Confirm closes the window
 * only when SaveQuotation succeeds. The certification button publishes
 * OpenSupplierCertificationEvent and closes the dialog, and focusing the text box clears the three
 * send choices.
 */
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common.Views.Modules;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Epc.Events;
using ZalvaVel.Epc.Models;
using Microsoft.Practices.Prism.Events;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// AddQuotationWindow.xaml 的交互逻辑
    /// </summary>
    public partial class AddQuotationWindow : ZalvaVel.Controls.CustomWindow
    {
        private AddQuotationViewModel MainVM;

        public AddQuotationWindow(BasePartModel model)
        {
            InitializeComponent();
            this.DataContext = MainVM = new AddQuotationViewModel(model);
            // The view model receives the lstBrand control itself, which exists only after
            // InitializeComponent.
            MainVM.ListBrand = lstBrand;
        }

        /// <summary>
        /// 获取品质和报价客户参数
        /// </summary>
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.GetCommonQuality();                  //获取品质
            MainVM.GetEnquiryClientParameter();         //获取报价客户参数
        }

        /// <summary>
        /// 报价
        /// </summary>
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.SaveQuotation())
            {
                Epc.Models.TopInfo.TopMessage.Info("报价成功");
                this.Close();
            }
        }

        /// <summary>
        /// 认证
        /// </summary>
        private void btnCertification_Click(object sender, RoutedEventArgs e)
        {
            OpenSupplierCertificationEvent.Instance.Publish("");
            this.Close();
        }

        /// <summary>
        /// 文本框获取焦点，清除选择
        /// </summary>
        private void ZalvaVelTextBox_GotFocus(object sender, RoutedEventArgs e)
        {
            MainVM.IsSendChecked1 = MainVM.IsSendChecked2 = MainVM.IsSendChecked3 = false;
        }
    }
}
