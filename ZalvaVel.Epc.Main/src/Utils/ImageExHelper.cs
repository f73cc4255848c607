/*
 * Loads catalogue images from a per-kind cache under the application folder, falling back to a
 * server download and then to bundled default pictures, and also makes fixed-size thumbnails.
 * ByteArrayToBitmapImage calls UncompressionFile, which tries ReadImageToArray on the cache, then
 * GetImage from the server, unpacks the returned GZip archive into the cache through DownloadData
 * and DecompressFile, and reads the cache again. The integer image flag picks the folder
 * throughout: 1 Location, 0 SnapShot, 2 LocalIcon, 3 Real. ReadImageToArray and DecompressFile
 * must map flags the same way, or the second read misses the files just written. On the loading
 * path, failures are logged and turned into a default image or null instead of being thrown.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Common.Views.Base;
using ZalvaVel.Epc.Models;
using ZalvaVel.Util;
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Media.Imaging;

namespace ZalvaVel.Epc.Main.Utils
{
    /// <summary>
    /// 图片帮助类
    /// </summary>
    public class ImageExHelper
    {
        public const string LocationImagePath = @"Image\Location";
        public const string LocationSnapShotPath = @"Image\SnapShot";
        public const string LocationIconPath = @"Image\LocalIcon";
        public const string LocationRealPath = @"Image\Real";
        public const string ImgExtensions = ".png";
        public const string MinDefaultImageName = @"Image\Default\mindefault.png";
        public const string MaxDefaultImageName = @"Image\Default\maxdefault.png";

        /// <summary>
        /// Folder roots are resolved once, when the type is initialised, against the application
        /// base directory, so every cache path is absolute whatever the current working directory
        /// is.
        /// </summary>
        private static string CreatePath = AppDomain.CurrentDomain.BaseDirectory;

        private static string vFolderPath = Path.Combine(CreatePath, LocationImagePath);

        private static string vFolderSnapShotPath = Path.Combine(CreatePath, LocationSnapShotPath);

        private static string vFolderIconPath = Path.Combine(CreatePath, LocationIconPath);

        private static string vFolderRealPath = Path.Combine(CreatePath, LocationRealPath);

        /// <summary>
        /// 生成缩略图
        /// </summary>
        /// <param name="sFile">源图路径（绝对路径）</param>
        /// <param name="dFile">缩略图存放路径（绝对路径）</param>
        /// <param name="dWidth">缩略图宽度</param>
        /// <param name="dHeight">缩略图高度</param>
        /// <param name="flag">压缩质量，数字越少压缩越严重，取值范围：1-100</param>
        /// <returns></returns>
        public static bool GetPicThumbnail(string sFile, string dFile, int dWidth, int dHeight, int flag)
        {
            // Image.FromFile is outside the try, so a missing or unreadable source throws to the
            // caller instead of returning false.
            System.Drawing.Image iSource = System.Drawing.Image.FromFile(sFile);
            // The source format is kept for the fallback save used when no JPEG encoder is found.
            ImageFormat tFormat = iSource.RawFormat;
            // Portrait sources are turned 90 degrees so the width is the longer side before
            // scaling.
            if (iSource.Width < iSource.Height)
            {
                iSource.RotateFlip(RotateFlipType.Rotate90FlipNone);
            }

            int sW = 0, sH = 0;
            //按比例缩放          
            int sWF = dWidth;
            int sHF = dHeight;

            // Scale is the longer side over the target width. Example: a 1200x800 source into
            // 300x200 gives 4, so it is drawn at 300 by 800/4 = 200; a 200x100 source gives about
            // 0.67 and is drawn at its own size.
            double scaleW = Math.Max(iSource.Width, iSource.Height) * 1.0f / (sWF * 1.0f);

            if (scaleW > 1)
            {
                sW = sWF;
                sH = (int)(Math.Min(iSource.Width, iSource.Height) / scaleW);
            }
            else
            {
                sW = iSource.Width;
                sH = iSource.Height;
            }


            // The canvas is always the full target size; the picture is centred on it and the rest
            // stays WhiteSmoke, e.g. 200x100 on 300x200 is drawn at (50,50).
            Bitmap ob = new Bitmap(sWF, sHF);
            Graphics g = Graphics.FromImage(ob);

            g.Clear(System.Drawing.Color.WhiteSmoke);

            g.CompositingQuality = CompositingQuality.HighQuality;
            g.SmoothingMode = SmoothingMode.HighQuality;
            g.InterpolationMode = InterpolationMode.HighQualityBicubic;

            // The source rectangle spans the whole image, which after the rotation is the longer
            // side by the shorter side in pixels.
            g.DrawImage(iSource, new System.Drawing.Rectangle((sWF - sW) / 2, (sHF - sH) / 2, sW, sH), 0, 0, Math.Max(iSource.Width, iSource.Height), Math.Min(iSource.Width, iSource.Height), System.Drawing.GraphicsUnit.Pixel);

            g.Dispose();


            //以下代码为保存图片时，设置压缩质量

            EncoderParameters ep = new EncoderParameters();
            long[] qy = new long[1];
            qy[0] = flag;//设置压缩的比例1-100
            EncoderParameter eParam = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, qy);
            ep.Param[0] = eParam;
            try
            {
                // Encoders are matched by their FormatDescription text; the first one described as
                // JPEG is used.
                ImageCodecInfo[] arrayICI = ImageCodecInfo.GetImageEncoders();
                ImageCodecInfo jpegICIinfo = null;
                for (int x = 0; x < arrayICI.Length; x++)
                {
                    if (arrayICI[x].FormatDescription.Equals("JPEG"))
                    {
                        jpegICIinfo = arrayICI[x];
                        break;
                    }
                }
                if (jpegICIinfo != null)
                {
                    ob.Save(dFile, jpegICIinfo, ep);//dFile是压缩后的新路径
                }
                else
                {
                    // Without a JPEG encoder the quality setting is not applied and the bitmap is
                    // saved in the source's original format.
                    ob.Save(dFile, tFormat);
                }
                return true;
            }
            catch
            {
                // Any save failure, such as an unwritable destination, is reported as false; both
                // images are still disposed in the finally block.
                return false;
            }
            finally
            {
                iSource.Dispose();
                ob.Dispose();
            }
        }

        /// <summary>
        /// 读取图片文件内容，返回BitmapImage
        /// </summary>
        /// <param name="imgFlag">图片类型</param>
        /// <param name="AManufacturerId">厂商编号</param>
        /// <param name="AFileName">图片文件</param>
        /// <returns>BitmapImage</returns>
        public static BitmapImage ByteArrayToBitmapImage(int imgFlag, string AManufacturerId, string AFileName)
        {
            // The stream is attached between BeginInit and EndInit, so decoding happens in
            // EndInit; if UncompressionFile yields null, the MemoryStream constructor throws, and
            // the catch logs it and returns null.
            BitmapImage bitMapImage = null;

            try
            {
                bitMapImage = new BitmapImage();
                bitMapImage.BeginInit();
                bitMapImage.StreamSource = new MemoryStream(UncompressionFile(imgFlag, AManufacturerId, AFileName));
                bitMapImage.EndInit();
            }
            catch (Exception ex)
            {
                bitMapImage = null;
                Logger.Error("ByteArrayToBitmapImage", ex);
            }
            return bitMapImage;
        }

        /// <summary>
        /// Resolves image bytes in this order: the default image for a blank name, then the local
        /// cache, then, for flags other than 0, a server download that is unpacked into the cache
        /// and read again. It returns null only when an exception escapes. Otherwise it returns
        /// cache bytes or the default picture, which is itself null when the default file is
        /// missing.
        /// </summary>
        private static byte[] UncompressionFile(int imgFlg, string AManufacturerId, string AFileName)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(AFileName))
                {
                    return GetDefaultImage(imgFlg);
                }
                // The first read passes true so a cache miss is not logged, since a miss is
                // expected before any download.
                byte[] buffer = ReadImageToArray(imgFlg, AManufacturerId, AFileName, true);
                if ((buffer != null) && (buffer.Length != 0))
                {
                    return buffer;
                }

                // Flag 0 (snapshots) is never downloaded; a cache miss goes straight to the
                // default image.
                if (imgFlg != 0)
                {
                    byte[] imageData = GetImage(imgFlg, AManufacturerId, AFileName);
                    if(imageData.Length == 0)
                    {
                        Logger.Error(string.Format("未获取到数据,{0}", AFileName), null);
                        return GetDefaultImage(imgFlg);
                    }

                    // The archive is unpacked under the manufacturer id plus the directory part of
                    // the file name, e.g. id M1 and file a\b.png give M1\a. Flag 3 leaves out the
                    // manufacturer id, matching ReadImageToArray, which ignores that argument for
                    // flag 3.
                    string AChildFolder = Path.Combine(AManufacturerId, Path.GetDirectoryName(AFileName));
                    if (imgFlg == 3)
                    {
                        AChildFolder = Path.GetDirectoryName(AFileName);
                    }

                    bool flag = DownloadData(imgFlg, AChildFolder, imageData);
                    if (flag)
                    {
                        // This read passes false so a file still missing after extraction is
                        // logged.
                        buffer = ReadImageToArray(imgFlg, AManufacturerId, AFileName, false);
                        if ((buffer == null) || (buffer.Length == 0))
                        {
                            buffer = GetDefaultImage(imgFlg);
                        }
                    }
                    else if ((buffer == null) || (buffer.Length == 0))
                    {
                        buffer = GetDefaultImage(imgFlg);
                    }
                }
                else
                {
                    return GetDefaultImage(imgFlg);
                }


                return buffer;
            }
            catch (Exception ex)
            {
                Logger.Error("UncompressionFile", ex);
            }
            return null;
        }

        /// <summary>
        /// Flags 0 and 3 get the small default picture and all others the large one; a missing
        /// default file yields null.
        /// </summary>
        private static byte[] GetDefaultImage(int imgFlg)
        {
            byte[] buffer = null;
            string defImgFile = string.Empty;
            if (imgFlg == 0 || imgFlg == 3)
            {
                defImgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MinDefaultImageName);
            }
            else
            {
                defImgFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MaxDefaultImageName);
            }
            if (File.Exists(defImgFile))
            {
                buffer = GetBytesFromFile(defImgFile);
            }
            return buffer;
        }

        /// <summary>
        /// Reads the whole file into an array sized to the stream length; opening a missing or
        /// locked file throws to the caller.
        /// </summary>
        public static byte[] GetBytesFromFile(string filePath)
        {
            FileStream fileStream = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] bytes = new byte[fileStream.Length];

            int i = fileStream.Read(bytes, 0, bytes.Length);
            fileStream.Close();
            return bytes;
        }

        /// <summary>
        /// Builds the cache path from the flag and reads it. APath is the sub-folder under the
        /// flag's root, except for flag 3 where it is not used. An unknown flag leaves the path
        /// empty, so File.Exists is false and null is returned. AFlag true suppresses the
        /// missing-file log.
        /// </summary>
        public static byte[] ReadImageToArray(int imgFlag, string APath, string AImageFile, bool AFlag = true)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(AImageFile))
                {
                    return null;
                }
                string filePath = string.Empty;

                if (imgFlag == 1)
                {
                    filePath = Path.Combine(vFolderPath, APath, AImageFile);
                }
                else if (imgFlag == 0)
                {
                    filePath = Path.Combine(vFolderSnapShotPath, APath, AImageFile);
                }
                else if (imgFlag == 2)
                {
                    filePath = Path.Combine(vFolderIconPath, APath, AImageFile);
                }
                else if (imgFlag == 3)
                {
                    filePath = Path.Combine(vFolderRealPath, AImageFile);
                }

                if(!File.Exists(filePath))
                {
                    if(!AFlag)
                    {
                        Logger.Error(string.Format("图片不存在-{0}", filePath), null);
                    }
                    return null;
                }

                return GetBytesFromFile(filePath);
            }
            catch (Exception ex)
            {
                Logger.Error("读取图片失败", ex);
            }
            return null;
        }

        /// <summary>
        /// Treats the downloaded bytes as one GZip stream holding a run of packed files and calls
        /// DecompressFile until it reports no more entries. DecompressFile catches its own errors
        /// and returns false, which only stops the loop, so this method returns false just for
        /// empty input or an exception raised here.
        /// </summary>
        private static bool DownloadData(int imgFlg, string APath, byte[] bytes)
        {
            try
            {
                var imageData = bytes;
                if (imageData.Length == 0)
                    return false;
                using (GZipStream decompressionStream = new GZipStream(new MemoryStream(imageData), CompressionMode.Decompress))
                {
                    // Each call consumes one entry and advances the shared stream, so the loop
                    // needs no body.
                    while (DecompressFile(imgFlg, APath, decompressionStream))
                    {

                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error("下载图片失败", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Reads one entry: a 4-byte name length in characters, that many 2-byte characters, a
        /// 4-byte data length, then the data. Example: name x.png with 10 data bytes takes 4 + 10 +
        /// 4 + 10 = 28 bytes. It returns false at end of stream or on error, which ends
        /// DownloadData's loop, and true after writing or skipping an entry.
        /// </summary>
        private static bool DecompressFile(int imgFlg, string APath, GZipStream zipStream)
        {
            try
            {
                //解压出文件
                byte[] outputFileNameLength = new byte[4];
                // Fewer than 4 bytes left means the archive is exhausted.
                if (ZipHelper.ReadFully(zipStream, outputFileNameLength, 4) < 4)
                {
                    //未解到文件 
                    return false;
                }
                // Lengths and characters are decoded with BitConverter, so they follow the
                // platform's byte order.
                Int32 nameLength = BitConverter.ToInt32(outputFileNameLength, 0);
                outputFileNameLength = new byte[2];
                StringBuilder outputFileNameBuilder = new StringBuilder();
                for (int i = 0; i < nameLength; i++)
                {
                    ZipHelper.ReadFully(zipStream, outputFileNameLength, 2);
                    char c = BitConverter.ToChar(outputFileNameLength, 0);
                    outputFileNameBuilder.Append(c);
                }
                string outputFileName = outputFileNameBuilder.ToString();
                outputFileNameLength = new byte[4];
                ZipHelper.ReadFully(zipStream, outputFileNameLength, 4);
                // The same variable is reused as the data buffer, sized from the second length
                // field; these are the bytes later written to disk.
                outputFileNameLength = new byte[BitConverter.ToInt32(outputFileNameLength, 0)];
                ZipHelper.ReadFully(zipStream, outputFileNameLength, outputFileNameLength.Length);
                //拼出文件路径
                string path = string.Empty;
                string baseFolder = string.Empty;

                if (imgFlg == 1)
                {
                    baseFolder = vFolderPath;
                    path = Path.Combine(vFolderPath, APath, outputFileName);
                }
                else if (imgFlg == 0)
                {
                    baseFolder = vFolderSnapShotPath;
                    path = Path.Combine(vFolderSnapShotPath, APath, outputFileName);
                }
                else if (imgFlg == 2)
                {
                    baseFolder = vFolderIconPath;
                    path = Path.Combine(vFolderIconPath, APath, outputFileName);
                }
                else if(imgFlg == 3)
                {
                    baseFolder = vFolderRealPath;
                    // For flag 3 an empty sub-folder puts the file directly under the Real root.
                    if (!string.IsNullOrWhiteSpace(APath))
                    {
                        path = Path.Combine(vFolderRealPath, APath, outputFileName);
                    }
                    else
                    {
                        path = Path.Combine(vFolderRealPath, outputFileName);
                    }
                }

                // Entry names come from the archive and may contain .. segments or rooted paths.
                // An entry that resolves outside its flag's root is logged and skipped, and
                // returning true lets the loop go on to the next entry.
                if (!string.IsNullOrEmpty(baseFolder) && !IsPathInsideFolder(baseFolder, path))
                {
                    Logger.Error(string.Format("文件路径不在图片目录内-{0}", outputFileName), null);
                    return true;
                }

                //建立文件目录
                string ADir = Path.GetDirectoryName(path);
                // Missing sub-folders are created so nested names such as a\b\c.png can be
                // written.
                if (!Directory.Exists(ADir))
                {
                    //目录不存在创建目录
                    Directory.CreateDirectory(ADir);
                }

                //生成文件

                using (FileStream fs = File.Create(path))
                {

                    // File.Create replaces any cached file of the same name with the entry's data.
                    fs.Write(outputFileNameLength, 0, outputFileNameLength.Length);
                }
            }
            catch (Exception ex)
            {
                Logger.Error("文件解压出错", ex);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Both paths go through GetFullPath, so .. segments are resolved before comparing. The
        /// root gets exactly one trailing separator, so a sibling such as Image\LocationX does not
        /// pass as inside Image\Location. The comparison ignores case, as Windows file names do.
        /// </summary>
        private static bool IsPathInsideFolder(string folder, string path)
        {
            string root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            return Path.GetFullPath(path).StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Reads the image server address from a configuration entry on first use and caches it on
        /// CommonGlobal, then asks the data loader for the image by flag, manufacturer and name;
        /// UncompressionFile passes the result to DownloadData as a GZip archive.
        /// </summary>
        public static byte[] GetImage(int imgFlg, string manufacturerId, string imgName)
        {
            if (string.IsNullOrWhiteSpace(CommonGlobal.Instance.ImageSvAdd))
            {
                CommonGlobal.Instance.ImageSvAdd = BaseWcfDataLoader.Instance.GetBaseConfigValueById("ID00012");
            }
            return BaseWcfDataLoader.Instance.GetDALDARAImage(imgFlg, manufacturerId, imgName, CommonGlobal.Instance.ImageSvAdd);
        }



        /// <summary>
        /// 由字节转为图片
        /// </summary>
        public static object BytesToImage(byte[] buffer)
        {
            // Decodes in the same way as ByteArrayToBitmapImage but for bytes already in hand; any
            // failure, including null input, returns null without logging.
            try
            {
                BitmapImage bitmapImage = new BitmapImage();
                bitmapImage.BeginInit();
                bitmapImage.StreamSource = new MemoryStream(buffer);
                bitmapImage.EndInit();

                return bitmapImage;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
