using System;
using System.Security.Cryptography;
using System.Text;
using ZalvaVel.Common.Log;

namespace ZalvaVel.Common.Views.Utils
{
    /// <summary>
    /// DES加解密(CBC): 8位的key和iv, 文本按UTF-8, 密文为base64
    /// </summary>
    public static class DesUtils
    {
        public static string DESEncrypt(string text, string key, string iv)
        {
            using (DESCryptoServiceProvider des = new DESCryptoServiceProvider { Key = Encoding.ASCII.GetBytes(key), IV = Encoding.ASCII.GetBytes(iv) })
            {
                byte[] data = Encoding.UTF8.GetBytes(text ?? string.Empty);
                return Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 空串或解不开的密文返回空串
        /// </summary>
        public static string DESDecrypt(string text, string key, string iv)
        {
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            try
            {
                using (DESCryptoServiceProvider des = new DESCryptoServiceProvider { Key = Encoding.ASCII.GetBytes(key), IV = Encoding.ASCII.GetBytes(iv) })
                {
                    byte[] data = Convert.FromBase64String(text);
                    return Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception ex)
            {
                Logger.Error("DESDecrypt", ex);
                return string.Empty;
            }
        }
    }
}
