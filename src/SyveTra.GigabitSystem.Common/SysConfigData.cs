namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 客户端设置的内容
    /// </summary>
    public class SysConfigData
    {
        /// <summary>
        /// 本机监听的IP
        /// </summary>
        public string ServerIP = "";
        /// <summary>
        /// 本机监听的TCP命令端口
        /// </summary>
        public int ServerCmdPort = 11298;
        /// <summary>
        /// 本机监听的TCP文件端口
        /// </summary>
        public int ServerFilePort = 11299;
        /// <summary>
        /// 每轮搜索的秒数
        /// </summary>
        public int SearchSecTimes = 3;
        /// <summary>
        /// 搜索的轮数
        /// </summary>
        public int SystemSearchTimes = 3;
        /// <summary>
        /// 上次按IP搜索的IP
        /// </summary>
        public string SearchSiteIP = "";
        /// <summary>
        /// 查找客户端：按IP、按名称、名称区分大小写，及查找的IP和名称
        /// </summary>
        public bool IsByIP = true;
        /// <summary>
        /// IsByIP and IsByName are separate fields. Nothing in this class keeps them exclusive, so
        /// both can be true at once.
        /// </summary>
        public bool IsByName = false;
        public bool IsUpper = false;
        /// <summary>
        /// IP and Name hold the lookup text. They are separate from SearchSiteIP, which keeps the
        /// last IP search.
        /// </summary>
        public string IP = "";
        public string Name = "";
    }
}
