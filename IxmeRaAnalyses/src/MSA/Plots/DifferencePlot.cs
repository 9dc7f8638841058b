using System.Collections.Generic;
using System.Linq;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Analyses.MSA.Plots
{
    /// <summary>
    /// Differences against the assigned value: the results' differences as points, and/or each
    /// level's estimated difference (bias, nonlinearity) with its confidence interval, about the
    /// zero line, with the allowable difference ± at each level when given. Drawn by the add-in's
    /// XYPlot renderer.
    /// </summary>
    public class DifferencePlot : XYPlot
    {
        public DifferencePlot(string xTitle, string yTitle)
            : base(xTitle, yTitle)
        {
            IdentityLine = IdentityLineTypes.XAxisOrigin;
            IdentityLineLabel = "No difference";
        }

        public XY AddDifferences(string label, IEnumerable<PointD> points)
        {
            return AddXY(label, points);
        }

        /// <summary>
        /// The estimates: (X, difference) with limits, joined; the allowable limits ±a as dashed lines.
        /// </summary>
        public void AddEstimates(string label, IList<double> x, IList<double> estimate, IList<Interval> limits, IList<double> allowable)
        {
            var style = PlotStyle.Current?.LinearityPlotStyle.Bias;
            var overlay = new SummaryOverlay(label)
            {
                PointStyle = style == null ? null : style.Dot,
                ConnectLineStyle = style == null ? null : style.Line,
                ErrorBarStyle = style == null ? new LineStyle() : style.ErrorBar,
            };
            for (int i = 0; i < x.Count; i++)
                overlay.XY.Add(new SummaryOverlay.XYErrorbar { X = x[i], Y = estimate[i], YErrorbar = limits[i] });
            Summaries.Add(overlay);
            var allowed = Enumerable.Range(0, x.Count).Where(i => !double.IsNaN(allowable[i])).ToList();
            if (allowed.Count > 0)
            {
                var lines = new SummaryOverlay("Allowable") { ConnectErrorBarStyle = PlotStyle.Current?.LinearityPlotStyle.Allowable ?? new LineStyle() };
                foreach (int i in allowed)
                    lines.XY.Add(new SummaryOverlay.XYErrorbar { X = x[i], Y = 0, YErrorbar = new Interval(-allowable[i], allowable[i]) });
                Summaries.Add(lines);
            }
        }

        /// <summary>
        /// Scales over the points, the estimates' limits, the allowable limits and zero.
        /// </summary>
        public new void UpdateAxes()
        {
            var x = XYs.SelectMany(xy => xy.Iterate().Select(p => p.XY.X)).Concat(Summaries.SelectMany(s => s.XY.Select(e => e.X))).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            var y = XYs.SelectMany(xy => xy.Iterate().Select(p => p.XY.Y))
                .Concat(Summaries.SelectMany(s => s.XY.SelectMany(e => new[] { e.Y, e.YErrorbar.Lower, e.YErrorbar.Upper })))
                .Concat(new[] { 0.0 }).Where(v => !double.IsNaN(v) && !double.IsInfinity(v)).ToList();
            if (x.Count > 0)
                XAxis.SetScale(x.Min(), x.Max());
            YAxis.SetScale(y.Min(), y.Max());
        }
    }
}
