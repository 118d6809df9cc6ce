/*
 * Checks the two hardware debug windows, FrmDebuger and Frm_ParameterSetting, against a MarsServer
 * reached through an LCTServerMessageProxy. The field initializer starts the server and the
 * constructor registers the proxy on it, so each test gets its own pair, and Dispose ends them in
 * reverse order. Each test fills the window's controls, presses a button and answers the message
 * box. It then compares what it set with what comes back, either through the proxy's Read or
 * through the window's own read.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MarsServerProvider;
using Nova.GigabitController;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.MessageProxyTests;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// The two hardware debug windows against the MarsServerProvider stand-in: what they write is what is read back.
    /// </summary>
    public class DebugWindowTests : System.IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the server is running when
        /// Register is called with it.
        /// </summary>
        private readonly MarsServer _server = StartServer();
        private readonly LCTServerMessageProxy _proxy;

        public DebugWindowTests()
        {
            _proxy = Register(new LCTServerMessageProxy(), _server);
        }

        public void Dispose()
        {
            // The proxy is terminated before its server is stopped.
            _proxy.Terminate();
            _server.Stop();
        }

        [Fact]
        public void DebugerSendsTheChipConfigurationToOneReceivingCard()
        {
            ScanBoardProperty scanBoard = new ScanBoardProperty();
            // The chip type comes back as the first byte of the block read at 0x02000030.
            scanBoard.StandardLedModuleProp.DriverChipType = ChipType.MBI5024;
            using (FrmDebuger form = new FrmDebuger(_proxy, "COM3", scanBoard))
            {
                form.AllCommPortLedDisplayDic = new Dictionary<string, List<ILEDDisplayInfo>>();
                form.Show();
                ComboBox ports = Field<ComboBox>(form, "comboBox_SerilPort");
                // The port list holds just the port passed to the constructor.
                Assert.Equal(new object[] { "COM3" }, ports.Items.Cast<object>());
                // Sending to one card only: card 5 gets the block, and the read of card 6 below
                // still finds 0xFF at that address.
                Field<RadioButton>(form, "radioButton_sendToSpecial").Checked = true;
                Field<NumericUpDown>(form, "numericUpDown_scanBD").Value = 5;
                Field<NumericUpDown>(form, "numericUpDownR_low0").Value = 1;
                Field<NumericUpDown>(form, "numericUpDownG_high7").Value = 1;

                // The click's message box is answered with OK; the test's result text is the box's
                // message.
                string message = AnswerMessageBox(() => Field<Button>(form, "crystalButton_SendChipCfg").PerformClick(),
                                                  DialogResult.OK, 5000);

                Assert.Equal("发送成功！", message);
                // The 11 bytes read from card 5 are the whole configuration block, including the
                // two 0x01 bytes from the boxes set to 1.
                PackageRequestReadData read = Read(_proxy, "COM3", (byte)DeviceType.Scanner, 5, 0x02000030, 11);
                Assert.Equal(new byte[] { (byte)ChipType.MBI5024, 0xFF, 0xFF, 0x01, 0, 0, 0x80, 0, 0, 0x01, 0 }, read.Data);
                Assert.Equal(0xFF, Read(_proxy, "COM3", (byte)DeviceType.Scanner, 6, 0x02000030, 1).Data[0]);
            }
        }

        [Fact]
        public void DebugerWithoutServerSaysSo()
        {
            // Without a registration the send button reports that the service is not connected;
            // Dispose still terminates the proxy afterwards.
            _proxy.UnRegister();
            using (FrmDebuger form = new FrmDebuger(_proxy, "COM3", new ScanBoardProperty()))
            {
                form.Show();
                Assert.Equal("服务没有连接!", AnswerMessageBox(() => Field<Button>(form, "crystalButton_SendChipCfg").PerformClick()));
            }
        }

        [Fact]
        public void ParameterSettingSetsSavesAndReadsBack()
        {
            using (Frm_ParameterSetting form = new Frm_ParameterSetting(_proxy, "COM3"))
            {
                form.Show();
                // Values 7 and 66 are saved, then the boxes are set to 3 and 55. Reading back 7
                // and 66 therefore shows they came from the hardware, not from the controls.
                Field<NumericUpDown>(form, "numericUpDown_ReadStatuPeriod").Value = 7;
                Field<NumericUpDown>(form, "numericUpDown_HighSpeedThreshold").Value = 66;

                string message = AnswerMessageBox(() => Field<Button>(form, "crystalButton_Set").PerformClick(),
                                                  DialogResult.OK, 10000);

                Assert.Equal("设置参数成功", message);
                Field<NumericUpDown>(form, "numericUpDown_ReadStatuPeriod").Value = 3;
                Field<NumericUpDown>(form, "numericUpDown_HighSpeedThreshold").Value = 55;
                Field<Button>(form, "crystalButton_Read").PerformClick();
                // The read is awaited through the form's Enabled state before the boxes and
                // TipInfo are compared.
                WaitUntil(() => form.Enabled);
                Assert.Equal(7, Field<NumericUpDown>(form, "numericUpDown_ReadStatuPeriod").Value);
                Assert.Equal(66, Field<NumericUpDown>(form, "numericUpDown_HighSpeedThreshold").Value);
                Assert.Equal("调节参数读取成功", Field<ToolStripStatusLabel>(form, "TipInfo").Text);
            }
        }

        [Fact]
        public void ParameterSettingReportsAFailedRead()
        {
            // Only the port differs from the test above, and the refresh on COM9 ends with the
            // failed-read message.
            using (Frm_ParameterSetting form = new Frm_ParameterSetting(_proxy, "COM9"))
            {
                form.Show();
                string message = AnswerMessageBox(() => Field<Button>(form, "crystalButton_Refresh").PerformClick(),
                                                  DialogResult.OK, 5000);
                Assert.Equal("信号读取失败", message);
            }
        }
    }
}
