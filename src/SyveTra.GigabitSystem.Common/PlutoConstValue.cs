using System.Configuration;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Pluto终端UDP协议的常量
    /// </summary>
    public static class PlutoConstValue
    {
        /// <summary>
        /// 搜索终端的广播地址：App.config的appSettings“PlutoBroadcastIP”，缺省255.255.255.255
        /// </summary>
        public static readonly string UDP_BROADCAST_IP = ConfigurationManager.AppSettings["PlutoBroadcastIP"] ?? "255.255.255.255";

        /// <summary>
        /// 终端的UDP端口
        /// </summary>
        public const int UDP_PORT = 9966;

        /// <summary>
        /// UDP数据报中各字段的分隔符
        /// </summary>
        public const char UDP_SEPERATE = '#';

        /// <summary>
        /// 终端对搜索的应答以此开头
        /// </summary>
        public const string PLUTO_SOFTWARE_TAG = "PlutoSite";
    }
}
