/*
 * Code-behind for a drop-down control exported through MEF as one shared instance, whose
 * DataContext is the imported navigator view model.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;

using ZalvaVel.Epc.EpcMain.ViewModel;

namespace ZalvaVel.Epc.EpcMain.Views
{
    /// <summary>
    /// DropDownUserControl.xaml 的交互逻辑
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class DropDownUserControl : UserControl
    {
        public DropDownUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The getter reads DataContext with "as", so it returns null if DataContext was replaced
        /// by something else.
        /// </summary>
        [Import]
        public EpcNavigatorViewModel NavigationViewModel
        { 
            get
            {
                return this.DataContext as EpcNavigatorViewModel;
            }
            set
            {
                this.DataContext = value;
            }
        }
    }
}
