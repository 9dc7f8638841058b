using System.Collections.Generic;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// The Brown-Forsythe (1974) test: the ANOVA of |xᵢⱼ − medianᵢ|.
    /// </summary>
    public class BrownForsytheTest : HomogeneityOfVarianceANOVATest
    {
        public BrownForsytheTest(IList<double[]> groups) : base(groups, GroupValues.Median)
        {
        }
    }
}
