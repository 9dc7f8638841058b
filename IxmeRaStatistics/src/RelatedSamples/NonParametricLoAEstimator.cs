using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.OneSample;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// Non-parametric limits of agreement (Bland & Altman 1999, section 5): the median difference
    /// and the (1 − LoA level)/2 and (1 + LoA level)/2 quantiles of the differences, each the order
    /// statistic at rank (n + 1)p (interpolated) with its distribution-free (binomial) interval
    /// between two order statistics (see RankQuantileEstimator); a limit with too few differences
    /// for its rank is NaN.
    /// </summary>
    public class NonParametricLoAEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public NonParametricLoAEstimator(IList<double> differences, double loaLevel, ConfidenceLevel level)
        {
            double[] d = PairedValues.Check(differences, 2).OrderBy(v => v).ToArray();
            MedianDifference = new RankQuantileEstimator(d, 0.5, RankQuantileEstimator.Positions.NPlusOneP, level);
            Lower = new RankQuantileEstimator(d, (1 - loaLevel) / 2, RankQuantileEstimator.Positions.NPlusOneP, level);
            Upper = new RankQuantileEstimator(d, (1 + loaLevel) / 2, RankQuantileEstimator.Positions.NPlusOneP, level);
            Estimate = MedianDifference.Estimate;
            CI = MedianDifference.CI;
        }

        public RankQuantileEstimator MedianDifference { get; private set; }
        public RankQuantileEstimator Lower { get; private set; }
        public RankQuantileEstimator Upper { get; private set; }
    }
}
