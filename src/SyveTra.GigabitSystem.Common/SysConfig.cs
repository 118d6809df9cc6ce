/*
 * Keeps one process-wide SysConfigData in the public static sysData field and moves it to and from
 * SysConfig.xml. LoadInfo replaces sysData only after a successful read, and LoadDefault replaces
 * it with a fresh instance. SaveInfo writes whatever sysData holds at that moment.
 */
using Nova.Xml.Serialization;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 客户端设置(网络监听及搜索设置)，保存在配置文件夹的SysConfig.xml
    /// </summary>
    public static class SysConfig
    {
        /// <summary>
        /// 设置文件
        /// </summary>
        private static readonly string SYS_CONFIG_FILE = ConstValue.CONFIG_FOLDER + "SysConfig.xml";

        /// <summary>
        /// 当前设置
        /// </summary>
        public static SysConfigData sysData = new SysConfigData();

        /// <summary>
        /// 读取设置文件，文件不存在或损坏时返回false(设置不变)
        /// </summary>
        public static bool LoadInfo()
        {
            SysConfigData data;
            // Reads into a local first, so a failed read leaves the current settings in place.
            if (!XmlFile.Load(SYS_CONFIG_FILE, out data))
            {
                return false;
            }
            sysData = data;
            return true;
        }

        /// <summary>
        /// 恢复缺省设置
        /// </summary>
        public static void LoadDefault()
        {
            // Replaces the reference. Code still holding the old instance keeps its old values.
            sysData = new SysConfigData();
        }

        /// <summary>
        /// 保存设置，不能写入时返回false
        /// </summary>
        public static bool SaveInfo()
        {
            return XmlFile.Save(SYS_CONFIG_FILE, sysData);
        }
    }
}
