/*
 * Creates its own AdvanQueryViewModel as the data context and, once loaded, starts the background
 * loads that fill the status and user option lists.
 */
using ZalvaVel.PublishPrice.ViewModel;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.PublishPrice.Views
{
    /// <summary>
    /// AdvanQueryUserControl.xaml 的交互逻辑
    /// </summary>
    public partial class AdvanQueryUserControl : UserControl
    {
        private AdvanQueryViewModel MainVM;
        public AdvanQueryUserControl()
        {
            InitializeComponent();
            this.DataContext = this.MainVM = new AdvanQueryViewModel();
        }

        /// <summary>
        /// Both loads return at once and fill their lists later from worker tasks.
        /// </summary>
        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            MainVM.LoadStatus();
            MainVM.LoadUserList();
        }
    }
}
