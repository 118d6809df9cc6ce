namespace SyveTra.GigabitSystem.UI
{
    partial class SelfTest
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
            this.label_Port = new System.Windows.Forms.Label();
            this.crystalButton_Start = new Nova.Control.CrystalButton();
            this.listBox_Result = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            // 
            // label_Port
            // 
            this.label_Port.AutoSize = true;
            this.label_Port.Location = new System.Drawing.Point(12, 15);
            this.label_Port.Name = "label_Port";
            this.label_Port.Size = new System.Drawing.Size(53, 12);
            this.label_Port.TabIndex = 0;
            this.label_Port.Text = "通信口：";
            // 
            // crystalButton_Start
            // 
            this.crystalButton_Start.Location = new System.Drawing.Point(222, 8);
            this.crystalButton_Start.Name = "crystalButton_Start";
            this.crystalButton_Start.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_Start.TabIndex = 1;
            this.crystalButton_Start.Text = "开始自检";
            this.crystalButton_Start.UseVisualStyleBackColor = true;
            this.crystalButton_Start.Click += new System.EventHandler(this.crystalButton_Start_Click);
            // 
            // listBox_Result
            // 
            this.listBox_Result.ItemHeight = 12;
            this.listBox_Result.Location = new System.Drawing.Point(12, 45);
            this.listBox_Result.Name = "listBox_Result";
            this.listBox_Result.Size = new System.Drawing.Size(310, 100);
            this.listBox_Result.TabIndex = 2;
            // 
            // SelfTest
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(334, 157);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.crystalButton_Start);
            this.Controls.Add(this.listBox_Result);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SelfTest";
            this.Text = "自检";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Port;
        private Nova.Control.CrystalButton crystalButton_Start;
        private System.Windows.Forms.ListBox listBox_Result;
    }
}
