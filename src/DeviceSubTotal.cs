/*
 * Sums measurements from successive DeviceDataRecord replies over a period and turns the sums into
 * average strings. UpdateTotals is called once per record, CalculateAverageSamples then fills the
 * string fields, and ClearTotals starts the next period. ClearAll also blanks the published
 * averages. The Cn2 maximum and minimum are tracked apart from the sums.
 */
namespace LasMk2Explorer
{
	public class DeviceSubTotal
	{
        //
        // Used to hold a times subtotal of all samples
        //
        public int iAverageSamples;
        /// <summary>
        /// Number of samples summed so far; every one of the five totals below covers exactly these
        /// samples.
        /// </summary>
        private int iTotalSamples;
        private double dfUdemodTotal;
        private double dfUdVarTotal;
        private double dfCn2Total;
        private double dfCt2Total;
        private double dfHFreeTotal;
        public string strAverageSignal = "";
        public string strAverageUdemod = "";
        public string strAverageUdVar = "";
        public string strAverageCn2 = "";
        public string strAverageCt2 = "";
        public string strAverageHFree = "";
        public string strCn2HighestMax = "";
        public string strCn2LowestMin = "";
        // Used for calculation of minimum and maximum of CN2
        private double dfCn2HighestMax = -999999;
        /// <summary>
        /// The ±999999 sentinels mean that no Cn2 maximum or minimum has been seen yet.
        /// CalculateAverageSamples then shows them as empty text.
        /// </summary>
        private double dfCn2LowestMin = 999999;

        public void ClearAll()
        {
            ClearTotals();
            ClearAverageSamples();
        }

        public void ClearTotals()
        {
            iTotalSamples = 0;
            dfUdemodTotal = 0;
            dfUdVarTotal = 0;
            dfCn2Total = 0;
            dfCt2Total = 0;
            dfHFreeTotal = 0;
            dfCn2HighestMax = -999999;
            dfCn2LowestMin = 999999;
        }

        public void UpdateTotals(DeviceDataRecord status)
        {
            double dfUdemod = Parse.ParseDouble(status.strUdemod, double.NaN);
            double dfUdVar = Parse.ParseDouble(status.strUdVar, double.NaN);
            double dfCn2 = Parse.ParseDouble(status.strCn2, double.NaN);
            double dfCt2 = Parse.ParseDouble(status.strCt2, double.NaN);
            double dfHFree = Parse.ParseDouble(status.strHFree, double.NaN);
            double dfCn2Max = Parse.ParseDouble(status.strCn2Max, double.NaN);
            double dfCn2Min = Parse.ParseDouble(status.strCn2Min, double.NaN);

            // A sample is counted only if Udemod, UdVar, Cn2, Ct2 and HFree all parse.
            if (!double.IsNaN(dfUdemod) && !double.IsNaN(dfUdVar) && !double.IsNaN(dfCn2) && !double.IsNaN(dfCt2) && !double.IsNaN(dfHFree))
            {
                // Adding all five values together, or none of them, keeps every total over the
                // same iTotalSamples divisor.
                dfUdemodTotal += dfUdemod;
                dfUdVarTotal += dfUdVar;
                dfCn2Total += dfCn2;
                dfCt2Total += dfCt2;
                dfHFreeTotal += dfHFree;
                iTotalSamples++;
            }
            // The maximum and minimum are updated even when the sample above was skipped; each
            // depends only on its own parse result.
            if (!double.IsNaN(dfCn2Max))
                if (dfCn2Max > dfCn2HighestMax)
                    dfCn2HighestMax = dfCn2Max;
            if (!double.IsNaN(dfCn2Min))
                if (dfCn2Min < dfCn2LowestMin)
                    dfCn2LowestMin = dfCn2Min;
        }
        public void ClearAverageSamples()
        {
            iAverageSamples = 0;
            strAverageSignal = "";
            strAverageUdemod = "";
            strAverageUdVar = "";
            strAverageCn2 = "";
            strAverageCt2 = "";
            strAverageHFree = "";
            strCn2HighestMax = "";
            strCn2LowestMin = "";
        }
        /// <summary>
        /// Does not reset the totals, so a second call without ClearTotals averages over the
        /// combined period.
        /// </summary>
        public void CalculateAverageSamples()
        {
            //
            // Calculate the average off the subtotals
            //
            if (iTotalSamples > 0)
            {
                // iAverageSamples publishes how many samples the averages are based on.
                iAverageSamples = iTotalSamples;
                strAverageUdemod = (dfUdemodTotal / iTotalSamples).ToString();
                // The signal percentage is the Udemod total divided by RelSignal times the sample
                // count: a total of 1212 over 2 samples gives 1212 / 12.12 = 100.0.
                strAverageSignal = Parse.FormatDouble("{0,1:F1}", (dfUdemodTotal / (ConstDef.RelSignal * iTotalSamples)));

                strAverageUdVar = (dfUdVarTotal / iTotalSamples).ToString();
                strAverageCn2 = (dfCn2Total / iTotalSamples).ToString();
                strAverageCt2 = (dfCt2Total / iTotalSamples).ToString();
                strAverageHFree = (dfHFreeTotal / iTotalSamples).ToString();

                // If an extreme is still at its sentinel, no Cn2Max or Cn2Min was parsed this
                // period, and the value is published as empty text.
                if (dfCn2HighestMax > -999999)
                    strCn2HighestMax = dfCn2HighestMax.ToString();
                else
                    strCn2HighestMax = "";

                if (dfCn2LowestMin < 999999)
                    strCn2LowestMin = dfCn2LowestMin.ToString();
                else
                    strCn2LowestMin = "";
            }
            else
                iAverageSamples = 0;
        }
	}
}
