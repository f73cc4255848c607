using System;

namespace ZalvaVel.Util
{
    /// <summary>
    /// 公共方法
    /// </summary>
    public static class CommonUtil
    {
        /// <summary>
        /// 解压服务端压缩内容: the packed form ZipHelper.StrZip writes (Base64 of length + GZip).
        /// Text that is not in that form gives false and an empty value.
        /// </summary>
        public static bool DepressBase64ByteString(string base64, out string value)
        {
            value = string.Empty;
            try
            {
                value = ZipHelper.StrUnZip(base64);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
