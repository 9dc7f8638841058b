using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The mean difference μΔ of paired data, d̄, with SE s_d / √n and the t interval on n − 1 DF:
    /// [L, ∞) for Bounds.Lower, (−∞, U] for Bounds.Upper.
    /// </summary>
    public class MeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public MeanDifferenceEstimator(IList<double> differences, ConfidenceLevel level, Bounds bounds)
            : this(PairedValues.Mean(PairedValues.Check(differences, 2)), PairedValues.SD(differences) / System.Math.Sqrt(differences.Count),
                   new TDistribution(differences.Count - 1).Quantiles(level.Alpha, bounds), level)
        {
        }

        protected MeanDifferenceEstimator(double difference, double se, Interval quantiles, ConfidenceLevel level)
            : base(difference, new ConfidenceInterval(level, new Interval(difference + quantiles.a * se, difference + quantiles.b * se)))
        {
            SE = se;
        }

        public double SE { get; private set; }
    }
}
