namespace SyveTra.GigabitSystem.UI
{
    partial class FrmPointDetect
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
            this.dataGridView_screen = new System.Windows.Forms.DataGridView();
            this.Column_screen = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_cardCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_threshold = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_result = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_detect = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_screen)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_screen
            // 
            this.dataGridView_screen.AllowUserToAddRows = false;
            this.dataGridView_screen.AllowUserToDeleteRows = false;
            this.dataGridView_screen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_screen, this.Column_cardCount, this.Column_threshold, this.Column_result });
            this.dataGridView_screen.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_screen.Name = "dataGridView_screen";
            this.dataGridView_screen.RowHeadersVisible = false;
            this.dataGridView_screen.Size = new System.Drawing.Size(360, 200);
            this.dataGridView_screen.TabIndex = 0;
            this.Column_screen.HeaderText = "显示屏";
            this.Column_screen.Name = "Column_screen";
            this.Column_screen.ReadOnly = true;
            this.Column_screen.Width = 90;
            this.Column_cardCount.HeaderText = "接收卡数";
            this.Column_cardCount.Name = "Column_cardCount";
            this.Column_cardCount.ReadOnly = true;
            this.Column_cardCount.Width = 70;
            this.Column_threshold.HeaderText = "检测阈值";
            this.Column_threshold.Name = "Column_threshold";
            this.Column_threshold.Width = 70;
            this.Column_result.HeaderText = "坏点数";
            this.Column_result.Name = "Column_result";
            this.Column_result.ReadOnly = true;
            this.Column_result.Width = 90;
            // 
            // crystalButton_detect
            // 
            this.crystalButton_detect.Location = new System.Drawing.Point(272, 220);
            this.crystalButton_detect.Name = "crystalButton_detect";
            this.crystalButton_detect.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_detect.TabIndex = 1;
            this.crystalButton_detect.Text = "开始检测";
            this.crystalButton_detect.Click += new System.EventHandler(this.crystalButton_detect_Click);
            // 
            // FrmPointDetect
            // 
            this.ClientSize = new System.Drawing.Size(384, 254);
            this.Controls.Add(this.dataGridView_screen);
            this.Controls.Add(this.crystalButton_detect);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmPointDetect";
            this.Text = "点检测";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmPointDetect_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_screen)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_screen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_screen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_cardCount;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_threshold;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_result;
        private Nova.Control.CrystalButton crystalButton_detect;
    }
}
