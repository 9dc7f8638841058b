using System.Collections.Generic;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Levene's (1960) test: the ANOVA of |xᵢⱼ − x̄ᵢ|.
    /// </summary>
    public class LeveneTest : HomogeneityOfVarianceANOVATest
    {
        public LeveneTest(IList<double[]> groups) : base(groups, GroupValues.Mean)
        {
        }
    }
}
