using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模块窗口I的硬件读写：在界面线程上发出命令包并等待其完成，等待期间处理界面消息(完成回调在通信线程上)
    /// </summary>
    internal static class ModuleHWRequest
    {
        /// <summary>
        /// 等待完成的余量(ms)，加在命令超时上
        /// </summary>
        private const int WAIT_MARGIN = 2000;

        /// <summary>
        /// 读寄存器
        /// </summary>
        /// <returns>读出的数据，失败时为null</returns>
        public static byte[] Read(ILCTServerBaseProxy proxy, string portName, DeviceType deviceType, byte senderAddr, byte portAddr,
                                  ushort scanBoardAddr, int address, int length)
        {
            PackageRequestReadData read = (PackageRequestReadData)Send(proxy, done => new PackageRequestReadData(portName, 0xFE,
                (byte)deviceType, senderAddr, portAddr, scanBoardAddr, (ushort)(address >> 16), (ushort)address, 0,
                CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "HWRead", length, null, done));
            return read != null ? read.Data : null;
        }

        /// <summary>
        /// 写寄存器
        /// </summary>
        public static bool Write(ILCTServerBaseProxy proxy, string portName, DeviceType deviceType, byte senderAddr, byte portAddr,
                                 ushort scanBoardAddr, int address, byte[] data)
        {
            return Send(proxy, done => new PackageRequestWriteData(portName, 0xFE, (byte)deviceType, senderAddr, portAddr,
                scanBoardAddr, (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "HWWrite",
                false, data, data.Length, null, done)) != null;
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
            PackageBase pack = build((s, e) => done.Set());
            bool sent;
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
            start((s, e) => { result = e; done.Set(); });
            return Wait(done, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT) ? result : null;
        }

        /// <summary>
        /// 一个通信口上要一起设置的发送卡：0号发送卡及该口冗余关系中的主、备发送卡
        /// </summary>
        public static List<byte> SendersOfPort(string portName, Dictionary<string, List<SenderRedundancyInfo>> redundancyDict)
        {
            List<byte> senders = new List<byte> { 0 };
            List<SenderRedundancyInfo> pairs;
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

        private static bool Wait(ManualResetEvent done, int timeOut)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeOut + WAIT_MARGIN);
            while (!done.WaitOne(10))
            {
                if (DateTime.Now > end)
                {
                    return false;
                }
                Application.DoEvents();
            }
            return true;
        }
    }
}
