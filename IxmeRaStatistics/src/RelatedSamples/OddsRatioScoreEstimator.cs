using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The conditional odds ratio of paired proportions ψ = b/c with the Wilson score interval of
    /// π = b/(b + c) mapped by ψ = π/(1 − π).
    /// </summary>
    public class OddsRatioScoreEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public OddsRatioScoreEstimator(double b, double c, ConfidenceLevel level, Bounds bounds)
        {
            if (b + c == 0)
                throw new ArgumentException("There are no discordant pairs.");
            Estimate = c == 0 ? double.PositiveInfinity : b / c;
            double z = NormalDistribution.Standard.InverseCDF(1 - (bounds == Bounds.Both ? level.Alpha / 2 : level.Alpha));
            var w = OneSample.ProportionEstimatorWilson.Score(b / (b + c), b + c, z);
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? 0 : OddsRatioExactEstimator.Odds(Math.Max(0, w.a)), bounds == Bounds.Lower ? double.PositiveInfinity : OddsRatioExactEstimator.Odds(Math.Min(1, w.b))));
        }
    }
}
