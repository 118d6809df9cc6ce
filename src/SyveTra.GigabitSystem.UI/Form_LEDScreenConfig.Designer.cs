namespace SyveTra.GigabitSystem.UI
{
    partial class Form_LEDScreenConfig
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
            this.label_Source = new System.Windows.Forms.Label();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.listBox_Screen = new System.Windows.Forms.ListBox();
            this.dataGridView_ScanBoard = new System.Windows.Forms.DataGridView();
            this.label_Cabinet = new System.Windows.Forms.Label();
            this.comboBox_Cabinet = new System.Windows.Forms.ComboBox();
            this.crystalButton_OpenLibrary = new Nova.Control.CrystalButton();
            this.label_Cols = new System.Windows.Forms.Label();
            this.numericUpDown_Cols = new System.Windows.Forms.NumericUpDown();
            this.label_Rows = new System.Windows.Forms.Label();
            this.numericUpDown_Rows = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_AddScreen = new Nova.Control.CrystalButton();
            this.crystalButton_DeleteScreen = new Nova.Control.CrystalButton();
            this.label_Redundancy = new System.Windows.Forms.Label();
            this.dataGridView_Redundancy = new System.Windows.Forms.DataGridView();
            this.crystalButton_Send = new Nova.Control.CrystalButton();
            this.crystalButton_SendScanBoard = new Nova.Control.CrystalButton();
            this.crystalButton_SaveFile = new Nova.Control.CrystalButton();
            this.crystalButton_LoadProgram = new Nova.Control.CrystalButton();
            this.label_Status = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ScanBoard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Cols)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rows)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Redundancy)).BeginInit();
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
            this.comboBox_Port.Location = new System.Drawing.Point(70, 12);
            this.comboBox_Port.Name = "comboBox_Port";
            this.comboBox_Port.Size = new System.Drawing.Size(100, 20);
            this.comboBox_Port.TabIndex = 1;
            this.comboBox_Port.SelectionChangeCommitted += new System.EventHandler(this.comboBox_Port_SelectionChangeCommitted);
            // 
            // label_Source
            // 
            this.label_Source.AutoSize = true;
            this.label_Source.Location = new System.Drawing.Point(190, 15);
            this.label_Source.Name = "label_Source";
            this.label_Source.Size = new System.Drawing.Size(53, 12);
            this.label_Source.TabIndex = 2;
            this.label_Source.Text = "视频源：";
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Location = new System.Drawing.Point(540, 9);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(80, 26);
            this.crystalButton_Read.TabIndex = 3;
            this.crystalButton_Read.Text = "读取";
            this.crystalButton_Read.UseVisualStyleBackColor = true;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // listBox_Screen
            // 
            this.listBox_Screen.ItemHeight = 12;
            this.listBox_Screen.Location = new System.Drawing.Point(12, 45);
            this.listBox_Screen.Name = "listBox_Screen";
            this.listBox_Screen.Size = new System.Drawing.Size(180, 196);
            this.listBox_Screen.TabIndex = 4;
            this.listBox_Screen.SelectedIndexChanged += new System.EventHandler(this.listBox_Screen_SelectedIndexChanged);
            // 
            // dataGridView_ScanBoard
            // 
            this.dataGridView_ScanBoard.AllowUserToAddRows = false;
            this.dataGridView_ScanBoard.AllowUserToDeleteRows = false;
            this.dataGridView_ScanBoard.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_ScanBoard.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_ScanBoard.Location = new System.Drawing.Point(200, 45);
            this.dataGridView_ScanBoard.Name = "dataGridView_ScanBoard";
            this.dataGridView_ScanBoard.Size = new System.Drawing.Size(420, 196);
            this.dataGridView_ScanBoard.TabIndex = 5;
            this.dataGridView_ScanBoard.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView_ScanBoard_CellEndEdit);
            // 
            // label_Cabinet
            // 
            this.label_Cabinet.AutoSize = true;
            this.label_Cabinet.Location = new System.Drawing.Point(12, 258);
            this.label_Cabinet.Name = "label_Cabinet";
            this.label_Cabinet.Size = new System.Drawing.Size(41, 12);
            this.label_Cabinet.TabIndex = 6;
            this.label_Cabinet.Text = "箱体：";
            // 
            // comboBox_Cabinet
            // 
            this.comboBox_Cabinet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Cabinet.Location = new System.Drawing.Point(250, 255);
            this.comboBox_Cabinet.Name = "comboBox_Cabinet";
            this.comboBox_Cabinet.Size = new System.Drawing.Size(130, 20);
            this.comboBox_Cabinet.TabIndex = 7;
            this.comboBox_Cabinet.SelectedIndexChanged += new System.EventHandler(this.comboBox_Cabinet_SelectedIndexChanged);
            // 
            // crystalButton_OpenLibrary
            // 
            this.crystalButton_OpenLibrary.Location = new System.Drawing.Point(390, 252);
            this.crystalButton_OpenLibrary.Name = "crystalButton_OpenLibrary";
            this.crystalButton_OpenLibrary.Size = new System.Drawing.Size(100, 26);
            this.crystalButton_OpenLibrary.TabIndex = 8;
            this.crystalButton_OpenLibrary.Text = "箱体库...";
            this.crystalButton_OpenLibrary.UseVisualStyleBackColor = true;
            this.crystalButton_OpenLibrary.Click += new System.EventHandler(this.crystalButton_OpenLibrary_Click);
            // 
            // label_Cols
            // 
            this.label_Cols.AutoSize = true;
            this.label_Cols.Location = new System.Drawing.Point(12, 293);
            this.label_Cols.Name = "label_Cols";
            this.label_Cols.Size = new System.Drawing.Size(29, 12);
            this.label_Cols.TabIndex = 9;
            this.label_Cols.Text = "列：";
            // 
            // numericUpDown_Cols
            // 
            this.numericUpDown_Cols.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Cols.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_Cols.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Cols.Location = new System.Drawing.Point(45, 290);
            this.numericUpDown_Cols.Name = "numericUpDown_Cols";
            this.numericUpDown_Cols.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_Cols.TabIndex = 10;
            // 
            // label_Rows
            // 
            this.label_Rows.AutoSize = true;
            this.label_Rows.Location = new System.Drawing.Point(120, 293);
            this.label_Rows.Name = "label_Rows";
            this.label_Rows.Size = new System.Drawing.Size(29, 12);
            this.label_Rows.TabIndex = 11;
            this.label_Rows.Text = "行：";
            // 
            // numericUpDown_Rows
            // 
            this.numericUpDown_Rows.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Rows.Maximum = new decimal(new int[] { 64, 0, 0, 0 });
            this.numericUpDown_Rows.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown_Rows.Location = new System.Drawing.Point(153, 290);
            this.numericUpDown_Rows.Name = "numericUpDown_Rows";
            this.numericUpDown_Rows.Size = new System.Drawing.Size(60, 21);
            this.numericUpDown_Rows.TabIndex = 12;
            // 
            // crystalButton_AddScreen
            // 
            this.crystalButton_AddScreen.Location = new System.Drawing.Point(250, 287);
            this.crystalButton_AddScreen.Name = "crystalButton_AddScreen";
            this.crystalButton_AddScreen.Size = new System.Drawing.Size(100, 26);
            this.crystalButton_AddScreen.TabIndex = 13;
            this.crystalButton_AddScreen.Text = "添加显示屏";
            this.crystalButton_AddScreen.UseVisualStyleBackColor = true;
            this.crystalButton_AddScreen.Click += new System.EventHandler(this.crystalButton_AddScreen_Click);
            // 
            // crystalButton_DeleteScreen
            // 
            this.crystalButton_DeleteScreen.Location = new System.Drawing.Point(360, 287);
            this.crystalButton_DeleteScreen.Name = "crystalButton_DeleteScreen";
            this.crystalButton_DeleteScreen.Size = new System.Drawing.Size(100, 26);
            this.crystalButton_DeleteScreen.TabIndex = 14;
            this.crystalButton_DeleteScreen.Text = "删除显示屏";
            this.crystalButton_DeleteScreen.UseVisualStyleBackColor = true;
            this.crystalButton_DeleteScreen.Click += new System.EventHandler(this.crystalButton_DeleteScreen_Click);
            // 
            // label_Redundancy
            // 
            this.label_Redundancy.AutoSize = true;
            this.label_Redundancy.Location = new System.Drawing.Point(12, 325);
            this.label_Redundancy.Name = "label_Redundancy";
            this.label_Redundancy.Size = new System.Drawing.Size(65, 12);
            this.label_Redundancy.TabIndex = 15;
            this.label_Redundancy.Text = "冗余关系：";
            // 
            // dataGridView_Redundancy
            // 
            this.dataGridView_Redundancy.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView_Redundancy.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView_Redundancy.Location = new System.Drawing.Point(12, 343);
            this.dataGridView_Redundancy.Name = "dataGridView_Redundancy";
            this.dataGridView_Redundancy.Size = new System.Drawing.Size(608, 92);
            this.dataGridView_Redundancy.TabIndex = 16;
            // 
            // crystalButton_Send
            // 
            this.crystalButton_Send.Location = new System.Drawing.Point(12, 445);
            this.crystalButton_Send.Name = "crystalButton_Send";
            this.crystalButton_Send.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_Send.TabIndex = 17;
            this.crystalButton_Send.Text = "发送";
            this.crystalButton_Send.UseVisualStyleBackColor = true;
            this.crystalButton_Send.Click += new System.EventHandler(this.crystalButton_Send_Click);
            // 
            // crystalButton_SendScanBoard
            // 
            this.crystalButton_SendScanBoard.Location = new System.Drawing.Point(122, 445);
            this.crystalButton_SendScanBoard.Name = "crystalButton_SendScanBoard";
            this.crystalButton_SendScanBoard.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_SendScanBoard.TabIndex = 18;
            this.crystalButton_SendScanBoard.Text = "发送箱体参数";
            this.crystalButton_SendScanBoard.UseVisualStyleBackColor = true;
            this.crystalButton_SendScanBoard.Click += new System.EventHandler(this.crystalButton_SendScanBoard_Click);
            // 
            // crystalButton_SaveFile
            // 
            this.crystalButton_SaveFile.Location = new System.Drawing.Point(232, 445);
            this.crystalButton_SaveFile.Name = "crystalButton_SaveFile";
            this.crystalButton_SaveFile.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_SaveFile.TabIndex = 19;
            this.crystalButton_SaveFile.Text = "保存配置文件";
            this.crystalButton_SaveFile.UseVisualStyleBackColor = true;
            this.crystalButton_SaveFile.Click += new System.EventHandler(this.crystalButton_SaveFile_Click);
            // 
            // crystalButton_LoadProgram
            // 
            this.crystalButton_LoadProgram.Location = new System.Drawing.Point(342, 445);
            this.crystalButton_LoadProgram.Name = "crystalButton_LoadProgram";
            this.crystalButton_LoadProgram.Size = new System.Drawing.Size(100, 28);
            this.crystalButton_LoadProgram.TabIndex = 20;
            this.crystalButton_LoadProgram.Text = "加载程序";
            this.crystalButton_LoadProgram.UseVisualStyleBackColor = true;
            this.crystalButton_LoadProgram.Click += new System.EventHandler(this.crystalButton_LoadProgram_Click);
            // 
            // label_Status
            // 
            this.label_Status.AutoSize = true;
            this.label_Status.Location = new System.Drawing.Point(12, 485);
            this.label_Status.Name = "label_Status";
            this.label_Status.Size = new System.Drawing.Size(0, 12);
            this.label_Status.TabIndex = 21;
            // 
            // Form_LEDScreenConfig
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(632, 505);
            this.Controls.Add(this.label_Port);
            this.Controls.Add(this.comboBox_Port);
            this.Controls.Add(this.label_Source);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.listBox_Screen);
            this.Controls.Add(this.dataGridView_ScanBoard);
            this.Controls.Add(this.label_Cabinet);
            this.Controls.Add(this.comboBox_Cabinet);
            this.Controls.Add(this.crystalButton_OpenLibrary);
            this.Controls.Add(this.label_Cols);
            this.Controls.Add(this.numericUpDown_Cols);
            this.Controls.Add(this.label_Rows);
            this.Controls.Add(this.numericUpDown_Rows);
            this.Controls.Add(this.crystalButton_AddScreen);
            this.Controls.Add(this.crystalButton_DeleteScreen);
            this.Controls.Add(this.label_Redundancy);
            this.Controls.Add(this.dataGridView_Redundancy);
            this.Controls.Add(this.crystalButton_Send);
            this.Controls.Add(this.crystalButton_SendScanBoard);
            this.Controls.Add(this.crystalButton_SaveFile);
            this.Controls.Add(this.crystalButton_LoadProgram);
            this.Controls.Add(this.label_Status);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Form_LEDScreenConfig";
            this.Text = "屏体配置";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_ScanBoard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Cols)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Rows)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView_Redundancy)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label label_Port;
        private System.Windows.Forms.ComboBox comboBox_Port;
        private System.Windows.Forms.Label label_Source;
        private Nova.Control.CrystalButton crystalButton_Read;
        private System.Windows.Forms.ListBox listBox_Screen;
        private System.Windows.Forms.DataGridView dataGridView_ScanBoard;
        private System.Windows.Forms.Label label_Cabinet;
        private System.Windows.Forms.ComboBox comboBox_Cabinet;
        private Nova.Control.CrystalButton crystalButton_OpenLibrary;
        private System.Windows.Forms.Label label_Cols;
        private System.Windows.Forms.NumericUpDown numericUpDown_Cols;
        private System.Windows.Forms.Label label_Rows;
        private System.Windows.Forms.NumericUpDown numericUpDown_Rows;
        private Nova.Control.CrystalButton crystalButton_AddScreen;
        private Nova.Control.CrystalButton crystalButton_DeleteScreen;
        private System.Windows.Forms.Label label_Redundancy;
        private System.Windows.Forms.DataGridView dataGridView_Redundancy;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_SendScanBoard;
        private Nova.Control.CrystalButton crystalButton_SaveFile;
        private Nova.Control.CrystalButton crystalButton_LoadProgram;
        private System.Windows.Forms.Label label_Status;
    }
}
