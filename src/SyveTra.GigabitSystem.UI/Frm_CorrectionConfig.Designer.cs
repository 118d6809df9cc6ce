namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_CorrectionConfig
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.groupBox_switch = new System.Windows.Forms.GroupBox();
            this.checkBox_enableCorrection = new System.Windows.Forms.CheckBox();
            this.checkBox_lowGrayChroma = new System.Windows.Forms.CheckBox();
            this.label_mode = new System.Windows.Forms.Label();
            this.comboBox_correctionMode = new System.Windows.Forms.ComboBox();
            this.groupBox_upload = new System.Windows.Forms.GroupBox();
            this.label_screen = new System.Windows.Forms.Label();
            this.comboBox_screen = new System.Windows.Forms.ComboBox();
            this.label_coefFile = new System.Windows.Forms.Label();
            this.textBox_coefFile = new System.Windows.Forms.TextBox();
            this.crystalButton_browse = new Nova.Control.CrystalButton();
            this.crystalButton_upload = new Nova.Control.CrystalButton();
            this.label_status = new System.Windows.Forms.Label();
            this.groupBox_switch.SuspendLayout();
            this.groupBox_upload.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_switch
            // 
            this.groupBox_switch.Controls.Add(this.checkBox_enableCorrection);
            this.groupBox_switch.Controls.Add(this.checkBox_lowGrayChroma);
            this.groupBox_switch.Controls.Add(this.label_mode);
            this.groupBox_switch.Controls.Add(this.comboBox_correctionMode);
            this.groupBox_switch.Location = new System.Drawing.Point(12, 12);
            this.groupBox_switch.Name = "groupBox_switch";
            this.groupBox_switch.Size = new System.Drawing.Size(410, 80);
            this.groupBox_switch.TabIndex = 0;
            this.groupBox_switch.TabStop = false;
            this.groupBox_switch.Text = "校正开关";
            // 
            // checkBox_enableCorrection
            // 
            this.checkBox_enableCorrection.Location = new System.Drawing.Point(15, 20);
            this.checkBox_enableCorrection.Name = "checkBox_enableCorrection";
            this.checkBox_enableCorrection.Size = new System.Drawing.Size(180, 20);
            this.checkBox_enableCorrection.TabIndex = 0;
            this.checkBox_enableCorrection.Text = "开启逐点校正";
            this.checkBox_enableCorrection.CheckedChanged += new System.EventHandler(this.OnSwitchChanged);
            // 
            // checkBox_lowGrayChroma
            // 
            this.checkBox_lowGrayChroma.Location = new System.Drawing.Point(210, 20);
            this.checkBox_lowGrayChroma.Name = "checkBox_lowGrayChroma";
            this.checkBox_lowGrayChroma.Size = new System.Drawing.Size(180, 20);
            this.checkBox_lowGrayChroma.TabIndex = 1;
            this.checkBox_lowGrayChroma.Text = "低灰色度校正";
            this.checkBox_lowGrayChroma.CheckedChanged += new System.EventHandler(this.OnSwitchChanged);
            // 
            // label_mode
            // 
            this.label_mode.Location = new System.Drawing.Point(13, 50);
            this.label_mode.Name = "label_mode";
            this.label_mode.Size = new System.Drawing.Size(80, 20);
            this.label_mode.TabIndex = 2;
            this.label_mode.Text = "校正方式：";
            // 
            // comboBox_correctionMode
            // 
            this.comboBox_correctionMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_correctionMode.Items.AddRange(new object[] { "亮度校正", "色度校正" });
            this.comboBox_correctionMode.Location = new System.Drawing.Point(100, 47);
            this.comboBox_correctionMode.Name = "comboBox_correctionMode";
            this.comboBox_correctionMode.Size = new System.Drawing.Size(150, 20);
            this.comboBox_correctionMode.TabIndex = 3;
            this.comboBox_correctionMode.SelectedIndex = 0;
            this.comboBox_correctionMode.SelectedIndexChanged += new System.EventHandler(this.OnSwitchChanged);
            // 
            // groupBox_upload
            // 
            this.groupBox_upload.Controls.Add(this.label_screen);
            this.groupBox_upload.Controls.Add(this.comboBox_screen);
            this.groupBox_upload.Controls.Add(this.label_coefFile);
            this.groupBox_upload.Controls.Add(this.textBox_coefFile);
            this.groupBox_upload.Controls.Add(this.crystalButton_browse);
            this.groupBox_upload.Controls.Add(this.crystalButton_upload);
            this.groupBox_upload.Location = new System.Drawing.Point(12, 100);
            this.groupBox_upload.Name = "groupBox_upload";
            this.groupBox_upload.Size = new System.Drawing.Size(410, 110);
            this.groupBox_upload.TabIndex = 1;
            this.groupBox_upload.TabStop = false;
            this.groupBox_upload.Text = "上传校正系数";
            // 
            // label_screen
            // 
            this.label_screen.Location = new System.Drawing.Point(13, 23);
            this.label_screen.Name = "label_screen";
            this.label_screen.Size = new System.Drawing.Size(80, 20);
            this.label_screen.TabIndex = 0;
            this.label_screen.Text = "显示屏：";
            // 
            // comboBox_screen
            // 
            this.comboBox_screen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_screen.Location = new System.Drawing.Point(100, 20);
            this.comboBox_screen.Name = "comboBox_screen";
            this.comboBox_screen.Size = new System.Drawing.Size(150, 20);
            this.comboBox_screen.TabIndex = 1;
            // 
            // label_coefFile
            // 
            this.label_coefFile.Location = new System.Drawing.Point(13, 51);
            this.label_coefFile.Name = "label_coefFile";
            this.label_coefFile.Size = new System.Drawing.Size(80, 20);
            this.label_coefFile.TabIndex = 2;
            this.label_coefFile.Text = "系数文件：";
            // 
            // textBox_coefFile
            // 
            this.textBox_coefFile.Location = new System.Drawing.Point(100, 48);
            this.textBox_coefFile.Name = "textBox_coefFile";
            this.textBox_coefFile.Size = new System.Drawing.Size(220, 21);
            this.textBox_coefFile.TabIndex = 3;
            // 
            // crystalButton_browse
            // 
            this.crystalButton_browse.Location = new System.Drawing.Point(326, 46);
            this.crystalButton_browse.Name = "crystalButton_browse";
            this.crystalButton_browse.Size = new System.Drawing.Size(75, 25);
            this.crystalButton_browse.TabIndex = 4;
            this.crystalButton_browse.Text = "浏览...";
            this.crystalButton_browse.Click += new System.EventHandler(this.crystalButton_browse_Click);
            // 
            // crystalButton_upload
            // 
            this.crystalButton_upload.Location = new System.Drawing.Point(301, 77);
            this.crystalButton_upload.Name = "crystalButton_upload";
            this.crystalButton_upload.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_upload.TabIndex = 5;
            this.crystalButton_upload.Text = "上传系数";
            this.crystalButton_upload.Click += new System.EventHandler(this.crystalButton_upload_Click);
            // 
            // label_status
            // 
            this.label_status.Location = new System.Drawing.Point(12, 218);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(410, 20);
            this.label_status.TabIndex = 2;
            // 
            // Frm_CorrectionConfig
            // 
            this.ClientSize = new System.Drawing.Size(434, 246);
            this.Controls.Add(this.groupBox_switch);
            this.Controls.Add(this.groupBox_upload);
            this.Controls.Add(this.label_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_CorrectionConfig";
            this.Text = "逐点校正";
            this.groupBox_switch.ResumeLayout(false);
            this.groupBox_upload.ResumeLayout(false);
            this.groupBox_upload.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_switch;
        private System.Windows.Forms.CheckBox checkBox_enableCorrection;
        private System.Windows.Forms.CheckBox checkBox_lowGrayChroma;
        private System.Windows.Forms.Label label_mode;
        private System.Windows.Forms.ComboBox comboBox_correctionMode;
        private System.Windows.Forms.GroupBox groupBox_upload;
        private System.Windows.Forms.Label label_screen;
        private System.Windows.Forms.ComboBox comboBox_screen;
        private System.Windows.Forms.Label label_coefFile;
        private System.Windows.Forms.TextBox textBox_coefFile;
        private Nova.Control.CrystalButton crystalButton_browse;
        private Nova.Control.CrystalButton crystalButton_upload;
        private System.Windows.Forms.Label label_status;
    }
}
