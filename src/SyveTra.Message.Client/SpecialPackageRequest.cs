namespace SyveTra.Message.Client
{
    /// <summary>
    /// 特殊命令包会话：一组必须连续执行的命令(如保存参数)，会话期间服务只处理该会话的命令
    /// </summary>
    public class SpecialPackageRequest
    {
        /// <param name="packID">会话ID(SpecialPackID)</param>
        /// <param name="timeOut">会话超时(s)，超时后服务自动结束会话</param>
        public SpecialPackageRequest(byte packID, ushort timeOut)
        {
            // SendSpecial writes PackID and then TimeOut into the request body, in that order.
            PackID = packID;
            TimeOut = timeOut;
        }

        public byte PackID { get; private set; }

        public ushort TimeOut { get; private set; }
    }

    /// <summary>
    /// 特殊命令包会话ID
    /// </summary>
    public static class SpecialPackID
    {
        /// <summary>
        /// 保存参数
        /// </summary>
        public const byte SAVE_PARAMS_ID = 1;
    }

    /// <summary>
    /// 特殊命令包会话超时(s)
    /// </summary>
    public static class SpecialPackTimeOut
    {
        /// <summary>
        /// 保存参数：也是保存命令后等待硬件写入Flash的时间
        /// </summary>
        public const ushort SAVE_PARAMS_TIMEOUT = 3;
    }
}
