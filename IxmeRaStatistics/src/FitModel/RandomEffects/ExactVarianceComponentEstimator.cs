using System.Collections.Generic;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    /// <summary>
    /// The exact interval of a component estimated by one mean square, γ = c·S with n·S/E(S) ~ χ²(n)
    /// (e.g. the repeatability, the error mean square): [n·γ/χ²(α/2: n), n·γ/χ²(1 − α/2: n)], χ²(δ: n)
    /// the point with δ to its right; NaN without degrees of freedom.
    /// </summary>
    public class ExactVarianceComponentEstimator : VarianceComponentEstimator
    {
        public ExactVarianceComponentEstimator(double c, double ms, double df, ConfidenceLevel level, Bounds bounds = Bounds.Both)
            : base(new List<MeanSquare> { new MeanSquare(c, ms, df) })
        {
            DF = df;
            double aLower, aUpper;
            TailProbabilities(level, bounds, out aLower, out aUpper);
            if (!(df > 0))
            {
                SetInterval(level, double.NaN, double.NaN);
                return;
            }
            SetChiSquaredInterval(level, aLower, aUpper);
        }
    }
}
