using IxmeRa.Statistics.Normality;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The normality tests against published values and hand computations of their published
    /// formulas.
    /// </summary>
    public class NormalityTests
    {
        // Shapiro and Wilk's (1965) example: the weights of 11 men (lb).
        static readonly double[] Weights = { 148, 154, 158, 160, 161, 162, 166, 170, 182, 195, 236 };

        // Close to normal: 13 values.
        static readonly double[] NearNormal = { 2.1, 2.9, 3.2, 3.4, 3.6, 3.9, 4.0, 4.1, 4.4, 4.6, 4.9, 5.3, 5.8 };

        [Fact]
        public void ShapiroWilkByRoystonsAlgorithm()
        {
            // Shapiro and Wilk published W = 0.79 (their exact coefficients); Royston's AS R94 gives
            // W = 0.78881, p = 0.00670 (as R's shapiro.test and scipy.stats.shapiro, which run it).
            var test = new ShapiroWilkTest(Weights);
            Assert.Equal(0.78881, test.W, 5);
            Assert.Equal(0.00670, test.p.p, 5);

            // n >= 12 takes the log(n) approximation: AS R94 gives W = 0.85178, p = 0.005711.
            var large = new ShapiroWilkTest(new[] { 12.1, 13.4, 9.8, 15.2, 11.7, 10.9, 14.8, 12.6, 13.1, 18.9, 11.2, 12.9, 10.4, 13.8, 12.2, 16.5, 11.9, 12.4, 14.1, 22.7 });
            Assert.Equal(0.85178, large.W, 5);
            Assert.Equal(0.005711, large.p.p, 6);

            // n = 3: W = 27/28 for 1, 2, 4 (a₁ = √½: (4 − 1)²/2 / (14/3)); exact p = 6/π (asin √W − π/3).
            var three = new ShapiroWilkTest(new[] { 4.0, 1, 2, double.NaN });
            Assert.Equal(27 / 28.0, three.W, 12);
            Assert.Equal(0.636887, three.p.p, 6);

            // Too few values or no spread: no test.
            Assert.True(double.IsNaN(new ShapiroWilkTest(new[] { 1.0, 2 }).W));
            Assert.True(new ShapiroWilkTest(new[] { 3.0, 3, 3, 3 }).p.IsNaN);
        }

        [Fact]
        public void AndersonDarlingWithStephensModification()
        {
            // A² = 0.94677 (as scipy.stats.anderson); A*² = A²(1 + 0.75/11 + 2.25/121) = 1.02893;
            // A*² ≥ 0.6: p = exp(1.2937 − 5.709 A*² + 0.0186 A*⁴) = 0.010454.
            var test = new AndersonDarlingTest(Weights);
            Assert.Equal(0.94677, test.A2, 5);
            Assert.Equal(1.02893, test.A2Modified, 5);
            Assert.Equal(0.010454, test.p.p, 6);

            // A*² = 0.091316 < 0.2: p = 1 − exp(−13.436 + 101.14 A*² − 223.73 A*⁴) = 0.997679.
            var normal = new AndersonDarlingTest(NearNormal);
            Assert.Equal(0.085262, normal.A2, 6);
            Assert.Equal(0.997679, normal.p.p, 6);
        }

        [Fact]
        public void LillieforsByDallalWilkinson()
        {
            // D = 0.259215; Dallal-Wilkinson p = 0.037408.
            var test = new KolmogorovSmirnovTest(Weights) { SignificanceLevel = 0.05 };
            Assert.Equal(0.259215, test.D, 6);
            Assert.Equal(0.037408, test.p.p, 6);
            Assert.True(test.IsSignificant);

            // D = 0.082023: Dallal-Wilkinson's p exceeds 0.1, so Stephens' modified statistic
            // D(√13 − 0.01 + 0.85/√13) = 0.314 gives p = 0.999368.
            var normal = new KolmogorovSmirnovTest(NearNormal);
            Assert.Equal(0.082023, normal.D, 6);
            Assert.Equal(0.999368, normal.p.p, 6);
        }
    }
}
