/*
 * Dialog whose bindings come from a CheDouInfoViewModel built from the amount and facNum. Confirm
 * closes with true, cancel and close both close with false, and the region button toggles the pop
 * control.
 */
using ZalvaVel.Controls;
using ZalvaVel.Epc.Infrastructure.ViewModel;
using System.Windows;
namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// 车斗容积
    /// </summary>
    public partial class CheDouInfoWindow : BaseWindow
    {
        private CheDouInfoViewModel MainVM;
        public CheDouInfoWindow(string amount, string facNum)
        {
            InitializeComponent();
            this.DataContext = MainVM = new CheDouInfoViewModel(amount, facNum);
        }
        private void btnCancle_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        private void btnConfirm_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = false;
        }
        private void btnRegion_Click(object sender, RoutedEventArgs e)
        {
            // The pop control is anchored to btnRegion and given the view model's FacNum.
            pop.OpenPop(btnRegion,MainVM.FacNum);
             
        }
    }
}
