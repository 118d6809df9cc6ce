/*
 * Maps the running NT system's major and minor version numbers to a WindowsOSType, and returns
 * Unknown for any other platform.
 */
using System;

namespace Nova.Systems.Firewall
{
    /// <summary>
    /// 获取当前操作系统的类型
    /// </summary>
    public static class WindowsOSVersionGetter
    {
        /// <summary>
        /// 按Environment.OSVersion判断当前Windows版本(5.x为XP/2003，6.0 Vista，6.1 Win7，6.2/6.3 Win8，10.x Win10)
        /// </summary>
        public static WindowsOSType GetCurrentOSVertion()
        {
            OperatingSystem os = Environment.OSVersion;
            if (os.Platform != PlatformID.Win32NT)
            {
                return WindowsOSType.Unknown;
            }
            Version ver = os.Version;
            if (ver.Major == 5)
            {
                return WindowsOSType.WindowsXP;
            }
            if (ver.Major == 6)
            {
                // Any 6.x other than 6.0 and 6.1 counts as Windows8, so both 6.2 and 6.3 land
                // there.
                return ver.Minor == 0 ? WindowsOSType.WindowsVista : (ver.Minor == 1 ? WindowsOSType.Windows7 : WindowsOSType.Windows8);
            }
            // Majors 7 to 9 and anything below 5 fall through to Unknown; 10 and higher count as
            // Windows10.
            return ver.Major >= 10 ? WindowsOSType.Windows10 : WindowsOSType.Unknown;
        }
    }
}
