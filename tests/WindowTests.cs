/*
 * Runs the program's main window through xUnit tests. Window creates and shows a Form1, reaches
 * its private fields, methods and nested ePlotID enum by reflection, and closes it on dispose.
 * Each test opens one Window in a using block, sets controls or the static Device, Sensor and
 * Form4 state, calls a private handler and checks the result. A modal dialog is answered by
 * Answer, which has to be armed before the call that opens the dialog, because that call blocks
 * until the dialog closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The program keeps its devices, log and test procedure in static classes, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LasMk2Explorer.Tests
{
    /// <summary>The main window as Program starts it: created, shown and loaded.</summary>
    public sealed class Window : IDisposable
    {
        public readonly Form1 Form = new Form1();

        /// <summary>
        /// Showing the form raises its Load event, and DoEvents handles the messages queued by
        /// showing it, so the controls are set up before a test reads them.
        /// </summary>
        public Window()
        {
            Form.Show();
            Application.DoEvents();
        }

        /// <summary>
        /// Reads a private instance field of Form1 by name; a misspelt name makes GetField return
        /// null, and the call then throws NullReferenceException.
        /// </summary>
        public T Get<T>(string name) =>
            (T)typeof(Form1).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        /// <summary>
        /// Invokes a private instance method whose arguments must match its parameters, as in
        /// Call("CmdStartCalibration_Click", null, EventArgs.Empty) for an event handler.
        /// </summary>
        public object Call(string name, params object[] args) =>
            typeof(Form1).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(Form, args);

        /// <summary>
        /// The enum is private to Form1, so a value is parsed from its member name and passed on
        /// boxed, for example Plot("CN2_HFREE") for UpdateChart.
        /// </summary>
        public object Plot(string id) => Enum.Parse(typeof(Form1).GetNestedType("ePlotID", BindingFlags.NonPublic), id);

        /// <summary>Answers the next modal dialog of type TDialog by clicking its button named button.</summary>
        public static void Answer<TDialog>(string button)
        {
            // A Windows Forms timer ticks on the UI thread, and ShowDialog runs its own message
            // loop, so ticks keep arriving while the test is blocked in the call that opened the
            // dialog.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                var dialog = Application.OpenForms.OfType<TDialog>().FirstOrDefault() as Form;
                // Ticks that come before the dialog exists or is visible do nothing, so the timer
                // keeps polling every 100 ms until it appears.
                if (dialog == null || !dialog.Visible) return;
                // Stopping before the click makes the timer answer one dialog only.
                timer.Stop();
                ((Button)dialog.Controls.Find(button, true)[0]).PerformClick();
            };
            timer.Start();
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
        }
    }

    public class WindowTests
    {
        [Fact]
        public void EachModeShowsItsPages()
        {
            using (var w = new Window())
            {
                var pages = w.Get<TabControl>("tabControl1").TabPages;
                // TabPages is the control's live collection, so the one read above shows the pages
                // after each mode change.
                w.Get<RadioButton>("OptionFactoryMode").Checked = true;
                Assert.Contains(w.Get<TabPage>("PageSetupDevice"), pages.Cast<TabPage>());
                Assert.Contains(w.Get<TabPage>("PageDiagnostics"), pages.Cast<TabPage>());
                Assert.Equal("Start", w.Get<Button>("SelectNextTest").Text);

                w.Get<RadioButton>("OptionCalibrationMode").Checked = true;
                Assert.DoesNotContain(w.Get<TabPage>("PageDiagnostics"), pages.Cast<TabPage>());
                Assert.Contains(w.Get<TabPage>("PageChart"), pages.Cast<TabPage>());
                Assert.True(w.Get<Button>("CmdStartCalibration").Visible);
            }
        }

        [Fact]
        public void PollStatusAndPollMenuToggleEachOther()
        {
            using (var w = new Window())
            {
                var menu = w.Get<ToolStripMenuItem>("MnuPollDevice");
                var status = w.Get<ToolStripStatusLabel>("PollStatus");
                // Polling starts on, so this first click turns it off, and the menu item and the
                // label both follow.
                status.PerformClick();
                Assert.False(menu.Checked);
                Assert.Equal("~POLL", status.Text);
                menu.PerformClick();
                Assert.Equal("POLL", status.Text);
            }
        }

        [Fact]
        public void StartCalibrationTakesOrderDateAndDirectoryFromForm4()
        {
            string dir = Path.Combine(Path.GetTempPath(), "calibration-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            using (var w = new Window())
            {
                w.Get<RadioButton>("OptionCalibrationMode").Checked = true;
                // Form4 reads these static fields; the date appears in the label5 title and the
                // directory becomes the log directory.
                Form4.strShipMentDate = "2027-01-31";
                Form4.strOutputDirectory = dir;
                // Armed before the click, because the handler blocks in Form4's modal loop until
                // CmdConfirm is pressed.
                Window.Answer<Form4>("CmdConfirm");
                w.Call("CmdStartCalibration_Click", null, EventArgs.Empty);

                Assert.Contains("ORDER NR : TEST, CALIBRATE BEFORE : 2027-01-31", w.Get<Label>("label5").Text);
                Assert.Equal(dir, w.Get<TextBox>("LogDirectory").Text);
                Assert.True(w.Get<CheckBox>("CmdStartLog").Checked);
                // Starting the log writes exactly one LOG*.csv file, and the fresh directory makes
                // that count exact.
                Assert.Single(Directory.GetFiles(dir, "LOG*.csv"));
                Assert.Equal("REF# 1", Device.Items[0].strDeviceName);
            }
            // Runs outside the using block, after the window has been closed and disposed.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void CancelledForm4StartsNothing()
        {
            using (var w = new Window())
            {
                w.Get<RadioButton>("OptionCalibrationMode").Checked = true;
                string title = w.Get<Label>("label5").Text;
                Window.Answer<Form4>("CmdCancel");
                w.Call("CmdStartCalibration_Click", null, EventArgs.Empty);

                Assert.Equal(title, w.Get<Label>("label5").Text);
                Assert.False(w.Get<CheckBox>("CmdStartLog").Checked);
                // A cancelled start leaves the second device uncreated.
                Assert.False(Device.Items[1].IsCreated);
            }
        }

        [Fact]
        public void UpdateChartAddsOneRowToTheStartedPlot()
        {
            using (var w = new Window())
            {
                var chart = w.Get<System.Windows.Forms.DataVisualization.Charting.Chart>("chart1");
                // For plot CN2_HFREE and device 0, UpdateChart parses these strings: Cn2 goes to
                // series 0 and HFree to series 10.
                Device.Items[0].Status.strCn2 = "2.5E-14";
                Device.Items[0].Status.strHFree = "55.5";
                w.Get<CheckBox>("CmdStartPlot").Checked = true;

                w.Call("UpdateChart", w.Plot("CN2_HFREE"), 0);
                Assert.Equal(new[] { 2.5E-14 }, chart.Series[0].Points.Select(p => p.YValues[0]));
                Assert.Equal(new[] { 55.5 }, chart.Series[10].Points.Select(p => p.YValues[0]));

                w.Get<CheckBox>("CmdStartPlot").Checked = false;
                w.Call("UpdateChart", w.Plot("CN2_HFREE"), 0);
                // With the plot stopped, the second call adds nothing, so series 0 still holds one
                // point.
                Assert.Single(chart.Series[0].Points);
            }
        }

        [Fact]
        public void AnalogSensorsFollowTheFirstTwoDevicesWhenOnlyTwoExist()
        {
            using (var w = new Window())
            {
                Assert.True(Device.CreateItems(2));
                Sensor.boEnable = true;
                Sensor.Items[0].strSensorValue = Sensor.Items[5].strSensorValue = "15.0";
                w.Call("UpdateAnalogSensors");
                // The flag is static, so it is cleared before the asserts and does not reach later
                // tests.
                Sensor.boEnable = false;
                // Both devices are closed, so their readings are cleared.
                Assert.Equal("", Sensor.Items[0].strSensorValue);
                Assert.Equal("", Sensor.Items[5].strSensorValue);
            }
        }

        [Fact]
        public void CommandLineForADeviceOutsideTheListAbortsAndCloses()
        {
            using (var f = new Form6())
            {
                // RecordCount is one past the last valid index, so the device is outside the list
                // and the dialog returns Abort.
                Assert.Equal(DialogResult.Abort, f.ShowDialog(Device.RecordCount, false));
                Assert.Equal("The selected device is not valid.", f.strErrorMessage);
                // Mono prints an exception thrown in a dialog's close handler and goes on, so the
                // handler is run once more here, where an exception fails the test.
                typeof(Form6).GetMethod("Form6_FormClosed", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(f, new object[] { f, new FormClosedEventArgs(CloseReason.None) });
            }
        }
    }
}
