namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_SelectDataBase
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
            this.radioButton_Create = new System.Windows.Forms.RadioButton();
            this.radioButton_Open = new System.Windows.Forms.RadioButton();
            this.label_File = new System.Windows.Forms.Label();
            this.textBox_File = new System.Windows.Forms.TextBox();
            this.crystalButton_Browse = new Nova.Control.CrystalButton();
            this.crystalButton_OK = new Nova.Control.CrystalButton();
            this.crystalButton_Cancel = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // radioButton_Create
            // 
            this.radioButton_Create.Location = new System.Drawing.Point(12, 12);
            this.radioButton_Create.Name = "radioButton_Create";
            this.radioButton_Create.Size = new System.Drawing.Size(150, 16);
            this.radioButton_Create.TabIndex = 0;
            this.radioButton_Create.Text = "新建灯箱库";
            // 
            // radioButton_Open
            // 
            this.radioButton_Open.Location = new System.Drawing.Point(170, 12);
            this.radioButton_Open.Name = "radioButton_Open";
            this.radioButton_Open.Size = new System.Drawing.Size(150, 16);
            this.radioButton_Open.TabIndex = 1;
            this.radioButton_Open.Text = "打开灯箱库";
            // 
            // label_File
            // 
            this.label_File.AutoSize = true;
            this.label_File.Location = new System.Drawing.Point(12, 45);
            this.label_File.Name = "label_File";
            this.label_File.Size = new System.Drawing.Size(41, 12);
            this.label_File.TabIndex = 2;
            this.label_File.Text = "文件：";
            // 
            // textBox_File
            // 
            this.textBox_File.Location = new System.Drawing.Point(60, 42);
            this.textBox_File.Name = "textBox_File";
            this.textBox_File.Size = new System.Drawing.Size(270, 21);
            this.textBox_File.TabIndex = 3;
            // 
            // crystalButton_Browse
            // 
            this.crystalButton_Browse.Location = new System.Drawing.Point(336, 40);
            this.crystalButton_Browse.Name = "crystalButton_Browse";
            this.crystalButton_Browse.Size = new System.Drawing.Size(40, 25);
            this.crystalButton_Browse.TabIndex = 4;
            this.crystalButton_Browse.Text = "...";
            this.crystalButton_Browse.UseVisualStyleBackColor = true;
            this.crystalButton_Browse.Click += new System.EventHandler(this.crystalButton_Browse_Click);
            // 
            // crystalButton_OK
            // 
            this.crystalButton_OK.Location = new System.Drawing.Point(190, 78);
            this.crystalButton_OK.Name = "crystalButton_OK";
            this.crystalButton_OK.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_OK.TabIndex = 5;
            this.crystalButton_OK.Text = "确定";
            this.crystalButton_OK.UseVisualStyleBackColor = true;
            this.crystalButton_OK.Click += new System.EventHandler(this.crystalButton_OK_Click);
            // 
            // crystalButton_Cancel
            // 
            this.crystalButton_Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.crystalButton_Cancel.Location = new System.Drawing.Point(286, 78);
            this.crystalButton_Cancel.Name = "crystalButton_Cancel";
            this.crystalButton_Cancel.Size = new System.Drawing.Size(90, 28);
            this.crystalButton_Cancel.TabIndex = 6;
            this.crystalButton_Cancel.Text = "取消";
            this.crystalButton_Cancel.UseVisualStyleBackColor = true;
            // 
            // Frm_SelectDataBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(388, 118);
            this.Controls.Add(this.radioButton_Create);
            this.Controls.Add(this.radioButton_Open);
            this.Controls.Add(this.label_File);
            this.Controls.Add(this.textBox_File);
            this.Controls.Add(this.crystalButton_Browse);
            this.Controls.Add(this.crystalButton_OK);
            this.Controls.Add(this.crystalButton_Cancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.CancelButton = this.crystalButton_Cancel;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = "Frm_SelectDataBase";
            this.Text = "选择灯箱库";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.RadioButton radioButton_Create;
        private System.Windows.Forms.RadioButton radioButton_Open;
        private System.Windows.Forms.Label label_File;
        private System.Windows.Forms.TextBox textBox_File;
        private Nova.Control.CrystalButton crystalButton_Browse;
        private Nova.Control.CrystalButton crystalButton_OK;
        private Nova.Control.CrystalButton crystalButton_Cancel;
    }
}
