using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Steel's comparisons with a control (Steel, 1959): each group ranked with the control on its
    /// own, Zᵢ the standardized rank sum (tie-corrected); p = P(max|Tᵢ| &gt; |Zᵢ|) and the
    /// Hodges-Lehmann shift's interval with the two-sided Dunnett critical value for infinite DF
    /// and λᵢ = √(nᵢ/(nᵢ + n_c)).
    /// </summary>
    public class SteelMCC : MCC
    {
        public SteelMCC(IList<double[]> groups, IList<string> names, int control, ConfidenceLevel level) : base(groups, names, control, level)
        {
            var d = new DunnettDistribution(groups.Count - 1, double.PositiveInfinity, Lambda);
            double c = d.InverseCCDF(level.Alpha);
            foreach (int i in Others)
                Contrasts.Add(new Contrast(Names[i] + " − " + Names[Control],
                    new HodgesLehmannLocationShiftEstimator(groups[i], groups[Control], level, Bounds.Both, c),
                    new HypothesisTest(Math.Min(1, d.CCDF(Math.Abs(DwassSteelCrithlowFlignerMCA.PairZ(groups[i], groups[Control])))))));
        }
    }
}
