namespace Nova.Message.Common
{
    /// <summary>
    /// 命令包类型
    /// </summary>
    public enum PackTypes
    {
        /// <summary>
        /// Read and ReadData are both 0, so a default-initialized value means a plain read.
        /// </summary>
        Read = 0,
        Write
    }

    /// <summary>
    /// 读命令包的种类
    /// </summary>
    public enum ReadTypes
    {
        ReadData = 0,
        ReadFile,
        /// <summary>
        /// Existing values are fixed by position, so new kinds go at the end.
        /// </summary>
        ReadMemData
    }

    /// <summary>
    /// 命令包的目标设备类型
    /// </summary>
    public enum DeviceType : byte
    {
        /// <summary>
        /// 发送卡
        /// </summary>
        Sender = 0,
        /// <summary>
        /// 接收卡
        /// </summary>
        Scanner = 1
    }

    /// <summary>
    /// 服务对命令包的处理结果
    /// </summary>
    public enum PackageResults
    {
        OK = 0,
        /// <summary>
        /// 服务拒绝(未注册、通信口不存在或服务忙)
        /// </summary>
        Refused,
        /// <summary>
        /// 命令包内容错误
        /// </summary>
        Invalid
    }

    /// <summary>
    /// 硬件应答码
    /// </summary>
    public enum AckResults
    {
        /// <summary>
        /// Only OK is named; any other hardware code arrives as an unnamed value.
        /// </summary>
        OK = 0
    }
}
