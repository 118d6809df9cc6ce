/*
 * Reads and writes the four brightness bytes (total, red, green, blue) kept in the sender cards of
 * one physical display chosen in a combo box. The combo box is filled from the display list in the
 * same order, so its selected index picks the matching PhysicalDisplayInfo, whose sub-displays
 * give the communication ports. Reading asks only sender 0 on the first port. Setting writes every
 * sender that HWRequest.SendersOfPort yields for each port, and copies the values into the shared
 * scan board property only when all writes succeed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 亮度调节：读取和设置一块物理显示屏的亮度(总亮度，高级用户另有红、绿、蓝亮度)。
    /// 亮度保存在显示屏各通信口的发送卡(0号及冗余关系中的发送卡)中
    /// </summary>
    public partial class FrmMain_DisplayAdjustment : LCTFunctionForm
    {
        /// <summary>
        /// 发送卡的亮度寄存器(4字节)：总亮度、红、绿、蓝，各0-255
        /// </summary>
        public const int SENDER_BRIGHTNESS_ADDR = 0x02000060;

        private readonly ILCTServerBaseProxy _proxy;
        private readonly ScanBoardProperty _scanBoardProp;
        /// <summary>
        /// Never null after construction, and its order matches the combo box items, which is what
        /// lets SelectedIndex index into it.
        /// </summary>
        private readonly List<PhysicalDisplayInfo> _phyDisplayList;
        private readonly Dictionary<string, List<SenderRedundancyInfo>> _redundancyDict;

        /// <param name="scanBoardProp">接收卡参数：其亮度随设置更新</param>
        /// <param name="senderProp">发送卡属性(本窗口不使用)</param>
        /// <param name="cardType">硬件机种(本窗口不使用)</param>
        /// <param name="chipDict">芯片固有属性(本窗口不使用)</param>
        /// <param name="comSenderDict">各通信口的发送卡属性(本窗口不使用)</param>
        public FrmMain_DisplayAdjustment(ILCTServerBaseProxy proxy, ScanBoardProperty scanBoardProp, SenderProperty senderProp, NSCardType cardType,
                                         List<PhysicalDisplayInfo> phyDisplayList, Dictionary<ChipType, ChipInfo> chipDict,
                                         Dictionary<string, List<SenderRedundancyInfo>> redundancyDict, Dictionary<string, SenderProperty> comSenderDict)
        {
            InitializeComponent();
            _proxy = proxy;
            _scanBoardProp = scanBoardProp;
            _phyDisplayList = phyDisplayList ?? new List<PhysicalDisplayInfo>();
            _redundancyDict = redundancyDict;
            comboBox_Display.Items.AddRange(_phyDisplayList.Select(d => d.Name).ToArray());
            if (comboBox_Display.Items.Count > 0)
            {
                comboBox_Display.SelectedIndex = 0;
            }
            ShowBrightness(new[] { scanBoardProp.Brightness, scanBoardProp.RedBright, scanBoardProp.GreenBright, scanBoardProp.BlueBright });
            // Starts at the normal level so the red, green and blue panel stays hidden until a
            // higher level is assigned.
            CurUserLogonType = UserLoginType.Normal;
        }

        /// <summary>
        /// 当前用户级别：高级用户才能分别调节红、绿、蓝亮度
        /// </summary>
        public UserLoginType CurUserLogonType
        {
            // Any level other than Normal shows the colour panel; there is no getter, so the level
            // itself is not kept.
            set { panel_Color.Visible = value != UserLoginType.Normal; }
        }

        /// <summary>
        /// 所选物理显示屏的通信口，没有显示屏时为null
        /// </summary>
        private List<string> SelectedPorts()
        {
            if (comboBox_Display.SelectedIndex < 0)
            {
                ShowMessage(GetText("NoDisplay", "没有显示屏，请先配置显示屏！"), false);
                return null;
            }
            // Several sub-displays may share a port, so ports are de-duplicated: sub-displays on
            // COM3, COM3 and COM5 give [COM3, COM5].
            return _phyDisplayList[comboBox_Display.SelectedIndex].SubDisplayList.Select(s => s.CommPort).Distinct().ToList();
        }

        /// <summary>
        /// Expects at least four bytes in total, red, green, blue order, the same layout as the
        /// 4-byte register.
        /// </summary>
        private void ShowBrightness(byte[] values)
        {
            numericUpDown_Brightness.Value = values[0];
            numericUpDown_Red.Value = values[1];
            numericUpDown_Green.Value = values[2];
            numericUpDown_Blue.Value = values[3];
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            List<string> ports = SelectedPorts();
            if (ports == null)
            {
                return;
            }
            // Only sender 0 on the first port is read, so the spinners show that one card even
            // when the display spans several ports.
            byte[] values = HWRequest.Read(_proxy, ports[0], DeviceType.Sender, 0, 0, 0, SENDER_BRIGHTNESS_ADDR, 4, "ReadBrightness");
            if (values == null)
            {
                ShowMessage(GetText("ReadFault", "读取亮度失败！"), false);
                return;
            }
            ShowBrightness(values);
        }

        /// <summary>
        /// 把亮度写入显示屏各通信口的发送卡
        /// </summary>
        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            List<string> ports = SelectedPorts();
            if (ports == null)
            {
                return;
            }
            byte[] values = { (byte)numericUpDown_Brightness.Value, (byte)numericUpDown_Red.Value, (byte)numericUpDown_Green.Value, (byte)numericUpDown_Blue.Value };
            bool isOK = true;
            // The form stays disabled for the whole write loop, so the values and the selected
            // display cannot change between writes.
            Enabled = false;
            foreach (string port in ports)
            {
                foreach (byte senderIndex in HWRequest.SendersOfPort(port, _redundancyDict))
                {
                    // &= evaluates the write every time, so a failed sender does not stop the
                    // remaining ones from being written; one failure still makes the result false.
                    isOK &= HWRequest.Write(_proxy, port, DeviceType.Sender, senderIndex, 0, 0, SENDER_BRIGHTNESS_ADDR, values, "SetBrightness");
                }
            }
            Enabled = true;
            // The shared scan board property is updated only after every sender accepted the
            // values, so a partial write leaves it unchanged.
            if (isOK)
            {
                _scanBoardProp.Brightness = values[0];
                _scanBoardProp.RedBright = values[1];
                _scanBoardProp.GreenBright = values[2];
                _scanBoardProp.BlueBright = values[3];
            }
            ShowMessage(isOK ? GetText("SetSuccess", "设置亮度成功！") : GetText("SetFault", "设置亮度失败！"), isOK);
        }
    }
}
