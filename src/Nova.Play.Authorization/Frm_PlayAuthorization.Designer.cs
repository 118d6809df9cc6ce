namespace Nova.Play.Authorization
{
    partial class Frm_PlayAuthorization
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
            this.label_PlayKey = new System.Windows.Forms.Label();
            this.textBox_PlayKey = new System.Windows.Forms.TextBox();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.crystalButton_Exit = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_PlayKey
            // 
            this.label_PlayKey.AutoSize = true;
            this.label_PlayKey.Location = new System.Drawing.Point(20, 24);
            this.label_PlayKey.Name = "label_PlayKey";
            this.label_PlayKey.TabIndex = 0;
            this.label_PlayKey.Text = "播放授权码：";
            // 
            // textBox_PlayKey
            // 
            this.textBox_PlayKey.Location = new System.Drawing.Point(110, 20);
            this.textBox_PlayKey.Name = "textBox_PlayKey";
            this.textBox_PlayKey.Size = new System.Drawing.Size(200, 21);
            this.textBox_PlayKey.TabIndex = 1;
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Set.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Set.Location = new System.Drawing.Point(80, 60);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_Set.TabIndex = 2;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // crystalButton_Exit
            // 
            this.crystalButton_Exit.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Exit.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Exit.Location = new System.Drawing.Point(185, 60);
            this.crystalButton_Exit.Name = "crystalButton_Exit";
            this.crystalButton_Exit.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_Exit.TabIndex = 3;
            this.crystalButton_Exit.Text = "退出";
            this.crystalButton_Exit.UseVisualStyleBackColor = false;
            // 
            // Frm_PlayAuthorization
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.crystalButton_Exit;
            this.ClientSize = new System.Drawing.Size(340, 105);
            this.Controls.Add(this.label_PlayKey);
            this.Controls.Add(this.textBox_PlayKey);
            this.Controls.Add(this.crystalButton_Set);
            this.Controls.Add(this.crystalButton_Exit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_PlayAuthorization";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "播放授权";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_PlayKey;
        private System.Windows.Forms.TextBox textBox_PlayKey;
        private Nova.Control.CrystalButton crystalButton_Set;
        private Nova.Control.CrystalButton crystalButton_Exit;
    }
}
