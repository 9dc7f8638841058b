using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Diagnostic
{
    /// <summary>
    /// The limits of a score interval: the values of the parameter (searched on the log scale,
    /// for a ratio) where a statistic decreasing in it equals ±z, z the normal quantile at 1 - α/2.
    /// </summary>
    internal static class ScoreInterval
    {
        internal static Interval Ratio(Func<double, double> z, double estimate, ConfidenceLevel level, bool lowerIsZero, bool upperIsInfinite)
        {
            double q = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2);
            double t0 = Math.Max(-40, Math.Min(40, Math.Log(estimate)));
            double lower = lowerIsZero ? 0 : Math.Exp(Root(t => z(Math.Exp(t)) - q, -40, t0));
            double upper = upperIsInfinite ? double.PositiveInfinity : Math.Exp(Root(t => z(Math.Exp(t)) + q, t0, 40));
            return new Interval(lower, upper);
        }

        /// <summary>
        /// Bisection for the root of f, decreasing, between a (f &gt; 0) and b (f &lt; 0).
        /// </summary>
        internal static double Root(Func<double, double> f, double a, double b)
        {
            for (int i = 0; i < 200 && b - a > 1e-12 * Math.Max(1, Math.Abs(a)); i++)
            {
                double m = (a + b) / 2, fm = f(m);
                if (double.IsNaN(fm) || fm > 0)
                    a = m;
                else
                    b = m;
            }
            return (a + b) / 2;
        }
    }

    /// <summary>
    /// A likelihood ratio, the ratio of two independent proportions (x1/n1) / (x2/n2): LR+ is
    /// sensitivity / (1 - specificity), LR- (1 - sensitivity) / specificity. Its interval is the
    /// Miettinen-Nurminen score interval for a ratio of proportions (Miettinen and Nurminen 1985):
    /// the ratios R where the score statistic (p1 - R p2) / √[(p̃1 q̃1 / n1 + R² p̃2 q̃2 / n2) N/(N-1)],
    /// with p̃1 = R p̃2 the maximum likelihood estimates constrained to R, lies within ±z.
    /// </summary>
    public class LikelihoodRatioEstimatorMiettinenNurminen : Estimator
    {
        public LikelihoodRatioEstimatorMiettinenNurminen(double x1, double n1, double x2, double n2, ConfidenceLevel level)
        {
            Estimate = (x1 / n1) / (x2 / n2);
            if (n1 > 0 && n2 > 0 && level.IsSpecified && !(x1 == 0 && x2 == 0))
                CI = new ConfidenceInterval(level, ScoreInterval.Ratio(r => Z(x1, n1, x2, n2, r), Estimate, level, x1 == 0, x2 == 0));
        }

        internal static double Z(double x1, double n1, double x2, double n2, double r)
        {
            double N = n1 + n2;
            double a = N * r, b = -(n1 * r + x1 + n2 + x2 * r), c = x1 + x2;
            double p2 = (-b - Math.Sqrt(Math.Max(0, b * b - 4 * a * c))) / (2 * a), p1 = Math.Min(1, p2 * r);
            double v = (p1 * (1 - p1) / n1 + r * r * p2 * (1 - p2) / n2) * N / (N - 1);
            return (x1 / n1 - r * x2 / n2) / Math.Sqrt(v);
        }
    }
}
