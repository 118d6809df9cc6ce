namespace Nova.IO.Port
{
    /// <summary>
    /// 通信口(串口或网络)的通信结果
    /// </summary>
    public enum CommResults
    {
        /// <summary>
        /// 通信成功
        /// </summary>
        OK = 0,
        /// <summary>
        /// 等待应答超时
        /// </summary>
        TimeOut,
        /// <summary>
        /// 通信口未打开或连接已断开
        /// </summary>
        PortClosed,
        /// <summary>
        /// 发送失败
        /// </summary>
        SendFailed
    }
}
