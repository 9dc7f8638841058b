using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.FitModel.RandomEffects;
using Xunit;
using MeanSq = IxmeRa.Statistics.FitModel.RandomEffects.VarianceComponentEstimator.MeanSquare;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The variance-component intervals (Burdick and Graybill 1992) on a balanced 2-fold nested
    /// design, 3 days x 2 runs x 2 replicates: MS_day = 1.96 (2 DF), MS_run = 0.14 (3 DF),
    /// MS_error = 0.32/3 (6 DF). Expected values: an independent scipy computation of the
    /// textbook formulas (/tmp/h27/hand.py in the session's notes).
    /// </summary>
    public class MSATests
    {
        const double Day = 1.96, Run = 0.14, Error = 0.32 / 3;

        [Fact]
        public void RepeatabilityHasTheExactChiSquareInterval()
        {
            var e = new ExactVarianceComponentEstimator(1, Error, 6, 0.95);
            Assert.Equal(0.0442926, e.CI.LowerLimit, 6);
            Assert.Equal(0.5172368, e.CI.UpperLimit, 6);
        }

        [Fact]
        public void WithinLaboratoryHasSatterthwaiteAndGraybillWangIntervals()
        {
            var total = new[] { new MeanSq(0.25, Day, 2), new MeanSq(0.25, Run, 3), new MeanSq(0.5, Error, 6) };
            var s = new SatterthwaiteVarianceComponentEstimator(total, 0.95);
            Assert.Equal(0.5783333, s.Estimate, 6);
            Assert.Equal(2.7657553, s.DF, 6);
            Assert.Equal(0.1795903, s.CI.LowerLimit, 6);
            Assert.Equal(9.5877625, s.CI.UpperLimit, 5);
            var gw = new GWVarianceComponentEstimator(total, 0.95);
            Assert.Equal(0.2190190, gw.CI.LowerLimit, 6);
            Assert.Equal(19.448820, gw.CI.UpperLimit, 5);
        }

        [Fact]
        public void BetweenComponentHasTheTingEtAlInterval()
        {
            // (MS_run - MS_error)/n with n = 2: on the design above, and on MS 2.0 (10 DF), 0.2 (20 DF).
            var run = new TBGJLVarianceComponentEstimator(new[] { new MeanSq(0.5, Run, 3), new MeanSq(-0.5, Error, 6) }, 0.95);
            Assert.Equal(1.0 / 60, run.Estimate, 12);
            Assert.Equal(0, run.CI.LowerLimit);
            Assert.Equal(0.9130216, run.CI.UpperLimit, 6);
            run = new TBGJLVarianceComponentEstimator(new[] { new MeanSq(0.5, 2.0, 10), new MeanSq(-0.5, 0.2, 20) }, 0.95);
            Assert.Equal(0.3784517, run.CI.LowerLimit, 6);
            Assert.Equal(2.9767865, run.CI.UpperLimit, 6);
        }
    }
}
