using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Welch's t test: unequal variances, SE = √(s₀²/n₀ + s₁²/n₁) with the Welch-Satterthwaite DF.
    /// </summary>
    public class WelchTTest : TTest
    {
        public WelchTTest(IList<double> x0, IList<double> x1, H1 h1, double hypothesizedDifference)
            : base(x0, x1, h1, hypothesizedDifference, false)
        {
        }
    }
}
