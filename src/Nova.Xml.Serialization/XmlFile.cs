/*
 * Loads and saves objects as XML files with XmlSerializer. Expected file and format failures
 * become a false return instead of an exception.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Nova.Xml.Serialization
{
    /// <summary>
    /// 把对象保存为XML文件及从XML文件读出(程序的配置文件)
    /// </summary>
    internal static class XmlFile
    {
        /// <summary>
        /// 读出对象，文件不存在或损坏时返回false
        /// </summary>
        public static bool Load<T>(string fileName, out T obj) where T : class
        {
            obj = null;
            try
            {
                using (FileStream stream = File.OpenRead(fileName))
                {
                    obj = (T)new XmlSerializer(typeof(T)).Deserialize(stream);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is InvalidOperationException)
            {
                // 文件不存在、不可读或内容不是该对象的XML
            }
            // Success is judged by a non-null result; obj stays null after any caught failure.
            return obj != null;
        }

        /// <summary>
        /// 保存对象(文件夹不存在时创建)，不能写入时返回false
        /// </summary>
        public static bool Save<T>(string fileName, T obj)
        {
            try
            {
                // GetFullPath lets a bare file name resolve to the current directory, so
                // GetDirectoryName yields a real folder; CreateDirectory does nothing if the
                // folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
                using (FileStream stream = File.Create(fileName))
                {
                    new XmlSerializer(typeof(T)).Serialize(stream, obj);
                }
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
