/*
 * Draws a normal probability plot into an Excel chart. For each data set it picks a colour by
 * position and adds a dot series of observations. It can also add a smoothed fitted line and a
 * confidence band, each followed by a legend sample. With more than one set, the legend entries
 * are grouped under the plot label, with indented per-set entries and a trailing blank entry. The
 * axes take their settings from the plot's own axes, with automatic crossing.
 */
using System;
using System.Drawing;

using IxmeRa.Charts;
using IxmeRaVE.Excel;
using IxmeRa.Common.Report.Chart;
using IxmeRa.XML;
using IxmeRa.Stdlib.Geometry;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections.Enumerators;
using IxmeRa.Charts.Plot;
using Microsoft.Office.Interop.Excel;

namespace IxmeRa.Excel
{
    [ExcelPlotRenderer(typeof(NormalProbabilityPlot))]
    public class NormalProbabilityPlotRenderer
        : ExcelPlotRenderer
    {
        /// <summary>
        /// Typed reference to the same plot handed to the base constructor, so the plot-specific
        /// members are reachable here.
        /// </summary>
        public readonly NormalProbabilityPlot NormalPlot;

        public NormalProbabilityPlotRenderer(Chart chart, NormalProbabilityPlot plot)
            : base(chart, plot)
        {
            NormalPlot = plot;
        }

        public override void Render()
        {
            var x = 0;

            // The heading entry appears only when there are several sets and the label is
            // non-empty, so a single set gets no heading.
            if (NormalPlot.Plots.Count > 1 && !String.IsNullOrEmpty(NormalPlot.Label))
            {
                AddLegend(NormalPlot.Label, FillStyle.None, int.MaxValue);
            }

            foreach (var p in NormalPlot.Plots)
            {
                // The counter gives the first set index 0 of Count colours, the second index 1,
                // and so on; the colour may be transparent.
                var color = PlotStyle.Current.GetColourOrTransparent(x++, NormalPlot.Plots.Count);

                if (NormalPlot.Plots.Count > 1)
                {
                    // The legendIndent prefix nests each set's entry under the heading added
                    // above.
                    AddLegend(legendIndent + p.Label, FillStyle.Solid.For(color), int.MaxValue);
                }

                RenderObservations(p, color);

                if (p.OverlayFittedDistribution)
                {
                    RenderOverlay(p, color);
                }
            }

            if (NormalPlot.Plots.Count > 1)
            {
                // A single-space entry closes the multi-set group in the legend.
                AddLegend(" ", FillStyle.None, int.MaxValue);
            }
        }

        void RenderObservations(NormalProbabilityPlot.Plot plot, Color color)
        {
            var series = Add(new XYSeries(plot.Label ?? "Observations", false)
            {
                PointStyle = PlotStyle.Current.Dot.For(color).WithTransparency(PlotStyle.Current.Transparency),
                ShowInLegend = false,
                ShowDataLabels = NormalPlot.LabelObservations,
                DataLabelPosition = LabelPositions.Above,
                DataLabelStyle = PlotStyle.Current.Labels.For(color)
            });

            // Data labels can be switched on while Labels is null; then the points get no text
            // from this loop.
            var shouldLabel = NormalPlot.LabelObservations && plot.Labels != null;

            foreach (var v  in IterateWithIndex(plot.Iterate()))
            {
                series.AddPoint(v.Value.X, v.Value.Y, -1);

                if (shouldLabel)
                {
                    // The point's iteration index goes through Cursors.Map to reach its value,
                    // formatted with the quantity's format, and is written onto the point just
                    // added at Count - 1.
                    series[series.Count - 1].Label = plot.Labels.Values[plot.Labels.Cursors.Map[v.Index]].ToString(plot.Labels.Quantity.Format);
                }
            }

            // The legend sample is black unless the set is transparent, so the entry shows the
            // marker kind rather than the set.
            AddLegend("Observations", PlotStyle.Current.Dot.For(color == Color.Transparent ? Color.Transparent : Color.Black).WithTransparency(PlotStyle.Current.Transparency), int.MaxValue);
        }

        void RenderOverlay(NormalProbabilityPlot.Plot plot, Color color)
        {
            if (plot.HasFit)
            {
                var series = Add(new XYSeries(plot.Label, false)
                {
                    LineStyle = PlotStyle.Current.NormalPlot.Overlay.For(color),
                    SmoothedLine = true,
                    ShowInLegend = false
                });

                var path = new XYSeries.Path();

                foreach (var x in plot.IterateFit())
                {
                    path.Add(x.X, x.Y);
                }

                series.DrawPath(path);

                AddLegend("Normal", PlotStyle.Current.NormalPlot.Overlay.For(color == Color.Transparent ? Color.Transparent : Color.Black), int.MaxValue);
            }

            {
                // The band is checked separately from HasFit, so it can be drawn even without the
                // fitted line.
                if (plot.HasFitCI)
                {
                    var series = Add(new XYSeries(plot.Label, false)
                    {
                        LineStyle = PlotStyle.Current.NormalPlot.OverlayBand.For(color),
                        SmoothedLine = true,
                        ShowInLegend = false
                    });

                    var path = new XYSeries.Path();

                    foreach (var x in plot.IterateFitConfidenceBand(100))
                    {
                        // Each step yields a pair A and B that is added to the band path.
                        path.AddBandToPath(x.A, x.B);
                    }

                    series.DrawBand(path);

                    AddLegend(String.Format("{0} CI", plot.ConfidenceLevel), PlotStyle.Current.NormalPlot.OverlayBand.For(color == Color.Transparent ? Color.Transparent : Color.Black), int.MaxValue);
                }
            }
        }


        public override void RenderAxes(CellPlot cellPlot)
        {
            // The cellPlot argument is not used; both axes come from the plot's own settings.
            SetAxis(XAxis, NormalPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
            SetAxis(YAxis, NormalPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
        }
    }
}
