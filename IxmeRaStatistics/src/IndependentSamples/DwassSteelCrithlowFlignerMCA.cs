using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The Steel-Dwass-Critchlow-Fligner comparisons of all pairs (Critchlow &amp; Fligner, 1991):
    /// each pair ranked on its own, Zᵢⱼ = (Wᵢⱼ − nᵢ(nᵢ + nⱼ + 1)/2)/√Var (tie-corrected), p = P(Q &gt;
    /// √2|Zᵢⱼ|) for Q the studentized range of k groups and infinite DF; the Hodges-Lehmann shift
    /// with the simultaneous interval of critical q(1 − α; k, ∞)/√2.
    /// </summary>
    public class DwassSteelCrithlowFlignerMCA : MCA
    {
        public DwassSteelCrithlowFlignerMCA(IList<double[]> groups, IList<string> names, ConfidenceLevel level) : base(groups, names, level)
        {
            // The Tukey distribution is the studentized range divided by √2.
            var tukey = new TukeyDistribution(groups.Count, double.PositiveInfinity);
            double c = tukey.InverseCDF(level.Level);
            foreach (var pair in AllPairs)
            {
                double z = PairZ(groups[pair.Item1], groups[pair.Item2]);
                Contrasts.Add(new Contrast(Names[pair.Item1] + " − " + Names[pair.Item2],
                    new HodgesLehmannLocationShiftEstimator(groups[pair.Item1], groups[pair.Item2], level, Bounds.Both, c),
                    new HypothesisTest(Math.Min(1, tukey.CCDF(Math.Abs(z))))));
            }
        }

        /// <summary>
        /// The standardized rank sum of x in the ranking of x and y together.
        /// </summary>
        internal static double PairZ(double[] x, double[] y)
        {
            double ties, n0 = x.Length, n1 = y.Length, n = n0 + n1;
            var ranks = GroupValues.Ranks(new[] { x, y }, out ties);
            double variance = n0 * n1 / 12 * ((n + 1) - ties / (n * (n - 1)));
            return (ranks[0].Sum() - n0 * (n + 1) / 2) / Math.Sqrt(variance);
        }
    }
}
