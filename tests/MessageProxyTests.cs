/*
 * Exercises LCTServerMessageProxy against a MarsServer that the constructor starts on port 0 and
 * Dispose stops, so each test gets its own server instance. The public static helpers carry a
 * request through the proxy. Complete builds a package whose completion callback sets a
 * ManualResetEvent, sends it, waits for the callback and returns that same package so its result
 * fields can be checked. Read and Write wrap Complete for the two package types and split a 32-bit
 * address into two 16-bit words. The last test swaps the server for a TcpListener that answers
 * only the registration frame, so a later request can only end by timeout.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using MarsServerProvider;
using Nova.IO.Port;
using Nova.Message.Common;
using SyveTra.Message.Client;
using Xunit;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// LCTServerMessageProxy against the MarsServerProvider stand-in: registration, requests and their error paths.
    /// </summary>
    public class MessageProxyTests : IDisposable
    {
        /// <summary>
        /// Name passed to Register: the server accepts registration under it and refuses a
        /// different name, as RegistrationFailsWithoutTheServerOrUnderAnotherName shows.
        /// </summary>
        public const string SERVER_FORM_NAME = "A7F89E4D-04F4-46a6-9754-A334B3E8FEE5";
        private readonly MarsServer _server;

        public MessageProxyTests()
        {
            // xUnit creates a new instance of the class for every test, so every test starts a
            // server of its own.
            _server = StartServer();
        }

        public void Dispose()
        {
            // xUnit calls Dispose after each test, whether it passed or failed.
            _server.Stop();
        }

        public static MarsServer StartServer()
        {
            // The ini path is built from the test output folder, so MarsServerProvider.ini has to
            // sit beside the test assembly.
            MarsServer server = new MarsServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MarsServerProvider.ini"));
            // Callers never use a fixed port; they read server.Port after Start(0) returns.
            server.Start(0);
            return server;
        }

        public static LCTServerMessageProxy Register(LCTServerMessageProxy proxy, MarsServer server)
        {
            // Register connects to ServerProviderPort, so the port must be set first.
            proxy.ServerProviderPort = server.Port;
            string version;
            // Success is asserted here, so any test that uses the returned proxy can rely on it
            // being registered; the version is discarded.
            Assert.True(proxy.Register(SERVER_FORM_NAME, out version));
            return proxy;
        }

        /// <summary>Sends a package and waits for its completion.</summary>
        public static T Complete<T>(Func<T, bool> send, Func<CompletePackageRequestEventHandler, T> build) where T : PackageBase
        {
            // The event is set from the completion callback, which may run on another thread; the
            // using block disposes it after the wait.
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                // build receives the callback so the package carries it; the lambda ignores its
                // arguments because the package object itself holds the result.
                T pack = build((s, e) => done.Set());
                // If send returns false, no callback will come, so asserting here stops the test
                // instead of leaving it waiting.
                Assert.True(send(pack));
                // WaitOne(0) only tests the event without blocking; the repeated waiting is left
                // to TestSupport.WaitUntil.
                TestSupport.WaitUntil(() => done.WaitOne(0));
                // The same object that the callback completed is returned, so IsSucceed,
                // PackResult, CommResult and Data are read from it.
                return pack;
            }
        }

        /// <summary>
        /// The address is split into its upper and lower 16 bits for two ushort arguments; for
        /// example, 0x02000010 becomes 0x0200 and 0x0010. The other fixed arguments are identical
        /// in Read and Write.
        /// </summary>
        public static PackageRequestReadData Read(ILCTServerBaseProxy proxy, string port, byte device, ushort card, int address, int length)
        {
            return Complete<PackageRequestReadData>(proxy.SendRequestReadData, done => new PackageRequestReadData(
                port, 0xFE, device, 0, 0, card, (ushort)(address >> 16), (ushort)address, 0, 1000, "read", length, null, done));
        }

        /// <summary>
        /// Same address split as Read; the length argument comes from data.Length, so data must not
        /// be null.
        /// </summary>
        public static PackageRequestWriteData Write(ILCTServerBaseProxy proxy, string port, byte device, ushort card, int address, byte[] data)
        {
            return Complete<PackageRequestWriteData>(proxy.SendRequestWriteData, done => new PackageRequestWriteData(
                port, 0xFE, device, 0, 0, card, (ushort)(address >> 16), (ushort)address, 0, 1000, "write", false, data, data.Length, null, done));
        }

        [Fact]
        public void RegistersAndReadsBackWhatItWrote()
        {
            LCTServerMessageProxy proxy = new LCTServerMessageProxy();
            proxy.ServerProviderPort = _server.Port;
            string version;
            Assert.True(proxy.Register(SERVER_FORM_NAME, out version));
            // A successful Register also returns the server's version and fills EquipmentTable,
            // which is keyed by port name.
            Assert.Equal("5.0.0.0", version);
            Assert.Equal(257, proxy.EquipmentTable["COM3"].ModuleID);

            // Three bytes are written but four are read from the same address, so the last byte
            // checks what lies past the written range.
            Assert.True(Write(proxy, "COM3", 0, 0, 0x02000010, new byte[] { 1, 2, 3 }).IsSucceed);
            PackageRequestReadData read = Read(proxy, "COM3", 0, 0, 0x02000010, 4);

            Assert.True(read.IsSucceed);
            // The test expects 0xFF for the byte that was never written.
            Assert.Equal(new byte[] { 1, 2, 3, 0xFF }, read.Data);
            proxy.Terminate();
        }

        [Fact]
        public void RegistrationFailsWithoutTheServerOrUnderAnotherName()
        {
            LCTServerMessageProxy proxy = new LCTServerMessageProxy();
            proxy.ServerProviderPort = _server.Port;
            string version;
            // The port is correct here, so only the wrong name makes Register fail and leave
            // IsRegisted false.
            Assert.False(proxy.Register("another window", out version));
            Assert.False(proxy.IsRegisted);

            // Binding a listener to port 0 yields a port number, and stopping it at once leaves
            // nothing listening there when Register connects.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            proxy.ServerProviderPort = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            Assert.False(proxy.Register(SERVER_FORM_NAME, out version));
            // A proxy that failed to register turns down a request by returning false, so no
            // callback is given.
            Assert.False(proxy.SendRequestReadData(new PackageRequestReadData("COM3", 0xFE, 0, 0, 0, 0, 0, 0, 0, 1000, "", 1, null, null)));
        }

        [Fact]
        public void RequestToAPortWithoutEquipmentIsRefused()
        {
            LCTServerMessageProxy proxy = Register(new LCTServerMessageProxy(), _server);
            PackageRequestReadData read = Read(proxy, "COM9", 0, 0, 0, 2);
            Assert.Equal(PackageResults.Refused, read.PackResult);
            proxy.Terminate();
        }

        [Fact]
        public void ServerGoingAwayFailsTheRequestAndReportsTheLostRegistration()
        {
            LCTServerMessageProxy proxy = Register(new LCTServerMessageProxy(), _server);
            using (ManualResetEvent lost = new ManualResetEvent(false))
            {
                // The handler is attached before the server stops, so the notification cannot be
                // missed.
                proxy.NotifyRegisterErrEvent += (s, e) => lost.Set();
                _server.Stop();
                // The proxy has up to five seconds to notice the closed connection and raise
                // NotifyRegisterErrEvent.
                Assert.True(lost.WaitOne(5000));
            }
            Assert.False(proxy.IsRegisted);
            // Once the registration is lost, SendRequestReadData returns false again, as it did
            // before any registration.
            Assert.False(proxy.SendRequestReadData(new PackageRequestReadData("COM3", 0xFE, 0, 0, 0, 0, 0, 0, 0, 1000, "", 1, null, null)));
        }

        [Fact]
        public void UnansweredRequestTimesOut()
        {
            TcpListener silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            Thread serverThread = new Thread(() =>
            {
                // This server accepts one connection, reads the registration frame and answers it
                // with REGISTER_REPLY under the same id.
                NetworkStream stream = silent.AcceptTcpClient().GetStream();
                byte type;
                int id;
                byte[] body;
                LCTMessageFrame.Read(stream, out type, out id, out body);
                // The reply body is a success flag, a version text and an empty equipment table,
                // written in the order that lets Register succeed below.
                LCTMessageFrame.Write(stream, LCTMessageFrame.REGISTER_REPLY, id, LCTMessageFrame.Build(w =>
                {
                    w.Write(true);
                    w.Write("silent");
                    LCTMessageFrame.WriteEquipmentTable(w, new System.Collections.Generic.Dictionary<string, EquipmentInfo>());
                }));
                // Later frames are read and dropped until Read returns false; nothing is ever
                // answered, which is what makes the request time out.
                while (LCTMessageFrame.Read(stream, out type, out id, out body))
                {
                }
            });
            // As a background thread, a thread still blocked in Read does not keep the test
            // process alive.
            serverThread.IsBackground = true;
            serverThread.Start();
            LCTServerMessageProxy proxy = new LCTServerMessageProxy();
            proxy.ServerProviderPort = ((IPEndPoint)silent.LocalEndpoint).Port;
            string version;
            Assert.True(proxy.Register(SERVER_FORM_NAME, out version));

            PackageRequestReadData read = Read(proxy, "COM3", 0, 0, 0, 2);

            // Because no reply ever arrives, the failure shows up as CommResults.TimeOut in
            // CommResult, unlike the Refused PackResult that the real server gives for COM9.
            Assert.Equal(CommResults.TimeOut, read.CommResult);
            Assert.False(read.IsSucceed);
            proxy.Terminate();
            silent.Stop();
        }
    }
}
