/*
 * Runs a dialog that finds systems on the local network by UDP broadcast, lists the replies in a
 * grid, and lets the user pick one to connect to or change its IP address. BeginSearch opens a
 * UdpPeer through Initialize, sends a search broadcast, and starts a one-second timer that
 * rebroadcasts each round until the configured number of rounds has passed; EndSearch then closes
 * the peer and redraws the grid. Replies are handled on the UI thread and either add new entries
 * to the shared FormMain.PlutoSystemList and the grid, or finish a read-IP or set-IP request
 * started from the Frm_ConfigIP dialog. Grid rows keep their info object in Tag, and text comes
 * from the language table loaded by UpdateLanguage, with built-in fallbacks for some strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Net;
using Nova.Resource.Language;
using SyveTra.GigabitSystem.Common;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Control;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// 搜索系统窗体
    /// </summary>
    public class Form_SearchPlutoSystem : Form, ILCTFunctionForm
    {
        /// <summary>
        /// Column indexes into dataGridView_ClientList. The order must match both the column order
        /// added in InitializeComponent and the argument order given to SetValues, or values land
        /// in the wrong cells.
        /// </summary>
        private enum MLMTitleIndex
        {
            Name,
            IP,
            Port,
            ClientKey,
            ClientMAC
        }

        /// <summary>
        /// Config-IP dialog shown from a double-click on an IP cell. The reply handler reads and
        /// updates it, so it has to be assigned before any config-IP or read-IP reply arrives.
        /// </summary>
        private Frm_ConfigIP _configIPFrm = null;

        /// <summary>
        /// Language file name, kept so child dialogs can be translated with the same file.
        /// </summary>
        private string _langFileName = "";

        /// <summary>
        /// String resources loaded by UpdateLanguage and read by every label, button and message
        /// lookup afterwards.
        /// </summary>
        private Hashtable _hsLangTable = null;

        //当前搜索的次数
        private int _currentSearchTimes = 0;

        /// <summary>
        /// Seconds elapsed in the current search round. Reset to 0 on each new round, and
        /// subtracted from SysConfig.sysData.SearchSecTimes to show the time left.
        /// </summary>
        private int _curSearchElapseSecs = 0;

        //是否正在搜索硬件设备
        private bool _bSearching = false;

        /// <summary>
        /// Stays null until the Connect button succeeds, then holds a new object built from the
        /// cells of the selected row.
        /// </summary>
        private PlutoSystemIPInfo _selectPlutoInfo = null;

        /// <summary>
        /// 获取在窗体中选中的客户端信息
        /// </summary>
        public PlutoSystemIPInfo SelectPlutoInfo
        {
            get { return _selectPlutoInfo; }
        }

        /// <summary>
        /// Holds the loopback string until a caller sets SelectIP.
        /// </summary>
        private string _selectIp = "127.0.0.1";

        /// <summary>
        /// 获取在窗体中选中的系统IP信息
        /// </summary>
        public string SelectIP
        {
            get { return _selectIp; }
            set { _selectIp = value; }
        }

        /// <summary>
        /// Local address, ports and MAC, captured when the UDP peer is created. Its ServerMAC
        /// filters command replies and addresses outgoing IP commands.
        /// </summary>
        private ServerParameter _localParameter = null;

        /// <summary>
        /// Present only between Initialize and UnInitialize, otherwise null. Every send in this
        /// form goes through it.
        /// </summary>
        private Nova.Net.Udp.UdpPeer _udpPeer;

        /// <summary>
        /// 搜索窗口构造函数
        /// </summary>
        public Form_SearchPlutoSystem()
        {
            InitializeComponent();
        }	

        /// <summary>
        /// 初始化函数
        /// </summary>
        /// <param name="serverParameter">本地服务器地址端口信息参数</param>
        public void Initialize(ServerParameter serverParameter)
        {
            // Creates a peer only when none exists. A call while a peer is open does nothing and
            // does not replace _localParameter with the new argument.
            if(null == _udpPeer)
            {
                _localParameter = serverParameter;
                _udpPeer = new Nova.Net.Udp.UdpPeer(serverParameter.ServerIP, serverParameter.ServerUDPPort);
                // The handler is attached before Start so that no reply received right after
                // opening is missed.
                _udpPeer.ReceiveData += new Nova.Net.Udp.ReceiveDataEventHandler(ReceiveBroadcastReplyData);
                _udpPeer.Start();
            }
        }

        /// <summary>
        /// 去初始化函数
        /// </summary>
        public void UnInitialize()
        {
            if (null != _udpPeer)
            {
                // Detaching with a fresh delegate still removes the original handler, because
                // delegates compare equal when target and method match. This stops callbacks into
                // the form once the peer is gone.
                _udpPeer.ReceiveData -= new Nova.Net.Udp.ReceiveDataEventHandler(ReceiveBroadcastReplyData);
                _udpPeer.Dispose();
                // Setting the field to null lets a later Initialize open a new peer.
                _udpPeer = null;
            }
        }

        /// <summary>
        /// 发送广播信息用于搜索
        /// </summary>
        public void SendBroadcastForSearching()
        {
            // Needs an open _udpPeer. BeginSearch calls Initialize first; calling this method
            // while idle would dereference null.
            IPEndPoint broadCastPoint = new IPEndPoint(IPAddress.Parse(PlutoConstValue.UDP_BROADCAST_IP),
                PlutoConstValue.UDP_PORT);

            // The request is built from the local parameters and sent as UTF-16
            // (Encoding.Unicode). ReceiveBroadcastReplyData decodes replies with the same
            // encoding.
            string sendStr = UDPParameterSerialize.SerializeUDPSearchParameter(_localParameter,true,false);

            //将筛选条件发出去...
            this._udpPeer.Send(Encoding.Unicode.GetBytes(sendStr), broadCastPoint);
        }

        /// <summary>
        /// 更新软体界面语言
        /// </summary>
        /// <param name="langFileName">语言文件名</param>
        /// <param name="proxyLangName">代理语言名</param>
        /// <returns>总是返回true</returns>
        public bool UpdateLanguage(string langFileName, string proxyLangName)
        {
            // Keeps the file name so later child dialogs (settings, login, find, config IP) use
            // the same language.
            _langFileName = langFileName;
            MultiLanguageUtils.UpdateLanguage(langFileName, this);

            // Loads the "FormMain_String" section into _hsLangTable. The header updates below read
            // from it and depend on this running first.
            MultiLanguageUtils.ReadLanguageResource(_langFileName, "FormMain_String", ref _hsLangTable);
            UpdateListViewLanguage(_hsLangTable);
            this.UpdateGridViewLanguage(_hsLangTable);
            return true;
        }

        /// <summary>
        /// 更新ListView控件的语言
        /// </summary>
        /// <param name="hsTable">字符串资源的Hashtable</param>
        private void UpdateListViewLanguage(Hashtable hsTable)
        {
            string tempStr = string.Empty;
            // Each header changes only when its key is found, so a missing key leaves the designer
            // text in place. These headers belong to listView_PlutoList, which InitializeComponent
            // hides.
            if (CustomTransform.GetLanguageString("PlutoName", hsTable, out tempStr))
            {
                this.columnHeader_name.Text = tempStr;
            }
            if (CustomTransform.GetLanguageString("PlutoIP", hsTable, out tempStr))
            {
                this.columnHeader_IP.Text = tempStr;
            }
        }

        /// <summary>
        /// 更新界面语言
        /// </summary>
        /// <param name="hsTable">语言HashTable</param>
        private void UpdateGridViewLanguage(Hashtable hsTable)
        {
            string tempStr = string.Empty;
            // Only the Name and IP headers are translated. The Port, Key and MAC columns are
            // hidden and keep their designer text.
            if (CustomTransform.GetLanguageString("ClienName", hsTable, out tempStr))
            {
                this.dataGridView_ClientList.Columns[(int)MLMTitleIndex.Name].HeaderText = tempStr;
            }
            if (CustomTransform.GetLanguageString("ClienIP", hsTable, out tempStr))
            {
                this.dataGridView_ClientList.Columns[(int)MLMTitleIndex.IP].HeaderText = tempStr;
            }
        }

        /// <summary>
        /// 显示搜索信息
        /// </summary>
        private void ShowSearchingInfo()
        {

            string tempStr = string.Empty;
            string searching = string.Empty;
            // Falls back to a built-in string when the key is missing. The label itself is set
            // only when the prefix key exists.
            if (!CustomTransform.GetLanguageString("Searching", this._hsLangTable, out searching))
            {
                searching = "搜索......";
            }
            if (CustomTransform.GetLanguageString("label_CurrentSearching", this._hsLangTable, out tempStr))
            {
                // The text is the prefix, then the round number, then the searching word. For
                // example, in round 2 it reads prefix + "2" + searching.
                this.label_SearchInfo.Text = tempStr + this._currentSearchTimes.ToString() + searching;
            }

            // Seconds left in the round. With SearchSecTimes 3 and two ticks gone, this shows 3 -
            // 2 = 1 s.
            int elapseSecs = SysConfig.sysData.SearchSecTimes - _curSearchElapseSecs;
            if (CustomTransform.GetLanguageString("label_SearchLeftTime", this._hsLangTable, out tempStr))
            {
                this.label_SearchLeftTime.Text = tempStr + elapseSecs.ToString() + "s";
            }

            if (CustomTransform.GetLanguageString("label_SearchedPlutoCnt", this._hsLangTable, out tempStr))
            {
                // The count comes from the shared list, not the grid, so it includes every
                // distinct reply received so far.
                this.label_SearchedPlutoCnt.Text = tempStr + FormMain.PlutoSystemList.Count.ToString();
            }
        }

        /// <summary>
        /// 显示搜索完成的信息
        /// </summary>
        private void ShowSearchOverInfo()
        {
            string tempStr = string.Empty;

            if (CustomTransform.GetLanguageString("label_SearchedComplete", this._hsLangTable, out tempStr))
            {
                this.label_SearchInfo.Text = tempStr;
            }

            if (CustomTransform.GetLanguageString("label_SearchedPlutoCnt", this._hsLangTable, out tempStr))
            {
                this.label_SearchedPlutoCnt.Text = tempStr + FormMain.PlutoSystemList.Count.ToString();
            }

            // Once the search is over the remaining time always shows as 0 s.
            int leftSecs = 0;
            if (CustomTransform.GetLanguageString("label_SearchLeftTime", this._hsLangTable, out tempStr))
            {
                this.label_SearchLeftTime.Text = tempStr + leftSecs.ToString() + "s";
            }
        }

        /// <summary>
        /// 更新Pluto系统列表信息
        /// </summary>
        private void UpdatePlutoList()
        {
            //在搜索成功后，将所有搜索到数据显示到ListView控件上
            this.dataGridView_ClientList.Rows.Clear();

            DataGridViewRow dataGridRow = null;
            int rowIndex = 0;
            string tempStr = "";
            // The tooltip text is looked up once and reused for every row, with an English
            // fallback.
            if (!CustomTransform.GetLanguageString("ClickToModifyIP", this._hsLangTable, out tempStr))
            {
                tempStr = "Click to modify ip address!";
            }

            for (int i = 0; i < FormMain.PlutoSystemList.Count; i++)
            {
                // Raising RowCount by one adds an empty row at the end, and rowIndex then points
                // at it.
                dataGridView_ClientList.RowCount += 1;
                rowIndex = dataGridView_ClientList.RowCount - 1;

                dataGridRow = dataGridView_ClientList.Rows[rowIndex];
                // Values are given in MLMTitleIndex order. Port, key and MAC go into hidden
                // columns that the Connect button reads back later.
                dataGridRow.SetValues(FormMain.PlutoSystemList[i].Name, FormMain.PlutoSystemList[i].IPAddress,
                    FormMain.PlutoSystemList[i].Port.ToString(), FormMain.PlutoSystemList[i].ClientKey,
                    FormMain.PlutoSystemList[i].ClientMAC);

                // The IP cell's tooltip hints that double-clicking it opens the IP configuration
                // dialog.
                this.dataGridView_ClientList[(int)MLMTitleIndex.IP, rowIndex].ToolTipText = tempStr;
                // Tag holds the list object itself, and the double-click handler passes it to the
                // config dialog.
                dataGridView_ClientList.Rows[rowIndex].Tag = FormMain.PlutoSystemList[i];
            }

            // Setting CurrentCell to the first cell selects the first row, because the grid uses
            // full-row selection. The Connect button and UpdatePlutoInfoToFrm rely on having a
            // selected row.
            if (dataGridView_ClientList.RowCount > 0)
            {
                dataGridView_ClientList.CurrentCell = dataGridView_ClientList[0, 0];
            }
        }

        /// <summary>
        /// Signature shared by AddPlutoInfoToFrm and UpdatePlutoInfoToFrm, so both can re-enter
        /// themselves through Invoke.
        /// </summary>
        private delegate void AddPlutoInfoToFrmDel(PlutoSystemIPInfo info);

        /// <summary>
        /// Appends one row for a newly found entry, without rebuilding the whole grid. When called
        /// off the UI thread it marshals itself over with Invoke. Any exception from that Invoke is
        /// swallowed, so a reply arriving while the form closes is dropped.
        /// </summary>
        private void AddPlutoInfoToFrm(PlutoSystemIPInfo info)
        {
            //在搜索成功后，将所有搜索到数据显示到ListView控件上
            if (!this.InvokeRequired)
            {
                string tempStr = "";
                if (!CustomTransform.GetLanguageString("ClickToModifyIP", this._hsLangTable, out tempStr))
                {
                    tempStr = "Click to modify ip address!";
                }

                // Adds the row the same way UpdatePlutoList does, then sets the tooltip and Tag to
                // match.
                dataGridView_ClientList.RowCount += 1;
                int rowIndex = dataGridView_ClientList.RowCount - 1;

                DataGridViewRow dataGridRow = dataGridView_ClientList.Rows[rowIndex];
                dataGridRow.SetValues(info.Name, info.IPAddress, info.Port.ToString(), info.ClientKey, info.ClientMAC);
                this.dataGridView_ClientList[(int)MLMTitleIndex.IP, rowIndex].ToolTipText = tempStr;
                dataGridView_ClientList.Rows[rowIndex].Tag = info;

                // Refreshes the found count right away, so it rises with each reply instead of
                // waiting for the next timer tick.
                if (CustomTransform.GetLanguageString("label_SearchedPlutoCnt", this._hsLangTable, out tempStr))
                {
                    this.label_SearchedPlutoCnt.Text = tempStr + FormMain.PlutoSystemList.Count.ToString();
                }
            }
            else
            {
                try
                {
                    AddPlutoInfoToFrmDel del = new AddPlutoInfoToFrmDel(this.AddPlutoInfoToFrm);
                    this.Invoke(del, info);
                }
                catch(Exception)
                {
                    ///窗体释放的时候有的时候this对象会为空，导致异常
                    ///只需要容错解决此问题就好
                }
                
            }
        }

        //更新客户端信息到界面上
        private void UpdatePlutoInfoToFrm(PlutoSystemIPInfo info)
        {
            // Overwrites the currently selected row, not a row looked up by address. The selection
            // must therefore still be the row whose config dialog is open.
            if (!this.InvokeRequired)
            {
                this.dataGridView_ClientList.SelectedRows[0].SetValues(info.Name, 
                       info.IPAddress, 
                       info.Port.ToString(), 
                       info.ClientKey, info.ClientMAC);

                this.dataGridView_ClientList.SelectedRows[0].Tag = info;
                // Keeps the open dialog in step with the updated data, so a following read or set
                // uses the new values.
                this._configIPFrm.SystemInfo = info;
            }
            else
            {
                // Re-enters itself on the UI thread through the shared delegate type. Unlike
                // AddPlutoInfoToFrm, exceptions here are not caught.
                AddPlutoInfoToFrmDel del = new AddPlutoInfoToFrmDel(this.UpdatePlutoInfoToFrm);
                this.Invoke(del, info);
            }
        }

        /// <summary>
        /// 开始搜索系统
        /// </summary>
        /// <returns>是否搜索成功</returns>
        public bool BeginSearch()
        {
            string tempStr = string.Empty;
            // Runs EndSearch first to close any open peer, stop the timer and reset the controls.
            // Initialize further down then opens a new peer, because UnInitialize left the field
            // null.
            this.EndSearch();//先结束详细的搜索,比如还原Send按钮与搜索按钮

            #region 初始化界面相关状态为搜索状态

            // Rounds count from 1. The timer ends the search once this count exceeds
            // SysConfig.sysData.SystemSearchTimes.
            this._currentSearchTimes = 1;
            this._curSearchElapseSecs = 0;

            //清空以前列表的所有信息
            FormMain.PlutoSystemList.Clear();
            // Clearing the shared list and redrawing empties the grid, so results from an earlier
            // search don't mix with new replies.
            this.UpdatePlutoList();

            // Uses the local parameters chosen in FormMain. This is the point where
            // _localParameter is set for the search.
            Initialize(FormMain.SelectLocalIPPara);

            // The terminate button reads this flag to decide between stopping and starting a
            // search.
            this._bSearching = true;

            //更新按钮的相关状态
            if (!CustomTransform.GetLanguageString("button_Terminate", this._hsLangTable, out tempStr))
            {
                tempStr = "终止";
            }
            this.button_Terminate.Text = tempStr;
            // The timer ticks every 1000 ms, as set in InitializeComponent, and each tick counts
            // one second of the round.
            timer_CacuTime.Enabled = true;

            // Sorting, settings, connect and the grid are disabled while searching. This means the
            // grid cannot be double-clicked while a search holds the UDP peer.
            this.button_SearchSetting.Enabled = false;
            this.radioButton_SortByName.Enabled = false;
            this.radioButton_ByNameAscend.Enabled = false;
            this.radioButton_SortByIP.Enabled = false;
            this.radioButton_ByIPAscend.Enabled = false;
            this.crystalButton_Connect.Enabled = false;
            this.dataGridView_ClientList.Enabled = false;
            this.progressIndicator_Searching.Start();
            this.progressIndicator_Searching.BringToFront();
            this.ShowSearchingInfo();
            #endregion

            // The first broadcast goes out right away. Later rounds are sent by
            // timer_CacuTime_Tick.
            SendBroadcastForSearching();
           
            return true;
        }

        /// <summary>
        /// 结束搜索系统
        /// </summary>
        public void EndSearch()
        {
            string tempStr = string.Empty;

            // Closing the peer stops all reply handling. Replies that arrive after this point are
            // not received.
            UnInitialize();

            timer_CacuTime.Enabled = false;

            // Resetting the round count to 0 marks the form as idle for ShowSearchingInfo.
            this._currentSearchTimes = 0;

            //更新按钮的相关状态
            if (!CustomTransform.GetLanguageString("button_Search", this._hsLangTable, out tempStr))
            {
                tempStr = "搜索";
            }
            this.button_Terminate.Text = tempStr;

            this.button_SearchSetting.Enabled = true;
            this.radioButton_SortByName.Enabled = true;
            this.radioButton_ByNameAscend.Enabled = true;
            this.radioButton_SortByIP.Enabled = true;
            this.radioButton_ByIPAscend.Enabled = true;
            this.crystalButton_Connect.Enabled = true;
            this.dataGridView_ClientList.Enabled = true;

            // Cleared before UpdatePlutoList runs, so the terminate button reads "search" again on
            // the next click.
            this._bSearching = false;
            this.progressIndicator_Searching.Stop();
            this.progressIndicator_Searching.SendToBack();
          
            this.ShowSearchOverInfo();
            this.UpdatePlutoList();//还原界面上列表显示，从而终止搜索时不修改列表中原先已有的系统
        }

        /// <summary>
        /// 按当前选中的排序方式重新排列主机信息
        /// </summary>
        private void ClientReSort()
        {
            // Sorts the shared list in place based on which radio button is checked. Callers
            // redraw the grid afterwards (EndSearch does this through UpdatePlutoList).
            if (this.radioButton_SortByName.Checked)
            {
                FormMain.PlutoSystemList.Sort(CompareCoreByNameDescend);
            }
            else if (this.radioButton_ByNameAscend.Checked)
            {
                FormMain.PlutoSystemList.Sort(CompareCoreByName);
            }
            else if (this.radioButton_SortByIP.Checked)
            {
                FormMain.PlutoSystemList.Sort(CompareCoreByIPDescend);
            }
            else if (this.radioButton_ByIPAscend.Checked)
            {
                FormMain.PlutoSystemList.Sort(CompareCoreByIP);
            }
            else
            {
                // With no radio button checked, the list falls back to name descending, which is
                // also the designer's default choice.
                FormMain.PlutoSystemList.Sort(CompareCoreByNameDescend);
            }
        }

        /// <summary>
        /// Matches the UdpPeer event signature so the handler can re-invoke itself on the UI
        /// thread.
        /// </summary>
        private delegate void ReceiveBroadcastReplyDataDelegate(object sender, Nova.Net.Udp.ReceiveDataEventArgs e);

        /// <summary>
        /// 处理接收到的数据
        /// </summary>
        /// <param name="sender">事件发送者</param>
        /// <param name="e">包含原始UDP数据报文及发送方IP的参数</param>
        private void ReceiveBroadcastReplyData(object sender, Nova.Net.Udp.ReceiveDataEventArgs e)
        {
            // The peer raises this event off the UI thread. Invoke blocks the caller until the UI
            // thread has handled the reply, so replies are processed one at a time.
            if (this.InvokeRequired)
            {
                ReceiveBroadcastReplyDataDelegate receiveDataDel = new ReceiveBroadcastReplyDataDelegate(this.ReceiveBroadcastReplyData);
                this.Invoke(receiveDataDel, sender, e);
            }
            else
            {
                // The whole buffer is decoded as UTF-16 and split on the protocol separator. Field
                // 0 selects the kind of reply.
                string recive = Encoding.Unicode.GetString(e.Buffer);
                string[] reciveData = recive.Split(PlutoConstValue.UDP_SEPERATE);
                if (reciveData == null || reciveData.Length <= 0)
                {
                    //数据报文格式错误
                    return;
                }

                string tempStr = "";
                // A search reply is recognised by the software tag in field 0. Its sender address
                // comes from e.RemoteIP and is passed to the deserializer.
                if (PlutoConstValue.PLUTO_SOFTWARE_TAG == reciveData[0])
                {
                    PlutoSystemIPInfo info = null;
                    //图我方的系统返回的数据
                    if (!UDPParameterSerialize.DeserializeUDPSearchParameter
                        (reciveData, e.RemoteIP, out tempStr,out info))
                    {
                        return;//转换到UDPPara对象不成功，则不处理此指回碰数据
                    }

                    // An entry is a duplicate when both its IP and its port match an existing
                    // entry. For example, a second reply from the same address and port is
                    // ignored, while the same IP with a different port is added as a new entry.
                    bool bFind = false;
                    for (int i = 0; i < FormMain.PlutoSystemList.Count; i++)
                    {
                        if (info.IPAddress == FormMain.PlutoSystemList[i].IPAddress &&
                            info.Port == FormMain.PlutoSystemList[i].Port)
                        {
                            bFind = true;
                        }
                    }
                    // New entries go into the shared list first and then into the grid, so the
                    // count label shown by AddPlutoInfoToFrm already includes them.
                    if (!bFind)
                    {
                        FormMain.PlutoSystemList.Add(info);
                        this.AddPlutoInfoToFrm(info);
                    }
                }
                else if(Enum.IsDefined(typeof(UDPCommunicatorReplyType),reciveData[0]))
                {
                    // Command replies must carry this host's MAC in field 1. Replies meant for
                    // another host, or too short to have that field, are ignored.
                    if(reciveData.Length < 2 || !reciveData[1].Equals(this._localParameter.ServerMAC))
                    {
                        ///目标主机不对，返回
                        return;
                    }
                    string infoStr = "";
                    // Enum.IsDefined has already checked that field 0 is the exact name of a reply
                    // type, so this parse cannot fail.
                    UDPCommunicatorReplyType replyType = 
                        (UDPCommunicatorReplyType)Enum.Parse(typeof(UDPCommunicatorReplyType), reciveData[0]);
                    if (UDPCommunicatorReplyType.ReplyLCTUDPConfigIP == replyType)
                    {
                        //配置IP地址的回碰
                        byte result = 0;
                        if (!UDPParameterSerialize.DeserializeUDPResult(reciveData, out infoStr,out result))
                        {
                            return;//解析数据报文出错
                        }

                        // Result 0 counts as success. Only then does the selected row take the
                        // values the dialog sent. The dialog is told the result either way.
                        if (result == 0)
                        {
                            this.UpdatePlutoInfoToFrm(this._configIPFrm.SystemInfo);
                        }
                        // Passes the result code on so the dialog can finish the operation it
                        // started with BeginUDPOperate.
                        this._configIPFrm.EndUDPOperate(result);
                    }
                    else if (UDPCommunicatorReplyType.ReplyLCTUDPReadIP == replyType)
                    {
                        PlutoSystemIPInfo info = null;
                        //读取IP地址的回碰
                        if (!UDPParameterSerialize.DeserializeUDPReadIP
                            (reciveData, out tempStr,out info))
                        {
                            return;//转换到UDPPara对象不成功，则不处理此指回碰数据
                        }
                        // A read-IP reply replaces the selected row and the dialog's data with
                        // what the device reported, then completes the operation with code 0.
                        this.UpdatePlutoInfoToFrm(info);
                        this._configIPFrm.EndUDPOperate(0);
                    }
                }
                
            }
        }

        /// <summary>
        /// Runs the find dialog's request. Before searching it saves the criteria to SysConfig so
        /// the dialog reopens with them. The search starts at findIndex, selects the first matching
        /// row and moves findIndex just past it. When nothing matches from a non-zero start, it
        /// wraps to row 0 and searches once more.
        /// </summary>
        private void SearchFrm_SearchClientInfoEvent(object sender, SearchClientInfo e)
        {
            SysConfig.sysData.IsByIP = e.IsByIP;
            SysConfig.sysData.IsByName = e.IsByName;
            SysConfig.sysData.IsUpper = e.IsUpper;
            SysConfig.sysData.IP = e.IP;
            SysConfig.sysData.Name = e.Name;
            SysConfig.SaveInfo();

            string cellName = "";
            string cmp = e.Name;
            bool bEqual = false;
            // Example: names Alpha, beta, Alpine and a case-insensitive search for "al". The first
            // call matches row 0 and sets findIndex to 1, and the next call matches row 2 and sets
            // it to 3. The call after that finds nothing from row 3, so it resets to 0 and matches
            // row 0 again.
            for (int i = this.findIndex; i < this.dataGridView_ClientList.RowCount; i++)
            {
                // With both filters set, the IP must equal the cell exactly and the name must
                // start with the search text.
                if (e.IsByIP && e.IsByName)
                {
                    if (dataGridView_ClientList.Rows[i].Cells[(int)MLMTitleIndex.IP].Value.ToString() == e.IP )
                    {
                        cellName = dataGridView_ClientList.Rows[i].Cells[(int)MLMTitleIndex.Name].Value.ToString();
                        // When IsUpper is false both strings are upper-cased, so the comparison
                        // ignores case. When it is true, case must match.
                        if (!e.IsUpper)
                        {
                            cellName = cellName.ToUpper();
                            cmp = cmp.ToUpper();
                        }
                        // IndexOf == 0 means the name starts with the search text; a match
                        // elsewhere in the name does not count.
                        if (cellName.IndexOf(cmp) == 0)
                        {
                            dataGridView_ClientList.CurrentCell = dataGridView_ClientList.Rows[i].Cells[(int)MLMTitleIndex.Name];
                            this.findIndex = i + 1;
                            bEqual = true;
                            break;
                        }
                    }
                }
                else if (e.IsByIP)
                {
                    if (dataGridView_ClientList.Rows[i].Cells[(int)MLMTitleIndex.IP].Value.ToString() == e.IP)
                    {
                        dataGridView_ClientList.CurrentCell = dataGridView_ClientList.Rows[i].Cells[(int)MLMTitleIndex.Name];
                        this.findIndex = i + 1;
                        bEqual = true;
                        break;
                    }
                }
                else if (e.IsByName)
                {
                    cellName = dataGridView_ClientList.Rows[i].Cells[(int)MLMTitleIndex.Name].Value.ToString();
                    if (!e.IsUpper)
                    {
                        cellName = cellName.ToUpper();
                        cmp = cmp.ToUpper();
                    }
                    if (cellName.IndexOf(cmp) == 0)
                    {
                        dataGridView_ClientList.CurrentCell = dataGridView_ClientList.Rows[i].Cells[(int)MLMTitleIndex.Name];
                        this.findIndex = i + 1;

                        bEqual = true;
                        break;
                    }
                }
            }

            // When neither filter is set, no row can match, and the message below is shown.
            if (!bEqual)
            {
                // A failure starting from row 0 means no row matches anywhere, so the user is
                // told.
                if (this.findIndex == 0)
                {
                    //提示
                    string tempStr = "";
                    if (!CustomTransform.GetLanguageString("NoFindClient", this._hsLangTable, out tempStr))
                    {
                        tempStr = "未找到符合条件的终端!";
                    }
                    CustomMessageBox.ShowCustomMessageBox(this, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                }
                else
                {
                    // The recursive call runs with findIndex 0, so it either finds a match or
                    // shows the message, and cannot loop again.
                    this.findIndex = 0;
                    SearchFrm_SearchClientInfoEvent(sender, e);
                }

            }

        }

        /// <summary>
        /// Ascending comparison: length of the trimmed string first, then string.Compare. For
        /// example, "b" sorts before "ab" because it is shorter, and same-length names fall back to
        /// text order. A null name sorts before any non-null one.
        /// </summary>
        private int CompareCoreByName(PlutoSystemIPInfo o1s, PlutoSystemIPInfo o2s)
        {
            string obj1 = o1s.Name;
            string obj2 = o2s.Name;

            if (obj1 == null)
            {
                if (obj2 == null) return 0;
                else return -1;
            }
            else
            {
                if (obj2 == null) return 1;
                // Comparing length first keeps numbered names in numeric order. For example,
                // "Dev9" (length 4) comes before "Dev10" (length 5).
                int nLen = obj1.ToString().Trim().Length.CompareTo(obj2.ToString().Trim().Length);
                if (nLen != 0) return nLen;
                return string.Compare(obj1.ToString().Trim(), obj2.ToString().Trim());
            }
        }

        private int CompareCoreByIP(PlutoSystemIPInfo o1s, PlutoSystemIPInfo o2s)
        {
            string obj1 = o1s.IPAddress;
            string obj2 = o2s.IPAddress;

            if (obj1 == null)
            {
                if (obj2 == null) return 0;
                else return -1;
            }
            else
            {
                if (obj2 == null) return 1;
                int nLen = obj1.ToString().Trim().Length.CompareTo(obj2.ToString().Trim().Length);
                if (nLen != 0) return nLen;
                return string.Compare(obj1.ToString().Trim(), obj2.ToString().Trim());
            }            
        }

        /// <summary>
        /// Reverses the length and text results of the ascending name comparison. The null branches
        /// are not reversed, so null names sort first in this order too.
        /// </summary>
        private int CompareCoreByNameDescend(PlutoSystemIPInfo o1s, PlutoSystemIPInfo o2s)
        {
            string obj1 = o1s.Name;
            string obj2 = o2s.Name;

            if (obj1 == null)
            {
                if (obj2 == null) return 0;
                else return -1;
            }
            else
            {
                if (obj2 == null) return 1;
                int nLen = obj1.ToString().Trim().Length.CompareTo(obj2.ToString().Trim().Length);
                // Negating the length result puts longer names first. For example, "Dev10" comes
                // before "Dev9".
                if (nLen != 0) return -nLen;
                return -string.Compare(obj1.ToString().Trim(), obj2.ToString().Trim());
            }    
        }

        /// <summary>
        /// Descending IP comparison. Length and text results are negated, while null addresses
        /// still sort first.
        /// </summary>
        private int CompareCoreByIPDescend(PlutoSystemIPInfo o1s, PlutoSystemIPInfo o2s)
        {
            string obj1 = o1s.IPAddress;
            string obj2 = o2s.IPAddress;

            if (obj1 == null)
            {
                if (obj2 == null) return 0;
                else return -1;
            }
            else
            {
                if (obj2 == null) return 1;
                int nLen = obj1.ToString().Trim().Length.CompareTo(obj2.ToString().Trim().Length);
                if (nLen != 0) return -nLen;
                return -string.Compare(obj1.ToString().Trim(), obj2.ToString().Trim());
            }    
        }

        /// <summary>
        /// Handles the config dialog's set request. It broadcasts a modify-IP command built from
        /// the local MAC and the dialog's SystemInfo, then marks the dialog busy. The reply arrives
        /// in ReceiveBroadcastReplyData, which calls EndUDPOperate.
        /// </summary>
        private void configIPFrm_SetIPParameterEvent(object sender, EventArgs e)
        {
            string serPara = UDPParameterSerialize.SerializeUDPModifyIP(_localParameter.ServerMAC, _configIPFrm.SystemInfo);
            IPEndPoint broadCastPoint = new IPEndPoint(IPAddress.Parse(PlutoConstValue.UDP_BROADCAST_IP),
            PlutoConstValue.UDP_PORT);
            //将筛选条件发出去...
            this._udpPeer.Send(Encoding.Unicode.GetBytes(serPara), broadCastPoint);
            // Called after the send so that the dialog waits for the reply from this request.
            this._configIPFrm.BeginUDPOperate();
        }

        /// <summary>
        /// Handles the config dialog's read request. The command carries the local MAC and the
        /// target's MAC, and is broadcast because the target's current IP may not be reachable
        /// directly.
        /// </summary>
        private void configIPFrm_ReadIPParameterEvent(object sender, EventArgs e)
        {
            string serPara = UDPParameterSerialize.SerializeUDPBaseOperateParameter(UDPCommunicatorCMD.UDPReadIP, _localParameter.ServerMAC, _configIPFrm.SystemInfo.ClientMAC);
            IPEndPoint broadCastPoint = new IPEndPoint(IPAddress.Parse(PlutoConstValue.UDP_BROADCAST_IP), 
                PlutoConstValue.UDP_PORT);
            //将筛选条件发出去...
            this._udpPeer.Send(Encoding.Unicode.GetBytes(serPara), broadCastPoint);
            this._configIPFrm.BeginUDPOperate();
        }

        /// <summary>
        /// 搜索中断按钮被点击
        /// </summary>
        private void button_Terminate_Click(object sender, EventArgs e)
        {
            // The same button both stops and starts a search, depending on _bSearching.
            if (this._bSearching)
            {
                
                // Sorting before EndSearch means the grid that EndSearch redraws is already in the
                // chosen order.
                this.ClientReSort();
                this.EndSearch();
            }
            else
            {
                this.BeginSearch();
            }			
        }

        /// <summary>
        /// 计时器函数
        /// </summary>
        private void timer_CacuTime_Tick(object sender, EventArgs e)
        {
            // Runs once per second while a search is active.
            _curSearchElapseSecs++;
            int elapseSecs = SysConfig.sysData.SearchSecTimes - _curSearchElapseSecs;

            // When the round's time is up, the next round starts. Example with SearchSecTimes 3
            // and SystemSearchTimes 2: broadcasts go out at seconds 0 and 3, and at the tick for
            // second 6 the round count reaches 3, which exceeds 2, so the search ends.
            if (elapseSecs <= 0)
            {
                _currentSearchTimes++;
                // Once the last round has run, the list is sorted and the search ends. Return
                // skips the label refresh, because EndSearch has already shown the finished state.
                if (_currentSearchTimes > SysConfig.sysData.SystemSearchTimes)
                {
                    ClientReSort();
                    EndSearch();
                    return;
                }

                // Resetting the elapsed count before rebroadcasting makes the countdown restart
                // from the full SearchSecTimes.
                _curSearchElapseSecs = 0;
                this.SendBroadcastForSearching();
            }
            this.ShowSearchingInfo();
        }

        /// <summary>
        /// 搜索设置按钮被点击
        /// </summary>
        private void button_SearchSetting_Click(object sender, EventArgs e)
        {
            // The settings dialog is modal and disposed after it closes. Settings it changes are
            // read from SysConfig when the next search round begins.
            using (Form_SearchSetting searchSettingForm = new Form_SearchSetting())
            {
                searchSettingForm.UpdateLanguage(_langFileName, "");
                searchSettingForm.ShowDialog(this.ParentForm);
            }
        }

        /// <summary>
        /// 窗体装载
        /// </summary>
        private void Form_SearchPlutoSystem_Load(object sender, EventArgs e)
        {
            // Built-in defaults are used when the saved search configuration can't be loaded. This
            // must happen before BeginSearch reads the round length and round count.
            if (!SysConfig.LoadInfo())    //读取搜索配置信息
            {
                SysConfig.LoadDefault();
            }

            // A search starts as soon as the form loads, with no user action.
            BeginSearch();
        }

        /// <summary>
        /// 选定主机
        /// </summary>
        private void crystalButton_Connect_Click(object sender, EventArgs e)
        {
            string tempStr = string.Empty;
            // No selected row means an empty or unselected grid, so the user is asked to pick one.
            if (this.dataGridView_ClientList.SelectedRows.Count <= 0)
            {
                if (!CustomTransform.GetLanguageString("SelectConnectPluto", this._hsLangTable, out tempStr))
                {
                    tempStr = "请先选中需要连接的Pluto系统";
                }
                CustomMessageBox.ShowCustomMessageBox(this, tempStr, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
            }
            else
            {
                string remoteIP = this.dataGridView_ClientList.SelectedRows[0].Cells[(int)MLMTitleIndex.IP].Value.ToString();
                // Port, key and MAC come from hidden columns filled by UpdatePlutoList and
                // AddPlutoInfoToFrm. The port text came from Port.ToString(), so int.Parse reads
                // it back.
                int remotePort = int.Parse(this.dataGridView_ClientList.SelectedRows[0].Cells[(int)MLMTitleIndex.Port].Value.ToString());
                string oldPassword = this.dataGridView_ClientList.SelectedRows[0].Cells[(int)MLMTitleIndex.ClientKey].Value.ToString();

                // When the hidden key column holds any text, a login dialog must return OK before
                // the row is accepted. Cancelling it leaves _selectPlutoInfo unchanged and the
                // form open.
                if (oldPassword != "")
                {
                    using (Frm_ConnectLogin connectFrm = new Frm_ConnectLogin(_localParameter.ServerIP,
                        _localParameter.ServerTCPCmdPort))
                    {
                        connectFrm.RemoteIp = remoteIP;
                        connectFrm.RemotePort = remotePort;
                        connectFrm.OldPassword = oldPassword;
                        connectFrm.UpdateLanguage(_langFileName, "");
                        if (connectFrm.ShowDialog(this) != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                // A new object is built from the cell values instead of reusing the row's Tag.
                _selectPlutoInfo = new PlutoSystemIPInfo();
                _selectPlutoInfo.IPAddress = remoteIP;
                _selectPlutoInfo.Port = remotePort;
                _selectPlutoInfo.Name = this.dataGridView_ClientList.SelectedRows[0].Cells[(int)MLMTitleIndex.Name].Value.ToString();
                _selectPlutoInfo.ClientMAC = this.dataGridView_ClientList.SelectedRows[0].Cells[(int)MLMTitleIndex.ClientMAC].Value.ToString();
                _selectPlutoInfo.ClientKey = oldPassword;

                // Setting DialogResult closes the form when it is shown modally, and the caller
                // then reads SelectPlutoInfo.
                this.DialogResult = DialogResult.OK;
            }

        }

        private void Form_SearchPlutoSystem_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Configuration is saved on every close, including any find criteria saved earlier.
            SysConfig.SaveInfo();
            // Ending an active search disposes the UDP peer and stops the timer before the form
            // goes away.
            if (this._bSearching)
            {
                this.EndSearch();
            }
        }

        /// <summary>
        /// CheckedChanged fires both for the button being cleared and for the one being checked.
        /// The Checked guard makes only the newly checked button re-sort and redraw.
        /// </summary>
        private void radioButton_SortByName_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SortByName.Checked)
            {
                ClientReSort();
                UpdatePlutoList();
            }
        }

        private void radioButton_ByNameAscend_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ByNameAscend.Checked)
            {
                FormMain.PlutoSystemList.Sort(CompareCoreByName);
                UpdatePlutoList();
            }
        }
        private void radioButton_SortByIP_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_SortByIP.Checked)
            {
                // Sorts the list directly, giving the same result ClientReSort gives for this
                // button.
                FormMain.PlutoSystemList.Sort(CompareCoreByIPDescend);
                UpdatePlutoList();
            }
        }

        private void radioButton_ByIPAscend_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton_ByIPAscend.Checked)
            {
                FormMain.PlutoSystemList.Sort(CompareCoreByIP);
                UpdatePlutoList();
            }
        }

        /// <summary>
        /// Row at which the next find continues. It is reset to 0 each time the find dialog opens,
        /// so a new find starts at the top.
        /// </summary>
        private int findIndex = 0;
        private void ToolStripMenuItem_FindClient_Click(object sender, EventArgs e)
        {
            this.findIndex = 0;
            using (Frm_SearchClient frmSearch = new Frm_SearchClient())
            {
                frmSearch.SearchInfo = new SearchClientInfo(SysConfig.sysData.IsByIP,
                    SysConfig.sysData.IsByName, SysConfig.sysData.IsUpper,
                    SysConfig.sysData.IP, SysConfig.sysData.Name);

                frmSearch.UpdateLanguage(_langFileName);
                // Each find request raised while the dialog is open runs against the current grid,
                // continuing from findIndex.
                frmSearch.SearchClientInfoEvent += new SearchClientInfoEventHandler(SearchFrm_SearchClientInfoEvent);
                frmSearch.ShowDialog(this);
            }
        }

        /// <summary>
        /// Handles double-clicks on any cell, since the handler is wired to CellDoubleClick. Only
        /// the IP column opens the config dialog.
        /// </summary>
        private void dataGridView_ClientList_CellContentDoubleClick(
            object sender, DataGridViewCellEventArgs e)
        {
            // Header clicks have row or column index -1 and are ignored here.
            if (e.ColumnIndex < 0 || e.ColumnIndex >= dataGridView_ClientList.ColumnCount
                || e.RowIndex < 0 || e.RowIndex >= dataGridView_ClientList.RowCount)
            {
                return;
            }

            ///修改IP
            if(e.ColumnIndex == (int)MLMTitleIndex.IP)
            { 
                // A new dialog is created for each double-click and stays in _configIPFrm while it
                // is open, so replies reach this instance.
                _configIPFrm = new Frm_ConfigIP();
                // Uses the selected row's Tag, which holds the info object set when the row was
                // added.
                _configIPFrm.SystemInfo = (PlutoSystemIPInfo)this.dataGridView_ClientList.SelectedRows[0].Tag;
                _configIPFrm.ReadIPParameterEvent += this.configIPFrm_ReadIPParameterEvent;
                _configIPFrm.SetIPParameterEvent += this.configIPFrm_SetIPParameterEvent;
                _configIPFrm.UpdateLanguage(_langFileName);
                _configIPFrm.UpdateFont(this.Font);

                // The grid is only enabled when no search is running, so no peer is open at this
                // point and this call opens one for the dialog's read and set commands.
                this.Initialize(_localParameter);

                // Shown modally. UnInitialize runs only after the dialog closes, so replies can
                // arrive for as long as it is open.
                _configIPFrm.ShowDialog();
                this.UnInitialize();
                _configIPFrm.Dispose();

                return;
            }
        }

        /// <summary>
        /// Empty handler; hovering over cells changes nothing.
        /// </summary>
        private void dataGridView_ClientList_CellMouseEnter(object sender, DataGridViewCellEventArgs e)
        {
        }

        private void dataGridView_ClientList_CellMouseLeave(object sender, DataGridViewCellEventArgs e)
        {
        }

        #region ILCTFunctionForm 成员

        /// <summary>
        /// Returns true without changing any font.
        /// </summary>
        public bool UpdateFont(System.Drawing.Font windowFont)
        {
            return true;
        }

        #endregion

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Container for the timer and the context menu, disposed together in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_SearchInfo;
        private System.Windows.Forms.Label label_SearchLeftTime;
        private System.Windows.Forms.Label label_SearchedPlutoCnt;
        private System.Windows.Forms.Timer timer_CacuTime;
        private ProgressControls.ProgressIndicator progressIndicator_Searching;
        private System.Windows.Forms.PictureBox pictureBox_SearchImg;
        private Nova.Control.CrystalButton button_SearchSetting;
        private Nova.Control.CrystalButton button_Terminate;
        private Nova.Control.CrystalButton crystalButton_Connect;
        private DoubleBufferListViewEx listView_PlutoList;
        private System.Windows.Forms.GroupBox groupBox_SearchInfo;
        private System.Windows.Forms.GroupBox groupBox_PlutoList;
        private System.Windows.Forms.ColumnHeader columnHeader_name;
        private System.Windows.Forms.ColumnHeader columnHeader_IP;
        private System.Windows.Forms.RadioButton radioButton_SortByIP;
        private System.Windows.Forms.RadioButton radioButton_SortByName;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_FindClient;
        private System.Windows.Forms.RadioButton radioButton_ByIPAscend;
        private System.Windows.Forms.RadioButton radioButton_ByNameAscend;
        private System.Windows.Forms.DataGridView dataGridView_ClientList;
        private System.Windows.Forms.DataGridViewLinkColumn dataGridViewLinkColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Name;
        private System.Windows.Forms.DataGridViewLinkColumn Column_IP;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Key;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_MAC;

        /// <summary>
        /// 清理所有正在使用的资源
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components, then the base form. The UDP peer is closed by
            // EndSearch or UnInitialize, not here.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Grid columns are added in Name, IP, Port, Key, MAC order to match
        /// MLMTitleIndex, and only Name and IP are visible. The timer interval is 1000 ms, which
        /// the countdown treats as one second. Name descending is the radio button checked by
        /// default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_SearchPlutoSystem));
            System.Windows.Forms.DataGridViewCellStyle headerCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            this.label_SearchInfo = new System.Windows.Forms.Label();
            this.label_SearchLeftTime = new System.Windows.Forms.Label();
            this.label_SearchedPlutoCnt = new System.Windows.Forms.Label();
            this.timer_CacuTime = new System.Windows.Forms.Timer(this.components);
            this.progressIndicator_Searching = new ProgressControls.ProgressIndicator();
            this.pictureBox_SearchImg = new System.Windows.Forms.PictureBox();
            this.button_SearchSetting = new Nova.Control.CrystalButton();
            this.button_Terminate = new Nova.Control.CrystalButton();
            this.crystalButton_Connect = new Nova.Control.CrystalButton();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_FindClient = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox_SearchInfo = new System.Windows.Forms.GroupBox();
            this.listView_PlutoList = new DoubleBufferListViewEx();
            this.columnHeader_name = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_IP = new System.Windows.Forms.ColumnHeader();
            this.groupBox_PlutoList = new System.Windows.Forms.GroupBox();
            this.dataGridView_ClientList = new System.Windows.Forms.DataGridView();
            this.Column_Name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_IP = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Key = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_MAC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.radioButton_ByIPAscend = new System.Windows.Forms.RadioButton();
            this.radioButton_ByNameAscend = new System.Windows.Forms.RadioButton();
            this.radioButton_SortByIP = new System.Windows.Forms.RadioButton();
            this.radioButton_SortByName = new System.Windows.Forms.RadioButton();
            this.dataGridViewLinkColumn1 = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SearchImg)).BeginInit();
            this.contextMenuStrip.SuspendLayout();
            this.groupBox_SearchInfo.SuspendLayout();
            this.groupBox_PlutoList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ClientList)).BeginInit();
            this.SuspendLayout();
            // 
            // label_SearchInfo
            // 
            this.label_SearchInfo.AutoSize = true;
            this.label_SearchInfo.Location = new System.Drawing.Point(60, 22);
            this.label_SearchInfo.Name = "label_SearchInfo";
            this.label_SearchInfo.Size = new System.Drawing.Size(167, 12);
            this.label_SearchInfo.TabIndex = 2;
            this.label_SearchInfo.Text = "当前正在进行第n次搜索......";
            // 
            // label_SearchLeftTime
            // 
            this.label_SearchLeftTime.AutoSize = true;
            this.label_SearchLeftTime.Location = new System.Drawing.Point(61, 46);
            this.label_SearchLeftTime.Name = "label_SearchLeftTime";
            this.label_SearchLeftTime.Size = new System.Drawing.Size(95, 12);
            this.label_SearchLeftTime.TabIndex = 3;
            this.label_SearchLeftTime.Text = "搜索剩余时间:3s";
            // 
            // label_SearchedPlutoCnt
            // 
            this.label_SearchedPlutoCnt.AutoSize = true;
            this.label_SearchedPlutoCnt.Location = new System.Drawing.Point(61, 72);
            this.label_SearchedPlutoCnt.Name = "label_SearchedPlutoCnt";
            this.label_SearchedPlutoCnt.Size = new System.Drawing.Size(149, 12);
            this.label_SearchedPlutoCnt.TabIndex = 4;
            this.label_SearchedPlutoCnt.Text = "搜索到Pluto控制系统个数:";
            // 
            // timer_CacuTime
            // 
            this.timer_CacuTime.Interval = 1000;
            this.timer_CacuTime.Tick += new System.EventHandler(this.timer_CacuTime_Tick);
            // 
            // progressIndicator_Searching
            // 
            this.progressIndicator_Searching.CircleColor = System.Drawing.Color.Green;
            this.progressIndicator_Searching.Location = new System.Drawing.Point(7, 36);
            this.progressIndicator_Searching.Name = "progressIndicator_Searching";
            this.progressIndicator_Searching.Size = new System.Drawing.Size(48, 48);
            this.progressIndicator_Searching.TabIndex = 7;
            // 
            // pictureBox_SearchImg
            // 
            this.pictureBox_SearchImg.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("pictureBox_SearchImg.BackgroundImage")));
            this.pictureBox_SearchImg.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBox_SearchImg.Location = new System.Drawing.Point(6, 34);
            this.pictureBox_SearchImg.Name = "pictureBox_SearchImg";
            this.pictureBox_SearchImg.Size = new System.Drawing.Size(48, 48);
            this.pictureBox_SearchImg.TabIndex = 8;
            this.pictureBox_SearchImg.TabStop = false;
            // 
            // button_SearchSetting
            // 
            this.button_SearchSetting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SearchSetting.AutoEllipsis = true;
            this.button_SearchSetting.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_SearchSetting.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_SearchSetting.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SearchSetting.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.button_SearchSetting.ButtonCornorRadius = 3;
            this.button_SearchSetting.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SearchSetting.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.button_SearchSetting.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_SearchSetting.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SearchSetting.IsButtonFoucs = false;
            this.button_SearchSetting.Location = new System.Drawing.Point(317, 92);
            this.button_SearchSetting.Name = "button_SearchSetting";
            this.button_SearchSetting.Size = new System.Drawing.Size(93, 30);
            this.button_SearchSetting.TabIndex = 24;
            this.button_SearchSetting.Text = "搜索设置";
            this.button_SearchSetting.Transparency = 50;
            this.button_SearchSetting.UseVisualStyleBackColor = false;
            this.button_SearchSetting.Click += new System.EventHandler(this.button_SearchSetting_Click);
            // 
            // button_Terminate
            // 
            this.button_Terminate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Terminate.AutoEllipsis = true;
            this.button_Terminate.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Terminate.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_Terminate.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Terminate.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.button_Terminate.ButtonCornorRadius = 3;
            this.button_Terminate.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Terminate.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.button_Terminate.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Terminate.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Terminate.IsButtonFoucs = false;
            this.button_Terminate.Location = new System.Drawing.Point(444, 92);
            this.button_Terminate.Name = "button_Terminate";
            this.button_Terminate.Size = new System.Drawing.Size(94, 30);
            this.button_Terminate.TabIndex = 25;
            this.button_Terminate.Text = "中止";
            this.button_Terminate.Transparency = 50;
            this.button_Terminate.UseVisualStyleBackColor = false;
            this.button_Terminate.Click += new System.EventHandler(this.button_Terminate_Click);
            // 
            // crystalButton_Connect
            // 
            this.crystalButton_Connect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Connect.AutoEllipsis = true;
            this.crystalButton_Connect.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Connect.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Connect.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Connect.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Connect.ButtonCornorRadius = 3;
            this.crystalButton_Connect.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Connect.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Connect.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Connect.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Connect.IsButtonFoucs = false;
            this.crystalButton_Connect.Location = new System.Drawing.Point(444, 267);
            this.crystalButton_Connect.Name = "crystalButton_Connect";
            this.crystalButton_Connect.Size = new System.Drawing.Size(94, 30);
            this.crystalButton_Connect.TabIndex = 27;
            this.crystalButton_Connect.Text = "连接系统";
            this.crystalButton_Connect.Transparency = 50;
            this.crystalButton_Connect.UseVisualStyleBackColor = false;
            this.crystalButton_Connect.Click += new System.EventHandler(this.crystalButton_Connect_Click);
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_FindClient});
            this.contextMenuStrip.Name = "contextMenuStrip";
            this.contextMenuStrip.Size = new System.Drawing.Size(125, 26);
            // 
            // ToolStripMenuItem_FindClient
            // 
            this.ToolStripMenuItem_FindClient.Name = "ToolStripMenuItem_FindClient";
            this.ToolStripMenuItem_FindClient.Size = new System.Drawing.Size(124, 22);
            this.ToolStripMenuItem_FindClient.Text = "查找终端";
            this.ToolStripMenuItem_FindClient.Click += new System.EventHandler(this.ToolStripMenuItem_FindClient_Click);
            // 
            // groupBox_SearchInfo
            // 
            this.groupBox_SearchInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_SearchInfo.Controls.Add(this.button_SearchSetting);
            this.groupBox_SearchInfo.Controls.Add(this.listView_PlutoList);
            this.groupBox_SearchInfo.Controls.Add(this.button_Terminate);
            this.groupBox_SearchInfo.Controls.Add(this.pictureBox_SearchImg);
            this.groupBox_SearchInfo.Controls.Add(this.label_SearchedPlutoCnt);
            this.groupBox_SearchInfo.Controls.Add(this.label_SearchLeftTime);
            this.groupBox_SearchInfo.Controls.Add(this.label_SearchInfo);
            this.groupBox_SearchInfo.Controls.Add(this.progressIndicator_Searching);
            this.groupBox_SearchInfo.Location = new System.Drawing.Point(2, 0);
            this.groupBox_SearchInfo.Name = "groupBox_SearchInfo";
            this.groupBox_SearchInfo.Size = new System.Drawing.Size(573, 132);
            this.groupBox_SearchInfo.TabIndex = 29;
            this.groupBox_SearchInfo.TabStop = false;
            this.groupBox_SearchInfo.Text = "搜索进度";
            // 
            // listView_PlutoList
            // 
            this.listView_PlutoList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_PlutoList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_name,
            this.columnHeader_IP});
            this.listView_PlutoList.ContextMenuStrip = this.contextMenuStrip;
            this.listView_PlutoList.FullRowSelect = true;
            this.listView_PlutoList.GridLines = true;
            this.listView_PlutoList.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listView_PlutoList.Location = new System.Drawing.Point(35, 5);
            this.listView_PlutoList.MultiSelect = false;
            this.listView_PlutoList.Name = "listView_PlutoList";
            this.listView_PlutoList.OwnerDraw = true;
            this.listView_PlutoList.ProgressColor = System.Drawing.Color.Red;
            this.listView_PlutoList.ProgressColumIndex = -1;
            this.listView_PlutoList.ProgressTextColor = System.Drawing.Color.Black;
            this.listView_PlutoList.Size = new System.Drawing.Size(519, 29);
            this.listView_PlutoList.TabIndex = 28;
            this.listView_PlutoList.UseCompatibleStateImageBehavior = false;
            this.listView_PlutoList.View = System.Windows.Forms.View.Details;
            this.listView_PlutoList.Visible = false;
            // 
            // columnHeader_name
            // 
            this.columnHeader_name.Text = "名称";
            this.columnHeader_name.Width = 273;
            // 
            // columnHeader_IP
            // 
            this.columnHeader_IP.Text = "IP";
            this.columnHeader_IP.Width = 282;
            // 
            // groupBox_PlutoList
            // 
            this.groupBox_PlutoList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_PlutoList.Controls.Add(this.dataGridView_ClientList);
            this.groupBox_PlutoList.Controls.Add(this.radioButton_ByIPAscend);
            this.groupBox_PlutoList.Controls.Add(this.radioButton_ByNameAscend);
            this.groupBox_PlutoList.Controls.Add(this.radioButton_SortByIP);
            this.groupBox_PlutoList.Controls.Add(this.radioButton_SortByName);
            this.groupBox_PlutoList.Controls.Add(this.crystalButton_Connect);
            this.groupBox_PlutoList.Location = new System.Drawing.Point(2, 138);
            this.groupBox_PlutoList.Name = "groupBox_PlutoList";
            this.groupBox_PlutoList.Size = new System.Drawing.Size(573, 308);
            this.groupBox_PlutoList.TabIndex = 30;
            this.groupBox_PlutoList.TabStop = false;
            this.groupBox_PlutoList.Text = "Pluto列表";
            // 
            // dataGridView_ClientList
            // 
            this.dataGridView_ClientList.AllowUserToAddRows = false;
            this.dataGridView_ClientList.AllowUserToDeleteRows = false;
            this.dataGridView_ClientList.AllowUserToResizeColumns = false;
            this.dataGridView_ClientList.AllowUserToResizeRows = false;
            this.dataGridView_ClientList.BackgroundColor = System.Drawing.Color.AliceBlue;
            headerCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = System.Drawing.Color.FromArgb(236, 233, 216);
            headerCellStyle.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            headerCellStyle.ForeColor = System.Drawing.SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            headerCellStyle.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            headerCellStyle.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView_ClientList.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView_ClientList.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ClientList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Name,
            this.Column_IP,
            this.Column_Port,
            this.Column_Key,
            this.Column_MAC});
            this.dataGridView_ClientList.ContextMenuStrip = this.contextMenuStrip;
            this.dataGridView_ClientList.EnableHeadersVisualStyles = false;
            this.dataGridView_ClientList.Location = new System.Drawing.Point(10, 42);
            this.dataGridView_ClientList.Name = "dataGridView_ClientList";
            this.dataGridView_ClientList.ReadOnly = true;
            this.dataGridView_ClientList.RowHeadersVisible = false;
            this.dataGridView_ClientList.RowTemplate.Height = 23;
            this.dataGridView_ClientList.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView_ClientList.Size = new System.Drawing.Size(555, 219);
            this.dataGridView_ClientList.TabIndex = 33;
            this.dataGridView_ClientList.CellMouseLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ClientList_CellMouseLeave);
            this.dataGridView_ClientList.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ClientList_CellContentDoubleClick);
            this.dataGridView_ClientList.CellMouseEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ClientList_CellMouseEnter);
            // 
            // Column_Name
            // 
            this.Column_Name.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column_Name.HeaderText = "名称";
            this.Column_Name.Name = "Column_Name";
            this.Column_Name.ReadOnly = true;
            this.Column_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Column_IP
            // 
            this.Column_IP.HeaderText = "IP";
            this.Column_IP.Name = "Column_IP";
            this.Column_IP.ReadOnly = true;
            this.Column_IP.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column_IP.Width = 200;
            // 
            // Column_Port
            // 
            this.Column_Port.HeaderText = "Port";
            this.Column_Port.Name = "Column_Port";
            this.Column_Port.ReadOnly = true;
            this.Column_Port.Visible = false;
            // 
            // Column_Key
            // 
            this.Column_Key.HeaderText = "Key";
            this.Column_Key.Name = "Column_Key";
            this.Column_Key.ReadOnly = true;
            this.Column_Key.Visible = false;
            // 
            // Column_MAC
            // 
            this.Column_MAC.HeaderText = "MAC";
            this.Column_MAC.Name = "Column_MAC";
            this.Column_MAC.ReadOnly = true;
            this.Column_MAC.Visible = false;
            // 
            // radioButton_ByIPAscend
            // 
            this.radioButton_ByIPAscend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton_ByIPAscend.Location = new System.Drawing.Point(444, 10);
            this.radioButton_ByIPAscend.Name = "radioButton_ByIPAscend";
            this.radioButton_ByIPAscend.Size = new System.Drawing.Size(121, 38);
            this.radioButton_ByIPAscend.TabIndex = 32;
            this.radioButton_ByIPAscend.Text = "按IP升序排列";
            this.radioButton_ByIPAscend.UseVisualStyleBackColor = true;
            this.radioButton_ByIPAscend.CheckedChanged += new System.EventHandler(this.radioButton_ByIPAscend_CheckedChanged);
            // 
            // radioButton_ByNameAscend
            // 
            this.radioButton_ByNameAscend.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton_ByNameAscend.Location = new System.Drawing.Point(190, 10);
            this.radioButton_ByNameAscend.Name = "radioButton_ByNameAscend";
            this.radioButton_ByNameAscend.Size = new System.Drawing.Size(121, 38);
            this.radioButton_ByNameAscend.TabIndex = 31;
            this.radioButton_ByNameAscend.Text = "按名称升序排列";
            this.radioButton_ByNameAscend.UseVisualStyleBackColor = true;
            this.radioButton_ByNameAscend.CheckedChanged += new System.EventHandler(this.radioButton_ByNameAscend_CheckedChanged);
            // 
            // radioButton_SortByIP
            // 
            this.radioButton_SortByIP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton_SortByIP.Location = new System.Drawing.Point(317, 10);
            this.radioButton_SortByIP.Name = "radioButton_SortByIP";
            this.radioButton_SortByIP.Size = new System.Drawing.Size(121, 38);
            this.radioButton_SortByIP.TabIndex = 30;
            this.radioButton_SortByIP.Text = "按IP降序排列";
            this.radioButton_SortByIP.UseVisualStyleBackColor = true;
            this.radioButton_SortByIP.CheckedChanged += new System.EventHandler(this.radioButton_SortByIP_CheckedChanged);
            // 
            // radioButton_SortByName
            // 
            this.radioButton_SortByName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.radioButton_SortByName.Checked = true;
            this.radioButton_SortByName.Location = new System.Drawing.Point(63, 10);
            this.radioButton_SortByName.Name = "radioButton_SortByName";
            this.radioButton_SortByName.Size = new System.Drawing.Size(121, 38);
            this.radioButton_SortByName.TabIndex = 29;
            this.radioButton_SortByName.TabStop = true;
            this.radioButton_SortByName.Text = "按名称降序排列";
            this.radioButton_SortByName.UseVisualStyleBackColor = true;
            this.radioButton_SortByName.CheckedChanged += new System.EventHandler(this.radioButton_SortByName_CheckedChanged);
            // 
            // dataGridViewLinkColumn1
            // 
            this.dataGridViewLinkColumn1.HeaderText = "IP";
            this.dataGridViewLinkColumn1.Name = "dataGridViewLinkColumn1";
            this.dataGridViewLinkColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewLinkColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewLinkColumn1.Width = 200;
            // 
            // Form_SearchPlutoSystem
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(582, 450);
            this.Controls.Add(this.groupBox_PlutoList);
            this.Controls.Add(this.groupBox_SearchInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SearchPlutoSystem";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Pluto系统搜索窗口";
            this.Load += new System.EventHandler(this.Form_SearchPlutoSystem_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_SearchPlutoSystem_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_SearchImg)).EndInit();
            this.contextMenuStrip.ResumeLayout(false);
            this.groupBox_SearchInfo.ResumeLayout(false);
            this.groupBox_SearchInfo.PerformLayout();
            this.groupBox_PlutoList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ClientList)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
