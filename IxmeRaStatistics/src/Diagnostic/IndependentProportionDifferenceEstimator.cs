using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Diagnostic
{
    /// <summary>
    /// The difference δ = x1/n1 - x2/n2 of two independent proportions (e.g. the sensitivities of a
    /// test in two groups) with Newcombe's hybrid score interval (Newcombe 1998, Stat. Med. 17:873,
    /// method 10: δ - √((p1 - l1)² + (u2 - p2)²), δ + √((u1 - p1)² + (p2 - l2)²), (l, u) the Wilson
    /// limits) or the Miettinen-Nurminen score interval (Miettinen and Nurminen 1985): the δ0 where
    /// Z(δ0) = (p1 - p2 - δ0) / √[(p̃1 q̃1 / n1 + p̃2 q̃2 / n2) N/(N-1)] is within ±z, p̃1 - p̃2 = δ0 the
    /// constrained maximum likelihood estimates (the closed form of Farrington and Manning 1990).
    /// </summary>
    public class IndependentProportionDifferenceEstimator : Estimator
    {
        public enum Methods
        {
            Newcombe,
            MiettinenNurminen,
        }

        public IndependentProportionDifferenceEstimator(double x1, double n1, double x2, double n2, ConfidenceLevel level, Bounds bounds, Methods method)
        {
            double p1 = x1 / n1, p2 = x2 / n2;
            Estimate = p1 - p2;
            if (!level.IsSpecified || !(n1 > 0 && n2 > 0))
                return;
            if (method == Methods.Newcombe)
            {
                CI = new IndependentSamples.ProportionDifferenceEstimatorNewcombe(x1, n1, x2, n2, level, bounds).CI;
                return;
            }
            var one = new ConfidenceLevel(bounds == Bounds.Both ? level.Level : 2 * level.Level - 1);
            double z = NormalDistribution.Standard.InverseCDF(1 - (1 - one.Level) / 2);
            double lower = Estimate <= -1 ? -1 : ScoreInterval.Root(d => Z(x1, n1, x2, n2, d) - z, -1 + 1e-12, Estimate);
            double upper = Estimate >= 1 ? 1 : ScoreInterval.Root(d => Z(x1, n1, x2, n2, d) + z, Estimate, 1 - 1e-12);
            CI = new ConfidenceInterval(level, new Interval(bounds == Bounds.Upper ? -1 : lower, bounds == Bounds.Lower ? 1 : upper));
        }

        /// <summary>
        /// The Miettinen-Nurminen score statistic for H0 δ = δ0 (decreasing in δ0).
        /// </summary>
        public static double Z(double x1, double n1, double x2, double n2, double delta)
        {
            double N = n1 + n2, p1 = x1 / n1, p2 = x2 / n2, theta = n2 / n1;
            double a = 1 + theta, b = -(1 + theta + p1 + theta * p2 + delta * (theta + 2));
            double c = delta * delta + delta * (2 * p1 + theta + 1) + p1 + theta * p2, d = -p1 * delta * (1 + delta);
            double v = b * b * b / (27 * a * a * a) - b * c / (6 * a * a) + d / (2 * a);
            double u = Math.Sign(v) * Math.Sqrt(Math.Max(0, b * b / (9 * a * a) - c / (3 * a)));
            double w = u == 0 ? Math.PI / 2 : (Math.PI + Math.Acos(Math.Max(-1, Math.Min(1, v / (u * u * u))))) / 3;
            double q1 = 2 * u * Math.Cos(w) - b / (3 * a), q2 = q1 - delta;
            double variance = (q1 * (1 - q1) / n1 + q2 * (1 - q2) / n2) * N / (N - 1);
            return (p1 - p2 - delta) / Math.Sqrt(variance);
        }
    }
}
