/*
 * Settings holder that SerialzeNetWorkParameter turns into the terminal's three-section text and
 * DeserializeNetWorkParameter rebuilds; its property groups follow the same section order.
 */
namespace SyveTra.GigabitSystem.Formattor
{
    /// <summary>
    /// 异步系统的网络参数：系统名称、局域网IP参数、公网管理服务器参数；
    /// IsConfig*指出终端要应用哪几部分
    /// </summary>
    public class AsySysNetWorkParameter
    {
        #region 系统信息
        public bool IsConfigName { get; set; }
        public string Name { get; set; } = "";
        #endregion

        #region 局域网参数
        public bool IsConfigSysIP { get; set; }
        public bool EnableDHCP { get; set; }
        public string SysIP { get; set; } = "";
        public string SubnetMask { get; set; } = "";
        public string DefaultGateway { get; set; } = "";
        public string DNSAddr { get; set; } = "";
        #endregion

        #region 公网服务器参数
        public bool IsConfigServerIP { get; set; }
        /// <summary>
        /// Defaults to PlutoManager, which is 0 in the text; the parser accepts only values defined
        /// in ManagerPlat.
        /// </summary>
        public ManagerPlat ManagerPlatFrm { get; set; } = ManagerPlat.PlutoManager;
        /// <summary>
        /// PlutoManager服务器以域名指定
        /// </summary>
        public bool IsDNS { get; set; }
        /// <summary>
        /// PlutoManager服务器以静态IP指定
        /// </summary>
        public bool IsStaticIP { get; set; }
        public string DNSName { get; set; } = "";
        public string StaticIP { get; set; } = "";
        /// <summary>
        /// These port defaults apply only to a newly created object; the parser replaces them with
        /// whatever integers the text holds, with no range check.
        /// </summary>
        public int CmdPort { get; set; } = 31298;
        public int FilePort { get; set; } = 31299;
        public string NBServerIp { get; set; } = "";
        public string NBUserName { get; set; } = "";
        public string NBPassword { get; set; } = "";
        public bool EnableVPN { get; set; }
        #endregion
    }
}
