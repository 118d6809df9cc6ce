namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_TVScreenConfig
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
            this.label_FieldRate = new System.Windows.Forms.Label();
            this.dataGridView_ScanBoard = new System.Windows.Forms.DataGridView();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ScanBoard)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(12, 12);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(53, 12);
            this.label_Port.TabIndex = 0;
            this.label_Port.Text = "通信口：";
            // 
            // label_FieldRate
            // 
            this.label_FieldRate.AutoSize = true;
            this.label_FieldRate.Location = new System.Drawing.Point(200, 12);
            this.label_FieldRate.Name = "label_FieldRate";
            this.label_FieldRate.Size = new System.Drawing.Size(41, 12);
            this.label_FieldRate.TabIndex = 1;
            this.label_FieldRate.Text = "场频：";
            // 
            // dataGridView_ScanBoard
            // 
            this.dataGridView_ScanBoard.AllowUserToAddRows = false;
            this.dataGridView_ScanBoard.AllowUserToDeleteRows = false;
            this.dataGridView_ScanBoard.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_ScanBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ScanBoard.Location = new System.Drawing.Point(12, 35);
            this.dataGridView_ScanBoard.Name = "dataGridView_ScanBoard";
            this.dataGridView_ScanBoard.Size = new System.Drawing.Size(460, 200);
            this.dataGridView_ScanBoard.TabIndex = 2;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Location = new System.Drawing.Point(372, 245);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_Send.TabIndex = 3;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.UseVisualStyleBackColor = true;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // Frm_TVScreenConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(484, 285);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.label_FieldRate);
            this.Controls.Add(this.dataGridView_ScanBoard);
            this.Controls.Add(this.crystalButton_Send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Frm_TVScreenConfig";
            this.Text = "电视卡屏体配置";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ScanBoard)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.Label label_FieldRate;
        private System.Windows.Forms.DataGridView dataGridView_ScanBoard;
        private Nova.Control.CrystalButton crystalButton_Send;
    }
}
