/*
 * Serves as the abstract base for all-pairs methods such as TukeyKramerMCA, which add each pair's
 * contrast after this constructor chain runs.
 */
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Multiple comparisons of all pairs.
    /// </summary>
    public abstract class MCA : MultipleComparisons
    {
        protected MCA(IList<double[]> groups, IList<string> names, ConfidenceLevel level) : base(groups, names, level)
        {
        }

        /// <summary>
        /// In the estimated-means form, the base uses se(i, j) for each pair instead of MSE.
        /// </summary>
        protected MCA(IList<string> names, double[] means, System.Func<int, int, double> se, double df, ConfidenceLevel level) : base(names, means, se, df, level)
        {
        }
    }
}
