/*
 * A MEF-exported view, shared as one instance, whose imported NavigatorViewModel lives only as its
 * DataContext for the XAML bindings.
 */
namespace ZalvaVel.PublishPrice.Views
{
	using ZalvaVel.PublishPrice.ViewModel;
	using System.ComponentModel.Composition;
	using System.Windows.Controls;

	/// <summary>
	/// Interaction logic for DropDownUserControl.xaml
	/// </summary>
	[Export]
	[PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.Shared)]
	public partial class DropDownUserControl : UserControl
	{
		public DropDownUserControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// VM reads back null whenever DataContext holds anything other than a NavigatorViewModel.
		/// </summary>
		[Import]
		public NavigatorViewModel VM { get { return DataContext as NavigatorViewModel; } set { DataContext = value; } }
	}
}
