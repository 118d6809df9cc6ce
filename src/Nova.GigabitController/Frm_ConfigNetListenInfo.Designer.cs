namespace Nova.GigabitController
{
    partial class Frm_ConfigNetListenInfo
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
            this.label_IP = new System.Windows.Forms.Label();
            this.comboBox_IP = new System.Windows.Forms.ComboBox();
            this.label_CmdPort = new System.Windows.Forms.Label();
            this.numericUpDown_CmdPort = new System.Windows.Forms.NumericUpDown();
            this.label_FilePort = new System.Windows.Forms.Label();
            this.numericUpDown_FilePort = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CmdPort)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FilePort)).BeginInit();
            this.SuspendLayout();
            // 
            // label_IP
            // 
            this.label_IP.AutoSize = true;
            this.label_IP.Location = new System.Drawing.Point(20, 22);
            this.label_IP.Name = "label_IP";
            this.label_IP.TabIndex = 0;
            this.label_IP.Text = "侦听IP：";
            // 
            // comboBox_IP
            // 
            this.comboBox_IP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_IP.Location = new System.Drawing.Point(110, 19);
            this.comboBox_IP.Name = "comboBox_IP";
            this.comboBox_IP.Size = new System.Drawing.Size(140, 20);
            this.comboBox_IP.TabIndex = 1;
            // 
            // label_CmdPort
            // 
            this.label_CmdPort.AutoSize = true;
            this.label_CmdPort.Location = new System.Drawing.Point(20, 54);
            this.label_CmdPort.Name = "label_CmdPort";
            this.label_CmdPort.TabIndex = 2;
            this.label_CmdPort.Text = "命令端口：";
            // 
            // numericUpDown_CmdPort
            // 
            this.numericUpDown_CmdPort.Location = new System.Drawing.Point(110, 52);
            this.numericUpDown_CmdPort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_CmdPort.Minimum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_CmdPort.Name = "numericUpDown_CmdPort";
            this.numericUpDown_CmdPort.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_CmdPort.TabIndex = 3;
            this.numericUpDown_CmdPort.Value = new decimal(new int[] { 11298, 0, 0, 0 });
            // 
            // label_FilePort
            // 
            this.label_FilePort.AutoSize = true;
            this.label_FilePort.Location = new System.Drawing.Point(20, 86);
            this.label_FilePort.Name = "label_FilePort";
            this.label_FilePort.TabIndex = 4;
            this.label_FilePort.Text = "文件端口：";
            // 
            // numericUpDown_FilePort
            // 
            this.numericUpDown_FilePort.Location = new System.Drawing.Point(110, 84);
            this.numericUpDown_FilePort.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_FilePort.Minimum = new decimal(new int[] { 1024, 0, 0, 0 });
            this.numericUpDown_FilePort.Name = "numericUpDown_FilePort";
            this.numericUpDown_FilePort.Size = new System.Drawing.Size(140, 21);
            this.numericUpDown_FilePort.TabIndex = 5;
            this.numericUpDown_FilePort.Value = new decimal(new int[] { 11299, 0, 0, 0 });
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_OK.Location = new System.Drawing.Point(50, 122);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_OK.TabIndex = 6;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(150, 122);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_Cancel.TabIndex = 7;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // Frm_ConfigNetListenInfo
            // 
            this.AcceptButton = this.crystalButton_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.crystalButton_Cancel;
            this.ClientSize = new System.Drawing.Size(275, 167);
            this.Controls.Add(this.label_IP);
            this.Controls.Add(this.comboBox_IP);
            this.Controls.Add(this.label_CmdPort);
            this.Controls.Add(this.numericUpDown_CmdPort);
            this.Controls.Add(this.label_FilePort);
            this.Controls.Add(this.numericUpDown_FilePort);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.crystalButton_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ConfigNetListenInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "软件侦听设置";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CmdPort)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_FilePort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_IP;
        private System.Windows.Forms.ComboBox comboBox_IP;
        private System.Windows.Forms.Label label_CmdPort;
        private System.Windows.Forms.NumericUpDown numericUpDown_CmdPort;
        private System.Windows.Forms.Label label_FilePort;
        private System.Windows.Forms.NumericUpDown numericUpDown_FilePort;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;
    }
}
