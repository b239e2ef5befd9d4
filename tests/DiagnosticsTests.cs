/*
 * Checks how a diagnostics test record grades readings against its pass band and its wider
 * calibration band, and how a selected step of the procedure completes. xUnit builds a new
 * instance per test, so each test starts with a fresh record r.
 */
using LasMk2Explorer;
using Xunit;

namespace LasMk2Explorer.Tests
{
    public class DiagnosticsTests
    {
        // Pass band 10..20 inside calibration band 5..25.
        readonly Diagnostics.TestRecord r = new Diagnostics.TestRecord(Diagnostics.eTestID.OffsetTestBusy, "", "Next", "", "", true, false)
        {
            dfAllowedErrorLimitLow = 10, dfAllowedErrorLimitHigh = 20, dfMaximumErrorLimitLow = 5, dfMaximumErrorLimitHigh = 25
        };

        [Fact]
        public void ReadingInPassBandPasses()
        {
            // A reading on the band edge counts as inside: 20 passes at once.
            Assert.True(r.CheckTestResult(20));
            Assert.True(r.boTestCompleted && r.boTestPassed);
            Assert.False(r.boCanCalibrate);
        }

        [Fact]
        public void ReadingInCalibrationBandAsksForCalibrationAndCompletesWhenCounterRunsOut()
        {
            r.iMaxTestTime = 2;
            // 25 is outside 10..20 but inside 5..25, so calibration is offered. With iMaxTestTime
            // 2, the second reading completes the test, not passed.
            Assert.False(r.CheckTestResult(25));
            Assert.True(r.boCanCalibrate);
            Assert.False(r.boTestCompleted);
            Assert.False(r.CheckTestResult(5));
            Assert.True(r.boTestCompleted && r.boCanCalibrate);
            Assert.False(r.boTestPassed);
        }

        [Fact]
        public void ReadingOutsideBothBandsIsBusyThenFails()
        {
            r.iMaxTestTime = 1;
            Assert.False(r.CheckTestResult(26));
            Assert.False(r.boTestCompleted);
            // With iMaxTestTime 1, the second reading outside both bands completes the test as
            // failed.
            Assert.False(r.CheckTestResult(4.9));
            Assert.True(r.boTestCompleted);
            Assert.False(r.boTestPassed || r.boCanCalibrate);
        }

        [Fact]
        public void WindSpeedOffsetStepWaitsForAReadingInItsBand()
        {
            Diagnostics.TestRecord step = Diagnostics.ShowSelectedTest(Diagnostics.eTestID.WindSpeedOffsetBusy);
            Assert.False(step.boTestCompleted || step.boTestPassed);
            Assert.Equal("Not completed", step.strTestResult);
            // With both bands set to 2..6, the string reading 3.8 passes on the first try.
            Diagnostics.SetTestLimits(Diagnostics.eTestID.WindSpeedOffsetBusy, 2, 6, 2, 6);
            Assert.True(step.CheckTestResult("3.8"));
            Assert.True(step.boTestCompleted && step.boTestPassed);
        }
    }
}
