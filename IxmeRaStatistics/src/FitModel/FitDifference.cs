/*
 * Nests a mean-difference estimator type inside FitDifference, adding nothing to Estimator.
 */
namespace IxmeRa.Statistics.FitModel
{
    public class FitDifference
    {
        /// <summary>
        /// Declares no members, so everything it offers comes from Estimator.
        /// </summary>
        public class MeanDifferenceEstimator : IxmeRa.Core.Statistics.Inference.Estimator
        {
        }
    }
}
