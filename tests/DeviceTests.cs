using System;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace LasMk2Explorer.Tests
{
    /// <summary>
    /// The device jobs through the program's own classes over the instrument stand-in: Form1 is
    /// built and loaded as Program does, and its timer ticks are driven by hand.
    /// </summary>
    public class DeviceJobTests : IClassFixture<InstrumentFixture>, IDisposable
    {
        /// <summary>
        /// Private instance members only: the form's handlers and controls are reached by name
        /// through Call and Field.
        /// </summary>
        const BindingFlags Priv = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly InstrumentFixture fx;
        Form1 form;

        public DeviceJobTests(InstrumentFixture fixture) { fx = fixture; }

        static object Call(object o, string name, params object[] args) { return o.GetType().GetMethod(name, Priv).Invoke(o, args); }
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, Priv).GetValue(o); }

        Form1 NewForm()
        {
            form = new Form1();
            Call(form, "Form1_Load", null, EventArgs.Empty);
            Field<System.Windows.Forms.Timer>(form, "timer1").Enabled = false;   // ticks are driven below
            return form;
        }

        /// <summary>
        /// Calls timer1_Tick and then sleeps msPerTick, repeating until done holds or the seconds
        /// run out. The final assert fails the test on timeout. With the default 50 ms, a 20-second
        /// wait gives at most about 400 ticks.
        /// </summary>
        void TickUntil(Func<bool> done, int seconds, int msPerTick = 50)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done() && DateTime.Now < end)
            {
                Call(form, "timer1_Tick", null, EventArgs.Empty);
                Thread.Sleep(msPerTick);
            }
            Assert.True(done());
        }

        /// <summary>Add Device (Form2) opens the first free record on the chosen port; the state machine brings it to READY.</summary>
        DeviceRecord AddDeviceReady()
        {
            NewForm();
            var add = new Form2();
            Call(add, "Form2_Load", null, EventArgs.Empty);
            var ports = Field<ComboBox>(add, "SelectComport");
            // The fixture's port is added to the list and selected by the index that Items.Add
            // returns.
            ports.SelectedIndex = ports.Items.Add(fx.Port(0));
            Assert.True((bool)Call(add, "CreateDevice"));
            DeviceRecord d = Device.Items[0];
            // Checks that slot 0 is the record CreateDevice opened on that port.
            Assert.Equal(fx.Port(0), d.PortName);
            TickUntil(() => d.DeviceState == eDeviceStates.READY, 20);
            return d;
        }

        public void Dispose()
        {
            if (Device.Items != null)
                foreach (DeviceRecord d in Device.Items) d.DisposePort();
            if (form != null) form.Dispose();
        }

        [Fact]
        public void AddedDeviceComesUpReadyAndIsPolled()
        {
            DeviceRecord d = AddDeviceReady();
            Assert.Equal("14020", d.Version.strSerialNr);
            Assert.Equal("LAS-MKII", d.Version.strInstrumentType);
            Assert.Equal("1.00000", d.Config.strElectronicGain);
            Assert.Equal("45", d.Sensor.strAirTemperatureSpan);
            TickUntil(() => d.Status.strUdemod.Length > 0, 5);
            Assert.InRange(Parse.ParseDouble(d.Status.strUdemod, 0), 500, 700);
            // The form's labels count slots from 01, so slot 0 shows on SerialNr01.
            Assert.Equal("14020", Field<Label>(form, "SerialNr01").Text);
        }

        [Fact]
        public void SetDateAndTimeSetsTheDeviceClock()
        {
            DeviceRecord d = AddDeviceReady();
            Call(form, "CmdSetDateAndTime_Click", null, EventArgs.Empty);
            // Ticks must carry the record through SET_DATE_TIME and back to READY; either wait
            // fails the test on timeout.
            TickUntil(() => d.DeviceState == eDeviceStates.SET_DATE_TIME, 3);
            TickUntil(() => d.DeviceState == eDeviceStates.READY, 10);
            Assert.True(d.NewDateTime.boValidDate && d.NewDateTime.boValidTime);
            // Clearing strTime makes the next wait stand for a fresh status reply, read after the
            // clock was set.
            d.Status.strTime = "";
            TickUntil(() => d.Status.strTime.Length > 0, 5);
            DateTime now = DateTime.Now;
            Assert.Equal(now.ToString("yy/MM/dd"), d.Status.strDate);
            Assert.InRange(Math.Abs((DateTime.Parse(d.Status.strTime) - now).TotalSeconds), 0, 3);
            Assert.Equal(0u, d.Status.uStatusBits & 0x20);     // the clock error flag has gone
        }

        [Fact]
        public void LoggerWritesTheDeviceToALogFile()
        {
            DeviceRecord d = AddDeviceReady();
            string dir = Path.Combine(fx.Dir, "logs");
            Directory.CreateDirectory(dir);
            Field<TextBox>(form, "LogDirectory").Text = dir;
            // Checking the box starts logging through its handler. The test then ticks for about 3
            // seconds so status records get written before the box is cleared.
            Field<CheckBox>(form, "CmdStartLog").Checked = true;
            Assert.True(Device.LogEnabled);
            DateTime end = DateTime.Now.AddSeconds(3);
            TickUntil(() => DateTime.Now > end, 5);
            Field<CheckBox>(form, "CmdStartLog").Checked = false;
            string log = File.ReadAllText(Directory.GetFiles(dir, "LOG*.csv").Single());
            Assert.Contains(".TITLE;LasMk2 Explorer;", log);
            Assert.Contains(".STATUS=2;", log);
            Assert.Contains("14020", log);
        }

        [Fact]
        public void TestProcedureAdvancesFromStartAndStopReturnsToStart()
        {
            AddDeviceReady();
            Field<RadioButton>(form, "OptionFactoryMode").Checked = true;
            Assert.Equal(Diagnostics.eTestID.TestStart, Diagnostics.SelectedTest.SelectedTestID);

            Call(form, "SelectNextTest_Click", null, EventArgs.Empty);
            Assert.Equal(Diagnostics.eTestID.StartupWarning, Diagnostics.SelectedTest.SelectedTestID);
            // The second step switches diagnostics on and disables the next-device button.
            Call(form, "SelectNextTest_Click", null, EventArgs.Empty);
            Assert.True(Diagnostics.boEnabled);
            Assert.False(Field<Button>(form, "CmdNextDevice").Enabled);

            // Stop goes to ClearDiagnosticsMode, turns diagnostics off, enables the next-device
            // button again and relabels the step button Close. One more click brings the procedure
            // back to TestStart.
            Call(form, "CmdStopTest_Click", null, EventArgs.Empty);
            Assert.Equal(Diagnostics.eTestID.ClearDiagnosticsMode, Diagnostics.SelectedTest.SelectedTestID);
            Assert.False(Diagnostics.boEnabled);
            Assert.True(Field<Button>(form, "CmdNextDevice").Enabled);
            Assert.Equal("Close", Field<Button>(form, "SelectNextTest").Text);

            Call(form, "SelectNextTest_Click", null, EventArgs.Empty);
            Assert.Equal(Diagnostics.eTestID.TestStart, Diagnostics.SelectedTest.SelectedTestID);
        }

        [Fact]
        public void OpenOfAPortThatDoesNotExistFailsWithItsMessage()
        {
            var d = new DeviceRecord();
            d.CreatePort();
            // A path with no device behind it must fail and keep an error text, so the message is
            // more than the bare line end.
            Assert.False(d.Open(fx.Dir + "/nothere", 19200, 8, StopBits.One, Parity.None, 250, 250));
            Assert.False(d.IsOpen);
            Assert.True(d.IsError);
            Assert.NotEqual("\r\n", d.ErrorMessage);
            Assert.False(d.Open("OFFLINE", 19200, 8, StopBits.One, Parity.None, 250, 250));
            Assert.Equal("The selected communication port is closed.\r\n", d.ErrorMessage);
        }

        [Fact]
        public void DeviceThatDoesNotAnswerGoesToError()
        {
            NewForm();
            DeviceRecord d = Device.Items[1];
            d.CreatePort();
            // Pair 1 has nobody on its far end, so the open succeeds but no reply ever comes.
            Assert.True(d.Open(fx.Port(1), 19200, 8, StopBits.One, Parity.None, 250, 250), d.ErrorMessage);
            // Ticks with 1 ms pauses so the record can step through its states to ERROR within the
            // 20 seconds.
            TickUntil(() => d.DeviceState == eDeviceStates.ERROR, 20, 1);
            // One more tick after ERROR lets the form refresh the status label for slot 1, shown
            // as 02, before it is read.
            Call(form, "timer1_Tick", null, EventArgs.Empty);
            Assert.Equal("device is offline", Field<Label>(form, "DeviceStatus02").Text);
        }
    }
}
