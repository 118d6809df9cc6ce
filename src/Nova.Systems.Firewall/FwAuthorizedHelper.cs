/*
 * Wraps one WindowsXPFirewall instance and forwards each call to it: adding a program exception,
 * ICMP echo inbound, and blocking all exceptions.
 */
namespace Nova.Systems.Firewall
{
    /// <summary>
    /// 防火墙授权：把程序加入例外、设置ICMP回显入站及例外列表(经HNetCfg.FwMgr当前配置文件)。
    /// 防火墙对象不能创建时(如非Windows系统)不做任何事
    /// </summary>
    public class FwAuthorizedHelper
    {
        private readonly WindowsXPFirewall _firewall = new WindowsXPFirewall();

        /// <summary>
        /// 程序不在例外列表中时加入
        /// </summary>
        public void FwAuthorized(string appName, string appPath)
        {
            // Checking first means a program already in the exception list is not added again.
            if (!_firewall.SpecificAppHasAdd2FirewallException(appName, appPath))
            {
                _firewall.AddApp2FirewallException(appName, appPath);
            }
        }

        /// <summary>
        /// 设置是否允许ICMP回显请求入站
        /// </summary>
        public void AllowInboundEchoRequest(bool allow)
        {
            _firewall.SetAllowInboundEchoRequest(allow);
        }

        /// <summary>
        /// 设置是否不允许例外(true阻止全部入站)
        /// </summary>
        public void ExceptionsNotAllowed(bool notAllowed)
        {
            _firewall.SetExceptionsNotAllowed(notAllowed);
        }
    }
}
