namespace SyveTra.GigabitSystem.UI
{
    partial class LoadProgramsForm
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
            this.comboBox_Port = new System.Windows.Forms.ComboBox();
            this.label_Product = new System.Windows.Forms.Label();
            this.label_File = new System.Windows.Forms.Label();
            this.textBox_File = new System.Windows.Forms.TextBox();
            this.crystalButton_Browse = new Nova.Control.CrystalButton();
            this.crystalButton_Load = new Nova.Control.CrystalButton();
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
            // comboBox_Port
            // 
            this.comboBox_Port.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Port.Location = new System.Drawing.Point(80, 12);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Port.TabIndex = 1;
            // 
            // label_Product
            // 
            this.label_Product.AutoSize = true;
            this.label_Product.Location = new System.Drawing.Point(220, 15);
            this.label_Product.Name = "label_Product";
            this.label_Product.Size = new System.Drawing.Size(65, 12);
            this.label_Product.TabIndex = 2;
            this.label_Product.Text = "产品类型：";
            // 
            // label_File
            // 
            this.label_File.AutoSize = true;
            this.label_File.Location = new System.Drawing.Point(12, 48);
            this.label_File.Name = "label_File";
            this.label_File.Size = new System.Drawing.Size(65, 12);
            this.label_File.TabIndex = 3;
            this.label_File.Text = "程序文件：";
            // 
            // textBox_File
            // 
            this.textBox_File.Location = new System.Drawing.Point(80, 45);
            this.textBox_File.Name = "textBox_File";
            this.textBox_File.Size = new System.Drawing.Size(250, 21);
            this.textBox_File.TabIndex = 4;
            // 
            // crystalButton_Browse
            // 
            this.crystalButton_Browse.Location = new System.Drawing.Point(336, 43);
            this.crystalButton_Browse.Name = "crystalButton_Browse";
            this.crystalButton_Browse.Size = new System.Drawing.Size(40, 25);
            this.crystalButton_Browse.TabIndex = 5;
            this.crystalButton_Browse.Text = "...";
            this.crystalButton_Browse.UseVisualStyleBackColor = true;
            this.crystalButton_Browse.Click += new System.EventHandler(this.crystalButton_Browse_Click);
            // 
            // crystalButton_Load
            // 
            this.crystalButton_Load.Location = new System.Drawing.Point(276, 80);
            this.crystalButton_Load.Name = "crystalButton_Load";
            this.crystalButton_Load.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_Load.TabIndex = 6;
            this.crystalButton_Load.Text = "加载";
            this.crystalButton_Load.UseVisualStyleBackColor = true;
            this.crystalButton_Load.Click += new System.EventHandler(this.crystalButton_Load_Click);
            // 
            // LoadProgramsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(388, 120);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label_Product);
            this.Controls.Add(this.label_File);
            this.Controls.Add(this.textBox_File);
            this.Controls.Add(this.crystalButton_Browse);
            this.Controls.Add(this.crystalButton_Load);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Load += new System.EventHandler(this.LoadProgramsForm_Load);
            this.Name = "LoadProgramsForm";
            this.Text = "加载程序";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private System.Windows.Forms.Label label_Product;
        private System.Windows.Forms.Label label_File;
        private System.Windows.Forms.TextBox textBox_File;
        private Nova.Control.CrystalButton crystalButton_Browse;
        private Nova.Control.CrystalButton crystalButton_Load;
    }
}
