/*
 * Draws an agreement plot into an Excel chart as a diagonal identity line, outlined rectangles
 * chained corner to corner from the origin, agreement boxes inside each rectangle, and stacked
 * column series that shade bands between box levels. Render walks Rectangles and moves a shared
 * start corner so each rectangle begins where the previous one ended. For each rectangle it emits
 * one invisible base bar per rounded granularity slot, so bar index and X coordinate stay aligned.
 * It then calls RenderBar on the deepest agreement level, which recurses down to level 0.
 * RenderAxes sets the primary axes from the plot and hides the secondary ones.
 */
using System.Drawing;

using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;

using Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Excel
{
    public class AgreementPlotRenderer : ExcelPlotRenderer
    {
        public readonly AgreementPlot AgreementPlot;

        public AgreementPlotRenderer(Chart chart, AgreementPlot plot)
            : base(chart, plot)
        {
            AgreementPlot = plot;
        }

        public override void Render()
        {
            // Fractional column widths are multiplied by this truncated X-scale maximum and
            // rounded to whole bar slots, one slot per X unit; with Max 100, a column width of
            // 0.25 gives 25 slots.
            int renderGranularity = (int) AgreementPlot.XAxis.Scale.Max;

            // The line runs from the (XMin, YMin) corner to the (XMax, YMax) corner of the plot
            // scales.
            var identity = Add(new XYSeries("Identity") { LineStyle = PlotStyle.Current.AgreementPlot.Identity, ShowInLegend = false });
            identity.DrawLine(AgreementPlot.XAxis.Scale.Min, AgreementPlot.YAxis.Scale.Min, AgreementPlot.XAxis.Scale.Max, AgreementPlot.YAxis.Scale.Max);

            // This series has no line and no fill, so its bars only raise the later stacked series
            // up to each rectangle's base height; it is added before the shaded series so that it
            // sits at the bottom of each stack.
            BarSeries bars = Add(new BarSeries
                {
                    Type = XlChartType.xlColumnStacked,
                    LineStyle = LineStyle.None,
                    FillStyle = FillStyle.None,
                    ShowInLegend = false,
                });

            XYSeries axis = Add(new XYSeries { LineStyle = PlotStyle.Current.Axis });
            XYSeries agreement = Add(new XYSeries { LineStyle = PlotStyle.Current.AgreementPlot.OutlineBox });
            XYSeries outlines = Add(new XYSeries { LineStyle = PlotStyle.Current.AgreementPlot.Outline });

            // start is the lower-left corner of the current rectangle. With granularity 100, a
            // first rectangle of column 0.4 and row 3 ends at (40, 3), and the next rectangle
            // starts there.
            var start = new PointD(0, 0);
            var i = 0;
            foreach (AgreementPlot.Rectangle r in AgreementPlot.Rectangles)
            {
                // Only X is scaled and rounded to slots; Y adds the row value unscaled.
                PointD end = start + new SizeD(Maths.RoundNearest(r.MaximumAgreementColumn * renderGranularity), r.MaximumAgreementRow);
                outlines.DrawRectangle(start.X, start.Y, end.X, end.Y);

                foreach (AgreementPlot.Box b in r.Agreement)
                {
                    // The right edge is clamped to the rectangle's end, so rounding cannot push a
                    // box past its outline; an offset of 0.35 and a width of 0.06 at granularity
                    // 100 give 35 + 6 = 41, which is clamped to 40.
                    agreement.DrawRectangle(
                        start.X + Maths.RoundNearest(b.OffsetX * renderGranularity),
                        start.Y + b.OffsetY,
                        Maths.Min(start.X + Maths.RoundNearest(b.OffsetX * renderGranularity) + Maths.RoundNearest(b.AgreementColumn * renderGranularity), end.X),
                        start.Y + b.OffsetY + b.AgreementRow);
                }

                // This is the absolute Y of the last box's offset. An empty Agreement array makes
                // the index -1 and throws.
                var prop = start.Y + r.Agreement[r.Agreement.Length - 1].OffsetY;
                // The loop count matches the rounded width added to start.X, so the running index
                // i always equals the X slot of the bar.
                for (int x = 0; x < Maths.RoundNearest(r.MaximumAgreementColumn * renderGranularity); x++)
                {
                    bars.AddBar(i++, prop);
                }

                start = end;
            }

            // The final start is the sum of all rectangle widths and heights, so the frame
            // encloses every rectangle.
            axis.DrawRectangle(0, 0, start.X, start.Y);

            // Shading starts from the last box index of the first rectangle, and RenderBar indexes
            // every rectangle's Agreement with it. Rectangles must be non-empty.
            RenderBar(AgreementPlot.Rectangles[0].Agreement.Length - 1, renderGranularity);

            OutputXCustomAxis(AgreementPlot.XAxis, topAxis: false);
            OutputYCustomAxis(AgreementPlot.YAxis);
        }

        /// <summary>
        /// Adds series S{i} and then, for i &gt; 0, recurses before adding U{i}. The add order is
        /// therefore S_n down to S_0, then U_1 up to U_n, which is the order the stacked columns
        /// pile up in.
        /// </summary>
        private void RenderBar(int i, int renderGranularity)
        {
            // A weight of 1 gives transparency 0 (opaque), a weight of 0 gives 1, and a weight of
            // 0.6 gives 0.8. A weight outside -1..1 gives NaN.
            var transparency = (float) Maths.Sqrt(1 - Maths.Pow2(AgreementPlot.Weights[i]));
            FillStyle fill = PlotStyle.Current.AgreementPlot.FillBox.WithTransparency(transparency);

            BarSeries bars = Add(new BarSeries(string.Format("S{0}", i))
            {
                Type = XlChartType.xlColumnStacked,
                LineStyle = LineStyle.None,
                FillStyle = fill,
                ShowInLegend = false,
            });

            int j = 0;
            foreach (AgreementPlot.Rectangle r in AgreementPlot.IterateAgreement())
            {
                var max = Maths.RoundNearest(r.MaximumAgreementColumn * renderGranularity);
                AgreementPlot.Box p = r.Agreement[i];
                AgreementPlot.Box s = r.Agreement[i > 0 ? i - 1 : i];

                // For i > 0, propF is the gap between the previous box's offset and this box's,
                // and propT adds the previous box's height: offsets 2 and 1 with a previous height
                // of 1 give propF 1 and propT 2. For i == 0, propF is the box height and propT is
                // 0.
                var propF = i > 0 ? s.OffsetY - p.OffsetY : p.AgreementRow;
                var propT = i > 0 ? propF + s.AgreementRow : 0;

                var fromF = Maths.RoundNearest(p.OffsetX * renderGranularity);
                var toF = fromF + Maths.RoundNearest(p.AgreementColumn * renderGranularity);

                var fromT = Maths.RoundNearest((p.OffsetX + i > 0 ? s.OffsetX : 0) * renderGranularity);
                var toT = fromT + Maths.RoundNearest(s.AgreementColumn * renderGranularity);

                for (int x = 0; x < max; x++)
                {
                    // The test on s's slot range comes first, so a slot inside both ranges gets
                    // propF. Slots in neither range get a zero-height bar that keeps the indices
                    // aligned.
                    bars.AddBar(j++, x >= fromT && x < toT ? propF : (x >= fromF && x < toF ? propT : 0));
                }
            }

            if (i > 0)
            {
                RenderBar(i - 1, renderGranularity);

                bars = Add(new BarSeries(string.Format("U{0}", i))
                {
                    Type = XlChartType.xlColumnStacked,
                    LineStyle = LineStyle.None,
                    FillStyle = fill,
                    ShowInLegend = false,
                });

                j = 0;
                foreach (AgreementPlot.Rectangle r in AgreementPlot.Rectangles)
                {
                    var max = Maths.RoundNearest(r.MaximumAgreementColumn * renderGranularity);
                    AgreementPlot.Box p = r.Agreement[i];
                    AgreementPlot.Box s = r.Agreement[i - 1];

                    // This is p's height minus the span from p's offset to the top of s: a height
                    // of 3, an offset gap of 1 and an s height of 1 give 3 - 2 = 1.
                    var propF = p.AgreementRow - (s.OffsetY - p.OffsetY + s.AgreementRow);

                    var fromF = Maths.RoundNearest(p.OffsetX * renderGranularity);
                    var toF = fromF + Maths.RoundNearest(p.AgreementColumn * renderGranularity);

                    for (int x = 0; x < max; x++)
                    {
                        bars.AddBar(j++, x >= fromF && x < toF ? propF : 0);
                    }
                }
            }
        }

        /// <summary>
        /// The secondary Y axis takes the same settings as the primary one before it is hidden; the
        /// secondary X axis is only hidden.
        /// </summary>
        public override void RenderAxes(CellPlot cellPlot)
        {
            SetAxis(XAxis, AgreementPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
            SetAxis(YAxis, AgreementPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);

            SetAxis(YSecondaryAxis, AgreementPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
            YSecondaryAxis.Hide();

            XSecondaryAxis.Hide();
        }
    }
}
