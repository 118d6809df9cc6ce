namespace Nova.Diagnostics
{
    partial class Form_ErrorNotice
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
            this.label_Notice = new System.Windows.Forms.Label();
            this.textBox_Detail = new System.Windows.Forms.TextBox();
            this.button_SendReport = new Nova.Control.CrystalButton();
            this.button_Abort = new Nova.Control.CrystalButton();
            this.button_Close = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_Notice
            // 
            this.label_Notice.Location = new System.Drawing.Point(12, 9);
            this.label_Notice.Name = "label_Notice";
            this.label_Notice.Size = new System.Drawing.Size(460, 36);
            this.label_Notice.TabIndex = 0;
            this.label_Notice.Text = "程序运行出现异常，给您带来不便，敬请谅解！您可以把错误报告发送给我们，以便改进软件。";
            // 
            // textBox_Detail
            // 
            this.textBox_Detail.Location = new System.Drawing.Point(12, 48);
            this.textBox_Detail.Multiline = true;
            this.textBox_Detail.Name = "textBox_Detail";
            this.textBox_Detail.ReadOnly = true;
            this.textBox_Detail.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBox_Detail.Size = new System.Drawing.Size(460, 200);
            this.textBox_Detail.TabIndex = 1;
            this.textBox_Detail.WordWrap = false;
            // 
            // button_SendReport
            // 
            this.button_SendReport.Location = new System.Drawing.Point(12, 258);
            this.button_SendReport.Name = "button_SendReport";
            this.button_SendReport.Size = new System.Drawing.Size(120, 30);
            this.button_SendReport.TabIndex = 2;
            this.button_SendReport.Text = "发送错误报告";
            this.button_SendReport.Click += new System.EventHandler(this.button_SendReport_Click);
            // 
            // button_Abort
            // 
            this.button_Abort.DialogResult = System.Windows.Forms.DialogResult.Abort;
            this.button_Abort.Location = new System.Drawing.Point(276, 258);
            this.button_Abort.Name = "button_Abort";
            this.button_Abort.Size = new System.Drawing.Size(96, 30);
            this.button_Abort.TabIndex = 3;
            this.button_Abort.Text = "退出程序";
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.button_Close.Location = new System.Drawing.Point(376, 258);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(96, 30);
            this.button_Close.TabIndex = 4;
            this.button_Close.Text = "关闭";
            // 
            // Form_ErrorNotice
            // 
            this.AcceptButton = this.button_Close;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(484, 298);
            this.Controls.Add(this.label_Notice);
            this.Controls.Add(this.textBox_Detail);
            this.Controls.Add(this.button_SendReport);
            this.Controls.Add(this.button_Abort);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ErrorNotice";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "错误报告";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Form_ErrorNotice_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Notice;
        private System.Windows.Forms.TextBox textBox_Detail;
        private Nova.Control.CrystalButton button_SendReport;
        private Nova.Control.CrystalButton button_Abort;
        private Nova.Control.CrystalButton button_Close;
    }
}
