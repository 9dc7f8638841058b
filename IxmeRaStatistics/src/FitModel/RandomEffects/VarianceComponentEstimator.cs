using System;
using System.Collections.Generic;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.FitModel.RandomEffects
{
    /// <summary>
    /// A variance component (or a sum of components) of a random-effects ANOVA estimated as a
    /// linear combination of mean squares, γ = Σ c_q·S_q (S_q the mean square with n_q degrees of
    /// freedom, ANOVA/method-of-moments estimator); the derived classes give its confidence
    /// interval by the formulas of Burdick and Graybill (1992), "Confidence Intervals on Variance
    /// Components". A negative estimate is kept (the caller truncates it); interval limits below
    /// zero are set to zero.
    /// </summary>
    public class VarianceComponentEstimator : Estimator
    {
        public VarianceComponentEstimator(IList<MeanSquare> terms)
        {
            Terms = terms;
            double estimate = 0, denominator = 0;
            foreach (MeanSquare t in terms)
            {
                estimate += t.C * t.MS;
                denominator += t.C * t.MS * t.C * t.MS / t.DF;
            }
            Estimate = estimate;
            // Satterthwaite's approximate degrees of freedom of the combination.
            DF = estimate > 0 ? estimate * estimate / denominator : double.NaN;
        }

        public IList<MeanSquare> Terms { get; private set; }

        /// <summary>
        /// Satterthwaite's degrees of freedom, (Σ c_q S_q)² / Σ (c_q S_q)²/n_q (NaN for an estimate ≤ 0).
        /// </summary>
        public double DF { get; protected set; }

        /// <summary>
        /// The one-sided error probabilities of the lower and upper limits (0: that limit is 0 or +∞).
        /// </summary>
        protected static void TailProbabilities(ConfidenceLevel level, Bounds bounds, out double lower, out double upper)
        {
            double alpha = 1 - level.Level;
            lower = bounds == Bounds.Both ? alpha / 2 : bounds == Bounds.Lower ? alpha : 0;
            upper = bounds == Bounds.Both ? alpha / 2 : bounds == Bounds.Upper ? alpha : 0;
        }

        /// <summary>
        /// F(δ: n, ∞) = χ²(δ: n)/n, the point with δ to its right.
        /// </summary>
        protected static double FInfinity(double delta, double n)
        {
            return new ChiSquaredDistribution(n).InverseCCDF(delta) / n;
        }

        /// <summary>
        /// F(δ: n1, n2), the point with δ to its right.
        /// </summary>
        protected static double F(double delta, double n1, double n2)
        {
            return new FDistribution(n1, n2).InverseCCDF(delta);
        }

        /// <summary>
        /// The MLS constants G = 1 − 1/F(α: n, ∞) and H = 1/F(1 − α: n, ∞) − 1.
        /// </summary>
        protected static double G(double a, double n) { return 1 - 1 / FInfinity(a, n); }
        protected static double H(double a, double n) { return 1 / FInfinity(1 - a, n) - 1; }

        /// <summary>
        /// The χ² interval on DF degrees of freedom, [DF·γ̂/χ²(α_L: DF), DF·γ̂/χ²(1 − α_U: DF)].
        /// </summary>
        protected void SetChiSquaredInterval(ConfidenceLevel level, double aLower, double aUpper)
        {
            var x2 = new ChiSquaredDistribution(DF);
            SetInterval(level, aLower > 0 ? DF * Estimate / x2.InverseCCDF(aLower) : 0,
                aUpper > 0 ? DF * Estimate / x2.InverseCDF(aUpper) : double.PositiveInfinity);
        }

        protected void SetInterval(ConfidenceLevel level, double lower, double upper)
        {
            CI = new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(Math.Max(0, lower), upper));
        }

        /// <summary>
        /// A mean square S with n degrees of freedom and its coefficient c in the combination.
        /// </summary>
        public class MeanSquare
        {
            public MeanSquare(double c, double ms, double df)
            {
                C = c;
                MS = ms;
                DF = df;
            }

            public double C { get; private set; }
            public double MS { get; private set; }
            public double DF { get; private set; }
        }
    }
}
