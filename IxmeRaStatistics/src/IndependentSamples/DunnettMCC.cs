using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Dunnett's comparisons with a control (two-sided): c the 1 − α quantile of max|Tᵢ| over the
    /// k − 1 comparisons, correlated λᵢλⱼ with λᵢ = √(nᵢ/(nᵢ + n_c)), N − k DF; p = P(max|T| > |t|).
    /// </summary>
    public class DunnettMCC : MCC
    {
        public DunnettMCC(IList<double[]> groups, IList<string> names, int control, ConfidenceLevel level) : base(groups, names, control, level)
        {
            var d = new DunnettDistribution(groups.Count - 1, DF, Lambda);
            double c = d.InverseCCDF(level.Alpha);
            foreach (int i in Others)
                AddParametric(i, Control, c, x => d.CCDF(x));
        }

        /// <summary>
        /// Dunnett's comparisons of estimated means with a control, the comparisons correlated
        /// λᵢλⱼ with the given λ (in the order of the other means).
        /// </summary>
        public DunnettMCC(IList<string> names, double[] means, System.Func<int, int, double> se, double df, int control, double[] lambda, ConfidenceLevel level) : base(names, means, se, df, control, level)
        {
            var d = new DunnettDistribution(names.Count - 1, DF, lambda);
            double c = d.InverseCCDF(level.Alpha);
            foreach (int i in Others)
                AddParametric(i, Control, c, x => d.CCDF(x));
        }
    }
}
