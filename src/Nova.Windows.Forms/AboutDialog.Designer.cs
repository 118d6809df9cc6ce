namespace Nova.Windows.Forms
{
    partial class AboutDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && pictureBox_About.Image != null)
            {
                pictureBox_About.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.pictureBox_About = new System.Windows.Forms.PictureBox();
            this.label_ProductName = new System.Windows.Forms.Label();
            this.label_Reserved1 = new System.Windows.Forms.Label();
            this.label_Reserved2 = new System.Windows.Forms.Label();
            this.label_CopyRight = new System.Windows.Forms.Label();
            this.label_CompanyName = new System.Windows.Forms.Label();
            this.linkLabel_URL = new System.Windows.Forms.LinkLabel();
            this.button_OK = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_About)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox_About
            // 
            this.pictureBox_About.Location = new System.Drawing.Point(12, 12);
            this.pictureBox_About.Name = "pictureBox_About";
            this.pictureBox_About.Size = new System.Drawing.Size(120, 150);
            this.pictureBox_About.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox_About.TabStop = false;
            // 
            // label_ProductName
            // 
            this.label_ProductName.Location = new System.Drawing.Point(144, 12);
            this.label_ProductName.Name = "label_ProductName";
            this.label_ProductName.Size = new System.Drawing.Size(280, 20);
            // 
            // label_Reserved1
            // 
            this.label_Reserved1.Location = new System.Drawing.Point(144, 38);
            this.label_Reserved1.Name = "label_Reserved1";
            this.label_Reserved1.Size = new System.Drawing.Size(280, 20);
            // 
            // label_Reserved2
            // 
            this.label_Reserved2.Location = new System.Drawing.Point(144, 64);
            this.label_Reserved2.Name = "label_Reserved2";
            this.label_Reserved2.Size = new System.Drawing.Size(280, 20);
            // 
            // label_CopyRight
            // 
            this.label_CopyRight.Location = new System.Drawing.Point(144, 90);
            this.label_CopyRight.Name = "label_CopyRight";
            this.label_CopyRight.Size = new System.Drawing.Size(280, 20);
            // 
            // label_CompanyName
            // 
            this.label_CompanyName.Location = new System.Drawing.Point(144, 116);
            this.label_CompanyName.Name = "label_CompanyName";
            this.label_CompanyName.Size = new System.Drawing.Size(280, 20);
            // 
            // linkLabel_URL
            // 
            this.linkLabel_URL.Location = new System.Drawing.Point(144, 142);
            this.linkLabel_URL.Name = "linkLabel_URL";
            this.linkLabel_URL.Size = new System.Drawing.Size(280, 20);
            this.linkLabel_URL.TabIndex = 1;
            this.linkLabel_URL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_URL_LinkClicked);
            // 
            // button_OK
            // 
            this.button_OK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_OK.Location = new System.Drawing.Point(344, 172);
            this.button_OK.Name = "button_OK";
            this.button_OK.Size = new System.Drawing.Size(80, 30);
            this.button_OK.TabIndex = 0;
            this.button_OK.Text = "确定";
            // 
            // AboutDialog
            // 
            this.AcceptButton = this.button_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.button_OK;
            this.ClientSize = new System.Drawing.Size(436, 212);
            this.Controls.Add(this.pictureBox_About);
            this.Controls.Add(this.label_ProductName);
            this.Controls.Add(this.label_Reserved1);
            this.Controls.Add(this.label_Reserved2);
            this.Controls.Add(this.label_CopyRight);
            this.Controls.Add(this.label_CompanyName);
            this.Controls.Add(this.linkLabel_URL);
            this.Controls.Add(this.button_OK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "关于";
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_About)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.PictureBox pictureBox_About;
        private System.Windows.Forms.Label label_ProductName;
        private System.Windows.Forms.Label label_Reserved1;
        private System.Windows.Forms.Label label_Reserved2;
        private System.Windows.Forms.Label label_CopyRight;
        private System.Windows.Forms.Label label_CompanyName;
        private System.Windows.Forms.LinkLabel linkLabel_URL;
        private Nova.Control.CrystalButton button_OK;
    }
}
