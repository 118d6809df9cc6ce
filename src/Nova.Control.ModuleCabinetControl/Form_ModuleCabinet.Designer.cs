namespace Nova.Control.ModuleCabinetControl
{
    partial class Form_ModuleCabinet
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
            this.listBox_Cabinet = new System.Windows.Forms.ListBox();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.label_Width = new System.Windows.Forms.Label();
            this.numericUpDown_Width = new System.Windows.Forms.NumericUpDown();
            this.label_Height = new System.Windows.Forms.Label();
            this.numericUpDown_Height = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_Add = new Nova.Control.CrystalButton();
            this.crystalButton_Delete = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_Cabinet
            // 
            this.listBox_Cabinet.ItemHeight = 12;
            this.listBox_Cabinet.Location = new System.Drawing.Point(12, 12);
            this.listBox_Cabinet.Name = "listBox_Cabinet";
            this.listBox_Cabinet.Size = new System.Drawing.Size(150, 160);
            this.listBox_Cabinet.TabIndex = 0;
            this.listBox_Cabinet.SelectedIndexChanged += new System.EventHandler(this.listBox_Cabinet_SelectedIndexChanged);
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(175, 15);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(41, 12);
            this.label_Name.TabIndex = 1;
            this.label_Name.Text = "名称：";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(225, 12);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(120, 21);
            this.textBox_Name.TabIndex = 2;
            // 
            // label_Width
            // 
            this.label_Width.AutoSize = true;
            this.label_Width.Location = new System.Drawing.Point(175, 45);
            this.label_Width.Name = "label_Width";
            this.label_Width.Size = new System.Drawing.Size(41, 12);
            this.label_Width.TabIndex = 3;
            this.label_Width.Text = "宽：";
            // 
            // numericUpDown_Width
            // 
            this.numericUpDown_Width.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numericUpDown_Width.Location = new System.Drawing.Point(225, 42);
            this.numericUpDown_Width.Name = "numericUpDown_Width";
            this.numericUpDown_Width.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Width.TabIndex = 4;
            // 
            // label_Height
            // 
            this.label_Height.AutoSize = true;
            this.label_Height.Location = new System.Drawing.Point(175, 75);
            this.label_Height.Name = "label_Height";
            this.label_Height.Size = new System.Drawing.Size(41, 12);
            this.label_Height.TabIndex = 5;
            this.label_Height.Text = "高：";
            // 
            // numericUpDown_Height
            // 
            this.numericUpDown_Height.Maximum = new decimal(new int[] { 4096, 0, 0, 0 });
            this.numericUpDown_Height.Location = new System.Drawing.Point(225, 72);
            this.numericUpDown_Height.Name = "numericUpDown_Height";
            this.numericUpDown_Height.Size = new System.Drawing.Size(80, 21);
            this.numericUpDown_Height.TabIndex = 6;
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.Location = new System.Drawing.Point(175, 110);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Add.TabIndex = 7;
            this.crystalButton_Add.Text = "添加/修改";
            this.crystalButton_Add.UseVisualStyleBackColor = true;
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // crystalButton_Delete
            // 
            this.crystalButton_Delete.Location = new System.Drawing.Point(265, 110);
            this.crystalButton_Delete.Name = "crystalButton_Delete";
            this.crystalButton_Delete.Size = new System.Drawing.Size(85, 28);
            this.crystalButton_Delete.TabIndex = 8;
            this.crystalButton_Delete.Text = "删除";
            this.crystalButton_Delete.UseVisualStyleBackColor = true;
            this.crystalButton_Delete.Click += new System.EventHandler(this.crystalButton_Delete_Click);
            // 
            // Form_ModuleCabinet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(362, 184);
            this.Controls.Add(this.listBox_Cabinet);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.label_Width);
            this.Controls.Add(this.numericUpDown_Width);
            this.Controls.Add(this.label_Height);
            this.Controls.Add(this.numericUpDown_Height);
            this.Controls.Add(this.crystalButton_Add);
            this.Controls.Add(this.crystalButton_Delete);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_ModuleCabinet";
            this.Text = "箱体库管理";
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Width)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Height)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox listBox_Cabinet;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_Name;
        private System.Windows.Forms.Label label_Width;
        private System.Windows.Forms.NumericUpDown numericUpDown_Width;
        private System.Windows.Forms.Label label_Height;
        private System.Windows.Forms.NumericUpDown numericUpDown_Height;
        private Nova.Control.CrystalButton crystalButton_Add;
        private Nova.Control.CrystalButton crystalButton_Delete;
    }
}
