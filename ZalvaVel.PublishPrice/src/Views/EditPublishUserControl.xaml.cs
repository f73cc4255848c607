/*
 * Shows an editor bound to an EditPublishViewModel supplied by the caller, so the caller creates
 * that view model and keeps its state.
 */
using ZalvaVel.Common.Views.Base;
using ZalvaVel.PublishPrice.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.PublishPrice.Views
{
    /// <summary>
    /// EditPublishUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class EditPublishUserControl : UserControl
    {
        private EditPublishViewModel MainVM;
        public EditPublishUserControl(EditPublishViewModel vm)
        {
            InitializeComponent();
            this.DataContext = this.MainVM = vm;
        }
    }
}
