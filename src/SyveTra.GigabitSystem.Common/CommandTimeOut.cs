namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 硬件命令的超时(ms)
    /// </summary>
    public static class CommandTimeOut
    {
        /// <summary>
        /// 发送卡简单读写命令
        /// </summary>
        public const int SENDER_SIMPLYCOMMAND_TIMEOUT = 3000;
        /// <summary>
        /// 发送卡保存参数命令
        /// </summary>
        public const int SENDER_SAVEPARAMS_TIMEOUT = 10000;
    }
}
