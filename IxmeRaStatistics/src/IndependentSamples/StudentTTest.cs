using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Student's two-sample t test: equal variances, SE = s_p √(1/n₀ + 1/n₁), n₀ + n₁ − 2 DF.
    /// </summary>
    public class StudentTTest : TTest
    {
        public StudentTTest(IList<double> x0, IList<double> x1, H1 h1, double hypothesizedDifference)
            : base(x0, x1, h1, hypothesizedDifference, true)
        {
        }
    }
}
