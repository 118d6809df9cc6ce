namespace SyveTra.GigabitSystem.UI
{
    partial class Form_PlutoDisplayTest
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
            this.label_TestMode = new System.Windows.Forms.Label();
            this.comboBox_TestMode = new System.Windows.Forms.ComboBox();
            this.crystalButton_Start = new Nova.Control.CrystalButton();
            this.crystalButton_Stop = new Nova.Control.CrystalButton();
            this.label_Status = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_TestMode
            // 
            this.label_TestMode.AutoSize = true;
            this.label_TestMode.Location = new System.Drawing.Point(20, 22);
            this.label_TestMode.Name = "label_TestMode";
            this.label_TestMode.TabIndex = 0;
            this.label_TestMode.Text = "测试画面：";
            // 
            // comboBox_TestMode
            // 
            this.comboBox_TestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_TestMode.Items.AddRange(new object[] {
            "红色",
            "绿色",
            "蓝色",
            "白色",
            "灰度渐变",
            "横线",
            "竖线",
            "斜线"});
            this.comboBox_TestMode.Location = new System.Drawing.Point(100, 19);
            this.comboBox_TestMode.Name = "comboBox_TestMode";
            this.comboBox_TestMode.Size = new System.Drawing.Size(150, 20);
            this.comboBox_TestMode.TabIndex = 1;
            // 
            // crystalButton_Start
            // 
            this.crystalButton_Start.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Start.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Start.Location = new System.Drawing.Point(40, 56);
            this.crystalButton_Start.Name = "crystalButton_Start";
            this.crystalButton_Start.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_Start.TabIndex = 2;
            this.crystalButton_Start.Text = "开始测试";
            this.crystalButton_Start.UseVisualStyleBackColor = false;
            this.crystalButton_Start.Click += new System.EventHandler(this.crystalButton_Start_Click);
            // 
            // crystalButton_Stop
            // 
            this.crystalButton_Stop.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Stop.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Stop.Location = new System.Drawing.Point(150, 56);
            this.crystalButton_Stop.Name = "crystalButton_Stop";
            this.crystalButton_Stop.Size = new System.Drawing.Size(85, 30);
            this.crystalButton_Stop.TabIndex = 3;
            this.crystalButton_Stop.Text = "停止测试";
            this.crystalButton_Stop.UseVisualStyleBackColor = false;
            this.crystalButton_Stop.Click += new System.EventHandler(this.crystalButton_Stop_Click);
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Location = new System.Drawing.Point(20, 100);
            this.label_Status.Name = "label_Status";
            this.label_Status.TabIndex = 4;
            // 
            // Form_PlutoDisplayTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(275, 130);
            this.Controls.Add(this.label_TestMode);
            this.Controls.Add(this.comboBox_TestMode);
            this.Controls.Add(this.crystalButton_Start);
            this.Controls.Add(this.crystalButton_Stop);
            this.Controls.Add(this.label_Status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_PlutoDisplayTest";
            this.ShowIcon = false;
            this.Text = "显示测试";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_TestMode;
        private System.Windows.Forms.ComboBox comboBox_TestMode;
        private Nova.Control.CrystalButton crystalButton_Start;
        private Nova.Control.CrystalButton crystalButton_Stop;
        private System.Windows.Forms.Label label_Status;
    }
}
