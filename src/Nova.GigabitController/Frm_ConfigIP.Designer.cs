namespace Nova.GigabitController
{
    partial class Frm_ConfigIP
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
            this.components = new System.ComponentModel.Container();
            this.groupBox_NetParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_DHCP = new System.Windows.Forms.CheckBox();
            this.label_recommended = new System.Windows.Forms.LinkLabel();
            this.groupBox_SystemIP = new System.Windows.Forms.GroupBox();
            this.label_DNSAddr = new System.Windows.Forms.Label();
            this.label_DefaultGateway = new System.Windows.Forms.Label();
            this.panel_Mac = new System.Windows.Forms.Panel();
            this.label_NACAddr = new System.Windows.Forms.Label();
            this.label_MAC = new System.Windows.Forms.Label();
            this.TextBox_IP = new IPAddressControlLib.IPAddressControl();
            this.TextBox_DNSAddr = new IPAddressControlLib.IPAddressControl();
            this.TextBox_SubnetMask = new IPAddressControlLib.IPAddressControl();
            this.TextBox_DefaultGateway = new IPAddressControlLib.IPAddressControl();
            this.label_SubnetMask = new System.Windows.Forms.Label();
            this.label_IPAddr = new System.Windows.Forms.Label();
            this.label_NetSetInfo = new System.Windows.Forms.Label();
            this.button_SendIPInfo = new Nova.Control.CrystalButton();
            this.button_Exit = new Nova.Control.CrystalButton();
            this.crystalButton_ReadIPInfo = new Nova.Control.CrystalButton();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel_Info = new System.Windows.Forms.ToolStripStatusLabel();
            this.timer_Percent = new System.Windows.Forms.Timer(this.components);
            this.groupBox_NetParameter.SuspendLayout();
            this.groupBox_SystemIP.SuspendLayout();
            this.panel_Mac.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox_NetParameter
            // 
            this.groupBox_NetParameter.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox_NetParameter.Controls.Add(this.checkBox_DHCP);
            this.groupBox_NetParameter.Controls.Add(this.label_recommended);
            this.groupBox_NetParameter.Controls.Add(this.groupBox_SystemIP);
            this.groupBox_NetParameter.Controls.Add(this.label_NetSetInfo);
            this.groupBox_NetParameter.Location = new System.Drawing.Point(0, 10);
            this.groupBox_NetParameter.Name = "groupBox_NetParameter";
            this.groupBox_NetParameter.Size = new System.Drawing.Size(461, 252);
            this.groupBox_NetParameter.TabIndex = 2;
            this.groupBox_NetParameter.TabStop = false;
            this.groupBox_NetParameter.Text = "异步系统网络参数";
            // 
            // checkBox_DHCP
            // 
            this.checkBox_DHCP.AutoEllipsis = true;
            this.checkBox_DHCP.Location = new System.Drawing.Point(15, 56);
            this.checkBox_DHCP.Name = "checkBox_DHCP";
            this.checkBox_DHCP.Size = new System.Drawing.Size(434, 16);
            this.checkBox_DHCP.TabIndex = 22;
            this.checkBox_DHCP.Text = "自动获取IP地址(推荐)";
            this.checkBox_DHCP.UseVisualStyleBackColor = true;
            this.checkBox_DHCP.CheckedChanged += new System.EventHandler(this.checkBox_DHCP_CheckedChanged);
            // 
            // label_recommended
            // 
            this.label_recommended.AutoEllipsis = true;
            this.label_recommended.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label_recommended.Location = new System.Drawing.Point(421, 56);
            this.label_recommended.Name = "label_recommended";
            this.label_recommended.Size = new System.Drawing.Size(28, 23);
            this.label_recommended.TabIndex = 24;
            this.label_recommended.TabStop = true;
            this.label_recommended.Text = "推荐设置";
            this.label_recommended.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_recommended.Visible = false;
            // 
            // groupBox_SystemIP
            // 
            this.groupBox_SystemIP.Controls.Add(this.label_DNSAddr);
            this.groupBox_SystemIP.Controls.Add(this.label_DefaultGateway);
            this.groupBox_SystemIP.Controls.Add(this.panel_Mac);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_IP);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_DNSAddr);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_SubnetMask);
            this.groupBox_SystemIP.Controls.Add(this.TextBox_DefaultGateway);
            this.groupBox_SystemIP.Controls.Add(this.label_SubnetMask);
            this.groupBox_SystemIP.Controls.Add(this.label_IPAddr);
            this.groupBox_SystemIP.Location = new System.Drawing.Point(6, 78);
            this.groupBox_SystemIP.Name = "groupBox_SystemIP";
            this.groupBox_SystemIP.Size = new System.Drawing.Size(449, 167);
            this.groupBox_SystemIP.TabIndex = 23;
            this.groupBox_SystemIP.TabStop = false;
            // 
            // label_DNSAddr
            // 
            this.label_DNSAddr.AutoSize = true;
            this.label_DNSAddr.Location = new System.Drawing.Point(40, 112);
            this.label_DNSAddr.Name = "label_DNSAddr";
            this.label_DNSAddr.Size = new System.Drawing.Size(59, 12);
            this.label_DNSAddr.TabIndex = 18;
            this.label_DNSAddr.Text = "首选DNS：";
            // 
            // label_DefaultGateway
            // 
            this.label_DefaultGateway.AutoSize = true;
            this.label_DefaultGateway.Location = new System.Drawing.Point(40, 78);
            this.label_DefaultGateway.Name = "label_DefaultGateway";
            this.label_DefaultGateway.Size = new System.Drawing.Size(65, 12);
            this.label_DefaultGateway.TabIndex = 15;
            this.label_DefaultGateway.Text = "默认网关：";
            // 
            // panel_Mac
            // 
            this.panel_Mac.Controls.Add(this.label_NACAddr);
            this.panel_Mac.Controls.Add(this.label_MAC);
            this.panel_Mac.Location = new System.Drawing.Point(0, 135);
            this.panel_Mac.Name = "panel_Mac";
            this.panel_Mac.Size = new System.Drawing.Size(443, 24);
            this.panel_Mac.TabIndex = 21;
            // 
            // label_NACAddr
            // 
            this.label_NACAddr.AutoSize = true;
            this.label_NACAddr.Location = new System.Drawing.Point(155, 6);
            this.label_NACAddr.Name = "label_NACAddr";
            this.label_NACAddr.Size = new System.Drawing.Size(107, 12);
            this.label_NACAddr.TabIndex = 20;
            this.label_NACAddr.Text = "00-00-00-00-00-00";
            // 
            // label_MAC
            // 
            this.label_MAC.AutoSize = true;
            this.label_MAC.Location = new System.Drawing.Point(40, 5);
            this.label_MAC.Name = "label_MAC";
            this.label_MAC.Size = new System.Drawing.Size(59, 12);
            this.label_MAC.TabIndex = 19;
            this.label_MAC.Text = "MAC地址：";
            // 
            // TextBox_IP
            // 
            this.TextBox_IP.AllowInternalTab = false;
            this.TextBox_IP.AutoHeight = true;
            this.TextBox_IP.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_IP.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_IP.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_IP.Location = new System.Drawing.Point(157, 11);
            this.TextBox_IP.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_IP.Name = "TextBox_IP";
            this.TextBox_IP.ReadOnly = false;
            this.TextBox_IP.Size = new System.Drawing.Size(169, 21);
            this.TextBox_IP.TabIndex = 10;
            this.TextBox_IP.Text = "...";
            // 
            // TextBox_DNSAddr
            // 
            this.TextBox_DNSAddr.AllowInternalTab = false;
            this.TextBox_DNSAddr.AutoHeight = true;
            this.TextBox_DNSAddr.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_DNSAddr.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_DNSAddr.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_DNSAddr.Location = new System.Drawing.Point(157, 109);
            this.TextBox_DNSAddr.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_DNSAddr.Name = "TextBox_DNSAddr";
            this.TextBox_DNSAddr.ReadOnly = false;
            this.TextBox_DNSAddr.Size = new System.Drawing.Size(169, 21);
            this.TextBox_DNSAddr.TabIndex = 17;
            this.TextBox_DNSAddr.Text = "...";
            // 
            // TextBox_SubnetMask
            // 
            this.TextBox_SubnetMask.AllowInternalTab = false;
            this.TextBox_SubnetMask.AutoHeight = true;
            this.TextBox_SubnetMask.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_SubnetMask.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_SubnetMask.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_SubnetMask.Location = new System.Drawing.Point(157, 42);
            this.TextBox_SubnetMask.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_SubnetMask.Name = "TextBox_SubnetMask";
            this.TextBox_SubnetMask.ReadOnly = false;
            this.TextBox_SubnetMask.Size = new System.Drawing.Size(169, 21);
            this.TextBox_SubnetMask.TabIndex = 12;
            this.TextBox_SubnetMask.Text = "...";
            // 
            // TextBox_DefaultGateway
            // 
            this.TextBox_DefaultGateway.AllowInternalTab = false;
            this.TextBox_DefaultGateway.AutoHeight = true;
            this.TextBox_DefaultGateway.BackColor = System.Drawing.SystemColors.Window;
            this.TextBox_DefaultGateway.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.TextBox_DefaultGateway.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.TextBox_DefaultGateway.Location = new System.Drawing.Point(157, 75);
            this.TextBox_DefaultGateway.MinimumSize = new System.Drawing.Size(96, 21);
            this.TextBox_DefaultGateway.Name = "TextBox_DefaultGateway";
            this.TextBox_DefaultGateway.ReadOnly = false;
            this.TextBox_DefaultGateway.Size = new System.Drawing.Size(169, 21);
            this.TextBox_DefaultGateway.TabIndex = 14;
            this.TextBox_DefaultGateway.Text = "...";
            // 
            // label_SubnetMask
            // 
            this.label_SubnetMask.AutoSize = true;
            this.label_SubnetMask.Location = new System.Drawing.Point(40, 45);
            this.label_SubnetMask.Name = "label_SubnetMask";
            this.label_SubnetMask.Size = new System.Drawing.Size(65, 12);
            this.label_SubnetMask.TabIndex = 13;
            this.label_SubnetMask.Text = "子网掩码：";
            // 
            // label_IPAddr
            // 
            this.label_IPAddr.AutoSize = true;
            this.label_IPAddr.Location = new System.Drawing.Point(40, 15);
            this.label_IPAddr.Name = "label_IPAddr";
            this.label_IPAddr.Size = new System.Drawing.Size(53, 12);
            this.label_IPAddr.TabIndex = 11;
            this.label_IPAddr.Text = "IP地址：";
            // 
            // label_NetSetInfo
            // 
            this.label_NetSetInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.label_NetSetInfo.Location = new System.Drawing.Point(13, 28);
            this.label_NetSetInfo.Name = "label_NetSetInfo";
            this.label_NetSetInfo.Size = new System.Drawing.Size(442, 25);
            this.label_NetSetInfo.TabIndex = 16;
            this.label_NetSetInfo.Text = "提示:系统网络参数改变，需要重启网卡，当前连接会断开，请谨慎处理";
            // 
            // button_SendIPInfo
            // 
            this.button_SendIPInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_SendIPInfo.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_SendIPInfo.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_SendIPInfo.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SendIPInfo.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_SendIPInfo.ButtonCornorRadius = 3;
            this.button_SendIPInfo.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_SendIPInfo.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_SendIPInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_SendIPInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_SendIPInfo.IsButtonFoucs = false;
            this.button_SendIPInfo.Location = new System.Drawing.Point(144, 270);
            this.button_SendIPInfo.Name = "button_SendIPInfo";
            this.button_SendIPInfo.Size = new System.Drawing.Size(75, 30);
            this.button_SendIPInfo.TabIndex = 32;
            this.button_SendIPInfo.Text = "发送";
            this.button_SendIPInfo.Transparency = 50;
            this.button_SendIPInfo.UseVisualStyleBackColor = false;
            this.button_SendIPInfo.Click += new System.EventHandler(this.button_SendIPInfo_Click);
            // 
            // button_Exit
            // 
            this.button_Exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Exit.BackColor = System.Drawing.Color.DodgerBlue;
            this.button_Exit.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.button_Exit.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Exit.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.button_Exit.ButtonCornorRadius = 3;
            this.button_Exit.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.button_Exit.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.button_Exit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button_Exit.ForeColor = System.Drawing.Color.MidnightBlue;
            this.button_Exit.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.button_Exit.IsButtonFoucs = false;
            this.button_Exit.Location = new System.Drawing.Point(345, 270);
            this.button_Exit.Name = "button_Exit";
            this.button_Exit.Size = new System.Drawing.Size(68, 30);
            this.button_Exit.TabIndex = 33;
            this.button_Exit.Text = "退出";
            this.button_Exit.Transparency = 50;
            this.button_Exit.UseVisualStyleBackColor = false;
            this.button_Exit.Click += new System.EventHandler(this.button_Exit_Click);
            // 
            // crystalButton_ReadIPInfo
            // 
            this.crystalButton_ReadIPInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_ReadIPInfo.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_ReadIPInfo.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_ReadIPInfo.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ReadIPInfo.ButtonClickColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.crystalButton_ReadIPInfo.ButtonCornorRadius = 3;
            this.crystalButton_ReadIPInfo.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_ReadIPInfo.ButtonSelectedColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.crystalButton_ReadIPInfo.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_ReadIPInfo.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_ReadIPInfo.IsButtonFoucs = false;
            this.crystalButton_ReadIPInfo.Location = new System.Drawing.Point(38, 270);
            this.crystalButton_ReadIPInfo.Name = "crystalButton_ReadIPInfo";
            this.crystalButton_ReadIPInfo.Size = new System.Drawing.Size(75, 30);
            this.crystalButton_ReadIPInfo.TabIndex = 35;
            this.crystalButton_ReadIPInfo.Text = "回读";
            this.crystalButton_ReadIPInfo.Transparency = 50;
            this.crystalButton_ReadIPInfo.UseVisualStyleBackColor = false;
            this.crystalButton_ReadIPInfo.Click += new System.EventHandler(this.crystalButton_ReadIPInfo_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel_Info});
            this.statusStrip1.Location = new System.Drawing.Point(0, 306);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(461, 22);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 36;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel_Info
            // 
            this.toolStripStatusLabel_Info.Name = "toolStripStatusLabel_Info";
            this.toolStripStatusLabel_Info.Size = new System.Drawing.Size(446, 17);
            this.toolStripStatusLabel_Info.Spring = true;
            this.toolStripStatusLabel_Info.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // timer_Percent
            // 
            this.timer_Percent.Interval = 500;
            this.timer_Percent.Tick += new System.EventHandler(this.timer_Percent_Tick);
            // 
            // Frm_ConfigIP
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(461, 328);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.crystalButton_ReadIPInfo);
            this.Controls.Add(this.button_SendIPInfo);
            this.Controls.Add(this.button_Exit);
            this.Controls.Add(this.groupBox_NetParameter);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frm_ConfigIP";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.groupBox_NetParameter.ResumeLayout(false);
            this.groupBox_SystemIP.ResumeLayout(false);
            this.groupBox_SystemIP.PerformLayout();
            this.panel_Mac.ResumeLayout(false);
            this.panel_Mac.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox_NetParameter;
        private System.Windows.Forms.CheckBox checkBox_DHCP;
        private System.Windows.Forms.LinkLabel label_recommended;
        private System.Windows.Forms.GroupBox groupBox_SystemIP;
        private System.Windows.Forms.Label label_DNSAddr;
        private System.Windows.Forms.Label label_DefaultGateway;
        private System.Windows.Forms.Panel panel_Mac;
        private System.Windows.Forms.Label label_NACAddr;
        private System.Windows.Forms.Label label_MAC;
        private IPAddressControlLib.IPAddressControl TextBox_IP;
        private IPAddressControlLib.IPAddressControl TextBox_DNSAddr;
        private IPAddressControlLib.IPAddressControl TextBox_SubnetMask;
        private IPAddressControlLib.IPAddressControl TextBox_DefaultGateway;
        private System.Windows.Forms.Label label_SubnetMask;
        private System.Windows.Forms.Label label_IPAddr;
        private System.Windows.Forms.Label label_NetSetInfo;
        private Nova.Control.CrystalButton button_SendIPInfo;
        private Nova.Control.CrystalButton button_Exit;
        private Nova.Control.CrystalButton crystalButton_ReadIPInfo;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel_Info;
        private System.Windows.Forms.Timer timer_Percent;
    }
}
