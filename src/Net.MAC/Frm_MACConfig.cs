using System;
using System.Collections;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Nova.Net;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace Net.MAC
{
    /// <summary>
    /// 终端MAC地址配置窗口：回读终端的MAC地址，写入新的MAC地址(12位十六进制)；
    /// 调用者不给语言文件，窗口用消息框的语言文件(程序当前语言)
    /// </summary>
    public partial class Frm_MACConfig : Form
    {
        #region 字段
        private const byte GROUP_MCGS_KERNEL = 2;
        private const byte CMD_RW_NETWORK_MAC = 7;
        private const byte OPCODE_SET_NETWORK_MAC = 0;
        private const byte OPCODE_REQ_NETWORK_MAC = 1;

        private ILCTServerBaseProxy _proxy = null;
        private Hashtable _hsLangTable = null;
        #endregion

        public Frm_MACConfig()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 设置操作的代理
        /// </summary>
        public ILCTServerBaseProxy Proxy
        {
            set { _proxy = value; }
        }

        private void Frm_MACConfig_Load(object sender, EventArgs e)
        {
            MultiLanguageUtils.UpdateLanguage(CustomMessageBox.LangFileName, this);
            MultiLanguageUtils.ReadLanguageResource(CustomMessageBox.LangFileName, "FormMain_String", ref _hsLangTable);
            Send(OPCODE_REQ_NETWORK_MAC, " ");
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            Send(OPCODE_REQ_NETWORK_MAC, " ");
        }

        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            string mac = textBox_NewMAC.Text.Replace("-", "").Replace(":", "").Trim().ToUpper();
            if (!Regex.IsMatch(mac, "^[0-9A-F]{12}$"))
            {
                ShowMessage("MACIsError", "MAC地址不合法!", MessageBoxIconType.Warning);
                return;
            }
            Send(OPCODE_SET_NETWORK_MAC, mac);
        }

        /// <summary>
        /// 发送MAC地址的读写命令
        /// </summary>
        private void Send(byte operateCode, string data)
        {
            LCTServerNetProxy proxy = _proxy as LCTServerNetProxy;
            if (proxy == null || !proxy.IsConnected)
            {
                ShowMessage("NetConnected", "请确认网络连接是否正常!", MessageBoxIconType.Warning);
                return;
            }
            NetRequestPackage request = new NetRequestPackage(GROUP_MCGS_KERNEL, CMD_RW_NETWORK_MAC, operateCode,
                Encoding.Unicode.GetBytes(data), proxy.WaitReplyTimeOut, ShowReply);
            if (proxy.SendCustomPackage(request))
            {
                crystalButton_Read.Enabled = crystalButton_Set.Enabled = false;
            }
        }

        /// <summary>
        /// 终端的应答：命令在界面线程上发出，代理经界面线程的消息队列回调
        /// </summary>
        private void ShowReply(object sender, RecvReplyEventArgs args)
        {
            crystalButton_Read.Enabled = crystalButton_Set.Enabled = true;
            bool succeed = args.Reply.ReplyResult == ReplyState.SUCCEED;
            if (args.Request.OperateCode == OPCODE_REQ_NETWORK_MAC)
            {
                string mac = succeed && args.Reply.Data != null ? Encoding.Unicode.GetString(args.Reply.Data).PadLeft(12, '0') : "000000000000";
                label_CurMAC.Text = Regex.Replace(mac, "(..)(?!$)", "$1-");
                return;
            }
            if (succeed)
            {
                ShowMessage("SetMACSuccess", "设置MAC地址成功!", MessageBoxIconType.Info);
                Send(OPCODE_REQ_NETWORK_MAC, " ");
            }
            else
            {
                ShowMessage("SetMACFailure", "设置MAC地址失败!", MessageBoxIconType.Warning);
            }
        }

        private void ShowMessage(string key, string defaultText, MessageBoxIconType icon)
        {
            string text;
            if (!CustomTransform.GetLanguageString(key, _hsLangTable, out text))
            {
                text = defaultText;
            }
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, icon);
        }
    }
}
