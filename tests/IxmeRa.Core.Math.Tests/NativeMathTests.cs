using System;
using System.Linq;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.LinearAlgebra;
using IxmeRa.Core.Optimizer;
using Xunit;
using CholeskyFactorization = IxmeRa.Stdlib.Numerical.CholeskyFactorization;
using Interval = IxmeRa.Stdlib.Maths.Interval;
using StdlibMaths = IxmeRa.Stdlib.Maths.Maths;
using QuantilePolicy = IxmeRa.Core.Distributions.DiscreteProbabilityDistribution.QuantilePolicy;

namespace IxmeRa.Core.Math.Tests
{
    /// <summary>
    /// The native maths library (IxmeRa.Core.Math) through the classes that call it. Expected values
    /// come from the definitions: closed forms where a family has one, else standard table values.
    /// </summary>
    public class NativeMathTests
    {
        [Fact]
        public void Normal()
        {
            var d = new NormalDistribution(10, 2);
            Assert.Equal(0.975, d.CDF(10 + 2 * 1.959964), 7);
            Assert.Equal(0.025, d.CCDF(10 + 2 * 1.959964), 7);
            Assert.Equal(1 / (2 * System.Math.Sqrt(2 * System.Math.PI)), d.PDF(10), 12);
            Assert.Equal(10 + 2 * 1.959964, d.InverseCDF(0.975), 5);
            Assert.Equal(11.3, d.InverseCCDF(d.CCDF(11.3)), 10);
        }

        [Fact]
        public void StudentT()
        {
            var t = new TDistribution(10);
            Assert.Equal(2.228139, t.InverseCDF(0.975), 6);
            Assert.Equal(0.025, t.CCDF(2.228139), 7);
            Assert.Equal(-1.5, t.InverseCCDF(t.CCDF(-1.5)), 10);
            // One degree of freedom is the Cauchy distribution: CDF(1) = 3/4, density 1/(2π) at 1.
            var cauchy = new TDistribution(1);
            Assert.Equal(0.75, cauchy.CDF(1), 12);
            Assert.Equal(1 / (2 * System.Math.PI), cauchy.PDF(1), 12);
        }

        [Fact]
        public void ChiSquared()
        {
            // With 2 degrees of freedom the upper tail is exp(-x/2).
            var x2 = new ChiSquaredDistribution(2);
            Assert.Equal(System.Math.Exp(-1.5), x2.CCDF(3), 12);
            Assert.Equal(1 - System.Math.Exp(-1.5), x2.CDF(3), 12);
            Assert.Equal(-2 * System.Math.Log(0.05), x2.InverseCCDF(0.05), 10);
            Assert.Equal(3.0, x2.InverseCDF(x2.CDF(3)), 10);
            // With 1 degree of freedom it is the square of a standard normal.
            Assert.Equal(1.959964 * 1.959964, new ChiSquaredDistribution(1).InverseCDF(0.95), 5);
        }

        [Fact]
        public void FisherF()
        {
            // F(2, 2) has CDF x / (1 + x); F(1, 10) is the square of t with 10 degrees of freedom.
            var f = new FDistribution(2, 2);
            Assert.Equal(0.75, f.CDF(3), 12);
            Assert.Equal(0.25, f.CCDF(3), 12);
            Assert.Equal(3.0, f.InverseCDF(0.75), 10);
            Assert.Equal(2.228139 * 2.228139, new FDistribution(1, 10).InverseCCDF(0.05), 5);
        }

        [Fact]
        public void Beta()
        {
            // Beta(2, 3): density 12 x (1 - x)^2, CDF 6x^2 - 8x^3 + 3x^4.
            var b = new BetaDistribution(2, 3);
            Assert.Equal(1.5, b.PDF(0.5), 12);
            Assert.Equal(0.6875, b.CDF(0.5), 12);
            Assert.Equal(0.3125, b.CCDF(0.5), 12);
            Assert.Equal(0.5, b.InverseCDF(0.6875), 10);
            Assert.Equal(0.2, b.InverseCCDF(b.CCDF(0.2)), 10);
        }

        [Fact]
        public void Gamma()
        {
            // Shape 2, scale 3: density x e^(-x/3) / 9, CDF 1 - e^(-x/3) (1 + x/3).
            var g = new GammaDistribution(2, 3);
            Assert.Equal(System.Math.Exp(-1) / 3, g.PDF(3), 12);
            Assert.Equal(1 - 2 * System.Math.Exp(-1), g.CDF(3), 12);
            Assert.Equal(2 * System.Math.Exp(-1), g.CCDF(3), 12);
            Assert.Equal(3.0, g.InverseCCDF(2 * System.Math.Exp(-1)), 10);
            Assert.Equal(7.5, g.InverseCDF(g.CDF(7.5)), 10);
        }

        [Fact]
        public void Binomial()
        {
            // n = 10, p = 1/2: P(X = 3) = 120/1024, P(X <= 3) = 176/1024, CCDF is P(X > x).
            var b = new BinomialDistribution(10, 0.5);
            Assert.Equal(120.0 / 1024, b.PDF(3), 14);
            Assert.Equal(0.0, b.PDF(2.5));
            Assert.Equal(176.0 / 1024, b.CDF(3), 14);
            Assert.Equal(176.0 / 1024, b.CDF(3.7), 14);
            Assert.Equal(848.0 / 1024, b.CCDF(3), 14);
            // On a step both policies give the step; between steps AtLeast rounds up, AtMost down.
            Assert.Equal(3.0, b.InverseCDF(176.0 / 1024, QuantilePolicy.AtMost));
            Assert.Equal(3.0, b.InverseCDF(0.17, QuantilePolicy.AtLeast));
            Assert.Equal(2.0, b.InverseCDF(0.17, QuantilePolicy.AtMost));
            Assert.Equal(-1.0, b.InverseCDF(0.0005, QuantilePolicy.AtMost));
            // P(X > 6) = 176/1024 and P(X > 7) = 56/1024, so 0.1 falls between 6 and 7.
            Assert.Equal(7.0, b.InverseCCDF(0.1, QuantilePolicy.AtMost));
            Assert.Equal(6.0, b.InverseCCDF(0.1, QuantilePolicy.AtLeast));
            // The success probability that puts P(X <= 3) at 176/1024, and P(X > 3) at 848/1024.
            Assert.Equal(0.5, BinomialDistribution.FromXNP(3, 10, 176.0 / 1024).ProbabilityOfSuccess, 10);
            Assert.Equal(0.5, BinomialDistribution.FromXNQ(3, 10, 848.0 / 1024).ProbabilityOfSuccess, 10);
        }

        [Fact]
        public void Poisson()
        {
            // Mean 3: P(X = 2) = 4.5 e^-3, P(X <= 2) = 8.5 e^-3.
            var p = new PoissonDistribution(3);
            Assert.Equal(4.5 * System.Math.Exp(-3), p.PDF(2), 14);
            Assert.Equal(8.5 * System.Math.Exp(-3), p.CDF(2), 14);
            Assert.Equal(1 - 8.5 * System.Math.Exp(-3), p.CCDF(2), 14);
            Assert.Equal(2.0, p.InverseCDF(0.4, QuantilePolicy.AtLeast));
            Assert.Equal(1.0, p.InverseCDF(0.4, QuantilePolicy.AtMost));
            Assert.Equal(2.0, p.InverseCCDF(p.CCDF(2)));
        }

        [Fact]
        public void Hypergeometric()
        {
            // 5 draws from 20 holding 4 successes: P(X = 1) = C(4,1) C(16,4) / C(20,5).
            var h = new HypergeometricDistribution(5, 4, 20);
            Assert.Equal(4.0 * 1820 / 15504, h.PDF(1), 14);
            Assert.Equal((4368.0 + 7280) / 15504, h.CDF(1), 14);
            Assert.Equal(1 - (4368.0 + 7280) / 15504, h.CCDF(1), 14);
            Assert.Equal(1.0, h.InverseCDF(0.5));
            Assert.Equal(1.0, h.InverseCCDF(h.CCDF(1)));

            // Fisher's noncentral form with odds 1 is the same distribution.
            var f = new FNCHypergeometricDistribution(5, 4, 20, 1);
            Assert.Equal(h.CDF(1), f.CDF(1), 12);
            Assert.Equal(h.CCDF(1), f.CCDF(1), 12);
            Assert.Equal(h.Mean, f.Mean, 12);
            Assert.Equal(h.Variance, f.Variance, 12);
            Assert.Equal(1.0, f.InverseCDF(0.5));
            // Odds of 3 weight each success: P(x) ∝ C(4,x) C(16,5-x) 3^x.
            var w = Enumerable.Range(0, 5).Select(x => BinomialCoefficient(4, x) * BinomialCoefficient(16, 5 - x) * System.Math.Pow(3, x)).ToArray();
            var odds3 = new FNCHypergeometricDistribution(5, 4, 20, 3);
            Assert.Equal((w[0] + w[1]) / w.Sum(), odds3.CDF(1), 12);
            Assert.Equal(Enumerable.Range(0, 5).Sum(x => x * w[x]) / w.Sum(), odds3.Mean, 12);
        }

        static double BinomialCoefficient(int n, int k)
        {
            double c = 1;
            for (int i = 1; i <= k; i++) c = c * (n - k + i) / i;
            return c;
        }

        [Fact]
        public void NoncentralT()
        {
            // With no noncentrality it is Student's t.
            Assert.Equal(0.975, new NoncentralTDistribution(10, 0).CDF(2.228139), 7);
            // P(T <= 2) for 10 df and noncentrality 1, integrated to 30 digits from the definition
            // E[Φ(2 S - 1)], S = sqrt(χ²₁₀ / 10).
            var d = new NoncentralTDistribution(10, 1);
            Assert.Equal(0.807611562530375, d.CDF(2), 12);
            Assert.Equal(1 - 0.807611562530375, d.CCDF(2), 12);
            Assert.Equal(2.0, d.InverseCDF(0.807611562530375), 9);
            Assert.Equal(-0.5, d.InverseCCDF(d.CCDF(-0.5)), 9);
            // The far tail keeps its relative accuracy: P(T <= -5) for 10 df, noncentrality 1 is
            // about 2.877e-14 (the same integral).
            Assert.Equal(1.0, new NoncentralTDistribution(10, 5).CDF(-5) / 2.87690206114739e-14, 6);
            Assert.Equal(1.0, NoncentralTDistribution.FindLambda(0.807611562530375, 2, 10), 6);
        }

        [Fact]
        public void MultipleComparisons()
        {
            // Studentized range for 3 groups and 10 df: 0.95 quantile 3.877 (Tukey's table); the
            // Tukey distribution holds it divided by √2.
            var tukey = new TukeyDistribution(3, 10);
            double q = tukey.InverseCDF(0.95);
            Assert.Equal(3.877, q * System.Math.Sqrt(2), 3);
            Assert.Equal(0.05, tukey.CCDF(q), 9);
            Assert.Equal(3.877, new StudentizedRangeDistribution(3, 10).InverseCDF(0.95), 3);
            // Dunnett, 3 comparisons with a control, equal group sizes, 10 df: one-sided 2.34
            // (Hsu, MCb) and two-sided 2.76 (MCc).
            var hsu = new HsuDistribution(3, 10);
            Assert.Equal(2.34, hsu.InverseCDF(0.95), 2);
            Assert.Equal(2.76, new DunnettDistribution(3, 10).InverseCCDF(0.05), 2);
            // Equicorrelated 1/2: every ordering is equally likely, so P(max Z <= 0) = 1/(k+1).
            Assert.Equal(0.25, hsu.CDF(0), 10);
            // Studentized maximum modulus of 2 independent normals, infinite df: (2Φ(m) - 1)² = 0.95.
            var smm = new StudentizedMaximumModulusDistribution(2, double.PositiveInfinity);
            double m = new NormalDistribution(0, 1).InverseCDF((1 + System.Math.Sqrt(0.95)) / 2);
            Assert.Equal(0.95, smm.CDF(m), 6);
            Assert.Equal(m, smm.InverseCDF(0.95), 5);
        }

        [Fact]
        public void Kolmogorov()
        {
            // One observation: P(D <= d) = 2d - 1 on [1/2, 1].
            Assert.Equal(0.5, new KolmogorovSmirnovDistribution(1).CDF(0.75), 12);
            // Two observations: the 0.95 quantile is 1 - sqrt(0.025).
            Assert.Equal(1 - System.Math.Sqrt(0.025), new KolmogorovSmirnovDistribution(2).InverseCDF(0.95), 10);
            // Ten observations: 0.95 quantile 0.40925 (table).
            var ks = new KolmogorovSmirnovDistribution(10);
            double d = ks.InverseCDF(0.95);
            Assert.Equal(0.40925, d, 5);
            Assert.Equal(0.05, ks.CCDF(d), 10);
        }

        [Fact]
        public void MatrixFactorizations()
        {
            // Least squares line through (1,1), (2,3), (3,5), (4,7.5): intercept -1.25, slope 2.15.
            var x = new Matrix(new double[,] { { 1, 1 }, { 1, 2 }, { 1, 3 }, { 1, 4 } });
            var y = new Matrix(new double[,] { { 1 }, { 3 }, { 5 }, { 7.5 } });
            var qr = new QRHouseholderFactorization(x);
            Assert.Equal(0, qr.SingularColumn);
            var qTimesR = qr.Q * qr.R;
            for (int r = 0; r < 4; r++)
                for (int c = 0; c < 2; c++)
                    Assert.Equal(x[r, c], qTimesR[r, c], 12);
            var beta = QRHouseholderFactorization.Solve(x, y);
            Assert.Equal(-1.25, beta[0, 0], 12);
            Assert.Equal(2.15, beta[1, 0], 12);
            // A column that repeats another is reported, and no R is formed.
            var collinear = new QRHouseholderFactorization(new Matrix(new double[,] { { 1, 2 }, { 1, 2 }, { 1, 2 } }));
            Assert.Equal(2, collinear.SingularColumn);
            Assert.Null(collinear.R);

            // Singular values of [[3,0,0],[0,4,0]] are 4 and 3, and u diag(s) vt gives it back.
            var a = new Matrix(new double[,] { { 3, 0, 0 }, { 0, 4, 0 } });
            var svd = new ThinSVFactorization(a);
            Assert.Equal(4.0, svd.s[0], 12);
            Assert.Equal(3.0, svd.s[1], 12);
            var back = svd.u * Matrix.DiagonalMatrix(svd.s) * svd.vt;
            for (int r = 0; r < 2; r++)
                for (int c = 0; c < 3; c++)
                    Assert.Equal(a[r, c], back[r, c], 12);

            // [[3,1],[1,3]] has eigenvalues 2 and 4, with eigenvectors along (1,-1) and (1,1).
            var eigen = new Eigen(new Matrix(new double[,] { { 3, 1 }, { 1, 3 } }));
            Assert.Equal(2, eigen.M);
            Assert.Equal(2.0, eigen.Values[0], 12);
            Assert.Equal(4.0, eigen.Values[1], 12);
            Assert.Equal(-1.0, eigen.Vectors[0, 0] / eigen.Vectors[1, 0], 12);

            // A matrix that is not positive definite stops at its second leading minor.
            var notPd = new CholeskyFactorization(new Matrix(new double[,] { { 1, 2 }, { 2, 1 } }));
            Assert.Equal(2, notPd.SingularColumn);
        }

        [Fact]
        public void LBFGSBOnABoundedQuadratic()
        {
            // (x0 - 3)² + (x1 + 1)² on 0 <= x0 <= 2, x1 >= 0: the minimum sits on the bounds at (2, 0).
            var optimizer = new LBFGSBOptimizer((double[] p, out double f, out double[] g) =>
            {
                f = (p[0] - 3) * (p[0] - 3) + (p[1] + 1) * (p[1] + 1);
                g = new[] { 2 * (p[0] - 3), 2 * (p[1] + 1) };
            })
            {
                Bounds = new[] { new Interval(0, 2), new Interval(0, double.PositiveInfinity) }
            };
            var solution = optimizer.Run(new[] { 1.0, 1.0 });
            Assert.Equal(OptimizerSolution.StopReasons.CriteriaReached, solution.StopReason);
            Assert.Equal(2.0, solution.X[0], 8);
            Assert.Equal(0.0, solution.X[1], 8);
            Assert.Equal(2.0, solution.FunctionValue, 8);

            // Without a gradient the optimizer estimates one from differences and still gets there.
            var numeric = new LBFGSBOptimizer((double[] p, out double f, out double[] g) =>
            {
                f = (p[0] - 3) * (p[0] - 3) + (p[1] + 1) * (p[1] + 1);
                g = null;
            })
            {
                Bounds = optimizer.Bounds
            };
            var estimated = numeric.Run(new[] { 1.0, 1.0 });
            Assert.Equal(2.0, estimated.X[0], 6);
            Assert.Equal(0.0, estimated.X[1], 6);
        }

        [Fact]
        public void RandomStreams()
        {
            // Skipping ahead passes over exactly as many values as drawing them.
            var all = new UniformDistribution.RandomStream(7).Next(5, 0.0, 1.0);
            var skipped = new UniformDistribution.RandomStream(7);
            skipped.SkipAhead(3);
            Assert.Equal(all.Skip(3).ToArray(), skipped.Next(2, 0.0, 1.0));
            // Integers are drawn from [l, u), as the bootstrap uses them for indexes 0..n-1.
            var ints = new UniformDistribution.RandomStream(7).Next(10000, 0, 4);
            Assert.Equal(new[] { 0, 1, 2, 3 }, ints.Distinct().OrderBy(i => i).ToArray());
            var normals = new NormalDistribution.RandomStream(7).Next(20000, 5, 2);
            Assert.InRange(normals.Average(), 4.95, 5.05);
            Assert.InRange(System.Math.Sqrt(normals.Sum(v => (v - 5) * (v - 5)) / normals.Length), 1.95, 2.05);
        }

        [Fact]
        public void SortAndExtractSorted()
        {
            var d = new[] { 3.0, 1.0, 2.0, 1.0 };
            var order = new int[4];
            var sorted = new double[4];
            StdlibMaths.ExtractSorted(order, d, sorted);
            Assert.Equal(new[] { 1, 3, 2, 0 }, order);
            Assert.Equal(new[] { 1.0, 1.0, 2.0, 3.0 }, sorted);
            StdlibMaths.Sort(d);
            Assert.Equal(new[] { 1.0, 1.0, 2.0, 3.0 }, d);
        }
    }
}
