using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    /// <summary>
    /// Satterthwaite's interval: γ̂·m/χ²(m) with m = (Σ c_q S_q)² / Σ (c_q S_q)²/n_q, i.e.
    /// [m·γ̂/χ²(α/2: m), m·γ̂/χ²(1 − α/2: m)]; undefined (NaN) for an estimate ≤ 0.
    /// </summary>
    public class SatterthwaiteVarianceComponentEstimator : VarianceComponentEstimator
    {
        public SatterthwaiteVarianceComponentEstimator(IList<MeanSquare> terms, ConfidenceLevel level, Bounds bounds = Bounds.Both)
            : base(terms)
        {
            double aLower, aUpper;
            TailProbabilities(level, bounds, out aLower, out aUpper);
            if (double.IsNaN(DF))
            {
                SetInterval(level, double.NaN, double.NaN);
                return;
            }
            SetChiSquaredInterval(level, aLower, aUpper);
        }
    }
}
