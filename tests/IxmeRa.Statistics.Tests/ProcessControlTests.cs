using System;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Statistics.ProcessControl;
using Xunit;

namespace IxmeRa.Statistics.Tests
{
    /// <summary>
    /// The control chart constants and the capability indices against published tables and examples.
    /// </summary>
    public class ProcessControlTests
    {
        [Fact]
        public void ConstantsMatchThePublishedTable()
        {
            // Montgomery, Introduction to Statistical Quality Control, Appendix VI (3 decimals, some
            // rounded from rounded constants: D4(5) is 2.1145).
            int[] sizes = { 2, 5, 10, 25 };
            Func<Func<int, double>, int[], double[]> at = (f, n) => n.Select(i => f(i)).ToArray();
            Action<double[], double[]> equal = (expected, actual) => Assert.All(expected.Zip(actual, (e, a) => Math.Abs(e - a)), d => Assert.True(d <= 0.0006, d.ToString()));
            equal(new[] { 1.128, 2.326, 3.078, 3.931 }, at(ControlChartConstants.d2, sizes));
            equal(new[] { 0.853, 0.864, 0.797, 0.708 }, at(ControlChartConstants.d3, sizes));
            equal(new[] { 0.798, 0.940, 0.973, 0.990 }, at(ControlChartConstants.c4, sizes));
            equal(new[] { 1.880, 0.577, 0.308, 0.153 }, at(ControlChartConstants.A2, sizes));
            equal(new[] { 0, 0, 0.223, 0.459 }, at(ControlChartConstants.D3, sizes));
            equal(new[] { 3.267, 2.114, 1.777, 1.541 }, at(ControlChartConstants.D4, sizes));
            equal(new[] { 2.659, 1.427, 0.975, 0.606 }, at(ControlChartConstants.A3, sizes));
            equal(new[] { 0, 0, 0.284, 0.565 }, at(ControlChartConstants.B3, sizes));
            equal(new[] { 3.267, 2.089, 1.716, 1.435 }, at(ControlChartConstants.B4, sizes));
            Assert.True(double.IsNaN(ControlChartConstants.d2(1)));
        }

        [Fact]
        public void CapabilityIndicesWithTheirIntervals()
        {
            // Montgomery's example of the Cp interval: LSL 38, USL 62, n = 20, s = 1.75: Cp 2.29, 95% CI
            // 1.57 to 3.01 from the rounded 2.29; from 2.2857: × √(χ²(0.025, 19) = 8.907 / 19), × √(32.852/19).
            var indices = new ProcessCapabilityIndices(50, 1.75, 20, 38, 62, double.NaN, 0.95, Bounds.Both);
            Assert.Equal(24 / 10.5, indices.Cp.Estimate, 12);
            Assert.Equal(1.565, indices.Cp.CI.LowerLimit, 3);
            Assert.Equal(3.006, indices.Cp.CI.UpperLimit, 3);
            // Centred on the target (the mid-point): Cpm = Cp = Cpk.
            Assert.Equal(indices.Cp.Estimate, indices.Cpm.Estimate, 12);
            Assert.Equal(indices.Cp.Estimate, indices.Cpk.Estimate, 12);
            // Montgomery's example of Bissell's interval: n = 20, Cpk 1.33: 0.88 to 1.78 (USL − μ = 3.99σ).
            var offCentre = new ProcessCapabilityIndices(58.01, 1, 20, 38, 62, double.NaN, 0.95, Bounds.Both);
            Assert.Equal(1.33, offCentre.Cpk.Estimate, 12);
            Assert.Equal(offCentre.Cpu.Estimate, offCentre.Cpk.Estimate, 12);
            Assert.Equal(new[] { 0.88, 1.78 }, new[] { offCentre.Cpk.CI.LowerLimit, offCentre.Cpk.CI.UpperLimit }.Select(v => Math.Round(v, 2)));
            // Cpm by the distance from the target: 24/(6√(1 + 8.01²)).
            Assert.Equal(24 / (6 * Math.Sqrt(1 + 8.01 * 8.01)), offCentre.Cpm.Estimate, 12);
            // One-sided: only the lower limit's indices; a lower bound alone is one-sided at 95%.
            var lower = new ProcessCapabilityIndices(50, 1.75, 20, 38, double.NaN, double.NaN, 0.95, Bounds.Lower);
            Assert.Null(lower.Cp);
            Assert.Null(lower.Cpu);
            Assert.Equal(lower.Cpl.Estimate, lower.Cpk.Estimate, 12);
            Assert.True(double.IsPositiveInfinity(lower.Cpk.CI.UpperLimit));
            Assert.Equal(lower.Cpk.Estimate * (1 - 1.6449 * Math.Sqrt(1 / (9 * 20 * Math.Pow(12 / 5.25, 2)) + 1 / 38.0)), lower.Cpk.CI.LowerLimit, 4);
        }
    }
}
