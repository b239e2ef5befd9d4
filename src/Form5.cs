/*
 * Drives a setup wizard that walks through the six pages of tabControl1 with Back and Next, then
 * returns Yes or No as the dialog result. On Load it fills each device port list with "OFFLINE"
 * plus the system's serial ports, builds the remote-display device list and the baud-rate and
 * format lists, and loads each sensor row's choices from Sensor.SupportedAnalogSensors. Changing a
 * port or sensor combo re-runs the shared helpers, which rewrite the dependent controls: device
 * list labels, range choice, limits, decimals and visibility. Entering the last page clears the
 * error text and re-checks the port assignments, so that page always reflects the current
 * selections.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;

// From this form you may acces the actual configuration

namespace LasMk2Explorer
{
    public partial class Form5 : Form
    {
        public Form5()
        {
            // Creates the controls and wires their events; the lists are filled later, in
            // Form5_Load.
            InitializeComponent();
        }
            
        // This form will setup options for the application. 

        // The form will contain several configuration property pages:

        // - Property page 1: will setup for each device it's physical layout 
        //                    (Serial port, Location and configuration)

        private int IsProcessing = 0;

        private void Form5_Load(object sender, EventArgs e)
        {
            // Each GetInstalledPorts call below that selects a port raises
            // SelectComport1_SelectedIndexChanged, so SelectDeviceNr is rebuilt several times
            // before SetupOutputDeviceList is called explicitly.
            int i;
            // Page1: Setup physical layout

            GetInstalledPorts(SelectComport1, "COM20");
            GetInstalledPorts(SelectComport2, "COM21");
            GetInstalledPorts(SelectComport3, "COM22");
            GetInstalledPorts(SelectComport4, "COM23");
            GetInstalledPorts(SelectComport5, "COM24");
            GetInstalledPorts(SelectComport6, "COM25");
            GetInstalledPorts(SelectComport7, "COM26");
            // With an empty default the match loop is skipped, Default stays -1 and device 8
            // starts with no port selected, which SetupOutputDeviceList lists as "(OFFLINE)".
            GetInstalledPorts(SelectComport8, "");  // this is blocked (no multiswitch's)

            // Page 4 Setup display

            GetInstalledPorts(SelectComportDisplay, "COM27");     // the first Hyperterminal virtual Comport        
            // Rebuilt here so the display list matches the final port choices of all eight
            // devices.
            SetupOutputDeviceList();
            // SetupOutputDeviceList always adds eight device entries plus "NONE", so this picks
            // index 6, the "07" entry.
            if (SelectDeviceNr.Items.Count > 6) SelectDeviceNr.SelectedIndex = 6; // shows device nr 7
            else SelectDeviceNr.SelectedIndex = SelectDeviceNr.Items.Count - 1;    // shows None item

            // Index 0 is "AUTO", so each supported rate sits one place after its position in
            // ConstDef.iSupportedBaudRates.
            SelectBaudRate1.Items.Clear();
            SelectBaudRate1.Items.Add("AUTO");
            for (i = 0; i < ConstDef.iSupportedBaudRates.Length; i++) SelectBaudRate1.Items.Add(ConstDef.iSupportedBaudRates[i] + " baud");
            // Index 5 is the fifth entry of ConstDef.iSupportedBaudRates; if there are fewer than
            // five rates, nothing is selected.
            if (SelectBaudRate1.Items.Count > 5) SelectBaudRate1.SelectedIndex = 5; else SelectBaudRate1.SelectedIndex = -1;

            SelectFormat1.Items.Clear();
            for (i = 0; i < ConstDef.strSupportedFormats.Length; i++) SelectFormat1.Items.Add(ConstDef.strSupportedFormats[i]);
            // Selects the first format when the list is not empty.
            if (SelectFormat1.Items.Count > 0) SelectFormat1.SelectedIndex = 0; else SelectFormat1.SelectedIndex = -1;

            SelectBaudRate2.Items.Clear();
            SelectBaudRate2.Items.Add("AUTO");
            for (i = 0; i < ConstDef.iSupportedBaudRates.Length; i++) SelectBaudRate2.Items.Add(ConstDef.iSupportedBaudRates[i] + " baud");
            // The other devices default to index 3, the third supported rate.
            if (SelectBaudRate2.Items.Count > 3) SelectBaudRate2.SelectedIndex = 3; else SelectBaudRate2.SelectedIndex = -1;

            SelectFormat2.Items.Clear();
            for (i = 0; i < ConstDef.strSupportedFormats.Length; i++) SelectFormat2.Items.Add(ConstDef.strSupportedFormats[i]);
            if (SelectFormat2.Items.Count > 0) SelectFormat2.SelectedIndex = 0; else SelectFormat2.SelectedIndex = -1;

            // Page2: Setup Analog Sensors

            SetupSupportedSensors("Sensor 1", SelectSensor1, LabelSensor1, RangeSensor1,
                                   MinValueSensor1, MaxValueSensor1, Sensor.SupportedAnalogSensors[13].strSensorName);
            // Sensors 1 to 6 default to the names at positions 13 to 18 of the supported list,
            // matched by name in SetupSupportedSensors.
            SetupSupportedSensors("Sensor 2", SelectSensor2, LabelSensor2, RangeSensor2,
                                    MinValueSensor2, MaxValueSensor2, Sensor.SupportedAnalogSensors[14].strSensorName);
            SetupSupportedSensors("Sensor 3", SelectSensor3, LabelSensor3, RangeSensor3,
                                    MinValueSensor3, MaxValueSensor3, Sensor.SupportedAnalogSensors[15].strSensorName);
            SetupSupportedSensors("Sensor 4", SelectSensor4, LabelSensor4, RangeSensor4,
                                    MinValueSensor4, MaxValueSensor4, Sensor.SupportedAnalogSensors[16].strSensorName);
            SetupSupportedSensors("Sensor 5", SelectSensor5, LabelSensor5, RangeSensor5,
                                    MinValueSensor5, MaxValueSensor5, Sensor.SupportedAnalogSensors[17].strSensorName);
            SetupSupportedSensors("Sensor 6", SelectSensor6, LabelSensor6, RangeSensor6,
                                    MinValueSensor6, MaxValueSensor6, Sensor.SupportedAnalogSensors[18].strSensorName);

            // SPECIAL for SODAR installations

            SetupSupportedSensors("Sensor 7", SelectSensor7, LabelSensor7, RangeSensor7,
                                   MinValueSensor7, MaxValueSensor7, Sensor.SupportedAnalogSensors[0].strSensorName);
            // Sensors 7 to 12 all default to the name at position 0.
            SetupSupportedSensors("Sensor 8", SelectSensor8, LabelSensor8, RangeSensor8,
                                    MinValueSensor8, MaxValueSensor8, Sensor.SupportedAnalogSensors[0].strSensorName);
            SetupSupportedSensors("Sensor 9", SelectSensor9, LabelSensor9, RangeSensor9,
                                    MinValueSensor9, MaxValueSensor9, Sensor.SupportedAnalogSensors[0].strSensorName);
            SetupSupportedSensors("Sensor 10", SelectSensor10, LabelSensor10, RangeSensor10,
                                    MinValueSensor10, MaxValueSensor10, Sensor.SupportedAnalogSensors[0].strSensorName);
            SetupSupportedSensors("Sensor 11", SelectSensor11, LabelSensor11, RangeSensor11,
                                    MinValueSensor11, MaxValueSensor11, Sensor.SupportedAnalogSensors[0].strSensorName);
            SetupSupportedSensors("Sensor 12", SelectSensor12, LabelSensor12, RangeSensor12,
                                    MinValueSensor12, MaxValueSensor12, Sensor.SupportedAnalogSensors[0].strSensorName);

            // digital sensor pages are not supported
            tabControl2.TabPages.Remove(PageSetupSensors2);
            // The pages are only removed from view; their controls were still initialised by the
            // calls above.
            tabControl2.TabPages.Remove(PageApplyFilters2);

            // Page3: apply filters settings
            SunSetTime1.SelectedIndex = SunSetTime2.SelectedIndex = 0;
            // Index 0 is the "N/A" item in all four sunrise and sunset lists.
            SunRiseTime1.SelectedIndex = SunRiseTime2.SelectedIndex = 0;
        }

        // *************************************************
        // * getinstalledports
        // ************************************************

        int GetInstalledPorts(ComboBox SetupPort, string DefaultValue)
        {
            // Returns the names Windows reports for the machine's serial ports; this may be empty.
            string[] ports = System.IO.Ports.SerialPort.GetPortNames();
            SetupPort.Items.Clear();
            // The placeholder is always added, so the list never ends up empty.
            SetupPort.Items.Add("OFFLINE");
            int nrPorts = 0;
            int Default = -1;

            foreach (string port in ports)
            {
                // The port combos have Sorted set, so the final order is alphabetical and
                // "OFFLINE" need not stay at index 0.
                SetupPort.Items.Add(port);
            }
            // The count includes the "OFFLINE" item, so a machine with two ports returns 3.
            nrPorts = SetupPort.Items.Count;

            if (DefaultValue.Length > 0)
            {
                for (int i = 0; i < SetupPort.Items.Count; i++)
                {
                    // Case-insensitive exact match, so "com20" matches "COM20"; the last matching
                    // item wins.
                    if (SetupPort.Items[i].ToString().ToUpper().CompareTo(DefaultValue.ToUpper()) == 0) Default = i;
                }
            }

            // Application adds a OFFLINE item in combobox, so there is always one item and Nrports is one
            if (nrPorts > 0) SetupPort.SelectedIndex = (Default < SetupPort.Items.Count) ? Default : 0;

            // Callers in this file ignore the returned count.
            return nrPorts;
        }

        // *************************************************
        // * setupoutput device list
        // ************************************************

        void SetupOutputDeviceList()
        {
            int i;
            // Saved because Items.Clear below drops the current selection.
            int FormerSelectDeviceChoice = SelectDeviceNr.SelectedIndex;

            // The order of this array sets the device number in each label: index 0 becomes "01".
            ComboBox[] SelectPort = new ComboBox[8];


            SelectPort[0] = SelectComport1;
            SelectPort[1] = SelectComport2;
            SelectPort[2] = SelectComport3;
            SelectPort[3] = SelectComport4;
            SelectPort[4] = SelectComport5;
            SelectPort[5] = SelectComport6;
            SelectPort[6] = SelectComport7;
            SelectPort[7] = SelectComport8;


            SelectDeviceNr.Items.Clear();
            for (i = 0; i < 8; i++)
            {
                // A port combo with no selection is shown as OFFLINE; a combo whose selected item
                // is "OFFLINE" shows the same text through its Text value.
                if (SelectPort[i].SelectedIndex >= 0)
                {
                    // For example, device 3 on COM22 gives "03   (COM22)".
                    SelectDeviceNr.Items.Add((i + 1).ToString("00") + "   (" + SelectPort[i].Text + ")");
                }
                else
                {
                    SelectDeviceNr.Items.Add((i + 1).ToString("00") + "   (OFFLINE)");
                }
            }
            // The final "NONE" entry makes nine items, so an earlier index from 0 to 8 always
            // survives the rebuild.
            SelectDeviceNr.Items.Add("NONE");
            SelectDeviceNr.SelectedIndex = (FormerSelectDeviceChoice < SelectDeviceNr.Items.Count) ? FormerSelectDeviceChoice : -1;
        }

        // ******************
        // setupsupportedsensors
        // *******************

        int SetupSupportedSensors(string strLabel, ComboBox SetupSensor, Label SensorLabel, ComboBox Range, 
                                    NumericUpDown MinValue, NumericUpDown MaxValue, string DefaultValue)
        {

            int i;
            int Default = 0;
            int count = 0;
            try
            {
                // The designer's sensor items are replaced by the names from this table, so its
                // order defines the sensor indices used by SetupSelectedSensor.
                Sensor.AnalogSensorConfiguration[] config = Sensor.SupportedAnalogSensors;

                Range.Items.Clear();
                // Range items follow Sensor.strRanges, so a range index can be cast straight to
                // Sensor.eRanges in SetupSelectedRange.
                foreach (string ss in Sensor.strRanges)
                {
                    Range.Items.Add(ss);
                }

                SetupSensor.Items.Clear();
                foreach (Sensor.AnalogSensorConfiguration analogsensor in config)
                {
                    SetupSensor.Items.Add(analogsensor.strSensorName);
                }

                count = SetupSensor.Items.Count;

                if (DefaultValue.Length > 0)
                {
                    for (i = 0; i < SetupSensor.Items.Count; i++)
                    {
                        // Case-insensitive match; if nothing matches, Default stays 0, the first
                        // sensor in the table.
                        if (SetupSensor.Items[i].ToString().ToUpper().CompareTo(DefaultValue.ToUpper()) == 0) Default = i;
                    }
                }

                if (count > 0)
                {
                    // Sets the range before the sensor so the range box already holds the default
                    // sensor's range when the sensor's change event fires.
                    Range.SelectedIndex = (int)Sensor.SupportedAnalogSensors[Default].Range;
                    // Default is always below count here, so the sensor's index is Default;
                    // setting it raises the row's SelectSensorN handler, which runs
                    // SetupSelectedSensor once before the explicit call below.
                    SetupSensor.SelectedIndex = (Default < count) ? Default : 0;
                    SetupSelectedSensor(strLabel, SetupSensor.SelectedIndex, Range, SensorLabel, MinValue, MaxValue);
                }
            }
            catch (Exception)
            {
                // Any failure while filling reports zero sensors, but items added before the
                // failure stay in the combos.
                count = 0;
            }
            return count;
        }

        // ******************
        // setup selected sensor and derived range
        // *****************
        void SetupSelectedSensor(string strLabel, int iSelectedSensor, ComboBox Range, Label SensorLabel, NumericUpDown MinValue, NumericUpDown MaxValue)
        {
            // While one call is running, nested calls return at once instead of rewriting the same
            // controls.
            if (IsProcessing > 0) return;   // prevent non-null event while executing
            IsProcessing++;
            try
            {
                // An index of -1 (no selection) or one past the table skips all updates, leaving
                // the previous limits in place.
                if (iSelectedSensor < Sensor.SupportedAnalogSensors.Length)
                {
                    // Setting the index raises the row's RangeSensorN handler, which already
                    // adjusts visibility through SetupSelectedRange.
                    Range.SelectedIndex = (int)Sensor.SupportedAnalogSensors[iSelectedSensor].Range;

                    // Minimum is set before Maximum; NumericUpDown clamps its current Value into
                    // each new limit as it changes.
                    MinValue.Minimum = Sensor.SupportedAnalogSensors[iSelectedSensor].iMinValue;
                    MinValue.Maximum = Sensor.SupportedAnalogSensors[iSelectedSensor].iMaxValue;
                    int d = Sensor.SupportedAnalogSensors[iSelectedSensor].iDecimalPosition;
                    // DecimalPlaces cannot be negative, so a negative decimal position is shown
                    // with 0 decimals.
                    if (d < 0) d = 0;
                    MinValue.DecimalPlaces = d;

                    MaxValue.Minimum = Sensor.SupportedAnalogSensors[iSelectedSensor].iMinValue;
                    MaxValue.Maximum = Sensor.SupportedAnalogSensors[iSelectedSensor].iMaxValue;
                    MaxValue.DecimalPlaces = d;

                    // Rounded to the displayed decimals, e.g. a default of 12.345 with d = 1
                    // becomes 12.3; a default outside the limits throws, and the catch below then
                    // skips the label and visibility updates.
                    MinValue.Value = (decimal)(Math.Round(Sensor.SupportedAnalogSensors[iSelectedSensor].fMinDefaultValue, d));
                    MaxValue.Value = (decimal)(Math.Round(Sensor.SupportedAnalogSensors[iSelectedSensor].fMaxDefaultValue, d));

                    // For example, "Sensor 2" with a sensor named "Humidity" gives "Sensor 2
                    // (Humidity)".
                    SensorLabel.Text = strLabel + " (" + Sensor.SupportedAnalogSensors[iSelectedSensor].strSensorName + ")";
                    SetupSelectedRange(Range.SelectedIndex, MinValue, MaxValue);
                }
            }
            catch (Exception)
            {
            }
            // Reached on success and after a caught exception, so the guard counter returns to its
            // previous value.
            IsProcessing--;
        }

        // show MinValue and MaxValue according to the selected range
        void SetupSelectedRange(int iSelectedRange, NumericUpDown MinValue, NumericUpDown MaxValue)
        {
            try
            {
                // The index is used as a Sensor.eRanges value, which relies on the range items
                // being added in enum order.
                switch ((Sensor.eRanges)iSelectedRange)
                {
                    case Sensor.eRanges.Less_Equal:
                    case Sensor.eRanges.Greater_Equal:
                    case Sensor.eRanges.Less_Equal_Abs:
                    case Sensor.eRanges.Greater_Equal_Abs:
                        // The "or equal" comparisons use a single limit, so only the minimum box
                        // is shown.
                        MaxValue.Visible = false;
                        MinValue.Visible = true;
                        break;
                    case Sensor.eRanges.Not_Applicable:
                        MaxValue.Visible = MinValue.Visible = false;
                        break;
                    default:
                        // Every other range, including Between and Not Between, shows both limits.
                        MinValue.Visible = MaxValue.Visible = true;
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        // ***********
        // check comports for identical names
        // **********
        private bool CheckComports()
        {
            string strPort;
            bool retVal = true;

            // Only the first eight slots are filled and read.
            ComboBox[] SelectPort = new ComboBox[10];


            SelectPort[0] = SelectComport1;
            SelectPort[1] = SelectComport2;
            SelectPort[2] = SelectComport3;
            SelectPort[3] = SelectComport4;
            SelectPort[4] = SelectComport5;
            SelectPort[5] = SelectComport6;
            SelectPort[6] = SelectComport7;
            SelectPort[7] = SelectComport8;

            // Each device is compared only with later devices, so each pair is checked once; three
            // devices on one port give three messages (1 and 2, 1 and 3, 2 and 3).
            for (int i = 0; i < 7; i++)
            {
                if (SelectPort[i].SelectedIndex >= 0)
                {
                    strPort = SelectPort[i].Text;
                    // Devices set to OFFLINE may share that entry without counting as a clash.
                    if (!strPort.StartsWith("OFFLINE"))
                    {
                        for (int j = i + 1; j < 8; j++)
                        {
                            if (SelectPort[j].SelectedIndex >= 0 && strPort.CompareTo(SelectPort[j].Text) == 0)
                            {
                                retVal = false;
                                LabelErrorFlag.Text = "There are one or more Errors";
                                // Messages are appended, so the caller must clear ErrorMessage
                                // first, as tabControl1_SelectedIndexChanged does.
                                ErrorMessage.AppendText("Commmunication Port " + strPort + " is used by Device # " + (i + 1) + " and " + (j + 1) + ".\r\n");
                            }
                        }
                    }
                }
            }
            // Second pass: a device may not use the remote display's port, checked only while the
            // display is enabled.
            for (int i = 0; i < 8; i++)
            {
                if (SelectPort[i].SelectedIndex >= 0)
                {
                    strPort = SelectPort[i].Text;
                    if (!strPort.StartsWith("OFFLINE"))
                    {
                        if (SelectComportDisplay.SelectedIndex >= 0 && OptionEnableDisplay.Checked &&
                            strPort.CompareTo(SelectComportDisplay.Text) == 0)
                        {
                            retVal = false;
                            LabelErrorFlag.Text = "There are one or more Errors";
                            ErrorMessage.AppendText("Commmunication Port " + strPort + " is used by Device # " + (i + 1) + " and the Remote Display.\r\n");
                        }
                    }
                }
            }
            // False if any clash was found; the shown caller uses the message text, not this
            // value.
            return retVal;
        }

        private void SelectComport1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // All eight device port combos share this handler, keeping the SelectDeviceNr labels
            // in step with the port choices.
            SetupOutputDeviceList();
        }

        private void SelectSensor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Each SelectSensorN handler passes its own row's label text and controls; the rows
            // differ only in these arguments.
            SetupSelectedSensor("Sensor 1", SelectSensor1.SelectedIndex, RangeSensor1, LabelSensor1, MinValueSensor1, MaxValueSensor1);
        }

        private void SelectSensor2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 2", SelectSensor2.SelectedIndex, RangeSensor2, LabelSensor2, MinValueSensor2, MaxValueSensor2);
        }

        private void SelectSensor3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 3", SelectSensor3.SelectedIndex, RangeSensor3, LabelSensor3, MinValueSensor3, MaxValueSensor3);
        }

        private void SelectSensor4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 4", SelectSensor4.SelectedIndex, RangeSensor4, LabelSensor4, MinValueSensor4, MaxValueSensor4);
        }

        private void SelectSensor5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 5", SelectSensor5.SelectedIndex, RangeSensor5, LabelSensor5, MinValueSensor5, MaxValueSensor5);
        }

        private void SelectSensor6_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 6", SelectSensor6.SelectedIndex, RangeSensor6, LabelSensor6, MinValueSensor6, MaxValueSensor6);
        }

        private void SelectSensor7_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 7", SelectSensor7.SelectedIndex, RangeSensor7, LabelSensor7, MinValueSensor7, MaxValueSensor7);
        }

        private void SelectSensor8_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 8", SelectSensor8.SelectedIndex, RangeSensor8, LabelSensor8, MinValueSensor8, MaxValueSensor8);
        }

        private void SelectSensor9_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 9", SelectSensor9.SelectedIndex, RangeSensor9, LabelSensor9, MinValueSensor9, MaxValueSensor9);
        }

        private void SelectSensor10_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 10", SelectSensor10.SelectedIndex, RangeSensor10, LabelSensor10, MinValueSensor10, MaxValueSensor10);
        }

        private void SelectSensor11_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 11", SelectSensor11.SelectedIndex, RangeSensor11, LabelSensor11, MinValueSensor11, MaxValueSensor11);
        }

        private void SelectSensor12_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedSensor("Sensor 12", SelectSensor12.SelectedIndex, RangeSensor12, LabelSensor12, MinValueSensor12, MaxValueSensor12);
        }

        private void RangeSensor1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // RangeSensor7 is wired through SelectedValueChanged, while the other eleven range
            // boxes use SelectedIndexChanged.
            SetupSelectedRange(RangeSensor1.SelectedIndex, MinValueSensor1, MaxValueSensor1);
        }

        private void RangeSensor2_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor2.SelectedIndex, MinValueSensor2, MaxValueSensor2);
        }

        private void RangeSensor3_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor3.SelectedIndex, MinValueSensor3, MaxValueSensor3);
        }

        private void RangeSensor4_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor4.SelectedIndex, MinValueSensor4, MaxValueSensor4);
        }

        private void RangeSensor5_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor5.SelectedIndex, MinValueSensor5, MaxValueSensor5);
        }

        private void RangeSensor6_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor6.SelectedIndex, MinValueSensor6, MaxValueSensor6);
        }

        private void RangeSensor7_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor7.SelectedIndex, MinValueSensor7, MaxValueSensor7);
        }

        private void RangeSensor8_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor8.SelectedIndex, MinValueSensor8, MaxValueSensor8);
        }

        private void RangeSensor9_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor9.SelectedIndex, MinValueSensor9, MaxValueSensor9);
        }

        private void RangeSensor10_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor10.SelectedIndex, MinValueSensor10, MaxValueSensor10);
        }

        private void RangeSensor11_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor11.SelectedIndex, MinValueSensor11, MaxValueSensor11);
        }

        private void RangeSensor12_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetupSelectedRange(RangeSensor12.SelectedIndex, MinValueSensor12, MaxValueSensor12);
        }


        // *************
        // Button events
        // ****************
        private void CmdNext_Click(object sender, EventArgs e)
        {
            // Moves to the next tab; tabControl1_SelectedIndexChanged then updates the buttons
            // and, on the last page, re-runs the port check.
            if (tabControl1.SelectedIndex + 1 < tabControl1.TabCount)
            {
                tabControl1.SelectedIndex++;
            }
            else
            {
                // On the last page Next reads "Confirm" and asks whether to save.
                DialogResult result = MessageBox.Show("Do you want to save the changes?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Exclamation);
                // Setting DialogResult closes a form shown with ShowDialog; Cancel leaves both the
                // form and the page as they are.
                if (result == DialogResult.Yes) DialogResult = DialogResult.Yes;
                else if (result == DialogResult.No) DialogResult = DialogResult.No;
            }
        }

        private void CmdBack_Click(object sender, EventArgs e)
        {
            // The first tab has no predecessor, and Back is hidden there anyway.
            if (tabControl1.SelectedIndex > 0)
            {
                tabControl1.SelectedIndex--;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs for button presses and for direct clicks on tab headers alike.
            CmdBack.Visible = (tabControl1.SelectedIndex != 0);
            if (tabControl1.SelectedIndex + 1 == tabControl1.TabCount)
            {
                CmdNext.Text = "Confirm";
                // The error text is reset before each check so it lists only the clashes in the
                // current selections.
                ErrorMessage.Clear();
                LabelErrorFlag.Text = "There are No Errors";
                CheckComports();
            }
            else
            {
                CmdNext.Text = "Next";
            }
        }

        private void CmdCancel_Click(object sender, EventArgs e)
        {
            // Returns the same result as declining to save, so the caller cannot tell Cancel apart
            // from "No".
            DialogResult = DialogResult.No;
        }
    }
}
