/*
 * Builds a serial-number-to-port match by walking the controller ports one at a time. StartMatch
 * takes a snapshot of the ports under the proxy's equipment lock. MatchNext issues one
 * asynchronous read, and OnInherentRead records the result and advances. Each run carries an id,
 * and a newer run or Terminate increments _matchId so older callbacks stop. Finish filters by the
 * optional serial-number list and compares the lines with the existing file. It rewrites the file
 * and raises the event only when they differ.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using SyveTra.GigabitSystem.HWConfigAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.Common
{
    /// <summary>
    /// 串口匹配：功能卡按发送卡序列号配置，通信口号可能变化。读出各控制系统通信口上发送卡的序列号，
    /// 把“序列号=通信口”写入匹配文件；设备表改变时重新匹配，匹配结果变化时发出通知
    /// </summary>
    public class SerialPortMatch
    {
        /// <summary>
        /// 一次匹配的进度
        /// </summary>
        private class MatchState
        {
            /// <summary>
            /// Ties callbacks to the run that started them.
            /// </summary>
            public int Id;
            /// <summary>
            /// Ports captured under the lock, so equipment changes during the run don't alter it.
            /// </summary>
            public List<string> Ports = new List<string>();
            /// <summary>
            /// Index of the next port to read. It is also the port that the pending callback
            /// belongs to.
            /// </summary>
            public int Index;
            /// <summary>
            /// Sorted, so the lines come out in a stable order for the comparison in Finish.
            /// </summary>
            public SortedDictionary<string, string> Result = new SortedDictionary<string, string>();
        }

        #region 字段
        private readonly ILCTServerBaseProxy _proxy;
        private readonly string _serialMatchFile;
        private readonly string _senderSNListFile;
        /// <summary>
        /// Incremented with Interlocked by StartMatch and Terminate. The live run is the one whose
        /// Id equals this value.
        /// </summary>
        private int _matchId = 0;
        #endregion

        /// <summary>
        /// 匹配结果发生了变化(在通信线程上发出)
        /// </summary>
        public event EventHandler CommPortMatchInfoIsChangedEvent;

        /// <param name="serialMatchFile">匹配结果文件，每行“序列号=通信口”</param>
        /// <param name="senderSNListFile">要匹配的发送卡序列号，每行一个；文件不存在时匹配全部</param>
        public SerialPortMatch(ILCTServerBaseProxy proxy, string serialMatchFile, string senderSNListFile)
        {
            _proxy = proxy;
            _serialMatchFile = serialMatchFile;
            _senderSNListFile = senderSNListFile;
        }

        /// <summary>
        /// 开始匹配，并在设备表改变时重新匹配
        /// </summary>
        public void Initalize()
        {
            // Subscribes before the first run, so a change during that run starts a newer one.
            _proxy.EquipmentChangeEvent += OnEquipmentChange;
            StartMatch();
        }

        /// <summary>
        /// 停止匹配(进行中的匹配作废)
        /// </summary>
        public void Terminate()
        {
            _proxy.EquipmentChangeEvent -= OnEquipmentChange;
            // Invalidates the run in flight: its next MatchNext check fails, so Finish is not
            // reached.
            Interlocked.Increment(ref _matchId);
        }

        private void OnEquipmentChange(object sender, EventArgs e)
        {
            StartMatch();
        }

        private void StartMatch()
        {
            // Example: runs 1 and 2 overlap. When run 1's callback reaches MatchNext, Id 1 is not
            // 2, so run 1 stops and only run 2 writes.
            MatchState state = new MatchState { Id = Interlocked.Increment(ref _matchId) };
            lock (_proxy.EquimentObject)
            {
                foreach (KeyValuePair<string, EquipmentInfo> equipment in _proxy.EquipmentTable)
                {
                    if (CustomTransform.IsSystemController(equipment.Value.ModuleID))
                    {
                        state.Ports.Add(equipment.Key);
                    }
                }
            }
            MatchNext(state);
        }

        private void MatchNext(MatchState state)
        {
            if (state.Id != _matchId)
            {
                return;
            }
            if (state.Index < state.Ports.Count)
            {
                // The next port is requested only from the callback, so reads never overlap. The
                // state object travels back as the user token.
                new SenderPropertyAccessor(_proxy, state.Ports[state.Index]).GetInherentSetting(0, OnInherentRead, state);
            }
            else
            {
                // Also reached at once when no port qualified, which produces an empty match.
                Finish(state.Result);
            }
        }

        private void OnInherentRead(SenderInherentCallBackInfo info, object userToken)
        {
            MatchState state = (MatchState)userToken;
            // A failed read or the serial 0xFFFFFFFF leaves that port without an entry.
            if (info.ReadRes == ReadConfigRes.Success && info.SerialNumber != 0xFFFFFFFF)
            {
                // The key is eight uppercase hex digits, for example 0x1A2B gives "00001A2B". If
                // two ports report the same serial, the later port wins.
                state.Result[info.SerialNumber.ToString("X8")] = state.Ports[state.Index];
            }
            // Advances on success and failure alike.
            state.Index++;
            MatchNext(state);
        }

        /// <summary>
        /// 写出匹配结果，与文件中原有的不同时发出通知
        /// </summary>
        private void Finish(SortedDictionary<string, string> result)
        {
            List<string> wanted = null;
            if (File.Exists(_senderSNListFile))
            {
                // Trimmed and upper-cased to match the X8 keys. An existing but empty file keeps
                // nothing, unlike a missing file.
                wanted = File.ReadAllLines(_senderSNListFile).Select(line => line.Trim().ToUpperInvariant()).ToList();
            }
            string[] lines = result.Where(match => wanted == null || wanted.Contains(match.Key))
                                   .Select(match => match.Key + "=" + match.Value).ToArray();
            // A missing file counts as empty, so an empty result with no file causes no write and
            // no event.
            string[] oldLines = File.Exists(_serialMatchFile) ? File.ReadAllLines(_serialMatchFile) : new string[0];
            // An order-sensitive, line-by-line comparison, so identical matches compare equal only
            // because the result is sorted.
            if (lines.SequenceEqual(oldLines))
            {
                return;
            }
            Directory.CreateDirectory(Path.GetDirectoryName(_serialMatchFile));
            File.WriteAllLines(_serialMatchFile, lines);
            // Copying the delegate to a local keeps an unsubscribe between the check and the call
            // from leaving it null.
            EventHandler handler = CommPortMatchInfoIsChangedEvent;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
