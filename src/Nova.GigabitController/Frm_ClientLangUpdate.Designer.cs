namespace Nova.GigabitController
{
    partial class Frm_ClientLangUpdate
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.label_CurLang = new System.Windows.Forms.Label();
            this.label_CurLangTip = new System.Windows.Forms.Label();
            this.comboBox_SetLang = new System.Windows.Forms.ComboBox();
            this.label_SetLangTip = new System.Windows.Forms.Label();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.SuspendLayout();
            // 
            // label_CurLang
            // 
            this.label_CurLang.Location = new System.Drawing.Point(119, 30);
            this.label_CurLang.Name = "label_CurLang";
            this.label_CurLang.Size = new System.Drawing.Size(158, 34);
            this.label_CurLang.TabIndex = 46;
            this.label_CurLang.Text = "????";
            this.label_CurLang.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CurLangTip
            // 
            this.label_CurLangTip.AutoEllipsis = true;
            this.label_CurLangTip.Location = new System.Drawing.Point(11, 30);
            this.label_CurLangTip.Name = "label_CurLangTip";
            this.label_CurLangTip.Size = new System.Drawing.Size(102, 32);
            this.label_CurLangTip.TabIndex = 45;
            this.label_CurLangTip.Text = "当前语言:";
            this.label_CurLangTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_SetLang
            // 
            this.comboBox_SetLang.FormattingEnabled = true;
            this.comboBox_SetLang.Location = new System.Drawing.Point(119, 87);
            this.comboBox_SetLang.Name = "comboBox_SetLang";
            this.comboBox_SetLang.Size = new System.Drawing.Size(153, 20);
            this.comboBox_SetLang.TabIndex = 44;
            // 
            // label_SetLangTip
            // 
            this.label_SetLangTip.AutoEllipsis = true;
            this.label_SetLangTip.Location = new System.Drawing.Point(11, 77);
            this.label_SetLangTip.Name = "label_SetLangTip";
            this.label_SetLangTip.Size = new System.Drawing.Size(102, 34);
            this.label_SetLangTip.TabIndex = 43;
            this.label_SetLangTip.Text = "语言类型:";
            this.label_SetLangTip.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // crystalButton_Read
            // 
            this.crystalButton_Read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Read.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Read.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Read.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Read.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Read.ButtonCornorRadius = 3;
            this.crystalButton_Read.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Read.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Read.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Read.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Read.IsButtonFoucs = false;
            this.crystalButton_Read.Location = new System.Drawing.Point(295, 32);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_Read.TabIndex = 42;
            this.crystalButton_Read.Text = "回读";
            this.crystalButton_Read.Transparency = 50;
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // crystalButton_Set
            // 
            this.crystalButton_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Set.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Set.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Set.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Set.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Set.ButtonCornorRadius = 3;
            this.crystalButton_Set.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Set.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Set.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Set.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Set.IsButtonFoucs = false;
            this.crystalButton_Set.Location = new System.Drawing.Point(295, 81);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_Set.TabIndex = 41;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.Transparency = 50;
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // Frm_ClientLangUpdate
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(370, 133);
            this.Controls.Add(this.label_CurLang);
            this.Controls.Add(this.label_CurLangTip);
            this.Controls.Add(this.comboBox_SetLang);
            this.Controls.Add(this.label_SetLangTip);
            this.Controls.Add(this.crystalButton_Read);
            this.Controls.Add(this.crystalButton_Set);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "Frm_ClientLangUpdate";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "客户端语言更新";
            this.Load += new System.EventHandler(this.Frm_ClientLangUpdate_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Frm_ClientLangUpdate_FormClosing);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label label_CurLang;
        private System.Windows.Forms.Label label_CurLangTip;
        private System.Windows.Forms.ComboBox comboBox_SetLang;
        private System.Windows.Forms.Label label_SetLangTip;
        private Nova.Control.CrystalButton crystalButton_Read;
        private Nova.Control.CrystalButton crystalButton_Set;
    }
}
