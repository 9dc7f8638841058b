using System;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.Multivariate.Correlation;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    public class CorrelationTests
    {
        static readonly double[] X = { 1, 2, 3, 4, 5, 6 }, Y = { 2, 1, 4, 3, 6, 5 };

        [Fact]
        public void CoefficientsAndTestsMatchAHandComputation()
        {
            // Pearson r = Sxy/sqrt(SxxSyy) = 14.5/17.5; the values are their own ranks, so rs = r.
            Assert.Equal(29.0 / 35, new PearsonCorrelationCoefficient(X, Y, 0.95, Bounds.Both).Estimate, 12);
            var rs = new SpearmanCorrelationCoefficient(X, Y, 0.95, Bounds.Both);
            Assert.Equal(29.0 / 35, rs.Estimate, 12);
            Assert.Equal(0.0519293188, rs.CI.LowerLimit, 8);
            Assert.Equal(0.9806845993, rs.CI.UpperLimit, 8);
            // Kendall: 12 concordant, 3 discordant pairs: tau = 9/15; Z = S/sqrt(n(n-1)(2n+5)/18) = 9/sqrt(85/3).
            var tau = new KendallCorrelationCoefficient(X, Y, 0.95, Bounds.Lower);
            Assert.Equal(0.6, tau.Estimate, 12);
            Assert.Equal(1.0, tau.CI.UpperLimit);
            var kendall = new KendallTest(X, Y, H1.TwoTailedNotEqual, 0);
            Assert.Equal(9 / Math.Sqrt(85.0 / 3), kendall.NormalApproximation.Z, 12);
            Assert.Equal(0.0908739400, kendall.p.p, 8);
            // t = r sqrt((n-2)/(1-r²)) = 2.9598 on 4 DF; a nonzero ρ0 takes Fisher's Z instead.
            var pearson = new PearsonTest(X, Y, H1.TwoTailedNotEqual, 0);
            Assert.Equal(2.9598001059, pearson.StudentTApproximation.t, 9);
            Assert.Equal(0.0415626822, pearson.p.p, 8);
            var fisher = new PearsonTest(X, Y, H1.OneTailedGreaterThan, 0.5);
            Assert.Null(fisher.StudentTApproximation);
            Assert.Equal(0.5 * (Math.Log(64.0 / 6) - Math.Log(3)) * Math.Sqrt(3), fisher.NormalApproximation.Z, 12);
            Assert.Throws<ArgumentException>(() => new PearsonCorrelationCoefficient(new double[] { 1, 2, 3 }, new double[] { 1, 2, 4 }, 0.95, Bounds.Both));
        }
    }
}

namespace IxmeRa.Statistics.Tests
{
    using System.Linq;
    using IxmeRa.Statistics.Multivariate;

    public class MultivariateTests
    {
        // The 17 complete cases of six items (A-C one factor, D-F another). Expected values from
        // /tmp/h25/check.py (numpy/scipy, other methods: eigen of R for the components, direct
        // minimisation of the full ML discrepancy over (L, Psi), R's varimax/promax algorithms run to
        // convergence).
        static readonly double[][] Items =
        {
            new double[] { 55, 47, 54, 45, 54, 59, 48, 75, 61, 46, 57, 45, 51, 58, 53, 56, 43 },
            new double[] { 51, 53, 50, 53, 54, 63, 43, 62, 66, 52, 53, 46, 46, 48, 41, 48, 47 },
            new double[] { 52, 53, 42, 45, 62, 63, 46, 67, 62, 49, 53, 46, 50, 71, 41, 44, 38 },
            new double[] { 54, 61, 48, 43, 52, 42, 44, 49, 63, 46, 47, 50, 57, 52, 58, 71, 44 },
            new double[] { 52, 59, 52, 52, 48, 34, 28, 51, 53, 41, 53, 52, 42, 64, 43, 60, 48 },
            new double[] { 58, 54, 45, 48, 64, 35, 40, 47, 53, 43, 48, 43, 44, 53, 48, 61, 50 },
        };

        [Fact]
        public void CronbachAlphaAndTheItemsLeftOut()
        {
            var alpha = new CronbachAlpha(Items, "ABCDEF".Select(c => c.ToString()).ToList(), false);
            Assert.Equal(0.722730694503, alpha.Alpha, 10);
            Assert.Equal(0.660433277644, alpha.ItemEffects[0].Alpha, 10);
            Assert.Equal(-0.062297416859, alpha.ItemEffects[0].Difference, 10);
            Assert.Equal(0.540529955670, alpha.ItemEffects[0].Correlation, 10);
            // Standardized: k rbar / (1 + (k - 1) rbar).
            Assert.Equal(0.723908429215, new CronbachAlpha(Items, null, true, false).Alpha, 10);
            Assert.Throws<ArgumentException>(() => new CronbachAlpha(Items.Take(1).ToList(), null, false));
        }

        [Fact]
        public void PrincipalComponentsOfTheCorrelationMatrix()
        {
            var pca = new PrincipalComponents(Items, true, true);
            Assert.Equal(new[] { 2.53892974, 1.95206681, 0.55391243, 0.37865755, 0.33619181, 0.24024168 }, pca.Variances.Select(v => Math.Round(v, 8)));
            Assert.Equal(0.74849942, pca.CumulativeProportions[1], 8);
            double[,] v1 = pca.Coefficients(false);
            Assert.Equal(new[] { 0.46971701, 0.39406069, 0.46340166, 0.33067616, 0.40073574, 0.37337 }, Enumerable.Range(0, 6).Select(j => Math.Round(v1[j, 0], 8)));
            Assert.Equal(-0.42346298, v1[1, 1], 8);
            Assert.Equal(0.73646476, pca.Scores[0, 0], 8);
            Assert.Equal(0.74430108, pca.ColumnPredictivities(new[] { 0, 1 })[1], 8);
            Assert.Equal(Math.Sqrt(2.53892974) * 0.46971701, pca.Coefficients(true)[0, 0], 7);
            // Reconstructed from PC1-2 (numpy: Z V2 V2' by the eigenvectors of R, times SD plus mean); all give the data.
            double[,] x2 = pca.Reconstructed(new[] { 0, 1 });
            Assert.Equal(new[] { 54.105715, 53.938007, 68.169626 }, new[] { x2[0, 0], x2[0, 5], x2[7, 0] }.Select(v => Math.Round(v, 6)));
            Assert.Equal(58.0, pca.Reconstructed(Enumerable.Range(0, 6))[0, 5], 9);
        }

        [Fact]
        public void MaximumLikelihoodFactorsAndRotations()
        {
            var r = new double[6, 6];
            for (int i = 0; i < 6; i++)
                for (int j = 0; j < 6; j++)
                    r[i, j] = CorrelationCoefficient.PearsonR(Items[i], Items[j]);
            var fa = new CommonFactors(r, 17, 2);
            Assert.Equal(new[] { 0.36999, 0.42739, 0.24405, 0.52140, 0.45665, 0.20719 }, fa.Uniquenesses.Select(u => Math.Round(u, 5)));
            Assert.Equal(0.0989671, fa.Objective, 6);
            // Bartlett: (17 - 1 - 17/6 - 4/3) F on ((6 - 2)^2 - 8) / 2 = 4 DF.
            Assert.Equal(1.17111, fa.Test.X2, 4);
            Assert.Equal(0.88283, fa.Test.p.p, 4);
            var varimax = FactorRotation.Rotate(fa.Loadings, FactorRotation.Varimax, false, true);
            Assert.Equal(new[] { 0.7854, 0.7562, 0.8639, 0.0023, 0.1378, 0.0333 }, Enumerable.Range(0, 6).Select(i => Math.Round(varimax.Pattern[i, 0], 4)));
            Assert.Equal(0.8898, varimax.Pattern[5, 1], 4);
            var promax = FactorRotation.Promax(fa.Loadings, 4, true);
            Assert.Equal(0.14975, promax.Phi[0, 1], 4);
            Assert.Equal(-0.09296, promax.Pattern[1, 1], 4);
            // Oblique quartimin and geomin as a direct minimisation of the criterion finds them.
            var a = fa.Loadings;
            var quartimin = FactorRotation.Rotate(a, FactorRotation.Oblimin(0), true, false);
            Assert.Equal(0.14660, quartimin.Phi[0, 1], 4);
            Assert.Equal(-0.09012, quartimin.Pattern[1, 1], 4);
            var geomin = FactorRotation.Rotate(a, FactorRotation.Geomin(0.01), true, true);
            Assert.Equal(0.13808, geomin.Phi[0, 1], 4);
            Assert.Equal(-0.03749, geomin.Pattern[3, 0], 4);
            // Any rotation keeps the common part L Phi L' = A A'; oblique factors have unit variance.
            foreach (var rotation in new[] { quartimin, geomin, FactorRotation.Rotate(a, FactorRotation.CrawfordFerguson(0.5), false, false) })
                for (int i = 0; i < 6; i++)
                {
                    Assert.Equal(1.0, rotation.Phi[1, 1], 10);
                    Assert.Equal(a[i, 0] * a[0, 0] + a[i, 1] * a[0, 1], Enumerable.Range(0, 2).Sum(j => Enumerable.Range(0, 2).Sum(k => rotation.Pattern[i, j] * rotation.Phi[j, k] * rotation.Pattern[0, k])), 8);
                }
            // Crawford-Ferguson with kappa = 1/p is varimax (orthogonal, unnormalized).
            Assert.Equal(FactorRotation.Rotate(a, FactorRotation.Varimax, false, false).Pattern[2, 0], FactorRotation.Rotate(a, FactorRotation.CrawfordFerguson(1.0 / 6), false, false).Pattern[2, 0], 4);
            // Three factors leave no degrees of freedom (no test), four are too many.
            Assert.Null(new CommonFactors(r, 17, 3).Test);
            Assert.Throws<ArgumentException>(() => new CommonFactors(r, 17, 4));
        }
    }
}
