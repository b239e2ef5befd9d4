/*
 * Turns one device status reply into display strings and keeps smoothed signal-level and Cn2
 * values across replies. ParseStatusLine splits the reply and fills the fields by message type.
 * For type 2 it then calls ProcessData, which updates private running averages and a peak follower
 * that the Get properties expose. These averages carry over from reply to reply on the same
 * instance until Clear resets them.
 */
using System;

namespace LasMk2Explorer
{
    public class DeviceDataRecord
    {
        /// <summary>
        /// These are the smoothing weights. Each new signal sample gets 1/SampleCount of the
        /// average, a falling peak moves 1/PeakCount toward the average, and each Cn2 sample gets
        /// 1/CN2Count.
        /// </summary>
        private const int SampleCount = 5;
        private const int PeakCount = 3;
        private const int CN2Count = 60;

        public eRecordTypes uRecordType;
        public bool boDataRead;
        public uint uStatusBits;
        public uint uOldStatusBits;             // Not currently used
        public string strFirstRecord = "";
        public string strRecordNumber = "";
        public string strDate = "";
        public string strTime = "";
        public string strStatusFlags = "";
        public string strUdemod = "";
        public string strSignalLevel = "";      // Calculated field for display of demodulated Laser output as a percentage
        public string strPeakSignal = "";
        public string strUdVar = "";
        public string strCn2 = "";
        public string strCt2 = "";
        public string strStdevCn2 = "";
        public string strCn2Max = "";
        public string strCn2Min = "";
        public string strHFree = "";
        public string strDeviceTemp = "";
        public string strAirTemp = "";
        public string strAirPressure = "";
        public string strWindSpeed = "";
        public string strHumidity = "";
 
        private double dfMovingAverageSignal = 0;    // Needed for moving averaging of the signal level
        private double dfMovingAverageCn2 = 0;       // Needed for moving averaging of Cn2
        /// <summary>
        /// Peak follower for the signal level, in percent. It climbs quickly toward a higher
        /// average and decays slowly when the average falls.
        /// </summary>
        private double dfPeakSignal = 0;             // Needed for moving averaging of the signal level

        /// <summary>
        /// Resets every listed field and all running averages, so the next type-2 reply starts
        /// smoothing again from 0.
        /// </summary>
        public void Clear()
        {
            uRecordType = eRecordTypes.EmptyRecord;
            
            boDataRead = false;
            strFirstRecord = "";
            strRecordNumber = "";
            strDate = "";
            strTime = "";
            uStatusBits = 0;
            uOldStatusBits = 0;
            strStatusFlags = "";
            strUdemod = "";
            strSignalLevel = "";
            strPeakSignal = "";
            strUdVar = "";
            strCn2 = "";
            strCt2 = "";
            strStdevCn2 = "";
            strCn2Max = "";
            strCn2Min = "";
            strHFree = "";
            strDeviceTemp = "";
            strAirTemp = "";
            strAirPressure = "";
            strWindSpeed = "";
            dfPeakSignal = 0;

            dfMovingAverageSignal = 0;
            dfMovingAverageCn2 = 0;

        }

        /// <summary>
        /// Returns true for a reply of type 1, 2 or 3. An unknown type returns false with the
        /// default errMsg and leaves the fields as they were.
        /// </summary>
        public bool ParseStatusLine(string strCommand, out string errMsg)
        {
            bool boRes = false;
            errMsg = "The received status response is not valid.";
            try
            {
                // Field 1 selects the message type. If a reply is too short for the indexes read
                // below, the IndexOutOfRangeException is caught and its message comes back in
                // errMsg with false.
                string[] strFields = Parse.ParseReply(strCommand);
                if (strFields[1] == "1")
                {
                    uRecordType = eRecordTypes.StatusMessageType1;

                    uStatusBits = Parse.ParseUnsigned(strFields[2], 0);
                    strStatusFlags = this.DecodeStatusFlags(uStatusBits);
                    strFirstRecord = strFields[3];
                    // The number is stored as one less than the received value, so "15" becomes
                    // "14". 1 is the fallback passed to ParseInt.
                    strRecordNumber = (Parse.ParseInt(strFields[4], 1) - 1).ToString();
                    strDate = strFields[5];
                    strTime = strFields[6];
                    // A type-1 reply carries no measurements, so those fields show the "-.-"
                    // placeholder. ProcessData is not called, so the averages, strSignalLevel and
                    // strPeakSignal keep their previous values.
                    strUdemod = "-.-";
                    strUdVar = "-.-";
                    strCn2 = "-.-";
                    strStdevCn2 = "-.-";
                    strCn2Max = "-.-";
                    strCn2Min = "-.-";
                    strCt2 = "-.-";
                    strHFree = "-.-";
                    strDeviceTemp = "-.-";
                    strAirTemp = "-.-";
                    strAirPressure = "-.-";
                    strWindSpeed = "-.-";

                    boDataRead = boRes = true;
                }
                else 
                    if (strFields[1] == "2")
                    {
                        uRecordType = eRecordTypes.StatusMessageType2;

                        uStatusBits = Parse.ParseUnsigned(strFields[2], 0);
                        strStatusFlags = this.DecodeStatusFlags(uStatusBits);
                        strFirstRecord = strFields[3];
                        strRecordNumber = (Parse.ParseInt(strFields[4], 1) - 1).ToString();
                        strDate = strFields[5];
                        strTime = strFields[6];
                        // Fields 7 to 18 map in order to Udemod, UdVar, Cn2, its standard
                        // deviation, maximum and minimum, Ct2, HFree, device temperature, air
                        // temperature, air pressure and wind speed.
                        strUdemod = strFields[7];
                        strUdVar = strFields[8];
                        strCn2 = strFields[9];
                        strStdevCn2 = strFields[10];
                        strCn2Max = strFields[11];
                        strCn2Min = strFields[12];
                        strCt2 = strFields[13];
                        strHFree = strFields[14];
                        strDeviceTemp = strFields[15];
                        strAirTemp = strFields[16];
                        strAirPressure = strFields[17];
                        strWindSpeed = strFields[18];

                        // Must run after strUdemod and strCn2 are assigned, because it parses
                        // those two strings.
                        ProcessData();
                        boDataRead = boRes = true;
                    }
                    else 
                        if (strFields[1] == "3")
                        {
                            // A type-3 reply counts as valid but marks no data as read and changes
                            // no fields.
                            boDataRead = false;
                            boRes = true;
                        }
            }
            catch (Exception ex)
            {
                errMsg = ex.Message;
            }
            return boRes;
        }

        private string DecodeStatusFlags(uint uStatusbits)
        {
            string strRes = "";

            // Each set bit appends its label followed by '+', and the trailing '+' is trimmed at
            // the end, so 0x000A gives "Standby+Carrier". Bit 0x0040 adds nothing, and bits above
            // 0x8000 are ignored.
            if ((uStatusbits & 0x0001) != 0) strRes += "Void+";
            if ((uStatusbits & 0x0002) != 0) strRes += "Standby+";
            if ((uStatusbits & 0x0004) != 0) strRes += "RecMode+";
            if ((uStatusbits & 0x0008) != 0) strRes += "Carrier+";
            if ((uStatusbits & 0x0010) != 0) strRes += "Temp.+";
            if ((uStatusbits & 0x0020) != 0) strRes += "Rtc+";
            if ((uStatusbits & 0x0040) != 0) strRes += "";
            if ((uStatusbits & 0x0080) != 0) strRes += "Config+";
            if ((uStatusbits & 0x0100) != 0) strRes += "Hardw+";
            if ((uStatusbits & 0x0200) != 0) strRes += "Flash+";
            if ((uStatusbits & 0x0400) != 0) strRes += "Sensor+";
            if ((uStatusbits & 0x1000) != 0) strRes += "0x1000+";
            if ((uStatusbits & 0x2000) != 0) strRes += "0x2000+";
            if ((uStatusbits & 0x4000) != 0) strRes += "0x4000+";
            if ((uStatusbits & 0x8000) != 0) strRes += "Beam+";
            // This bit is tested last so that "ServiceMode" replaces all other labels instead of
            // being added to them.
            if ((uStatusbits & 0x0800) != 0) strRes = "ServiceMode";

            strRes = strRes.TrimEnd(new Char[] { '+' });
            return strRes;
        }

        public void ProcessData()
        {
            //
            // Calculate the moving average of Udemod 
            //
            double dfResult = Parse.ParseDouble(strUdemod, 0) / ConstDef.RelSignal;
            // Udemod is scaled to a percentage of NominalSignal, with 0 as the parse fallback, and
            // then averaged with weight 1/5. Starting from a cleared 0, three samples of 100 give
            // 20, then 36, then 48.8.
            dfMovingAverageSignal = (dfMovingAverageSignal * (SampleCount - 1) + dfResult) / SampleCount; 
            // When the peak is above the average it moves a third of the way down, so a peak of 50
            // with an average of 20 gives 40. Otherwise it moves four fifths of the way up, so a
            // peak of 20 with an average of 50 gives 44.
            if (dfPeakSignal > dfMovingAverageSignal)
                dfPeakSignal = (dfMovingAverageSignal + dfPeakSignal * (PeakCount-1)) / PeakCount;
            else
                dfPeakSignal = (dfMovingAverageSignal * (SampleCount - 1) + dfPeakSignal) / SampleCount; 

            strSignalLevel = Parse.FormatDouble("{0,1:F1}", dfMovingAverageSignal);
            strPeakSignal = Parse.FormatDouble("{0,1:F1}", dfPeakSignal);

            //
            // Calculate the moving average of Cn2
            //
            dfMovingAverageCn2 = (dfMovingAverageCn2 * (CN2Count - 1) + Parse.ParseDouble(strCn2, 0)) / CN2Count;
        }

        /// <summary>
        /// These properties return the unformatted percentage values behind strPeakSignal and
        /// strSignalLevel.
        /// </summary>
        public double GetPeakSignal
        {
            get { return dfPeakSignal; }
        }
        public double GetSignalLevel
        {
            get { return dfMovingAverageSignal; }
        }

        /// <summary>
        /// Running Cn2 average with weight 1/60 for each type-2 reply, starting from 0 after Clear.
        /// A Cn2 that cannot be parsed is averaged in as the fallback 0.
        /// </summary>
        public double GetAverageCn2
        {
            get { return dfMovingAverageCn2; }
        }
     }
}
