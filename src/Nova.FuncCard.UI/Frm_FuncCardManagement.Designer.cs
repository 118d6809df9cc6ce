namespace Nova.FuncCard.UI
{
    partial class Frm_FuncCardManagement
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopCustomPowerThread();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridView_funcCard = new System.Windows.Forms.DataGridView();
            this.Column_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_senderSN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_commPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_senderIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_portIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_cardIndex = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_displayName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_powerOnTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_powerOffTime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_isManual = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.tabControl_power = new System.Windows.Forms.TabControl();
            this.tabPage_timing = new System.Windows.Forms.TabPage();
            this.label_timingInfo = new System.Windows.Forms.Label();
            this.crystalButton_timing = new Nova.Control.CrystalButton();
            this.tabPage_manual = new System.Windows.Forms.TabPage();
            this.crystalButton_powerOn = new Nova.Control.CrystalButton();
            this.crystalButton_powerOff = new Nova.Control.CrystalButton();
            this.crystalButton_save = new Nova.Control.CrystalButton();
            this.label_status = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_funcCard)).BeginInit();
            this.tabControl_power.SuspendLayout();
            this.tabPage_timing.SuspendLayout();
            this.tabPage_manual.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView_funcCard
            // 
            this.dataGridView_funcCard.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_name, this.Column_senderSN, this.Column_commPort, this.Column_senderIndex, this.Column_portIndex, this.Column_cardIndex, this.Column_displayName, this.Column_powerOnTime, this.Column_powerOffTime, this.Column_isManual });
            this.dataGridView_funcCard.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_funcCard.MultiSelect = false;
            this.dataGridView_funcCard.Name = "dataGridView_funcCard";
            this.dataGridView_funcCard.RowHeadersWidth = 20;
            this.dataGridView_funcCard.Size = new System.Drawing.Size(720, 200);
            this.dataGridView_funcCard.TabIndex = 0;
            this.Column_name.DataPropertyName = "Name";
            this.Column_name.HeaderText = "名称";
            this.Column_name.Name = "Column_name";
            this.Column_name.Width = 80;
            this.Column_senderSN.DataPropertyName = "SenderSN";
            this.Column_senderSN.HeaderText = "发送卡序列号";
            this.Column_senderSN.Name = "Column_senderSN";
            this.Column_senderSN.Width = 90;
            this.Column_commPort.DataPropertyName = "CommPort";
            this.Column_commPort.HeaderText = "通信口";
            this.Column_commPort.Name = "Column_commPort";
            this.Column_commPort.Width = 60;
            this.Column_senderIndex.DataPropertyName = "SenderIndex";
            this.Column_senderIndex.HeaderText = "发送卡";
            this.Column_senderIndex.Name = "Column_senderIndex";
            this.Column_senderIndex.Width = 50;
            this.Column_portIndex.DataPropertyName = "PortIndex";
            this.Column_portIndex.HeaderText = "网口";
            this.Column_portIndex.Name = "Column_portIndex";
            this.Column_portIndex.Width = 45;
            this.Column_cardIndex.DataPropertyName = "CardIndex";
            this.Column_cardIndex.HeaderText = "序号";
            this.Column_cardIndex.Name = "Column_cardIndex";
            this.Column_cardIndex.Width = 45;
            this.Column_displayName.DataPropertyName = "DisplayName";
            this.Column_displayName.HeaderText = "供电显示屏";
            this.Column_displayName.Name = "Column_displayName";
            this.Column_displayName.Width = 80;
            this.Column_powerOnTime.DataPropertyName = "PowerOnTime";
            this.Column_powerOnTime.HeaderText = "开电源时间";
            this.Column_powerOnTime.Name = "Column_powerOnTime";
            this.Column_powerOnTime.Width = 75;
            this.Column_powerOffTime.DataPropertyName = "PowerOffTime";
            this.Column_powerOffTime.HeaderText = "关电源时间";
            this.Column_powerOffTime.Name = "Column_powerOffTime";
            this.Column_powerOffTime.Width = 75;
            this.Column_isManual.DataPropertyName = "IsManual";
            this.Column_isManual.HeaderText = "手动控制";
            this.Column_isManual.Name = "Column_isManual";
            this.Column_isManual.Width = 60;
            // 
            // tabControl_power
            // 
            this.tabControl_power.Controls.Add(this.tabPage_timing);
            this.tabControl_power.Controls.Add(this.tabPage_manual);
            this.tabControl_power.Location = new System.Drawing.Point(12, 220);
            this.tabControl_power.Name = "tabControl_power";
            this.tabControl_power.SelectedIndex = 0;
            this.tabControl_power.Size = new System.Drawing.Size(720, 80);
            this.tabControl_power.TabIndex = 1;
            // 
            // tabPage_timing
            // 
            this.tabPage_timing.Controls.Add(this.label_timingInfo);
            this.tabPage_timing.Controls.Add(this.crystalButton_timing);
            this.tabPage_timing.Name = "tabPage_timing";
            this.tabPage_timing.Text = "定时控制";
            // 
            // label_timingInfo
            // 
            this.label_timingInfo.Location = new System.Drawing.Point(10, 15);
            this.label_timingInfo.Name = "label_timingInfo";
            this.label_timingInfo.Size = new System.Drawing.Size(540, 20);
            this.label_timingInfo.TabIndex = 0;
            this.label_timingInfo.Text = "定时控制的功能卡按表中的开/关电源时间开关电源";
            // 
            // crystalButton_timing
            // 
            this.crystalButton_timing.Location = new System.Drawing.Point(580, 12);
            this.crystalButton_timing.Name = "crystalButton_timing";
            this.crystalButton_timing.Size = new System.Drawing.Size(120, 25);
            this.crystalButton_timing.TabIndex = 1;
            this.crystalButton_timing.Text = "设为定时控制";
            this.crystalButton_timing.Click += new System.EventHandler(this.crystalButton_timing_Click);
            // 
            // tabPage_manual
            // 
            this.tabPage_manual.Controls.Add(this.crystalButton_powerOn);
            this.tabPage_manual.Controls.Add(this.crystalButton_powerOff);
            this.tabPage_manual.Name = "tabPage_manual";
            this.tabPage_manual.Text = "手动控制";
            // 
            // crystalButton_powerOn
            // 
            this.crystalButton_powerOn.Location = new System.Drawing.Point(10, 12);
            this.crystalButton_powerOn.Name = "crystalButton_powerOn";
            this.crystalButton_powerOn.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_powerOn.TabIndex = 0;
            this.crystalButton_powerOn.Text = "打开电源";
            this.crystalButton_powerOn.Click += new System.EventHandler(this.crystalButton_powerOn_Click);
            // 
            // crystalButton_powerOff
            // 
            this.crystalButton_powerOff.Location = new System.Drawing.Point(120, 12);
            this.crystalButton_powerOff.Name = "crystalButton_powerOff";
            this.crystalButton_powerOff.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_powerOff.TabIndex = 1;
            this.crystalButton_powerOff.Text = "关闭电源";
            this.crystalButton_powerOff.Click += new System.EventHandler(this.crystalButton_powerOff_Click);
            // 
            // crystalButton_save
            // 
            this.crystalButton_save.Location = new System.Drawing.Point(632, 308);
            this.crystalButton_save.Name = "crystalButton_save";
            this.crystalButton_save.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_save.TabIndex = 2;
            this.crystalButton_save.Text = "保存配置";
            this.crystalButton_save.Click += new System.EventHandler(this.crystalButton_save_Click);
            // 
            // label_status
            // 
            this.label_status.Location = new System.Drawing.Point(12, 312);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(600, 20);
            this.label_status.TabIndex = 3;
            // 
            // Frm_FuncCardManagement
            // 
            this.ClientSize = new System.Drawing.Size(744, 341);
            this.Controls.Add(this.dataGridView_funcCard);
            this.Controls.Add(this.tabControl_power);
            this.Controls.Add(this.crystalButton_save);
            this.Controls.Add(this.label_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_FuncCardManagement";
            this.Text = "多功能卡管理";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_FuncCardManagement_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_funcCard)).EndInit();
            this.tabControl_power.ResumeLayout(false);
            this.tabPage_timing.ResumeLayout(false);
            this.tabPage_manual.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_funcCard;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_senderSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_commPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_senderIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_portIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_cardIndex;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_displayName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_powerOnTime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_powerOffTime;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_isManual;
        private System.Windows.Forms.TabControl tabControl_power;
        private System.Windows.Forms.TabPage tabPage_timing;
        private System.Windows.Forms.Label label_timingInfo;
        private Nova.Control.CrystalButton crystalButton_timing;
        private System.Windows.Forms.TabPage tabPage_manual;
        private Nova.Control.CrystalButton crystalButton_powerOn;
        private Nova.Control.CrystalButton crystalButton_powerOff;
        private Nova.Control.CrystalButton crystalButton_save;
        private System.Windows.Forms.Label label_status;
    }
}
