namespace Nova.GigabitController
{
    partial class UC_GlobalSetting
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
            this.label_Screen = new System.Windows.Forms.Label();
            this.label_Brightness = new System.Windows.Forms.Label();
            this.numericUpDown_Brightness = new System.Windows.Forms.NumericUpDown();
            this.label_Gamma = new System.Windows.Forms.Label();
            this.numericUpDown_Gamma = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gamma)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Screen
            // 
            this.label_Screen.AutoSize = true;
            this.label_Screen.Location = new System.Drawing.Point(12, 12);
            this.label_Screen.Name = "label_Screen";
            this.label_Screen.Size = new System.Drawing.Size(0, 12);
            this.label_Screen.TabIndex = 0;
            // 
            // label_Brightness
            // 
            this.label_Brightness.AutoSize = true;
            this.label_Brightness.Location = new System.Drawing.Point(12, 42);
            this.label_Brightness.Name = "label_Brightness";
            this.label_Brightness.Size = new System.Drawing.Size(41, 12);
            this.label_Brightness.TabIndex = 1;
            this.label_Brightness.Text = "亮度：";
            // 
            // numericUpDown_Brightness
            // 
            this.numericUpDown_Brightness.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Brightness.Location = new System.Drawing.Point(80, 39);
            this.numericUpDown_Brightness.Name = "numericUpDown_Brightness";
            this.numericUpDown_Brightness.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Brightness.TabIndex = 2;
            // 
            // label_Gamma
            // 
            this.label_Gamma.AutoSize = true;
            this.label_Gamma.Location = new System.Drawing.Point(12, 72);
            this.label_Gamma.Name = "label_Gamma";
            this.label_Gamma.Size = new System.Drawing.Size(41, 12);
            this.label_Gamma.TabIndex = 3;
            this.label_Gamma.Text = "Gamma：";
            // 
            // numericUpDown_Gamma
            // 
            this.numericUpDown_Gamma.DecimalPlaces = 1;
            this.numericUpDown_Gamma.Increment = new decimal(new int[] { 1, 0, 0, 65536 });
            this.numericUpDown_Gamma.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Gamma.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
            this.numericUpDown_Gamma.Value = new decimal(new int[] { 22, 0, 0, 65536 });
            this.numericUpDown_Gamma.Location = new System.Drawing.Point(80, 69);
            this.numericUpDown_Gamma.Name = "numericUpDown_Gamma";
            this.numericUpDown_Gamma.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Gamma.TabIndex = 4;
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Location = new System.Drawing.Point(80, 100);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Read.TabIndex = 5;
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.UseVisualStyleBackColor = true;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.Location = new System.Drawing.Point(170, 100);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Set.TabIndex = 6;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.UseVisualStyleBackColor = true;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // UC_GlobalSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Size = new System.Drawing.Size(300, 140);
            this.Controls.Add(this.label_Screen);
            this.Controls.Add(this.label_Brightness);
            this.Controls.Add(this.numericUpDown_Brightness);
            this.Controls.Add(this.label_Gamma);
            this.Controls.Add(this.numericUpDown_Gamma);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.crystalButton_Set);
            this.Name = "UC_GlobalSetting";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Gamma)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Screen;
        private System.Windows.Forms.Label label_Brightness;
        private System.Windows.Forms.NumericUpDown numericUpDown_Brightness;
        private System.Windows.Forms.Label label_Gamma;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gamma;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Set;
    }
}
