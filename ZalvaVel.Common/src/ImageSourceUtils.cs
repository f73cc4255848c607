using System.Windows;
using System.Windows.Media;

namespace ZalvaVel.Common
{
    /// <summary>
    /// MVVM模式下绑定ButtonImage的背景Source
    /// </summary>
    public class ImageSourceUtils : DependencyObject
    {
        public static ImageSource GetImgSource(DependencyObject obj)
        {
            return (ImageSource)obj.GetValue(ImgSourceProperty);
        }

        /// <summary>
        /// The value must be an ImageSource or null. The property is registered with that type, so
        /// any other value is rejected.
        /// </summary>
        public static void SetImgSource(DependencyObject obj, object value)
        {
            obj.SetValue(ImgSourceProperty, value);
        }

        // Using a DependencyProperty as the backing store for ImgSource.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty ImgSourceProperty =
            DependencyProperty.RegisterAttached("ImgSource",
            typeof(ImageSource),
            typeof(ImageSourceUtils),
            new PropertyMetadata(null));  
    }
}
