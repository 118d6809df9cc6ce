/*
 * A dialog that writes a program file into the sender-card program area on a chosen port. On load
 * it shows the product type and lists each port whose equipment module maps to nSCardType. Load
 * checks the port and file, then sends one write-file package to sender 0 through HWRequest.Send
 * and reports the result. LCTServerProxy and nSCardType must be set before the form is shown.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Nova.Equipment.Protocol.TGProtocol;
using Nova.Message.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Formattor;
using SyveTra.Message.Client;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 加载程序：把程序文件写入一个通信口的发送卡程序区
    /// </summary>
    public partial class LoadProgramsForm : LCTFunctionForm
    {
        /// <summary>
        /// 发送卡程序区的起始寄存器地址
        /// </summary>
        public const int SENDER_PROGRAM_ADDR = 0x06000000;


        public LoadProgramsForm()
        {
            InitializeComponent();
        }

        #region 属性
        /// <summary>
        /// 要加载程序的硬件机种：列出该机种的通信口
        /// </summary>
        public NSCardType nSCardType { get; set; }

        public ILCTServerBaseProxy LCTServerProxy { get; set; }

        /// <summary>
        /// 产品类型：窗口装载时显示(在UpdateLanguage之后，不被语言文件的文字覆盖)
        /// </summary>
        public ProductType ProductTypeID { private get; set; }
        #endregion

        private void LoadProgramsForm_Load(object sender, EventArgs e)
        {
            // Set in Load, which runs after UpdateLanguage has applied the language file, so this
            // text is not overwritten.
            label_Product.Text = GetText("ProductType", "产品类型：") + ProductTypeID;
            // The table is enumerated under the proxy's EquimentObject lock, so code that changes
            // it under the same lock cannot do so mid-loop.
            lock (LCTServerProxy.EquimentObject)
            {
                foreach (KeyValuePair<string, EquipmentInfo> equipment in LCTServerProxy.EquipmentTable)
                {
                    if (CustomTransform.ModelIdToNSCarType(equipment.Value.ModuleID) == nSCardType)
                    {
                        comboBox_Port.Items.Add(equipment.Key);
                    }
                }
            }
            // With no matching port nothing is selected, SelectedItem stays null, and Load reports
            // NoPort.
            if (comboBox_Port.Items.Count > 0)
            {
                comboBox_Port.SelectedIndex = 0;
            }
        }

        private void crystalButton_Browse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    textBox_File.Text = dialog.FileName;
                }
            }
        }

        private void crystalButton_Load_Click(object sender, EventArgs e)
        {
            string port = (string)comboBox_Port.SelectedItem;
            string file = textBox_File.Text;
            string text;
            bool isOK = false;
            // The port is checked before the file, so only the first problem found is reported.
            if (port == null)
            {
                text = GetText("NoPort", "没有可加载程序的通信口！");
            }
            else if (!File.Exists(file))
            {
                text = GetText("NoFile", "程序文件不存在！");
            }
            else
            {
                // Send pumps UI messages while it waits, so the form is disabled to block a second
                // Load.
                Enabled = false;
                // 0x06000000 splits into high word 0x0600 and low word 0x0000. The write goes to
                // sender 0 with port and card 0, using the longer save-params timeout.
                isOK = HWRequest.Send(LCTServerProxy, done => new PackageRequestWriteFile(port, TGProtocolParser.PC_ADDRESS, (byte)DeviceType.Sender, 0, 0, 0,
                    (ushort)(SENDER_PROGRAM_ADDR >> 16), unchecked((ushort)SENDER_PROGRAM_ADDR), 0, CommandTimeOut.SENDER_SAVEPARAMS_TIMEOUT,
                    "LoadProgram", file, 0, null, done)) != null;
                Enabled = true;
                text = isOK ? GetText("LoadSuccess", "加载程序成功！") : GetText("LoadFault", "加载程序失败！");
            }
            // The icon is Info on success and Error for every failure, including the validation
            // messages above.
            CustomMessageBox.ShowCustomMessageBox(this, text, "", MessageBoxButtons.OK, isOK ? MessageBoxIconType.Info : MessageBoxIconType.Error);
        }
    }
}
