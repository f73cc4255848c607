// Stand-in for the Extended WPF Toolkit's CheckComboBox (not served here): a drop-down list of check
// boxes, one per item; the checked items are SelectedItems and their text, joined by ",", is Text.
// Its look is in Themes/Generic.xaml.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]

namespace Xceed.Wpf.Toolkit
{
    public class CheckComboBox : ItemsControl
    {
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(CheckComboBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(CheckComboBox),
            new FrameworkPropertyMetadata(string.Empty));

        private readonly ObservableCollection<object> selectedItems = new ObservableCollection<object>();

        static CheckComboBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(CheckComboBox), new FrameworkPropertyMetadata(typeof(CheckComboBox)));
        }

        public CheckComboBox()
        {
            selectedItems.CollectionChanged += (s, e) => Text = string.Join(",", selectedItems.Select(i => i?.ToString()));
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public IList SelectedItems => selectedItems;

        protected override DependencyObject GetContainerForItemOverride() => new CheckBox();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is CheckBox;

        /// <summary>
        /// A box takes its check state only when it is prepared. Adding to or removing from
        /// SelectedItems afterwards leaves a shown box as it is, unlike the toolkit's control,
        /// which keeps the two in step.
        /// </summary>
        protected override void PrepareContainerForItemOverride(DependencyObject element, object item)
        {
            base.PrepareContainerForItemOverride(element, item);
            var box = (CheckBox)element;
            box.IsChecked = selectedItems.Contains(item);
            box.Checked += (s, e) => { if (!selectedItems.Contains(item)) selectedItems.Add(item); };
            box.Unchecked += (s, e) => selectedItems.Remove(item);
        }
    }
}
