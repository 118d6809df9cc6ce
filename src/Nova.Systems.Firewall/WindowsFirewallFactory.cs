/*
 * Only WindowsXP maps to WindowsXPFirewall. Every other WindowsOSType value gets
 * WindowsVistaFirewall.
 */
namespace Nova.Systems.Firewall
{
    /// <summary>
    /// 按操作系统类型创建防火墙访问对象
    /// </summary>
    public static class WindowsFirewallFactory
    {
        /// <summary>
        /// XP使用HNetCfg.FwMgr接口，Vista及以后使用HNetCfg.FwPolicy2接口
        /// </summary>
        public static IWindowsFirewall GetWindowsFirewallByOSType(WindowsOSType osType)
        {
            if (osType == WindowsOSType.WindowsXP)
            {
                return new WindowsXPFirewall();
            }
            return new WindowsVistaFirewall();
        }
    }
}
