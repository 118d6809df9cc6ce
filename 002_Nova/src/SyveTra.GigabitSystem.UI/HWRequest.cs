using System;
using System.Collections.Generic;
using System.Threading;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 模块窗口访问硬件的公共函数：在工作线程上发送一个命令包并等待其完成；显示屏的接收卡及其画面数据
    /// </summary>
    internal static class HWRequest
    {
        /// <summary>
        /// 等待命令包完成时在其超时之外多等的时间(ms)
        /// </summary>
        private const int WAIT_MARGIN = 2000;

        #region 读写
        /// <summary>
        /// 读一个设备的寄存器(在工作线程上调用)
        /// </summary>
        /// <returns>读回的数据，失败返回null</returns>
        public static byte[] Read(ILCTServerBaseProxy proxy, string portName, DeviceType deviceType, byte senderIndex, byte portIndex,
                                  ushort cardIndex, int address, int length, string tag)
        {
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                PackageRequestReadData read = new PackageRequestReadData(portName, 0xFE, (byte)deviceType, senderIndex, portIndex, cardIndex,
                    (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, length, null,
                    (s, e) => done.Set());
                bool ok = proxy.SendRequestReadData(read) && done.WaitOne(read.TimeOut + WAIT_MARGIN) && read.IsSucceed;
                return ok ? read.Data : null;
            }
        }

        /// <summary>
        /// 写一个设备的寄存器(在工作线程上调用)
        /// </summary>
        /// <returns>写成功返回true</returns>
        public static bool Write(ILCTServerBaseProxy proxy, string portName, DeviceType deviceType, byte senderIndex, byte portIndex,
                                 ushort cardIndex, int address, byte[] data, string tag)
        {
            using (ManualResetEvent done = new ManualResetEvent(false))
            {
                PackageRequestWriteData write = new PackageRequestWriteData(portName, 0xFE, (byte)deviceType, senderIndex, portIndex, cardIndex,
                    (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, tag, false, data, data.Length,
                    null, (s, e) => done.Set());
                return proxy.SendRequestWriteData(write) && done.WaitOne(write.TimeOut + WAIT_MARGIN) && write.IsSucceed;
            }
        }

        /// <summary>
        /// 读一张接收卡的寄存器
        /// </summary>
        public static byte[] Read(ILCTServerBaseProxy proxy, string portName, ScanBoardRegion card, int address, int length, string tag)
        {
            return Read(proxy, portName, DeviceType.Scanner, card.SenderIndex, card.PortIndex, card.ScannerIndex, address, length, tag);
        }

        /// <summary>
        /// 写一张接收卡的寄存器
        /// </summary>
        public static bool Write(ILCTServerBaseProxy proxy, string portName, ScanBoardRegion card, int address, byte[] data, string tag)
        {
            return Write(proxy, portName, DeviceType.Scanner, card.SenderIndex, card.PortIndex, card.ScannerIndex, address, data, tag);
        }
        #endregion

        #region 显示屏
        /// <summary>
        /// 显示屏的键：“通信口-序号”(序号从1起)，与单块物理屏的名称相同
        /// </summary>
        public static string ScreenKey(string portName, int screenIndex)
        {
            return portName + "-" + (screenIndex + 1);
        }

        /// <summary>
        /// 显示屏的全部接收卡
        /// </summary>
        public static List<ScanBoardRegion> Cards(ILEDDisplayInfo screen)
        {
            ComplexLEDDisplayInfo complex = screen as ComplexLEDDisplayInfo;
            return complex != null ? complex.ScanBoardRegionList : new List<ScanBoardRegion>();
        }

        /// <summary>
        /// 通信口上的全部显示屏，没有时为空表
        /// </summary>
        public static List<ILEDDisplayInfo> Screens(Dictionary<string, List<ILEDDisplayInfo>> allPortScreens, string portName)
        {
            List<ILEDDisplayInfo> screens;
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
                int source = offset + ((card.Y - screen.Y + row) * screen.Width + card.X - screen.X) * bytesPerPixel;
                Array.Copy(screenData, source, block, row * rowLength, rowLength);
            }
            return block;
        }
        #endregion
    }
}
