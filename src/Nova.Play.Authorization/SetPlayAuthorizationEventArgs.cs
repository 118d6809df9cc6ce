/*
 * Carries the outcome of one play key submission: whether the terminal's reply equalled the
 * success code, and the key decoded from the request that was sent.
 */
using System;

namespace Nova.Play.Authorization
{
    /// <summary>
    /// 设置播放授权的结果
    /// </summary>
    public class SetPlayAuthorizationEventArgs : EventArgs
    {
        public SetPlayAuthorizationEventArgs(bool setResult, string playKey)
        {
            SetResult = setResult;
            PlayKey = playKey;
        }

        /// <summary>
        /// 终端是否接受了该授权码
        /// </summary>
        public bool SetResult { get; private set; }

        /// <summary>
        /// 发给终端的播放授权码
        /// </summary>
        public string PlayKey { get; private set; }
    }

    public delegate void SetPlayAuthorizationEventHandler(object sender, SetPlayAuthorizationEventArgs args);
}
