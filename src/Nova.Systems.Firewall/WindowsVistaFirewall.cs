/*
 * Implements the firewall queries and changes through the policy COM object, reaching each
 * property by name through ComObject. Profile-wide settings are read and written only for the
 * profiles currently active, found by masking CurrentProfileTypes against the three profile bits.
 * Program and ICMP exceptions are separate named inbound rules, built by CreateRule and registered
 * by AddRule. A null _policy turns each query into the unrestricted answer and each change into
 * nothing.
 */
using System.Linq;
using System.Reflection;

namespace Nova.Systems.Firewall
{
    /// <summary>
    /// Windows Vista及以后的防火墙：HNetCfg.FwPolicy2(INetFwPolicy2)，按当前生效的配置文件(域/专用/公用)判断。
    /// 防火墙对象不能创建时(如非Windows系统)视为防火墙未开启：查询均为“无限制”，修改不做任何事
    /// </summary>
    public class WindowsVistaFirewall : IWindowsFirewall
    {
        #region 常量及字段
        /// <summary>
        /// 配置文件类型NET_FW_PROFILE_TYPE2：域、专用、公用
        /// </summary>
        private static readonly int[] PROFILE_TYPES = { 1, 2, 4 };
        /// <summary>
        /// 本程序加入的ICMPv4回显请求入站规则名
        /// </summary>
        private const string ICMP_ECHO_RULE_NAME = "LCT ICMPv4 Echo Request";
        /// <summary>
        /// Protocol number 1 is ICMPv4 in the IP protocol registry.
        /// </summary>
        private const int ICMP_V4_PROTOCOL = 1;

        /// <summary>
        /// 防火墙策略，不能创建防火墙对象时为null
        /// </summary>
        private readonly object _policy = ComObject.Create("HNetCfg.FwPolicy2");
        #endregion

        #region IWindowsFirewall
        public bool IsFirewallEnabled()
        {
            // True if at least one active profile has the firewall on; with no active profile Any
            // sees nothing and the result is false.
            return _policy != null && CurrentProfiles().Any(p => (bool)ComObject.Get(_policy, "FirewallEnabled", p));
        }

        public bool SpecificAppHasAdd2FirewallException(string appName, string appPath)
        {
            // The lookup uses appName only and ignores appPath, so any enabled rule with that name
            // counts, whatever program it names.
            return _policy == null || IsRuleEnabled(appName);
        }

        public void AddApp2FirewallException(string appName, string appPath)
        {
            object rule = CreateRule(appName);
            if (rule != null)
            {
                // The rule is named appName, which is the key SpecificAppHasAdd2FirewallException
                // later looks up; the path only binds the rule to the executable.
                ComObject.Set(rule, "ApplicationName", appPath);
                AddRule(rule);
            }
        }

        public bool IsICMPInboundEchoRequestEnabled()
        {
            return _policy == null || IsRuleEnabled(ICMP_ECHO_RULE_NAME);
        }

        public void EnableICMPInboundEchoRequest()
        {
            object rule = CreateRule(ICMP_ECHO_RULE_NAME);
            if (rule != null)
            {
                ComObject.Set(rule, "Protocol", ICMP_V4_PROTOCOL);
                // The value 8:* admits ICMP type 8 (echo request) with any code.
                ComObject.Set(rule, "IcmpTypesAndCodes", "8:*");
                AddRule(rule);
            }
        }

        public bool IsFirewallExceptionListEnabled()
        {
            // Exceptions count as allowed only while no active profile blocks all inbound traffic;
            // an inactive profile's setting is ignored.
            return _policy == null || !CurrentProfiles().Any(p => (bool)ComObject.Get(_policy, "BlockAllInboundTraffic", p));
        }

        public void EnableFirewallExceptionList()
        {
            SetForCurrentProfiles("BlockAllInboundTraffic", false);
        }

        public bool IsFirewallNotificationEnabled()
        {
            return _policy == null || !CurrentProfiles().Any(p => (bool)ComObject.Get(_policy, "NotificationsDisabled", p));
        }

        public void EnableFirewallNotification()
        {
            SetForCurrentProfiles("NotificationsDisabled", false);
        }
        #endregion

        #region 私有方法
        /// <summary>
        /// 当前生效的配置文件类型
        /// </summary>
        private int[] CurrentProfiles()
        {
            // CurrentProfileTypes is a bit mask: for example 6 keeps profiles 2 and 4 and drops 1.
            int current = (int)ComObject.Get(_policy, "CurrentProfileTypes");
            return PROFILE_TYPES.Where(p => (current & p) != 0).ToArray();
        }

        private void SetForCurrentProfiles(string name, bool value)
        {
            if (_policy == null)
            {
                return;
            }
            // Only active profiles are written; inactive ones keep their current value.
            foreach (int profile in CurrentProfiles())
            {
                ComObject.Set(_policy, name, profile, value);
            }
        }

        /// <summary>
        /// 该名称的规则存在并已启用
        /// </summary>
        private bool IsRuleEnabled(string ruleName)
        {
            try
            {
                // Only TargetInvocationException is taken to mean no such rule; other exceptions
                // reach the caller. An existing but disabled rule also gives false.
                object rule = ComObject.Call(ComObject.Get(_policy, "Rules"), "Item", ruleName);
                return (bool)ComObject.Get(rule, "Enabled");
            }
            catch (TargetInvocationException)
            {
                // 没有该规则
                return false;
            }
        }

        /// <summary>
        /// 新建启用的入站允许规则(HNetCfg.FWRule的缺省方向为入站、动作为允许、适用全部配置文件)
        /// </summary>
        private object CreateRule(string ruleName)
        {
            object rule = _policy == null ? null : ComObject.Create("HNetCfg.FWRule");
            if (rule != null)
            {
                ComObject.Set(rule, "Name", ruleName);
                ComObject.Set(rule, "Enabled", true);
            }
            return rule;
        }

        private void AddRule(object rule)
        {
            ComObject.Call(ComObject.Get(_policy, "Rules"), "Add", rule);
        }
        #endregion
    }
}
