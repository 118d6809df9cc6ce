namespace Net.MAC
{
    partial class Frm_MACConfig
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
            this.label_MAC = new System.Windows.Forms.Label();
            this.label_CurMAC = new System.Windows.Forms.Label();
            this.label_NewMAC = new System.Windows.Forms.Label();
            this.textBox_NewMAC = new System.Windows.Forms.TextBox();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_MAC
            // 
            this.label_MAC.AutoSize = true;
            this.label_MAC.Location = new System.Drawing.Point(20, 22);
            this.label_MAC.Name = "label_MAC";
            this.label_MAC.TabIndex = 0;
            this.label_MAC.Text = "当前MAC地址：";
            // 
            // label_CurMAC
            // 
            this.label_CurMAC.AutoSize = true;
            this.label_CurMAC.Location = new System.Drawing.Point(120, 22);
            this.label_CurMAC.Name = "label_CurMAC";
            this.label_CurMAC.TabIndex = 1;
            this.label_CurMAC.Text = "00-00-00-00-00-00";
            // 
            // label_NewMAC
            // 
            this.label_NewMAC.AutoSize = true;
            this.label_NewMAC.Location = new System.Drawing.Point(20, 54);
            this.label_NewMAC.Name = "label_NewMAC";
            this.label_NewMAC.TabIndex = 2;
            this.label_NewMAC.Text = "新MAC地址：";
            // 
            // textBox_NewMAC
            // 
            this.textBox_NewMAC.Location = new System.Drawing.Point(120, 50);
            this.textBox_NewMAC.Name = "textBox_NewMAC";
            this.textBox_NewMAC.Size = new System.Drawing.Size(140, 21);
            this.textBox_NewMAC.TabIndex = 3;
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Read.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Read.Location = new System.Drawing.Point(50, 90);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_Read.TabIndex = 4;
            this.crystalButton_Read.Text = "回读";
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Set.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Set.Location = new System.Drawing.Point(160, 90);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_Set.TabIndex = 5;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // Frm_MACConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(285, 135);
            this.Controls.Add(this.label_MAC);
            this.Controls.Add(this.label_CurMAC);
            this.Controls.Add(this.label_NewMAC);
            this.Controls.Add(this.textBox_NewMAC);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.crystalButton_Set);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_MACConfig";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "MAC地址配置";
            this.Load += new System.EventHandler(this.Frm_MACConfig_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_MAC;
        private System.Windows.Forms.Label label_CurMAC;
        private System.Windows.Forms.Label label_NewMAC;
        private System.Windows.Forms.TextBox textBox_NewMAC;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Set;
    }
}
