using System;
using System.Collections;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Nova.Net;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Pluto终端显示测试窗口：让终端显示选中的测试画面，或恢复正常显示；
    /// 命令数据为画面序号，-1为恢复正常显示
    /// </summary>
    public partial class Form_PlutoDisplayTest : Form, ILCTFunctionForm
    {
        #region 字段
        private const byte GROUP_MCGS_KERNEL = 2;
        private const byte CMD_DISPLAY_TEST = 18;
        private const int NORMAL_DISPLAY = -1;

        private Hashtable _hsLangTable = null;
        #endregion

        public Form_PlutoDisplayTest()
        {
            InitializeComponent();
            comboBox_TestMode.SelectedIndex = 0;
        }

        /// <summary>
        /// 终端的代理
        /// </summary>
        public LCTServerNetProxy NetProxy { get; set; }

        #region ILCTFunctionForm
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            if (windowFont != null)
            {
                Font = windowFont;
            }
            return true;
        }
        #endregion

        private void crystalButton_Start_Click(object sender, EventArgs e)
        {
            Send(comboBox_TestMode.SelectedIndex);
        }

        private void crystalButton_Stop_Click(object sender, EventArgs e)
        {
            Send(NORMAL_DISPLAY);
        }

        /// <summary>
        /// 发送显示测试命令
        /// </summary>
        private void Send(int mode)
        {
            if (NetProxy == null || !NetProxy.IsConnected)
            {
                ShowStatus("NetConnected", "请确认网络连接是否正常!", Color.Red);
                return;
            }
            NetRequestPackage request = new NetRequestPackage(GROUP_MCGS_KERNEL, CMD_DISPLAY_TEST, (byte)PlutoOperationCode.PLUTO_NET_WRITE,
                Encoding.Unicode.GetBytes(mode.ToString()), NetProxy.WaitReplyTimeOut, ShowReply);
            if (NetProxy.SendCustomPackage(request))
            {
                crystalButton_Start.Enabled = crystalButton_Stop.Enabled = false;
            }
        }

        /// <summary>
        /// 终端的应答：命令在界面线程上发出，代理经界面线程的消息队列回调
        /// </summary>
        private void ShowReply(object sender, RecvReplyEventArgs args)
        {
            crystalButton_Start.Enabled = crystalButton_Stop.Enabled = true;
            if (args.Reply.ReplyResult != (byte)PlutoOperationResult.PLUTO_NET_SUCCEED)
            {
                ShowStatus("DisplayTestFailure", "终端执行显示测试失败!", Color.Red);
            }
            else if (Encoding.Unicode.GetString(args.Request.Data) == NORMAL_DISPLAY.ToString())
            {
                ShowStatus("DisplayTestStop", "终端已恢复正常显示", Color.Green);
            }
            else
            {
                ShowStatus("DisplayTestStart", "终端正在显示测试画面", Color.Green);
            }
        }

        private void ShowStatus(string key, string defaultText, Color color)
        {
            string text;
            if (!CustomTransform.GetLanguageString(key, _hsLangTable, out text))
            {
                text = defaultText;
            }
            label_Status.ForeColor = color;
            label_Status.Text = text;
        }
    }
}
