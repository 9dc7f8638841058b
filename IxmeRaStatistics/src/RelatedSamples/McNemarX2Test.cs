using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// McNemar's test of paired proportions from the discordant counts b (event at the first
    /// measurement only) and c (at the second only): X² = (b − c)² / (b + c) on 1 DF, without
    /// continuity correction; a one-sided p from the score Z = (b − c) / √(b + c).
    /// </summary>
    public class McNemarX2Test : X2Test
    {
        public McNemarX2Test(double b, double c, H1 hypothesis)
        {
            double z = b + c > 0 ? (b - c) / System.Math.Sqrt(b + c) : double.NaN;
            Compute(z * z, 1, H1.OneTailedGreaterThan);
            if (hypothesis != H1.TwoTailedNotEqual && !double.IsNaN(z))
                p = hypothesis == H1.OneTailedLessThan ? NormalDistribution.Standard.CDF(z) : NormalDistribution.Standard.CCDF(z);
        }
    }
}
