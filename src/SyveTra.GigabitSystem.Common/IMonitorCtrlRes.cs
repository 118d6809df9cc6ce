namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 监控触发的一次控制操作的结果
    /// </summary>
    public interface IMonitorCtrlRes
    {
        /// <summary>
        /// 控制内容的说明
        /// </summary>
        string CtrlDiscription { get; }

        /// <summary>
        /// 控制是否成功
        /// </summary>
        bool IsCtrlSucceed { get; }
    }
}
