/*
 * Runs a chain of sensor checks in a device test procedure, along with the polling toggle
 * handlers. Each setup step works out pass limits, stores them for its matching Busy test and
 * selects that test. Each Busy handler reads the test record and marks its result checkbox. On a
 * pass it selects the next test in the chain, and on a failure it shows the result text and
 * selects the setup step again. Most limits come from the device's stored span and offset strings,
 * widened by the shared fAllowedSensorError factor, with a fallback value given for each field.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace LasMk2Explorer
{
	public partial class Form1 : Form
	{

/// <summary> 
/// Clean up any resources being used.
/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, meaning the call came
			// from Dispose() and not from a finalizer.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void WindSpeedSpan(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			// The second arguments (60 and 0) are the fallback values handed to Parse.ParseFloat
			// for this device's wind span and offset strings.
			float windSpeedSpan = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strWindSpeedSpan, 60);
			float windSpeedOffset = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strWindSpeedOffset, 0);
			// The window is centred on the span value, with a half-width of (span − offset) ×
			// fAllowedSensorError, and both ends are rounded to whole units. With the fallback
			// values and a factor of 0.05, this gives 60 ± 3, so min = 57 and max = 63.
			float min = (float)Math.Round(windSpeedSpan - (windSpeedSpan - windSpeedOffset) * fAllowedSensorError, 0);
			float max = (float)Math.Round(windSpeedSpan + (windSpeedSpan - windSpeedOffset) * fAllowedSensorError, 0);

			// Both limit pairs get the same window here, unlike DeviceTemperatureSpan, which
			// passes two different pairs.
			LasMk2Explorer.Diagnostics.SetTestLimits(LasMk2Explorer.Diagnostics.eTestID.WindSpeedSpanBusy, min, max, min, max);
			LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.WindSpeedSpanBusy);
		}

		private void WindSpeedSpanBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{


			// The assignment inside the if copies boTestPassed into the checkbox and then tests
			// that same value. If the record is neither passed nor completed, nothing changes and
			// the Busy test stays selected.
			if (resultTest_5_12.Checked = record.boTestPassed) {
				resultTest_5_12.ForeColor = Color.DarkGoldenrod;
				// Tag keeps the passing reading with its unit next to the checkbox result.
				resultTest_5_12.Tag = Windspeed.Text + " m/s";
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.AirTemperatureOffset);
			} else if (record.boTestCompleted) {
				resultTest_5_12.ForeColor = Color.Red;
				MessageBox.Show(record.strTestResult);
				// After a failure the setup step is selected again, so its limits are rebuilt and
				// the test is repeated.
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.WindSpeedSpan);
			}
		}

		private void AirTemperatureOffset(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			// The operator is prompted through the command-line form before limits are set.
			// ShowDialog receives boKeepAlive along with the device index.
			CommandLine.Write(".Display Text='!! Apply 5 mA !!';\r\n");
			CommandLine.ShowDialog(iDeviceID, boKeepAlive);

			float airTemperatureSpan = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strAirTemperatureSpan, 45);
			float airTemperatureOffset = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strAirTemperatureOffset, -35);
			// The expected reading sits one sixteenth of the range above the offset. With the
			// fallbacks −35 and 45, the range is 80, so fMiddle = −35 + 5 = −30. With a factor of
			// 0.05 that gives −30 ± 4, so min = −34 and max = −26.
			float fMiddle = airTemperatureOffset + (airTemperatureSpan - airTemperatureOffset) * 1f / 16f;
			float min = (float)Math.Round(fMiddle - (airTemperatureSpan - airTemperatureOffset) * fAllowedSensorError, 0);
			float max = (float)Math.Round(fMiddle + (airTemperatureSpan - airTemperatureOffset) * fAllowedSensorError, 0);

			LasMk2Explorer.Diagnostics.SetTestLimits(LasMk2Explorer.Diagnostics.eTestID.AirTemperatureOffsetBusy, min, max, min, max);
			LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.AirTemperatureOffsetBusy);
		}

		private void AirTemperatureOffsetBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			if (resultTest_5_13.Checked = record.boTestPassed) {
				resultTest_5_13.ForeColor = Color.DarkGoldenrod;
				resultTest_5_13.Tag = AirTemperature.Text + " C";
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.AirPressureOffset);
			} else if (record.boTestCompleted) {
				resultTest_5_13.ForeColor = Color.Red;
				MessageBox.Show(record.strTestResult);
				// A failure reselects AirTemperatureOffset, which shows the 5 mA prompt again
				// before retesting.
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.AirTemperatureOffset);
			}
		}

		private void AirPressureOffset(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			float airPressureSpan = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strAirPressureSpan, 1050);
			float airPressureOffset = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strAirPressureOffset, 900);
			// This uses the same 1/16 rule as the temperature step. With the fallbacks 900 and
			// 1050, the range is 150 and fMiddle = 909.375. With a factor of 0.05 the window is
			// ±7.5, which rounds to 902..917.
			float fMiddle = airPressureOffset + (airPressureSpan - airPressureOffset) * 1f / 16f;
			float min = (float)Math.Round(fMiddle - (airPressureSpan - airPressureOffset) * fAllowedSensorError, 0);
			float max = (float)Math.Round(fMiddle + (airPressureSpan - airPressureOffset) * fAllowedSensorError, 0);

			LasMk2Explorer.Diagnostics.SetTestLimits(LasMk2Explorer.Diagnostics.eTestID.AirPressureOffsetBusy, min, max, min, max);
			LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.AirPressureOffsetBusy);
		}

		private void AirPressureOffsetBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			if (resultTest_5_14.Checked = record.boTestPassed) {
				resultTest_5_14.ForeColor = Color.DarkGoldenrod;
				resultTest_5_14.Tag = AirPressure.Text + " hPa";
				// A pass moves on to the wind speed offset check.
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.WindSpeedOffset);
			} else if (record.boTestCompleted) {
				resultTest_5_14.ForeColor = Color.Red;
				MessageBox.Show(record.strTestResult);
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.AirPressureOffset);
			}
		}

		private void WindSpeedOffset(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			float windSpeedSpan = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strWindSpeedSpan, 60);
			float windSpeedOffset = Parse.ParseFloat(LasMk2Explorer.Device.Items[iDeviceID].Sensor.strWindSpeedOffset, 0);
			// With the fallbacks 0 and 60, fMiddle = 3.75 and the window is ±3 at a factor of
			// 0.05, which rounds to 1..7.
			float fMiddle = windSpeedOffset + (windSpeedSpan - windSpeedOffset) * 1f / 16f;
			float min = (float)Math.Round(fMiddle - (windSpeedSpan - windSpeedOffset) * fAllowedSensorError, 0);
			float max = (float)Math.Round(fMiddle + (windSpeedSpan - windSpeedOffset) * fAllowedSensorError, 0);

			LasMk2Explorer.Diagnostics.SetTestLimits(LasMk2Explorer.Diagnostics.eTestID.WindSpeedOffsetBusy, min, max, min, max);
			LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.WindSpeedOffsetBusy);
		}

		private void WindSpeedOffsetBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			if (resultTest_5_15.Checked = record.boTestPassed) {
				resultTest_5_15.ForeColor = Color.DarkGoldenrod;
				resultTest_5_15.Tag = Windspeed.Text + " m/s";
				// A pass selects the test ID named DeviceTemperature, which is the next step in
				// this chain.
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.DeviceTemperature);
			} else if (record.boTestCompleted) {
				resultTest_5_15.ForeColor = Color.Red;
				MessageBox.Show(record.strTestResult);
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.WindSpeedOffset);
			}
		}

        private void DeviceTemperatureSpan(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {

			// These limits are fixed and do not depend on the sensor configuration: 19..26 for the
			// first pair and 17..28 for the second.
			LasMk2Explorer.Diagnostics.SetTestLimits(LasMk2Explorer.Diagnostics.eTestID.DeviceTemperatureBusy, 19d, 26d, 17d, 28d);
            LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.DeviceTemperatureBusy);
        }

        private void DeviceTemperatureBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
        {

            if (resultTest_5_16.Checked = record.boTestPassed)
            {
                resultTest_5_16.ForeColor = Color.DarkGoldenrod;
                resultTest_5_16.Tag = DeviceTemperature.Text + " C";
                // A pass moves on to the GPS test.
                LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.GPSTest);
            }
            else if (record.boTestCompleted)
            {
                resultTest_5_16.ForeColor = Color.Red;
                MessageBox.Show(record.strTestResult);
                LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.DeviceTemperature);
            }
        }

		private void GpsTest(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{

			// Sends a fixed date and time to the device, plus a display text, before the dialog
			// opens and GPSTestBusy is selected.
			CommandLine.Write(".Set Date=99/01/01;Time=00:00:00\r\n");
			CommandLine.Write(".Display Text='GPS Test';\r\n");
			CommandLine.ShowDialog(iDeviceID, boKeepAlive);

			LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.GPSTestBusy);
		}

		private void GpsTestBusy(Diagnostics.TestRecord record, int iDeviceID, ref Form6 CommandLine)
		{
			// Unlike the other Busy handlers, this one uses OR. A checkbox that is already checked
			// counts as a pass even if this record has not passed, and Checked is then forced to
			// true.
			if (resultTest_5_17.Checked || record.boTestPassed) {
				resultTest_5_17.Checked = true;
				resultTest_5_17.ForeColor = Color.DarkGoldenrod;
				resultTest_5_17.Tag = "Passed";
				// GPS is the last check, so a pass selects the complete test report.
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.CompleteTestReport);
			} else if (record.boTestCompleted) {
				resultTest_5_17.ForeColor = Color.Red;
				MessageBox.Show(record.strTestResult);
				LasMk2Explorer.Diagnostics.SelectedTest = LasMk2Explorer.Diagnostics.ShowSelectedTest(LasMk2Explorer.Diagnostics.eTestID.GPSTest);
			}
		}

		private void MnuSetGreenwichTime_Click(System.Object sender, EventArgs e)
		{
			// Keeps EnableSetDateAndTime checked as the opposite of MnuSetGreenwichTime.
			EnableSetDateAndTime.Checked = !MnuSetGreenwichTime.Checked;
		}

	private void CmdUpdateFirmware_Click(System.Object sender, EventArgs e)
	{
		MessageBox.Show("This feature is not supported.\r\n\r\nPlease wait unit the next release comes out.\r\n", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
	}


	private void MnuPollDevice_CheckStateChanged(System.Object sender, EventArgs e)
	{
		PollStatus.Text = "POLL";

		// When checked, the label shows "POLL" in black. When unchecked, it shows "~POLL" in dark
		// green.
		if (MnuPollDevice.Checked) {
			PollStatus.ForeColor = Color.Black;
			PollStatus.Text = "POLL";
		} else {
			PollStatus.ForeColor = Color.DarkGreen;
			PollStatus.Text = "~POLL";
		}
	}

	private void PollStatus_Click(System.Object sender, EventArgs e)
	{
		// Toggling the menu item raises its CheckStateChanged event, and that handler refreshes
		// the PollStatus label.
		MnuPollDevice.Checked = !MnuPollDevice.Checked;
	}

	/// <summary>
	/// The timer is disabled before the interval changes and then re-enabled, so the countdown
	/// starts over from the full timeout while boSuspendPollDevice is set.
	/// </summary>
	private void SuspendPolling(int timeout)
	{
		timer2.Enabled = false;
		boSuspendPollDevice = true;
		timer2.Interval = timeout;
		timer2.Enabled = true;
	}
    }
}
