/*
 * Exercises two proxies from SyveTra.GigabitSystem.Test: LCTServerProxyTest, which answers from
 * files of demo data, and LCTServerProxyHWDebug, which sends writes to a server and keeps a copy
 * on disk. PointAtTheDemoData rewrites private static paths by reflection and must run before a
 * demo proxy reads. Being static, the change holds for the rest of the run and is also used by
 * FormMainTests. The tests read and parse demo bytes, flood one proxy from four threads, and
 * compare a disk copy with what the server reads back.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using MarsServerProvider;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Test;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.MessageProxyTests;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// The proxies of SyveTra.GigabitSystem.Test: the demo simulation answering from its data, and the hardware-debug copy on disk.
    /// </summary>
    public class DemoProxyTests
    {
        /// <summary>
        /// The demo data lies under Application.StartupPath, which in a test run is the test host's folder:
        /// the demo proxy is pointed at the copy in the output folder.
        /// </summary>
        public static void PointAtTheDemoData()
        {
            // The trailing slash matters, because the subfolder names are joined to it with plain
            // string concatenation.
            string demo = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CommonData", "Demonstrate") + "/";
            // The fields are static, so SetValue takes null as its target.
            typeof(LCTServerProxyTest).GetField("SenderFilePath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, demo + "Sender/");
            typeof(LCTServerProxyTest).GetField("ScannerFilePath", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, demo + "Scanner/");
        }

        [Fact]
        public void DemoProxyAnswersAReadFromItsData()
        {
            PointAtTheDemoData();
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            string version;
            Assert.True(proxy.Register("", out version));
            // The ports COM4 and COM5 come from the demo data; no server is started for this
            // proxy.
            Assert.Equal(new[] { "COM4", "COM5" }, proxy.EquipmentTable.Keys);

            PackageRequestReadData read = Read(proxy, "COM4", (byte)DeviceType.Sender, 0, 0x00000000, 2);
            int modelId = 0;
            // The two bytes at address 0 of sender 0 parse as model id 0x0101.
            Assert.True(TGProtocolParser.ParseControllerModelId(read, ref modelId));
            Assert.Equal(0x0101, modelId);
            Assert.Equal(new byte[] { 0xFF, 0xFF }, Read(proxy, "COM4", (byte)DeviceType.Sender, 0, 0x0A000000, 2).Data);
            proxy.Terminate();
        }

        [Fact]
        public void DemoProxyLosesNoRequestSentFromSeveralThreadsAtOnce()
        {
            LCTServerProxyTest proxy = new LCTServerProxyTest();
            proxy.Initalize();
            int completed = 0;
            Exception failure = null;
            // The barrier releases the four threads together, so their 20000 sends each overlap as
            // much as possible.
            Barrier start = new Barrier(4);
            Thread[] senders = new Thread[4];
            for (int t = 0; t < senders.Length; t++)
            {
                senders[t] = new Thread(() =>
                {
                    start.SignalAndWait();
                    try
                    {
                        for (int i = 0; i < 20000; i++)
                        {
                            // Completion callbacks may run on several threads, so the counter is
                            // raised with Interlocked rather than ++.
                            proxy.SendRequestWriteData(new PackageRequestWriteData("COM4", 0xFE, (byte)DeviceType.Scanner, 0, 0, 0,
                                0, 0, 0, 1000, "write", false, new byte[1], 1, null, (s, e) => Interlocked.Increment(ref completed)));
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the last exception is kept, which is enough: any one of them fails
                        // the Assert.Null below.
                        failure = e;
                    }
                });
                senders[t].Start();
            }
            foreach (Thread sender in senders)
            {
                sender.Join();
            }
            // Terminate comes after every Join, so no send is still running when the remaining
            // list is counted.
            proxy.Terminate();

            Assert.Null(failure);
            // Each of the 4 × 20000 = 80000 requests must be either completed or still in
            // _packageList. A request lost between threads would make the sum fall short, for
            // example 79999.
            Assert.Equal(senders.Length * 20000, completed + TestSupport.Field<List<PackageBase>>(proxy, "_packageList").Count);
        }

        [Fact]
        public void DebugProxyCopiesEachWriteToDiskAndSendsIt()
        {
            // "D:\SeltTest" is a relative path under Mono: the folder is made where the proxy will look for it.
            string folder = Path.Combine(Environment.CurrentDirectory, "D:", "SeltTest");
            Directory.CreateDirectory(folder);
            MarsServer server = StartServer();
            // Register returns the proxy as its base type, hence the cast back to
            // LCTServerProxyHWDebug.
            LCTServerProxyHWDebug proxy = (LCTServerProxyHWDebug)Register(new LCTServerProxyHWDebug(), server);

            Assert.True(Write(proxy, "COM3", (byte)DeviceType.Scanner, 0, 0x02000030, new byte[] { 7, 8 }).IsSucceed);

            // The written bytes lie at offsets 0x30 and 0x31 of the copy, matching the low byte of
            // address 0x02000030.
            byte[] copy = File.ReadAllBytes(Path.Combine(folder, "1_0200"));
            Assert.Equal(new byte[] { 7, 8 }, new[] { copy[0x30], copy[0x31] });
            // The same bytes also come back from the server, so the write was sent as well as
            // copied.
            Assert.Equal(new byte[] { 7, 8 }, Read(proxy, "COM3", (byte)DeviceType.Scanner, 0, 0x02000030, 2).Data);
            proxy.Terminate();
            server.Stop();
        }
    }
}
