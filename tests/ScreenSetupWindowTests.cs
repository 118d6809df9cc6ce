/*
 * Drives the screen-setup module windows through their real buttons and checks both the message
 * each action shows and what reaches the server's card memory, read back through the proxy. Each
 * test gets its own server, registered proxy and temporary folder from the constructor, and
 * Dispose tears all three down. The private helpers build screens and displays, read sender
 * memory, wait for accessor callbacks and open the screen configuration window with its events
 * logged into _events. Tests then compare that event log, the answered message text and bytes read
 * from the sender or scanner addresses each window exposes as constants.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using MarsServerProvider;
using Nova.Control.ModuleCabinetControl;
using Nova.GigabitController;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataBase;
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
    /// Module windows of the screen setup (screen configuration, brightness, screen control, global settings, self-test, program loading,
    /// cabinet library, combined displays), built as FormMain builds them, against the MarsServerProvider stand-in
    /// (COM3 is an S2 sending card) and the demo proxy.
    /// </summary>
    public class ScreenSetupWindowTests : IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test starts its own server here
        /// before the constructor body runs.
        /// </summary>
        private readonly MarsServer _server = StartServer();
        private readonly LCTServerMessageProxy _proxy;
        /// <summary>
        /// The "N" format gives 32 hex digits without dashes, so parallel or repeated runs never
        /// share a folder for libraries, configuration or program files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ScreenSetupWindowTests-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Event names are appended in the order the screen configuration window raises them, so
        /// assertions check both which events fired and their sequence.
        /// </summary>
        private readonly List<string> _events = new List<string>();

        public ScreenSetupWindowTests()
        {
            // The proxy is registered against this test's server before any window receives it.
            _proxy = Register(new LCTServerMessageProxy(), _server);
            Directory.CreateDirectory(_folder);
        }

        /// <summary>
        /// Runs after each test: the proxy is terminated before its server stops, then the folder
        /// is deleted recursively with every file a test wrote into it.
        /// </summary>
        public void Dispose()
        {
            _proxy.Terminate();
            _server.Stop();
            Directory.Delete(_folder, true);
        }

        #region 辅助
        /// <summary>
        /// Lays the given number of 64×32 cards in one row, card i at X = 64·i with scanner index
        /// i; Screen(3) gives cards 0, 1, 2 at X 0, 64, 128, and Screen(0) gives a screen with no
        /// cards.
        /// </summary>
        private static ComplexLEDDisplayInfo Screen(int cards)
        {
            ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
            for (int i = 0; i < cards; i++)
            {
                screen.ScanBoardRegionList.Add(new ScanBoardRegion { ScannerIndex = (ushort)i, X = 64 * i, Width = 64, Height = 32 });
            }
            return screen;
        }

        /// <summary>
        /// Returns one physical display named after the port, e.g. "COM3-1", whose single sub
        /// display sits on that port.
        /// </summary>
        private static List<PhysicalDisplayInfo> Displays(string port)
        {
            PhysicalDisplayInfo display = new PhysicalDisplayInfo { Name = port + "-1" };
            display.SubDisplayList.Add(new SubDisplayInfo { CommPort = port });
            return new List<PhysicalDisplayInfo> { display };
        }

        /// <summary>
        /// The 32-bit address is split into its high and low 16-bit halves, e.g. 0x12345 becomes
        /// 0x0001 and 0x2345; only the received data is returned.
        /// </summary>
        private byte[] ReadSender(string port, byte sender, int address, int length)
        {
            return Complete<PackageRequestReadData>(_proxy.SendRequestReadData, done => new PackageRequestReadData(port, 0xFE,
                (byte)DeviceType.Sender, sender, 0, 0, (ushort)(address >> 16), (ushort)address, 0, 1000, "read", length, null, done)).Data;
        }

        /// <summary>
        /// The handler only stores the callback arguments; WaitUntil then blocks until that store
        /// has happened, so the result is never returned before the accessor completes.
        /// </summary>
        private static CommonInfoCompeleteArgs WaitFor(Action<CommonInfoCompeleteEventHandler> start)
        {
            CommonInfoCompeleteArgs result = null;
            start((s, e) => result = e);
            WaitUntil(() => result != null);
            return result;
        }

        /// <summary>
        /// Reads back what the screens on that port actually hold, through the same accessor and
        /// card type the windows use, so tests check hardware rather than window state.
        /// </summary>
        private List<ILEDDisplayInfo> ReadScreens(string port)
        {
            return ((ScreenDviInfoObj)WaitFor(new ScreenInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, port).LoadDviScreenInfoFromHW).SoftwareSpaceObj).DisplayInfoList;
        }

        /// <summary>
        /// Clicks the named button and returns the text of the message box the click showed; tests
        /// also expect null when no box appears.
        /// </summary>
        private static string ClickAnswer(Form form, string button)
        {
            return AnswerMessageBox(() => Field<Button>(form, button).PerformClick());
        }

        /// <summary>
        /// The zh-CN resources make the window speak the Chinese texts the tests compare; each
        /// ScreenInfo entry is logged as success, port and the card counts of every screen, e.g.
        /// "ScreenInfo:True:COM3:1,4", or "-" when the list is null.
        /// </summary>
        private Form_LEDScreenConfig CreateScreenConfig(ILCTServerBaseProxy proxy, string port, List<ILEDDisplayInfo> screens)
        {
            ScanBoardProperty scanBoard = new ScanBoardProperty { Width = 64, Height = 32 };
            Form_LEDScreenConfig form = new Form_LEDScreenConfig(proxy, new SenderProperty(), scanBoard, null, new GraphicsDVIPortInfo(),
                screens, new ChipInherentProperty().ChipInherentPropertyDict, NSCardType.SENDER_CARD_S2, port, new ProgramConfig());
            form.UpdateLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", "zh-CN", "LEDScreenConfig.zh-CN.resources"), "");
            form.SenderReduInfoList = new List<SenderRedundancyInfo>();
            form.IsDemoMode = false;
            form.DataBaseChangeEvent += (s, e) => _events.Add("DataBase");
            form.ScreenInfoChangedEvent += (s, e) => _events.Add("ScreenInfo:" + e.IsSuccessful + ":" + e.CommPortName + ":"
                                                                 + (e.LEDDisplayInfoList == null ? "-" : string.Join(",", e.LEDDisplayInfoList.Select(d => d.ScannerCount))));
            form.ReduInformationChangeEvent += (s, e) => _events.Add("Redu");
            form.BeginSendLEDDisplayInfo += (s, e) => _events.Add("BeginSend");
            form.CompleteSendLEDDisplayInfo += (s, e) => _events.Add("CompleteSend");
            form.BeginSendScanBoardProp += (s, e) => _events.Add("BeginScanBoard");
            form.CompleteSendScanBoardProp += (s, e) => _events.Add("CompleteScanBoard");
            form.Show();
            return form;
        }
        #endregion

        #region 屏体配置
        [Fact]
        public void ScreenConfigSendsTheScreensAndRedundancyOfAPort()
        {
            // Starts from one single-card screen, then adds a 2×2 grid, giving a second screen of
            // four cards numbered after card 0.
            Form_LEDScreenConfig form = CreateScreenConfig(_proxy, "COM3", new List<ILEDDisplayInfo> { Screen(1) });
            Field<NumericUpDown>(form, "numericUpDown_Cols").Value = 2;
            Field<NumericUpDown>(form, "numericUpDown_Rows").Value = 2;
            Field<Button>(form, "crystalButton_AddScreen").PerformClick();
            // The redundancy list is set after the screens so the same Send carries it, which
            // shows up as the "Redu" event after ScreenInfo.
            form.SenderReduInfoList = new List<SenderRedundancyInfo> { new SenderRedundancyInfo { SlaveSenderIndex = 1 } };

            Assert.Equal("发送屏体信息成功！", ClickAnswer(form, "crystalButton_Send"));

            Assert.Equal(new[] { "BeginSend", "CompleteSend", "ScreenInfo:True:COM3:1,4", "Redu" }, _events);
            List<ILEDDisplayInfo> read = ReadScreens("COM3");
            ScanBoardRegion last = ((ComplexLEDDisplayInfo)read[1]).ScanBoardRegionList[3];
            // Two columns of 64 and two rows of 32 make the second screen 128×64; its fourth card
            // is scanner 4 at (64, 32), the bottom-right cell.
            Assert.Equal(new object[] { 128, 64, (ushort)4, 64, 32 }, new object[] { read[1].Width, read[1].Height, last.ScannerIndex, last.X, last.Y });
            // The slave sender index written by Send is read back from the card through the
            // redundancy accessor.
            Assert.Equal(1, ((RedundancyInfoObject)WaitFor(new RedundancyInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3").LoadReduInfoFromHW).SoftwareSpaceObj).SenderReduInfoList.Single().SlaveSenderIndex);
            Assert.True(form.SaveToHardware());

            // after the first screen is deleted, a new one numbers its card after those the other screen still uses (1-4)
            Field<ListBox>(form, "listBox_Screen").SelectedIndex = 0;
            Field<Button>(form, "crystalButton_DeleteScreen").PerformClick();
            Field<Button>(form, "crystalButton_AddScreen").PerformClick();
            Assert.Equal((ushort)5, Field<List<ComplexLEDDisplayInfo>>(form, "_screenList")[1].ScanBoardRegionList[0].ScannerIndex);

            // closing only hides the window, until FormMain allows it to close
            form.Close();
            Assert.False(form.IsDisposed || form.Visible);
            // Every test using this window calls SetCloseWindow(true) before the window is
            // disposed, since without it Close only hides it.
            form.SetCloseWindow(true);
            form.Close();
            Assert.True(form.IsDisposed);
        }

        [Fact]
        public void ScreenConfigReadsTheDemoScreens()
        {
            // The demo proxy serves prepared data: a single port COM4, one 256×256 screen and a
            // redundancy entry whose slave port index is 1.
            DemoProxyTests.PointAtTheDemoData();
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            using (Form_LEDScreenConfig form = CreateScreenConfig(proxy, "COM4", new List<ILEDDisplayInfo>()))
            {
                Assert.Equal(new object[] { "COM4" }, Field<ComboBox>(form, "comboBox_Port").Items.Cast<object>());
                Field<Button>(form, "crystalButton_Read").PerformClick();
                Assert.Equal("显示屏1 (0,0) 256×256", Field<ListBox>(form, "listBox_Screen").Items[0]);
                Assert.Equal(1, form.SenderReduInfoList.Single().SlavePortIndex);
                form.SetCloseWindow(true);
            }
            // The demo proxy is terminated separately because Dispose only terminates the
            // registered one.
            proxy.Terminate();
        }

        [Fact]
        public void ScreenConfigRefusesInDemoModeAndReportsAFailedSend()
        {
            using (Form_LEDScreenConfig form = CreateScreenConfig(_proxy, "COM3", new List<ILEDDisplayInfo> { Screen(1) }))
            {
                // Switching demo mode on marks the title and makes both Send and Read stop at a
                // warning before any event fires, so _events stays empty.
                form.IsDemoMode = true;
                Assert.EndsWith("(No Hardware)", form.Text);
                Assert.Equal("当前为演示模式(没有硬件)，不能操作硬件！", ClickAnswer(form, "crystalButton_Send"));
                Assert.Equal("当前为演示模式(没有硬件)，不能操作硬件！", ClickAnswer(form, "crystalButton_Read"));
                Assert.Empty(_events);

                form.IsDemoMode = false;
                // No card answers on COM9, so sending fails: Begin and Complete still fire,
                // ScreenInfo reports false with a null list ("-"), and no redundancy event
                // follows.
                form.SelectedPortName = "COM9";
                Assert.Equal("发送屏体信息失败！", ClickAnswer(form, "crystalButton_Send"));
                Assert.Equal(new[] { "BeginSend", "CompleteSend", "ScreenInfo:False:COM9:-" }, _events);
                form.SetCloseWindow(true);
            }
        }

        [Fact]
        public void ScreenConfigTakesACabinetFromTheLibraryAndSendsItsSize()
        {
            string libFile = Path.Combine(_folder, "Cabinets.xml");
            ModuleCabinetDataBase library = new ModuleCabinetDataBase(libFile, FileMode.Create);
            // The library holds one cabinet, P4, of 128×96.
            library.AddCabinet("P4", new ScanBoardProperty { Width = 128, Height = 96 });
            string damaged = Path.Combine(_folder, "damaged.xml");
            // Truncated XML that cannot be loaded as a library.
            File.WriteAllText(damaged, "<ArrayOfCabinetItem><CabinetItem");
            using (Form_LEDScreenConfig form = CreateScreenConfig(_proxy, "COM3", new List<ILEDDisplayInfo>()))
            {
                // a wrong library file is refused, the good one replaces the window's library
                Func<string, string> open = file => AnswerMessageBox(() => AnswerDialog<Frm_SelectDataBase>(
                    () => Field<Button>(form, "crystalButton_OpenLibrary").PerformClick(),
                    dialog => { Field<TextBox>(dialog, "textBox_File").Text = file; Field<Button>(dialog, "crystalButton_OK").PerformClick(); }), DialogResult.OK, 500);
                // The damaged file leaves ModuleCabinetDB null, while the good one loads silently
                // and raises the DataBase event exactly once.
                Assert.Equal("打开灯箱库失败！", open(damaged));
                Assert.Null(form.ModuleCabinetDB);
                Assert.Null(open(libFile));
                Assert.Equal(new[] { "DataBase" }, _events);
                Assert.Equal(new[] { "P4" }, form.ModuleCabinetDB.CabinetNames);

                // With P4 selected, the added screen takes the cabinet size 128×96 instead of the
                // window's 64×32 scan board.
                Field<ComboBox>(form, "comboBox_Cabinet").SelectedIndex = 0;
                Field<Button>(form, "crystalButton_AddScreen").PerformClick();
                Assert.Equal("显示屏1 (0,0) 128×96", Field<ListBox>(form, "listBox_Screen").Items[0]);
                Assert.Equal("发送箱体参数成功！", ClickAnswer(form, "crystalButton_SendScanBoard"));
                Assert.Equal(new[] { "DataBase", "BeginScanBoard", "CompleteScanBoard" }, _events);
                // Width and height arrive as little-endian 16-bit values: 128 becomes bytes 128, 0
                // and 96 becomes 96, 0.
                Assert.Equal(new byte[] { 128, 0, 96, 0 }, Read(_proxy, "COM3", (byte)DeviceType.Scanner, 7, Form_LEDScreenConfig.SCANNER_CABINET_ADDR, 4).Data);
                form.SetCloseWindow(true);
            }
        }

        [Fact]
        public void SysConfigModeSendsAStoredConfigurationOrOpensTheEditor()
        {
            string file = Path.Combine(_folder, "SysConfig.xml");
            // The stored configuration holds one three-card screen and a redundancy entry with
            // slave port 2, so it differs from the one-card screen the window starts with.
            new FrmSysConfigMode.SysConfigInfo { Screens = { Screen(3) }, Redundancy = { new SenderRedundancyInfo { SlavePortIndex = 2 } } }.Save(file);
            Dictionary<string, List<ILEDDisplayInfo>> all = new Dictionary<string, List<ILEDDisplayInfo>> { { "COM3", new List<ILEDDisplayInfo> { Screen(1) } } };
            // COM3 is the only port in the dictionary, which is why it becomes the selected port.
            using (FrmSysConfigMode form = new FrmSysConfigMode { ServerProxy = _proxy, AllCommPortLedDisplayDic = all, LEDDisplayInfo = new List<ILEDDisplayInfo>() })
            {
                form.Show();
                Assert.Equal("COM3", form.SelectedPortName);
                Field<TextBox>(form, "textBox_File").Text = Path.Combine(_folder, "absent.xml");
                // A missing file is reported and recorded as Fault without changing the window's
                // screens.
                Assert.Equal("系统配置文件不存在或已损坏！", ClickAnswer(form, "crystalButton_SendFile"));
                Assert.Equal(FrmSysConfigMode.SendSysConfigRes.Fault, form.SendSysCfgRes);

                // Config closes with Yes and hands over the selected port's own list object, so
                // the caller can open the editor on it.
                Field<Button>(form, "crystalButton_Config").PerformClick();
                Assert.Equal(DialogResult.Yes, form.DialogResult);
                Assert.Same(all["COM3"], form.LEDDisplayInfo);

                Field<TextBox>(form, "textBox_File").Text = file;
                // Sending the stored file sets OK and Success, marks all port data as changed and
                // exposes three cards and slave port 2 through the window's properties.
                Assert.Equal("发送系统配置成功！", ClickAnswer(form, "crystalButton_SendFile"));
                Assert.Equal(new object[] { DialogResult.OK, FrmSysConfigMode.SendSysConfigRes.Success, true, 3, 3, 2 },
                             new object[] { form.DialogResult, form.SendSysCfgRes, form.IsAllCommInfoChanged, form.LEDDisplayInfo[0].ScannerCount,
                                            form.AllCommPortLedDisplayDic["COM3"][0].ScannerCount, (int)form.SenderReduInfoList[0].SlavePortIndex });
                // The dictionary passed in still shows one card, so after sending,
                // AllCommPortLedDisplayDic no longer returns the caller's data for COM3.
                Assert.Equal(1, all["COM3"][0].ScannerCount);
            }
            // After the window is gone, the card on COM3 holds the three-card screen from the
            // file.
            Assert.Equal(3, ReadScreens("COM3")[0].ScannerCount);
        }

        [Fact]
        public void TVScreenConfigSendsItsScreen()
        {
            ComplexLEDDisplayInfo screen = Screen(2);
            using (Frm_TVScreenConfig form = new Frm_TVScreenConfig("COM3", _proxy, screen, new Dictionary<ChipType, ChipInfo>(), 60))
            {
                form.Show();
                // Card 1 stays at X 64, so widening it to 100 makes the screen 64 + 100 = 164
                // wide.
                Field<DataGridView>(form, "dataGridView_ScanBoard").Rows[1].Cells["Width"].Value = 100;
                Assert.Equal("发送屏体信息成功！", ClickAnswer(form, "crystalButton_Send"));
                // an edit that is not sent leaves the screen as sent
                Field<DataGridView>(form, "dataGridView_ScanBoard").Rows[1].Cells["Width"].Value = 50;
            }
            Assert.Equal(164, screen.Width);
            Assert.Equal(164, ReadScreens("COM3")[0].Width);
        }
        #endregion

        #region 亮度、屏体控制、全局设置、自检、加载程序
        [Fact]
        public void BrightnessIsSetOnEverySenderOfTheDisplayAndReadBack()
        {
            ScanBoardProperty scanBoard = new ScanBoardProperty { Brightness = 120 };
            // A slave sender 1 on COM3 makes the display reach two senders, so the brightness must
            // also land on sender 1.
            Dictionary<string, List<SenderRedundancyInfo>> redundancy = new Dictionary<string, List<SenderRedundancyInfo>>
            {
                { "COM3", new List<SenderRedundancyInfo> { new SenderRedundancyInfo { SlaveSenderIndex = 1 } } }
            };
            using (FrmMain_DisplayAdjustment form = new FrmMain_DisplayAdjustment(_proxy, scanBoard, new SenderProperty(), NSCardType.SENDER_CARD_S2,
                       Displays("COM3"), new Dictionary<ChipType, ChipInfo>(), redundancy, new Dictionary<string, SenderProperty>()))
            {
                // A normal user does not get the colour panel, which the next assertion checks.
                form.CurUserLogonType = UserLoginType.Normal;
                form.Show();
                Assert.False(Field<Panel>(form, "panel_Color").Visible);
                Assert.Equal(120, Field<NumericUpDown>(form, "numericUpDown_Brightness").Value);
                Field<NumericUpDown>(form, "numericUpDown_Brightness").Value = 200;

                Assert.Equal("设置亮度成功！", ClickAnswer(form, "crystalButton_Set"));
                Assert.Equal(200, scanBoard.Brightness);
                // Sender 1 is the redundancy slave; reading 200 there shows the write was not
                // limited to sender 0.
                Assert.Equal(200, ReadSender("COM3", 1, FrmMain_DisplayAdjustment.SENDER_BRIGHTNESS_ADDR, 1)[0]);

                // Changing sender 0 behind the window's back proves Read takes the value from
                // hardware, not from the scan board property.
                Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, FrmMain_DisplayAdjustment.SENDER_BRIGHTNESS_ADDR, new byte[] { 50 });
                Field<Button>(form, "crystalButton_Read").PerformClick();
                Assert.Equal(50, Field<NumericUpDown>(form, "numericUpDown_Brightness").Value);
            }
        }

        [Fact]
        public void BrightnessAndScreenControlWithoutDisplayOrPortSaySo()
        {
            // With no display at all, Set warns before any port is touched, and null dictionaries
            // are accepted.
            using (FrmMain_DisplayAdjustment form = new FrmMain_DisplayAdjustment(_proxy, new ScanBoardProperty(), new SenderProperty(), NSCardType.SENDER_CARD_S2,
                       new List<PhysicalDisplayInfo>(), null, null, null))
            {
                form.Show();
                Assert.Equal("没有显示屏，请先配置显示屏！", ClickAnswer(form, "crystalButton_Set"));
            }
            // A display on COM9, where nothing answers, makes setting and reading brightness and
            // setting the black-screen mode report failure.
            using (FrmMain_DisplayAdjustment form = new FrmMain_DisplayAdjustment(_proxy, new ScanBoardProperty(), new SenderProperty(), NSCardType.SENDER_CARD_S2,
                       Displays("COM9"), null, null, null))
            {
                form.Show();
                Assert.Equal("设置亮度失败！", ClickAnswer(form, "crystalButton_Set"));
                Assert.Equal("读取亮度失败！", ClickAnswer(form, "crystalButton_Read"));
            }
            using (Frm_ScreenCtrl form = new Frm_ScreenCtrl(_proxy, NSCardType.SENDER_CARD_S2, Displays("COM9"), null))
            {
                form.Show();
                Assert.Equal("设置显示模式失败！", ClickAnswer(form, "crystalButton_Black"));
            }
        }

        [Fact]
        public void ScreenControlSetsTheDisplayMode()
        {
            using (Frm_ScreenCtrl form = new Frm_ScreenCtrl(_proxy, NSCardType.SENDER_CARD_S2, Displays("COM3"), new Dictionary<string, List<SenderRedundancyInfo>>()))
            {
                form.Show();
                Field<Button>(form, "crystalButton_Frozen").PerformClick();
                Assert.Equal("当前模式：画面冻结", Field<Label>(form, "label_Mode").Text);
                // The mode is written as one byte to sender 0 at the window's display-mode
                // address.
                Assert.Equal((byte)Frm_ScreenCtrl.DisplayMode.Frozen, ReadSender("COM3", 0, Frm_ScreenCtrl.SENDER_DISPLAY_MODE_ADDR, 1)[0]);

                // Byte 1 written directly makes Read show the black-screen label, so the label
                // follows the hardware value.
                Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, Frm_ScreenCtrl.SENDER_DISPLAY_MODE_ADDR, new byte[] { 1 });
                Field<Button>(form, "crystalButton_Read").PerformClick();
                Assert.Equal("当前模式：黑屏", Field<Label>(form, "label_Mode").Text);
            }
        }

        [Fact]
        public void GlobalSettingWritesEveryCardOfItsScreen()
        {
            // Two screens give two tabs; the second screen's cards are scanners 0 to 2.
            List<ILEDDisplayInfo> screens = new List<ILEDDisplayInfo> { Screen(1), Screen(3) };
            using (Frm_GlobalSetting form = new Frm_GlobalSetting(screens, _proxy, "COM3"))
            {
                form.UpdateLanguage(LangFile("zh-CN"), "");
                form.IsDemoMode = false;
                form.Show();
                TabControl tabs = Field<TabControl>(form, "tabControl_screenTabCtrl");
                Assert.Equal(2, tabs.TabPages.Count);
                tabs.SelectedIndex = 1;
                UC_GlobalSetting second = (UC_GlobalSetting)tabs.TabPages[1].Controls[0];
                Field<NumericUpDown>(second, "numericUpDown_Brightness").Value = 90;
                // Gamma 2.8 is stored as the byte 28, in tenths, next to the brightness byte.
                Field<NumericUpDown>(second, "numericUpDown_Gamma").Value = 2.8m;

                Assert.Equal("设置全局参数成功！", AnswerMessageBox(() => Field<Button>(second, "crystalButton_Set").PerformClick()));
                Assert.Equal(new byte[] { 90, 28 }, Read(_proxy, "COM3", (byte)DeviceType.Scanner, 2, UC_GlobalSetting.SCANNER_GLOBAL_ADDR, 2).Data);
                // Scanner 3 belongs to no screen and reads 0xFF rather than the new values, so the
                // write stops at the screen's own cards.
                Assert.Equal(0xFF, Read(_proxy, "COM3", (byte)DeviceType.Scanner, 3, UC_GlobalSetting.SCANNER_GLOBAL_ADDR, 1).Data[0]);
                Field<NumericUpDown>(second, "numericUpDown_Brightness").Value = 0;
                // Zeroing the field and reading restores 90 from scanner memory.
                Field<Button>(second, "crystalButton_Read").PerformClick();
                Assert.Equal(90, Field<NumericUpDown>(second, "numericUpDown_Brightness").Value);
            }
            using (Frm_GlobalSetting form = new Frm_GlobalSetting(new List<ILEDDisplayInfo>(), _proxy, "COM3"))
            {
                form.Show();
                // With no screens there are no tabs to show, only the empty-list notice.
                Assert.True(Field<Label>(form, "label_LEDListNullNotice").Visible);
            }
        }

        [Fact]
        public void SelfTestPassesOnAWorkingPortAndFailsOnAnAbsentOne()
        {
            // its texts come from the program's language file
            string programLangFile = CustomMessageBox.LangFileName;
            try
            {
                // Each run gives the port, language and expected third result line; COM9 fails the
                // test, and the English run checks that the texts follow the language file.
                foreach (string[] run in new[] { new[] { "COM3", "zh-CN", "自检通过" }, new[] { "COM9", "zh-CN", "自检失败" }, new[] { "COM3", "en", "Self-test passed" } })
                {
                    CustomMessageBox.LangFileName = LangFile(run[1]);
                    using (SelfTest form = new SelfTest(_proxy, run[0]))
                    {
                        form.Show();
                        Field<Button>(form, "crystalButton_Start").PerformClick();
                        Assert.Equal(run[2], Field<ListBox>(form, "listBox_Result").Items[2]);
                    }
                }
            }
            finally
            {
                // The language file name is static and shared by every window, so it is put back
                // even when an assertion fails, otherwise later tests would see another language.
                CustomMessageBox.LangFileName = programLangFile;
            }
        }

        [Fact]
        public void LoadProgramsWritesTheFileIntoTheSender()
        {
            string program = Path.Combine(_folder, "program.bin");
            File.WriteAllBytes(program, new byte[] { 1, 2, 3 });
            using (LoadProgramsForm form = new LoadProgramsForm())
            {
                form.nSCardType = NSCardType.SENDER_CARD_S2;
                form.LCTServerProxy = _proxy;
                // FormMain sets the product type before the language
                form.ProductTypeID = ProductType.X3;
                form.UpdateLanguage(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Lang", "zh-CN", "LEDScreenConfig.zh-CN.resources"), "");
                form.Show();
                // The label reads the product type set before the language was applied.
                Assert.Equal("产品类型：X3", Field<Label>(form, "label_Product").Text);
                Field<TextBox>(form, "textBox_File").Text = Path.Combine(_folder, "absent.bin");
                Assert.Equal("程序文件不存在！", ClickAnswer(form, "crystalButton_Load"));
                Field<TextBox>(form, "textBox_File").Text = program;
                Assert.Equal("加载程序成功！", ClickAnswer(form, "crystalButton_Load"));
            }
            // The three file bytes land unchanged at sender 0's program address on COM3.
            Assert.Equal(new byte[] { 1, 2, 3 }, ReadSender("COM3", 0, LoadProgramsForm.SENDER_PROGRAM_ADDR, 3));
        }
        #endregion

        #region 箱体库、组合屏
        [Fact]
        public void CabinetLibraryIsCreatedAndItsCabinetsManaged()
        {
            string libFile = Path.Combine(_folder, "Lib.xml");
            using (Frm_SelectDataBase select = new Frm_SelectDataBase(Frm_SelectDataBase.CreateType.AllowCreate))
            {
                select.Show();
                // Choosing Create and OK closes with OK, reports that a new library is wanted and
                // returns the typed path.
                Field<RadioButton>(select, "radioButton_Create").Checked = true;
                Field<TextBox>(select, "textBox_File").Text = libFile;
                Field<Button>(select, "crystalButton_OK").PerformClick();
                Assert.Equal(new object[] { DialogResult.OK, true, libFile }, new object[] { select.DialogResult, select.IsCreateDataBase, select.FileName });
            }
            using (Frm_SelectDataBase openOnly = new Frm_SelectDataBase(Frm_SelectDataBase.CreateType.OnlyOpen))
            {
                // An open-only dialog disables the Create choice even before it is shown.
                Assert.False(Field<RadioButton>(openOnly, "radioButton_Create").Enabled);
            }

            ModuleCabinetDataBase library = new ModuleCabinetDataBase(libFile, FileMode.Create);
            using (Form_ModuleCabinet form = new Form_ModuleCabinet())
            {
                form.ModuleCabinetDataBse = library;
                form.Show();
                Field<TextBox>(form, "textBox_Name").Text = "P10";
                Field<NumericUpDown>(form, "numericUpDown_Width").Value = 160;
                Field<NumericUpDown>(form, "numericUpDown_Height").Value = 80;
                Field<Button>(form, "crystalButton_Add").PerformClick();
                Field<TextBox>(form, "textBox_Name").Text = "P6";
                // P6 is added with the same 160×80 size, and Delete then removes it, the entry
                // just added, leaving P10 alone.
                Field<Button>(form, "crystalButton_Add").PerformClick();
                Field<Button>(form, "crystalButton_Delete").PerformClick();
                Assert.Equal(new object[] { "P10" }, Field<ListBox>(form, "listBox_Cabinet").Items.Cast<object>());

                // With the library closed, saving the next addition fails and the window reports
                // it.
                library.Close();
                Assert.Equal("保存箱体库失败！", ClickAnswer(form, "crystalButton_Add"));
            }
            // Reopening the file shows that P10 and its size were written to disk.
            ScanBoardProperty cabinet = new ModuleCabinetDataBase(libFile, FileMode.Open).GetCabinet("P10");
            Assert.Equal(new[] { 160, 80 }, new[] { cabinet.Width, cabinet.Height });
        }

        [Fact]
        public void CombinedDisplaysAreEditedAndSaved()
        {
            string file = Path.Combine(_folder, "SupperDisplayConfig.xml");
            Dictionary<string, List<ILEDDisplayInfo>> all = new Dictionary<string, List<ILEDDisplayInfo>>
            {
                { "COM3", new List<ILEDDisplayInfo> { Screen(1), Screen(2) } }
            };
            using (Frm_ConfigCombineDisplay form = new Frm_ConfigCombineDisplay(_proxy, all, new List<SupperDisplayInfo>()))
            {
                // The private file name is redirected into the test folder so Save writes there.
                typeof(Frm_ConfigCombineDisplay).GetField("_configFileName", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, file);
                form.Show();
                Field<TextBox>(form, "textBox_Name").Text = "wall";
                Field<Button>(form, "crystalButton_Add").PerformClick();
                // A second Add with the same name is refused with a request for a new name.
                Assert.Equal("请输入一个新的组合屏名称！", ClickAnswer(form, "crystalButton_Add"));
                ComboBox screens = Field<ComboBox>(form, "comboBox_Screen");
                // Each screen of the port appears as port plus 1-based number.
                Assert.Equal(new object[] { "COM3-1", "COM3-2" }, screens.Items.Cast<object>());
                screens.SelectedIndex = 1;
                Field<Button>(form, "crystalButton_AddScreen").PerformClick();

                Assert.Equal("保存组合屏成功！", ClickAnswer(form, "crystalButton_Save"));
            }
            List<SupperDisplayInfo> saved;
            Assert.True(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(file, out saved));
            SubDisplayInfo sub = saved.Single().SubDisplayList.Single();
            // The saved display keeps the name "wall" and one sub display on COM3 with index 1,
            // the zero-based position of COM3-2.
            Assert.Equal("wall COM3 1", saved[0].Name + " " + sub.CommPort + " " + sub.DisplayIndex);
        }
        #endregion
    }
}
