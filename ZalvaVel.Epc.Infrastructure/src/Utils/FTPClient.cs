/*
 * Uploads files over FTP. The client keeps the server, credentials and a current remote directory
 * and resolves relative names against that directory. Connect only asks for the working directory
 * of remotePath, which makes the login happen. ChDir changes the stored path without contacting
 * the server, and DisConnect closes this client's connection group.
 */
using System;
using System.IO;
using System.Net;

namespace ZalvaVel.Util
{
    /// <summary>
    /// FTP客户端(广告图片上传)。Each call is one FtpWebRequest; the requests share one
    /// connection group, so they run on one logged-in connection until DisConnect closes it.
    /// </summary>
    public class FTPClient
    {
        private readonly string server;
        private readonly string user;
        private readonly string password;
        private readonly int port;
        /// <summary>
        /// A random group name for each client keeps its connections apart from other FTP requests
        /// to the same server, so DisConnect closes only this client's connections.
        /// </summary>
        private readonly string group = Guid.NewGuid().ToString("N");
        private string remotePath;

        public FTPClient(string server, string remotePath, string user, string password, int port)
        {
            this.server = server;
            this.remotePath = remotePath;
            this.user = user;
            this.password = password;
            this.port = port;
        }

        /// <summary>
        /// 连接并登录
        /// </summary>
        public void Connect()
        {
            Send(WebRequestMethods.Ftp.PrintWorkingDirectory, remotePath, null);
        }

        /// <summary>
        /// 创建目录(相对当前目录，或以/开头的绝对路径)
        /// </summary>
        public void MkDir(string dir)
        {
            Send(WebRequestMethods.Ftp.MakeDirectory, GetPath(dir), null);
        }

        /// <summary>
        /// 切换当前目录
        /// </summary>
        public void ChDir(string dir)
        {
            // Nothing is sent here, so a missing directory shows up only on the next request that
            // uses the path.
            remotePath = GetPath(dir);
        }

        /// <summary>
        /// 上传本地文件到当前目录，文件名不变
        /// </summary>
        public void Put(string fileName)
        {
            // Only the file name is kept: C:\ads\a.jpg with remotePath /img/ uploads to
            // /img/a.jpg.
            Send(WebRequestMethods.Ftp.UploadFile, GetPath(Path.GetFileName(fileName)), fileName);
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        public void DisConnect()
        {
            ServicePointManager.FindServicePoint(new UriBuilder("ftp", server, port).Uri).CloseConnectionGroup(group);
        }

        private string GetPath(string name)
        {
            // Absolute names pass unchanged. Otherwise a trailing slash on remotePath is trimmed
            // before joining, so /img/ and /img both give /img/x.
            return name.StartsWith("/") ? name : remotePath.TrimEnd('/') + "/" + name;
        }

        private void Send(string method, string path, string localFile)
        {
            var request = (FtpWebRequest)WebRequest.Create(new UriBuilder("ftp", server, port, path).Uri);
            request.Method = method;
            request.Credentials = new NetworkCredential(user, password);
            request.ConnectionGroupName = group;
            request.UseBinary = true;
            if (localFile != null)
            {
                // An upload's content is written to the request stream before GetResponse sends
                // the request.
                using (var stream = request.GetRequestStream())
                using (var file = File.OpenRead(localFile))
                {
                    file.CopyTo(stream);
                }
            }
            // GetResponse carries out the request and throws a WebException when the server
            // reports a failure. The response is disposed at once because nothing is read from it.
            using (request.GetResponse())
            {
            }
        }
    }
}
