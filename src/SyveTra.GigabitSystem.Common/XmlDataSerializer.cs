/*
 * Converts objects to and from XML bytes and files using XmlSerializer. The output is UTF-8
 * without a byte-order mark, without an XML declaration and without namespace attributes. That
 * keeps data stored on hardware small and identical for identical objects. Save and Load wrap the
 * byte methods and turn I/O errors into a false result instead of exceptions.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 程序数据文件及硬件中保存的数据的XML序列化(UTF-8，无XML声明及命名空间)
    /// </summary>
    internal static class XmlDataSerializer
    {
        public static byte[] ToBytes<T>(T value, bool indent)
        {
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            // Registering an empty prefix for the empty namespace stops XmlSerializer from adding
            // its default xsi/xsd namespace declarations to the root element.
            namespaces.Add("", "");
            // UTF8Encoding(false) suppresses the three-byte BOM. This matters for data written to
            // hardware, because its length is stored and read back byte for byte.
            XmlWriterSettings settings = new XmlWriterSettings { OmitXmlDeclaration = true, Indent = indent, Encoding = new UTF8Encoding(false) };
            using (MemoryStream stream = new MemoryStream())
            {
                using (XmlWriter writer = XmlWriter.Create(stream, settings))
                {
                    new XmlSerializer(typeof(T)).Serialize(writer, value, namespaces);
                }
                // Read only after the writer's using block has ended, because disposing the writer
                // flushes its buffered output into the stream.
                return stream.ToArray();
            }
        }

        /// <returns>数据不是T的XML时返回false</returns>
        public static bool FromBytes<T>(byte[] data, out T value)
        {
            value = default(T);
            try
            {
                using (MemoryStream stream = new MemoryStream(data))
                {
                    value = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (InvalidOperationException)
            {
                // XmlSerializer reports malformed or mismatched XML as InvalidOperationException,
                // so only that case becomes a false result.
                return false;
            }
            // A successful parse that yields null, for example for a nil root, also counts as
            // failure, so a true result always comes with a non-null value.
            return value != null;
        }

        /// <summary>
        /// 保存到文件，文件夹不存在时创建
        /// </summary>
        public static bool Save<T>(string fileName, T value)
        {
            try
            {
                // Creating the folder first lets a new database file be saved into a folder that
                // does not exist yet. CreateDirectory does nothing if the folder is already there.
                Directory.CreateDirectory(Path.GetDirectoryName(fileName));
                File.WriteAllBytes(fileName, ToBytes(value, true));
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <returns>文件不存在、无法读取或内容损坏时返回false</returns>
        public static bool Load<T>(string fileName, out T value)
        {
            value = default(T);
            try
            {
                // A missing file is checked first and returns false without reading. Read or parse
                // errors also return false, and value is left at its default.
                return File.Exists(fileName) && FromBytes(File.ReadAllBytes(fileName), out value);
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
