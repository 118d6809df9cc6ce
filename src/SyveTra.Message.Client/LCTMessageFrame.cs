/*
 * Encodes and decodes the TCP frames exchanged between the proxy, the service program and
 * terminals. Write and Read move whole frames over a stream. Build and Open wrap a byte body in a
 * UTF-8 BinaryWriter or BinaryReader. The table and package helpers define each body's field
 * order, and that order must match exactly between each serialize and deserialize pair. Requests
 * travel as SerializeRequest, then DeserializeRequest on the service. Replies travel as
 * SerializeReply, then DeserializeReply back into the original package object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Nova.IO.Port;
using Nova.Message.Common;

namespace SyveTra.Message.Client
{
    /// <summary>
    /// 代理与服务程序(MarsServerProvider)、Pluto终端之间的TCP报文帧及其内容格式。
    /// 帧：内容长度(Int32) + 帧类型(1字节) + 序号(Int32) + 内容；整数均为小端，字符串为BinaryWriter格式(UTF-8)。
    /// 应答帧的序号与请求帧相同；服务主动发出的通知帧序号为0。
    /// </summary>
    public static class LCTMessageFrame
    {
        #region 帧类型
        /// <summary>注册：服务窗口名 → REGISTER_REPLY：是否接受、服务版本、设备表</summary>
        public const byte REGISTER = 1;
        public const byte REGISTER_REPLY = 2;
        /// <summary>注销(无应答)</summary>
        public const byte UNREGISTER = 3;
        /// <summary>握手 → HANDSHAKE_REPLY</summary>
        public const byte HANDSHAKE = 4;
        public const byte HANDSHAKE_REPLY = 5;
        /// <summary>设备表通知：是否为连接控制器的结果、设备表</summary>
        public const byte EQUIPMENT_TABLE = 6;
        /// <summary>要求重新连接控制器 → EQUIPMENT_TABLE(结果标志为true)</summary>
        public const byte CONNECT_CONTROLLER = 7;
        /// <summary>硬件读写命令包 → PACKAGE_REPLY</summary>
        public const byte PACKAGE_REQUEST = 8;
        /// <summary>
        /// A reply frame reuses its request's id. LCTServerConnection relies on this to hand the
        /// reply back to the waiting caller.
        /// </summary>
        public const byte PACKAGE_REPLY = 9;
        /// <summary>开始/结束特殊命令包会话：会话ID、超时(s) → SPECIAL_REPLY：是否成功</summary>
        public const byte SPECIAL_START = 10;
        public const byte SPECIAL_END = 11;
        public const byte SPECIAL_REPLY = 12;
        /// <summary>自定义命令(Pluto终端)：组、命令、操作码、数据、文件名及文件内容 → CUSTOM_REPLY：结果、数据、文件内容</summary>
        public const byte CUSTOM_REQUEST = 13;
        public const byte CUSTOM_REPLY = 14;
        #endregion

        /// <summary>
        /// 一帧的最大内容长度
        /// </summary>
        private const int MAX_BODY_LENGTH = 64 * 1024 * 1024;

        #region 帧收发
        /// <summary>
        /// 写一帧
        /// </summary>
        public static void Write(Stream stream, byte type, int id, byte[] body)
        {
            // A null body is sent as a zero-length frame, not rejected.
            body = body ?? new byte[0];
            // The 9-byte header is a 4-byte length, a 1-byte type and a 4-byte id. For example, a
            // 3-byte body with id 7 gives a 12-byte frame: length field 3, type at offset 4, id at
            // offsets 5–8, body from offset 9.
            byte[] frame = new byte[9 + body.Length];
            // BitConverter uses the machine's byte order, which matches the documented
            // little-endian layout on little-endian hosts.
            BitConverter.GetBytes(body.Length).CopyTo(frame, 0);
            frame[4] = type;
            BitConverter.GetBytes(id).CopyTo(frame, 5);
            body.CopyTo(frame, 9);
            // The whole frame is built first and then written under a lock on the stream. This
            // keeps frames from concurrent senders from interleaving.
            lock (stream)
            {
                stream.Write(frame, 0, frame.Length);
                stream.Flush();
            }
        }

        /// <summary>
        /// 读一帧；连接关闭或帧格式错误时返回false
        /// </summary>
        public static bool Read(Stream stream, out byte type, out int id, out byte[] body)
        {
            type = 0;
            id = 0;
            body = null;
            byte[] head = new byte[9];
            // A short header means the connection ended or failed, so false is returned and no
            // type or id is set.
            if (!ReadExactly(stream, head))
            {
                return false;
            }
            int length = BitConverter.ToInt32(head, 0);
            // A negative or oversized length is rejected before any allocation, so a corrupted
            // header cannot request a huge buffer. The false result ends the caller's receive
            // loop.
            if (length < 0 || length > MAX_BODY_LENGTH)
            {
                return false;
            }
            type = head[4];
            id = BitConverter.ToInt32(head, 5);
            body = new byte[length];
            // For a zero length, ReadExactly returns true at once with an empty body.
            return ReadExactly(stream, body);
        }

        /// <summary>
        /// Stream.Read may return fewer bytes than asked, so this loops until the buffer is full. A
        /// result of 0 (end of stream), an IOException or an ObjectDisposedException returns false.
        /// This lets a close on another thread end a blocked read cleanly.
        /// </summary>
        private static bool ReadExactly(Stream stream, byte[] buffer)
        {
            int offset = 0;
            while (offset < buffer.Length)
            {
                int count;
                try
                {
                    count = stream.Read(buffer, offset, buffer.Length - offset);
                }
                catch (IOException)
                {
                    return false;
                }
                catch (ObjectDisposedException)
                {
                    return false;
                }
                if (count <= 0)
                {
                    return false;
                }
                offset += count;
            }
            return true;
        }

        /// <summary>
        /// 用BinaryWriter生成帧内容
        /// </summary>
        public static byte[] Build(Action<BinaryWriter> write)
        {
            // BinaryWriter writes each string with a length prefix, and both sides use UTF-8, so
            // strings round-trip between Build and Open.
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(ms, Encoding.UTF8))
            {
                write(writer);
                // Flushing before ToArray makes sure bytes buffered in the writer are included.
                writer.Flush();
                return ms.ToArray();
            }
        }

        /// <summary>
        /// 用BinaryReader读取帧内容
        /// </summary>
        public static BinaryReader Open(byte[] body)
        {
            // The reader is returned undisposed, and callers wrap it in using. A null body reads
            // as empty, so the first Read call throws end-of-stream.
            return new BinaryReader(new MemoryStream(body ?? new byte[0]), Encoding.UTF8);
        }
        #endregion

        #region 设备表
        /// <summary>
        /// The layout is an Int32 count, then for each entry the port name string, ModuleID and
        /// EquipTypeCount. ReadEquipmentTable reads back the same order.
        /// </summary>
        public static void WriteEquipmentTable(BinaryWriter writer, IDictionary<string, EquipmentInfo> table)
        {
            writer.Write(table.Count);
            foreach (KeyValuePair<string, EquipmentInfo> pair in table)
            {
                writer.Write(pair.Key);
                writer.Write(pair.Value.ModuleID);
                writer.Write(pair.Value.EquipTypeCount);
            }
        }

        public static Dictionary<string, EquipmentInfo> ReadEquipmentTable(BinaryReader reader)
        {
            Dictionary<string, EquipmentInfo> table = new Dictionary<string, EquipmentInfo>();
            // A zero or negative count skips the loop and gives an empty table.
            int count = reader.ReadInt32();
            for (int i = 0; i < count; i++)
            {
                EquipmentInfo info = new EquipmentInfo();
                string portName = reader.ReadString();
                info.ModuleID = reader.ReadInt32();
                info.EquipTypeCount = reader.ReadInt32();
                // If a port name repeats, the later entry overwrites the earlier one.
                table[portName] = info;
            }
            return table;
        }
        #endregion

        #region 命令包
        /// <summary>
        /// 命令包请求内容：种类、地址、数据(写文件命令为文件从Offset起的内容)
        /// </summary>
        public static byte[] SerializeRequest(PackageBase pack)
        {
            byte[] data = null;
            int readLength = 0;
            // Read packages send only the expected reply length. Write packages send their bytes.
            // Write-file packages send file contents.
            PackageRequestRead read = pack as PackageRequestRead;
            PackageRequestWriteData write = pack as PackageRequestWriteData;
            PackageRequestWriteFile writeFile = pack as PackageRequestWriteFile;
            if (read != null)
            {
                readLength = read.ReplyDataLength;
            }
            else if (write != null)
            {
                // Sends the smaller of DataLength and the actual array length. For example,
                // DataLength 8 with a 4-byte Data sends 4 bytes, and a null Data sends none.
                data = new byte[Math.Min(write.DataLength, write.Data == null ? 0 : write.Data.Length)];
                Array.Copy(write.Data ?? new byte[0], data, data.Length);
            }
            else if (writeFile != null)
            {
                // FileShare.ReadWrite lets the file be opened while another handle has it open for
                // writing. The bytes sent run from Offset to the end of the file, and an Offset
                // past the end gives an empty array.
                using (FileStream fs = new FileStream(writeFile.FileNameWithPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                {
                    data = new byte[Math.Max(0, fs.Length - writeFile.Offset)];
                    fs.Seek(writeFile.Offset, SeekOrigin.Begin);
                    ReadExactly(fs, data);
                }
            }
            // Memory packages share their package type with the plain ones, so this flag is what
            // lets the receiver rebuild the right class.
            bool isMemory = pack is PackageRequestReadMemData || pack is PackageRequestWriteMemData;
            return Build(w =>
            {
                // The field order here is the wire format, and DeserializeRequest reads it in
                // exactly this sequence.
                w.Write((byte)pack.PackageType);
                w.Write(isMemory);
                w.Write(pack.PortName ?? "");
                w.Write(pack.SourceAddr);
                w.Write(pack.DeviceType);
                w.Write(pack.SenderAddr);
                w.Write(pack.PortAddr);
                w.Write(pack.ScanBoardAddr);
                w.Write(pack.HighAddr);
                w.Write(pack.LowAddr);
                w.Write(pack.Reserved);
                w.Write(pack.Reserved2);
                w.Write(write != null && write.IsBroadcast);
                w.Write(readLength);
                // BinaryWriter.Write(byte[]) writes no length, so an explicit Int32 count comes
                // first for the reader to use.
                w.Write(data == null ? 0 : data.Length);
                w.Write(data ?? new byte[0]);
            });
        }

        /// <summary>
        /// 服务端解析命令包请求：读命令为PackageRequestReadData(或ReadMemData)，写命令为PackageRequestWriteData(或WriteMemData)
        /// </summary>
        public static PackageBase DeserializeRequest(byte[] body)
        {
            using (BinaryReader r = Open(body))
            {
                // These reads mirror SerializeRequest field by field. Any change to one side must
                // be made on the other.
                PackTypes packType = (PackTypes)r.ReadByte();
                bool isMemory = r.ReadBoolean();
                string portName = r.ReadString();
                byte sourceAddr = r.ReadByte();
                byte deviceType = r.ReadByte();
                byte senderAddr = r.ReadByte();
                byte portAddr = r.ReadByte();
                ushort scanBoardAddr = r.ReadUInt16();
                ushort highAddr = r.ReadUInt16();
                ushort lowAddr = r.ReadUInt16();
                byte reserved = r.ReadByte();
                byte reserved2 = r.ReadByte();
                bool isBroadcast = r.ReadBoolean();
                int readLength = r.ReadInt32();
                // ReadBytes returns fewer bytes if the body is shorter than the stated count,
                // rather than failing.
                byte[] data = r.ReadBytes(r.ReadInt32());
                PackageBase pack;
                // Any type other than Read is rebuilt as a write. File packages arrive as plain
                // data, so only data or memory-data packages are produced here.
                if (packType == PackTypes.Read)
                {
                    pack = isMemory
                        ? new PackageRequestReadMemData(portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr,
                                                        highAddr, lowAddr, reserved, 0, "", readLength, null, null)
                        : new PackageRequestReadData(portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr,
                                                     highAddr, lowAddr, reserved, 0, "", readLength, null, null);
                }
                else
                {
                    pack = isMemory
                        ? new PackageRequestWriteMemData(portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr,
                                                         highAddr, lowAddr, reserved, 0, "", isBroadcast, data, data.Length, null, null)
                        : new PackageRequestWriteData(portName, sourceAddr, deviceType, senderAddr, portAddr, scanBoardAddr,
                                                      highAddr, lowAddr, reserved, 0, "", isBroadcast, data, data.Length, null, null);
                }
                // Reserved2 is not among the constructor arguments used above, so it is assigned
                // afterwards to carry the sent value over.
                pack.Reserved2 = reserved2;
                return pack;
            }
        }

        /// <summary>
        /// 服务端的命令包应答内容：处理结果、通信结果、应答码、回读数据
        /// </summary>
        public static byte[] SerializeReply(PackageBase pack)
        {
            PackageRequestReadData read = pack as PackageRequestReadData;
            // Only read-data packages return bytes. Every other package sends an empty data field.
            byte[] data = read == null ? new byte[0] : read.Data;
            return Build(w =>
            {
                w.Write((byte)pack.PackResult);
                w.Write((byte)pack.CommResult);
                w.Write(pack.AckCode);
                w.Write(data.Length);
                w.Write(data);
            });
        }

        /// <summary>
        /// 把应答填入命令包；读文件命令的数据写入其文件
        /// </summary>
        public static void DeserializeReply(byte[] body, PackageBase pack)
        {
            using (BinaryReader r = Open(body))
            {
                // These reads mirror SerializeReply: result, communication result, ack code, then
                // length-prefixed data.
                pack.PackResult = (PackageResults)r.ReadByte();
                pack.CommResult = (CommResults)r.ReadByte();
                pack.AckCode = r.ReadByte();
                byte[] data = r.ReadBytes(r.ReadInt32());
                PackageRequestReadData read = pack as PackageRequestReadData;
                PackageRequestReadFile readFile = pack as PackageRequestReadFile;
                if (read != null)
                {
                    // Copies at most the package's own buffer size. For example, 6 received bytes
                    // into a 4-byte Data give DataLength 4, while 2 received bytes give DataLength
                    // 2.
                    read.DataLength = Math.Min(data.Length, read.Data.Length);
                    Array.Copy(data, read.Data, read.DataLength);
                }
                else if (readFile != null && pack.IsSucceed)
                {
                    File.WriteAllBytes(readFile.FileNameWithPath, data);
                }
            }
        }
        #endregion
    }
}
