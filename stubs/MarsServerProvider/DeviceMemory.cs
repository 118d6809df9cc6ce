// Stand-in for the cards behind the local server (and behind a Pluto player): a memory per COM port,
// device type and address (sender, port, receiving card). Writes are stored; reads return what is
// stored, 0xFF where nothing is. A read from one card falls back to what was broadcast to all cards.
// Each card answers the model ID of its equipment line where the program reads it.
using System;
using System.Collections.Generic;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace MarsServerProvider
{
    public class DeviceMemory
    {
        private readonly Dictionary<string, Dictionary<uint, byte>> _memory = new Dictionary<string, Dictionary<uint, byte>>();

        /// <summary>Answers a request that LCTMessageFrame.DeserializeRequest made: stores a write, fills a read.</summary>
        public void Process(PackageBase pack)
        {
            uint address = ((uint)pack.HighAddr << 16) | pack.LowAddr;
            lock (_memory)
            {
                PackageRequestWriteData write = pack as PackageRequestWriteData;
                PackageRequestReadData read = pack as PackageRequestReadData;
                if (write != null)
                {
                    Dictionary<uint, byte> cells = Cells(Key(pack, pack.SenderAddr, pack.PortAddr, pack.ScanBoardAddr), true);
                    for (int i = 0; i < write.DataLength; i++)
                    {
                        cells[address + (uint)i] = write.Data[i];
                    }
                }
                else if (read != null)
                {
                    Dictionary<uint, byte> cells = Cells(Key(pack, pack.SenderAddr, pack.PortAddr, pack.ScanBoardAddr), false);
                    Dictionary<uint, byte> broadcast = Cells(Key(pack, SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS), false);
                    for (int i = 0; i < read.ReplyDataLength; i++)
                    {
                        byte value;
                        if ((cells == null || !cells.TryGetValue(address + (uint)i, out value))
                            && (broadcast == null || !broadcast.TryGetValue(address + (uint)i, out value)))
                        {
                            value = 0xFF;
                        }
                        read.Data[i] = value;
                    }
                    read.DataLength = read.ReplyDataLength;
                }
            }
        }

        /// <summary>Stores each port's model ID (2 bytes) in the register of every sending card on it.</summary>
        public void StoreModelIds(Dictionary<string, EquipmentInfo> table)
        {
            foreach (KeyValuePair<string, EquipmentInfo> equipment in table)
            {
                byte[] modelId = BitConverter.GetBytes((ushort)equipment.Value.ModuleID);
                Process(new PackageRequestWriteData(equipment.Key, TGProtocolParser.PC_ADDRESS, (byte)DeviceType.Sender,
                    SystemAddress.SENDER_BROADCAST_ADDRESS, SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS,
                    (ushort)(TGProtocolParser.SENDER_MODEL_ID_ADDR >> 16), (ushort)TGProtocolParser.SENDER_MODEL_ID_ADDR, 0, 0,
                    "ModelId", true, modelId, modelId.Length, null, null));
            }
        }

        private static string Key(PackageBase pack, byte sender, byte port, ushort card)
        {
            bool memory = pack is PackageRequestReadMemData || pack is PackageRequestWriteMemData;
            return string.Join("/", pack.PortName, memory ? "mem" : "reg", pack.DeviceType, sender, port, card);
        }

        private Dictionary<uint, byte> Cells(string key, bool create)
        {
            Dictionary<uint, byte> cells;
            if (!_memory.TryGetValue(key, out cells) && create)
            {
                cells = new Dictionary<uint, byte>();
                _memory[key] = cells;
            }
            return cells;
        }
    }
}
