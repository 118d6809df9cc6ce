namespace SyveTra.GigabitSystem.UI
{
    partial class FrmSysConfigMode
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
            this.label_Port = new System.Windows.Forms.Label();
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.label_File = new System.Windows.Forms.Label();
            this.textBox_File = new System.Windows.Forms.TextBox();
            this.crystalButton_Browse = new Nova.Control.CrystalButton();
            this.crystalButton_SendFile = new Nova.Control.CrystalButton();
            this.crystalButton_Config = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(12, 15);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(53, 12);
            this.label_Port.TabIndex = 0;
            this.label_Port.Text = "通信口：";
            // 
            // comboBox_Port
            // 
            this.comboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port.Location = new System.Drawing.Point(90, 12);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Port.TabIndex = 1;
            // 
            // label_File
            // 
            this.label_File.AutoSize = true;
            this.label_File.Location = new System.Drawing.Point(12, 48);
            this.label_File.Name = "label_File";
            this.label_File.Size = new System.Drawing.Size(77, 12);
            this.label_File.TabIndex = 2;
            this.label_File.Text = "系统配置文件：";
            // 
            // textBox_File
            // 
            this.textBox_File.Location = new System.Drawing.Point(90, 45);
            this.textBox_File.Name = "textBox_File";
            this.textBox_File.Size = new System.Drawing.Size(250, 21);
            this.textBox_File.TabIndex = 3;
            // 
            // crystalButton_Browse
            // 
            this.crystalButton_Browse.Location = new System.Drawing.Point(346, 43);
            this.crystalButton_Browse.Name = "crystalButton_Browse";
            this.crystalButton_Browse.Size = new System.Drawing.Size(40, 25);
            this.crystalButton_Browse.TabIndex = 4;
            this.crystalButton_Browse.Text = "...";
            this.crystalButton_Browse.UseVisualStyleBackColor = true;
            this.crystalButton_Browse.Click += new System.EventHandler(this.crystalButton_Browse_Click);
            // 
            // crystalButton_SendFile
            // 
            this.crystalButton_SendFile.Location = new System.Drawing.Point(12, 85);
            this.crystalButton_SendFile.Name = "crystalButton_SendFile";
            this.crystalButton_SendFile.Size = new System.Drawing.Size(120, 28);
            this.crystalButton_SendFile.TabIndex = 5;
            this.crystalButton_SendFile.Text = "发送系统配置";
            this.crystalButton_SendFile.UseVisualStyleBackColor = true;
            this.crystalButton_SendFile.Click += new System.EventHandler(this.crystalButton_SendFile_Click);
            // 
            // crystalButton_Config
            // 
            this.crystalButton_Config.Location = new System.Drawing.Point(140, 85);
            this.crystalButton_Config.Name = "crystalButton_Config";
            this.crystalButton_Config.Size = new System.Drawing.Size(120, 28);
            this.crystalButton_Config.TabIndex = 6;
            this.crystalButton_Config.Text = "进入屏体配置";
            this.crystalButton_Config.UseVisualStyleBackColor = true;
            this.crystalButton_Config.Click += new System.EventHandler(this.crystalButton_Config_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(268, 85);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(118, 28);
            this.crystalButton_Cancel.TabIndex = 7;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = true;
            // 
            // FrmSysConfigMode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(398, 125);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label_File);
            this.Controls.Add(this.textBox_File);
            this.Controls.Add(this.crystalButton_Browse);
            this.Controls.Add(this.crystalButton_SendFile);
            this.Controls.Add(this.crystalButton_Config);
            this.Controls.Add(this.crystalButton_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.CancelButton = this.crystalButton_Cancel;
            this.Load += new System.EventHandler(this.FrmSysConfigMode_Load);
            this.Name = "FrmSysConfigMode";
            this.Text = "屏体配置方式";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private System.Windows.Forms.Label label_File;
        private System.Windows.Forms.TextBox textBox_File;
        private Nova.Control.CrystalButton crystalButton_Browse;
        private Nova.Control.CrystalButton crystalButton_SendFile;
        private Nova.Control.CrystalButton crystalButton_Config;
        private Nova.Control.CrystalButton crystalButton_Cancel;
    }
}
