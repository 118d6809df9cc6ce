/*
 * Reads and writes the whole list of combined screens as one XML file through XmlDataSerializer.
 */
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 组合屏配置文件(XML)的读写
    /// </summary>
    public static class SupperDisplayConfigFile
    {
        /// <summary>
        /// 读出全部组合屏
        /// </summary>
        /// <param name="superDisplayList">读出的组合屏，读取失败时为空列表</param>
        /// <returns>文件不存在或损坏时返回false</returns>
        public static bool LoadAllSupperDisplayInfo(string fileName, out List<SupperDisplayInfo> superDisplayList)
        {
            // On failure the out list becomes an empty list. Callers can then iterate it without a
            // null check, whatever the return value.
            if (!XmlDataSerializer.Load(fileName, out superDisplayList))
            {
                superDisplayList = new List<SupperDisplayInfo>();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 保存全部组合屏
        /// </summary>
        public static bool SaveAllSupperDisplayInfo(string fileName, List<SupperDisplayInfo> superDisplayList)
        {
            // Returns XmlDataSerializer.Save's result unchanged.
            return XmlDataSerializer.Save(fileName, superDisplayList);
        }
    }
}
