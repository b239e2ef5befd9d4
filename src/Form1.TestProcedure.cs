/*
 * Drives a device through a fixed sequence of service tests, one step per call, as a state machine
 * keyed on the record's selected test ID. SetupTestProcedure creates a fresh command window
 * (Form6), clears its queues and dispatches to one step handler. Most tests come in pairs: a base
 * step writes test commands, calls ShowDialog with the device ID and then selects its Busy step.
 * The Busy step reads the outcome from the record or from the DVM value typed into the form, marks
 * a result checkbox and selects either the next test or the base step again. Each handler chooses
 * what runs next by setting Diagnostics.SelectedTest.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace LasMk2Explorer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Entry point for one step of the procedure. The step comes from record.SelectedTestID,
        /// not from Diagnostics.SelectedTest. Handlers change SelectedTest to pick the next step,
        /// so a later call with a new record continues the sequence.
        /// </summary>
        private void SetupTestProcedure(Diagnostics.TestRecord record, int iDeviceID)
        {
            // A new Form6 is built on every call, so commands never carry over between steps.
            // Handlers take it by ref but only write to it and show it.
            Form6 CommandLine = new Form6();

            // Clears the queues before a handler writes, so ShowDialog only handles the commands
            // queued during this step.
            CommandLine.ClearQueues();

            StatusText.Text = "";

            // When a Busy step finds the result neither passed nor completed, it leaves
            // SelectedTest unchanged. The same Busy step is then evaluated again on a later call.
            switch (record.SelectedTestID)
            {
                case Diagnostics.eTestID.TestStart:
                    TestStart(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.StartupWarning:
                    StartupWarning(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.CommunicationTest:
                    CommunicationTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.CommunicationTestBusy:
                    CommunicationTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.FrequencyResponse10Hz:
                    FrequencyResponse10Hz(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.FrequencyResponse10HzBusy:
                    FrequencyResponse10HzBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.FrequencyResponse300Hz:
                    FrequencyResponse300Hz(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.FrequencyResponse300HzBusy:
                    FrequencyResponse300HzBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.OffsetTest:
                    OffsetTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.OffsetTestBusy:
                    OffsetTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AnalogOutputTest1000mV:
                    AnalogOutputTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AnalogOutputTest1000mVBusy:
                    AnalogOutputTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AnalogOutputTest10mV:
                    AnalogOffsetTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AnalogOutputTest10mVBusy:
                    AnalogOffsetTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.HeaterCurrentAndAlarm:
                    HeaterAndAlarmTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.HeaterCurrentAndAlarmBusy:
                    HeaterAndAlarmTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.UCN2Test:
                    UCN2Test(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.UCN2TestBusy:
                    UCN2TestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.UCN2TestIsStable:
                    UCN2TestStable(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.UDemodTest:
                    UDemodTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.UDemodTestBusy:
                    UDemodTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.UDemodTestIsStable:
                    UDemodTestStable(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.CarrierTest:
                    CarrierTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.CarrierTestBusy:
                    CarrierTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.CarrierTestIsStable:
                    CarrierTestIsStable(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirTemperatureSpan:
                    AirTemperatureSpan(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirTemperatureSpanBusy:
                    AirTemperatureSpanBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirPressureSpan:
                    AirPressureSpan(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirPressureSpanBusy:
                    AirPressureSpanBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.WindSpeedSpan:
                    WindSpeedSpan(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.WindSpeedSpanBusy:
                    WindSpeedSpanBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirTemperatureOffset:
                    AirTemperatureOffset(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirTemperatureOffsetBusy:
                    AirTemperatureOffsetBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirPressureOffset:
                    AirPressureOffset(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.AirPressureOffsetBusy:
                    AirPressureOffsetBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.WindSpeedOffset:
                    WindSpeedOffset(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.WindSpeedOffsetBusy:
                    WindSpeedOffsetBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.DeviceTemperature:
                    DeviceTemperatureSpan(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.DeviceTemperatureBusy:
                    DeviceTemperatureBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.GPSTest:
                    GpsTest(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.GPSTestBusy:
                    GpsTestBusy(record, iDeviceID, ref CommandLine);
                    break;
                case Diagnostics.eTestID.CompleteTestReport:
                    // Final step: it flags the currently selected device (iSelectedDevice, not
                    // iDeviceID) so its configuration is read again, then leaves test mode.
                    Device.Items[iSelectedDevice].ReadConfiguration = true;
                    StopTestMode();
                    break;
                default:
                    // Any ID not listed here jumps to the report step, so an unknown step ends the
                    // procedure instead of stalling it.
                    Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CompleteTestReport);
                    break;
            }
        }

        /// <summary>
        /// Resets all eighteen result checkboxes, resultTest_5_0 through resultTest_5_17, so a
        /// restarted procedure shows no results left over from a previous device.
        /// </summary>
        private void ClearAllTestCompletedSignals()
        {
            ClearTestCompletedSignals(resultTest_5_0); // Communication
            ClearTestCompletedSignals(resultTest_5_1); // Frequency 10 Hz
            ClearTestCompletedSignals(resultTest_5_2); // Frequency 300 Hz
            ClearTestCompletedSignals(resultTest_5_3); // Offset
            ClearTestCompletedSignals(resultTest_5_4); // Analog 1000 mV
            ClearTestCompletedSignals(resultTest_5_5); // Analog 10 mV
            ClearTestCompletedSignals(resultTest_5_6); // Heater Current
            ClearTestCompletedSignals(resultTest_5_7); // UCN
            ClearTestCompletedSignals(resultTest_5_8); // U Demod
            ClearTestCompletedSignals(resultTest_5_9); // Carrier
            ClearTestCompletedSignals(resultTest_5_10); // Air Temperature Span
            ClearTestCompletedSignals(resultTest_5_11); // Air Pressure Span
            ClearTestCompletedSignals(resultTest_5_12);
            ClearTestCompletedSignals(resultTest_5_13);
            ClearTestCompletedSignals(resultTest_5_14);
            ClearTestCompletedSignals(resultTest_5_15);
            ClearTestCompletedSignals(resultTest_5_16);
            ClearTestCompletedSignals(resultTest_5_17);
        }

        /// <summary>
        /// Puts one result box in its default state: default text color, unchecked, and Tag set to
        /// "Failed". A step that never passes therefore keeps "Failed" in its Tag, while passing
        /// steps overwrite the Tag with the measured value.
        /// </summary>
        private void ClearTestCompletedSignals(CheckBox testcompleted)
        {
            testcompleted.ForeColor = SystemColors.ControlText;
            testcompleted.Checked = false;
            testcompleted.Tag = "Failed";
        }

        /// <summary>
        /// First step. It resets the device's test outputs and clock and switches its display off,
        /// and it moves on only if the command window reports OK.
        /// </summary>
        private void TestStart(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            // Diagnostics is disabled and device navigation is enabled here. StartupWarning
            // reverses both, so the device can be changed only before service mode starts.
            Diagnostics.boEnabled = false;
            CmdPrevDevice.Enabled = CmdNextDevice.Enabled = true;

            ClearAllTestCompletedSignals();

            // Clears debug output and zeroes the gain, offset and output test signals, so no test
            // signal is left active from an earlier run.
            CommandLine.Write(".Clear Debug;\r\n");
            CommandLine.Write(".Test Gain=0; Offset=0; Output=0;\r\n");

            DateTime dt;

            // The checkbox picks the clock sent to the device: UTC when checked, local time
            // otherwise.
            if (EnableSetDateAndTime.Checked)
            {
                dt = DateTime.UtcNow.ToUniversalTime();
            }
            else
            {
                dt = DateTime.Now.ToLocalTime();
            }

            // Builds yy/MM/dd and HH:mm:ss fields. The year is reduced modulo 100, and every field
            // is padded to two digits with "00", so single-digit months, days, hours, minutes and
            // seconds get a leading zero.
            CommandLine.Write(".Set Date=" + (dt.Year % 100).ToString("00")
                                 + "/" + dt.Month.ToString("00")
                                 + "/" + dt.Day.ToString("00")
                                 + "; Time=" + dt.Hour.ToString("00")
                                 + ":" + dt.Minute.ToString("00")
                                 + ":" + dt.Second.ToString("00") + ";\r\n");

            CommandLine.Write(".Display Off;\r\n");

            // The procedure advances only if the dialog returns OK. On any other result the error
            // text is shown and SelectedTest is left unchanged, so the start step can be run
            // again.
            if (CommandLine.ShowDialog(iDeviceID, boKeepAlive) == DialogResult.OK)
            {
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.StartupWarning);
            }
            else
            {
                MessageBox.Show(CommandLine.strErrorMessage, "Communication Error");
            }
        }

        /// <summary>
        /// Turns on debug and shows a service-mode text on the device display. The dialog result is
        /// ignored, and the step always moves on to the communication test.
        /// </summary>
        private void StartupWarning(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            Diagnostics.boEnabled = true;
            // Locks device navigation for the rest of the procedure. It is unlocked again only by
            // TestStart.
            CmdPrevDevice.Enabled = CmdNextDevice.Enabled = false;

            CommandLine.Write(".SET DEBUG=1;\r\n");
            CommandLine.Write(".Display Text='# Service Mode #';\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CommunicationTest);
        }

        private void CommunicationTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            // This step depends on the service-mode option being checked, which acknowledges
            // service mode. Without it the step repeats after the message.
            if (OptionServiceModeEnabled.Checked)
            {
                // Writes a fixed date and time to the device. The Busy step then judges the
                // exchange from record.boTestPassed.
                CommandLine.Write(".Set Date=99/01/01;Time=12:00:00\r\n");
                CommandLine.ShowDialog(iDeviceID, boKeepAlive);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CommunicationTestBusy);
            }
            else
            {
                // The selected test is not changed on this path, so the next call retries this
                // same step.
                MessageBox.Show("Putting the device into the serivce mode has not been acknowledged." + "\r\n"
                                + "\r\n"
                                + "Please wait a second and try again", "Service Mode Disabled");
            }
        }

        /// <summary>
        /// Judges the communication step. A passing record sets the box, marks it passed and moves
        /// on to the 10 Hz frequency test.
        /// </summary>
        private void CommunicationTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            // This is an assignment, not a comparison. The checkbox takes the pass flag and the
            // branch follows it, so a non-passing record also unchecks the box.
            if (resultTest_5_0.Checked = record.boTestPassed)
            {
                resultTest_5_0.Tag = "Passed";
                resultTest_5_0.Checked = true;
                resultTest_5_0.ForeColor = Color.DarkGoldenrod;
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse10Hz);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_0.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CommunicationTest);
            }
        }

        /// <summary>
        /// Starts the 10 Hz response test by setting the test gain to 10.
        /// </summary>
        private void FrequencyResponse10Hz(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Gain=10;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse10HzBusy);
        }

        /// <summary>
        /// Besides pass or fail, this step can recalibrate the electronic gain when the record
        /// reports boCanCalibrate.
        /// </summary>
        private void FrequencyResponse10HzBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            // The Tag stores the displayed Cn2 reading with its unit as the result text.
            if (resultTest_5_1.Checked = record.boTestPassed)
            {
                resultTest_5_1.ForeColor = Color.DarkGoldenrod;
                resultTest_5_1.Tag = (Cn2.Text + strUnitCn2);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse300Hz);
            }
            else if (record.boTestCompleted || record.boCanCalibrate)
            {
                resultTest_5_1.ForeColor = Color.Red;

                if (record.boCanCalibrate)
                {
                    // Scales the configured gain so the Cn2 reading would land on MAX_CN2. For
                    // example, if the status Cn2 is half of MAX_CN2, the new gain is twice the old
                    // one. Any value that fails to parse becomes 1.
                    double d = Parse.ParseDouble(Device.Items[iSelectedDevice].Config.strElectronicGain, 1) * MAX_CN2 / Parse.ParseDouble(Device.Items[iSelectedDevice].Status.strCn2, 1);

                    resultTest_5_1.ForeColor = Color.MediumOrchid;

                    if (MessageBox.Show(record.strTestResult, "Calibration Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        // Order matters here. The gain test and debug are stopped before the new
                        // gain is written with five decimals, two %DELAY% entries follow, and only
                        // then are debug and the 10 Hz test turned back on.
                        CommandLine.Write(".Test Gain=0;.Clear Debug;\r\n");
                        CommandLine.Write(".Config Gain=" + Parse.FormatDouble("{0,1:F5}", d) + " ;\r\n");
                        CommandLine.Write("%DELAY%\r\n");
                        CommandLine.Write("%DELAY%\r\n");
                        CommandLine.Write(".Set Debug=1; .Test Gain=10;\r\n");
                        CommandLine.ShowDialog(iDeviceID, boKeepAlive);

                        // Makes the selected device's configuration be read again, so the new gain
                        // shows up in later status.
                        Device.Items[iSelectedDevice].boReadConfig = true;

                        // Goes back to the Busy step, not the base step, because the re-test
                        // commands were already sent above.
                        Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse10HzBusy);
                    }
                    else
                    {
                        // If the operator declines calibration, the 10 Hz test restarts from its
                        // base step.
                        Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse10Hz);
                    }
                }
                else
                {
                    MessageBox.Show(record.strTestResult, "Calibration Failed", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                    Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse10Hz);
                }
            }
        }

        /// <summary>
        /// Same pattern as the 10 Hz test with gain 300. This step has no calibration path.
        /// </summary>
        private void FrequencyResponse300Hz(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Gain=300;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse300HzBusy);
        }

        private void FrequencyResponse300HzBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_2.Checked = record.boTestPassed)
            {
                resultTest_5_2.ForeColor = Color.DarkGoldenrod;
                resultTest_5_2.Tag = (Cn2.Text + strUnitCn2);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.OffsetTest);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_2.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.FrequencyResponse300Hz);
            }
        }

        /// <summary>
        /// Turns on the offset test signal. A pass in the Busy step leads to the analog output
        /// tests.
        /// </summary>
        private void OffsetTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Offset=1;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.OffsetTestBusy);
        }

        private void OffsetTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_3.Checked = record.boTestPassed)
            {
                resultTest_5_3.ForeColor = Color.DarkGoldenrod;
                resultTest_5_3.Tag = (Cn2.Text + strUnitCn2);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest1000mV);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_3.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.OffsetTest);
            }
        }

        /// <summary>
        /// Switches the offset signal off and asks for a 1000 mV analog output. The operator
        /// measures it with a DVM and enters the value in ValueDVM.
        /// </summary>
        private void AnalogOutputTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Offset=0; Output=1000;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest1000mVBusy);
        }

        /// <summary>
        /// The pass check uses the operator's DVM entry, not the record. Unlike the other Busy
        /// steps, every branch here changes the selected test.
        /// </summary>
        private void AnalogOutputTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_4.Checked = Diagnostics.SelectedTest.CheckManualTestResult(ValueDVM.Text))
            {
                resultTest_5_4.ForeColor = Color.DarkGoldenrod;
                resultTest_5_4.Tag = ValueDVM.Text + " V";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest10mV);
            }
            else if (record.boTestCompleted)
            {
                // Builds a proposed calibration value from the DVM reading times the sensor's
                // analog-output error (each defaulting to 1). For example, 1.02 and 100 give 102.
                double d = Parse.ParseDouble(ValueDVM.Text, 1) * Parse.ParseDouble(Device.Items[iSelectedDevice].Sensor.strAnalogOutputError, 1);

                // A calibration is offered only when d lies strictly between MAX_WINDSPEED and
                // 120. Outside that range the box turns red and the 1000 mV test restarts.
                if ((d > MAX_WINDSPEED) && (d < 120))
                {
                    if (MessageBox.Show(record.strTestResult, "Calibration Error", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                    {
                        resultTest_5_4.ForeColor = Color.MediumOrchid;
                        // Writes the new factor with two decimals and asks for 1000 mV again.
                        // Control then returns to this Busy step so the new DVM reading can be
                        // checked.
                        CommandLine.Write(".Config AnalogOutput=" + Parse.FormatDouble("{0,1:F2}", d) + " ;\r\n");
                        CommandLine.Write(".Test Output=1000;\r\n");
                        CommandLine.ShowDialog(iDeviceID, boKeepAlive);
                        Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest1000mVBusy);
                    }
                    else
                    {
                        // Declining calibration leaves the test failed and moves on to the 10 mV
                        // test rather than repeating this one.
                        resultTest_5_4.ForeColor = Color.Red;
                        Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest10mV);
                    }
                }
                else
                {
                    resultTest_5_4.ForeColor = Color.Red;
                    Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest1000mV);
                }
            }
            else
            {
                // Reached when the DVM check fails and the record is not completed. The test
                // restarts from its base step without a message.
                resultTest_5_4.ForeColor = Color.Red;
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest1000mV);
            }
        }

        /// <summary>
        /// Sets the analog output to a low value for the 10 mV check. Its Busy step takes its
        /// result from the DVM entry.
        /// </summary>
        private void AnalogOffsetTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            // Tief einstellen
            CommandLine.Write(".Test Output=10\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest10mVBusy);
        }

        /// <summary>
        /// Any failed DVM check repeats the 10 mV step at once. This step does not look at
        /// boTestCompleted.
        /// </summary>
        private void AnalogOffsetTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_5.Checked = Diagnostics.SelectedTest.CheckManualTestResult(ValueDVM.Text))
            {
                resultTest_5_5.ForeColor = Color.DarkGoldenrod;
                resultTest_5_5.Tag = ValueDVM.Text + " mV";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.HeaterCurrentAndAlarm);
            }
            else
            {
                resultTest_5_5.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AnalogOutputTest10mV);
            }
        }

        /// <summary>
        /// Switches the analog output off and turns on the heater and alarm, so the operator can
        /// measure the current for the DVM check.
        /// </summary>
        private void HeaterAndAlarmTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Output=0; Heater=1; Alarm=1;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.HeaterCurrentAndAlarmBusy);
        }

        private void HeaterAndAlarmTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_6.Checked = Diagnostics.SelectedTest.CheckManualTestResult(ValueDVM.Text))
            {
                resultTest_5_6.ForeColor = Color.DarkGoldenrod;
                // The Tag stores the DVM reading with an Amp unit.
                resultTest_5_6.Tag = ValueDVM.Text + " Amp";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UCN2Test);
            }
            else
            {
                resultTest_5_6.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.HeaterCurrentAndAlarm);
            }
        }

        /// <summary>
        /// Turns the heater and alarm off before setting gain 10. This ends the previous test's
        /// load before the UCN2 stage starts.
        /// </summary>
        private void UCN2Test(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Heater=0; Alarm=0; Gain=10;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UCN2TestBusy);
        }

        /// <summary>
        /// First of two checks for UCN2. An automatic pass only sets Maroon and moves on to the
        /// stability step, which needs a DVM reading.
        /// </summary>
        private void UCN2TestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_7.Checked = record.boTestPassed)
            {
                resultTest_5_7.ForeColor = Color.Maroon;
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UCN2TestIsStable);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_7.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UCN2Test);
            }
        }

        /// <summary>
        /// Second UCN2 check. Only a passing DVM value marks the final passed color and stores the
        /// reading. A failure goes back to UCN2Test, so both stages run again.
        /// </summary>
        private void UCN2TestStable(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_7.Checked = Diagnostics.SelectedTest.CheckManualTestResult(ValueDVM.Text))
            {
                resultTest_5_7.ForeColor = Color.DarkGoldenrod;
                resultTest_5_7.Tag = ValueDVM.Text + " V";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UDemodTest);
            }
            else
            {
                resultTest_5_7.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UCN2Test);
            }
        }

        /// <summary>
        /// Sends gain 0 with offset on, then selects the UDemod Busy step. It follows the same
        /// two-stage pattern as UCN2.
        /// </summary>
        private void UDemodTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Gain=0; Offset=1;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UDemodTestBusy);
        }

        private void UDemodTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_8.Checked = record.boTestPassed)
            {
                resultTest_5_8.ForeColor = Color.Maroon;
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UDemodTestIsStable);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_8.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UDemodTest);
            }
        }

        private void UDemodTestStable(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_8.Checked = Diagnostics.SelectedTest.CheckManualTestResult(ValueDVM.Text))
            {
                resultTest_5_8.ForeColor = Color.DarkGoldenrod;
                resultTest_5_8.Tag = ValueDVM.Text + " V";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CarrierTest);
            }
            else
            {
                resultTest_5_8.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.UDemodTest);
            }
        }

        /// <summary>
        /// Sends the same command as UDemodTest. Only the step IDs that follow differ.
        /// </summary>
        private void CarrierTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Gain=0; Offset=1;\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CarrierTestBusy);
        }

        private void CarrierTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_9.Checked = record.boTestPassed)
            {
                resultTest_5_9.ForeColor = Color.Maroon;
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CarrierTestIsStable);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_9.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CarrierTest);
            }
        }

        /// <summary>
        /// The DVM check for the carrier test. A pass leads to the sensor span tests, and a failure
        /// restarts CarrierTest.
        /// </summary>
        private void CarrierTestIsStable(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_9.Checked = Diagnostics.SelectedTest.CheckManualTestResult(ValueDVM.Text))
            {
                resultTest_5_9.ForeColor = Color.DarkGoldenrod;
                resultTest_5_9.Tag = ValueDVM.Text + " V";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AirTemperatureSpan);
            }
            else
            {
                resultTest_5_9.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.CarrierTest);
            }
        }

        /// <summary>
        /// Clears the test signals and asks on the device display for 20 mA. It then derives pass
        /// limits from the configured temperature range before selecting the Busy step.
        /// </summary>
        private void AirTemperatureSpan(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            CommandLine.Write(".Test Gain=0; Offset=0;\r\n");
            CommandLine.Write(".Display Text='# Apply 20 mA #';\r\n");
            CommandLine.ShowDialog(iDeviceID, boKeepAlive);

            // This step reads the sensor via iDeviceID. The default range is 45 down to -35 when a
            // field does not parse.
            float TempHi = Parse.ParseFloat(Device.Items[iDeviceID].Sensor.strAirTemperatureSpan, 45);
            float TempLo = Parse.ParseFloat(Device.Items[iDeviceID].Sensor.strAirTemperatureOffset, -35);

            // The limits are the span value plus or minus the allowed error fraction of the whole
            // range, rounded to whole degrees. With the defaults and a fraction of 0.1, the range
            // is 80 and the margin 8, giving 37 to 53.
            float min = (float)Math.Round(TempHi - ((TempHi - TempLo) * fAllowedSensorError));
            float max = (float)Math.Round(TempHi + ((TempHi - TempLo) * fAllowedSensorError));

            // The same min and max fill both pairs of limits. They must be set before the Busy
            // step is selected, because that step is judged against them.
            Diagnostics.SetTestLimits(Diagnostics.eTestID.AirTemperatureSpanBusy, min, max, min, max);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AirTemperatureSpanBusy);
        }

        private void AirTemperatureSpanBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_10.Checked = record.boTestPassed)
            {
                resultTest_5_10.ForeColor = Color.DarkGoldenrod;
                // The Tag stores the displayed air temperature with a C unit.
                resultTest_5_10.Tag = AirTemperature.Text + " C";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AirPressureSpan);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_10.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AirTemperatureSpan);
            }
        }

        /// <summary>
        /// Sends no device command and shows no dialog, and only sets limits. The defaults are 1050
        /// and 900, so a fraction of 0.1 gives a margin of 15 and limits of 1035 to 1065.
        /// </summary>
        private void AirPressureSpan(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            float PresHi = Parse.ParseFloat(Device.Items[iDeviceID].Sensor.strAirPressureSpan, 1050);
            float PresLo = Parse.ParseFloat(Device.Items[iDeviceID].Sensor.strAirPressureOffset, 900);

            float min = (float)Math.Round(PresHi - ((PresHi - PresLo) * fAllowedSensorError));
            float max = (float)Math.Round(PresHi + ((PresHi - PresLo) * fAllowedSensorError));

            Diagnostics.SetTestLimits(Diagnostics.eTestID.AirPressureSpanBusy, min, max, min, max);
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AirPressureSpanBusy);
        }

        /// <summary>
        /// A pass stores the displayed pressure in hPa and moves on to the wind speed span test. A
        /// completed failure recomputes the limits by restarting AirPressureSpan.
        /// </summary>
        private void AirPressureSpanBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {
            if (resultTest_5_11.Checked = record.boTestPassed)
            {
                resultTest_5_11.ForeColor = Color.DarkGoldenrod;
                resultTest_5_11.Tag = AirPressure.Text + " hPa";
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.WindSpeedSpan);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_11.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.AirPressureSpan);
            }
        }
    }
}
