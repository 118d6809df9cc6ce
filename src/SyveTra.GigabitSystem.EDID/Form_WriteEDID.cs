/*
 * Lets the user choose a control-system port and an EDID file, checks the file, and writes it to
 * sender card 0's EDID register area. UpdateSerialPortComBox fills the port list from the proxy's
 * equipment table, so LCTServerProxy must be set before it is called. IsValidEDID checks length,
 * header and per-block checksums before any hardware write. The write runs through RunJob, and the
 * write button stays disabled until its completion callback runs.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Nova.Message.Common;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.EDID
{
    /// <summary>
    /// 写EDID：把EDID文件(128或256字节，检查文件头及各128字节块的校验和)写入所选通信口发送卡的视频输入EDID
    /// </summary>
    public partial class Form_WriteEDID : LCTFunctionForm
    {
        #region 常量
        /// <summary>
        /// 发送卡视频输入的EDID(128或256字节)
        /// </summary>
        public const int SENDER_EDID_ADDR = 0x03000000;
        /// <summary>
        /// EDID的块长度，每块最后一字节使全块之和为0(模256)
        /// </summary>
        public const int EDID_BLOCK_LENGTH = 128;
        /// <summary>
        /// The fixed 8-byte header that every EDID base block starts with.
        /// </summary>
        private static readonly byte[] EDID_HEADER = { 0x00, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0x00 };
        #endregion

        #region 字段
        /// <summary>
        /// Must be set through LCTServerProxy before the port list is filled or a write is started.
        /// </summary>
        private ILCTServerBaseProxy _proxy = null;
        #endregion

        public Form_WriteEDID()
        {
            InitializeComponent();
        }

        #region 属性
        public ILCTServerBaseProxy LCTServerProxy
        {
            set { _proxy = value; }
        }

        /// <summary>
        /// 选择EDID文件时的缺省文件夹
        /// </summary>
        public static string DefaultEDIDFilePath { get; set; }
        #endregion

        /// <summary>
        /// 列出连接了控制系统的通信口
        /// </summary>
        public void UpdateSerialPortComBox()
        {
            comboBox_port.Items.Clear();
            // Locked on the proxy's EquimentObject while the equipment table is enumerated.
            lock (_proxy.EquimentObject)
            {
                foreach (KeyValuePair<string, EquipmentInfo> equipment in _proxy.EquipmentTable)
                {
                    // Only ports whose module ID is a system controller are listed; other attached
                    // equipment is skipped.
                    if (CustomTransform.IsSystemController(equipment.Value.ModuleID))
                    {
                        comboBox_port.Items.Add(equipment.Key);
                    }
                }
            }
            // The first port is preselected. With no ports, nothing is selected and a write
            // reports NoPort.
            if (comboBox_port.Items.Count > 0)
            {
                comboBox_port.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 是否为有效的EDID：128或256字节，以EDID文件头开始，每块校验和为0
        /// </summary>
        public static bool IsValidEDID(byte[] data)
        {
            // Exactly 128 or 256 bytes. Only the first block is checked for the header, and a
            // 256-byte file's second block has none.
            if ((data.Length != EDID_BLOCK_LENGTH && data.Length != EDID_BLOCK_LENGTH * 2) || !data.Take(EDID_HEADER.Length).SequenceEqual(EDID_HEADER))
            {
                return false;
            }
            for (int block = 0; block < data.Length; block += EDID_BLOCK_LENGTH)
            {
                // Byte sums are done in int, so at most 128 × 255 = 32640 with no overflow. If a
                // block's first 127 bytes sum to 930, its last byte must be 94, making 1024, which
                // is 0 mod 256.
                if (data.Skip(block).Take(EDID_BLOCK_LENGTH).Sum(b => b) % 256 != 0)
                {
                    return false;
                }
            }
            return true;
        }

        private void crystalButton_browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                // A missing or unset default folder is skipped, and the dialog opens in its own
                // default location.
                if (Directory.Exists(DefaultEDIDFilePath))
                {
                    dialog.InitialDirectory = DefaultEDIDFilePath;
                }
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_file.Text = dialog.FileName;
                }
            }
        }

        private void crystalButton_write_Click(object sender, EventArgs e)
        {
            // SelectedItem is null when the list is empty, which the next check reports.
            string portName = comboBox_port.SelectedItem as string;
            if (portName == null)
            {
                ShowMessage("NoPort", "没有连接控制系统的通信口！");
                return;
            }
            // A missing file becomes an empty array, which fails validation and gives the same
            // message as an invalid file.
            byte[] data = File.Exists(textBox_file.Text) ? File.ReadAllBytes(textBox_file.Text) : new byte[0];
            if (!IsValidEDID(data))
            {
                ShowMessage("InvalidEDID", "EDID文件不存在或不是有效的EDID！");
                return;
            }
            // Disabling the button stops a second write being started from this button before the
            // first finishes.
            crystalButton_write.Enabled = false;
            // Writes to the sender card at address 0, 0, 0 and the EDID address. The completion
            // receives the job's result as ok.
            RunJob(() => HWRequest.Write(_proxy, portName, DeviceType.Sender, 0, 0, 0, SENDER_EDID_ADDR, data, "WriteEDID"), ok =>
            {
                // Re-enabled in the completion, on both success and failure.
                crystalButton_write.Enabled = true;
                ShowMessage(ok ? "WriteSucceed" : "WriteFailed", ok ? "EDID写入成功" : "EDID写入失败！");
            });
        }
    }
}
