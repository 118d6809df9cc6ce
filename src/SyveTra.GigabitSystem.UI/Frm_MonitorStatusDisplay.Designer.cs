namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_MonitorStatusDisplay
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                StopMonitorThread();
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
            this.label_display = new System.Windows.Forms.Label();
            this.comboBox_display = new System.Windows.Forms.ComboBox();
            this.label_type = new System.Windows.Forms.Label();
            this.comboBox_type = new System.Windows.Forms.ComboBox();
            this.crystalButton_refresh = new Nova.Control.CrystalButton();
            this.dataGridView_status = new System.Windows.Forms.DataGridView();
            this.Column_port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_sender = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_netPort = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_card = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_temperature = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_voltage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_status)).BeginInit();
            this.SuspendLayout();
            // 
            // label_display
            // 
            this.label_display.Location = new System.Drawing.Point(12, 15);
            this.label_display.Name = "label_display";
            this.label_display.Size = new System.Drawing.Size(60, 20);
            this.label_display.TabIndex = 0;
            this.label_display.Text = "显示屏：";
            // 
            // comboBox_display
            // 
            this.comboBox_display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_display.Location = new System.Drawing.Point(75, 12);
            this.comboBox_display.Name = "comboBox_display";
            this.comboBox_display.Size = new System.Drawing.Size(140, 20);
            this.comboBox_display.TabIndex = 1;
            this.comboBox_display.SelectedIndexChanged += new System.EventHandler(this.OnPageChanged);
            // 
            // label_type
            // 
            this.label_type.Location = new System.Drawing.Point(230, 15);
            this.label_type.Name = "label_type";
            this.label_type.Size = new System.Drawing.Size(60, 20);
            this.label_type.TabIndex = 2;
            this.label_type.Text = "显示：";
            // 
            // comboBox_type
            // 
            this.comboBox_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_type.Items.AddRange(new object[] { "全部", "故障", "告警" });
            this.comboBox_type.Location = new System.Drawing.Point(293, 12);
            this.comboBox_type.Name = "comboBox_type";
            this.comboBox_type.Size = new System.Drawing.Size(100, 20);
            this.comboBox_type.TabIndex = 3;
            this.comboBox_type.SelectedIndex = 0;
            this.comboBox_type.SelectedIndexChanged += new System.EventHandler(this.OnPageChanged);
            // 
            // crystalButton_refresh
            // 
            this.crystalButton_refresh.Location = new System.Drawing.Point(412, 9);
            this.crystalButton_refresh.Name = "crystalButton_refresh";
            this.crystalButton_refresh.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_refresh.TabIndex = 4;
            this.crystalButton_refresh.Text = "立即刷新";
            this.crystalButton_refresh.Click += new System.EventHandler(this.crystalButton_refresh_Click);
            // 
            // dataGridView_status
            // 
            this.dataGridView_status.AllowUserToAddRows = false;
            this.dataGridView_status.AllowUserToDeleteRows = false;
            this.dataGridView_status.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_port, this.Column_sender, this.Column_netPort, this.Column_card, this.Column_temperature, this.Column_voltage, this.Column_state });
            this.dataGridView_status.Location = new System.Drawing.Point(12, 42);
            this.dataGridView_status.Name = "dataGridView_status";
            this.dataGridView_status.ReadOnly = true;
            this.dataGridView_status.RowHeadersVisible = false;
            this.dataGridView_status.Size = new System.Drawing.Size(500, 280);
            this.dataGridView_status.TabIndex = 5;
            this.Column_port.HeaderText = "通信口";
            this.Column_port.Name = "Column_port";
            this.Column_port.Width = 70;
            this.Column_sender.HeaderText = "发送卡";
            this.Column_sender.Name = "Column_sender";
            this.Column_sender.Width = 60;
            this.Column_netPort.HeaderText = "网口";
            this.Column_netPort.Name = "Column_netPort";
            this.Column_netPort.Width = 50;
            this.Column_card.HeaderText = "接收卡";
            this.Column_card.Name = "Column_card";
            this.Column_card.Width = 60;
            this.Column_temperature.HeaderText = "温度(℃)";
            this.Column_temperature.Name = "Column_temperature";
            this.Column_temperature.Width = 70;
            this.Column_voltage.HeaderText = "电压(V)";
            this.Column_voltage.Name = "Column_voltage";
            this.Column_voltage.Width = 70;
            this.Column_state.HeaderText = "状态";
            this.Column_state.Name = "Column_state";
            this.Column_state.Width = 70;
            // 
            // Frm_MonitorStatusDisplay
            // 
            this.ClientSize = new System.Drawing.Size(524, 334);
            this.Controls.Add(this.label_display);
            this.Controls.Add(this.comboBox_display);
            this.Controls.Add(this.label_type);
            this.Controls.Add(this.comboBox_type);
            this.Controls.Add(this.crystalButton_refresh);
            this.Controls.Add(this.dataGridView_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_MonitorStatusDisplay";
            this.Text = "系统监控";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_MonitorStatusDisplay_FormClosing);
            this.VisibleChanged += new System.EventHandler(this.OnPageChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_status)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_display;
        private System.Windows.Forms.ComboBox comboBox_display;
        private System.Windows.Forms.Label label_type;
        private System.Windows.Forms.ComboBox comboBox_type;
        private Nova.Control.CrystalButton crystalButton_refresh;
        private System.Windows.Forms.DataGridView dataGridView_status;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_sender;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_netPort;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_card;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_temperature;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_voltage;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_state;
    }
}
