/*
 * Lets an operator read two signal values and a 12-byte block of adjustment parameters from a
 * controller, edit the parameters in numeric controls, write them back, and then save them to the
 * sending and receiving cards. Each button handler builds a request addressed to _selectedPortName
 * and passes it to _serverProxy. Replies come back through CompleteRequestDealing, which moves to
 * the UI thread and then lets RequestComplete branch on the request's Tag string. Writing is a
 * chain: the SetAdjustParameter reply starts SaveSendCardsParam, which opens a special packet and
 * sends two save requests, and the SetParameterStore2SpiFlash reply closes that packet.
 * EnableButton(false) locks the form from the first send until the chain's final reply or any
 * failure.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.Message.Common;
using Nova.Equipment.Protocol.TGProtocol;

namespace Nova.GigabitController
{
    public partial class Frm_ParameterSetting : Form
    {
        /// <summary>
        /// Leaves _serverProxy null and the port name empty. ServerProxy must be assigned before
        /// any button is clicked, because every handler calls the proxy directly.
        /// </summary>
        public Frm_ParameterSetting()
        {
            InitializeComponent();
        }
        /// <summary>
        /// This property can only be written. It lets a form built with the parameterless
        /// constructor receive its proxy later; the port name has no setter, so such a form sends
        /// with an empty port name.
        /// </summary>
        public ILCTServerBaseProxy ServerProxy { set { _serverProxy = value; } }

        /// <summary>
        /// Takes both the proxy and the port name that every request from this form is addressed
        /// to.
        /// </summary>
        public Frm_ParameterSetting(ILCTServerBaseProxy proxy, string selectedPortName)
        {
            InitializeComponent();
            _serverProxy = proxy;
            _selectedPortName = selectedPortName;
        }
        // 操作服务器通信代理
        private ILCTServerBaseProxy _serverProxy = null;
        // 发送命令的端口名称
        private string _selectedPortName = string.Empty;

        private void crystalButton_Refresh_Click(object sender, EventArgs e)
        {
            // 信号
            int ctrlCode = 0x20000F0;
            // The reply should carry two bytes: byte 0 sets the A-signal text and byte 1 is shown
            // as a number for B.
            int datalen = 2;
            // Splits the 32-bit control code into the two 16-bit halves the request takes:
            // 0x20000F0 gives high 0x0200 and low 0x00F0.
            UInt16 ctrlCodeH = (UInt16)(ctrlCode >> 16);
            UInt16 ctrlCodeL = (UInt16)ctrlCode;
            PackageRequestReadData re = new PackageRequestReadData(_selectedPortName, TGProtocolParser.PC_ADDRESS, 0, 0, 0, 0, ctrlCodeH, ctrlCodeL, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadSignal", datalen, null, CompleteRequestDealing);

            // The form is locked only when the proxy accepts the request; a refused send leaves
            // the form usable and shows nothing.
            if (_serverProxy.SendRequestReadData(re))
            {
                DisplayTip("正在刷新信号状态....", Color.Black);
                EnableButton(false);
            }
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            // 信号
            int ctrlCode = 0x20000F0 + 4;
            // Uses the same control code as the write in crystalButton_Set_Click, 0x20000F4 (high
            // 0x0200, low 0x00F4), and reads back the 12-byte block that handler writes.
            int datalen = 12;
            UInt16 ctrlCodeH = (UInt16)(ctrlCode >> 16);
            UInt16 ctrlCodeL = (UInt16)ctrlCode;
            PackageRequestReadData re = new PackageRequestReadData(_selectedPortName, TGProtocolParser.PC_ADDRESS, 0, 0, 0, 0, ctrlCodeH, ctrlCodeL, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "ReadAdjustParameter", datalen, null, CompleteRequestDealing);

            if (_serverProxy.SendRequestReadData(re))
            {
                DisplayTip("正在读取调节参数....", Color.Black);
                EnableButton(false);
            }

        }

        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            // The byte layout is shared with the ReadAdjustParameter branch of RequestComplete:
            // indices 0 to 10 map to the same controls in the same order, and index 11 is left at
            // zero.
            byte[] para = new byte[12];
            // The casts to byte cannot truncate, because every control's Maximum is at most 255;
            // the two controls without an explicit Maximum use the NumericUpDown default of 100.
            para[0] = (byte)numericUpDown_ReadStatuPeriod.Value;
            para[1] = (byte)numericUpDown_DelayTime2.Value;
            para[2] = (byte)numericUpDown_DelayTime3.Value;
            para[3] = (byte)numericUpDown_GradientTime.Value;
            para[4] = (byte)numericUpDown_DelayTime5.Value;
            para[5] = (byte)numericUpDown_LowSpeedThreshold.Value;
            para[6] = (byte)numericUpDown_HighSpeedThreshold.Value;
            para[7] = (byte)numericUpDown_MaxBrightnessValue.Value;
            para[8] = (byte)numericUpDown_MinBrightnessValue.Value;
            para[9] = (byte)numericUpDown_DataSendDelayPer.Value;
            para[10] = (byte)numericUpDown_SpeedKeepTime.Value;

            // 设置
            int ctrlCode = 0x20000F0 + 4;
            int datalen = 12;
            UInt16 ctrlCodeH = (UInt16)(ctrlCode >> 16);
            UInt16 ctrlCodeL = (UInt16)ctrlCode;
            PackageRequestWriteData re = new PackageRequestWriteData(_selectedPortName, TGProtocolParser.PC_ADDRESS, 0, 0, 0, 0, ctrlCodeH, ctrlCodeL, 0, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT,
                "SetAdjustParameter", false, para, para.Length, null, CompleteRequestDealing);
            
            // A true result only means the request was queued. The reply tagged SetAdjustParameter
            // continues the chain in RequestComplete, and the form stays locked until the save
            // finishes or fails.
            if (_serverProxy.SendRequestWriteData(re))
            {
                DisplayTip("正在写调节参数....", Color.Black);
                EnableButton(false);
            }
        }
        /// <summary>
        /// 保存参数设置
        /// </summary>
        private void SaveSendCardsParam()
        {
            // Runs only after a successful SetAdjustParameter reply. The special packet is started
            // before the two save writes, and it is ended in the SetParameterStore2SpiFlash branch
            // of RequestComplete, which rebuilds a request with the same ID and timeout.
            SpecialPackageRequest specialPackageRequest = null;
            int commandTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            if (_serverProxy is LCTServerMessageProxy)
            {
                specialPackageRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                commandTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
            }
            else
            {
                specialPackageRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10));  //加10是防止封包函数返回未收到ACK ，程序提前超时了
                // commandTimeOut is applied only to the SetParameterStore2SpiFlash request; the
                // first save write always uses the unextended SENDER_SAVEPARAMS_TIMEOUT.
                commandTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000; //加10000是防止封包函数返回未收到ACK ，程序提前超时了NET端口不需要
            }

            int requestId = -1;
            // A refusal is reported as the service being busy, and the form is re-enabled so the
            // user can retry the whole Set operation.
            if (!_serverProxy.SendStartRequestSpecialPacke(specialPackageRequest, out requestId))
            {
                MessageBox.Show("服务正在处理其他请求，请稍后再试...");
                EnableButton(true);

                return;
            }

            if (_serverProxy != null)
            {
                //保存控制卡参数
                PackageRequestWriteData re = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetSaveSendCardsParameters(
                    _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    "SetSaveSendCardsParameters", false, 0, null, CompleteRequestDealing
                    );
                // Both save writes carry SAVE_PARAMS_ID in Reserved2, which ties them to the
                // special packet opened above.
                re.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                // A successful SetSaveSendCardsParameters reply matches no success branch in
                // RequestComplete, so the sequence moves on only when the second request's reply
                // arrives. A failed reply still reaches the failure branch.
                if (!_serverProxy.SendRequestWriteData(re))
                {
                    EnableButton(true);
                    return;
                }
                //保存接受卡参数
                re = Nova.Equipment.Protocol.TGProtocol.TGProtocolParser.SetParameterStore2SpiFlash(
                    _selectedPortName, SystemAddress.SENDER_BROADCAST_ADDRESS,
                         SystemAddress.PORT_BROADCAST_ADDRESS, SystemAddress.SCANBOARD_BROADCAST_ADDRESS, commandTimeOut,
                         "SetParameterStore2SpiFlash", false, 0, null, CompleteRequestDealing
                    );
                re.Reserved2 = SpecialPackID.SAVE_PARAMS_ID;
                if (!_serverProxy.SendRequestWriteData(re))
                {
                    EnableButton(true);
                    return;
                }
                DisplayTip("正在保存调节参数....", Color.Black);
            }
        }
        private int count = 0;
        /// <summary>
        /// Locks or unlocks the whole form rather than single buttons, so no second request can be
        /// sent while one is outstanding. The progress bar and its timer run exactly while the form
        /// is locked, and count restarts from 0 on each call.
        /// </summary>
        private void EnableButton(bool enable)
        {
            this.Enabled = enable;
            toolStripProgressBar.Visible = !enable;
            this.timer.Enabled = !enable;
            count = 0;
        }
        private void DisplayTip(string info, Color clr)
        {
            TipInfo.Text = info;
            TipInfo.ForeColor = clr;
        }
        #region 网络处理
        /// <summary>
        /// 读取数据后处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // Replies may arrive on a non-UI thread, so this re-enters the same method through
            // Invoke and updates controls on the UI thread. Any exception from Invoke, for example
            // once the form's handle is gone, is discarded.
            if (this.InvokeRequired)
            {
                try
                {
                    CompletePackageRequestEventHandler te = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                    this.Invoke(te, new object[] { sender, e });
                }
                catch
                {
                }

            }
            else
            {
                //下发请求的结果处理
                if (e.Request != null)
                {
                    // A completion without a request is ignored and leaves the form as it was.
                    RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, e.Request.Tag, e.Request);
                }
            }
        }

        private void RequestComplete(PackageResults packageRes, Nova.IO.Port.CommResults comRes, AckResults ackType, string strTag, PackageBase request)
        {
            // All three results must be OK to take the success path. Any other combination
            // re-enables the form and reports a failure chosen by Tag.
            if (ackType == AckResults.OK && comRes == Nova.IO.Port.CommResults.OK && packageRes == PackageResults.OK)
            {
                if (strTag == "ReadSignal")
                {
                    PackageRequestReadData readReq = (PackageRequestReadData)request;
                    // Fewer than two bytes is treated as a parse failure; the form is re-enabled
                    // in both cases.
                    if (readReq.Data.Length < 2)
                    {
                        MessageBox.Show("解析信号失败");
                    }
                    else
                    {
                        if (readReq.Data[0] == 1)
                        {
                            label_SignalA.Text = "运转";
                        }
                        else
                        {
                            label_SignalA.Text = "不运转";
                        }
                        label_SignalB.Text = readReq.Data[1].ToString();
                        DisplayTip("信号读取成功", Color.Green);
                    }
                    EnableButton(true);
                }
                else if (strTag == "ReadAdjustParameter")
                {
                    // The form is re-enabled before validation, so the early return below for an
                    // empty block still leaves it usable.
                    EnableButton(true);
                    PackageRequestReadData readReq = (PackageRequestReadData)request;
                    if (readReq.Data.Length < 12)
                    {
                        DisplayTip("解析信号失败", Color.Red);
                        MessageBox.Show("解析信号失败");

                    }
                    else
                    {
                        byte[] data = readReq.Data;
                        bool hasValue = false;
                        // A block whose 12 bytes are all 0x00 or 0xFF is treated as holding no
                        // stored parameters. In that case the controls keep their current values
                        // and no tip is shown.
                        for (int i = 0; i < 12; ++i)
                        {
                            if (data[i] != 0xFF && data[i] != 0x00)
                            {
                                hasValue = true;
                                break;
                            }
                        } 
                        if (!hasValue)
                        {
                            return;
                        }

                        // Each byte is assigned straight to its control, so it must lie within
                        // that control's Minimum and Maximum, for example 10 to 255 for the
                        // high-speed threshold; NumericUpDown throws ArgumentOutOfRangeException
                        // otherwise.
                        numericUpDown_ReadStatuPeriod.Value = (Decimal)data[0];
                        numericUpDown_DelayTime2.Value = (Decimal)data[1];
                        numericUpDown_DelayTime3.Value = (Decimal)data[2];
                        numericUpDown_GradientTime.Value = (Decimal)data[3];
                        numericUpDown_DelayTime5.Value = (Decimal)data[4];
                        numericUpDown_LowSpeedThreshold.Value = (Decimal)data[5];
                        numericUpDown_HighSpeedThreshold.Value = (Decimal)data[6];
                        numericUpDown_MaxBrightnessValue.Value = (Decimal)data[7];
                        numericUpDown_MinBrightnessValue.Value = (Decimal)data[8];
                        numericUpDown_DataSendDelayPer.Value = (Decimal)data[9];
                        numericUpDown_SpeedKeepTime.Value = (Decimal)data[10];                      

                        DisplayTip("调节参数读取成功", Color.Green);
                    }
                }
                else if (strTag == "SetAdjustParameter")
                {
                    // The form stays locked here; the save sequence reports its own outcome.
                    SaveSendCardsParam();
                }
                else if (strTag == "SetParameterStore2SpiFlash")
                {
                    // Reached only after both save writes were sent. CustomTransform.Delay is
                    // called with SAVE_PARAMS_TIMEOUT multiplied by 1000 before the special packet
                    // is ended.
                    SyveTra.GigabitSystem.Common.CustomTransform.Delay(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT * 1000, 60);

                    SpecialPackageRequest specialPackageRequest = null;
                    int commandTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
                    // Rebuilds the request with the same proxy-dependent timeout that
                    // SaveSendCardsParam used to start the special packet.
                    if (_serverProxy is LCTServerMessageProxy)
                    {
                        specialPackageRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT);
                        commandTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT;
                    }
                    else
                    {
                        specialPackageRequest = new SpecialPackageRequest(SpecialPackID.SAVE_PARAMS_ID, (ushort)(SpecialPackTimeOut.SAVE_PARAMS_TIMEOUT + 10));  //加10是防止封包函数返回未收到ACK ，程序提前超时了
                        commandTimeOut = CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT + 10000; //加10000是防止封包函数返回未收到ACK ，程序提前超时了NET端口不需要
                    }
                    int requestId = -1;
                    _serverProxy.SendEndRequestSpecialPacke(specialPackageRequest, out requestId);

                    DisplayTip("设置参数成功", Color.Green);
                    MessageBox.Show("设置参数成功");

                    EnableButton(true);
                }


            }
            else
            {
                // Every failure unlocks the form, whichever step of the chain failed.
                EnableButton(true);
                if (strTag == "ReadSignal")
                {
                    DisplayTip("信号读取失败", Color.Red);
                    MessageBox.Show("信号读取失败");
                }
                else if (strTag == "ReadAdjustParameter")
                {
                    DisplayTip("调节参数读取失败", Color.Red);
                    MessageBox.Show("调节参数读取失败");

                }
                else if (strTag == "SetAdjustParameter")
                {
                    DisplayTip("调节参数设置失败", Color.Red);
                    MessageBox.Show("调节参数设置失败");

                }
                else if (strTag == "SetSaveSendCardsParameters")
                {
                    DisplayTip("保存参数设置失败", Color.Red);
                    MessageBox.Show("保存参数设置失败");
                }
                else if (strTag == "SetParameterStore2SpiFlash")
                {
                    DisplayTip("保存参数设置失败", Color.Red);
                    MessageBox.Show("保存参数设置失败");
                }

            }
        }
        #endregion

        /// <summary>
        /// Runs only while the form is locked. With the default 100 ms interval the bar climbs 10,
        /// 20, up to 100; the next step makes 110, which exceeds 100 and resets to 0, so one cycle
        /// is eleven ticks.
        /// </summary>
        private void timer_Tick(object sender, EventArgs e)
        {
            count += 10;
            if (count > 100)
                count = 0;
            toolStripProgressBar.Value = count;
        }
    }
}
