using System.Collections.Generic;
using System.Linq;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.Analyses.MSA.Plots
{
    /// <summary>
    /// Variability chart of one level's results: the cells of the nested factors (each innermost
    /// level within its enclosing ones, outermost first, in the data's order) side by side on X,
    /// cell i spanning i to i + 1 and labelled between its ticks; each result at its cell's centre
    /// (Align) or spread across the cell in the order read (Sequence); optionally the cell means
    /// joined, the means of Factor A's levels as lines over their cells, and the grand mean.
    /// Drawn by the add-in's XYPlot renderer.
    /// </summary>
    public class VariabilityPlot : XYPlot
    {
        public VariabilityPlot(string label, string xTitle, string yTitle, IList<string[]> keys, IList<double> y, IList<bool> excluded,
            bool sequence, bool varyByFactorA, bool cellMeans, bool groupMeans, bool grandMean)
            : base(xTitle, yTitle)
        {
            Label = label;
            var cells = new List<string>();
            var cellOf = new int[y.Count];
            for (int i = 0; i < y.Count; i++)
            {
                string cell = string.Join(" / ", keys[i]);
                cellOf[i] = cells.IndexOf(cell);
                if (cellOf[i] < 0)
                {
                    cellOf[i] = cells.Count;
                    cells.Add(cell);
                }
            }
            int[] sizes = new int[cells.Count], seen = new int[cells.Count];
            foreach (int c in cellOf)
                sizes[c]++;
            var series = new Dictionary<string, List<PointD>>();
            var order = new List<string>();
            for (int i = 0; i < y.Count; i++)
            {
                int c = cellOf[i];
                double x = c + 0.5 + (sequence && sizes[c] > 1 ? 0.8 * ((double)seen[c] / (sizes[c] - 1) - 0.5) : 0);
                seen[c]++;
                string name = excluded[i] ? "Excluded outliers" : varyByFactorA && keys[i].Length > 0 ? keys[i][0] : "Results";
                if (!series.ContainsKey(name))
                {
                    series[name] = new List<PointD>();
                    order.Add(name);
                }
                series[name].Add(new PointD(x, y[i]));
            }
            foreach (string name in order)
            {
                XY xy = AddXY(name, series[name]);
                if (name == "Excluded outliers")
                    xy.PointStyle = PlotStyle.Current?.Outside;
            }

            var included = Enumerable.Range(0, y.Count).Where(i => !excluded[i]).ToList();
            if (cellMeans)
            {
                var means = new SummaryOverlay("Cell means") { ConnectLineStyle = PlotStyle.Current?.PrecisionPlotStyle.Mean, PointStyle = PlotStyle.Current?.XYPlot.Mean.Dot };
                for (int c = 0; c < cells.Count; c++)
                {
                    var values = included.Where(i => cellOf[i] == c).Select(i => y[i]).ToList();
                    if (values.Count > 0)
                        means.XY.Add(new SummaryOverlay.XYErrorbar { X = c + 0.5, Y = values.Average() });
                }
                Summaries.Add(means);
            }
            if (groupMeans && keys.Count > 0 && keys[0].Length > 1)
            {
                // A line per level of Factor A across its cells (in the legend once).
                foreach (var group in included.GroupBy(i => keys[i][0]))
                {
                    int first = group.Min(i => cellOf[i]), last = group.Max(i => cellOf[i]);
                    var means = new SummaryOverlay("Factor A means") { ShowPointAsLine = true, XLength = last - first + 0.8, LineStyle = PlotStyle.Current?.PrecisionPlotStyle.Total, ShowInLegend = Summaries.All(m => m.Label != "Factor A means") };
                    means.XY.Add(new SummaryOverlay.XYErrorbar { X = first + 0.1, Y = group.Average(i => y[i]) });
                    Summaries.Add(means);
                }
            }
            if (grandMean && included.Count > 0)
                ReferenceLines.Add(new ReferenceLine("Grand mean", PlotOnAxis.YAxis, included.Average(i => y[i])));

            var range = new IxmeRa.Stdlib.Maths.Interval(y.Where(v => !double.IsNaN(v)));
            YAxis.SetScale(range.Lower, range.Upper);
            XAxis.HasBetweenTickMarkLabels = true;
            XAxis.SetScale(0, cells.Count, 1);
            for (int c = 0; c <= cells.Count; c++)
                XAxis.AddTickMark(c, c < cells.Count ? cells[c] : null);
        }
    }
}
