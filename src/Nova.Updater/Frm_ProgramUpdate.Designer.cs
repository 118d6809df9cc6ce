namespace Nova.Updater
{
    partial class Frm_ProgramUpdate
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
            this.label_Info = new System.Windows.Forms.Label();
            this.progressBar_DownLoad = new System.Windows.Forms.ProgressBar();
            this.button_DownLoad = new Nova.Control.CrystalButton();
            this.button_Close = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_Info
            // 
            this.label_Info.Location = new System.Drawing.Point(12, 12);
            this.label_Info.Name = "label_Info";
            this.label_Info.Size = new System.Drawing.Size(376, 48);
            this.label_Info.TabIndex = 0;
            // 
            // progressBar_DownLoad
            // 
            this.progressBar_DownLoad.Location = new System.Drawing.Point(12, 66);
            this.progressBar_DownLoad.Name = "progressBar_DownLoad";
            this.progressBar_DownLoad.Size = new System.Drawing.Size(376, 20);
            this.progressBar_DownLoad.TabIndex = 1;
            // 
            // button_DownLoad
            // 
            this.button_DownLoad.Enabled = false;
            this.button_DownLoad.Location = new System.Drawing.Point(220, 96);
            this.button_DownLoad.Name = "button_DownLoad";
            this.button_DownLoad.Size = new System.Drawing.Size(80, 30);
            this.button_DownLoad.TabIndex = 2;
            this.button_DownLoad.Text = "下载";
            this.button_DownLoad.Click += new System.EventHandler(this.button_DownLoad_Click);
            // 
            // button_Close
            // 
            this.button_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Close.Location = new System.Drawing.Point(308, 96);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(80, 30);
            this.button_Close.TabIndex = 3;
            this.button_Close.Text = "关闭";
            // 
            // Frm_ProgramUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.button_Close;
            this.ClientSize = new System.Drawing.Size(400, 136);
            this.Controls.Add(this.label_Info);
            this.Controls.Add(this.progressBar_DownLoad);
            this.Controls.Add(this.button_DownLoad);
            this.Controls.Add(this.button_Close);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ProgramUpdate";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "软件更新";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_ProgramUpdate_FormClosed);
            this.Shown += new System.EventHandler(this.Frm_ProgramUpdate_Shown);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Info;
        private System.Windows.Forms.ProgressBar progressBar_DownLoad;
        private Nova.Control.CrystalButton button_DownLoad;
        private Nova.Control.CrystalButton button_Close;
    }
}
