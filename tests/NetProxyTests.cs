/*
 * Runs LCTServerNetProxy against a PlutoPlayer over loopback. The constructor writes a fresh
 * folder holding an ini file and monitor.xml, initializes the proxy on a free port and has the
 * player connect to it; Dispose terminates both and deletes the folder. Each test registers first
 * and then sends custom commands through Send, which blocks until the reply callback has run and
 * returns its arguments.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Nova.Net;
using PlutoTerminal;
using SyveTra.Message.Client;
using Xunit;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// LCTServerNetProxy with the PlutoTerminal stand-in over loopback: registration and custom commands.
    /// </summary>
    public class NetProxyTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, so runs never share ini or monitor files.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "pluto-" + Guid.NewGuid().ToString("N"));
        private readonly LCTServerNetProxy _proxy;
        private readonly PlutoPlayer _player;

        public NetProxyTests()
        {
            Directory.CreateDirectory(_folder);
            File.WriteAllText(Path.Combine(_folder, "monitor.xml"), "<Monitor />");
            // The tests depend on these lines: version 2.1.0, COM1 with module ID 257, command 4
            // answering with its stored text, command 13 answering with monitor.xml, and command
            // 20 refusing.
            File.WriteAllLines(Path.Combine(_folder, "PlutoTerminal.ini"), new[]
            {
                "Version=2.1.0", "COM1=257,1", "2.4=rw:name#10.77.0.2", "2.13=file:monitor.xml", "2.20=refuse:"
            });
            _proxy = new LCTServerNetProxy("127.0.0.1", FreePort(), 10);
            _proxy.Initalize();
            _player = new PlutoPlayer(Path.Combine(_folder, "PlutoTerminal.ini"));
            // The player connects to the proxy's listening port here; registration is left to each
            // test.
            _player.Connect("127.0.0.1", _proxy.ServerPort);
        }

        public void Dispose()
        {
            _proxy.Terminate();
            _player.Disconnect();
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// Port 0 lets the OS pick a free port; the listener is stopped so the caller can bind that
        /// port itself.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private RecvReplyEventArgs Send(byte cmd, byte operateCode, string text)
        {
            RecvReplyEventArgs reply = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // The first argument 2 matches the 2.N keys in the ini and the GetSetting(2, N)
                // calls. The text is sent as UTF-16 bytes, and the callback stores its arguments
                // before setting the event, so reply is already assigned when the wait ends.
                NetRequestPackage request = new NetRequestPackage(2, cmd, operateCode, Encoding.Unicode.GetBytes(text),
                                                                  _proxy.WaitReplyTimeOut, (s, e) => { reply = e; done.Set(); });
                // SendCustomPackage returns false when the proxy is not connected, as
                // RefusedUnknownAndUnansweredCommands checks.
                Assert.True(_proxy.SendCustomPackage(request));
                TestSupport.WaitUntil(() => done.WaitOne(0));
            }
            return reply;
        }

        [Fact]
        public void PlayerRegistersAndAnswersCustomCommands()
        {
            // Register gets the player's address and the proxy's own port.
            Assert.True(_proxy.Register("127.0.0.1", _proxy.ServerPort));
            Assert.True(_proxy.IsConnected);
            Assert.Equal("2.1.0", _proxy.ServerVer);
            Assert.Equal(257, _proxy.EquipmentTable["COM1"].ModuleID);

            // As the assertions show, operate code 1 reads the value of command 4 and code 0
            // writes it; a read sends a single space as its text.
            RecvReplyEventArgs read = Send(4, 1, " ");
            Assert.Equal(ReplyState.SUCCEED, read.Reply.ReplyResult);
            Assert.Equal("name#10.77.0.2", Encoding.Unicode.GetString(read.Reply.Data));
            // The reply arguments carry the original request as well, so Cmd can be checked
            // against what was sent.
            Assert.Equal(4, read.Request.Cmd);

            Assert.Equal(ReplyState.SUCCEED, Send(4, 0, "hall#10.77.0.9").Reply.ReplyResult);
            // The written text is stored in the player's setting 2.4.
            Assert.Equal("hall#10.77.0.9", _player.GetSetting(2, 4));

            RecvReplyEventArgs file = Send(13, 1, " ");
            // FilePath names a file whose text matches the monitor.xml written in the constructor.
            Assert.Equal("<Monitor />", File.ReadAllText(file.Reply.FilePath));
        }

        [Fact]
        public void RefusedUnknownAndUnansweredCommands()
        {
            Assert.True(_proxy.Register("127.0.0.1", _proxy.ServerPort));
            // Command 20 is set to refuse and 99 has no ini entry; both get a FAILED reply rather
            // than none.
            Assert.Equal(ReplyState.FAILED, Send(20, 1, " ").Reply.ReplyResult);
            Assert.Equal(ReplyState.FAILED, Send(99, 1, " ").Reply.ReplyResult);

            using (ManualResetEvent lost = new ManualResetEvent(false))
            {
                // The handler is attached before disconnecting, so the lost-registration event
                // cannot be missed.
                _proxy.NotifyRegisterErrEvent += (s, e) => lost.Set();
                _player.Disconnect();
                Assert.True(lost.WaitOne(5000));
            }
            Assert.False(_proxy.IsConnected);
            // Once disconnected, the proxy refuses to send, so no callback is needed.
            Assert.False(_proxy.SendCustomPackage(new NetRequestPackage(2, 4, 1, null, 1000, null)));
        }

        [Fact]
        public void RegisteringAPlayerThatNeverConnectsFails()
        {
            // A shorter reply timeout keeps the failing Register from waiting long.
            _proxy.WaitReplyTimeOut = 500;
            Assert.False(_proxy.Register("127.0.0.2", _proxy.ServerPort));
            Assert.False(_proxy.IsRegisted);
        }
    }
}
