using System.Security.Cryptography;
using System.Text;

namespace ZalvaVel.Util
{
    /// <summary>
    /// MD5加密: passwords travel as the MD5 of their UTF-8 bytes, 32 lower-case hex characters.
    /// </summary>
    public static class Md5Helper
    {
        public static string Encrypt(string value)
        {
            using (MD5 md5 = MD5.Create())
            {
                StringBuilder sb = new StringBuilder();
                foreach (byte b in md5.ComputeHash(Encoding.UTF8.GetBytes(value)))
                {
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }
    }
}
