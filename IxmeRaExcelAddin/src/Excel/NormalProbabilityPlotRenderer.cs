/*
 * Draws one or more normal probability plots into an Excel chart. Each plot gets an observation
 * scatter and, when requested, a fitted line and confidence band, all in a colour chosen by the
 * plot's position in Plots. Every series has ShowInLegend false, so the legend is built entirely
 * from AddLegend calls. With several plots, a heading, an indented colour entry per plot, and a
 * closing blank-labelled entry are added. X reference lines are drawn last. RenderAxes sets both
 * primary axes from the plot.
 */
using System.Drawing;

using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Geomerty;

using Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel
{
    public class NormalProbabilityPlotRenderer : ExcelPlotRenderer
    {
        public readonly NormalProbabilityPlot NormalPlot;

        public NormalProbabilityPlotRenderer(Chart chart, NormalProbabilityPlot plot)
            : base(chart, plot)
        {
            NormalPlot = plot;
        }

        public override void Render()
        {
            var i = 0;
            // The heading appears only when there are several plots and the label is non-empty.
            if (NormalPlot.Plots.Count > 1 && !string.IsNullOrEmpty(NormalPlot.Label))
            {
                AddLegend(NormalPlot.Label, FillStyle.None);
            }

            foreach (NormalProbabilityPlot.Plot plot in NormalPlot.Plots)
            {
                // i advances once per plot, so each plot's colour depends on its index and on the
                // total count.
                var color = PlotStyle.Current.GetColourOrTransparent(i++, NormalPlot.Plots.Count);

                if (NormalPlot.Plots.Count > 1)
                {
                    AddLegend(legendIndent + plot.Label, FillStyle.Solid.For(color));
                }

                RenderObservations(plot, color);

                if (plot.OverlayFittedDistribution)
                {
                    RenderOverlay(plot, color);
                }
            }

            if (NormalPlot.Plots.Count > 1)
            {
                AddLegend(" ", FillStyle.None);
            }

            // Each X reference line is passed to RenderReferenceLine.
            CollectionHelpers.ForEach(NormalPlot.XReferenceLines, RenderReferenceLine);
        }

        private void RenderObservations(NormalProbabilityPlot.Plot plot, Color color)
        {
            // The series name falls back to "Observations" when the plot has no label.
            XYSeries observations = Add(new XYSeries(plot.Label ?? "Observations")
                {
                    PointStyle = PlotStyle.Current.Dot.For(color).WithTransparency(PlotStyle.Current.Transparency),
                    ShowInLegend = false,
                    ShowDataLabels = NormalPlot.LabelObservations,
                    DataLabelPosition = Plot.LabelPositions.TopRight,
                    DataLabelStyle = PlotStyle.Current.Labels.For(color),
                });

            
            foreach (Enumerators.ValueWithIndex<PointD> point in plot.Iterate().IterateWithIndex())
            {
                XYSeries.XYPoint p = observations.AddPoint(point.Value.X, point.Value.Y);
                // Labels need both LabelObservations and a non-null Labels; otherwise points stay
                // unlabelled. The point's iteration index is passed through Sorted.Cursors.Map
                // before indexing Labels.Values, and the value is formatted with
                // Labels.Quantity.Format.
                if (NormalPlot.LabelObservations && plot.Labels != null)
                {
                    p.Label = FormatExtensions.ToString(
                        plot.Labels.Values[plot.Sample.Iterator.Sorted.Cursors.Map[point.Index]],
                        plot.Labels.Quantity.Format);
                }
            }

            // The legend dot is black, or transparent when the plot colour is transparent, so the
            // entry does not carry the plot's colour. It is added on every call.
            AddLegend("Observations",
                      PlotStyle.Current.Dot.For(color == Color.Transparent ? Color.Transparent : Color.Black)
                      .WithTransparency(PlotStyle.Current.Transparency));
        }

        private void RenderOverlay(NormalProbabilityPlot.Plot plot, Color color)
        {
            // HasFit and HasFitCI are checked independently, so the line and the band can each be
            // drawn without the other.
            if (plot.HasFit)
            {
                XYSeries normal = Add(new XYSeries(plot.Label)
                    {
                        LineStyle = PlotStyle.Current.NormalPlot.Overlay.For(color),
                        SmoothedLine = true,
                        ShowInLegend = false
                    });

                var path = new XYSeries.Path();
                foreach (PointD point in plot.IterateFit())
                {
                    path.Add(point.X, point.Y);
                }

                normal.DrawPath(path);

                AddLegend("Normal", PlotStyle.Current.NormalPlot.Overlay.For(color == Color.Transparent ? Color.Transparent : Color.Black));
            }

            if (plot.HasFitCI)
            {
                XYSeries normalCi = Add(new XYSeries(plot.Label)
                    {
                        LineStyle = PlotStyle.Current.NormalPlot.OverlayBand.For(color),
                        SmoothedLine = true,
                        ShowInLegend = false
                    });

                var path = new XYSeries.Path();
                // Each VectorD contributes its A and B values to the band path, which DrawBand
                // then draws as one band.
                foreach (VectorD point in plot.IterateFitConfidenceBand(100))
                {
                    path.AddBandToPath(point.A, point.B);
                }

                normalCi.DrawBand(path);

                // The label is ConfidenceLevel followed by " CI"; a level whose string is 95 gives
                // "95 CI".
                AddLegend(string.Format("{0} CI", plot.ConfidenceLevel), PlotStyle.Current.NormalPlot.OverlayBand.For(color == Color.Transparent ? Color.Transparent : Color.Black));
            }
        }

        /// <summary>
        /// Only the primary axes are set here; the secondary axes are left untouched.
        /// </summary>
        public override void RenderAxes(CellPlot cellPlot)
        {
            SetAxis(XAxis, NormalPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
            SetAxis(YAxis, NormalPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
        }
    }
}
