namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_HWInfo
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
            this.listView_info = new System.Windows.Forms.ListView();
            this.columnHeader_item = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_value = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // listView_info
            // 
            this.listView_info.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader_item, this.columnHeader_value });
            this.listView_info.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_info.FullRowSelect = true;
            this.listView_info.Name = "listView_info";
            this.listView_info.TabIndex = 0;
            this.listView_info.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader_item
            // 
            this.columnHeader_item.Text = "项目";
            this.columnHeader_item.Width = 110;
            // 
            // columnHeader_value
            // 
            this.columnHeader_value.Text = "内容";
            this.columnHeader_value.Width = 200;
            // 
            // Frm_HWInfo
            // 
            this.ClientSize = new System.Drawing.Size(324, 181);
            this.Controls.Add(this.listView_info);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_HWInfo";
            this.Text = "硬件信息";
            this.Load += new System.EventHandler(this.Frm_HWInfo_Load);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listView_info;
        private System.Windows.Forms.ColumnHeader columnHeader_item;
        private System.Windows.Forms.ColumnHeader columnHeader_value;
    }
}
