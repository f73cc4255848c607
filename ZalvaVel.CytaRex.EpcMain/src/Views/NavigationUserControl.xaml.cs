/*
 * A MEF-exported WPF control, shared per container, whose imported navigator view model becomes
 * its DataContext for XAML bindings.
 */
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;
using ZalvaVel.Common.Control.AutoCompleteTextbox;
using ZalvaVel.CytaRex.EpcMain.ViewModel;
using ZalvaVel.CytaRex.WCFProxy;
using ZalvaVel.ViewObj;
using ZalvaVel.Epc.Events;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
	[Export]
	[PartCreationPolicy(CreationPolicy.Shared)]
	public partial class NavigationUserControl : UserControl
	{
		public NavigationUserControl()
		{
			InitializeComponent();        
		}

		[Import]
		public NavigatorViewModel VM
		{
			// Returns null when DataContext holds anything other than a NavigatorViewModel.
			get { return this.DataContext as NavigatorViewModel; }
			set { this.DataContext = value; }
		}
	}
}
