/*
 * WPF user control that MEF builds with an injected view model, which it keeps in a field; it also
 * exposes a fixed title string.
 */
using ZalvaVel.CytaRex.EpcMain.ViewModel;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Controls;

namespace ZalvaVel.CytaRex.EpcMain.Views
{
	/// <summary>
	/// MainUserControl.xaml 的交互逻辑
	/// </summary>
	public partial class MainUserControl : UserControl
	{

		private CytaRexMainViewModel VM;


		public string ViewTitle
		{
			get
			{
				// The same constant is returned for every instance.
				return "ZalvaVel.CytaRex.EpcMain.Views.CytaRexMainUserControl";
			}
		}

		/// <summary>
		/// MEF calls this constructor and supplies the view model from its composition container.
		/// </summary>
		[ImportingConstructor]
		public MainUserControl(CytaRexMainViewModel vm)
		{
			this.InitializeComponent();
			this.VM = vm;
		}

		private void UserControl_Loaded(object sender, RoutedEventArgs e)
		{

		}
	}
}
