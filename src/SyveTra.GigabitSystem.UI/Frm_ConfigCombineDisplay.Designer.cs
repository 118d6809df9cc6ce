namespace SyveTra.GigabitSystem.UI
{
    partial class Frm_ConfigCombineDisplay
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
            this.listBox_Combine = new System.Windows.Forms.ListBox();
            this.dataGridView_Sub = new System.Windows.Forms.DataGridView();
            this.label_Name = new System.Windows.Forms.Label();
            this.textBox_Name = new System.Windows.Forms.TextBox();
            this.crystalButton_Add = new Nova.Control.CrystalButton();
            this.crystalButton_Delete = new Nova.Control.CrystalButton();
            this.label_Screen = new System.Windows.Forms.Label();
            this.comboBox_Screen = new System.Windows.Forms.ComboBox();
            this.crystalButton_AddScreen = new Nova.Control.CrystalButton();
            this.crystalButton_Save = new Nova.Control.CrystalButton();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Sub)).BeginInit();
            this.SuspendLayout();
            // 
            // listBox_Combine
            // 
            this.listBox_Combine.ItemHeight = 12;
            this.listBox_Combine.Location = new System.Drawing.Point(12, 12);
            this.listBox_Combine.Name = "listBox_Combine";
            this.listBox_Combine.Size = new System.Drawing.Size(150, 196);
            this.listBox_Combine.TabIndex = 0;
            this.listBox_Combine.SelectedIndexChanged += new System.EventHandler(this.listBox_Combine_SelectedIndexChanged);
            // 
            // dataGridView_Sub
            // 
            this.dataGridView_Sub.AllowUserToAddRows = false;
            this.dataGridView_Sub.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Sub.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Sub.Location = new System.Drawing.Point(170, 12);
            this.dataGridView_Sub.Name = "dataGridView_Sub";
            this.dataGridView_Sub.Size = new System.Drawing.Size(360, 196);
            this.dataGridView_Sub.TabIndex = 1;
            // 
            // label_Name
            // 
            this.label_Name.AutoSize = true;
            this.label_Name.Location = new System.Drawing.Point(12, 223);
            this.label_Name.Name = "label_Name";
            this.label_Name.Size = new System.Drawing.Size(41, 12);
            this.label_Name.TabIndex = 2;
            this.label_Name.Text = "名称：";
            // 
            // textBox_Name
            // 
            this.textBox_Name.Location = new System.Drawing.Point(55, 220);
            this.textBox_Name.Name = "textBox_Name";
            this.textBox_Name.Size = new System.Drawing.Size(107, 21);
            this.textBox_Name.TabIndex = 3;
            // 
            // crystalButton_Add
            // 
            this.crystalButton_Add.Location = new System.Drawing.Point(12, 248);
            this.crystalButton_Add.Name = "crystalButton_Add";
            this.crystalButton_Add.Size = new System.Drawing.Size(72, 28);
            this.crystalButton_Add.TabIndex = 4;
            this.crystalButton_Add.Text = "新建";
            this.crystalButton_Add.UseVisualStyleBackColor = true;
            this.crystalButton_Add.Click += new System.EventHandler(this.crystalButton_Add_Click);
            // 
            // crystalButton_Delete
            // 
            this.crystalButton_Delete.Location = new System.Drawing.Point(90, 248);
            this.crystalButton_Delete.Name = "crystalButton_Delete";
            this.crystalButton_Delete.Size = new System.Drawing.Size(72, 28);
            this.crystalButton_Delete.TabIndex = 5;
            this.crystalButton_Delete.Text = "删除";
            this.crystalButton_Delete.UseVisualStyleBackColor = true;
            this.crystalButton_Delete.Click += new System.EventHandler(this.crystalButton_Delete_Click);
            // 
            // label_Screen
            // 
            this.label_Screen.AutoSize = true;
            this.label_Screen.Location = new System.Drawing.Point(170, 223);
            this.label_Screen.Name = "label_Screen";
            this.label_Screen.Size = new System.Drawing.Size(53, 12);
            this.label_Screen.TabIndex = 6;
            this.label_Screen.Text = "显示屏：";
            // 
            // comboBox_Screen
            // 
            this.comboBox_Screen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Screen.Location = new System.Drawing.Point(230, 220);
            this.comboBox_Screen.Name = "comboBox_Screen";
            this.comboBox_Screen.Size = new System.Drawing.Size(120, 20);
            this.comboBox_Screen.TabIndex = 7;
            // 
            // crystalButton_AddScreen
            // 
            this.crystalButton_AddScreen.Location = new System.Drawing.Point(360, 216);
            this.crystalButton_AddScreen.Name = "crystalButton_AddScreen";
            this.crystalButton_AddScreen.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_AddScreen.TabIndex = 8;
            this.crystalButton_AddScreen.Text = "加入";
            this.crystalButton_AddScreen.UseVisualStyleBackColor = true;
            this.crystalButton_AddScreen.Click += new System.EventHandler(this.crystalButton_AddScreen_Click);
            // 
            // crystalButton_Save
            // 
            this.crystalButton_Save.Location = new System.Drawing.Point(450, 248);
            this.crystalButton_Save.Name = "crystalButton_Save";
            this.crystalButton_Save.Size = new System.Drawing.Size(80, 28);
            this.crystalButton_Save.TabIndex = 9;
            this.crystalButton_Save.Text = "保存";
            this.crystalButton_Save.UseVisualStyleBackColor = true;
            this.crystalButton_Save.Click += new System.EventHandler(this.crystalButton_Save_Click);
            // 
            // Frm_ConfigCombineDisplay
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(542, 288);
            this.Controls.Add(this.listBox_Combine);
            this.Controls.Add(this.dataGridView_Sub);
            this.Controls.Add(this.label_Name);
            this.Controls.Add(this.textBox_Name);
            this.Controls.Add(this.crystalButton_Add);
            this.Controls.Add(this.crystalButton_Delete);
            this.Controls.Add(this.label_Screen);
            this.Controls.Add(this.comboBox_Screen);
            this.Controls.Add(this.crystalButton_AddScreen);
            this.Controls.Add(this.crystalButton_Save);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ConfigCombineDisplay";
            this.Text = "组合屏管理";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Sub)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ListBox listBox_Combine;
        private System.Windows.Forms.DataGridView dataGridView_Sub;
        private System.Windows.Forms.Label label_Name;
        private System.Windows.Forms.TextBox textBox_Name;
        private Nova.Control.CrystalButton crystalButton_Add;
        private Nova.Control.CrystalButton crystalButton_Delete;
        private System.Windows.Forms.Label label_Screen;
        private System.Windows.Forms.ComboBox comboBox_Screen;
        private Nova.Control.CrystalButton crystalButton_AddScreen;
        private Nova.Control.CrystalButton crystalButton_Save;
    }
}
