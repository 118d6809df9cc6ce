namespace SyveTra.GigabitSystem.HWConfigAccessor
{
    /// <summary>
    /// 读发送卡配置的结果
    /// </summary>
    public enum ReadConfigRes
    {
        /// <summary>
        /// Callers should check this first, because on Fault every other field keeps its default.
        /// </summary>
        Success = 0,
        /// <summary>
        /// 命令未发出或硬件无应答
        /// </summary>
        Fault
    }

    /// <summary>
    /// 读发送卡固有属性完成的回调(在通信线程上调用)
    /// </summary>
    public delegate void SenderInherentCallBack(SenderInherentCallBackInfo info, object userToken);

    /// <summary>
    /// 读发送卡HDMI设置完成的回调(在通信线程上调用)
    /// </summary>
    public delegate void HDMIConfigCallBack(HDMIConfigCallBackInfo info, object userToken);
}
