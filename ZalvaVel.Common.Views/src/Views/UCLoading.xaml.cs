/*
 * A WPF user control that registers five dependency properties (a background brush plus integer
 * width, height and two corner radii) so callers can set, style or bind them. The constructor only
 * loads the paired XAML through InitializeComponent.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using SColor = System.Windows.Media.Color;

namespace ZalvaVel.Common.Views.Views {
    /// <summary>
    /// Interaction logic for UCLoading.xaml
    /// </summary>
    public partial class UCLoading : UserControl
    {
        #region Dependency Property
        /// <summary>
        /// No default metadata is given, so BgColor reads null until a value is set.
        /// </summary>
        public static readonly DependencyProperty BgColorProperty = DependencyProperty.Register("BgColor", typeof(Brush), typeof(UCLoading));

        /// <summary>
        /// Width and height default to 30. Because they are registered as int, assigning a value of
        /// another type through SetValue throws.
        /// </summary>
        public static readonly DependencyProperty UcWidthProperty  = DependencyProperty.Register("UcWidth", typeof(int), typeof(UCLoading), new PropertyMetadata(30));
        public static readonly DependencyProperty UcHeightProperty = DependencyProperty.Register("UcHeight", typeof(int), typeof(UCLoading), new PropertyMetadata(30));

        /// <summary>
        /// The default corner radii are 2 horizontally and 5 vertically.
        /// </summary>
        public static readonly DependencyProperty UcRadiusXProperty = DependencyProperty.Register("UcRadiusX", typeof(int), typeof(UCLoading), new PropertyMetadata(2));
        public static readonly DependencyProperty UcRadiusYProperty = DependencyProperty.Register("UcRadiusY", typeof(int), typeof(UCLoading), new PropertyMetadata(5));
        #endregion

        #region controll property
        /// <summary>
        /// The wrappers only forward to GetValue and SetValue. Bindings and styles write the
        /// dependency property directly and bypass these setters, so logic placed here would not
        /// always run.
        /// </summary>
        public Brush BgColor {
            get { return (Brush)this.GetValue(BgColorProperty); }
            set { this.SetValue(BgColorProperty, value); }
        }

        public int UcWidth {
            get { return (int)this.GetValue(UcWidthProperty); }
            set { this.SetValue(UcWidthProperty, value); }
        }
        public int UcHeight {
            get { return (int)this.GetValue(UcHeightProperty); }
            set { this.SetValue(UcHeightProperty, value); }
        }

        public int UcRadiusX {
            get { return (int)this.GetValue(UcRadiusXProperty); }
            set { this.SetValue(UcRadiusXProperty, value); }
        }
        public int UcRadiusY {
            get { return (int)this.GetValue(UcRadiusYProperty); }
            set { this.SetValue(UcRadiusYProperty, value); }
        }
        #endregion

        /// <summary>
        /// InitializeComponent must run before any element named in the XAML is used.
        /// </summary>
        public UCLoading() {
            InitializeComponent();
        }
    }
}
