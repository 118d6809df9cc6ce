/*
 * Mirrors each data or file write into a local file tree and then passes the same package on to
 * the base proxy. Write-file requests first read the source file from the package offset to its
 * end. Both paths go through WriteFileMappingAsHW, which stores the bytes in a file named from the
 * device type and high address, at the byte position given by the low address.
 */
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;

namespace SyveTra.GigabitSystem.Test
{
    public class LCTServerProxyHWDebug : SyveTra.Message.Client.LCTServerMessageProxy
    {
        /// <summary>
        /// Root folder for the mirror files; WriteFileMappingAsHW creates it on the first write if
        /// it does not exist.
        /// </summary>
        string SelfTestFolder = @"D:\SeltTest";
        public LCTServerProxyHWDebug() : base()
        {
        }

        public override bool SendRequestWriteData(Nova.Message.Common.PackageRequestWriteData pack)
        {
            // The mirror is written before forwarding, and true is returned whatever the base call
            // returns.
            WriteFileMappingAsHW(SelfTestFolder, pack.DeviceType, pack.HighAddr, pack.LowAddr, pack.Data, 0, pack.DataLength);
            base.SendRequestWriteData(pack);
            return true;
        }

        public override bool SendRequestWriteFile(Nova.Message.Common.PackageRequestWriteFile pack)
        {
            byte[] data;
            using (FileStream fs = new FileStream(pack.FileNameWithPath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                // Takes everything from the package offset to the end of the file, e.g. a
                // 1000-byte file with offset 200 gives 800 bytes.
                int len = (int)(fs.Length - pack.Offset);
                data = new byte[len];
                fs.Seek(pack.Offset, SeekOrigin.Begin);
                fs.Read(data, 0, len);
            }
    
            WriteFileMappingAsHW(SelfTestFolder, pack.DeviceType, pack.HighAddr, pack.LowAddr, data, 0, data.Length);
            base.SendRequestWriteFile(pack);
            return true;
        }


        private void WriteFileMappingAsHW(string pathName, byte deviceType, UInt16 highAddr, UInt16 lowAddr, byte[] data, int offset, int len)
        {

            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }

            // Example: device type 2 and high address 0x310 give "D:\SeltTest\2_0310"; the device
            // type is written in decimal and the high address as four hex digits.
            string filePath = pathName + "\\" + deviceType + "_" + highAddr.ToString("X4");

            using (FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
            {
                try
                {
                    // The low address is used as a byte offset, so writes to one high address
                    // share a file, and writing past the current end extends it.
                    fs.Seek(lowAddr, SeekOrigin.Begin);
                    // OpenOrCreate does not truncate, so bytes written earlier at other offsets
                    // are kept; any exception from the seek or write is discarded.
                    fs.Write(data, offset, len);
                }
                catch (Exception)
                {
                }
                finally
                {
                    fs.Close();
                    fs.Dispose();
                }
            }
        }
    }
}
