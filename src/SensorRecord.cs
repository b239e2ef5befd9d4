/*
 * Keeps the latest reading and a running average for one sensor. Each non-empty string assigned to
 * strSensorValue is stored and added to a sum and a sample count. CalculateAverage turns these
 * into a formatted average, and RestartAveraging zeroes them without clearing that average.
 * GetPartialLogData emits the raw or averaged value as one semicolon-terminated field.
 */
namespace LasMk2Explorer
{
    public class SensorRecord
    {
        public int iSensorID = 0;
        public bool boAssigned = false;
        public string strSensorName = "";
        public string strAverageSignal = "";
        public int iAverageSamples = 0;

        private string strRawSensorValue = "";
        private int iTotalSamplesRead = 0;
        private double dfSubTotal = 0;
       
        public void Clear()
        {
            iSensorID = 0;
            boAssigned = false;
            strSensorName = "";
            strRawSensorValue = "";
            strAverageSignal = "";
            dfSubTotal = 0;
            iTotalSamplesRead = 0;
            iAverageSamples = 0;
        }

        public string strSensorValue
        {
            get { return strRawSensorValue; }
            set
            {
                // A null or empty value clears the raw reading but is not counted, so it does not
                // pull the average down.
                strRawSensorValue = "";
                if (value != null && value.Length > 0)
                {
                    strRawSensorValue = value;
                    dfSubTotal += Parse.ParseDouble(value, 0);
                    iTotalSamplesRead++;
                }
            }
        }

        public void CalculateAverage()
        {
            strAverageSignal = "";
            // With no samples the average stays empty. For example, readings 1.0 and 2.0 give a
            // sum of 3.0 over 2 samples, so 1.5 is formatted.
            if (iTotalSamplesRead > 0)
            {
                iAverageSamples = iTotalSamplesRead;
                strAverageSignal = Parse.FormatDouble(dfSubTotal / iTotalSamplesRead);
            }
        }

        public void RestartAveraging()
        {
            iTotalSamplesRead = 0;
            dfSubTotal = 0;
        }

        public string GetPartialLogData(eLogTypes logformat)
        {
            string record = "";
            switch (logformat)
            {
                case eLogTypes.SimpleTextOutput:
                case eLogTypes.StandardTextOutput:
                case eLogTypes.CalibrationTextOutput:
                    if (boAssigned) record += strRawSensorValue;
                    break;

                case eLogTypes.SimpleLogFileOutput:
                case eLogTypes.StandardLogFileOutput:
                case eLogTypes.CalibrationLogFileOutput:
                    if (boAssigned) record += strAverageSignal;
                    break;
            }
            // Unassigned sensors and formats not listed in the switch still produce the ';'
            // separator, which keeps each sensor's column position in the row.
            record += ";";
            return record;
        }
    }
}
