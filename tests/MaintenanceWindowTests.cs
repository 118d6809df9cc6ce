/*
 * Drives the maintenance windows end to end against a MarsServer and an LCTServerMessageProxy
 * registered with it, then checks card memory through the same proxy. Each test seeds memory with
 * Write and opens a form the way the program does. It clicks buttons or edits cells through
 * private controls fetched with Field, waits on events or flags with WaitUntil, and reads the
 * outcome back with Read. Message boxes are captured with AnswerMessageBox so their text can be
 * asserted. Program config files that a test overwrites are recorded first and put back in
 * Dispose, and one test uses the demo proxy instead.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MarsServerProvider;
using Nova.FuncCard.UI;
using Nova.Message.Common;
using Nova.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.EDID;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.GigabitSystem.Test;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.MessageProxyTests;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// Module windows of maintenance (calibration, point detection, monitoring, function cards, picture pre-store, colour
    /// restore, EDID, hardware info), built as FormMain builds them, against the MarsServerProvider stand-in
    /// (COM3 has a sending card) and the demo proxy.
    /// </summary>
    public class MaintenanceWindowTests : IDisposable
    {
        /// <summary>
        /// This is the device type byte for receiving-card reads and writes; every ReadCard uses it
        /// on COM3.
        /// </summary>
        private const byte SCANNER = (byte)DeviceType.Scanner;
        /// <summary>
        /// Field initialisers run for every test instance xUnit creates, so each test gets its own
        /// server from StartServer.
        /// </summary>
        private readonly MarsServer _server = StartServer();
        private readonly LCTServerMessageProxy _proxy;
        /// <summary>
        /// Each test gets a unique scratch folder, named with a 32-digit hex GUID and deleted
        /// recursively in Dispose.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "MaintenanceWindowTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>the program's own files that a test writes, with what they held before</summary>
        private readonly Dictionary<string, byte[]> _savedFiles = new Dictionary<string, byte[]>();

        /// <summary>
        /// The proxy is registered with this test's server before any test body runs, so Write and
        /// Read in the tests reach that server.
        /// </summary>
        public MaintenanceWindowTests()
        {
            _proxy = Register(new LCTServerMessageProxy(), _server);
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            _proxy.Terminate();
            _server.Stop();
            Directory.Delete(_folder, true);
            // Restores each recorded program file. A null entry means the file did not exist
            // before the test, so it is deleted; otherwise its old bytes are written back.
            foreach (KeyValuePair<string, byte[]> file in _savedFiles)
            {
                if (file.Value == null)
                {
                    File.Delete(file.Key);
                }
                else
                {
                    File.WriteAllBytes(file.Key, file.Value);
                }
            }
        }

        /// <summary>A screen of one row of receiving cards 2 x 1 on port 0 of sending card 0.</summary>
        private static ComplexLEDDisplayInfo Screen(params ushort[] cards)
        {
            // Card i sits at X = 2i. So Screen(0, 1) is 4 x 1 pixels, with card 0 covering X 0-1
            // and card 1 covering X 2-3, while Screen(2) is a single 2 x 1 card at X 0.
            ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
            for (int i = 0; i < cards.Length; i++)
            {
                screen.ScanBoardRegionList.Add(new ScanBoardRegion { ScannerIndex = cards[i], X = 2 * i, Width = 2, Height = 1 });
            }
            return screen;
        }

        private static Dictionary<string, List<ILEDDisplayInfo>> Ports(params ILEDDisplayInfo[] com3Screens)
        {
            // Only COM3 gets screens. Their order gives the display names the tests use: COM3-1
            // for the first screen and COM3-2 for the second.
            return new Dictionary<string, List<ILEDDisplayInfo>> { { "COM3", com3Screens.ToList() } };
        }

        private byte[] ReadCard(ushort card, int address, int length)
        {
            // Reads length bytes from the given receiving card on COM3 and returns only the data
            // part of the reply.
            return Read(_proxy, "COM3", SCANNER, card, address, length).Data;
        }

        private void SaveProgramFile(string file)
        {
            // Only the first call for a path records anything, so a later call in the same test
            // cannot replace the true original with the test's own content.
            if (!_savedFiles.ContainsKey(file))
            {
                _savedFiles[file] = File.Exists(file) ? File.ReadAllBytes(file) : null;
            }
        }

        private static LCTServerProxyTest StartDemoProxy()
        {
            // Points the program at the demo data, then creates and initialises the demo proxy;
            // the caller must Terminate it.
            DemoProxyTests.PointAtTheDemoData();
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            return proxy;
        }

        #region Calibration
        /// <summary>
        /// Opens the calibration window in the program's steps. The static chip and sender settings
        /// are reset first, since static fields outlive each test. The three handlers are attached
        /// before initialisation, so anything raised while opening is recorded.
        /// </summary>
        private Frm_CorrectionConfig OpenCorrection(string port, Dictionary<string, List<ILEDDisplayInfo>> screens, List<object> events)
        {
            Frm_CorrectionConfig.ChipBuildInAttributeDict = new Dictionary<ChipType, ChipInfo>();
            Frm_CorrectionConfig.SenderProp = new SenderProperty();
            Frm_CorrectionConfig form = new Frm_CorrectionConfig(_proxy, new List<ILEDDisplayInfo>(), NSCardType.SENDER_CARD_S2, port);
            form.BeginUploadCoefsEvent += (s, e) => events.Add("begin");
            form.EndUploadCoefsEvent += (s, e) => events.Add("end");
            form.CorrectionSwitchChangeEvent += (s, e) => events.Add(e);
            // IsInitialize stays false while the language and initial state load and is set true
            // only afterwards; the switch test checks that opening raises no event.
            form.IsInitialize = false;
            form.UpdateLanguage(LangFile("zh-CN"), "");
            form.InitialForm();
            form.IsInitialize = true;
            // Screens are assigned after initialisation and before Show; Ports() with no arguments
            // leaves COM3 without screens.
            form.AllCommPortLedDisplayDic = screens;
            form.Show();
            return form;
        }

        [Fact]
        public void CalibrationSwitchGoesToEveryCardOfThePortAndIsReported()
        {
            // The switch bytes run in the order enable, low-grey chroma, mode. Only the middle
            // byte goes from 0 to 1 when the low-grey box is ticked below, and the other two match
            // the ticked enable box and mode index 1.
            Write(_proxy, "COM3", SCANNER, 0, Frm_CorrectionConfig.CORRECTION_SWITCH_ADDR, new byte[] { 1, 0, 1 });
            List<object> events = new List<object>();
            using (Frm_CorrectionConfig form = OpenCorrection("COM3", Ports(), events))
            {
                Assert.True(Field<CheckBox>(form, "checkBox_enableCorrection").Checked);
                Assert.Equal(1, Field<ComboBox>(form, "comboBox_correctionMode").SelectedIndex);
                // Loading the stored switch into the controls must not count as a change.
                Assert.Empty(events);

                Field<CheckBox>(form, "checkBox_lowGrayChroma").Checked = true;
                // Ticking the box raises a CorrectionSwitchChangeEvent carrying the whole new
                // state, with mode index 1 reported as Chroma.
                WaitUntil(() => events.Count == 1);

                CorrectionSwitchChangeEventArgs args = (CorrectionSwitchChangeEventArgs)events[0];
                Assert.Equal(new object[] { true, true, CorrectionModeType.Chroma },
                             new object[] { args.IsEnable, args.IsChromaCorrentionLowGray, args.CorrectionMode });
                // Card 7 belongs to no configured screen, yet it holds the new switch, so the
                // switch reaches the port's cards regardless of the screen list.
                Assert.Equal(new byte[] { 1, 1, 1 }, ReadCard(7, Frm_CorrectionConfig.CORRECTION_SWITCH_ADDR, 3));
            }
        }

        [Fact]
        public void CoefficientsAreUploadedToEachCardItsPart()
        {
            // Twelve data bytes follow the four leading bytes, which is three per pixel for the 4
            // x 1 screen. The first six land on card 0 (X 0-1) and the last six on card 1 (X 2-3).
            string file = Path.Combine(_folder, "coefs.bin");
            File.WriteAllBytes(file, new byte[] { 4, 0, 1, 0, 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 });
            List<object> events = new List<object>();
            using (Frm_CorrectionConfig form = OpenCorrection("COM3", Ports(Screen(0, 1)), events))
            {
                Field<TextBox>(form, "textBox_coefFile").Text = file;
                string message = AnswerMessageBox(() => Field<Button>(form, "crystalButton_upload").PerformClick(), DialogResult.OK, 10000);

                Assert.Equal("校正系数上传成功", message);
                // The begin and end events have both arrived by the time the success box is
                // answered.
                Assert.Equal(new object[] { "begin", "end" }, events);
                Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6 }, ReadCard(0, Frm_CorrectionConfig.CORRECTION_COEF_ADDR, 6));
                Assert.Equal(new byte[] { 7, 8, 9, 10, 11, 12 }, ReadCard(1, Frm_CorrectionConfig.CORRECTION_COEF_ADDR, 6));
            }
        }

        [Fact]
        public void CoefficientsThatDoNotFitTheScreenOrAFailedUploadAreReported()
        {
            string file = Path.Combine(_folder, "coefs.bin");
            // Compared with the passing file, this one starts with 2 instead of 4 and carries six
            // data bytes instead of twelve, so the form rejects it for the 4 x 1 screen.
            File.WriteAllBytes(file, new byte[] { 2, 0, 1, 0, 1, 2, 3, 4, 5, 6 });
            List<object> events = new List<object>();
            using (Frm_CorrectionConfig form = OpenCorrection("COM3", Ports(Screen(0, 1)), events))
            {
                Field<TextBox>(form, "textBox_coefFile").Text = file;
                Assert.Equal("系数文件不存在或与显示屏的尺寸不符！",
                             AnswerMessageBox(() => Field<Button>(form, "crystalButton_upload").PerformClick()));
                // The rejection comes before any upload: no begin event is raised and card 0's
                // first coefficient byte still reads 0xFF.
                Assert.Empty(events);
                Assert.Equal(0xFF, ReadCard(0, Frm_CorrectionConfig.CORRECTION_COEF_ADDR, 1)[0]);
            }
            File.WriteAllBytes(file, new byte[] { 2, 0, 1, 0, 1, 2, 3, 4, 5, 6 });
            // COM9 has no sending card on this server, so reading the switch already fails at open
            // and the status label shows it.
            using (Frm_CorrectionConfig form = OpenCorrection("COM9", new Dictionary<string, List<ILEDDisplayInfo>> { { "COM9", new List<ILEDDisplayInfo> { Screen(0) } } }, events))
            {
                Assert.Equal("读取校正开关失败", Field<Label>(form, "label_status").Text);
                Field<TextBox>(form, "textBox_coefFile").Text = file;
                Assert.Equal("校正系数上传失败！",
                             AnswerMessageBox(() => Field<Button>(form, "crystalButton_upload").PerformClick(), DialogResult.OK, 10000));
                // The shared events list was still empty after the first block, so begin and end
                // come from this upload and are raised even when it fails.
                Assert.Equal(new object[] { "begin", "end" }, events);
            }
        }
        #endregion

        #region Point detection
        [Fact]
        public void PointDetectionSumsTheBadPointsOfEachScreen()
        {
            // Results 3 and 4 on the first screen's two cards add up to 7 in its row. Card 2, the
            // second screen, has no result written, and its row shows the failure text.
            Write(_proxy, "COM3", SCANNER, 0, FrmPointDetect.POINT_DETECT_RESULT_ADDR, new byte[] { 3, 0 });
            Write(_proxy, "COM3", SCANNER, 1, FrmPointDetect.POINT_DETECT_RESULT_ADDR, new byte[] { 4, 0 });
            // Only COM3-1 has a stored threshold (50). COM3-2 gets the default, which the form
            // also adds to this static dictionary.
            FrmPointDetect.PointDetectConfigDict = new SerializableDictionary<string, PointDetectConfig> { { "COM3-1", new PointDetectConfig { Threshold = 50 } } };
            List<string> events = new List<string>();
            using (FrmPointDetect form = new FrmPointDetect())
            {
                form.BeginDetectEvent += (s, e) => events.Add("begin");
                form.CompletedDetectEvent += (s, e) => events.Add("completed");
                form.ServerProxy = _proxy;
                form.AllCommPortLedDisplayDic = Ports(Screen(0, 1), Screen(2));
                form.LoadConfigFile();
                form.Show();
                DataGridView grid = Field<DataGridView>(form, "dataGridView_screen");

                Field<Button>(form, "crystalButton_detect").PerformClick();
                // IsAllowCloseWin is false right after the click, before both detection events
                // have arrived.
                Assert.False(form.IsAllowCloseWin);
                WaitUntil(() => events.Count == 2);

                Assert.Equal(new[] { "begin", "completed" }, events);
                Assert.Equal(new object[] { "7", "检测失败" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
                // Each card's command is 1 followed by its screen's threshold: 50 for card 1 of
                // COM3-1 and the default for card 2 of COM3-2.
                Assert.Equal(new byte[] { 1, 50 }, ReadCard(1, FrmPointDetect.POINT_DETECT_CMD_ADDR, 2));
                Assert.Equal(new byte[] { 1, FrmPointDetect.DEFAULT_THRESHOLD }, ReadCard(2, FrmPointDetect.POINT_DETECT_CMD_ADDR, 2));
                Assert.Equal(FrmPointDetect.DEFAULT_THRESHOLD, FrmPointDetect.PointDetectConfigDict["COM3-2"].Threshold);

                // A threshold outside 0-255 in the third column is rejected with a message, and no
                // further detection starts, since the event count stays at 2.
                grid.Rows[0].Cells[2].Value = "300";
                Assert.Equal("检测阈值应为0～255的整数！", AnswerMessageBox(() => Field<Button>(form, "crystalButton_detect").PerformClick()));
                Assert.Equal(2, events.Count);
            }
        }
        #endregion

        #region Monitoring
        /// <summary>
        /// Builds one physical display named COM3-1 from display index 0 of COM3, the first screen
        /// that Ports lists.
        /// </summary>
        private static List<PhysicalDisplayInfo> OneDisplay()
        {
            return new List<PhysicalDisplayInfo>
            {
                new PhysicalDisplayInfo { Name = "COM3-1", SubDisplayList = { new SubDisplayInfo { CommPort = "COM3", DisplayIndex = 0 } } }
            };
        }

        /// <summary>
        /// Builds the monitor over one three-card screen (cards 0 to 2) with empty redundancy info.
        /// Notices are added under a lock because they come from the monitor thread started here.
        /// </summary>
        private Frm_MonitorStatusDisplay StartMonitor(List<MonitorFaultAndAlarmInfoNotifyArgs> notices)
        {
            Frm_MonitorStatusDisplay form = new Frm_MonitorStatusDisplay(_proxy, OneDisplay(), Ports(Screen(0, 1, 2)),
                                                                         new Dictionary<string, List<SenderRedundancyInfo>>());
            form.MonitorErrNotifyEvent += (s, e) => { lock (notices) { notices.Add(e); } };
            form.Show();
            form.StartMonitorThread();
            return form;
        }

        [Fact]
        public void MonitorReportsFaultsAndAlarmsToTheErrorPanelAndShowsThemByType()
        {
            // Card 0 gets 35 and card 1 gets 65 as their first status byte, each with 50 as the
            // second; card 2 is left unwritten.
            Write(_proxy, "COM3", SCANNER, 0, Frm_MonitorStatusDisplay.MONITOR_STATUS_ADDR, new byte[] { 35, 50 });
            Write(_proxy, "COM3", SCANNER, 1, Frm_MonitorStatusDisplay.MONITOR_STATUS_ADDR, new byte[] { 65, 50 });
            List<MonitorFaultAndAlarmInfoNotifyArgs> notices = new List<MonitorFaultAndAlarmInfoNotifyArgs>();
            using (Frm_MonitorStatusDisplay form = StartMonitor(notices))
            using (UC_ErrInfo panel = new UC_ErrInfo())
            {
                WaitUntil(() => notices.Count > 0);
                MonitorFaultAndAlarmInfoNotifyArgs notice = notices[0];
                Assert.Equal(new object[] { 1, 1, true }, new object[] { notice.FaultMonitorInfo["COM3-1"], notice.AlarmMonitorInfo["COM3-1"], notice.MonitorValidInfo["COM3-1"] });

                // The panel takes the notice's four dictionaries, and its first row holds the
                // name, fault count and alarm count as strings.
                panel.UpdateCurErrInfo(notice.FaultMonitorInfo, notice.AlarmMonitorInfo, notice.RefreshTypeInfo, notice.MonitorValidInfo);
                DataGridView panelGrid = Field<DataGridView>(panel, "dataGridView_errInfo");
                Assert.Equal(new object[] { "COM3-1", "1", "1" }, panelGrid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                string clicked = null;
                panel.OneErrInfoFrm.ClickFaultOrAlarmInfoEvent += (name, type) => form.SetDisplayPagesAndType(clicked = name, type);
                // The private cell-click handler is invoked by reflection on column 1, row 0, the
                // fault count. Its ClickFaultOrAlarmInfoEvent then filters the monitor grid by
                // name and type.
                typeof(UC_ErrInfo).GetMethod("dataGridView_errInfo_CellContentClick", BindingFlags.Instance | BindingFlags.NonPublic)
                                  .Invoke(panel, new object[] { panelGrid, new DataGridViewCellEventArgs(1, 0) });

                Assert.Equal("COM3-1", clicked);
                DataGridView grid = Field<DataGridView>(form, "dataGridView_status");
                // Filtered to faults, the grid has a single row showing 3, "--" and the fault
                // text. This fits the third card, for which nothing was written.
                Assert.Equal(new object[] { 3, "--", "故障" }, new[] { 3, 4, 6 }.Select(i => grid.Rows[0].Cells[i].Value));
                Assert.Single(grid.Rows);
                form.SetDisplayPagesAndType("COM3-1", MonitorDisplayType.All);
                // With all types shown, the grid has three rows, and card 0's bytes 35 and 50
                // appear as "35" and "5.0" with the normal text.
                Assert.Equal(new object[] { "35", "5.0", "正常" }, new[] { 4, 5, 6 }.Select(i => grid.Rows[0].Cells[i].Value));
                Assert.Equal(3, grid.Rows.Count);
            }
        }

        [Fact]
        public void PausedMonitorReadsNothingUntilResumed()
        {
            List<MonitorFaultAndAlarmInfoNotifyArgs> notices = new List<MonitorFaultAndAlarmInfoNotifyArgs>();
            using (Frm_MonitorStatusDisplay form = StartMonitor(notices))
            {
                // After the first round the thread is paused. A status written to card 2 and a
                // refresh click must then produce no notice during the 500 ms sleep.
                WaitUntil(() => notices.Count == 1);
                form.PauseMonitorThread();
                Write(_proxy, "COM3", SCANNER, 2, Frm_MonitorStatusDisplay.MONITOR_STATUS_ADDR, new byte[] { 30, 50 });
                Field<Button>(form, "crystalButton_refresh").PerformClick();
                System.Threading.Thread.Sleep(500);
                Assert.Single(notices);

                form.ResumeMonitorThread();
                // Once resumed, the next round reads the cards again and reports 2 faults for
                // COM3-1, with card 2 now holding a status.
                WaitUntil(() => notices.Count == 2);
                Assert.Equal(2, notices[1].FaultMonitorInfo["COM3-1"]);
                form.IsCloseFrm = true;
                form.StopMonitorThread();
            }
        }

        [Fact]
        public void OverheatedDisplayHasItsFunctionCardPowerSwitchedOffOnceAndTheCardGoesManual()
        {
            // The function-card config file is recorded before both cards are saved to it; only
            // FC1 belongs to display COM3-1.
            SaveProgramFile(FuncCardInfo.CONFIG_FILE);
            FuncCardInfo funcCard = new FuncCardInfo { Name = "FC1", CommPort = "COM3", CardIndex = 9, DisplayName = "COM3-1" };
            FuncCardInfo.Save(new List<FuncCardInfo> { funcCard, new FuncCardInfo { Name = "FC2", CommPort = "COM3", CardIndex = 8, DisplayName = "other" } });
            Write(_proxy, "COM3", SCANNER, 9, FuncCardInfo.FUNCCARD_POWER_ADDR, new byte[] { 1 });
            Write(_proxy, "COM3", SCANNER, 8, FuncCardInfo.FUNCCARD_POWER_ADDR, new byte[] { 1 });
            // Card 1 of COM3-1 reports 85 as its first status byte, which makes the monitor switch
            // off that display's function-card power.
            Write(_proxy, "COM3", SCANNER, 1, Frm_MonitorStatusDisplay.MONITOR_STATUS_ADDR, new byte[] { 85, 50 });
            List<MonitorFaultAndAlarmInfoNotifyArgs> notices = new List<MonitorFaultAndAlarmInfoNotifyArgs>();
            List<MonitorContrlInfoArgs> controls = new List<MonitorContrlInfoArgs>();
            using (Frm_FuncCardManagement funcCardForm = new Frm_FuncCardManagement(_proxy))
            using (Frm_MonitorStatusDisplay form = new Frm_MonitorStatusDisplay(_proxy, OneDisplay(), Ports(Screen(0, 1)), null))
            {
                form.MonitorErrNotifyEvent += (s, e) => { lock (notices) { notices.Add(e); } };
                form.MonitorControlEvent += (s, e) => controls.Add(e);
                // The manual-page event is marshalled with Invoke onto the function-card window's
                // thread before that window changes its tab.
                form.SetPowerPageIsManualEvent += (s, e) => funcCardForm.Invoke((Action)(() => funcCardForm.ChangePowerCtrlModePage(e.CurFCAddr, PowerPageType.ManualControl)));
                funcCardForm.Show();
                form.StartMonitorThread();
                // The first round gives one notice and one control action. After
                // ResumeMonitorThread a second round runs, and the control list staying at one
                // shows the power is switched off only once.
                WaitUntil(() => notices.Count == 1 && controls.Count == 1);
                form.ResumeMonitorThread();
                WaitUntil(() => notices.Count == 2);

                Assert.Single(controls);
                Assert.EndsWith("COM3-1 温度过高，已关闭电源", controls[0].DisplayStr);
                // Only FC1's card 9 loses power; FC2's card 8, on another display, keeps its 1.
                Assert.Equal(new byte[] { 0 }, ReadCard(9, FuncCardInfo.FUNCCARD_POWER_ADDR, 1));
                Assert.Equal(new byte[] { 1 }, ReadCard(8, FuncCardInfo.FUNCCARD_POWER_ADDR, 1));
                // The saved card turns manual, and the function-card window shows its manual tab.
                WaitUntil(() => FuncCardInfo.Load()[0].IsManual);
                Assert.Equal(Field<TabPage>(funcCardForm, "tabPage_manual"), Field<TabControl>(funcCardForm, "tabControl_power").SelectedTab);
                // The log preview gets a fixed time, so its text is that time followed by the
                // display, card name and result from CtrlResDic. The \r\n is replaced to match
                // Environment.NewLine.
                Assert.Equal("2000-01-02 03:04:05\r\nCOM3-1 FC1 关闭电源：成功".Replace("\r\n", Environment.NewLine),
                             AnswerMessageBox(() => form.OpenCtrlLogPreviewFrm(form, new DateTime(2000, 1, 2, 3, 4, 5), controls[0].CtrlResDic)));
            }
        }
        #endregion

        #region Function cards
        [Fact]
        public void FunctionCardPowerIsSwitchedByHandAndFollowsItsSendingCardsPort()
        {
            // Both the function-card file and the serial-match file are recorded before being
            // overwritten.
            SaveProgramFile(FuncCardInfo.CONFIG_FILE);
            SaveProgramFile(ConfigFile.LCT_SERIALMATCH_CONFIGFILE);
            // The card is saved on COM1 with sender serial 12345678, and the serial-match file
            // maps that serial to COM3, so UpdateConfigSerialPort moves the card to COM3 and saves
            // it.
            FuncCardInfo.Save(new List<FuncCardInfo> { new FuncCardInfo { Name = "hand", SenderSN = "12345678", CommPort = "COM1", CardIndex = 5 } });
            File.WriteAllLines(ConfigFile.LCT_SERIALMATCH_CONFIGFILE, new[] { "12345678=COM3" });
            using (Frm_FuncCardManagement form = new Frm_FuncCardManagement(_proxy))
            {
                form.Show();
                form.UpdateConfigSerialPort();
                Assert.Equal("COM3", FuncCardInfo.Load()[0].CommPort);

                DataGridView grid = Field<DataGridView>(form, "dataGridView_funcCard");
                // Selecting the first row picks the card, and tab index 1 is the page whose
                // power-on button is clicked.
                grid.CurrentCell = grid.Rows[0].Cells[0];
                Field<TabControl>(form, "tabControl_power").SelectedIndex = 1;
                Field<Button>(form, "crystalButton_powerOn").PerformClick();
                // IsAllowCloseFrm turns true once the power command has finished; card 5 then
                // reads 1, and the card is marked manual.
                WaitUntil(() => form.IsAllowCloseFrm);
                Assert.Equal(new byte[] { 1 }, ReadCard(5, FuncCardInfo.FUNCCARD_POWER_ADDR, 1));
                Assert.True(FuncCardInfo.Load()[0].IsManual);

                // Closing hides the window instead of disposing it.
                form.Close();
                Assert.False(form.IsDisposed);
                Assert.False(form.Visible);
            }
        }

        [Fact]
        public void PowerScheduleIsOnFromTheOnTimeUntilTheOffTimeEvenOverMidnight()
        {
            // The on time is inclusive and the off time exclusive, so the day card is on from
            // 08:00 to 21:59 and off at 22:00. When the off time is earlier than the on time the
            // period wraps past midnight: the night card is on at 23:00 and 06:29 and off at 06:30
            // and noon.
            FuncCardInfo day = new FuncCardInfo { PowerOnTime = "08:00", PowerOffTime = "22:00" };
            FuncCardInfo night = new FuncCardInfo { PowerOnTime = "22:00", PowerOffTime = "06:30" };
            Func<FuncCardInfo, int, int, bool?> at = (card, h, m) => card.ScheduledPower(new DateTime(2020, 1, 1, h, m, 0));

            Assert.Equal(new bool?[] { false, true, true, false }, new[] { at(day, 7, 59), at(day, 8, 0), at(day, 21, 59), at(day, 22, 0) });
            Assert.Equal(new bool?[] { true, true, false, false }, new[] { at(night, 23, 0), at(night, 6, 29), at(night, 6, 30), at(night, 12, 0) });
            // A time that does not parse yields null instead of a power state.
            Assert.Null(new FuncCardInfo { PowerOnTime = "8 Uhr", PowerOffTime = "22:00" }.ScheduledPower(DateTime.Now));
        }
        #endregion

        #region Picture pre-store, colour restore, EDID, hardware info
        [Fact]
        public void PrestorePictureIsScaledToTheScreenAndStoredCardByCard()
        {
            // The 4 x 1 picture with pixels (1,2,3), (4,5,6), (7,8,9) and (10,11,12) fits the 4 x
            // 1 COM3-1 screen, so card 1, covering X 2-3, stores the bytes 7 to 12.
            string picture = Path.Combine(_folder, "picture.png");
            using (Bitmap bitmap = new Bitmap(4, 1))
            {
                bitmap.SetPixel(0, 0, Color.FromArgb(1, 2, 3));
                bitmap.SetPixel(1, 0, Color.FromArgb(4, 5, 6));
                bitmap.SetPixel(2, 0, Color.FromArgb(7, 8, 9));
                bitmap.SetPixel(3, 0, Color.FromArgb(10, 11, 12));
                bitmap.Save(picture, ImageFormat.Png);
            }
            SerializableDictionary<string, PicturePrestoreConfig> configs = new SerializableDictionary<string, PicturePrestoreConfig>
            {
                { "COM3-1", new PicturePrestoreConfig { IsEnabled = true, PictureFile = picture } }
            };
            // Card 2 of COM3-2 starts enabled. COM3-2 has no config, so the store writes 0 to its
            // enable byte and adds a disabled config for it.
            Write(_proxy, "COM3", SCANNER, 2, FrmStoreSetting.PRESTORE_ENABLE_ADDR, new byte[] { 1 });
            using (FrmStoreSetting form = new FrmStoreSetting())
            {
                form.ServerProxy = _proxy;
                form.PicturePrestoreConfigDict = configs;
                form.AllCommPortLedDisplayDic = Ports(Screen(0, 1), Screen(2));
                form.Show();

                Field<Button>(form, "crystalButton_store").PerformClick();
                WaitUntil(() => form.IsAllowCloseWin);

                Assert.Equal("预存画面存储成功", Field<Label>(form, "label_status").Text);
                Assert.Equal(new byte[] { 7, 8, 9, 10, 11, 12 }, ReadCard(1, FrmStoreSetting.PRESTORE_PICTURE_ADDR, 6));
                Assert.Equal(new byte[] { 1 }, ReadCard(0, FrmStoreSetting.PRESTORE_ENABLE_ADDR, 1));
                Assert.Equal(new byte[] { 0 }, ReadCard(2, FrmStoreSetting.PRESTORE_ENABLE_ADDR, 1));
                Assert.False(configs["COM3-2"].IsEnabled);

                // Enabling the second row, which has no picture file, is rejected with a message
                // and leaves its config disabled.
                Field<DataGridView>(form, "dataGridView_screen").Rows[1].Cells[2].Value = true;
                Assert.Equal("图片文件不存在！", AnswerMessageBox(() => Field<Button>(form, "crystalButton_store").PerformClick()));
                Assert.False(configs["COM3-2"].IsEnabled);
            }
        }

        private Frm_ColorRestore OpenColorRestore(ILCTServerBaseProxy proxy, string port, Dictionary<string, List<ILEDDisplayInfo>> screens)
        {
            Frm_ColorRestore form = new Frm_ColorRestore();
            form.ServerProxy = proxy;
            form.SelectedPortName = port;
            form.AllCommPortLedDisplayDic = screens;
            form.Show();
            return form;
        }

        [Fact]
        public void ColourRestoreMatrixIsSentToEveryCardAndReadBack()
        {
            // Two one-card screens use cards 0 and 1. Enabling the matrix and setting row 0,
            // column 1 to 258 sends it to both cards.
            using (Frm_ColorRestore form = OpenColorRestore(_proxy, "COM3", Ports(Screen(0), Screen(1))))
            {
                Field<CheckBox>(form, "checkBox_enable").Checked = true;
                Field<DataGridView>(form, "dataGridView_matrix").Rows[0].Cells[1].Value = "258";
                Assert.Equal("色彩还原参数发送成功",
                             AnswerMessageBox(() => Field<Button>(form, "crystalButton_send").PerformClick(), DialogResult.OK, 10000));
                // On card 1, 258 (0x0102) appears as 0x02, 0x01, low byte first, after the enable
                // byte 1 and two other bytes.
                Assert.Equal(new byte[] { 1, 0xFF, 0x07, 0x02, 0x01 }, ReadCard(1, Frm_ColorRestore.COLOR_RESTORE_ADDR, 5));
            }
            using (Frm_ColorRestore form = OpenColorRestore(_proxy, "COM3", Ports(Screen(0))))
            {
                // A new window over card 0 alone reads back what was sent: enable is ticked and
                // 258 is in the same cell, now as an int instead of the typed string.
                Field<Button>(form, "crystalButton_read").PerformClick();
                WaitUntil(() => Field<CheckBox>(form, "checkBox_enable").Checked);
                Assert.Equal(258, Field<DataGridView>(form, "dataGridView_matrix").Rows[0].Cells[1].Value);

                Field<DataGridView>(form, "dataGridView_matrix").Rows[2].Cells[2].Value = "5000";
                // Entries above 4095 are rejected with a message before anything is sent.
                Assert.Equal("矩阵的每项应为0～4095的整数！", AnswerMessageBox(() => Field<Button>(form, "crystalButton_send").PerformClick()));
            }
            using (Frm_ColorRestore form = OpenColorRestore(_proxy, "COM3", Ports()))
            {
                // With no screens, the read is refused with a message.
                Assert.Equal("没有显示屏，请先配置显示屏！", AnswerMessageBox(() => Field<Button>(form, "crystalButton_read").PerformClick()));
            }
        }

        [Fact]
        public void OnlyAValidEdidIsWrittenToTheSendingCard()
        {
            // This is a 128-byte block with the fixed 8-byte EDID header and two more bytes, the
            // rest zero. The last byte makes all 128 sum to 0 mod 256: 6 x 0xFF + 0x4C + 0x2D =
            // 1651, 1651 mod 256 = 115, so edid[127] = 141 and the total is 1792 = 7 x 256.
            byte[] edid = new byte[128];
            new byte[] { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00, 0x4C, 0x2D }.CopyTo(edid, 0);
            edid[127] = (byte)(256 - (6 * 0xFF + 0x4C + 0x2D) % 256);
            string file = Path.Combine(_folder, "edid.bin");
            File.WriteAllBytes(file, edid);
            Form_WriteEDID.DefaultEDIDFilePath = _folder;
            using (Form_WriteEDID form = new Form_WriteEDID())
            {
                form.LCTServerProxy = _proxy;
                form.UpdateSerialPortComBox();
                form.Show();
                // Only COM3 is offered, the one port on this server with a sending card.
                Assert.Equal(new object[] { "COM3" }, Field<ComboBox>(form, "comboBox_port").Items.Cast<object>());
                Field<TextBox>(form, "textBox_file").Text = file;

                Assert.Equal("EDID写入成功", AnswerMessageBox(() => Field<Button>(form, "crystalButton_write").PerformClick(), DialogResult.OK, 10000));
                // The block is read back whole from sending card 0.
                Assert.Equal(edid, Read(_proxy, "COM3", (byte)DeviceType.Sender, 0, Form_WriteEDID.SENDER_EDID_ADDR, 128).Data);

                // Changing byte 20 without fixing the checksum is refused, and so is a 100-byte
                // file. Card byte 20 still reads 0, so neither write reached the card.
                edid[20] = 1;
                File.WriteAllBytes(file, edid);
                Assert.Equal("EDID文件不存在或不是有效的EDID！", AnswerMessageBox(() => Field<Button>(form, "crystalButton_write").PerformClick()));
                File.WriteAllBytes(file, edid.Take(100).ToArray());
                Assert.Equal("EDID文件不存在或不是有效的EDID！", AnswerMessageBox(() => Field<Button>(form, "crystalButton_write").PerformClick()));
                Assert.Equal(0, Read(_proxy, "COM3", (byte)DeviceType.Sender, 0, Form_WriteEDID.SENDER_EDID_ADDR + 20, 1).Data[0]);
            }
        }

        /// <summary>
        /// Opens the hardware-info window for a port and user type, waits for more than one line,
        /// and returns each line as name=value from its first two columns.
        /// </summary>
        private static string[] HWInfoItems(ILCTServerBaseProxy proxy, string port, UserLoginType user)
        {
            using (Frm_HWInfo form = new Frm_HWInfo(proxy, port, new UserLoginInfo { UserLoginType = user }, ProductType.DH4K100))
            {
                form.Show();
                ListView list = Field<ListView>(form, "listView_info");
                WaitUntil(() => list.Items.Count > 1);
                return list.Items.Cast<ListViewItem>().Select(item => item.SubItems[0].Text + "=" + item.SubItems[1].Text).ToArray();
            }
        }

        [Fact]
        public void HardwareInfoShowsTheSendingCardAndTheSerialNumberOnlyToAdvancedUsers()
        {
            // the stand-in's card answers the model of its .ini line (257)
            Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, 2, new byte[] { 0x34, 0x12, 0x78, 0x56, 0x34, 0x12 });
            // The four version bytes 2, 1, 0, 7 are shown as 2.1.0.7.
            Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, Frm_HWInfo.SENDER_VERSION_ADDR, new byte[] { 2, 1, 0, 7 });

            Assert.Equal(new[] { "通信口=COM3", "机种=SENDER_CARD_S2", "程序版本=2.1.0.7" }, HWInfoItems(_proxy, "COM3", UserLoginType.Normal));
            // Advanced users see two more lines after the first three: the bytes 0x34, 0x12 at
            // address 2 read as 1234, and the next four as 12345678, each low byte first.
            Assert.Equal(new[] { "厂商ID=1234", "序列号=12345678" }, HWInfoItems(_proxy, "COM3", UserLoginType.AdvanceUser).Skip(3));
            // On COM9 the sending card cannot be read, so only the port and a failure line appear.
            Assert.Equal(new[] { "通信口=COM9", "发送卡=读取失败" }, HWInfoItems(_proxy, "COM9", UserLoginType.AdvanceUser));
        }
        #endregion

        [Fact]
        public void DemoProxyAnswersTheMonitorThePointDetectionAndTheHardwareInfo()
        {
            // The demo proxy is terminated in finally, so a failed assertion does not leave it
            // running.
            LCTServerProxyTest demo = StartDemoProxy();
            try
            {
                Assert.Equal(new[] { "通信口=COM4", "机种=SENDER_CARD_S2", "程序版本=1.0.3.5" }, HWInfoItems(demo, "COM4", UserLoginType.Normal));

                List<PhysicalDisplayInfo> display = new List<PhysicalDisplayInfo>
                {
                    new PhysicalDisplayInfo { Name = "COM4-1", SubDisplayList = { new SubDisplayInfo { CommPort = "COM4" } } }
                };
                Dictionary<string, List<ILEDDisplayInfo>> screens = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM4", new List<ILEDDisplayInfo> { Screen(0, 1) } } };
                MonitorFaultAndAlarmInfoNotifyArgs notice = null;
                using (Frm_MonitorStatusDisplay monitor = new Frm_MonitorStatusDisplay(demo, display, screens, null))
                {
                    // Demo mode is set before the thread starts, and it also marks the title as
                    // having no hardware.
                    monitor.IsDemoMode = true;
                    Assert.Equal("系统监控(No Hardware)", monitor.Text);
                    monitor.MonitorErrNotifyEvent += (s, e) => notice = e;
                    monitor.StartMonitorThread();
                    WaitUntil(() => notice != null);
                    // The demo data reports no faults and no alarms for COM4-1.
                    Assert.Equal(new[] { 0, 0 }, new[] { notice.FaultMonitorInfo["COM4-1"], notice.AlarmMonitorInfo["COM4-1"] });
                }

                // The static threshold dictionary is emptied, so the demo run stores no thresholds
                // from earlier tests.
                FrmPointDetect.PointDetectConfigDict = new SerializableDictionary<string, PointDetectConfig>();
                using (FrmPointDetect form = new FrmPointDetect())
                {
                    bool completed = false;
                    form.CompletedDetectEvent += (s, e) => completed = true;
                    form.ServerProxy = demo;
                    form.AllCommPortLedDisplayDic = screens;
                    form.LoadConfigFile();
                    form.Show();
                    Field<Button>(form, "crystalButton_detect").PerformClick();
                    WaitUntil(() => completed);
                    // The demo answers give 4 bad points for the two-card screen.
                    Assert.Equal("4", Field<DataGridView>(form, "dataGridView_screen").Rows[0].Cells[3].Value);
                }
            }
            finally
            {
                demo.Terminate();
            }
        }
    }
}
