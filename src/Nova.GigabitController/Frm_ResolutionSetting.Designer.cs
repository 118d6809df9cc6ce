namespace Nova.GigabitController
{
    partial class Frm_ResolutionSetting
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.label_SetResolutionTip = new System.Windows.Forms.Label();
            this.comboBox_SetResolution = new System.Windows.Forms.ComboBox();
            this.label_CurResolutionTip = new System.Windows.Forms.Label();
            this.label_CurResolution = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_Read.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Read.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Read.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Read.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Read.ButtonCornorRadius = 3;
            this.crystalButton_Read.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Read.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Read.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Read.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Read.IsButtonFoucs = false;
            this.crystalButton_Read.Location = new System.Drawing.Point(291, 31);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_Read.TabIndex = 36;
            this.crystalButton_Read.Text = "回读";
            this.crystalButton_Read.Transparency = 50;
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.crystalButton_Set.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Set.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Set.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Set.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_Set.ButtonCornorRadius = 3;
            this.crystalButton_Set.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Set.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_Set.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Set.IsButtonFoucs = false;
            this.crystalButton_Set.Location = new System.Drawing.Point(291, 87);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_Set.TabIndex = 35;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.Transparency = 50;
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // label_SetResolutionTip
            // 
            this.label_SetResolutionTip.AutoEllipsis = true;
            this.label_SetResolutionTip.Location = new System.Drawing.Point(12, 81);
            this.label_SetResolutionTip.Name = "label_SetResolutionTip";
            this.label_SetResolutionTip.Size = new System.Drawing.Size(108, 37);
            this.label_SetResolutionTip.TabIndex = 37;
            this.label_SetResolutionTip.Text = "设置分辨率:";
            this.label_SetResolutionTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SetResolution
            // 
            this.comboBox_SetResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SetResolution.FormattingEnabled = true;
            this.comboBox_SetResolution.Location = new System.Drawing.Point(140, 90);
            this.comboBox_SetResolution.Name = "comboBox_SetResolution";
            this.comboBox_SetResolution.Size = new System.Drawing.Size(120, 20);
            this.comboBox_SetResolution.TabIndex = 38;
            // 
            // label_CurResolutionTip
            // 
            this.label_CurResolutionTip.AutoEllipsis = true;
            this.label_CurResolutionTip.Location = new System.Drawing.Point(12, 28);
            this.label_CurResolutionTip.Name = "label_CurResolutionTip";
            this.label_CurResolutionTip.Size = new System.Drawing.Size(108, 36);
            this.label_CurResolutionTip.TabIndex = 39;
            this.label_CurResolutionTip.Text = "当前分辨率:";
            this.label_CurResolutionTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CurResolution
            // 
            this.label_CurResolution.AutoSize = true;
            this.label_CurResolution.Location = new System.Drawing.Point(138, 40);
            this.label_CurResolution.Name = "label_CurResolution";
            this.label_CurResolution.Size = new System.Drawing.Size(29, 12);
            this.label_CurResolution.TabIndex = 40;
            this.label_CurResolution.Text = "????";
            // 
            // Frm_ResolutionSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(368, 136);
            this.Controls.Add(this.label_CurResolution);
            this.Controls.Add(this.label_CurResolutionTip);
            this.Controls.Add(this.comboBox_SetResolution);
            this.Controls.Add(this.label_SetResolutionTip);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.crystalButton_Set);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_ResolutionSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "终端分辨率设置窗口";
            this.Load += new System.EventHandler(this.Frm_ResolutionSetting_Load);
            this.Shown += new System.EventHandler(this.Frm_ResolutionSetting_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_ResolutionSetting_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Set;
        private System.Windows.Forms.Label label_SetResolutionTip;
        private System.Windows.Forms.ComboBox comboBox_SetResolution;
        private System.Windows.Forms.Label label_CurResolutionTip;
        private System.Windows.Forms.Label label_CurResolution;
    }
}
