/*
 * WPF user control exposing a brush and four integer settings as dependency properties, so they
 * can be set in XAML, styled or bound; each CLR property below only wraps GetValue and SetValue.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace ZalvaVel.Epc.Infrastructure.Views
{
    /// <summary>
    /// UCLoading.xaml 的交互逻辑
    /// </summary>
    public partial class UCLoading : UserControl
    {
        /// <summary>
        /// Registered without metadata, so BgColor reads null until set.
        /// </summary>
        public static readonly DependencyProperty BgColorProperty = DependencyProperty.Register("BgColor", typeof(Brush), typeof(UCLoading));
        /// <summary>
        /// Defaults to 30 when unset; the default must be a boxed int to match the registered type,
        /// or registration throws.
        /// </summary>
        public static readonly DependencyProperty UcWidthProperty = DependencyProperty.Register("UcWidth", typeof(int), typeof(UCLoading), new PropertyMetadata(30));
        public static readonly DependencyProperty UcHeightProperty = DependencyProperty.Register("UcHeight", typeof(int), typeof(UCLoading), new PropertyMetadata(30));

        /// <summary>
        /// Radius defaults differ per axis: 2 for X, 5 for Y.
        /// </summary>
        public static readonly DependencyProperty UcRadiusXProperty = DependencyProperty.Register("UcRadiusX", typeof(int), typeof(UCLoading), new PropertyMetadata(2));
        public static readonly DependencyProperty UcRadiusYProperty = DependencyProperty.Register("UcRadiusY", typeof(int), typeof(UCLoading), new PropertyMetadata(5));

        public UCLoading()
        {
            // Loads the companion XAML markup before the control is used.
            InitializeComponent();
        }

        public Brush BgColor
        {
            get { return (Brush)GetValue(BgColorProperty); }
            set { SetValue(BgColorProperty, value); }
        }

        public int UcWidth
        {
            // The stored value falls back to the int default and is never null, so the unboxing
            // cast succeeds.
            get { return (int)GetValue(UcWidthProperty); }
            set { SetValue(UcWidthProperty, value); }
        }

        public int UcHeight
        {
            get { return (int)GetValue(UcHeightProperty); }
            set { SetValue(UcHeightProperty, value); }
        }

        public int UcRadiusX
        {
            get { return (int)GetValue(UcRadiusXProperty); }
            set { SetValue(UcRadiusXProperty, value); }
        }

        public int UcRadiusY
        {
            get { return (int)GetValue(UcRadiusYProperty); }
            set { SetValue(UcRadiusYProperty, value); }
        }
    }
}
