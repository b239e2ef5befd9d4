/*
 * Sets up the main window that polls and displays measuring devices. On load it creates the
 * device, display and sensor collections, checks that number parsing follows the expected culture,
 * selects default options, and starts the polling timer. Until ShowCalibrationTabPages adds tabs
 * back, the window shows only the pages that RemoveAllTabPages leaves in place, with basic
 * controls disabled. StartTimer takes a snapshot of the clock and clears every period-change flag
 * before it enables timer1. On shutdown, FormClosing unchecks logging, stops the timer and closes
 * each device record, and FormClosed then disposes each device port.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Ports;
using System.Net.NetworkInformation;
using System.Globalization;
using System.Threading;

namespace LasMk2Explorer
{
  public partial class Form1 : Form
  {
    /// <summary>
    /// Index into Device.Items used by the configuration panel; Form1_Load resets it to 0 before
    /// calling ShowSelectedDevice, so the first device is selected at startup.
    /// </summary>
    int iSelectedDevice = 0;            // Selected Device for panel Configuration control
    /// <summary>
    /// Starts with the low 16 bits all set; the name ties it to device logging, and the code shown
    /// never changes it.
    /// </summary>
    private uint uEnableLogDevices = 0xFFFF;
    /// <summary>
    /// Starts with the low 16 bits all set, like uEnableLogDevices, but it is kept separately for
    /// device output.
    /// </summary>
    private uint uEnableOutputDevices = 0xFFFF;

    /// <summary>
    /// Starts at -1, which is not a valid index into any of the per-device arrays, so code that
    /// uses it as an index must check it first.
    /// </summary>
    int iEnabledPlotDevice = -1;
    int iSelectedTestProcedure = 0;     // Diagnostics Mode, Selected Test Procedure
    int iDisplayedDevice = -1;          // Selected Device for Display on Monitor
    bool boKeepAlive = false;           // Initiated when Enter Diagnostics Procedure

    /// <summary>
    /// Captured once, when the form object is constructed; StartTimer declares a local variable
    /// with the same name, so that method reads the clock afresh and never updates this field.
    /// </summary>
    private System.DateTime time = System.DateTime.Now.ToLocalTime();
    /// <summary>
    /// Calendar and clock components that StartTimer copies from the current local time each time
    /// the timer is restarted.
    /// </summary>
    private int iYear = 0;
    private int iMonth = 0;
    private int iDay = 0;
    private int iHour = 0;
    private int iMinute = 0;
    private int iSeconds = 0;
    /// <summary>
    /// Flags for elapsed periods, from one second up to one week. StartTimer clears all fifteen of
    /// them before it enables timer1, so a restart never carries over a pending change.
    /// </summary>
    private bool boSecondChange = false;
    private bool bo2SecondChange = false;
    private bool bo5SecondChange = false;
    private bool bo10SecondChange = false;
    private bool bo15SecondChange = false;
    private bool bo30SecondChange = false;
    private bool boMinuteChange = false;
    private bool bo2MinuteChange = false;
    private bool bo5MinuteChange = false;
    private bool bo10MinuteChange = false;
    private bool bo15MinuteChange = false;
    private bool bo30MinuteChange = false;
    private bool boHourChange = false;
    private bool boDayChange = false;
    private bool boWeekChange = false;
    /// <summary>
    /// Cleared at construction; MnuPollDevice is checked during load, which is a separate menu
    /// setting from this flag.
    /// </summary>
    private bool boSuspendPollDevice = false;

    /// <summary>
    /// Per-device label arrays sized to ConstDef.MAX_DEVICES. Each slot is null until a label is
    /// assigned to it, so an index used here must be below MAX_DEVICES and its entry must be filled
    /// before it is used.
    /// </summary>
    Label[] DeviceNumberText = new Label[ConstDef.MAX_DEVICES];
    Label[] ComportText = new Label[ConstDef.MAX_DEVICES];
    Label[] SerialNrText = new Label[ConstDef.MAX_DEVICES];
    Label[] DeviceStatusText = new Label[ConstDef.MAX_DEVICES];
    Label[] SignalLevelText = new Label[ConstDef.MAX_DEVICES];
    Label[] UdemodText = new Label[ConstDef.MAX_DEVICES];
    Label[] Cn2_Text = new Label[ConstDef.MAX_DEVICES];
    Label[] HFree_Text = new Label[ConstDef.MAX_DEVICES];

    /// <summary>
    /// Empty string at construction rather than null, so concatenation or a Length check works
    /// before the first record is built.
    /// </summary>
    string strLogData = "";
    /// <summary>
    /// Static, so every Form1 instance shares this one value.
    /// </summary>
    static uint uOldStatusFlags = 0;

    /// <summary>
    /// Default plot area value of 60; iMaxPlotArea is kept separately.
    /// </summary>
    int iDefaultMaxPlotArea = 60;

    /// <summary>
    /// Fixed value ranges per quantity. The Cn2 range spans five decades, from 1e-17 to 1e-12, so a
    /// linear axis would squeeze small values; the other ranges are plain linear bounds in the
    /// units of each quantity.
    /// </summary>
    private const double MAX_CN2 = 1e-12;
    private const double MIN_CN2 = 1e-17;
    private const double MAX_HFREE = 400;
    private const double MIN_HFREE = 0;
    private const double MAX_SIGNALLEVEL = 200;
    private const double MIN_SIGNALLEVEL = 0;
    private const double MAX_TEMPERATURE = 60;
    private const double MIN_TEMPERATURE = -40;
    private const double MAX_WINDSPEED = 80;
    private const double MIN_WINDSPEED = 0;
    /// <summary>
    /// Set to 1e-20, three decades below MIN_CN2, so it always lies outside the Cn2 range above.
    /// </summary>
    private const double DEFAULT_10LOG_VALUE = 1e-20;

    /// <summary>
    /// Graph 0 starts with the Cn2 limits. The remaining limits start as NaN, and because every
    /// comparison with NaN is false, a test such as value &gt; Y1MAX cannot succeed until a real
    /// limit is assigned.
    /// </summary>
    private double Y0MAX = MAX_CN2;         // Init, Graph 0, Max Limit
    private double Y0MIN = MIN_CN2;         // Init, Graph 0, Min Limit
    private double Y1MAX = Double.NaN;      // Init, Graph 1, Max Limit
    private double Y1MIN = Double.NaN;      // Init, Graph 1, Min Limit
    private double X0MAX = Double.NaN;      // Init, Max X Limit
    private double X0MIN = Double.NaN;      // Init, Min X Limit

    /// <summary>
    /// Tolerance of 0.01 held as a float, so comparisons with it use single precision.
    /// </summary>
    const float fAllowedSensorError = 0.01f;
    private ePlotID iSelectedPlot;
    private int iMaxPlotArea;
    private string strUnitCn2 = "";
    private int iColorIndex = 0;

    /// <summary>
    /// Designer-managed controls. The constructor's InitializeComponent call creates and lays them
    /// out, so none of them may be used before the constructor has run.
    /// </summary>
    private IContainer components;
    private TabControl tabControl1;
    private TabPage PageOverview;
    private TabPage PageTerminal;
    private Panel panel1;
    private StatusStrip statusStrip1;
    private SplitContainer splitContainer1;
    private TextBox StatusLines;
    private TextBox DebugLines;
    private Button CmdPrevDevice;
    private Label LabelSelectedDevice;
    private Button CmdNextDevice;
    private Label label4;
    private TabPage PageInstrument;
    /// <summary>
    /// A Windows Forms timer raises Tick on the UI thread, so its handler can update controls
    /// directly; its Interval is set only through StartTimer.
    /// </summary>
    private System.Windows.Forms.Timer timer1;
    private Panel panel3;
    private TableLayoutPanel tableLayoutPanel1;
    private Label HFree_10;
    private Label Cn2_10;
    private Label Udemod10;
    private Label SignalLevel10;
    private Label DeviceStatus10;
    private Label SerialNr10;
    private Label HFree_01;
    private Label Cn2_01;
    private Label Udemod01;
    private Label SignalLevel01;
    private Label DeviceStatus01;
    private Label SerialNr01;
    private Label Comport01;
    private Label LabelExtVolt;
    private Label LabelTemp;
    private Label LabelLongWaveRad;
    private Label LabelNetRad;
    private Label LabelDeviceStatus;
    private Label LabelDeviceType;
    private Label LabelModbusID;
    private Label LabelDeviceNr;
    private Label DeviceNumber01;
    private Label DeviceNumber02;
    private Label Comport02;
    private Label SerialNr02;
    private Label DeviceStatus02;
    private Label SignalLevel02;
    private Label Udemod02;
    private Label Cn2_02;
    private Label HFree_02;
    private Label DeviceNumber03;
    private Label Comport03;
    private Label SerialNr03;
    private Label DeviceStatus03;
    private Label SignalLevel03;
    private Label Udemod03;
    private Label Cn2_03;
    private Label HFree_03;
    private Label DeviceNumber04;
    private Label Comport04;
    private Label SerialNr04;
    private Label DeviceStatus04;
    private Label SignalLevel04;
    private Label Udemod04;
    private Label Cn2_04;
    private Label HFree_04;
    private Label DeviceNumber05;
    private Label Comport05;
    private Label SerialNr05;
    private Label DeviceStatus05;
    private Label SignalLevel05;
    private Label Udemod05;
    private Label Cn2_05;
    private Label HFree_05;
    private Label DeviceNumber06;
    private Label Comport06;
    private Label SerialNr06;
    private Label DeviceStatus06;
    private Label SignalLevel06;
    private Label Udemod06;
    private Label Cn2_06;
    private Label HFree_06;
    private Label DeviceNumber07;
    private Label Comport07;
    private Label SerialNr07;
    private Label DeviceStatus07;
    private Label SignalLevel07;
    private Label Udemod07;
    private Label Cn2_07;
    private Label HFree_07;
    private Label DeviceNumber08;
    private Label Comport08;
    private Label SerialNr08;
    private Label DeviceStatus08;
    private Label SignalLevel08;
    private Label Udemod08;
    private Label Cn2_08;
    private Label HFree_08;
    private Label DeviceNumber09;
    private Label Comport09;
    private Label SerialNr09;
    private Label DeviceStatus09;
    private Label SignalLevel09;
    private Label Udemod09;
    private Label Cn2_09;
    private Label HFree_09;
    private Label DeviceNumber10;
    private Label Comport10;
    private Label label5;
    private Panel panel5;
    private GroupBox groupBox1;
    private TextBox DisplayData;
    private Panel panel4;
    private GroupBox groupBox2;
    private TextBox DeviceTemperature;
    private Label label13;
    private TextBox Windspeed;
    private Label label12;
    private TextBox AirPressure;
    private Label label11;
    private TextBox AirTemperature;
    private Label label10;
    private TextBox HFree;
    private Label label9;
    private TextBox Ct2;
    private Label label8;
    private TextBox Cn2;
    private Label label7;
    private TextBox VarUdemod;
    private Label label6;
    private TabControl tabControl2;
    private TabPage tabPage1;
    private Label HardwareRelease;
    private Label PartlistNumber;
    private Label Bootloader;
    private Label SoftwareVersion;
    private Label InstrumentName;
    private Label label18;
    private Label label17;
    private Label label16;
    private Label label15;
    private Label label14;
    private TabPage tabPage2;
    private MenuStrip menuStrip1;
    private ToolStripMenuItem fileToolStripMenuItem;
    private ToolStripMenuItem optionsToolStripMenuItem;
    private LinkLabel CmdClearErrorLog;
    private Panel panel6;
    private Button CmdSetDateAndTime;
    private Button CmdRestartAllDevices;
    private ToolStripMenuItem MnuSuspendOutput;
    private CheckBox CmdStartCommunicationLog;
    private TextBox StatusText;
    private Label labelX;
    private Button CmdClearDeviceStatusFlags;
    private TextBox StatusFlags;
    private TabPage PageLogger;
    private Panel panel8;
    private Panel PanelEnableDevices;
    private GroupBox PanelLogFileControl;
    private CheckBox CmdStartLog;
    private RadioButton CreateWeekLogFile;
    private RadioButton CreateDayLogFile;
    private RadioButton CreateManualLogFile;
    private Button CmdSelectLogDirectory;
    private TextBox LogDirectory;
    private ComboBox SelectedLogInterval;
    private Label label43;
    private Label label42;
    private Label label41;
    private GroupBox PanelConfigureLogFile;
    private Label label21;
    private Label label38;
    private RadioButton OptionCalibrationLogV1;
    private RadioButton OptionStandardLogV1;
    private RadioButton OptionSimpleLogV1;
    private FolderBrowserDialog folderBrowserDialog1;
    private GroupBox groupBox3;
    private RadioButton radioButton1;
    private RadioButton radioButton2;
    private RadioButton radioButton3;
    private Label label22;
    private ComboBox SelectedStatusLineInterval;
    private TabPage PageChart;
    private Panel panel7;
    private Label SelectedSerialNumber1;
    private Label label24;
    private PictureBox pictureBox2;
    private Label SelectedDeviceType1;
    private Label label25;
    private Label SelectedDevice1;
    private Label label26;
    private Label label27;
    private Panel panel9;
    private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
    private Label label28;
    private Label label32;
    private Label label31;
    private Label label30;
    private Label label29;
    private Label SelectedDevice2;
    private Label label34;
    private Label label35;
    private GroupBox groupBox4;
    private Label ChartTime;
    private CheckBox CmdStartPlot;
    private RadioButton PlotSelectedDevice;
    private RadioButton PlotAllDevices;
    private GroupBox groupBox5;
    private RadioButton radioButton6;
    private RadioButton radioButton5;
    private RadioButton radioButton4;
    private TrackBar SelectVerticalScale;
    private Label label46;
    private ComboBox SelectTimeBaseChart;
    private Label label48;
    private GroupBox groupBox6;
    private Button CmdClearCommunicationLog;
    private RadioButton OutputSelectedDevice;
    private RadioButton OutputAllDevices;
    private Label SelectedSerialNumber3;
    private Label label47;
    private Label SelectedDevice4;
    private Label label50;
    private Label label33;
    private Label label51;
    private Label label36;
    private Label OutputTime;
    private GroupBox groupBox7;
    private Label LogTime;
    private Button CmdLogSelectedDeviceOnly;
    private CheckBox LogDevice07;
    private CheckBox LogDevice06;
    private CheckBox LogDevice05;
    private CheckBox LogDevice04;
    private CheckBox LogDevice03;
    private CheckBox LogDevice02;
    private CheckBox LogDevice01;
    private CheckBox CmdSelectAllLogDevices;
    private Label label44;
    private Button CmdRemoveAllDevices;
    private Button CmdAddDevice;
    private ToolStripMenuItem MnuSetupConfiguration;
    private ToolStripTextBox SelectedDevice;
    private ToolStripMenuItem labelSelectedDeviceToolStripMenuItem;
    private CheckBox LogDevice10;
    private CheckBox LogDevice09;
    private CheckBox LogDevice08;
    private TabPage PageDownload;
    private Panel panel10;
    private Panel PanelSelectApplication;
    private RadioButton OptionFactoryMode;
    private RadioButton OptionCalibrationMode;
    private RadioButton OptionNormalOperation;
    private Label label23;
    private Label NordanixLogo;
    private Label NordanixLogo2;
    private Label NordanixLogo5;
    private Panel panel11;
    private Label SelectedDevice0;
    private Label label37;
    private Label label39;
    private Button CmdStartCalibration;
    private Label SelectedParity;
    private Label SelectedBaudrate;
    private Label SelectedComPort;
    private Label label19;
    private Button CmdConfigDisplay;
    private Label DisplayedDeviceNr;
    private Panel panel12;
    private Panel panel2;
    private GroupBox groupBox8;
    private CheckBox checkBox2;
    private CheckBox checkBox3;
    private CheckBox checkBox4;
    private CheckBox checkBox5;
    private CheckBox checkBox6;
    private CheckBox checkBox7;
    private CheckBox checkBox8;
    private CheckBox checkBox9;
    private CheckBox checkBox10;
    private CheckBox checkBox11;
    private CheckBox checkBox12;
    private Button button5;
    private Label label1;
    private Label label2;
    private ToolStripStatusLabel toolStripStatusLabel1;
    private ToolStripStatusLabel ReadyStatus;
    private ToolStripStatusLabel OperationalModeStatus;
    private ToolStripStatusLabel LogStatus;
    private ToolStripProgressBar LogProgress;
    private Button CmdPrintCalibrationReport;
    private TabPage tabPage3;
    private Label LogInterval;
    private Label label58;
    private Label SendInterval;
    private Label ZeroDisplacement;
    private Label InstallationHeight;
    private Label PathLength;
    private Label Aperture;
    private Label label52;
    private Label label53;
    private Label label54;
    private Label label55;
    private Label label56;
    private Button CmdRefresh;
    private ToolStripMenuItem MnuShowChartOptions;
    private ToolStripMenuItem MnuShowChartTitles;
    private ToolStripMenuItem MnuToggleChartColor;
    private ToolStripMenuItem helpToolStripMenuItem;
    private RadioButton radioButton7;
    private ToolStripMenuItem MnuShowLogarithmicMode;
    private ToolStripMenuItem MnuIncreaseScale;
    private ToolStripMenuItem MnuDecreaseScale;
    private Label label59;
    private CheckBox OptionLogDebugRecords;
    private CheckBox OptionLogCommonSensors;
    private Label DigitalFilter2;
    private Label label63;
    private Label DigitalFilter1;
    private Label label60;
    private TabPage PageSetupDevice;
    private TabPage PageDiagnostics;
    private Panel panel13;
    private Label SelectedSerialNumber5;
    private Label label20;
    private Label SelectedDeviceType5;
    private Label label45;
    private Label SelectedDevice5;
    private Label label57;
    private Label label61;
    private Panel panel14;
    private Label SelectedSerialNumber6;
    private Label label64;
    private PictureBox pictureBox3;
    private Label SelectedDeviceType6;
    private Label label66;
    private Label SelectedDevice6;
    private Label label68;
    private Label label69;
    private Panel panel15;
    private Panel panel16;
    private GroupBox groupBox10;
    private RadioButton OptionFormatDataFlash;
    private RadioButton OptionSetFactoryDefaultsLasMk2;
    private RadioButton OptionSetFactoryDefaultsXLas;
    private RadioButton OptionChangeSetupParameters;
    private RadioButton OptionFirstInstallationXLas;
    private RadioButton OptionFirstInstallationLasMk2;
    private GroupBox groupBox9;
    private Label label70;
    private Label label71;
    private NumericUpDown MinorHardwareRelease;
    private NumericUpDown NewBatchNumber;
    private NumericUpDown MajorHardwareRelease;
    private ComboBox ApertureRestrictor;
    private CheckBox EnableSetApertureRestrictor;
    private ComboBox DefaultFilterConstants;
    private CheckBox EnableSetDefaultFilterConstants;
    private ComboBox DefaultInterfaceCOM1;
    private CheckBox EnableSetDefaultInterface;
    private ComboBox DefaultInstallationConfiguration;
    private CheckBox EnableSetDefaultConfiguration;
    private Label LabelConfigParameter3;
    private Label LabelConfigParameter12;
    private NumericUpDown TimeCorrection;
    private CheckBox EnableSetHardwareRelease;
    private CheckBox EnableSetSerialNumber;
    private CheckBox EnableSetDateAndTime;
    private Label HardwareRelease5;
    private Label label78;
    private Label PartlistNumber5;
    private Label label76;
    private Label Bootloader5;
    private Label label74;
    private Label SoftwareVersion5;
    private Label label72;
    private CheckBox OptionServiceModeEnabled;
    private GroupBox panelDiagnosticsMode;
    private Button CmdRepeatTest;
    private Button CmdStopTest;
    private Label LabelUnitsDVM;
    private TextBox ValueDVM;
    private Button SelectNextTest;
    private Label LabelEnterValueDVM;
    private GroupBox PanelCompletedTests;
    private CheckBox resultTest_5_2;
    private CheckBox resultTest_5_1;
    private CheckBox resultTest_5_16;
    private CheckBox resultTest_5_15;
    private CheckBox resultTest_5_14;
    private CheckBox resultTest_5_13;
    private CheckBox resultTest_5_12;
    private CheckBox resultTest_5_11;
    private CheckBox resultTest_5_10;
    private CheckBox resultTest_5_9;
    private CheckBox resultTest_5_8;
    private CheckBox resultTest_5_7;
    private CheckBox resultTest_5_6;
    private CheckBox resultTest_5_5;
    private CheckBox resultTest_5_4;
    private CheckBox resultTest_5_3;
    private TextBox TestDirections;
    private Label TestResult;
    private Label TestValue;
    private CheckBox resultTest_5_0;
    private TextBox NewSerialNumber;
    private Button CmdRestartSelectedDevice;
    private Button CmdUpdateFirmware;
    private Button CmdSetupDevice;
    private Label EffectiveDiameter;
    private Label label3;
    private ToolStripMenuItem MnuSetGreenwichTime;
    private ToolStripMenuItem MnuSynchronizeDevice;
    private Label InternalGain;
    private Label label40;
    private SaveFileDialog saveFileDialog1;
    private Label AnalogGain;
    private Label label49;
    private TextBox GpsLongitude;
    private Label label65;
    private TextBox GpsLatitude;
    private Label label62;
    private ToolStripMenuItem MnuPollDevice;
    private ToolStripStatusLabel toolStripStatusLabel2;
    private ToolStripStatusLabel PollStatus;
    private CheckBox resultTest_5_17;
    private Label label67;
    private Panel panel17;
    private Label label73;
    private Label label75;
    private Button button2;
    private Button button1;
    private Label label79;
    private Label label77;
    /// <summary>
    /// A second Windows Forms timer. Nothing shown here starts or stops it; timer1 is the one that
    /// StartTimer manages.
    /// </summary>
    private System.Windows.Forms.Timer timer2;

    /// <summary>
    /// Runs InitializeComponent before anything else so that every control field exists by the time
    /// Form1_Load runs.
    /// </summary>
    public Form1()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Builds the runtime state in a fixed order: culture and parser first, then the collections,
    /// then the device views, then the timer, and finally the default UI selections. An exception
    /// at any step drops to the catch block, which leaves the window in a stripped-down state.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
      try
      {
        // Sets the application culture to en-US so that the decimal separator is '.', and then
        // hands that separator to Parse so that later number parsing agrees with this culture.
        Application.CurrentCulture = CultureInfo.GetCultureInfo("en-US");

        Parse.Set_NumberDecimalSeparator(Application.CurrentCulture.NumberFormat.NumberDecimalSeparator);

        // The collections are filled only when CreateItems returns true. Only the first device
        // gets a port here, while the display collection has exactly one item and that item gets
        // its port. Sensors are mapped to their analog and digital assignments only after they are
        // created.
        if (Device.CreateItems(ConstDef.MAX_DEVICES)) { Device.Items[0].CreatePort(); }
        if (Display.CreateItems(1)) { Display.Items[0].CreatePort(); }
        if (Sensor.CreateItems(ConstDef.MAX_SENSORS)) { Sensor.AssignAnalogSensors(); Sensor.AssignDigitalSensors(); }

        // Device records are assigned before the displayed device ID and the selected device are
        // shown, because both of those steps read the device collection.
        AssignAllDeviceRecords();
        ShowDisplayedDeviceID();
        iSelectedDevice = 0;
        ShowSelectedDevice(iSelectedDevice);
        // A 100 ms interval lies inside the 50 to 10000 range that StartTimer accepts, so it is
        // used as given.
        StartTimer(100);

        // Default choices: a daily log file, the simple log format, the first entry in each
        // interval and time-base list, and every device selected for logging. Setting these may
        // raise the controls' change events, so they come after the timer and the device records
        // are ready.
        CreateDayLogFile.Checked = true;
        OptionSimpleLogV1.Checked = true;
        SelectedLogInterval.SelectedIndex = 0;
        SelectedStatusLineInterval.SelectedIndex = 0;
        CmdSelectAllLogDevices.Checked = true;
        SelectTimeBaseChart.SelectedIndex = 0;

        Form4.strProductionOrder = "TEST";

        // Self-check of the parser with the '.' separator. The code expects "1,0" to give 10 and
        // "1.0" to give 1. If either value differs, a warning is shown, but loading still goes on.
        double f1 = Parse.ParseDouble("1,0", 0);
        double f2 = Parse.ParseDouble("1.0", 0);
        if (f1 != 10 || f2 != 1) { MessageBox.Show("There is something wrong with the regional settings or software setup"); }

        // Strips the optional tab pages and disables the basic controls. This state lasts until
        // other code adds pages back, for example through ShowCalibrationTabPages.
        RemoveAllTabPages();
        EnableBasicControls(false);

        // Checks the default options for the setup procedure and the application mode; as with the
        // earlier defaults, their change events may fire here.
        this.OptionChangeSetupParameters.Checked = true;
        this.OptionNormalOperation.Checked = true;

        // Polling starts checked in the menu, and radioButton1 is selected by default.
        this.MnuPollDevice.Checked = true;
        this.radioButton1.Checked = true;
      }
      catch (Exception ex)
      {
        // Any exception raised while loading is reported using only its message. The window then
        // gets the same stripped tabs and disabled controls as the normal path. If the failure
        // happened after StartTimer, timer1 is still running at this point.
        MessageBox.Show("The application returned a fatal error: " + ex.Message);
        RemoveAllTabPages();
        EnableBasicControls(false);

        return;
      }
    }

    /// <summary>
    /// Runs after FormClosing has finished. It disables timer1 again and then disposes the port of
    /// every device record, including records whose port was never created at load.
    /// </summary>
    private void Form1_FormClosed(object sender, FormClosedEventArgs e)
    {
      timer1.Enabled = false;

      foreach (DeviceRecord DeviceRec in Device.Items)
      {
        DeviceRec.DisposePort();
      }
    }

    /// <summary>
    /// Unchecks the log start box first, then disables timer1 so that no further Tick runs while
    /// each device record in Device.Items is closed. Ports are disposed later, in FormClosed.
    /// </summary>
    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
      CmdStartLog.Checked = false;
      timer1.Enabled = false;

      foreach (DeviceRecord DeviceRec in Device.Items)
      {
        DeviceRec.Close();
      }
    }

    /// <summary>
    /// Disables timer1 before changing anything, so that no Tick sees a half-updated snapshot. It
    /// then records the current local date and time in the iYear to iSeconds fields, clears every
    /// period-change flag, and re-enables the timer with a range-checked interval.
    /// </summary>
    private void StartTimer(int interval)
    {
      timer1.Enabled = false;

      // This local variable hides the field with the same name, so the snapshot comes from the
      // current moment and not from the construction time.
      System.DateTime time = System.DateTime.Now.ToLocalTime();
      iYear = time.Year;
      iMonth = time.Month;
      iDay = time.Day;
      iHour = time.Hour;
      iMinute = time.Minute;
      iSeconds = time.Second;

      boSecondChange = false;
      bo2SecondChange = false;
      bo5SecondChange = false;
      bo10SecondChange = false;
      bo15SecondChange = false;
      bo30SecondChange = false;
      boMinuteChange = false;
      bo2MinuteChange = false;
      bo5MinuteChange = false;
      bo10MinuteChange = false;
      bo15MinuteChange = false;
      bo30MinuteChange = false;
      boHourChange = false;
      boDayChange = false;
      boWeekChange = false;

      // Any interval outside 50 to 10000 ms falls back to 100 rather than being clamped to the
      // nearest bound: for example, 20 becomes 100, 20000 becomes 100, and 5000 stays 5000.
      if (interval < 50 || interval > 10000) { interval = 100; }
      timer1.Interval = interval;
      timer1.Enabled = true;
    }

    /// <summary>
    /// Removes seven pages from tabControl1. PageOverview is not among them, so it is never removed
    /// here. The removed pages stay alive as fields, which lets ShowCalibrationTabPages add them
    /// back later.
    /// </summary>
    private void RemoveAllTabPages()
    {
      this.tabControl1.TabPages.Remove(this.PageDiagnostics);
      this.tabControl1.TabPages.Remove(this.PageSetupDevice);
      this.tabControl1.TabPages.Remove(this.PageTerminal);
      this.tabControl1.TabPages.Remove(this.PageDownload);
      this.tabControl1.TabPages.Remove(this.PageLogger);
      this.tabControl1.TabPages.Remove(this.PageChart);
      this.tabControl1.TabPages.Remove(this.PageInstrument);
    }

    /// <summary>
    /// Removes the pages first, so that no page is added twice, and then appends Instrument, Chart,
    /// Logger and Terminal in that order after whatever pages remain. Diagnostics, SetupDevice and
    /// Download stay hidden.
    /// </summary>
    private void ShowCalibrationTabPages()
    {
      RemoveAllTabPages();

      this.tabControl1.TabPages.Add(this.PageInstrument);
      this.tabControl1.TabPages.Add(this.PageChart);
      this.tabControl1.TabPages.Add(this.PageLogger);
      this.tabControl1.TabPages.Add(this.PageTerminal);
    }
  }
}
