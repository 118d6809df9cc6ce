/*
 * Sends a single UDP connect request carrying this machine's listening IP, TCP port and the typed
 * terminal password. It then waits for the terminal's ReplyLCTGetConnetKey reply. Three outcomes
 * are reported: no reply, a reply rejecting the key, or a reply with PLUTO_NET_SUCCEED, which
 * closes the dialog with OK. The caller sets RemoteIp, and optionally RemotePort and OldPassword,
 * before showing the dialog.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using Nova.Resource.Language;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;

namespace Nova.GigabitController
{
    /// <summary>
    /// 连接终端窗口：以终端密码经UDP向终端发连接请求(GetConnetKey)，
    /// 终端校验密码后以TCP连接本机侦听的localIP:localPort；终端接受时以OK关闭
    /// </summary>
    public partial class Frm_ConnectLogin : Form, ILCTFunctionForm
    {
        #region 字段
        /// <summary>
        /// 等待终端应答的时间(ms)
        /// </summary>
        private const int REPLY_TIMEOUT = 3000;

        private readonly string _localIP;
        private readonly int _localPort;
        private Hashtable _hsLangTable = null;
        #endregion

        /// <param name="localIP">本机侦听的IP</param>
        /// <param name="localPort">本机侦听的TCP端口</param>
        public Frm_ConnectLogin(string localIP, int localPort)
        {
            InitializeComponent();
            _localIP = localIP;
            _localPort = localPort;
        }

        #region 属性
        /// <summary>
        /// 终端IP
        /// </summary>
        public string RemoteIp { get; set; } = "";

        /// <summary>
        /// 终端的UDP端口
        /// </summary>
        public int RemotePort { get; set; } = PlutoConstValue.UDP_PORT;

        /// <summary>
        /// 终端搜索应答中的密钥；为空时终端未设密码，不需输入
        /// </summary>
        public string OldPassword
        {
            // Write-only. An empty or null key disables the password box, and its text, normally
            // empty, is still sent as the key.
            set { textBox_Password.Enabled = !string.IsNullOrEmpty(value); }
        }
        #endregion

        #region ILCTFunctionForm
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            MultiLanguageUtils.ReadLanguageResource(langFileName, "FormMain_String", ref _hsLangTable);
            return true;
        }

        public bool UpdateFont(Font windowFont)
        {
            return true;
        }
        #endregion

        private void crystalButton_OK_Click(object sender, EventArgs e)
        {
            string text;
            byte result;
            // A false return means no usable reply arrived at all. A reply whose result is not
            // PLUTO_NET_SUCCEED is treated as a rejected password.
            if (!RequestConnect(textBox_Password.Text, out result))
            {
                if (!CustomTransform.GetLanguageString("ConnectNoReply", _hsLangTable, out text))
                {
                    text = "终端无应答，连接失败!";
                }
            }
            else if (result != (byte)PlutoOperationResult.PLUTO_NET_SUCCEED)
            {
                if (!CustomTransform.GetLanguageString("ConnectKeyError", _hsLangTable, out text))
                {
                    text = "密码错误，终端拒绝连接!";
                }
            }
            else
            {
                DialogResult = DialogResult.OK;
                return;
            }
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
        }

        /// <summary>
        /// 发送连接请求并等待终端的应答
        /// </summary>
        /// <param name="result">终端的结果，0为接受</param>
        /// <returns>收到应答返回true</returns>
        private bool RequestConnect(string key, out byte result)
        {
            // Preset to 0xFF so that result has a non-success value when no reply is received.
            result = 0xFF;
            byte[] request = Encoding.Unicode.GetBytes(UDPParameterSerialize.SerializeUDPConnectParameter(_localIP, _localPort, key));
            try
            {
                // Binding to _localIP with port 0 lets the OS pick a free port on the listening
                // interface, so the request and the reply use that interface.
                using (UdpClient client = new UdpClient(new IPEndPoint(IPAddress.Parse(_localIP), 0)))
                {
                    // The timeout applies to each Receive call. Unrelated datagrams are skipped by
                    // the loop, and each new wait restarts the 3000 ms timer, so a steady stream
                    // of other packets can extend the total wait.
                    client.Client.ReceiveTimeout = REPLY_TIMEOUT;
                    client.Send(request, request.Length, RemoteIp, RemotePort);
                    while (true)
                    {
                        IPEndPoint remote = new IPEndPoint(IPAddress.Any, 0);
                        // The reply is decoded as UTF-16, the same encoding as the request, and
                        // split into fields. The first field holds the reply type name.
                        string[] fields = Encoding.Unicode.GetString(client.Receive(ref remote)).Split(PlutoConstValue.UDP_SEPERATE);
                        string clientMAC;
                        // Only a ReplyLCTGetConnetKey reply that deserializes successfully ends
                        // the loop. Any other datagram is ignored and the loop waits again.
                        if (fields[0] == UDPCommunicatorReplyType.ReplyLCTGetConnetKey.ToString()
                            && UDPParameterSerialize.DeserializeUDPResult(fields, out clientMAC, out result))
                        {
                            return true;
                        }
                    }
                }
            }
            catch (SocketException)
            {
                // A receive timeout or a send failure raises SocketException. Both are reported to
                // the caller as no reply.
                return false;
            }
        }
    }
}
