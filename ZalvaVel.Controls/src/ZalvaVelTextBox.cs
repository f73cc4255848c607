/*
 * A TextBox that selects all its text when focus arrives and flips between full and empty
 * selection on double click. With IsValueType set, it also limits input to a decimal number. A
 * click into an unfocused box only gives focus, through a PreviewMouseDown handler that is
 * attached only while the box lacks focus. OnKeyDown drops keys that cannot form a number, and
 * OnTextChanged undoes an addition that leaves the text unparsable as a double.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace ZalvaVel.Controls
{
    public class ZalvaVelTextBox : TextBox
    {
        public static readonly DependencyProperty WatermarkProperty = DependencyProperty.Register("Watermark", typeof(string), typeof(ZalvaVelTextBox), new PropertyMetadata(""));
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register("CornerRadius", typeof(CornerRadius), typeof(ZalvaVelTextBox), new PropertyMetadata(new CornerRadius(0)));
        public static readonly DependencyProperty IsValueTypeProperty = DependencyProperty.Register("IsValueType", typeof(bool), typeof(ZalvaVelTextBox), new PropertyMetadata(false));

        /// <summary>
        /// Holds the text after the previous change; restoring takes the removed characters from
        /// it, so it must be updated on every change, including the restoring one.
        /// </summary>
        private string lastText = "";

        public string Watermark
        {
            get { return (string)GetValue(WatermarkProperty); }
            set { SetValue(WatermarkProperty, value); }
        }

        public CornerRadius CornerRadius
        {
            get { return (CornerRadius)GetValue(CornerRadiusProperty); }
            set { SetValue(CornerRadiusProperty, value); }
        }

        public bool IsValueType
        {
            get { return (bool)GetValue(IsValueTypeProperty); }
            set { SetValue(IsValueTypeProperty, value); }
        }

        /// <summary>
        /// While the box lacks focus, a mouse press is swallowed and turned into Focus(), so
        /// OnGotFocus's SelectAll is not undone by placing the caret. Example: one click into
        /// "12.5" selects all four characters, and the next click places the caret.
        /// </summary>
        public ZalvaVelTextBox()
        {
            PreviewMouseDown += textBox_PreviewMouseDown;
        }

        /// <summary>
        /// Empty or null text counts as all selected.
        /// </summary>
        private bool HasSelectedAll()
        {
            return string.IsNullOrEmpty(Text) || SelectionLength == Text.Length;
        }

        protected override void OnGotFocus(RoutedEventArgs e)
        {
            base.OnGotFocus(e);
            SelectAll();
            PreviewMouseDown -= textBox_PreviewMouseDown;
        }

        /// <summary>
        /// Each double click flips between no selection, with the caret at the start, and all text
        /// selected.
        /// </summary>
        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            if (e.ClickCount > 1)
            {
                if (HasSelectedAll())
                    Select(0, 0);
                else
                    SelectAll();

                ScrollToEnd();
            }

            base.OnMouseDoubleClick(e);
        }

        protected override void OnLostFocus(RoutedEventArgs e)
        {
            base.OnLostFocus(e);
            PreviewMouseDown += textBox_PreviewMouseDown;
        }

        private void textBox_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            Focus();

            e.Handled = true;
        }

        #region 过滤非数字的键盘输入

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Only digits, one decimal point and Tab (to move focus on) get through; every other
            // key that reaches here, including minus, is marked handled and dropped. Backspace,
            // Delete and the arrows are editing commands that the TextBox runs before this.
            if (IsValueType)
            {
                var textBox = this;

                //数字小键盘
                if ((e.Key >= Key.NumPad0 && e.Key <= Key.NumPad9) || e.Key == Key.Decimal)
                {
                    // A second decimal point is dropped if the text already holds a point
                    // anywhere.
                    if (textBox.Text.Contains(".") && e.Key == Key.Decimal)
                    {
                        e.Handled = true;
                        return;
                    }
                    else
                        e.Handled = false;
                }
                else if ((e.Key >= Key.D0 && e.Key <= Key.D9) || e.Key == Key.OemPeriod)
                {
                    //数字和符号键盘
                    if (e.KeyboardDevice.Modifiers != ModifierKeys.Shift)
                    {
                        // With exactly Shift held, the top-row keys give symbols, so they are
                        // dropped.
                        if (textBox.Text.Contains(".") && e.Key == Key.OemPeriod)
                        {
                            e.Handled = true;
                            return;
                        }
                        else
                            e.Handled = false;
                    }
                    else
                        e.Handled = true;
                }
                else
                    e.Handled = e.Key != Key.Tab;
            }

            base.OnKeyDown(e);
        }

        protected override void OnTextChanged(TextChangedEventArgs e)
        {
            if (IsValueType)
            {
                var textBox = this;
                TextChange[] change = new TextChange[e.Changes.Count];
                e.Changes.CopyTo(change, 0);

                // Only the first change is examined, and a change that only removes text is never
                // checked, so clearing the box is allowed.
                int offset = change[0].Offset;
                if (change[0].AddedLength > 0)
                {
                    double num = 0;
                    // Example: if lastText is "12.5" and "a" is pasted at offset 2, the text is
                    // "12a.5", which fails to parse. Removing one character at 2 and inserting
                    // lastText.Substring(2, 0) gives back "12.5", with the caret at 2.
                    if (!Double.TryParse(textBox.Text, out num))
                    {
                        // Setting Text here raises OnTextChanged again; that nested change puts
                        // back the earlier text, which is checked once more.
                        textBox.Text = textBox.Text.Remove(offset, change[0].AddedLength).Insert(offset, lastText.Substring(offset, change[0].RemovedLength));
                        textBox.Select(offset, 0);
                    }
                }
            }

            lastText = Text;
            base.OnTextChanged(e);
        }

        #endregion
    }
}
