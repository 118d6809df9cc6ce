/*
 * Byte-valued codes for the Pluto terminal's custom commands (group, command, operation code and
 * result), plus the terminal's built-in output resolutions. The ClientResolution member names are
 * parsed by PlutoCommonFunction, so renaming a member changes the size it reports.
 */
namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// Pluto终端自定义命令的命令组
    /// </summary>
    public enum GigabitCmdGroup : byte
    {
        /// <summary>
        /// 终端设置
        /// </summary>
        PLUTO_SET_GROUP = 2
    }

    /// <summary>
    /// 终端设置组中的命令
    /// </summary>
    public enum PlutoCmd : byte
    {
        /// <summary>
        /// 读终端应用程序及系统版本
        /// </summary>
        PLUTO_READ_CLIENT_VERSION = 6,
        /// <summary>
        /// 读写终端输出分辨率(分辨率序号)
        /// </summary>
        PLUTO_SET_RESOLUTION = 10
    }

    /// <summary>
    /// 自定义命令的操作码
    /// </summary>
    public enum PlutoOperationCode : byte
    {
        /// <summary>
        /// Each operation code fits in one byte. Only these two are defined.
        /// </summary>
        PLUTO_NET_WRITE = 0,
        PLUTO_NET_READ = 1
    }

    /// <summary>
    /// 终端应答的结果
    /// </summary>
    public enum PlutoOperationResult : byte
    {
        /// <summary>
        /// Only the success result is named. Any other result byte has no member.
        /// </summary>
        PLUTO_NET_SUCCEED = 0
    }

    /// <summary>
    /// 终端内置的输出分辨率，值为分辨率序号，名称含宽、高
    /// </summary>
    public enum ClientResolution
    {
        /// <summary>
        /// The numeric value is the resolution index, and Enum.IsDefined over 0 to 14 decides
        /// whether an index is built in. Names must keep the form CLIENT_RES_width_height, because
        /// the prefix is cut off and the underscores become "x".
        /// </summary>
        CLIENT_RES_640_480 = 0,
        CLIENT_RES_800_480 = 1,
        CLIENT_RES_800_600 = 2,
        CLIENT_RES_1024_600 = 3,
        CLIENT_RES_1024_768 = 4,
        CLIENT_RES_1280_720 = 5,
        CLIENT_RES_1280_768 = 6,
        CLIENT_RES_1280_1024 = 7,
        CLIENT_RES_1360_768 = 8,
        CLIENT_RES_1366_768 = 9,
        CLIENT_RES_1440_900 = 10,
        CLIENT_RES_1600_900 = 11,
        CLIENT_RES_1680_1050 = 12,
        CLIENT_RES_1920_1080 = 13,
        CLIENT_RES_1920_1200 = 14
    }
}
