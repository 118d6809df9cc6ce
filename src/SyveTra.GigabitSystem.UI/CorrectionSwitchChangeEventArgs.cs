/*
 * Carries the correction switch state to CorrectionSwitchChangeEventHandler subscribers: whether
 * point-by-point correction and low-gray chroma correction are on, and the correction mode. All
 * three values are set once in the constructor, and the private setters keep any handler from
 * changing what later subscribers see.
 */
using System;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 校正开关改变(已写入接收卡)的事件参数
    /// </summary>
    public class CorrectionSwitchChangeEventArgs : EventArgs
    {
        public CorrectionSwitchChangeEventArgs(bool isEnable, bool isChromaCorrentionLowGray, CorrectionModeType correctionMode)
        {
            IsEnable = isEnable;
            IsChromaCorrentionLowGray = isChromaCorrentionLowGray;
            CorrectionMode = correctionMode;
        }

        /// <summary>
        /// 是否开启逐点校正
        /// </summary>
        public bool IsEnable { get; private set; }

        /// <summary>
        /// 是否开启低灰色度校正
        /// </summary>
        public bool IsChromaCorrentionLowGray { get; private set; }

        /// <summary>
        /// 校正方式
        /// </summary>
        public CorrectionModeType CorrectionMode { get; private set; }
    }

    /// <summary>
    /// 校正开关改变的事件
    /// </summary>
    public delegate void CorrectionSwitchChangeEventHandler(object sender, CorrectionSwitchChangeEventArgs e);
}
