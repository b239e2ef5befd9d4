/*
 * Enumerations shared across the explorer: status and data record kinds, analog output signal
 * choices, device states, record types and log output formats. SensorRecord.GetPartialLogData uses
 * eLogTypes to choose what it writes.
 */
namespace LasMk2Explorer
{
    public enum eStatusRecordTypes
    {
        /// <summary>
        /// NOT_SET (-1) is separate from NOT_ENABLED (0), so a value that was never assigned can be
        /// told apart from one that is switched off.
        /// </summary>
        NOT_SET = -1,
        NOT_ENABLED = 0,
        SHORT = 1,
        LONG = 2,
        STATUS_AND_DATA = 3
    }

    public enum eDataRecordTypes
    {
        NOT_SET = -1,
        NOT_ENABLED = 0,
        /// <summary>
        /// The enabled data record value is 10, not 1, so it does not follow on from NOT_ENABLED.
        /// </summary>
        DEFAULT = 10
    }

    public enum eAnalogOutputSignals
    {
        NOT_SET = -1,
        NOT_ENABLED = 0,          
        TEST_SIGNAL_1000mV = 1,
        CN2_1000mV = 2,
        CN2_2000mV = 3,
        DEVICE_TEMP = 4,
        AIR_TEMP = 5,
        WIND_SPEED = 6,
        AIR_PRESSURE = 7,
        SATURATION = 8,
        UDEMOD = 9,
        VAR_UDEMOD = 10,
        SIGNAL_LEVEL = 11            
    }

    public enum eDeviceStates
    {
        REOPEN,
        START,
        READ_CONFIG,
        READY,
        UPDATE_CONFIG,
        SET_DATE_TIME,
        RESTART_DEVICE,
        ERROR,
        CLOSE,
        NOT_ASSIGNED
    }

    public enum eRecordTypes
    {
        /// <summary>
        /// EmptyRecord is 0 and each later member takes the next value, so DataRecord is 10;
        /// inserting a member shifts every value after it.
        /// </summary>
        EmptyRecord = 0,
        StatusMessageType1,
        StatusMessageType2,
        StatusMessageType3,
        ErrorRecordType1,
        ErrorRecordType2,
        AlarmRecordType1,
        FutureExpansion,
        ConfigurationRecord,
        DebugRecord,
        DataRecord
    }

    public enum eLogTypes
    {
        SimpleLogFileOutput = 0,
        StandardLogFileOutput = 1,
        CalibrationLogFileOutput = 2,
        EvatationLogFileOutput = 3,
        SimpleTextOutput = 4,
        StandardTextOutput = 5,
        CalibrationTextOutput = 6,
        EvatationTextOutput = 7,
        OutputDebugdata = 8
    }
}
