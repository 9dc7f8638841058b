using System;
using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    /// <summary>
    /// The modified large-sample (MLS) interval of Graybill and Wang (1980) for a sum with
    /// non-negative coefficients, γ = Σ c_q S_q (e.g. the within-laboratory variance):
    /// L = γ̂ − √(Σ G_q² c_q² S_q²), U = γ̂ + √(Σ H_q² c_q² S_q²), G_q = 1 − 1/F(α: n_q, ∞),
    /// H_q = 1/F(1 − α: n_q, ∞) − 1 (Burdick and Graybill 1992, section 3.2).
    /// </summary>
    public class GWVarianceComponentEstimator : VarianceComponentEstimator
    {
        public GWVarianceComponentEstimator(IList<MeanSquare> terms, ConfidenceLevel level, Bounds bounds = Bounds.Both)
            : base(terms)
        {
            double aLower, aUpper;
            TailProbabilities(level, bounds, out aLower, out aUpper);
            double vl = 0, vu = 0;
            foreach (MeanSquare t in terms)
            {
                if (t.C < 0)
                    throw new ArgumentException("The Graybill-Wang interval needs non-negative coefficients.");
                double cs = t.C * t.MS;
                if (aLower > 0)
                {
                    double g = G(aLower, t.DF);
                    vl += g * g * cs * cs;
                }
                if (aUpper > 0)
                {
                    double h = H(aUpper, t.DF);
                    vu += h * h * cs * cs;
                }
            }
            SetInterval(level, aLower > 0 ? Estimate - Math.Sqrt(vl) : 0, aUpper > 0 ? Estimate + Math.Sqrt(vu) : double.PositiveInfinity);
        }
    }
}
