/*
 * A dialog that obtains a VIN code, either typed in or read from an image pasted with Ctrl+V. The
 * view model holds the VIN and a reference to the text box. Enter requires a non-blank VIN, calls
 * ValidateVinCode and then closes with DialogResult true; cancel closes with false.
 */
using ZalvaVel.Common.Views.ViewModel;
using ZalvaVel.Controls;
using ZalvaVel.Epc.Models.TopInfo;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Common.Views.Views
{
    /// <summary>
    /// VinImageChoiseWindow.xaml 的交互逻辑
    /// </summary>
    public partial class VinImageChoiseWindow : CustomWindow
    {
        public VinImageChoiseViewModel MainVM { get; set; }

        public Func<string, bool> ValidateVinCode { get; set; }

        public VinImageChoiseWindow(Func<string, bool> validateVinCode)
        {
            InitializeComponent();
            this.DataContext = MainVM = new VinImageChoiseViewModel();
            // Gives the view model direct access to the input box.
            MainVM.TxtVinCode = this.txtVinCode;
            this.ValidateVinCode = validateVinCode;
        }

        private void btnEnter_Click(object sender, RoutedEventArgs e)
        {
            if (string.IsNullOrWhiteSpace(this.MainVM.VINCode))
            {
                TopMessage.Warn("Vin码不存在");
                return;
            }
            if (this.ValidateVinCode != null)
            {
                // The return value does not affect the dialog result.
                this.ValidateVinCode(this.MainVM.VINCode);
            }
            this.DialogResult = true;
        }

        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }

        private void CustomWindow_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.SetProcessDefault();
        }

        private void CustomWindow_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            //Ctrl + V
            if (Keyboard.Modifiers == ModifierKeys.Control && e.Key == Key.V)
            {
                MainVM.GetImageFromClipBoard();
                MainVM.GetVinCode();
            }
        }
    }
}
