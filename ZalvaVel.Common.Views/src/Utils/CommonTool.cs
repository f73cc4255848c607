/*
 * Static WPF helpers for walking the visual tree, converting GDI bitmaps to WPF images, reading
 * files as bytes or base64, and reading the MAC address of an IP-enabled adapter through WMI. The
 * tree helpers are a depth-first search by type, a depth-first search for a non-empty TextBlock
 * that skips buttons and labels, and an upward walk to an ancestor of a given type. GetBase64Str
 * and GetBitmapSource both build on GetBytesFromFile, which turns any read failure into null.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Controls;
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Web;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace ZalvaVel.Common.Views.Utils
{
    public static class CommonTool
    {
        /// <summary>
        /// 寻找子控件  比如textbox
        /// </summary>
        public static T GetVisualChild<T>(Visual parent) where T : Visual
        {
            T child = default(T);
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                // The search is depth-first in child order: each child is tested before its own
                // subtree, and the first match ends the search. If nothing matches, default (null)
                // is returned.
                child = v as T;
                if (child == null)
                {
                    child = GetVisualChild<T>(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// 寻找子控件 DataGridTextColumn
        /// </summary>
        public static TextBlock GetVisualChild(Visual parent)
        {
            TextBlock child = null;
            int numVisuals = VisualTreeHelper.GetChildrenCount(parent);
            for (int i = 0; i < numVisuals; i++)
            {
                Visual v = (Visual)VisualTreeHelper.GetChild(parent, i);
                // Buttons and Labels are skipped together with their whole subtrees, so text
                // inside them is never returned.
                if (v is Button || v is Label)
                {
                    continue;
                }
                child = v as TextBlock;
                // A TextBlock whose text is empty or whitespace does not end the search. Its own
                // subtree is searched instead, and that result replaces it, which may be null.
                if (child == null || (child != null && string.IsNullOrWhiteSpace(child.Text)))
                {
                    child = GetVisualChild(v);
                }
                if (child != null)
                {
                    break;
                }
            }
            return child;
        }

        /// <summary>
        /// 寻找上一层父节点
        /// </summary>
        public static DependencyObject GetParent<T>(DependencyObject obj)
        {
            // The start object itself is never tested. The walk goes up one parent at a time until
            // a parent of type T is found, and returns null once it passes the root.
            if (obj == null)
                return obj;
            DependencyObject parentO = VisualTreeHelper.GetParent(obj);
            if (parentO != null && parentO is T)
            {
                return parentO;
            }
            else
            {
                return GetParent<T>(parentO);
            }
        }


        /// <summary>
        /// Bitmap转BitmapSource
        /// </summary>
        public static ImageSource BitmapToImageSource(Bitmap bitmap)
        {
            // GetHbitmap creates a GDI handle that the WPF copy does not take over, so it is
            // released with DeleteObject right after the copy. Because of SetLastError, a failed
            // release throws a Win32Exception that carries the Win32 error.
            IntPtr hBitmap = bitmap.GetHbitmap();
            ImageSource wpfBitmap = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                hBitmap, IntPtr.Zero, System.Windows.Int32Rect.Empty,
                BitmapSizeOptions.FromEmptyOptions());

            if (!DeleteObject(hBitmap))
            {
                throw new System.ComponentModel.Win32Exception();
            }

            return wpfBitmap;
        }

        [DllImport("gdi32.dll", EntryPoint = "DeleteObject", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        private static extern bool DeleteObject([In] IntPtr hObject);


        /// <summary>
        /// 获取图片的base64字符串
        /// </summary>
        public static string GetBase64Str(string fileName)
        {
            // An unreadable file gives null, while an empty file gives an empty string.
            byte[] a1 = GetBytesFromFile(fileName);
            if (a1 != null)
            {
                return Convert.ToBase64String(a1);
            }

            return null;
        }

        /// <summary>
        /// 从文件获取字节
        /// </summary>
        public static byte[] GetBytesFromFile(string filePath)
        {
            try
            {
                using (FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read))
                {
                    // The whole file is read in one call. A missing or locked file, or one too
                    // large for Convert.ToInt32, throws here, and the catch below turns that into
                    // null.
                    return new BinaryReader(fs).ReadBytes(Convert.ToInt32(fs.Length));
                }
            }
            catch
            {
                return null;
            }
        }


        public static BitmapSource GetBitmapSource(string filePath)
        {
            BitmapImage bitmap = null;
            try
            {
                byte[] imageData = GetBytesFromFile(filePath);
                // An unreadable or empty file returns null without logging; only exceptions while
                // the image is built are logged.
                if (imageData != null && imageData.Length > 0)
                {
                    bitmap = new BitmapImage();
                    bitmap.BeginInit();
                    bitmap.StreamSource = new MemoryStream(imageData);
                    bitmap.EndInit();
                }
            }
            catch (Exception ex)
            {
                bitmap = null;
                Logger.Error("GetBitmapSource", ex);
            }
            return bitmap;

        }

        /// <summary>
        /// 获取物理MAC地址
        /// </summary>
        public static string GetActivatedAdaptorMacAddress()
        {
            string localMacAddress = "";
            try
            {
                var mc = new System.Management.ManagementClass("Win32_NetworkAdapterConfiguration");

                var moc = mc.GetInstances();
                // Each IP-enabled adapter overwrites the result, so the last one enumerated wins.
                // The result stays empty when none is found or WMI fails.
                foreach (var item in moc)
                {
                    if(item["IPEnabled"].ToString() == "True")
                    {
                        localMacAddress= item["MacAddress"].ToString();
                    }

                }
            }
            catch(Exception ex)
            {
                Logger.Error("GetActivatedAdaptorMacAddress", ex);
            }

            return localMacAddress;
        }

    }
}
