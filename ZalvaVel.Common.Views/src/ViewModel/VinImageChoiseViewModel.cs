/*
 * Loads an image from a file dialog or the clipboard into VinImageSource and sends it as base64 to
 * OcrVin on a background task, storing the returned text in VINCode. Images smaller than 400 by 80
 * are first padded onto a white canvas of at least 500 by 100. Type records the image's origin and
 * decides how GetVinCode encodes it: 1 reads the file at ImagePath, while 2 and 3 encode
 * ImageSource as JPEG. While the call runs, a simulated progress value climbs. SetProcessEnd then
 * shows success or failure and moves the caret to the end of TxtVinCode.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Common.Views.Utils;
using ZalvaVel.Epc.Models;
using ZalvaVel.Epc.Models.TopInfo;
using Microsoft.Practices.Prism.Commands;
using Microsoft.Practices.Prism.ViewModel;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZalvaVel.Common.Views.ViewModel
{
    public class VinImageChoiseViewModel : NotificationObject
    {
        private string _VINCode;
        private ImageSource _VinImageSource;
        private Visibility _WordInfoVisible;
        private int _ProgressValue;
        private Visibility _ProgressVisible = Visibility.Collapsed;
        private Visibility _ProcessStatusVisible = Visibility.Collapsed;
        /// <summary>
        /// 0 before any result, 1 after a recognition that returned text, 2 after one that returned
        /// nothing.
        /// </summary>
        private int _ProcessStatus = 0;
        private string _ProcessText;
        private Visibility _OcrResultVisible = Visibility.Collapsed;
        private Visibility _OcrInfoVisible = Visibility.Collapsed;
        public VinImageChoiseViewModel()
        {
            OpenLocalImgCmd = new DelegateCommand(OpenLocalImg);
            GetImageFromClipBoardCmd = new DelegateCommand(GetImageFromClipBoard);
        }

        public ICommand OpenLocalImgCmd { get; set; }
        public ICommand GetImageFromClipBoardCmd { get; set; }


        public string VINCode
        {
            get { return _VINCode; }
            set
            {
                if (_VINCode == value)
                    return;
                _VINCode = value;

                RaisePropertyChanged("VINCode");
            }
        }
        public ImageSource VinImageSource
        {
            get { return _VinImageSource; }
            set
            {
                if (_VinImageSource == value)
                    return;
                _VinImageSource = value;

                RaisePropertyChanged("VinImageSource");

                // Width and Height are in device-independent units. The setter re-enters itself
                // through ReSetImage, but the padded copy is at least 500 by 100 pixels, so at 96
                // DPI it does not pad again.
                if (VinImageSource != null && (VinImageSource.Width < 400 || VinImageSource.Height < 80))
                {
                    ReSetImage();
                }
            }
        }
        /// <summary>
        /// 图片类型 1 本地图片 2 剪切板图片  3缩放后的图片
        /// </summary>
        public int Type { get; set; }
        /// <summary>
        /// Read by GetVinCode only when Type is 1.
        /// </summary>
        public string ImagePath { get; set; }

        /// <summary>
        /// The bitmap encoded when Type is 2 or 3. It is set alongside VinImageSource, which is
        /// what the view displays.
        /// </summary>
        public BitmapSource ImageSource { get; set; }
        public Visibility WordInfoVisible
        {
            get { return _WordInfoVisible; }
            set
            {
                if (_WordInfoVisible == value)
                    return;
                _WordInfoVisible = value;

                RaisePropertyChanged("WordInfoVisible");
            }
        }

        public Visibility ProgressVisible
        {
            get { return _ProgressVisible; }
            set
            {
                if (_ProgressVisible == value)
                    return;
                _ProgressVisible = value;

                RaisePropertyChanged("ProgressVisible");
            }
        }
        public int ProgressValue
        {
            get { return _ProgressValue; }
            set
            {
                if (_ProgressValue == value)
                    return;
                _ProgressValue = value;

                RaisePropertyChanged("ProgressValue");
            }
        }


        public Visibility ProcessStatusVisible
        {
            get { return _ProcessStatusVisible; }
            set
            {
                if (_ProcessStatusVisible == value)
                    return;
                _ProcessStatusVisible = value;

                RaisePropertyChanged("ProcessStatusVisible");
            }
        }
        public int ProcessStatus
        {
            get { return _ProcessStatus; }
            set
            {
                if (_ProcessStatus == value)
                    return;
                _ProcessStatus = value;

                RaisePropertyChanged("ProcessStatus");
            }
        }
        public string ProcessText
        {
            get { return _ProcessText; }
            set
            {
                if (_ProcessText == value)
                    return;
                _ProcessText = value;

                RaisePropertyChanged("ProcessText");
            }
        }

        /// <summary>
        /// 开始识别的提示
        /// </summary>
        public Visibility OcrResultVisible
        {
            get { return _OcrResultVisible; }
            set
            {
                if (_OcrResultVisible == value)
                    return;
                _OcrResultVisible = value;

                RaisePropertyChanged("OcrResultVisible");
            }
        }
        /// <summary>
        /// 编辑识别结果
        /// </summary>
        public Visibility OcrInfoVisible
        {
            get { return _OcrInfoVisible; }
            set
            {
                if (_OcrInfoVisible == value)
                    return;
                _OcrInfoVisible = value;

                RaisePropertyChanged("OcrInfoVisible");
            }
        }

        /// <summary>
        /// Must be assigned by the view before a successful recognition finishes, because
        /// SetProcessEnd uses it without a null check.
        /// </summary>
        public TextBox TxtVinCode { get; set; }


        public void OpenLocalImg()
        {
            OpenFileDialog ofd = new OpenFileDialog();
            ofd.Filter = "图片|*.jpg;*.png;*.gif;*.bmp;*.jpeg";
            ofd.Multiselect = false;
            if (ofd.ShowDialog() == true)
            {
                Type = 1;
                ImagePath = ofd.FileName;
                VinImageSource = CommonTool.GetBitmapSource(ofd.FileName);
                WordInfoVisible = Visibility.Collapsed;
                // If the image was padded, ReSetImage has already changed Type to 3, so
                // recognition encodes the padded ImageSource instead of the file.
                GetVinCode();

            }
        }

        private void AutoGetImageFromClipBoard()
        {
            // The clipboard API requires an STA thread, so the whole read runs on the application
            // dispatcher. Unlike OpenLocalImg, neither branch here starts recognition.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                try
                {
                    if (Clipboard.GetFileDropList().Count > 0)
                    {
                        string path = Clipboard.GetFileDropList()[0];
                        List<string> exts = new List<string> { ".jpg", ".png", ".gif", ".bmp", ".jpeg" };
                        string curExt = Path.GetExtension(path);
                        // The extension is lowercased before the check, so .JPG is accepted. A
                        // non-image file falls through to the bitmap check below.
                        if (!string.IsNullOrWhiteSpace(curExt) && exts.Contains(curExt.ToLower()))
                        {
                            Type = 1;
                            ImagePath = path;
                            VinImageSource = CommonTool.GetBitmapSource(path);
                            WordInfoVisible = Visibility.Collapsed;
                            return;
                        }
                    }
                    if (!Clipboard.ContainsImage())
                    {
                        TopMessage.Warn("剪切板中不存在图片");
                        return;
                    }
                    // ImageSource is set first so that ReSetImage, triggered by the VinImageSource
                    // setter, can replace it with the padded copy. The Type of 2 set next
                    // overrides the 3 set there, and GetVinCode treats both values alike.
                    VinImageSource = ImageSource = Clipboard.GetImage();
                    Type = 2;
                    WordInfoVisible = Visibility.Collapsed;
                }
                catch (Exception ex)
                {
                    Logger.Error("AutoGetImageFromClipBoard", ex);
                }
            }), null);

        }
        public void GetImageFromClipBoard()
        {
            AutoGetImageFromClipBoard();
        }

        private void GetVinCode(string vinImg)
        {
            // The whole recognition runs on a pool thread: progress starts, the blocking service
            // call runs, and the end state is set from that same thread.
            Task.Factory.StartNew(() =>
            {
                SetProcessValue();
                VINCode = BaseWcfDataLoader.Instance.OcrVin(new OcrVinRequestModel() { VinImage = vinImg });
                SetProcessEnd();
            });
        }
        public void GetVinCode()
        {

            // 0 is the initial value, so recognition is refused until an image has been loaded.
            if (Type == 0)
            {
                TopMessage.Warn("未选择要识别的图片");
                return;
            }
            if (Type == 1)
            {
                if (!string.IsNullOrWhiteSpace(ImagePath))
                {
                    // An unreadable file makes GetBase64Str return null, and that null is sent as
                    // the image.
                    string imgStr = CommonTool.GetBase64Str(ImagePath);
                    GetVinCode(imgStr);
                }
                else
                {
                    TopMessage.Warn("图片不存在");
                }
            }
            else if (Type == 2 || Type == 3)
            {
                if (ImageSource != null)
                {
                    using (System.IO.MemoryStream stream = new System.IO.MemoryStream())
                    {
                        // In-memory images have no file, so they are encoded as JPEG at the
                        // highest quality before base64.
                        JpegBitmapEncoder j = new JpegBitmapEncoder() { QualityLevel = 100 };
                        j.Frames.Add(BitmapFrame.Create(ImageSource));
                        j.Save(stream);
                        GetVinCode(Convert.ToBase64String(stream.ToArray()));
                    }
                }
                else
                {
                    TopMessage.Warn("图片不存在");
                }
            }

        }

        private Bitmap ImageSourceToBitmap(ImageSource bitmapImage)
        {
            // Pbgra32 has the same byte layout as Format32bppPArgb, so the pixels can be copied
            // into the locked GDI buffer without per-pixel conversion. The cast throws for images
            // that are not bitmaps, which ReSetImage catches.
            BitmapSource bitmapSource = new FormatConvertedBitmap((BitmapSource)bitmapImage, PixelFormats.Pbgra32, null, 0);

            Bitmap bitmap = new Bitmap(
              bitmapSource.PixelWidth,
              bitmapSource.PixelHeight,
              System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            System.Drawing.Imaging.BitmapData data = bitmap.LockBits(
              new System.Drawing.Rectangle(System.Drawing.Point.Empty, bitmap.Size),
              System.Drawing.Imaging.ImageLockMode.WriteOnly,
              System.Drawing.Imaging.PixelFormat.Format32bppPArgb);

            // The buffer size is rows times stride, covering the whole locked area.
            bitmapSource.CopyPixels(
              Int32Rect.Empty,
              data.Scan0,
              data.Height * data.Stride,
              data.Stride);

            bitmap.UnlockBits(data);

            return bitmap;
        }
        public BitmapImage BitmapToBitmapImage(System.Drawing.Bitmap bitmap)
        {
            using (var stream = new MemoryStream())
            {
                bitmap.Save(stream, ImageFormat.Bmp);
                stream.Position = 0;
                BitmapImage result = new BitmapImage();
                result.BeginInit();
                // According to MSDN, "The default OnDemand cache option retains access to the stream until the image is needed."
                // Force the bitmap to load right now so we can dispose the stream.
                result.CacheOption = BitmapCacheOption.OnLoad;
                result.StreamSource = stream;
                result.EndInit();
                // Frozen so the image can be read from threads other than the one that created it.
                result.Freeze();
                return result;
            }
        }

        private void ReSetImage()
        {
            try
            {
                //如果小于规定值的话 设置为图片宽高适应模板 500 或者 100
                int width = (int)VinImageSource.Width;
                int height = (int)VinImageSource.Height;

                //新图片 和原图片周围为白色 
                int newWidth = Math.Max(500, width);
                int newHeight = Math.Max(100, height);

                // The original is centred on the canvas: a 300 by 60 image gives a 500 by 100
                // canvas with a left offset of 100 and a top offset of 20.
                int newLeft = (newWidth - width) / 2;
                int newTop = (newHeight - height) / 2;

                Bitmap newBitmap = new Bitmap(newWidth, newHeight);
                Graphics g = Graphics.FromImage(newBitmap);
                g.FillRectangle(new SolidBrush(System.Drawing.Color.White), 0, 0, newWidth, newHeight);
                g.DrawImage(ImageSourceToBitmap(VinImageSource), newLeft, newTop, width, height);
                g.Dispose();

                VinImageSource = BitmapToBitmapImage(newBitmap);
                ImageSource = (BitmapSource)VinImageSource;
            }
            catch (Exception ex)
            {
                Logger.Error("ReSetImage", ex);
            }
            finally
            {
                // Type becomes 3 even when padding throws, so GetVinCode then uses whatever
                // ImageSource currently holds.
                Type = 3;
            }

        }

        /// <summary>
        /// 恢复初始状态，隐藏进度条和识别状态
        /// </summary>
        public void SetProcessDefault()
        {
            // Shows the start prompt, hides the result editor and clears any previous result.
            ProgressVisible = Visibility.Collapsed;
            ProcessStatusVisible = Visibility.Collapsed;
            OcrResultVisible = Visibility.Visible;
            OcrInfoVisible = Visibility.Collapsed;
            VINCode = string.Empty;
        }
        /// <summary>
        /// 设置识别完成
        /// </summary>
        public void SetProcessEnd()
        {
            // Setting 100 also ends the loop started in SetProcessValue, which stops once the
            // value passes 98.
            ProgressValue = 100;
            ProgressVisible = Visibility.Collapsed;
            ProcessStatusVisible = Visibility.Visible;
            if (!string.IsNullOrWhiteSpace(VINCode))
            {
                ProcessStatus = 1;
                ProcessText = "识别成功,请核对结果或编辑修改";
                OcrResultVisible = Visibility.Collapsed;
                OcrInfoVisible = Visibility.Visible;

                //焦点设置到最后
                Thread.Sleep(50);
                // The caret is placed after the last character, so a 17-character result puts
                // SelectionStart at 17. The 50 ms pause runs on the background thread before the
                // dispatcher call.
                CommonGlobal.Instance.UIDispatcher.Invoke(new Action(() =>
                {
                    TxtVinCode.SelectionStart = VINCode.Length;
                    TxtVinCode.Focus();
                }), null);
            }
            else
            {
                ProcessStatus = 2;
                ProcessText = "识别失败,请更换图片或重新操作";
                OcrResultVisible = Visibility.Visible;
                OcrInfoVisible = Visibility.Collapsed;
            }
        }


        /// <summary>
        /// 设置识别进度
        /// </summary>
        public void SetProcessValue()
        {
            ProgressValue = 0;
            VINCode = string.Empty;
           

            ProgressVisible = Visibility.Visible;
            ProcessStatusVisible = Visibility.Collapsed;

            Task.Factory.StartNew(() =>
            {
                Random random = new Random();
                do
                {
                    // Each step adds 5 to 9 every half second, taking about 6 to 10 seconds to
                    // pass 98. The final value can reach 107 if the service call is still running.
                    ProgressValue += random.Next(5, 10);
                    Thread.Sleep(500);
                }
                while (ProgressValue <= 98);
            });
        }
    }
}
