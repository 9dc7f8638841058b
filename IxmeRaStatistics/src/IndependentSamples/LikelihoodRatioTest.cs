using System;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The likelihood ratio test of independence: G² = 2ΣO ln(O/E) (0 ln 0 = 0); deviance
    /// residuals sign(O − E)√(2|O ln(O/E) − (O − E)|).
    /// </summary>
    public class LikelihoodRatioTest : ChiSquaredTest
    {
        public LikelihoodRatioTest(double[,] counts)
            : base(counts, (o, e) => 2 * OLog(o, e), (o, e) => Math.Sign(o - e) * Math.Sqrt(2 * Math.Abs(OLog(o, e) - (o - e))))
        {
        }

        static double OLog(double o, double e)
        {
            return o > 0 ? o * Math.Log(o / e) : 0;
        }
    }
}
