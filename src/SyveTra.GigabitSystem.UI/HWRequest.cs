/*
 * Static helpers that let module windows talk to hardware synchronously. Read and Write build a
 * register read or write package. Send hands that package to the proxy with a completion callback
 * that signals an event, then waits the package's own timeout plus a margin. The public Wait does
 * the same for accessor operations that report through CommonInfoCompeleteEventHandler. On a
 * WinForms thread the private Wait pumps messages while waiting, so callers must guard their
 * windows against re-entry. The remaining helpers look up screens and cards and cut one card's
 * pixel block out of whole-screen data.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模块窗口访问硬件的公共函数：发送一个命令包并等待其完成(完成回调在通信线程上；在界面线程上等待期间处理界面消息)；
    /// 显示屏的接收卡及其画面数据
    /// </summary>
    internal static class HWRequest
    {
        /// <summary>
        /// 等待命令包完成时在其超时之外多等的时间(ms)
        /// </summary>
        private const int WAIT_MARGIN = 2000;

        #region 读写
        /// <summary>
        /// 读一个设备的寄存器
        /// </summary>
        /// <returns>读回的数据，失败返回null</returns>
        public static byte[] Read(ILCTServerBaseProxy proxy, string portName, DeviceType deviceType, byte senderIndex, byte portIndex,
                                  ushort cardIndex, int address, int length, string tag)
        {
            // The 32-bit address is split into high and low 16-bit words; for example 0x06000010
            // becomes 0x0600 and 0x0010, because the ushort cast keeps only the low 16 bits.
            PackageRequestReadData read = (PackageRequestReadData)Send(proxy, done => new PackageRequestReadData(portName, TGProtocolParser.PC_ADDRESS,
                (byte)deviceType, senderIndex, portIndex, cardIndex, (ushort)(address >> 16), (ushort)address, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, length, null, done));
            // The result is null if sending failed, the wait timed out, or the package did not
            // succeed.
            return read != null ? read.Data : null;
        }

        /// <summary>
        /// 写一个设备的寄存器
        /// </summary>
        /// <returns>写成功返回true</returns>
        public static bool Write(ILCTServerBaseProxy proxy, string portName, DeviceType deviceType, byte senderIndex, byte portIndex,
                                 ushort cardIndex, int address, byte[] data, string tag)
        {
            // All of data is written (data.Length). Success means Send returned the package rather
            // than null.
            return Send(proxy, done => new PackageRequestWriteData(portName, TGProtocolParser.PC_ADDRESS, (byte)deviceType, senderIndex, portIndex,
                cardIndex, (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag,
                false, data, data.Length, null, done)) != null;
        }

        /// <summary>
        /// 读一张接收卡的寄存器
        /// </summary>
        public static byte[] Read(ILCTServerBaseProxy proxy, string portName, ScanBoardRegion card, int address, int length, string tag)
        {
            // Addresses the card as a Scanner device using its sender, port and scanner indices.
            return Read(proxy, portName, DeviceType.Scanner, card.SenderIndex, card.PortIndex, card.ScannerIndex, address, length, tag);
        }

        /// <summary>
        /// 写一张接收卡的寄存器
        /// </summary>
        public static bool Write(ILCTServerBaseProxy proxy, string portName, ScanBoardRegion card, int address, byte[] data, string tag)
        {
            return Write(proxy, portName, DeviceType.Scanner, card.SenderIndex, card.PortIndex, card.ScannerIndex, address, data, tag);
        }

        /// <summary>
        /// 发出一个命令包(读数据、写数据或写文件)并等待其完成
        /// </summary>
        /// <param name="build">以完成回调生成命令包</param>
        /// <returns>成功完成的命令包，发送失败、超时或硬件应答失败时为null</returns>
        public static PackageBase Send(ILCTServerBaseProxy proxy, Func<CompletePackageRequestEventHandler, PackageBase> build)
        {
            // 不释放：超时后迟到的回调仍可Set
            ManualResetEvent done = new ManualResetEvent(false);
            // The callback ignores its arguments and only signals the event. The build delegate
            // receives it so that the package carries it when created.
            PackageBase pack = build((s, e) => done.Set());
            bool sent;
            // The proxy call is chosen by package type. build must return one of these three
            // types, because anything else reaches the write-data cast and fails there.
            if (pack is PackageRequestReadData)
            {
                sent = proxy.SendRequestReadData((PackageRequestReadData)pack);
            }
            else if (pack is PackageRequestWriteFile)
            {
                sent = proxy.SendRequestWriteFile((PackageRequestWriteFile)pack);
            }
            else
            {
                sent = proxy.SendRequestWriteData((PackageRequestWriteData)pack);
            }
            // The expression short-circuits: nothing is waited on if sending failed, and IsSucceed
            // is read only after completion or timeout.
            return sent && Wait(done, pack.TimeOut) && pack.IsSucceed ? pack : null;
        }

        /// <summary>
        /// 执行一次发送卡软件空间的读写(ScreenInfoAccessor、RedundancyInfoAccessor)并等待其回调
        /// </summary>
        /// <returns>回调的结果，超时为null</returns>
        public static CommonInfoCompeleteArgs Wait(Action<CommonInfoCompeleteEventHandler> start)
        {
            CommonInfoCompeleteArgs result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            // result is assigned before Set, so it is visible once the wait returns true.
            start((s, e) => { result = e; done.Set(); });
            // Every accessor operation uses the save-params timeout. A callback arriving after the
            // deadline still sets result, but this call has already returned null.
            return Wait(done, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT) ? result : null;
        }

        /// <summary>
        /// 一个通信口上要一起设置的发送卡：0号发送卡及该口冗余关系中的主、备发送卡
        /// </summary>
        public static List<byte> SendersOfPort(string portName, Dictionary<string, List<SenderRedundancyInfo>> redundancyDict)
        {
            // Sender 0 is always first. Masters and slaves follow in first-seen order without
            // duplicates; for example pairs (1,2) and (2,3) give [0,1,2,3].
            List<byte> senders = new List<byte> { 0 };
            List<SenderRedundancyInfo> pairs;
            // A null dictionary, an unknown port, or a null pair list gives just [0].
            if (redundancyDict != null && redundancyDict.TryGetValue(portName, out pairs) && pairs != null)
            {
                foreach (SenderRedundancyInfo pair in pairs)
                {
                    foreach (byte sender in new[] { pair.MasterSenderIndex, pair.SlaveSenderIndex })
                    {
                        if (!senders.Contains(sender))
                        {
                            senders.Add(sender);
                        }
                    }
                }
            }
            return senders;
        }

        /// <summary>
        /// 等待完成：界面线程(有窗口的消息队列)上等待期间处理界面消息，工作线程上只等待
        /// </summary>
        private static bool Wait(ManualResetEvent done, int timeOut)
        {
            // Off a WinForms UI thread this is a single blocking wait of timeout plus 2000 ms.
            if (!(SynchronizationContext.Current is WindowsFormsSynchronizationContext))
            {
                return done.WaitOne(timeOut + WAIT_MARGIN);
            }
            DateTime end = DateTime.Now.AddMilliseconds(timeOut + WAIT_MARGIN);
            // The event is polled every 10 ms with DoEvents in between. Clicks and other UI events
            // can therefore run during the wait, including handlers that start another request.
            while (!done.WaitOne(10))
            {
                // The deadline is checked only after a failed poll, so the wait can overrun by the
                // length of one DoEvents round.
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
            }
            return true;
        }
        #endregion

        #region 显示屏
        /// <summary>
        /// 显示屏的键：“通信口-序号”(序号从1起)，与单块物理屏的名称相同
        /// </summary>
        public static string ScreenKey(string portName, int screenIndex)
        {
            // The index is zero-based in and one-based out: port "P" with index 0 gives "P-1".
            return portName + "-" + (screenIndex + 1);
        }

        /// <summary>
        /// 显示屏的全部接收卡
        /// </summary>
        public static List<ScanBoardRegion> Cards(ILEDDisplayInfo screen)
        {
            ComplexLEDDisplayInfo complex = screen as ComplexLEDDisplayInfo;
            // A screen that is not a ComplexLEDDisplayInfo gives a fresh empty list. Otherwise the
            // screen's own list is returned, so changes to it change the screen.
            return complex != null ? complex.ScanBoardRegionList : new List<ScanBoardRegion>();
        }

        /// <summary>
        /// 通信口上的全部显示屏，没有时为空表
        /// </summary>
        public static List<ILEDDisplayInfo> Screens(Dictionary<string, List<ILEDDisplayInfo>> allPortScreens, string portName)
        {
            List<ILEDDisplayInfo> screens;
            // A null dictionary, a null port, a missing entry or a null entry all give a new empty
            // list.
            if (allPortScreens == null || portName == null || !allPortScreens.TryGetValue(portName, out screens) || screens == null)
            {
                return new List<ILEDDisplayInfo>();
            }
            return screens;
        }

        /// <summary>
        /// 从整块显示屏的逐点数据(按行，每点bytesPerPixel字节)中取出一张接收卡区域的数据
        /// </summary>
        public static byte[] CardBlock(byte[] screenData, int offset, ILEDDisplayInfo screen, ScanBoardRegion card, int bytesPerPixel)
        {
            byte[] block = new byte[card.Width * card.Height * bytesPerPixel];
            int rowLength = card.Width * bytesPerPixel;
            for (int row = 0; row < card.Height; row++)
            {
                // Screen data is row-major from offset, and card coordinates are made relative to
                // the screen origin. For example, a screen at (0,0) of width 100, a card at X=10,
                // Y=5, 3 bytes per pixel and row 0 give a source of (5·100+10)·3 = 1530. The card
                // must lie inside the screen and the data, or Array.Copy throws.
                int source = offset + ((card.Y - screen.Y + row) * screen.Width + card.X - screen.X) * bytesPerPixel;
                Array.Copy(screenData, source, block, row * rowLength, rowLength);
            }
            return block;
        }
        #endregion
    }
}
