using System.Windows;

namespace ZalvaVel.Common.Control.AutoCompleteTextbox.Editors
{
    /// <summary>
    /// VIN输入框: its drop-down shows each VIN with its car and query time (Themes/Generic.xaml).
    /// </summary>
    public class AutoCompleteVinTextBox : AutoCompleteTextBox
    {
        static AutoCompleteVinTextBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(AutoCompleteVinTextBox), new FrameworkPropertyMetadata(typeof(AutoCompleteVinTextBox)));
        }
    }
}
