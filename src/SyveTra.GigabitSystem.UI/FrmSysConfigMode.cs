/*
 * Lets the user either push a saved XML system configuration to one control-system port or close
 * with DialogResult.Yes to configure screens by hand, handing results back through public
 * properties. Load fills the port list from the proxy's equipment table. The send handler reads
 * the file, writes the screens and then the redundancy to the hardware, and only when both succeed
 * copies the new data into the properties and closes with OK. The caller must set ServerProxy
 * before the form loads and reads the properties after the dialog closes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 屏体配置方式：把保存的系统配置文件发送到一个通信口(DialogResult.OK)，或进入屏体配置窗口(DialogResult.Yes)
    /// </summary>
    public partial class FrmSysConfigMode : LCTFunctionForm
    {
        /// <summary>
        /// 发送系统配置的结果
        /// </summary>
        public enum SendSysConfigRes
        {
            Fault = 0,
            Success
        }

        /// <summary>
        /// 系统配置文件(XML)：一个通信口的箱体参数、显示屏及冗余关系
        /// </summary>
        public class SysConfigInfo
        {
            public ScanBoardProperty ScanBoardProp { get; set; } = new ScanBoardProperty();
            /// <summary>
            /// With XmlElement each screen is written as a repeated Screen element directly under
            /// the root, not inside a wrapping list element; Redundancy below follows the same
            /// rule.
            /// </summary>
            [XmlElement("Screen")]
            public List<ComplexLEDDisplayInfo> Screens { get; set; } = new List<ComplexLEDDisplayInfo>();
            [XmlElement("Redundancy")]
            public List<SenderRedundancyInfo> Redundancy { get; set; } = new List<SenderRedundancyInfo>();

            public bool Save(string fileName)
            {
                return XmlDataSerializer.Save(fileName, this);
            }

            /// <returns>文件不存在或损坏时返回false</returns>
            public static bool Load(string fileName, out SysConfigInfo info)
            {
                return XmlDataSerializer.Load(fileName, out info);
            }
        }


        public FrmSysConfigMode()
        {
            InitializeComponent();
        }

        #region 属性
        public ILCTServerBaseProxy ServerProxy { get; set; }
        /// <summary>
        /// 是否检测到接收卡(原样交回主窗口)
        /// </summary>
        public bool IsExistScanBoard { get; set; }
        /// <summary>
        /// 所选通信口的发送卡属性
        /// </summary>
        public SenderProperty SenderProp { get; set; }
        /// <summary>
        /// 各通信口的发送卡属性
        /// </summary>
        public Dictionary<string, SenderProperty> SenderPropDict { get; set; }
        public ScanBoardProperty ScanBoardProp { get; set; }
        /// <summary>
        /// 所选通信口的显示屏
        /// </summary>
        public List<ILEDDisplayInfo> LEDDisplayInfo { get; set; }
        public List<SenderRedundancyInfo> SenderReduInfoList { get; set; }
        public Dictionary<ChipType, ChipInfo> ChipBuildInAttributeDict { get; set; }
        /// <summary>
        /// 各通信口的显示屏
        /// </summary>
        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic { get; set; }
        public GraphicsDVIPortInfo GraphicsDVIInfo { get; set; }
        public ProductType CurProductType { get; set; }
        /// <summary>
        /// Stays at its default, Fault (0), until a send runs, and becomes Success only after both
        /// the screen and redundancy writes succeed.
        /// </summary>
        public SendSysConfigRes SendSysCfgRes { get; private set; }
        /// <summary>
        /// 发送后AllCommPortLedDisplayDic已改变
        /// </summary>
        public bool IsAllCommInfoChanged { get; private set; }

        /// <summary>
        /// 所选通信口
        /// </summary>
        public string SelectedPortName
        {
            // Returns an empty string when nothing is selected, which the send handler tests for
            // instead of null.
            get { return (string)comboBox_Port.SelectedItem ?? ""; }
        }
        #endregion

        /// <summary>
        /// 列出控制系统通信口
        /// </summary>
        private void FrmSysConfigMode_Load(object sender, EventArgs e)
        {
            // Enumerates EquipmentTable while holding ServerProxy.EquimentObject; if ServerProxy
            // is not set this throws NullReferenceException.
            lock (ServerProxy.EquimentObject)
            {
                foreach (KeyValuePair<string, EquipmentInfo> equipment in ServerProxy.EquipmentTable)
                {
                    if (CustomTransform.IsSystemController(equipment.Value.ModuleID))
                    {
                        comboBox_Port.Items.Add(equipment.Key);
                    }
                }
            }
            // Selecting the first port makes SelectedPortName non-empty; with no controllers the
            // box stays empty and a send reports NoPort.
            if (comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }
        }

        private void crystalButton_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "*.xml|*.xml" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_File.Text = dialog.FileName;
                }
            }
        }

        /// <summary>
        /// 把系统配置文件中的显示屏及冗余关系发送到所选通信口
        /// </summary>
        private void crystalButton_SendFile_Click(object sender, EventArgs e)
        {
            string port = SelectedPortName;
            SysConfigInfo info;
            if (port == "")
            {
                ShowMessage(GetText("NoPort", "没有可配置的通信口！"), false);
                return;
            }
            if (!SysConfigInfo.Load(textBox_File.Text, out info))
            {
                ShowMessage(GetText("FileError", "系统配置文件不存在或已损坏！"), false);
                return;
            }

            // The form is disabled while the two hardware requests below are awaited in turn, and
            // it is re-enabled before any message is shown.
            Enabled = false;
            List<ILEDDisplayInfo> screens = info.Screens.Cast<ILEDDisplayInfo>().ToList();
            CommonInfoCompeleteArgs screenRes = HWRequest.Wait(done => new ScreenInfoAccessor(ServerProxy, NSCardType.NS_UNKNOWN, port).SaveDviScreenInfoToHW(screens, done));
            // Redundancy is sent only when the screen write returned Success; otherwise reduRes
            // stays null, so the single test below covers a failed or missing result from either
            // step.
            CommonInfoCompeleteArgs reduRes = screenRes != null && screenRes.Result == CommonInfoCompeleteResult.Success
                ? HWRequest.Wait(done => new RedundancyInfoAccessor(ServerProxy, NSCardType.NS_UNKNOWN, port).SaveReduInfoToHW(info.Redundancy, done)) : null;
            Enabled = true;
            if (reduRes == null || reduRes.Result != CommonInfoCompeleteResult.Success)
            {
                SendSysCfgRes = SendSysConfigRes.Fault;
                ShowMessage(GetText("SendFault", "发送系统配置失败！"), false);
                return;
            }

            SendSysCfgRes = SendSysConfigRes.Success;
            // The properties change only on this path, so after a failed send the caller still
            // sees the values it passed in.
            LEDDisplayInfo = screens;
            SenderReduInfoList = info.Redundancy;
            ScanBoardProp = info.ScanBoardProp;
            // Builds a new dictionary holding the old entries, so the instance the caller passed
            // in keeps its old entry for this port while the property gets the new one; a null
            // input starts an empty map.
            AllCommPortLedDisplayDic = AllCommPortLedDisplayDic == null ? new Dictionary<string, List<ILEDDisplayInfo>>()
                                                                          : new Dictionary<string, List<ILEDDisplayInfo>>(AllCommPortLedDisplayDic);
            AllCommPortLedDisplayDic[port] = screens;
            IsAllCommInfoChanged = true;
            ShowMessage(GetText("SendSuccess", "发送系统配置成功！"), true);
            DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 进入所选通信口的屏体配置
        /// </summary>
        private void crystalButton_Config_Click(object sender, EventArgs e)
        {
            string port = SelectedPortName;
            List<ILEDDisplayInfo> screens;
            SenderProperty senderProp;
            // A port missing from either dictionary, including the empty name when nothing is
            // selected, leaves LEDDisplayInfo and SenderProp at whatever the caller set.
            if (AllCommPortLedDisplayDic != null && AllCommPortLedDisplayDic.TryGetValue(port, out screens))
            {
                LEDDisplayInfo = screens;
            }
            if (SenderPropDict != null && SenderPropDict.TryGetValue(port, out senderProp))
            {
                SenderProp = senderProp;
            }
            // Yes, not OK, tells the caller to open screen configuration; nothing is sent to the
            // hardware here.
            DialogResult = DialogResult.Yes;
        }
    }
}
