/*
 * Runs FormMain as the program does and drives it through its menus, with a MarsServer on port
 * 20100 and, for the Pluto side, a PlutoPlayer. Open points the language path beside the test
 * output, shows the form and pumps its Load, failing on any exception Load raises. Close skips the
 * shutdown steps that would end the test host and detaches the form from the static
 * ExceptionHandle events, so every test calls it in a finally block. StartLocalServer and
 * SaveScreens prepare the hardware: the server's equipment lines and the screens stored on COM3
 * decide what FormMain reads back. Private members are reached by name through Call and Field.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Nova.Diagnostics;
using MarsServerProvider;
using Nova.FuncCard.UI;
using Nova.GigabitController;
using Nova.Windows.Forms;
using PlutoTerminal;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.LoginWindow;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// FormMain, the main window: built and loaded as Program.Main runs it.
    /// </summary>
    public class FormMainTests
    {
        /// <summary>
        /// Builds and shows FormMain (its Load runs); fails on an exception that Load raises.
        /// </summary>
        public static FormMain Open(string langFolder = "Lang")
        {
            // The language files lie beside the program; in a test run Application.StartupPath is the test host's folder.
            FormMain.APPLICATION_LANG_PATH = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, langFolder) + "\\";
            Exception loadError = null;
            // An exception thrown in Load during Show or DoEvents goes to
            // Application.ThreadException, not to this caller, so it is caught there and asserted
            // null. The handler is removed again so later tests are not affected.
            ThreadExceptionEventHandler onError = (s, e) => loadError = e.Exception;
            Application.ThreadException += onError;
            FormMain form = new FormMain();
            form.Show();
            // DoEvents processes the messages queued by Show before the form is returned.
            Application.DoEvents();
            Application.ThreadException -= onError;
            Assert.Null(loadError);
            return form;
        }

        /// <summary>
        /// Closes FormMain as its FormClosing does after the question, but without ending the test host
        /// (Environment.Exit), and takes its crash handlers off the static exception events.
        /// </summary>
        public static void Close(FormMain form)
        {
            // A delegate built for the same target and method equals the one FormMain subscribed,
            // so -= really removes it; the closing question and Environment.Exit of that handler
            // then cannot run.
            form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "FormMain_FormClosing");
            // The cleanup that the closing handler would have done is called directly instead.
            Call(form, "FinallyClearResource");
            Call(form, "StopMonitor");
            // Static events hold a reference to the form, which would otherwise keep it alive and
            // send it exceptions from later tests.
            ExceptionHandle.UIExceptionEvent -= (ExceptionHandle.ExceptionEventHandler)Delegate.CreateDelegate(
                typeof(ExceptionHandle.ExceptionEventHandler), form, "OnExceptionProcess");
            ExceptionHandle.NonUIExceptionEvent -= (ExceptionHandle.ExceptionEventHandler)Delegate.CreateDelegate(
                typeof(ExceptionHandle.ExceptionEventHandler), form, "OnExceptionProcessNonUI");
            form.Dispose();
        }

        public static object Call(FormMain form, string method, params object[] args)
        {
            // Only non-public instance methods are found; any other name gives null from GetMethod
            // and Invoke then throws NullReferenceException.
            return typeof(FormMain).GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
        }

        private static ToolStripStatusLabel Status(FormMain form)
        {
            return Field<ToolStripStatusLabel>(form, "toolStripStatusLabel_ServerStatus");
        }

        private static ListView.ListViewItemCollection CommunicationMessages(FormMain form)
        {
            // The message list belongs to the communication window that FormMain keeps in
            // _commuMessageForm.
            return Field<ListView>(Field<Form_CommunicationMessage>(form, "_commuMessageForm"), "listView_Message").Items;
        }

        /// <summary>Starts the MarsServerProvider stand-in on the program's port, with the equipment line(s) given or those of its .ini.</summary>
        private static MarsServer StartLocalServer(params string[] equipment)
        {
            string ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MarsServerProvider.ini");
            if (equipment.Length > 0)
            {
                // Every line starting with COM is dropped and the given lines are appended, so
                // StartLocalServer("COM3=259,1") leaves that line as the only COM line.
                string[] lines = File.ReadAllLines(ini).Where(line => !line.StartsWith("COM")).Concat(equipment).ToArray();
                // The result goes to a separate file, so the shared ini stays as it was for the
                // other tests.
                ini = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MarsServerProvider-test.ini");
                File.WriteAllLines(ini, lines);
            }
            MarsServer server = new MarsServer(ini);
            // 20100 is also the ServerProviderPort that the tests give their own proxies.
            server.Start(20100);
            return server;
        }

        private static void SaveScreens(LCTServerMessageProxy proxy, int count)
        {
            List<ILEDDisplayInfo> screens = new List<ILEDDisplayInfo>();
            for (int i = 0; i < count; i++)
            {
                ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
                // The screens sit side by side: screen i starts at X = 128 * i, so two screens
                // cover X 0 to 255.
                screen.ScanBoardRegionList.Add(new ScanBoardRegion { X = 128 * i, Width = 128, Height = 64 });
                screens.Add(screen);
            }
            bool saved = false;
            // The screens are saved through the given proxy to the sender on COM3, and WaitUntil
            // holds until the completion callback has set saved.
            new ScreenInfoAccessor(proxy, NSCardType.SENDER_CARD_S2, "COM3").SaveDviScreenInfoToHW(screens, (s, e) => saved = true);
            WaitUntil(() => saved);
        }

        [Fact]
        public void LocalSystemConnectsCountsTheControllersReadsTheScreensBackAndWarnsWhenTheServerExits()
        {
            FormMain form = Open();
            MarsServer server = null;
            try
            {
                Field<ToolStripMenuItem>(form, "ToolStripMenuItem_LocalSystem").PerformClick();
                // Before any server runs, the status shows the not-connected text.
                WaitUntil(() => Status(form).Text == "未连接到底层服务，请打开服务！");

                // the reconnect timer registers as soon as the server is there; a screen is stored on COM3
                server = StartLocalServer();
                // This proxy is the test's own, separate from FormMain's, and is terminated once
                // the screen is stored.
                LCTServerMessageProxy proxy = MessageProxyTests.Register(new LCTServerMessageProxy { ServerProviderPort = 20100 }, server);
                SaveScreens(proxy, 1);
                proxy.Terminate();

                WaitUntil(() => !Field<Panel>(form, "panel_noScreenInfo").Visible);
                // One controller and one other device are counted from the server's equipment.
                Assert.Equal("1", Field<Label>(form, "label_ControlSystemCount").Text);
                Assert.Equal("1", Field<Label>(form, "label_OtherDeviceCount").Text);
                Assert.Equal("已连接控制卡", Status(form).Text);
                // the communication window lists the packages of the proxy that System > Local system made
                Assert.NotEmpty(CommunicationMessages(form));

                // the server exits: the countdown warning is shown, and visibly (not at opacity 0)
                string warning = null;
                double opacity = 0;
                // The server is stopped inside AnswerDialog so that the warning box it causes is
                // caught; setting server to null keeps finally from stopping it twice.
                AnswerDialog<CustomMessageBox>(() => { server.Stop(); server = null; },
                                               box => { warning = box.Message; opacity = box.Opacity; box.DialogResult = DialogResult.OK; });
                Assert.StartsWith("底层服务已经退出，需要关闭所有操作窗口！", warning);
                // Opacity 1 means the warning is fully visible.
                Assert.Equal(1, opacity);
            }
            finally
            {
                Close(form);
                if (server != null)
                {
                    server.Stop();
                }
            }
        }

        [Fact]
        public void DemoModeReadsTheDemoScreensAndLeavesForTheSystemBefore()
        {
            // This must precede Open so the demo proxy that the menu creates finds its files.
            DemoProxyTests.PointAtTheDemoData();
            FormMain form = Open();
            try
            {
                ToolStripMenuItem demo = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_enterDemo");
                demo.PerformClick();
                // Entering demo mode reads the demo screens, which hides the no-screen panel.
                WaitUntil(() => !Field<Panel>(form, "panel_noScreenInfo").Visible);
                Assert.EndsWith("--演示模式", form.Text);
                Assert.Equal("退出演示模式", demo.Text);
                Assert.NotEmpty(CommunicationMessages(form));
                ToolStripMenuItem terminal = Field<ToolStripMenuItem>(form, "toolStripMenuItem_setting");
                // While in demo mode the Pluto side's setting menu is hidden.
                Assert.False(terminal.Available);

                // A second click on the same item leaves demo mode, going back to the panels of
                // the Pluto side.
                demo.PerformClick();
                WaitUntil(() => Field<Panel>(form, "panel_noScreenInfo").Visible);
                Assert.DoesNotContain("演示模式", form.Text);
                Assert.True(Field<Panel>(form, "panel_Asyn").Visible);
                // back on the Pluto side, its Terminal menu is there again
                Assert.True(terminal.Available);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void MainWindowLoadsAndAsksBeforeClosing()
        {
            FormMain form = Open();
            try
            {
                // The tags are compared after sorting, so only the set of languages matters, not
                // their menu order.
                Assert.Equal(new[] { "en", "zh-CN" },
                             Field<ToolStripMenuItem>(form, "ToolStripMenuItem_language").DropDownItems.Cast<ToolStripItem>()
                                 .Select(item => (string)item.Tag).OrderBy(tag => tag));
                // With no screen read yet, the screen button is off and the no-screen panel shows.
                Assert.False(Field<ToolStripButton>(form, "toolStripButton_LED").Enabled);
                Assert.True(Field<Panel>(form, "panel_noScreenInfo").Visible);
                Assert.NotEqual("", Field<ToolStripStatusLabel>(form, "toolStripStatusLabel_ServerStatus").Text);
                // no help files beside the program: no user documents menu
                Assert.False(Field<ToolStripMenuItem>(form, "ToolStripMenuItem_userDocument").Available);

                // Cancel to the question on closing keeps the form open, as Visible then shows.
                Assert.Equal("正在退出程序：是否将参数固化到硬件？", AnswerMessageBox(() => form.Close(), DialogResult.Cancel));
                Assert.True(form.Visible);
            }
            finally
            {
                Close(form);
            }
        }

        /// <summary>Types the text into FormMain as its KeyPress receives it.</summary>
        private static void Type(FormMain form, string text)
        {
            foreach (char key in text)
            {
                // Each character goes straight to the private KeyPress handler, so no menu access
                // key can take it first.
                Call(form, "FormMain_KeyPress", form, new KeyPressEventArgs(key));
            }
        }

        [Fact]
        public void LanguageMenuTranslatesTheWindowAndRemembersTheChoice()
        {
            FormMain form = Open();
            // Lang.txt in the config folder is where the language choice is stored.
            string langTxt = ConstValue.CONFIG_FOLDER + "Lang.txt";
            try
            {
                ToolStripMenuItem language = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_language");
                ToolStripMenuItem english = language.DropDownItems.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == "en");
                english.PerformClick();
                Assert.Equal("&Language", language.Text);
                Assert.True(english.Checked);
                // The choice is held both in the loaded ProgramConfig and in Lang.txt.
                Assert.Equal("en", Field<ProgramConfig>(form, "_programConfig").LastLangExtern);
                Assert.Equal("en", File.ReadAllText(langTxt));
                // a dialog that FormMain attaches to its font adjuster opens in the language's font
                System.Drawing.Font loginFont = null;
                AnswerDialog<Frm_UserLogin>(() => Field<ToolStripMenuItem>(form, "ToolStripMenuItem_AdvanceLogin").PerformClick(), login =>
                {
                    loginFont = login.Font;
                    login.DialogResult = DialogResult.Cancel;
                });
                // Assert.Same demands the very font object held in _softwareFont, not an equal
                // copy.
                Assert.Same(Field<System.Drawing.Font>(form, "_softwareFont"), loginFont);

                // Choosing zh-CN again translates the menu back and unchecks English, so only one
                // language stays checked.
                language.DropDownItems.Cast<ToolStripMenuItem>().Single(item => (string)item.Tag == "zh-CN").PerformClick();
                Assert.NotEqual("&Language", language.Text);
                Assert.False(english.Checked);
            }
            finally
            {
                Close(form);
            }

            // without the language folder the menu says so, and the window keeps its designed texts
            form = Open("NoLang");
            try
            {
                ToolStripItem only = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_language").DropDownItems.Cast<ToolStripItem>().Single();
                Assert.Equal("No Language File", only.Text);
                // The single item's Tag is an empty string, not null.
                Assert.Equal("", only.Tag);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void UserLevelsShowTheirMenusAndTheKeySequenceTheSelfTest()
        {
            FormMain form = Open();
            try
            {
                ToolStripMenuItem login = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_AdvanceLogin");
                ToolStripMenuItem colorRestore = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_colorRestore");
                // logIn returns the message the login window shows, or null when none appeared.
                Func<string, string> logIn = password => AnswerLogin(() => login.PerformClick(), password);
                Assert.False(colorRestore.Available);

                // a wrong password is refused and the level stays
                Assert.Equal("密码错误！", logIn("wrong"));
                Assert.False(colorRestore.Available);

                // The right advanced password, read from the form, shows no message and raises the
                // level.
                Assert.Null(logIn(Field<string>(form, "ADVANCED_USER_PW")));
                Assert.True(colorRestore.Available);
                // An advanced user gets color restore but neither the login item nor the debug
                // page.
                Assert.False(login.Available);
                Assert.False(Field<ToolStripMenuItem>(form, "ToolStripMenuItem_debugPage").Available);
                // an advanced user's MAC key sequence shows the MAC menu
                Type(form, Field<string>(form, "_macPW"));
                Assert.True(Field<ToolStripMenuItem>(form, "ToolStripMenuItem_MAC").Available);

                Field<ToolStripMenuItem>(form, "ToolStripMenuItem_AdvanceLogout").PerformClick();
                Assert.False(colorRestore.Available);
                Assert.True(login.Available);

                // the self-test key sequence shows the self-test button, typed again it hides it; a slip starts over
                ToolStripButton selfTest = Field<ToolStripButton>(form, "toolStripButton_selfTest");
                string key = Field<string>(form, "_password");
                // For a key "abcd" this types "ab#cd". The '#' breaks the sequence, and "cd" alone
                // does not complete it, so the button stays hidden.
                Type(form, key.Substring(0, 2) + "#" + key.Substring(2));
                Assert.False(selfTest.Available);
                Type(form, key);
                Assert.True(selfTest.Available);
                // The same sequence again toggles the button off.
                Type(form, key);
                Assert.False(selfTest.Available);
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void KeySequencesHoldNoMenuAccessKey()
        {
            // under Mono a menu's access key opens that menu without Alt, and never reaches KeyPress
            FormMain form = Open();
            try
            {
                ToolStripMenuItem language = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_language");
                // Each language is chosen in turn, because the access keys follow the translated
                // texts.
                foreach (ToolStripMenuItem culture in language.DropDownItems.Cast<ToolStripMenuItem>().OrderBy(item => (string)item.Tag).ToArray())
                {
                    culture.PerformClick();
                    // The access key of each item on the menu strip is the character after its
                    // first '&', lower-cased like the keys it is compared with.
                    char[] accessKeys = language.Owner.Items.Cast<ToolStripItem>().Where(item => item.Text.Contains("&"))
                                                .Select(item => char.ToLower(item.Text[item.Text.IndexOf('&') + 1])).ToArray();
                    // Both languages give eight items with an access key.
                    Assert.Equal(8, accessKeys.Length);
                    foreach (string key in new[] { "_password", "_passwordP", "_passwordP1", "_macPW", "_edidPW" })
                    {
                        // No character of any key sequence may also be a menu's access key.
                        Assert.Empty(Field<string>(form, key).ToLower().Intersect(accessKeys));
                    }
                }
            }
            finally
            {
                Close(form);
            }
        }

        [Fact]
        public void TVCardOpensItsOwnScreenConfigurationForItsOneScreen()
        {
            // The one equipment line given replaces those of the ini.
            MarsServer server = StartLocalServer("COM3=259,1");
            LCTServerMessageProxy proxy = MessageProxyTests.Register(new LCTServerMessageProxy { ServerProviderPort = 20100 }, server);
            FormMain form = Open();
            try
            {
                // With two screens stored, the screen button answers with an error message instead
                // of a window.
                SaveScreens(proxy, 2);
                Field<ToolStripMenuItem>(form, "ToolStripMenuItem_LocalSystem").PerformClick();
                WaitUntil(() => Status(form).Text == "已连接控制卡");
                ToolStripButton screenConfig = Field<ToolStripButton>(form, "toolStripButton_LED");
                Assert.Equal("电视卡屏体信息不正确！", AnswerMessageBox(() => screenConfig.PerformClick()));

                SaveScreens(proxy, 1);
                // The equipment change is raised by hand so FormMain rereads the one screen now
                // stored; the wait covers both the list and the button.
                Call(form, "OnEquipmentChangeEvent", null, EventArgs.Empty);
                WaitUntil(() => Field<List<ILEDDisplayInfo>>(form, "_ledDisplayInfoList").Count == 1 && screenConfig.Enabled);
                string message = null;
                AnswerDialog<Frm_TVScreenConfig>(() => screenConfig.PerformClick(), tvConfig =>
                {
                    // The send is answered inside the dialog's callback, and the dialog is closed
                    // afterwards.
                    message = AnswerMessageBox(() => Field<Button>(tvConfig, "crystalButton_Send").PerformClick());
                    tvConfig.Close();
                });
                Assert.Equal("发送屏体信息成功！", message);
            }
            finally
            {
                Close(form);
                proxy.Terminate();
                server.Stop();
            }
        }

        [Fact]
        public void FunctionCardsAreSwitchedOnScheduleWhileTheLocalSystemRuns()
        {
            // The config file's bytes are kept, or null when it does not exist, so finally can
            // restore or delete it.
            byte[] config = File.Exists(FuncCardInfo.CONFIG_FILE) ? File.ReadAllBytes(FuncCardInfo.CONFIG_FILE) : null;
            FuncCardInfo.Save(new List<FuncCardInfo>
            {
                new FuncCardInfo { Name = "timed", CommPort = "COM3", CardIndex = 6,
                                   PowerOnTime = DateTime.Now.AddMinutes(-2).ToString("HH:mm"), PowerOffTime = DateTime.Now.AddMinutes(2).ToString("HH:mm") }
            });
            MarsServer server = StartLocalServer();
            LCTServerMessageProxy proxy = MessageProxyTests.Register(new LCTServerMessageProxy { ServerProviderPort = 20100 }, server);
            FormMain form = Open();
            try
            {
                Field<ToolStripMenuItem>(form, "ToolStripMenuItem_LocalSystem").PerformClick();
                WaitUntil(() => Status(form).Text == "已连接控制卡");
                // another module's window does not end the timed control
                Field<ToolStripButton>(form, "toolStripButton_Brightness").PerformClick();
                Frm_FuncCardManagement funcCard = Field<Frm_FuncCardManagement>(form, "_frmFuncCard");
                // (the next check would come in 30 s)
                Field<System.Threading.Timer>(funcCard, "_powerTimer").Change(0, 200);
                // Card 6 of COM3 is the CardIndex configured above; its power byte turning 1 shows
                // that the schedule switched it on.
                WaitUntil(() => MessageProxyTests.Read(proxy, "COM3", (byte)Nova.Message.Common.DeviceType.Scanner, 6,
                                                       FuncCardInfo.FUNCCARD_POWER_ADDR, 1).Data[0] == 1);
            }
            finally
            {
                Close(form);
                proxy.Terminate();
                server.Stop();
                if (config == null)
                {
                    File.Delete(FuncCardInfo.CONFIG_FILE);
                }
                else
                {
                    File.WriteAllBytes(FuncCardInfo.CONFIG_FILE, config);
                }
            }
        }

        /// <summary>
        /// Runs the action, types the password into the login window that it opens and confirms it;
        /// returns the message that the login shows, or null.
        /// </summary>
        private static string AnswerLogin(Action action, string password)
        {
            string message = null;
            AnswerDialog<Frm_UserLogin>(action, login =>
            {
                Field<TextBox>(login, "textBox_Password").Text = password;
                message = AnswerMessageBox(() => Field<Button>(login, "button_OK").PerformClick());
                // A message means the password was refused, so the window is cancelled for
                // AnswerDialog to return.
                if (message != null)
                {
                    login.DialogResult = DialogResult.Cancel;
                }
            });
            return message;
        }

        [Fact]
        public void TestToolStartsWithTheLanguageFlagOrIsReportedMissing()
        {
            FormMain form = Open();
            MarsServer server = StartLocalServer();
            try
            {
                Field<ToolStripMenuItem>(form, "ToolStripMenuItem_LocalSystem").PerformClick();
                WaitUntil(() => Status(form).Text == "已连接控制卡");
                // PLUG_IN_PATH is an instance field, so SetValue below takes the form as its
                // target.
                FieldInfo path = typeof(FormMain).GetField("PLUG_IN_PATH", BindingFlags.Instance | BindingFlags.NonPublic);
                ToolStripMenuItem testTool = Field<ToolStripMenuItem>(form, "ToolStripMenuItem_testTool");
                // The first click, with the tool not at its path, only reports that it is missing.
                Assert.Equal("在程序路径下找不到测试工具！", AnswerMessageBox(() => testTool.PerformClick()));

                // the build copies the tool beside the program
                path.SetValue(form, Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
                                                                  "../../../../bin/Debug/net48/NovaTestTool/NovaTestTool.exe")));
                testTool.PerformClick();
                // Single checks that exactly one process was started and kept.
                System.Diagnostics.Process tool = Field<List<System.Diagnostics.Process>>(form, "_myStartProcessList").Single();
                try
                {
                    // The current language, zh-CN, is the tool's only argument.
                    Assert.Equal("zh-CN", tool.StartInfo.Arguments);
                    // WaitForExit(2000) returning false shows that the tool is still running after
                    // two seconds; finally then kills it.
                    Assert.False(tool.WaitForExit(2000));
                }
                finally
                {
                    tool.Kill();
                    tool.WaitForExit();
                }
            }
            finally
            {
                Close(form);
                server.Stop();
            }
        }

        [Fact]
        public void AboutOnAPlutoSystemShowsThePlayersVersions()
        {
            FormMain form = Open();
            PlutoPlayer player = new PlutoPlayer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PlutoTerminal.ini"));
            try
            {
                // as the connect menu of a found player does once its login is accepted
                LCTServerNetProxy proxy = Field<LCTServerNetProxy>(form, "_proxy");
                // The player connects to the form's own net proxy address and port.
                player.Connect(proxy.ServerIp, proxy.ServerPort);
                // _plutoSystemIP is set to that address so FormMain treats the player as the
                // connected Pluto system.
                typeof(FormMain).GetField("_plutoSystemIP", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, proxy.ServerIp);
                // (refused while the reconnect timer's own registration is under way)
                object asynchronous = Enum.Parse(typeof(FormMain).GetNestedType("SystemType", BindingFlags.NonPublic), "Asynchronous");
                bool registered = false;
                // RegisterToServer can return false while the timer's registration is running. The
                // loop retries until one call returns true, and the || stops further calls after
                // that.
                WaitUntil(() => registered || (registered = (bool)Call(form, "RegisterToServer", asynchronous)));

                // the program's own About opens too, as on the local system
                List<string[]> shown = new List<string[]>();
                // Two About dialogs are answered, the player's and the program's own; Contains
                // looks for the player's versions among them.
                AnswerDialog<AboutDialog>(() => Field<ToolStripMenuItem>(form, "ToolStripMenuItem_aboutFrom").PerformClick(), about =>
                {
                    shown.Add(new[] { about.Reserved1Info, about.Reserved2Info });
                    about.Close();
                }, 2);
                Assert.Contains(new[] { "PlutoSite版本：V1.2.0.0", "系统版本：V4.5.2" }, shown);
            }
            finally
            {
                Close(form);
                player.Disconnect();
            }
        }

        [Fact]
        public void AboutShowsTheProductOfTheCopyrightFileAndItsPicture()
        {
            // the product files lie beside the program, not beside the test host
            string resource = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resource") + "\\";
            // These fields are static, so they are set before Open and stay set for the rest of
            // the run.
            typeof(FormMain).GetField("PRODUCT_INFOFILE", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, resource + "CopyRight.xml");
            typeof(FormMain).GetField("ABOUT_PICTUREPATH", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, resource + "AboutImage.png");
            FormMain form = Open();
            try
            {
                string[] shown = null;
                // on the Pluto side that the program starts on, About shows only what a connected player answers
                Field<ToolStripMenuItem>(form, "ToolStripMenuItem_LocalSystem").PerformClick();
                AnswerDialog<AboutDialog>(() => Field<ToolStripMenuItem>(form, "ToolStripMenuItem_aboutFrom").PerformClick(), about =>
                {
                    shown = new[] { about.ProductName, about.CompanyName, about.CopyRight, about.CompanyURLAddress,
                                    (Field<PictureBox>(about, "pictureBox_About").Image != null).ToString() };
                    about.Close();
                });
                Assert.Equal("LED显示屏控制系统", shown[0]);
                Assert.Equal(new[] { "Example Display Co.", "CopyRight (C) Example Display Co. 2012", "www.vendor.example", "True" },
                             shown.Skip(1));
            }
            finally
            {
                Close(form);
            }
        }
    }
}
