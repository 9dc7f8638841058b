using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// Bland-Altman parametric limits of agreement (Bland & Altman 1986, 1999): the mean difference
    /// d̄ (SE s/√n, t interval on n − 1 DF) and the limits d̄ ∓ z s with z the normal quantile of the
    /// LoA level (1.96 for 95%); a limit's SE is s √(1/n + z²/(2(n − 1))) and its interval
    /// limit ± t(n − 1) SE.
    /// </summary>
    public class BlandAltmanLoAEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public BlandAltmanLoAEstimator(IList<double> differences, double loaLevel, ConfidenceLevel level)
            : this(PairedValues.Check(differences, 2), loaLevel, level, 0)
        {
        }

        private BlandAltmanLoAEstimator(double[] d, double loaLevel, ConfidenceLevel level, int unused)
            : base(new MeanDifferenceEstimator(d, level, Bounds.Both).Estimate, new MeanDifferenceEstimator(d, level, Bounds.Both).CI)
        {
            int n = d.Length;
            MeanDifference = new MeanDifferenceEstimator(d, level, Bounds.Both);
            SD = PairedValues.SD(d);
            double z = NormalDistribution.Standard.InverseCDF((1 + loaLevel) / 2);
            double se = SD * System.Math.Sqrt(1.0 / n + z * z / (2.0 * (n - 1)));
            double t = new TDistribution(n - 1).InverseCDF(1 - level.Alpha / 2);
            Lower = new LoAEstimator(Estimate - z * SD, se, t, level);
            Upper = new LoAEstimator(Estimate + z * SD, se, t, level);
        }

        public MeanDifferenceEstimator MeanDifference { get; private set; }

        public double SD { get; private set; }

        public LoAEstimator Lower { get; private set; }

        public LoAEstimator Upper { get; private set; }

        /// <summary>
        /// A limit of agreement with its SE and t interval.
        /// </summary>
        public class LoAEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
            public LoAEstimator(double limit, double se, double t, ConfidenceLevel level)
                : base(limit, new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(limit - t * se, limit + t * se)))
            {
                SE = se;
            }

            public double SE { get; private set; }
        }
    }
}
