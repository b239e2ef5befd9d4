/*
 * Drives each serial instrument through a polled state machine and mirrors its replies on the
 * form. Each do… handler advances a single device by one step per call, using boPollDevice to mark
 * a request that is still waiting for a reply and iTimeout to count calls without one. The
 * handlers move the device between eDeviceStates values: start, read configuration, read status,
 * set the clock, restart, error and reopen. The other methods set up the tabs and buttons, decide
 * from the interval flags (boSecondChange and the like) whether logs, status lines or charts are
 * due, and fill or blank the instrument panel. The form-level iDisplayedDevice and iSelectedDevice
 * choose which device feeds the large display and the real-time panel.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace LasMk2Explorer
{
    partial class Form1
    {
        /// <summary>
        /// Removes every page first and then adds four, so the tab order always follows the order
        /// of the Add calls.
        /// </summary>
        private void ShowDefaultTabPages()
        {
            RemoveAllTabPages();
            tabControl1.TabPages.Add(PageInstrument);
            tabControl1.TabPages.Add(PageChart);
            tabControl1.TabPages.Add(PageLogger);
            tabControl1.TabPages.Add(PageTerminal);
        }
        /// <summary>
        /// Same pattern as ShowDefaultTabPages, but setup and diagnostics come first and the chart
        /// and logger pages are left out.
        /// </summary>
        private void ShowFactoryTabPages()
        {
            RemoveAllTabPages();
            tabControl1.TabPages.Add(PageSetupDevice);
            tabControl1.TabPages.Add(PageDiagnostics);
            tabControl1.TabPages.Add(PageInstrument);
            tabControl1.TabPages.Add(PageTerminal);
        }
        /// <summary>
        /// Enables or disables the seven device command buttons as one group, so they never end up
        /// in mixed states.
        /// </summary>
        private void EnableBasicControls(bool boEnable)
        {
            CmdRemoveAllDevices.Enabled = boEnable;
            CmdAddDevice.Enabled = boEnable;
            CmdStartCalibration.Enabled = boEnable;
            CmdConfigDisplay.Enabled = boEnable;
            CmdRestartAllDevices.Enabled = boEnable;
            CmdPrintCalibrationReport.Enabled = boEnable;
            CmdSetDateAndTime.Enabled = boEnable;
        }
        /// <summary>
        /// Picks the interval flag that matches the log interval chosen in the combo box. Index 0
        /// uses the one-second flag and index 11 the thirty-minute flag. It returns false when
        /// logging is off, and for any other index, including -1 when nothing is selected.
        /// </summary>
        private bool UpdateLogfileNeeded()
        {
            if (Device.LogEnabled == false) return false;
            switch (SelectedLogInterval.SelectedIndex)
            {
                case 0: return boSecondChange;
                case 1: return bo2SecondChange;
                case 2: return bo5SecondChange;
                case 3: return bo10SecondChange;
                case 4: return bo15SecondChange;
                case 5: return bo30SecondChange;
                case 6: return boMinuteChange;
                case 7: return bo2MinuteChange;
                case 8: return bo5MinuteChange;
                case 9: return bo10MinuteChange;
                case 10: return bo15MinuteChange;
                case 11: return bo30MinuteChange;
                default: return false;
            }
        }
        /// <summary>
        /// Uses the same index-to-flag table as UpdateLogfileNeeded, but it is gated by the
        /// communication-log button being checked rather than by Device.LogEnabled.
        /// </summary>
        private bool UpdateStatusLineNeeded()
        {
            if (CmdStartCommunicationLog.Checked == false) return false;
            switch (SelectedStatusLineInterval.SelectedIndex)
            {
                case 0: return boSecondChange;
                case 1: return bo2SecondChange;
                case 2: return bo5SecondChange;
                case 3: return bo10SecondChange;
                case 4: return bo15SecondChange;
                case 5: return bo30SecondChange;
                case 6: return boMinuteChange;
                case 7: return bo2MinuteChange;
                case 8: return bo5MinuteChange;
                case 9: return bo10MinuteChange;
                case 10: return bo15MinuteChange;
                case 11: return bo30MinuteChange;
               default: return false;
            }
        }
        /// <summary>
        /// Uses the same index-to-flag table for the chart time base. Nothing is plotted while
        /// iMaxPlotArea is zero or negative.
        /// </summary>
        private bool UpdateChartNeeded()
        {
            if (iMaxPlotArea <= 0) return false;
            switch (SelectTimeBaseChart.SelectedIndex)
            {
                case 0: return boSecondChange;
                case 1: return bo2SecondChange;
                case 2: return bo5SecondChange;
                case 3: return bo10SecondChange;
                case 4: return bo15SecondChange;
                case 5: return bo30SecondChange;
                case 6: return boMinuteChange;
                case 7: return bo2MinuteChange;
                case 8: return bo5MinuteChange;
                case 9: return bo10MinuteChange;
                case 10: return bo15MinuteChange;
                case 11: return bo30MinuteChange;
                default: return false;
            }
        }
        /// <summary>
        /// Copies the selected device's parsed strings into the instrument, setup and diagnostics
        /// labels. It also consumes several one-shot flags in DeviceRec: the configuration-read
        /// flags and GpsStatus.boDataRead. That is why the record is passed by ref, so those
        /// changes reach the caller's record.
        /// </summary>
        private void ShowRealTimeData(ref DeviceRecord DeviceRec)
        {
            // update the Instrument panel with the selected device data
            DisplayData.Text = DeviceRec.Status.strSignalLevel + "%";
            VarUdemod.Text = DeviceRec.Status.strUdVar;
            Cn2.Text = DeviceRec.Status.strCn2;
            Ct2.Text = DeviceRec.Status.strCt2;
            HFree.Text = DeviceRec.Status.strHFree;

            // A chained assignment writes the same serial number to four labels on different tabs.
            // The chains below work the same way.
            SelectedSerialNumber1.Text =
            SelectedSerialNumber3.Text =
            SelectedSerialNumber5.Text =
            SelectedSerialNumber6.Text = DeviceRec.Version.strSerialNr;

            SelectedDeviceType1.Text =
            SelectedDeviceType5.Text =
            SelectedDeviceType6.Text = DeviceRec.Version.strInstrumentType;

            SoftwareVersion.Text =
            SoftwareVersion5.Text = DeviceRec.Version.strSoftwareVersion;

            Bootloader.Text =
            Bootloader5.Text = DeviceRec.Version.strBootVersion;

            PartlistNumber.Text =
            PartlistNumber5.Text = DeviceRec.Version.strPartlistNr;

            HardwareRelease.Text =
            HardwareRelease5.Text = DeviceRec.Version.strPartlistVersion;

            EffectiveDiameter.Text = DeviceRec.Config.strMaxDiameter;
            InternalGain.Text = DeviceRec.Config.strElectronicGain;
            // The AnalogGain label shows Sensor.strAnalogOutputError, not a Config field.
            AnalogGain.Text = DeviceRec.Sensor.strAnalogOutputError; 
            AirTemperature.Text = DeviceRec.Status.strAirTemp;
            AirPressure.Text = DeviceRec.Status.strAirPressure;
            Windspeed.Text = DeviceRec.Status.strWindSpeed;

            DeviceTemperature.Text = DeviceRec.Status.strDeviceTemp;

            // The flag text box is rebuilt only when the bits differ from uOldStatusFlags. That
            // field belongs to the form, not to the device, so the box refreshes whenever the
            // reported bits differ from those last shown here.
            if (DeviceRec.Status.uStatusBits != uOldStatusFlags)
            {
                StatusFlags.Clear();
                // A change of bit 0x40 in either direction, set or cleared, marks the
                // configuration for a new read.
                if ((DeviceRec.Status.uStatusBits & 0x40) != (uOldStatusFlags & 0x40))
                {
                    DeviceRec.ReadConfiguration = true; // the filter configuration has changed
                }
                StatusFlags.AppendText(DecodeStatusFlags(DeviceRec.Status.uStatusBits));
                // Bit 0x0800 is the service-mode flag, the same bit that DecodeStatusFlags reports
                // as "12".
                OptionServiceModeEnabled.Checked = ((DeviceRec.Status.uStatusBits & 0x0800) != 0);
                // Both the record's copy and the form's copy are updated, so the next call only
                // redraws when the bits change again.
                DeviceRec.Status.uOldStatusBits = DeviceRec.Status.uStatusBits;
                uOldStatusFlags = DeviceRec.Status.uStatusBits;
            }

            // The configuration labels are refreshed only after a CONFIG=1 or CONFIG=2 reply.
            // Otherwise they keep their text between status updates.
            if (DeviceRec.Config.boConfig1Read || DeviceRec.Config.boConfig2Read)
            {
                Aperture.Text = DeviceRec.Config.strAperture;
                PathLength.Text = DeviceRec.Config.strPathLength;
                InstallationHeight.Text = DeviceRec.Config.strInstallationHeight;
                ZeroDisplacement.Text = DeviceRec.Config.strZeroDisplacementHeight;

                SendInterval.Text = DeviceRec.Config.strSendInterval;
                LogInterval.Text = DeviceRec.Config.strLogInterval;
                DigitalFilter1.Text = DeviceRec.Config.strFilter1;
                DigitalFilter2.Text = DeviceRec.Config.strFilter2;
                // After a CONFIG=2 read the GPS labels are reset to a placeholder until the next
                // valid position arrives.
                if (DeviceRec.Config.boConfig2Read)
                {                   
                    GpsLatitude.Text = "-.-- ";
                    GpsLongitude.Text = "-.-- ";
                }
                // Clearing the flags here means the labels are written once per read. It also
                // means a later pass through doReadConfiguration sees them false and requests
                // CONFIG=1 and CONFIG=2 again.
                DeviceRec.Config.boConfig1Read = false;
                DeviceRec.Config.boConfig2Read = false;
            }
            // The tracking window and PGA values come from the separate TRACKWINDOW/PGA request
            // sent last in doReadConfiguration.
            if (DeviceRec.Config.boConfig3Read)
            {
                label79.Text = DeviceRec.Config.strTrackingWindow;
                label75.Text = DeviceRec.Config.strPGA;
                DeviceRec.Config.boConfig3Read = false;
            }
            //
            // extract GPS latitude and longitude
            //
            if (DeviceRec.GpsStatus.boDataRead)
            {
                // Any GPS reply, valid or void, unchecks the synchronize menu option.
                MnuSynchronizeDevice.Checked = false; // turn this option off
                // A status starting with "A" is treated as a valid fix. Any other status shows
                // "Void".
                if (DeviceRec.GpsStatus.strGpsStatus.StartsWith("A"))
                {
                    // The single-letter indicators are replaced in the record itself. The
                    // replacement is stable on later calls, because "North" still starts with "N"
                    // and maps to itself again. For example, "N" becomes "North" and "W" becomes
                    // "West".
                    if (DeviceRec.GpsStatus.strNorthInd.StartsWith("N"))
                    {
                        DeviceRec.GpsStatus.strNorthInd = "North";
                    }
                    if (DeviceRec.GpsStatus.strNorthInd.StartsWith("S"))
                    {
                        DeviceRec.GpsStatus.strNorthInd = "South";
                    }
                    if (DeviceRec.GpsStatus.strEastInd.StartsWith("E"))
                    {
                        DeviceRec.GpsStatus.strEastInd = "East";
                    }
                    if (DeviceRec.GpsStatus.strEastInd.StartsWith("W"))
                    {
                        DeviceRec.GpsStatus.strEastInd = "West";
                    }

                    GpsLatitude.Text = DeviceRec.GpsStatus.strLatitude + " " + DeviceRec.GpsStatus.strNorthInd;
                    GpsLongitude.Text = DeviceRec.GpsStatus.strLongitude + " " + DeviceRec.GpsStatus.strEastInd;
               
                    // The flag is cleared only after a valid fix. A void fix leaves it set, so
                    // "Void" is shown again on each call until valid data arrives.
                    DeviceRec.GpsStatus.boDataRead = false;
                }
                else
                {
                    GpsLatitude.Text = "Void";
                    GpsLongitude.Text = "Void";
                }
            }
        }
        /// <summary>
        /// Builds one text line per set bit in the order of the tests, each line headed by a
        /// two-digit number. For example, 0x0009 yields the "01 Invalid signal" line and then the
        /// "04 Carrier wave" line. A value of 0 yields an empty string.
        /// </summary>
        private string DecodeStatusFlags(uint uStatusbits)
        {
            string sFlagText = "";
            if ((uStatusbits & 0x01) != 0)
                sFlagText += "01 Invalid signal\r\n";
            if ((uStatusbits & 0x02) != 0)
                sFlagText += "02 Standby mode is active\r\n";
            if ((uStatusbits & 0x04) != 0)
                sFlagText += "03 Log file closed or log interval set to 0\r\n";
            if ((uStatusbits & 0x08) != 0)
                sFlagText += "04 Carrier wave signal too low (< 20 mV)\r\n";
            if ((uStatusbits & 0x10) != 0)
                sFlagText += "05 Device temp. outside operational range\r\n";
            if ((uStatusbits & 0x20) != 0)
                sFlagText += "06 Clock error, date/time not set or powerfail\r\n";
            // Bit 0x40 adds no text; ShowRealTimeData uses it only to trigger a configuration
            // read.
            if ((uStatusbits & 0x40) != 0)
                sFlagText +=""; 
            if ((uStatusbits & 0x80) != 0)
                sFlagText += "08 Invalid Configuration or EEPROM error\r\n";
            if ((uStatusbits & 0x100) != 0)
                sFlagText += "09 Hardware error, error code will be logged\r\n";
            if ((uStatusbits & 0x200) != 0)
                sFlagText += "10 Flash disk error, logging not possible\r\n";
            if ((uStatusbits & 0x400) != 0)
                sFlagText += "11 A Meteo-sensor is not operational\r\n";
            if ((uStatusbits & 0x800) != 0)
                sFlagText += "12 The service mode is enabled\r\n";
            // No branch tests bit 0x1000, so it never produces a line and the numbering jumps from
            // 12 to 14.
            if ((uStatusbits & 0x2000) != 0)
                sFlagText += "14 Update of the firmware in progress\r\n";
            if ((uStatusbits & 0x4000) != 0)
                sFlagText += "15 Update of the firmware failed\r\n";
            if ((uStatusbits & 0x8000) != 0)
                sFlagText += "16 Unstable filter or interrupted beam\r\n";
            // With no characters given TrimEnd trims only whitespace, so the final CR/LF is removed.
            return sFlagText.TrimEnd();
        }
        /// <summary>
        /// Puts placeholders into the fields that ShowRealTimeData fills. Only the serial-number
        /// labels get a real value, taken from strSerialNr. label79, label75 and uOldStatusFlags
        /// are not touched.
        /// </summary>
        private void ClearRealTimeData(string strPortName, string strSerialNr)
        {      
            DisplayData.Text = "-.-- %";
            VarUdemod.Text = "-/-";
            Cn2.Text = "-/-";
            Ct2.Text = "-/-";
            HFree.Text = "-/-";

            SelectedSerialNumber1.Text =
            SelectedSerialNumber3.Text =
            SelectedSerialNumber5.Text =
            SelectedSerialNumber6.Text = strSerialNr;

            SelectedDeviceType1.Text =
            SelectedDeviceType5.Text =
            SelectedDeviceType6.Text = "N/A";

            // The instrument-page labels show "-/-" while their "5" counterparts show "N/A", so
            // the two tabs look different while data is missing.
            SoftwareVersion.Text = "-/-";
            SoftwareVersion5.Text = "N/A";

            Bootloader.Text = "-/-";
            Bootloader5.Text = "N/A";

            PartlistNumber.Text = "-/-";
            PartlistNumber5.Text = "N/A";

            HardwareRelease.Text = "-/-";
            HardwareRelease5.Text = "N/A";

            EffectiveDiameter.Text ="-/-";
            AnalogGain.Text = "-/-"; 
            InternalGain.Text = "-/-";
            AirTemperature.Text = "-/-";
            AirPressure.Text = "-/-";
            Windspeed.Text = "-/-";         
            DeviceTemperature.Text = "-/-";
            // StatusFlags is emptied but uOldStatusFlags keeps its value. ShowRealTimeData refills
            // the box only once the reported bits differ from that value.
            StatusFlags.Clear();

            Aperture.Text = "-/-";
            PathLength.Text = "-/-";
            InstallationHeight.Text = "-/-";
            ZeroDisplacement.Text = "-/-";

            SendInterval.Text = "-/-";
            LogInterval.Text = "-/-"; 
            DigitalFilter1.Text = "-/-"; 
            DigitalFilter2.Text = "-/-"; 

            GpsLatitude.Text = "-/-"; 
            GpsLongitude.Text = "-/-";
        }

        /// <summary>
        /// Debug output goes into the same status text box as status lines.
        /// </summary>
        void DebugLines_AppendText(string strText)
        {
            StatusLines_AppendText(strText);
        }

        /// <summary>
        /// Keeps the status text box bounded. Once it holds more than 120 lines, it is rebuilt from
        /// any ".TITLE" header in the first two lines plus the last four lines, and then the new
        /// text is added. The text is appended as given, so callers must supply their own line
        /// breaks.
        /// </summary>
        void StatusLines_AppendText(string strText)
        {
            int iLines = StatusLines.Lines.Count();
            // Because this branch needs more than 120 lines, the indexes 0, 1 and iLines-4 are
            // always inside the array.
            if (iLines > 120)
            {
                string strTemp = "";
                if (StatusLines.Lines[0].ToUpper().StartsWith(".TITLE"))
                {
                    strTemp = StatusLines.Lines[0] + "\r\n";   
                }
                if (StatusLines.Lines[1].ToUpper().StartsWith(".TITLE"))
                {
                    strTemp += StatusLines.Lines[1] + "\r\n";
                }
                strTemp += StatusLines.Lines[iLines - 4] + "\r\n";
                strTemp += StatusLines.Lines[iLines - 3] + "\r\n";
                strTemp += StatusLines.Lines[iLines - 2] + "\r\n";
                strTemp += StatusLines.Lines[iLines - 1];
                StatusLines.Clear();
                StatusLines.AppendText(strTemp);
            }
            // The new text is appended whether or not the box was trimmed.
            StatusLines.AppendText(strText);
        }

        private void UpdateAnalogSensors()
        {
            // Requires at least two records because Items[0] and Items[1] are read. Six sensor
            // slots are filled, three per instrument: air temperature, pressure and wind speed.
            if (Sensor.boEnable && Device.RecordCount >= 2)
            {
                // Device 0 feeds sensor slots 0 to 2. A closed device writes empty strings so old
                // readings are not left in the slots.
                if (Device.Items[0].IsOpen == true)
                {
                    Sensor.Items[0].strSensorValue = Device.Items[0].Status.strAirTemp;
                    Sensor.Items[1].strSensorValue = Device.Items[0].Status.strAirPressure;
                    Sensor.Items[2].strSensorValue = Device.Items[0].Status.strWindSpeed;
                }
                else
                {
                    Sensor.Items[0].strSensorValue = "";
                    Sensor.Items[1].strSensorValue = "";
                    Sensor.Items[2].strSensorValue = "";
                }
                // Device 1 feeds sensor slots 3 to 5 in the same order: temperature, pressure and
                // wind.
                if (Device.Items[1].IsOpen == true)
                {
                    Sensor.Items[3].strSensorValue = Device.Items[1].Status.strAirTemp;
                    Sensor.Items[4].strSensorValue = Device.Items[1].Status.strAirPressure;
                    Sensor.Items[5].strSensorValue = Device.Items[1].Status.strWindSpeed;
                }
                else
                {
                    Sensor.Items[3].strSensorValue = "";
                    Sensor.Items[4].strSensorValue = "";
                    Sensor.Items[5].strSensorValue = "";
                }
            }
        }
        /// <summary>
        /// Only a created record is reopened. If ReOpen fails, the state is left unchanged, so the
        /// same reopen is tried again on the next call in this state.
        /// </summary>
        private void doReOpenDevice(ref DeviceRecord DeviceRec)
        {
            if (DeviceRec.IsCreated)
            {
                if (DeviceRec.ReOpen() == true)
                {
                    // Clearing the record before START makes the start sequence begin with no
                    // version or configuration data.
                    DeviceRec.Clear();
                    DeviceRec.DeviceState = eDeviceStates.START;
                }
            }
        }
        /// <summary>
        /// Clears the record's data, closes the port and marks the slot unassigned.
        /// </summary>
        private void doCloseDevice(ref DeviceRecord DeviceRec)
        {
            DeviceRec.Clear();
            DeviceRec.Close();
            DeviceRec.DeviceState = eDeviceStates.NOT_ASSIGNED;
        }
        /// <summary>
        /// The first step after opening: obtains a ".SHOW VERSION" reply, switching baud rate if
        /// auto baud is on, before moving to READ_CONFIG. Each call either sends the request or
        /// polls for its reply, never both.
        /// </summary>
        private void doStartCommunication(ref DeviceRecord DeviceRec)
        {
            int id = DeviceRec.iDeviceID;
            // A "*" after the port name marks the device shown on the large display in every table
            // row written below.
            string sFlag = (id == iDisplayedDevice ? "*" : "");
            // A false flag means nothing is outstanding: either the version has arrived or a
            // request must be sent.
            if (DeviceRec.boPollDevice == false) //
            {
                if (DeviceRec.Version.boDataRead == true)
                {
                    // Once a version reply has been parsed, auto baud is switched off. From then
                    // on a long silence leads to ERROR instead of another baud change.
                    DeviceRec.boAutoBaud = false;
                    if (id == iDisplayedDevice)
                    {
                        Display.Items[0].DisplayData("000000"); // clear large display
                    }
                    if (id == iSelectedDevice)
                    {
                        ClearRealTimeData(DeviceRec.PortName, DeviceRec.Version.strSerialNr);
                    }
                    // The row number shown is one-based, formatted to two digits; for example,
                    // device id 0 is shown as "01".
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "version done", "-/-", "-/-", "-/-", "-/-");

                    DeviceRec.DeviceState = eDeviceStates.READ_CONFIG;
                }
                else // send new request
                {
                    // boPollDevice takes the result of SendRequest, so a failed send leaves it
                    // false and the request is tried again on the next call.
                    DeviceRec.boPollDevice = DeviceRec.SendRequest(".SHOW VERSION;\r\n");
                    if (id == iDisplayedDevice)
                    {
                        Display.Items[0].DisplayData("008888"); // new request
                    }
                    if (id == iSelectedDevice)
                    {
                        ClearRealTimeData(DeviceRec.PortName,"N/A");
                    }
                }
            }
            else
            {
                // A reply clears the flag. The next call then checks Version.boDataRead and either
                // moves on or sends a new request.
                if (DeviceRec.PollDevice()) // data received
                {
                    DeviceRec.boPollDevice = false;
                }
                else // nothing received..increment timeout 
                {
                    // The post-increment compares the old count. With auto baud on, this branch
                    // never fires, so the device keeps cycling through baud rates instead of
                    // failing.
                    if (DeviceRec.iTimeout++ > ConstDef.LONG_TIMEOUT && DeviceRec.boAutoBaud == false)
                    {
                        DeviceRec.DeviceState = eDeviceStates.ERROR;
                    }
                    else if (DeviceRec.iTimeout > ConstDef.SHORT_TIMEOUT) // try auto baud
                    {
                        // While auto baud is on and the count is past SHORT_TIMEOUT, the baud rate
                        // changes every 20 silent calls. Because 20 is also a multiple of 10, the
                        // line below then resends the version request at the new rate. At 30 the
                        // request is resent with no baud change.
                        if (DeviceRec.boAutoBaud == true && DeviceRec.iTimeout % 20 == 0)
                        {
                            string sBaud = DeviceRec.ChangeBaudRate();
                            if (id == iSelectedDevice)
                            {
                                SelectedBaudrate.Text = sBaud + " baud";
                            }
                            UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, "N/A", "auto baud.." + sBaud, "", "", "", "");
                        }
                        // The flag is cleared on every tenth count, which resends ".SHOW VERSION"
                        // on the next call.
                        DeviceRec.boPollDevice = ((DeviceRec.iTimeout % 10) != 0);
                    }
                    else if (DeviceRec.iTimeout % 10 == 0)
                    {
                        // Before SHORT_TIMEOUT, every tenth silent call shows "not responding" and
                        // resends the request at the same baud rate.
                        UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, "N/A", "not responding", "", "", "", "");
                        DeviceRec.boPollDevice = false; // try again
                    }
                }
            }
        }
        /// <summary>
        /// Reads the device set-up in a fixed order: version, CONFIG=1, CONFIG=2, sensors, then
        /// tracking window and PGA. Each request is chosen again until its read flag turns true,
        /// and when all five are true the device becomes READY. Unlike doStartCommunication, it
        /// polls on every call, so a reply can be taken in the same call that sent the request.
        /// </summary>
        private void doReadConfiguration(ref DeviceRecord DeviceRec)
        {
            int id = DeviceRec.iDeviceID;      
            string sFlag = (id == iDisplayedDevice ? "*" : "");

            // The else-if chain means only the first read still missing is requested, and the rows
            // below show which step is in progress.
            if (DeviceRec.boPollDevice == false) // send new request..
            {
                if (DeviceRec.Version.boDataRead == false)
                {
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "read version", "", "", "", "");
                    DeviceRec.boPollDevice = DeviceRec.SendRequest(".SHOW VERSION;\r\n");
                }
                else if (DeviceRec.Config.boConfig1Read == false)
                {
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "read config", "", "", "", "");
                    DeviceRec.boPollDevice = DeviceRec.SendRequest(".SHOW CONFIG=1;\r\n");
                }
                else if (DeviceRec.Config.boConfig2Read == false)
                {
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "read config", "", "", "", "");
                    DeviceRec.boPollDevice = DeviceRec.SendRequest(".SHOW CONFIG=2;\r\n");
                }
                else if (DeviceRec.Sensor.boDataRead == false)
                {
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "read sensor info", "", "", "", "");
                    DeviceRec.boPollDevice = DeviceRec.SendRequest(".CONFIG SENSORS SHOW;\r\n");
                }
                else if (DeviceRec.Config.boConfig3Read == false)
                {
                    // Two commands go in one line for the last step. This is the only step that
                    // does not update the device row.
                    DeviceRec.boPollDevice = DeviceRec.SendRequest(".SHOW TRACKWINDOW;.SHOW PGA;\r\n");            
                }
                else
                {
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "ready", "", "", "", "");
                    // The READY transition happens in a call with no request outstanding, but
                    // PollDevice below still runs once.
                    DeviceRec.DeviceState = eDeviceStates.READY;
                }
            }
            // Any reply clears the flag, so the next call re-checks the chain and requests the
            // next missing item.
            if (DeviceRec.PollDevice()) // data received
            {
                DeviceRec.boPollDevice = false;
            }
            else // nothing received..increment timeout 
            {
                if (DeviceRec.iTimeout++ > ConstDef.LONG_TIMEOUT) // > 10 seconds
                {
                    DeviceRec.DeviceState = eDeviceStates.ERROR;
                }
                else if (DeviceRec.iTimeout % 10 == 0)
                {
                    // Every tenth silent call shows "not responding" with the last known status
                    // values and clears the flag, so the current request is sent again.
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "not responding", DeviceRec.Status.strSignalLevel, DeviceRec.Status.strUdVar, DeviceRec.Status.strCn2, DeviceRec.Status.strHFree);
                    DeviceRec.boPollDevice = false; // try again
                }
            }
        }
        /// <summary>
        /// The READY-state handler. Once per second it either switches to a pending job or sends a
        /// status request, and on every call it collects replies. This method never moves the
        /// device to ERROR; a silent device stays here and keeps its last values.
        /// </summary>
        private void doReadStatusInfo(ref DeviceRecord DeviceRec)
        {
            int id;
            string strFlag;

            id = DeviceRec.iDeviceID;     
            strFlag = (id == iDisplayedDevice ? "*" : "");
            //
            // wait for next second and send request..
            //
            if (boSecondChange == true)
            {
                // A pending configuration update only clears its flag. That second neither changes
                // state nor sends a poll.
                if (DeviceRec.boUpdateConfig)
                {
                    DeviceRec.boUpdateConfig = false;
                }
                else if (DeviceRec.boSetNewDate)
                {
                    // Only one pending job is handled per second, in this priority: update config,
                    // set date, restart, reread config, then poll.
                    DeviceRec.DeviceState = eDeviceStates.SET_DATE_TIME;
                }
                else if (DeviceRec.boRestartDevice )
                {
                    DeviceRec.DeviceState = eDeviceStates.RESTART_DEVICE;
                }
                else if (DeviceRec.boReadConfig == true)
                {
                    // Config3 and its TRACKWINDOW/PGA values are not cleared, so a reread skips
                    // that last step.
                    DeviceRec.Version.boDataRead = false;
                    DeviceRec.Config.boConfig1Read = false;
                    DeviceRec.Config.boConfig2Read = false;
                    DeviceRec.Sensor.boDataRead = false;
                    DeviceRec.boReadConfig = false;
                    DeviceRec.DeviceState = eDeviceStates.READ_CONFIG;
                }
                else if (MnuPollDevice.Checked && boSuspendPollDevice == false)
                {
                    // Clearing boDataRead before sending means the check below only treats a reply
                    // that sets it again as a fresh status.
                    DeviceRec.Status.boDataRead = false;
                    // On seconds where the 15-second flag is also set, the position request is
                    // sent together with the status request.
                    if (bo15SecondChange)
                    {
                        DeviceRec.boPollDevice = DeviceRec.SendRequest(".GET STATUS;.GET POSITION;\r\n");
                    }
                    else
                    {
                        DeviceRec.boPollDevice = DeviceRec.SendRequest(".GET STATUS;\r\n");
                    }
                }
            }
            // PollDevice runs on every call, not only on second ticks, so replies are picked up
            // between sends.
            if (DeviceRec.PollDevice())  // returns false if nothing received
            {
                if (DeviceRec.Status.boDataRead == true) // status info..
                {
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + strFlag, DeviceRec.Version.strSerialNr, DeviceRec.Status.strStatusFlags,
                                       DeviceRec.Status.strSignalLevel, DeviceRec.Status.strUdVar, DeviceRec.Status.strCn2, DeviceRec.Status.strHFree);
                    //
                    // show qualitysignal of the displayed device
                    //
                    if (id == iDisplayedDevice)
                    {                        
                        // The format "{0,7:F1}" means one decimal, right-aligned in seven
                        // characters. For example, 42.26 becomes "   42.3".
                        Display.Items[0].DisplayData(Parse.FormatDouble("{0,7:F1}", DeviceRec.Status.GetPeakSignal));
                    }
                    //
                    // If this is the selected device show the status information in realtime
                    //
                    if (id == iSelectedDevice)
                    {
                        ShowRealTimeData(ref DeviceRec);
                        // During a diagnostic test, each status reply from the selected device
                        // goes to the running test. Each test receives the field it checks: time,
                        // Cn2, a meteo value or the device temperature. Test IDs not listed are
                        // ignored.
                        if (Diagnostics.SelectedTest != null)
                        {
                            switch (Diagnostics.SelectedTest.SelectedTestID)
                            {
                                case Diagnostics.eTestID.CommunicationTestBusy:
                                    Diagnostics.SelectedTest.CheckTime(DeviceRec.Status.strTime);
                                    break;
                                case Diagnostics.eTestID.FrequencyResponse10HzBusy:
                                    Diagnostics.SelectedTest.CheckCn2(DeviceRec.Status.strCn2);
                                    break;
                                case Diagnostics.eTestID.FrequencyResponse300HzBusy:
                                    Diagnostics.SelectedTest.CheckCn2(DeviceRec.Status.strCn2);
                                    break;
                                case Diagnostics.eTestID.OffsetTestBusy:
                                    Diagnostics.SelectedTest.CheckCn2(DeviceRec.Status.strCn2);
                                    break;
                                case Diagnostics.eTestID.UCN2TestBusy:
                                    Diagnostics.SelectedTest.CheckCn2(DeviceRec.Status.strCn2);
                                    break;
                                case Diagnostics.eTestID.UDemodTestBusy:
                                    Diagnostics.SelectedTest.CheckCn2(DeviceRec.Status.strCn2);
                                    break;
                                case Diagnostics.eTestID.CarrierTestBusy:
                                    Diagnostics.SelectedTest.CheckCn2(DeviceRec.Status.strCn2);
                                    break;
                                case Diagnostics.eTestID.AirTemperatureSpanBusy:
                                    Diagnostics.SelectedTest.CheckTestResult(DeviceRec.Status.strAirTemp);
                                    break;
                                case Diagnostics.eTestID.AirPressureSpanBusy:
                                    Diagnostics.SelectedTest.CheckTestResult(DeviceRec.Status.strAirPressure);
                                    break;
                                case Diagnostics.eTestID.WindSpeedSpanBusy:
                                    Diagnostics.SelectedTest.CheckTestResult(DeviceRec.Status.strWindSpeed); 
                                    break;
                                case Diagnostics.eTestID.AirTemperatureOffsetBusy:
                                   Diagnostics.SelectedTest.CheckTestResult(DeviceRec.Status.strAirTemp);
                                    break;
                                case Diagnostics.eTestID.AirPressureOffsetBusy:
                                   Diagnostics.SelectedTest.CheckTestResult(DeviceRec.Status.strAirPressure);
                                    break;
                                case Diagnostics.eTestID.WindSpeedOffsetBusy:
                                   Diagnostics.SelectedTest.CheckTestResult(DeviceRec.Status.strWindSpeed);
                                    break;

                                case Diagnostics.eTestID.DeviceTemperatureBusy:
                                    Diagnostics.SelectedTest.CheckTestResult(DeviceRec.Status.strDeviceTemp);
                                    break;
                                case Diagnostics.eTestID.GPSTestBusy:
                                    Diagnostics.SelectedTest.CheckGpsTime(DeviceRec.Status.strTime);
                                    break;
                                default: break;
                            }
                        }
                    }
                    // After a handled status reply the timeout counter and poll flag are reset for
                    // the next second.
                    DeviceRec.Status.boDataRead = false;
                    DeviceRec.iTimeout = 0;
                    DeviceRec.boPollDevice = false;
                }
            }
        }
        /// <summary>
        /// Any device in this state goes straight to ERROR.
        /// </summary>
        private void doUpdateConfiguration(ref DeviceRecord DeviceRec)
        {
            DeviceRec.DeviceState = eDeviceStates.ERROR;
        }
        /// <summary>
        /// Sends ".RESET=1" and then waits for the device to answer a version request before
        /// rereading its configuration. A restart always ends with a clock update because
        /// SetNewDate is set.
        /// </summary>
        private void doRestartDevice(ref DeviceRecord DeviceRec)
        {
            int id;
            string sFlag;

            id = DeviceRec.iDeviceID;
            sFlag = (id == iDisplayedDevice ? "*" : "");
      
            // The reset is sent whenever no reply is outstanding, and the poll flag is forced true
            // regardless of the send result.
            if (DeviceRec.boPollDevice == false)
            {
                UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "resetting device", DeviceRec.Status.strSignalLevel, DeviceRec.Status.strUdVar, DeviceRec.Status.strCn2, DeviceRec.Status.strHFree);
                DeviceRec.SendRequest(".RESET=1;\r\n");
                // Clearing the version flag makes a version reply the sign that the device is
                // back.
                DeviceRec.Version.boDataRead = false;
                DeviceRec.boPollDevice = true;
            }
            // A reply that does not contain version data changes nothing and does not count toward
            // the timeout.
            if (DeviceRec.PollDevice())
            {
                if (DeviceRec.Version.boDataRead)
                {
                    // RestartDevice and SetNewDate are set through the record's own members, which
                    // may not be the boRestartDevice and boSetNewDate fields tested in
                    // doReadStatusInfo.
                    DeviceRec.boPollDevice = DeviceRec.RestartDevice = false;
                    DeviceRec.SetNewDate = true; // the clock is off by now
                    DeviceRec.DeviceState = eDeviceStates.READ_CONFIG;
                    DeviceRec.strDebugData += "A reset command was sent to the device.\r\n";             
                }
            }
            else // nothing received..increment timeout 
            {
                // Past RECONNECT_TIMEOUT silent calls the device goes to ERROR.
                if (DeviceRec.iTimeout++ > ConstDef.RECONNECT_TIMEOUT) // 120 seconds 
                {
                    DeviceRec.DeviceState = eDeviceStates.ERROR;
                    // we cannot be sure if the device will ever come back online after a restart..
                }
                else if (DeviceRec.iTimeout % 10 == 0)
                {
                    DeviceRec.SendRequest(".SHOW VERSION;\r\n");
                    // Every tenth silent call probes with ".SHOW VERSION". On every fiftieth the
                    // flag is also cleared, so the next call sends ".RESET=1" again; at 10, 20, 30
                    // and 40 only the probe goes out.
                    DeviceRec.boPollDevice = ((DeviceRec.iTimeout % 50) != 0);
                }
            }
        }
        /// <summary>
        /// Sends the PC clock to the device and asks for it back, returning to READY, or to
        /// READ_CONFIG if the version is unknown, once both date and time come back valid.
        /// </summary>
        private void doSetDateAndTime(ref DeviceRecord DeviceRec)
        {
            int id;
            string sFlag;

            id = DeviceRec.iDeviceID;
            sFlag = (id == iDisplayedDevice ? "*" : "");

            // The command is sent whenever boPollDevice is false; it is then set true, so the SET
            // is resent only on an unconfirming reply or every 10 silent polls.
            if (DeviceRec.boPollDevice == false)
            {                
                DateTime DT;
                string sMsg;

                // The checked menu option chooses UTC. Otherwise local machine time is used.
                if (MnuSetGreenwichTime.Checked)
                {
                    DT = System.DateTime.UtcNow.ToUniversalTime(); // UTC time
                }
                else
                {
                    DT = System.DateTime.Now.ToLocalTime(); // local machine time
                }
                sMsg = "";
                DeviceRec.NewDateTime.Clear();
                // The time is sent as two-digit hour, minute and second; for example, 14:05:09 is
                // sent as "14:05:09".
                DeviceRec.NewDateTime.strNewTime = DT.Hour.ToString("00")
                                                 + ":" + DT.Minute.ToString("00")
                                                 + ":" + DT.Second.ToString("00");
                // The date uses a two-digit year, taken as Year % 100, followed by two-digit month
                // and day, separated by "/".
                DeviceRec.NewDateTime.strNewDate = (DT.Year % 100).ToString("00")
                                                 + "/" + DT.Month.ToString("00")
                                                 + "/" + DT.Day.ToString("00");
                // The message sets time and date in one line and then requests ".SHOW TIME;DATE;"
                // so that the reply can confirm them.
                sMsg += ".SET TIME= " + DeviceRec.NewDateTime.strNewTime + ";";
                sMsg += "DATE= " + DeviceRec.NewDateTime.strNewDate + ";" ;
                sMsg += "\r\n.SHOW TIME;DATE;\r\n"; // look for response
                // The clock-error bit is set locally so that the status display shows a clock
                // problem until a later status reply replaces the bits.
                DeviceRec.Status.uStatusBits |= 0x0020; //generate error flag, resets after response with new date
                DeviceRec.SendRequest(sMsg);
                DeviceRec.boPollDevice = true;
            }
            // A reply counts as success only when both the date and the time have been confirmed
            // valid.
            if (DeviceRec.PollDevice()) // data received
            {
                if (DeviceRec.NewDateTime.boValidDate && DeviceRec.NewDateTime.boValidTime)
                {
                    // If the version has not been read yet, the device goes back through the full
                    // configuration read instead of going straight to READY.
                    DeviceRec.DeviceState = (DeviceRec.Version.boDataRead ? eDeviceStates.READY : eDeviceStates.READ_CONFIG);
                    DeviceRec.boSetNewDate = false;
                    DeviceRec.strDebugData += ".Info='Date and time set to.. " + DeviceRec.NewDateTime.strNewDate + " " + DeviceRec.NewDateTime.strNewTime + "'\r\n";
                }
                else if (DeviceRec.iTimeout++ <= ConstDef.LONG_TIMEOUT) // <= 10 seconds
                {
                    // An invalid reply also adds to the timeout count. Within LONG_TIMEOUT the
                    // flag is cleared, which resends the SET on the next call; beyond it the flag
                    // stays set and the next silent call moves to ERROR.
                    DeviceRec.boPollDevice = false; // try again
                }
            }
            else // nothing received..increment timeout 
            {
                // With no reply, the count moves to ERROR after LONG_TIMEOUT, and every tenth call
                // shows "not responding" and resends the SET.
                if (DeviceRec.iTimeout++ > ConstDef.LONG_TIMEOUT) // > 10 seconds
                {
                    DeviceRec.DeviceState = eDeviceStates.ERROR;
                }
                else if (DeviceRec.iTimeout % 10 == 0)
                {
                    UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "not responding", DeviceRec.Status.strSignalLevel, DeviceRec.Status.strUdVar, DeviceRec.Status.strCn2, DeviceRec.Status.strHFree);
                    DeviceRec.boPollDevice = false;
                }
            }
        }

        /// <summary>
        /// Waits before reconnecting. The row says "device is offline" while the counter is low,
        /// then the state moves to REOPEN after the counter passes RECONNECT_TIMEOUT.
        /// </summary>
        private void doErrorState(ref DeviceRecord DeviceRec)
        {
            int id;
            string sFlag;

            id = DeviceRec.iDeviceID;
            sFlag = (id == iDisplayedDevice ? "*" : "");
            // Both tests post-increment iTimeout, so once it reaches 2 each call adds two. For
            // example, starting at 0: the first call shows offline and leaves 1; the second shows
            // offline and leaves 2; the third leaves 4. REOPEN therefore comes after about half as
            // many calls as RECONNECT_TIMEOUT.
            if (DeviceRec.iTimeout++ < 2)
            {
                UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "device is offline","","","","");
            }
            else if (DeviceRec.iTimeout++ > ConstDef.RECONNECT_TIMEOUT)
            {
                // REOPEN hands the device to doReOpenDevice, which restarts the sequence at START
                // if the port opens again.
                UpdateDeviceRecord(id, (id + 1).ToString("00"), DeviceRec.PortName + sFlag, DeviceRec.Version.strSerialNr, "reconnecting device", "", "", "", "");
                DeviceRec.DeviceState = eDeviceStates.REOPEN;
            }
        }
    }
}
