using System;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.OneSample
{
    /// <summary>
    /// The score Z test of H0: π = π0: Z = (p − π0) / √(π0(1 − π0) / n), asymptotically standard
    /// normal.
    /// </summary>
    public class BinomialScoreZTest : IxmeRa.Core.Statistics.Inference.ZTest
    {
        public BinomialScoreZTest(double x, double n, H1 hypothesis, double hypothesizedValue)
        {
            Compute((x / n - hypothesizedValue) / Math.Sqrt(hypothesizedValue * (1 - hypothesizedValue) / n), hypothesis);
        }
    }
}
