/*
 * Keeps the station's sensor records in the static Items array, plus a fixed table of supported
 * analog sensor kinds. CreateItems must run first to build the records. AssignAnalogSensors then
 * names the first six records from table entries 13 to 18, and AssignDigitalSensors resets the
 * rest. The log and header builders join one ';'-terminated field per record and return an empty
 * string while boEnable is false. CalculateAverage and RestartAveraging pass the call on to each
 * record.
 */
using System;

namespace LasMk2Explorer {
    public static class Sensor {
        /// <summary>
        /// Order matches strRanges, so a range value cast to int indexes its display text; both
        /// have nine entries.
        /// </summary>
        public enum eRanges { Less_Equal, Greater_Equal, Between, Not_Between, Less_Equal_Abs, Greater_Equal_Abs, Between_Abs, Not_Between_Abs, Not_Applicable };

        public static string[] strRanges = {" <=", " >=", " Between", " Not Between", " Abs <=", " Abs >=", " Abs Between", " Abs Not Beteen", " Not Applicable"};

        /// <summary>
        /// Master switch for the log and header builders below.
        /// </summary>
        public static bool boEnable = false;
        public static bool boEnableAnalogSensors = false;
        public static bool boEnableModbusSensors = false;

        /// <summary>
        /// Null until CreateItems runs; RecordCount then reads 0, so the loops below do nothing.
        /// </summary>
        public static SensorRecord[] Items = null;

        /// <summary>
        /// One entry of SupportedAnalogSensors: a name, the integer limits of the reading, a
        /// decimal position and a default range test with its bounds.
        /// </summary>
        public class AnalogSensorConfiguration {
            public string strSensorName = "";
            public int iMinValue;
            public int iMaxValue;
            public eRanges Range;
            public int iDecimalPosition;
            public float fMinDefaultValue;
            public float fMaxDefaultValue;

            public AnalogSensorConfiguration(string strName, int min, int max, int decimalposition, eRanges defaultrange, float defaultmin, float defaultmax) {
                strSensorName = strName;
                iMinValue = min;
                iMaxValue = max;
                Range = defaultrange;
                iDecimalPosition = decimalposition;
                fMinDefaultValue = defaultmin;
                fMaxDefaultValue = defaultmax;
            }

            /// <summary>
            /// Single-bound form: the default value goes to fMinDefaultValue and the upper limit
            /// max to fMaxDefaultValue, so Wind speed (0, 100, Less_Equal, 20) gets 20 and 100.
            /// </summary>
            public AnalogSensorConfiguration(string strName, int min, int max, int decimalposition, eRanges erange, float defaultvalue) {
                strSensorName = strName;
                iMinValue = min;
                iMaxValue = max;
                Range = erange;
                iDecimalPosition = decimalposition;
                fMinDefaultValue = defaultvalue;
                fMaxDefaultValue = max;
            }
        }

        public static int RecordCount {
            get {
                if (Items != null) {
                    return Items.Length;
                }

                return 0;
            }
        }

        /// <summary>
        /// Replaces any earlier records with max_items new ones, each given its index as ID;
        /// exceptions are swallowed, and the result is true when the array length equals max_items.
        /// </summary>
        public static bool CreateItems(int max_items) {
            try {
                Items = new SensorRecord[max_items];
                for (int z = 0; z < max_items; z++) {
                    Items[z] = new SensorRecord();
                    Items[z].Clear();
                    Items[z].iSensorID = z;
                }
            } catch (Exception) {
            }

            return RecordCount == max_items;
        }

        // definition of sensors...
        public static Sensor.AnalogSensorConfiguration[] SupportedAnalogSensors = new Sensor.AnalogSensorConfiguration[] {
                new Sensor.AnalogSensorConfiguration("Not Connected",              0,     0,    0, Sensor.eRanges.Not_Applicable, 0),
                new Sensor.AnalogSensorConfiguration("Air Temperature",            -40,  80,    1, Sensor.eRanges.Between,  5, 49.9f),
                new Sensor.AnalogSensorConfiguration("Air Pressure",               900, 1100,   0, Sensor.eRanges.Between, 900, 1100),
                new Sensor.AnalogSensorConfiguration("Wind speed",                  0,  100,    1, Sensor.eRanges.Less_Equal, 20),
                new Sensor.AnalogSensorConfiguration("Wind direction",           -180,  180,    0, Sensor.eRanges.Between, -180, 180),
                new Sensor.AnalogSensorConfiguration("Humidity",                    0,  100,    0, Sensor.eRanges.Between,    5,  90),
                new Sensor.AnalogSensorConfiguration("Rainfall",                    0, 5000,    0, Sensor.eRanges.Less_Equal,  0),
                new Sensor.AnalogSensorConfiguration("Global Radiation",         -400, 4000,    0, Sensor.eRanges.Between, -400, 4000),
                new Sensor.AnalogSensorConfiguration("Direct Radiation",         -400, 4000,    0, Sensor.eRanges.Between, -400, 4000),
                new Sensor.AnalogSensorConfiguration("Ground Flux",              -400, 4000,    0, Sensor.eRanges.Between, -400, 4000),
                new Sensor.AnalogSensorConfiguration("Ground Temperature",        -40,   80,    1, Sensor.eRanges.Between,  -40,   80),
                new Sensor.AnalogSensorConfiguration("Sunset/rise Radiation",    -400, 4000,    0, Sensor.eRanges.Between,    0,   40),
                new Sensor.AnalogSensorConfiguration("4 to 20 mA Sensor",      -25000, 25000,   0, Sensor.eRanges.Between,  400, 20000),

                new Sensor.AnalogSensorConfiguration("Air Temp. 50 cm",            -40,  80,    1, Sensor.eRanges.Between,  5, 49.9f),
                new Sensor.AnalogSensorConfiguration("Air Pressure 65 cm",         900, 1100,   0, Sensor.eRanges.Between, 900, 1100),
                new Sensor.AnalogSensorConfiguration("Wind speed 290 cm",           0,  100,    1, Sensor.eRanges.Less_Equal, 20),
                new Sensor.AnalogSensorConfiguration("Air Temp. 250 cm",           -40,  80,    1, Sensor.eRanges.Between,  5, 49.9f),
                new Sensor.AnalogSensorConfiguration("Humidity 250 cm",             0,  100,    0, Sensor.eRanges.Between,    5,  90),
                new Sensor.AnalogSensorConfiguration("Net Radiation 74 cm",      -400, 4000,    0, Sensor.eRanges.Between, -400, 4000)
        };

        public static void AssignAnalogSensors() {

            // The first six records, or fewer if RecordCount is smaller, become analog channels 1
            // to 6; z + 13 picks table entries 13 to 18, so channel 1 gets 'Air Temp. 50 cm' and
            // channel 6 'Net Radiation 74 cm'.
            for (int z = 0; z < 6 && z < RecordCount; z++) {
                Items[z].Clear();
                switch (z) {
                    case 0:     // assigned to channel 1
                    case 1:     // assigned to channel 2
                    case 2:     // assigned to channel 3
                    case 3:     // assigned to channel 4
                    case 4:     // assigned to channel 5
                    case 5:     // assigned to channel 6
                        Items[z].strSensorName = SupportedAnalogSensors[z + 13].strSensorName; 
                        break;
                }

                Items[z].boAssigned = true;
                Items[z].iSensorID = z;
            }

            boEnableAnalogSensors = true;
        }

        public static void AssignDigitalSensors() {

            // Each record from index 6 on is cleared, named after table entry 0 'Not Connected',
            // marked unassigned and given ID 0, so GetLogData skips it.
            for (int z = 6; z < RecordCount; z++) {
                Items[z].Clear();
                Items[z].strSensorName = SupportedAnalogSensors[0].strSensorName; 
                Items[z].boAssigned = false;
                Items[z].iSensorID = 0;
            }

            boEnableModbusSensors = false;
        }

        /// <summary>
        /// Unlike GetLogData, this takes every record whether assigned or not, and adds no prefix
        /// or line end.
        /// </summary>
        public static string GetPartialLogData(eLogTypes logformat) {
            string strReply = "";

            if (boEnable == true) {
                for (int z = 0; z < RecordCount; z++) {
                    strReply += Items[z].GetPartialLogData(logformat);
                }
            }

            return strReply;
        }

        public static void CalculateAverage() {
            for (int z = 0; z < RecordCount; z++) {
                Items[z].CalculateAverage();
            }
        }

        public static void RestartAveraging() {
            for (int z = 0; z < RecordCount; z++) {
                Items[z].RestartAveraging();
            }
        }

        /// <summary>
        /// Only assigned records contribute. If none give any text, the result is empty; otherwise
        /// the fields follow '.SENSOR;102;' and the date;time pair from MakeTimeStamp, ending in
        /// CRLF.
        /// </summary>
        public static string GetLogData(eLogTypes logformat, DateTime time) {
            string strReply = "";

            if (boEnable == true) {
                for (int z = 0; z < RecordCount; z++) {
                    if (Items[z].boAssigned == true) {
                        strReply += Items[z].GetPartialLogData(logformat);
                    }
                }
            }

            if (strReply.Length > 0) {
                return ".SENSOR;102;" + Logger.MakeTimeStamp(time, false) + ";" + strReply + "\r\n";
            }

            return strReply;
        }

        /// <summary>
        /// Names of all records, each followed by ';', assigned or not.
        /// </summary>
        public static string GetPartialHeader() {
            string strReply = "";

            if (boEnable == true) {
                for (int z = 0; z < RecordCount; z++) {
                    strReply = strReply +  Items[z].strSensorName + ";";
                }
            }

            return strReply;
        }

        public static string GetFullHeader() {
            string strReply = "";

            if (boEnable == true) {
                // This prefix supplies the Type, Date and Time columns, which each data line fills
                // with 102 and MakeTimeStamp's date;time pair.
                strReply += ".TITLE;Type;Date;Time;";
                for (int z = 0; z < RecordCount; z++) {
                    strReply = strReply +  Items[z].strSensorName + ";";
                }
            }

            return strReply;
        }
    };
}
