namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ScreenCtrl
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
            this.label_Mode = new System.Windows.Forms.Label();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Normal = new Nova.Control.CrystalButton();
            this.crystalButton_Black = new Nova.Control.CrystalButton();
            this.crystalButton_Frozen = new Nova.Control.CrystalButton();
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
            // label_Mode
            // 
            this.label_Mode.AutoSize = true;
            this.label_Mode.Location = new System.Drawing.Point(12, 48);
            this.label_Mode.Name = "label_Mode";
            this.label_Mode.Size = new System.Drawing.Size(65, 12);
            this.label_Mode.TabIndex = 2;
            this.label_Mode.Text = "当前模式：";
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Location = new System.Drawing.Point(270, 40);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Read.TabIndex = 3;
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.UseVisualStyleBackColor = true;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Normal
            // 
            this.crystalButton_Normal.Location = new System.Drawing.Point(12, 80);
            this.crystalButton_Normal.Name = "crystalButton_Normal";
            this.crystalButton_Normal.Size = new System.Drawing.Size(106, 32);
            this.crystalButton_Normal.TabIndex = 4;
            this.crystalButton_Normal.Text = "正常显示";
            this.crystalButton_Normal.UseVisualStyleBackColor = true;
            this.crystalButton_Normal.Click += new System.EventHandler(this.crystalButton_Normal_Click);
            // 
            // crystalButton_Black
            // 
            this.crystalButton_Black.Location = new System.Drawing.Point(128, 80);
            this.crystalButton_Black.Name = "crystalButton_Black";
            this.crystalButton_Black.Size = new System.Drawing.Size(106, 32);
            this.crystalButton_Black.TabIndex = 5;
            this.crystalButton_Black.Text = "黑屏";
            this.crystalButton_Black.UseVisualStyleBackColor = true;
            this.crystalButton_Black.Click += new System.EventHandler(this.crystalButton_Black_Click);
            // 
            // crystalButton_Frozen
            // 
            this.crystalButton_Frozen.Location = new System.Drawing.Point(244, 80);
            this.crystalButton_Frozen.Name = "crystalButton_Frozen";
            this.crystalButton_Frozen.Size = new System.Drawing.Size(106, 32);
            this.crystalButton_Frozen.TabIndex = 6;
            this.crystalButton_Frozen.Text = "画面冻结";
            this.crystalButton_Frozen.UseVisualStyleBackColor = true;
            this.crystalButton_Frozen.Click += new System.EventHandler(this.crystalButton_Frozen_Click);
            // 
            // Frm_ScreenCtrl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(362, 124);
            this.Controls.Add(this.label_Display);
            this.Controls.Add(this.comboBox_Display);
            this.Controls.Add(this.label_Mode);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.crystalButton_Normal);
            this.Controls.Add(this.crystalButton_Black);
            this.Controls.Add(this.crystalButton_Frozen);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ScreenCtrl";
            this.Text = "屏体控制";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Display;
        private System.Windows.Forms.ComboBox comboBox_Display;
        private System.Windows.Forms.Label label_Mode;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Normal;
        private Nova.Control.CrystalButton crystalButton_Black;
        private Nova.Control.CrystalButton crystalButton_Frozen;
    }
}
