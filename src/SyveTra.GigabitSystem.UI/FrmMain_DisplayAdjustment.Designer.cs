namespace SyveTra.GigabitSystem.UI
{
    partial class FrmMain_DisplayAdjustment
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
            this.label_Display = new System.Windows.Forms.Label();
            this.comboBox_Display = new System.Windows.Forms.ComboBox();
            this.label_Brightness = new System.Windows.Forms.Label();
            this.numericUpDown_Brightness = new System.Windows.Forms.NumericUpDown();
            this.panel_Color = new System.Windows.Forms.Panel();
            this.label_Red = new System.Windows.Forms.Label();
            this.numericUpDown_Red = new System.Windows.Forms.NumericUpDown();
            this.label_Green = new System.Windows.Forms.Label();
            this.numericUpDown_Green = new System.Windows.Forms.NumericUpDown();
            this.label_Blue = new System.Windows.Forms.Label();
            this.numericUpDown_Blue = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Red)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Green)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Blue)).BeginInit();
            this.SuspendLayout();
            // 
            // label_Display
            // 
            this.label_Display.AutoSize = true;
            this.label_Display.Location = new System.Drawing.Point(12, 15);
            this.label_Display.Name = "label_Display";
            this.label_Display.Size = new System.Drawing.Size(53, 12);
            this.label_Display.TabIndex = 0;
            this.label_Display.Text = "显示屏：";
            // 
            // comboBox_Display
            // 
            this.comboBox_Display.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Display.Location = new System.Drawing.Point(80, 12);
            this.comboBox_Display.Name = "comboBox_Display";
            this.comboBox_Display.Size = new System.Drawing.Size(180, 20);
            this.comboBox_Display.TabIndex = 1;
            // 
            // label_Brightness
            // 
            this.label_Brightness.AutoSize = true;
            this.label_Brightness.Location = new System.Drawing.Point(12, 48);
            this.label_Brightness.Name = "label_Brightness";
            this.label_Brightness.Size = new System.Drawing.Size(53, 12);
            this.label_Brightness.TabIndex = 2;
            this.label_Brightness.Text = "亮度：";
            // 
            // numericUpDown_Brightness
            // 
            this.numericUpDown_Brightness.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Brightness.Location = new System.Drawing.Point(80, 45);
            this.numericUpDown_Brightness.Name = "numericUpDown_Brightness";
            this.numericUpDown_Brightness.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Brightness.TabIndex = 3;
            // 
            // panel_Color
            // 
            this.panel_Color.Location = new System.Drawing.Point(0, 75);
            this.panel_Color.Name = "panel_Color";
            this.panel_Color.Size = new System.Drawing.Size(280, 90);
            this.panel_Color.TabIndex = 4;
            this.panel_Color.Controls.Add(this.label_Red);
            this.panel_Color.Controls.Add(this.numericUpDown_Red);
            this.panel_Color.Controls.Add(this.label_Green);
            this.panel_Color.Controls.Add(this.numericUpDown_Green);
            this.panel_Color.Controls.Add(this.label_Blue);
            this.panel_Color.Controls.Add(this.numericUpDown_Blue);
            // 
            // label_Red
            // 
            this.label_Red.AutoSize = true;
            this.label_Red.Location = new System.Drawing.Point(12, 6);
            this.label_Red.Name = "label_Red";
            this.label_Red.Size = new System.Drawing.Size(29, 12);
            this.label_Red.TabIndex = 5;
            this.label_Red.Text = "红：";
            // 
            // numericUpDown_Red
            // 
            this.numericUpDown_Red.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Red.Location = new System.Drawing.Point(80, 3);
            this.numericUpDown_Red.Name = "numericUpDown_Red";
            this.numericUpDown_Red.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Red.TabIndex = 6;
            // 
            // label_Green
            // 
            this.label_Green.AutoSize = true;
            this.label_Green.Location = new System.Drawing.Point(12, 34);
            this.label_Green.Name = "label_Green";
            this.label_Green.Size = new System.Drawing.Size(29, 12);
            this.label_Green.TabIndex = 7;
            this.label_Green.Text = "绿：";
            // 
            // numericUpDown_Green
            // 
            this.numericUpDown_Green.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Green.Location = new System.Drawing.Point(80, 31);
            this.numericUpDown_Green.Name = "numericUpDown_Green";
            this.numericUpDown_Green.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Green.TabIndex = 8;
            // 
            // label_Blue
            // 
            this.label_Blue.AutoSize = true;
            this.label_Blue.Location = new System.Drawing.Point(12, 62);
            this.label_Blue.Name = "label_Blue";
            this.label_Blue.Size = new System.Drawing.Size(29, 12);
            this.label_Blue.TabIndex = 9;
            this.label_Blue.Text = "蓝：";
            // 
            // numericUpDown_Blue
            // 
            this.numericUpDown_Blue.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_Blue.Location = new System.Drawing.Point(80, 59);
            this.numericUpDown_Blue.Name = "numericUpDown_Blue";
            this.numericUpDown_Blue.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Blue.TabIndex = 10;
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Location = new System.Drawing.Point(80, 175);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Read.TabIndex = 11;
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.UseVisualStyleBackColor = true;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.Location = new System.Drawing.Point(175, 175);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Set.TabIndex = 12;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.UseVisualStyleBackColor = true;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // FrmMain_DisplayAdjustment
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(280, 215);
            this.Controls.Add(this.label_Display);
            this.Controls.Add(this.comboBox_Display);
            this.Controls.Add(this.label_Brightness);
            this.Controls.Add(this.numericUpDown_Brightness);
            this.Controls.Add(this.panel_Color);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.crystalButton_Set);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmMain_DisplayAdjustment";
            this.Text = "亮度调节";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Brightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Red)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Green)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Blue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Display;
        private System.Windows.Forms.ComboBox comboBox_Display;
        private System.Windows.Forms.Label label_Brightness;
        private System.Windows.Forms.NumericUpDown numericUpDown_Brightness;
        private System.Windows.Forms.Panel panel_Color;
        private System.Windows.Forms.Label label_Red;
        private System.Windows.Forms.NumericUpDown numericUpDown_Red;
        private System.Windows.Forms.Label label_Green;
        private System.Windows.Forms.NumericUpDown numericUpDown_Green;
        private System.Windows.Forms.Label label_Blue;
        private System.Windows.Forms.NumericUpDown numericUpDown_Blue;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Set;
    }
}
