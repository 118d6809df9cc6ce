/*
 * Reads and sets the mainboard power percentage of one communication port on the terminal, using
 * group 2, command 17. A read is sent when the form loads and from the Read button, and a write
 * comes from the Set button. Both go through Send, which checks the connection and disables both
 * buttons after a successful send. ShowReply re-enables them. For a write it reports success or
 * failure. For a read it parses the reply into the numeric box. CommPort must be set before the
 * form is shown, because Load sends the first read with it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Nova.Net;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.Message.Client;

namespace Nova.Pluto.Power
{
    /// <summary>
    /// 主板电源调节窗口：回读、设置终端上一个通信口的主板电源输出(百分比)；
    /// 命令数据为“通信口”(读)、“通信口#百分比”(写)，应答为“通信口#百分比”
    /// </summary>
    public partial class Frm_PowerAdjust : Form, ILCTFunctionForm
    {
        #region 字段
        private const byte GROUP_MCGS_KERNEL = 2;
        private const byte CMD_RW_MAINBOARD_POWER = 17;

        private ILCTServerBaseProxy _proxy = null;
        /// <summary>
        /// Starts as "" and the setter maps null to "", so Encoding.Unicode.GetBytes in Send never
        /// receives null.
        /// </summary>
        private string _commPort = "";
        private Hashtable _hsLangTable = null;
        #endregion

        public Frm_PowerAdjust()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 设置操作的代理
        /// </summary>
        public ILCTServerBaseProxy Proxy
        {
            set { _proxy = value; }
        }

        /// <summary>
        /// 调节的通信口
        /// </summary>
        public string CommPort
        {
            set
            {
                _commPort = value ?? "";
                label_CommPort.Text = _commPort;
            }
        }
        #endregion

        #region ILCTFunctionForm
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            // UpdateLanguage may have replaced label_CommPort's text with a resource string under
            // that control's name, so the port is written back.
            label_CommPort.Text = _commPort;
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            if (windowFont != null)
            {
                // A null font keeps the current one, and true is returned either way.
                Font = windowFont;
            }
            return true;
        }
        #endregion

        private void Frm_PowerAdjust_Load(object sender, EventArgs e)
        {
            // The initial read fills the box with the terminal's current value for whatever port
            // was set before showing.
            Send((byte)PlutoOperationCode.PLUTO_NET_READ, _commPort);
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            Send((byte)PlutoOperationCode.PLUTO_NET_READ, _commPort);
        }

        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            // The write payload is the port, the separator and the box's value. For example, port
            // P and value 50 give P, then the separator, then "50".
            Send((byte)PlutoOperationCode.PLUTO_NET_WRITE, _commPort + AsySysFormattor.PACKAGE_SEPARATOR + numericUpDown_Power.Value);
        }

        /// <summary>
        /// 发送电源的读写命令
        /// </summary>
        private void Send(byte operateCode, string data)
        {
            LCTServerNetProxy proxy = _proxy as LCTServerNetProxy;
            if (proxy == null || !proxy.IsConnected)
            {
                ShowMessage("NetConnected", "请确认网络连接是否正常!", MessageBoxIconType.Warning);
                return;
            }
            NetRequestPackage request = new NetRequestPackage(GROUP_MCGS_KERNEL, CMD_RW_MAINBOARD_POWER, operateCode,
                Encoding.Unicode.GetBytes(data), proxy.WaitReplyTimeOut, ShowReply);
            // The buttons are disabled only when the send succeeds, since only then will ShowReply
            // run to re-enable them.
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
            bool succeed = args.Reply.ReplyResult == (byte)PlutoOperationResult.PLUTO_NET_SUCCEED;
            // A write reply is judged by its result code alone, and its data is not read.
            if (args.Request.OperateCode == (byte)PlutoOperationCode.PLUTO_NET_WRITE)
            {
                if (succeed)
                {
                    ShowMessage("SetPowerSuccess", "设置主板电源成功!", MessageBoxIconType.Info);
                }
                else
                {
                    ShowMessage("SetPowerFailure", "设置主板电源失败!", MessageBoxIconType.Warning);
                }
                return;
            }
            // A failed reply or null data yields an empty array, which fails the length check
            // below and shows the read failure message.
            string[] items = succeed && args.Reply.Data != null ? Encoding.Unicode.GetString(args.Reply.Data).Split(AsySysFormattor.PACKAGE_SEPARATOR) : new string[0];
            int power;
            // Exactly two fields are required, and the second must parse as an int from 0 to 100.
            // For example, port, separator, "75" gives 75, while a value of "120" or a reply with
            // no separator shows the failure message. The port field is not compared.
            if (items.Length == 2 && int.TryParse(items[1], out power) && power >= 0 && power <= 100)
            {
                // The 0 to 100 check matches the NumericUpDown's default limits, which the
                // designer leaves unchanged, so this assignment cannot go out of range.
                numericUpDown_Power.Value = power;
            }
            else
            {
                ShowMessage("GetPowerFailure", "获取主板电源失败!", MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// Looks up the key in the loaded string table and falls back to the given Chinese text
        /// when the lookup fails.
        /// </summary>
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
