/*******************************************************************/
/*  Purpose     :  This programis defined to show the life data of */
/*                 the LAS MK2 SCINTILLOMETERS. ITs PURPOSE is to  */
/*                 test the correctly performing FIRMWARE versions */
/*                 running on the different units tested.          */
/*                                                                 */
/*******************************************************************/


using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace LasMk2Explorer
{
    /// <summary>
    /// Zusammenfassung für Form1.
    /// </summary>
    public partial class Form1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Handles the form's log-device checkboxes, communication-log mode and output switches,
        /// and the manual debug input line, and prepares the chart before a new plot. The mode and
        /// output handlers set shared state, either Device.eDefaultCommunicationLog or the
        /// uEnableOutputDevices mask. They then force logging on and click
        /// CmdClearCommunicationLog, so the status box restarts with header lines for the new
        /// setting, and finish by refreshing through ShowSelectedDevice. iSelectedDevice, a
        /// zero-based device index, is shared by the log selection, the output mask, manual command
        /// sending and the chart titles. Both ClearPlot overloads start from ClearPlotData, which
        /// empties and hides every series and resets the axes, and then enable only the series they
        /// need; SelectChartTitles sets the three chart titles for one plot kind.
        /// </summary>
        private void CmdSelectAllLogDevices_CheckedChanged(object sender, EventArgs e)
        {
            // Assignment is right-associative, so all ten boxes take the master box's state in one
            // statement.
            LogDevice01.Checked = 
            LogDevice02.Checked = 
            LogDevice03.Checked = 
            LogDevice04.Checked = 
            LogDevice05.Checked = 
            LogDevice06.Checked = 
            LogDevice07.Checked = 
            LogDevice08.Checked = 
            LogDevice09.Checked = 
            LogDevice10.Checked = CmdSelectAllLogDevices.Checked;

            // The text names what the next toggle will do: while everything is checked, the button
            // offers to clear.
            if (CmdSelectAllLogDevices.Checked) CmdSelectAllLogDevices.Text = "Clear All";
            else                                CmdSelectAllLogDevices.Text = "Select All";
        }

        private void CmdLogSelectedDeviceOnly_Click(object sender, EventArgs e)
        {
            // Unchecking the master box raises its CheckedChanged handler, which clears all ten
            // boxes and resets its text to "Select All".
            if (CmdSelectAllLogDevices.Checked) CmdSelectAllLogDevices.Checked = false;

            // This explicit clear covers the case where the master box was already off, so its
            // handler never ran, while single boxes were still checked.
            LogDevice01.Checked = LogDevice02.Checked = LogDevice03.Checked = LogDevice04.Checked = LogDevice05.Checked = LogDevice06.Checked =
            LogDevice07.Checked = LogDevice08.Checked = LogDevice09.Checked = LogDevice10.Checked = false;

            // Maps the zero-based index to the one-based box name: 0 checks LogDevice01 and 9
            // checks LogDevice10; any other value leaves all boxes cleared.
            switch (iSelectedDevice)
            {
                case 0: {LogDevice01.Checked = true; break;}
                case 1: {LogDevice02.Checked = true; break;}
                case 2: {LogDevice03.Checked = true; break;}
                case 3: {LogDevice04.Checked = true; break;}
                case 4: {LogDevice05.Checked = true; break;}
                case 5: {LogDevice06.Checked = true; break;}
                case 6: {LogDevice07.Checked = true; break;}
                case 7: {LogDevice08.Checked = true; break;}
                case 8: {LogDevice09.Checked = true; break;}
                case 9: {LogDevice10.Checked = true; break;}
            }
        }


        private void CmdStartCommunicationLog_CheckedChanged(object sender, EventArgs e)
        {
            // The button shows the next action and OutputTime shows the state just entered.
            if (CmdStartCommunicationLog.Checked)  {CmdStartCommunicationLog.Text = "Suspend"; OutputTime.Text = "Resumed";}
            else                                   {CmdStartCommunicationLog.Text = "Resume";  OutputTime.Text = "Suspended";}

            // The menu item is the inverse of the button, so both controls show the same suspend
            // state.
            MnuSuspendOutput.Checked = !CmdStartCommunicationLog.Checked;
        }


        /// <summary>
        /// CheckedChanged fires when the button gains and when it loses its check; only gaining it
        /// changes the log mode, but the selected device is refreshed in both cases.
        /// </summary>
        private void radioButton3_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton3.Checked)
            {
                // CmdClearCommunicationLog_Click reads this value to choose the header lines, so
                // it must be set before the click below.
                Device.eDefaultCommunicationLog = eLogTypes.SimpleTextOutput;
                // Logging is turned on so the new format shows at once; if the value changes,
                // CmdStartCommunicationLog_CheckedChanged updates the texts and the menu.
                CmdStartCommunicationLog.Checked= true;
                // PerformClick runs CmdClearCommunicationLog_Click synchronously, emptying both
                // text boxes and writing headers for the mode just set.
                CmdClearCommunicationLog.PerformClick();
            }
            ShowSelectedDevice(iSelectedDevice);
        }

        /// <summary>
        /// Same sequence as radioButton3, selecting StandardTextOutput.
        /// </summary>
        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
                Device.eDefaultCommunicationLog = eLogTypes.StandardTextOutput;
                CmdStartCommunicationLog.Checked= true;
                CmdClearCommunicationLog.PerformClick();
            }
            ShowSelectedDevice(iSelectedDevice);
        }

        /// <summary>
        /// Same sequence again, selecting OutputDebugdata; DebugLines_KeyPress also checks this
        /// button after manual input.
        /// </summary>
        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
                Device.eDefaultCommunicationLog = eLogTypes.OutputDebugdata;
                CmdStartCommunicationLog.Checked= true;
                CmdClearCommunicationLog.PerformClick();
            }
            ShowSelectedDevice(iSelectedDevice);
        }

        /// <summary>
        /// Empties the status and debug boxes and starts the log again with the header lines for
        /// the current default log type.
        /// </summary>
        private void CmdClearCommunicationLog_Click(object sender, EventArgs e)
        {
            StatusLines.Clear();
            DebugLines.Clear();

            // The header set depends on Device.eDefaultCommunicationLog, which is why the mode
            // handlers assign it before clicking this button.
            string[] Lines = Device.CreateHeaderLines(Device.eDefaultCommunicationLog);
            for (int line = 0; line < Lines.Length; line++)
                StatusLines_AppendText(Lines[line]);

            // When reached through a mode or output handler, ShowSelectedDevice runs here and
            // again in that handler.
            ShowSelectedDevice(iSelectedDevice);
        }

        private void OutputAllDevices_CheckedChanged(object sender, EventArgs e)
        {
            if (OutputAllDevices.Checked )
            {
                // 0xffff sets bits 0 to 15, one bit per device index, so every index up to 15 is
                // enabled for output.
                uEnableOutputDevices = 0xffff;
                CmdStartCommunicationLog.Checked= true;
                CmdClearCommunicationLog.PerformClick();
            }
            ShowSelectedDevice(iSelectedDevice);
        }

        private void OutputSelectedDevice_CheckedChanged(object sender, EventArgs e)
        {
            if (OutputSelectedDevice.Checked)
            {
                // Builds a one-bit mask from the index: iSelectedDevice 3 gives 1 << 3 = 8, binary
                // 1000, so only device index 3 outputs; the mask is fixed at the moment of
                // checking.
                uEnableOutputDevices = (uint) (1 << iSelectedDevice);
                CmdStartCommunicationLog.Checked= true;
                CmdClearCommunicationLog.PerformClick();
            }
            ShowSelectedDevice(iSelectedDevice);
        }


        /// <summary>
        /// Only Enter is acted on; other keys are typed into DebugLines as usual.
        /// </summary>
        private void DebugLines_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r') 
            {
                radioButton1.Checked = true; // after manual input always output debug data

                if (DebugLines.Lines.Length > 0)  // output entered characters
                {
                    SuspendPolling(5000);
                    // The status log echoes the line in upper case while the device receives the
                    // text as typed; both get CR LF appended.
                    StatusLines_AppendText(DebugLines.Lines[0].ToUpper() + "\r\n");
                    // Only the first line of the box is sent, and only to the currently selected
                    // device.
                    Device.Items[iSelectedDevice].Write(DebugLines.Lines[0] + "\r\n");
                }
                DebugLines.Clear();
                e.KeyChar = '\0';  // avoid more than one line, cancel current keypress
            }
        }



        /// <summary>
        /// Resets every series and axis setting; both ClearPlot overloads call it first and then
        /// re-enable what they need.
        /// </summary>
        private void ClearPlotData()
        {
            iMaxPlotArea = 0; // remove all area's

            // Logarithmic scaling is switched off on all four axes.
            chart1.ChartAreas[0].AxisY.IsLogarithmic = false;
            chart1.ChartAreas[0].AxisX.IsLogarithmic = false;
            chart1.ChartAreas[0].AxisY2.IsLogarithmic = false;
            chart1.ChartAreas[0].AxisX2.IsLogarithmic = false;


            // Each series is emptied, hidden and unnamed, so a series stays hidden unless a caller
            // enables it again.
            for (int i = 0; i < chart1.Series.Count; i++)
            {
                chart1.Series[i].Points.Clear();
                chart1.Series[i].Enabled    = false;
                chart1.Series[i].LegendText = "";
            }

            // NaN as an axis Maximum or Minimum lets the chart compute the range from the data;
            // the chained assignment also stores NaN in the matching Y0MAX to X0MIN fields.
            chart1.ChartAreas[0].AxisY.Maximum  = Y0MAX = double.NaN;
            chart1.ChartAreas[0].AxisY.Minimum  = Y0MIN = double.NaN;
            chart1.ChartAreas[0].AxisY2.Maximum = Y1MAX = double.NaN;
            chart1.ChartAreas[0].AxisY2.Minimum = Y1MIN = double.NaN;
            chart1.ChartAreas[0].AxisX.Maximum  = X0MAX = double.NaN;
            chart1.ChartAreas[0].AxisX.Minimum  = X0MIN = double.NaN;
        }

        /// <summary>
        /// Named-series setup: a legend that is empty or only spaces hides its series. For example
        /// ClearPlot("Cn2","","","") enables series 0 only and leaves the Y2 grid transparent.
        /// </summary>
        private void ClearPlot(string strLegend1,string strLegend2,string strLegend3,string strLegend4)
        {
            iMaxPlotArea = 0; // remove all area's
            ClearPlotData();

            chart1.Series[0].LegendText                 = strLegend1;
            chart1.Series[1].LegendText                 = strLegend2;

            chart1.Series[10].LegendText                = strLegend3;
            chart1.Series[11].LegendText                = strLegend4;
            // Series 12 follows series 11: a fourth legend "HFree" gives "HFree Limits", and a
            // blank one gives "".
            chart1.Series[12].LegendText                = (strLegend4.Trim().Length > 0) ? strLegend4+" Limits" : "";

            chart1.Series[0].Enabled                    = (strLegend1.Trim().Length > 0);
            chart1.Series[1].Enabled                    = (strLegend2.Trim().Length > 0);

            chart1.Series[10].Enabled                   = (strLegend3.Trim().Length > 0);
            chart1.Series[11].Enabled                   = (strLegend4.Trim().Length > 0);
            chart1.Series[12].Enabled                   = (chart1.Series[11].Enabled);

            // The Y2 grid is drawn only while series 10 is on; Transparent hides the grid lines
            // and leaves the axis range alone.
            chart1.ChartAreas[0].AxisY2.MajorGrid.LineColor   = (chart1.Series[10].Enabled) ? Color.Silver : Color.Transparent;

            // The vertical scale selector goes back to 0 on each clear.
            SelectVerticalScale.Value = 0;
        }

        /// <summary>
        /// Per-device setup: series i belongs to device index i for i below ConstDef.MAX_DEVICES,
        /// and series 10 to 12 are the extra series, so a larger device count would reach them.
        /// </summary>
        private void ClearPlot()
        {
            iMaxPlotArea = 0; // remove all area's
            ClearPlotData();

            for (int i = 0; i < ConstDef.MAX_DEVICES; i++)
            {
                chart1.Series[i].LegendText             = "";

                if (Device.Items[i].IsCreated)
                {
                    // The legend prefers the serial number when the device is open and has one,
                    // otherwise the device name; device index 2 with serial "X" reads "3. X".
                    chart1.Series[i].LegendText             = (i+1).ToString()+". "+((Device.Items[i].IsOpen && Device.Items[i].Version.strSerialNr.Length > 0) ? Device.Items[i].Version.strSerialNr : Device.Items[i].strDeviceName);
                    chart1.Series[i].Enabled                = true;
                }
            }

            // Series 10 to 12 are emptied and hidden again here, although ClearPlotData has
            // already done so.
            chart1.Series[10].Points.Clear();
            chart1.Series[10].Enabled               = false;

            chart1.Series[11].Points.Clear();
            chart1.Series[11].Enabled               = false;
            chart1.Series[12].Points.Clear();
            chart1.Series[12].Enabled               = false;
            SelectVerticalScale.Value = 0;
        }



        /// <summary>
        /// Titles[0] holds the main heading, while Titles[1] and Titles[2] label the first and
        /// second quantity; all follow MnuShowChartTitles. A negative iDevice leaves the device
        /// part empty.
        /// </summary>
        private void SelectChartTitles(ePlotID iPlotID,int iDevice)
        {
            string strDeviceInfo = "";
            string strDeviceList = " ";


            // Unlike the ClearPlot legend, the location name is preferred here, then the serial of
            // an open device, then "Unknown Device"; a name "Roof" on index 0 gives " DEVICE# 1 -
            // LOCATION  ROOF".
            if (iDevice >= 0) strDeviceInfo = (" device# "+(iDevice+1).ToString("") + " - "+((Device.Items[iDevice].strDeviceName.Length > 0) ? "Location  "+Device.Items[iDevice].strDeviceName : (Device.Items[iDevice].IsOpen && Device.Items[iDevice].Version.strSerialNr.Length > 0) ? "Serial Nr: "+Device.Items[iDevice].Version.strSerialNr : "Unknown Device")).ToUpper(); 

            // Builds a list such as " 1= ROOF, 2= UNKNOWN, " from created devices only; the trim
            // below turns it into " 1= ROOF, 2= UNKNOWN".
            for (int i = 0; i < Device.RecordCount; i++)
            {
                if (Device.Items[i].IsCreated)
                    strDeviceList += ((i + 1).ToString("") + "= " + ((Device.Items[i].strDeviceName.Length > 0) ? Device.Items[i].strDeviceName : (Device.Items[i].IsOpen && Device.Items[i].Version.strSerialNr.Length > 0) ? Device.Items[i].Version.strSerialNr : "Unknown") + ", ").ToUpper();
            }
            strDeviceList = strDeviceList.TrimEnd(' ',',');  // remove last spacing and comma

            // The linear and dB variants of a plot share titles; only the Cn2 label changes with
            // MnuShowLogarithmicMode.
            switch (iPlotID) //mapping of serie chart titles
            {
                case ePlotID.CN2_HFREE:
                case ePlotID.CN2_DB:
                    this.chart1.Titles[0].Text = "CN2 and HFREE of"+strDeviceInfo;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = (!MnuShowLogarithmicMode.Checked) ? "Cn2 (m^-2/3)" : "10LOG(Cn2)";
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "H Free (W/m^2)";
                    this.chart1.Titles[2].Visible = MnuShowChartTitles.Checked;
                    break;

                case ePlotID.TEMP_WINDSPEED:
                    this.chart1.Titles[0].Text = "TEMPERATURE and WINDSPEED of"+strDeviceInfo;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = "Temperature (Celcius)";
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "Windspeed (m/s)";
                    this.chart1.Titles[2].Visible = MnuShowChartTitles.Checked;
                    break;

                case ePlotID.SIGNAL_LEVEL_UDVAR:
                    this.chart1.Titles[0].Text = "SIGNAL LEVEL and UDVAR of"+strDeviceInfo;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = "Signal Level (%)";
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "Ud Var. (mV)";
                    this.chart1.Titles[2].Visible = MnuShowChartTitles.Checked;
                    break;

                case ePlotID.CN2_REF_VS_CN2_DEVICE:
                    this.chart1.Titles[0].Text = "CN2 REF vs CN2 of"+strDeviceInfo;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    // The device number follows without a space: iDevice 0 gives "Cn2 Device1".
                    this.chart1.Titles[1].Text = ((!MnuShowLogarithmicMode.Checked) ? "Cn2 Device" : "10LOG(Cn2) Device") + (iDevice+1).ToString("");
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "";
                    this.chart1.Titles[2].Visible = false;
                    break;

                // Plots with a single quantity clear and hide Titles[2].
                case ePlotID.ALL_CN2:
                case ePlotID.ALL_CN2_DB:
                    this.chart1.Titles[0].Text = "CN2 of DEVICES"+strDeviceList;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = (!MnuShowLogarithmicMode.Checked) ? "Cn2 (m^-2/3)" : "10LOG(Cn2)";
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "";
                    this.chart1.Titles[2].Visible = false;
                    break;

                case ePlotID.ALL_HFREE:
                    this.chart1.Titles[0].Text = "HFREE of DEVICES"+strDeviceList;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = "HFree (W/m^2)";
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "";
                    this.chart1.Titles[2].Visible = false;
                    break;

                case ePlotID.ALL_SIGNAL_LEVEL:			
                    this.chart1.Titles[0].Text = "SIGNAL LEVEL of DEVICES "+strDeviceList;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = "Signal Level (%)";
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "";
                    this.chart1.Titles[2].Visible = false;
                    break;

                case ePlotID.ALL_CN2_REF_VS_CN2_DEVICE:
                    this.chart1.Titles[0].Text = "REL. CN2 of DEVICES "+strDeviceList;
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = "Cn2 (%)";
                    this.chart1.Titles[1].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[2].Text = "";
                    this.chart1.Titles[2].Visible = false;
                    break;

                // Any other plot ID shows a warning heading and hides both quantity titles.
                default:
                    this.chart1.Titles[0].Text = "No valid item is selected";
                    this.chart1.Titles[0].Visible = MnuShowChartTitles.Checked;

                    this.chart1.Titles[1].Text = "";
                    this.chart1.Titles[1].Visible = false;

                    this.chart1.Titles[2].Text = "";
                    this.chart1.Titles[2].Visible = false;
                    break;
            }
        }
    }
}
