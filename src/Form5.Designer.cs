namespace LasMk2Explorer
{
    partial class Form5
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

        private void InitializeComponent()
        {
            this.label6 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.PageSetupComPort = new System.Windows.Forms.TabPage();
            this.LocationDevice8 = new System.Windows.Forms.TextBox();
            this.LocationDevice7 = new System.Windows.Forms.TextBox();
            this.LocationDevice6 = new System.Windows.Forms.TextBox();
            this.LocationDevice5 = new System.Windows.Forms.TextBox();
            this.LocationDevice4 = new System.Windows.Forms.TextBox();
            this.LocationDevice3 = new System.Windows.Forms.TextBox();
            this.LocationDevice2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.LocationDevice1 = new System.Windows.Forms.TextBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.SelectComport8 = new System.Windows.Forms.ComboBox();
            this.label9 = new System.Windows.Forms.Label();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.SelectComport7 = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.SelectComport6 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.SelectComport5 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.SelectComport4 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.SelectComport3 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.EnableRef2 = new System.Windows.Forms.CheckBox();
            this.SelectComport2 = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.EnableRef1 = new System.Windows.Forms.CheckBox();
            this.SelectComport1 = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.PageSetupBaudRate = new System.Windows.Forms.TabPage();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.SelectFormat2 = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.SelectBaudRate2 = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.checkBox11 = new System.Windows.Forms.CheckBox();
            this.checkBox12 = new System.Windows.Forms.CheckBox();
            this.checkBox13 = new System.Windows.Forms.CheckBox();
            this.checkBox14 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.SelectFormat1 = new System.Windows.Forms.ComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.SelectBaudRate1 = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.PageSetupDisplay = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.ConfirmationText = new System.Windows.Forms.Label();
            this.SelectDeviceNr = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.SelectComportDisplay = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.OptionEnableDisplay = new System.Windows.Forms.CheckBox();
            this.PageApplyFilters = new System.Windows.Forms.TabPage();
            this.SunSetTime2 = new System.Windows.Forms.ComboBox();
            this.SunSetTime1 = new System.Windows.Forms.ComboBox();
            this.SunRiseTime2 = new System.Windows.Forms.ComboBox();
            this.SunRiseTime1 = new System.Windows.Forms.ComboBox();
            this.checkBox15 = new System.Windows.Forms.CheckBox();
            this.numericUpDown23 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown9 = new System.Windows.Forms.NumericUpDown();
            this.label43 = new System.Windows.Forms.Label();
            this.numericUpDown7 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown8 = new System.Windows.Forms.NumericUpDown();
            this.label42 = new System.Windows.Forms.Label();
            this.numericUpDown5 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown6 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown4 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown3 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown2 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.PageSetupAnalogSensors = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.PageSetupSensors1 = new System.Windows.Forms.TabPage();
            this.SelectSensor6 = new System.Windows.Forms.ComboBox();
            this.SelectSensor5 = new System.Windows.Forms.ComboBox();
            this.SelectSensor4 = new System.Windows.Forms.ComboBox();
            this.SelectSensor3 = new System.Windows.Forms.ComboBox();
            this.SelectSensor2 = new System.Windows.Forms.ComboBox();
            this.SelectSensor1 = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.PageApplyFilters1 = new System.Windows.Forms.TabPage();
            this.checkBox16 = new System.Windows.Forms.CheckBox();
            this.MaxValueSensor5 = new System.Windows.Forms.NumericUpDown();
            this.RangeSensor6 = new System.Windows.Forms.ComboBox();
            this.RangeSensor5 = new System.Windows.Forms.ComboBox();
            this.RangeSensor4 = new System.Windows.Forms.ComboBox();
            this.RangeSensor3 = new System.Windows.Forms.ComboBox();
            this.RangeSensor2 = new System.Windows.Forms.ComboBox();
            this.RangeSensor1 = new System.Windows.Forms.ComboBox();
            this.MaxValueSensor6 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor6 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor5 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor4 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor4 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor3 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor3 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor2 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor1 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor2 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor1 = new System.Windows.Forms.NumericUpDown();
            this.LabelSensor6 = new System.Windows.Forms.Label();
            this.LabelSensor5 = new System.Windows.Forms.Label();
            this.LabelSensor4 = new System.Windows.Forms.Label();
            this.LabelSensor3 = new System.Windows.Forms.Label();
            this.LabelSensor2 = new System.Windows.Forms.Label();
            this.LabelSensor1 = new System.Windows.Forms.Label();
            this.PageUpdate = new System.Windows.Forms.TabPage();
            this.ErrorMessage = new System.Windows.Forms.TextBox();
            this.LabelErrorFlag = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.CmdBack = new System.Windows.Forms.Button();
            this.CmdCancel = new System.Windows.Forms.Button();
            this.CmdNext = new System.Windows.Forms.Button();
            this.PageSetupSensors2 = new System.Windows.Forms.TabPage();
            this.numericUpDown42 = new System.Windows.Forms.NumericUpDown();
            this.comboBox12 = new System.Windows.Forms.ComboBox();
            this.numericUpDown43 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown44 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown39 = new System.Windows.Forms.NumericUpDown();
            this.comboBox11 = new System.Windows.Forms.ComboBox();
            this.numericUpDown40 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown41 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown36 = new System.Windows.Forms.NumericUpDown();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.numericUpDown37 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown38 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown33 = new System.Windows.Forms.NumericUpDown();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.numericUpDown34 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown35 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown30 = new System.Windows.Forms.NumericUpDown();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.numericUpDown31 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown32 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown29 = new System.Windows.Forms.NumericUpDown();
            this.label54 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.numericUpDown28 = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown27 = new System.Windows.Forms.NumericUpDown();
            this.SelectSensor12 = new System.Windows.Forms.ComboBox();
            this.SelectSensor11 = new System.Windows.Forms.ComboBox();
            this.SelectSensor10 = new System.Windows.Forms.ComboBox();
            this.SelectSensor9 = new System.Windows.Forms.ComboBox();
            this.SelectSensor8 = new System.Windows.Forms.ComboBox();
            this.SelectSensor7 = new System.Windows.Forms.ComboBox();
            this.label25 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.PageApplyFilters2 = new System.Windows.Forms.TabPage();
            this.checkBox17 = new System.Windows.Forms.CheckBox();
            this.MaxValueSensor11 = new System.Windows.Forms.NumericUpDown();
            this.RangeSensor12 = new System.Windows.Forms.ComboBox();
            this.RangeSensor11 = new System.Windows.Forms.ComboBox();
            this.RangeSensor10 = new System.Windows.Forms.ComboBox();
            this.RangeSensor9 = new System.Windows.Forms.ComboBox();
            this.RangeSensor8 = new System.Windows.Forms.ComboBox();
            this.RangeSensor7 = new System.Windows.Forms.ComboBox();
            this.MaxValueSensor12 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor12 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor11 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor10 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor10 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor9 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor9 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor8 = new System.Windows.Forms.NumericUpDown();
            this.MaxValueSensor7 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor8 = new System.Windows.Forms.NumericUpDown();
            this.MinValueSensor7 = new System.Windows.Forms.NumericUpDown();
            this.LabelSensor12 = new System.Windows.Forms.Label();
            this.LabelSensor11 = new System.Windows.Forms.Label();
            this.LabelSensor10 = new System.Windows.Forms.Label();
            this.LabelSensor9 = new System.Windows.Forms.Label();
            this.LabelSensor8 = new System.Windows.Forms.Label();
            this.LabelSensor7 = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.PageSetupComPort.SuspendLayout();
            this.PageSetupBaudRate.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.PageSetupDisplay.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.PageApplyFilters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown23)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
            this.PageSetupAnalogSensors.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.PageSetupSensors1.SuspendLayout();
            this.PageApplyFilters1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor1)).BeginInit();
            this.PageUpdate.SuspendLayout();
            this.panel1.SuspendLayout();
            this.PageSetupSensors2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown42)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown43)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown44)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown39)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown40)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown41)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown36)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown37)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown38)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown33)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown34)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown35)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown30)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown31)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown29)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown28)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown27)).BeginInit();
            this.PageApplyFilters2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor10)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor7)).BeginInit();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(664, 21);
            this.label6.TabIndex = 3;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.PageSetupComPort);
            this.tabControl1.Controls.Add(this.PageSetupBaudRate);
            this.tabControl1.Controls.Add(this.PageSetupDisplay);
            this.tabControl1.Controls.Add(this.PageApplyFilters);
            this.tabControl1.Controls.Add(this.PageSetupAnalogSensors);
            this.tabControl1.Controls.Add(this.PageUpdate);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 21);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(664, 344);
            this.tabControl1.TabIndex = 4;
            this.tabControl1.TabStop = false;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // PageSetupComPort
            // 
            this.PageSetupComPort.Controls.Add(this.LocationDevice8);
            this.PageSetupComPort.Controls.Add(this.LocationDevice7);
            this.PageSetupComPort.Controls.Add(this.LocationDevice6);
            this.PageSetupComPort.Controls.Add(this.LocationDevice5);
            this.PageSetupComPort.Controls.Add(this.LocationDevice4);
            this.PageSetupComPort.Controls.Add(this.LocationDevice3);
            this.PageSetupComPort.Controls.Add(this.LocationDevice2);
            this.PageSetupComPort.Controls.Add(this.label10);
            this.PageSetupComPort.Controls.Add(this.LocationDevice1);
            this.PageSetupComPort.Controls.Add(this.checkBox8);
            this.PageSetupComPort.Controls.Add(this.SelectComport8);
            this.PageSetupComPort.Controls.Add(this.label9);
            this.PageSetupComPort.Controls.Add(this.checkBox7);
            this.PageSetupComPort.Controls.Add(this.SelectComport7);
            this.PageSetupComPort.Controls.Add(this.label8);
            this.PageSetupComPort.Controls.Add(this.checkBox6);
            this.PageSetupComPort.Controls.Add(this.SelectComport6);
            this.PageSetupComPort.Controls.Add(this.label7);
            this.PageSetupComPort.Controls.Add(this.checkBox5);
            this.PageSetupComPort.Controls.Add(this.SelectComport5);
            this.PageSetupComPort.Controls.Add(this.label5);
            this.PageSetupComPort.Controls.Add(this.checkBox4);
            this.PageSetupComPort.Controls.Add(this.SelectComport4);
            this.PageSetupComPort.Controls.Add(this.label4);
            this.PageSetupComPort.Controls.Add(this.checkBox3);
            this.PageSetupComPort.Controls.Add(this.SelectComport3);
            this.PageSetupComPort.Controls.Add(this.label3);
            this.PageSetupComPort.Controls.Add(this.EnableRef2);
            this.PageSetupComPort.Controls.Add(this.SelectComport2);
            this.PageSetupComPort.Controls.Add(this.label2);
            this.PageSetupComPort.Controls.Add(this.EnableRef1);
            this.PageSetupComPort.Controls.Add(this.SelectComport1);
            this.PageSetupComPort.Controls.Add(this.label1);
            this.PageSetupComPort.Location = new System.Drawing.Point(4, 27);
            this.PageSetupComPort.Name = "PageSetupComPort";
            this.PageSetupComPort.Padding = new System.Windows.Forms.Padding(3);
            this.PageSetupComPort.Size = new System.Drawing.Size(656, 313);
            this.PageSetupComPort.TabIndex = 0;
            this.PageSetupComPort.Text = "Setup Comports";
            this.PageSetupComPort.UseVisualStyleBackColor = true;
            // 
            // LocationDevice8
            // 
            this.LocationDevice8.Location = new System.Drawing.Point(445, 240);
            this.LocationDevice8.Name = "LocationDevice8";
            this.LocationDevice8.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice8.TabIndex = 34;
            this.LocationDevice8.Text = "N/A";
            // 
            // LocationDevice7
            // 
            this.LocationDevice7.Location = new System.Drawing.Point(445, 210);
            this.LocationDevice7.Name = "LocationDevice7";
            this.LocationDevice7.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice7.TabIndex = 33;
            this.LocationDevice7.Text = "FIELD-SITE";
            // 
            // LocationDevice6
            // 
            this.LocationDevice6.Location = new System.Drawing.Point(445, 180);
            this.LocationDevice6.Name = "LocationDevice6";
            this.LocationDevice6.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice6.TabIndex = 32;
            this.LocationDevice6.Text = "CUST# 4";
            // 
            // LocationDevice5
            // 
            this.LocationDevice5.Location = new System.Drawing.Point(445, 150);
            this.LocationDevice5.Name = "LocationDevice5";
            this.LocationDevice5.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice5.TabIndex = 31;
            this.LocationDevice5.Text = "CUST# 3";
            // 
            // LocationDevice4
            // 
            this.LocationDevice4.Location = new System.Drawing.Point(445, 120);
            this.LocationDevice4.Name = "LocationDevice4";
            this.LocationDevice4.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice4.TabIndex = 30;
            this.LocationDevice4.Text = "CUST# 2";
            // 
            // LocationDevice3
            // 
            this.LocationDevice3.Location = new System.Drawing.Point(445, 90);
            this.LocationDevice3.Name = "LocationDevice3";
            this.LocationDevice3.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice3.TabIndex = 29;
            this.LocationDevice3.Text = "CUST# 1";
            // 
            // LocationDevice2
            // 
            this.LocationDevice2.Location = new System.Drawing.Point(445, 60);
            this.LocationDevice2.Name = "LocationDevice2";
            this.LocationDevice2.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice2.TabIndex = 28;
            this.LocationDevice2.Text = "REF# 2";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(445, 8);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(123, 18);
            this.label10.TabIndex = 27;
            this.label10.Text = "Name or Location";
            // 
            // LocationDevice1
            // 
            this.LocationDevice1.Location = new System.Drawing.Point(445, 30);
            this.LocationDevice1.Name = "LocationDevice1";
            this.LocationDevice1.Size = new System.Drawing.Size(138, 26);
            this.LocationDevice1.TabIndex = 26;
            this.LocationDevice1.Text = "REF# 1";
            // 
            // checkBox8
            // 
            this.checkBox8.Location = new System.Drawing.Point(311, 240);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(111, 26);
            this.checkBox8.TabIndex = 25;
            this.checkBox8.Text = "Enable";
            this.checkBox8.UseVisualStyleBackColor = true;
            this.checkBox8.Visible = false;
            // 
            // SelectComport8
            // 
            this.SelectComport8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport8.FormattingEnabled = true;
            this.SelectComport8.Location = new System.Drawing.Point(147, 240);
            this.SelectComport8.Name = "SelectComport8";
            this.SelectComport8.Size = new System.Drawing.Size(143, 26);
            this.SelectComport8.Sorted = true;
            this.SelectComport8.TabIndex = 24;
            this.SelectComport8.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(50, 240);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(91, 26);
            this.label9.TabIndex = 23;
            this.label9.Text = "Device# 8";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox7
            // 
            this.checkBox7.Location = new System.Drawing.Point(311, 210);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(111, 26);
            this.checkBox7.TabIndex = 22;
            this.checkBox7.Text = "Enable";
            this.checkBox7.UseVisualStyleBackColor = true;
            this.checkBox7.Visible = false;
            // 
            // SelectComport7
            // 
            this.SelectComport7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport7.FormattingEnabled = true;
            this.SelectComport7.Location = new System.Drawing.Point(147, 210);
            this.SelectComport7.Name = "SelectComport7";
            this.SelectComport7.Size = new System.Drawing.Size(143, 26);
            this.SelectComport7.Sorted = true;
            this.SelectComport7.TabIndex = 21;
            this.SelectComport7.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(50, 210);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(91, 26);
            this.label8.TabIndex = 20;
            this.label8.Text = "Device# 7";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox6
            // 
            this.checkBox6.Location = new System.Drawing.Point(311, 180);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(111, 26);
            this.checkBox6.TabIndex = 19;
            this.checkBox6.Text = "Enable";
            this.checkBox6.UseVisualStyleBackColor = true;
            this.checkBox6.Visible = false;
            // 
            // SelectComport6
            // 
            this.SelectComport6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport6.FormattingEnabled = true;
            this.SelectComport6.Location = new System.Drawing.Point(147, 180);
            this.SelectComport6.Name = "SelectComport6";
            this.SelectComport6.Size = new System.Drawing.Size(143, 26);
            this.SelectComport6.Sorted = true;
            this.SelectComport6.TabIndex = 18;
            this.SelectComport6.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(50, 180);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(91, 26);
            this.label7.TabIndex = 17;
            this.label7.Text = "Device# 6";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox5
            // 
            this.checkBox5.Location = new System.Drawing.Point(311, 150);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(111, 26);
            this.checkBox5.TabIndex = 16;
            this.checkBox5.Text = "Enable";
            this.checkBox5.UseVisualStyleBackColor = true;
            this.checkBox5.Visible = false;
            // 
            // SelectComport5
            // 
            this.SelectComport5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport5.FormattingEnabled = true;
            this.SelectComport5.Location = new System.Drawing.Point(147, 150);
            this.SelectComport5.Name = "SelectComport5";
            this.SelectComport5.Size = new System.Drawing.Size(143, 26);
            this.SelectComport5.Sorted = true;
            this.SelectComport5.TabIndex = 15;
            this.SelectComport5.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(50, 150);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(91, 26);
            this.label5.TabIndex = 14;
            this.label5.Text = "Device# 5";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox4
            // 
            this.checkBox4.Location = new System.Drawing.Point(311, 120);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(111, 26);
            this.checkBox4.TabIndex = 13;
            this.checkBox4.Text = "Enable";
            this.checkBox4.UseVisualStyleBackColor = true;
            this.checkBox4.Visible = false;
            // 
            // SelectComport4
            // 
            this.SelectComport4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport4.FormattingEnabled = true;
            this.SelectComport4.Location = new System.Drawing.Point(147, 120);
            this.SelectComport4.Name = "SelectComport4";
            this.SelectComport4.Size = new System.Drawing.Size(143, 26);
            this.SelectComport4.Sorted = true;
            this.SelectComport4.TabIndex = 12;
            this.SelectComport4.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(50, 120);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(91, 26);
            this.label4.TabIndex = 11;
            this.label4.Text = "Device# 4";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox3
            // 
            this.checkBox3.Location = new System.Drawing.Point(311, 90);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(111, 26);
            this.checkBox3.TabIndex = 10;
            this.checkBox3.Text = "Enable";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.Visible = false;
            // 
            // SelectComport3
            // 
            this.SelectComport3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport3.FormattingEnabled = true;
            this.SelectComport3.Location = new System.Drawing.Point(147, 90);
            this.SelectComport3.Name = "SelectComport3";
            this.SelectComport3.Size = new System.Drawing.Size(143, 26);
            this.SelectComport3.Sorted = true;
            this.SelectComport3.TabIndex = 9;
            this.SelectComport3.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(50, 90);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(91, 26);
            this.label3.TabIndex = 8;
            this.label3.Text = "Device# 3";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EnableRef2
            // 
            this.EnableRef2.Checked = true;
            this.EnableRef2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableRef2.Location = new System.Drawing.Point(311, 60);
            this.EnableRef2.Name = "EnableRef2";
            this.EnableRef2.Size = new System.Drawing.Size(111, 26);
            this.EnableRef2.TabIndex = 7;
            this.EnableRef2.Text = "Reference 2";
            this.EnableRef2.UseVisualStyleBackColor = true;
            // 
            // SelectComport2
            // 
            this.SelectComport2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport2.FormattingEnabled = true;
            this.SelectComport2.Location = new System.Drawing.Point(147, 60);
            this.SelectComport2.Name = "SelectComport2";
            this.SelectComport2.Size = new System.Drawing.Size(143, 26);
            this.SelectComport2.Sorted = true;
            this.SelectComport2.TabIndex = 6;
            this.SelectComport2.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(50, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(91, 26);
            this.label2.TabIndex = 5;
            this.label2.Text = "Device# 2";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // EnableRef1
            // 
            this.EnableRef1.Checked = true;
            this.EnableRef1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.EnableRef1.Location = new System.Drawing.Point(311, 30);
            this.EnableRef1.Name = "EnableRef1";
            this.EnableRef1.Size = new System.Drawing.Size(111, 26);
            this.EnableRef1.TabIndex = 4;
            this.EnableRef1.Text = "Reference 1";
            this.EnableRef1.UseVisualStyleBackColor = true;
            // 
            // SelectComport1
            // 
            this.SelectComport1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComport1.FormattingEnabled = true;
            this.SelectComport1.Location = new System.Drawing.Point(147, 30);
            this.SelectComport1.Name = "SelectComport1";
            this.SelectComport1.Size = new System.Drawing.Size(143, 26);
            this.SelectComport1.Sorted = true;
            this.SelectComport1.TabIndex = 3;
            this.SelectComport1.SelectedIndexChanged += new System.EventHandler(this.SelectComport1_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(50, 30);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(91, 26);
            this.label1.TabIndex = 2;
            this.label1.Text = "Device# 1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageSetupBaudRate
            // 
            this.PageSetupBaudRate.Controls.Add(this.groupBox3);
            this.PageSetupBaudRate.Controls.Add(this.groupBox2);
            this.PageSetupBaudRate.Controls.Add(this.label26);
            this.PageSetupBaudRate.Location = new System.Drawing.Point(4, 27);
            this.PageSetupBaudRate.Name = "PageSetupBaudRate";
            this.PageSetupBaudRate.Size = new System.Drawing.Size(656, 313);
            this.PageSetupBaudRate.TabIndex = 7;
            this.PageSetupBaudRate.Text = "Baudrate and Format";
            this.PageSetupBaudRate.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.SelectFormat2);
            this.groupBox3.Controls.Add(this.label21);
            this.groupBox3.Controls.Add(this.SelectBaudRate2);
            this.groupBox3.Controls.Add(this.label22);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox3.Location = new System.Drawing.Point(0, 167);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(656, 132);
            this.groupBox3.TabIndex = 5;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "BAUDRATE AND FORMAT OF ALL OTHER DEVICES";
            // 
            // SelectFormat2
            // 
            this.SelectFormat2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectFormat2.FormattingEnabled = true;
            this.SelectFormat2.Location = new System.Drawing.Point(171, 78);
            this.SelectFormat2.Name = "SelectFormat2";
            this.SelectFormat2.Size = new System.Drawing.Size(205, 26);
            this.SelectFormat2.TabIndex = 5;
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(49, 78);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(116, 26);
            this.label21.TabIndex = 4;
            this.label21.Text = "Size and parity";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectBaudRate2
            // 
            this.SelectBaudRate2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectBaudRate2.FormattingEnabled = true;
            this.SelectBaudRate2.Location = new System.Drawing.Point(171, 38);
            this.SelectBaudRate2.Name = "SelectBaudRate2";
            this.SelectBaudRate2.Size = new System.Drawing.Size(205, 26);
            this.SelectBaudRate2.TabIndex = 3;
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(49, 38);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(116, 26);
            this.label22.TabIndex = 2;
            this.label22.Text = "Baud rate";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.checkBox11);
            this.groupBox2.Controls.Add(this.checkBox12);
            this.groupBox2.Controls.Add(this.checkBox13);
            this.groupBox2.Controls.Add(this.checkBox14);
            this.groupBox2.Controls.Add(this.checkBox1);
            this.groupBox2.Controls.Add(this.checkBox2);
            this.groupBox2.Controls.Add(this.checkBox9);
            this.groupBox2.Controls.Add(this.checkBox10);
            this.groupBox2.Controls.Add(this.SelectFormat1);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.SelectBaudRate1);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox2.Location = new System.Drawing.Point(0, 19);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(656, 148);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "BAUDRATE AND FORMAT OF LISTED DEVICES";
            // 
            // checkBox11
            // 
            this.checkBox11.Checked = true;
            this.checkBox11.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox11.Location = new System.Drawing.Point(531, 111);
            this.checkBox11.Name = "checkBox11";
            this.checkBox11.Size = new System.Drawing.Size(111, 26);
            this.checkBox11.TabIndex = 29;
            this.checkBox11.Text = "Device 8";
            this.checkBox11.UseVisualStyleBackColor = true;
            // 
            // checkBox12
            // 
            this.checkBox12.Checked = true;
            this.checkBox12.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox12.Location = new System.Drawing.Point(531, 81);
            this.checkBox12.Name = "checkBox12";
            this.checkBox12.Size = new System.Drawing.Size(111, 26);
            this.checkBox12.TabIndex = 28;
            this.checkBox12.Text = "Device 7";
            this.checkBox12.UseVisualStyleBackColor = true;
            // 
            // checkBox13
            // 
            this.checkBox13.Checked = true;
            this.checkBox13.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox13.Location = new System.Drawing.Point(531, 51);
            this.checkBox13.Name = "checkBox13";
            this.checkBox13.Size = new System.Drawing.Size(111, 26);
            this.checkBox13.TabIndex = 27;
            this.checkBox13.Text = "Device 6";
            this.checkBox13.UseVisualStyleBackColor = true;
            // 
            // checkBox14
            // 
            this.checkBox14.Checked = true;
            this.checkBox14.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox14.Location = new System.Drawing.Point(531, 21);
            this.checkBox14.Name = "checkBox14";
            this.checkBox14.Size = new System.Drawing.Size(111, 26);
            this.checkBox14.TabIndex = 26;
            this.checkBox14.Text = "Device 5";
            this.checkBox14.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(404, 111);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(121, 26);
            this.checkBox1.TabIndex = 17;
            this.checkBox1.Text = "Device 4";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.Checked = true;
            this.checkBox2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox2.Location = new System.Drawing.Point(404, 81);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(121, 26);
            this.checkBox2.TabIndex = 16;
            this.checkBox2.Text = "Device 3";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            this.checkBox9.Checked = true;
            this.checkBox9.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox9.Location = new System.Drawing.Point(404, 51);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(121, 26);
            this.checkBox9.TabIndex = 15;
            this.checkBox9.Text = "Reference 2";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.Checked = true;
            this.checkBox10.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox10.Location = new System.Drawing.Point(404, 21);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(121, 26);
            this.checkBox10.TabIndex = 14;
            this.checkBox10.Text = "Reference 1";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // SelectFormat1
            // 
            this.SelectFormat1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectFormat1.FormattingEnabled = true;
            this.SelectFormat1.Location = new System.Drawing.Point(171, 78);
            this.SelectFormat1.Name = "SelectFormat1";
            this.SelectFormat1.Size = new System.Drawing.Size(205, 26);
            this.SelectFormat1.TabIndex = 5;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(49, 78);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(116, 26);
            this.label23.TabIndex = 4;
            this.label23.Text = "Size and parity";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectBaudRate1
            // 
            this.SelectBaudRate1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectBaudRate1.FormattingEnabled = true;
            this.SelectBaudRate1.Location = new System.Drawing.Point(171, 38);
            this.SelectBaudRate1.Name = "SelectBaudRate1";
            this.SelectBaudRate1.Size = new System.Drawing.Size(205, 26);
            this.SelectBaudRate1.TabIndex = 3;
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(49, 38);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(116, 26);
            this.label24.TabIndex = 2;
            this.label24.Text = "Baud rate";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label26
            // 
            this.label26.Dock = System.Windows.Forms.DockStyle.Top;
            this.label26.Location = new System.Drawing.Point(0, 0);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(656, 19);
            this.label26.TabIndex = 4;
            // 
            // PageSetupDisplay
            // 
            this.PageSetupDisplay.Controls.Add(this.groupBox1);
            this.PageSetupDisplay.Controls.Add(this.OptionEnableDisplay);
            this.PageSetupDisplay.Location = new System.Drawing.Point(4, 27);
            this.PageSetupDisplay.Name = "PageSetupDisplay";
            this.PageSetupDisplay.Padding = new System.Windows.Forms.Padding(3);
            this.PageSetupDisplay.Size = new System.Drawing.Size(656, 313);
            this.PageSetupDisplay.TabIndex = 6;
            this.PageSetupDisplay.Text = "Remote Display";
            this.PageSetupDisplay.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.ConfirmationText);
            this.groupBox1.Controls.Add(this.SelectDeviceNr);
            this.groupBox1.Controls.Add(this.label19);
            this.groupBox1.Controls.Add(this.SelectComportDisplay);
            this.groupBox1.Controls.Add(this.label20);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 49);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(650, 261);
            this.groupBox1.TabIndex = 11;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = " Configure Remote Display";
            // 
            // ConfirmationText
            // 
            this.ConfirmationText.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ConfirmationText.Location = new System.Drawing.Point(3, 222);
            this.ConfirmationText.Name = "ConfirmationText";
            this.ConfirmationText.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.ConfirmationText.Size = new System.Drawing.Size(644, 36);
            this.ConfirmationText.TabIndex = 8;
            this.ConfirmationText.Text = "x";
            // 
            // SelectDeviceNr
            // 
            this.SelectDeviceNr.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectDeviceNr.FormattingEnabled = true;
            this.SelectDeviceNr.Location = new System.Drawing.Point(210, 81);
            this.SelectDeviceNr.Name = "SelectDeviceNr";
            this.SelectDeviceNr.Size = new System.Drawing.Size(191, 26);
            this.SelectDeviceNr.TabIndex = 3;
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(46, 81);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(158, 29);
            this.label19.TabIndex = 2;
            this.label19.Text = "Display Device Nr...";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SelectComportDisplay
            // 
            this.SelectComportDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectComportDisplay.FormattingEnabled = true;
            this.SelectComportDisplay.Location = new System.Drawing.Point(210, 35);
            this.SelectComportDisplay.Name = "SelectComportDisplay";
            this.SelectComportDisplay.Size = new System.Drawing.Size(191, 26);
            this.SelectComportDisplay.Sorted = true;
            this.SelectComportDisplay.TabIndex = 1;
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(46, 35);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(158, 29);
            this.label20.TabIndex = 0;
            this.label20.Text = "Remote Display Port";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // OptionEnableDisplay
            // 
            this.OptionEnableDisplay.Checked = true;
            this.OptionEnableDisplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.OptionEnableDisplay.Dock = System.Windows.Forms.DockStyle.Top;
            this.OptionEnableDisplay.Location = new System.Drawing.Point(3, 3);
            this.OptionEnableDisplay.Name = "OptionEnableDisplay";
            this.OptionEnableDisplay.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.OptionEnableDisplay.Size = new System.Drawing.Size(650, 46);
            this.OptionEnableDisplay.TabIndex = 12;
            this.OptionEnableDisplay.Text = "Enable Remote Display";
            this.OptionEnableDisplay.UseVisualStyleBackColor = true;
            // 
            // PageApplyFilters
            // 
            this.PageApplyFilters.Controls.Add(this.SunSetTime2);
            this.PageApplyFilters.Controls.Add(this.SunSetTime1);
            this.PageApplyFilters.Controls.Add(this.SunRiseTime2);
            this.PageApplyFilters.Controls.Add(this.SunRiseTime1);
            this.PageApplyFilters.Controls.Add(this.checkBox15);
            this.PageApplyFilters.Controls.Add(this.numericUpDown23);
            this.PageApplyFilters.Controls.Add(this.numericUpDown9);
            this.PageApplyFilters.Controls.Add(this.label43);
            this.PageApplyFilters.Controls.Add(this.numericUpDown7);
            this.PageApplyFilters.Controls.Add(this.numericUpDown8);
            this.PageApplyFilters.Controls.Add(this.label42);
            this.PageApplyFilters.Controls.Add(this.numericUpDown5);
            this.PageApplyFilters.Controls.Add(this.numericUpDown6);
            this.PageApplyFilters.Controls.Add(this.numericUpDown4);
            this.PageApplyFilters.Controls.Add(this.numericUpDown3);
            this.PageApplyFilters.Controls.Add(this.numericUpDown2);
            this.PageApplyFilters.Controls.Add(this.numericUpDown1);
            this.PageApplyFilters.Controls.Add(this.label36);
            this.PageApplyFilters.Controls.Add(this.label37);
            this.PageApplyFilters.Controls.Add(this.label38);
            this.PageApplyFilters.Controls.Add(this.label39);
            this.PageApplyFilters.Controls.Add(this.label40);
            this.PageApplyFilters.Controls.Add(this.label41);
            this.PageApplyFilters.Location = new System.Drawing.Point(4, 27);
            this.PageApplyFilters.Name = "PageApplyFilters";
            this.PageApplyFilters.Padding = new System.Windows.Forms.Padding(3);
            this.PageApplyFilters.Size = new System.Drawing.Size(656, 313);
            this.PageApplyFilters.TabIndex = 3;
            this.PageApplyFilters.Text = "Apply Filters";
            this.PageApplyFilters.UseVisualStyleBackColor = true;
            // 
            // SunSetTime2
            // 
            this.SunSetTime2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SunSetTime2.FormattingEnabled = true;
            this.SunSetTime2.Items.AddRange(new object[] {
            "N/A",
            "12:00",
            "12:30",
            "13:00",
            "13:30",
            "14:00",
            "14:30",
            "15:00",
            "15:30",
            "16:00",
            "16:30",
            "17:00",
            "17:30",
            "18:00",
            "18:30",
            "19:00",
            "19:30",
            "20:00",
            "20:30",
            "21:00",
            "21:30",
            "22:00",
            "22:30",
            "23:00",
            "23:30",
            "24:00"});
            this.SunSetTime2.Location = new System.Drawing.Point(551, 180);
            this.SunSetTime2.Name = "SunSetTime2";
            this.SunSetTime2.Size = new System.Drawing.Size(78, 26);
            this.SunSetTime2.TabIndex = 62;
            // 
            // SunSetTime1
            // 
            this.SunSetTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SunSetTime1.FormattingEnabled = true;
            this.SunSetTime1.Items.AddRange(new object[] {
            "N/A",
            "12:00",
            "12:30",
            "13:00",
            "13:30",
            "14:00",
            "14:30",
            "15:00",
            "15:30",
            "16:00",
            "16:30",
            "17:00",
            "17:30",
            "18:00",
            "18:30",
            "19:00",
            "19:30",
            "20:00",
            "20:30",
            "21:00",
            "21:30",
            "22:00",
            "22:30",
            "23:00",
            "23:30",
            "24:00"});
            this.SunSetTime1.Location = new System.Drawing.Point(456, 180);
            this.SunSetTime1.Name = "SunSetTime1";
            this.SunSetTime1.Size = new System.Drawing.Size(78, 26);
            this.SunSetTime1.TabIndex = 61;
            // 
            // SunRiseTime2
            // 
            this.SunRiseTime2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SunRiseTime2.FormattingEnabled = true;
            this.SunRiseTime2.Items.AddRange(new object[] {
            "N/A",
            "00:00",
            "00:30",
            "01:00",
            "01:30",
            "02:00",
            "02:30",
            "03:00",
            "03:30",
            "04:00",
            "04:30",
            "05:00",
            "05:30",
            "06:00",
            "06:30",
            "07:00",
            "07:30",
            "08:00",
            "08:30",
            "09:00",
            "09:30",
            "10:00",
            "10:30",
            "11:00",
            "11:30",
            "12:00"});
            this.SunRiseTime2.Location = new System.Drawing.Point(360, 180);
            this.SunRiseTime2.Name = "SunRiseTime2";
            this.SunRiseTime2.Size = new System.Drawing.Size(78, 26);
            this.SunRiseTime2.TabIndex = 60;
            // 
            // SunRiseTime1
            // 
            this.SunRiseTime1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SunRiseTime1.FormattingEnabled = true;
            this.SunRiseTime1.Items.AddRange(new object[] {
            "N/A",
            "00:00",
            "00:30",
            "01:00",
            "01:30",
            "02:00",
            "02:30",
            "03:00",
            "03:30",
            "04:00",
            "04:30",
            "05:00",
            "05:30",
            "06:00",
            "06:30",
            "07:00",
            "07:30",
            "08:00",
            "08:30",
            "09:00",
            "09:30",
            "10:00",
            "10:30",
            "11:00",
            "11:30",
            "12:00"});
            this.SunRiseTime1.Location = new System.Drawing.Point(265, 180);
            this.SunRiseTime1.Name = "SunRiseTime1";
            this.SunRiseTime1.Size = new System.Drawing.Size(78, 26);
            this.SunRiseTime1.TabIndex = 59;
            // 
            // checkBox15
            // 
            this.checkBox15.BackColor = System.Drawing.Color.Transparent;
            this.checkBox15.Location = new System.Drawing.Point(53, 228);
            this.checkBox15.Name = "checkBox15";
            this.checkBox15.Size = new System.Drawing.Size(576, 28);
            this.checkBox15.TabIndex = 58;
            this.checkBox15.Text = "Exclude samples that are not within the specified limits from the log-file";
            this.checkBox15.UseVisualStyleBackColor = false;
            // 
            // numericUpDown23
            // 
            this.numericUpDown23.Location = new System.Drawing.Point(551, 150);
            this.numericUpDown23.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.numericUpDown23.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown23.Name = "numericUpDown23";
            this.numericUpDown23.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown23.TabIndex = 55;
            this.numericUpDown23.Value = new decimal(new int[] { 120, 0, 0, 0 });
            // 
            // numericUpDown9
            // 
            this.numericUpDown9.Location = new System.Drawing.Point(456, 150);
            this.numericUpDown9.Maximum = new decimal(new int[] { 250, 0, 0, 0 });
            this.numericUpDown9.Minimum = new decimal(new int[] { 20, 0, 0, 0 });
            this.numericUpDown9.Name = "numericUpDown9";
            this.numericUpDown9.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown9.TabIndex = 51;
            this.numericUpDown9.Value = new decimal(new int[] { 80, 0, 0, 0 });
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(551, 120);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(16, 26);
            this.label43.TabIndex = 50;
            this.label43.Text = "E";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown7
            // 
            this.numericUpDown7.Location = new System.Drawing.Point(577, 120);
            this.numericUpDown7.Maximum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numericUpDown7.Minimum = new decimal(new int[] { 18, 0, 0, -2147483648 });
            this.numericUpDown7.Name = "numericUpDown7";
            this.numericUpDown7.Size = new System.Drawing.Size(52, 26);
            this.numericUpDown7.TabIndex = 49;
            this.numericUpDown7.Value = new decimal(new int[] { 17, 0, 0, -2147483648 });
            // 
            // numericUpDown8
            // 
            this.numericUpDown8.DecimalPlaces = 2;
            this.numericUpDown8.Location = new System.Drawing.Point(456, 120);
            this.numericUpDown8.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown8.Name = "numericUpDown8";
            this.numericUpDown8.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown8.TabIndex = 48;
            this.numericUpDown8.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label42
            // 
            this.label42.Location = new System.Drawing.Point(551, 90);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(16, 26);
            this.label42.TabIndex = 47;
            this.label42.Text = "E";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown5
            // 
            this.numericUpDown5.Location = new System.Drawing.Point(577, 90);
            this.numericUpDown5.Maximum = new decimal(new int[] { 10, 0, 0, -2147483648 });
            this.numericUpDown5.Minimum = new decimal(new int[] { 18, 0, 0, -2147483648 });
            this.numericUpDown5.Name = "numericUpDown5";
            this.numericUpDown5.Size = new System.Drawing.Size(52, 26);
            this.numericUpDown5.TabIndex = 46;
            this.numericUpDown5.Value = new decimal(new int[] { 12, 0, 0, -2147483648 });
            // 
            // numericUpDown6
            // 
            this.numericUpDown6.DecimalPlaces = 2;
            this.numericUpDown6.Location = new System.Drawing.Point(456, 90);
            this.numericUpDown6.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericUpDown6.Name = "numericUpDown6";
            this.numericUpDown6.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown6.TabIndex = 45;
            this.numericUpDown6.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown4
            // 
            this.numericUpDown4.Location = new System.Drawing.Point(551, 60);
            this.numericUpDown4.Name = "numericUpDown4";
            this.numericUpDown4.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown4.TabIndex = 44;
            this.numericUpDown4.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numericUpDown3
            // 
            this.numericUpDown3.Location = new System.Drawing.Point(551, 30);
            this.numericUpDown3.Name = "numericUpDown3";
            this.numericUpDown3.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown3.TabIndex = 43;
            this.numericUpDown3.Value = new decimal(new int[] { 5, 0, 0, 0 });
            // 
            // numericUpDown2
            // 
            this.numericUpDown2.Location = new System.Drawing.Point(456, 60);
            this.numericUpDown2.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown2.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDown2.Name = "numericUpDown2";
            this.numericUpDown2.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown2.TabIndex = 42;
            this.numericUpDown2.Value = new decimal(new int[] { 15, 0, 0, -2147483648 });
            // 
            // numericUpDown1
            // 
            this.numericUpDown1.Location = new System.Drawing.Point(456, 30);
            this.numericUpDown1.Maximum = new decimal(new int[] { 0, 0, 0, 0 });
            this.numericUpDown1.Minimum = new decimal(new int[] { 100, 0, 0, -2147483648 });
            this.numericUpDown1.Name = "numericUpDown1";
            this.numericUpDown1.Size = new System.Drawing.Size(78, 26);
            this.numericUpDown1.TabIndex = 41;
            this.numericUpDown1.Value = new decimal(new int[] { 5, 0, 0, -2147483648 });
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(50, 180);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(211, 26);
            this.label36.TabIndex = 35;
            this.label36.Text = "Excl. Sunrise/Sunset between";
            this.label36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(50, 150);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(335, 26);
            this.label37.TabIndex = 33;
            this.label37.Text = "Signal Level (%) between";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(50, 120);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(335, 26);
            this.label38.TabIndex = 31;
            this.label38.Text = "Cn2 Min Above";
            this.label38.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(50, 90);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(335, 26);
            this.label39.TabIndex = 29;
            this.label39.Text = "Cn2 Max below";
            this.label39.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(50, 60);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(335, 26);
            this.label40.TabIndex = 27;
            this.label40.Text = "Relative Error Cn2-Ref and Customer between";
            this.label40.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(50, 30);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(335, 26);
            this.label41.TabIndex = 25;
            this.label41.Text = "Relative Error Cn2-Ref1 and Cn2-Ref2 between";
            this.label41.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageSetupAnalogSensors
            // 
            this.PageSetupAnalogSensors.Controls.Add(this.tabControl2);
            this.PageSetupAnalogSensors.Location = new System.Drawing.Point(4, 27);
            this.PageSetupAnalogSensors.Name = "PageSetupAnalogSensors";
            this.PageSetupAnalogSensors.Padding = new System.Windows.Forms.Padding(3);
            this.PageSetupAnalogSensors.Size = new System.Drawing.Size(656, 313);
            this.PageSetupAnalogSensors.TabIndex = 1;
            this.PageSetupAnalogSensors.Text = "Common Sensors";
            this.PageSetupAnalogSensors.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.PageSetupSensors1);
            this.tabControl2.Controls.Add(this.PageApplyFilters1);
            this.tabControl2.Controls.Add(this.PageSetupSensors2);
            this.tabControl2.Controls.Add(this.PageApplyFilters2);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Location = new System.Drawing.Point(3, 3);
            this.tabControl2.Multiline = true;
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(650, 307);
            this.tabControl2.TabIndex = 17;
            // 
            // PageSetupSensors1
            // 
            this.PageSetupSensors1.Controls.Add(this.SelectSensor6);
            this.PageSetupSensors1.Controls.Add(this.SelectSensor5);
            this.PageSetupSensors1.Controls.Add(this.SelectSensor4);
            this.PageSetupSensors1.Controls.Add(this.SelectSensor3);
            this.PageSetupSensors1.Controls.Add(this.SelectSensor2);
            this.PageSetupSensors1.Controls.Add(this.SelectSensor1);
            this.PageSetupSensors1.Controls.Add(this.label16);
            this.PageSetupSensors1.Controls.Add(this.label17);
            this.PageSetupSensors1.Controls.Add(this.label18);
            this.PageSetupSensors1.Controls.Add(this.label15);
            this.PageSetupSensors1.Controls.Add(this.label14);
            this.PageSetupSensors1.Controls.Add(this.label13);
            this.PageSetupSensors1.Controls.Add(this.label12);
            this.PageSetupSensors1.Controls.Add(this.label11);
            this.PageSetupSensors1.Location = new System.Drawing.Point(4, 27);
            this.PageSetupSensors1.Name = "PageSetupSensors1";
            this.PageSetupSensors1.Padding = new System.Windows.Forms.Padding(3);
            this.PageSetupSensors1.Size = new System.Drawing.Size(642, 276);
            this.PageSetupSensors1.TabIndex = 0;
            this.PageSetupSensors1.Text = "Setup Analog Sensor";
            this.PageSetupSensors1.UseVisualStyleBackColor = true;
            // 
            // SelectSensor6
            // 
            this.SelectSensor6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor6.FormattingEnabled = true;
            this.SelectSensor6.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "GroundFlux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor6.Location = new System.Drawing.Point(186, 230);
            this.SelectSensor6.Name = "SelectSensor6";
            this.SelectSensor6.Size = new System.Drawing.Size(222, 26);
            this.SelectSensor6.TabIndex = 30;
            this.SelectSensor6.SelectedIndexChanged += new System.EventHandler(this.SelectSensor6_SelectedIndexChanged);
            // 
            // SelectSensor5
            // 
            this.SelectSensor5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor5.FormattingEnabled = true;
            this.SelectSensor5.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "GroundFlux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor5.Location = new System.Drawing.Point(186, 200);
            this.SelectSensor5.Name = "SelectSensor5";
            this.SelectSensor5.Size = new System.Drawing.Size(222, 26);
            this.SelectSensor5.TabIndex = 29;
            this.SelectSensor5.SelectedIndexChanged += new System.EventHandler(this.SelectSensor5_SelectedIndexChanged);
            // 
            // SelectSensor4
            // 
            this.SelectSensor4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor4.FormattingEnabled = true;
            this.SelectSensor4.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "GroundFlux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor4.Location = new System.Drawing.Point(186, 170);
            this.SelectSensor4.Name = "SelectSensor4";
            this.SelectSensor4.Size = new System.Drawing.Size(222, 26);
            this.SelectSensor4.TabIndex = 28;
            this.SelectSensor4.SelectedIndexChanged += new System.EventHandler(this.SelectSensor4_SelectedIndexChanged);
            // 
            // SelectSensor3
            // 
            this.SelectSensor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor3.FormattingEnabled = true;
            this.SelectSensor3.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "GroundFlux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor3.Location = new System.Drawing.Point(186, 110);
            this.SelectSensor3.Name = "SelectSensor3";
            this.SelectSensor3.Size = new System.Drawing.Size(222, 26);
            this.SelectSensor3.TabIndex = 27;
            this.SelectSensor3.SelectedIndexChanged += new System.EventHandler(this.SelectSensor3_SelectedIndexChanged);
            // 
            // SelectSensor2
            // 
            this.SelectSensor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor2.FormattingEnabled = true;
            this.SelectSensor2.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "GroundFlux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor2.Location = new System.Drawing.Point(186, 80);
            this.SelectSensor2.Name = "SelectSensor2";
            this.SelectSensor2.Size = new System.Drawing.Size(222, 26);
            this.SelectSensor2.TabIndex = 26;
            this.SelectSensor2.SelectedIndexChanged += new System.EventHandler(this.SelectSensor2_SelectedIndexChanged);
            // 
            // SelectSensor1
            // 
            this.SelectSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor1.FormattingEnabled = true;
            this.SelectSensor1.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "GroundFlux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor1.Location = new System.Drawing.Point(186, 50);
            this.SelectSensor1.Name = "SelectSensor1";
            this.SelectSensor1.Size = new System.Drawing.Size(222, 26);
            this.SelectSensor1.TabIndex = 25;
            this.SelectSensor1.SelectedIndexChanged += new System.EventHandler(this.SelectSensor1_SelectedIndexChanged);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(73, 230);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(91, 26);
            this.label16.TabIndex = 24;
            this.label16.Text = "Sensor 6";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(73, 200);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(91, 26);
            this.label17.TabIndex = 23;
            this.label17.Text = "Sensor 5";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(73, 170);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(91, 26);
            this.label18.TabIndex = 22;
            this.label18.Text = "Sensor 4";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(50, 140);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(91, 26);
            this.label15.TabIndex = 21;
            this.label15.Text = "Device# 2";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(73, 110);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 26);
            this.label14.TabIndex = 20;
            this.label14.Text = "Sensor 3";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(73, 80);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 26);
            this.label13.TabIndex = 19;
            this.label13.Text = "Sensor 2";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(73, 50);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(91, 26);
            this.label12.TabIndex = 18;
            this.label12.Text = "Sensor 1";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(50, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(91, 26);
            this.label11.TabIndex = 17;
            this.label11.Text = "Device# 1";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageApplyFilters1
            // 
            this.PageApplyFilters1.Controls.Add(this.checkBox16);
            this.PageApplyFilters1.Controls.Add(this.MaxValueSensor5);
            this.PageApplyFilters1.Controls.Add(this.RangeSensor6);
            this.PageApplyFilters1.Controls.Add(this.RangeSensor5);
            this.PageApplyFilters1.Controls.Add(this.RangeSensor4);
            this.PageApplyFilters1.Controls.Add(this.RangeSensor3);
            this.PageApplyFilters1.Controls.Add(this.RangeSensor2);
            this.PageApplyFilters1.Controls.Add(this.RangeSensor1);
            this.PageApplyFilters1.Controls.Add(this.MaxValueSensor6);
            this.PageApplyFilters1.Controls.Add(this.MinValueSensor6);
            this.PageApplyFilters1.Controls.Add(this.MinValueSensor5);
            this.PageApplyFilters1.Controls.Add(this.MaxValueSensor4);
            this.PageApplyFilters1.Controls.Add(this.MinValueSensor4);
            this.PageApplyFilters1.Controls.Add(this.MaxValueSensor3);
            this.PageApplyFilters1.Controls.Add(this.MinValueSensor3);
            this.PageApplyFilters1.Controls.Add(this.MaxValueSensor2);
            this.PageApplyFilters1.Controls.Add(this.MaxValueSensor1);
            this.PageApplyFilters1.Controls.Add(this.MinValueSensor2);
            this.PageApplyFilters1.Controls.Add(this.MinValueSensor1);
            this.PageApplyFilters1.Controls.Add(this.LabelSensor6);
            this.PageApplyFilters1.Controls.Add(this.LabelSensor5);
            this.PageApplyFilters1.Controls.Add(this.LabelSensor4);
            this.PageApplyFilters1.Controls.Add(this.LabelSensor3);
            this.PageApplyFilters1.Controls.Add(this.LabelSensor2);
            this.PageApplyFilters1.Controls.Add(this.LabelSensor1);
            this.PageApplyFilters1.Location = new System.Drawing.Point(4, 27);
            this.PageApplyFilters1.Name = "PageApplyFilters1";
            this.PageApplyFilters1.Padding = new System.Windows.Forms.Padding(3);
            this.PageApplyFilters1.Size = new System.Drawing.Size(642, 276);
            this.PageApplyFilters1.TabIndex = 1;
            this.PageApplyFilters1.Text = "Apply Filters";
            this.PageApplyFilters1.UseVisualStyleBackColor = true;
            // 
            // checkBox16
            // 
            this.checkBox16.BackColor = System.Drawing.Color.Transparent;
            this.checkBox16.Location = new System.Drawing.Point(36, 223);
            this.checkBox16.Name = "checkBox16";
            this.checkBox16.Size = new System.Drawing.Size(576, 28);
            this.checkBox16.TabIndex = 106;
            this.checkBox16.Text = "Exclude samples that are not within the specified limits from the log-file";
            this.checkBox16.UseVisualStyleBackColor = false;
            // 
            // MaxValueSensor5
            // 
            this.MaxValueSensor5.Location = new System.Drawing.Point(534, 148);
            this.MaxValueSensor5.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor5.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor5.Name = "MaxValueSensor5";
            this.MaxValueSensor5.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor5.TabIndex = 105;
            this.MaxValueSensor5.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // RangeSensor6
            // 
            this.RangeSensor6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor6.FormattingEnabled = true;
            this.RangeSensor6.Location = new System.Drawing.Point(281, 178);
            this.RangeSensor6.Name = "RangeSensor6";
            this.RangeSensor6.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor6.TabIndex = 104;
            this.RangeSensor6.SelectedIndexChanged += new System.EventHandler(this.RangeSensor6_SelectedIndexChanged);
            // 
            // RangeSensor5
            // 
            this.RangeSensor5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor5.FormattingEnabled = true;
            this.RangeSensor5.Location = new System.Drawing.Point(281, 148);
            this.RangeSensor5.Name = "RangeSensor5";
            this.RangeSensor5.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor5.TabIndex = 103;
            this.RangeSensor5.SelectedIndexChanged += new System.EventHandler(this.RangeSensor5_SelectedIndexChanged);
            // 
            // RangeSensor4
            // 
            this.RangeSensor4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor4.FormattingEnabled = true;
            this.RangeSensor4.Items.AddRange(new object[] {
            "Less",
            "Less or Equal",
            "Greater",
            "Greater or Equal",
            "Between",
            "Not Between",
            "Less (abs)",
            "Less or Equal (abs)",
            "Greater (abs)",
            "Greater or Equal (abs)",
            "Between (abs)",
            "Not Between (abs)"});
            this.RangeSensor4.Location = new System.Drawing.Point(281, 118);
            this.RangeSensor4.Name = "RangeSensor4";
            this.RangeSensor4.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor4.TabIndex = 102;
            this.RangeSensor4.SelectedIndexChanged += new System.EventHandler(this.RangeSensor4_SelectedIndexChanged);
            // 
            // RangeSensor3
            // 
            this.RangeSensor3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor3.FormattingEnabled = true;
            this.RangeSensor3.Location = new System.Drawing.Point(281, 88);
            this.RangeSensor3.Name = "RangeSensor3";
            this.RangeSensor3.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor3.TabIndex = 101;
            this.RangeSensor3.SelectedIndexChanged += new System.EventHandler(this.RangeSensor3_SelectedIndexChanged);
            // 
            // RangeSensor2
            // 
            this.RangeSensor2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor2.FormattingEnabled = true;
            this.RangeSensor2.Items.AddRange(new object[] {
            "Less",
            "Less or Equal",
            "Greater",
            "Greater or Equal",
            "Between",
            "Not Between"});
            this.RangeSensor2.Location = new System.Drawing.Point(281, 58);
            this.RangeSensor2.Name = "RangeSensor2";
            this.RangeSensor2.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor2.TabIndex = 100;
            this.RangeSensor2.SelectedIndexChanged += new System.EventHandler(this.RangeSensor2_SelectedIndexChanged);
            // 
            // RangeSensor1
            // 
            this.RangeSensor1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor1.FormattingEnabled = true;
            this.RangeSensor1.Items.AddRange(new object[] {
            "Less",
            "Less or Equal",
            "Greater",
            "Greater or Equal",
            "Between",
            "Not Between"});
            this.RangeSensor1.Location = new System.Drawing.Point(281, 28);
            this.RangeSensor1.Name = "RangeSensor1";
            this.RangeSensor1.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor1.TabIndex = 99;
            this.RangeSensor1.SelectedIndexChanged += new System.EventHandler(this.RangeSensor1_SelectedIndexChanged);
            // 
            // MaxValueSensor6
            // 
            this.MaxValueSensor6.Location = new System.Drawing.Point(534, 178);
            this.MaxValueSensor6.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor6.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor6.Name = "MaxValueSensor6";
            this.MaxValueSensor6.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor6.TabIndex = 98;
            this.MaxValueSensor6.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor6
            // 
            this.MinValueSensor6.Location = new System.Drawing.Point(439, 178);
            this.MinValueSensor6.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor6.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor6.Name = "MinValueSensor6";
            this.MinValueSensor6.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor6.TabIndex = 97;
            this.MinValueSensor6.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MinValueSensor5
            // 
            this.MinValueSensor5.Location = new System.Drawing.Point(439, 148);
            this.MinValueSensor5.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor5.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor5.Name = "MinValueSensor5";
            this.MinValueSensor5.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor5.TabIndex = 96;
            this.MinValueSensor5.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MaxValueSensor4
            // 
            this.MaxValueSensor4.Location = new System.Drawing.Point(534, 118);
            this.MaxValueSensor4.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor4.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor4.Name = "MaxValueSensor4";
            this.MaxValueSensor4.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor4.TabIndex = 95;
            this.MaxValueSensor4.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor4
            // 
            this.MinValueSensor4.Location = new System.Drawing.Point(439, 118);
            this.MinValueSensor4.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor4.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor4.Name = "MinValueSensor4";
            this.MinValueSensor4.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor4.TabIndex = 94;
            this.MinValueSensor4.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MaxValueSensor3
            // 
            this.MaxValueSensor3.Location = new System.Drawing.Point(534, 88);
            this.MaxValueSensor3.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor3.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor3.Name = "MaxValueSensor3";
            this.MaxValueSensor3.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor3.TabIndex = 93;
            this.MaxValueSensor3.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor3
            // 
            this.MinValueSensor3.Location = new System.Drawing.Point(439, 88);
            this.MinValueSensor3.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor3.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor3.Name = "MinValueSensor3";
            this.MinValueSensor3.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor3.TabIndex = 92;
            this.MinValueSensor3.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MaxValueSensor2
            // 
            this.MaxValueSensor2.Location = new System.Drawing.Point(534, 58);
            this.MaxValueSensor2.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor2.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor2.Name = "MaxValueSensor2";
            this.MaxValueSensor2.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor2.TabIndex = 91;
            this.MaxValueSensor2.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MaxValueSensor1
            // 
            this.MaxValueSensor1.Location = new System.Drawing.Point(534, 28);
            this.MaxValueSensor1.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor1.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor1.Name = "MaxValueSensor1";
            this.MaxValueSensor1.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor1.TabIndex = 90;
            this.MaxValueSensor1.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor2
            // 
            this.MinValueSensor2.Location = new System.Drawing.Point(439, 58);
            this.MinValueSensor2.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor2.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor2.Name = "MinValueSensor2";
            this.MinValueSensor2.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor2.TabIndex = 89;
            this.MinValueSensor2.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MinValueSensor1
            // 
            this.MinValueSensor1.Location = new System.Drawing.Point(439, 28);
            this.MinValueSensor1.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor1.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor1.Name = "MinValueSensor1";
            this.MinValueSensor1.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor1.TabIndex = 88;
            this.MinValueSensor1.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // LabelSensor6
            // 
            this.LabelSensor6.Location = new System.Drawing.Point(33, 178);
            this.LabelSensor6.Name = "LabelSensor6";
            this.LabelSensor6.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor6.TabIndex = 87;
            this.LabelSensor6.Text = "Sensor 6 (Global Radiation)";
            this.LabelSensor6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor5
            // 
            this.LabelSensor5.Location = new System.Drawing.Point(33, 148);
            this.LabelSensor5.Name = "LabelSensor5";
            this.LabelSensor5.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor5.TabIndex = 86;
            this.LabelSensor5.Text = "Sensor 5 (Humidity)";
            this.LabelSensor5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor4
            // 
            this.LabelSensor4.Location = new System.Drawing.Point(33, 118);
            this.LabelSensor4.Name = "LabelSensor4";
            this.LabelSensor4.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor4.TabIndex = 85;
            this.LabelSensor4.Text = "Sensor 4 (Wind direction)";
            this.LabelSensor4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor3
            // 
            this.LabelSensor3.Location = new System.Drawing.Point(33, 88);
            this.LabelSensor3.Name = "LabelSensor3";
            this.LabelSensor3.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor3.TabIndex = 84;
            this.LabelSensor3.Text = "Sensor 3 (Wind speed)";
            this.LabelSensor3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor2
            // 
            this.LabelSensor2.Location = new System.Drawing.Point(33, 58);
            this.LabelSensor2.Name = "LabelSensor2";
            this.LabelSensor2.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor2.TabIndex = 83;
            this.LabelSensor2.Text = "Sensor 2 (Air Pressure)";
            this.LabelSensor2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor1
            // 
            this.LabelSensor1.Location = new System.Drawing.Point(33, 28);
            this.LabelSensor1.Name = "LabelSensor1";
            this.LabelSensor1.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor1.TabIndex = 82;
            this.LabelSensor1.Text = "Sensor 1 (Air Temperature)";
            this.LabelSensor1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageUpdate
            // 
            this.PageUpdate.Controls.Add(this.ErrorMessage);
            this.PageUpdate.Controls.Add(this.LabelErrorFlag);
            this.PageUpdate.Location = new System.Drawing.Point(4, 27);
            this.PageUpdate.Name = "PageUpdate";
            this.PageUpdate.Padding = new System.Windows.Forms.Padding(3);
            this.PageUpdate.Size = new System.Drawing.Size(656, 313);
            this.PageUpdate.TabIndex = 8;
            this.PageUpdate.Text = "Update";
            this.PageUpdate.UseVisualStyleBackColor = true;
            // 
            // ErrorMessage
            // 
            this.ErrorMessage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ErrorMessage.Location = new System.Drawing.Point(50, 72);
            this.ErrorMessage.Multiline = true;
            this.ErrorMessage.Name = "ErrorMessage";
            this.ErrorMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.ErrorMessage.Size = new System.Drawing.Size(566, 199);
            this.ErrorMessage.TabIndex = 1;
            // 
            // LabelErrorFlag
            // 
            this.LabelErrorFlag.Font = new System.Drawing.Font("Berylium", 12F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LabelErrorFlag.Location = new System.Drawing.Point(50, 35);
            this.LabelErrorFlag.Name = "LabelErrorFlag";
            this.LabelErrorFlag.Size = new System.Drawing.Size(259, 34);
            this.LabelErrorFlag.TabIndex = 0;
            this.LabelErrorFlag.Text = "There are no Errors.";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Gainsboro;
            this.panel1.Controls.Add(this.CmdBack);
            this.panel1.Controls.Add(this.CmdCancel);
            this.panel1.Controls.Add(this.CmdNext);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 365);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(664, 65);
            this.panel1.TabIndex = 5;
            // 
            // CmdBack
            // 
            this.CmdBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdBack.Cursor = System.Windows.Forms.Cursors.Default;
            this.CmdBack.Location = new System.Drawing.Point(409, 11);
            this.CmdBack.Name = "CmdBack";
            this.CmdBack.Size = new System.Drawing.Size(110, 40);
            this.CmdBack.TabIndex = 2;
            this.CmdBack.Text = "Back";
            this.CmdBack.UseVisualStyleBackColor = true;
            this.CmdBack.Visible = false;
            this.CmdBack.Click += new System.EventHandler(this.CmdBack_Click);
            // 
            // CmdCancel
            // 
            this.CmdCancel.Location = new System.Drawing.Point(12, 11);
            this.CmdCancel.Name = "CmdCancel";
            this.CmdCancel.Size = new System.Drawing.Size(110, 40);
            this.CmdCancel.TabIndex = 1;
            this.CmdCancel.Text = "Cancel";
            this.CmdCancel.UseVisualStyleBackColor = true;
            this.CmdCancel.Click += new System.EventHandler(this.CmdCancel_Click);
            // 
            // CmdNext
            // 
            this.CmdNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.CmdNext.Location = new System.Drawing.Point(536, 11);
            this.CmdNext.Name = "CmdNext";
            this.CmdNext.Size = new System.Drawing.Size(110, 40);
            this.CmdNext.TabIndex = 0;
            this.CmdNext.Text = "Next";
            this.CmdNext.UseVisualStyleBackColor = true;
            this.CmdNext.Click += new System.EventHandler(this.CmdNext_Click);
            // 
            // PageSetupSensors2
            // 
            this.PageSetupSensors2.Controls.Add(this.numericUpDown42);
            this.PageSetupSensors2.Controls.Add(this.comboBox12);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown43);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown44);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown39);
            this.PageSetupSensors2.Controls.Add(this.comboBox11);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown40);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown41);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown36);
            this.PageSetupSensors2.Controls.Add(this.comboBox10);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown37);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown38);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown33);
            this.PageSetupSensors2.Controls.Add(this.comboBox9);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown34);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown35);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown30);
            this.PageSetupSensors2.Controls.Add(this.comboBox8);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown31);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown32);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown29);
            this.PageSetupSensors2.Controls.Add(this.label54);
            this.PageSetupSensors2.Controls.Add(this.label53);
            this.PageSetupSensors2.Controls.Add(this.label52);
            this.PageSetupSensors2.Controls.Add(this.label29);
            this.PageSetupSensors2.Controls.Add(this.textBox2);
            this.PageSetupSensors2.Controls.Add(this.textBox1);
            this.PageSetupSensors2.Controls.Add(this.label51);
            this.PageSetupSensors2.Controls.Add(this.comboBox7);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown28);
            this.PageSetupSensors2.Controls.Add(this.numericUpDown27);
            this.PageSetupSensors2.Controls.Add(this.SelectSensor12);
            this.PageSetupSensors2.Controls.Add(this.SelectSensor11);
            this.PageSetupSensors2.Controls.Add(this.SelectSensor10);
            this.PageSetupSensors2.Controls.Add(this.SelectSensor9);
            this.PageSetupSensors2.Controls.Add(this.SelectSensor8);
            this.PageSetupSensors2.Controls.Add(this.SelectSensor7);
            this.PageSetupSensors2.Controls.Add(this.label25);
            this.PageSetupSensors2.Controls.Add(this.label27);
            this.PageSetupSensors2.Controls.Add(this.label28);
            this.PageSetupSensors2.Controls.Add(this.label30);
            this.PageSetupSensors2.Controls.Add(this.label31);
            this.PageSetupSensors2.Controls.Add(this.label32);
            this.PageSetupSensors2.Controls.Add(this.label33);
            this.PageSetupSensors2.Location = new System.Drawing.Point(4, 27);
            this.PageSetupSensors2.Name = "PageSetupSensors2";
            this.PageSetupSensors2.Padding = new System.Windows.Forms.Padding(3);
            this.PageSetupSensors2.Size = new System.Drawing.Size(642, 276);
            this.PageSetupSensors2.TabIndex = 2;
            this.PageSetupSensors2.Text = "Setup Digital Sensor";
            this.PageSetupSensors2.UseVisualStyleBackColor = true;
            // 
            // numericUpDown42
            // 
            this.numericUpDown42.Location = new System.Drawing.Point(573, 230);
            this.numericUpDown42.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown42.Name = "numericUpDown42";
            this.numericUpDown42.Size = new System.Drawing.Size(39, 26);
            this.numericUpDown42.TabIndex = 105;
            // 
            // comboBox12
            // 
            this.comboBox12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox12.FormattingEnabled = true;
            this.comboBox12.Items.AddRange(new object[] {
            "Integer",
            "Unsigned ",
            "Long ",
            "Float "});
            this.comboBox12.Location = new System.Drawing.Point(474, 230);
            this.comboBox12.Name = "comboBox12";
            this.comboBox12.Size = new System.Drawing.Size(91, 26);
            this.comboBox12.TabIndex = 104;
            // 
            // numericUpDown43
            // 
            this.numericUpDown43.Location = new System.Drawing.Point(393, 230);
            this.numericUpDown43.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown43.Name = "numericUpDown43";
            this.numericUpDown43.Size = new System.Drawing.Size(75, 26);
            this.numericUpDown43.TabIndex = 103;
            this.numericUpDown43.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown44
            // 
            this.numericUpDown44.Location = new System.Drawing.Point(331, 230);
            this.numericUpDown44.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDown44.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown44.Name = "numericUpDown44";
            this.numericUpDown44.Size = new System.Drawing.Size(56, 26);
            this.numericUpDown44.TabIndex = 102;
            this.numericUpDown44.Value = new decimal(new int[] { 15, 0, 0, 0 });
            // 
            // numericUpDown39
            // 
            this.numericUpDown39.Location = new System.Drawing.Point(573, 200);
            this.numericUpDown39.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown39.Name = "numericUpDown39";
            this.numericUpDown39.Size = new System.Drawing.Size(39, 26);
            this.numericUpDown39.TabIndex = 101;
            // 
            // comboBox11
            // 
            this.comboBox11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox11.FormattingEnabled = true;
            this.comboBox11.Items.AddRange(new object[] {
            "Integer",
            "Unsigned ",
            "Long ",
            "Float "});
            this.comboBox11.Location = new System.Drawing.Point(474, 200);
            this.comboBox11.Name = "comboBox11";
            this.comboBox11.Size = new System.Drawing.Size(91, 26);
            this.comboBox11.TabIndex = 100;
            // 
            // numericUpDown40
            // 
            this.numericUpDown40.Location = new System.Drawing.Point(393, 200);
            this.numericUpDown40.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown40.Name = "numericUpDown40";
            this.numericUpDown40.Size = new System.Drawing.Size(75, 26);
            this.numericUpDown40.TabIndex = 99;
            this.numericUpDown40.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown41
            // 
            this.numericUpDown41.Location = new System.Drawing.Point(331, 200);
            this.numericUpDown41.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDown41.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown41.Name = "numericUpDown41";
            this.numericUpDown41.Size = new System.Drawing.Size(56, 26);
            this.numericUpDown41.TabIndex = 98;
            this.numericUpDown41.Value = new decimal(new int[] { 14, 0, 0, 0 });
            // 
            // numericUpDown36
            // 
            this.numericUpDown36.Location = new System.Drawing.Point(573, 170);
            this.numericUpDown36.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown36.Name = "numericUpDown36";
            this.numericUpDown36.Size = new System.Drawing.Size(39, 26);
            this.numericUpDown36.TabIndex = 97;
            // 
            // comboBox10
            // 
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.FormattingEnabled = true;
            this.comboBox10.Items.AddRange(new object[] {
            "Integer",
            "Unsigned ",
            "Long ",
            "Float "});
            this.comboBox10.Location = new System.Drawing.Point(474, 170);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.Size = new System.Drawing.Size(91, 26);
            this.comboBox10.TabIndex = 96;
            // 
            // numericUpDown37
            // 
            this.numericUpDown37.Location = new System.Drawing.Point(393, 170);
            this.numericUpDown37.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown37.Name = "numericUpDown37";
            this.numericUpDown37.Size = new System.Drawing.Size(75, 26);
            this.numericUpDown37.TabIndex = 95;
            this.numericUpDown37.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown38
            // 
            this.numericUpDown38.Location = new System.Drawing.Point(331, 170);
            this.numericUpDown38.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDown38.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown38.Name = "numericUpDown38";
            this.numericUpDown38.Size = new System.Drawing.Size(56, 26);
            this.numericUpDown38.TabIndex = 94;
            this.numericUpDown38.Value = new decimal(new int[] { 13, 0, 0, 0 });
            // 
            // numericUpDown33
            // 
            this.numericUpDown33.Location = new System.Drawing.Point(573, 140);
            this.numericUpDown33.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown33.Name = "numericUpDown33";
            this.numericUpDown33.Size = new System.Drawing.Size(39, 26);
            this.numericUpDown33.TabIndex = 93;
            // 
            // comboBox9
            // 
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Items.AddRange(new object[] {
            "Integer",
            "Unsigned ",
            "Long ",
            "Float "});
            this.comboBox9.Location = new System.Drawing.Point(474, 140);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(91, 26);
            this.comboBox9.TabIndex = 92;
            // 
            // numericUpDown34
            // 
            this.numericUpDown34.Location = new System.Drawing.Point(393, 140);
            this.numericUpDown34.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown34.Name = "numericUpDown34";
            this.numericUpDown34.Size = new System.Drawing.Size(75, 26);
            this.numericUpDown34.TabIndex = 91;
            this.numericUpDown34.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown35
            // 
            this.numericUpDown35.Location = new System.Drawing.Point(331, 140);
            this.numericUpDown35.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDown35.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown35.Name = "numericUpDown35";
            this.numericUpDown35.Size = new System.Drawing.Size(56, 26);
            this.numericUpDown35.TabIndex = 90;
            this.numericUpDown35.Value = new decimal(new int[] { 12, 0, 0, 0 });
            // 
            // numericUpDown30
            // 
            this.numericUpDown30.Location = new System.Drawing.Point(573, 110);
            this.numericUpDown30.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown30.Name = "numericUpDown30";
            this.numericUpDown30.Size = new System.Drawing.Size(39, 26);
            this.numericUpDown30.TabIndex = 89;
            // 
            // comboBox8
            // 
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.FormattingEnabled = true;
            this.comboBox8.Items.AddRange(new object[] {
            "Integer",
            "Unsigned ",
            "Long ",
            "Float "});
            this.comboBox8.Location = new System.Drawing.Point(474, 110);
            this.comboBox8.Name = "comboBox8";
            this.comboBox8.Size = new System.Drawing.Size(91, 26);
            this.comboBox8.TabIndex = 88;
            // 
            // numericUpDown31
            // 
            this.numericUpDown31.Location = new System.Drawing.Point(393, 110);
            this.numericUpDown31.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown31.Name = "numericUpDown31";
            this.numericUpDown31.Size = new System.Drawing.Size(75, 26);
            this.numericUpDown31.TabIndex = 87;
            this.numericUpDown31.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown32
            // 
            this.numericUpDown32.Location = new System.Drawing.Point(331, 110);
            this.numericUpDown32.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDown32.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown32.Name = "numericUpDown32";
            this.numericUpDown32.Size = new System.Drawing.Size(56, 26);
            this.numericUpDown32.TabIndex = 86;
            this.numericUpDown32.Value = new decimal(new int[] { 11, 0, 0, 0 });
            // 
            // numericUpDown29
            // 
            this.numericUpDown29.Location = new System.Drawing.Point(573, 80);
            this.numericUpDown29.Maximum = new decimal(new int[] { 3, 0, 0, 0 });
            this.numericUpDown29.Name = "numericUpDown29";
            this.numericUpDown29.Size = new System.Drawing.Size(39, 26);
            this.numericUpDown29.TabIndex = 85;
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(479, 50);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(140, 26);
            this.label54.TabIndex = 84;
            this.label54.Text = "Type and Decimals";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(393, 50);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(75, 26);
            this.label53.TabIndex = 83;
            this.label53.Text = "Register";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(331, 50);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(56, 26);
            this.label52.TabIndex = 82;
            this.label52.Text = "ID";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(331, 20);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(288, 26);
            this.label29.TabIndex = 81;
            this.label29.Text = "MODBUS SLAVE CONFIGURATION";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // textBox2
            // 
            this.textBox2.Location = new System.Drawing.Point(135, 50);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(89, 26);
            this.textBox2.TabIndex = 80;
            this.textBox2.Text = "502";
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(135, 20);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(186, 26);
            this.textBox1.TabIndex = 79;
            this.textBox1.Text = "172.16.32.74";
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(24, 20);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(112, 26);
            this.label51.TabIndex = 78;
            this.label51.Text = "IP ADDRESS:";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox7
            // 
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.FormattingEnabled = true;
            this.comboBox7.Items.AddRange(new object[] {
            "Integer",
            "Unsigned ",
            "Long ",
            "Float (Little Endian)",
            "Float (Big Endian)"});
            this.comboBox7.Location = new System.Drawing.Point(474, 80);
            this.comboBox7.Name = "comboBox7";
            this.comboBox7.Size = new System.Drawing.Size(91, 26);
            this.comboBox7.TabIndex = 77;
            // 
            // numericUpDown28
            // 
            this.numericUpDown28.Location = new System.Drawing.Point(393, 80);
            this.numericUpDown28.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.numericUpDown28.Name = "numericUpDown28";
            this.numericUpDown28.Size = new System.Drawing.Size(75, 26);
            this.numericUpDown28.TabIndex = 76;
            this.numericUpDown28.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // numericUpDown27
            // 
            this.numericUpDown27.Location = new System.Drawing.Point(331, 80);
            this.numericUpDown27.Maximum = new decimal(new int[] { 247, 0, 0, 0 });
            this.numericUpDown27.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericUpDown27.Name = "numericUpDown27";
            this.numericUpDown27.Size = new System.Drawing.Size(56, 26);
            this.numericUpDown27.TabIndex = 75;
            this.numericUpDown27.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // SelectSensor12
            // 
            this.SelectSensor12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor12.FormattingEnabled = true;
            this.SelectSensor12.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "Ground Flux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "Eddy Covariance",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor12.Location = new System.Drawing.Point(135, 230);
            this.SelectSensor12.Name = "SelectSensor12";
            this.SelectSensor12.Size = new System.Drawing.Size(186, 26);
            this.SelectSensor12.TabIndex = 74;
            this.SelectSensor12.SelectedIndexChanged += new System.EventHandler(this.SelectSensor12_SelectedIndexChanged);
            // 
            // SelectSensor11
            // 
            this.SelectSensor11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor11.FormattingEnabled = true;
            this.SelectSensor11.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "Ground Flux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "Eddy Covariance",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor11.Location = new System.Drawing.Point(135, 200);
            this.SelectSensor11.Name = "SelectSensor11";
            this.SelectSensor11.Size = new System.Drawing.Size(186, 26);
            this.SelectSensor11.TabIndex = 73;
            this.SelectSensor11.SelectedIndexChanged += new System.EventHandler(this.SelectSensor11_SelectedIndexChanged);
            // 
            // SelectSensor10
            // 
            this.SelectSensor10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor10.FormattingEnabled = true;
            this.SelectSensor10.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "Ground Flux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "Eddy Covariance",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor10.Location = new System.Drawing.Point(135, 170);
            this.SelectSensor10.Name = "SelectSensor10";
            this.SelectSensor10.Size = new System.Drawing.Size(186, 26);
            this.SelectSensor10.TabIndex = 72;
            this.SelectSensor10.SelectedIndexChanged += new System.EventHandler(this.SelectSensor10_SelectedIndexChanged);
            // 
            // SelectSensor9
            // 
            this.SelectSensor9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor9.FormattingEnabled = true;
            this.SelectSensor9.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "Ground Flux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "Eddy Covariance",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor9.Location = new System.Drawing.Point(135, 140);
            this.SelectSensor9.Name = "SelectSensor9";
            this.SelectSensor9.Size = new System.Drawing.Size(186, 26);
            this.SelectSensor9.TabIndex = 71;
            this.SelectSensor9.SelectedIndexChanged += new System.EventHandler(this.SelectSensor9_SelectedIndexChanged);
            // 
            // SelectSensor8
            // 
            this.SelectSensor8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor8.FormattingEnabled = true;
            this.SelectSensor8.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "Ground Flux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "Eddy Covariance",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor8.Location = new System.Drawing.Point(135, 110);
            this.SelectSensor8.Name = "SelectSensor8";
            this.SelectSensor8.Size = new System.Drawing.Size(186, 26);
            this.SelectSensor8.TabIndex = 70;
            this.SelectSensor8.SelectedIndexChanged += new System.EventHandler(this.SelectSensor8_SelectedIndexChanged);
            // 
            // SelectSensor7
            // 
            this.SelectSensor7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SelectSensor7.FormattingEnabled = true;
            this.SelectSensor7.Items.AddRange(new object[] {
            "None",
            "Air Temperature",
            "Air Pressure ",
            "Wind speed ",
            "Wind direction ",
            "Humidity ",
            "Rainfall ",
            "Global Radiation ",
            "Direct Radiation",
            "Ground Flux ",
            "Ground Temperature",
            "Sunset/rise Radiation",
            "Eddy Covariance",
            "4 mA to 20 mA Sensor"});
            this.SelectSensor7.Location = new System.Drawing.Point(135, 80);
            this.SelectSensor7.Name = "SelectSensor7";
            this.SelectSensor7.Size = new System.Drawing.Size(186, 26);
            this.SelectSensor7.TabIndex = 69;
            this.SelectSensor7.SelectedIndexChanged += new System.EventHandler(this.SelectSensor7_SelectedIndexChanged);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(24, 230);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(112, 26);
            this.label25.TabIndex = 68;
            this.label25.Text = "Sensor 12";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(24, 200);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(112, 26);
            this.label27.TabIndex = 67;
            this.label27.Text = "Sensor 11";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(24, 170);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(112, 26);
            this.label28.TabIndex = 66;
            this.label28.Text = "Sensor 10";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label30
            // 
            this.label30.Location = new System.Drawing.Point(24, 140);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(112, 26);
            this.label30.TabIndex = 65;
            this.label30.Text = "Sensor 9";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(24, 110);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(112, 26);
            this.label31.TabIndex = 64;
            this.label31.Text = "Sensor 8";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label32
            // 
            this.label32.Location = new System.Drawing.Point(24, 80);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(112, 26);
            this.label32.TabIndex = 63;
            this.label32.Text = "Sensor 7";
            this.label32.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(24, 50);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(112, 26);
            this.label33.TabIndex = 62;
            this.label33.Text = "TCP/IP PORT";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageApplyFilters2
            // 
            this.PageApplyFilters2.Controls.Add(this.checkBox17);
            this.PageApplyFilters2.Controls.Add(this.MaxValueSensor11);
            this.PageApplyFilters2.Controls.Add(this.RangeSensor12);
            this.PageApplyFilters2.Controls.Add(this.RangeSensor11);
            this.PageApplyFilters2.Controls.Add(this.RangeSensor10);
            this.PageApplyFilters2.Controls.Add(this.RangeSensor9);
            this.PageApplyFilters2.Controls.Add(this.RangeSensor8);
            this.PageApplyFilters2.Controls.Add(this.RangeSensor7);
            this.PageApplyFilters2.Controls.Add(this.MaxValueSensor12);
            this.PageApplyFilters2.Controls.Add(this.MinValueSensor12);
            this.PageApplyFilters2.Controls.Add(this.MinValueSensor11);
            this.PageApplyFilters2.Controls.Add(this.MaxValueSensor10);
            this.PageApplyFilters2.Controls.Add(this.MinValueSensor10);
            this.PageApplyFilters2.Controls.Add(this.MaxValueSensor9);
            this.PageApplyFilters2.Controls.Add(this.MinValueSensor9);
            this.PageApplyFilters2.Controls.Add(this.MaxValueSensor8);
            this.PageApplyFilters2.Controls.Add(this.MaxValueSensor7);
            this.PageApplyFilters2.Controls.Add(this.MinValueSensor8);
            this.PageApplyFilters2.Controls.Add(this.MinValueSensor7);
            this.PageApplyFilters2.Controls.Add(this.LabelSensor12);
            this.PageApplyFilters2.Controls.Add(this.LabelSensor11);
            this.PageApplyFilters2.Controls.Add(this.LabelSensor10);
            this.PageApplyFilters2.Controls.Add(this.LabelSensor9);
            this.PageApplyFilters2.Controls.Add(this.LabelSensor8);
            this.PageApplyFilters2.Controls.Add(this.LabelSensor7);
            this.PageApplyFilters2.Location = new System.Drawing.Point(4, 27);
            this.PageApplyFilters2.Name = "PageApplyFilters2";
            this.PageApplyFilters2.Padding = new System.Windows.Forms.Padding(3);
            this.PageApplyFilters2.Size = new System.Drawing.Size(642, 276);
            this.PageApplyFilters2.TabIndex = 3;
            this.PageApplyFilters2.Text = "Apply Filters";
            this.PageApplyFilters2.UseVisualStyleBackColor = true;
            // 
            // checkBox17
            // 
            this.checkBox17.BackColor = System.Drawing.Color.Transparent;
            this.checkBox17.Location = new System.Drawing.Point(34, 220);
            this.checkBox17.Name = "checkBox17";
            this.checkBox17.Size = new System.Drawing.Size(576, 28);
            this.checkBox17.TabIndex = 132;
            this.checkBox17.Text = "Exclude samples that are not within the specified limits from the log-file";
            this.checkBox17.UseVisualStyleBackColor = false;
            // 
            // MaxValueSensor11
            // 
            this.MaxValueSensor11.Location = new System.Drawing.Point(532, 147);
            this.MaxValueSensor11.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor11.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor11.Name = "MaxValueSensor11";
            this.MaxValueSensor11.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor11.TabIndex = 131;
            this.MaxValueSensor11.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // RangeSensor12
            // 
            this.RangeSensor12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor12.FormattingEnabled = true;
            this.RangeSensor12.Location = new System.Drawing.Point(279, 177);
            this.RangeSensor12.Name = "RangeSensor12";
            this.RangeSensor12.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor12.TabIndex = 130;
            this.RangeSensor12.SelectedIndexChanged += new System.EventHandler(this.RangeSensor12_SelectedIndexChanged);
            // 
            // RangeSensor11
            // 
            this.RangeSensor11.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor11.FormattingEnabled = true;
            this.RangeSensor11.Location = new System.Drawing.Point(279, 147);
            this.RangeSensor11.Name = "RangeSensor11";
            this.RangeSensor11.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor11.TabIndex = 129;
            this.RangeSensor11.SelectedIndexChanged += new System.EventHandler(this.RangeSensor11_SelectedIndexChanged);
            // 
            // RangeSensor10
            // 
            this.RangeSensor10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor10.FormattingEnabled = true;
            this.RangeSensor10.Items.AddRange(new object[] {
            "Less",
            "Less or Equal",
            "Greater",
            "Greater or Equal",
            "Between",
            "Not Between",
            "Less (abs)",
            "Less or Equal (abs)",
            "Greater (abs)",
            "Greater or Equal (abs)",
            "Between (abs)",
            "Not Between (abs)"});
            this.RangeSensor10.Location = new System.Drawing.Point(279, 117);
            this.RangeSensor10.Name = "RangeSensor10";
            this.RangeSensor10.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor10.TabIndex = 128;
            this.RangeSensor10.SelectedIndexChanged += new System.EventHandler(this.RangeSensor10_SelectedIndexChanged);
            // 
            // RangeSensor9
            // 
            this.RangeSensor9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor9.FormattingEnabled = true;
            this.RangeSensor9.Location = new System.Drawing.Point(279, 87);
            this.RangeSensor9.Name = "RangeSensor9";
            this.RangeSensor9.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor9.TabIndex = 127;
            this.RangeSensor9.SelectedIndexChanged += new System.EventHandler(this.RangeSensor9_SelectedIndexChanged);
            // 
            // RangeSensor8
            // 
            this.RangeSensor8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor8.FormattingEnabled = true;
            this.RangeSensor8.Items.AddRange(new object[] {
            "Less",
            "Less or Equal",
            "Greater",
            "Greater or Equal",
            "Between",
            "Not Between"});
            this.RangeSensor8.Location = new System.Drawing.Point(279, 57);
            this.RangeSensor8.Name = "RangeSensor8";
            this.RangeSensor8.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor8.TabIndex = 126;
            this.RangeSensor8.SelectedIndexChanged += new System.EventHandler(this.RangeSensor8_SelectedIndexChanged);
            // 
            // RangeSensor7
            // 
            this.RangeSensor7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RangeSensor7.FormattingEnabled = true;
            this.RangeSensor7.Items.AddRange(new object[] {
            "Less",
            "Less or Equal",
            "Greater",
            "Greater or Equal",
            "Between",
            "Not Between"});
            this.RangeSensor7.Location = new System.Drawing.Point(279, 27);
            this.RangeSensor7.Name = "RangeSensor7";
            this.RangeSensor7.Size = new System.Drawing.Size(143, 26);
            this.RangeSensor7.TabIndex = 125;
            this.RangeSensor7.SelectedValueChanged += new System.EventHandler(this.RangeSensor7_SelectedIndexChanged);
            // 
            // MaxValueSensor12
            // 
            this.MaxValueSensor12.Location = new System.Drawing.Point(532, 177);
            this.MaxValueSensor12.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor12.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor12.Name = "MaxValueSensor12";
            this.MaxValueSensor12.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor12.TabIndex = 123;
            this.MaxValueSensor12.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor12
            // 
            this.MinValueSensor12.Location = new System.Drawing.Point(437, 177);
            this.MinValueSensor12.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor12.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor12.Name = "MinValueSensor12";
            this.MinValueSensor12.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor12.TabIndex = 122;
            this.MinValueSensor12.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MinValueSensor11
            // 
            this.MinValueSensor11.Location = new System.Drawing.Point(437, 147);
            this.MinValueSensor11.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor11.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor11.Name = "MinValueSensor11";
            this.MinValueSensor11.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor11.TabIndex = 121;
            this.MinValueSensor11.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MaxValueSensor10
            // 
            this.MaxValueSensor10.Location = new System.Drawing.Point(532, 117);
            this.MaxValueSensor10.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor10.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor10.Name = "MaxValueSensor10";
            this.MaxValueSensor10.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor10.TabIndex = 120;
            this.MaxValueSensor10.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor10
            // 
            this.MinValueSensor10.Location = new System.Drawing.Point(437, 117);
            this.MinValueSensor10.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor10.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor10.Name = "MinValueSensor10";
            this.MinValueSensor10.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor10.TabIndex = 119;
            this.MinValueSensor10.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MaxValueSensor9
            // 
            this.MaxValueSensor9.Location = new System.Drawing.Point(532, 87);
            this.MaxValueSensor9.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor9.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor9.Name = "MaxValueSensor9";
            this.MaxValueSensor9.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor9.TabIndex = 118;
            this.MaxValueSensor9.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor9
            // 
            this.MinValueSensor9.Location = new System.Drawing.Point(437, 87);
            this.MinValueSensor9.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor9.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor9.Name = "MinValueSensor9";
            this.MinValueSensor9.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor9.TabIndex = 117;
            this.MinValueSensor9.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MaxValueSensor8
            // 
            this.MaxValueSensor8.Location = new System.Drawing.Point(532, 57);
            this.MaxValueSensor8.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor8.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor8.Name = "MaxValueSensor8";
            this.MaxValueSensor8.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor8.TabIndex = 116;
            this.MaxValueSensor8.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MaxValueSensor7
            // 
            this.MaxValueSensor7.Location = new System.Drawing.Point(532, 27);
            this.MaxValueSensor7.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MaxValueSensor7.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MaxValueSensor7.Name = "MaxValueSensor7";
            this.MaxValueSensor7.Size = new System.Drawing.Size(78, 26);
            this.MaxValueSensor7.TabIndex = 115;
            this.MaxValueSensor7.Value = new decimal(new int[] { 20000, 0, 0, 0 });
            // 
            // MinValueSensor8
            // 
            this.MinValueSensor8.Location = new System.Drawing.Point(437, 57);
            this.MinValueSensor8.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor8.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor8.Name = "MinValueSensor8";
            this.MinValueSensor8.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor8.TabIndex = 114;
            this.MinValueSensor8.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // MinValueSensor7
            // 
            this.MinValueSensor7.Location = new System.Drawing.Point(437, 27);
            this.MinValueSensor7.Maximum = new decimal(new int[] { 25000, 0, 0, 0 });
            this.MinValueSensor7.Minimum = new decimal(new int[] { 25000, 0, 0, -2147483648 });
            this.MinValueSensor7.Name = "MinValueSensor7";
            this.MinValueSensor7.Size = new System.Drawing.Size(78, 26);
            this.MinValueSensor7.TabIndex = 113;
            this.MinValueSensor7.Value = new decimal(new int[] { 4000, 0, 0, 0 });
            // 
            // LabelSensor12
            // 
            this.LabelSensor12.Location = new System.Drawing.Point(31, 177);
            this.LabelSensor12.Name = "LabelSensor12";
            this.LabelSensor12.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor12.TabIndex = 112;
            this.LabelSensor12.Text = "Sensor 12 (Global Radiation)";
            this.LabelSensor12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor11
            // 
            this.LabelSensor11.Location = new System.Drawing.Point(31, 147);
            this.LabelSensor11.Name = "LabelSensor11";
            this.LabelSensor11.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor11.TabIndex = 111;
            this.LabelSensor11.Text = "Sensor 11 (Humidity)";
            this.LabelSensor11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor10
            // 
            this.LabelSensor10.Location = new System.Drawing.Point(31, 117);
            this.LabelSensor10.Name = "LabelSensor10";
            this.LabelSensor10.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor10.TabIndex = 110;
            this.LabelSensor10.Text = "Sensor 10 (Wind direction)";
            this.LabelSensor10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor9
            // 
            this.LabelSensor9.Location = new System.Drawing.Point(31, 87);
            this.LabelSensor9.Name = "LabelSensor9";
            this.LabelSensor9.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor9.TabIndex = 109;
            this.LabelSensor9.Text = "Sensor 9 (Wind speed)";
            this.LabelSensor9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor8
            // 
            this.LabelSensor8.Location = new System.Drawing.Point(31, 57);
            this.LabelSensor8.Name = "LabelSensor8";
            this.LabelSensor8.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor8.TabIndex = 108;
            this.LabelSensor8.Text = "Sensor 8 (Air Pressure)";
            this.LabelSensor8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // LabelSensor7
            // 
            this.LabelSensor7.Location = new System.Drawing.Point(31, 27);
            this.LabelSensor7.Name = "LabelSensor7";
            this.LabelSensor7.Size = new System.Drawing.Size(240, 26);
            this.LabelSensor7.TabIndex = 107;
            this.LabelSensor7.Text = "Sensor 7 (Air Temperature)";
            this.LabelSensor7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // Form5
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 18F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(664, 430);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "Form5";
            this.Text = "Setup Application";
            this.Load += new System.EventHandler(this.Form5_Load);
            this.tabControl1.ResumeLayout(false);
            this.PageSetupComPort.ResumeLayout(false);
            this.PageSetupComPort.PerformLayout();
            this.PageSetupBaudRate.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.PageSetupDisplay.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.PageApplyFilters.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown23)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
            this.PageSetupAnalogSensors.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.PageSetupSensors1.ResumeLayout(false);
            this.PageApplyFilters1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor1)).EndInit();
            this.PageUpdate.ResumeLayout(false);
            this.PageUpdate.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.PageSetupSensors2.ResumeLayout(false);
            this.PageSetupSensors2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown42)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown43)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown44)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown39)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown40)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown41)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown36)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown37)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown38)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown33)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown34)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown35)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown30)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown31)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown29)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown28)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown27)).EndInit();
            this.PageApplyFilters2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor10)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaxValueSensor7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinValueSensor7)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage PageSetupComPort;
        private System.Windows.Forms.TabPage PageSetupAnalogSensors;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button CmdBack;
        private System.Windows.Forms.Button CmdCancel;
        private System.Windows.Forms.Button CmdNext;
        private System.Windows.Forms.ComboBox SelectComport1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox EnableRef1;
        private System.Windows.Forms.TextBox LocationDevice8;
        private System.Windows.Forms.TextBox LocationDevice7;
        private System.Windows.Forms.TextBox LocationDevice6;
        private System.Windows.Forms.TextBox LocationDevice5;
        private System.Windows.Forms.TextBox LocationDevice4;
        private System.Windows.Forms.TextBox LocationDevice3;
        private System.Windows.Forms.TextBox LocationDevice2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox LocationDevice1;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.ComboBox SelectComport8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.ComboBox SelectComport7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.ComboBox SelectComport6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.ComboBox SelectComport5;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.ComboBox SelectComport4;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.ComboBox SelectComport3;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox EnableRef2;
        private System.Windows.Forms.ComboBox SelectComport2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TabPage PageApplyFilters;
        private System.Windows.Forms.TabPage PageSetupDisplay;
        private System.Windows.Forms.TabPage PageSetupBaudRate;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label ConfirmationText;
        private System.Windows.Forms.ComboBox SelectDeviceNr;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ComboBox SelectComportDisplay;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox OptionEnableDisplay;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ComboBox SelectFormat2;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox SelectBaudRate2;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.CheckBox checkBox11;
        private System.Windows.Forms.CheckBox checkBox12;
        private System.Windows.Forms.CheckBox checkBox13;
        private System.Windows.Forms.CheckBox checkBox14;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.ComboBox SelectFormat1;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.ComboBox SelectBaudRate1;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.NumericUpDown numericUpDown4;
        private System.Windows.Forms.NumericUpDown numericUpDown3;
        private System.Windows.Forms.NumericUpDown numericUpDown2;
        private System.Windows.Forms.NumericUpDown numericUpDown1;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.NumericUpDown numericUpDown9;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.NumericUpDown numericUpDown7;
        private System.Windows.Forms.NumericUpDown numericUpDown8;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.NumericUpDown numericUpDown5;
        private System.Windows.Forms.NumericUpDown numericUpDown6;
        private System.Windows.Forms.NumericUpDown numericUpDown23;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage PageSetupSensors1;
        private System.Windows.Forms.ComboBox SelectSensor6;
        private System.Windows.Forms.ComboBox SelectSensor5;
        private System.Windows.Forms.ComboBox SelectSensor4;
        private System.Windows.Forms.ComboBox SelectSensor3;
        private System.Windows.Forms.ComboBox SelectSensor2;
        private System.Windows.Forms.ComboBox SelectSensor1;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage PageApplyFilters1;
        private System.Windows.Forms.NumericUpDown MaxValueSensor5;
        private System.Windows.Forms.ComboBox RangeSensor6;
        private System.Windows.Forms.ComboBox RangeSensor5;
        private System.Windows.Forms.ComboBox RangeSensor4;
        private System.Windows.Forms.ComboBox RangeSensor3;
        private System.Windows.Forms.ComboBox RangeSensor2;
        private System.Windows.Forms.ComboBox RangeSensor1;
        private System.Windows.Forms.NumericUpDown MaxValueSensor6;
        private System.Windows.Forms.NumericUpDown MinValueSensor6;
        private System.Windows.Forms.NumericUpDown MinValueSensor5;
        private System.Windows.Forms.NumericUpDown MaxValueSensor4;
        private System.Windows.Forms.NumericUpDown MinValueSensor4;
        private System.Windows.Forms.NumericUpDown MaxValueSensor3;
        private System.Windows.Forms.NumericUpDown MinValueSensor3;
        private System.Windows.Forms.NumericUpDown MaxValueSensor2;
        private System.Windows.Forms.NumericUpDown MaxValueSensor1;
        private System.Windows.Forms.NumericUpDown MinValueSensor2;
        private System.Windows.Forms.NumericUpDown MinValueSensor1;
        private System.Windows.Forms.Label LabelSensor6;
        private System.Windows.Forms.Label LabelSensor5;
        private System.Windows.Forms.Label LabelSensor4;
        private System.Windows.Forms.Label LabelSensor3;
        private System.Windows.Forms.Label LabelSensor2;
        private System.Windows.Forms.Label LabelSensor1;
        private System.Windows.Forms.CheckBox checkBox15;
        private System.Windows.Forms.CheckBox checkBox16;
        private System.Windows.Forms.TabPage PageUpdate;
        private System.Windows.Forms.Label LabelErrorFlag;
        private System.Windows.Forms.TextBox ErrorMessage;
        private System.Windows.Forms.ComboBox SunRiseTime1;
        private System.Windows.Forms.ComboBox SunSetTime2;
        private System.Windows.Forms.ComboBox SunSetTime1;
        private System.Windows.Forms.ComboBox SunRiseTime2;
        private System.Windows.Forms.TabPage PageSetupSensors2;
        private System.Windows.Forms.NumericUpDown numericUpDown42;
        private System.Windows.Forms.ComboBox comboBox12;
        private System.Windows.Forms.NumericUpDown numericUpDown43;
        private System.Windows.Forms.NumericUpDown numericUpDown44;
        private System.Windows.Forms.NumericUpDown numericUpDown39;
        private System.Windows.Forms.ComboBox comboBox11;
        private System.Windows.Forms.NumericUpDown numericUpDown40;
        private System.Windows.Forms.NumericUpDown numericUpDown41;
        private System.Windows.Forms.NumericUpDown numericUpDown36;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.NumericUpDown numericUpDown37;
        private System.Windows.Forms.NumericUpDown numericUpDown38;
        private System.Windows.Forms.NumericUpDown numericUpDown33;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.NumericUpDown numericUpDown34;
        private System.Windows.Forms.NumericUpDown numericUpDown35;
        private System.Windows.Forms.NumericUpDown numericUpDown30;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.NumericUpDown numericUpDown31;
        private System.Windows.Forms.NumericUpDown numericUpDown32;
        private System.Windows.Forms.NumericUpDown numericUpDown29;
        private System.Windows.Forms.Label label54;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.NumericUpDown numericUpDown28;
        private System.Windows.Forms.NumericUpDown numericUpDown27;
        private System.Windows.Forms.ComboBox SelectSensor12;
        private System.Windows.Forms.ComboBox SelectSensor11;
        private System.Windows.Forms.ComboBox SelectSensor10;
        private System.Windows.Forms.ComboBox SelectSensor9;
        private System.Windows.Forms.ComboBox SelectSensor8;
        private System.Windows.Forms.ComboBox SelectSensor7;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.TabPage PageApplyFilters2;
        private System.Windows.Forms.CheckBox checkBox17;
        private System.Windows.Forms.NumericUpDown MaxValueSensor11;
        private System.Windows.Forms.ComboBox RangeSensor12;
        private System.Windows.Forms.ComboBox RangeSensor11;
        private System.Windows.Forms.ComboBox RangeSensor10;
        private System.Windows.Forms.ComboBox RangeSensor9;
        private System.Windows.Forms.ComboBox RangeSensor8;
        private System.Windows.Forms.ComboBox RangeSensor7;
        private System.Windows.Forms.NumericUpDown MaxValueSensor12;
        private System.Windows.Forms.NumericUpDown MinValueSensor12;
        private System.Windows.Forms.NumericUpDown MinValueSensor11;
        private System.Windows.Forms.NumericUpDown MaxValueSensor10;
        private System.Windows.Forms.NumericUpDown MinValueSensor10;
        private System.Windows.Forms.NumericUpDown MaxValueSensor9;
        private System.Windows.Forms.NumericUpDown MinValueSensor9;
        private System.Windows.Forms.NumericUpDown MaxValueSensor8;
        private System.Windows.Forms.NumericUpDown MaxValueSensor7;
        private System.Windows.Forms.NumericUpDown MinValueSensor8;
        private System.Windows.Forms.NumericUpDown MinValueSensor7;
        private System.Windows.Forms.Label LabelSensor12;
        private System.Windows.Forms.Label LabelSensor11;
        private System.Windows.Forms.Label LabelSensor10;
        private System.Windows.Forms.Label LabelSensor9;
        private System.Windows.Forms.Label LabelSensor8;
        private System.Windows.Forms.Label LabelSensor7;
    }
}
