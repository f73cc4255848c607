using System.Windows;

namespace ZalvaVel.Controls
{
    /// <summary>
    /// Text box that can keep Enter for itself: with IsSupportEnterCommand set, Enter stays with it
    /// for its view to handle, instead of moving the focus on (BaseUserControl).
    /// </summary>
    public class TextBoxCustom : System.Windows.Controls.TextBox
    {
        public static readonly DependencyProperty IsSupportEnterCommandProperty = DependencyProperty.Register("IsSupportEnterCommand", typeof(bool), typeof(TextBoxCustom), new PropertyMetadata(false));

        public bool IsSupportEnterCommand
        {
            get { return (bool)GetValue(IsSupportEnterCommandProperty); }
            set { SetValue(IsSupportEnterCommandProperty, value); }
        }
    }
}
