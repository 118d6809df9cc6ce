/*
 * Defines the outcome codes and the event arguments passed back when reading or writing the
 * software data area on a sender card finishes. The accessors create one CommonInfoCompeleteArgs
 * per completed operation and hand it to the caller's CommonInfoCompeleteEventHandler.
 */
using System;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 读写发送卡中软件数据(屏体、冗余信息)的结果
    /// </summary>
    public enum CommonInfoCompeleteResult
    {
        /// <summary>
        /// Zero is success. Readers of an archived value can rely on this, because the other
        /// members follow in declaration order.
        /// </summary>
        Success = 0,
        /// <summary>
        /// 读取失败(通信失败或数据损坏)
        /// </summary>
        ReadDataFault,
        /// <summary>
        /// 保存失败
        /// </summary>
        SaveDataFault
    }

    /// <summary>
    /// 读写发送卡中软件数据完成的事件参数
    /// </summary>
    public class CommonInfoCompeleteArgs : EventArgs
    {
        /// <summary>
        /// Both values are fixed at construction; the private setters keep the args read-only for
        /// event handlers.
        /// </summary>
        public CommonInfoCompeleteArgs(CommonInfoCompeleteResult result, object softwareSpaceObj)
        {
            Result = result;
            SoftwareSpaceObj = softwareSpaceObj;
        }

        public CommonInfoCompeleteResult Result { get; private set; }

        /// <summary>
        /// 读出或保存的数据(ScreenDviInfoObj、RedundancyInfoObject)，失败时为null
        /// </summary>
        public object SoftwareSpaceObj { get; private set; }
    }

    /// <summary>
    /// 读写发送卡中软件数据完成的回调(在通信线程上调用)
    /// </summary>
    public delegate void CommonInfoCompeleteEventHandler(object sender, CommonInfoCompeleteArgs args);
}
