/*
 * An auto-complete editor built from template parts found by name: a text box, a selector and an
 * optional toggle button. The editor's text and Text mirror each other, and isUpdatingText stops
 * each side from echoing the other's change. Typing clears SelectedItem and calls Suggest, which
 * queries the ISuggestionProvider on a worker task and applies only the newest answer on the UI
 * thread. A click, or Up/Down and then Enter, goes through Pick, which sets SelectedItem and Text
 * and closes the list. Focus leaving the control also closes the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace ZalvaVel.Common.Control.AutoCompleteTextbox.Editors
{
    /// <summary>
    /// 自动联想输入框: typing asks the Provider off the UI thread and its items fill the
    /// drop-down; picking one (a click, or Up/Down and Enter) sets SelectedItem and Text.
    /// </summary>
    [TemplatePart(Name = PartEditor, Type = typeof(TextBox))]
    [TemplatePart(Name = PartSelector, Type = typeof(Selector))]
    [TemplatePart(Name = PartToggle, Type = typeof(ButtonBase))]
    public class AutoCompleteTextBox : System.Windows.Controls.Control
    {
        public const string PartEditor = "PART_Editor";
        public const string PartSelector = "PART_Selector";
        public const string PartToggle = "PART_Toggle";

        public static readonly DependencyProperty TextProperty = DependencyProperty.Register("Text", typeof(string), typeof(AutoCompleteTextBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((AutoCompleteTextBox)d).ShowText((string)e.NewValue)));
        /// <summary>
        /// A non-null item also writes its ToString into Text. Clearing it to null leaves Text
        /// alone, so typing, which clears SelectedItem, keeps the typed text.
        /// </summary>
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(object), typeof(AutoCompleteTextBox),
            new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => { if (e.NewValue != null) ((AutoCompleteTextBox)d).Text = e.NewValue.ToString(); }));
        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register("IsDropDownOpen", typeof(bool), typeof(AutoCompleteTextBox),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty ToggleVisibilityProperty = DependencyProperty.Register("ToggleVisibility", typeof(Visibility), typeof(AutoCompleteTextBox), new PropertyMetadata(Visibility.Collapsed));
        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register("ItemTemplate", typeof(DataTemplate), typeof(AutoCompleteTextBox), new PropertyMetadata(null));

        /// <summary>
        /// True while one side of the Editor.Text/Text pair is being written, so the other side's
        /// handler returns at once instead of writing back.
        /// </summary>
        private bool isUpdatingText;
        /// <summary>
        /// Sequence number of the latest Suggest call. An answer carrying an older id is dropped,
        /// so a slow reply for earlier text never replaces a newer one.
        /// </summary>
        private int request;

        static AutoCompleteTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoCompleteTextBox), new FrameworkPropertyMetadata(typeof(AutoCompleteTextBox)));
        }

        /// <summary>
        /// 联想数据源
        /// </summary>
        public ISuggestionProvider Provider { get; set; }

        /// <summary>
        /// 输入框 (PART_Editor)
        /// </summary>
        public TextBox Editor { get; private set; }

        /// <summary>
        /// 下拉列表 (PART_Selector)
        /// </summary>
        public Selector ItemsSelector { get; private set; }

        /// <summary>
        /// Whether losing focus with nothing picked takes the first suggestion; the subclasses that
        /// do so read it.
        /// </summary>
        public bool IsSetDefaultValueWhenEmpty { get; set; } = true;

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public bool IsDropDownOpen
        {
            get { return (bool)GetValue(IsDropDownOpenProperty); }
            set { SetValue(IsDropDownOpenProperty, value); }
        }

        /// <summary>
        /// 显示全部按钮 (PART_Toggle)
        /// </summary>
        public Visibility ToggleVisibility
        {
            get { return (Visibility)GetValue(ToggleVisibilityProperty); }
            set { SetValue(ToggleVisibilityProperty, value); }
        }

        public DataTemplate ItemTemplate
        {
            get { return (DataTemplate)GetValue(ItemTemplateProperty); }
            set { SetValue(ItemTemplateProperty, value); }
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Parts are looked up with as, so a template without one leaves the property null, and
            // the handlers check for null instead of failing.
            Editor = GetTemplateChild(PartEditor) as TextBox;
            ItemsSelector = GetTemplateChild(PartSelector) as Selector;
            if (Editor != null)
            {
                ShowText(Text);
                Editor.TextChanged += OnEditorTextChanged;
            }
            // Handling the preview mouse-up lets a click pick even the item that is already
            // selected, where no selection change would fire.
            if (ItemsSelector != null)
                ItemsSelector.PreviewMouseLeftButtonUp += OnSelectorMouseUp;
            var toggle = GetTemplateChild(PartToggle) as ButtonBase;
            if (toggle != null)
                toggle.Click += (s, e) =>
                {
                    if (IsDropDownOpen)
                    {
                        IsDropDownOpen = false;
                        return;
                    }
                    // The editor gets focus first because Suggest opens the list only while focus
                    // is inside the control. Type 1 asks for all suggestions.
                    Editor?.Focus();
                    Suggest(1);
                };
        }

        /// <summary>
        /// Text typed by the user asks for suggestions; text set by code (the editor not focused)
        /// only follows into Text.
        /// </summary>
        private void OnEditorTextChanged(object sender, TextChangedEventArgs e)
        {
            if (isUpdatingText)
                return;
            isUpdatingText = true;
            Text = Editor.Text;
            isUpdatingText = false;
            // A change made while the editor has no keyboard focus counts as set by code: Text
            // follows, but the selection stays and no query runs.
            if (!Editor.IsKeyboardFocused)
                return;
            SelectedItem = null;
            Suggest(0);
        }

        private void ShowText(string text)
        {
            if (isUpdatingText || Editor == null)
                return;
            isUpdatingText = true;
            Editor.Text = text ?? string.Empty;
            Editor.CaretIndex = Editor.Text.Length;
            isUpdatingText = false;
        }

        /// <summary>
        /// Asks the provider off the UI thread (type 1: all of them); only the answer to the latest
        /// request fills the drop-down, which opens while the box has the focus.
        /// </summary>
        protected void Suggest(int type)
        {
            // Provider and Text are read here on the UI thread, so the worker task never touches
            // dependency properties.
            var provider = Provider;
            if (provider == null)
                return;
            var filter = Text ?? string.Empty;
            // Example: typing "a" and then "ab" gives ids 1 and 2. If the answer for id 1 arrives
            // last, it is ignored.
            var id = ++request;
            Task.Factory.StartNew(() => (provider.GetSuggestions(filter, type) ?? new object[0]).Cast<object>().ToList())
                .ContinueWith(t =>
                {
                    // The continuation runs on the synchronization context captured at the call,
                    // so Suggest must be called on the UI thread. There, reading request and
                    // updating the selector need no locking.
                    if (id != request || ItemsSelector == null)
                        return;
                    // A provider that throws yields an empty list, which clears the drop-down and
                    // keeps it closed. Reading t.Result would rethrow the fault.
                    var items = t.IsFaulted ? new List<object>() : t.Result;
                    ItemsSelector.ItemsSource = items;
                    ItemsSelector.SelectedIndex = -1;
                    IsDropDownOpen = items.Count > 0 && IsKeyboardFocusWithin;
                }, TaskScheduler.FromCurrentSynchronizationContext());
        }

        private void Pick(object item)
        {
            // SelectedItem's change handler already copies the text. The explicit assignment also
            // covers picking the item that is already selected, where no change fires.
            SelectedItem = item;
            Text = item.ToString();
            IsDropDownOpen = false;
            Editor?.Focus();
        }

        private void OnSelectorMouseUp(object sender, MouseButtonEventArgs e)
        {
            var source = e.OriginalSource as DependencyObject;
            // Walks up from the clicked element to its item container. Clicks on empty space or a
            // scrollbar find no container and pick nothing.
            var container = source == null ? null : ItemsControl.ContainerFromElement(ItemsSelector, source);
            if (container != null)
                Pick(ItemsSelector.ItemContainerGenerator.ItemFromContainer(container));
        }

        /// <summary>
        /// While the drop-down is open, Up/Down move through it, Enter picks and Escape closes it.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            base.OnPreviewKeyDown(e);
            if (e.Handled || !IsDropDownOpen || ItemsSelector == null)
                return;
            switch (e.Key)
            {
                case Key.Down:
                case Key.Up:
                    // The index is kept in -1..Count-1. With 3 items, Down from -1 gives 0 and
                    // stops at 2; Up from 0 gives -1, which leaves no row chosen.
                    ItemsSelector.SelectedIndex = Math.Max(-1, Math.Min(ItemsSelector.Items.Count - 1, ItemsSelector.SelectedIndex + (e.Key == Key.Down ? 1 : -1)));
                    if (ItemsSelector.SelectedItem != null)
                        (ItemsSelector as ListBox)?.ScrollIntoView(ItemsSelector.SelectedItem);
                    e.Handled = true;
                    break;
                case Key.Enter:
                    // With a row chosen, Enter picks it and consumes the key. With none, it only
                    // closes the list and lets the key go on.
                    if (ItemsSelector.SelectedItem != null)
                    {
                        Pick(ItemsSelector.SelectedItem);
                        e.Handled = true;
                    }
                    else
                        IsDropDownOpen = false;
                    break;
                case Key.Escape:
                    IsDropDownOpen = false;
                    e.Handled = true;
                    break;
            }
        }

        /// <summary>
        /// Focus given to the box goes on to its editor.
        /// </summary>
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            // Only focus that lands on the control itself is passed on. Focus that lands on the
            // editor reports the editor as NewFocus and is left alone.
            if (e.NewFocus == this)
                Editor?.Focus();
        }

        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            // Closes the list once focus is outside the control and all its parts, for example
            // after tabbing away.
            if (!(bool)e.NewValue)
                IsDropDownOpen = false;
        }
    }
}
