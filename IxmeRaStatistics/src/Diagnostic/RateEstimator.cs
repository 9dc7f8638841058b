using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Diagnostic
{
    /// <summary>
    /// A proportion x / n of a 2x2 diagnostic table (e.g. the true positive proportion, the
    /// sensitivity, TP / (TP + FN)) with its two-sided interval: the Wilson score interval (Wilson
    /// 1927) or the exact Clopper-Pearson interval (Clopper and Pearson 1934, from beta quantiles).
    /// </summary>
    public class RateEstimator : Estimator
    {
        public enum Methods
        {
            Wilson,
            ClopperPearson,
        }

        public RateEstimator(double x, double n, ConfidenceLevel level, Methods method)
        {
            this.x = x;
            this.n = n;
            Estimate = n > 0 ? x / n : double.NaN;
            if (n > 0 && level.IsSpecified)
                CI = method == Methods.Wilson ? new ConfidenceInterval(level, Wilson(x, n, level)) : new OneSample.ProportionEstimatorExact(x, n, level, Bounds.Both).CI;
        }

        public double x { get; private set; }

        public double n { get; private set; }

        public double Proportion
        {
            get { return Estimate; }
        }

        /// <summary>
        /// (p + z²/2n ± z √(p(1-p)/n + z²/4n²)) / (1 + z²/n), z the normal quantile at 1 - α/2.
        /// </summary>
        public static Interval Wilson(double x, double n, ConfidenceLevel level)
        {
            var score = OneSample.ProportionEstimatorWilson.Score(x / n, n, NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / 2));
            return new Interval(Math.Max(0, score.Min), Math.Min(1, score.Max));
        }
    }
}
