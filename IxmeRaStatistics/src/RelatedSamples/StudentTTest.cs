using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The paired Student's t test of the mean difference μΔ: t = (d̄ − Δ₀) / (s_d / √n) on n − 1 DF,
    /// d the n differences of the pairs.
    /// </summary>
    public class StudentTTest : TTest
    {
        public StudentTTest(IList<double> differences, H1 hypothesis, double hypothesizedValue)
        {
            var d = PairedValues.Check(differences, 2);
            Difference = PairedValues.Mean(d);
            SE = PairedValues.SD(d) / System.Math.Sqrt(d.Length);
            Compute(Difference, SE, d.Length - 1, hypothesis, hypothesizedValue);
        }

        public double Difference { get; private set; }
        public double SE { get; private set; }
    }
}
