/*
 * Runs a two-step hardware check on one communication port through the given proxy. It first reads
 * the sender model, then writes a fixed pattern to a sender register and reads it back for
 * comparison. Each step's result and an overall verdict are listed in the dialog. Texts come from
 * the message-box language file, with built-in Chinese fallbacks.
 */
using System;
using System.Linq;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 硬件自检：读发送卡型号，并对发送卡的自检寄存器做写入-读回比较；
    /// 调用者不给语言文件，窗口用消息框的语言文件(程序当前语言)
    /// </summary>
    public partial class SelfTest : LCTFunctionForm
    {
        /// <summary>
        /// 发送卡自检寄存器(4字节)
        /// </summary>
        public const int SENDER_SELFTEST_ADDR = 0x02000068;
        private static readonly byte[] TEST_PATTERN = { 0x55, 0xAA, 0x5A, 0xA5 };

        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _portName;

        public SelfTest(ILCTServerBaseProxy proxy, string portName)
        {
            InitializeComponent();
            UpdateLanguage(CustomMessageBox.LangFileName, null);
            _proxy = proxy;
            _portName = portName;
            label_Port.Text += portName;
        }

        private void crystalButton_Start_Click(object sender, EventArgs e)
        {
            listBox_Result.Items.Clear();
            // The form is disabled during the blocking hardware calls so the button cannot start a
            // second run, and it is re-enabled at the end.
            Enabled = false;
            string pass = GetText("Pass", "通过");
            string fail = GetText("Fail", "失败");
            byte[] model = HWRequest.Read(_proxy, _portName, DeviceType.Sender, 0, 0, 0, TGProtocolParser.SENDER_MODEL_ID_ADDR, 2, "ReadSenderModel");
            // The two model bytes are combined low byte first. For example, {0x34, 0x12} is shown
            // as "0x1234". A null read shows the fail text.
            listBox_Result.Items.Add(GetText("ReadModel", "读发送卡型号：")
                                     + (model != null ? pass + " (0x" + (model[0] | (model[1] << 8)).ToString("X4") + ")" : fail));
            // The read-back is tried only if the write succeeded. Otherwise readBack stays null
            // and the register step fails.
            byte[] readBack = HWRequest.Write(_proxy, _portName, DeviceType.Sender, 0, 0, 0, SENDER_SELFTEST_ADDR, TEST_PATTERN, "WriteSelfTest")
                ? HWRequest.Read(_proxy, _portName, DeviceType.Sender, 0, 0, 0, SENDER_SELFTEST_ADDR, TEST_PATTERN.Length, "ReadSelfTest") : null;
            bool isRWOK = readBack != null && readBack.SequenceEqual(TEST_PATTERN);
            listBox_Result.Items.Add(GetText("RegisterReadWrite", "寄存器读写：") + (isRWOK ? pass : fail));
            // The overall verdict passes only when both the model read and the register comparison
            // passed.
            listBox_Result.Items.Add(model != null && isRWOK ? GetText("SelfTestPass", "自检通过") : GetText("SelfTestFail", "自检失败"));
            Enabled = true;
        }
    }
}
