/*
 * Shows one screen's brightness and Gamma, and reads or writes them on its receiving cards through
 * HWRequest. The constructor picks the screen from the list by index and takes its card regions,
 * which both buttons depend on. A read queries only the first region and loads the two spinners. A
 * set packs the spinners into two bytes and writes them to every region. UpdateLaguage stores the
 * string table that the click handlers later use for their message boxes.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace Nova.GigabitController
{
    /// <summary>
    /// 一块显示屏的全局参数(亮度、Gamma)：从其第一张接收卡读出，写入其全部接收卡
    /// </summary>
    public partial class UC_GlobalSetting : UserControl
    {
        /// <summary>
        /// 接收卡的全局参数寄存器(2字节)：亮度(0-255)、Gamma值×10
        /// </summary>
        public const int SCANNER_GLOBAL_ADDR = 0x02000054;

        private readonly ILCTServerBaseProxy _serverProxy;
        private readonly string _selectedPortName;
        /// <summary>
        /// 该显示屏的接收卡
        /// </summary>
        private readonly List<ScanBoardRegion> _regionList = new List<ScanBoardRegion>();
        private readonly ILEDDisplayInfo _screen;
        /// <summary>
        /// Kept from the last UpdateLaguage call so the click handlers look up their messages in
        /// the same table; it is null until a table is passed.
        /// </summary>
        private Hashtable _hsLangTable = null;

        /// <param name="screenIndex">显示屏在列表中的序号</param>
        public UC_GlobalSetting(List<ILEDDisplayInfo> ledDisplayInfoList, ILCTServerBaseProxy serverProxy, string selectedPortName, int screenIndex)
        {
            InitializeComponent();
            _serverProxy = serverProxy;
            _selectedPortName = selectedPortName;
            // The list indexer throws ArgumentOutOfRangeException when screenIndex is outside the
            // list.
            _screen = ledDisplayInfoList[screenIndex];
            // Only a ComplexLEDDisplayInfo supplies card regions. For any other screen the list
            // stays empty, and both buttons stop at the no-card message.
            if (_screen is ComplexLEDDisplayInfo)
            {
                _regionList = ((ComplexLEDDisplayInfo)_screen).ScanBoardRegionList;
            }
            // Runs once with no tables so the labels and buttons have text before the owner calls
            // it again with real tables.
            UpdateLaguage(null, null);
        }

        /// <summary>
        /// 更新文字
        /// </summary>
        /// <param name="langTable">主窗口字符串表(FormMain_String)</param>
        /// <param name="protocolTable">协议字符串表(本控件不使用)</param>
        public void UpdateLaguage(Hashtable langTable, Hashtable protocolTable)
        {
            _hsLangTable = langTable;
            // The fallback format takes position from X,Y, size from Width×Height and the card
            // count from ScannerCount, for example 位置(0,0) 尺寸128×64 接收卡4张.
            label_Screen.Text = string.Format(CustomTransform.GetLanguageString("GlobalScreenInfo", _hsLangTable,
                                                                                "位置({0},{1}) 尺寸{2}×{3} 接收卡{4}张"),
                                              _screen.X, _screen.Y, _screen.Width, _screen.Height, _screen.ScannerCount);
            label_Brightness.Text = CustomTransform.GetLanguageString("GlobalBrightness", _hsLangTable, "亮度：");
            label_Gamma.Text = CustomTransform.GetLanguageString("GlobalGamma", _hsLangTable, "Gamma：");
            crystalButton_Read.Text = CustomTransform.GetLanguageString("GlobalRead", _hsLangTable, "读取");
            crystalButton_Set.Text = CustomTransform.GetLanguageString("GlobalSet", _hsLangTable, "设置");
        }

        private void crystalButton_Read_Click(object sender, EventArgs e)
        {
            if (_regionList.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(FindForm(), CustomTransform.GetLanguageString("NoScanBoard", _hsLangTable, "该显示屏没有接收卡！"), false);
                return;
            }
            // Only the first card is read, and its two bytes stand for the whole screen, since the
            // set handler writes the same two bytes to every card.
            ScanBoardRegion first = _regionList[0];
            byte[] data = HWRequest.Read(_serverProxy, _selectedPortName, DeviceType.Scanner, first.SenderIndex, first.PortIndex,
                                         first.ScannerIndex, SCANNER_GLOBAL_ADDR, 2, "ReadGlobalSetting");
            // A null result means the read failed, and the spinners keep their previous values.
            if (data == null)
            {
                CustomMessageBox.ShowCustomMessageBox(FindForm(), CustomTransform.GetLanguageString("ReadGlobalFault", _hsLangTable, "读取全局参数失败！"), false);
                return;
            }
            numericUpDown_Brightness.Value = data[0];
            // The second byte holds Gamma×10, so 22 shows as 2.2. Out-of-range bytes are clamped
            // to the spinner limits: 50 (5.0) shows as 4 and 0 shows as 1. Without the clamp,
            // NumericUpDown would throw for an out-of-range Value.
            numericUpDown_Gamma.Value = Math.Min(Math.Max(data[1] / 10m, numericUpDown_Gamma.Minimum), numericUpDown_Gamma.Maximum);
        }

        /// <summary>
        /// 写入该显示屏的全部接收卡
        /// </summary>
        private void crystalButton_Set_Click(object sender, EventArgs e)
        {
            if (_regionList.Count == 0)
            {
                CustomMessageBox.ShowCustomMessageBox(FindForm(), CustomTransform.GetLanguageString("NoScanBoard", _hsLangTable, "该显示屏没有接收卡！"), false);
                return;
            }
            // Gamma is scaled back up by ten, so 2.2 becomes 22. The spinner limits keep both
            // values within a byte: brightness is at most 255, and Gamma at most 40.
            byte[] data = { (byte)numericUpDown_Brightness.Value, (byte)(numericUpDown_Gamma.Value * 10) };
            bool isOK = true;
            // The writes run synchronously on the UI thread, so the control is disabled meanwhile
            // to keep the buttons from being clicked again.
            Enabled = false;
            foreach (ScanBoardRegion region in _regionList)
            {
                // The non-short-circuit &= keeps writing to the remaining cards after one fails,
                // and isOK ends true only if every write succeeded.
                isOK &= HWRequest.Write(_serverProxy, _selectedPortName, DeviceType.Scanner, region.SenderIndex, region.PortIndex,
                                        region.ScannerIndex, SCANNER_GLOBAL_ADDR, data, "SetGlobalSetting");
            }
            Enabled = true;
            // isOK also supplies the message box's last argument, so success and failure are shown
            // differently.
            CustomMessageBox.ShowCustomMessageBox(FindForm(), isOK ? CustomTransform.GetLanguageString("SetGlobalSuccess", _hsLangTable, "设置全局参数成功！")
                                                                   : CustomTransform.GetLanguageString("SetGlobalFault", _hsLangTable, "设置全局参数失败！"), isOK);
        }
    }
}
