/*
 * Runs a step-by-step instrument diagnostics wizard. A fixed table of TestRecord steps holds each
 * step's instructions, button captions, input caption and pass limits, and static setters push
 * that content into WinForms controls registered by the Setup methods. A caller shows a step with
 * ShowSelectedTest, which resets that record's result state, then passes readings or typed values
 * to the record's Check methods. These methods sort each value against the record's limits, count
 * down a retry budget and write status text back through Passed and TestData. All controls live in
 * static fields, so the process has one shared wizard state. The Setup methods must run first,
 * because each setter does nothing while its controls are still null.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Windows.Forms.DataVisualization.Charting;

namespace LasMk2Explorer
{
    /// <summary>
    /// Every member is static; only the nested TestRecord carries per-instance state.
    /// </summary>
    public class Diagnostics
    {
        /// <summary>
        /// Control references start null and are filled by SetupDisplayItems, SetupButtons and
        /// SetupInputItems. Every setter below checks them for null and returns without effect
        /// until then.
        /// </summary>
        static private TextBox _TestDescription = null;
        static private Label _TestData = null;
        static private Label _TestPassedResult = null;
        static private TextBox _InputValue = null;
        static private Label  _InputUnits  = null;
        static private Label  _InputHeader = null;
        static private Button _Button1 = null;
        static private Button _Button2 = null;
        /// <summary>
        /// Holds whichever record a caller assigns through SelectedTest; nothing in this class sets
        /// it.
        /// </summary>
        static private TestRecord _SelectedTestRecord = null;

        public static bool boEnabled = false;

        /// <summary>
        /// Steps of the wizard, mostly in pairs: an instruction step followed by a Busy step that
        /// measures. The three-stage tests add an IsStable step for a typed meter reading. None has
        /// no record in the table, so lookups for it fall back to TestStart.
        /// </summary>
        public enum eTestID
        {
            None = -1,
            TestStart = 0,
            StartupWarning,
            CommunicationTest,
            CommunicationTestBusy,
            FrequencyResponse10Hz,
            FrequencyResponse10HzBusy,
            FrequencyResponse300Hz,
            FrequencyResponse300HzBusy,
            OffsetTest,
            OffsetTestBusy,
            AnalogOutputTest1000mV,
            AnalogOutputTest1000mVBusy,
            AnalogOutputTest10mV,
            AnalogOutputTest10mVBusy,
            
            HeaterCurrentAndAlarm,
            HeaterCurrentAndAlarmBusy,

            UCN2Test,
            UCN2TestBusy,
            UCN2TestIsStable,
            
            UDemodTest,
            UDemodTestBusy,
            UDemodTestIsStable,

            CarrierTest,
            CarrierTestBusy,
            CarrierTestIsStable,

            AirTemperatureSpan,
            AirTemperatureSpanBusy,

            AirPressureSpan,
            AirPressureSpanBusy,

            WindSpeedSpan,
            WindSpeedSpanBusy,

            AirTemperatureOffset,
            AirTemperatureOffsetBusy,

            AirPressureOffset,
            AirPressureOffsetBusy,

            WindSpeedOffset,
            WindSpeedOffsetBusy,

            DeviceTemperature,
            DeviceTemperatureBusy,

            GPSTest,
            GPSTestBusy,

            CompleteTestReport,
            ClearDiagnosticsMode,
        }

        /// <summary>
        /// One wizard step: its display text, control captions, two nested limit bands and the
        /// mutable result of the current run. A value inside the allowed band passes. A value
        /// inside the wider maximum band but outside the allowed band needs calibration. A value
        /// outside both keeps the test busy until the retry budget iMaxTestTime runs out, and then
        /// the test fails.
        /// </summary>
        public class TestRecord
        {
            private eTestID uSelectedTest;
            /// <summary>
            /// Field initializers run before this body and are overwritten here, so every record
            /// starts with allowed band 90 to 110, maximum band 80 to 120 and a budget of 50
            /// checks. showdata chooses which of the two shared display controls shows the
            /// description. alwayspass marks steps that count as passed without a measurement.
            /// </summary>
            public TestRecord(eTestID testid, String description, String button1, String button2, String caption, bool showdata, bool alwayspass){
	            uSelectedTest = testid;
                strTestDescription = description;
                strButton1 = button1;
                strButton2 = button2;
                strDataEntryCaption = caption;
                boShowRealtimeData = showdata;
                boAlwaysPassTest = alwayspass;
                boTestCompleted = false;
                boTestPassed = false;
                strTestResult = "Test not completed";

                dfAllowedErrorLimitLow = 90;
                dfAllowedErrorLimitHigh = 110;
                dfMaximumErrorLimitLow = 80;
                dfMaximumErrorLimitHigh = 120;
                iMaxTestTime = 50;
            }

            /// <summary>
            /// Integer value of the step id. TestProcedures lists one record per enum member except
            /// None, in declaration order, so this equals the record's index in that array.
            /// </summary>
            public int iSelectedTest {
                get {
                    return (int)(uSelectedTest);
                }
            }

            public eTestID SelectedTestID {
                get {
                    return uSelectedTest;
                }
            }

            /// <summary>
            /// This initializer reads the outer class's static start message. The constructor then
            /// replaces it, and it also replaces the initial result text on the strTestResult line
            /// below.
            /// </summary>
            public String strTestDescription = strStartMessage;
            public String strButton1 = "Start";
            public String strButton2 = "";
            public String strDataEntryCaption = "Enter Your Name";
            public String strTestResult = "The test in in progresss, please wait.\r\n";
            public bool boShowRealtimeData = false;
            public bool boAlwaysPassTest = false;
            public bool boCanCalibrate = false;     //If true, the device can be calibrated
            public bool boTestCompleted = false;    //Test is completed. (OK or Failed)
            public bool boTestPassed = false;       //Set if test result is between the allowed values.
            public double dfAllowedErrorLimitLow;         //Lowpass value, if test result is in the interval, the test is OK.
            public double dfAllowedErrorLimitHigh = 1;    //Highpass value, if test result is in the interval, the test is OK.
            public double dfMaximumErrorLimitLow;         //Lowpass value, if test result is in the interval, the test is FAILED.
            public double dfMaximumErrorLimitHigh = 1;    //Highpass value, if test result is in the interval, the test FAILED.
            /// <summary>
            /// Retry budget. It counts down once per inconclusive check, and when it is at zero or
            /// below, the next out-of-band check ends the test. ShowSelectedTest resets it to 50.
            /// </summary>
            public int iMaxTestTime = 50;
            /// <summary>
            /// Last value checked. ShowSelectedTest resets it to Double.MaxValue, and the time
            /// checks set it to 1.0 on success.
            /// </summary>
            public double dfTestData;

            /// <summary>
            /// Decides a typed-in value in a single call. The parser's fallback is one below the
            /// maximum low limit, which lies outside both bands. Setting the budget to -1 sends an
            /// out-of-band value straight to the failed branch. In the calibration band, the
            /// pre-decrement turns -1 into -2, which also completes the test at once.
            /// </summary>
            public bool CheckManualTestResult(String strNumber)
            {
                double dfResult = Parse.ParseDouble(strNumber, dfMaximumErrorLimitLow - 1);
                iMaxTestTime = -1;
                return CheckTestResult(dfResult);
            }

            /// <summary>
            /// Sorts one reading and returns true only when it passes. The branches are tested in
            /// order, so the allowed band wins where it overlaps the maximum band. Example with
            /// allowed 0.99825 to 1.00175 and maximum 0.980 to 1.020: 1.000 passes, and 1.010 needs
            /// calibration. 1.050 stays busy while iMaxTestTime is above 0 and fails once the
            /// budget is used up.
            /// </summary>
            public bool CheckTestResult(double dfNumber)
            {
                bool boTestResult = false;
                // Stores the reading before sorting it, so dfTestData always holds the most recent
                // value, whatever the outcome.
                dfTestData = dfNumber;
                if ((dfTestData >= dfAllowedErrorLimitLow) && (dfTestData <= dfAllowedErrorLimitHigh))
                {
                    boTestCompleted = true;
                    boTestPassed = boTestResult = true;
                    boCanCalibrate = false;
                    Diagnostics.Passed = ("PASSED");
                    strTestResult = "Test OK";
                }
                else if ((dfTestData >= dfMaximumErrorLimitLow) && (dfTestData <= dfMaximumErrorLimitHigh))
                {
                    // Pre-decrement: with a fresh budget of 50, this branch reports NEAR for 49
                    // calls and completes on the 50th, when the count reaches 0.
                    boTestCompleted = (--iMaxTestTime <= 0);

                    boTestPassed = boTestResult = false;
                    boCanCalibrate = true;

                    if (boTestCompleted)
                        Diagnostics.Passed = ("not passed");
                    else
                        Diagnostics.Passed = ("NEAR");

                    strTestResult = "Calibration Required.\r\nTest results are not between: "
                        + "" + dfAllowedErrorLimitLow.ToString()
                        + " and " + dfAllowedErrorLimitHigh.ToString() + ".\r\n";
                    
                    // The calibration summary goes to the data label only after the budget is
                    // spent. It is written before the OK prompt is appended, so the label text
                    // leaves that prompt out.
                    if (boTestCompleted)
                    {
                        Diagnostics.TestData = (strTestDescription + strTestResult);
                    }
                    strTestResult += "Press OK to start the recalibration."; 
                }
                else if(iMaxTestTime>0)
                {
                    iMaxTestTime--;
                    boTestCompleted = false;
                    Diagnostics.Passed = ("Busy");
                    strTestResult = "The test in in progresss, please wait.\r\n";
                }
                else
                {
                    // With the budget used up outside both bands, the test ends as a hard failure
                    // with no calibration option. The failure summary reaches the data label
                    // before the service sentence is appended.
                    boTestCompleted = true;
                    Diagnostics.Passed = ("FAILED");
                    strTestResult = "Test Failed.\r\nTest results are not between: "
                        + "" + dfMaximumErrorLimitLow.ToString()
                        + " and " + dfMaximumErrorLimitHigh.ToString() + ".\r\n";
                    Diagnostics.TestData = (strTestDescription + strTestResult);
                    strTestResult += "The instrument must be serviced by the service department.";
                    boTestPassed = boTestResult = false;
                    boCanCalibrate = false;
                }
                return boTestResult;
            }

            /// <summary>
            /// String variant: the raw text is shown after the description before the value is
            /// sorted. The fallback double.MinValue lies below any band, so unparsable text counts
            /// as an out-of-band busy check rather than an immediate failure.
            /// </summary>
            public bool CheckTestResult(String strValue)
            {
                double dfResult = Parse.ParseDouble(strValue, double.MinValue);
                Diagnostics.TestData = (strTestDescription+strValue);
                return CheckTestResult(dfResult);
            }

            /// <summary>
            /// Passes when the time string forms a plausible clock reading. Colons become
            /// semicolons, and the text is wrapped before Parse.ParseReply. Elements 1, 2 and 3 of
            /// its result are combined as first*10000 + second*100 + third, so 14, 7 and 30 give
            /// 140730. The result must therefore hold at least four elements.
            /// </summary>
            public bool CheckGpsTime(String strTime)
            {
                int iGpsTime;
                Diagnostics.TestData = (strTestDescription + strTime);
                String[] strValue = Parse.ParseReply(".=" + strTime.Replace(':', ';') + ";");
                iGpsTime = 10000 * Parse.ParseInt(strValue[1], 0) + 100 * Parse.ParseInt(strValue[2], 0) + Parse.ParseInt(strValue[3], 0);
                // Accepts 10000 up to but not including 235959. Any time before 01:00:00,
                // including an all-zero reading, and 23:59:59 itself count as not yet valid.
                if( (iGpsTime >= 10000) && (iGpsTime < 235959))
                {
                    boTestCompleted = true;
                    boTestPassed = true;
                    boCanCalibrate = false;
                    Diagnostics.Passed = ("PASSED");
                    strTestResult = "Test OK";
                    dfTestData = 1.0;
                }
                else if (iMaxTestTime > 0)
                {
                    iMaxTestTime--;
                    boTestCompleted = false;
                    Diagnostics.Passed = ("Busy");
                    strTestResult = "The test in in progresss, please wait.\r\n";
                }
                else
                {
                    // Budget used up without a valid time: the test fails with no calibration
                    // option. The data label keeps the last raw time string shown.
                    boTestCompleted = true;
                    Diagnostics.Passed = ("FAILED");
                    strTestResult = "Test Failed.\r\n\r\nThe GPS time synchronization failed.\r\n";
                    strTestResult += "Repeat the test on a location with a valid GPS signal";
                    boTestPassed = false;
                    boCanCalibrate = false;
                }
                return boTestPassed;
            }

            /// <summary>
            /// Same parsing as CheckGpsTime but with a narrow window, 120002 to 120499 in hhmmss
            /// form. A reading of 12:03:10 gives 120310 and passes, while 12:00:01 gives 120001 and
            /// keeps the check busy.
            /// </summary>
            public bool CheckTime(String strTime)
            {
                int iGpsTime;
                Diagnostics.TestData = (strTestDescription + strTime);
                String[] strValue = Parse.ParseReply(".=" + strTime.Replace(':', ';') + ";");
                iGpsTime = 10000 * Parse.ParseInt(strValue[1], 0) + 100 * Parse.ParseInt(strValue[2], 0) + Parse.ParseInt(strValue[3], 0);
                if ((iGpsTime >= 120002) && (iGpsTime < 120500))
                {
                    boTestCompleted = true;
                    boTestPassed = true;
                    boCanCalibrate = false;
                    Diagnostics.Passed = ("PASSED");
                    strTestResult = "Test OK";
                    dfTestData = 1.0;
                }
                else if (iMaxTestTime > 0)
                {
                    iMaxTestTime--;
                    boTestCompleted = false;
                    Diagnostics.Passed = ("Busy");
                    strTestResult = "The test in in progresss, please wait.\r\n";
                }
                else
                {
                    boTestCompleted = true;
                    Diagnostics.Passed = ("FAILED");
                    strTestResult = "Test Failed.\r\n\r\nThe real time clock failed.\r\n";
                    strTestResult += "Check the communication and repeat the test.";
                    boTestPassed = false;
                    boCanCalibrate = false;
                }
                return boTestPassed;
            }

            /// <summary>
            /// Converts a positive reading to decibels relative to 1e-12 and judges that figure
            /// with the numeric limits; for example, 1e-14 gives 10*log10(0.01) = -20. Zero,
            /// negative or unparsable text (fallback 0) fails at once without using the retry
            /// budget. The return value is the record's passed flag after the check.
            /// </summary>
            public bool CheckCn2(String strValue)
            {
                double dfValue = Parse.ParseDouble(strValue, 0);
                double dfCn2 = 0;
                if (dfValue > 0)
                {
                    dfCn2 = 10 * Math.Log10(dfValue / 1e-12);
                    // The data label shows the computed decibel figure with two decimals, not the
                    // raw reading.
                    Diagnostics.TestData = (strTestDescription + Parse.FormatDouble("{0,1:F2}", dfCn2));
                    CheckTestResult(dfCn2);
                }
                else
                {
                    boTestCompleted = true;
                    boTestPassed = false;
                    boCanCalibrate = false;
                    Diagnostics.Passed = ("FAILED");
                    strTestResult = "Test Failed.\r\n\r\nThe Cn2 value is not valid.\r\nRepeat the test and try again.";
                    Diagnostics.Passed = ("FAILED");
                }
                return boTestPassed;
            }
        }

        /// <summary>
        /// Shared slot for the record the caller is working on; this class only stores it.
        /// </summary>
        public static TestRecord SelectedTest
        {
            get
            {
                return _SelectedTestRecord;
            }

            set
            {
                _SelectedTestRecord = value;
            }
        }

        /// <summary>
        /// These texts are declared before TestProcedures. Static fields initialise in textual
        /// order, so the table below finds them already set.
        /// </summary>
        private static String strStartMessage =
        "Diagnostics Mode\r\n" +
        "\r\n" +
        "- Connect the device under test with the testbox GA037600.\r\n" +
        "- See document 160-0371600-43 for details.\r\n" +
        "\r\n" +
        "- Select the device with the left or right arrow key.\r\n" +
        "\r\n" +
        "Press Start to continue.";

        public static String strSaveTestReportMessage =
        "\r\n" +
        "All tests are completed.\r\n" +
        "\r\n" +
        "- The test report will be saved as a EXCEL CSV file.\r\n" +
        "- Please enter your name.\r\n" +
        "\r\n" +
        "Press Save Report to continue and print the report with EXCEL.\r\n";

        static public String strClearDiagnosticsMode =
        "\r\n" +
        "The Report is Saved.\r\n" +
        "\r\n" +
        "- Press Close to continue and wait until the service mode is disabled.\r\n" +
        "- and the device is set is normal operational mode.\r\n" +
        "\r\n" +
        "Press Close to continue.\r\n";

        public static String strDiagnosticModeWarning =
        "- The Diagnostics mode enables the service mode.\r\n" +
        "\r\n" +
        "- The service mode is a special feature on the instrument\r\n" +
        "- to enable the internal calibration circuits.\r\n" +
        "\r\n" +
        "- Pathlenght, aperture and installation height are set to default\r\n" +
        "- values for internal calibration.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static public String strCommunicationTest =
        "\r\n" +
        "Test 5.0: Realtime clock and Communication Test\r\n" +
        "\r\n" +
        "- The diagnostics mode on the device is enabled.\r\n" +
        "- The Date and time is set to 1-jan-2099 12:00.\r\n" +
        "\r\n" +
        "Disconnect the GPS and press Next to Continue.\r\n";

        /// <summary>
        /// Busy texts are short headers. ShowSelectedTest puts them in the data label for realtime
        /// steps, and the string Check methods later write this header followed by the reading into
        /// the same label.
        /// </summary>
        static public String strCommunicationTestBusy =
        "Test 5.0: RTC Test\r\n\r\n";
        // --------------------------------------------

        static private String strFrequencyResponseTest10Hz =
        "\r\n" +
        "Test 5.1: Frequency response at 10 Hz.\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n" +
        "Note: This test will take some time to complete.";

        static private String strFrequencyResponseTest10HzBusy =
        "5.1 Freq. response 10 Hz\r\n\r\n";
        // --------------------------------------------

        static private String strFrequencyResponseTest300Hz =
        "\r\n" +
        "Test 5.2: Frequency response at 300 Hz\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n" +
        "Note: This test will take some time to complete.";

        static private String strFrequencyResponseTest300HzBusy =
        "5.2 Freq. response 300 Hz\r\n\r\n";
        // --------------------------------------------

        static private String strDeviceOffsetTest =
        "\r\n" +
        "Test 5.3: Device Offset at 0 Hz\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n" +
        "Note: This test will take some time to complete.";

        static private String strDeviceOffsetTestBusy =
        "5.3 Device Offset 0 Hz\r\n\r\n";
        // --------------------------------------------

        static private String strAnalogOutputTest1000mV =
        "\r\n" +
        "Test 5.4: Analog output test at 1.0 Volt\r\n" +
        "\r\n" +
        "- Connect the DVM with the testbox GB0371600\r\n" +
        "- Select the automatic voltage range V DC.\r\n" +
        "\r\n" +
        "- Connect (+) to RED\r\n" +
        "- Connect (−) to YELLOW\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        /// <summary>
        /// Busy steps for typed readings are created with showdata false and a data-entry caption.
        /// They therefore show full instructions in the description box next to the input field.
        /// </summary>
        static private String strAnalogOutputTest1000mVBusy =
        "\r\n" +
        "Verifying the analog output at 1.0 Volt\r\n" +
        "\r\n" +
        "- Read the voltage displayed on the DVM in Volt.\r\n" +
        "- Enter this value in the field 'Enter Value Voltmeter'.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strAnalogOutputTest10mV =
        "\r\n" +
        "Test 5.5: Analog output test at 10 mV\r\n" +
        "\r\n" +
        "- Connect the DVM with the testbox GB0371600\r\n" +
        "- Select the automatic voltage range V DC.\r\n" +
        "\r\n" +
        "- Connect (+) to RED\r\n" +
        "- Connect (−) to YELLOW\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strAnalogOutputTest10mVBusy =
        "\r\n" +
        "Verifying the analog output at 10 mV\r\n" +
        "\r\n" +
        "- Read the voltage displayed on the DVM in Volt.\r\n" +
        "- Enter this value in the field 'Enter Value Voltmeter'.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";
        // --------------------------------------------

        static private String strHeaterTest =
        "\r\n" +
        "Test 5.6: Heater Current and Alarm\r\n" +
        "\r\n" +
        "- Connect the DVM with the testbox GB0371600\r\n" +
        "- Select the automatic current range A DC.\r\n" +
        "\r\n" +
        "- Disconnect (+) from RED and Disconnect (−) from YELLOW\r\n" +
        "- Connect (A+) to WHITE\r\n" +
        "- Connect (A-) to BLACK\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strHeaterTestBusy =
        "\r\n" +
        "Verifying the heater current\r\n" +
        "\r\n" +
        "- Read the current displayed on the DVM in Ampere.\r\n" +
        "- Enter this value in the field 'Enter Value Amperemeter'.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";
        // --------------------------------------------

        static private String strUCN2Test =
        "\r\n" +
        "Test 5.7: UCN2 Output Test\r\n" +
        "\r\n" +
        "- Connect the DVM with the testbox GB0371600\r\n" +
        "- Select the automatic voltage range V DC.\r\n" +
        "\r\n" +
        "- Connect (+) to RED\r\n" +
        "- Connect (−) to YELLOW\r\n" +
        "\r\n" +
        "Press Next to continue.This test will take some time to complete.";

        /// <summary>
        /// Three-stage tests: the Busy step shows live data with a Continue button, and the
        /// IsStable step then asks for a typed meter reading.
        /// </summary>
        static private String strUCN2TestBusy =
        "5.7 UCN2 output 10 Hz\r\n\r\n";

        static private String strUCN2TestIsStable =
        "\r\n" +
        "Verifying the UCN2 output\r\n" +
        "\r\n" +
        "- Read the voltage displayed on the DVM in Volt.\r\n" +
        "- Enter this value in the field 'Enter Value Voltmeter'.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";
        // --------------------------------------------

        static private String strUDemodTest =
        "\r\n" +
        "Test 5.8: Demodulator Output\r\n" +
        "\r\n" +
        "- Connect the DVM with the testbox GB0371600\r\n" +
        "- Select the automatic voltage range V DC.\r\n" +
        "\r\n" +
        "- Disconnect (+) from RED\r\n" +
        "- Connect (+) to GREEN\r\n" +
        "- Connect (−) to YELLOW\r\n" +
        "\r\n" +
        "Press Next to continue.This test will take some time to complete.";

        static private String strUDemodTestBusy =
        "5.8 Demodulator Output\r\n\r\n";

        static private String strUDemodTestIsStable =
        "\r\n" +
        "Verifying the Demodulator output\r\n" +
        "\r\n" +
        "- Read the voltage displayed on the DVM in Volt.\r\n" +
        "- Enter this value in the field 'Enter Value Voltmeter'.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";
        // --------------------------------------------

        static private String strCarrierTest =
        "\r\n" +
        "Test 5.9: Carrier Output\r\n" +
        "\r\n" +
        "- Connect the DVM with the testbox GB0371600\r\n" +
        "- ## Select the AC voltage range V AC ## -\r\n" +
        "\r\n" +
        "- Disconnect (+) from GREEN\r\n" +
        "- Connect (+) to BLUE\r\n" +
        "- Connect (−) to YELLOW\r\n" +
        "\r\n" +
        "Press Next to continue.This test will take some time to complete.";

        static private String strCarrierTestBusy =
        "5.9 Carrier output\r\n\r\n";

        static private String strCarrierTestIsStable =
        "\r\n" +
        "Verifying the Carrier output\r\n" +
        "\r\n" +
        "- Read the voltage displayed on the DVM in Volt.\r\n" +
        "- Enter this value in the field 'Enter Value Voltmeter'.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";
        // --------------------------------------------

        static private String strAirTemperatureSpan =
        "\r\n" +
        "Test 5.10: Air Temperature span\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "- old testbox: set the current-selector in the upper (20mA) position\r\n" +
        "- new testbox: set the current-selector in position 1.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strAirTemperatureSpanBusy =
        "5.10: Air Temperature span\r\n\r\n";
        // --------------------------------------------

        static private String strAirPressureSpan =
        "\r\n" +
        "Test 5.11: Air Pressure span\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "- old testbox: set the current-selector in the upper (20mA) position\r\n" +
        "- new testbox: set the current-selector in position 2.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strAirPressureSpanBusy =
        "5.11: Air Pressure span\r\n\r\n";
        // --------------------------------------------

        static private String strWindSpeedSpan =
        "\r\n" +
        "Test 5.12: Windspeed span\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "- old testbox: set the current-selector in the upper (20mA) position\r\n" +
        "- new testbox: set the current-selector in position 3.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strWindSpeedSpanBusy =
        "5.12: Windspeed span\r\n\r\n";
        // --------------------------------------------

        static private String strAirTemperatureOffset =
        "\r\n" +
        "Test 5.13: Air Temperature offset\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "- old testbox: set the current-selector in the lower (5mA) position\r\n" +
        "- new testbox: set the current-selector in position 4.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strAirTemperatureOffsetBusy =
        "5.13: Air Temperature offset\r\n\r\n";
        // --------------------------------------------

        static private String strAirPressureOffset =
        "\r\n" +
        "Test 5.14: Air Pressure offset\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "- old testbox: set the current-selector in the lower (5mA) position\r\n" +
        "- new testbox: set the current-selector in position 5.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strAirPressureOffsetBusy =
        "5.14: Air Pressure offset\r\n\r\n";
        // --------------------------------------------

        static private String strWindSpeedOffset =
        "\r\n" +
        "Test 5.15: Windspeed offset\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "- old testbox: set the current-selector in the lower (5mA) position\r\n" +
        "- new testbox: set the current-selector in position 6.\r\n" +
        "\r\n" +
        "Press Next to continue.\r\n";

        static private String strWindSpeedOffsetBusy =
        "5.15: Windspeed offset\r\n\r\n";
        // --------------------------------------------

        static private String strDeviceTemperature =
        "\r\n" +
        "Test 5.16: Device Temperature\r\n" +
        "\r\n" +
        "- Connect the testbox GB0371600 (see docnr 160-0371600-43).\r\n" +
        "\r\n" +
        "- The device temparature is measured.\r\n" +
        "- The temperature should be approx room-temp + 3 degree Celcius\r\n" +
        "Press Next to continue.\r\n";

        static private String strDeviceTemperatureBusy =
        "5.16: Device Temperature\r\n\r\n";
        // --------------------------------------------

        static private String strGpsTest =
        "\r\n" +
        "Test 5.17: GPS time and Communication Test\r\n" +
        "\r\n" +
        "- Disconnect the sensor-cable between the LAS and testbox.\r\n" +
        "- Connect the GPS with the sensor output on the LAS\r\n" + 
        "- Date and time is set to an invalid value and the GPS\r\n" +
        "- must set the correct date and time.\r\n" +
        "\r\n" +
        "Press Next to Continue.\r\n";

        static private String strGpsTestBusy =
        "5.17: GPS Time\r\n\r\n";

        /// <summary>
        /// One record per step in enum order, with TestStart first. GetTestRecord and SetTestLimits
        /// rely on index 0 being the fallback start record. The constructor arguments are id, text,
        /// button 1, button 2, input caption as header;units, showdata and alwayspass. The heater
        /// instruction step differs from the other instruction steps because it is created with
        /// alwayspass false.
        /// </summary>
        public static TestRecord[] TestProcedures = new TestRecord[] {
            new TestRecord(eTestID.TestStart, strStartMessage,          "Start",    "", "", false, true),
            new TestRecord(eTestID.StartupWarning, strDiagnosticModeWarning, "Next", "", "", false, true),

            new TestRecord(eTestID.CommunicationTest, strCommunicationTest, "Next", "", "", false, true),
            new TestRecord(eTestID.CommunicationTestBusy, strCommunicationTestBusy, "Next", "", "", true, false),

            new TestRecord(eTestID.FrequencyResponse10Hz,       strFrequencyResponseTest10Hz,       "Next", "", "", false, true),
            new TestRecord(eTestID.FrequencyResponse10HzBusy,   strFrequencyResponseTest10HzBusy,   "Next", "", "", true, false),
            new TestRecord(eTestID.FrequencyResponse300Hz,      strFrequencyResponseTest300Hz,      "Next", "", "", false, true),
            new TestRecord(eTestID.FrequencyResponse300HzBusy,  strFrequencyResponseTest300HzBusy,  "Next", "", "", true, false),
            new TestRecord(eTestID.OffsetTest,                  strDeviceOffsetTest,                "Next", "", "", false, true),
            new TestRecord(eTestID.OffsetTestBusy,              strDeviceOffsetTestBusy,            "Next", "", "", true, false),
            new TestRecord(eTestID.AnalogOutputTest1000mV,      strAnalogOutputTest1000mV,          "Next", "", "", false, true),
            new TestRecord(eTestID.AnalogOutputTest1000mVBusy,  strAnalogOutputTest1000mVBusy,      "Next", "", "ENTER VALUE VOLTMETER;Volt", false, false),
            new TestRecord(eTestID.AnalogOutputTest10mV,        strAnalogOutputTest10mV,            "Next", "", "", false, true),
            new TestRecord(eTestID.AnalogOutputTest10mVBusy,    strAnalogOutputTest10mVBusy,        "Next", "", "ENTER VALUE VOLTMETER;mV", false, false),

            new TestRecord(eTestID.HeaterCurrentAndAlarm,       strHeaterTest,                      "Next", "", "", false, false),
            new TestRecord(eTestID.HeaterCurrentAndAlarmBusy,   strHeaterTestBusy,                  "Next", "", "ENTER VALUE AMPMETER;Amp", false, false),

            new TestRecord(eTestID.UCN2Test,                    strUCN2Test,                        "Next", "", "", false, true),
            new TestRecord(eTestID.UCN2TestBusy,                strUCN2TestBusy,                    "Continue", "", "", true, false),
            new TestRecord(eTestID.UCN2TestIsStable,            strUCN2TestIsStable,                "Next", "", "ENTER VALUE VOLTMETER;Volt", false, false),

            new TestRecord(eTestID.UDemodTest,                  strUDemodTest,                      "Next", "", "", false, true),
            new TestRecord(eTestID.UDemodTestBusy,              strUDemodTestBusy,                  "Continue", "", "", true, false),
            new TestRecord(eTestID.UDemodTestIsStable,          strUDemodTestIsStable,              "Next", "", "ENTER VALUE VOLTMETER;Volt", false, false),

            new TestRecord(eTestID.CarrierTest,                 strCarrierTest,                     "Next", "", "", false, true),
            new TestRecord(eTestID.CarrierTestBusy,             strCarrierTestBusy,                 "Continue", "", "", true, false),
            new TestRecord(eTestID.CarrierTestIsStable,         strCarrierTestIsStable,             "Next", "", "ENTER VALUE VOLTMETER;Volt", false, false),

            new TestRecord(eTestID.AirTemperatureSpan,          strAirTemperatureSpan,              "Next", "", "", false, true),
            new TestRecord(eTestID.AirTemperatureSpanBusy,      strAirTemperatureSpanBusy,          "Next", "", "", true, false),

            new TestRecord(eTestID.AirPressureSpan,              strAirPressureSpan,                "Next", "", "", false, true),
            new TestRecord(eTestID.AirPressureSpanBusy,         strAirPressureSpanBusy,             "Next", "", "", true, false),

            new TestRecord(eTestID.WindSpeedSpan,               strWindSpeedSpan,                   "Next", "", "", false, true),
            new TestRecord(eTestID.WindSpeedSpanBusy,           strWindSpeedSpanBusy,               "Next", "", "", true, false),

            new TestRecord(eTestID.AirTemperatureOffset,        strAirTemperatureOffset,            "Next", "", "", false, true),
            new TestRecord(eTestID.AirTemperatureOffsetBusy,    strAirTemperatureOffsetBusy,        "Next", "", "", true, false),

            new TestRecord(eTestID.AirPressureOffset,          strAirPressureOffset,                "Next", "", "", false, true),
            new TestRecord(eTestID.AirPressureOffsetBusy,      strAirPressureOffsetBusy,            "Next", "", "", true, false),

            new TestRecord(eTestID.WindSpeedOffset,             strWindSpeedOffset,                 "Next", "", "", false, true),
            new TestRecord(eTestID.WindSpeedOffsetBusy,         strWindSpeedOffsetBusy,             "Next", "", "", true, false),

            new TestRecord(eTestID.DeviceTemperature,           strDeviceTemperature,               "Next", "", "", false, true),
            new TestRecord(eTestID.DeviceTemperatureBusy,       strDeviceTemperatureBusy,           "Next", "", "", true, false),

            new TestRecord(eTestID.GPSTest,                     strGpsTest,                         "Next", "", "", false, true),
            new TestRecord(eTestID.GPSTestBusy,                 strGpsTestBusy,                     "Next", "", "", true, false),

            new TestRecord(eTestID.CompleteTestReport,          strSaveTestReportMessage,           "", "Save Report", "Enter Order Number", false, true),
            new TestRecord(eTestID.ClearDiagnosticsMode,        strClearDiagnosticsMode,            "Close", "", "", false, true),
             
        };

        /// <summary>
        /// Registers the description box, the data label and the result label. The label is moved
        /// and sized over the text box so the two take turns in the same area; the label starts
        /// hidden, and the result label is cleared. If either of the first two is null, they are
        /// still stored but nothing is laid out.
        /// </summary>
        public static void SetupDisplayItems(TextBox description, Label outputbox, Label resultbox)
        {
            _TestDescription = description;
            _TestData = outputbox;
            _TestPassedResult = resultbox;
            if ((_TestDescription != null) && (_TestData != null))
            {
                _TestData.Visible = false;  // TestData uses Textbox data, not debug data
                _TestData.Left = _TestDescription.Left;
                _TestData.Top = _TestDescription.Top;
                _TestData.Height = _TestDescription.Height;
                _TestData.Width = _TestDescription.Width;
                _TestData.Left = _TestDescription.Left;
                _TestData.Top = _TestDescription.Top;
                _TestDescription.Visible = true;
                Passed = "";
            }
        }

        /// <summary>
        /// Shows non-empty text in the description box and hides the data label; an empty string
        /// does the reverse. Null is ignored.
        /// </summary>
        static public String TestDescription
        {
            set
            {
                if ((_TestDescription != null) && (_TestData != null) && (value != null))
                {
                    _TestData.Visible = (value.Length == 0);
                    _TestDescription.Text = value;                                              
                    _TestDescription.Visible = (value.Length > 0);
                }
            }
        }

        /// <summary>
        /// Mirror of TestDescription: non-empty text shows the data label and hides the description
        /// box, and an empty string brings the box back.
        /// </summary>
        static public String TestData
        {
            set
            {
                if ((_TestDescription != null) && (_TestData != null) && (value != null))
                {
                    _TestDescription.Visible = (value.Length == 0);
                    _TestData.Text = value;
                    _TestData.Visible = (value.Length > 0);
                }
            }
        }

        /// <summary>
        /// Empty text hides the result label. Only PASSED, in any letter case, is drawn blue; NEAR,
        /// Busy, FAILED and any other text are drawn orange-red.
        /// </summary>
        static public String Passed
        {
            set
            {
                if ((_TestPassedResult != null) && (value != null))
                {
                    _TestPassedResult.Visible = value.Length > 0;
                    _TestPassedResult.Text = value;
                    _TestPassedResult.ForeColor = (value.ToUpper() == "PASSED") ? Color.Blue : Color.OrangeRed;
                }
            }
        }

        /// <summary>
        /// Stores both buttons and hides them until a step supplies captions.
        /// </summary>
        static public void SetupButtons(Button button1, Button button2)
        {
            _Button1 = button1;
            _Button2 = button2;
            Button1 = "";
            Button2 = "";
        }

        /// <summary>
        /// A non-empty caption sets the text and shows the button. An empty one hides the button
        /// and leaves its old text in place.
        /// </summary>
        static public String Button1
        {
            set
            {
                if ((_Button1 != null) && (value != null))
                {
                    if (value.Length > 0)
                    {
                        _Button1.Text = value;
                        _Button1.Visible = true;
                    }
                    else
                        _Button1.Visible = false;
                }
            }
        }

        static public String Button2
        {
            set
            {
                if ((_Button2 != null) && (value != null))
                {
                    if (value.Length > 0)
                    {
                        _Button2.Text = value;
                        _Button2.Visible = true;
                    }
                    else
                        _Button2.Visible = false;
                }
            }
        }

        /// <summary>
        /// Stores the input box and the header and units labels, then hides all three through an
        /// empty caption.
        /// </summary>
        static public void SetupInputItems(TextBox inputbox, Label header, Label units)
        {
            _InputValue = inputbox;
            _InputHeader = header;
            _InputUnits = units;
            InputDataLabel = "";
        }

        /// <summary>
        /// Parses a caption of the form header;units. For ENTER VALUE VOLTMETER;Volt, the header
        /// shows ENTER VALUE VOLTMETER and the units label shows Volt. The input box is cleared
        /// every time a non-empty caption is set, and an empty caption hides all three controls.
        /// </summary>
        static public String InputDataLabel
        {
            set
            {
                if ((_InputValue != null) && (_InputHeader != null) && (_InputUnits != null) && (value != null))
                {
                    if (value.Length > 0)
                    {
                        _InputValue.Text = "";
                        int iSeparator = value.IndexOf(';');
                        // A separator at index 0 is handled like no separator, so the whole text,
                        // semicolon included, becomes the header.
                        if (iSeparator > 0)
                        {
                            _InputHeader.Text = value.Substring(0, iSeparator);

                            // Extract unit description
                            if (iSeparator + 1 < value.Length)
                            {  
                                _InputUnits.Text = value.Substring(iSeparator + 1, value.Length - iSeparator - 1);
                                _InputValue.Visible = _InputHeader.Visible = _InputUnits.Visible = true;
                            }
                            else
                            {
                                // The separator is the last character: the header is reset to the
                                // whole text, semicolon included, and the units label is hidden.
                                _InputHeader.Text = value;
                                _InputValue.Visible = _InputHeader.Visible = true;
                                _InputUnits.Visible = false;
                            }
                        }
                        else
                        {
                            // No separator, as with Enter Order Number: the whole caption becomes
                            // the header, and the units label is hidden.
                            _InputHeader.Text = value;
                            _InputValue.Visible = _InputHeader.Visible = true;
                            _InputUnits.Visible = false;
                        }
                    }
                    else
                        _InputValue.Visible = _InputHeader.Visible = _InputUnits.Visible = false;
                }
            }
        }

        /// <summary>
        /// Finds the record for the id, displays it and resets its run state, then returns the
        /// record so the caller can check values against it. Realtime steps put their text in the
        /// data label and show Busy, while other steps use the description box and clear the result
        /// label.
        /// </summary>
        static public TestRecord ShowSelectedTest(eTestID selectedTest)
        {
            TestRecord testSelected = null;
            foreach (TestRecord testRecord in TestProcedures)
            {
                if (testRecord.SelectedTestID == selectedTest) 
                {
                    testSelected = testRecord;
                    if (testRecord.boShowRealtimeData)
                    {
                        TestData = testRecord.strTestDescription;
                        Passed = "Busy";
                    }
                    else
                    {
                        TestDescription = testRecord.strTestDescription;
                        Passed = "";
                    }
                    Button1 = testRecord.strButton1;
                    Button2 = testRecord.strButton2;
                    InputDataLabel = testRecord.strDataEntryCaption;

                    // Steps created with alwayspass count as passed and completed as soon as they
                    // are shown, and measuring steps start not passed. The budget goes back to 50,
                    // but the limits are left alone, so limits set earlier survive when a step is
                    // shown again.
                    testRecord.boTestPassed = testRecord.boTestCompleted = testRecord.boAlwaysPassTest;
                    testRecord.boCanCalibrate = false;
                    testRecord.dfTestData = Double.MaxValue;
                    testRecord.strTestResult = ( testRecord.boAlwaysPassTest) ? "Completed" : "Not completed";

                    testRecord.iMaxTestTime = 50;
                    break;
                }
            }
            // Unknown ids, including None, fall back to the start step. The recursion ends because
            // TestStart is in the table.
            if(testSelected==null)
                testSelected = ShowSelectedTest(eTestID.TestStart);
            return testSelected;
        }

        /// <summary>
        /// Passed flag of the step's record; an unknown id reads the start record's flag instead.
        /// </summary>
        static public bool GetTestResult(eTestID selectedTest)
        {
            return GetTestRecord(selectedTest).boTestPassed;
        }

        /// <summary>
        /// Linear search by id. It never returns null, because it falls back to the first record.
        /// </summary>
        static public TestRecord GetTestRecord(eTestID selectedTest)
        {
            foreach (TestRecord testRecord in TestProcedures)
                if (testRecord.SelectedTestID == selectedTest)
                    return testRecord;
            return TestProcedures[0];
        }


        static public void SetTestLimits(eTestID selectedTest, double dfAllowedLow, double dfAllowedHigh, double dfMaxLow, double dfMaxHigh)
        {
            TestRecord testRecord = GetTestRecord(selectedTest);
            // A fallback to the start record means the id was unknown or was TestStart; in both
            // cases the limits stay as they are.
            if(testRecord.SelectedTestID!=TestProcedures[0].SelectedTestID)
            {
                // Clamps the allowed band inside the maximum band. Example: allowed -6.0 to -2.0
                // with maximum -6.0 to 0.0 stays as given, while allowed -7 to 1 with the same
                // maximum becomes -6.0 to 0.0.
                if(dfAllowedLow <= dfMaxLow)
                {
                    dfAllowedLow = dfMaxLow;
                }
                if(dfAllowedHigh >= dfMaxHigh)
                {
                    dfAllowedHigh = dfMaxHigh;
                }
                testRecord.dfAllowedErrorLimitLow = dfAllowedLow;
                testRecord.dfAllowedErrorLimitHigh = dfAllowedHigh;
                testRecord.dfMaximumErrorLimitLow = dfMaxLow;
                testRecord.dfMaximumErrorLimitHigh = dfMaxHigh;
            }
        }

        /// <summary>
        /// Overwrites the constructor's 90 to 110 and 80 to 120 defaults for the measuring steps
        /// listed here. Steps not listed, such as the communication and GPS Busy steps, keep those
        /// defaults.
        /// </summary>
        static public void SetDefaultTestLimits()
        {
            SetTestLimits(eTestID.FrequencyResponse10HzBusy, -0.01, 0.01, -0.15, 0.15);
            SetTestLimits(eTestID.FrequencyResponse300HzBusy, -6.0, -2.0, -6.0, 0.00);

            // Identical allowed and maximum bands leave no calibration band, so a reading either
            // passes or counts toward the retry budget.
            SetTestLimits(eTestID.OffsetTestBusy, -9999, -55, -9999, -55);

            SetTestLimits(eTestID.AnalogOutputTest1000mVBusy, 0.99825, 1.00175, 0.980, 1.020);
            // Readings from 0 to 34 pass; readings above 34 and up to 49 fall in the calibration
            // band.
            SetTestLimits(eTestID.AnalogOutputTest10mVBusy, 0.0, 34.0, 0.0, 49.0);
            SetTestLimits(eTestID.HeaterCurrentAndAlarmBusy, 0.200, 4.000, 0.200, 4.000);

            SetTestLimits(eTestID.UCN2TestBusy, -0.1, 0.1, -0.15, 0.15);
            // Each call replaces all four limits, so only the second of these two calls takes
            // effect: 1.990 to 2.050 passes, and 1.900 to 2.100 is the calibration band.
            SetTestLimits(eTestID.UCN2TestIsStable, 1.950, 2.010, 1.900, 2.100);
            SetTestLimits(eTestID.UCN2TestIsStable, 1.990, 2.050, 1.900, 2.100);

            SetTestLimits(eTestID.UDemodTestBusy, -9999, -55, -9999, -55);
            SetTestLimits(eTestID.UDemodTestIsStable, 0.580, 0.630, 0.560, 0.650);

            SetTestLimits(eTestID.CarrierTestBusy, -9999, -55, -9999, -55);

            SetTestLimits(eTestID.CarrierTestIsStable, 0.145, 0.175, 0.125, 0.195);

            // -05 is the integer literal -5, so a reading beyond ±2 but within ±5 falls in the
            // calibration band.
            SetTestLimits(eTestID.AirTemperatureSpanBusy, -2, 2, -05, 5);
            SetTestLimits(eTestID.AirPressureSpanBusy, -2, 2, -05, 5);
            SetTestLimits(eTestID.WindSpeedSpanBusy, -2.00, 2.0, -05, 5);

            SetTestLimits(eTestID.AirTemperatureOffsetBusy, -2.0, 2.0, -05, 5);
            SetTestLimits(eTestID.AirPressureOffsetBusy, -2, 2.0,-05, 5);
            SetTestLimits(eTestID.WindSpeedOffsetBusy, -2.00, 2.0,-05, 5);

            // The same band is given twice, so any device temperature from -35 to 45 passes, and
            // no calibration band exists.
            SetTestLimits(eTestID.DeviceTemperatureBusy, -35, 45, -35, 45);
        }
    }
}
