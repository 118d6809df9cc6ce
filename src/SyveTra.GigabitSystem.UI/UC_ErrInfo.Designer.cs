namespace SyveTra.GigabitSystem.UI
{
    partial class UC_ErrInfo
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

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.dataGridView_errInfo = new System.Windows.Forms.DataGridView();
            this.Column_display = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_fault = new System.Windows.Forms.DataGridViewLinkColumn();
            this.Column_alarm = new System.Windows.Forms.DataGridViewLinkColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_errInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_errInfo
            // 
            this.dataGridView_errInfo.AllowUserToAddRows = false;
            this.dataGridView_errInfo.AllowUserToDeleteRows = false;
            this.dataGridView_errInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_errInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_display, this.Column_fault, this.Column_alarm });
            this.dataGridView_errInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_errInfo.Name = "dataGridView_errInfo";
            this.dataGridView_errInfo.ReadOnly = true;
            this.dataGridView_errInfo.RowHeadersVisible = false;
            this.dataGridView_errInfo.TabIndex = 0;
            this.dataGridView_errInfo.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_errInfo_CellContentClick);
            // 
            // Column_display
            // 
            this.Column_display.HeaderText = "显示屏";
            this.Column_display.Name = "Column_display";
            // 
            // Column_fault
            // 
            this.Column_fault.HeaderText = "故障";
            this.Column_fault.Name = "Column_fault";
            // 
            // Column_alarm
            // 
            this.Column_alarm.HeaderText = "告警";
            this.Column_alarm.Name = "Column_alarm";
            // 
            // UC_ErrInfo
            // 
            this.Controls.Add(this.dataGridView_errInfo);
            this.Name = "UC_ErrInfo";
            this.Size = new System.Drawing.Size(240, 150);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_errInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_errInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_display;
        private System.Windows.Forms.DataGridViewLinkColumn Column_fault;
        private System.Windows.Forms.DataGridViewLinkColumn Column_alarm;
    }
}
