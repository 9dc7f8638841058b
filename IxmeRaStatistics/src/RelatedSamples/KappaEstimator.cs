using System;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.RelatedSamples
{
    /// <summary>
    /// Cohen's kappa (Cohen 1960) and weighted kappa (Cohen 1968) of a k × k table of two raters'
    /// (methods') categories, counts[i, j] the cases rated i by the first and j by the second:
    /// κ = (Po − Pe) / (1 − Pe) with Po = Σ w_ij p_ij, Pe = Σ w_ij p_i+ p_+j. The large-sample
    /// SEs are those of Fleiss, Cohen & Everitt (1969): SE² = [Σ p_ij (w_ij − (w̄_i+ + w̄_+j)(1 − κ))²
    /// − (κ − Pe(1 − κ))²] / (n (1 − Pe)²), and under κ = 0, SE0² = [Σ p_i+ p_+j (w_ij − (w̄_i+ +
    /// w̄_+j))² − Pe²] / (n (1 − Pe)²), with w̄_i+ = Σ_j w_ij p_+j and w̄_+j = Σ_i w_ij p_i+. The
    /// interval is Wald's, κ ± z SE.
    /// </summary>
    public class KappaEstimator : IxmeRa.Core.Statistics.Inference.Estimator
    {
        public KappaEstimator(double[,] counts, double[,] weights, ConfidenceLevel level, Bounds bounds)
        {
            int k = counts.GetLength(0);
            if (k < 2 || counts.GetLength(1) != k)
                throw new ArgumentException("Kappa needs a square table of at least 2 categories.");
            double n = 0;
            foreach (double c in counts)
                n += c;
            if (!(n > 0))
                throw new ArgumentException("Kappa needs at least one case rated by both.");
            N = n;
            var row = new double[k];
            var column = new double[k];
            for (int i = 0; i < k; ++i)
                for (int j = 0; j < k; ++j)
                {
                    row[i] += counts[i, j] / n;
                    column[j] += counts[i, j] / n;
                }
            var wRow = new double[k];
            var wColumn = new double[k];
            for (int i = 0; i < k; ++i)
                for (int j = 0; j < k; ++j)
                {
                    Po += weights[i, j] * counts[i, j] / n;
                    Pe += weights[i, j] * row[i] * column[j];
                    wRow[i] += weights[i, j] * column[j];
                    wColumn[j] += weights[i, j] * row[i];
                }
            double kappa = (Po - Pe) / (1 - Pe);
            double s = 0, s0 = 0;
            for (int i = 0; i < k; ++i)
                for (int j = 0; j < k; ++j)
                {
                    s += counts[i, j] / n * Math.Pow(weights[i, j] - (wRow[i] + wColumn[j]) * (1 - kappa), 2);
                    s0 += row[i] * column[j] * Math.Pow(weights[i, j] - (wRow[i] + wColumn[j]), 2);
                }
            double d = n * (1 - Pe) * (1 - Pe);
            SE = Math.Sqrt(Math.Max(0, s - Math.Pow(kappa - Pe * (1 - kappa), 2)) / d);
            SE0 = Math.Sqrt(Math.Max(0, s0 - Pe * Pe) / d);
            Estimate = kappa;
            double z = NormalDistribution.Standard.InverseCCDF(bounds == Bounds.Both ? level.Alpha.Half : level.Alpha);
            CI = new ConfidenceInterval(level, new IxmeRa.Stdlib.Maths.Interval(
                bounds == Bounds.Upper ? double.NegativeInfinity : kappa - z * SE,
                bounds == Bounds.Lower ? double.PositiveInfinity : kappa + z * SE));
        }

        /// <summary>
        /// Weights 1 on the diagonal and 0 elsewhere (Cohen's kappa), or by the distance of the
        /// categories: linear 1 − |i − j| / (k − 1), quadratic 1 − (i − j)² / (k − 1)².
        /// </summary>
        public static double[,] Weights(int k, int power)
        {
            var w = new double[k, k];
            for (int i = 0; i < k; ++i)
                for (int j = 0; j < k; ++j)
                    w[i, j] = power == 0 ? (i == j ? 1 : 0) : 1 - Math.Pow(Math.Abs(i - j) / (k - 1.0), power);
            return w;
        }

        public double N { get; private set; }
        public double Po { get; private set; }
        public double Pe { get; private set; }
        public double SE { get; private set; }

        /// <summary>
        /// The SE under the null hypothesis κ = 0.
        /// </summary>
        public double SE0 { get; private set; }
    }
}
