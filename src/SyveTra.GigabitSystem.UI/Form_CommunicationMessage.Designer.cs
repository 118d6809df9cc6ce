namespace SyveTra.GigabitSystem.UI
{
    partial class Form_CommunicationMessage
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
            this.listView_Message = new System.Windows.Forms.ListView();
            this.columnHeader_Time = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Port = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Type = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Address = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Result = new System.Windows.Forms.ColumnHeader();
            this.columnHeader_Data = new System.Windows.Forms.ColumnHeader();
            this.button_Clear = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // listView_Message
            // 
            this.listView_Message.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.listView_Message.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader_Time,
            this.columnHeader_Port,
            this.columnHeader_Type,
            this.columnHeader_Address,
            this.columnHeader_Result,
            this.columnHeader_Data});
            this.listView_Message.FullRowSelect = true;
            this.listView_Message.Location = new System.Drawing.Point(8, 8);
            this.listView_Message.Name = "listView_Message";
            this.listView_Message.Size = new System.Drawing.Size(624, 320);
            this.listView_Message.TabIndex = 0;
            this.listView_Message.View = System.Windows.Forms.View.Details;
            this.columnHeader_Time.Text = "时间";
            this.columnHeader_Time.Width = 90;
            this.columnHeader_Port.Text = "通信口";
            this.columnHeader_Port.Width = 60;
            this.columnHeader_Type.Text = "命令";
            this.columnHeader_Type.Width = 70;
            this.columnHeader_Address.Text = "地址";
            this.columnHeader_Address.Width = 130;
            this.columnHeader_Result.Text = "结果";
            this.columnHeader_Result.Width = 100;
            this.columnHeader_Data.Text = "数据";
            this.columnHeader_Data.Width = 170;
            // 
            // button_Clear
            // 
            this.button_Clear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Clear.Location = new System.Drawing.Point(552, 336);
            this.button_Clear.Name = "button_Clear";
            this.button_Clear.Size = new System.Drawing.Size(80, 30);
            this.button_Clear.TabIndex = 1;
            this.button_Clear.Text = "清除";
            this.button_Clear.Click += new System.EventHandler(this.button_Clear_Click);
            // 
            // Form_CommunicationMessage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(640, 374);
            this.Controls.Add(this.listView_Message);
            this.Controls.Add(this.button_Clear);
            this.Name = "Form_CommunicationMessage";
            this.ShowIcon = false;
            this.Text = "查看通信";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_CommunicationMessage_FormClosing);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.ListView listView_Message;
        private System.Windows.Forms.ColumnHeader columnHeader_Time;
        private System.Windows.Forms.ColumnHeader columnHeader_Port;
        private System.Windows.Forms.ColumnHeader columnHeader_Type;
        private System.Windows.Forms.ColumnHeader columnHeader_Address;
        private System.Windows.Forms.ColumnHeader columnHeader_Result;
        private System.Windows.Forms.ColumnHeader columnHeader_Data;
        private Nova.Control.CrystalButton button_Clear;
    }
}
