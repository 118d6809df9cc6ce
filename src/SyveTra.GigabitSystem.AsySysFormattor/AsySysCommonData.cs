using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.AsySysFormattor
{
    /// <summary>
    /// 从异步系统(Pluto终端)取回的配置文件在本机的存放路径
    /// </summary>
    public static class AsySysCommonData
    {
        /// <summary>
        /// 终端配置文件的文件夹
        /// </summary>
        public static readonly string EmbSysConfigPath = ConstValue.CONFIG_FOLDER + "EmbSysConfig\\";

        /// <summary>
        /// 终端的监控配置文件
        /// </summary>
        public static readonly string MonitorConfigPath = EmbSysConfigPath + "MonitorConfig.xml";

        /// <summary>
        /// 终端的点检测配置文件
        /// </summary>
        public static readonly string PointDetectConfigPath = EmbSysConfigPath + "PointDetectConfig.xml";
    }
}
