/*
 * Converts objects to and from XML with XmlSerializer, either as strings (Serialize and
 * Deserialize) or as files (SerializeObject and DeSerializeObject). It also converts objects to
 * and from Base64 text with BinaryFormatter. String output is compact XML with no declaration and
 * no namespace attributes, while file output passes through an XmlDocument before it is saved.
 * Failures are handled differently: Serialize and the two binary methods return null, whereas the
 * file methods and Deserialize let exceptions reach the caller.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
namespace ZalvaVel.Util
{
    public static class XmlSerializerHelper
    {
        /// <summary>   
        /// 类对象序列化为XML   
        /// </summary>   
        /// <typeparam name="T"></typeparam>   
        /// <param name="instance">类对象</param>   
        /// <returns>类的Xml格式字符串</returns>   
        public static string Serialize<T>(T instance) where T : class
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            // Turning on indentation while leaving IndentChars and NewLineChars empty writes every
            // element on one line with no whitespace between them.
            settings.Indent = true;
            settings.IndentChars = string.Empty;
            settings.NewLineChars = string.Empty;
            settings.NewLineHandling = NewLineHandling.Replace;
            // A writer built over a StringWriter takes its encoding from that TextWriter, so this
            // setting has no effect on the returned string.
            settings.Encoding = Encoding.UTF8;
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Mapping an empty prefix to an empty namespace stops the serializer from adding its
            // default xmlns:xsi and xmlns:xsd attributes to the root element.
            namespaces.Add(string.Empty, string.Empty);
            // The serializer is built for the static type T, not the runtime type, so a derived
            // instance must be declared to T's serializer or serialization fails and null is
            // returned.
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            StringWriter sw = new StringWriter();
            XmlWriter writer = XmlWriter.Create(sw, settings);
            try
            {
                serializer.Serialize(writer, instance, namespaces);
            }
            catch
            {
                // Any failure while serializing is swallowed here, and the caller gets null
                // instead of an exception.
                return null;
            }
            return sw.ToString();
        }

        /// <summary>   
        /// 将一个对象序列化为XML字符串   
        /// </summary>   
        /// <param name="instance">要序列化的对象</param>   
        /// <param name="path">输出路径</param>   
        public static void SerializeObject<T>(T instance, string path) where T : class
        {
            // A null instance writes nothing and leaves any existing file at path untouched.
            if (instance == null) return;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                // Using the runtime type means the members of a derived class are written too.
                XmlSerializer serializer = new XmlSerializer(instance.GetType());
                using (MemoryStream stream = new MemoryStream())
                {
                    /*
                     *序列化对象,可以序列化公共的字段，属性，这样：<Person><Age>24</Age><Name>Animal</Name></Person>
                     *为了将对象序列化为XML属性，这样更紧凑：<Person Age="24" Name="Animal"/>
                     *应该使用特性标记
                     */
                    serializer.Serialize(stream, instance);
                    // The stream must be rewound after serializing, otherwise Load would start
                    // reading at the end and find no XML.
                    stream.Position = 0;
                    xmldoc.Load(stream);
                    // Save creates the file or overwrites an existing one.
                    xmldoc.Save(path);
                    stream.Close();
                }
            }
            catch (Exception ex)
            {

                throw ex;
            }
        }

        /// <summary>   
        /// 反序列化对象   
        /// </summary>   
        /// <param name="fileName"></param>   
        /// <returns></returns>   
        public static T DeSerializeObject<T>(string fileName)
        {
            // A null or empty name returns default(T): null for reference types, zero or empty for
            // value types.
            if (string.IsNullOrEmpty(fileName))
                return default(T);

            T objectout = default(T);
            try
            {
                string attributeXml = string.Empty;
                XmlDocument xmldoc = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the file are not
                // fetched while loading.
                xmldoc.XmlResolver = null;
                xmldoc.Load(fileName);
                // The loaded document is re-read from its OuterXml text by an XmlTextReader that
                // also has no resolver.
                string xmlString = xmldoc.OuterXml;

                using (StringReader read = new StringReader(xmlString))
                {
                    Type outType = typeof(T);

                    XmlSerializer serializer = new XmlSerializer(outType);
                    using (XmlReader reader = new XmlTextReader(read) { XmlResolver = null })
                    {
                        // The root element must match what XmlSerializer expects for T; if it does
                        // not, Deserialize throws InvalidOperationException, which propagates.
                        objectout = (T)serializer.Deserialize(reader);
                        reader.Close();
                    }

                    read.Close();
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return objectout;
        }
        /// <summary>   
        /// XML反序列化为类   
        /// </summary>   
        /// <typeparam name="T"></typeparam>   
        /// <param name="xml">xml字符串</param>   
        /// <returns>类对象</returns>   
        public static T Deserialize<T>(string xml) where T : class
        {
            // There is no catch: malformed XML or a root element that does not fit T raises
            // InvalidOperationException to the caller.
            XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
            T result = null;
            using (StringReader sr = new StringReader(xml))
            {
                // The as cast yields null, not an exception, if the result is not a T.
                result = xmlSerializer.Deserialize(sr) as T;
                sr.Close();
            }
            return result;
        }
        /// <summary>   
        /// 类对象序列化Binary   
        /// </summary>   
        /// <typeparam name="T"></typeparam>   
        /// <param name="instance">类对象</param>   
        /// <returns>Binary格式字符串</returns>   
        public static string SerializeToBinary<T>(T instance) where T : class
        {
            try
            {
                // BinaryFormatter requires the runtime type, and every type it reaches, to be
                // marked Serializable; otherwise an exception is thrown and null is returned.
                MemoryStream ms = new MemoryStream();
                BinaryFormatter formatter = new BinaryFormatter();
                formatter.Serialize(ms, instance);
                // Base64 turns the raw bytes into text, so the result can be kept in a string and
                // decoded by DeserializeFromBinary.
                string binaryString = Convert.ToBase64String(ms.ToArray());
                return binaryString;
            }
            catch (Exception)
            {
                return null;
            }
        }
        /// <summary>   
        /// 类对象反序列化Binary   
        /// </summary>   
        /// <typeparam name="T"></typeparam>   
        /// <param name="binaryString">Binary格式字符串</param>   
        /// <returns>类对象</returns>   
        public static T DeserializeFromBinary<T>(string binaryString) where T : class
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                // Text that is not valid Base64 throws FormatException here, which the catch turns
                // into null.
                Byte[] buf = System.Convert.FromBase64String(binaryString);
                ms.Write(buf, 0, buf.Count());
                ms.Position = 0;
                BinaryFormatter formatter = new BinaryFormatter();
                // A stream holding some other type gives null through the as cast instead of
                // throwing.
                return formatter.Deserialize(ms) as T;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
