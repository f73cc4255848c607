/*
 * Lets a window use Up, Down and Return to move keyboard focus along the tab order, switched by
 * IsUseCursor. On key down, OnPreviewKeyDown swallows the keys the focused control should not act
 * on and opens a closed drop-down on Return. On key up, OnKeyUp reads the focused control and its
 * drop-down state and moves focus through MoveFocus or MoveFocusNext. The IsActiveKeyBySelf flag
 * ties each key up to a key down seen here. StopAtUIElement names an element that Return will not
 * move on from; for Up and Down, it is honoured only for an auto-complete editor part and a
 * PasswordBox.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using ZalvaVel.Common.Control.AutoCompleteTextbox.Editors;
using Xceed.Wpf.Toolkit;

namespace ZalvaVel.Controls
{
    public class BaseWindow : System.Windows.Window
    {
        /// <summary>
        /// Defaults to true, so the key handling is on unless it is turned off. Both handlers read
        /// it on each key, so a change takes effect on the next key.
        /// </summary>
        public static readonly DependencyProperty IsUseCursorProperty = DependencyProperty.Register("IsUseCursor", typeof(bool), typeof(BaseWindow), new PropertyMetadata(true));

        /// <summary>
        /// 是否使用上下方向键和回车键代替Tab键
        /// </summary>
        public bool IsUseCursor
        {
            get { return (bool)GetValue(IsUseCursorProperty); }
            set { SetValue(IsUseCursorProperty, value); }
        }

        #region Property

        /// <summary>
        /// 焦点停止的位置
        /// </summary>
        public DependencyObject StopAtUIElement { get; set; }
        #endregion

        #region Member

        /// <summary>
        /// Set for each key down that passes the IsUseCursor and focus checks, and cleared by
        /// OnKeyUp before it acts, so that a key up with no matching key down since then does
        /// nothing.
        /// </summary>
        private bool IsActiveKeyBySelf = false;

        #endregion

        #region Method

        /// <summary>
        /// Returns the nearest ancestor of type T among at most upLevel parents of child, not
        /// counting child itself, or null when none is found within that range.
        /// </summary>
        public static T GetVisualParent<T>(DependencyObject child, Int32 upLevel) where T : Visual
        {
            T parent = default(T);
            DependencyObject v = child;
            for (int i = 0; i < upLevel; i++)
            {
                v = VisualTreeHelper.GetParent(v);
                if (v == null)
                    break;

                child = v as T;
                if (child != null)
                    return (T)child;
            }

            return parent;
        }

        /// <summary>
        /// With IsUseCursor false, the method returns before anything else, so every key goes to
        /// the focused control unchanged. Marking a key handled here also keeps it from the
        /// control's own key-down handling.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (!IsUseCursor)
            {
                return;//直接终止此方法，不执行后面的
            }

            if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Return)
            {
                var ui = Keyboard.FocusedElement as UIElement;
                if (ui == null)
                    return;

                if (ui is ButtonBase)
                {
                    // A calendar day button keeps all three keys; any other button is denied Up
                    // and Down but receives Return.
                    if (ui is CalendarDayButton)
                        e.Handled = false;
                    else
                        e.Handled = e.Key != Key.Return;
                }
                else if (ui is ComboBox)
                {
                    ComboBox cbx = (ComboBox)ui;
                    // Closed list: arrows are swallowed, and Return opens the list only when it
                    // has at least one item. Open list: the key is left to it.
                    if (!cbx.IsDropDownOpen)
                    {
                        e.Handled = true;
                        if (e.Key == Key.Return && cbx.Items.Count > 0)
                            cbx.IsDropDownOpen = true;
                    }
                }
                else if (ui is CheckComboBox)
                {
                    var cbx = (CheckComboBox)ui;
                    if (!cbx.IsDropDownOpen)
                    {
                        e.Handled = true;
                        if (e.Key == Key.Return && cbx.Items.Count > 0)
                            cbx.IsDropDownOpen = true;
                    }
                }
                else if (ui is DatePicker)
                {
                    DatePicker dp = (DatePicker)ui;
                    if (!dp.IsDropDownOpen)
                    {
                        e.Handled = true;
                        if (e.Key == Key.Return)
                            dp.IsDropDownOpen = true;
                    }
                }
                else if (ui is DatePickerTextBox)
                {
                    DatePicker dp = GetVisualParent<DatePicker>(ui, 10);
                    if (!dp.IsDropDownOpen)
                    {
                        e.Handled = true;
                        if (e.Key == Key.Return)
                            dp.IsDropDownOpen = true;
                    }
                }
                else if (ui is TextBox)
                {
                    TextBox txt = (TextBox)ui;
                    // Arrows are swallowed in a ComboBox's or AutoCompleteTextBox's text part only
                    // while the owner's drop-down is closed; other text boxes keep their keys.
                    if (txt != null && txt.Name == "PART_EditableTextBox" && !GetVisualParent<ComboBox>(txt, 10).IsDropDownOpen && e.Key != Key.Return)
                    {
                        e.Handled = true;
                    }
                    else if (txt != null && txt.Name == "PART_Editor")
                    {
                        // If no AutoCompleteTextBox lies within ten levels, the key is not
                        // swallowed.
                        var Editor = GetVisualParent<AutoCompleteTextBox>(txt, 10);
                        if (Editor != null && !Editor.IsDropDownOpen && e.Key != Key.Return)
                        {
                            e.Handled = true;
                        }
                    }
                }
            }

            IsActiveKeyBySelf = true;

            if (!e.Handled)
                base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// No boundary check: Up goes to the previous element and any other key to the next one,
        /// even from StopAtUIElement.
        /// </summary>
        public void MoveFocus(UIElement ui, Key key)
        {
            ui.MoveFocus(new TraversalRequest(key == Key.Up ? FocusNavigationDirection.Previous : FocusNavigationDirection.Next));
        }

        /// <summary>
        /// 移动控件光标
        /// <remarks>为了兼容复选框控件，所以上下方向键可能会有BUG.只能用MoveFocus(UIElement ui, Key key)方法</remarks>
        /// </summary>
        /// <param name="ui"></param>
        public void MoveFocusNext(UIElement ui)
        {
            ui.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
        }

        /// <summary>
        /// Does nothing when IsUseCursor is false; otherwise it acts on key up so that the
        /// drop-down state already reflects the key down.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (!IsUseCursor)
            {
                return;
            }

            if (IsActiveKeyBySelf)
            {
                if (e.Key == Key.Up || e.Key == Key.Down)
                {
                    // Cleared before any check, so each key up moves focus at most once.
                    IsActiveKeyBySelf = false;

                    bool CanMove = false;
                    var ui = Keyboard.FocusedElement as UIElement;
                    if (ui == null) { return; }
                    if (ui is ButtonBase)
                    {
                        if (ui is CalendarDayButton)
                            CanMove = false;
                        else
                            CanMove = true;
                    }
                    else if (ui is ComboBox)
                        CanMove = !((ComboBox)ui).IsDropDownOpen;
                    else if (ui is DatePicker)
                        CanMove = !((DatePicker)ui).IsDropDownOpen;
                    else if (ui is DatePickerTextBox)
                        CanMove = !GetVisualParent<DatePicker>(ui, 10).IsDropDownOpen;
                    else if (ui is TextBox)
                    {
                        TextBox txt = (TextBox)ui;
                        if (txt.Name == "PART_EditableTextBox")
                            CanMove = !GetVisualParent<ComboBox>(txt, 10).IsDropDownOpen;
                        else if (txt.Name == "txtSearchValue")
                            CanMove = false;
                        else if (txt.Name == "PART_Editor")
                        {
                            var editor = GetVisualParent<AutoCompleteTextBox>(txt, 10);
                            // Focus stays when no AutoCompleteTextBox is found; StopAt gets the
                            // owner because focus sits on its inner part.
                            CanMove = editor != null && !editor.IsDropDownOpen && !StopAt(editor);
                        }
                        else
                            CanMove = true;
                    }
                    else if (ui is PasswordBox)
                        CanMove = !StopAt(ui);

                    if (!CanMove) { return; }

                    MoveFocus(ui, e.Key);

                    return;//移动后不再执行下一步操作
                }
            }

            // Only Return arrives here, since every Up and Down path above returns.
            if (IsActiveKeyBySelf && e.Key == Key.Return)
            {
                IsActiveKeyBySelf = false;
                bool CanMove = false;
                var ui = Keyboard.FocusedElement as UIElement;
                if (ui != null)
                {
                    if (ui is ButtonBase)
                    {
                        // Check boxes, radio buttons and calendar day buttons move on unless they
                        // are StopAtUIElement; a Button, and any other ButtonBase, keeps focus.
                        if (ui is CheckBox || ui is RadioButton || ui is CalendarDayButton)
                        {
                            CanMove = !StopAt(ui);
                        }
                        else if (ui is Button)
                        {
                            CanMove = false;
                        }
                    }
                    else if (ui is ComboBox)
                    {
                        // Example: with an empty ComboBox, key down swallows Return without
                        // opening the list, so it is still closed here and focus moves on at once,
                        // unless the ComboBox is StopAtUIElement; with items, the list opens on
                        // key down and focus stays.
                        ComboBox cbx = (ComboBox)ui;
                        CanMove = !cbx.IsDropDownOpen && !StopAt(cbx);
                    }
                    else if (ui is CheckComboBox)
                    {
                        CheckComboBox cbx = (CheckComboBox)ui;
                        CanMove = !cbx.IsDropDownOpen && !StopAt(cbx);
                    }
                    else if (ui is DatePicker)
                    {
                        DatePicker dp = (DatePicker)ui;
                        CanMove = !dp.IsDropDownOpen && !StopAt(dp);
                    }
                    else if (ui is DatePickerTextBox)
                    {
                        DatePicker dp = GetVisualParent<DatePicker>(ui, 10);
                        CanMove = !dp.IsDropDownOpen && !StopAt(dp);
                    }
                    else if (ui is TextBox)
                    {
                        TextBox txt = (TextBox)ui;
                        if (txt.Name == "PART_EditableTextBox")
                        {
                            // The open state and StopAt come from the owning ComboBox, since focus
                            // is on its text part.
                            var editor = GetVisualParent<ComboBox>(txt, 10);
                            CanMove = !editor.IsDropDownOpen && !StopAt(editor);
                        }
                        else if (txt.Name == "PART_Editor")
                        {
                            var editor = GetVisualParent<AutoCompleteTextBox>(txt, 10);
                            CanMove = editor != null && !editor.IsDropDownOpen && !StopAt(editor);
                        }
                        else
                        {
                            CanMove = !StopAt(ui);
                        }
                    }
                    else if (ui is PasswordBox)
                    {
                        CanMove = !StopAt(ui);
                    }

                    if (CanMove)
                    {
                        MoveFocusNext(ui);
                    }
                }
            }
        }

        /// <summary>
        /// True only when StopAtUIElement is set and is this very object.
        /// </summary>
        private bool StopAt(UIElement element)
        {
            return StopAtUIElement != null && StopAtUIElement == element;
        }

        #endregion
    }
}
