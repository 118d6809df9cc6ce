/*
 * Sets up a receiving-card chip configuration dialog. Three groups of one-bit spinners (red, green
 * and blue, each with a high and a low byte) are packed into bytes and shown as hex. On send,
 * those bytes go into an 11-byte buffer together with the driver chip type. The buffer is written
 * through the server proxy as a "SetConfigRegister" request, either to broadcast addresses or to a
 * chosen sender, port and scan-board address. The port list is filled from the proxy's equipment
 * table when AllCommPortLedDisplayDic is assigned, and the reply comes back through
 * CompleteRequestDealing, which ends in a success or failure box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.IO.Port;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;
using Nova.GigabitController;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Windows.Forms;

namespace Nova.GigabitController
{
    /// <summary>
    /// 接收卡调试界面
    /// </summary>
    public partial class FrmDebuger : Form 
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Stays null when the parameterless constructor is used; the send click then stops at the
        /// not-connected message.
        /// </summary>
        private ILCTServerBaseProxy _serverProxy = null;  
        /// <summary>
        /// Port the request is addressed to; set by the constructor, then overwritten whenever the
        /// combo box selection changes.
        /// </summary>
        private string _selectedPortName = string.Empty;  
        /// <summary>
        /// The send path reads the driver chip type for buffer byte 0 from here.
        /// </summary>
        private ScanBoardProperty _scanBDProp = null;
        /// <summary>
        /// 所有通信口下箱体、发送卡的设置信息
        /// </summary>
        private Dictionary<string, List<ILEDDisplayInfo>> _allCommPortLedDisplayDic = null;
        /// <summary>
        /// 所有通信口下箱体、发送卡的设置信息
        /// </summary>
        [Browsable(false)]
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            get { return _allCommPortLedDisplayDic; }
            set 
            {
                _allCommPortLedDisplayDic = value;
                // Without a proxy only the dictionary is stored and the combo box is left
                // untouched; the combo box entries come from the proxy's EquipmentTable, not from
                // the assigned dictionary.
                if (null != _serverProxy)
                {
                    comboBox_SerilPort.Items.Clear();
                    // The key copy and every table lookup run while holding the proxy's
                    // EquimentObject lock.
                    lock (_serverProxy.EquimentObject)
                    {
                        string[] keys = new string[_serverProxy.EquipmentTable.Keys.Count];
                        _serverProxy.EquipmentTable.Keys.CopyTo(keys, 0);
                        for (int i = 0; i < keys.Length; i++)
                        {
                            EquipmentInfo di = _serverProxy.EquipmentTable[keys[i]];
                            // Only equipment whose ModuleID passes IsSystemController becomes a
                            // selectable port.
                            if (CustomTransform.IsSystemController(di.ModuleID))
                            {
                                comboBox_SerilPort.Items.Add(keys[i]);
                            }
                        }
                    }
                    // Selecting index 0 raises SelectedIndexChanged, so the first listed key
                    // replaces the port name given to the constructor; with no matching equipment
                    // nothing is selected.
                    if (comboBox_SerilPort.Items.Count > 0)
                        comboBox_SerilPort.SelectedIndex = 0;
                }                
            }
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        public FrmDebuger()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Supplies the proxy, initial port name and scan-board property that the send button
        /// depends on.
        /// </summary>
        public FrmDebuger(ILCTServerBaseProxy serverProxy, string selectedPortName, ScanBoardProperty scanBoardProp)
        {
            InitializeComponent();
            _selectedPortName = selectedPortName;
            _serverProxy = serverProxy;
            _scanBDProp = scanBoardProp; 
        }

        /// <summary>
        /// 开始处理收到的命令。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void BeginRequestDealing(object sender, BeginPackageRequestEventArgs e)
        {
        }

        /// <summary>
        /// 完成处理收到的命令。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CompleteRequestDealing(object sender, CompletePackageRequestEventArgs e)
        {
            // The completion callback can arrive off the UI thread, so the handler re-invokes
            // itself on the form's thread; any exception from Invoke is swallowed and that result
            // is not shown.
            if (this.InvokeRequired)
            {
                try
                {
                    CompletePackageRequestEventHandler d = new CompletePackageRequestEventHandler(CompleteRequestDealing);
                    this.Invoke(d, new object[] { sender, e });
                }
                catch
                {
                }
            }
            else
            {
                // Unpacks the finished request and casts its AckCode to AckResults before judging
                // it.
                RequestComplete(e.Request.PackResult, e.Request.CommResult, (AckResults)e.Request.AckCode, e.Request.Tag, e.Request);
            }
        }

        /// <summary>
        /// 读取完成。
        /// </summary>
        private void RequestComplete(PackageResults packageRes, CommResults comRes, AckResults ackType, string strTag, PackageBase pack)
        {
            string message = string.Empty;
                // Success needs all three results to be OK; any other combination counts as
                // failure. Only requests tagged "SetConfigRegister" produce a message, and other
                // tags are ignored silently.
                if ((ackType == AckResults.OK) && (comRes == CommResults.OK) && (packageRes == PackageResults.OK))
                {
                    if (strTag == "SetConfigRegister")
                    {
                        message = "发送成功！";
                        CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                    }
                   
                }
                else
                {
                    if (strTag == "SetConfigRegister")
                    {
                        message = "发送失败！";
                        CustomMessageBox.ShowCustomMessageBox(this, message, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                    }
                }            
              }

        private void radioButton_sendScanBDSelect_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share this handler; the address fields are shown only while the
            // specific-target option is chosen.
            if (radioButton_sendScanBDAll.Checked)
            {
                groupBox_address.Visible = false;
            }
            else
            {
                groupBox_address.Visible = true;
            }
        }

        /// <summary>
        /// 发送接收卡芯片配置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void crystalButton_SendChipCfg_Click(object sender, EventArgs e)
        {
            string msg;
            // Nothing is built or sent unless the proxy exists and reports itself registered.
            if (null == _serverProxy || (!_serverProxy.IsRegisted))
            {
                msg = "服务没有连接!";
                CustomMessageBox.ShowCustomMessageBox(this, msg, "", MessageBoxButtons.OK, MessageBoxIconType.Error);
                return;
            }
            // Defaults to broadcast on all three address levels; these are kept unless a specific
            // target is chosen.
            byte senderAddr = SystemAddress.SENDER_BROADCAST_ADDRESS;
            byte portAddr = SystemAddress.PORT_BROADCAST_ADDRESS;
            ushort scanboardAddr = SystemAddress.SCANBOARD_BROADCAST_ADDRESS;

            // The spinner maxima (255, 255, 65535) keep these casts within byte and ushort range.
            if (radioButton_sendToSpecial.Checked)
            {
                senderAddr = (byte)numericUpDown_sender.Value;
                portAddr = (byte)numericUpDown_port.Value;//8位
                scanboardAddr = (ushort)numericUpDown_scanBD.Value;//16位接收卡号
            }
            //此数组为传入发送卡的数据：第0位：芯片类型；第1、2位：0xFF；第3位：低8位（红）；第4位：高8位（红）；第5位：低8位（绿）；第6位：高8位（绿）；第7位：低8位（蓝）；第8位：高8位（蓝）；第9、10位：同第3、4位
            byte[] buffer = new byte[11];
            // Byte 0 is the chip type, bytes 1 and 2 are 0xFF, and bytes 3–8 hold low/high pairs
            // for red, green and blue.
            buffer[0] = (byte)_scanBDProp.StandardLedModuleProp.DriverChipType;
            buffer[1] =buffer[2]= 0xFF;
            buffer[3] = GetRedLow();
            buffer[4] = GetRedHigh();            
            buffer[5] = GetGreenLow();
            buffer[6] = GetGreenHigh();
            buffer[7] = GetBlueLow();
            buffer[8] = GetBlueHigh();
            // Bytes 9 and 10 repeat the red low and high bytes, matching the layout note above.
            buffer[9] = buffer[3];
            buffer[10] = buffer[4] ;
          
            // The "SetConfigRegister" tag is the string RequestComplete checks, so changing it
            // here silences the result message.
            PackageRequestWriteData request = TGProtocolParser.SetConfigRegister(_selectedPortName,
              senderAddr, portAddr, scanboardAddr, CommandTimeOut.SENDER_SIMPLYCOMMAND_TIMEOUT, "SetConfigRegister",
               false, buffer, new BeginPackageRequestEventHandler(BeginRequestDealing), 
               new CompletePackageRequestEventHandler(CompleteRequestDealing)
              );
            _serverProxy.SendRequestWriteData(request);
        }

        /// <summary>
        /// Each spinner holds 0 or 1 (Maximum is 1) and is shifted to the bit its suffix names. For
        /// example, low7 = 1 and low0 = 1 with the rest 0 gives 0x80 | 0x01 = 0x81. The shifts work
        /// on int, and the outer cast keeps the low 8 bits.
        /// </summary>
        private byte  GetRedLow()
        {
            return (byte)((byte)numericUpDownR_low7.Value << 7 |
                  (byte)numericUpDownR_low6.Value << 6 |
                      (byte)numericUpDownR_low5.Value << 5 |
                      (byte)numericUpDownR_low4.Value << 4 |
                      (byte)numericUpDownR_low3.Value << 3 |
                      (byte)numericUpDownR_low2.Value << 2 |
                      (byte)numericUpDownR_low1.Value << 1 |
                      (byte)numericUpDownR_low0.Value);
        }

        /// <summary>
        /// Same packing as GetRedLow, over the red high-byte spinners.
        /// </summary>
        private byte GetRedHigh()
        {
            return (byte)((byte)numericUpDownR_high7.Value << 7 |
                       (byte)numericUpDownR_high6.Value << 6 |
                       (byte)numericUpDownR_high5.Value << 5 |
                       (byte)numericUpDownR_high4.Value << 4 |
                       (byte)numericUpDownR_high3.Value << 3 |
                       (byte)numericUpDownR_high2.Value << 2 |
                       (byte)numericUpDownR_high1.Value << 1 |
                       (byte)numericUpDownR_high0.Value);
        }
        /// <summary>
        /// Same packing, over the green low-byte spinners.
        /// </summary>
        private byte GetGreenLow()
        {
            return (byte)((byte)numericUpDownG_low7.Value << 7 |
                      (byte)numericUpDownG_low6.Value << 6 |
                          (byte)numericUpDownG_low5.Value << 5 |
                          (byte)numericUpDownG_low4.Value << 4 |
                          (byte)numericUpDownG_low3.Value << 3 |
                          (byte)numericUpDownG_low2.Value << 2 |
                          (byte)numericUpDownG_low1.Value << 1 |
                          (byte)numericUpDownG_low0.Value);
        }

        /// <summary>
        /// Same packing, over the green high-byte spinners.
        /// </summary>
        private byte GetGreenHigh()
        {
            return (byte)((byte)numericUpDownG_high7.Value << 7 |
                       (byte)numericUpDownG_high6.Value << 6 |
                       (byte)numericUpDownG_high5.Value << 5 |
                       (byte)numericUpDownG_high4.Value << 4 |
                       (byte)numericUpDownG_high3.Value << 3 |
                       (byte)numericUpDownG_high2.Value << 2 |
                       (byte)numericUpDownG_high1.Value << 1 |
                       (byte)numericUpDownG_high0.Value);
        }
        /// <summary>
        /// Same packing, over the blue low-byte spinners.
        /// </summary>
        private byte GetBlueLow()
        {
            return (byte)((byte)numericUpDownB_low7.Value << 7 |
                      (byte)numericUpDownB_low6.Value << 6 |
                          (byte)numericUpDownB_low5.Value << 5 |
                          (byte)numericUpDownB_low4.Value << 4 |
                          (byte)numericUpDownB_low3.Value << 3 |
                          (byte)numericUpDownB_low2.Value << 2 |
                          (byte)numericUpDownB_low1.Value << 1 |
                          (byte)numericUpDownB_low0.Value);
        }

        /// <summary>
        /// Same packing, over the blue high-byte spinners.
        /// </summary>
        private byte GetBlueHigh()
        {
            return (byte)((byte)numericUpDownB_high7.Value << 7 |
                       (byte)numericUpDownB_high6.Value << 6 |
                       (byte)numericUpDownB_high5.Value << 5 |
                       (byte)numericUpDownB_high4.Value << 4 |
                       (byte)numericUpDownB_high3.Value << 3 |
                       (byte)numericUpDownB_high2.Value << 2 |
                       (byte)numericUpDownB_high1.Value << 1 |
                       (byte)numericUpDownB_high0.Value);
        }
        /// <summary>
        /// Every bit spinner of all three colours is wired to this one handler, so any change
        /// recomputes all six hex labels. The "x2" format gives two lowercase digits, e.g. 10 shows
        /// as "= 0x0a".
        /// </summary>
        private void numericUpDownR_high_ValueChanged(object sender, EventArgs e)
        {
            label_redLowValue.Text = "= 0x" + GetRedLow().ToString("x2");
            label_redHighValue.Text = "= 0x" + GetRedHigh().ToString("x2");
            label_greenLowValue.Text = "= 0x" + GetGreenLow().ToString("x2");
            label_greenHighValue.Text = "= 0x" + GetGreenHigh().ToString("x2");
            label_blueLowValue.Text = "= 0x" + GetBlueLow().ToString("x2");
            label_blueHighValue.Text = "= 0x" + GetBlueHigh().ToString("x2");
        }

        private void FrmDebuger_Load(object sender, EventArgs e)
        {
           
        }

        private void comboBox_SerilPort_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box is a drop-down list, so its Text is the selected equipment key, which
            // becomes the port for the next request.
            _selectedPortName = comboBox_SerilPort.Text;
        }
    }
}
