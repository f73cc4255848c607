/*
 * Shared MEF-exported control; MEF injects the NavigatorViewModel through VM, which stores it as
 * the control's data context.
 */
using System.ComponentModel.Composition;
using System.Windows.Controls;
using ZalvaVel.CytaRex.EpcMain.ViewModel;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
    /// <summary>
    /// 右上角导航
    /// </summary>
    [Export]
    [PartCreationPolicy(CreationPolicy.Shared)]
    public partial class DropDownUserControl : UserControl
    {
        public DropDownUserControl()
        {
            InitializeComponent();
        }

        [Import]
        public NavigatorViewModel VM
        {
            // Reads back through DataContext, so gives null if something else replaced it with
            // another type.
            get { return this.DataContext as NavigatorViewModel; }
            set { this.DataContext = value; }
        }
    }
}
