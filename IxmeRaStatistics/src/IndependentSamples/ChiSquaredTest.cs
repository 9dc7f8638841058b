using System;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;

namespace IxmeRa.Statistics.IndependentSamples
{
    /// <summary>
    /// Base of the χ² tests of independence of an r × c table of counts: the expected counts
    /// Eᵢⱼ = RᵢCⱼ/N, the statistic of the subclass on (r − 1)(c − 1) DF, and its residuals per cell.
    /// </summary>
    public abstract class ChiSquaredTest : X2Test
    {
        /// <summary>
        /// Values per cell, [row, column], each read as N (as the report's crosstab reads a count).
        /// </summary>
        public class CellValues
        {
            public class Value
            {
                public double N { get; internal set; }
            }

            readonly double[,] _values;

            internal CellValues(double[,] values)
            {
                _values = values;
            }

            public Value this[int i, int j]
            {
                get { return new Value { N = _values[i, j] }; }
            }
        }

        protected ChiSquaredTest(double[,] counts, Func<double, double, double> term, Func<double, double, double> residual)
        {
            int r = counts.GetLength(0), c = counts.GetLength(1);
            double n = counts.Cast<double>().Sum();
            var expected = new double[r, c];
            var residuals = new double[r, c];
            double x2 = 0;
            for (int i = 0; i < r; ++i)
                for (int j = 0; j < c; ++j)
                {
                    double row = Enumerable.Range(0, c).Sum(k => counts[i, k]), column = Enumerable.Range(0, r).Sum(k => counts[k, j]);
                    expected[i, j] = row * column / n;
                    x2 += term(counts[i, j], expected[i, j]);
                    residuals[i, j] = residual(counts[i, j], expected[i, j]);
                }
            Expected = new CellValues(expected);
            Residuals = new CellValues(residuals);
            Compute(double.IsNaN(x2) ? double.NaN : Math.Max(0, x2), (r - 1) * (c - 1), H1.OneTailedGreaterThan);
        }

        public CellValues Expected { get; private set; }

        public CellValues Residuals { get; private set; }
    }
}
