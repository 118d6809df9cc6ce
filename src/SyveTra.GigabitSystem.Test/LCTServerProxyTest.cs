/*
 * Simulates the server connection: connecting and registering always succeed, and every send
 * request is only queued. Initalize starts a background thread that takes one package at a time,
 * raises its begin event, waits briefly, marks it OK and raises the complete and broadcast events.
 * Read requests get their reply bytes from files under CommonData\Demonstrate below the
 * application folder. Ranges of the high address choose the file, the low address is the byte
 * offset, and a missing or too short file yields 0xFF bytes. The queue is shared between caller
 * threads and the reply thread under a lock, and Terminate stops the thread.
 */
using System.IO;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using System.Collections.Generic;

namespace SyveTra.GigabitSystem.Test
{
    public class LCTServerProxyTest : LCTServerMessageProxy
    {
        /// <summary>
        /// Backing delegate for BroadcastRecvedReplyEvent; add and remove are synchronized on the
        /// instance, and the reply thread copies it to a local before invoking so a concurrent
        /// remove cannot null it mid-call.
        /// </summary>
        event CompletePackageRequestEventHandler mEvent;
        public override event CompletePackageRequestEventHandler BroadcastRecvedReplyEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                mEvent += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                mEvent -= value;
            }
        }
       
        /// <summary>
        /// Set by Register, cleared by UnRegister and Terminate.
        /// </summary>
        private bool _isRegisted = false;
        public override bool IsRegisted
        {
            get { return _isRegisted;  }
        }

        /// <summary>
        /// FIFO queue filled by the Send methods and drained by the reply thread; every access
        /// locks the list object itself.
        /// </summary>
        List<PackageBase> _packageList = new List<PackageBase>();
        Thread _replyThread = null;
        /// <summary>
        /// Signaled by Terminate to end the reply loop and reset afterwards so a later thread does
        /// not exit immediately.
        /// </summary>
        ManualResetEvent _exitThread = new ManualResetEvent(false);

        /// <summary>
        /// Ends with a backslash so the range name from GetScanBdData can be appended directly,
        /// e.g. "...\Scanner\300".
        /// </summary>
        private static string ScannerFilePath = Application.StartupPath + "\\CommonData\\Demonstrate\\Scanner\\";
        private static string SenderFilePath = Application.StartupPath + "\\CommonData\\Demonstrate\\Sender\\";

        public LCTServerProxyTest()
        {
            // Seeds the base equipment table with two entries keyed by port name, each with a type
            // count of 1.
            EquipmentInfo es = new EquipmentInfo();
            es.EquipTypeCount =  1;
            es.ModuleID = (int)NSCardType.SENDER_CARD_S2;
            EquipmentTable.Add("COM4", es);
            es = new EquipmentInfo();
            es.EquipTypeCount = 1;
            es.ModuleID = 1;
            EquipmentTable.Add("COM5", es);
            
        }


        public override bool ConnectController()
        {
            // No connection is made.
            return true;
        }

        public override void Initalize()
        {
            // The thread is created lazily and only started while Unstarted, so repeated Initalize
            // calls keep a single thread; after Terminate the field is null and a new thread is
            // made.
            if (_replyThread == null)
            {
                _replyThread = new Thread(ReplyThreadCallback);
            }

            if (_replyThread.ThreadState == ThreadState.Unstarted)
            {
                _replyThread.Start();
            }        
        }

        public override void Terminate()
        {
            _isRegisted = false;
            if (_replyThread != null)
            {
                _exitThread.Set();
                // The loop checks the event every 50 ms, so one second is normally enough;
                // otherwise the thread is aborted.
                if (!_replyThread.Join(1000))
                {
                    _replyThread.Abort();
                }
                _replyThread = null;
                // Reset so the next thread's WaitOne times out instead of returning at once.
                _exitThread.Reset();
            }    
        }

        public override bool Register(string serverWndName, out string serverVer)
        {
            serverVer = "test";
            _isRegisted = true;
            return true;
        }

        public override bool UnRegister()
        {
            _isRegisted = false;
            return true;
        }

        public override bool SendRequestReadData(PackageRequestReadData pack)
        {  
            // All six Send methods only enqueue; the reply thread just acknowledges write packages
            // and never stores their data.
            lock (_packageList)
            {
                _packageList.Add(pack);
            }
            return true;
        }
        public override bool SendRequestReadFile(PackageRequestReadFile pack)
        {
            lock (_packageList)
            {
                _packageList.Add(pack);
            }
            return true;
        }

        public override bool SendRequestReadMemData(PackageRequestReadMemData pack)
        {
           
            lock (_packageList)
            {
                _packageList.Add(pack);
            }
            return true;
        }

        public override bool SendRequestWriteData(PackageRequestWriteData pack)
        {
            lock (_packageList)
            {
                _packageList.Add(pack);
            }
            return true;
        }

        public override bool SendRequestWriteFile(PackageRequestWriteFile pack)
        {
            lock (_packageList)
            {
                _packageList.Add(pack);
            }
            return true;
        }

        public override bool SendRequestWriteMemData(PackageRequestWriteMemData pack)
        {
            lock (_packageList)
            {
                _packageList.Add(pack);
            }
            return true;
        }

        private void WriteFileMappingAsHW(string pathName, byte deviceType, UInt16 highAddr, UInt16 lowAddr, byte[] data, int offset, int len)
        {

            if (!Directory.Exists(pathName))
            {
                Directory.CreateDirectory(pathName);
            }

            string filePath = pathName + "\\" + deviceType + "_" + highAddr.ToString("X4");

            using (FileStream fs = new FileStream(filePath, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.Read))
            {
                try
                {
                    fs.Seek(lowAddr, SeekOrigin.Begin);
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
        private void ReplyThreadCallback()
        {
            // WaitOne with a 50 ms timeout returns false until the exit event is set, so at most
            // one package is taken per poll.
            while (!_exitThread.WaitOne(50, false))
            {
                PackageBase pb = null;
                lock (_packageList)
                {
                    if (_packageList.Count > 0)
                    {
                        // The oldest package is taken, and it is processed outside the lock so
                        // senders are not blocked.
                        pb = _packageList[0];
                        _packageList.RemoveAt(0);
                    }
                }
                if (pb != null)
                {
                    pb.OnBeginRequest(this, new BeginPackageRequestEventArgs(pb));
                    // A 20 ms gap separates the begin and complete events.
                    Thread.Sleep(20);
                    pb.AckCode = (byte)AckResults.OK;
                    if (pb.PackageType == PackTypes.Read)
                    {
                        PackageRequestRead read = (PackageRequestRead)pb;
                        if (read.ReadType == ReadTypes.ReadData)
                        {
                                
                            PackageRequestReadData data = (PackageRequestReadData)read;
                            // The reply length is copied into DataLength before filling; data.Data
                            // must hold at least ReplyDataLength bytes for the copy below.
                            data.DataLength = data.ReplyDataLength;
                            if (read.DeviceType == (byte)DeviceType.Scanner)
                            {
                                byte[] tmpData = new byte[data.ReplyDataLength];
                                GetScanBdData(data.HighAddr, data.LowAddr, ref tmpData, 0, data.ReplyDataLength);
                                Array.Copy(tmpData, data.Data, tmpData.Length);
                            }
                            else if (read.DeviceType == (byte)DeviceType.Sender)
                            {
                                byte[] tmpData = new byte[data.ReplyDataLength];
                                GetSenderData(data.HighAddr, data.LowAddr, ref tmpData, 0, data.ReplyDataLength);
                                Array.Copy(tmpData, data.Data, tmpData.Length);
                            }
                        }
                        else if (read.ReadType == ReadTypes.ReadFile)
                        {
                            PackageRequestReadFile file = (PackageRequestReadFile)read;
                            if (read.DeviceType == (byte)DeviceType.Scanner)
                            {
                                    
                                // Scanner or sender read-file requests write the simulated bytes
                                // to FileNameWithPath; other device types get no data but are
                                // still acknowledged OK.
                                GetScanBdFile(file.HighAddr, file.LowAddr, file.ReplyDataLength, file.FileNameWithPath);
                            }
                            else if (read.DeviceType == (byte)DeviceType.Sender)
                            {
                                GetSenderFile(file.HighAddr, file.LowAddr, file.ReplyDataLength, file.FileNameWithPath);
                            }
                        }
                    }
                    // The package's own completion fires first, then broadcast subscribers, each
                    // with fresh event args.
                    pb.OnCompletePackageRequest(this, new CompletePackageRequestEventArgs(pb));
                    CompletePackageRequestEventHandler handler = mEvent;
                    if (handler != null)
                    {
                        handler(this, new CompletePackageRequestEventArgs(pb));
                    }
                }
            }
        }



        /// <summary>
        /// Picks one data file per 0x100 block of the high address, e.g. 0x523 gives "500". A high
        /// address matching no branch leaves the name empty, so the path is the folder itself,
        /// File.Exists is false, and the result is all 0xFF.
        /// </summary>
        void GetScanBdData(UInt16 regHigh, UInt16 regLow, ref byte[] data, int offset, int requestLen)
        {
            string fileNo = "";
            if (regHigh >= 0x200 && regHigh < 0x300)
            {
                fileNo = "200";
            }
            else if (regHigh >= 0x300 && regHigh < 0x400)
            {
                fileNo = "300";
            }
            else if (regHigh >= 0x400 && regHigh < 0x500)
            {
                fileNo = "400";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                fileNo = "500";
            }
            else if (regHigh >= 0x600 && regHigh < 0x700)
            {
                fileNo = "600";
            }
            else if (regHigh >= 0x700 && regHigh < 0x800)
            {
                fileNo = "700";
            }
            else if (regHigh >= 0x320 && regHigh < 0x900)
            {
                fileNo = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xA00)
            {
                fileNo = "900";
            }
            else if (regHigh >= 0xa00 && regHigh < 0xB00)
            {
                fileNo = "a00";
            }
            else if (regHigh >= 0xb00 && regHigh < 0xC00)
            {
                fileNo = "b00";
            }
            else if (regHigh >= 0xe00 && regHigh < 0xF00)
            {
                fileNo = "e00";
            }
            else if (regHigh >= 0xF00 && regHigh < 0x1000)
            {
                fileNo = "f00";
            }
            else if (regHigh >= 0x1000 && regHigh < 0x1100)
            {
                fileNo = "1000";
            }

            string file = ScannerFilePath + fileNo;
            if (!File.Exists(file))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }
            }
            else
            {
                FileInfo fi = new FileInfo(file);
                // There is no partial read: with a 256-byte file, low address 200 and length 64,
                // 264 exceeds 256, so all 64 bytes become 0xFF.
                if (fi.Length < (regLow + requestLen))
                {
                    for (int i = 0; i < requestLen; i++)
                    {
                        data[offset + i] = 0xff;
                    }
                }
                else
                {
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        fs.Seek(regLow, SeekOrigin.Begin);
                        // Reads requestLen bytes starting at the low address into data beginning
                        // at offset.
                        fs.Read(data, offset, requestLen);
                    }
                }
            }
            return;
        }
        /// <summary>
        /// FileMode.Create truncates or creates the target, so it ends up holding exactly
        /// requestLen bytes from GetScanBdData.
        /// </summary>
        void GetScanBdFile(UInt16 regHigh, UInt16 regLow, int requestLen, string fileName)
        {
            byte[] data = new byte[requestLen];
            GetScanBdData(regHigh, regLow, ref data, 0, requestLen);

            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Sender ranges are finer than the scanner ones, e.g. 0x305 maps to "300" but 0x312 maps
        /// to "310"; unmatched addresses and the missing or short file cases behave as in
        /// GetScanBdData.
        /// </summary>
        void GetSenderData(UInt16 regHigh, UInt16 regLow, ref byte[] data, int offset, int requestLen)
        {
            string fileNo = "";
            if (regHigh >= 0 && regHigh < 0x10)
            {
                fileNo = "0000";
            }
            else if (regHigh >= 0x200 && regHigh < 0x300)
            {
                fileNo = "200";
            }
            else if (regHigh >= 0x300 && regHigh < 0x310)
            {
                fileNo = "300";
            }
            else if (regHigh >= 0x310 && regHigh < 0x400)
            {
                fileNo = "310";
            }
            else if (regHigh >= 0x400 && regHigh < 0x410)
            {
                fileNo = "400";
            }
            else if (regHigh >= 0x410 && regHigh < 0x500)
            {
                fileNo = "410";
            }
            else if (regHigh >= 0x500 && regHigh < 0x600)
            {
                fileNo = "500";
            }
            else if (regHigh >= 0x800 && regHigh < 0x900)
            {
                fileNo = "800";
            }
            else if (regHigh >= 0x900 && regHigh < 0xA00)
            {
                fileNo = "900";
            }


            string file = SenderFilePath + fileNo;
            if (!File.Exists(file))
            {
                for (int i = 0; i < requestLen; i++)
                {
                    data[offset + i] = 0xff;
                }
            }
            else
            {
                FileInfo fi = new FileInfo(file);
                if (fi.Length < (regLow + requestLen))
                {
                    for (int i = 0; i < requestLen; i++)
                    {
                        data[offset + i] = 0xff;
                    }
                }
                else
                {
                    using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                    {
                        fs.Seek(regLow, SeekOrigin.Begin);
                        fs.Read(data, offset, requestLen);
                    }
                }
            }
            return;
        }
        /// <summary>
        /// Same as GetScanBdFile but reads through the sender address map.
        /// </summary>
        void GetSenderFile(UInt16 regHigh, UInt16 regLow, int requestLen, string fileName)
        {
            byte[] data = new byte[requestLen];
            GetSenderData(regHigh, regLow, ref data, 0, requestLen);

            using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite))
            {
                fs.Write(data, 0, data.Length);
            }
        }
    }
}
