/*
 * Extends TabControl with three dependency properties for a title's width, text and brush, and
 * adds no behaviour of its own; as dependency properties, they can be set from XAML or styles or
 * be bound.
 */
using System.Windows;
using System.Windows.Media;

namespace ZalvaVel.Controls
{
    public class ZalvaVelTabControl : System.Windows.Controls.TabControl
    {
        /// <summary>
        /// When this is bound to a Width, the NaN default is what WPF layout treats as automatic
        /// size.
        /// </summary>
        public static readonly DependencyProperty TitleWidthProperty = DependencyProperty.Register("TitleWidth", typeof(double), typeof(ZalvaVelTabControl), new PropertyMetadata(double.NaN));
        public double TitleWidth
        {
            get { return (double)GetValue(TitleWidthProperty); }
            set { SetValue(TitleWidthProperty, value); }
        }

        /// <summary>
        /// Defaults to an empty string rather than null.
        /// </summary>
        public static readonly DependencyProperty TitleTextProperty = DependencyProperty.Register("TitleText", typeof(string), typeof(ZalvaVelTabControl), new PropertyMetadata(string.Empty));
        public string TitleText
        {
            get { return (string)GetValue(TitleTextProperty); }
            set { SetValue(TitleTextProperty, value); }
        }

        public static readonly DependencyProperty TitleBrushProperty = DependencyProperty.Register("TitleBrush", typeof(Brush), typeof(ZalvaVelTabControl), new PropertyMetadata(null));
        public Brush TitleBrush
        {
            get { return (Brush)GetValue(TitleBrushProperty); }
            set { SetValue(TitleBrushProperty, value); }
        }
    }
}
