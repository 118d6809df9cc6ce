/*
 * Sends a play authorization key to the terminal and reports the terminal's answer. The Set button
 * trims the text box, encodes it as UTF-16 (Encoding.Unicode) and sends it through an
 * LCTServerNetProxy as group 2, command 16, opcode 0, with ShowReply as the callback. The button
 * stays disabled from a successful send until ShowReply runs. ShowReply then raises
 * SetPlayAuthorizationEvent and shows a message box. UpdateLanguage fills the string table used
 * for messages, and any key it cannot find falls back to built-in Chinese text.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using Nova.Net;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Nova.Play.Authorization
{
    /// <summary>
    /// 播放授权窗口：把用户输入的播放授权码发给终端，由终端校验；结果以SetPlayAuthorizationEvent通知
    /// </summary>
    public partial class Frm_PlayAuthorization : Form
    {
        #region 字段
        private const byte GROUP_MCGS_KERNEL = 2;
        private const byte CMD_SET_PLAY_AUTHORIZATION = 16;
        private const byte OPCODE_SET_PLAY_AUTHORIZATION = 0;

        /// <summary>
        /// Only an LCTServerNetProxy is used; any other ILCTServerBaseProxy, like null, is treated
        /// as no connection.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;
        private Hashtable _hsLangTable = null;
        #endregion

        public Frm_PlayAuthorization()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 终端应答了授权码
        /// </summary>
        public event SetPlayAuthorizationEventHandler SetPlayAuthorizationEvent;

        /// <summary>
        /// 设置操作的代理
        /// </summary>
        public ILCTServerBaseProxy Proxy
        {
            set { _proxy = value; }
        }

        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Strings come from the shared FormMain_String section, not from a section named after
            // this form. The result is ignored, so the method always returns true.
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            return true;
        }

        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            string text;
            LCTServerNetProxy proxy = _proxy as LCTServerNetProxy;
            // The checks run in order: empty key, then connection, and only then the send. Both
            // failures fall through to the single warning box at the end.
            if (textBox_PlayKey.Text.Trim() == "")
            {
                if (!CustomTransform.GetLanguageString("PlayKeyIsNull", _hsLangTable, out text))
                {
                    text = "请输入播放授权码!";
                }
            }
            else if (proxy == null || !proxy.IsConnected)
            {
                if (!CustomTransform.GetLanguageString("NetConnected", _hsLangTable, out text))
                {
                    text = "请确认网络连接是否正常!";
                }
            }
            else
            {
                NetRequestPackage request = new NetRequestPackage(GROUP_MCGS_KERNEL, CMD_SET_PLAY_AUTHORIZATION, OPCODE_SET_PLAY_AUTHORIZATION,
                    Encoding.Unicode.GetBytes(textBox_PlayKey.Text.Trim()), proxy.WaitReplyTimeOut, ShowReply);
                // A true send result disables the button until ShowReply re-enables it. A false
                // result leaves it enabled. The return skips the warning box in both cases.
                crystalButton_Set.Enabled = !proxy.SendCustomPackage(request);
                return;
            }
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        /// <summary>
        /// 终端的应答：命令在界面线程上发出，代理经界面线程的消息队列回调
        /// </summary>
        private void ShowReply(object sender, RecvReplyEventArgs args)
        {
            crystalButton_Set.Enabled = true;
            // Only PLUTO_NET_SUCCEED counts as accepted, and any other result code is reported as
            // a rejection.
            bool succeed = args.Reply.ReplyResult == (byte)PlutoOperationResult.PLUTO_NET_SUCCEED;
            string text;
            if (!CustomTransform.GetLanguageString(succeed ? "SetPlayKeySuccess" : "SetPlayKeyFailure", _hsLangTable, out text))
            {
                text = succeed ? "设置播放授权成功!" : "终端拒绝了该播放授权码!";
            }
            if (SetPlayAuthorizationEvent != null)
            {
                // The key is decoded from the request that was sent, so it is the trimmed text,
                // even if the text box has changed since. The event fires before the modal box, so
                // subscribers do not wait for the user.
                SetPlayAuthorizationEvent(this, new SetPlayAuthorizationEventArgs(succeed, Encoding.Unicode.GetString(args.Request.Data)));
            }
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, succeed ? MessageBoxIconType.Info : MessageBoxIconType.Error);
        }
    }
}
