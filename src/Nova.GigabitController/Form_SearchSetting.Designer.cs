namespace Nova.GigabitController
{
    partial class Form_SearchSetting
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
            this.label_SearchTimes = new System.Windows.Forms.Label();
            this.numericUpDown_SearchTimes = new System.Windows.Forms.NumericUpDown();
            this.label_SearchSecs = new System.Windows.Forms.Label();
            this.numericUpDown_SearchSecs = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SearchTimes)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SearchSecs)).BeginInit();
            this.SuspendLayout();
            // 
            // label_SearchTimes
            // 
            this.label_SearchTimes.AutoSize = true;
            this.label_SearchTimes.Location = new System.Drawing.Point(20, 22);
            this.label_SearchTimes.Name = "label_SearchTimes";
            this.label_SearchTimes.TabIndex = 0;
            this.label_SearchTimes.Text = "搜索次数：";
            // 
            // numericUpDown_SearchTimes
            // 
            this.numericUpDown_SearchTimes.Location = new System.Drawing.Point(130, 20);
            this.numericUpDown_SearchTimes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_SearchTimes.Name = "numericUpDown_SearchTimes";
            this.numericUpDown_SearchTimes.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_SearchTimes.TabIndex = 1;
            this.numericUpDown_SearchTimes.Value = new decimal(new int[] { 3, 0, 0, 0 });
            // 
            // label_SearchSecs
            // 
            this.label_SearchSecs.AutoSize = true;
            this.label_SearchSecs.Location = new System.Drawing.Point(20, 54);
            this.label_SearchSecs.Name = "label_SearchSecs";
            this.label_SearchSecs.TabIndex = 2;
            this.label_SearchSecs.Text = "每次搜索时间(秒)：";
            // 
            // numericUpDown_SearchSecs
            // 
            this.numericUpDown_SearchSecs.Location = new System.Drawing.Point(130, 52);
            this.numericUpDown_SearchSecs.Maximum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDown_SearchSecs.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_SearchSecs.Name = "numericUpDown_SearchSecs";
            this.numericUpDown_SearchSecs.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_SearchSecs.TabIndex = 3;
            this.numericUpDown_SearchSecs.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_OK.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_OK.Location = new System.Drawing.Point(40, 92);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_OK.TabIndex = 4;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.UseVisualStyleBackColor = false;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(140, 92);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_Cancel.TabIndex = 5;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = false;
            // 
            // Form_SearchSetting
            // 
            this.AcceptButton = this.crystalButton_OK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.CancelButton = this.crystalButton_Cancel;
            this.ClientSize = new System.Drawing.Size(255, 137);
            this.Controls.Add(this.label_SearchTimes);
            this.Controls.Add(this.numericUpDown_SearchTimes);
            this.Controls.Add(this.label_SearchSecs);
            this.Controls.Add(this.numericUpDown_SearchSecs);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.crystalButton_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_SearchSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "搜索设置";
            this.Load += new System.EventHandler(this.Form_SearchSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SearchTimes)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SearchSecs)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_SearchTimes;
        private System.Windows.Forms.NumericUpDown numericUpDown_SearchTimes;
        private System.Windows.Forms.Label label_SearchSecs;
        private System.Windows.Forms.NumericUpDown numericUpDown_SearchSecs;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;
    }
}
