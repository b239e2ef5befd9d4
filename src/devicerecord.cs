/*
 * Holds the state of one serial-connected device and turns its text replies into typed records.
 * DeviceRecord owns the SerialPort, and PollDevice reads whatever has arrived and splits it into
 * newline-terminated replies. Each reply is routed by its leading keyword to the matching record's
 * parse method. ReadExisting, Write, SendRequest and PollDevice share one lock, so port access and
 * the receive buffer are serialized between threads. CreatePort must run before Open, because Open
 * reports an error when no port object exists; Close and DisposePort reset the state and clear the
 * records. GetLogRecord formats the parsed status and totals into log or display lines.
 */
using System;
using System.Linq;
using System.IO.Ports;
using System.Threading;


namespace LasMk2Explorer
{
    /// <summary>
    /// Keeps the sensor calibration values as the raw reply text, not as numbers. boDataRead is
    /// true only after a .SENSORS reply has been fully stored since the last Clear.
    /// </summary>
    public class DeviceSensorConfigRecord
    {
        public bool boDataRead;
        public string strAirTemperatureOffset = "";
        public string strAirTemperatureSpan = "";
        public string strDefaultAirTemperature = "";
        public string strAirPressureOffset = "";
        public string strAirPressureSpan = "";
        public string strDefaultAirPressure = "";
        public string strWindSpeedOffset = "";
        public string strWindSpeedSpan = "";
        public string strDefaultWindSpeed = "";
        public string strDefaultDeviceTemperature = "";
        public string strAnalogOutputError = "";
        public string strAnalogOffsetError = "";

        public void Clear()
        {
            boDataRead = false;
            strAirTemperatureOffset = "";
            strAirTemperatureSpan = "";
            strDefaultAirTemperature = "";
            strAirPressureOffset = "";
            strAirPressureSpan = "";
            strDefaultAirPressure = "";
            strWindSpeedOffset = "";
            strWindSpeedSpan = "";
            strDefaultWindSpeed = "";
            strDefaultDeviceTemperature = "";
            strAnalogOutputError = "";
            strAnalogOffsetError = "";
        }

        /// <summary>
        /// Copies reply fields 1 to 11, in order, into the fields above; field 0 is never read. If
        /// ParseReply yields fewer than 12 entries, the array index throws. The catch then puts the
        /// exception text in errMsg and returns false. Fields assigned before the throw keep their
        /// new values, and boDataRead keeps its old value.
        /// </summary>
        public bool ParseSensorRecord(String strCommand, UInt32 uFirmwareRelease, out String errMsg)
        {
            bool stat = false;
            errMsg = "The received sensor record is not valid.";

            try
            {
                String[] strFields = Parse.ParseReply(strCommand);

                strAirTemperatureOffset = strFields[1];
                strAirTemperatureSpan = strFields[2];
                strDefaultAirTemperature = strFields[3];
                strAirPressureOffset = strFields[4];
                strAirPressureSpan = strFields[5];
                strDefaultAirPressure = strFields[6];
                strWindSpeedOffset = strFields[7];
                strWindSpeedSpan = strFields[8];
                strDefaultWindSpeed = strFields[9];
                strDefaultDeviceTemperature = strFields[10];
                strAnalogOutputError = strFields[11];
                // The analog offset error is always set to "0" here, whatever the reply holds.
                strAnalogOffsetError = "0";
                boDataRead = stat = true;

            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            return stat;
        }


    }

    /// <summary>
    /// boErrorRead records that an .ERROR reply was parsed. boIsError separates real errors from
    /// warnings and from code 0.
    /// </summary>
    public class DeviceErrorMessage
    {
        public bool boErrorRead;
        public bool boIsError;
        public string strDeviceErrorMessage = "";
        public int iDeviceErrorCode;

        public void Clear()
        {
            boErrorRead = false;
            boIsError = false;
            iDeviceErrorCode = 0;
            strDeviceErrorMessage = "";
        }

        /// <summary>
        /// Returns true once field 1 parses to a code of zero or more, whatever the code is;
        /// boIsError then says whether the device reports a fault. A code below zero, including the
        /// -1 fallback passed to ParseInt, leaves every field except iDeviceErrorCode untouched and
        /// returns false with the "undefined error" message.
        /// </summary>
        public bool ParseError(String strCommand, out String errMsg)
        {
            bool stat = false;
            errMsg = "The received error information is not valid.";

            try
            {
                String[] strFields = Parse.ParseReply(strCommand);

                // The assignment inside the condition stores the code even when it is negative, so
                // iDeviceErrorCode can hold -1 after a rejected reply.
                if ((iDeviceErrorCode = Parse.ParseInt(strFields[1], -1)) >= 0)
                {
                    // An empty text field is replaced so the message never ends in a bare ", ".
                    // For example, code 7 with no text gives "Device error: 007, Undefined Error".
                    if (strFields[2].Length == 0)
                        strFields[2] = "Undefined Error";

                    // Code 0 clears the message, codes 1 and 21 are warnings with boIsError false,
                    // and every other code is an error with boIsError true.
                    switch (iDeviceErrorCode)
                    {
                        case 0:
                            strDeviceErrorMessage = "";
                            boIsError = false;
                            break;
                        case 1:
                        case 21:
                            // ToString("000") zero-pads the code to three digits, so 21 becomes
                            // "021".
                            strDeviceErrorMessage = "Device warning: " + iDeviceErrorCode.ToString("000") + ", " + strFields[2];
                            boIsError = false;
                            break;
                        default:
                            strDeviceErrorMessage = "Device error: " + iDeviceErrorCode.ToString("000") + ", " + strFields[2];
                            boIsError = true;
                            break;
                    }

                    boErrorRead = stat = true;
                }
                else
                {
                    errMsg = "The device returned an undefined error.";
                }

            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            return stat;
        }



    }

    /// <summary>
    /// strNewDate and strNewTime hold the values the caller wants to set in the device. The parse
    /// methods don't store the reply; they check that the device echoed those values back and set
    /// boValidDate or boValidTime.
    /// </summary>
    public class DeviceDateTimeRecord
    {
        public String strNewDate = "";
        public String strNewTime = "";
        public bool boValidDate = false;
        public bool boValidTime = false;

        public void Clear()
        {
            strNewDate = "";
            strNewTime = "";
            boValidDate = false;
            boValidTime = false;

        }

        public bool ParseDate(String strCommand, out String errMsg)
        {
            bool stat = false;
            errMsg = "The received date is not valid.";

            try
            {
                String[] strFields = Parse.ParseReply(strCommand);

                // The flag is reset before comparing, so a mismatch or a thrown exception leaves
                // the date marked invalid.
                boValidDate = false;

                // The reply is compared only when the requested date is 8 characters long after
                // trimming. Any other length, including an empty strNewDate, returns false with
                // the default message.
                if (strNewDate.Trim().Length == 8)
                {
                    if (strNewDate.Trim().CompareTo(strFields[1].Trim()) == 0)
                        stat = boValidDate = true;
                }


            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            return stat;
        }

        public bool ParseTime(String strCommand, out String errMsg)
        {
            bool stat = false;
            errMsg = "The received time is not valid.";

            try
            {
                String[] strFields = Parse.ParseReply(strCommand);
                String strT1, strT2;

                // The flag is reset first, so a failed check always leaves the time marked
                // invalid.
                boValidTime = false;


                // Both sides must be exactly 8 characters after trimming, and only the first 7 are
                // compared. So "12:34:56" requested and "12:34:57" echoed still match. The
                // different fallbacks "XXX" and "YYY" make a wrong length on either side fail
                // rather than match.
                strT1 = strNewTime.Trim().Length == 8 ? strNewTime.Trim().Substring(0, 7) : "XXX";
                strT2 = strFields[1].Trim().Length == 8 ? strFields[1].Trim().Substring(0, 7) : "YYY";

                if (strT1.CompareTo(strT2) == 0)
                    stat = boValidTime = true;
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            return stat;
        }

    }
    /// <summary>
    /// Stores the GPS time, date and position fields as raw text taken from a .STATUS=7 reply.
    /// </summary>
    public class GpsStatusRecord
    {
        public bool boDataRead;
        public String strUtcTime = "";
        public String strUtcDate = "";
        public String strLatitude = "";
        public String strLongitude = "";
        public String strGpsStatus = "";
        public String strNorthInd = "";
        public String strEastInd = "";


        public void Clear()
        {
            strUtcTime = "";
            strUtcDate = "";
            strLatitude = "";
            strLongitude = "";
            strGpsStatus = "";
            boDataRead = false;
        }

        /// <summary>
        /// Accepts only replies whose field 1 is exactly "7"; any other reply returns false with
        /// the default message and changes nothing. Fields 8 and 9 are skipped and the date comes
        /// from field 10, so the reply needs at least 11 entries. Otherwise the index throws and
        /// the exception text is returned.
        /// </summary>
        public bool ParseStatusLine(String strCommand, out String errMsg)
        {
            bool stat = false;
            errMsg = "The received status response is not valid.";

            try
            {
                String[] strFields = Parse.ParseReply(strCommand);

                if (strFields[1] == "7")
                {
                    strUtcTime = strFields[2];
                    strGpsStatus = strFields[3];
                    strLatitude = strFields[4];
                    strNorthInd = strFields[5];
                    strLongitude = strFields[6];
                    strEastInd = strFields[7];
                    strUtcDate = strFields[10];
                    boDataRead = stat = true;
                }
            }
            catch (Exception e)
            {
                errMsg = e.Message;
            }

            return stat;
        }

    }

    /// <summary>
    /// One device on one serial port: the connection, the request flags that drive polling, and the
    /// records filled from the device's replies.
    /// </summary>
    public class DeviceRecord
    {
        /// <summary>
        /// Change this through DeviceState or ChangeState rather than directly, so that the pending
        /// poll and the timeout are reset with it.
        /// </summary>
        public eDeviceStates eDeviceState = eDeviceStates.NOT_ASSIGNED;
        public bool boIsError = false;                      // True if the device or port detected an error
        public String strDeviceName = "";                   // Device description from the .LAS.RECORD file
        public int iDeviceID = 0;                           // Device ID from the .LAS.RECORD file
        String strErrMessage = "";                          // Last error message
        public int iTimeout = 0;                            // General timeout branch to detect unsuccesful command sequences 
        public int iSuspendTimeout = 0;                     // Used to block device polling for several seconds, used by FW upgrade
        public bool boPollDevice = false;                   // Used to post a new command
        public bool boPollGPS = false;                      // Used to post a new command
        public bool boUpdateConfig = false;                 // Used to post a new configuration request
        public bool boReadConfig = false;                   // Used to request a new readout
        public bool boSetNewDate = false;             // Used to set a new date and time in the device, only used for debug purposes
        public bool boRestartDevice = false;          // Used to force a new spectrum analysis after an initialization, used for debugging
        public bool boAutoBaud = false;               // Used to force a baud rate change
        object lockPort = new object();                     // To protect data between tread u_reception and main thread.
        String strReceiveBuffer = "";                       // Buffer for incoming messages from the device
        long loErrCount = 0;                                // Incremented for every error message
        public int iDisplayID = 0;                          // Station ID displayd in the OLED display
        public DeviceVersionRecord Version = new DeviceVersionRecord();
        /// <summary>
        /// Receives every .STATUS reply that is not a GPS line; each successful parse is also added
        /// into Totals.
        /// </summary>
        public DeviceDataRecord Status = new DeviceDataRecord();
        public DeviceDataRecord Data = new DeviceDataRecord();
        public DeviceSubTotal Totals = new DeviceSubTotal();
        public DeviceConfigRecord Config = new DeviceConfigRecord();
        public DeviceSensorConfigRecord Sensor = new DeviceSensorConfigRecord();
        public DeviceErrorMessage ErrorStatus = new DeviceErrorMessage();
        public DeviceDateTimeRecord NewDateTime = new DeviceDateTimeRecord();
        public GpsStatusRecord GpsStatus = new GpsStatusRecord();
        /// <summary>
        /// Null until CreatePort runs, and null again after DisposePort; IsOpen and IsCreated test
        /// this before the port is used.
        /// </summary>
        public SerialPort MyPort;
        /// <summary>
        /// Gains one line for every non-empty reply, prefixed with the padded port name; only Clear
        /// empties it.
        /// </summary>
        public String strDebugData = "";


        public bool IsOpen { get { return (MyPort != null && MyPort.IsOpen) ? true : false; } }
        public bool IsCreated { get { return (MyPort != null) ? true : false; } }
        /// <summary>
        /// The setter trims CR, LF and spaces from both ends and then appends one "\r\n", so "Port
        /// closed.\r\n" and "Port closed." are stored alike. Every assignment also increments
        /// loErrCount and sets boIsError, even when the same message repeats.
        /// </summary>
        public String ErrorMessage { get { return strErrMessage; } set { strErrMessage = value.Trim(new char[] { '\r', '\n', ' ' }) + "\r\n"; loErrCount++; boIsError = true; } }
        public bool IsError { get { return boIsError; } set { boIsError = value; } }
        /// <summary>
        /// Requires both an open port and the READY state; the port being open is not enough.
        /// </summary>
        public bool IsReady { get { return IsOpen && (eDeviceState == eDeviceStates.READY) ? true : false; } }
        public bool IsSuspended { get { return (iSuspendTimeout > 0) ? true : false; } }


        /// <summary>
        /// Resets the request flags, the timeout, every parsed record except GpsStatus, the debug
        /// text and the receive buffer. It leaves the port, eDeviceState, boPollGPS, boAutoBaud,
        /// iSuspendTimeout and the stored error text and count unchanged.
        /// </summary>
        public void Clear()
        {
            iTimeout = 0;
            boPollDevice = false;
            boUpdateConfig = false;
            boReadConfig = false;
            boSetNewDate = false;
            boRestartDevice = false;
            Version.Clear();
            Status.Clear();             // Workaround to force a new read
            Data.Clear();
            Totals.ClearAll();          // Clean up totals and averages
            Config.Clear();
            Sensor.Clear();
            ErrorStatus.Clear();
            NewDateTime.Clear();
            strDebugData = "";
            strReceiveBuffer = "";
        }


        /// <summary>
        /// Any state change also drops a pending poll request and restarts the timeout count, so
        /// neither carries over into the new state.
        /// </summary>
        private void ChangeState(eDeviceStates eNewState)
        {
            eDeviceState = eNewState;
            boPollDevice = false;
            iTimeout = 0;
        }

        public eDeviceStates DeviceState
        {
            set { ChangeState(value); }
            get { return eDeviceState; }
        }
        /// <summary>
        /// Clear runs first even when a port already exists. In that case no new port is created
        /// and false is returned without any error message. On success the error text and count are
        /// reset directly rather than through ErrorMessage, so boIsError is not set by this reset.
        /// </summary>
        public bool CreatePort()                // Allocate port resource
        {
            bool stat = false;

            try
            {
                Clear();
                if (MyPort == null)
                    if ((MyPort = new SerialPort()) != null)
                    {
                        strErrMessage = "";
                        loErrCount = 0;
                        stat = true;

                    }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
            }

            return stat;
        }

        /// <summary>
        /// Close runs first, so any earlier connection is shut and all records are cleared before
        /// the new settings are applied. On success the state becomes START. On failure the
        /// exception text goes to ErrorMessage and Close runs again, leaving the state
        /// NOT_ASSIGNED. With no port object from CreatePort, only the resources message is set.
        /// </summary>
        public bool Open(String strPortName, int ibaud, int idatabits, StopBits estopbits, Parity eparity, int iReadTimeout, int iWriteTimeout)
        {
            bool stat = false;

            Close();

            try
            {
                if (MyPort != null)
                {
                    // Only names starting with "COM" or "/dev/" (as Mono lists ports) are opened;
                    // "OFFLINE" is the name PortName reports when no port is open and is treated
                    // as a deliberate closed selection.
                    if (strPortName.StartsWith("COM") || strPortName.StartsWith("/dev/"))
                    {
                        MyPort.PortName = strPortName;
                        MyPort.BaudRate = ibaud;
                        MyPort.DataBits = idatabits;
                        MyPort.StopBits = estopbits;
                        MyPort.Parity = eparity;
                        MyPort.ReadTimeout = iReadTimeout;
                        MyPort.WriteTimeout = iWriteTimeout;
                        MyPort.DtrEnable = true;
                        MyPort.RtsEnable = true;
                        if (Type.GetType("Mono.Runtime") == null)   // both setters throw under Mono
                        {
                            MyPort.ParityReplace = (byte)'?';
                            MyPort.DiscardNull = true;
                        }

                        // All settings are assigned before Open, so the port opens with them.
                        MyPort.Open();
                        ChangeState(eDeviceStates.START);
                        stat = true;
                    }
                    else
                        if (strPortName.StartsWith("OFFLINE"))
                        ErrorMessage = "The selected communication port is closed.\r\n";
                    else
                        ErrorMessage = "Access to the port '" + strPortName + "' is denied.\r\n";
                }
                else
                {
                    ErrorMessage = "There are no resources available\r\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                Close();
            }

            return stat;
        }
        /// <summary>
        /// Closes and reopens the port with its current settings, without changing the state or
        /// clearing any records. It returns false without a message when no port object exists, and
        /// it calls Close when reopening fails.
        /// </summary>
        public bool ReOpen()
        {
            bool stat = false;

            try
            {
                if (MyPort != null)
                {
                    MyPort.Close();
                    MyPort.Open();
                    stat = true;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
                Close();
            }

            return stat;
        }
        /// <summary>
        /// Steps the baud rate through the cycle 4800 → 19200 → 38400 → 115200 → 4800 and returns
        /// the new rate as text; any other rate jumps to 19200. For example, a port at 19200
        /// reopens at 38400 and "38400" is returned. When the port is not open nothing changes, and
        /// "19200" is returned anyway.
        /// </summary>
        public String ChangeBaudRate()
        {
            String strbaud = "19200";


            try
            {
                if (IsOpen)
                {
                    // Pending input is read and dropped before closing, so bytes received at the
                    // old rate are not parsed after the switch.
                    MyPort.ReadExisting();      // Discard data in buffer
                    MyPort.Close();
                    strbaud = MyPort.BaudRate.ToString();
                    switch (MyPort.BaudRate)
                    {
                        case 4800: MyPort.BaudRate = 19200; strbaud = "19200"; break;
                        case 19200: MyPort.BaudRate = 38400; strbaud = "38400"; break;
                        case 38400: MyPort.BaudRate = 115200; strbaud = "115200"; break;
                        case 115200: MyPort.BaudRate = 4800; strbaud = "4800"; break;
                        default: MyPort.BaudRate = 19200; strbaud = "19200"; break;
                    }
                    // If this Open throws, the returned string already names the new rate,
                    // ErrorMessage holds the exception, and the port stays closed.
                    MyPort.Open();
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
            }

            return strbaud;
        }
        /// <summary>
        /// Sets the state to NOT_ASSIGNED first, which drops the poll request and the timeout. It
        /// then clears the records and closes the port, but keeps the port object so Open can reuse
        /// it.
        /// </summary>
        public void Close()
        {
            try
            {
                DeviceState = eDeviceStates.NOT_ASSIGNED;           // Change state
                Clear();
                if (MyPort != null)
                    MyPort.Close();
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
            }
        }
        /// <summary>
        /// Does the same as Close, then disposes the port and sets MyPort to null. CreatePort must
        /// run again before the next Open.
        /// </summary>
        public void DisposePort()                                   // Delete the port
        {
            try
            {
                DeviceState = eDeviceStates.NOT_ASSIGNED;    // Change state
                Clear();
                if (MyPort != null)
                {
                    MyPort.Close();
                    MyPort.Dispose();
                    MyPort = null;
                }
            }
            catch (Exception e)
            {
                ErrorMessage = e.Message;
            }
        }

        /// <summary>
        /// Reports "OFFLINE" for a closed port, the same name Open recognizes as a closed
        /// selection.
        /// </summary>
        public String PortName { get { return IsOpen ? MyPort.PortName : "OFFLINE"; } }
        public String BaudRate { get { return IsOpen ? MyPort.BaudRate.ToString() + " baud" : "-"; } }
        /// <summary>
        /// For example, 8 data bits, Parity.None and StopBits.One give "8 bits - none - one stop".
        /// </summary>
        public String DataFormat { get { return IsOpen ? (MyPort.DataBits.ToString() + " bits - " + MyPort.Parity.ToString() + " - " + MyPort.StopBits.ToString() + " stop").ToLower() : "-"; } }

        /// <summary>
        /// Any exception, including one from a null MyPort, gives 0 instead.
        /// </summary>
        public int BytesToRead
        {
            get
            {
                int bytes = 0;

                try
                {
                    bytes = MyPort.BytesToRead;
                }
                catch (Exception) { }

                return bytes;
            }
        }

        /// <summary>
        /// Exceptions are swallowed, so a closed or missing port returns "" without setting
        /// ErrorMessage. Text read here bypasses strReceiveBuffer and is never parsed by
        /// PollDevice.
        /// </summary>
        public String ReadExisting()
        {
            String str = "";

            lock (lockPort)             // Lock while port is open
            {
                try
                {
                    str = MyPort.ReadExisting();
                }
                catch (Exception) { }
            }
            return str;
        }

        /// <summary>
        /// Doesn't check IsOpen; any failure returns false and leaves no error message.
        /// </summary>
        public bool Write(String strCommand)
        {
            bool stat = false;

            lock (lockPort)             // Lock while port is open
            {
                try
                {
                    MyPort.Write(strCommand);
                    stat = true;
                }
                catch (Exception) { }
            }
            return stat;
        }


        /// <summary>
        /// Checks IsOpen inside the lock, so the port can't close between the check and the write
        /// from another caller using the lock. A closed port returns false silently; only a failed
        /// write sets ErrorMessage.
        /// </summary>
        public bool SendRequest(String strRequest)
        {
            bool stat = false;

            lock (lockPort)             // Lock while port is open
            {
                if (IsOpen)
                {
                    try
                    {
                        MyPort.Write(strRequest);
                        stat = true;
                    }
                    catch (Exception e)
                    {
                        ErrorMessage = e.Message;
                    }
                }
            }
            return stat;
        }

        /// <summary>
        /// Both properties invert boDataRead. Setting true marks the record unread, and the
        /// property reads true while boDataRead stays false.
        /// </summary>
        public bool RequestStatus { get { return !Status.boDataRead; } set { Status.boDataRead = !value; } }
        public bool RequestVersion { get { return !Version.boDataRead; } set { Version.boDataRead = !value; } }
        public bool SetNewDate { get { return boSetNewDate; } set { boSetNewDate = value; } }
        public bool RestartDevice { get { return boRestartDevice; } set { boRestartDevice = value; } }
        public bool ReadConfiguration { get { return boReadConfig; } set { boReadConfig = true; } }

        /// <summary>
        /// Returns true when at least one newline-terminated line was taken from the buffer in this
        /// call, even if it was blank or rejected. It returns false when the port is closed,
        /// nothing has arrived, or no line is complete yet. Text after the last '\n' stays in
        /// strReceiveBuffer for a later call. For example, ".OK\r\n.STA" handles ".OK" and keeps
        /// ".STA".
        /// </summary>
        public bool PollDevice()                                // Processes received strings and reports back received data (responses)
        {
            bool stat = false;


            lock (lockPort)     // Lock while port is open
            {
                if (IsOpen)
                {
                    try
                    {

                        int ixNewLine;
                        String str, errMsg;
                        bool boCommandOK;

                        str = "";
                        errMsg = "Invalid Response.";

                        // Every complete line is handled in the same call it arrives, so nothing
                        // complete is left waiting when no new bytes come in.
                        if (MyPort.BytesToRead > 0)
                        {
                            strReceiveBuffer += MyPort.ReadExisting();

                            //
                            // Process all responses in the input buffer
                            //
                            while ((ixNewLine = strReceiveBuffer.IndexOf('\n')) >= 0)
                            {
                                // A reply that arrives as "?." (a replaced parity error ahead of
                                // the dot) is reduced to ".", shortening the buffer by one
                                // character, so the newline index is moved back by one to keep
                                // pointing at the same '\n'. Only the leading '?' is removed; a
                                // later line that starts with "?." is reduced on its own loop
                                // pass.
                                if (strReceiveBuffer.StartsWith("?."))       // Strip away potential noise
                                {
                                    strReceiveBuffer = strReceiveBuffer.Substring(1);
                                    ixNewLine--;
                                }

                                // Trimming removes a trailing '\r' and spaces, and upper-casing
                                // means every prefix test and parser below sees only upper-case
                                // text.
                                str = strReceiveBuffer.Substring(0, ixNewLine);     // Unload one new response
                                str = str.Trim();
                                str = str.ToUpper();

                                boCommandOK = false;

                                if (str.Length != 0)
                                {
                                    //
                                    // Add input string to the debug window
                                    //
                                    strDebugData += PortName.PadRight(5) + " : " + str.Trim() + "\r\n";

                                    // The prefixes are tested in order and the first match wins.
                                    // ".STATUS=7" must be tested before ".STATUS", or GPS lines
                                    // would go to the generic status parser.
                                    if (str.StartsWith(".OK"))
                                    {
                                        boCommandOK = true;
                                    }
                                    else
                                    if (str.StartsWith(".STATUS=7"))
                                    {
                                        boCommandOK = GpsStatus.ParseStatusLine(str, out errMsg);
                                    }
                                    else
                                    if (str.StartsWith(".STATUS"))
                                    {
                                        // Status message
                                        // The data from the status message shall always be updated
                                        boCommandOK = Status.ParseStatusLine(str, out errMsg);
                                        if (boCommandOK)
                                            Totals.UpdateTotals(Status);

                                    }
                                    else
                                    if (str.StartsWith(".DATA"))
                                    {
                                        // Totals and averages are to be USED FOR DISPLAY PURPOSE ONLY
                                        boCommandOK = true;
                                    }
                                    else
                                    if (str.StartsWith(".VERSION"))
                                    {
                                        boCommandOK = Version.ParseVersion(str, out errMsg);
                                    }
                                    else
                                    if (str.StartsWith(".CONFIG"))
                                    {
                                        // The firmware number comes from the version string,
                                        // parsed as unsigned. The instrument type follows the
                                        // maximum diameter, and the test is strict: "160" gives
                                        // XLAS-MKII, while "155" gives LAS-MKII.
                                        boCommandOK = Config.ParseConfigRecord(str, Parse.ParseUnsigned(Version.strSoftwareVersion), out errMsg);
                                        if (boCommandOK)
                                            Version.strInstrumentType = Parse.ParseFloat(Config.strMaxDiameter) > 155.0f ? "XLAS-MKII" : "LAS-MKII";
                                    }
                                    else
                                    if (str.StartsWith(".TRACKWINDOW") || str.StartsWith(".PGA"))
                                    {
                                        // Both .TRACKWINDOW and .PGA replies are stored through
                                        // the same Config parameter parser.
                                        boCommandOK = Config.ParseParameters(str, out errMsg);
                                    }
                                    else
                                    if (str.StartsWith(".SENSORS"))
                                    {
                                        boCommandOK = Sensor.ParseSensorRecord(str, Parse.ParseUnsigned(Version.strSoftwareVersion), out errMsg);
                                    }
                                    else
                                    if (str.StartsWith(".DATE"))
                                    {
                                        boCommandOK = NewDateTime.ParseDate(str, out errMsg);
                                    }
                                    else
                                    if (str.StartsWith(".TIME"))
                                    {
                                        boCommandOK = NewDateTime.ParseTime(str, out errMsg);
                                    }
                                    else
                                    if (str.StartsWith(".INFO"))
                                    {
                                        boCommandOK = true;
                                    }
                                    else
                                    if (str.StartsWith(".ERROR"))
                                    {
                                        boCommandOK = ErrorStatus.ParseError(str, out errMsg);
                                        // .ERROR lines count as handled whatever ParseError
                                        // returns, so an unreadable error reply never sets
                                        // ErrorMessage here. Any parsed result stays in
                                        // ErrorStatus.
                                        boCommandOK = true;
                                    }
                                    else
                                    if (str.StartsWith(".DEBUG"))
                                    {
                                        boCommandOK = true;
                                    }


                                    // A line that matches no prefix leaves boCommandOK false and
                                    // reports errMsg as it stands. That is "Invalid Response."
                                    // unless a parser called earlier in the same call has
                                    // overwritten it.
                                    if (!boCommandOK)
                                    {
                                        ErrorMessage = errMsg;
                                    }
                                }

                                // Remove processed response from the buffer
                                if (ixNewLine + 1 < strReceiveBuffer.Length)
                                {
                                    // Drops the handled line together with its '\n'; when the '\n'
                                    // was the last character, the buffer becomes empty.
                                    strReceiveBuffer = strReceiveBuffer.Substring(ixNewLine + 1);
                                }
                                else strReceiveBuffer = "";


                                stat = true;

                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception stops processing for this call. A line whose removal had
                        // not yet happened stays in the buffer and is handled again on the next
                        // call.
                        ErrorMessage = e.Message;
                    }
                }
            }

            return stat;
        }

        /// <summary>
        ///  DisplayData() is used to update the OLED-display.
        /// </summary>
        /// <param name="strData"></param>
        /// <returns></returns>
        public bool DisplayData(String strData)
        {
            // Frames the text between STX and ETX after a two-digit display ID and "W". For
            // example, ID 5 and "HELLO" give STX, "05WHELLO", ETX. IDs above 99 give more digits.
            // Sending goes through SendRequest, so a closed port sends nothing and returns false.
            String strCommand = '\u0002' + iDisplayID.ToString("00") + "W" + strData + '\u0003';
            return SendRequest(strCommand);
        }


        /// <summary>
        /// Builds one ';'-separated line from the latest status. The log-file variants use averages
        /// from Totals, while the text variants use the latest Status values. The Simple and
        /// Standard formats produce text only for StatusMessageType1 and StatusMessageType2; any
        /// other record type returns "".
        /// </summary>
        public String GetLogRecord(eLogTypes logformat)
        {
            String str = "";

            switch (logformat)
            {
                case eLogTypes.SimpleLogFileOutput:
                case eLogTypes.SimpleTextOutput:
                    {

                        switch (Status.uRecordType)
                        {
                            case eRecordTypes.StatusMessageType1:
                                // PadRight builds fixed-width columns. ".STATUS=1;" is 10
                                // characters, so it gains 3 spaces to fill 13. Longer values are
                                // not cut and push the later columns to the right.
                                str += ".STATUS=1;".PadRight(13, ' ');
                                str += (Version.strSerialNr + ";").PadRight(10, ' ');
                                str += (Status.strStatusFlags + ";").PadRight(18, ' ');
                                str += (Status.strDate + ";").PadRight(10, ' ') + (Status.strTime + ";").PadRight(10, ' ');
                                str += "'first record';" + Status.strFirstRecord + ";" +
                                       "'last record';" + Status.strRecordNumber + ";";
                                break;

                            case eRecordTypes.StatusMessageType2:
                                str += ".STATUS=2;".PadRight(13, ' ');
                                str += (Version.strSerialNr + ";").PadRight(10, ' ');
                                str += (Status.strStatusFlags + ";").PadRight(18, ' ');
                                str += (Status.strDate + ";").PadRight(10, ' ') + (Status.strTime + ";").PadRight(10, ' ');
                                if (logformat == eLogTypes.SimpleLogFileOutput)
                                    str += (Totals.strAverageSignal + ";").PadRight(8, ' ') +
                                           (Totals.strAverageCn2 + ";").PadRight(11, ' ') +
                                           Totals.strAverageHFree + ";";
                                else
                                    str += (Status.strSignalLevel + ";").PadRight(8, ' ') +
                                           (Status.strCn2 + ";").PadRight(11, ' ') +
                                           Status.strHFree + ";";
                                break;
                        }
                        break;
                    }
                case eLogTypes.StandardLogFileOutput:
                case eLogTypes.StandardTextOutput:
                    {

                        switch (Status.uRecordType)
                        {
                            case eRecordTypes.StatusMessageType1:
                                str += ".STATUS=1;";
                                str += Version.strSerialNr + ";";
                                str += Status.strStatusFlags + ";";
                                // Both Standard record types write this fixed "-1;" column between
                                // the status flags and the date.
                                str += "-1;";
                                str += Status.strDate + ";" + Status.strTime + ";";
                                break;

                            case eRecordTypes.StatusMessageType2:
                                str += ".STATUS=2;";
                                str += Version.strSerialNr + ";";
                                str += Status.strStatusFlags + ";";
                                str += "-1;";
                                str += Status.strDate + ";" + Status.strTime + ";";
                                // The log-file line mixes sources: the averages, the highest
                                // maximum and the lowest minimum come from Totals. The standard
                                // deviation, device temperature and weather values always come
                                // from the latest Status.
                                if (logformat == eLogTypes.StandardLogFileOutput)
                                    str += Totals.strAverageUdemod + ";" +
                                           Totals.strAverageSignal + ";" +
                                           Totals.strAverageUdVar + ";" +
                                           Totals.strAverageCn2 + ";" +
                                           Status.strStdevCn2 + ";" +
                                           Totals.strCn2HighestMax + ";" +
                                           Totals.strCn2LowestMin + ";" +
                                           Totals.strAverageCt2 + ";" +
                                           Totals.strAverageHFree + ";" +
                                           Status.strDeviceTemp + ";" +
                                           Status.strAirTemp + ";" +
                                           Status.strAirPressure + ";" +
                                           Status.strWindSpeed + ";";
                                else
                                    str += Status.strUdemod + ";" +
                                           Status.strSignalLevel + ";" +
                                           Status.strUdVar + ";" +
                                           Status.strCn2 + ";" +
                                           Status.strStdevCn2 + ";" +
                                           Status.strCn2Max + ";" +
                                           Status.strCn2Min + ";" +
                                           Status.strCt2 + ";" +
                                           Status.strHFree + ";" +
                                           Status.strDeviceTemp + ";" +
                                           Status.strAirTemp + ";" +
                                           Status.strAirPressure + ";" +
                                           Status.strWindSpeed + ";";
                                break;
                        }

                        break;
                    }
                case eLogTypes.CalibrationLogFileOutput:
                case eLogTypes.CalibrationTextOutput:
                    {

                        // Calibration output needs a type-2 record and an open port. Both branches
                        // write four ';'-terminated fields, so the column count stays the same
                        // when the device is offline or silent.
                        if (Status.uRecordType == eRecordTypes.StatusMessageType2 && IsOpen)
                        {
                            if (logformat == eLogTypes.CalibrationLogFileOutput)
                            {
                                str += (Version.strSerialNr.Length > 0 ? Version.strSerialNr : "N/A") + ";";

                                // With no averaged samples the text "not data read" replaces the
                                // status flags, but the average fields are still written.
                                if (Totals.iAverageSamples == 0)
                                    str += "not data read;";
                                else
                                    str += Status.strStatusFlags + ";";
                                 
                                str += Totals.strAverageSignal + ";" +
                                       Totals.strAverageCn2 + ";";
                            }
                            else
                            {
                                // The text variant divides Udemod by ConstDef.RelSignal and prints
                                // it with one decimal place.
                                str += (Version.strSerialNr.Length > 0 ? Version.strSerialNr : "N/A") + ";" +
                                       Status.strStatusFlags + ";" +
                                       Parse.FormatDouble("{0,1:F1}", Parse.ParseFloat(Status.strUdemod) / ConstDef.RelSignal) + ";" +
                                       Status.strCn2 + ";";
                            }
                        }
                        else
                        {
                            // A missing serial number is shown as "N/A", followed by "offline"
                            // when the port is closed or "not responding" otherwise, then two
                            // empty fields.
                            str += (Version.strSerialNr.Length > 0 ? Version.strSerialNr : "N/A") + ";";
                            str += (IsOpen ? "not responding;" : "offline;");
                            str += ";";
                            str += ";";
                        }


                        break;
                    }
            }

            return str;
        }
    }
}
