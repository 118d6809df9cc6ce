/*
 * Stores one block of program data in a sender card's registers and reads it back. A block is a
 * 4-byte length followed by the payload. Reading takes two requests in sequence: first the length,
 * then OnLengthRead requests exactly that many bytes. A write sends length and payload together as
 * one request. Each path ends in Complete, which calls the callback stored by the last Load or
 * Save. Because the callback and saved object live in fields, one instance should run one
 * operation at a time; a second call replaces the callback of the first.
 */
using System;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.CommonInfoAccessor
{
    /// <summary>
    /// 发送卡中的“软件空间”：程序自己保存在发送卡(0号)寄存器区的一段数据，
    /// 起始4字节为数据长度(小端)，其后为数据(XML文本)。从未保存过的区域读出0xFF，视为没有数据
    /// </summary>
    public abstract class SoftwareSpaceAccessor
    {
        #region 常量
        /// <summary>
        /// 数据的最大长度：一段软件空间不超过64K(演示数据按地址的低16位寻址)
        /// </summary>
        public const int MAX_DATA_LENGTH = 0x10000 - 4;
        /// <summary>
        /// Tags passed with each request to label the read and write operations.
        /// </summary>
        private const string READ_TAG = "ReadSender_SoftwareSpace";
        private const string WRITE_TAG = "SetSender_SoftwareSpace";
        #endregion

        #region 字段
        /// <summary>
        /// Sends the read and write requests; every hardware access goes through it.
        /// </summary>
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _commPort;
        /// <summary>
        /// Start register of this block. The length sits here and the payload at _address + 4.
        /// </summary>
        private readonly int _address;
        /// <summary>
        /// Set by Load or Save and used when the asynchronous completion arrives.
        /// </summary>
        private CommonInfoCompeleteEventHandler _callback;
        /// <summary>
        /// Object returned on a successful write, since a write produces no data to deserialize.
        /// </summary>
        private object _savedObj;
        #endregion

        /// <param name="address">软件空间的起始寄存器地址</param>
        protected SoftwareSpaceAccessor(ILCTServerBaseProxy proxy, string commPort, int address)
        {
            _proxy = proxy;
            _commPort = commPort;
            _address = address;
        }

        /// <summary>
        /// 把读出的数据还原为对象；data为null表示没有保存过数据。数据损坏时返回null
        /// </summary>
        protected abstract object Deserialize(byte[] data);

        #region 读
        protected void Load(CommonInfoCompeleteEventHandler callback)
        {
            _callback = callback;
            // Only the 4-byte length header is read first; the payload size isn't known until it
            // arrives.
            Read(_address, 4, OnLengthRead);
        }

        private void OnLengthRead(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData read = (PackageRequestReadData)e.Request;
            if (!read.IsSucceed)
            {
                Complete(CommonInfoCompeleteResult.ReadDataFault, null);
                return;
            }
            // BitConverter uses the machine's byte order, the same order Save uses to write it, so
            // the two match on the same platform.
            int length = BitConverter.ToInt32(read.Data, 0);
            // Never-written registers read FF FF FF FF, which is -1 and so no data. That is
            // reported as Success with Deserialize(null), not as a fault. A length above 65532 is
            // treated the same way.
            if (length <= 0 || length > MAX_DATA_LENGTH)
            {
                Complete(CommonInfoCompeleteResult.Success, Deserialize(null));
                return;
            }
            // The second request reads exactly length bytes, starting right after the header.
            Read(_address + 4, length, OnDataRead);
        }

        private void OnDataRead(object sender, CompletePackageRequestEventArgs e)
        {
            PackageRequestReadData read = (PackageRequestReadData)e.Request;
            // A failed request and data that cannot be deserialized both become ReadDataFault with
            // a null object.
            object obj = read.IsSucceed ? Deserialize(read.Data) : null;
            Complete(obj != null ? CommonInfoCompeleteResult.Success : CommonInfoCompeleteResult.ReadDataFault, obj);
        }

        private void Read(int address, int length, CompletePackageRequestEventHandler onRead)
        {
            // The 32-bit address is split into two 16-bit halves. For 0x08000000 + 4, the high
            // half is 0x0800 and the low half is 0x0004.
            PackageRequestReadData read = new PackageRequestReadData(_commPort, TGProtocolParser.PC_ADDRESS, (byte)DeviceType.Sender, 0, 0, 0,
                (ushort)(address >> 16), (ushort)address, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, READ_TAG, length, null, onRead);
            // If the request cannot even be queued, failure is reported at once and OnLengthRead
            // or OnDataRead is not called.
            if (!_proxy.SendRequestReadData(read))
            {
                Complete(CommonInfoCompeleteResult.ReadDataFault, null);
            }
        }
        #endregion

        #region 写
        /// <param name="data">要保存的数据</param>
        /// <param name="savedObj">保存成功时随结果返回的对象</param>
        protected void Save(byte[] data, object savedObj, CommonInfoCompeleteEventHandler callback)
        {
            _callback = callback;
            _savedObj = savedObj;
            // The limit keeps header plus payload within 0x10000 bytes: 65532 + 4 = 65536.
            if (data.Length > MAX_DATA_LENGTH)
            {
                Complete(CommonInfoCompeleteResult.SaveDataFault, null);
                return;
            }
            // For a 100-byte payload the block is 104 bytes: 64 00 00 00 on a little-endian
            // machine, then the data. This matches what OnLengthRead expects.
            byte[] block = new byte[4 + data.Length];
            BitConverter.GetBytes(data.Length).CopyTo(block, 0);
            data.CopyTo(block, 4);
            PackageRequestWriteData write = new PackageRequestWriteData(_commPort, TGProtocolParser.PC_ADDRESS, (byte)DeviceType.Sender, 0, 0, 0,
                (ushort)(_address >> 16), (ushort)_address, 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT, WRITE_TAG, false,
                block, block.Length, null, OnWritten);
            if (!_proxy.SendRequestWriteData(write))
            {
                Complete(CommonInfoCompeleteResult.SaveDataFault, null);
            }
        }

        private void OnWritten(object sender, CompletePackageRequestEventArgs e)
        {
            if (e.Request.IsSucceed)
            {
                // The object given to Save is returned instead of reading the data back from
                // hardware.
                Complete(CommonInfoCompeleteResult.Success, _savedObj);
            }
            else
            {
                Complete(CommonInfoCompeleteResult.SaveDataFault, null);
            }
        }
        #endregion

        private void Complete(CommonInfoCompeleteResult result, object obj)
        {
            // A null callback is allowed; the operation still runs but reports nothing.
            if (_callback != null)
            {
                _callback(this, new CommonInfoCompeleteArgs(result, obj));
            }
        }
    }
}
