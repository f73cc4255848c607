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
		public static void DownloadFile( string url, string localPath)
		{
            // The download runs asynchronously and the method returns at once; callers read
            // ProgressPercentage to follow it.
            WebClient wc = new WebClient();
            wc.DownloadFileAsync(new Uri(url), localPath);
            // The handlers are attached after the download starts; early progress events may be
            // missed.
            wc.DownloadFileCompleted += new AsyncCompletedEventHandler(Wc_DownloadFileCompleted);
            wc.DownloadProgressChanged += Wc_DownloadProgressChanged;
        }

        private static void Wc_DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            ProgressPercentage = e.ProgressPercentage;
        }

        private static void Wc_DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            
        }
	}
}
