using System;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Pearson's χ² test of independence: X² = Σ(O − E)²/E; residuals (O − E)/√E.
    /// </summary>
    public class PearsonChiSquaredTest : ChiSquaredTest
    {
        public PearsonChiSquaredTest(double[,] counts)
            : base(counts, (o, e) => (o - e) * (o - e) / e, (o, e) => (o - e) / Math.Sqrt(e))
        {
        }
    }
}
