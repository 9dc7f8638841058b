using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using Interval = IxmeRa.Stdlib.Maths.Interval;

namespace IxmeRa.Statistics.Diagnostic
{
    /// <summary>
    /// Areas under empirical ROC curves and their covariance by DeLong, DeLong and Clarke-Pearson
    /// (1988, Biometrics 44:837). Each AUC is the Wilcoxon-Mann-Whitney θ = Σ ψ(X_i, Y_j) / (m n),
    /// X the test's values of the m positive (diseased) cases, Y of the n negative, ψ = 1, ½, 0 as
    /// X &gt; Y, X = Y, X &lt; Y (a higher value being the more positive). With the placement values
    /// V10(X_i) = Σ_j ψ(X_i, Y_j) / n and V01(Y_j) = Σ_i ψ(X_i, Y_j) / m, the covariance of tests r, s
    /// measured on the same cases is S10_rs / m + S01_rs / n, S10 and S01 the sample covariances
    /// (divisor m - 1, n - 1) of their placement values; independent curves (other cases) have
    /// covariance 0.
    /// </summary>
    public class DelongDelongClarkePearson
    {
        /// <summary>
        /// Paired: every test's values on the same positive and the same negative cases (in the same
        /// order); independent: one set of cases per curve.
        /// </summary>
        public DelongDelongClarkePearson(IList<double[]> positives, IList<double[]> negatives, bool paired)
        {
            int k = positives.Count;
            AUC = new double[k];
            Covariance = new double[k, k];
            var v10 = new double[k][];
            var v01 = new double[k][];
            for (int r = 0; r < k; r++)
            {
                double[] x = positives[r], y = negatives[r];
                v10[r] = x.Select(xi => y.Sum(yj => Psi(xi, yj)) / y.Length).ToArray();
                v01[r] = y.Select(yj => x.Sum(xi => Psi(xi, yj)) / x.Length).ToArray();
                AUC[r] = v10[r].Average();
            }
            for (int r = 0; r < k; r++)
                for (int s = 0; s < k; s++)
                    if (r == s || paired)
                        Covariance[r, s] = Cov(v10[r], v10[s]) / v10[r].Length + Cov(v01[r], v01[s]) / v01[r].Length;
        }

        public double[] AUC { get; private set; }

        public double[,] Covariance { get; private set; }

        static double Psi(double x, double y)
        {
            return x > y ? 1 : x == y ? 0.5 : 0;
        }

        static double Cov(double[] a, double[] b)
        {
            double ma = a.Average(), mb = b.Average();
            return a.Length < 2 ? double.NaN : a.Select((ai, i) => (ai - ma) * (b[i] - mb)).Sum() / (a.Length - 1);
        }

        static Interval Wald(double estimate, double se, ConfidenceLevel level, Bounds bounds)
        {
            double z = NormalDistribution.Standard.InverseCDF(1 - (1 - level.Level) / (bounds == Bounds.Both ? 2 : 1));
            return new Interval(bounds == Bounds.Upper ? double.NegativeInfinity : estimate - z * se, bounds == Bounds.Lower ? double.PositiveInfinity : estimate + z * se);
        }

        /// <summary>
        /// One curve's AUC with its DeLong SE and Wald interval θ ± z SE, kept within [0, 1].
        /// </summary>
        public class AUCEstimator : Estimator
        {
            public AUCEstimator(DelongDelongClarkePearson d, int r, ConfidenceLevel level, Bounds bounds)
            {
                Estimate = d.AUC[r];
                SE = Math.Sqrt(d.Covariance[r, r]);
                if (level.IsSpecified && !double.IsNaN(SE))
                {
                    var wald = Wald(Estimate, SE, level, bounds);
                    CI = new ConfidenceInterval(level, new Interval(System.Math.Max(0, wald.Lower), System.Math.Min(1, wald.Upper)));
                }
            }

            public double SE { get; private set; }

            /// <summary>
            /// Z = (θ - θ0) / SE (no discrimination: θ0 = ½).
            /// </summary>
            public ZTest Test(H1 h1, double hypothesizedValue)
            {
                return new ZTest((Estimate - hypothesizedValue) / SE, h1);
            }
        }

        /// <summary>
        /// The difference θ_r - θ_s of two AUCs, Var = V_rr + V_ss - 2 V_rs.
        /// </summary>
        public class SimpleContrast
        {
            public SimpleContrast(DelongDelongClarkePearson d, int r, int s, ConfidenceLevel level, Bounds bounds)
            {
                double se = Math.Sqrt(d.Covariance[r, r] + d.Covariance[s, s] - 2 * d.Covariance[r, s]);
                double delta = d.AUC[r] - d.AUC[s];
                Difference = new DifferenceEstimator(delta, se, level.IsSpecified && !double.IsNaN(se) ? new ConfidenceInterval(level, Wald(delta, se, level, bounds)) : null);
            }

            public DifferenceEstimator Difference { get; private set; }

            /// <summary>
            /// H0 δ = 0 against h1: Z = δ / SE.
            /// </summary>
            public ZTest Test(H1 h1)
            {
                return new ZTest(Difference.Estimate / Difference.SE, h1);
            }

            /// <summary>
            /// Equivalence within ±ε (two one-sided Z tests; p the larger p).
            /// </summary>
            public TOSTest<ZTest> EquivalenceTest(double epsilon)
            {
                double d = Difference.Estimate, se = Difference.SE;
                return new TOSTest<ZTest>(new ZTest((d + epsilon) / se, H1.OneTailedGreaterThan), new ZTest((d - epsilon) / se, H1.OneTailedLessThan));
            }

            /// <summary>
            /// Noninferiority by margin ε: H0 δ ≤ -ε against δ &gt; -ε.
            /// </summary>
            public ZTest NonInferiorityTest(double epsilon)
            {
                return new ZTest((Difference.Estimate + epsilon) / Difference.SE, H1.OneTailedGreaterThan);
            }
        }

        public class ComplexContrast
        {
        }

        public class DifferenceEstimator : Estimator
        {
            public DifferenceEstimator(double estimate, double se, ConfidenceInterval ci) : base(estimate, ci)
            {
                SE = se;
            }

            public double SE { get; private set; }
        }
    }
}
