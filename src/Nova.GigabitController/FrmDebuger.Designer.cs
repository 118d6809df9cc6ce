namespace Nova.GigabitController
{
    partial class FrmDebuger
    {
        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.tabControl_debuger = new System.Windows.Forms.TabControl();
            this.tabPage_chipConfig = new System.Windows.Forms.TabPage();
            this.groupBox_blue = new System.Windows.Forms.GroupBox();
            this.label_blueHighValue = new System.Windows.Forms.Label();
            this.label_blueLowValue = new System.Windows.Forms.Label();
            this.label_highB = new System.Windows.Forms.Label();
            this.numericUpDownB_high7 = new System.Windows.Forms.NumericUpDown();
            this.label_lowB = new System.Windows.Forms.Label();
            this.numericUpDownB_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownB_low6 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_green = new System.Windows.Forms.GroupBox();
            this.label_greenHighValue = new System.Windows.Forms.Label();
            this.label_greenLowValue = new System.Windows.Forms.Label();
            this.label_highG = new System.Windows.Forms.Label();
            this.numericUpDownG_high7 = new System.Windows.Forms.NumericUpDown();
            this.label_lowG = new System.Windows.Forms.Label();
            this.numericUpDownG_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownG_low6 = new System.Windows.Forms.NumericUpDown();
            this.groupBox_red = new System.Windows.Forms.GroupBox();
            this.label_redHighValue = new System.Windows.Forms.Label();
            this.label_redLowValue = new System.Windows.Forms.Label();
            this.label_highR = new System.Windows.Forms.Label();
            this.numericUpDownR_high7 = new System.Windows.Forms.NumericUpDown();
            this.label_lowR = new System.Windows.Forms.Label();
            this.numericUpDownR_high6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high1 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_high0 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDownR_low6 = new System.Windows.Forms.NumericUpDown();
            this.crystalButton_SendChipCfg = new Nova.Control.CrystalButton();
            this.tabControl_boardSelect = new System.Windows.Forms.TabControl();
            this.tabPage_scanBDDebug = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox_address = new System.Windows.Forms.GroupBox();
            this.numericUpDown_scanBD = new System.Windows.Forms.NumericUpDown();
            this.label_scanBd = new System.Windows.Forms.Label();
            this.numericUpDown_port = new System.Windows.Forms.NumericUpDown();
            this.label_port = new System.Windows.Forms.Label();
            this.numericUpDown_sender = new System.Windows.Forms.NumericUpDown();
            this.label_sender = new System.Windows.Forms.Label();
            this.radioButton_sendToSpecial = new System.Windows.Forms.RadioButton();
            this.radioButton_sendScanBDAll = new System.Windows.Forms.RadioButton();
            this.comboBox_SerilPort = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl_debuger.SuspendLayout();
            this.tabPage_chipConfig.SuspendLayout();
            this.groupBox_blue.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low6)).BeginInit();
            this.groupBox_green.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low6)).BeginInit();
            this.groupBox_red.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low6)).BeginInit();
            this.tabControl_boardSelect.SuspendLayout();
            this.tabPage_scanBDDebug.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox_address.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanBD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sender)).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl_debuger
            // 
            this.tabControl_debuger.Controls.Add(this.tabPage_chipConfig);
            this.tabControl_debuger.Location = new System.Drawing.Point(18, 72);
            this.tabControl_debuger.Name = "tabControl_debuger";
            this.tabControl_debuger.SelectedIndex = 0;
            this.tabControl_debuger.Size = new System.Drawing.Size(570, 403);
            this.tabControl_debuger.TabIndex = 0;
            // 
            // tabPage_chipConfig
            // 
            this.tabPage_chipConfig.Controls.Add(this.label1);
            this.tabPage_chipConfig.Controls.Add(this.comboBox_SerilPort);
            this.tabPage_chipConfig.Controls.Add(this.groupBox_blue);
            this.tabPage_chipConfig.Controls.Add(this.groupBox_green);
            this.tabPage_chipConfig.Controls.Add(this.groupBox_red);
            this.tabPage_chipConfig.Controls.Add(this.crystalButton_SendChipCfg);
            this.tabPage_chipConfig.Location = new System.Drawing.Point(4, 22);
            this.tabPage_chipConfig.Name = "tabPage_chipConfig";
            this.tabPage_chipConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_chipConfig.Size = new System.Drawing.Size(562, 377);
            this.tabPage_chipConfig.TabIndex = 0;
            this.tabPage_chipConfig.Text = "芯片配置";
            this.tabPage_chipConfig.UseVisualStyleBackColor = true;
            // 
            // groupBox_blue
            // 
            this.groupBox_blue.Controls.Add(this.label_blueHighValue);
            this.groupBox_blue.Controls.Add(this.label_blueLowValue);
            this.groupBox_blue.Controls.Add(this.label_highB);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high7);
            this.groupBox_blue.Controls.Add(this.label_lowB);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high6);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high5);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low0);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high4);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low1);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high3);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low2);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high2);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low3);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high1);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low4);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_high0);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low5);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low7);
            this.groupBox_blue.Controls.Add(this.numericUpDownB_low6);
            this.groupBox_blue.Location = new System.Drawing.Point(17, 208);
            this.groupBox_blue.Name = "groupBox_blue";
            this.groupBox_blue.Size = new System.Drawing.Size(503, 95);
            this.groupBox_blue.TabIndex = 20;
            this.groupBox_blue.TabStop = false;
            this.groupBox_blue.Text = "蓝";
            // 
            // label_blueHighValue
            // 
            this.label_blueHighValue.AutoSize = true;
            this.label_blueHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_blueHighValue.Name = "label_blueHighValue";
            this.label_blueHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_blueHighValue.TabIndex = 23;
            this.label_blueHighValue.Text = "= 0x00";
            // 
            // label_blueLowValue
            // 
            this.label_blueLowValue.AutoSize = true;
            this.label_blueLowValue.Location = new System.Drawing.Point(451, 66);
            this.label_blueLowValue.Name = "label_blueLowValue";
            this.label_blueLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_blueLowValue.TabIndex = 22;
            this.label_blueLowValue.Text = "= 0x00";
            // 
            // label_highB
            // 
            this.label_highB.AutoSize = true;
            this.label_highB.Location = new System.Drawing.Point(28, 17);
            this.label_highB.Name = "label_highB";
            this.label_highB.Size = new System.Drawing.Size(47, 12);
            this.label_highB.TabIndex = 16;
            this.label_highB.Text = "高字节:";
            // 
            // numericUpDownB_high7
            // 
            this.numericUpDownB_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownB_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high7.Name = "numericUpDownB_high7";
            this.numericUpDownB_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high7.TabIndex = 0;
            this.numericUpDownB_high7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // label_lowB
            // 
            this.label_lowB.AutoSize = true;
            this.label_lowB.Location = new System.Drawing.Point(28, 66);
            this.label_lowB.Name = "label_lowB";
            this.label_lowB.Size = new System.Drawing.Size(47, 12);
            this.label_lowB.TabIndex = 17;
            this.label_lowB.Text = "低字节:";
            // 
            // numericUpDownB_high6
            // 
            this.numericUpDownB_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownB_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high6.Name = "numericUpDownB_high6";
            this.numericUpDownB_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high6.TabIndex = 1;
            this.numericUpDownB_high6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high5
            // 
            this.numericUpDownB_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownB_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high5.Name = "numericUpDownB_high5";
            this.numericUpDownB_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high5.TabIndex = 2;
            this.numericUpDownB_high5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low0
            // 
            this.numericUpDownB_low0.Location = new System.Drawing.Point(404, 60);
            this.numericUpDownB_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low0.Name = "numericUpDownB_low0";
            this.numericUpDownB_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low0.TabIndex = 15;
            this.numericUpDownB_low0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high4
            // 
            this.numericUpDownB_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownB_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high4.Name = "numericUpDownB_high4";
            this.numericUpDownB_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high4.TabIndex = 3;
            this.numericUpDownB_high4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low1
            // 
            this.numericUpDownB_low1.Location = new System.Drawing.Point(363, 60);
            this.numericUpDownB_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low1.Name = "numericUpDownB_low1";
            this.numericUpDownB_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low1.TabIndex = 14;
            this.numericUpDownB_low1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high3
            // 
            this.numericUpDownB_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownB_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high3.Name = "numericUpDownB_high3";
            this.numericUpDownB_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high3.TabIndex = 4;
            this.numericUpDownB_high3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low2
            // 
            this.numericUpDownB_low2.Location = new System.Drawing.Point(322, 60);
            this.numericUpDownB_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low2.Name = "numericUpDownB_low2";
            this.numericUpDownB_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low2.TabIndex = 13;
            this.numericUpDownB_low2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high2
            // 
            this.numericUpDownB_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownB_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high2.Name = "numericUpDownB_high2";
            this.numericUpDownB_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high2.TabIndex = 5;
            this.numericUpDownB_high2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low3
            // 
            this.numericUpDownB_low3.Location = new System.Drawing.Point(281, 60);
            this.numericUpDownB_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low3.Name = "numericUpDownB_low3";
            this.numericUpDownB_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low3.TabIndex = 12;
            this.numericUpDownB_low3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high1
            // 
            this.numericUpDownB_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownB_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high1.Name = "numericUpDownB_high1";
            this.numericUpDownB_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high1.TabIndex = 6;
            this.numericUpDownB_high1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low4
            // 
            this.numericUpDownB_low4.Location = new System.Drawing.Point(216, 61);
            this.numericUpDownB_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low4.Name = "numericUpDownB_low4";
            this.numericUpDownB_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low4.TabIndex = 11;
            this.numericUpDownB_low4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_high0
            // 
            this.numericUpDownB_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownB_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_high0.Name = "numericUpDownB_high0";
            this.numericUpDownB_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_high0.TabIndex = 7;
            this.numericUpDownB_high0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low5
            // 
            this.numericUpDownB_low5.Location = new System.Drawing.Point(175, 61);
            this.numericUpDownB_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low5.Name = "numericUpDownB_low5";
            this.numericUpDownB_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low5.TabIndex = 10;
            this.numericUpDownB_low5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low7
            // 
            this.numericUpDownB_low7.Location = new System.Drawing.Point(93, 61);
            this.numericUpDownB_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low7.Name = "numericUpDownB_low7";
            this.numericUpDownB_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low7.TabIndex = 8;
            this.numericUpDownB_low7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownB_low6
            // 
            this.numericUpDownB_low6.Location = new System.Drawing.Point(134, 61);
            this.numericUpDownB_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownB_low6.Name = "numericUpDownB_low6";
            this.numericUpDownB_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownB_low6.TabIndex = 9;
            this.numericUpDownB_low6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // groupBox_green
            // 
            this.groupBox_green.Controls.Add(this.label_greenHighValue);
            this.groupBox_green.Controls.Add(this.label_greenLowValue);
            this.groupBox_green.Controls.Add(this.label_highG);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high7);
            this.groupBox_green.Controls.Add(this.label_lowG);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high6);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high5);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low0);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high4);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low1);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high3);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low2);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high2);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low3);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high1);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low4);
            this.groupBox_green.Controls.Add(this.numericUpDownG_high0);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low5);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low7);
            this.groupBox_green.Controls.Add(this.numericUpDownG_low6);
            this.groupBox_green.Location = new System.Drawing.Point(17, 107);
            this.groupBox_green.Name = "groupBox_green";
            this.groupBox_green.Size = new System.Drawing.Size(503, 95);
            this.groupBox_green.TabIndex = 20;
            this.groupBox_green.TabStop = false;
            this.groupBox_green.Text = "绿";
            // 
            // label_greenHighValue
            // 
            this.label_greenHighValue.AutoSize = true;
            this.label_greenHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_greenHighValue.Name = "label_greenHighValue";
            this.label_greenHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_greenHighValue.TabIndex = 21;
            this.label_greenHighValue.Text = "= 0x00";
            // 
            // label_greenLowValue
            // 
            this.label_greenLowValue.AutoSize = true;
            this.label_greenLowValue.Location = new System.Drawing.Point(451, 66);
            this.label_greenLowValue.Name = "label_greenLowValue";
            this.label_greenLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_greenLowValue.TabIndex = 20;
            this.label_greenLowValue.Text = "= 0x00";
            // 
            // label_highG
            // 
            this.label_highG.AutoSize = true;
            this.label_highG.Location = new System.Drawing.Point(28, 17);
            this.label_highG.Name = "label_highG";
            this.label_highG.Size = new System.Drawing.Size(47, 12);
            this.label_highG.TabIndex = 16;
            this.label_highG.Text = "高字节:";
            // 
            // numericUpDownG_high7
            // 
            this.numericUpDownG_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownG_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high7.Name = "numericUpDownG_high7";
            this.numericUpDownG_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high7.TabIndex = 0;
            this.numericUpDownG_high7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // label_lowG
            // 
            this.label_lowG.AutoSize = true;
            this.label_lowG.Location = new System.Drawing.Point(28, 66);
            this.label_lowG.Name = "label_lowG";
            this.label_lowG.Size = new System.Drawing.Size(47, 12);
            this.label_lowG.TabIndex = 17;
            this.label_lowG.Text = "低字节:";
            // 
            // numericUpDownG_high6
            // 
            this.numericUpDownG_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownG_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high6.Name = "numericUpDownG_high6";
            this.numericUpDownG_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high6.TabIndex = 1;
            this.numericUpDownG_high6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high5
            // 
            this.numericUpDownG_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownG_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high5.Name = "numericUpDownG_high5";
            this.numericUpDownG_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high5.TabIndex = 2;
            this.numericUpDownG_high5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low0
            // 
            this.numericUpDownG_low0.Location = new System.Drawing.Point(404, 60);
            this.numericUpDownG_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low0.Name = "numericUpDownG_low0";
            this.numericUpDownG_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low0.TabIndex = 15;
            this.numericUpDownG_low0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high4
            // 
            this.numericUpDownG_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownG_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high4.Name = "numericUpDownG_high4";
            this.numericUpDownG_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high4.TabIndex = 3;
            this.numericUpDownG_high4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low1
            // 
            this.numericUpDownG_low1.Location = new System.Drawing.Point(363, 60);
            this.numericUpDownG_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low1.Name = "numericUpDownG_low1";
            this.numericUpDownG_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low1.TabIndex = 14;
            this.numericUpDownG_low1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high3
            // 
            this.numericUpDownG_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownG_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high3.Name = "numericUpDownG_high3";
            this.numericUpDownG_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high3.TabIndex = 4;
            this.numericUpDownG_high3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low2
            // 
            this.numericUpDownG_low2.Location = new System.Drawing.Point(322, 60);
            this.numericUpDownG_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low2.Name = "numericUpDownG_low2";
            this.numericUpDownG_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low2.TabIndex = 13;
            this.numericUpDownG_low2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high2
            // 
            this.numericUpDownG_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownG_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high2.Name = "numericUpDownG_high2";
            this.numericUpDownG_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high2.TabIndex = 5;
            this.numericUpDownG_high2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low3
            // 
            this.numericUpDownG_low3.Location = new System.Drawing.Point(281, 60);
            this.numericUpDownG_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low3.Name = "numericUpDownG_low3";
            this.numericUpDownG_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low3.TabIndex = 12;
            this.numericUpDownG_low3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high1
            // 
            this.numericUpDownG_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownG_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high1.Name = "numericUpDownG_high1";
            this.numericUpDownG_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high1.TabIndex = 6;
            this.numericUpDownG_high1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low4
            // 
            this.numericUpDownG_low4.Location = new System.Drawing.Point(216, 61);
            this.numericUpDownG_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low4.Name = "numericUpDownG_low4";
            this.numericUpDownG_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low4.TabIndex = 11;
            this.numericUpDownG_low4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_high0
            // 
            this.numericUpDownG_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownG_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_high0.Name = "numericUpDownG_high0";
            this.numericUpDownG_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_high0.TabIndex = 7;
            this.numericUpDownG_high0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low5
            // 
            this.numericUpDownG_low5.Location = new System.Drawing.Point(175, 61);
            this.numericUpDownG_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low5.Name = "numericUpDownG_low5";
            this.numericUpDownG_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low5.TabIndex = 10;
            this.numericUpDownG_low5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low7
            // 
            this.numericUpDownG_low7.Location = new System.Drawing.Point(93, 61);
            this.numericUpDownG_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low7.Name = "numericUpDownG_low7";
            this.numericUpDownG_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low7.TabIndex = 8;
            this.numericUpDownG_low7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownG_low6
            // 
            this.numericUpDownG_low6.Location = new System.Drawing.Point(134, 61);
            this.numericUpDownG_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownG_low6.Name = "numericUpDownG_low6";
            this.numericUpDownG_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownG_low6.TabIndex = 9;
            this.numericUpDownG_low6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // groupBox_red
            // 
            this.groupBox_red.Controls.Add(this.label_redHighValue);
            this.groupBox_red.Controls.Add(this.label_redLowValue);
            this.groupBox_red.Controls.Add(this.label_highR);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high7);
            this.groupBox_red.Controls.Add(this.label_lowR);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high6);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high5);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low0);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high4);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low1);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high3);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low2);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high2);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low3);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high1);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low4);
            this.groupBox_red.Controls.Add(this.numericUpDownR_high0);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low5);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low7);
            this.groupBox_red.Controls.Add(this.numericUpDownR_low6);
            this.groupBox_red.Location = new System.Drawing.Point(17, 6);
            this.groupBox_red.Name = "groupBox_red";
            this.groupBox_red.Size = new System.Drawing.Size(503, 95);
            this.groupBox_red.TabIndex = 19;
            this.groupBox_red.TabStop = false;
            this.groupBox_red.Text = "红";
            // 
            // label_redHighValue
            // 
            this.label_redHighValue.AutoSize = true;
            this.label_redHighValue.Location = new System.Drawing.Point(451, 17);
            this.label_redHighValue.Name = "label_redHighValue";
            this.label_redHighValue.Size = new System.Drawing.Size(41, 12);
            this.label_redHighValue.TabIndex = 19;
            this.label_redHighValue.Text = "= 0x00";
            // 
            // label_redLowValue
            // 
            this.label_redLowValue.AutoSize = true;
            this.label_redLowValue.Location = new System.Drawing.Point(451, 66);
            this.label_redLowValue.Name = "label_redLowValue";
            this.label_redLowValue.Size = new System.Drawing.Size(41, 12);
            this.label_redLowValue.TabIndex = 18;
            this.label_redLowValue.Text = "= 0x00";
            // 
            // label_highR
            // 
            this.label_highR.AutoSize = true;
            this.label_highR.Location = new System.Drawing.Point(28, 17);
            this.label_highR.Name = "label_highR";
            this.label_highR.Size = new System.Drawing.Size(47, 12);
            this.label_highR.TabIndex = 16;
            this.label_highR.Text = "高字节:";
            // 
            // numericUpDownR_high7
            // 
            this.numericUpDownR_high7.Location = new System.Drawing.Point(93, 14);
            this.numericUpDownR_high7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high7.Name = "numericUpDownR_high7";
            this.numericUpDownR_high7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high7.TabIndex = 0;
            this.numericUpDownR_high7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // label_lowR
            // 
            this.label_lowR.AutoSize = true;
            this.label_lowR.Location = new System.Drawing.Point(28, 66);
            this.label_lowR.Name = "label_lowR";
            this.label_lowR.Size = new System.Drawing.Size(47, 12);
            this.label_lowR.TabIndex = 17;
            this.label_lowR.Text = "低字节:";
            // 
            // numericUpDownR_high6
            // 
            this.numericUpDownR_high6.Location = new System.Drawing.Point(134, 14);
            this.numericUpDownR_high6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high6.Name = "numericUpDownR_high6";
            this.numericUpDownR_high6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high6.TabIndex = 1;
            this.numericUpDownR_high6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high5
            // 
            this.numericUpDownR_high5.Location = new System.Drawing.Point(175, 14);
            this.numericUpDownR_high5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high5.Name = "numericUpDownR_high5";
            this.numericUpDownR_high5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high5.TabIndex = 2;
            this.numericUpDownR_high5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low0
            // 
            this.numericUpDownR_low0.Location = new System.Drawing.Point(404, 60);
            this.numericUpDownR_low0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low0.Name = "numericUpDownR_low0";
            this.numericUpDownR_low0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low0.TabIndex = 15;
            this.numericUpDownR_low0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high4
            // 
            this.numericUpDownR_high4.Location = new System.Drawing.Point(216, 14);
            this.numericUpDownR_high4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high4.Name = "numericUpDownR_high4";
            this.numericUpDownR_high4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high4.TabIndex = 3;
            this.numericUpDownR_high4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low1
            // 
            this.numericUpDownR_low1.Location = new System.Drawing.Point(363, 60);
            this.numericUpDownR_low1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low1.Name = "numericUpDownR_low1";
            this.numericUpDownR_low1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low1.TabIndex = 14;
            this.numericUpDownR_low1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high3
            // 
            this.numericUpDownR_high3.Location = new System.Drawing.Point(281, 13);
            this.numericUpDownR_high3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high3.Name = "numericUpDownR_high3";
            this.numericUpDownR_high3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high3.TabIndex = 4;
            this.numericUpDownR_high3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low2
            // 
            this.numericUpDownR_low2.Location = new System.Drawing.Point(322, 60);
            this.numericUpDownR_low2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low2.Name = "numericUpDownR_low2";
            this.numericUpDownR_low2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low2.TabIndex = 13;
            this.numericUpDownR_low2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high2
            // 
            this.numericUpDownR_high2.Location = new System.Drawing.Point(322, 13);
            this.numericUpDownR_high2.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high2.Name = "numericUpDownR_high2";
            this.numericUpDownR_high2.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high2.TabIndex = 5;
            this.numericUpDownR_high2.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low3
            // 
            this.numericUpDownR_low3.Location = new System.Drawing.Point(281, 60);
            this.numericUpDownR_low3.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low3.Name = "numericUpDownR_low3";
            this.numericUpDownR_low3.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low3.TabIndex = 12;
            this.numericUpDownR_low3.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high1
            // 
            this.numericUpDownR_high1.Location = new System.Drawing.Point(363, 13);
            this.numericUpDownR_high1.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high1.Name = "numericUpDownR_high1";
            this.numericUpDownR_high1.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high1.TabIndex = 6;
            this.numericUpDownR_high1.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low4
            // 
            this.numericUpDownR_low4.Location = new System.Drawing.Point(216, 61);
            this.numericUpDownR_low4.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low4.Name = "numericUpDownR_low4";
            this.numericUpDownR_low4.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low4.TabIndex = 11;
            this.numericUpDownR_low4.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_high0
            // 
            this.numericUpDownR_high0.Location = new System.Drawing.Point(404, 13);
            this.numericUpDownR_high0.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_high0.Name = "numericUpDownR_high0";
            this.numericUpDownR_high0.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_high0.TabIndex = 7;
            this.numericUpDownR_high0.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low5
            // 
            this.numericUpDownR_low5.Location = new System.Drawing.Point(175, 61);
            this.numericUpDownR_low5.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low5.Name = "numericUpDownR_low5";
            this.numericUpDownR_low5.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low5.TabIndex = 10;
            this.numericUpDownR_low5.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low7
            // 
            this.numericUpDownR_low7.Location = new System.Drawing.Point(93, 61);
            this.numericUpDownR_low7.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low7.Name = "numericUpDownR_low7";
            this.numericUpDownR_low7.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low7.TabIndex = 8;
            this.numericUpDownR_low7.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // numericUpDownR_low6
            // 
            this.numericUpDownR_low6.Location = new System.Drawing.Point(134, 61);
            this.numericUpDownR_low6.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDownR_low6.Name = "numericUpDownR_low6";
            this.numericUpDownR_low6.Size = new System.Drawing.Size(30, 21);
            this.numericUpDownR_low6.TabIndex = 9;
            this.numericUpDownR_low6.ValueChanged += new System.EventHandler(this.numericUpDownR_high_ValueChanged);
            // 
            // crystalButton_SendChipCfg
            // 
            this.crystalButton_SendChipCfg.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.crystalButton_SendChipCfg.BackColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendChipCfg.BottonActivatedColor = System.Drawing.Color.LimeGreen;
            this.crystalButton_SendChipCfg.ButtonBusyBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendChipCfg.ButtonClickColor = System.Drawing.Color.Green;
            this.crystalButton_SendChipCfg.ButtonCornorRadius = 5;
            this.crystalButton_SendChipCfg.ButtonFreeBorderColor = System.Drawing.Color.DimGray;
            this.crystalButton_SendChipCfg.ButtonSelectedColor = System.Drawing.Color.DodgerBlue;
            this.crystalButton_SendChipCfg.ForeColor = System.Drawing.Color.Black;
            this.crystalButton_SendChipCfg.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.crystalButton_SendChipCfg.IsButtonFoucs = false;
            this.crystalButton_SendChipCfg.Location = new System.Drawing.Point(392, 334);
            this.crystalButton_SendChipCfg.Name = "crystalButton_SendChipCfg";
            this.crystalButton_SendChipCfg.Size = new System.Drawing.Size(87, 28);
            this.crystalButton_SendChipCfg.TabIndex = 18;
            this.crystalButton_SendChipCfg.Text = "发送芯片配置";
            this.crystalButton_SendChipCfg.Transparency = 50;
            this.crystalButton_SendChipCfg.UseVisualStyleBackColor = false;
            this.crystalButton_SendChipCfg.Click += new System.EventHandler(this.crystalButton_SendChipCfg_Click);
            // 
            // tabControl_boardSelect
            // 
            this.tabControl_boardSelect.Controls.Add(this.tabPage_scanBDDebug);
            this.tabControl_boardSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl_boardSelect.Location = new System.Drawing.Point(0, 0);
            this.tabControl_boardSelect.Name = "tabControl_boardSelect";
            this.tabControl_boardSelect.SelectedIndex = 0;
            this.tabControl_boardSelect.Size = new System.Drawing.Size(634, 517);
            this.tabControl_boardSelect.TabIndex = 1;
            // 
            // tabPage_scanBDDebug
            // 
            this.tabPage_scanBDDebug.Controls.Add(this.panel1);
            this.tabPage_scanBDDebug.Location = new System.Drawing.Point(4, 22);
            this.tabPage_scanBDDebug.Name = "tabPage_scanBDDebug";
            this.tabPage_scanBDDebug.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage_scanBDDebug.Size = new System.Drawing.Size(626, 491);
            this.tabPage_scanBDDebug.TabIndex = 0;
            this.tabPage_scanBDDebug.Text = "接收卡调试";
            this.tabPage_scanBDDebug.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.tabControl_debuger);
            this.panel1.Controls.Add(this.groupBox_address);
            this.panel1.Controls.Add(this.radioButton_sendToSpecial);
            this.panel1.Controls.Add(this.radioButton_sendScanBDAll);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(620, 480);
            this.panel1.TabIndex = 1;
            // 
            // groupBox_address
            // 
            this.groupBox_address.Controls.Add(this.numericUpDown_scanBD);
            this.groupBox_address.Controls.Add(this.label_scanBd);
            this.groupBox_address.Controls.Add(this.numericUpDown_port);
            this.groupBox_address.Controls.Add(this.label_port);
            this.groupBox_address.Controls.Add(this.numericUpDown_sender);
            this.groupBox_address.Controls.Add(this.label_sender);
            this.groupBox_address.Location = new System.Drawing.Point(121, 17);
            this.groupBox_address.Name = "groupBox_address";
            this.groupBox_address.Size = new System.Drawing.Size(480, 49);
            this.groupBox_address.TabIndex = 8;
            this.groupBox_address.TabStop = false;
            this.groupBox_address.Text = "物理地址";
            this.groupBox_address.Visible = false;
            // 
            // numericUpDown_scanBD
            // 
            this.numericUpDown_scanBD.Location = new System.Drawing.Point(353, 15);
            this.numericUpDown_scanBD.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown_scanBD.Name = "numericUpDown_scanBD";
            this.numericUpDown_scanBD.Size = new System.Drawing.Size(86, 21);
            this.numericUpDown_scanBD.TabIndex = 13;
            // 
            // label_scanBd
            // 
            this.label_scanBd.AutoSize = true;
            this.label_scanBd.Location = new System.Drawing.Point(300, 19);
            this.label_scanBd.Name = "label_scanBd";
            this.label_scanBd.Size = new System.Drawing.Size(47, 12);
            this.label_scanBd.TabIndex = 12;
            this.label_scanBd.Text = "接收卡:";
            // 
            // numericUpDown_port
            // 
            this.numericUpDown_port.Location = new System.Drawing.Point(215, 15);
            this.numericUpDown_port.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_port.Name = "numericUpDown_port";
            this.numericUpDown_port.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_port.TabIndex = 11;
            // 
            // label_port
            // 
            this.label_port.AutoSize = true;
            this.label_port.Location = new System.Drawing.Point(162, 19);
            this.label_port.Name = "label_port";
            this.label_port.Size = new System.Drawing.Size(35, 12);
            this.label_port.TabIndex = 10;
            this.label_port.Text = "网口:";
            // 
            // numericUpDown_sender
            // 
            this.numericUpDown_sender.Location = new System.Drawing.Point(70, 15);
            this.numericUpDown_sender.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numericUpDown_sender.Name = "numericUpDown_sender";
            this.numericUpDown_sender.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_sender.TabIndex = 9;
            // 
            // label_sender
            // 
            this.label_sender.AutoSize = true;
            this.label_sender.Location = new System.Drawing.Point(17, 19);
            this.label_sender.Name = "label_sender";
            this.label_sender.Size = new System.Drawing.Size(47, 12);
            this.label_sender.TabIndex = 8;
            this.label_sender.Text = "发送卡:";
            // 
            // radioButton_sendToSpecial
            // 
            this.radioButton_sendToSpecial.AutoSize = true;
            this.radioButton_sendToSpecial.Location = new System.Drawing.Point(18, 36);
            this.radioButton_sendToSpecial.Name = "radioButton_sendToSpecial";
            this.radioButton_sendToSpecial.Size = new System.Drawing.Size(83, 16);
            this.radioButton_sendToSpecial.TabIndex = 1;
            this.radioButton_sendToSpecial.Text = "发送给指定";
            this.radioButton_sendToSpecial.UseVisualStyleBackColor = true;
            this.radioButton_sendToSpecial.CheckedChanged += new System.EventHandler(this.radioButton_sendScanBDSelect_CheckedChanged);
            // 
            // radioButton_sendScanBDAll
            // 
            this.radioButton_sendScanBDAll.AutoSize = true;
            this.radioButton_sendScanBDAll.Checked = true;
            this.radioButton_sendScanBDAll.Location = new System.Drawing.Point(18, 6);
            this.radioButton_sendScanBDAll.Name = "radioButton_sendScanBDAll";
            this.radioButton_sendScanBDAll.Size = new System.Drawing.Size(83, 16);
            this.radioButton_sendScanBDAll.TabIndex = 0;
            this.radioButton_sendScanBDAll.TabStop = true;
            this.radioButton_sendScanBDAll.Text = "发送给所有";
            this.radioButton_sendScanBDAll.UseVisualStyleBackColor = true;
            this.radioButton_sendScanBDAll.CheckedChanged += new System.EventHandler(this.radioButton_sendScanBDSelect_CheckedChanged);
            // 
            // comboBox_SerilPort
            // 
            this.comboBox_SerilPort.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_SerilPort.FormattingEnabled = true;
            this.comboBox_SerilPort.Location = new System.Drawing.Point(118, 333);
            this.comboBox_SerilPort.Name = "comboBox_SerilPort";
            this.comboBox_SerilPort.Size = new System.Drawing.Size(94, 20);
            this.comboBox_SerilPort.TabIndex = 21;
            this.comboBox_SerilPort.SelectedIndexChanged += new System.EventHandler(this.comboBox_SerilPort_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(45, 337);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(59, 12);
            this.label1.TabIndex = 24;
            this.label1.Text = "串口选择:";
            // 
            // FrmDebuger
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 517);
            this.Controls.Add(this.tabControl_boardSelect);
            this.Name = "FrmDebuger";
            this.Text = "FrmDebuger";
            this.Load += new System.EventHandler(this.FrmDebuger_Load);
            this.tabControl_debuger.ResumeLayout(false);
            this.tabPage_chipConfig.ResumeLayout(false);
            this.tabPage_chipConfig.PerformLayout();
            this.groupBox_blue.ResumeLayout(false);
            this.groupBox_blue.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownB_low6)).EndInit();
            this.groupBox_green.ResumeLayout(false);
            this.groupBox_green.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownG_low6)).EndInit();
            this.groupBox_red.ResumeLayout(false);
            this.groupBox_red.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_high0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownR_low6)).EndInit();
            this.tabControl_boardSelect.ResumeLayout(false);
            this.tabPage_scanBDDebug.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox_address.ResumeLayout(false);
            this.groupBox_address.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_scanBD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_port)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_sender)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl_debuger;
        private System.Windows.Forms.TabPage tabPage_chipConfig;
        private System.Windows.Forms.TabControl tabControl_boardSelect;
        private System.Windows.Forms.TabPage tabPage_scanBDDebug;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton radioButton_sendToSpecial;
        private System.Windows.Forms.RadioButton radioButton_sendScanBDAll;
        private System.Windows.Forms.GroupBox groupBox_address;
        private System.Windows.Forms.NumericUpDown numericUpDown_scanBD;
        private System.Windows.Forms.Label label_scanBd;
        private System.Windows.Forms.NumericUpDown numericUpDown_port;
        private System.Windows.Forms.Label label_port;
        private System.Windows.Forms.NumericUpDown numericUpDown_sender;
        private System.Windows.Forms.Label label_sender;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownR_high7;
        private System.Windows.Forms.Label label_lowR;
        private System.Windows.Forms.Label label_highR;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low6;
        private System.Windows.Forms.NumericUpDown numericUpDownR_low7;
        private Nova.Control.CrystalButton crystalButton_SendChipCfg;
        private System.Windows.Forms.GroupBox groupBox_red;
        private System.Windows.Forms.GroupBox groupBox_blue;
        private System.Windows.Forms.Label label_highB;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high7;
        private System.Windows.Forms.Label label_lowB;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownB_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low7;
        private System.Windows.Forms.NumericUpDown numericUpDownB_low6;
        private System.Windows.Forms.GroupBox groupBox_green;
        private System.Windows.Forms.Label label_highG;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high7;
        private System.Windows.Forms.Label label_lowG;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high6;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high5;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low0;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high4;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low1;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high3;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low2;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high2;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low3;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high1;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low4;
        private System.Windows.Forms.NumericUpDown numericUpDownG_high0;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low5;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low7;
        private System.Windows.Forms.NumericUpDown numericUpDownG_low6;
        private System.Windows.Forms.Label label_greenHighValue;
        private System.Windows.Forms.Label label_greenLowValue;
        private System.Windows.Forms.Label label_redHighValue;
        private System.Windows.Forms.Label label_redLowValue;
        private System.Windows.Forms.Label label_blueHighValue;
        private System.Windows.Forms.Label label_blueLowValue;
        private System.Windows.Forms.ComboBox comboBox_SerilPort;
        private System.Windows.Forms.Label label1;
    }
}
