/*
 * A shared MEF-exported view; setting the imported NavigatorViewModel just assigns DataContext, so
 * the XAML bindings resolve against it.
 */
namespace ZalvaVel.PublishPrice.Views
{
	using ZalvaVel.PublishPrice.ViewModel;
	using System.ComponentModel.Composition;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for NavigationUserControl.xaml
	/// </summary>
	[Export]
	[PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
	public partial class NavigationUserControl : UserControl
	{
		public NavigationUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Because the getter uses "as", VM returns null if some other object replaces DataContext.
		/// </summary>
		[Import]
		public NavigatorViewModel VM { get { return DataContext as NavigatorViewModel; } set { DataContext = value; } }

	}
}
