using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The mean difference with the known SD σ of the differences: SE σ / √n and the normal interval.
    /// </summary>
    public class MeanDifferenceEstimatorKnownVariance : MeanDifferenceEstimator
    {
        public MeanDifferenceEstimatorKnownVariance(IList<double> differences, double sd, ConfidenceLevel level, Bounds bounds)
            : base(PairedValues.Mean(PairedValues.Check(differences, 1)), sd / System.Math.Sqrt(differences.Count),
                   NormalDistribution.Standard.Quantiles(level.Alpha, bounds), level)
        {
        }
    }
}
