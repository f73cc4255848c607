/*
 * Reads, caches and fetches image files. An integer flag picks one of four image kinds: 1 maps to
 * Image\Location, 0 to Image\SnapShot, 2 to Image\LocalIcon and 3 to Image\Real, all under the
 * application base directory. Flags 0 to 2 add a facNum subfolder; flag 3 does not.
 * UncompressionFile is the main path. It reads the cached file first. On a miss, and when the flag
 * is not 0, it asks DataLoader.GetImage for a GZip package, unpacks it into the same folders with
 * DownloadData, and reads the file again. If that still fails, it falls back to a bundled default
 * image. ByteArrayToBitmapImage and GetPictureSize build on this result.
 */
using ZalvaVel.Common.Log;
using ZalvaVel.Epc.Infrastructure.Common;
using ZalvaVel.Util;
using System;
using System.Linq;
using System.Text;
using System.Windows.Media.Imaging;
using System.Windows.Media;
using System.IO;
using System.Drawing;
using System.IO.Compression;

namespace ZalvaVel.Epc.Infrastructure.Utils
{
    public class ImageExtendHelper
    {

        /// <summary>
        /// The running application's base directory; all four cache roots are resolved under it.
        /// </summary>
        private static String CreatePath = AppDomain.CurrentDomain.BaseDirectory;

        public const string LocationImagePath = "Image\\Location";
        public const string LocationSnapShotPath = "Image\\SnapShot";
        public const string LocationIconPath = "Image\\LocalIcon";
        public const string LocationRealPath = "Image\\Real";

        /// <summary>
        /// Absolute cache roots for the four image kinds, built once when the class is first used.
        /// </summary>
        private static String vFolderPath = System.IO.Path.Combine(CreatePath, LocationImagePath);
        private static String vFolderSnapShotPath = System.IO.Path.Combine(CreatePath, LocationSnapShotPath);
        private static String vFolderIconPath = System.IO.Path.Combine(CreatePath, LocationIconPath);
        private static String vFolderRealPath = System.IO.Path.Combine(CreatePath, LocationRealPath);

        /// <summary>
        /// Both paths are relative to the base directory. Flags 0 and 3 fall back to the small
        /// default and all other flags to the large one.
        /// </summary>
        public const string MinDefaultImageName = "Image\\Default\\mindefault.png";
        public const string MaxDefaultImageName = "Image\\Default\\maxdefault.png";


        #region 生成图片

        /// <summary>
        /// 读取图片转换为数据流
        /// </summary>
        /// <param name="imgFlag"></param>
        /// <param name="facNum"></param>
        /// <param name="AImageFile"></param>
        /// <param name="AFlag"></param>
        /// <returns></returns>
        public static byte[] ReadImageToArray(int imgFlag, string facNum, string AImageFile, bool AFlag = true)
        {
            try
            {
                // An unknown flag leaves this empty. File.Exists returns false for a zero-length
                // path, so the method then returns null.
                String vImagePath = string.Empty;

                if (imgFlag == 1)
                {
                    // Example: flag 1, facNum F1 and file a\b.png give
                    // <base>\Image\Location\F1\a\b.png.
                    vImagePath = System.IO.Path.Combine(vFolderPath, facNum, AImageFile);//图片
                }
                else if (imgFlag == 0)
                {
                    vImagePath = System.IO.Path.Combine(vFolderSnapShotPath, facNum, AImageFile);//快照
                }
                else if (imgFlag == 2)
                {
                    vImagePath = System.IO.Path.Combine(vFolderIconPath, facNum, AImageFile);//Icon
                }
                else if (imgFlag == 3)
                {
                    // Real images ignore facNum, matching the download paths, which also drop
                    // facNum for flag 3.
                    vImagePath = System.IO.Path.Combine(vFolderRealPath, AImageFile);//渲染图
                }

                if (!System.IO.File.Exists(vImagePath))
                {
                    // AFlag defaults to true, which keeps a missing file silent. UncompressionFile
                    // passes false only on the re-read after a download, where a missing file is
                    // logged.
                    if (!AFlag)
                    {
                        Logger.Error(string.Format("图片不存在-{0}", vImagePath));
                    }
                    return null;
                }

                //读取硬盘上的文件  
                return GetBytesFromFile(vImagePath);
            }
            catch (Exception ex)
            {
                // Read errors are logged and return null, the same result as a missing file, so
                // callers cannot tell the two cases apart.
                Logger.Error("读取图片失败", ex);
            }
            return null;

        }

        /// <summary> 
        /// 将二进制数据转换为BitmapImage  
        /// </summary> 
        public static BitmapImage ByteArrayToBitmapImage(int imgFlag, string facNum, string AFileName)
        {
            BitmapImage tmpImage = null;
            try
            {
                // UncompressionFile already covers the cache, the server download and the default
                // image, so null or empty bytes here mean even the default was unavailable.
                byte[] bytes = UncompressionFile(imgFlag, facNum, AFileName);//解压
                if (bytes != null && bytes.Length != 0)
                {
                    tmpImage = new BitmapImage();
                    tmpImage.BeginInit();
                    // The stream is not disposed here; it remains the image's StreamSource.
                    tmpImage.StreamSource = new MemoryStream(bytes);
                    tmpImage.EndInit();
                }
            }
            catch (Exception ex)
            {
                // A decoding failure, for example bytes that are not an image, yields null instead
                // of a partly initialized image.
                tmpImage = null;
                Logger.Error("ByteArrayToBitmapImage", ex);
            }
            return tmpImage;
        }

        /// <summary>
        /// 获取图片的高和宽
        /// </summary>
        /// <param name="imgFlag"></param>
        /// <param name="facNum"></param>
        /// <param name="Afilename"></param>
        /// <returns></returns>
        public static Size GetPictureSize(int imgFlag, string facNum, string Afilename)
        {
            try
            {
                // A null result from UncompressionFile makes the MemoryStream constructor throw,
                // and the catch turns that into a 0x0 size.
                MemoryStream ms = new MemoryStream(UncompressionFile(imgFlag, facNum, Afilename));
                if (ms.Length == 0)
                {
                    return new Size(0, 0);
                }
                // The bitmap is decoded only to read its pixel width and height.
                System.Drawing.Bitmap sourceImage = new System.Drawing.Bitmap(ms);          //将源图片存入内存中

                int vWidth = sourceImage.Size.Width;
                int vHeight = sourceImage.Size.Height;

                ms.Close();//关闭流

                return new Size(vWidth, vHeight);

            }
            catch (Exception ex)
            {
                Logger.Error("图片不存在，不能读取长和宽", ex);
            }
            // Missing data and decode errors both end here, so a zero size means no usable image.
            return new Size(0, 0);
        }


        /// <summary>
        /// 获取图片大小
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="facNum"></param>
        /// <param name="imgPath"></param>
        /// <returns></returns>
        public static long GetPictureLenth(string manufacturerId, string facNum, string imgPath)
        {
            // Looks only in the location-image cache under facNum. It returns the file length in
            // bytes, or 0 when the file is absent, so an empty file and a missing one both give 0.
            String vImagePath = System.IO.Path.Combine(vFolderPath, facNum, imgPath);
            if (System.IO.File.Exists(vImagePath))
            {
                FileInfo vFileInfo = new FileInfo(vImagePath);//获取文件信息
                return vFileInfo.Length;//获取文件大小
            }
            return 0;
        }

        /// <summary>
        /// 删除图片缓存
        /// </summary>
        /// <param name="manufacturerId"></param>
        /// <param name="facNum"></param>
        /// <param name="imgPath"></param>
        public static void DeletePicture(string manufacturerId, string facNum, string imgPath)
        {
            // Removes both the location image and the snapshot with the same relative name. Icon
            // and real images are left in place, and each delete is skipped when its file is
            // absent.
            String vImagePath = System.IO.Path.Combine(vFolderPath, facNum, imgPath);//图片路径
            String vSnapImagePath = System.IO.Path.Combine(vFolderSnapShotPath, facNum, imgPath);//快照路径

            if (System.IO.File.Exists(vImagePath))
            {
                System.IO.File.Delete(vImagePath);//删除图片
            }
            if (System.IO.File.Exists(vSnapImagePath))
            {
                System.IO.File.Delete(vSnapImagePath);//删除快照
            }
        }

        #endregion

        #region 图片服务


        /// <summary>
        /// 图片下载.
        /// </summary>
        /// <param name="imgFlg">1:位置图  0:快照图 2:Icon</param>
        /// <param name="APath">文件路径</param>
        /// <param name="bytes">字节</param>
        public static bool DownloadData(int imgFlg, string APath, byte[] bytes)
        {
            try
            {
                byte[] zipBytes = bytes;
                // An empty package is reported as a failure before any stream is opened. A null
                // array throws, and the catch also returns false.
                if (zipBytes.Length == 0)
                {
                    return false;
                }

                // The package is one GZip stream holding a sequence of file records.
                // DecompressFile writes one record per call and returns false at the end of the
                // stream or on an error, which ends the loop. A record error ends the loop but
                // still lets this method return true.
                using (GZipStream decompressedStream = new GZipStream(new MemoryStream(zipBytes), CompressionMode.Decompress))
                {
                    while (DecompressFile(imgFlg, APath, decompressedStream)) ;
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
        /// 解压文件
        /// </summary>
        /// <param name="imgFlg"></param>
        /// <param name="APath"></param>
        /// <param name="zipStream"></param>
        private static bool DecompressFile(int imgFlg, string APath, GZipStream zipStream)
        {
            try
            {
                // Record layout: a 4-byte name length in characters, then that many 2-byte UTF-16
                // units, then a 4-byte data length and the file bytes. For example, name ab.png
                // has length 6 and takes 12 bytes. BitConverter uses the machine's byte order,
                // which is little-endian on x86 and x64.
                byte[] tmpBytes = new byte[4];
                //先获取文件名
                if (ZipHelper.ReadFully(zipStream, tmpBytes, 4) < 4) //获取长度为4的byte转为文件名的长度
                {
                    // Fewer than 4 bytes here is the normal end of the package.
                    return false;
                }
                int tmpImgNameLen = System.BitConverter.ToInt32(tmpBytes, 0);
                //获取文件名
                tmpBytes = new byte[2];
                StringBuilder sb = new StringBuilder();
                for (int i = 0; i < tmpImgNameLen; i++)
                {
                    ZipHelper.ReadFully(zipStream, tmpBytes, 2);
                    // Each character is rebuilt from two bytes; on a little-endian machine, bytes
                    // 0x61 0x00 give 'a'.
                    char c = System.BitConverter.ToChar(tmpBytes, 0);
                    sb.Append(c);
                }
                String tmpImgName = sb.ToString();

                tmpBytes = new byte[4];
                ZipHelper.ReadFully(zipStream, tmpBytes, 4);
                // The second length prefix sizes the buffer to exactly the file's byte count,
                // which is then read in one call.
                tmpBytes = new byte[System.BitConverter.ToInt32(tmpBytes, 0)];
                ZipHelper.ReadFully(zipStream, tmpBytes, tmpBytes.Length);

                string AImageFile = string.Empty;
                string baseFolder = string.Empty;
                // Target folders mirror ReadImageToArray, except that APath already contains
                // facNum for flags 0 to 2, because the callers prepend it. For flag 3, a blank
                // APath puts the file directly under the real-image folder.
                if (imgFlg == 1)
                {
                    baseFolder = vFolderPath;
                    AImageFile = System.IO.Path.Combine(vFolderPath, APath, tmpImgName);//图片
                }
                else if (imgFlg == 0)
                {
                    baseFolder = vFolderSnapShotPath;
                    AImageFile = System.IO.Path.Combine(vFolderSnapShotPath, APath, tmpImgName);//快照
                }
                else if (imgFlg == 2)
                {
                    baseFolder = vFolderIconPath;
                    AImageFile = System.IO.Path.Combine(vFolderIconPath, APath, tmpImgName);//Icon
                }
                else if (imgFlg == 3)
                {
                    baseFolder = vFolderRealPath;
                    if (string.IsNullOrWhiteSpace(APath))
                    {
                        AImageFile = System.IO.Path.Combine(vFolderRealPath, tmpImgName);
                    }
                    else
                    {
                        AImageFile = System.IO.Path.Combine(vFolderRealPath, APath, tmpImgName);//真实渲染图
                    }
                }

                // Rejects record names whose full path leaves the chosen cache root, such as names
                // with ..\ segments or absolute paths. The record is skipped, but true is returned
                // so the loop moves on to the next one. With an unknown flag, baseFolder is empty,
                // GetFullPath throws, and the catch returns false.
                if (!IsInsideFolder(baseFolder, AImageFile))
                {
                    Logger.Error(string.Format("文件路径不在图片目录内-{0}", tmpImgName));
                    return true;
                }

                //文件夹是否存在
                String subPath = System.IO.Path.GetDirectoryName(AImageFile);
                // CreateDirectory builds every missing level of the path in one call.
                if (!System.IO.Directory.Exists(subPath))
                {
                    System.IO.Directory.CreateDirectory(subPath);
                }

                // File.Create overwrites any cached file with the same name.
                using (FileStream fs = System.IO.File.Create(AImageFile))
                {
                    fs.Write(tmpBytes, 0, tmpBytes.Length);
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("文件解压出错", ex);
                // An error stops the whole package, since DownloadData stops calling on false.
                return false;
            }
        }

        private static bool IsInsideFolder(string baseFolder, string filePath)
        {
            // Appending one separator after trimming makes the prefix test match whole folders
            // only. Root <base>\Image\Real\ does not match <base>\Image\RealOther\a.png, which a
            // bare prefix of <base>\Image\Real would accept. Case is ignored, as in Windows paths.
            string root = System.IO.Path.GetFullPath(baseFolder).TrimEnd(System.IO.Path.DirectorySeparatorChar, System.IO.Path.AltDirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
            string full = System.IO.Path.GetFullPath(filePath);
            return full.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// 图片下载解压文件
        /// </summary>
        /// <param name="imgFlg"></param>
        /// <param name="facNum"></param>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public static byte[] UncompressionFile(int imgFlg, string facNum, string AFileName)
        {
            try
            {
                // A blank name skips both the cache and the server and returns the default image
                // for the flag.
                if (string.IsNullOrWhiteSpace(AFileName))//图片不存在，返回空图片
                {
                    return GetDefaultImage(imgFlg);
                }

                // The cache is tried first; a hit returns at once without any server call.
                byte[] bytes = ReadImageToArray(imgFlg, facNum, AFileName);

                if (bytes != null && bytes.Length != 0)
                {
                    return bytes;
                }

                // Snapshots (flag 0) are never downloaded; a cache miss for them returns the small
                // default image.
                if (imgFlg != 0)
                {
                    //请求WCF
                    byte[] zipBytes = ZalvaVel.Epc.Infrastructure.Common.DataLoader.GetImage(imgFlg, facNum, AFileName);
                    // A missing or empty server reply falls back to the default image, which is
                    // itself null when the default file is absent.
                    if (zipBytes == null || zipBytes.Length == 0)
                    {
                        Logger.Error(string.Format("未获取到数据,{0}", AFileName));

                        return GetDefaultImage(imgFlg);
                    }

                    // The folder passed on is facNum plus the directory part of AFileName, so the
                    // unpacked file lands where ReadImageToArray looks. For facNum F1 and a\b.png,
                    // APath is F1\a. The re-read succeeds only if the record inside the package is
                    // named b.png. Flag 3 drops facNum to match the real-image folder.
                    string tpath = System.IO.Path.Combine(facNum, System.IO.Path.GetDirectoryName(AFileName));
                    if (imgFlg == 3)
                    {
                        tpath = System.IO.Path.GetDirectoryName(AFileName);
                    }


                    if (DownloadData(imgFlg, tpath, zipBytes))
                    {
                        // Re-reads with AFlag false so that a file still missing after the
                        // download is logged.
                        bytes = ReadImageToArray(imgFlg, facNum, AFileName, false);
                        if (bytes == null || bytes.Length == 0)
                        {
                            bytes = GetDefaultImage(imgFlg);
                        }
                    }
                    else
                    {
                        // A failed download also ends with the default image, because bytes is
                        // still empty from the first cache miss.
                        if (bytes == null || bytes.Length == 0)
                        {
                            bytes = GetDefaultImage(imgFlg);
                        }
                    }
                }
                else
                {
                    return GetDefaultImage(imgFlg);
                }


                return bytes;
            }
            catch (Exception ex)
            {
                Logger.Error("UncompressionFile", ex);
            }
            // Only an unexpected exception reaches this line and yields null; ordinary misses
            // return default image bytes instead.
            return null;
        }

        /// <summary>
        /// Prefetches one file into the cache like the download branch of UncompressionFile, but it
        /// does not check the cache first, does not skip flag 0, and returns nothing.
        /// </summary>
        public static void GetImagesFromeServer(int imgflag, string facNum, string filename)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(filename))
                {
                    return;
                }

                byte[] zipBytes = ZalvaVel.Epc.Infrastructure.Common.DataLoader.GetImage(imgflag, facNum, filename);
                // An empty reply is logged and nothing is written.
                if (zipBytes.Length == 0)
                {
                    Logger.Error(string.Format("未获取到数据,{0}", filename));

                    return;
                }

                // Builds the same target folder as UncompressionFile, so a later read finds the
                // file.
                string dpath = System.IO.Path.Combine(facNum, System.IO.Path.GetDirectoryName(filename));
                if (imgflag == 3)
                {
                    dpath = System.IO.Path.GetDirectoryName(filename);
                }

                if (!DownloadData(imgflag, dpath, zipBytes))
                {
                    Logger.Error(string.Format("未获取到数据,{0}", filename));
                }

            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 验证本地图片是否存在
        /// </summary>
        /// <param name="imgflag"></param>
        /// <param name="facNum"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool isExistsLocalImg(int imgflag, string facNum, string filename)
        {
            // Checks the cache only, never the server. It reads the whole file to decide, and a
            // zero-length file counts as absent.
            byte[] bytes = ReadImageToArray(imgflag, facNum, filename);
            if (bytes != null && bytes.Length != 0)
            {
                return true;
            }
            return false;
        }

        static byte[] GetDefaultImage(int imgFlg)
        {
            byte[] bytes = null;
            String vImagePath = string.Empty;

            // Flags 0 and 3 get the small default and every other value, including unknown flags,
            // gets the large one. A missing default file gives null.
            if (imgFlg == 0 || imgFlg == 3)
            {
                vImagePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MinDefaultImageName);
            }
            else
            {
                vImagePath = System.IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, MaxDefaultImageName);
            }

            if (System.IO.File.Exists(vImagePath))
            {
                bytes = GetBytesFromFile(vImagePath);
            }
            return bytes;
        }


        /// <summary>    
        /// 获取指定文件的字节流数组    
        /// </summary>    
        /// <param name="filePath">文件路径</param>    
        /// <returns></returns>    
        public static byte[] GetBytesFromFile(String filePath)
        {
            // Opens the file read-only and lets other readers share it. A missing file throws,
            // which is why callers check File.Exists first.
            FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.Read, FileShare.Read);
            byte[] bytes = new byte[fs.Length];
            // A zero-length file returns an empty array, which callers treat like a missing image.
            if (fs.Length > 0)
                fs.Read(bytes, 0, bytes.Length);
            fs.Close();

            return bytes;
        }

        #endregion
    }
}
