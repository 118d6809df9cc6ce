/*
 * Stores a timeout value, given at construction, in a read-only field; the class exposes no other
 * members.
 */
namespace SyveTra.GigabitSystem.BrightAdjustTool
{
    /// <summary>
    /// 第三方亮度调节器的客户端回调对象：调节器经它与本程序通信，等待应答的超时由构造时给定
    /// </summary>
    public class MsgBrightAdjustClient
    {
        /// <summary>
        /// 等待应答的超时(ms)
        /// </summary>
        private readonly int _timeOut;

        public MsgBrightAdjustClient(int timeOut)
        {
            _timeOut = timeOut;
        }
    }
}
