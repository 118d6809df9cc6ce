namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 程序数据文件的路径
    /// </summary>
    public static class ConstFilePath
    {
        /// <summary>
        /// EDID文件的缺省文件夹
        /// </summary>
        public static readonly string EDID_FILE_PATH = ConstValue.CONFIG_FOLDER + "EDID\\";

        /// <summary>
        /// 异步系统(Pluto)支持的分辨率文件
        /// </summary>
        public static readonly string RESOLUTION_PATH = ConstValue.CONFIG_FOLDER + "AsyResolution.xml";
    }
}
