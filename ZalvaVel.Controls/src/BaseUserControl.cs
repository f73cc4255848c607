/*
 * Makes Up, Down and Return move keyboard focus along the tab order inside a user control, with
 * rules that depend on the kind of control that has focus. OnPreviewKeyDown runs as a key goes
 * down and decides whether the focused control gets the key, and it opens a closed drop-down on
 * Return. OnKeyUp then checks the focused control again and moves focus through MoveFocus or
 * MoveFocusNext. The two methods share the IsActiveKeyBySelf flag, and FirstUIElement and
 * LastUIElement bound the movement at either end.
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
    public class BaseUserControl : System.Windows.Controls.UserControl
    {
        #region Property

        /// <summary>
        /// Compared by reference with the focused element, or for some template parts with their
        /// owning control, so a bound holds only on that exact object; null sets no bound.
        /// </summary>
        public DependencyObject LastUIElement { get; set; }
        public DependencyObject FirstUIElement { get; set; }

        #endregion

        #region Member

        /// <summary>
        /// Set by each key down that OnPreviewKeyDown sees while something has focus, and cleared
        /// by OnKeyUp before it acts on Up, Down or Return, so a key up with no key down seen here
        /// since then moves nothing.
        /// </summary>
        private bool IsActiveKeyBySelf = false;

        #endregion

        #region Method

        /// <summary>
        /// Starts at the parent of child, so child itself is never returned, and climbs at most
        /// upLevel steps; if the tree ends or the steps run out, it returns default(T), which is
        /// null for these class types. With upLevel 10, an ancestor eleven levels up is not found.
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
        /// The preview and bubbling key-down events share one Handled flag, so a key marked handled
        /// here never reaches the focused control's own key handling, while its key up still
        /// reaches OnKeyUp.
        /// </summary>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Up || e.Key == Key.Down || e.Key == Key.Return)
            {
                var ui = Keyboard.FocusedElement as UIElement;
                if (ui == null)
                    return;

                if (ui is ButtonBase)
                {
                    // A CalendarDayButton keeps all three keys for the calendar; any other button
                    // loses Up and Down but still receives Return.
                    if (ui is CalendarDayButton)
                        e.Handled = false;
                    else
                        e.Handled = e.Key != Key.Return;
                }
                else if (ui is ComboBox)
                {
                    ComboBox cbx = (ComboBox)ui;
                    // While the list is closed, the key is swallowed so arrows cannot change the
                    // selection, and Return opens the list if it has items; while it is open, the
                    // list gets the key.
                    if (!cbx.IsDropDownOpen)
                    {
                        e.Handled = true;
                        if (e.Key == Key.Return && cbx.HasItems)
                            cbx.IsDropDownOpen = true;
                    }
                }
                else if (ui is CheckComboBox)
                {
                    var cbx = (CheckComboBox)ui;
                    if (!cbx.IsDropDownOpen)
                    {
                        e.Handled = true;
                        if (e.Key == Key.Return && cbx.HasItems)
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
                    // For the text part of an editable ComboBox or an AutoCompleteTextBox, arrows
                    // are swallowed only while the owner's drop-down is closed; any other TextBox
                    // keeps all three keys.
                    if (txt.Name == "PART_EditableTextBox" && !GetVisualParent<ComboBox>(txt, 10).IsDropDownOpen && e.Key != Key.Return)
                    {
                        e.Handled = true;
                    }
                    else if (txt.Name == "PART_Editor" && !GetVisualParent<AutoCompleteTextBox>(txt, 10).IsDropDownOpen && e.Key != Key.Return)
                    {
                        e.Handled = true;
                    }
                }
            }

            IsActiveKeyBySelf = true;

            if (!e.Handled)
                base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// 移光标
        /// </summary>
        public void MoveFocus(UIElement ui, Key key)
        {
            // Any key other than Up counts as forward; Previous and Next follow the tab order, as
            // Shift+Tab and Tab do.
            if (key == Key.Up)
            {
                if (ui != FirstUIElement)
                {
                    ui.MoveFocus(new TraversalRequest(FocusNavigationDirection.Previous));
                }
            }
            else
            {
                if (ui != LastUIElement)
                {
                    ui.MoveFocus(new TraversalRequest(FocusNavigationDirection.Next));
                }
            }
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
        /// Focus moves on key up, after the control has had the key down, so the drop-down state
        /// read here already shows what that key down opened or closed.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            if (IsActiveKeyBySelf)
            {
                if (e.Key == Key.Up || e.Key == Key.Down)
                {
                    IsActiveKeyBySelf = false;

                    bool CanMove = false;
                    var ui = Keyboard.FocusedElement as UIElement;
                    if (ui == null) { return; }
                    // Any type not tested below leaves CanMove false, and focus stays.
                    if (ui is ButtonBase)
                    {
                        if (ui is CalendarDayButton)
                            CanMove = false;
                        else
                            CanMove = true;
                    }
                    else if (ui is ComboBox)
                        CanMove = !((ComboBox)ui).IsDropDownOpen;
                    else if (ui is CheckComboBox)
                        CanMove = !((CheckComboBox)ui).IsDropDownOpen;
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
                            // StopAt gets the AutoCompleteTextBox because focus sits on its inner
                            // part; this also stops Up there, which MoveFocus alone would not do.
                            CanMove = !editor.IsDropDownOpen && !StopAt(editor);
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

            if (IsActiveKeyBySelf && e.Key == Key.Return)
            {
                IsActiveKeyBySelf = false;
                bool CanMove = false;
                var ui = Keyboard.FocusedElement as UIElement;
                if (ui != null)
                {
                    if (ui is ButtonBase)
                    {
                        // A Button, and any other ButtonBase not named here, keeps focus on
                        // Return.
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
                        // Example: a first Return on a closed ComboBox with items opens the list
                        // on key down, so focus stays here. A second Return goes to the open list,
                        // and if the list closes with focus back on the ComboBox, focus moves on
                        // unless it is LastUIElement.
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
                    else if (ui is TextBoxCustom)
                    {
                        // With IsSupportEnterCommand true, Return belongs to the box. This branch
                        // comes before the TextBox one, so it decides for any element that matches
                        // both.
                        TextBoxCustom custom = (TextBoxCustom)ui;
                        CanMove = !custom.IsSupportEnterCommand && !StopAt(custom);
                    }
                    else if (ui is TextBox)
                    {
                        TextBox txt = (TextBox)ui;
                        if (txt.Name == "PART_EditableTextBox")
                        {
                            var pickTextbox = GetVisualParent<ComboBox>(txt, 10);
                            CanMove = !pickTextbox.IsDropDownOpen && !StopAt(pickTextbox);
                        }
                        else if (txt.Name == "PART_Editor")
                        {
                            var editor = GetVisualParent<AutoCompleteTextBox>(txt, 10);
                            CanMove = !editor.IsDropDownOpen && !StopAt(editor);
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
        /// True only when LastUIElement is set and is this very object.
        /// </summary>
        private bool StopAt(UIElement element)
        {
            return LastUIElement != null && LastUIElement == element;
        }

        #endregion
    }
}
