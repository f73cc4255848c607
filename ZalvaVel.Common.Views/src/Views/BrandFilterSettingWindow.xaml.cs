/*
 * Edits brand filter settings through a view model. Settings load when the window loads, and each
 * check box click refreshes the check state. The select-all box passes IsAllChecked to
 * CheckAllStatus. Saving closes the dialog with a true result only when SaveSettings reports
 * success.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Configuration;
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.Models;
using ZalvaVel.Epc.Models.TopInfo;
using System.Windows;
using System.Windows.Threading;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// BrandFilterSettingWindow.xaml 的交互逻辑
    /// </summary>
    public partial class BrandFilterSettingWindow : CustomWindow
    {
        private BrandFilterSettingViewModel VM = null;
        public BrandFilterSettingWindow()
        {
            this.InitializeComponent();
            this.DataContext = VM = new BrandFilterSettingViewModel();
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            VM.LoadSettings();
        }
        private void CheckBox_Click(object sender, RoutedEventArgs e)
        {
            VM.GetCheckStatus();
        }
        private void btnSave_Click(object sender, RoutedEventArgs e)
        {
            // On failure an error message is shown and the window stays open.
            if (VM.SaveSettings())
            {
                TopMessage.Info("保存成功");
                this.DialogResult = true;
            }
            else
            {
                TopMessage.Error("保存失败");
            }
        }
        private void ckAll_Click(object sender, RoutedEventArgs e)
        {
            VM.CheckAllStatus(VM.IsAllChecked);
        }
    }
}
