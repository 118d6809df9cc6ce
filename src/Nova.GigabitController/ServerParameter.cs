using System.Net.NetworkInformation;

namespace Nova.GigabitController
{
    /// <summary>
    /// Holds one server's network settings as public mutable fields. Only the UDP port starts with
    /// a preset value; both TCP ports start at zero and every address string starts empty.
    /// </summary>
    public class ServerParameter
    {
        /// <summary>
        /// UDP端口
        /// </summary>
        public int ServerUDPPort = 9966;
        /// <summary>
        /// TCP命令端口
        /// </summary>
        public int ServerTCPCmdPort = 0;
        /// <summary>
        /// TCP文件端口
        /// </summary>
        public int ServerTCPFilePort = 0;
        /// <summary>
        /// IP地址
        /// </summary>
        public string ServerIP = "";
        /// <summary>
        /// DNS
        /// </summary>
        public string ServerDNS = "";
        /// <summary>
        /// 网关
        /// </summary>
        public string ServerGateway = "";
        /// <summary>
        /// MAC地址
        /// </summary>
        public string ServerMAC = "";
        /// <summary>
        /// 子网掩码
        /// </summary>
        public string ServerSubnetMask = "";
    }
}
