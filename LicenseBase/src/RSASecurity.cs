using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace LicenseBase
{
    /// <summary>
    /// RSA加密: encrypts with the public half of an XML key; only the key's owner can read the result.
    /// </summary>
    public class RSASecurity
    {
        /// <summary>
        /// Encrypts the UTF-8 text in blocks that fit the key (PKCS#1 v1.5, key bytes - 11 each) and
        /// returns the joined cipher blocks as Base64.
        /// </summary>
        public string Encrypt(string text, string xmlPublicKey)
        {
            using (var rsa = new RSACryptoServiceProvider())
            using (var output = new MemoryStream())
            {
                rsa.FromXmlString(xmlPublicKey);
                byte[] data = Encoding.UTF8.GetBytes(text);
                int blockSize = rsa.KeySize / 8 - 11;

                for (int offset = 0; offset < data.Length; offset += blockSize)
                {
                    byte[] block = new byte[Math.Min(blockSize, data.Length - offset)];
                    Array.Copy(data, offset, block, 0, block.Length);
                    byte[] cipher = rsa.Encrypt(block, false);
                    output.Write(cipher, 0, cipher.Length);
                }

                return Convert.ToBase64String(output.ToArray());
            }
        }
    }
}
