using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Multiple comparisons with a control: each other group − the control.
    /// </summary>
    public abstract class MCC : MultipleComparisons
    {
        protected MCC(IList<double[]> groups, IList<string> names, int control, ConfidenceLevel level) : base(groups, names, level)
        {
            Control = control;
        }

        protected MCC(IList<string> names, double[] means, Func<int, int, double> se, double df, int control, ConfidenceLevel level) : base(names, means, se, df, level)
        {
            Control = control;
        }

        public int Control { get; private set; }

        protected IEnumerable<int> Others
        {
            get { return Enumerable.Range(0, Groups.Count).Where(i => i != Control); }
        }

        /// <summary>
        /// The correlation parameters λᵢ = √(nᵢ/(nᵢ + n_c)) of the comparisons with the control.
        /// </summary>
        protected double[] Lambda
        {
            get { return Others.Select(i => Math.Sqrt(N[i] / (N[i] + N[Control]))).ToArray(); }
        }
    }
}
