/*
 * Template-creation window for ad sheets. The view model receives the bd border and canvasMain
 * canvas before it becomes the DataContext, loads its templates when the window loads, and decides
 * whether creation succeeded.
 */
using ZalvaVel.Controls;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System.Windows;
using System.Windows.Input;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// 广告单创建模板
    /// </summary>
    public partial class AdTemplatesWindow : CustomWindow
    {
        public AdTemplatesViewModel MainVM
        {
            get;
            private set;
        }
        public AdTemplatesWindow()
        {
            InitializeComponent();
            MainVM = new AdTemplatesViewModel();
            MainVM.Border = bd;
            MainVM.AdCanvas = canvasMain;
            DataContext = MainVM;
        }
        #region Event
        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.LoadTemplate();
        }
        private void btnCreate_Click(object sender, RoutedEventArgs e)
        {
            if (MainVM.CreateAdTemplate())
            {
                // The dialog closes with true only when CreateAdTemplate reports success; on false
                // the window stays open.
                DialogResult = true;
            }
        }
        private void TextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Marks every key-up in the text box as handled so it does not bubble to ancestor
            // elements.
            e.Handled = true;
        }
        #endregion
    }
}
