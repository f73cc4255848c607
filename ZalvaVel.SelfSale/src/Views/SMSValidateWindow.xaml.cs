using ZalvaVel.Controls;
using ZalvaVel.SelfSale.ViewModel;
using System.Windows;

namespace ZalvaVel.SelfSale.Views
{
    /// <summary>
    /// Asks the chosen operator's SMS code; closes with true only once the code has been accepted.
    /// </summary>
    public partial class SMSValidateWindow : CustomWindow
    {
        private SMSValidateViewModel MainVM;

        public SMSValidateWindow(string operatorCode, string operatorName)
        {
            InitializeComponent();
            DataContext = MainVM = new SMSValidateViewModel(operatorCode, operatorName);
        }

        private void btnOk_Click(object sender, RoutedEventArgs e)
        {
            // A rejected code leaves the window open for another try.
            if (MainVM.Validate())
            {
                DialogResult = true;
            }
        }
    }
}
