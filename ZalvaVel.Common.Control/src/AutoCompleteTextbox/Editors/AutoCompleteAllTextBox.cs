using System.Windows.Input;

namespace ZalvaVel.Common.Control.AutoCompleteTextbox.Editors
{
    /// <summary>
    /// 全部联想输入框: lists all suggestions as soon as its editor gets the focus.
    /// </summary>
    public class AutoCompleteAllTextBox : AutoCompleteTextBox
    {
        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == Editor)
                Suggest(1);
        }
    }
}
