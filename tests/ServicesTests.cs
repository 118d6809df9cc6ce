/*
 * Runs the main window's services against servers started on the loopback address: an HTTP
 * listener that serves update files, a minimal SMTP receiver, and a message server reached through
 * a proxy. Each test starts its server in the test body and stops it in a finally block. That way
 * the port is released even when an assertion fails. xUnit builds a new instance for every test,
 * so each test gets its own temporary folder, which Dispose removes. Forms are driven through the
 * shared helpers: designer fields are read by reflection, window messages are pumped until a
 * condition holds, and message boxes are answered so their text can be checked.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MarsServerProvider;
using Nova.Diagnostics;
using Nova.Message.Common;
using Nova.Updater;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Common.LoginWindow;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.TestSupport;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// The main window's services: program configuration, login, software update, error report, firewall,
    /// exception capture and the communication-messages window.
    /// </summary>
    public class ServicesTests : IDisposable
    {
        /// <summary>
        /// The "N" format gives 32 hex digits with no hyphens, so every test instance writes into a
        /// folder of its own and never sees files left by another test.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ServicesTests" + Guid.NewGuid().ToString("N"));

        public ServicesTests()
        {
            Directory.CreateDirectory(_folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes what the forms wrote there, such as the saved
            // configuration under LCT\Config and the downloaded setup files.
            Directory.Delete(_folder, true);
        }

        private static int FreePort()
        {
            // Port 0 lets the system pick any free port. The listener is stopped at once, so the
            // port is either free for a server started later or left unused by the tests that need
            // a connection to fail.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        #region program configuration
        [Fact]
        public void ProgramConfigComesBackAsSaved()
        {
            ProgramConfig config = new ProgramConfig();
            config.SetDefaultResolution();
            config.LastLangExtern = "en";
            config.PointDetectConfigDict = new Nova.Xml.Serialization.SerializableDictionary<string, PointDetectConfig>();
            config.PointDetectConfigDict["COM3-0"] = new PointDetectConfig { DriverChip = ChipType.MBI5024, Threshold = 7 };
            config.PicturePrestoreConfigDict = new Nova.Xml.Serialization.SerializableDictionary<string, PicturePrestoreConfig>();
            // The LCT\Config subfolders do not exist in the fresh folder. The save must therefore
            // create them, or the load that follows would find no file.
            string file = Path.Combine(_folder, "LCT\\Config\\ProgramConfig.xml");

            Assert.True(ProgramConfig.SaveConfigFile(file, config));
            ProgramConfig loaded;
            Assert.True(ProgramConfig.LoadConfigFile(file, out loaded));

            Assert.Equal("en", loaded.LastLangExtern);
            // Assert.Equal compares the two lists element by element, so every resolution set by
            // SetDefaultResolution must survive the round trip.
            Assert.Equal(config.DviResolutionInfoList, loaded.DviResolutionInfoList);
            Assert.Equal(ChipType.MBI5024, loaded.PointDetectConfigDict["COM3-0"].DriverChip);
            Assert.Equal(7, loaded.PointDetectConfigDict["COM3-0"].Threshold);
            // Assert.Empty fails on null, so an empty dictionary must come back as an empty
            // dictionary and not as a missing one.
            Assert.Empty(loaded.PicturePrestoreConfigDict);
        }

        [Fact]
        public void DamagedOrMissingProgramConfigIsRefused()
        {
            string file = Path.Combine(_folder, "ProgramConfig.xml");
            // The XML is cut off inside an end tag, so parsing fails. The loader must report false
            // and set the output to null instead of throwing.
            File.WriteAllText(file, "<ProgramConfig><LastLangExtern>en</Last");
            ProgramConfig loaded;
            Assert.False(ProgramConfig.LoadConfigFile(file, out loaded));
            Assert.Null(loaded);
            // A file that does not exist is refused the same way.
            Assert.False(ProgramConfig.LoadConfigFile(Path.Combine(_folder, "none.xml"), out loaded));
        }
        #endregion

        #region login
        [Fact]
        public void LoginAcceptsOnlyItsPassword()
        {
            // Only the password passed to the constructor is accepted.
            using (Frm_UserLogin form = new Frm_UserLogin("secret"))
            {
                // The form must be shown, because PerformClick does nothing on a button that
                // cannot be selected, and a hidden form's buttons cannot be.
                form.Show();
                TextBox password = Field<TextBox>(form, "textBox_Password");
                Button ok = Field<Button>(form, "button_OK");

                // This text differs from the password only in case, so it checks that the
                // comparison is case-sensitive.
                password.Text = "Secret";
                Assert.Equal("密码错误！", AnswerMessageBox(() => ok.PerformClick()));
                // A wrong password leaves DialogResult at None, so the dialog stays open for
                // another try.
                Assert.Equal(DialogResult.None, form.DialogResult);

                password.Text = "secret";
                ok.PerformClick();
                Assert.Equal(DialogResult.OK, form.DialogResult);
            }
        }
        #endregion

        #region software update
        /// <summary>A local update server: answers the paths it is given, 404 otherwise.</summary>
        private static HttpListener Serve(int port, Dictionary<string, byte[]> files)
        {
            HttpListener listener = new HttpListener();
            // HttpListener accepts a prefix only if it ends with a slash.
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            // The thread is a background thread so it cannot keep the test process alive. Once
            // Stop is called, GetContext throws, and the catch ends the loop.
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext context = listener.GetContext();
                        byte[] body;
                        // Paths are matched exactly, for example "/P.txt". Any other path gets a
                        // 404 with an empty body.
                        if (!files.TryGetValue(context.Request.Url.AbsolutePath, out body))
                        {
                            context.Response.StatusCode = 404;
                            body = new byte[0];
                        }
                        context.Response.OutputStream.Write(body, 0, body.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception)
                {
                    // listener stopped
                }
            }) { IsBackground = true }.Start();
            return listener;
        }

        private static string UpdateServerFolder()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // The search walks up from the test binaries until it reaches the folder that holds
            // the solution file. If no ancestor has that file, Parent becomes null and the loop
            // throws.
            while (!File.Exists(Path.Combine(dir.FullName, "SyveTra-Pluto.sln")))
            {
                dir = dir.Parent;
            }
            return Path.Combine(dir.FullName, "stubs", "UpdateServer");
        }

        [Fact]
        public void UpdateFindsTheNewerVersionOfTheStubServerAndDownloadsIt()
        {
            string stub = UpdateServerFolder();
            int port = FreePort();
            // Each key is a leading slash plus the file name, so a request path maps straight to
            // the bytes of that file.
            Dictionary<string, byte[]> files = Directory.GetFiles(stub).ToDictionary(f => "/" + Path.GetFileName(f), File.ReadAllBytes);
            HttpListener server = Serve(port, files);
            try
            {
                // The download folder is static and shared by every update form, so it has to be
                // set before the form starts downloading.
                Frm_ProgramUpdate.DownLoadSaveFolder = Path.Combine(_folder, "NovaDownload");
                // The form asks the server for "<program name>.txt" and compares the version it
                // finds there with the current one. The last argument true makes it report every
                // outcome instead of closing on its own.
                using (Frm_ProgramUpdate form = new Frm_ProgramUpdate("http://127.0.0.1:" + port, "SyveTra-Pluto", " Ver1.0", null, true))
                {
                    form.Show();
                    Label info = Field<Label>(form, "label_Info");
                    WaitUntil(() => info.Text.StartsWith("发现新版本"));
                    // The short current version " Ver1.0" is shown padded to four parts, V1.0.0.0.
                    Assert.Equal("发现新版本V9.0.0.0(当前版本V1.0.0.0)，是否下载？", info.Text);

                    Field<Button>(form, "button_DownLoad").PerformClick();
                    WaitUntil(() => info.Text.StartsWith("下载完成"));
                    string file = Path.Combine(Frm_ProgramUpdate.DownLoadSaveFolder, "SyveTra-Pluto_Setup_V9.0.0.0.txt");
                    Assert.Equal(files["/SyveTra-Pluto_Setup_V9.0.0.0.txt"], File.ReadAllBytes(file));
                }

                // a file name with a folder part is still saved in the download folder
                files["/P.txt"] = Encoding.UTF8.GetBytes("version=9.0\nfile=../P_Setup.txt\n");
                // The description's version 9.0 is newer than 1.0, so a download is offered. Uri
                // normalization turns "../P_Setup.txt" under the server root into the request path
                // "/P_Setup.txt".
                files["/P_Setup.txt"] = Encoding.UTF8.GetBytes("setup");
                using (Frm_ProgramUpdate form = new Frm_ProgramUpdate("http://127.0.0.1:" + port, "P", " Ver1.0", null, true))
                {
                    form.Show();
                    // The download button is enabled only after a newer version has been found, so
                    // this wait replaces waiting for the label text.
                    WaitUntil(() => Field<Button>(form, "button_DownLoad").Enabled);
                    Field<Button>(form, "button_DownLoad").PerformClick();
                    WaitUntil(() => Field<Label>(form, "label_Info").Text.StartsWith("下载完成"));
                    Assert.True(File.Exists(Path.Combine(Frm_ProgramUpdate.DownLoadSaveFolder, "P_Setup.txt")));
                }
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void UpdateOfTheSameVersionSaysSoOrClosesQuietly()
        {
            int port = FreePort();
            HttpListener server = Serve(port, new Dictionary<string, byte[]>
            {
                { "/P.txt", Encoding.UTF8.GetBytes("version=1.0.0.0\nfile=P.zip\n") }
            });
            try
            {
                // The base address also works with a trailing slash; the first test passes it
                // without one.
                using (Frm_ProgramUpdate form = new Frm_ProgramUpdate("http://127.0.0.1:" + port + "/", "P", " Ver1.0", null, true))
                {
                    form.Show();
                    Label info = Field<Label>(form, "label_Info");
                    WaitUntil(() => info.Text.StartsWith("当前已是最新版本"));
                    // When the server's version equals the current one, nothing can be downloaded.
                    Assert.False(Field<Button>(form, "button_DownLoad").Enabled);
                }
                // With false the form disposes itself when nothing is new, so it is not wrapped in
                // using, and the test waits for IsDisposed.
                Frm_ProgramUpdate quiet = new Frm_ProgramUpdate("http://127.0.0.1:" + port + "/", "P", " Ver1.0", null, false);
                quiet.Show();
                WaitUntil(() => quiet.IsDisposed);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void UpdateWithoutServerOrWithBadDescriptionSaysSo()
        {
            int port = FreePort();
            // No listener runs on this port yet, so the connection is refused and the label
            // reports that the server cannot be reached.
            using (Frm_ProgramUpdate form = new Frm_ProgramUpdate("http://127.0.0.1:" + port + "/", "P", " Ver1.0", null, true))
            {
                form.Show();
                Label info = Field<Label>(form, "label_Info");
                WaitUntil(() => info.Text.StartsWith("无法连接更新服务器："));
            }
            // The same port is now served, but "new" cannot be read as a version, so the
            // description counts as invalid.
            HttpListener server = Serve(port, new Dictionary<string, byte[]> { { "/P.txt", Encoding.UTF8.GetBytes("version=new\n") } });
            try
            {
                using (Frm_ProgramUpdate form = new Frm_ProgramUpdate("http://127.0.0.1:" + port + "/", "P", " Ver1.0", null, true))
                {
                    form.Show();
                    Label info = Field<Label>(form, "label_Info");
                    WaitUntil(() => info.Text == "更新信息无效！");
                }
            }
            finally
            {
                server.Stop();
            }
        }
        #endregion

        #region error report
        /// <summary>A mail server that speaks just enough SMTP and keeps the envelope and the message.</summary>
        private static Thread SmtpSink(TcpListener listener, StringBuilder received)
        {
            // The sink serves a single connection and then the thread ends, which is what the
            // test's Join checks.
            Thread thread = new Thread(() =>
            {
                using (TcpClient client = listener.AcceptTcpClient())
                using (StreamReader reader = new StreamReader(client.GetStream()))
                using (StreamWriter writer = new StreamWriter(client.GetStream()) { AutoFlush = true, NewLine = "\r\n" })
                {
                    // An SMTP client waits for a 220 greeting before it sends its first command.
                    writer.WriteLine("220 sink");
                    bool inData = false;
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Every line is recorded, commands and message alike, and each ends in
                        // '\n' so the test can split on it.
                        received.Append(line).Append('\n');
                        if (inData)
                        {
                            // Inside DATA, only a line holding a lone "." ends the message, and
                            // only that line gets the 250 reply.
                            inData = line != ".";
                            if (!inData)
                            {
                                writer.WriteLine("250 queued");
                            }
                        }
                        else if (line.StartsWith("DATA"))
                        {
                            inData = true;
                            writer.WriteLine("354 go on");
                        }
                        else if (line.StartsWith("QUIT"))
                        {
                            writer.WriteLine("221 bye");
                            // After QUIT the loop ends, and disposing the client closes the
                            // connection.
                            break;
                        }
                        else
                        {
                            // Every other command, such as EHLO, MAIL FROM or RCPT TO, is simply
                            // accepted.
                            writer.WriteLine("250 ok");
                        }
                    }
                }
            }) { IsBackground = true };
            thread.Start();
            return thread;
        }

        private static Form_ErrorNotice ErrorNotice(int port)
        {
            Form_ErrorNotice form = new Form_ErrorNotice();
            form.SmtpHost = "127.0.0.1";
            form.SmtpPort = port;
            form.SenderEmail = "lct@localhost";
            form.SoftwareName = "SyveTra-Pluto";
            form.SoftVersion = "1.0.0.0";
            form.ExceptionMsg = "System.InvalidOperationException: boom";
            // Two recipients are added, so the mail must carry one RCPT TO for each.
            form.RecipientEmailList.Add("error-report-a@mail.example");
            form.RecipientEmailList.Add("error-report-b@mail.example");
            form.Show();
            return form;
        }

        [Fact]
        public void ErrorReportIsMailedToTheRecipients()
        {
            // This listener stays open, unlike the FreePort one, so the sink can accept the form's
            // connection.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            StringBuilder received = new StringBuilder();
            Thread sink = SmtpSink(listener, received);
            try
            {
                using (Form_ErrorNotice form = ErrorNotice(((IPEndPoint)listener.LocalEndpoint).Port))
                {
                    string message = AnswerMessageBox(() => Field<Button>(form, "button_SendReport").PerformClick());
                    Assert.Equal("错误报告已发送，谢谢！", message);
                    // The sink ends only after QUIT, so a successful join within 5 s means the
                    // client finished the whole session.
                    Assert.True(sink.Join(5000));
                }
            }
            finally
            {
                listener.Stop();
            }
            string mail = received.ToString();
            Assert.Contains("RCPT TO:<error-report-a@mail.example>", mail);
            Assert.Contains("RCPT TO:<error-report-b@mail.example>", mail);
            Assert.Contains("Subject: SyveTra-Pluto V1.0.0.0 Error Report", mail);
            string[] lines = mail.Split('\n');
            // The first empty line after DATA separates the headers from the body.
            int blank = Array.IndexOf(lines, "", Array.IndexOf(lines, "DATA"));
            // The body runs up to the terminating dot and is joined again with CRLF.
            string body = string.Join("\r\n", lines.Skip(blank + 1).TakeWhile(l => l != "."));
            if (mail.Contains("Content-Transfer-Encoding: base64"))
            {
                // A base64 body is split over several lines, so the line breaks are removed before
                // decoding it as UTF-8.
                body = Encoding.UTF8.GetString(Convert.FromBase64String(body.Replace("\r\n", "")));
            }
            Assert.Contains("System.InvalidOperationException: boom", body);
        }

        [Fact]
        public void ErrorReportWithoutMailServerSaysItFailed()
        {
            // No server listens on the port, so sending fails. The send button is enabled again so
            // the user can retry.
            using (Form_ErrorNotice form = ErrorNotice(FreePort()))
            {
                string message = AnswerMessageBox(() => Field<Button>(form, "button_SendReport").PerformClick());
                Assert.StartsWith("错误报告发送失败：", message);
                Assert.True(Field<Button>(form, "button_SendReport").Enabled);
            }
        }
        #endregion

        #region exceptions
        [Fact]
        public void UIThreadExceptionReachesTheHandlerWithItsText()
        {
            Exception caught = null;
            string text = null;
            ExceptionHandle.ExceptionEventHandler handler = (s, ex, exText) => { caught = ex; text = exText; };
            // The handler is set up before subscribing. OnThreadException raises the event
            // synchronously, so both values are set by the time the asserts run.
            ExceptionHandle.InitializeUIThreadExceptionHandler();
            ExceptionHandle.UIExceptionEvent += handler;
            try
            {
                InvalidOperationException boom = new InvalidOperationException("boom");
                Application.OnThreadException(boom);
                Assert.Same(boom, caught);
                Assert.Contains("System.InvalidOperationException: boom", text);
            }
            finally
            {
                // The event is static, so the handler is removed to keep later exceptions from
                // writing into this test's locals.
                ExceptionHandle.UIExceptionEvent -= handler;
            }
        }
        #endregion

        #region communication messages
        [Fact]
        public void CommunicationWindowListsThePackagesThroughTheProxy()
        {
            MarsServer server = MessageProxyTests.StartServer();
            LCTServerMessageProxy proxy = MessageProxyTests.Register(new LCTServerMessageProxy(), server);
            try
            {
                using (Form_CommunicationMessage form = new Form_CommunicationMessage(proxy))
                {
                    // Two bytes are written to sender device 0 at address 0x02000010 on COM3 and
                    // then read back. The read row should therefore show the same bytes.
                    MessageProxyTests.Write(proxy, "COM3", (byte)DeviceType.Sender, 0, 0x02000010, new byte[] { 0x12, 0x34 });
                    MessageProxyTests.Read(proxy, "COM3", (byte)DeviceType.Sender, 0, 0x02000010, 2);
                    ListView list = Field<ListView>(form, "listView_Message");
                    // The window fills its list as packages arrive, so the test waits until both
                    // the write and the read are listed.
                    WaitUntil(() => list.Items.Count == 2);
                    string[] read = list.Items[1].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(i => i.Text).ToArray();
                    // Skip(1) drops the first column. The rest are the port, the operation, the
                    // device path with the address, the status and the data in hex.
                    Assert.Equal(new[] { "COM3", "读发送卡", "0-0-0 0x02000010", "成功", "12-34" }, read.Skip(1));
                    Assert.Equal("写发送卡", list.Items[0].SubItems[2].Text);
                }
            }
            finally
            {
                // The proxy is terminated before the server it is registered with is stopped.
                proxy.Terminate();
                server.Stop();
            }
        }
        #endregion
    }
}
