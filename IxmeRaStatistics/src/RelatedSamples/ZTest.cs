using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// The paired Z test of the mean difference with the known SD σ of the differences:
    /// Z = (d̄ − Δ₀) / (σ / √n).
    /// </summary>
    public class ZTest : IxmeRa.Core.Statistics.Inference.ZTest
    {
        public ZTest(IList<double> differences, double sd, H1 hypothesis, double hypothesizedValue)
            : base(PairedValues.Mean(PairedValues.Check(differences, 1)), sd / System.Math.Sqrt(differences.Count), hypothesis, hypothesizedValue)
        {
        }
    }
}
