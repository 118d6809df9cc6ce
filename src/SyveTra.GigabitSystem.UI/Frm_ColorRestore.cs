/*
 * Edits an on/off switch and a 3×3 matrix in a grid, then writes them as one 19-byte block to
 * every receiving card of the selected port's screens, or reads the block back from the first
 * card. The caller supplies the proxy, the port name and the per-port screen map through
 * write-only properties before the buttons are used. The handlers pass these to HWRequest.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyveTra.GigabitSystem.Common;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 色彩还原：把色彩还原开关及3×3色彩变换矩阵写入所选通信口上各显示屏的全部接收卡，或从接收卡读回
    /// </summary>
    public partial class Frm_ColorRestore : LCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// 接收卡色彩还原参数(19字节)：开关，其后为按行的3×3矩阵(每项2字节，小端)
        /// </summary>
        public const int COLOR_RESTORE_ADDR = 0x0B000100;
        /// <summary>
        /// One switch byte plus nine 2-byte matrix entries: 1 + 9 × 2 = 19.
        /// </summary>
        public const int COLOR_RESTORE_LENGTH = 19;
        /// <summary>
        /// 矩阵中表示1倍的值
        /// </summary>
        public const int MATRIX_ONE = 2047;
        /// <summary>
        /// 矩阵项的最大值
        /// </summary>
        public const int MATRIX_MAX = 4095;
        #endregion

        #region 字段
        private ILCTServerBaseProxy _proxy = null;
        private string _portName = "";
        private Dictionary<string, List<ILEDDisplayInfo>> _allPortScreens = null;
        #endregion

        public Frm_ColorRestore()
        {
            InitializeComponent();
            dataGridView_matrix.Rows.Add(3);
            for (int i = 0; i < 3; i++)
            {
                dataGridView_matrix.Rows[i].HeaderCell.Value = "RGB".Substring(i, 1);
                for (int j = 0; j < 3; j++)
                {
                    // Starts from the identity matrix: diagonal cells hold MATRIX_ONE (2047) and
                    // the rest hold 0.
                    dataGridView_matrix.Rows[i].Cells[j].Value = i == j ? MATRIX_ONE : 0;
                }
            }
        }

        #region 属性
        public ILCTServerBaseProxy ServerProxy
        {
            set { _proxy = value; }
        }

        /// <summary>
        /// 所选通信口
        /// </summary>
        public string SelectedPortName
        {
            set { _portName = value; }
        }

        public Dictionary<string, List<ILEDDisplayInfo>> AllCommPortLedDisplayDic
        {
            set { _allPortScreens = value; }
        }
        #endregion

        #region 发送及读取
        private void crystalButton_send_Click(object sender, EventArgs e)
        {
            byte[] data = new byte[COLOR_RESTORE_LENGTH];
            data[0] = (byte)(checkBox_enable.Checked ? 1 : 0);
            for (int i = 0; i < 9; i++)
            {
                ushort value;
                // Entry i sits at row i / 3, column i % 3, so the grid is packed row by row; for
                // example, i = 5 is row 1, column 2. A blank or non-numeric cell, or one above
                // 4095, stops the send before any hardware call.
                if (!ushort.TryParse(Convert.ToString(dataGridView_matrix.Rows[i / 3].Cells[i % 3].Value), out value) || value > MATRIX_MAX)
                {
                    ShowMessage("MatrixError", "矩阵的每项应为0～4095的整数！");
                    return;
                }
                // Entry i lands at offset 1 + 2i; for i = 4 holding 2047 (0x07FF), data[9] = 0xFF
                // and data[10] = 0x07 on a little-endian machine.
                BitConverter.GetBytes(value).CopyTo(data, 1 + i * 2);
            }
            List<ScanBoardRegion> cards = HWRequest.Screens(_allPortScreens, _portName).SelectMany(HWRequest.Cards).ToList();
            if (cards.Count == 0)
            {
                ShowMessage("NoScreen", "没有显示屏，请先配置显示屏！");
                return;
            }
            EnableButtons(false);
            // All stops at the first card whose write returns false, so the cards after it are not
            // written and the send is reported as failed.
            RunJob(() => cards.All(card => HWRequest.Write(_proxy, _portName, card, COLOR_RESTORE_ADDR, data, "SetColorRestore")), ok =>
            {
                EnableButtons(true);
                ShowMessage(ok ? "SendSucceed" : "SendFailed", ok ? "色彩还原参数发送成功" : "色彩还原参数发送失败！");
            });
        }

        private void crystalButton_read_Click(object sender, EventArgs e)
        {
            // Only the first card of the first screen is read, and its values fill the grid.
            ScanBoardRegion card = HWRequest.Screens(_allPortScreens, _portName).SelectMany(HWRequest.Cards).FirstOrDefault();
            if (card == null)
            {
                ShowMessage("NoScreen", "没有显示屏，请先配置显示屏！");
                return;
            }
            EnableButtons(false);
            RunJob(() => HWRequest.Read(_proxy, _portName, card, COLOR_RESTORE_ADDR, COLOR_RESTORE_LENGTH, "ReadColorRestore"), data =>
            {
                EnableButtons(true);
                // A switch byte above 1 is treated as invalid data, and the grid is then left
                // unchanged.
                if (data == null || data[0] > 1)
                {
                    ShowMessage("ReadFailed", "读取色彩还原参数失败！");
                    return;
                }
                checkBox_enable.Checked = data[0] == 1;
                for (int i = 0; i < 9; i++)
                {
                    dataGridView_matrix.Rows[i / 3].Cells[i % 3].Value = (int)BitConverter.ToUInt16(data, 1 + i * 2);
                }
            });
        }

        private void EnableButtons(bool enable)
        {
            crystalButton_send.Enabled = enable;
            crystalButton_read.Enabled = enable;
        }
        #endregion
    }
}
