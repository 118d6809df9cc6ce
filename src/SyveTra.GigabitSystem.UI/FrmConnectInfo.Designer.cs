namespace SyveTra.GigabitSystem.UI
{
    partial class FrmConnectInfo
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
            this.dataGridView_ConnectInfo = new System.Windows.Forms.DataGridView();
            this.Column_Port = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Type = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_Count = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnectInfo)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_ConnectInfo
            // 
            this.dataGridView_ConnectInfo.AllowUserToAddRows = false;
            this.dataGridView_ConnectInfo.AllowUserToDeleteRows = false;
            this.dataGridView_ConnectInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_ConnectInfo.BackgroundColor = System.Drawing.Color.AliceBlue;
            this.dataGridView_ConnectInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column_Port,
            this.Column_Type,
            this.Column_Count});
            this.dataGridView_ConnectInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView_ConnectInfo.Name = "dataGridView_ConnectInfo";
            this.dataGridView_ConnectInfo.ReadOnly = true;
            this.dataGridView_ConnectInfo.RowHeadersVisible = false;
            this.dataGridView_ConnectInfo.TabIndex = 0;
            // 
            // Column_Port
            // 
            this.Column_Port.HeaderText = "通信口";
            this.Column_Port.Name = "Column_Port";
            // 
            // Column_Type
            // 
            this.Column_Type.HeaderText = "设备类型";
            this.Column_Type.Name = "Column_Type";
            // 
            // Column_Count
            // 
            this.Column_Count.HeaderText = "设备数量";
            this.Column_Count.Name = "Column_Count";
            // 
            // FrmConnectInfo
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(360, 160);
            this.Controls.Add(this.dataGridView_ConnectInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FrmConnectInfo";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "连接详情";
            this.Deactivate += new System.EventHandler(this.FrmConnectInfo_Deactivate);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ConnectInfo)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_ConnectInfo;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Port;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Type;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Count;
    }
}
