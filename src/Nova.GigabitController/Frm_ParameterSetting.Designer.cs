namespace Nova.GigabitController
{
    partial class Frm_ParameterSetting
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
            this.crystalButton_Refresh = new Nova.Control.CrystalButton();
            this.crystalButton_Set = new Nova.Control.CrystalButton();
            this.groupBox_Signal = new System.Windows.Forms.GroupBox();
            this.label_SignalB = new System.Windows.Forms.Label();
            this.label_SignalA = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.crystalButton_Read = new Nova.Control.CrystalButton();
            this.groupBox_Para = new System.Windows.Forms.GroupBox();
            this.label18 = new System.Windows.Forms.Label();
            this.numericUpDown_DataSendDelayPer = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.numericUpDown_SpeedKeepTime = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.numericUpDown_MinBrightnessValue = new System.Windows.Forms.NumericUpDown();
            this.label12 = new System.Windows.Forms.Label();
            this.numericUpDown_MaxBrightnessValue = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.numericUpDown_HighSpeedThreshold = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.numericUpDown_LowSpeedThreshold = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.numericUpDown_DelayTime5 = new System.Windows.Forms.NumericUpDown();
            this.label1_DelayTime5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.numericUpDown_GradientTime = new System.Windows.Forms.NumericUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.numericUpDown_DelayTime3 = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.numericUpDown_DelayTime2 = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.numericUpDown_ReadStatuPeriod = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.TipInfo = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.groupBox_Signal.SuspendLayout();
            this.groupBox_Para.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSendDelayPer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedKeepTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinBrightnessValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxBrightnessValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighSpeedThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowSpeedThreshold)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DelayTime5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DelayTime3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DelayTime2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ReadStatuPeriod)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // crystalButton_Refresh
            // 
            this.crystalButton_Refresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_Refresh.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_Refresh.BottonActivatedColor = System.Drawing.Color.DeepSkyBlue;
            this.crystalButton_Refresh.ButtonBusyBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Refresh.ButtonClickColor = System.Drawing.Color.FromArgb(0, 192, 192);
            this.crystalButton_Refresh.ButtonCornorRadius = 3;
            this.crystalButton_Refresh.ButtonFreeBorderColor = System.Drawing.Color.LightSlateGray;
            this.crystalButton_Refresh.ButtonSelectedColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.crystalButton_Refresh.ForeColor = System.Drawing.Color.MidnightBlue;
            this.crystalButton_Refresh.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_Refresh.IsButtonFoucs = false;
            this.crystalButton_Refresh.Location = new System.Drawing.Point(342, 17);
            this.crystalButton_Refresh.Name = "crystalButton_Refresh";
            this.crystalButton_Refresh.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_Refresh.TabIndex = 38;
            this.crystalButton_Refresh.Text = "刷新";
            this.crystalButton_Refresh.Transparency = 50;
            this.crystalButton_Refresh.UseVisualStyleBackColor = false;
            this.crystalButton_Refresh.Click += new System.EventHandler(this.crystalButton_Refresh_Click);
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
            this.crystalButton_Set.Location = new System.Drawing.Point(342, 238);
            this.crystalButton_Set.Name = "crystalButton_Set";
            this.crystalButton_Set.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_Set.TabIndex = 37;
            this.crystalButton_Set.Text = "设置";
            this.crystalButton_Set.Transparency = 50;
            this.crystalButton_Set.UseVisualStyleBackColor = false;
            this.crystalButton_Set.Click += new System.EventHandler(this.crystalButton_Set_Click);
            // 
            // groupBox_Signal
            // 
            this.groupBox_Signal.Controls.Add(this.label_SignalB);
            this.groupBox_Signal.Controls.Add(this.label_SignalA);
            this.groupBox_Signal.Controls.Add(this.label2);
            this.groupBox_Signal.Controls.Add(this.label1);
            this.groupBox_Signal.Controls.Add(this.crystalButton_Refresh);
            this.groupBox_Signal.Location = new System.Drawing.Point(12, 12);
            this.groupBox_Signal.Name = "groupBox_Signal";
            this.groupBox_Signal.Size = new System.Drawing.Size(413, 53);
            this.groupBox_Signal.TabIndex = 39;
            this.groupBox_Signal.TabStop = false;
            this.groupBox_Signal.Text = "信号检测";
            // 
            // label_SignalB
            // 
            this.label_SignalB.AutoSize = true;
            this.label_SignalB.Location = new System.Drawing.Point(219, 29);
            this.label_SignalB.Name = "label_SignalB";
            this.label_SignalB.Size = new System.Drawing.Size(35, 12);
            this.label_SignalB.TabIndex = 42;
            this.label_SignalB.Text = ".....";
            // 
            // label_SignalA
            // 
            this.label_SignalA.AutoSize = true;
            this.label_SignalA.Location = new System.Drawing.Point(72, 29);
            this.label_SignalA.Name = "label_SignalA";
            this.label_SignalA.Size = new System.Drawing.Size(35, 12);
            this.label_SignalA.TabIndex = 41;
            this.label_SignalA.Text = ".....";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(166, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(47, 12);
            this.label2.TabIndex = 40;
            this.label2.Text = "B信号：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(19, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "A信号：";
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
            this.crystalButton_Read.Location = new System.Drawing.Point(342, 192);
            this.crystalButton_Read.Name = "crystalButton_Read";
            this.crystalButton_Read.Size = new System.Drawing.Size(65, 30);
            this.crystalButton_Read.TabIndex = 40;
            this.crystalButton_Read.Text = "回读";
            this.crystalButton_Read.Transparency = 50;
            this.crystalButton_Read.UseVisualStyleBackColor = false;
            this.crystalButton_Read.Click += new System.EventHandler(this.crystalButton_Read_Click);
            // 
            // groupBox_Para
            // 
            this.groupBox_Para.Controls.Add(this.label18);
            this.groupBox_Para.Controls.Add(this.numericUpDown_DataSendDelayPer);
            this.groupBox_Para.Controls.Add(this.label17);
            this.groupBox_Para.Controls.Add(this.numericUpDown_SpeedKeepTime);
            this.groupBox_Para.Controls.Add(this.label16);
            this.groupBox_Para.Controls.Add(this.numericUpDown_MinBrightnessValue);
            this.groupBox_Para.Controls.Add(this.label12);
            this.groupBox_Para.Controls.Add(this.numericUpDown_MaxBrightnessValue);
            this.groupBox_Para.Controls.Add(this.label13);
            this.groupBox_Para.Controls.Add(this.numericUpDown_HighSpeedThreshold);
            this.groupBox_Para.Controls.Add(this.label15);
            this.groupBox_Para.Controls.Add(this.numericUpDown_LowSpeedThreshold);
            this.groupBox_Para.Controls.Add(this.label14);
            this.groupBox_Para.Controls.Add(this.label11);
            this.groupBox_Para.Controls.Add(this.numericUpDown_DelayTime5);
            this.groupBox_Para.Controls.Add(this.label1_DelayTime5);
            this.groupBox_Para.Controls.Add(this.label9);
            this.groupBox_Para.Controls.Add(this.numericUpDown_GradientTime);
            this.groupBox_Para.Controls.Add(this.label10);
            this.groupBox_Para.Controls.Add(this.label7);
            this.groupBox_Para.Controls.Add(this.numericUpDown_DelayTime3);
            this.groupBox_Para.Controls.Add(this.label8);
            this.groupBox_Para.Controls.Add(this.label5);
            this.groupBox_Para.Controls.Add(this.numericUpDown_DelayTime2);
            this.groupBox_Para.Controls.Add(this.label6);
            this.groupBox_Para.Controls.Add(this.label4);
            this.groupBox_Para.Controls.Add(this.numericUpDown_ReadStatuPeriod);
            this.groupBox_Para.Controls.Add(this.label3);
            this.groupBox_Para.Controls.Add(this.crystalButton_Read);
            this.groupBox_Para.Controls.Add(this.crystalButton_Set);
            this.groupBox_Para.Location = new System.Drawing.Point(12, 71);
            this.groupBox_Para.Name = "groupBox_Para";
            this.groupBox_Para.Size = new System.Drawing.Size(413, 294);
            this.groupBox_Para.TabIndex = 41;
            this.groupBox_Para.TabStop = false;
            this.groupBox_Para.Text = "调节参数";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(369, 106);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(35, 12);
            this.label18.TabIndex = 69;
            this.label18.Text = "100ms";
            // 
            // numericUpDown_DataSendDelayPer
            // 
            this.numericUpDown_DataSendDelayPer.Location = new System.Drawing.Point(307, 101);
            this.numericUpDown_DataSendDelayPer.Name = "numericUpDown_DataSendDelayPer";
            this.numericUpDown_DataSendDelayPer.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_DataSendDelayPer.TabIndex = 68;
            this.numericUpDown_DataSendDelayPer.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(219, 108);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 12);
            this.label17.TabIndex = 67;
            this.label17.Text = "渐变间隔：";
            // 
            // numericUpDown_SpeedKeepTime
            // 
            this.numericUpDown_SpeedKeepTime.Location = new System.Drawing.Point(307, 138);
            this.numericUpDown_SpeedKeepTime.Name = "numericUpDown_SpeedKeepTime";
            this.numericUpDown_SpeedKeepTime.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_SpeedKeepTime.TabIndex = 66;
            this.numericUpDown_SpeedKeepTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(219, 145);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 12);
            this.label16.TabIndex = 65;
            this.label16.Text = "速度保持时间：";
            // 
            // numericUpDown_MinBrightnessValue
            // 
            this.numericUpDown_MinBrightnessValue.Location = new System.Drawing.Point(307, 66);
            this.numericUpDown_MinBrightnessValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_MinBrightnessValue.Name = "numericUpDown_MinBrightnessValue";
            this.numericUpDown_MinBrightnessValue.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_MinBrightnessValue.TabIndex = 64;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(215, 73);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 63;
            this.label12.Text = "渐变最小亮度：";
            // 
            // numericUpDown_MaxBrightnessValue
            // 
            this.numericUpDown_MaxBrightnessValue.Location = new System.Drawing.Point(307, 29);
            this.numericUpDown_MaxBrightnessValue.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_MaxBrightnessValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_MaxBrightnessValue.Name = "numericUpDown_MaxBrightnessValue";
            this.numericUpDown_MaxBrightnessValue.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_MaxBrightnessValue.TabIndex = 62;
            this.numericUpDown_MaxBrightnessValue.Value = new decimal(new int[] {
            255,
            0,
            0,
            0});
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(215, 36);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(89, 12);
            this.label13.TabIndex = 61;
            this.label13.Text = "渐变最大亮度：";
            // 
            // numericUpDown_HighSpeedThreshold
            // 
            this.numericUpDown_HighSpeedThreshold.Location = new System.Drawing.Point(126, 247);
            this.numericUpDown_HighSpeedThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_HighSpeedThreshold.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numericUpDown_HighSpeedThreshold.Name = "numericUpDown_HighSpeedThreshold";
            this.numericUpDown_HighSpeedThreshold.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_HighSpeedThreshold.TabIndex = 60;
            this.numericUpDown_HighSpeedThreshold.Value = new decimal(new int[] {
            55,
            0,
            0,
            0});
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(19, 256);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(77, 12);
            this.label15.TabIndex = 59;
            this.label15.Text = "高速临界值：";
            // 
            // numericUpDown_LowSpeedThreshold
            // 
            this.numericUpDown_LowSpeedThreshold.Location = new System.Drawing.Point(126, 217);
            this.numericUpDown_LowSpeedThreshold.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_LowSpeedThreshold.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_LowSpeedThreshold.Name = "numericUpDown_LowSpeedThreshold";
            this.numericUpDown_LowSpeedThreshold.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_LowSpeedThreshold.TabIndex = 57;
            this.numericUpDown_LowSpeedThreshold.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(19, 226);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(77, 12);
            this.label14.TabIndex = 56;
            this.label14.Text = "低速临界值：";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(188, 184);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(23, 12);
            this.label11.TabIndex = 55;
            this.label11.Text = "Min";
            // 
            // numericUpDown_DelayTime5
            // 
            this.numericUpDown_DelayTime5.Location = new System.Drawing.Point(126, 182);
            this.numericUpDown_DelayTime5.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_DelayTime5.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DelayTime5.Name = "numericUpDown_DelayTime5";
            this.numericUpDown_DelayTime5.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_DelayTime5.TabIndex = 54;
            this.numericUpDown_DelayTime5.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label1_DelayTime5
            // 
            this.label1_DelayTime5.AutoSize = true;
            this.label1_DelayTime5.Location = new System.Drawing.Point(19, 186);
            this.label1_DelayTime5.Name = "label1_DelayTime5";
            this.label1_DelayTime5.Size = new System.Drawing.Size(101, 12);
            this.label1_DelayTime5.TabIndex = 53;
            this.label1_DelayTime5.Text = "点火后保持时长：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(188, 147);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(11, 12);
            this.label9.TabIndex = 52;
            this.label9.Text = "S";
            // 
            // numericUpDown_GradientTime
            // 
            this.numericUpDown_GradientTime.Location = new System.Drawing.Point(126, 145);
            this.numericUpDown_GradientTime.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_GradientTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_GradientTime.Name = "numericUpDown_GradientTime";
            this.numericUpDown_GradientTime.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_GradientTime.TabIndex = 51;
            this.numericUpDown_GradientTime.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(19, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(89, 12);
            this.label10.TabIndex = 50;
            this.label10.Text = "亮度渐变时长：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(188, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(11, 12);
            this.label7.TabIndex = 49;
            this.label7.Text = "S";
            // 
            // numericUpDown_DelayTime3
            // 
            this.numericUpDown_DelayTime3.Location = new System.Drawing.Point(126, 110);
            this.numericUpDown_DelayTime3.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_DelayTime3.Name = "numericUpDown_DelayTime3";
            this.numericUpDown_DelayTime3.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_DelayTime3.TabIndex = 48;
            this.numericUpDown_DelayTime3.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 112);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(89, 12);
            this.label8.TabIndex = 47;
            this.label8.Text = "亮度动作延迟：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(188, 67);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(11, 12);
            this.label5.TabIndex = 46;
            this.label5.Text = "S";
            // 
            // numericUpDown_DelayTime2
            // 
            this.numericUpDown_DelayTime2.Location = new System.Drawing.Point(126, 68);
            this.numericUpDown_DelayTime2.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_DelayTime2.Name = "numericUpDown_DelayTime2";
            this.numericUpDown_DelayTime2.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_DelayTime2.TabIndex = 45;
            this.numericUpDown_DelayTime2.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(19, 75);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 44;
            this.label6.Text = "继电器动作延迟：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(188, 36);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(11, 12);
            this.label4.TabIndex = 43;
            this.label4.Text = "S";
            // 
            // numericUpDown_ReadStatuPeriod
            // 
            this.numericUpDown_ReadStatuPeriod.Location = new System.Drawing.Point(126, 36);
            this.numericUpDown_ReadStatuPeriod.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.numericUpDown_ReadStatuPeriod.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_ReadStatuPeriod.Name = "numericUpDown_ReadStatuPeriod";
            this.numericUpDown_ReadStatuPeriod.Size = new System.Drawing.Size(56, 21);
            this.numericUpDown_ReadStatuPeriod.TabIndex = 42;
            this.numericUpDown_ReadStatuPeriod.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 38);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(89, 12);
            this.label3.TabIndex = 41;
            this.label3.Text = "状态检测周期：";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TipInfo,
            this.toolStripProgressBar});
            this.statusStrip1.Location = new System.Drawing.Point(0, 368);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(427, 22);
            this.statusStrip1.TabIndex = 42;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // TipInfo
            // 
            this.TipInfo.Name = "TipInfo";
            this.TipInfo.Size = new System.Drawing.Size(412, 17);
            this.TipInfo.Spring = true;
            // 
            // toolStripProgressBar
            // 
            this.toolStripProgressBar.Name = "toolStripProgressBar";
            this.toolStripProgressBar.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar.Visible = false;
            // 
            // timer
            // 
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // Frm_ParameterSetting
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.ClientSize = new System.Drawing.Size(427, 390);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.groupBox_Para);
            this.Controls.Add(this.groupBox_Signal);
            this.MaximizeBox = false;
            this.Name = "Frm_ParameterSetting";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "参数配置窗口";
            this.groupBox_Signal.ResumeLayout(false);
            this.groupBox_Signal.PerformLayout();
            this.groupBox_Para.ResumeLayout(false);
            this.groupBox_Para.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DataSendDelayPer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_SpeedKeepTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MinBrightnessValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_MaxBrightnessValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_HighSpeedThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LowSpeedThreshold)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DelayTime5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradientTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DelayTime3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DelayTime2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ReadStatuPeriod)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Nova.Control.CrystalButton crystalButton_Refresh;
        private Nova.Control.CrystalButton crystalButton_Set;
        private System.Windows.Forms.GroupBox groupBox_Signal;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Nova.Control.CrystalButton crystalButton_Read;
        private System.Windows.Forms.GroupBox groupBox_Para;
        private System.Windows.Forms.Label label_SignalB;
        private System.Windows.Forms.Label label_SignalA;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numericUpDown_ReadStatuPeriod;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowSpeedThreshold;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown numericUpDown_DelayTime5;
        private System.Windows.Forms.Label label1_DelayTime5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradientTime;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown numericUpDown_DelayTime3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown numericUpDown_DelayTime2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDown_HighSpeedThreshold;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown numericUpDown_MinBrightnessValue;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown numericUpDown_MaxBrightnessValue;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown numericUpDown_SpeedKeepTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.NumericUpDown numericUpDown_DataSendDelayPer;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel TipInfo;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar;
        private System.Windows.Forms.Timer timer;
    }
}
