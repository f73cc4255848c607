/*
 * Shows a QR code built from the string passed to the constructor. The helper's System.Drawing
 * bitmap is written as BMP into a memory stream and decoded into a WPF BitmapImage for imgCode.
 * The close button only closes the window.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Imaging;
using ZalvaVel.Controls;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Interop;
using System.IO;
using ZalvaVel.Util;

namespace ZalvaVel.Epc.Main.Views
{
    /// <summary>
    /// 查看ERP关联窗口
    /// </summary>
    public partial class RelationQRCodeWindow : CustomWindow
    {
       
        public RelationQRCodeWindow(string strContent)
        {
            InitializeComponent();
            imgCode.Source = BitmapToImage( QRCodeHelper.CreateQRImage(strContent));       
        }
        private BitmapImage BitmapToImage(Bitmap btm)
        {
            var bitImg = new BitmapImage();
            using (MemoryStream stream = new MemoryStream())
            {
                //图片从Bitmap装载到MemoryStream中   
                btm.Save(stream, ImageFormat.Bmp);
                bitImg.BeginInit();
                bitImg.StreamSource = stream;
                // OnLoad makes EndInit decode the whole stream at once; this matters because the
                // stream is disposed when the using block ends.
                bitImg.CacheOption = BitmapCacheOption.OnLoad;///强制立即装载图片到内存     
                bitImg.EndInit();
                // Freezing makes the image read-only and usable from any thread.
                bitImg.Freeze();
            }
            return bitImg;
        }

        private void btnClose_Click(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }
}
