using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// A test of equal variances by the one-way ANOVA F test of the absolute deviations of each
    /// observation from its group's centre (the subclass' centre: mean or median).
    /// </summary>
    public abstract class HomogeneityOfVarianceANOVATest : IxmeRa.Core.Statistics.Inference.FTest
    {
        protected HomogeneityOfVarianceANOVATest(IList<double[]> groups, Func<double[], double> centre)
        {
            GroupValues.CheckGroups(groups, 2, 2);
            var deviations = groups.Select(g => { double c = centre(g); return g.Select(v => Math.Abs(v - c)).ToArray(); }).ToArray();
            var anova = new ANOVA(deviations);
            Compute(anova.FTest.F, anova.Factor.DF, anova.Error.DF, H1.OneTailedGreaterThan);
        }
    }
}
