/*
 * Feeds device status into the chart and drives the buttons of the diagnostics test procedure.
 * UpdateChart turns a plot ID into one chart row, built from the selected device or from every
 * created device, and passes it to PlotData; the one comparison plot instead passes a single pair
 * to PlotXYData. Device 0 is read as the reference throughout. The step buttons advance through
 * SetupTestProcedure with Diagnostics.SelectedTest, and the report step writes its CSV before
 * advancing. StopTestMode queues shut-down commands into a Form6 dialog, then clears the
 * diagnostics state after that dialog closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LasMk2Explorer
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Hands the latest status of the devices to the chart, as one row for PlotData (field i
        /// goes to series i) or one pair for PlotXYData, matching the series SelectPlot set up.
        /// </summary>
        private void UpdateChart(ePlotID plot, int iDevice)
        {
            // Eleven slots, of which the single-device plots fill only 0, 1 and 10; unset slots
            // stay null.
            string[] strRow = new string[11];
            // Read before the switch for every plot, so Device.Items must hold at least one entry
            // even when the chosen plot ignores the reference.
            DeviceDataRecord reference = Device.Items[0].Status;
            switch (plot)
            {
                // Both plots send the same raw Cn2 string here.
                case ePlotID.CN2_HFREE:
                case ePlotID.CN2_DB:
                    strRow[0] = Device.Items[iDevice].Status.strCn2;
                    strRow[10] = Device.Items[iDevice].Status.strHFree;
                    break;
                case ePlotID.TEMP_WINDSPEED:
                    strRow[0] = Device.Items[iDevice].Status.strDeviceTemp;
                    strRow[1] = Device.Items[iDevice].Status.strAirTemp;
                    strRow[10] = Device.Items[iDevice].Status.strWindSpeed;
                    break;
                case ePlotID.SIGNAL_LEVEL_UDVAR:
                    // Udemod falls back to 0 when it can't be parsed and is then divided by
                    // RelSignal; for example, 500 with a RelSignal of 1000 plots 0.5.
                    strRow[0] = Parse.FormatDouble(Parse.ParseDouble(Device.Items[iDevice].Status.strUdemod, 0) / ConstDef.RelSignal);
                    strRow[1] = Parse.FormatDouble(Device.Items[iDevice].Status.GetSignalLevel);
                    strRow[10] = Device.Items[iDevice].Status.strUdVar;
                    break;
                case ePlotID.CN2_REF_VS_CN2_DEVICE:
                    // Unparsable Cn2 strings become NaN, and the case returns before PlotData.
                    PlotXYData(Parse.ParseDouble(reference.strCn2, double.NaN), Parse.ParseDouble(Device.Items[iDevice].Status.strCn2, double.NaN));
                    return;
                case ePlotID.ALL_CN2:
                case ePlotID.ALL_CN2_DB:
                case ePlotID.ALL_HFREE:
                case ePlotID.ALL_SIGNAL_LEVEL:
                case ePlotID.ALL_CN2_REF_VS_CN2_DEVICE:
                    // One slot per possible device; skipped devices leave their slot null.
                    strRow = new string[ConstDef.MAX_DEVICES];
                    for (int i = 0; i < strRow.Length; i++)
                    {
                        if (!Device.Items[i].IsCreated)
                            continue;
                        DeviceDataRecord status = Device.Items[i].Status;
                        // ALL_CN2 and ALL_CN2_DB both reach the final else and send raw Cn2.
                        // Relative error example: reference average 2.0 and device average 2.2
                        // give 0.2 * 100 / 2.0 = 10; device 0 compared with itself gives 0, and a
                        // reference average of zero or less gives an empty string.
                        if (plot == ePlotID.ALL_HFREE)
                            strRow[i] = status.strHFree;
                        else if (plot == ePlotID.ALL_SIGNAL_LEVEL)
                            strRow[i] = Parse.FormatDouble(status.GetSignalLevel);
                        else if (plot == ePlotID.ALL_CN2_REF_VS_CN2_DEVICE)
                            // Relative error of the averaged Cn2 against the reference, in %.
                            strRow[i] = (reference.GetAverageCn2 > 0) ? Parse.FormatDouble((status.GetAverageCn2 - reference.GetAverageCn2) * 100 / reference.GetAverageCn2) : "";
                        else
                            strRow[i] = status.strCn2;
                    }
                    break;
                // Any other plot leaves the chart untouched.
                default:
                    return;
            }
            // Only the row-building cases get here; the XY case and default have already returned.
            PlotData(strRow);
        }

        /// <summary>
        /// Takes the device out of service mode, frees device navigation and shows the last step,
        /// whose Close returns to TestStart.
        /// </summary>
        private void StopTestMode()
        {
            // Queues are cleared first so that only the three commands below, each ending in CR
            // LF, are queued.
            Form6 CommandLine = new Form6();
            CommandLine.ClearQueues();
            CommandLine.Write(".Test Gain=0; Offset=0; Output=0;\r\n");
            CommandLine.Write(".SET DEBUG=0;\r\n");
            CommandLine.Write(".Display Off;\r\n");
            // Modal: the flags below change only after this dialog is closed.
            CommandLine.ShowDialog(iSelectedDevice, boKeepAlive);

            Diagnostics.boEnabled = false;
            CmdPrevDevice.Enabled = CmdNextDevice.Enabled = true;
            Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.ClearDiagnosticsMode);
        }

        private void SelectNextTest_Click(object sender, EventArgs e)
        {
            // From the ClearDiagnosticsMode step the procedure restarts at TestStart; from any
            // other step SetupTestProcedure advances with the current test and device.
            if (Diagnostics.SelectedTest.SelectedTestID == Diagnostics.eTestID.ClearDiagnosticsMode)
                Diagnostics.SelectedTest = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.TestStart);
            else
                SetupTestProcedure(Diagnostics.SelectedTest, iSelectedDevice);
        }

        /// <summary>
        /// Button2 is shown only by the report step: saves the report, then ends the procedure.
        /// </summary>
        private void CmdRepeatTest_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "CSV files (*.csv)|*.csv";
            saveFileDialog1.FileName = "TEST-" + Device.Items[iSelectedDevice].Version.strSerialNr + ".csv";
            // Cancelling writes nothing and leaves the procedure on the report step.
            if (saveFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            // Eighteen result boxes, written to the report in this order.
            CheckBox[] results = { resultTest_5_0, resultTest_5_1, resultTest_5_2, resultTest_5_3, resultTest_5_4, resultTest_5_5,
                                   resultTest_5_6, resultTest_5_7, resultTest_5_8, resultTest_5_9, resultTest_5_10, resultTest_5_11,
                                   resultTest_5_12, resultTest_5_13, resultTest_5_14, resultTest_5_15, resultTest_5_16, resultTest_5_17 };
            // Semicolon-separated lines: three header rows, then one Text;Tag row per box; a null
            // Tag leaves the field after the semicolon empty.
            string strReport = "Order Number;" + ValueDVM.Text + "\r\n"
                             + "Date;" + Logger.MakeTimeStamp(DateTime.Now, false) + "\r\n"
                             + "Serial Number;" + Device.Items[iSelectedDevice].Version.strSerialNr + "\r\n";
            foreach (CheckBox result in results)
                strReport += result.Text + ";" + result.Tag + "\r\n";
            // Overwrites any existing file; the procedure advances only after the write returns.
            File.WriteAllText(saveFileDialog1.FileName, strReport);

            SetupTestProcedure(Diagnostics.SelectedTest, iSelectedDevice);
        }

        private void CmdStopTest_Click(object sender, EventArgs e)
        {
            StopTestMode();
        }
    }
}
