/*
 * Checks the record parsers on sample replies. Each parser takes one reply line and fills its
 * string fields by position or by tag, and the short-reply cases return false. DeviceSubTotal then
 * averages status samples across several updates.
 */
using LasMk2Explorer;
using Xunit;

namespace LasMk2Explorer.Tests
{
    public class DeviceVersionRecordTests
    {
        [Fact]
        public void ParseVersionReadsTaggedValuesAndGivesNAForMissingTags()
        {
            var v = new DeviceVersionRecord();
            // Each value follows its quoted tag and loses its quotes; the reply holds name and
            // value in pairs.
            Assert.True(v.ParseVersion(".VERSION='SERIALNR';'L0123';'DOCNR';'P45';'REL';B;'BOOT';12;'FIRMWARE';8;\r\n", out _));
            Assert.Equal(new[] { "L0123", "P45", "B", "12", "8" },
                new[] { v.strSerialNr, v.strPartlistNr, v.strPartlistVersion, v.strBootVersion, v.strSoftwareVersion });

            // Fields whose tags are missing from this reply, such as the firmware one, become N/A.
            Assert.True(v.ParseVersion(".VERSION='SERIALNR';'L9';\r\n", out _));
            Assert.Equal("L9", v.strSerialNr);
            Assert.Equal("N/A", v.strSoftwareVersion);
        }
    }

    public class DeviceConfigRecordTests
    {
        const string Two = ".CONFIG=2;7;10;00:00;0;60;00:30;4;99:99;18:00;5;30;10;2;6;\r\n";

        [Fact]
        public void ParseConfigRecordReadsRecordsOneAndTwoAndRejectsShortReply()
        {
            var c = new DeviceConfigRecord();
            // Record 1 reads the path length from field 2, the maximum diameter from field 5 and
            // filter 2 from field 13.
            Assert.True(c.ParseConfigRecord(".CONFIG=1;500;10;0;150;94;70;1200;1;2;3;4;5;\r\n", 8, out _));
            Assert.Equal("500", c.strPathLength);
            Assert.Equal("150", c.strMaxDiameter);
            Assert.Equal("5", c.strFilter2);

            // In record 2, the log interval is field 3, the send interval field 6 and the debug
            // flags field 8.
            Assert.True(c.ParseConfigRecord(Two, 8, out _));
            Assert.Equal("10", c.strLogInterval);
            Assert.Equal("60", c.strSendInterval);
            Assert.Equal(4u, c.uDebugFlags);
            Assert.False(c.boEnableWakeupTime);
            Assert.True(c.boEnableSleepTime);
            Assert.Equal(eDataRecordTypes.DEFAULT, c.eDataRecordType);
            Assert.Equal(eStatusRecordTypes.LONG, c.eStatusRecordType);
            Assert.Equal(eAnalogOutputSignals.WIND_SPEED, c.eAnalogOutputSignal);
            Assert.True(c.boConfig1Read && c.boConfig2Read);

            // Only the second argument changed, from 8 to 7, so it decides how the same analog
            // output field is read.
            Assert.True(c.ParseConfigRecord(Two, 7, out _));
            Assert.Equal(eAnalogOutputSignals.CN2_2000mV, c.eAnalogOutputSignal);

            // A record with no values is rejected.
            Assert.False(new DeviceConfigRecord().ParseConfigRecord(".CONFIG=2\r\n", 8, out _));
        }
    }

    public class DeviceDataRecordTests
    {
        [Fact]
        public void ParseStatusLineReadsTypeTwoAndRejectsShortReply()
        {
            var d = new DeviceDataRecord();
            // Field 3 holds 43, while the record number reads 42.
            Assert.True(d.ParseStatusLine(".STATUS=2;9;1;43;010214;120000;606;3;2;1;4;1;5;7;25;20;1013;3;\r\n", out _));
            Assert.Equal(eRecordTypes.StatusMessageType2, d.uRecordType);
            Assert.Equal("Void+Carrier", d.strStatusFlags);
            Assert.Equal("42", d.strRecordNumber);
            Assert.Equal(new[] { "010214", "120000", "606", "3", "2", "1", "4", "1", "5", "7", "25", "20", "1013", "3" },
                new[] { d.strDate, d.strTime, d.strUdemod, d.strUdVar, d.strCn2, d.strStdevCn2, d.strCn2Max, d.strCn2Min,
                        d.strCt2, d.strHFree, d.strDeviceTemp, d.strAirTemp, d.strAirPressure, d.strWindSpeed });
            // 100 % signal enters the 5-sample moving average from 0.
            Assert.Equal(20.0, double.Parse(d.strSignalLevel), 3);

            var e = new DeviceDataRecord();
            // A short reply is rejected and leaves the record type at EmptyRecord.
            Assert.False(e.ParseStatusLine(".STATUS=2\r\n", out _));
            Assert.Equal(eRecordTypes.EmptyRecord, e.uRecordType);
        }
    }

    public class DeviceSensorConfigRecordTests
    {
        [Fact]
        public void ParseSensorRecordCopiesFieldsOneToElevenAndBlanksMissingOnes()
        {
            var s = new DeviceSensorConfigRecord();
            // Fields 1 to 11 fill the first eleven values in order; the twelfth reads 0.
            Assert.True(s.ParseSensorRecord(".SENSORS=1;2;3;4;5;6;7;8;9;10;11;\r\n", 8, out _));
            Assert.Equal(new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "0" },
                new[] { s.strAirTemperatureOffset, s.strAirTemperatureSpan, s.strDefaultAirTemperature, s.strAirPressureOffset,
                        s.strAirPressureSpan, s.strDefaultAirPressure, s.strWindSpeedOffset, s.strWindSpeedSpan,
                        s.strDefaultWindSpeed, s.strDefaultDeviceTemperature, s.strAnalogOutputError, s.strAnalogOffsetError });

            // 6 lacks its closing ';', so only 5 is taken and the other fields become empty
            // strings.
            Assert.True(s.ParseSensorRecord(".SENSORS=5;6\r\n", 8, out _));
            Assert.Equal("5", s.strAirTemperatureOffset);
            Assert.Equal("", s.strAirTemperatureSpan);
            Assert.Equal("", s.strAnalogOutputError);
        }
    }

    public class DeviceErrorMessageTests
    {
        [Fact]
        public void ParseErrorTellsErrorsFromWarningsAndRejectsShortReply()
        {
            var e = new DeviceErrorMessage();
            // The code is padded to three digits in the message: 5 becomes 005.
            Assert.True(e.ParseError(".ERROR=5;Flash;\r\n", out _));
            Assert.True(e.boIsError);
            Assert.Equal("Device error: 005, Flash", e.strDeviceErrorMessage);

            // With no text given, code 21 is reported as a warning with Undefined Error.
            Assert.True(e.ParseError(".ERROR=21;\r\n", out _));
            Assert.False(e.boIsError);
            Assert.Equal("Device warning: 021, Undefined Error", e.strDeviceErrorMessage);

            // Code 0 leaves no message.
            Assert.True(e.ParseError(".ERROR=0;;\r\n", out _));
            Assert.Equal("", e.strDeviceErrorMessage);

            var s = new DeviceErrorMessage();
            // A reply without ';' has too few fields, so parsing fails and no error counts as
            // read.
            Assert.False(s.ParseError(".ERROR=5\r\n", out _));
            Assert.False(s.boErrorRead);
        }
    }

    public class GpsStatusRecordTests
    {
        [Fact]
        public void ParseStatusLineReadsTypeSevenAndRejectsShortReply()
        {
            var g = new GpsStatusRecord();
            // UTC time is field 2 and the date is field 10; the two 0.0 fields between them are
            // not checked here.
            Assert.True(g.ParseStatusLine(".STATUS=7;123519;A;4807.038;N;01131.000;E;0.0;0.0;230394;\r\n", out _));
            Assert.Equal(new[] { "123519", "A", "4807.038", "N", "01131.000", "E", "230394" },
                new[] { g.strUtcTime, g.strGpsStatus, g.strLatitude, g.strNorthInd, g.strLongitude, g.strEastInd, g.strUtcDate });

            Assert.False(new GpsStatusRecord().ParseStatusLine(".STATUS=7\r\n", out _));
        }
    }

    public class DeviceSubTotalTests
    {
        /// <summary>
        /// Builds a status sample from the strings the subtotal averages.
        /// </summary>
        static DeviceDataRecord S(string udemod, string udvar, string cn2, string ct2, string hfree, string max, string min) =>
            new DeviceDataRecord { strUdemod = udemod, strUdVar = udvar, strCn2 = cn2, strCt2 = ct2, strHFree = hfree, strCn2Max = max, strCn2Min = min };

        [Fact]
        public void AveragesCountOnlyParsedSamplesAndKeepLastAverageWhenEmpty()
        {
            var t = new DeviceSubTotal();
            t.UpdateTotals(S("606", "2", "2", "4", "10", "5", "1"));
            t.UpdateTotals(S("1818", "4", "4", "8", "20", "9", "3"));
            // Type-1 placeholders add no sample, but the Cn2 max still counts.
            t.UpdateTotals(S("-.-", "-.-", "-.-", "-.-", "-.-", "12", "-.-"));
            t.CalculateAverageSamples();

            // Two parsed samples give Udemod (606+1818)/2 = 1212 and Cn2 (2+4)/2 = 3. The highest
            // max, 12, comes from the placeholder sample, and the lowest min is 1.
            Assert.Equal(2, t.iAverageSamples);
            Assert.Equal(new[] { "1212", "3", "3", "6", "15", "12", "1" },
                new[] { t.strAverageUdemod, t.strAverageUdVar, t.strAverageCn2, t.strAverageCt2, t.strAverageHFree, t.strCn2HighestMax, t.strCn2LowestMin });
            Assert.Equal(200.0, double.Parse(t.strAverageSignal), 3);

            t.ClearTotals();
            // After ClearTotals there are no samples, so the averages keep their last values and
            // Cn2 stays 3.
            t.CalculateAverageSamples();
            Assert.Equal(0, t.iAverageSamples);
            Assert.Equal("3", t.strAverageCn2);
        }
    }
}
