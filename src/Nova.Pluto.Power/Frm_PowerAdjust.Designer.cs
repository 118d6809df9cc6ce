namespace Nova.Pluto.Power
{
    partial class Frm_PowerAdjust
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
            this.label_CommPortTip = new System.Windows.Forms.Label();
            this.label_CommPort = new System.Windows.Forms.Label();
            this.label_Power = new System.Windows.Forms.Label();
            this.numericUpDown_Power = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Power)).BeginInit();
            this.SuspendLayout();
            // 
            // label_CommPortTip
            // 
            this.label_CommPortTip.AutoSize = true;
            this.label_CommPortTip.Location = new System.Drawing.Point(20, 22);
            this.label_CommPortTip.Name = "label_CommPortTip";
            this.label_CommPortTip.TabIndex = 0;
            this.label_CommPortTip.Text = "通信口：";
            // 
            // label_CommPort
            // 
            this.label_CommPort.AutoSize = true;
            this.label_CommPort.Location = new System.Drawing.Point(130, 22);
            this.label_CommPort.Name = "label_CommPort";
            this.label_CommPort.TabIndex = 1;
            // 
            // label_Power
            // 
            this.label_Power.AutoSize = true;
            this.label_Power.Location = new System.Drawing.Point(20, 54);
            this.label_Power.Name = "label_Power";
            this.label_Power.TabIndex = 2;
            this.label_Power.Text = "主板电源(%)：";
            // 
            // numericUpDown_Power
            // 
            this.numericUpDown_Power.Location = new System.Drawing.Point(130, 52);
            this.numericUpDown_Power.Name = "numericUpDown_Power";
            this.numericUpDown_Power.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Power.TabIndex = 3;
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Read.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Read.Location = new System.Drawing.Point(40, 92);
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
            this.crystalButton_Set.Location = new System.Drawing.Point(140, 92);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_Set.TabIndex = 5;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // Frm_PowerAdjust
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(255, 137);
            this.Controls.Add(this.label_CommPortTip);
            this.Controls.Add(this.label_CommPort);
            this.Controls.Add(this.label_Power);
            this.Controls.Add(this.numericUpDown_Power);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.crystalButton_Set);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PowerAdjust";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "主板电源调节";
            this.Load += new System.EventHandler(this.Frm_PowerAdjust_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Power)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_CommPortTip;
        private System.Windows.Forms.Label label_CommPort;
        private System.Windows.Forms.Label label_Power;
        private System.Windows.Forms.NumericUpDown numericUpDown_Power;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Set;
    }
}
