/*
 * Hosts the navigation view for a container-shared instance, binding its XAML to the imported
 * navigator view model through DataContext.
 */
using ZalvaVel.Epc.EpcMain.ViewModel;
using System.ComponentModel.Composition;
using System.Windows.Controls;

namespace ZalvaVel.Epc.EpcMain.Views
{
    [Export]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
    public partial class NavigationUserControl : UserControl
    {
        public NavigationUserControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MEF sets this after the constructor, so the XAML is already loaded; the getter returns
        /// null whenever DataContext holds anything else.
        /// </summary>
        [Import]
        public EpcNavigatorViewModel NavigationViewModel
        {
            get
            {
                return DataContext as EpcNavigatorViewModel;
            }
            set
            {
                DataContext = value;
            }
        }
    }
}
