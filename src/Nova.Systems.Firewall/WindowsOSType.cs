/*
 * Windows generations the firewall code tells apart; Unknown (0) covers non-NT platforms and
 * unmatched version numbers.
 */
namespace Nova.Systems.Firewall
{
    /// <summary>
    /// Windows操作系统类型(决定使用哪一代防火墙接口)
    /// </summary>
    public enum WindowsOSType
    {
        /// <summary>
        /// 非Windows或无法识别的系统
        /// </summary>
        Unknown = 0,
        WindowsXP,
        WindowsVista,
        Windows7,
        Windows8,
        Windows10
    }
}
