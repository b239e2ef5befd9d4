/*
 * Parses device version and configuration replies into display strings and enums.
 * DeviceVersionRecord reads tagged version fields. DeviceConfigRecord is filled by several
 * replies: two configuration records through ParseConfigRecord and parameter echoes through
 * ParseParameters, each setting its own read flag so a caller can tell which parts have arrived.
 * Every parser splits the reply with Parse.ParseReply, catches any exception, puts its message in
 * errMsg and returns false instead of throwing. Clear restores the defaults before a fresh read.
 */
using System;

namespace LasMk2Explorer
{
    public class DeviceVersionRecord
    {
        public bool boDataRead;
        /// <summary>
        /// Fixed instrument name; Clear restores it instead of blanking it.
        /// </summary>
        public string strInstrumentType = "LasMk2";
        public string strSerialNr = "";
        public string strPartlistNr = "";
        public string strPartlistVersion = "";
        public string strBootVersion = "";
        public string strSoftwareVersion = "";

        /// <summary>
        /// Resets boDataRead, so no version counts as read until the next successful ParseVersion.
        /// </summary>
        public void Clear()
        {
            boDataRead = false;
            strInstrumentType = "LasMk2";
            strSerialNr = "";
            strPartlistNr = "";
            strPartlistVersion = "";
            strBootVersion = "";
            strSoftwareVersion = "";
        }

        /// <summary>
        /// Expects tag-and-value pairs in fields 1 to 10, in a fixed order. A tag that does not
        /// match gives "N/A" for that value only. A reply with fewer than 11 fields throws and is
        /// caught, and any values set before the throw stay in place.
        /// </summary>
        public bool ParseVersion(string strCommand, out string errMsg)
        {
            bool boRes = false;
            errMsg = "The received version information is not valid.";
            try
            {
                string[] strFields = Parse.ParseReply(strCommand);
                // Tags are compared with their single quotes included. The serial number loses its
                // quotes and surrounding spaces, the document number loses only its quotes, and
                // the other values are stored as received.
                if (strFields[1].StartsWith("'SERIALNR'"))
                    this.strSerialNr = strFields[2].Trim(new Char[] {'\''}).Trim();
                else
                    this.strSerialNr = "N/A";

                if (strFields[3].StartsWith("'DOCNR'"))
                    this.strPartlistNr = strFields[4].Trim(new Char[] { '\'' });
                else
                    this.strPartlistNr = "N/A";

                if (strFields[5].StartsWith("'REL'"))
                    this.strPartlistVersion = strFields[6];
                else
                    this.strPartlistVersion = "N/A";

                if (strFields[7].StartsWith("'BOOT'"))
                    this.strBootVersion = strFields[8];
                else
                    this.strBootVersion = "N/A";

                if (strFields[9].StartsWith("'FIRMWARE'"))
                    this.strSoftwareVersion = strFields[10];
                else
                    this.strSoftwareVersion = "N/A";

                // Reaching this line means all ten tag and value fields were present, even if some
                // values came back as "N/A".
                this.boDataRead = boRes = true;
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return boRes;
        }
    }

    public class DeviceConfigRecord
    {
        /// <summary>
        /// Set by ParseConfigRecord for records 1 and 2 and by ParseParameters when the PGA value
        /// arrives, in that order of the three flags.
        /// </summary>
        public bool boConfig1Read;
        public bool boConfig2Read;
        public bool boConfig3Read;
        public uint uDebugFlags;
        public bool boEnableWakeupTime;
        public bool boEnableSleepTime;
        /// <summary>
        /// Clear sets this to NOT_ENABLED, while parsing record 2 starts it from CN2_2000mV.
        /// </summary>
        public eAnalogOutputSignals eAnalogOutputSignal;

        public string strPathLength = "";
        public string strInstallationHeight = "";
        public string strZeroDisplacementHeight = "";
        public string strMaxDiameter = "";
        public string strAperture = "";
        public string strRelativeHumidity = "";
        public string strHeatCapacity = "";
        public string strBowenRatio = "";
        public string strEmpiricalConstant = "";

        public string strElectronicGain = "";
        public string strFilter1 = "";
        public string strFilter2 = "";

        public string strTrackingWindow = "";
        public string strPGA = "";

        public string strLogInterval = "";
        public string strLogTime = "";
        public string strSendInterval = "";
        public string strSendTime = "";

        public string strWakeupTime = "";
        public string strSleepTime = "";

        public string strWarmupTime = "";
        public string strMaxDisplayTime = "";
        /// <summary>
        /// These stay NOT_SET both before any record 2 is parsed and when the received code is not
        /// recognised.
        /// </summary>
        public eDataRecordTypes eDataRecordType = eDataRecordTypes.NOT_SET;
        public eStatusRecordTypes eStatusRecordType = eStatusRecordTypes.NOT_SET;

        public void Clear()
        {
            {
                boConfig1Read = false;
                boConfig2Read = false;
                boConfig3Read = false;

                this.strPathLength = "";
                this.strInstallationHeight = "";
                this.strZeroDisplacementHeight = "";
                this.strMaxDiameter = "";
                this.strAperture = "";
                this.strRelativeHumidity = "";
                this.strHeatCapacity = "";
                this.strBowenRatio = "";
                this.strEmpiricalConstant = "";
                this.strElectronicGain = "";
                this.strFilter1 = "";
                this.strFilter2 = "";
                this.strTrackingWindow = "";
                this.strPGA = "";
                this.strLogInterval = "";
                this.strLogTime = "";
                this.strSendInterval = "";
                this.strSendTime = "";
                this.uDebugFlags = 0;
                this.strWakeupTime = "";
                this.boEnableWakeupTime = false;
                this.strSleepTime = "";
                this.boEnableSleepTime = false;
                this.strWarmupTime = "";
                this.strMaxDisplayTime = "";
                this.eDataRecordType = eDataRecordTypes.NOT_SET;
                this.eStatusRecordType = eStatusRecordTypes.NOT_SET;
                this.eAnalogOutputSignal = eAnalogOutputSignals.NOT_ENABLED;
            }
        }

        /// <summary>
        /// uFirmwareRelease only decides whether field 15 of record 2 is read.
        /// </summary>
        public bool ParseConfigRecord(string strCommand, uint uFirmwareRelease, out string errMsg)
        {
            bool boRes = false;
            errMsg = "The received configuration record is not valid.";
            try
            {
                string[] strFields = Parse.ParseReply(strCommand);
                // 99 is the fallback passed to ParseInt, so a record id that does not parse
                // matches neither branch, and the method returns false with the default errMsg.
                int iResult = Parse.ParseInt(strFields[1], 99);

                if (iResult == 1)
                {
                    // Record 1 values are stored as text without any checks. A reply with fewer
                    // than 14 fields throws before boConfig1Read is set, although earlier fields
                    // may already have been overwritten.
                    strPathLength = strFields[2];
                    strInstallationHeight = strFields[3];
                    strZeroDisplacementHeight = strFields[4];
                    strMaxDiameter = strFields[5];
                    strAperture = strFields[6];
                    strRelativeHumidity = strFields[7];
                    strHeatCapacity = strFields[8];
                    strBowenRatio = strFields[9];
                    strEmpiricalConstant = strFields[10];
                    strElectronicGain = strFields[11];
                    strFilter1 = strFields[12];
                    strFilter2 = strFields[13];
                    this.boConfig1Read = boRes = true;
                }
                else
                    if (iResult == 2)
                    {
                        // Record-Nr skipped
                        strLogInterval = strFields[3];
                        // Field 5 is skipped, as well as field 2.
                        strLogTime = strFields[4];
                        strSendInterval = strFields[6];
                        strSendTime = strFields[7];
                        uDebugFlags = Parse.ParseUnsigned(strFields[8], 0x00);

                        strWakeupTime = strFields[9];
                        // A time that starts with "99:99" after trimming marks the wakeup or sleep
                        // time as disabled, so " 99:99:00" gives false.
                        boEnableWakeupTime = !strWakeupTime.Trim().StartsWith("99:99");
                        strSleepTime = strFields[10];
                        boEnableSleepTime = !strSleepTime.Trim().StartsWith("99:99");

                        strWarmupTime = strFields[11];
                        strMaxDisplayTime = strFields[12];

                        // Only codes 0 and 10 are recognised. Anything else, including an
                        // unparsable field with the fallback -1, becomes NOT_SET.
                        switch (Parse.ParseInt(strFields[13], -1))
                        {
                            case 0:
                                eDataRecordType = eDataRecordTypes.NOT_ENABLED;
                                break;
                            case 10:
                                eDataRecordType = eDataRecordTypes.DEFAULT;
                                break;
                            default:
                                eDataRecordType = eDataRecordTypes.NOT_SET;
                                break;
                        }
                        // Same rule as above: an unknown or unparsable code gives NOT_SET.
                        switch (Parse.ParseInt(strFields[14], -1))
                        {
                            case 0:
                                eStatusRecordType = eStatusRecordTypes.NOT_ENABLED;
                                break;
                            case 1:
                                eStatusRecordType = eStatusRecordTypes.SHORT;
                                break;
                            case 2:
                                eStatusRecordType = eStatusRecordTypes.LONG;
                                break;
                            case 3:
                                eStatusRecordType = eStatusRecordTypes.STATUS_AND_DATA;
                                break;
                            default:
                                eStatusRecordType = eStatusRecordTypes.NOT_SET;
                                break;
                        }
                        // Releases up to 7 do not read field 15 and keep CN2_2000mV. Release 8
                        // with "4" gives DEVICE_TEMP, but needs a 16th field, or the parse fails.
                        eAnalogOutputSignal = eAnalogOutputSignals.CN2_2000mV;
                        if (uFirmwareRelease > 7)
                        {
                            switch (Parse.ParseInt(strFields[15], -1))
                            {
                                case 0:
	                                eAnalogOutputSignal = eAnalogOutputSignals.NOT_ENABLED;
                                    break;
                                case 1:
	                                eAnalogOutputSignal = eAnalogOutputSignals.TEST_SIGNAL_1000mV;
                                    break;
                                case 2:
	                                eAnalogOutputSignal = eAnalogOutputSignals.CN2_1000mV;
                                    break;
                                case 3:
	                                eAnalogOutputSignal = eAnalogOutputSignals.CN2_2000mV;
                                    break;
                                case 4:
	                                eAnalogOutputSignal = eAnalogOutputSignals.DEVICE_TEMP;
                                    break;
                                case 5:
	                                eAnalogOutputSignal = eAnalogOutputSignals.AIR_TEMP;
                                    break;
                                case 6:
	                                eAnalogOutputSignal = eAnalogOutputSignals.WIND_SPEED;
                                    break;
                                case 7:
	                                eAnalogOutputSignal = eAnalogOutputSignals.AIR_PRESSURE;
                                    break;
                                case 8:
	                                eAnalogOutputSignal = eAnalogOutputSignals.SATURATION;
                                    break;
                                case 9:
	                                eAnalogOutputSignal = eAnalogOutputSignals.UDEMOD;
                                    break;
                                case 10:
	                                eAnalogOutputSignal = eAnalogOutputSignals.VAR_UDEMOD;
                                    break;
                                case 11:
	                                eAnalogOutputSignal = eAnalogOutputSignals.SIGNAL_LEVEL;
                                    break;
                                default:
	                                eAnalogOutputSignal = eAnalogOutputSignals.NOT_SET;
                                    break;
                            }
                        }
                        
                        // Set only after every field was read without an exception, including
                        // field 15 for releases above 7.
                        this.boConfig2Read = boRes = true;
                    }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return boRes;
        }

        /// <summary>
        /// Handles one parameter echo. Field 0 names the parameter, matched by prefix without
        /// regard to case, and field 1 carries its value.
        /// </summary>
        public bool ParseParameters(string strCommand, out string errMsg)
        {
            bool boRes = false;
            errMsg = "The received configuration record is not valid.";
            try
            {
                string[] strFields = Parse.ParseReply(strCommand);
                int iResult = Parse.ParseInt(strFields[1], 99);

                // TRACKWINDOW stores its value and returns true without setting a read flag. PGA
                // stores its value and sets boConfig3Read. Any other name returns false with the
                // default errMsg.
                if (strFields[0].ToUpper().StartsWith(".TRACKWINDOW"))
                {
                    strTrackingWindow = strFields[1];
                    boRes = true;
                }
                else
                    if (strFields[0].ToUpper().StartsWith(".PGA"))
                    {
                        strPGA = strFields[1];
                        this.boConfig3Read = boRes = true;
                    }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return boRes;
        }

    }

}
