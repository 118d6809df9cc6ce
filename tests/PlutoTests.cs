/*
 * Drives the asynchronous-system side against a PlutoPlayer over loopback, covering the UDP
 * search, IP settings and connect login, the player settings windows, and the text and file
 * formats. Each instance gets a temp folder and an initialized LCTServerNetProxy on a free port. A
 * player exists only when a test calls NewPlayer, which copies the shipped PlutoTerminal.ini with
 * its Key line replaced; Dispose terminates the proxy, disconnects any player and deletes the
 * folder. UDP tests start the player's UDP side on an ephemeral port and talk to it through
 * Exchange or a window. Window tests give a form a registered proxy from ConnectedProxy, click
 * private buttons reached through Field, and compare message-box texts returned by
 * AnswerMessageBox. The format tests call the serializers directly and need no player.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Resources;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Nova.GigabitController;
using Nova.Message.Common;
using Nova.Net.Udp;
using Nova.Play.Authorization;
using Nova.Pluto.Files;
using Nova.Pluto.Power;
using PlutoTerminal;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.NetProxyTests;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// The Pluto (asynchronous system) side against the PlutoTerminal stand-in over loopback: the UDP search,
    /// IP settings and connect request, the player's settings windows through LCTServerNetProxy, and the formats.
    /// </summary>
    public class PlutoTests : IDisposable
    {
        /// <summary>
        /// The MAC the player reports in its UDP replies and in the network and MAC windows.
        /// </summary>
        private const string PLAYER_MAC = "02-FC-00-00-0A-02";
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pluto-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// This field is initialized with the instance, so every test has its own listener on a
        /// port from FreePort.
        /// </summary>
        private readonly LCTServerNetProxy _proxy = new LCTServerNetProxy("127.0.0.1", FreePort(), 10);
        /// <summary>
        /// Only NewPlayer assigns this field; Dispose checks for null because the format tests
        /// never create a player.
        /// </summary>
        private PlutoPlayer _player;

        public PlutoTests()
        {
            Directory.CreateDirectory(_folder);
            _proxy.Initalize();
        }

        public void Dispose()
        {
            _proxy.Terminate();
            if (_player != null)
            {
                _player.Disconnect();
            }
            Directory.Delete(_folder, true);
        }

        /// <summary>The shipped PlutoTerminal.ini with the given key.</summary>
        private PlutoPlayer NewPlayer(string key)
        {
            string ini = Path.Combine(_folder, "PlutoTerminal.ini");
            // The ini is copied line by line from the output folder, and any line starting with
            // "Key=" is replaced with the given key, so the rest of the shipped settings stay as
            // they are.
            File.WriteAllLines(ini, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlutoTerminal.ini"))
                                        .Select(l => l.StartsWith("Key=") ? "Key=" + key : l));
            _player = new PlutoPlayer(ini);
            return _player;
        }

        private LCTServerNetProxy ConnectedProxy()
        {
            // The player connects to the proxy first, then Register completes the handshake; the
            // same proxy is returned so a window can use it.
            NewPlayer("").Connect("127.0.0.1", _proxy.ServerPort);
            Assert.True(_proxy.Register("127.0.0.1", _proxy.ServerPort));
            return _proxy;
        }

        /// <summary>Sends one datagram from a UdpPeer and returns the fields of the first answer (null if none).</summary>
        private static string[] Exchange(int playerPort, string request)
        {
            // reply stays null when nothing answers in time, and the read-IP test relies on that
            // for an unknown MAC.
            string[] reply = null;
            using (ManualResetEvent got = new ManualResetEvent(false))
            using (UdpPeer peer = new UdpPeer("127.0.0.1", 0))
            {
                peer.ReceiveData += (s, e) =>
                {
                    // The reply is decoded as UTF-16, the same encoding the request is sent in,
                    // and split into fields on PlutoConstValue.UDP_SEPERATE.
                    reply = Encoding.Unicode.GetString(e.Buffer).Split(PlutoConstValue.UDP_SEPERATE);
                    got.Set();
                };
                // The handler is attached before Start, so an early answer is not lost.
                peer.Start();
                peer.Send(Encoding.Unicode.GetBytes(request), new IPEndPoint(IPAddress.Loopback, playerPort));
                // The result of WaitOne is ignored: after 2000 ms without an answer, the method
                // simply returns null.
                got.WaitOne(2000);
            }
            return reply;
        }

        #region UDP
        [Fact]
        public void SearchFindsThePlayerWhichThenConnectsToTheListener()
        {
            // StartUdp returns the UDP port the player bound, which the datagram is sent to.
            int port = NewPlayer("").StartUdp("127.0.0.1", 0);
            // The search carries the listener's address and command port; the test never calls
            // Connect, so the successful Register at the end shows the player connected there by
            // itself.
            ServerParameter local = new ServerParameter { ServerIP = "127.0.0.1", ServerTCPCmdPort = _proxy.ServerPort, ServerMAC = "AA" };

            string[] reply = Exchange(port, UDPParameterSerialize.SerializeUDPSearchParameter(local, true, false));

            string key;
            PlutoSystemIPInfo info;
            Assert.True(UDPParameterSerialize.DeserializeUDPSearchParameter(reply, "127.0.0.1", out key, out info));
            Assert.Equal(new object[] { "Pluto-01", "127.0.0.1", port, "", PLAYER_MAC, "255.255.255.0" },
                         new object[] { info.Name, info.IPAddress, info.Port, key, info.ClientMAC, info.SubnetMask });
            Assert.True(_proxy.Register("127.0.0.1", _proxy.ServerPort));
        }

        [Fact]
        public void SearchByIPFindsThePlayerAndStopsSearchingWhenTheWindowCloses()
        {
            // the player's UDP port is an ephemeral one, above 32767
            int port = NewPlayer("").StartUdp("127.0.0.1", 0);
            // SelectLocalIPPara is static, so the old value is kept and restored in finally for
            // later tests.
            ServerParameter before = FormMain.SelectLocalIPPara;
            FormMain.SelectLocalIPPara = new ServerParameter { ServerIP = "127.0.0.1", ServerUDPPort = 0, ServerMAC = "AA" };
            try
            {
                // RemotePort points the window at the player's UDP port instead of a default one.
                using (Frm_SearchSystemByIP form = new Frm_SearchSystemByIP { RemotePort = port })
                {
                    // The zh-CN language file is loaded so that the result label's text can be
                    // compared with a fixed string.
                    form.UpdateLanguage(LangFile("zh-CN"), "");
                    form.Show();
                    Field<Control>(form, "TextBox_searchIP").Text = "127.0.0.1";
                    // The search is started by the button held in the field button_Terminate, and
                    // the same button is clicked again below.
                    Button search = Field<Button>(form, "button_Terminate");
                    search.PerformClick();
                    // The label shows success together with the player's name Pluto-01 once the
                    // answer arrives.
                    WaitUntil(() => Field<Label>(form, "label_ResInfo").Text == "成功，终端名称:Pluto-01");

                    // a search that nothing answers is ended by closing the window: no UDP peer or timer is left
                    form.RemotePort = FreePort();
                    search.PerformClick();
                    // While a search is running, the window holds a UdpPeer in _udpPeer.
                    Assert.NotNull(Field<UdpPeer>(form, "_udpPeer"));
                    form.Close();
                    // Closing the window clears _udpPeer and disables timer_CacuTime.
                    Assert.Null(Field<UdpPeer>(form, "_udpPeer"));
                    Assert.False(Field<System.Windows.Forms.Timer>(form, "timer_CacuTime").Enabled);
                }
            }
            finally
            {
                FormMain.SelectLocalIPPara = before;
            }
        }

        [Fact]
        public void IPSettingsAreConfiguredAndReadBackByMac()
        {
            int port = NewPlayer("").StartUdp("127.0.0.1", 0);
            // The player is addressed by ClientMAC; the other fields are the new settings.
            PlutoSystemIPInfo newIP = new PlutoSystemIPInfo
            {
                ClientMAC = PLAYER_MAC, IPAddress = "10.77.0.9", SubnetMask = "255.255.0.0", Gateway = "10.77.0.1", DNS = "10.77.0.1"
            };

            string[] reply = Exchange(port, UDPParameterSerialize.SerializeUDPModifyIP("AA", newIP));
            string mac;
            byte result;
            Assert.True(UDPParameterSerialize.DeserializeUDPResult(reply, out mac, out result));
            // The reply echoes the sender tag "AA" and the player's MAC; a result byte of 0 is
            // what this test expects for the change.
            Assert.Equal(new object[] { "ReplyLCTUDPConfigIP", "AA", PLAYER_MAC, (byte)0 }, new object[] { reply[0], reply[1], mac, result });

            // Reading back by the same MAC returns the new address and mask and the unchanged
            // name.
            reply = Exchange(port, UDPParameterSerialize.SerializeUDPBaseOperateParameter(UDPCommunicatorCMD.UDPReadIP, "AA", PLAYER_MAC));
            PlutoSystemIPInfo info;
            Assert.True(UDPParameterSerialize.DeserializeUDPReadIP(reply, out mac, out info));
            Assert.Equal(new[] { "10.77.0.9", "255.255.0.0", "Pluto-01" }, new[] { info.IPAddress, info.SubnetMask, info.Name });
            // The change also lands in the player's setting 2.4, in the arrow- and #-separated
            // text that Frm_NetSetting writes later.
            Assert.StartsWith("0→Pluto-01#1→0→10.77.0.9→255.255.0.0", _player.GetSetting(2, 4));

            // A MAC that is not the player's gets no answer at all, so Exchange returns null after
            // its wait.
            Assert.Null(Exchange(port, UDPParameterSerialize.SerializeUDPBaseOperateParameter(UDPCommunicatorCMD.UDPReadIP, "AA", "00-00-00-00-00-01")));
        }

        [Fact]
        public void ConnectLoginWithTheRightKeyConnectsAndWithAWrongKeyIsRefused()
        {
            // The player's ini Key is set to "secret", so only that password is accepted below.
            int port = NewPlayer("secret").StartUdp("127.0.0.1", 0);
            using (Frm_ConnectLogin form = new Frm_ConnectLogin("127.0.0.1", _proxy.ServerPort))
            {
                form.RemoteIp = "127.0.0.1";
                form.RemotePort = port;
                form.OldPassword = "secret";
                form.UpdateLanguage(LangFile("zh-CN"), "");
                form.Show();
                TextBox password = Field<TextBox>(form, "textBox_Password");
                Button connect = Field<Button>(form, "crystalButton_OK");

                password.Text = "guess";
                // A wrong password brings up the refusal message box and leaves the form without
                // an OK result.
                Assert.Equal("密码错误，终端拒绝连接!", AnswerMessageBox(() => connect.PerformClick()));
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                password.Text = "secret";
                // The right password closes the form with OK, and the player then connects to the
                // listener, which lets Register succeed.
                connect.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.True(_proxy.Register("127.0.0.1", _proxy.ServerPort));

                // A free port that nothing answers on brings up the no-answer message instead.
                form.RemotePort = FreePort();
                Assert.Equal("终端无应答，连接失败!", AnswerMessageBox(() => connect.PerformClick()));
            }
        }
        #endregion

        #region 终端设置窗口
        [Fact]
        public void NetSettingReadsTheParametersAndSendsOnlyTheTickedPart()
        {
            using (Frm_NetSetting form = new Frm_NetSetting())
            {
                // The form reads the player's name, MAC and IP by itself through this proxy; the
                // test only waits for the fields to fill.
                form.Proxy = ConnectedProxy();
                form.UpdateLanguage(LangFile("zh-CN"), "");
                form.Show();
                TextBox name = Field<TextBox>(form, "textBox_Name");
                WaitUntil(() => name.Text == "Pluto-01" && Field<Label>(form, "label_NACAddr").Text == PLAYER_MAC);
                Assert.Equal("10.77.0.2", Field<System.Windows.Forms.Control>(form, "TextBox_IP").Text);

                // Only the system-info part is ticked, so the sent text begins with flag 1 and the
                // name while the next part's flags stay 0.
                Field<CheckBox>(form, "checkBox_ConfigSysInfo").Checked = true;
                name.Text = "Hall";
                // The first message box is answered without looking at its text; the success
                // message follows within five seconds.
                AnswerMessageBox(() => Field<Button>(form, "button_Send").PerformClick());
                Assert.Equal("发送网络参数成功!", AnswerMessageBox(() => { }, DialogResult.OK, 5000));

                // The player's setting 2.4 shows the new name with the IP unchanged.
                Assert.StartsWith("1→Hall#0→0→10.77.0.2→", _player.GetSetting(2, 4));
            }
        }

        [Fact]
        public void ParameterSettingIsRefusedWhileAnotherProgramSavesOnThePlayer()
        {
            // A second listener, registered with the same player, will hold a save-parameters
            // special request open.
            LCTServerNetProxy other = new LCTServerNetProxy("127.0.0.1", FreePort(), 10);
            other.Initalize();
            try
            {
                LCTServerNetProxy proxy = ConnectedProxy();
                // The same player also connects to the second listener, so both proxies are
                // registered with it.
                _player.Connect("127.0.0.1", other.ServerPort);
                Assert.True(other.Register("127.0.0.1", other.ServerPort));
                int id;
                // With SAVE_PARAMS_ID started by the other program, the player is busy saving.
                Assert.True(other.SendStartRequestSpecialPacke(new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, 30), out id));
                using (Frm_ParameterSetting form = new Frm_ParameterSetting(proxy, "COM1"))
                {
                    form.Show();
                    // Clicking Set while that request is open shows the busy message, and the form
                    // stays enabled afterwards.
                    Assert.Equal("服务正在处理其他请求，请稍后再试...",
                                 AnswerMessageBox(() => Field<Button>(form, "crystalButton_Set").PerformClick(), DialogResult.OK, 5000));
                    Assert.True(form.Enabled);
                }
            }
            finally
            {
                other.Terminate();
            }
        }

        [Fact]
        public void PlayAuthorizationIsRefusedByThePlayer()
        {
            using (Frm_PlayAuthorization form = new Frm_PlayAuthorization())
            {
                SetPlayAuthorizationEventArgs result = null;
                // The event arguments are captured so the result and the key that was tried can be
                // checked.
                form.SetPlayAuthorizationEvent += (s, e) => result = e;
                form.Proxy = ConnectedProxy();
                form.UpdateLanguage(LangFile("zh-CN"), "");
                form.Show();
                Button set = Field<Button>(form, "crystalButton_Set");

                // With the key box empty, clicking Set only shows the prompt message.
                Assert.Equal("请输入播放授权码!", AnswerMessageBox(() => set.PerformClick()));
                Field<TextBox>(form, "textBox_PlayKey").Text = "ABCD-1234";
                Assert.Equal("终端拒绝了该播放授权码!", AnswerMessageBox(() => set.PerformClick(), DialogResult.OK, 5000));
                // The player rejects this key: the event reports SetResult false together with the
                // key that was sent.
                Assert.False(result.SetResult);
                Assert.Equal("ABCD-1234", result.PlayKey);
            }
        }

        [Fact]
        public void MacConfigReadsAndWritesTheMac()
        {
            using (Net.MAC.Frm_MACConfig form = new Net.MAC.Frm_MACConfig())
            {
                form.Proxy = ConnectedProxy();
                form.Show();
                // The current MAC is read from the player when the form is shown.
                WaitUntil(() => Field<Label>(form, "label_CurMAC").Text == PLAYER_MAC);
                TextBox mac = Field<TextBox>(form, "textBox_NewMAC");
                Button set = Field<Button>(form, "crystalButton_Set");

                // Only one digit in the last group, so the form rejects the MAC as invalid.
                mac.Text = "00-11-22-33-44-5";
                Assert.Equal("MAC地址不合法!", AnswerMessageBox(() => set.PerformClick()));
                mac.Text = "00-11-22-33-44-55";
                Assert.Equal("设置MAC地址成功!", AnswerMessageBox(() => set.PerformClick(), DialogResult.OK, 5000));
                // The player stores the MAC in setting 2.7 without separators.
                Assert.Equal("001122334455", _player.GetSetting(2, 7));
                // After setting the MAC, the form reads it back and shows the new value.
                WaitUntil(() => Field<Label>(form, "label_CurMAC").Text == "00-11-22-33-44-55");
            }
        }

        [Fact]
        public void PowerAdjustReadsAndSetsThePortsPower()
        {
            using (Frm_PowerAdjust form = new Frm_PowerAdjust())
            {
                form.Proxy = ConnectedProxy();
                form.CommPort = "COM1";
                form.Show();
                NumericUpDown power = Field<NumericUpDown>(form, "numericUpDown_Power");
                // The form shows the port's power value read from the player, 100 at first.
                WaitUntil(() => power.Value == 100);

                power.Value = 60;
                Assert.Equal("设置主板电源成功!", AnswerMessageBox(() => Field<Button>(form, "crystalButton_Set").PerformClick(), DialogResult.OK, 5000));
                // Setting 2.17 holds the port and the new value joined by #.
                Assert.Equal("COM1#60", _player.GetSetting(2, 17));
            }
        }

        [Fact]
        public void DisplayTestShowsTheChosenPictureAndStops()
        {
            using (Form_PlutoDisplayTest form = new Form_PlutoDisplayTest())
            {
                form.NetProxy = ConnectedProxy();
                form.Show();
                Label status = Field<Label>(form, "label_Status");
                // The chosen index is passed on as is: setting 2.18 holds "2" while the test runs.
                Field<ComboBox>(form, "comboBox_TestMode").SelectedIndex = 2;

                Field<Button>(form, "crystalButton_Start").PerformClick();
                WaitUntil(() => status.Text == "终端正在显示测试画面");
                Assert.Equal("2", _player.GetSetting(2, 18));
                Field<Button>(form, "crystalButton_Stop").PerformClick();
                WaitUntil(() => status.Text == "终端已恢复正常显示");
                // Stopping resets setting 2.18 to "-1".
                Assert.Equal("-1", _player.GetSetting(2, 18));
            }
        }

        [Fact]
        public void ConnectInfoListsThePlayersEquipment()
        {
            using (FrmConnectInfo form = new FrmConnectInfo())
            {
                form.Show();
                // The grid's columns must be set up before UpdateConnectInfo adds rows.
                form.InitializationDataGridView();
                form.UpdateConnectInfo(ConnectedProxy().EquipmentTable);
                DataGridViewRow row = Field<DataGridView>(form, "dataGridView_ConnectInfo").Rows[0];
                // Each row shows the port, the car type derived from module ID 257, and "1" from
                // the player's COM1 entry.
                Assert.Equal(new object[] { "COM1", CustomTransform.ModelIdToNSCarType(257).ToString(), "1" },
                             row.Cells.Cast<DataGridViewCell>().Select(c => c.Value));
                // null clears the grid instead of throwing.
                form.UpdateConnectInfo(null);
                Assert.Empty(Field<DataGridView>(form, "dataGridView_ConnectInfo").Rows);
            }
        }

        [Fact]
        public void ListenSettingReturnsTheChosenAddressAndPorts()
        {
            // The arguments are the IP choices, the preselected IP, and the command and file
            // ports.
            using (Frm_ConfigNetListenInfo form = new Frm_ConfigNetListenInfo(new List<string> { "10.77.0.1", "192.168.0.97" }, "192.168.0.97", 11298, 11299))
            {
                form.Show();
                Field<NumericUpDown>(form, "numericUpDown_CmdPort").Value = 12000;
                Field<Button>(form, "crystalButton_OK").PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Only the command port was changed; the IP and file port come back as given.
                Assert.Equal(new object[] { "192.168.0.97", 12000, 11299 }, new object[] { form.CurSeletedIP, form.CurCmdPort, form.CurFilePort });
            }
            // With no IP to choose, OK shows the prompt message instead of closing.
            using (Frm_ConfigNetListenInfo form = new Frm_ConfigNetListenInfo(new List<string>(), "", 11298, 11299))
            {
                form.Show();
                Assert.Equal("请选择侦听IP!", AnswerMessageBox(() => Field<Button>(form, "crystalButton_OK").PerformClick()));
            }
        }
        #endregion

        #region 格式
        [Fact]
        public void NetworkParametersRoundTripAndBadTextLeavesThemUnchanged()
        {
            // Every property is set away from its default, so the round trip below covers each
            // one.
            AsySysNetWorkParameter sent = new AsySysNetWorkParameter
            {
                IsConfigName = true, Name = "Hall", IsConfigSysIP = true, EnableDHCP = true, SysIP = "10.77.0.2",
                SubnetMask = "255.255.255.0", DefaultGateway = "10.77.0.1", DNSAddr = "8.8.8.8", IsConfigServerIP = true,
                ManagerPlatFrm = ManagerPlat.NebulaManager, IsDNS = true, DNSName = "pm.example", CmdPort = 4000, FilePort = 4001,
                NBServerIp = "10.0.0.1", NBUserName = "u", NBPassword = "p", EnableVPN = true
            };
            AsySysNetWorkParameter read = null;
            Assert.True(AsySysFormattor.DeserializeNetWorkParameter(AsySysFormattor.SerialzeNetWorkParameter(sent), ref read));
            // Reflection compares every public property between the sent and the parsed object.
            foreach (System.Reflection.PropertyInfo property in typeof(AsySysNetWorkParameter).GetProperties())
            {
                Assert.Equal(property.GetValue(sent), property.GetValue(read));
            }

            string good = AsySysFormattor.SerialzeNetWorkParameter(sent);
            // The bad inputs are null, empty, # separators turned into arrows, a non-numeric port,
            // a dropped DNS field, and a text whose first part is replaced and whose third part
            // starts with "1→7" instead of its own first three characters.
            foreach (string bad in new[] { null, "", good.Replace("#", "→"), good.Replace("→4000→", "→port→"), good.Replace("→8.8.8.8", ""),
                                           "1→Hall#" + good.Split('#')[1] + "#1→7" + good.Split('#')[2].Substring(3) })
            {
                // Each failure must leave the ref argument untouched, which Assert.Same checks by
                // reference.
                AsySysNetWorkParameter kept = read;
                Assert.False(AsySysFormattor.DeserializeNetWorkParameter(bad, ref kept));
                Assert.Same(read, kept);
            }
        }

        [Fact]
        public void VersionAndResolutionFileFormats()
        {
            string version = "", os = "";
            // The text is parsed as version#os.
            Assert.True(AsySysFormattor.DeserializeVersion("1.2.0.0#V4.5.2", ref version, ref os));
            Assert.Equal(new[] { "1.2.0.0", "V4.5.2" }, new[] { version, os });
            // Without a #, parsing fails, yet version already holds "2.0" while os keeps its old
            // value, as the next assertion expects.
            Assert.False(AsySysFormattor.DeserializeVersion("2.0", ref version, ref os));
            Assert.Equal(new[] { "2.0", "V4.5.2" }, new[] { version, os });

            AllSystemResolutionInfo all = new AllSystemResolutionInfo();
            // Product types 0 and 2 are added, with type 2 empty, so an entry without resolutions
            // must survive the round trip.
            all.AllResolutionInfo[0] = new SystemResolutionInfo();
            all.AllResolutionInfo[0].ResolutionInfo.Add(1, "512x1024");
            all.AllResolutionInfo[2] = new SystemResolutionInfo();
            // The Config subfolder does not exist yet, so serializing has to create it.
            string file = Path.Combine(_folder, "Config", "AsyResolution.xml");
            Assert.True(AsySysFormattor.SerializeSysResolutionByProductType(file, all));
            AllSystemResolutionInfo read;
            Assert.True(AsySysFormattor.DeserializeSysResolutionByProductType(file, out read));
            Assert.Equal(new[] { 0, 2 }, read.AllResolutionInfo.Keys);
            Assert.Equal("512x1024", read.AllResolutionInfo[0].ResolutionInfo[1]);
            // a bare file name is saved in the current folder
            string current = Environment.CurrentDirectory;
            // The current directory is changed only for this call and restored in finally, so
            // other tests see the old one.
            Environment.CurrentDirectory = _folder;
            try
            {
                Assert.True(AsySysFormattor.SerializeSysResolutionByProductType("AsyResolution.xml", all));
            }
            finally
            {
                Environment.CurrentDirectory = current;
            }
            Assert.True(File.Exists(Path.Combine(_folder, "AsyResolution.xml")));

            // A non-numeric Type attribute makes reading fail and sets the out value to null.
            File.WriteAllText(file, "<AllSystemResolutionInfo><Product Type=\"x\" /></AllSystemResolutionInfo>");
            Assert.False(AsySysFormattor.DeserializeSysResolutionByProductType(file, out read));
            Assert.Null(read);
            // A missing file also makes reading fail.
            Assert.False(AsySysFormattor.DeserializeSysResolutionByProductType(file + ".missing", out read));
        }

        [Fact]
        public void BuiltInResolutionsByIndexAndName()
        {
            int width, height;
            // The first argument 99 does not stop the resolution index from being parsed into 1366
            // by 768.
            Assert.True(PlutoCommonFunction.ParseResolutionByIndex(99, (int)ClientResolution.CLIENT_RES_1366_768, out width, out height));
            Assert.Equal(new[] { 1366, 768 }, new[] { width, height });
            // An unknown index fails but still writes 800x480 for PS010.
            Assert.False(PlutoCommonFunction.ParseResolutionByIndex((int)ProductType.PS010, 99, out width, out height));
            Assert.Equal(new[] { 800, 480 }, new[] { width, height });
            Assert.Equal("1920x1080", PlutoCommonFunction.ParseResolutionToString(ClientResolution.CLIENT_RES_1920_1080));
            // An undefined enum value maps to 800x600.
            Assert.Equal("800x600", PlutoCommonFunction.ParseResolutionToString((ClientResolution)99));
        }

        [Fact]
        public void UdpRepliesThatAreNotTheExpectedKindAreRejected()
        {
            string key, mac;
            byte result;
            PlutoSystemIPInfo info;
            // A reply with another command tag is rejected.
            Assert.False(UDPParameterSerialize.DeserializeUDPSearchParameter(new[] { "ReplyLCTUDPReadIP", "AA" }, "1.2.3.4", out key, out info));
            // The port field "port" is not numeric, so parsing fails and info is null.
            Assert.False(UDPParameterSerialize.DeserializeUDPSearchParameter(new[] { PlutoConstValue.PLUTO_SOFTWARE_TAG, "n", "port", "", "", "0", "", "", "", "" }, "1.2.3.4", out key, out info));
            Assert.Null(info);
            // A read-IP reply with too few fields is rejected.
            Assert.False(UDPParameterSerialize.DeserializeUDPReadIP(new[] { PlutoConstValue.PLUTO_SOFTWARE_TAG, "AA" }, out mac, out info));
            // The result field "x" is not a byte, so parsing fails.
            Assert.False(UDPParameterSerialize.DeserializeUDPResult(new[] { "ReplyLCTUDPConfigIP", "AA", "BB", "x" }, out mac, out result));
        }

        [Fact]
        public void ClientLanguageFileIsConvertedToThePlayersText()
        {
            string source = Path.Combine(_folder, "ClientLangFile.en.resources");
            using (ResourceWriter writer = new ResourceWriter(source))
            {
                writer.AddResource("Main.Title", "Player");
                // The second entry holds a newline, to check how line breaks are written.
                writer.AddResource("Main.Tip", "two\nlines");
            }
            // The temp subfolder does not exist yet, so the conversion has to create it.
            string dest = Path.Combine(_folder, "temp", "ClientLangFile.en.resources");

            ClientLanguageInfo.ConvertClientLangFile(source, dest, "en");

            string[] lines = File.ReadAllLines(dest);
            // The first line names the language; every later line is key=value, with the newline
            // written as the two characters \n.
            Assert.Equal("Language=en", lines[0]);
            // The order of the entries is not fixed, so the lines are sorted before comparing.
            Assert.Equal(new[] { "Main.Tip=two\\nlines", "Main.Title=Player" }, lines.Skip(1).OrderBy(l => l));
            // A missing source file raises an IOException.
            Assert.ThrowsAny<IOException>(() => ClientLanguageInfo.ConvertClientLangFile(source + ".missing", dest, "en"));
        }
        #endregion
    }
}
