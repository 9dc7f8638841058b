using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The conditional odds ratio of paired proportions ψ = b/c with the exact interval: the
    /// Clopper-Pearson interval (pL, pU) of π = b/(b + c), the binomial proportion of the discordant
    /// pairs, mapped by ψ = π/(1 − π) (Breslow &amp; Day 1980, 7.2).
    /// </summary>
    public class OddsRatioExactEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public OddsRatioExactEstimator(double b, double c, ConfidenceLevel level, Bounds bounds)
        {
            if (b + c == 0)
                throw new ArgumentException("There are no discordant pairs.");
            Estimate = c == 0 ? double.PositiveInfinity : b / c;
            double alpha = bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha;
            double pl = b == 0 ? 0 : new BetaDistribution(b, c + 1).InverseCDF(alpha);
            double pu = c == 0 ? 1 : new BetaDistribution(b + 1, c).InverseCDF(1 - alpha);
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? 0 : Odds(pl), bounds == Bounds.Lower ? double.PositiveInfinity : Odds(pu)));
        }

        internal static double Odds(double p)
        {
            return p >= 1 ? double.PositiveInfinity : p / (1 - p);
        }
    }
}
