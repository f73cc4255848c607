using System;
using System.Net;
using System.ComponentModel;

namespace EpcUpdater
{
	/// <summary>
	/// HttpDownload 的摘要说明。
	/// </summary>
	public static class HttpDownload
	{
        public static int ProgressPercentage { get; set; }

        /// <summary>
        /// Set when the download has ended; Error then tells whether it failed.
        /// </summary>
        public static bool IsCompleted { get; set; }

        public static Exception Error { get; set; }

		public static void DownloadFile( string url, string localPath)
		{
            // The download runs asynchronously and the method returns at once; callers read
            // ProgressPercentage and IsCompleted to follow it.
            ProgressPercentage = 0;
            IsCompleted = false;
            Error = null;
            WebClient wc = new WebClient();
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(Wc_DownloadFileCompleted);
            wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
            wc.DownloadFileAsync(new Uri(url), localPath);
        }

        private static void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            ProgressPercentage = e.ProgressPercentage;
        }

        private static void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            Error = e.Error;
            IsCompleted = true;
        }
	}
}
