namespace Nova.Systems.Firewall
{
    /// <summary>
    /// Windows防火墙：查询及开放本程序需要的网络权限(程序例外、ICMP回显入站、例外列表、通知)
    /// </summary>
    public interface IWindowsFirewall
    {
        /// <summary>
        /// 防火墙是否开启
        /// </summary>
        bool IsFirewallEnabled();

        /// <summary>
        /// 指定程序是否已加入防火墙例外(允许入站)
        /// </summary>
        bool SpecificAppHasAdd2FirewallException(string appName, string appPath);

        /// <summary>
        /// 把指定程序加入防火墙例外
        /// </summary>
        void AddApp2FirewallException(string appName, string appPath);

        /// <summary>
        /// 是否允许ICMP回显请求入站(被ping)
        /// </summary>
        bool IsICMPInboundEchoRequestEnabled();

        /// <summary>
        /// Allows inbound ICMP echo requests so the machine answers ping.
        /// </summary>
        void EnableICMPInboundEchoRequest();

        /// <summary>
        /// 防火墙例外列表是否生效(未阻止全部入站)
        /// </summary>
        bool IsFirewallExceptionListEnabled();

        /// <summary>
        /// Lifts blocking of all inbound traffic so the exception list applies again.
        /// </summary>
        void EnableFirewallExceptionList();

        /// <summary>
        /// 防火墙阻止程序时是否通知用户
        /// </summary>
        bool IsFirewallNotificationEnabled();

        /// <summary>
        /// Turns user notifications back on for blocked programs.
        /// </summary>
        void EnableFirewallNotification();
    }
}
