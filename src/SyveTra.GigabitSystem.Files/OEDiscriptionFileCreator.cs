/*
 * Reads and writes the whole list of OE description items as one XML file by handing both
 * directions to XmlDataSerializer. The file layout is whatever that serializer produces for a
 * List<OEDiscriptionItem>, and both methods report success only as a bool.
 */
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.Files
{
    /// <summary>
    /// OE描述文件(XML)的读写
    /// </summary>
    public static class OEDiscriptionFileCreator
    {
        /// <summary>
        /// 读出OE描述文件的全部项
        /// </summary>
        /// <returns>文件不存在或损坏时返回false，itemList为null</returns>
        public static bool LoadFromOEDiscriptionFile(string fileName, out List<OEDiscriptionItem> itemList)
        {
            return XmlDataSerializer.Load(fileName, out itemList);
        }

        /// <summary>
        /// 把各项写成OE描述文件
        /// </summary>
        public static bool SaveToOEDiscriptionFile(string fileName, List<OEDiscriptionItem> itemList)
        {
            return XmlDataSerializer.Save(fileName, itemList);
        }
    }
}
