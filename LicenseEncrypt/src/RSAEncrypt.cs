/*
 * Encrypts a string, or an object first serialized to compact XML, with the fixed public key
 * through RSASecurity.Encrypt; each call builds a new RSASecurity, so no state is shared between
 * calls.
 */
using LicenseBase;
using System.Text;
using System.Xml.Serialization;
using System.Xml;


namespace LicenseEncrypt
{
    public class RSAEncrypt
    {
        /// <summary>
        /// RSA加密字符
        /// </summary>
        /// <param name="unEncryptString">原始字符</param>
        /// <returns>加密后的字符</returns>
        public string EncryptString(string unEncryptString)
        {
            RSASecurity encryptObj = new RSASecurity();
            return encryptObj.Encrypt(unEncryptString, PublicRSAKey.PublicKey); 

        }

        public string EncryptObject<T>(T unEncryptModel)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = false; //采用XML的<xml version="1.0" encoding="utf-8"?>声明
            // With no indenting the XML is written on one line, so the encrypted text carries no
            // formatting whitespace.
            settings.Indent = false;
            settings.IndentChars = string.Empty;
            settings.NewLineChars = string.Empty;
            settings.NewLineHandling = NewLineHandling.Replace;
            settings.Encoding = Encoding.UTF8;
            XmlSerializerNamespaces xmlns = new XmlSerializerNamespaces();//可不用写xmlns:xsd和xmlns:xsi属性
            xmlns.Add("", "");

            XmlSerializer serializer = new XmlSerializer(typeof(T));
            //用来存储序列化结果
            var sw = new System.IO.StringWriter();
            XmlWriter writer = XmlWriter.Create(sw, settings);

            try
            {
                serializer.Serialize(writer, unEncryptModel, xmlns);
            }
            catch
            {
                // A failure while writing the object yields null instead of an exception, so
                // callers must check the result.
                return null; 
            }
            // The serialized XML text, not the object itself, is what gets passed to Encrypt.
            var xml = sw.ToString();
            RSASecurity encryptObj = new RSASecurity();
            return encryptObj.Encrypt(xml, PublicRSAKey.PublicKey); 
        }

    }
}
