namespace Nova.Net
{
    /// <summary>
    /// 自定义命令的应答结果
    /// </summary>
    public static class ReplyState
    {
        /// <summary>
        /// 成功
        /// </summary>
        public const byte SUCCEED = 0;
        /// <summary>
        /// 终端拒绝或执行失败
        /// </summary>
        public const byte FAILED = 1;
        /// <summary>
        /// 连接断开
        /// </summary>
        public const byte DISCONNECTED = 0xFE;
        /// <summary>
        /// 等待应答超时
        /// </summary>
        public const byte TIMEOUT = 0xFF;
    }
}
