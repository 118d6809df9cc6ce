namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ColorRestore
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
            this.checkBox_enable = new System.Windows.Forms.CheckBox();
            this.dataGridView_matrix = new System.Windows.Forms.DataGridView();
            this.Column_r = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_g = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_b = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_read = new Nova.Control.CrystalButton();
            this.crystalButton_send = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_matrix)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBox_enable
            // 
            this.checkBox_enable.Location = new System.Drawing.Point(12, 12);
            this.checkBox_enable.Name = "checkBox_enable";
            this.checkBox_enable.Size = new System.Drawing.Size(200, 20);
            this.checkBox_enable.TabIndex = 0;
            this.checkBox_enable.Text = "开启色彩还原";
            // 
            // dataGridView_matrix
            // 
            this.dataGridView_matrix.AllowUserToAddRows = false;
            this.dataGridView_matrix.AllowUserToDeleteRows = false;
            this.dataGridView_matrix.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_r, this.Column_g, this.Column_b });
            this.dataGridView_matrix.Location = new System.Drawing.Point(12, 40);
            this.dataGridView_matrix.Name = "dataGridView_matrix";
            this.dataGridView_matrix.RowHeadersWidth = 40;
            this.dataGridView_matrix.Size = new System.Drawing.Size(275, 100);
            this.dataGridView_matrix.TabIndex = 1;
            // 
            // Column_r
            // 
            this.Column_r.HeaderText = "R";
            this.Column_r.Name = "Column_r";
            this.Column_r.Width = 70;
            // 
            // Column_g
            // 
            this.Column_g.HeaderText = "G";
            this.Column_g.Name = "Column_g";
            this.Column_g.Width = 70;
            // 
            // Column_b
            // 
            this.Column_b.HeaderText = "B";
            this.Column_b.Name = "Column_b";
            this.Column_b.Width = 70;
            // 
            // crystalButton_read
            // 
            this.crystalButton_read.Location = new System.Drawing.Point(107, 150);
            this.crystalButton_read.Name = "crystalButton_read";
            this.crystalButton_read.Size = new System.Drawing.Size(85, 25);
            this.crystalButton_read.TabIndex = 2;
            this.crystalButton_read.Text = "读取";
            this.crystalButton_read.Click += new System.EventHandler(this.crystalButton_read_Click);
            // 
            // crystalButton_send
            // 
            this.crystalButton_send.Location = new System.Drawing.Point(202, 150);
            this.crystalButton_send.Name = "crystalButton_send";
            this.crystalButton_send.Size = new System.Drawing.Size(85, 25);
            this.crystalButton_send.TabIndex = 3;
            this.crystalButton_send.Text = "发送";
            this.crystalButton_send.Click += new System.EventHandler(this.crystalButton_send_Click);
            // 
            // Frm_ColorRestore
            // 
            this.ClientSize = new System.Drawing.Size(299, 186);
            this.Controls.Add(this.checkBox_enable);
            this.Controls.Add(this.dataGridView_matrix);
            this.Controls.Add(this.crystalButton_read);
            this.Controls.Add(this.crystalButton_send);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_ColorRestore";
            this.Text = "色彩还原";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_matrix)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.CheckBox checkBox_enable;
        private System.Windows.Forms.DataGridView dataGridView_matrix;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_r;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_g;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_b;
        private Nova.Control.CrystalButton crystalButton_read;
        private Nova.Control.CrystalButton crystalButton_send;
    }
}
