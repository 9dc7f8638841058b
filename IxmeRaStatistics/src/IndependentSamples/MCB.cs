using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Multiple comparisons with the best: each group − the best of the others.
    /// </summary>
    public abstract class MCB : MultipleComparisons
    {
        protected MCB(IList<double[]> groups, IList<string> names, ConfidenceLevel level) : base(groups, names, level)
        {
        }

        protected MCB(IList<string> names, double[] means, System.Func<int, int, double> se, double df, ConfidenceLevel level) : base(names, means, se, df, level)
        {
        }
    }
}
