/*
 * Carries the outcome of sending one communication port's display configuration to hardware: a
 * success flag, the port name, that port's display list and the send-only flag. All four are fixed
 * in the constructor, and the list is held by reference.
 */
using System;
using System.Collections.Generic;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体配置窗口把一个通信口的显示屏发送到硬件后的事件参数
    /// </summary>
    public class ScreenInfoChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The list is stored as passed in, so null is possible when a caller gives null.
        /// </summary>
        public ScreenInfoChangedEventArgs(bool isSuccessful, string commPortName, List<ILEDDisplayInfo> ledDisplayInfoList, bool isPsdTXonly)
        {
            IsSuccessful = isSuccessful;
            CommPortName = commPortName;
            LEDDisplayInfoList = ledDisplayInfoList;
            IsPsdTXonly = isPsdTXonly;
        }

        /// <summary>
        /// 是否发送成功
        /// </summary>
        public bool IsSuccessful { get; private set; }

        /// <summary>
        /// 通信口
        /// </summary>
        public string CommPortName { get; private set; }

        /// <summary>
        /// 该口的显示屏
        /// </summary>
        public List<ILEDDisplayInfo> LEDDisplayInfoList { get; private set; }

        /// <summary>
        /// 发送卡是否只作发送(PSD TX only)
        /// </summary>
        public bool IsPsdTXonly { get; private set; }
    }
}
