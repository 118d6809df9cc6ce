namespace SyveTra.GigabitSystem.EDID
{
    partial class Form_WriteEDID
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
            this.label_port = new System.Windows.Forms.Label();
            this.comboBox_port = new System.Windows.Forms.ComboBox();
            this.label_file = new System.Windows.Forms.Label();
            this.textBox_file = new System.Windows.Forms.TextBox();
            this.crystalButton_browse = new Nova.Control.CrystalButton();
            this.crystalButton_write = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_port
            // 
            this.label_port.Location = new System.Drawing.Point(12, 15);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(80, 20);
            this.label_port.TabIndex = 0;
            this.label_port.Text = "通信口：";
            // 
            // comboBox_port
            // 
            this.comboBox_port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_port.Location = new System.Drawing.Point(95, 12);
            this.comboBox_port.Name = "comboBox_port";
            this.comboBox_port.Size = new System.Drawing.Size(120, 20);
            this.comboBox_port.TabIndex = 1;
            // 
            // label_file
            // 
            this.label_file.Location = new System.Drawing.Point(12, 45);
            this.label_file.Name = "label_file";
            this.label_file.Size = new System.Drawing.Size(80, 20);
            this.label_file.TabIndex = 2;
            this.label_file.Text = "EDID文件：";
            // 
            // textBox_file
            // 
            this.textBox_file.Location = new System.Drawing.Point(95, 42);
            this.textBox_file.Name = "textBox_file";
            this.textBox_file.Size = new System.Drawing.Size(220, 21);
            this.textBox_file.TabIndex = 3;
            // 
            // crystalButton_browse
            // 
            this.crystalButton_browse.Location = new System.Drawing.Point(321, 40);
            this.crystalButton_browse.Name = "crystalButton_browse";
            this.crystalButton_browse.Size = new System.Drawing.Size(75, 25);
            this.crystalButton_browse.TabIndex = 4;
            this.crystalButton_browse.Text = "浏览...";
            this.crystalButton_browse.Click += new System.EventHandler(this.crystalButton_browse_Click);
            // 
            // crystalButton_write
            // 
            this.crystalButton_write.Location = new System.Drawing.Point(296, 75);
            this.crystalButton_write.Name = "crystalButton_write";
            this.crystalButton_write.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_write.TabIndex = 5;
            this.crystalButton_write.Text = "写入";
            this.crystalButton_write.Click += new System.EventHandler(this.crystalButton_write_Click);
            // 
            // Form_WriteEDID
            // 
            this.ClientSize = new System.Drawing.Size(408, 111);
            this.Controls.Add(this.label_port);
            this.Controls.Add(this.comboBox_port);
            this.Controls.Add(this.label_file);
            this.Controls.Add(this.textBox_file);
            this.Controls.Add(this.crystalButton_browse);
            this.Controls.Add(this.crystalButton_write);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_WriteEDID";
            this.Text = "写EDID";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.ComboBox comboBox_port;
        private System.Windows.Forms.Label label_file;
        private System.Windows.Forms.TextBox textBox_file;
        private Nova.Control.CrystalButton crystalButton_browse;
        private Nova.Control.CrystalButton crystalButton_write;
    }
}
