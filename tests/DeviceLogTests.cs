/*
 * Checks the header lines and records that Device builds for calibration output. The four static
 * device slots are set up anew by the constructor before each test. Only slots given a port get
 * columns, and the mask passed to GetLogRecord decides which of them report and which are marked
 * Disabled.
 */
using System;
using System.Linq;
using System.IO.Ports;
using LasMk2Explorer;
using Xunit;

namespace LasMk2Explorer.Tests
{
    public class DeviceTests
    {
        // Four slots: 0, 2 and 3 have a (closed) port, slot 1 has none.
        public DeviceTests()
        {
            Assert.True(Device.CreateItems(4));
            Device.Items[0].MyPort = new SerialPort();
            Device.Items[2].MyPort = new SerialPort();
            Device.Items[3].MyPort = new SerialPort();
            Device.Items[0].Version.strSerialNr = "L100";
        }

        [Fact]
        public void CalibrationHeaderHasFourColumnsPerCreatedDevice()
        {
            string[] h = Device.CreateHeaderLines(eLogTypes.CalibrationLogFileOutput);
            Assert.Equal(".TITLE;Channel Number;;;Ch.01;;;;Ch.03;;;;Ch.04;;;;\r\n", h[0]);
            Assert.Equal(".TITLE;Type;Date;Time;" + string.Concat(Enumerable.Repeat("SerialNr;Flags;Signal;CN2;", 3)) + "\r\n", h[1]);
        }

        [Fact]
        public void CalibrationRecordMarksDisabledDevicesAndIgnoresMaskBitsAboveMaxDevices()
        {
            var time = new DateTime(2024, 3, 5, 14, 7, 9);
            // Mask 0b1011 has bits 0, 1 and 3 set. Slot 0 shows its serial and offline, slot 2
            // (bit clear) shows Disabled, and slot 3 shows offline. Slot 1 has no port, so it has
            // no columns even though its bit is set.
            Assert.Equal(".STATUS=100;2024-03-05;14:07:09;L100;offline;;;N/A;Disabled;;;N/A;offline;;;\r\n",
                Device.GetLogRecord(eLogTypes.CalibrationLogFileOutput, time, 0b1011));
            Assert.Equal("", Device.GetLogRecord(eLogTypes.CalibrationLogFileOutput, time, 1u << ConstDef.MAX_DEVICES));
            // The text output keeps the same four columns per created device as its header.
            Assert.Equal(".STATUS=101;2024-03-05;14:07:09;L100;offline;;;N/A;Disabled;;;N/A;offline;;;\r\n",
                Device.GetLogRecord(eLogTypes.CalibrationTextOutput, time, 0b1011));
        }
    }
}
