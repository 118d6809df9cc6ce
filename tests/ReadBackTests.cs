/*
 * Tests save screen layouts, redundancy pairs and sender settings through the accessors into a
 * server started per test, read them back, and check how failed or damaged reads are reported.
 * Each test gets its own server and a message proxy registered with it, plus a unique temporary
 * folder that Dispose deletes only if a test created it. The two Wait helpers turn the accessors'
 * completion callbacks into blocking calls. Screen builds layouts from coordinate groups, and
 * Screens and Redundancy assert success before unwrapping the result. Later tests cover combining
 * displays, the XML data files, the file watcher and the serial number to port match file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using MarsServerProvider;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.DataBase;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.HardwareCaculator;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;
using Xunit;
using static SyveTra.Pluto.Tests.MessageProxyTests;

namespace SyveTra.Pluto.Tests
{
    /// <summary>
    /// Reading the screens, the redundancy and the sending card's settings back from the hardware
    /// (MarsServerProvider stand-in), and the program's own data files.
    /// </summary>
    public class ReadBackTests : IDisposable
    {
        /// <summary>
        /// A new server for every test means none of them sees data another test wrote.
        /// </summary>
        private readonly MarsServer _server = StartServer();
        private readonly LCTServerMessageProxy _proxy;
        /// <summary>
        /// A fresh GUID keeps parallel or repeated runs from sharing files; the folder is not
        /// created here.
        /// </summary>
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "ReadBackTests-" + Guid.NewGuid().ToString("N"));

        public ReadBackTests()
        {
            _proxy = Register(new LCTServerMessageProxy(), _server);
        }

        public void Dispose()
        {
            _proxy.Terminate();
            _server.Stop();
            if (Directory.Exists(_folder))
            {
                Directory.Delete(_folder, true);
            }
        }

        /// <summary>
        /// Hands the accessor a callback that stores the completion args and signals; the event is
        /// polled without blocking through WaitUntil, so a callback that never comes ends in
        /// WaitUntil's failure rather than a hang. Returns the args exactly as delivered.
        /// </summary>
        private static CommonInfoCompeleteArgs Wait(Action<CommonInfoCompeleteEventHandler> start)
        {
            CommonInfoCompeleteArgs result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                start((s, e) => { result = e; done.Set(); });
                TestSupport.WaitUntil(() => done.WaitOne(0));
            }
            return result;
        }

        /// <summary>
        /// Same pattern for accessors whose callback passes a single result object of type T.
        /// </summary>
        private static T Wait<T>(Action<Action<T>> start) where T : class
        {
            T result = null;
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                start(info => { result = info; done.Set(); });
                TestSupport.WaitUntil(() => done.WaitOne(0));
            }
            return result;
        }

        /// <summary>
        /// Takes one group of four ints per scan board region as X, Y, Width, Height, so the
        /// argument count is expected to be a multiple of four. All regions go on port 1 and
        /// ScannerIndex counts the groups: Screen(0, 0, 64, 32, 64, 0, 64, 32) gives scanner 0 at
        /// (0, 0) and scanner 1 at (64, 0).
        /// </summary>
        private static ComplexLEDDisplayInfo Screen(params int[] xywh)
        {
            ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo();
            for (int i = 0; i < xywh.Length; i += 4)
            {
                screen.ScanBoardRegionList.Add(new ScanBoardRegion
                {
                    PortIndex = 1, ScannerIndex = (ushort)(i / 4), X = xywh[i], Y = xywh[i + 1], Width = xywh[i + 2], Height = xywh[i + 3]
                });
            }
            return screen;
        }

        /// <summary>
        /// Asserts success before the cast, so a failed read fails the test here and not with a
        /// cast or null error.
        /// </summary>
        private static List<ILEDDisplayInfo> Screens(CommonInfoCompeleteArgs args)
        {
            Assert.Equal(CommonInfoCompeleteResult.Success, args.Result);
            return ((ScreenDviInfoObj)args.SoftwareSpaceObj).DisplayInfoList;
        }

        private static List<SenderRedundancyInfo> Redundancy(CommonInfoCompeleteArgs args)
        {
            Assert.Equal(CommonInfoCompeleteResult.Success, args.Result);
            return ((RedundancyInfoObject)args.SoftwareSpaceObj).SenderReduInfoList;
        }

        [Fact]
        public void SavedScreensAndRedundancyAreReadBack()
        {
            ScreenInfoAccessor screens = new ScreenInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3");
            List<ILEDDisplayInfo> saved = new List<ILEDDisplayInfo> { Screen(0, 0, 64, 32, 64, 0, 64, 32), Screen(10, 100, 128, 64) };
            // Saving goes to the port named in the accessor, and that is the port read back below.
            Assert.Equal(CommonInfoCompeleteResult.Success, Wait(done => screens.SaveDviScreenInfoToHW(saved, done)).Result);
            RedundancyInfoAccessor redundancy = new RedundancyInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3");
            SenderRedundancyInfo pair = new SenderRedundancyInfo { MasterPortIndex = 2, SlaveSenderIndex = 1, SlavePortIndex = 3 };
            Wait(done => redundancy.SaveReduInfoToHW(new List<SenderRedundancyInfo> { pair }, done));

            // A new accessor is used for the read so nothing cached in the saving accessor can
            // supply the result.
            List<ILEDDisplayInfo> read = Screens(Wait(new ScreenInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3").LoadDviScreenInfoFromHW));
            // The first screen reads back as the box around its two 64 by 32 regions, 0,0 to 128
            // wide and 32 high, with two scanners; the second screen keeps its single region.
            Assert.Equal(new[] { "0,0,128,32,2", "10,100,128,64,1" }, read.Select(s => s.X + "," + s.Y + "," + s.Width + "," + s.Height + "," + s.ScannerCount));
            ScanBoardRegion card = ((ComplexLEDDisplayInfo)read[0]).ScanBoardRegionList[1];
            // The second region keeps port 1, scanner index 1 and its X of 64.
            Assert.Equal(new object[] { (byte)1, (ushort)1, 64 }, new object[] { card.PortIndex, card.ScannerIndex, card.X });
            SenderRedundancyInfo readPair = Redundancy(Wait(redundancy.LoadReduInfoFromHW)).Single();
            // MasterSenderIndex was never set on the saved pair and reads back as 0.
            Assert.Equal(new[] { 0, 2, 1, 3 }, new int[] { readPair.MasterSenderIndex, readPair.MasterPortIndex, readPair.SlaveSenderIndex, readPair.SlavePortIndex });
        }

        [Fact]
        public void PortWithNothingStoredHasNoScreenAndNoRedundancy()
        {
            // A port with no stored data still reports success, just with empty lists.
            Assert.Empty(Screens(Wait(new ScreenInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3").LoadDviScreenInfoFromHW)));
            Assert.Empty(Redundancy(Wait(new RedundancyInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3").LoadReduInfoFromHW)));
        }

        [Fact]
        public void FailedOrDamagedReadsAndFailedSavesAreReported()
        {
            ScreenInfoAccessor absent = new ScreenInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM9");
            // COM9 has no device, so the read fails and no result object is delivered.
            CommonInfoCompeleteArgs failed = Wait(absent.LoadDviScreenInfoFromHW);
            Assert.Equal(CommonInfoCompeleteResult.ReadDataFault, failed.Result);
            Assert.Null(failed.SoftwareSpaceObj);
            Assert.Equal(CommonInfoCompeleteResult.SaveDataFault,
                         Wait(done => absent.SaveDviScreenInfoToHW(new List<ILEDDisplayInfo> { Screen(0, 0, 1, 1) }, done)).Result);

            // a length followed by text that is no screen list
            Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, ScreenInfoAccessor.SCREEN_INFO_ADDR, new byte[] { 3, 0, 0, 0, 0x61, 0x62, 0x63 });
            // Bytes that do not form a screen list are reported as ReadDataFault instead of
            // surfacing as an exception.
            Assert.Equal(CommonInfoCompeleteResult.ReadDataFault,
                         Wait(new ScreenInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3").LoadDviScreenInfoFromHW).Result);

            // not registered: nothing is sent, the failure comes at once
            _proxy.Terminate();
            // After Terminate the same proxy is used unregistered; Dispose calls Terminate again.
            Assert.Equal(CommonInfoCompeleteResult.ReadDataFault,
                         Wait(new RedundancyInfoAccessor(_proxy, NSCardType.SENDER_CARD_S2, "COM3").LoadReduInfoFromHW).Result);
        }

        [Fact]
        public void SenderInherentAndHDMISettingsAreRead()
        {
            // The assertions below show 16-bit fields read low byte first: 0x34, 0x12 becomes
            // CompanyID 0x1234 and 0xCD, 0xAB, 0, 0 becomes serial 0xABCD.
            Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, 0, new byte[] { 0x01, 0x01, 0x34, 0x12, 0xCD, 0xAB, 0, 0 });
            Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, SenderPropertyAccessor.SENDER_HDMI_ADDR, new byte[] { 1, 0, 1 });
            SenderPropertyAccessor accessor = new SenderPropertyAccessor(_proxy, "COM3");

            SenderInherentCallBackInfo inherent = Wait<SenderInherentCallBackInfo>(done => accessor.GetInherentSetting(0, (info, token) =>
            {
                // The last argument of GetInherentSetting comes back to the callback as its token.
                Assert.Equal("COM3", token);
                done(info);
            }, "COM3"));
            Assert.Equal(new object[] { ReadConfigRes.Success, 0x0101, 0x1234, 0xABCDu },
                         new object[] { inherent.ReadRes, inherent.ModelID, inherent.CompanyID, inherent.SerialNumber });
            HDMIConfigCallBackInfo hdmi = Wait<HDMIConfigCallBackInfo>(done => accessor.GetHDMISetting(0, (info, token) => done(info), null));
            // The three HDMI bytes map in order to AudioControl, DviSelected and HDEnableType.
            Assert.Equal(new[] { 1, 0, 1 }, new int[] { hdmi.AudioControl, hdmi.DviSelected, hdmi.HDEnableType });

            SenderPropertyAccessor absent = new SenderPropertyAccessor(_proxy, "COM9");
            // A port without a device gives ReadRes Fault instead of no callback.
            Assert.Equal(ReadConfigRes.Fault, Wait<HDMIConfigCallBackInfo>(done => absent.GetHDMISetting(0, (info, token) => done(info), null)).ReadRes);
        }

        [Fact]
        public void CombinedDisplaysTakeTheirScreensOutOfTheSingleOnes()
        {
            Dictionary<string, List<ILEDDisplayInfo>> ports = new Dictionary<string, List<ILEDDisplayInfo>>
            {
                { "COM3", new List<ILEDDisplayInfo> { Screen(0, 0, 8, 8), Screen(8, 0, 8, 8) } },
                { "COM5", new List<ILEDDisplayInfo> { Screen(0, 0, 8, 8) } }
            };
            SupperDisplayInfo wall = new SupperDisplayInfo { Name = "wall" };
            wall.SubDisplayList.Add(new SubDisplayInfo { CommPort = "COM3", DisplayIndex = 1 });
            wall.SubDisplayList.Add(new SubDisplayInfo { CommPort = "COM5", DisplayIndex = 0, X = 8 });
            // COM7 is absent from the port map, so this sub-display has nothing to take.
            wall.SubDisplayList.Add(new SubDisplayInfo { CommPort = "COM7", DisplayIndex = 0 });
            SupperDisplayInfo gone = new SupperDisplayInfo { Name = "gone" };
            // Display index 2 does not exist on COM3, which holds only indexes 0 and 1.
            gone.SubDisplayList.Add(new SubDisplayInfo { CommPort = "COM3", DisplayIndex = 2 });

            List<PhysicalDisplayInfo> physical = ConstructPhysicalDisplaynInfo.ConstructPhysicalDisplay(ports, new List<SupperDisplayInfo> { wall, gone });

            // The expected result shows that wall keeps only the sub-displays that exist, that
            // gone is dropped because none of its sub-displays exist, and that the screens already
            // taken by wall (COM3 index 1 and COM5 index 0) are left out of the single displays.
            // Only COM3 index 0 is left, listed under the name "COM3-1".
            Assert.Equal(new[] { "wall:COM3-1,COM5-0", "COM3-1:COM3-0" },
                         physical.Select(p => p.Name + ":" + string.Join(",", p.SubDisplayList.Select(s => s.CommPort + "-" + s.DisplayIndex))));
        }

        [Fact]
        public void OEDiscriptionFileRoundTrips()
        {
            string oeFile = Path.Combine(_folder, "OEDiscription.xml");
            OEDiscriptionItem item = new OEDiscriptionItem { Name = "MBI", OEPolarity = OEPolarityType.Active_High, Discription = "高有效" };
            // The folder has not been created at this point, yet the later load succeeds, so the
            // save has to create it.
            Assert.True(OEDiscriptionFileCreator.SaveToOEDiscriptionFile(oeFile, new List<OEDiscriptionItem> { item }));
            List<OEDiscriptionItem> items;
            Assert.True(OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(oeFile, out items));
            Assert.Equal("MBI 高有效", items.Single().Name + " " + items[0].Discription);
        }

        [Fact]
        public void MissingOrDamagedDataFilesAreRefused()
        {
            Directory.CreateDirectory(_folder);
            string damaged = Path.Combine(_folder, "damaged.xml");
            // The XML is cut off inside an element.
            File.WriteAllText(damaged, "<ArrayOfSupperDisplayInfo><SupperDisplayInfo");
            List<SupperDisplayInfo> superList;
            Assert.False(SupperDisplayConfigFile.LoadAllSupperDisplayInfo(damaged, out superList));
            // The out list is empty rather than null after a failed load.
            Assert.Empty(superList);
            List<OEDiscriptionItem> items;
            Assert.False(OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(Path.Combine(_folder, "absent.xml"), out items));
            Assert.False(OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(damaged, out items));
            // Opening a missing file with FileMode.Open leaves the database unopened rather than
            // throwing.
            Assert.False(new ModuleCabinetDataBase(Path.Combine(_folder, "absent.xml"), FileMode.Open).IsOpenDataBase);
        }

        [Fact]
        public void CombineDisplayWatcherReportsAChangedFile()
        {
            string superFile = Path.Combine(_folder, "SupperDisplayConfig.xml");
            CombineDisplayFileWatcher watcher = new CombineDisplayFileWatcher(_proxy, superFile, Path.Combine(_folder, "SenderSNMatch.txt"));
            using (ManualResetEvent changed = new ManualResetEvent(false))
            {
                watcher.CombineDisplayFileIsChangedEvent += (s, e) => changed.Set();
                watcher.StartWatcher();
                // Saving an empty list is enough to write the watched file and raise the change
                // event; the wait allows up to 10 seconds.
                SupperDisplayConfigFile.SaveAllSupperDisplayInfo(superFile, new List<SupperDisplayInfo>());
                Assert.True(changed.WaitOne(10000));
                watcher.StopWatcher();
            }
        }

        [Fact]
        public void SerialPortMatchWritesWhereEachSenderIsAndReportsAChange()
        {
            // Bytes 4 to 7 hold the serial number low byte first, 0x12345678, which ends up in the
            // match file written as the hex digits 12345678.
            Write(_proxy, "COM3", (byte)DeviceType.Sender, 0, 0, new byte[] { 0x01, 0x01, 0, 0, 0x78, 0x56, 0x34, 0x12 });
            string matchFile = Path.Combine(_folder, "SenderSNMatch.txt");
            SerialPortMatch match = new SerialPortMatch(_proxy, matchFile, Path.Combine(_folder, "SenderSNList.txt"));
            using (ManualResetEvent changed = new ManualResetEvent(false))
            {
                match.CommPortMatchInfoIsChangedEvent += (s, e) => changed.Set();
                match.Initalize();
                // Initalize itself reads the senders and writes the match file, raising the change
                // event without any further call.
                Assert.True(changed.WaitOne(10000));
                match.Terminate();
            }
            // Each line pairs a sender's serial number with the port it was found on.
            Assert.Equal(new[] { "12345678=COM3" }, File.ReadAllLines(matchFile));
        }
    }
}
