using System;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Common.Views.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// http下载文件, 每读一块报告一次进度(0-100)
        /// </summary>
        public static bool HttpDownload(string url, string file, Action<double> progress)
        {
            try
            {
                HttpWebRequest request = WebRequest.Create(url) as HttpWebRequest;
                using (WebResponse response = request.GetResponse())
                using (Stream responseStream = response.GetResponseStream())
                using (Stream stream = new FileStream(file, FileMode.Create))
                {
                    long total = response.ContentLength, done = 0;
                    byte[] bArr = new byte[8192];
                    int size;
                    while ((size = responseStream.Read(bArr, 0, bArr.Length)) > 0)
                    {
                        stream.Write(bArr, 0, size);
                        done += size;
                        if (progress != null && total > 0)
                        {
                            progress(done * 100.0 / total);
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("HttpDownload", ex);
                return false;
            }
        }

        /// <summary>
        /// 文件的MD5(32位小写)
        /// </summary>
        public static string GetMD5HashFromFile(string fileName)
        {
            using (MD5 md5 = MD5.Create())
            using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(fs))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
