/*
 * Reads and sets the display mode of one chosen physical display through the sending cards of its
 * communication ports. The combo box index picks the display, and SelectedPorts collects that
 * display's distinct ports. Reading asks only sender 0 on the first port. Each mode button writes
 * the mode byte to every sender that HWRequest.SendersOfPort returns for each port, given the
 * redundancy table, and shows the new mode only if all writes succeed.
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
    /// 屏体控制：一块物理显示屏的显示模式(正常显示、黑屏、画面冻结)，
    /// 写入显示屏各通信口的发送卡(0号及冗余关系中的发送卡)
    /// </summary>
    public partial class Frm_ScreenCtrl : LCTFunctionForm
    {
        /// <summary>
        /// 发送卡的显示模式寄存器(1字节)，取值为DisplayMode
        /// </summary>
        public const int SENDER_DISPLAY_MODE_ADDR = 0x02000064;

        /// <summary>
        /// 显示模式
        /// </summary>
        public enum DisplayMode : byte
        {
            /// <summary>
            /// These values are the byte written to and read from the register, and they also index
            /// the names in ShowMode.
            /// </summary>
            Normal = 0,
            Black = 1,
            Frozen = 2
        }

        private readonly ILCTServerBaseProxy _proxy;
        private readonly List<PhysicalDisplayInfo> _phyDisplayList;
        private readonly Dictionary<string, List<SenderRedundancyInfo>> _redundancyDict;

        /// <param name="cardType">硬件机种(本窗口不使用)</param>
        public Frm_ScreenCtrl(ILCTServerBaseProxy proxy, NSCardType cardType, List<PhysicalDisplayInfo> phyDisplayList,
                              Dictionary<string, List<SenderRedundancyInfo>> redundancyDict)
        {
            InitializeComponent();
            _proxy = proxy;
            // Null becomes empty, leaving the combo box empty so SelectedPorts reports no display.
            _phyDisplayList = phyDisplayList ?? new List<PhysicalDisplayInfo>();
            _redundancyDict = redundancyDict;
            comboBox_Display.Items.AddRange(_phyDisplayList.Select(d => d.Name).ToArray());
            if (comboBox_Display.Items.Count > 0)
            {
                comboBox_Display.SelectedIndex = 0;
            }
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
            // The combo index matches the list index because items were added in list order; two
            // sub-displays on one port yield one entry.
            return _phyDisplayList[comboBox_Display.SelectedIndex].SubDisplayList.Select(s => s.CommPort).Distinct().ToList();
        }

        private void ShowMode(DisplayMode mode)
        {
            string[] names = { GetText("Normal", "正常显示"), GetText("Black", "黑屏"), GetText("Frozen", "画面冻结") };
            // A byte above 2 read from hardware shows as unknown instead of indexing past the
            // array.
            label_Mode.Text = GetText("CurMode", "当前模式：") + ((int)mode < names.Length ? names[(int)mode] : GetText("Unknown", "未知"));
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            List<string> ports = SelectedPorts();
            if (ports == null)
            {
                return;
            }
            // Only sender 0 of the first port is read; other ports and redundant senders are not
            // checked.
            byte[] mode = HWRequest.Read(_proxy, ports[0], DeviceType.Sender, 0, 0, 0, SENDER_DISPLAY_MODE_ADDR, 1, "ReadDisplayMode");
            if (mode == null)
            {
                ShowMessage(GetText("ReadFault", "读取显示模式失败！"), false);
                return;
            }
            ShowMode((DisplayMode)mode[0]);
        }

        private void crystalButton_Normal_Click(object sender, EventArgs e)
        {
            SetMode(DisplayMode.Normal);
        }

        private void crystalButton_Black_Click(object sender, EventArgs e)
        {
            SetMode(DisplayMode.Black);
        }

        private void crystalButton_Frozen_Click(object sender, EventArgs e)
        {
            SetMode(DisplayMode.Frozen);
        }

        private void SetMode(DisplayMode mode)
        {
            List<string> ports = SelectedPorts();
            if (ports == null)
            {
                return;
            }
            bool isOK = true;
            // Disables the form while the writes run on the UI thread.
            Enabled = false;
            foreach (string port in ports)
            {
                foreach (byte senderIndex in HWRequest.SendersOfPort(port, _redundancyDict))
                {
                    // The &= keeps writing after a failure so every sender is still tried; one
                    // failure reports failure and leaves the mode label unchanged.
                    isOK &= HWRequest.Write(_proxy, port, DeviceType.Sender, senderIndex, 0, 0, SENDER_DISPLAY_MODE_ADDR, new[] { (byte)mode }, "SetDisplayMode");
                }
            }
            Enabled = true;
            if (!isOK)
            {
                ShowMessage(GetText("SetFault", "设置显示模式失败！"), false);
                return;
            }
            ShowMode(mode);
        }
    }
}
