using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Analyses.MSA.Plots
{
    /// <summary>
    /// Precision profile: each precision component's estimate at each level (variance, SD or CV
    /// against the level's mean U) with its fitted variance function σ²(U) drawn over the levels'
    /// range in the same units (σ², σ or σ/U). Drawn by the add-in's XYPlot renderer.
    /// </summary>
    public class PrecisionProfilePlot : XYPlot
    {
        public enum Units
        {
            Variance,
            StandardDeviation,
            CoefficientOfVariation,
        }

        public readonly Units Unit;

        public PrecisionProfilePlot(string xTitle, Units unit, bool logarithmicX)
            : base(xTitle, unit == Units.Variance ? "Variance" : unit == Units.StandardDeviation ? "SD" : "CV (%)")
        {
            Unit = unit;
            XAxis.Scale.LogarithmScale = logarithmicX;
        }

        /// <summary>
        /// The value plotted for variance v at U.
        /// </summary>
        public double Value(double u, double variance)
        {
            return Unit == Units.Variance ? variance : Unit == Units.StandardDeviation ? Math.Sqrt(variance) : 100 * Math.Sqrt(variance) / u;
        }

        /// <summary>
        /// A component: its estimates (U, variance) as points and its variance function (null: none).
        /// </summary>
        public void AddComponent(string label, IList<double> u, IList<double> variance, Func<double, double> varianceFn, double uMin, double uMax,
            PlotStyle._DotLineStyle style)
        {
            var points = Enumerable.Range(0, u.Count).Where(i => !double.IsNaN(variance[i])).Select(i => new PointD(u[i], Value(u[i], variance[i]))).ToList();
            XY xy = AddXY(label, points);
            if (style != null)
                xy.PointStyle = style.Dot;
            if (varianceFn != null && uMax > uMin)
                Fits.Add(new Fit(label + " fit", x => Value(x, varianceFn(x)), new Interval(uMin, uMax), false) { Style = style == null ? PlotStyle.Current?.PrecisionPlotStyle.Fit : style.Line });
        }

        /// <summary>
        /// Scales over the points and the fitted curves.
        /// </summary>
        public new void UpdateAxes()
        {
            var points = XYs.SelectMany(xy => xy.Iterate().Select(p => p.XY)).Concat(Fits.SelectMany(f => f.Points(50))).Where(p => !p.IsNaN() && !double.IsInfinity(p.Y)).ToList();
            if (points.Count == 0)
                return;
            bool log = XAxis.Scale.LogarithmScale && points.All(p => p.X > 0);
            XAxis.Scale.LogarithmScale = log;
            if (log)
                XAxis.SetScale(Math.Pow(10, Math.Floor(Math.Log10(points.Min(p => p.X)))), Math.Pow(10, Math.Ceiling(Math.Log10(points.Max(p => p.X)))), double.NaN);
            else
                XAxis.SetScale(points.Min(p => p.X), points.Max(p => p.X));
            YAxis.SetScale(Math.Min(0, points.Min(p => p.Y)), points.Max(p => p.Y));
        }
    }
}
