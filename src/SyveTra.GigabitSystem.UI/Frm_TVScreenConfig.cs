/*
 * Edits the receiving-card regions of one display for a TV card without touching the caller's
 * screen until hardware accepts them. The constructor copies each region into a private list that
 * the grid edits. Send commits the grid, copies that list again into a new screen object, and
 * writes it to hardware through HWRequest.Wait and ScreenInfoAccessor. Only on success does the
 * caller's screen take that copy as its region list. The form stays disabled during the wait, and
 * a message box reports the outcome.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.CommonInfoAccessor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 电视卡的屏体配置：编辑其唯一一块显示屏的各接收卡区域并发送到电视卡
    /// </summary>
    public partial class Frm_TVScreenConfig : Form
    {
        private readonly string _portName;
        private readonly ILCTServerBaseProxy _proxy;
        private readonly ComplexLEDDisplayInfo _screen;
        /// <summary>
        /// 编辑中的接收卡区域(副本，发送成功后写回显示屏)
        /// </summary>
        private readonly List<ScanBoardRegion> _regionList = new List<ScanBoardRegion>();

        /// <param name="chipDict">芯片固有属性(本窗口不使用)</param>
        /// <param name="fieldRate">场频(Hz)</param>
        public Frm_TVScreenConfig(string portName, ILCTServerBaseProxy proxy, ComplexLEDDisplayInfo screen,
                                  Dictionary<ChipType, ChipInfo> chipDict, int fieldRate)
        {
            InitializeComponent();
            _portName = portName;
            _proxy = proxy;
            _screen = screen;
            // Each region is copied, so closing the form without a successful send leaves the
            // caller's screen unchanged.
            foreach (ScanBoardRegion region in screen.ScanBoardRegionList)
            {
                _regionList.Add(CopyOf(region));
            }
            // Port and rate are appended to the designer's label text, so the label reads like
            // "通信口：" followed by the port name.
            label_Port.Text += portName;
            label_FieldRate.Text += fieldRate + "Hz";
            // The BindingList wraps _regionList itself, so grid edits change the copied region
            // objects held in that list.
            dataGridView_ScanBoard.DataSource = new BindingList<ScanBoardRegion>(_regionList);
        }

        private void crystalButton_Send_Click(object sender, EventArgs e)
        {
            // Commits a cell still being edited; otherwise the last typed value would be missing
            // from the copy sent below.
            dataGridView_ScanBoard.EndEdit();
            // 发送(成功后写回显示屏)的是编辑中区域的副本，之后的编辑不改动显示屏
            ComplexLEDDisplayInfo screen = new ComplexLEDDisplayInfo { ScanBoardRegionList = _regionList.ConvertAll(CopyOf) };
            // HWRequest.Wait pumps UI messages on this thread, so the form is disabled to stop a
            // second Send or further edits during the wait.
            Enabled = false;
            CommonInfoCompeleteArgs result = HWRequest.Wait(done => new ScreenInfoAccessor(_proxy, NSCardType.TVCard, _portName)
                .SaveDviScreenInfoToHW(new List<ILEDDisplayInfo> { screen }, done));
            Enabled = true;
            // A null result means the wait timed out before the accessor's callback arrived.
            bool isOK = result != null && result.Result == CommonInfoCompeleteResult.Success;
            if (isOK)
            {
                // The screen receives the copy that was sent, not _regionList, so edits made after
                // this send do not reach the screen.
                _screen.ScanBoardRegionList = screen.ScanBoardRegionList;
            }
            string text = isOK ? Form_LEDScreenConfig.GetText("SendSuccess", "发送屏体信息成功！") : Form_LEDScreenConfig.GetText("SendFault", "发送屏体信息失败！");
            CustomMessageBox.ShowCustomMessageBox(this, text, isOK);
        }

        /// <summary>
        /// 接收卡区域的副本
        /// </summary>
        private static ScanBoardRegion CopyOf(ScanBoardRegion region)
        {
            // Only these seven properties are copied; any other property of the new region keeps
            // its default value.
            return new ScanBoardRegion { SenderIndex = region.SenderIndex, PortIndex = region.PortIndex, ScannerIndex = region.ScannerIndex,
                                         X = region.X, Y = region.Y, Width = region.Width, Height = region.Height };
        }
    }
}
