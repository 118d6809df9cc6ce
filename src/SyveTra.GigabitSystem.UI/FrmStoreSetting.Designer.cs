namespace SyveTra.GigabitSystem.UI
{
    partial class FrmStoreSetting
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
            this.Column_size = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column_enable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column_picture = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.crystalButton_browse = new Nova.Control.CrystalButton();
            this.crystalButton_store = new Nova.Control.CrystalButton();
            this.label_status = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_screen)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView_screen
            // 
            this.dataGridView_screen.AllowUserToAddRows = false;
            this.dataGridView_screen.AllowUserToDeleteRows = false;
            this.dataGridView_screen.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { this.Column_screen, this.Column_size, this.Column_enable, this.Column_picture });
            this.dataGridView_screen.Location = new System.Drawing.Point(12, 12);
            this.dataGridView_screen.Name = "dataGridView_screen";
            this.dataGridView_screen.RowHeadersVisible = false;
            this.dataGridView_screen.Size = new System.Drawing.Size(480, 200);
            this.dataGridView_screen.TabIndex = 0;
            // 
            // Column_screen
            // 
            this.Column_screen.HeaderText = "显示屏";
            this.Column_screen.Name = "Column_screen";
            this.Column_screen.ReadOnly = true;
            this.Column_screen.Width = 80;
            // 
            // Column_size
            // 
            this.Column_size.HeaderText = "尺寸";
            this.Column_size.Name = "Column_size";
            this.Column_size.ReadOnly = true;
            this.Column_size.Width = 80;
            // 
            // Column_enable
            // 
            this.Column_enable.HeaderText = "启用";
            this.Column_enable.Name = "Column_enable";
            this.Column_enable.Width = 50;
            // 
            // Column_picture
            // 
            this.Column_picture.HeaderText = "图片文件";
            this.Column_picture.Name = "Column_picture";
            this.Column_picture.Width = 250;
            // 
            // crystalButton_browse
            // 
            this.crystalButton_browse.Location = new System.Drawing.Point(282, 220);
            this.crystalButton_browse.Name = "crystalButton_browse";
            this.crystalButton_browse.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_browse.TabIndex = 1;
            this.crystalButton_browse.Text = "选择图片...";
            this.crystalButton_browse.Click += new System.EventHandler(this.crystalButton_browse_Click);
            // 
            // crystalButton_store
            // 
            this.crystalButton_store.Location = new System.Drawing.Point(392, 220);
            this.crystalButton_store.Name = "crystalButton_store";
            this.crystalButton_store.Size = new System.Drawing.Size(100, 25);
            this.crystalButton_store.TabIndex = 2;
            this.crystalButton_store.Text = "存储";
            this.crystalButton_store.Click += new System.EventHandler(this.crystalButton_store_Click);
            // 
            // label_status
            // 
            this.label_status.Location = new System.Drawing.Point(12, 224);
            this.label_status.Name = "label_status";
            this.label_status.Size = new System.Drawing.Size(260, 20);
            this.label_status.TabIndex = 3;
            // 
            // FrmStoreSetting
            // 
            this.ClientSize = new System.Drawing.Size(504, 254);
            this.Controls.Add(this.dataGridView_screen);
            this.Controls.Add(this.crystalButton_browse);
            this.Controls.Add(this.crystalButton_store);
            this.Controls.Add(this.label_status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "FrmStoreSetting";
            this.Text = "画面预存";
            this.Load += new System.EventHandler(this.FrmStoreSetting_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmStoreSetting_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_screen)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView_screen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_screen;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_size;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column_enable;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_picture;
        private Nova.Control.CrystalButton crystalButton_browse;
        private Nova.Control.CrystalButton crystalButton_store;
        private System.Windows.Forms.Label label_status;
    }
}
