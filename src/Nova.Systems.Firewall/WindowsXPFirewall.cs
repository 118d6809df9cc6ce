/*
 * Implements the same firewall queries and changes on the firewall manager COM object, working on
 * the one profile object the constructor takes from LocalPolicy.CurrentProfile. Each member checks
 * _profile first, so when the manager could not be created the queries report no restriction and
 * the changes do nothing. Program exceptions are keyed by executable path in
 * AuthorizedApplications. The two internal setters are the write path for the ICMP and
 * exception-list switches.
 */
using System.Reflection;

namespace Nova.Systems.Firewall
{
    /// <summary>
    /// Windows XP的防火墙：HNetCfg.FwMgr(INetFwMgr)当前配置文件(INetFwProfile)。
    /// 防火墙对象不能创建时(如非Windows系统)视为防火墙未开启：查询均为“无限制”，修改不做任何事
    /// </summary>
    public class WindowsXPFirewall : IWindowsFirewall
    {
        #region 字段
        /// <summary>
        /// 当前配置文件，不能创建防火墙对象时为null
        /// </summary>
        private readonly object _profile;
        #endregion

        public WindowsXPFirewall()
        {
            object manager = ComObject.Create("HNetCfg.FwMgr");
            if (manager != null)
            {
                // The profile is read once here; every later call keeps using this same object.
                _profile = ComObject.Get(ComObject.Get(manager, "LocalPolicy"), "CurrentProfile");
            }
        }

        #region IWindowsFirewall
        public bool IsFirewallEnabled()
        {
            return _profile != null && (bool)ComObject.Get(_profile, "FirewallEnabled");
        }

        public bool SpecificAppHasAdd2FirewallException(string appName, string appPath)
        {
            if (_profile == null)
            {
                return true;
            }
            try
            {
                // The list is indexed by appPath, not appName; a listed but disabled program gives
                // false, and an unlisted one surfaces as TargetInvocationException.
                object app = ComObject.Call(ComObject.Get(_profile, "AuthorizedApplications"), "Item", appPath);
                return (bool)ComObject.Get(app, "Enabled");
            }
            catch (TargetInvocationException)
            {
                // 例外列表中没有该程序
                return false;
            }
        }

        public void AddApp2FirewallException(string appName, string appPath)
        {
            // The application object is created before the _profile check and simply dropped when
            // either is null.
            object app = ComObject.Create("HNetCfg.FwAuthorizedApplication");
            if (_profile == null || app == null)
            {
                return;
            }
            ComObject.Set(app, "Name", appName);
            ComObject.Set(app, "ProcessImageFileName", appPath);
            ComObject.Set(app, "Enabled", true);
            // Name is only a label; ProcessImageFileName is what the later lookup by path matches.
            ComObject.Call(ComObject.Get(_profile, "AuthorizedApplications"), "Add", app);
        }

        public bool IsICMPInboundEchoRequestEnabled()
        {
            return _profile == null || (bool)ComObject.Get(ComObject.Get(_profile, "IcmpSettings"), "AllowInboundEchoRequest");
        }

        public void EnableICMPInboundEchoRequest()
        {
            SetAllowInboundEchoRequest(true);
        }

        public bool IsFirewallExceptionListEnabled()
        {
            // ExceptionsNotAllowed is the inverse flag, so the list counts as enabled while it is
            // false.
            return _profile == null || !(bool)ComObject.Get(_profile, "ExceptionsNotAllowed");
        }

        public void EnableFirewallExceptionList()
        {
            SetExceptionsNotAllowed(false);
        }

        public bool IsFirewallNotificationEnabled()
        {
            return _profile == null || !(bool)ComObject.Get(_profile, "NotificationsDisabled");
        }

        public void EnableFirewallNotification()
        {
            if (_profile != null)
            {
                ComObject.Set(_profile, "NotificationsDisabled", false);
            }
        }
        #endregion

        #region 设置(FwAuthorizedHelper也使用)
        /// <summary>
        /// 设置是否允许ICMP回显请求入站
        /// </summary>
        internal void SetAllowInboundEchoRequest(bool allow)
        {
            if (_profile != null)
            {
                ComObject.Set(ComObject.Get(_profile, "IcmpSettings"), "AllowInboundEchoRequest", allow);
            }
        }

        /// <summary>
        /// 设置是否不允许例外(阻止全部入站)
        /// </summary>
        internal void SetExceptionsNotAllowed(bool notAllowed)
        {
            if (_profile != null)
            {
                ComObject.Set(_profile, "ExceptionsNotAllowed", notAllowed);
            }
        }
        #endregion
    }
}
