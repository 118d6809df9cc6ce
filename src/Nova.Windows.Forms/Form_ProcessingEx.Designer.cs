namespace Nova.Windows.Forms
{
    partial class Form_ProcessingEx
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
            this.label_Process = new System.Windows.Forms.Label();
            this.progressBar_Process = new System.Windows.Forms.ProgressBar();
            this.button_Cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_Process
            // 
            this.label_Process.Location = new System.Drawing.Point(12, 12);
            this.label_Process.Name = "label_Process";
            this.label_Process.Size = new System.Drawing.Size(336, 36);
            this.label_Process.Text = "正在处理，请稍候……";
            // 
            // progressBar_Process
            // 
            this.progressBar_Process.Location = new System.Drawing.Point(12, 52);
            this.progressBar_Process.MarqueeAnimationSpeed = 50;
            this.progressBar_Process.Name = "progressBar_Process";
            this.progressBar_Process.Size = new System.Drawing.Size(336, 20);
            this.progressBar_Process.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // button_Cancel
            // 
            this.button_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Cancel.Location = new System.Drawing.Point(268, 80);
            this.button_Cancel.Name = "button_Cancel";
            this.button_Cancel.Size = new System.Drawing.Size(80, 30);
            this.button_Cancel.TabIndex = 0;
            this.button_Cancel.Text = "取消";
            this.button_Cancel.Visible = false;
            // 
            // Form_ProcessingEx
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(360, 118);
            this.ControlBox = false;
            this.Controls.Add(this.label_Process);
            this.Controls.Add(this.progressBar_Process);
            this.Controls.Add(this.button_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Form_ProcessingEx";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label label_Process;
        private System.Windows.Forms.ProgressBar progressBar_Process;
        private Nova.Control.CrystalButton button_Cancel;
    }
}
