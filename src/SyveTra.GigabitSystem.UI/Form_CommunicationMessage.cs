/*
 * Logs each request the proxy reports as completed into a list view. The proxy's broadcast event
 * fires on a worker thread, so OnRecvedReply queues each package to AddMessage on the UI thread
 * with BeginInvoke, and AddMessage formats one row. The event subscription follows the Proxy
 * setter: assigning a new proxy moves it, and destroying the window handle removes it.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 查看通信窗口：列出经通讯代理完成的每个命令包(时间、通信口、读写、地址、结果、数据)。
    /// 窗口创建后即开始记录；用户关闭时只隐藏
    /// </summary>
    public partial class Form_CommunicationMessage : Form, ILCTFunctionForm
    {
        #region 字段
        private ILCTServerBaseProxy _proxy;
        private Hashtable _hsLangTable = null;
        #endregion

        public Form_CommunicationMessage(ILCTServerBaseProxy proxy)
        {
            InitializeComponent();
            // The handle is created here because BeginInvoke needs one; without it, replies
            // arriving before the form is first shown would throw.
            CreateHandle();
            Proxy = proxy;
        }

        /// <summary>
        /// 记录其命令包的通讯代理：切换系统(新建代理)后改为新的代理
        /// </summary>
        public ILCTServerBaseProxy Proxy
        {
            set
            {
                // The old proxy is unsubscribed first so that a replaced proxy stops adding rows
                // and no longer keeps this form referenced through its event.
                if (_proxy != null)
                {
                    _proxy.BroadcastRecvedReplyEvent -= OnRecvedReply;
                }
                _proxy = value;
                if (_proxy != null)
                {
                    _proxy.BroadcastRecvedReplyEvent += OnRecvedReply;
                }
            }
        }

        #region ILCTFunctionForm
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            MultiLanguageUtils.UpdateLanguage(langFileName, this);
            // Loads the table that AddMessage passes to GetLanguageString for its read/write, card
            // and success texts.
            MultiLanguageUtils.ReadLanguageResource(langFileName, CLanguage.GetWindowNodeName(GetType().Name), ref _hsLangTable);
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

        #region 记录命令包
        /// <summary>
        /// 命令包完成(工作线程)：转到界面线程加入列表
        /// </summary>
        private void OnRecvedReply(object sender, CompletePackageRequestEventArgs e)
        {
            if (!IsDisposed)
            {
                // BeginInvoke queues the package without waiting, so the proxy's thread is not
                // held up while the list redraws.
                BeginInvoke(new Action<PackageBase>(AddMessage), e.Request);
            }
        }

        private void AddMessage(PackageBase pack)
        {
            string type = pack.PackageType == PackTypes.Read ? CustomTransform.GetLanguageString("Read", _hsLangTable, "读")
                          : CustomTransform.GetLanguageString("Write", _hsLangTable, "写");
            // Any device type other than Sender is labelled as a receiving card.
            string device = pack.DeviceType == (byte)DeviceType.Sender ? CustomTransform.GetLanguageString("Sender", _hsLangTable, "发送卡")
                            : CustomTransform.GetLanguageString("Scanner", _hsLangTable, "接收卡");
            // Shows the sender, port and card numbers, then the high and low words as one 8-digit
            // hex value: high 0x0200 and low 0x0040 print as 0x02000040.
            string address = string.Format("{0}-{1}-{2} 0x{3:X4}{4:X4}", pack.SenderAddr, pack.PortAddr, pack.ScanBoardAddr, pack.HighAddr, pack.LowAddr);
            // Failures show the package result, the communication result and the two-digit hex ack
            // code, separated by '/'.
            string result = pack.IsSucceed ? CustomTransform.GetLanguageString("Succeed", _hsLangTable, "成功")
                            : string.Format("{0}/{1}/0x{2:X2}", pack.PackResult, pack.CommResult, pack.AckCode);
            string data = "";
            if (pack is PackageRequestReadData)
            {
                PackageRequestReadData read = (PackageRequestReadData)pack;
                // Read data is cut to the smaller of the requested length and the buffer size, so
                // a short reply buffer does not throw.
                data = BitConverter.ToString(read.Data, 0, Math.Min(read.DataLength, read.Data.Length));
            }
            else if (pack is PackageRequestWriteData)
            {
                PackageRequestWriteData write = (PackageRequestWriteData)pack;
                data = BitConverter.ToString(write.Data, 0, write.DataLength);
            }
            // The time stamp is taken when the UI thread adds the row, not when the reply arrived.
            listView_Message.Items.Add(new ListViewItem(new[]
            {
                DateTime.Now.ToString("HH:mm:ss.fff"), pack.PortName, type + device, address, result, data
            }));
        }

        private void button_Clear_Click(object sender, EventArgs e)
        {
            listView_Message.Items.Clear();
        }
        #endregion

        #region 窗口
        private void Form_CommunicationMessage_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                // A user close is cancelled and the form is hidden, so it keeps recording and can
                // be shown again; other close reasons let it close normally.
                e.Cancel = true;
                Hide();
            }
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            // A handle recreated for a style change keeps the subscription; only a real
            // destruction detaches from the proxy, through the setter.
            if (!RecreatingHandle)
            {
                Proxy = null;
            }
            base.OnHandleDestroyed(e);
        }
        #endregion
    }
}
