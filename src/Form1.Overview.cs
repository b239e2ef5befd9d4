/*
 * Polls the serial instruments held in Device.Items, shows their state in a fixed grid of labels,
 * and writes their data to a log file, a status pane and a chart. timer1_Tick converts the wall
 * clock into change flags that last for one tick, runs ExploreDevice for each open device that is
 * not suspended, and uses the flags to schedule logging, output, plotting and log-file rotation.
 * AssignAllDeviceRecords must fill the per-column label arrays before UpdateDeviceRecord or
 * ClearDeviceOverview write to them. The click and option handlers change the shared selection
 * indexes and the device bit masks that the tick and ShowSelectedDevice read back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;

namespace LasMk2Explorer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Runs one step of a device's state machine and then prints and clears the debug text and
        /// error that the step left on the record. Out-of-range or empty slots are skipped without
        /// any change.
        /// </summary>
        private void ExploreDevice(int iDeviceID)
        {
            if (iDeviceID < 0 || iDeviceID >= Device.RecordCount)
                return;
            if (Device.Items[iDeviceID] == null)
                return;
            // Each handler gets this local by ref, and the debug and error handling below reads
            // the record through it.
            DeviceRecord processItem = Device.Items[iDeviceID];
            // The state picks exactly one handler per call, so a device moves through its states
            // over successive ticks. NOT_ASSIGNED does nothing.
            switch (Device.Items[iDeviceID].eDeviceState)
            {
                case eDeviceStates.REOPEN:
                    doReOpenDevice(ref processItem);
                    break;
                case eDeviceStates.START:
                    doStartCommunication(ref processItem);
                    break;
                case eDeviceStates.READ_CONFIG:
                    doReadConfiguration(ref processItem);
                    break;
                case eDeviceStates.READY:
                    doReadStatusInfo(ref processItem);
                    break;
                case eDeviceStates.UPDATE_CONFIG:
                    doUpdateConfiguration(ref processItem);
                    break;
                case eDeviceStates.RESTART_DEVICE:
                    doRestartDevice(ref processItem);
                    break;
                case eDeviceStates.SET_DATE_TIME:
                    doSetDateAndTime(ref processItem);
                    break;
                case eDeviceStates.ERROR:
                    doErrorState(ref processItem);
                    break;
                case eDeviceStates.CLOSE:
                    doCloseDevice(ref processItem);
                    break;
                case eDeviceStates.NOT_ASSIGNED:
                    break;
            }
            // Debug text is printed only when this device's bit is set in uEnableOutputDevices.
            // For example, device index 3 with mask 0x08 gives (0x08 >> 3) & 1 = 1, so it prints.
            if (radioButton1.Checked)
            {
                if (CmdStartCommunicationLog.Checked)
                {
                    if (processItem.strDebugData.Length > 0 && (((uEnableOutputDevices >> iDeviceID) & 0x01) != 0))
                        DebugLines_AppendText(processItem.strDebugData.Trim() + "\r\n");
                }
                else
                {
                    // When the communication log is not checked, the device's bit must still be
                    // set, and lines containing ".STATUS" or ".OK" in any letter case are hidden,
                    // so only other traffic appears.
                    if ((processItem.strDebugData.Length > 0) &&
                        (((uEnableOutputDevices >> iDeviceID) & 0x01) != 0) &&
                        !processItem.strDebugData.ToUpper().Contains(".STATUS") &&
                        !processItem.strDebugData.ToUpper().Contains(".OK") )
                        DebugLines_AppendText(processItem.strDebugData.Trim() + "\r\n");
                }
            }
            // Clearing the text after each step keeps the same text from being printed again on
            // the next tick.
            processItem.strDebugData = "";
            // The error text replaces the status box instead of adding to it, so only the latest
            // error stays visible. The flag is then reset so each error is shown only once.
            if (processItem.IsError)
            {
                StatusText.Text = processItem.PortName.PadRight(5) + " : " + processItem.ErrorMessage.Trim() + "\r\n";
                processItem.IsError = false;
            }
        }

        /// <summary>
        /// Tick handler that drives all timed work. Each change flag is set when a clock field
        /// differs from the stored value, acted on within this call, and cleared at the end, so
        /// every flag is true for exactly one tick.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            time = System.DateTime.Now.ToLocalTime();
            iYear = time.Year;
            iMonth = time.Month;
            String strDisplayText = "";
            /*
             * Reset the flags (Booleans)
             */
            if (iDay != time.Day)
            {
                iDay = time.Day;
                boDayChange = true;
            }
            if (iHour != time.Hour)
            {
                iHour = time.Hour;
                boHourChange = true;
            }
            if (iMinute != time.Minute)
            {
                iMinute = time.Minute;
                boMinuteChange = true;
            }
            if (iSeconds != time.Second) // Reading Time is every second
            {
                iSeconds = time.Second;
                boSecondChange = true;
            }
            // A week change is flagged only on a tick where the day changes to a Sunday.
            if (boDayChange)
            {
                if (time.DayOfWeek == DayOfWeek.Sunday)
                    boWeekChange = true;
            }
            // The sub-minute flags are multiples of the new second. At second 30, all five flags
            // are set; at second 45, only the 15 and 5 flags are set; at second 0, all five are
            // set.
            if (boSecondChange)
            {
                if (iSeconds % 30 == 0)             // 2 times a minute
                    bo30SecondChange = true;
                if (iSeconds % 15 == 0)             // Divided by 4 times a minute
                    bo15SecondChange = true;
                if (iSeconds % 10 == 0)             // Divided by 6 times a minute
                    bo10SecondChange = true;
                if (iSeconds % 5 == 0)              // Divided by 12 times a minute
                    bo5SecondChange = true;
                if (iSeconds % 2 == 0)              // Every 2 seconds Divided by 30 times a minute
                    bo2SecondChange = true;
            }

            // The same divisor test is applied to the new minute. Minute 0 sets every minute flag.
            if (boMinuteChange)
            {
                if (iMinute % 30 == 0)             // Even 2 times per hour
                    bo30MinuteChange = true;
                if (iMinute % 15 == 0)             // Divided by 4 times an hour
                    bo15MinuteChange = true;
                if (iMinute % 10 == 0)             // Divided by 6 times an hour
                    bo10MinuteChange = true;
                if (iMinute % 5 == 0)              // Divided by 12 times an hour
                    bo5MinuteChange = true;
                if (iMinute % 2 == 0)              // Every 2 minutes Divided by 30 times an hour
                    bo2MinuteChange = true;
            }

            // Rebuilds one overview row per device slot on every tick. The star marks the device
            // routed to the external display.
            for (int i = 0; i < Device.RecordCount; i++)
            {
                /*
                 * The currently displayed device is marked with a star. (*)
                 */
                strDisplayText = (i == iDisplayedDevice) ? "*" : "";

                /*
                 *  Handle the connection with the supervised device(s)
                 */
                if (Device.Items[i].IsOpen)
                {
                    // Open but suspended devices are skipped entirely. Their rows keep whatever
                    // was last written to them.
                    if (!Device.Items[i].IsSuspended)
                        ExploreDevice(i);
                }
                else
                {
                    // A slot that is created but not open shows its 1-based number with OFFLINE,
                    // and its timeout counter is reset. A slot that was never created shows an
                    // empty row.
                    if (Device.Items[i].IsCreated)
                    {
                        Device.Items[i].iTimeout = 0;
                        UpdateDeviceRecord(i, ((i + 1).ToString("00")), "OFFLINE" + strDisplayText, "", "", "", "","","");
                        if (i == iSelectedDevice)
                            ClearRealTimeData("OFFLINE", "N/A");
                        if (i == iDisplayedDevice)
                            Display.Items[0].DisplayData("008888");
                    }
                    else
                    {
                        Device.Items[i].iTimeout = 0;
                        UpdateDeviceRecord(i, "", "", "", "", "", "","","");
                        if (i == iSelectedDevice)
                            ClearRealTimeData("OFFLINE", "");
                        if (i == iDisplayedDevice)
                            Display.Items[0].DisplayData("008888");
                    }
                }
            }
            // All logging, output and plotting below runs at most once per second, even if the
            // timer fires more often.
            if (boSecondChange)
            {
                UpdateAnalogSensors();
                /*
                 *  Update Logging
                 */
                if (UpdateLogfileNeeded())
                {
                    // Averages are computed just before the record is built and restarted
                    // afterwards, so each log line covers one logging interval. The restart
                    // happens even when the record is too short to append.
                    Sensor.CalculateAverage();
                    Device.CalculateAverage();
                    strLogData = Device.GetLogRecord(Device.eDefaultLogType, time, uEnableLogDevices);
                    // Records of two or fewer non-blank characters are treated as empty and are
                    // not written.
                    if (strLogData.Trim().Length > 2)
                    {
                        Device.LogFile.Append(strLogData);
                        LogTime.Text= time.Hour.ToString("00") + ":" + time.Minute.ToString("00") + ":" + time.Second.ToString("00");
                    }
                    Device.RestartAveraging();
                    Sensor.RestartAveraging();
                }

                /*
                 *  Update Output 
                 */
                if (UpdateStatusLineNeeded())
                {
                    // Uses the communication-log format and the output mask, so the status pane
                    // shows only the devices selected for output.
                    strLogData = Device.GetLogRecord(Device.eDefaultCommunicationLog, time, uEnableOutputDevices);
                    if (strLogData.Trim().Length > 2)
                    {
                        StatusLines_AppendText(strLogData);
                        OutputTime.Text = time.Hour.ToString("00") + ":" + time.Minute.ToString("00") + ":" + time.Second.ToString("00");
                    }
                }

                /*
                 *  Update Plot
                 */
                if (UpdateChartNeeded())
                {
                    UpdateChart(iSelectedPlot, iEnabledPlotDevice);
                    ChartTime.Text = time.Hour.ToString("00") + ":" + time.Minute.ToString("00") + ":" + time.Second.ToString("00");
                }
                /*
                 *  Update Progresss Bar (after second change)
                 */
                LogProgress.Value = time.Second % LogProgress.Maximum;
            }

            if (boMinuteChange)
            {
                // Once a minute, the open log file gets its periodic Update call.
                if (Device.LogEnabled)
                    Device.LogFile.Update();
            }
            // On a Sunday day change, both the weekly and the daily reopen can run if both options
            // are checked.
            if (boWeekChange)
            {
                if (Device.LogEnabled && CreateWeekLogFile.Checked)
                    Device.LogFile.ReOpen();
            }
            if (boDayChange)
            {
                if (Device.LogEnabled && CreateDayLogFile.Checked)
                    Device.LogFile.ReOpen();
                // When synchronisation is enabled, the PC clock is sent to all devices once a day,
                // at the day change.
                if (MnuSynchronizeDevice.Checked)
                {
                    Device.SetDateAndTime();
                    StatusLines_AppendText("Date and Time Sent to All Devices " + time.ToLongDateString() + " " + time.ToLongTimeString()+ "\r\n");
                }
            }
            /*
             * Reset Timer Booleans (flags)
             */
            boSecondChange = bo2SecondChange = bo5SecondChange = bo10SecondChange = bo15SecondChange = bo30SecondChange = false;
            boMinuteChange = bo2MinuteChange = bo5MinuteChange = bo10MinuteChange = bo15MinuteChange = bo30MinuteChange = false;
            boHourChange = boDayChange = boWeekChange = false;
        }

        /// <summary>
        /// One-shot timer handler: it lifts the poll suspension and disables itself, so it must be
        /// re-enabled each time it is needed.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            boSuspendPollDevice = false;
            timer2.Enabled = false;
        }

        /// <summary>
        /// Puts the first overview row's labels into slot 0 of each column array, so
        /// UpdateDeviceRecord can address that row by index.
        /// </summary>
        private void AssignDeviceRecord01()
        {
            DeviceNumberText[0] = DeviceNumber01;
            ComportText[0] = Comport01;
            SerialNrText[0] = SerialNr01;
            DeviceStatusText[0] = DeviceStatus01;
            SignalLevelText[0] = SignalLevel01;
            UdemodText[0] = Udemod01;
            Cn2_Text[0] = Cn2_01;
            HFree_Text[0] = HFree_01;
        }

        private void AssignDeviceRecord02()
        {
            DeviceNumberText[1] = DeviceNumber02;
            ComportText[1] = Comport02;
            SerialNrText[1] = SerialNr02;
            DeviceStatusText[1] = DeviceStatus02;
            SignalLevelText[1] = SignalLevel02;
            UdemodText[1] = Udemod02;
            Cn2_Text[1] = Cn2_02;
            HFree_Text[1] = HFree_02;
        }

        private void AssignDeviceRecord03()
        {
            DeviceNumberText[2] = DeviceNumber03;
            ComportText[2] = Comport03;
            SerialNrText[2] = SerialNr03;
            DeviceStatusText[2] = DeviceStatus03;
            SignalLevelText[2] = SignalLevel03;
            UdemodText[2] = Udemod03;
            Cn2_Text[2] = Cn2_03;
            HFree_Text[2] = HFree_03;
        }

        private void AssignDeviceRecord04()
        {
            DeviceNumberText[3] = DeviceNumber04;
            ComportText[3] = Comport04;
            SerialNrText[3] = SerialNr04;
            DeviceStatusText[3] = DeviceStatus04;
            SignalLevelText[3] = SignalLevel04;
            UdemodText[3] = Udemod04;
            Cn2_Text[3] = Cn2_04;
            HFree_Text[3] = HFree_04;
        }

        private void AssignDeviceRecord05()
        {
            DeviceNumberText[4] = DeviceNumber05;
            ComportText[4] = Comport05;
            SerialNrText[4] = SerialNr05;
            DeviceStatusText[4] = DeviceStatus05;
            SignalLevelText[4] = SignalLevel05;
            UdemodText[4] = Udemod05;
            Cn2_Text[4] = Cn2_05;
            HFree_Text[4] = HFree_05;
        }

        private void AssignDeviceRecord06()
        {
            DeviceNumberText[5] = DeviceNumber06;
            ComportText[5] = Comport06;
            SerialNrText[5] = SerialNr06;
            DeviceStatusText[5] = DeviceStatus06;
            SignalLevelText[5] = SignalLevel06;
            UdemodText[5] = Udemod06;
            Cn2_Text[5] = Cn2_06;
            HFree_Text[5] = HFree_06;
        }

        private void AssignDeviceRecord07()
        {
            DeviceNumberText[6] = DeviceNumber07;
            ComportText[6] = Comport07;
            SerialNrText[6] = SerialNr07;
            DeviceStatusText[6] = DeviceStatus07;
            SignalLevelText[6] = SignalLevel07;
            UdemodText[6] = Udemod07;
            Cn2_Text[6] = Cn2_07;
            HFree_Text[6] = HFree_07;
        }

        private void AssignDeviceRecord08()
        {
            DeviceNumberText[7] = DeviceNumber08;
            ComportText[7] = Comport08;
            SerialNrText[7] = SerialNr08;
            DeviceStatusText[7] = DeviceStatus08;
            SignalLevelText[7] = SignalLevel08;
            UdemodText[7] = Udemod08;
            Cn2_Text[7] = Cn2_08;
            HFree_Text[7] = HFree_08;
        }

        private void AssignDeviceRecord09()
        {
            DeviceNumberText[8] = DeviceNumber09;
            ComportText[8] = Comport09;
            SerialNrText[8] = SerialNr09;
            DeviceStatusText[8] = DeviceStatus09;
            SignalLevelText[8] = SignalLevel09;
            UdemodText[8] = Udemod09;
            Cn2_Text[8] = Cn2_09;
            HFree_Text[8] = HFree_09;
        }

        private void AssignDeviceRecord10()
        {
            DeviceNumberText[9] = DeviceNumber10;
            ComportText[9] = Comport10;
            SerialNrText[9] = SerialNr10;
            DeviceStatusText[9] = DeviceStatus10;
            SignalLevelText[9] = SignalLevel10;
            UdemodText[9] = Udemod10;
            Cn2_Text[9] = Cn2_10;
            HFree_Text[9] = HFree_10;
        }

        /// <summary>
        /// First points every slot at the tenth row's labels, so any slot above index 9 still
        /// refers to real controls. The ten explicit assignments then give slots 0 to 9 their own
        /// rows, and finally all rows are blanked.
        /// </summary>
        private void AssignAllDeviceRecords()
        {
            for (int i = 0; i < ConstDef.MAX_DEVICES; i++)
            {
                DeviceNumberText[i] = DeviceNumber10;
                ComportText[i] = Comport10;
                SerialNrText[i] = SerialNr10;
                DeviceStatusText[i] = DeviceStatus10;
                SignalLevelText[i] = SignalLevel10;
                UdemodText[i] = Udemod10;
                Cn2_Text[i] = Cn2_10;
                HFree_Text[i] = HFree_10;
            }
            AssignDeviceRecord01();
            AssignDeviceRecord02();
            AssignDeviceRecord03();
            AssignDeviceRecord04();
            AssignDeviceRecord05();
            AssignDeviceRecord06();
            AssignDeviceRecord07();
            AssignDeviceRecord08();
            AssignDeviceRecord09();
            AssignDeviceRecord10();
            ClearDeviceOverview();
        }

        /// <summary>
        /// Writes one overview row. An index outside 0 to MAX_DEVICES-1 is ignored without an
        /// error. strVariance goes to the Udemod column.
        /// </summary>
        private void UpdateDeviceRecord(
            int recno,
            string strDeviceNr,
            string strComportID,
            string strSerialNr,
            string strStatus,
            string strSignalLevel,
            string strVariance,
            string strCn2,
            string strHFree
            )
        {
            if (recno >= 0 && recno < ConstDef.MAX_DEVICES)
            {
                DeviceNumberText[recno].Text = strDeviceNr;
                ComportText[recno].Text = strComportID;
                SerialNrText[recno].Text = strSerialNr;
                DeviceStatusText[recno].Text = strStatus;
                SignalLevelText[recno].Text = strSignalLevel;
                UdemodText[recno].Text = strVariance;
                Cn2_Text[recno].Text = strCn2;
                HFree_Text[recno].Text = strHFree;
            }
        }

        private void ClearDeviceOverview()
        {
            for (int i = 0; i < ConstDef.MAX_DEVICES; i++)
                UpdateDeviceRecord(i, "", "", "", "", "","","","");
        }

        /// <summary>
        /// Refreshes every selected-device label and the output and plot routing for one device.
        /// Any exception is caught and ignored, so labels set before the failure keep their new
        /// values.
        /// </summary>
        private void ShowSelectedDevice(int idevice)
        {
            try
            {
                // Wraps the index into range. For example, with 10 records, index 12 becomes 2.
                // With zero records, this throws and the catch block ends the method.
                idevice %= Device.RecordCount;
                uOldStatusFlags = 0x80000000;       // Reset Status Flags 
                SelectedDevice.Text =
                SelectedDevice0.Text =
                SelectedDevice1.Text =
                SelectedDevice2.Text =
                SelectedDevice4.Text =
                SelectedDevice5.Text =
                SelectedDevice6.Text = (idevice + 1).ToString("00");
                InstrumentName.Text = Device.Items[idevice].strDeviceName;
                if (Device.Items[idevice].IsOpen)
                {
                    SelectedComPort.Text = Device.Items[idevice].PortName;
                    SelectedBaudrate.Text = Device.Items[idevice].BaudRate;
                    SelectedParity.Text = Device.Items[idevice].DataFormat;
                }
                else
                {
                    SelectedComPort.Text = "OFFLINE";
                    SelectedBaudrate.Text = "-";
                    SelectedParity.Text = "-";
                }
                ReadyStatus.Text = SelectedComPort.Text;
                /*
                 * Communication Logging
                 */
                if (OutputSelectedDevice.Checked)
                {// Selected Device
                    // With a single output device, the mask gets only that device's bit. For
                    // example, index 2 gives 0x04. With the all-devices option, the mask is left
                    // unchanged here.
                    uEnableOutputDevices = (uint)(1 << idevice);
                }
                if (OutputAllDevices.Checked)
                {// All Devices
                    SelectedDevice4.Text = "ALL";
                }

                /*
                 *  Plotting Data
                 */
                if (CmdStartPlot.Checked)
                {
                    if (PlotSelectedDevice.Checked)
                    {
                        SelectedDevice2.Text = (iEnabledPlotDevice+1).ToString("00");
                        SelectChartTitles(iSelectedPlot, iEnabledPlotDevice);
                    }
                    if (PlotAllDevices.Checked)
                    {
                        SelectedDevice2.Text = "ALL";
                        SelectChartTitles(iSelectedPlot, iEnabledPlotDevice);
                    }
                }
                else
                {
                    if (PlotAllDevices.Checked)
                    {
                        SelectedDevice2.Text = "ALL";
                        SelectChartTitles(iSelectedPlot, -1);
                    }
                    else
                    {
                        SelectedDevice2.Text = SelectedDevice.Text;
                        SelectChartTitles(iSelectedPlot,idevice);
                    }
                }
            }
            catch (Exception)
            {
                ;
            }
        }

        /// <summary>
        /// Moves to the next created slot, wrapping around. With 10 slots and index 8, it checks 9,
        /// 0, 1 and so on up to 8, so the current slot is checked last. If no slot is created, it
        /// falls back to index 0.
        /// </summary>
        private void CmdNextDevice_Click(object sender, EventArgs e)
        {
            int idevice = iSelectedDevice;
            if (Device.Items == null) return;
            for (int i = idevice + 1; i <= idevice + Device.RecordCount; i++)
            {
                if (Device.Items[i % Device.RecordCount].IsCreated)
                {
                    iSelectedDevice = (i % Device.RecordCount);
                    ShowSelectedDevice(iSelectedDevice);
                    return;
                }
            }
            iSelectedDevice = 0;
            ShowSelectedDevice(iSelectedDevice);
        }

        private void CmdPrevDevice_Click(object sender, EventArgs e)
        {
            int idevice = iSelectedDevice;
            if (Device.Items == null) return;
            // Runs backwards from the slot just before the current one. For example, with 10 slots
            // and index 0, i starts at 9, goes down to 0, and ends on the current slot.
            for (int i = idevice + Device.RecordCount - 1; i >= idevice; i--)
            {
                if (Device.Items[i % Device.RecordCount].IsCreated)
                {
                    iSelectedDevice = (i % Device.RecordCount);
                    ShowSelectedDevice(iSelectedDevice);
                    return;
                }
            }
            iSelectedDevice = 0;
            ShowSelectedDevice(iSelectedDevice);
        }

        private void MnuSuspendOutput_Click(object sender, EventArgs e)
        {
            CmdStartCommunicationLog.Checked = !CmdStartCommunicationLog.Checked;
        }

        private void MnuSetupConfiguration_Click(object sender, EventArgs e)
        {
            Form5 f = new Form5();
            f.ShowDialog();
        }

        /// <summary>
        /// Returns true when the log is open and the user chooses to keep it, and callers then
        /// abort. Returns false when no log was open or when the user agreed to close it.
        /// </summary>
        private Boolean LogIsOpenWarning()
        {
            if (CmdStartLog.Checked)
            {
                DialogResult result = MessageBox.Show("The Logfile is open.\r\n\r\nDo you want to close the logfile?", 
                    "Close LogFile",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Information);
                if (result == DialogResult.Yes)
                {
                    // Unchecking the start button is how the log is stopped. The status label is
                    // then made visible so its closed state is shown.
                    CmdStartLog.Checked = false;
                    LogStatus.Visible = true;
                    return false;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the displayed device as a two-digit, 1-based number. The field is left blank when
        /// no device is routed (-1) or when the display port is not open.
        /// </summary>
        private void ShowDisplayedDeviceID()
        {
            if (iDisplayedDevice >= 0 && Display.Items[0].IsOpen)
                DisplayedDeviceNr.Text = (iDisplayedDevice + 1).ToString("00");
            else
                DisplayedDeviceNr.Text = "";
        }

        /// <summary>
        /// Also clears the communication log by clicking its button from code, so both panes are
        /// emptied together.
        /// </summary>
        private void CmdClearErrorLog_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            StatusText.Clear();
            CmdClearCommunicationLog.PerformClick();
        }

        private void CmdRestartAllDevices_Click(object sender, EventArgs e)
        {
            Device.RestartAllDevices();
        }

        private void CmdSetDateAndTime_Click(object sender, EventArgs e)
        {
            Device.SetDateAndTime();
        }

        /// <summary>
        /// CheckedChanged fires both when the option is checked and when it is cleared, so the else
        /// branch restores the normal buttons when calibration mode is left.
        /// </summary>
        private void OptionCalibrationMode_CheckedChanged(object sender, EventArgs e)
        {
            StatusText.Clear();
            ShowCalibrationTabPages();
            EnableBasicControls(true);
            
            if (OptionCalibrationMode.Checked)
            {// Calibration Mode
                // The calibration button takes the add-device button's place on screen, and the
                // add-device button is hidden.
                CmdStartCalibration.Top = CmdAddDevice.Top;
                CmdStartCalibration.Left = CmdAddDevice.Left;
                CmdStartCalibration.Text = "Start Calibration";
                CmdAddDevice.Visible        = false;
                CmdStartCalibration.Visible = true;
                StatusText.Clear();
                OperationalModeStatus.Text = "Calibration Mode";
            }
            else
            {// Normal Mode
                CmdStartCalibration.Visible = CmdPrintCalibrationReport.Visible = false;
                CmdRemoveAllDevices.Text = "Remove All Devices";
                CmdAddDevice.Visible = true;
            }
            ShowSelectedDevice(iSelectedDevice);
            ShowDisplayedDeviceID();
        }

        private void OptionNormalOperation_CheckedChanged(object sender, EventArgs e)
        {
            StatusText.Clear();
            ShowDefaultTabPages();
            EnableBasicControls(true);
            if (OptionNormalOperation.Checked)
            {// Normal Mode
                OperationalModeStatus.Text = "Normal Operation";
            }
        }

        private void OptionFactoryMode_CheckedChanged(object sender, EventArgs e)
        {
            StatusText.Clear();
            ShowFactoryTabPages();
            EnableBasicControls(true);
            if (OptionFactoryMode.Checked)
            {// Factory Mode
                // The diagnostics object gets the form's test controls and default limits, and all
                // completion signals are cleared before the first test is shown.
                Diagnostics.SetupDisplayItems(TestDirections,TestValue,TestResult);
                Diagnostics.SetupButtons(SelectNextTest, CmdRepeatTest);
                Diagnostics.SetupInputItems(ValueDVM, LabelEnterValueDVM, LabelUnitsDVM);
                Diagnostics.SetDefaultTestLimits();
                ClearAllTestCompletedSignals();
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.TestStart);
                OperationalModeStatus.Text = "Factory Mode";
            }
        }

        /// <summary>
        /// Runs only when no log is open or the user agreed to close it. The selection labels are
        /// refreshed only when the dialog returns OK, but the device buttons are shown either way.
        /// </summary>
        private void CmdAddDevice_Click(object sender, EventArgs e)
        {
            if (!LogIsOpenWarning())
            {
                Form2 f = new Form2();
                if (f.ShowDialog() == DialogResult.OK)
                {
                    ShowDisplayedDeviceID();
                    ShowSelectedDevice(iSelectedDevice);
                }
                CmdPrintCalibrationReport.Visible    = false;
                CmdSetDateAndTime.Visible       = CmdRestartAllDevices.Visible = true;
                CmdRemoveAllDevices.Visible     = true;
            }
        }

        private void CmdRemoveAllDevices_Click(object sender, EventArgs e)
        {
            String message = (CmdStartLog.Checked) ?
                "The Logfile is open.\r\n\r\nDo you want to close the logfile and remove all devices? " :
                "Do you want to remove ALL devices ?";
            DialogResult result = MessageBox.Show(message,
                "Remove All Devices",
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Information);
            if (result == DialogResult.Yes)
            {
                StatusText.Clear();
                CmdStartLog.Checked = false;
                label5.Text = " EXPLORER OVERVIEW ";
                // Slots from the last one down to index 1 have their ports disposed, while slot 0
                // is only closed. The first slot therefore stays created and shows as OFFLINE.
                for (int i = Device.RecordCount - 1; i >= 1; i--)
                    Device.Items[i].DisposePort();
                Device.Items[0].Close();
                ShowDisplayedDeviceID();
                ShowSelectedDevice(iSelectedDevice);
                CmdRestartAllDevices.Visible = CmdSetDateAndTime.Visible = CmdRemoveAllDevices.Visible = false;
                CmdPrintCalibrationReport.Visible = false ;
                PanelSelectApplication.Visible = true;
                if (OptionCalibrationMode.Checked) 
                {
                    iSelectedDevice = 0;
                    ShowSelectedDevice(iSelectedDevice);
                }
            }
        }

        /// <summary>
        /// Replaces the current setup with seven fixed calibration slots and the display, then
        /// configures and starts logging and plotting. Any exception reports its message and
        /// returns the form to the add-device state.
        /// </summary>
        private void CmdStartCalibration_Click(object sender, EventArgs e)
        {
            if (!LogIsOpenWarning())
            {
                CmdPrintCalibrationReport.Visible = false;
                try
                {
                    Form4 f = new Form4();
                    if (f.ShowDialog() == DialogResult.Yes)
                    {
                        label5.Text = (" EXPLORER OVERVIEW  [ORDER NR : " + Form4.strProductionOrder +
                            ", CALIBRATE BEFORE : " + Form4.strShipMentDate + "]").ToUpper();
                        StatusText.Clear();
                        // Every existing port, including the display's, is disposed before the new
                        // slots are created, so no earlier port stays attached.
                        for (int i = Device.RecordCount - 1; i >= 0; i--)
                            Device.Items[i].DisposePort();
                        Display.Items[0].DisposePort();
                        for (int i = 0; i < 7; i++)
                        {
                            Device.Items[i].CreatePort();
                            // Automatic baud detection is turned off, so each slot uses the
                            // default device baud rate given to Open.
                            Device.Items[i].boAutoBaud = false;
                            switch (i)
                            {
                                case 0: Device.Items[i].strDeviceName = "REF# 1"; break;
                                case 1: Device.Items[i].strDeviceName = "REF# 2"; break;
                                case 6: Device.Items[i].strDeviceName = "PARTNER LAB"; break;
                                // Slots 2 to 5 are customer units numbered from 1. For example,
                                // slot 2 becomes "CUST# 1" and slot 5 becomes "CUST# 4".
                                default: Device.Items[i].strDeviceName = "CUST# " + (i - 1).ToString(); break;
                            }
                            // Slot 0 opens COM20 and slot 6 opens COM26. A failed open only
                            // adds its message to the status text, and the loop goes on with the
                            // next slot.
                            if (!Device.Items[i].Open("COM" + (i + ConstDef.FIRST_COMPORT_DEVICE).ToString(), ConstDef.DEFAULT_BAUDRATE_DEVICE, 8, StopBits.One, Parity.None, 250, 250))
                                StatusText.AppendText(Device.Items[i].ErrorMessage);
                        }
                        CmdRemoveAllDevices.Visible = true;
                        Display.Items[0].CreatePort();
                        if (!Display.Items[0].Open("COM" + ConstDef.DEFAULT_COMPORT_DISPLAY.ToString(), ConstDef.DEFAULT_BAUDRATE_DISPLAY, 8, StopBits.One, Parity.None, 250, 250))
                            StatusText.AppendText(Display.Items[0].ErrorMessage);
                        DisplayedDeviceNr.Visible = label19.Visible = Display.Items[0].IsOpen;
                        if (Display.Items[0].IsOpen)
                        {
                            CmdConfigDisplay.Text = "Configure Display";
                            iDisplayedDevice = 6;           // Always the partner lab device
                        }
                        else
                        {
                            CmdConfigDisplay.Text = "Add Display"; ;
                            iDisplayedDevice = -1;          // No Display Present
                        }
                        ShowSelectedDevice(iSelectedDevice);
                        ShowDisplayedDeviceID();
                        // Logging is set to all devices, the calibration format and the common
                        // sensors before CmdStartLog is checked, so the log opens with these
                        // settings and the directory chosen in the dialog.
                        CmdSelectAllLogDevices.Checked = true;
                        OptionCalibrationLogV1.Checked = true;
                        SelectedLogInterval.SelectedIndex = 9;
                        LogDirectory.Text = Form4.strOutputDirectory;
                        OptionLogCommonSensors.Checked = true;
                        CmdStartLog.Checked = true;
                        // Plotting is stopped while the chart time base, the selected-device mode
                        // and the selection are changed, then restarted on device index 1, the
                        // second reference.
                        CmdStartPlot.Checked = false;
                        SelectTimeBaseChart.SelectedIndex = 6;
                        PlotSelectedDevice.Checked = true;
                        radioButton7.Checked = true;
                        iSelectedDevice = 1;
                        ShowSelectedDevice(iSelectedDevice);
                        CmdStartPlot.Checked = true;
                        CmdRemoveAllDevices.Visible = CmdPrintCalibrationReport.Visible = true;
                        CmdRestartAllDevices.Visible = CmdSetDateAndTime.Visible = true;
                        CmdStartCalibration.Text = "Restart Calibration";
                        CmdRemoveAllDevices.Text = "Stop Calibration";
                        PanelSelectApplication.Visible = false;
                        StatusText.AppendText("The calibration mode is set for all instruments.\r\n");
                    }
                }
                catch (Exception ex)
                {
                    StatusText.AppendText(ex.Message);
                    CmdStartCalibration.Visible = false;
                    CmdAddDevice.Visible = true;
                    PanelSelectApplication.Visible = true;
                }
            }
        }

        private void CmdPrintCalibrationReport_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Sorry This feature is not supported. Plaese contact the R&D Department.",
                "Print Report",
                MessageBoxButtons.OK,
                MessageBoxIcon.Information);
        }

        /// <summary>
        /// After the display dialog closes, the routed device is taken from Form3 only if the
        /// display port ended up open. Otherwise it is set to -1 and the number labels are hidden.
        /// </summary>
        private void CmdConfigDisplay_Click(object sender, EventArgs e)
        {
            Form3 f3 = new Form3();
            f3.ShowDialog();
            if (Display.Items[0].IsOpen)
            {
                CmdConfigDisplay.Text = "Configure Display";
                iDisplayedDevice = Form3.iDisplayedDevice;
            }
            else
            {
                CmdConfigDisplay.Text = "Add Display";
                iDisplayedDevice = -1;
            }
            DisplayedDeviceNr.Visible = label19.Visible = Display.Items[0].IsOpen;
            ShowDisplayedDeviceID();
        }

      
        /// <summary>
        /// Reads the clicked label's own text, so this handler works for any row label it is
        /// attached to. "03" gives id 2. A blank or non-numeric text parses to -1, gives -2 and is
        /// rejected.
        /// </summary>
        private void DeviceNumber01_Click(object sender, EventArgs e)
        {
            Label l = (Label)sender;
            int id = Parse.ParseInt(l.Text.Trim(), -1)-1;
            if (id >= 0 && id < Device.RecordCount && Device.Items[id].IsCreated)
            {
                iSelectedDevice = id;
                ShowSelectedDevice(iSelectedDevice);
                try
                {
                    // Failures while switching tabs are ignored, and the selection above stays in
                    // effect.
                    tabControl1.SelectTab(PageInstrument);
                }
                catch (Exception)
                {
                    ;
                }
            }
        }

        private void CmdClearDeviceStatusFlags_Click(object sender, EventArgs e)
        {
            StatusFlags.Clear();
        }

        private void CmdRefresh_Click(object sender, EventArgs e)
        {
            // Only sets a flag on the selected device's record. Reading it back is left to that
            // device's state handling.
            Device.Items[iSelectedDevice].ReadConfiguration = true;
        }

        private void OptionCalibrationLogV1_CheckedChanged(object sender, EventArgs e)
        {
            // This handler does not check Checked, so it also runs when this option is cleared.
            Device.eDefaultLogType = eLogTypes.CalibrationLogFileOutput;
        }

        private void OptionStandardLogV1_CheckedChanged(object sender, EventArgs e)
        {
            Device.eDefaultLogType = eLogTypes.StandardLogFileOutput;
        }

        private void OptionSimpleLogV1_CheckedChanged(object sender, EventArgs e)
        {
            Device.eDefaultLogType = eLogTypes.SimpleLogFileOutput;
        }

        private void CmdSelectLogDirectory_Click(object sender, EventArgs e)
        {
            // The folder is stored both in the text box and in Device.strLogDirectory, and only
            // when the user confirms.
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                LogDirectory.Text = Device.strLogDirectory = folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Opens or closes the log file as the button is checked or cleared. The interval is reset
        /// to -1 first and set to the selected index only after a successful open.
        /// </summary>
        private void CmdStartLog_CheckedChanged(object sender, EventArgs e)
        {
            Device.iLogInterval = -1;
            if (CmdStartLog.Checked)
            {
                /*
                 *  Open Logfile
                 */
                if (LogDirectory.Text.Trim().Length <= 5)
                    CmdSelectLogDirectory_Click(null, null);
                if (LogDirectory.Text.Trim().Length > 5)
                {
                    // Each checked device box sets one bit, with device 01 as bit 0. For example,
                    // 01 and 03 checked give 1 + 4 = 5.
                    uEnableLogDevices = 0;
                    if (LogDevice01.Checked) uEnableLogDevices += 1 << 0;
                    if (LogDevice02.Checked) uEnableLogDevices += 1 << 1;
                    if (LogDevice03.Checked) uEnableLogDevices += 1 << 2;
                    if (LogDevice04.Checked) uEnableLogDevices += 1 << 3;
                    if (LogDevice05.Checked) uEnableLogDevices += 1 << 4;
                    if (LogDevice06.Checked) uEnableLogDevices += 1 << 5;
                    if (LogDevice07.Checked) uEnableLogDevices += 1 << 6;
                    if (LogDevice08.Checked) uEnableLogDevices += 1 << 7;
                    if (LogDevice09.Checked) uEnableLogDevices += 1 << 8;
                    if (LogDevice10.Checked) uEnableLogDevices += 1 << 9;

                    // A log is opened only if at least one device is selected. Averaging is
                    // restarted so the first record starts clean.
                    if (uEnableLogDevices != 0)
                    {
                        Device.RestartAveraging();
                        Sensor.boEnable = OptionLogCommonSensors.Checked;
                        if (Device.LogFile.Open(LogDirectory.Text, Device.CreateTitles("Version 1.0"), Device.CreateHeaderLines(Device.eDefaultLogType)))
                        {
                            // Directory and device selection are locked while the log is open, so
                            // the columns cannot change in the middle of a file.
                            CmdSelectLogDirectory.Enabled = false;
                            LogDirectory.Enabled = false;
                            PanelEnableDevices.Enabled = PanelConfigureLogFile.Enabled = false;
                            CmdStartLog.Text = "Stop";
                            Device.iLogInterval = SelectedLogInterval.SelectedIndex;
                            LogStatus.Visible = true;
                            LogStatus.Text = "LOG OPEN";

                            LogTime.Text = "Log Open";
                            LogProgress.Visible = true;
                        }
                        else
                        {
                            MessageBox.Show(" FOUT1");
                            LogDirectory.Text = "";
                            // Clearing the button rolls the start back. If this handler is
                            // attached to its CheckedChanged, the closing branch below then runs.
                            CmdStartLog.Checked = false;
                        }
                    }
                    else
                    {
                        MessageBox.Show(" FOUT2");
                        LogDirectory.Text = "";
                        CmdStartLog.Checked = false;
                    }
                }
                else
                {
                    LogDirectory.Text = "??";
                    MessageBox.Show(" FOUT3");
                    CmdStartLog.Checked = false;
                }
            }
            else
            {
                // Closing branch: unlocks the log settings, hides the progress display, closes the
                // file and stops sensor logging.
                CmdSelectLogDirectory.Enabled      = true;
                LogDirectory.Enabled        = true;
                PanelEnableDevices.Enabled  = PanelConfigureLogFile.Enabled = true;
                CmdStartLog.Text            = "Start";
                LogTime.Text                = "Log Closed";
                LogStatus.Visible           = false;
                LogStatus.Text              = "LOG CLOSED";
                LogProgress.Visible         = false;
                Device.LogFile.Close();
                Sensor.boEnable             = false;
            }
        }
    }
}
