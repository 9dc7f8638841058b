/*
 * Turns a statistics plot description into a native Excel chart by building a list of series
 * objects and writing their data into worksheet ranges. A concrete renderer supplies Render, which
 * adds XY, bar, line, area and pie series through Add, and RenderAxes, which sets up the axes. Add
 * merges a new series into any existing one that CanCombine accepts. Output then runs a fixed
 * sequence: render, add legend entries, drop unused series, write each series' cells through
 * IReportAllocateData, apply axis crossings, format axes and legend, and size the plot area. In
 * vertical orientation the plot's X and Y roles map onto the chart's Y and X axes, and the
 * point-to-axis-unit helpers depend on bounds captured at the start of Output.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using IxmeRa.Statistics.Plots;
using Charts = IxmeRa.Statistics.Plots;
using IxmeRa.Services.Logging;
using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Core;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Numerical;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Statistics;
using Microsoft.Office.Interop.Excel;
using XlAxisCrosses = Microsoft.Office.Interop.Excel.XlAxisCrosses;
using XlAxisGroup = Microsoft.Office.Interop.Excel.XlAxisGroup;
using XlAxisType = Microsoft.Office.Interop.Excel.XlAxisType;
using XlChartType = Microsoft.Office.Interop.Excel.XlChartType;
using XlDataLabelPosition = Microsoft.Office.Interop.Excel.XlDataLabelPosition;
using XlDataLabelsType = Microsoft.Office.Interop.Excel.XlDataLabelsType;
using XlLegendPosition = Microsoft.Office.Interop.Excel.XlLegendPosition;
using XlOrientation = Microsoft.Office.Interop.Excel.XlOrientation;
using XlScaleType = Microsoft.Office.Interop.Excel.XlScaleType;
using XlTickLabelOrientation = Microsoft.Office.Interop.Excel.XlTickLabelOrientation;
using XlTickLabelPosition = Microsoft.Office.Interop.Excel.XlTickLabelPosition;
using XlTickMark = Microsoft.Office.Interop.Excel.XlTickMark;

#endregion

namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// Base for chart renderers. Subclasses override Render and RenderAxes and add series through
    /// Add; Output must run before the point-to-axis-unit conversions (XFromPoints, YFromPoints)
    /// give finite values, because they divide by the bounds Output captures.
    /// </summary>
    [EnableTypeLookup]
    public abstract class ExcelPlotRenderer
    {
        #region Fields

        /// <summary>
        /// Points left between the plot area and the legend; added to the right padding only when
        /// the chart shows a legend.
        /// </summary>
        private const float PlotareaLegendGap = 2f;
        /// <summary>
        /// Where the X axis sits along the Y scale. In horizontal orientation xaxisCrossesAt writes
        /// it to the chart's Y axis Crosses, and Excel then draws the X axis at that end of the Y
        /// scale; OutputXCustomAxisTop switches it to the maximum so the native axis moves to the
        /// top.
        /// </summary>
        private Microsoft.Office.Interop.Excel.XlAxisCrosses _xaxisCrossesAt = Microsoft.Office.Interop.Excel.XlAxisCrosses.xlAxisCrossesMinimum;
        /// <summary>
        /// Where the Y axis sits along the X scale. It is written to the chart's X axis Crosses in
        /// horizontal orientation; OutputYCustomAxisTop and the YAxisCrossesAt setter change it.
        /// </summary>
        private Microsoft.Office.Interop.Excel.XlAxisCrosses _yaxisCrossesAt = Microsoft.Office.Interop.Excel.XlAxisCrosses.xlAxisCrossesMinimum;
        private IxmeRa.Statistics.Orientation _orientation;
        /// <summary>
        /// Starts true and is overwritten from Plot.ShowLegend in Output whenever a plot is
        /// present.
        /// </summary>
        private bool _showLegend = true;
        /// <summary>
        /// Kept so TreatAsPieChart can delete the placeholder XY series once a pie series arrives;
        /// stays null when the chart was null at construction.
        /// </summary>
        private XYSeries dummyXY;
        /// <summary>
        /// Set once the first pie series initialises. It switches legend counting to one entry per
        /// slice, the plot area to a centred square, and the padding to legend-only in
        /// MaximisePlotarea.
        /// </summary>
        private bool _isPieChart;

        protected readonly string legendIndent = "     ";
        /// <summary>
        /// Gap in points kept around the plot area inside the axis measurements; RepositionLegend
        /// also uses it as the legend's distance from the chart's right edge.
        /// </summary>
        internal const float PlotareaMargin = 3f;
        /// <summary>
        /// Chart bounds in points, fixed at the first Output call that finds them empty.
        /// XFromPoints, YFromPoints and the vertical area resampling all read it, so later chart
        /// resizes do not change those conversions.
        /// </summary>
        protected internal RectangleD _expectedBounds;
        /// <summary>
        /// The chart wrapper that every series writes into; when its IsNull is true the constructor
        /// adds nothing to it.
        /// </summary>
        public readonly Chart Chart;
        /// <summary>
        /// May be null; Output, FormatAxis calls and RenderLegends check for that, but the
        /// custom-axis, reference-line and point-conversion helpers read it directly.
        /// </summary>
        public readonly IxmeRa.Statistics.Plots.Plot Plot;
        private const int pointsAdjustAxisLabel = 3;
        private const int distancePointToLabel = 3;

        /// <summary>
        /// Set by the custom X axis outputs. FormatAxis then gives the native X axis labels white
        /// text, so they keep their space in the layout while the series-drawn labels show in their
        /// place.
        /// </summary>
        protected bool _makeXLabelWhite;
        protected bool _makeYLabelWhite;
        /// <summary>
        /// Every series accepted by Add, in the order added. This order decides which worksheet
        /// columns each series gets in OutputSeries and the legend positions counted in
        /// FormatLegend.
        /// </summary>
        internal readonly List<Series> _series = new List<Series>();
        /// <summary>
        /// Area legend entries held back from _series; Output adds and writes them only after all
        /// data series have been written.
        /// </summary>
        private readonly List<AreaSeries> _areaSeriesLegends = new List<AreaSeries>();
        #endregion

        /// <summary>
        /// Both references are stored even for a null chart, so a renderer can exist without
        /// touching Excel.
        /// </summary>
        protected ExcelPlotRenderer(Chart chart, IxmeRa.Statistics.Plots.Plot plot)
        {
            Chart = chart;
            Plot = plot;

            // The placeholder XY series is added first, and gridlines on both primary axes are
            // cleared, so gridlines appear only when FormatAxis turns them on from the plot's
            // settings.
            if (!chart.IsNull)
            {
                AddDummySeries();
                Chart.XAxis.HasGridlines = Chart.YAxis.HasGridlines = false;
            }
        }

        /// <summary>
        /// Runs from the constructor while _series is still empty, so Add cannot merge here and
        /// dummyXY always refers to the new series.
        /// </summary>
        private void AddDummySeries()
        {
            // The hidden empty XY series keeps the chart an XY chart with primary axes before any
            // real series is added.
            dummyXY = Add(new XYSeries("", false)
                              {
                                  ShowInLegend = false
                              });
        }

        /// <summary>
        /// RemoveIfUnused false keeps this empty series through RemoveUnused, so the secondary axes
        /// still have a series on them when Output decides whether to keep them.
        /// </summary>
        protected void AddDummySecondarySeries()
        {
            Add(new XYSeries("", true) {ShowInLegend = false, RemoveIfUnused = false});
            Chart.HasYSecondaryAxis = true;
            Chart.HasXSecondaryAxis = true;
        }

        /// <summary>
        /// Called from PieSeries.Initialise. After the first call, further pie series leave the
        /// chart unchanged here.
        /// </summary>
        protected void TreatAsPieChart()
        {
            // The dummy series is removed only once, even if several pie series are added.
            if (!_isPieChart)
            {
                _isPieChart = true;
                if (dummyXY != null)
                {
                    // The Excel series and the list entry are removed together, so RemoveUnused,
                    // OutputSeries and the legend counting never reach the deleted series.
                    dummyXY._series.Delete();
                    _series.Remove(dummyXY);
                }
            }
        }

        #region Formatting

        /// <summary>
        /// Adds the plot's series; Output calls it once, after all four axes are switched on and
        /// before legend entries are added and unused series are dropped.
        /// </summary>
        public abstract void Render();

        /// <summary>
        /// Read throughout: it chooses which chart axis each plot axis maps to, whether XY ranges
        /// are swapped, which crossing field applies, and the Excel chart type for bar and area
        /// series.
        /// </summary>
        public IxmeRa.Statistics.Orientation Orientation
        {
            get { return _orientation; }
            set { _orientation = value; }
        }

        /// <summary>
        /// Turns a label position a quarter turn for vertical orientation. Above, Right, Below and
        /// Left cycle into each other; the four on-axis corners form a second cycle and Bottom,
        /// OutsideLeft, Top and OutsideRight a third. For example Above becomes Right and Right
        /// becomes Below.
        /// </summary>
        protected IxmeRa.Statistics.Plots.Plot.LabelPositions AdjustForOrientation(IxmeRa.Statistics.Plots.Plot.LabelPositions lp)
        {
            if (Orientation == IxmeRa.Statistics.Orientation.Vertical)
            {
                switch (lp)
                {
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Above:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.Right;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Below:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.Left;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Right:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.Below;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Left:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.Above;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.LeftBottomOnAxis:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.RightBottomOnAxis;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.RightBottomOnAxis:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.RightTopOnAxis;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.LeftTopOnAxis:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.LeftBottomOnAxis;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.RightTopOnAxis:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.LeftTopOnAxis;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Bottom:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.OutsideLeft;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.OutsideRight:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.Bottom;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Top:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.OutsideRight;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.OutsideLeft:
                        return IxmeRa.Statistics.Plots.Plot.LabelPositions.Top;
                }
            }
            // Horizontal orientation, and any position outside the three cycles (such as Default
            // or Center), passes through unchanged.
            return lp;
        }

        /// <summary>
        /// Writes series data into consecutive columns starting at rgData, with no cell plot and
        /// left-to-right layout.
        /// </summary>
        public void Output(Range rgData)
        {
            Output(new TemporaryAllocateData(rgData), null, false);
        }

        /// <summary>
        /// Hands out worksheet space one column at a time, starting at the given range.
        /// </summary>
        private class TemporaryAllocateData : IReportAllocateData
        {
            private Range Range;

            public TemporaryAllocateData(Range rg)
            {
                Range = rg;
            }

            /// <summary>
            /// Each call returns cRows cells from the current column and then moves one column
            /// right. An XY series asking for 10 rows twice gets the first 10 cells of column A for
            /// X and of column B for Y.
            /// </summary>
            public Range AllocateData(int cRows)
            {
                Range rg = Range.Resize(cRows, 1);
                Range = Range.OffsetBy(0, 1);
                return rg;
            }
        }

        /// <summary>
        /// Builds the whole chart in a fixed order. A Chart.ChartException raised anywhere in the
        /// sequence replaces the chart's content with a text box showing its message instead of
        /// propagating.
        /// </summary>
        public void Output(IReportAllocateData data, CellPlot cellplot, bool rightToLeft = false, RectangleD? expectedBounds = null)
        {
            // Screen updating is suspended for the whole build and restored when the using block
            // ends, whether or not an exception is thrown.
            using (Application.DisableScreenUpdate(true))
            {
                try
                {
                    // Bounds are captured once, before any layout, so the points-to-axis-units
                    // conversions stay stable even if the chart is resized later in this call.
                    if (_expectedBounds.Width <= 0 || _expectedBounds.Height <= 0)
                        _expectedBounds = expectedBounds ?? Chart.Bounds;

                    // All four axes are switched on before rendering so series and axis code can
                    // address any of them; the secondary ones are switched off again below if
                    // nothing kept them.
                    Chart.HasXAxis = Chart.HasYAxis = Chart.HasXSecondaryAxis = Chart.HasYSecondaryAxis = true;
                    // Series keep drawing even when the cells they read sit in hidden rows or
                    // columns.
                    Chart.PlotVisibleOnly = false;
                    StyleRenderers.ApplyLine(Chart, PlotStyle.Current.Outline);

                    // Without a plot, ShowLegend keeps whatever value it already had.
                    if (Plot != null)
                        ShowLegend = Plot.ShowLegend;

                    // Render must run before RemoveUnused and OutputSeries so every series it adds
                    // has its points when unused ones are dropped.
                    Render();
                    // Legend entries from Plot.Legends go in after Render; one that matches a
                    // rendered series under CanCombine merges into it rather than adding a second
                    // entry.
                    RenderLegends();

                    // Placeholder and legend-only series survive this step because they are
                    // created with RemoveIfUnused false.
                    RemoveUnused();

                    // Data is written only after unused series are gone, so no worksheet cells are
                    // allocated for series that will not be drawn.
                    OutputSeries(data);

                    // Secondary axis state is read before the area legend series are output,
                    // because outputting them can switch the secondary axes on.
                    bool xsec = Chart.HasXSecondaryAxis,
                         ysec = Chart.HasYSecondaryAxis;

                    // Area legend entries are added only after the main series are written, so
                    // their legend entries follow the data series.
                    foreach (var areaSeries in _areaSeriesLegends.Iterate(Orientation == Orientation.Horizontal))
                        Add(areaSeries).Output(data);

                    // The primary X axis takes the Y-side crossing and the Y axis the X-side
                    // crossing; both getters swap their fields in vertical orientation.
                    if (Chart.HasXAxis)
                    {
                        Chart.XAxis.CrossesAt = yaxisCrossesAt;
                        if (rightToLeft)
                            Chart.XAxis.ReversePlotOrder = false;
                    }
                    // In Excel, an axis's Crosses places the other axis, so this sets where the X
                    // axis lies along the Y scale.
                    if (Chart.HasYAxis) Chart.YAxis.CrossesAt = xaxisCrossesAt;
                    // A secondary axis is kept only if it was already on before the area legends
                    // were written; otherwise it is switched off here.
                    if (xsec)
                    {
                        Chart.XSecondaryAxis.CrossesAt = yaxisCrossesAt;
                        if (rightToLeft)
                            (Orientation == Orientation.Horizontal ? Chart.XSecondaryAxis : Chart.YSecondaryAxis).ReversePlotOrder = false;
                    }
                    else Chart.HasXSecondaryAxis = false;
                    if (ysec) Chart.YSecondaryAxis.CrossesAt = xaxisCrossesAt;
                    else Chart.HasYSecondaryAxis = false;

                    // RenderAxes runs after the crossings are applied, so a non-automatic crossing
                    // it passes to SetAxis replaces the value set above.
                    RenderAxes(cellplot);

                    // The white-label flags apply only to primary axes; a secondary axis draws
                    // gridlines only when its primary axis is absent, so the plot never gets two
                    // grids in one direction.
                    if (Chart.HasXAxis) FormatAxis(Chart.XAxis, _makeXLabelWhite, Plot != null && Plot.ShowXGridlines);
                    if (Chart.HasYAxis) FormatAxis(Chart.YAxis, _makeYLabelWhite, Plot != null && Plot.ShowYGridlines);

                    if (Chart.HasXSecondaryAxis) FormatAxis(Chart.XSecondaryAxis, false, !Chart.HasXAxis && Plot != null && Plot.ShowXGridlines);
                    if (Chart.HasYSecondaryAxis) FormatAxis(Chart.YSecondaryAxis, false, !Chart.HasYAxis && Plot != null && Plot.ShowYGridlines);

                    // The legend is formatted before the plot area is sized, because
                    // MaximisePlotarea reserves the legend's width on the right.
                    FormatLegend();
                    MaximisePlotarea();
                }
                catch (Chart.ChartException ce)
                {
                    // All series are removed first so only the message is left; the text box fills
                    // the chart 4 points in from its top left and 12 points narrower and shorter
                    // than the chart.
                    Chart.RemoveAllSeries();
                    var tb
                        = Chart.AddTextbox(ce.Message, false, ce.Message,
                                           XlPlacement.xlMoveAndSize);
                    tb.Left = 4f;
                    tb.Top = 4f;
                    tb.Width = Chart.Width - 12f;
                    tb.Height = Chart.Height - 12f;
                    StyleRenderers.ApplyStyle(tb, PlotStyle.Current.Text);
                }
            }
        }

        /// <summary>
        /// In vertical orientation the chart's X and Y axes swap roles, so the stored crossing
        /// settings are swapped too.
        /// </summary>
        private XlAxisCrosses xaxisCrossesAt
        {
            get
            {
                if (Orientation == IxmeRa.Statistics.Orientation.Vertical)
                {
                    return _yaxisCrossesAt;
                }
                return _xaxisCrossesAt;
            }
        }

        /// <summary>
        /// The plot-level view of the two crossing choices, used by YAxisCrossesAt.
        /// </summary>
        public enum AxisCrossesAt
        {
            Min,
            Max
        }

        /// <summary>
        /// Where the X axis crosses the Y axis: at the Y scale's minimum or its maximum.
        /// </summary>
        protected AxisCrossesAt YAxisCrossesAt
        {
            // Any stored value other than the maximum, including the initial minimum, reads as
            // Min.
            get { return _yaxisCrossesAt == XlAxisCrosses.xlAxisCrossesMaximum ? AxisCrossesAt.Max : AxisCrossesAt.Min; }
            set { _yaxisCrossesAt = value == AxisCrossesAt.Max ? XlAxisCrosses.xlAxisCrossesMaximum : XlAxisCrosses.xlAxisCrossesMinimum; }
        }

        /// <summary>
        /// Counterpart of xaxisCrossesAt: in vertical orientation it returns the X-side field,
        /// because the chart's X axis then carries the plot's Y axis.
        /// </summary>
        private XlAxisCrosses yaxisCrossesAt
        {
            get
            {
                if (Orientation == IxmeRa.Statistics.Orientation.Vertical)
                {
                    return _xaxisCrossesAt;
                }
                return _yaxisCrossesAt;
            }
        }

        /// <summary>
        /// Drops series flagged RemoveIfUnused that received no data. With [a, b, c] where only b
        /// is unused, b is removed at index 1, the index goes back to 0, and the loop then checks c
        /// at index 1.
        /// </summary>
        private void RemoveUnused()
        {
            // The index is stepped back after a removal so the element moved into slot i is not
            // skipped.
            for (int i = 0; i < _series.Count; i++)
            {
                Series s = _series[i];
                if (s.RemoveIfUnused && !s.IsUsed)
                {
                    // A failed delete is only logged; the series is still dropped from the list.
                    if (!s._series.Delete())
                        Logger.Log("Charting", "ExcelPlotRenderer", "DeleteSeries", string.Format("Failed {0}", i));
                    _series.RemoveAt(i--);
                }
            }
        }

        /// <summary>
        /// Writes each series' cells in list order. The loop re-reads Count on every pass, so a
        /// series added while another is being output (as the vertical area outline is) is output
        /// as well.
        /// </summary>
        public void OutputSeries(IReportAllocateData data)
        {
            for (int i = 0; i < _series.Count; i++)
            {
                _series[i].Output(data);
            }
        }

        /// <summary>
        /// Called once every plot of the chart has been output (a merged legend reads the others'
        /// series).
        /// </summary>
        protected internal virtual void PostOutput(IReportAllocateData data)
        {
        }

        /// <summary>
        /// Sets up the axes for the plot; receives the cell plot given to Output, which is null
        /// when Output was called with a bare range.
        /// </summary>
        public abstract void RenderAxes(CellPlot cellPlot);

        /// <summary>
        /// Finishes layout after the plot area is set: tick spacing, squaring a pie, legend
        /// placement, and the random-sample note. It reads PlotareaPadding, so it depends on
        /// MaximisePlotarea having run first.
        /// </summary>
        public void FinalFormat()
        {
            if (Chart.HasXAxis)
                AdjustVisibleTickMarks(Chart.XAxis, true);
            if (Chart.HasYAxis)
                AdjustVisibleTickMarks(Chart.YAxis, false);
            // In vertical orientation the secondary Y axis runs horizontally, so its labels are
            // measured by width.
            if (Chart.HasYSecondaryAxis)
                AdjustVisibleTickMarks(Chart.YSecondaryAxis, Orientation == Orientation.Vertical);
            // Pie sizing uses PlotareaPadding from MaximisePlotarea, which for pies holds only the
            // legend allowance and the additional padding.
            if (_isPieChart)
            {
                double pw = Chart.Width - PlotareaPadding.Left - PlotareaPadding.Right,
                      ph = Chart.Height - PlotareaPadding.Top - PlotareaPadding.Bottom;
                double min = Math.Min(pw, ph);
                // Pie plot areas are made square and centred within the padded space, e.g. 300 by
                // 200 gives a 200 by 200 area shifted 50 right.
                Chart.PlotArea = new RectangleD((pw - min) / 2f + PlotareaPadding.Left,
                                                (ph - min) / 2f + PlotareaPadding.Top,
                                                min, min);

            }

            RepositionLegend();

            // Set by any XY series that had to sample its points during Output.
            if (UsingRandomSample)
            {
                var tbSample = Chart.AddTextbox("Based on a random data sample", true,
                                                "The sample is very large. To improve performance and clarity only a representative random sample of the complete data is shown.", XlPlacement.xlMove);
                StyleRenderers.ApplyStyle(tbSample, PlotStyle.Current.Notes);

                // The note is right-aligned 4 points inside the plot area's right edge; with a
                // right edge of 400 and a note 120 wide, it starts at x 276, and it sits 1 point
                // above the plot area's bottom.
                float x = (float) Math.Round(Chart.PlotArea.Right - tbSample.Width) - 4f;
                // If the note would start left of the plot area it does not fit and is removed.
                if (x < Chart.PlotArea.Left) {
                    tbSample.Delete();
                    return;
                }
                tbSample.Location = new PointD(x, (float)Math.Round(Chart.PlotArea.Bottom - tbSample.Height) - 1f);

            }
        }

        /// <summary>
        /// Chooses major units so tick labels do not crowd along the axis. Any exception is
        /// swallowed, leaving whatever was set before it.
        /// </summary>
        private static void AdjustVisibleTickMarks(Chart.Axis axis, bool fHorizontal)
        {
            try
            {
                // The axis reports its current scale here, so this must run after Excel has
                // settled the minimum, maximum and minor units.
                double min = axis.Minimum, max = axis.Maximum;
                double mu = axis.MinorUnits;
                // A quarter of the axis range; newunits below is four times a scaled fraction of
                // it, which keeps the arithmetic in the same units as the range.
                double rsize = (max / 4.0 - min / 4.0);
                // The default room for one label, 26 units at 96 DPI, converted by ScaleFrom96DPI.
                float size = 26.ScaleFrom96DPI();

                if (fHorizontal)
                {
                    string format = axis.TickLabelsNumberFormat;
                    WorksheetFunction f = Application.Instance.Function;
                    int max_char = 0;
                    // The widest formatted label across all minor steps sets how much room each
                    // horizontal label needs, at about 4 points per character plus 12.
                    for (double d = min; d <= max; d += mu)
                    {
                        max_char = Math.Max(max_char, f.Text(d, format).Length);
                    }
                    // For example a widest label of 5 characters gives max(26, 12 + 20) = 32
                    // before scaling.
                    size = Math.Max(26, 12 + max_char * 4).ScaleFrom96DPI();
                }

                // Units are chosen so labels of the measured size fit along the axis length,
                // rounded up to a multiple of the minor units.
                double newunits = fHorizontal ? Maths.RoundUp((4.0 * (rsize / (axis.Width / size))), axis.MinorUnits) : Maths.RoundUp((4.0 * (rsize / (axis.Height / size))), axis.MinorUnits);

                // adjust to lowest resolution possible.
                if ((int) (4.0 * (rsize / newunits)) <= 2)
                    newunits = 4.0*rsize;

                // For example a range of 0 to 100 gives rsize 25; with an axis 400 wide and 32 per
                // label, 12.5 labels fit, giving 4 × 25 / 12.5 = 8, which rounds up to 10 with
                // minor units of 5, so labels fall at 0, 10, …, 100.
                axis.Units = newunits;
                // Minor tick marks take the major tick mark style, so the ticks Excel still draws
                // between the wider label steps match the major ones.
                axis.MinorTickMark = axis.MajorTickMark;
            }
            catch
            {
            }
        }

        /// <summary>
        /// The plot's X axis: the chart's X axis in horizontal orientation and its Y axis in
        /// vertical orientation.
        /// </summary>
        public Chart.Axis XAxis
        {
            get
            {
                return (Orientation == Orientation.Horizontal ? Chart.XAxis : Chart.YAxis);
            }
        }

        /// <summary>
        /// The plot's Y axis, mapped the opposite way to XAxis.
        /// </summary>
        public Chart.Axis YAxis
        {
            get
            {
                return (Orientation == Orientation.Horizontal ? Chart.YAxis : Chart.XAxis);
            }
        }

        /// <summary>
        /// Secondary axes are returned as the chart's own, with no orientation swap.
        /// </summary>
        public Chart.Axis XSecondaryAxis
        {
            get { return Chart.XSecondaryAxis; }
        }

        public Chart.Axis YSecondaryAxis
        {
            get { return Chart.YSecondaryAxis; }
        }

        /// <summary>
        /// Whether the plot's X axis exists, following the same mapping as XAxis.
        /// </summary>
        public bool HasXAxis
        {
            get { return (Orientation == Orientation.Horizontal ? Chart.HasXAxis : Chart.HasYAxis); }
        }

        public bool HasYAxis
        {
            get { return (Orientation == Orientation.Horizontal ? Chart.HasYAxis : Chart.HasXAxis); }
        }

        public bool HasXSecondaryAxis
        {
            get { return Chart.HasXSecondaryAxis; }
        }

        public bool HasYSecondaryAxis
        {
            get { return Chart.HasYSecondaryAxis; }
        }

        /// <summary>
        /// Works out PlotareaPadding, the space around the plot area for axes, titles and legend.
        /// When not running as an add-in, it then applies the plot area and calls FinalFormat.
        /// </summary>
        private void MaximisePlotarea()
        {
            // A pie has no axes, so only the legend allowance and the additional padding are
            // reserved.
            if (_isPieChart)
            {
                PlotareaPadding = new PaddingD(AdditionalPlotareaPadding.Left,
                                                AdditionalPlotareaPadding.Top,
                                                (Chart.HasLegend ? (float) Chart.Legend.Width + PlotareaLegendGap : 0f)
                                                + AdditionalPlotareaPadding.Right,
                                                AdditionalPlotareaPadding.Bottom
                                                );
            }
            else
            {
                // A missing axis becomes null; MeasureAxis treats a null opposite axis as crossing
                // at its start.
                Chart.Axis xAxis = Chart.HasXAxis ? Chart.XAxis : null;
                Chart.Axis yAxis = Chart.HasYAxis ? Chart.YAxis : null;
                Chart.Axis xsAxis = Chart.HasXSecondaryAxis ? Chart.XSecondaryAxis : null;
                Chart.Axis ysAxis = Chart.HasYSecondaryAxis ? Chart.YSecondaryAxis : null;

                float rAxisLine = 0f;
                float lAxisLine = 0f;
                float tAxisLine = 0f;
                float sAxisLine = 0f;

                // X axes add their height to the bottom or top depending on where the matching Y
                // axis crosses them. For example an X axis 20 high with labels, no title, and a Y
                // axis crossing at its minimum adds 20 to the bottom.
                if (xAxis != null)
                    MeasureAxis(yAxis, ref sAxisLine, ref tAxisLine, MeasureXAxis(xAxis));
                if (xsAxis != null)
                    MeasureAxis(ysAxis, ref sAxisLine, ref tAxisLine, MeasureXAxis(xsAxis));

                // Y axes add their width to the left or right in the same way, judged by the X
                // axis they pair with.
                if (yAxis != null)
                    MeasureAxis(xAxis, ref lAxisLine, ref rAxisLine, MeasureYAxis(yAxis));
                if (ysAxis != null)
                    MeasureAxis(xsAxis, ref lAxisLine, ref rAxisLine, MeasureYAxis(ysAxis));

                // add the margin + gap between plotarea and scales + additional margin + additional gap for scales
                PlotareaPadding = new PaddingD(
                    PlotareaMargin + lAxisLine + AdditionalPlotareaPadding.Left,
                    PlotareaMargin + AdditionalPlotareaPadding.Top + tAxisLine,
                    (Chart.HasLegend ? (float) Chart.Legend.Width + PlotareaLegendGap : 0f) + rAxisLine + PlotareaMargin +
                    AdditionalPlotareaPadding.Right,
                    sAxisLine + PlotareaMargin + AdditionalPlotareaPadding.Bottom);

                // Asking for a huge plot area makes Excel clamp it to the largest it allows; the
                // clamped bounds then give the minimum padding Excel itself needs.
                Chart.PlotArea = new RectangleD(0, 0, 100000000, 100000000);

                RectangleD bounds = Chart.PlotArea;
                // Each side keeps the larger of the computed padding and Excel's own minimum; if
                // Excel clamps the left edge to 30 while the computed left padding is 25, the
                // padding becomes 30.
                PlotareaPadding = new PaddingD(Math.Max(PlotareaPadding.Left, bounds.Left),
                                                Math.Max(PlotareaPadding.Top, bounds.Top),
                                                Math.Max(PlotareaPadding.Right, Chart.Width - bounds.Right), Math.Max(PlotareaPadding.Bottom, Chart.Height - bounds.Bottom));
                
            }
            // A renderer's own minimum (room for labels it places outside the scales) wins over
            // smaller padding on each side.
            PlotareaPadding = PlotareaPadding.Merge(MinimumPlotareaPadding);

            // When running as an add-in the final layout is not applied here; otherwise the plot
            // area is set from the padding and formatted immediately.
            if (!Application.RunningAddin)
            {
                // The plot area fills what the padding leaves: chart width minus left and right
                // padding, chart height minus top and bottom.
                Chart.PlotArea = new RectangleD(PlotareaPadding.Left, PlotareaPadding.Top,
                                                Chart.Width - PlotareaPadding.Left - PlotareaPadding.Right,
                                                Chart.Height - PlotareaPadding.Top - PlotareaPadding.Bottom);

                FinalFormat();
            }
        }

        /// <summary>
        /// A null opposite axis also counts as the near side, so an axis with no partner adds to
        /// the bottom or left.
        /// </summary>
        private static void MeasureAxis(Chart.Axis axisOpposite, ref float before, ref float after, float size)
        {
            // An axis is counted on the near side when the opposite axis crosses at its start,
            // which is the maximum if that axis is reversed; otherwise it goes on the far side.
            if (axisOpposite == null || axisOpposite.CrossesAt == (axisOpposite.ReversePlotOrder ? XlAxisCrosses.xlAxisCrossesMaximum : XlAxisCrosses.xlAxisCrossesMinimum))
                before += size;
            else after += size;
        }

        /// <summary>
        /// Height reserved for an X axis: its reported height, at least 14 points when labels are
        /// shown (0 when they are hidden), plus the estimated title height. An axis reporting 10
        /// with labels shown reserves 14 plus the title.
        /// </summary>
        private static float MeasureXAxis(Chart.Axis axis) 
        {
            return (
                       (float) Math.Max(axis.TickLabelPosition == XlTickLabelPosition.xlTickLabelPositionNone ? 0f : 14f, axis.Height)
                     + (float) axis.EstimateAxisTitleHeight()
                   );
        }

        /// <summary>
        /// Width reserved for a Y axis: its reported width, at least 14 points when labels are
        /// shown, plus the same title-height estimate used for X axes.
        /// </summary>
        private static float MeasureYAxis(Chart.Axis axis)
        {
            return (
                       (float) Math.Max(axis.TickLabelPosition == XlTickLabelPosition.xlTickLabelPositionNone ? 0f : 14f, axis.Width)
                     + (float) axis.EstimateAxisTitleHeight()
                   );
        }

        /// <summary>
        /// Padding in points around the plot area, recomputed by each MaximisePlotarea call and
        /// read by FinalFormat for pies.
        /// </summary>
        public PaddingD PlotareaPadding { get; private set; }
        /// <summary>
        /// Extra space a renderer asks for on each side, added on top of the measured axes and
        /// margin.
        /// </summary>
        public PaddingD AdditionalPlotareaPadding { get; protected set; }
        /// <summary>
        /// Per-side floors merged in after all measurements, so they can only enlarge the padding.
        /// </summary>
        public PaddingD MinimumPlotareaPadding { get; protected set; }

        /// <summary>
        /// The size in points that the text takes in the style's font (a line for each '\n').
        /// </summary>
        protected SizeF Measure(TextStyle style, string text)
        {
            // The 1-by-1 bitmap only supplies a Graphics to measure with. An empty font name falls
            // back to the generic sans serif family, a size of zero or less to 10 points, and null
            // text is measured as empty.
            using (var bitmap = new Bitmap(1, 1))
            using (var g = Graphics.FromImage(bitmap))
            using (var font = new System.Drawing.Font(string.IsNullOrEmpty(style.Name) ? FontFamily.GenericSansSerif.Name : style.Name,
                                       style.Size > 0 ? style.Size : 10f, (FontStyle) (int) style.Style, GraphicsUnit.Point))
            {
                // Working in points makes the returned size directly comparable with chart
                // coordinates.
                g.PageUnit = GraphicsUnit.Point;
                return g.MeasureString(text ?? "", font);
            }
        }

        /// <summary>
        /// Styles one axis: its line only when the line is shown, the label text colour, and
        /// gridlines when asked for.
        /// </summary>
        private static void FormatAxis(Chart.Axis axis, bool fHideLabelsButReserveSpace, bool showGridlines)
        {
            if (axis.ShowLine) StyleRenderers.ApplyLine(axis, PlotStyle.Current.Axis);

            // White hides the native labels while keeping their space; otherwise Color.Transparent
            // is passed to the axis text style.
            StyleRenderers.ApplyStyle(axis,
                                      PlotStyle.Current.AxisText.For(fHideLabelsButReserveSpace ? Color.White : Color.Transparent));

            // Gridlines are only switched on here, never off; the constructor switched them off on
            // both primary axes, and both major and minor gridlines get the same style.
            if (showGridlines)
            {
                using (LCID.Set())
                {
                    axis.HasGridlines = showGridlines;
                    StyleRenderers.ApplyLine(axis.COMObject.MajorGridlines, PlotStyle.Current.Gridline);
                    StyleRenderers.ApplyLine(axis.COMObject.MinorGridlines, PlotStyle.Current.Gridline);
                }
            }
        }

        /// <summary>
        /// Uses the axis's own Show flags; the scale is set unless setScale is false.
        /// </summary>
        protected void SetAxis(Chart.Axis axis, IxmeRa.Statistics.Plots.Axis a, XlAxisCrosses crosses = XlAxisCrosses.xlAxisCrossesAutomatic, bool setScale = true)
        {
            SetAxis(axis, a, a.Show, crosses, setScale);
        }

        /// <summary>
        /// setScale false leaves the scale (minimum, maximum, units) to Excel, as for a category
        /// axis, which has none.
        /// </summary>
        protected void SetAxis(Chart.Axis axis, IxmeRa.Statistics.Plots.Axis a, IxmeRa.Statistics.Plots.Axis.ShowFlags showFlags, XlAxisCrosses crosses = XlAxisCrosses.xlAxisCrossesAutomatic, bool setScale = true)
        {
            // The title goes first because the title flag further down can only keep or clear what
            // SetAxisTitle decides.
            SetAxisTitle(axis, a);

            // axis line and possibly the tick marks
            axis.ShowLine = ((showFlags & Charts.Axis.ShowFlags.Line) != 0);

            string format;
            // Percent formats drop decimals only when minimum, maximum and any set units are whole
            // percentages. A scale of 0 to 0.5 in steps of 0.1 gives "0%"; steps of 0.125 make
            // 12.5%, so the format is "0.0####%".
            Format aef = a.Format;
            if (aef.IsPercent())
                format = IsPercentWith0DP(a.Scale.Min) && IsPercentWith0DP(a.Scale.Max) &&
                         (Maths.IsNaN(a.Scale.Units) || IsPercentWith0DP(a.Scale.Units)) ? "0%" : "0.0####%";
            else
                format = ExcelFormatConverter.ToExcelFormat(aef, a.Scale.Max);

            // Only value axes have a scale type; category axes are left as they are.
            if (axis.Type == XlAxisType.xlValue)
            {
                axis.ScaleType = XlScaleType.xlScaleLinear;
            }

            axis.TickLabelsNumberFormat = format;

            // A NaN minimum or maximum leaves that end to Excel.
            if (setScale && !Maths.IsNaN(a.Scale.Min)) axis.Minimum = a.Scale.Min;
            if (setScale && !Maths.IsNaN(a.Scale.Max)) axis.Maximum = a.Scale.Max;
            // Major and minor units are set together, so minor ticks fall on the major ones; NaN,
            // zero or negative units leave both unchanged.
            if (setScale && !Maths.IsNaN(a.Scale.Units) && a.Scale.Units > 0)
                axis.Units = axis.MinorUnits = a.Scale.Units;

            // The automatic default leaves the current crossing untouched.
            if (crosses != XlAxisCrosses.xlAxisCrossesAutomatic)
                axis.CrossesAt = crosses;

            // Reversal toggles the existing order rather than setting it, so applying it twice
            // cancels out.
            if (a.ReverseScale) axis.ReversePlotOrder = !axis.ReversePlotOrder;

            // Outside tick marks when the Ticks flag is set, none otherwise; labels likewise sit
            // next to the axis or are hidden.
            axis.MajorTickMark = ((showFlags & Charts.Axis.ShowFlags.Ticks) == 0)
                                     ? XlTickMark.xlTickMarkNone
                                     : XlTickMark.xlTickMarkOutside;
            axis.TickLabelPosition = ((showFlags & Charts.Axis.ShowFlags.Labels) == 0)
                                         ? XlTickLabelPosition.xlTickLabelPositionNone
                                         : XlTickLabelPosition.xlTickLabelPositionNextToAxis;

            // The title flag can only be kept or cleared here; it was set by SetAxisTitle above
            // from whether a title text exists.
            axis.HasTitle = ((showFlags & Charts.Axis.ShowFlags.Title) != 0 && axis.HasTitle);
        }

        /// <summary>
        /// The assignment inside the condition sets HasTitle from whether the title text is
        /// non-empty; an empty title removes it and skips styling.
        /// </summary>
        protected void SetAxisTitle(Chart.Axis axis, IxmeRa.Statistics.Plots.Axis a)
        {
            if (axis.HasTitle = !string.IsNullOrEmpty(a.Title))
            {
                StyleRenderers.ApplyTitleStyle(axis, PlotStyle.Current.AxisTitleText);

                axis.Title = a.Title;
            }
        }

        /// <summary>
        /// For example 0.125 gives 12.5, remainder 0.5, so the result is false and the axis keeps
        /// decimals.
        /// </summary>
        private static bool IsPercentWith0DP(double d)
        {
            // True when d is a whole percentage, e.g. 0.25 gives 25 with no fraction; the modulo
            // is negative for negative d, which also passes.
            return (d*100.0)%1 <= 0.00001;
        }

        /// <summary>
        /// The labels are those of the category axis of a stacked bar series on the secondary
        /// axes; showTickMarks false leaves that axis without tick marks between them.
        /// </summary>
        protected void OutputAxisLabels(IxmeRa.Statistics.Plots.Axis a, bool fVerticalAxis, bool showTickMarks)
        {
            // Both checks are preconditions: units fix the bar width, and the labels are placed
            // between ticks.
            double units = a.Scale.Units;
            Verify.Assert(!Maths.IsNaN(units));
            Verify.Assert(a.HasBetweenTickMarkLabels);

            // Each label is a zero-height bar one unit wide with no gap, so only its category
            // label shows. The stacked bar or column type depends on which axis carries the
            // labels, and Add merges repeated calls into the same "Axis labels" series.
            var bs = Add(new BarSeries("Axis labels", units, 0)
                             {
                                 ShowInLegend = false, Axis = a,
                                 Type = fVerticalAxis ? XlChartType.xlBarStacked : XlChartType.xlColumnStacked
                             });

            // Bars are placed by their tick value; BarSeries.Output maps each value to a category
            // slot by (value − minimum) / units.
            foreach (IxmeRa.Statistics.Plots.Axis.TickMark tm in a.TickMarks)
            {
                // A tick at or beyond the scale maximum would start a bar outside the axis, so it
                // is skipped.
                if (tm.Value < a.Scale.Max)
                    bs.AddBar(tm.Value, 0, tm.Label ?? "");
            }

            // Both settings go to the secondary X axis, which carries the category labels of this
            // bar series.
            if (fVerticalAxis)
            {
                Chart.HasXSecondaryAxis = true;
                XSecondaryAxis.TickLabelsOrientation = XlTickLabelOrientation.xlTickLabelOrientationUpward;
            }
            // Switching the secondary X axis on before changing it keeps the access valid when
            // nothing else enabled it.
            if (!showTickMarks)
            {
                Chart.HasXSecondaryAxis = true;
                XSecondaryAxis.MajorTickMark = XlTickMark.xlTickMarkNone;
            }
        }


        /// <summary>
        /// rotateLabels turns the labels upward; topAxis draws the axis along the top instead
        /// (OutputXCustomAxisTop).
        /// </summary>
        protected void OutputXCustomAxis(IxmeRa.Statistics.Plots.Axis a, bool rotateLabels = false, bool topAxis = false)
        {
            // The top variant has its own offsets and crossing, so it is handled entirely by
            // OutputXCustomAxisTop.
            if (topAxis)
            {
                OutputXCustomAxisTop(a);
                return;
            }
            // Draws the X axis as series along the Y scale minimum. Labels sit 3 points below,
            // converted to Y units; ticks within half a point of X units of the maximum are
            // dropped. Labels read upward in vertical orientation or when rotation is asked for.
            OutputCustomAxis(a, true, Plot.YAxis.Scale.Min, YFromPoints(3),
                             XFromPoints(0.5f), Orientation == Orientation.Vertical ? IxmeRa.Statistics.Plots.Plot.LabelPositions.Left : IxmeRa.Statistics.Plots.Plot.LabelPositions.Below,
                             Orientation == Orientation.Vertical || rotateLabels ? XlOrientation.xlUpward : XlOrientation.xlHorizontal);
            _makeXLabelWhite = true;
        }

        /// <summary>
        /// Same as OutputXCustomAxis, but along the Y scale maximum with labels 3 points above.
        /// </summary>
        protected void OutputXCustomAxisTop(IxmeRa.Statistics.Plots.Axis a)
        {
            OutputCustomAxis(a, true, Plot.YAxis.Scale.Max, -YFromPoints(3),
                             XFromPoints(0.5f), Orientation == Orientation.Vertical ? IxmeRa.Statistics.Plots.Plot.LabelPositions.Right : IxmeRa.Statistics.Plots.Plot.LabelPositions.Above,
                             Orientation == Orientation.Vertical ? XlOrientation.xlUpward : XlOrientation.xlHorizontal);
            _makeXLabelWhite = true;
            // The native X axis also moves to the Y maximum, so its white labels reserve space at
            // the top where the drawn labels are.
            _xaxisCrossesAt = XlAxisCrosses.xlAxisCrossesMaximum;
        }

        /// <summary>
        /// Labels read upward in horizontal orientation and run horizontally in vertical
        /// orientation.
        /// </summary>
        protected void OutputYCustomAxis(IxmeRa.Statistics.Plots.Axis a)
        {
            OutputYCustomAxis(a, !(Orientation == Orientation.Vertical));
        }

        protected void OutputYCustomAxis(IxmeRa.Statistics.Plots.Axis a, bool labelVertical)
        {
            // Draws the Y axis along the X scale minimum with labels 3 points to the left in X
            // units; ticks are trimmed half a point of Y units from the maximum.
            OutputCustomAxis(a, false, Plot.XAxis.Scale.Min, XFromPoints(3),
                             YFromPoints(0.5f), Orientation != Orientation.Vertical ? IxmeRa.Statistics.Plots.Plot.LabelPositions.Left : IxmeRa.Statistics.Plots.Plot.LabelPositions.Below,
                             labelVertical ? XlOrientation.xlUpward : XlOrientation.xlHorizontal);
            _makeYLabelWhite = true;
        }

        protected void OutputYCustomAxisTop(IxmeRa.Statistics.Plots.Axis a)
        {
            // Right-hand Y axis along the X scale maximum, with labels 3 points to the right.
            OutputCustomAxis(a, false, Plot.XAxis.Scale.Max, -XFromPoints(3),
                             YFromPoints(0.5f), Orientation != Orientation.Vertical ? IxmeRa.Statistics.Plots.Plot.LabelPositions.Right : IxmeRa.Statistics.Plots.Plot.LabelPositions.Above,
                             Orientation == Orientation.Horizontal ? XlOrientation.xlUpward : XlOrientation.xlHorizontal);
            _makeYLabelWhite = true;
            // Moves the native Y axis to the X maximum so its hidden labels reserve space on that
            // side.
            _yaxisCrossesAt = XlAxisCrosses.xlAxisCrossesMaximum;
        }

        /// <summary>
        /// Draws an axis from two XY series: one carrying short horizontal-line markers at each
        /// inner tick, the other carrying labels between ticks. coord fixes the position on the
        /// other axis; horizontal decides whether tick values go into X or Y.
        /// </summary>
        protected void OutputCustomAxis(IxmeRa.Statistics.Plots.Axis a, bool horizontal, double coord, double szTickMarkLabel, double szTickMark, IxmeRa.Statistics.Plots.Plot.LabelPositions xlDataLabelPosition, XlOrientation dataLabelOrientation)
        {
            // Both series are RemoveIfUnused, so an axis with no inner ticks or labels leaves
            // nothing on the chart.
            XYSeries xyAxis = Add(new XYSeries("_axisLine", false)
            {
                ShowInLegend = false,
                ShowDataLabels = true,
                DataLabelPosition = xlDataLabelPosition,
                DataLabelOrientation = dataLabelOrientation,
                DataLabelStyle = PlotStyle.Current.AxisText,
                FixedPointSize = 4,
                PointStyle = new PointStyle {Symbol = Core.Symbols.HLine, Color = PlotStyle.Current.Axis.Color},
                RemoveIfUnused = true
            });

            // Same label placement and style as the tick series, but with no marker, so only the
            // label text shows.
            XYSeries xyAxisLabels = Add(new XYSeries("_axisLabels", false)
            {
                ShowInLegend = false,
                ShowDataLabels = true,
                DataLabelPosition = xlDataLabelPosition,
                DataLabelOrientation = dataLabelOrientation,
                DataLabelStyle = PlotStyle.Current.AxisText,
                RemoveIfUnused = true
            });

            // Setting units to the whole range leaves the native axis with only end ticks; the
            // custom ticks and labels are drawn as series points instead.
            a.Scale.Units = a.Scale.Range;

            // The plot axis's Units was just set to its whole range, so later readers of this axis
            // object see that value too.
            foreach (IxmeRa.Statistics.Plots.Axis.TickMark tickMark in a.TickMarks)
            {
                // Ticks on the minimum, and those within one tick-mark size of the maximum, are
                // not drawn, so they do not sit on the plot edge.
                if (tickMark.Value > a.Scale.Min && tickMark.Value < (a.Scale.Max - szTickMark))
                {
                    // ticks
                    XYSeries.XYPoint ticksPoint;
                    // With horizontal false the tick value goes on the Y coordinate; otherwise on
                    // X, at the fixed coord.
                    if (!horizontal)
                        ticksPoint = xyAxis.AddPoint(coord, tickMark.Value, -1);
                    else ticksPoint = xyAxis.AddPoint(tickMark.Value, coord, -1);

                    // With custom ticks and no between-tick labels, each tick point carries its
                    // own label; between-tick labels come only from the loop below.
                    if (a.HasCustomTickMarks && !a.HasBetweenTickMarkLabels)
                        ticksPoint.Label = tickMark.Label;
                }
            }

            // we need to do all points, to produce the ticks, but we need the iteration
            // as described below for the labels
            if (a.HasBetweenTickMarkLabels)
            {
                // the aim is to centre the labels between the ticks
                // while only iterating through all of the data once
                IxmeRa.Statistics.Plots.Axis.TickMark prev = null;
                // With ticks at 0, 10 and 20 labelled A, B and C, A goes at 5 and B at 15; the
                // last tick's label has no following tick and is not drawn. Each label is offset
                // from coord by szTickMarkLabel.
                foreach (IxmeRa.Statistics.Plots.Axis.TickMark tickMark in a.TickMarks)
                {
                    if (prev == null)
                    {
                        prev = tickMark;
                        continue;
                    }

                    // Repeated tick values are skipped, so a label is placed only between two
                    // distinct ticks, at their midpoint.
                    if (prev.Value != tickMark.Value)
                    {
                        //draw a new label always on two consecutive ticks
                        if (!string.IsNullOrEmpty(prev.Label))
                        {
                            if (!horizontal)
                            {
                                xyAxisLabels.AddPoint(new XYSeries.XYPoint(coord + szTickMarkLabel, (tickMark.Value + prev.Value) / 2)
                                                      {Label = prev.Label}, -1);
                            }
                            else
                            {
                                xyAxisLabels.AddPoint(new XYSeries.XYPoint((tickMark.Value + prev.Value) / 2, coord + szTickMarkLabel)
                                                      {Label = prev.Label}, -1);
                            }
                        }
                        prev = tickMark;
                    }
                }
            }
        }

        /// <summary>
        /// Read by FormatLegend; Output overwrites it from the plot before rendering.
        /// </summary>
        public bool ShowLegend 
        { 
            get { return _showLegend; } 
            set { _showLegend = value; }
        }

        #endregion

        /// <summary>
        /// For a pie the area is squared and centred; 300 by 200 at (10, 10) becomes 200 by 200 at
        /// (60, 10).
        /// </summary>
        public void SetPlotArea(RectangleD plotArea)
        {
            if (_isPieChart)
            {
                double min = Math.Min(plotArea.Width, plotArea.Height);
                plotArea.Left += (plotArea.Width - min) / 2;
                plotArea.Top += (plotArea.Height - min) / 2;
                plotArea.Width = plotArea.Height = min;
            }
            Chart.PlotArea = plotArea;
        }

        #region Legend management - legend is the particular series that show in the legend

        /// <summary>
        /// Legend size measured by FormatLegend and reapplied by RepositionLegend, which
        /// FinalFormat calls after the plot area changes.
        /// </summary>
        protected internal double heightLegend;
        protected internal double widthLegend;
        /// <summary>
        /// Hides legend entries for series not shown in the legend and sizes the legend from the
        /// entries that remain.
        /// </summary>
        protected void FormatLegend(XlLegendPosition position = XlLegendPosition.xlLegendPositionRight)
        {
            // Turning the legend off first means no legend is left over when ShowLegend is false.
            Chart.HasLegend = false;
            if (ShowLegend)
            {
                Chart.HasLegend = true;
                Legend l = Chart.Legend;
                StyleRenderers.ApplyStyle(l, PlotStyle.Current.Legend);

                // The legend is kept out of Excel's automatic layout and moved to the top left;
                // MaximisePlotarea and RepositionLegend place it.
                l.IncludeInLayout = false;
                l.Position = position;
                l.Left = 0.0;
                l.Top = 0.0;

                // iLegend ends one above the number of visible entries. With A shown, B hidden, C
                // shown and D hidden, the recorded indices are 2 and 3 and iLegend is 3.
                int iLegend = 1;
                // Deleting entry 2 (B) moves C to 2 and D to 3, so deleting entry 3 then removes
                // D.
                var ahideLegends = new List<int>();
                if (!_isPieChart)
                {
                    for (int pass = 0; pass < 2; pass++)
                    {
                        // Legend indices are counted in the order Excel lists entries: bar and
                        // area series first, reversed for stacked columns, then the rest; hidden
                        // entries record the index they will occupy.
                        foreach (var series in pass == 0
                                                   ? _barsInReverse ? _series.Where(s => s.IsInLegendFirstGroup).Reverse() : _series.Where(s => s.IsInLegendFirstGroup)
                                                   : _series.Where(s => !s.IsInLegendFirstGroup))
                        {
                            if (series.ShowInLegend)
                            {
                                iLegend++;
                            }
                            else ahideLegends.Add(iLegend);
                        }
                    }
                }
                else
                {
                    // For slices labelled A, "" and B, the hidden list is [2] and iLegend becomes
                    // 3 − 1 + 1 = 3.
                    iLegend = l.Count;
                    int index = 1;
                    for (int id = 0; id < iLegend; id++)
                    {
                        // In a pie the legend shows one entry per slice, and slices with no label
                        // are hidden.
                        if (string.IsNullOrEmpty(((PieSeries) _series[0])[id].XLabel))
                            ahideLegends.Add(index);
                        else index++;
                    }
                    iLegend = iLegend - ahideLegends.Count + 1;
                }

                // Entries are deleted in ascending recorded order; each recorded index already
                // accounts for the earlier deletions.
                foreach (int i in ahideLegends)
                {
                    // Entries are addressed 1-based, in the positions recorded above.
                    var le = l[i];
                    le.Delete();
                }

                #region Adjust Legend Positioning and Size

                if (Chart.HasLegend)
                {
                    double heightMaxLocal = 0, widthMaxLocal = 0;
                    // The largest entry height and width across the remaining entries decide the
                    // legend's size.
                    for (int i = l.Count; i > 0; i--)
                    {
                        heightMaxLocal = Math.Max(heightMaxLocal, l[i].Height);
                        widthMaxLocal = Math.Max(widthMaxLocal, l[i].Width);
                    }

                    // The legend height allows about 20 points per entry when Excel reports zero
                    // height, plus 5 points spacing.
                    SetLegendPosition((iLegend - 1)*((heightMaxLocal == 0 ? 20.0 : heightMaxLocal) + 5.0), widthMaxLocal + 4.0);
                }

                #endregion
            }
        }

        /// <summary>
        /// Stores the measured size so later RepositionLegend calls reuse it.
        /// </summary>
        private void SetLegendPosition(double height, double width)
        {
            heightLegend = height;
            widthLegend = width;

            RepositionLegend();
        }

        /// <summary>
        /// Places the legend at the chart's right edge, inset by PlotareaMargin, and centres it
        /// vertically on the plot area. With the plot area at top 10 and height 200 and a legend 60
        /// high, the legend top is 80.
        /// </summary>
        protected virtual void RepositionLegend()
        {
            if (Chart.HasLegend)
            {
                Legend l = Chart.Legend;
                l.Left = Chart.Width - PlotareaMargin - widthLegend;
                l.Width = widthLegend;

                l.Top = (double) Chart.PlotArea.Top + ((double) Chart.PlotArea.Height - heightLegend) / 2.0;
                l.Height = heightLegend;
            }
        }

        /// <summary>
        /// Converts a distance in points to Y-axis units using the expected chart height, e.g. a
        /// range of 100 on a 200-point-high chart makes 3 points equal 1.5 units.
        /// </summary>
        public double YFromPoints(float points)
        {
            return Plot.YAxis.Scale.Range * (points / _expectedBounds.Height);
        }

        /// <summary>
        /// Converts points to X-axis units using the expected chart width; a range of 50 on a
        /// 500-point-wide chart makes 3 points 0.3 units.
        /// </summary>
        public double XFromPoints(float points)
        {
            return Plot.XAxis.Scale.Range * (points / _expectedBounds.Width);
        }

        #endregion Legend management - legend is the particular series that show in the legend

        #region Series factory

        /// <summary>
        /// Set when a stacked column series initialises; FormatLegend then counts the first group
        /// of series in reverse.
        /// </summary>
        protected bool _barsInReverse;

        /// <summary>
        /// CanCombine requires the same runtime type, so the found series has the type of s and the
        /// cast holds.
        /// </summary>
        public T Add<T>(T s) where T : Series
        {
            // A series matching an existing one is merged into it; the existing instance is
            // returned and the new one is never initialised or added to the chart.
            T signature = (T) _series.Find(_s => _s.CanCombine(s));
            // Only a new series is initialised, which is when its Excel series is created.
            if (signature == null)
            {
                _series.Add(s);
                s.Initialise(this);
                return s;
            }

            return signature;
        }

        /// <summary>
        /// Adds legend copies of series drawn on other charts, in their legend order (series of
        /// equal order keep theirs); copies that match merge, as Add merges them.
        /// </summary>
        public void AddSorted(List<Series> series)
        {
            foreach (Series s in System.Linq.Enumerable.OrderBy(series, x => x.Order))
                Add(s.CloneForLegend());
        }

        /// <summary>
        /// Legend entry showing only a line.
        /// </summary>
        public void AddLegend(string label, LineStyle lineStyle, int order = Int32.MaxValue)
        {
            AddLegend(label, lineStyle, PointStyle.None, order);
        }

        public void AddLegend(string label, PointStyle pointStyle, int order = Int32.MaxValue)
        {
            AddLegend(label, LineStyle.None, pointStyle, order);
        }

        /// <summary>
        /// A legend-only entry: IsDummy makes Output apply its styles without writing points, and
        /// RemoveIfUnused false keeps it through RemoveUnused although it has no data.
        /// </summary>
        public void AddLegend(string label, LineStyle lineStyle, PointStyle pointStyle, int order = Int32.MaxValue)
        {
            Add(new XYSeries(label, false)
                    {
                        LineStyle = lineStyle,
                        PointStyle = pointStyle,
                        ShowInLegend = true,
                        IsDummy = true,
                        RemoveIfUnused = false,
                        Order = order
                    });
        }

        /// <summary>
        /// Area entries are not added to the chart yet; Output adds them after the data series so
        /// they follow them in the legend.
        /// </summary>
        public void AddLegend(string label, FillStyle fillStyle, int order = Int32.MaxValue)
        {
            _areaSeriesLegends.Add(new AreaSeries(label, 1)
            {
               FillStyle=fillStyle,
               ShowInLegend = true,
               IsDummy = true,
               RemoveIfUnused = false,
               Order = order
           });
        }

        /// <summary>
        /// Turns each of the plot's legend entries into a legend-only series. A fill style makes an
        /// area entry; otherwise missing line or point styles become None.
        /// </summary>
        public void RenderLegends()
        {
            if (Plot != null)
            {
                foreach (IxmeRa.Statistics.Plots.Plot.LegendEntry legend in Plot.Legends)
                {
                    if (legend.FillStyle != null)
                        AddLegend(legend.Label, legend.FillStyle, Int32.MaxValue);
                    else AddLegend(legend.Label, legend.LineStyle ?? LineStyle.None,
                                   legend.PointStyle ?? PointStyle.None, Int32.MaxValue);
                }
            }
        }

        #region Styling

        /// <summary>
        /// Set by XY series during sampling and read by FinalFormat to add the note.
        /// </summary>
        protected bool UsingRandomSample { get; set; }


        /// <summary>
        /// Counts from iFrom up to and including iTo in steps of iStep; 1, 4, 2 yields 1 and 3.
        /// </summary>
        private static IEnumerable<double> Sequence(double iFrom, double iTo, double iStep)
        {
            for (double i = iFrom; i <= iTo; i += iStep)
                yield return i;
        }

        /// <summary>
        /// One series per level of the styles dimension, varying the point style (varyPoint; a
        /// level's entry in pointStyles, when given, is used as it is) and the line colour
        /// (varyLine) by level.
        /// </summary>
        protected XYSeries[] CreateStyleSeries(PointStyle basePointStyle, LineStyle baseLineStyle,
                                               Dimension dimension, bool showDataLabels, bool showInLegend,
                                               bool varyPoint, bool varyLine,
                                               string label, XYSeries seriesDefault, IList<PointStyle> pointStyles = null)
        {
            // Stays null when no dimension is given.
            XYSeries[] xYSeries = null;
            if (dimension != null)
            {
                // A heading entry with order 0 sits above the levels, which take orders 1 to
                // Count, each indented four spaces.
                if (showInLegend) AddLegend(label, PointStyle.None, 0);

                xYSeries = new XYSeries[dimension.Count];
                for (int i = 0; i < dimension.Count; i++)
                {
                    // A supplied per-level point style wins even when varyPoint is false.
                    PointStyle ps = pointStyles != null && i < pointStyles.Count && pointStyles[i] != null ? pointStyles[i]
                                    : varyPoint ? GetPointStyle(dimension, i, basePointStyle) : null;
                    // A null line style means the level's colour matches the base, or the level
                    // has no colour style.
                    LineStyle ls = varyLine ? GetLineStyle(dimension, i, baseLineStyle) : null;

                    // A level that gets no distinct style reuses the supplied default series
                    // instead of creating a new one.
                    xYSeries[i] =
                        ps == null && ls == null ?
                        seriesDefault
                        :
                        CreateXYSeries(ps ?? basePointStyle, ls ?? baseLineStyle,
                                       "    " + dimension.GetLevel(i), showDataLabels, showInLegend, true, i + 1);
                }
                // An empty-label entry ordered after all levels separates the group in the legend;
                // a single space keeps ShowInLegend true, since it requires a non-empty name.
                if (showInLegend) AddLegend(" ", PointStyle.None, dimension.Count + 2);
            }

            return xYSeries;
        }

        /// <summary>
        /// Creates or reuses an XY series. Its data labels take the point style's colour, and by
        /// default it is dropped when it ends up with no points.
        /// </summary>
        protected XYSeries CreateXYSeries(PointStyle basePointStyle, LineStyle baseLineStyle, string label,
                                          bool showDataLabels, bool showInLegend = true, bool removeIfUnused = true, int order=Int32.MaxValue,
                                          Charts.Plot.LabelPositions datalabelPosition = Charts.Plot.LabelPositions.Above)
        {
            // Add may return an existing series with the same name and styles, so callers can get
            // a series that already holds points.
            XYSeries yp = Add(new XYSeries(label, false)
                                {
                                    Order = order,
                                    ShowInLegend = showInLegend,
                                    RemoveIfUnused = removeIfUnused,
                                    PointStyle = basePointStyle,
                                    LineStyle = baseLineStyle,
                                    ShowDataLabels = showDataLabels,
                                    DataLabelPosition = datalabelPosition,
                                    DataLabelStyle = PlotStyle.Current.Labels.For(basePointStyle.Color)
                                });
            return yp;
        }

        /// <summary>
        /// Returns a point style for a level or null when the level adds nothing over the base. A
        /// null coding means the dimension has no custom styles: symbols then cycle through the
        /// style definition's list, so with 5 symbols level 7 gets symbol 2, and colours come from
        /// the palette.
        /// </summary>
        protected static PointStyle GetPointStyle(IDimension groups, int i,
                                                  PointStyle basePointStyle)
        {
            CodingStyle coding;
            if (HasNoStyleAssigned(groups, i, Requires.ColorOrSymbol, out coding))
                return null;

            // Transparency is applied to the base before the comparisons, so a style differing
            // only by transparency is not counted as distinct.
            basePointStyle = basePointStyle.WithTransparency(PlotStyle.Current.Transparency);
            PointStyle ps = basePointStyle;
            bool fValid = false;

            if (coding == null || coding.HasSymbol)
            {
                ps = ps.For(coding != null
                                               ? coding.Symbol
                                               : StyleDefinition.Current.Chart.Symbols[
                                                   i % (StyleDefinition.Current.Chart.Symbols.Length)].Symbol)
                    .WithFillPoint(coding != null
                                        ? coding.Filled
                                        : StyleDefinition.Current.Chart.Symbols[
                                            i%(StyleDefinition.Current.Chart.Symbols.Length)].Filled);
                // The style counts as distinct only if symbol, fill or colour differ from the
                // base; otherwise null is returned and the caller falls back to the default.
                fValid = ps.Symbol != basePointStyle.Symbol || ps.FillPoint != basePointStyle.FillPoint;
            }

            // Colour is taken when the dimension is unstyled or the coding has a colour.
            if (coding == null || coding.HasColor)
            {
                ps = ps.For(GetCodingStyleColor(i, groups.Count, coding, basePointStyle.Color));
                fValid = fValid || (ps.Color != basePointStyle.Color);
            }

            return fValid ? ps : null;
        }

        /// <summary>
        /// Like GetPointStyle, but varies colour only; null when the level's colour equals the
        /// base.
        /// </summary>
        protected static LineStyle GetLineStyle(IDimension groups, int i, LineStyle baseLineStyle)
        {
            CodingStyle coding;
            if (HasNoStyleAssigned(groups, i, Requires.Color, out coding))
                return null;

            LineStyle ls = baseLineStyle;
            bool fValid = false;

            if (coding == null || coding.HasColor)
            {
                ls = ls.For(GetCodingStyleColor(i, groups.Count, coding, baseLineStyle.Color));
                fValid = fValid || (ls.Color != baseLineStyle.Color);
            }

            return fValid ? ls : null;
        }

        /// <summary>
        /// usedDefault reports whether the level had no colour of its own and colorDefault was
        /// returned.
        /// </summary>
        protected static Color GetFillColor(IDimension groups, int i, Color colorDefault, out bool usedDefault)
        {
            return GetColor(groups, i, colorDefault, out usedDefault);
        }

        protected static Color GetFillColor(IDimension groups, int i, Color colorDefault)
        {
            bool usedDefault;
            return GetFillColor(groups, i, colorDefault, out usedDefault);
        }

        private static Color GetColor(IDimension groups, int i, Color colorDefault)
        {
            bool usedDefault;
            return GetColor(groups, i, colorDefault, out usedDefault);
        }

        /// <summary>
        /// An unstyled dimension gives a palette colour, and a transparent coding falls back to
        /// colorDefault.
        /// </summary>
        private static Color GetColor(IDimension groups, int i, Color colorDefault, out bool usedDefault)
        {
            CodingStyle coding;
            usedDefault = HasNoStyleAssigned(groups, i, Requires.Color, out coding);
            if (usedDefault) return colorDefault;

            return GetCodingStyleColor(i, groups.Count, coding, colorDefault);
        }

        /// <summary>
        /// False with a null style when the level is not a Coding or its codings have no custom
        /// styles; callers then use defaults. True when the level's style is null, or is
        /// transparent and only colour is wanted. Otherwise true only when colour-or-symbol is
        /// wanted and the style is None.
        /// </summary>
        private static bool HasNoStyleAssigned(IDimension groups, int i, Requires required, out CodingStyle codingStyle)
        {
            Coding fs = groups.GetLevel(i) as Coding;
            bool styledDimension = fs != null && fs.Codings.HasCustomStyles;

            codingStyle = styledDimension ? fs.Style : null;

            if (!styledDimension)
                return false;

            // For a pure colour requirement a transparent coding counts as no style; for
            // colour-or-symbol a style marked None counts as none.
            if (fs.Style != null
                && (required != Requires.Color || !fs.Style.IsTransparent))
            {
                return required == Requires.ColorOrSymbol && fs.Style.IsNone;
            }

            return true;
        }

        /// <summary>
        /// A null coding picks colour i of count from the current palette.
        /// </summary>
        private static Color GetCodingStyleColor(int i, int count, CodingStyle codingStyle, Color colorDefault)
        {
            if (codingStyle == null)
                return PlotStyle.Current.GetColour(i, count);

            return codingStyle.IsTransparent ? colorDefault : codingStyle.Color;
        }

        /// <summary>
        /// Which parts of a coding style the caller needs, deciding whether a transparent or None
        /// style counts as no style.
        /// </summary>
        private enum Requires
        {
            Color,
            ColorOrSymbol
        }
        #endregion

        #endregion

        /// <summary>
        /// Returns whatever image the chart wrapper captures.
        /// </summary>
        public Bitmap CaptureImage()
        {
            return Chart.CaptureImage();
        }

        /// <summary>
        /// Draws a reference line as an XY series named after its label. It appears in the legend
        /// only when the label is not drawn on the line.
        /// </summary>
        protected void RenderReferenceLine(Charts.Plot.ReferenceLineBase rl)
        {
            // Label text runs horizontally when the line's label setting matches horizontal
            // orientation, and downward otherwise.
            var xyRefLine = Add(new XYSeries(rl.Label ?? "Reference line", false)
                                    {ShowInLegend = !rl.ShowLabelOnLine, 
                                        LineStyle = rl.LineStyle,
                                        ShowDataLabels = true,
                                        DataLabelPosition = rl.LabelPosition,
                                        DataLabelOrientation = (rl.IsLabelHorizontal == (Orientation == Orientation.Horizontal)? XlOrientation.xlHorizontal : XlOrientation.xlDownward)
                                    });

            // firstPoint still true after the loop means the line had no points, and the on-line
            // label is skipped.
            bool firstPoint = true;
            PointD prev = new PointD();
            foreach (PointD point in rl.IterateLine(Plot))
            {
                // The first point carries no line, so the reference line does not connect to
                // whatever the merged series drew before.
                xyRefLine.AddPoint(point.X, point.Y, firstPoint ? LineStyle.None : null, -1);
                firstPoint = false;
                prev = point;
            }

            if (rl.ShowLabelOnLine && !firstPoint && !string.IsNullOrEmpty(rl.Label))
            {
                // The label point sits 3 points left of and below the last point, converted to
                // axis units, and has no line so nothing joins it.
                xyRefLine.AddPoint(new XYSeries.XYPoint(prev.X - XFromPoints(3), prev.Y - YFromPoints(3))
                                       {LineStyle = LineStyle.None, Label = rl.Label}, -1);
            }
        }

        /// <summary>
        /// Draws a reference band's lower and upper ends as XY points. When the band runs across
        /// the chart (Y-axis bands in horizontal, X-axis bands in vertical), labels go above and
        /// horizontal; otherwise right and downward.
        /// </summary>
        protected void RenderReferenceBand(Charts.Plot.ReferenceBand rb)
        {
            bool belowThreshold = (rb.PlotOnAxis == Charts.Plot.PlotOnAxis.YAxis && Orientation == Orientation.Horizontal) ||
                                  (rb.PlotOnAxis == Charts.Plot.PlotOnAxis.XAxis && Orientation == Orientation.Vertical);

            var xyRefLine = Add(new XYSeries(rb.Label ?? "Reference band", false)
            {
                ShowInLegend = !rb.ShowLabelOnBand,
                LineStyle = rb.LineStyle,
                ShowDataLabels = true,
                DataLabelPosition = belowThreshold ? Charts.Plot.LabelPositions.Above : Charts.Plot.LabelPositions.Right,
                DataLabelOrientation = belowThreshold ? XlOrientation.xlHorizontal : XlOrientation.xlDownward
            });

            // Insertion index for lower ends; −1 until the first band is added.
            int firstpt = -1;
            Charts.Plot.ReferenceBand.Band prev = new Charts.Plot.ReferenceBand.Band();
            foreach (Charts.Plot.ReferenceBand.Band band in rb.IterateBands(Plot))
            {
                // The band is built with points inserted at firstpt, growing each pass, so lower
                // ends and upper ends are laid down in the order that forms a single outline.
                xyRefLine.AddPoint(rb.PlotOnAxis == Charts.Plot.PlotOnAxis.YAxis ? band.coordinate : band.band.Lower,
                                   rb.PlotOnAxis == Charts.Plot.PlotOnAxis.YAxis ? band.band.Lower : band.coordinate,
                                   firstpt == -1 ? LineStyle.None : null, firstpt);
                xyRefLine.AddPoint(rb.PlotOnAxis == Charts.Plot.PlotOnAxis.YAxis ? band.coordinate : band.band.Upper,
                                   rb.PlotOnAxis == Charts.Plot.PlotOnAxis.YAxis ? band.band.Upper : band.coordinate,
                                   firstpt == -1 ? LineStyle.None : null, -1);

                // Tracing bands 1 to 3 on an empty series: the list ends as L1, L2, L3, U1, U2,
                // U3. L1 and U1 carry no line, so the lower ends and the upper ends each form
                // their own line.
                if (firstpt == -1) firstpt = xyRefLine.Count - 1;
                else firstpt++;
                prev = band;
            }

            // For a Y-axis band the label sits at the X maximum, 3 points below the last band's
            // upper end; for an X-axis band it sits at the Y maximum, 3 points left of it.
            if (rb.ShowLabelOnBand && firstpt != -1 && !string.IsNullOrEmpty(rb.Label))
            {
                // cap the label between plot area bounds
                xyRefLine.AddPoint(new XYSeries.XYPoint(rb.PlotOnAxis == Charts.Plot.PlotOnAxis.YAxis ? Plot.XAxis.Scale.Max : prev.band.Upper - XFromPoints(3),
                                                        rb.PlotOnAxis == Charts.Plot.PlotOnAxis.YAxis ? prev.band.Upper - YFromPoints(3) : Plot.YAxis.Scale.Max)
                                       { LineStyle = LineStyle.None, Label = rb.Label }, -1);
            }
        }

        /// <summary>
        /// Base for every chart series: data is collected first, Initialise creates the Excel
        /// series when Add accepts it, and Output writes cells and formatting.
        /// </summary>
        public abstract class Series
        {
            /// <summary>
            /// The Excel series, created in each subclass's Initialise; null until then.
            /// </summary>
            protected internal IxmeRa.ExcelAddin.Excel.Series _series;
        
            private XlOrientation _dataLabelOrientation = XlOrientation.xlHorizontal;
            /// <summary>
            /// Marks a legend-only series: Output applies its styles but writes no data.
            /// </summary>
            protected internal bool IsDummy;
            /// <summary>
            /// Sort key used by AddSorted and legend entry helpers; int.MaxValue by default, so
            /// unordered entries sort last.
            /// </summary>
            int _order = int.MaxValue;
            private bool _showInLegend;

            /// <summary>
            /// Series show in the legend by default, subject to having a name.
            /// </summary>
            protected Series(string name)
            {
                Name = name;
                ShowInLegend = true;
            }

            /// <summary>
            /// Lower values come first when AddSorted orders series.
            /// </summary>
            public int Order
            {
                get { return _order; }
                set { _order = value; }
            }
            /// <summary>
            /// Set by Initialise; the point conversions and orientation are read through it during
            /// Output.
            /// </summary>
            public ExcelPlotRenderer Renderer { get; protected internal set; }

            public abstract Series CloneForLegend();

            /// <summary>
            /// Series merge only when they have the same runtime type, name, legend flag and
            /// removal flag; subclasses add style checks.
            /// </summary>
            public virtual bool CanCombine(Series with)
            {
                return
                    (GetType() == with.GetType()) &&
                    Name == with.Name &&
                    ShowInLegend == with.ShowInLegend &&
                    RemoveIfUnused == with.RemoveIfUnused;
            }

            /// <summary>
            /// Subclasses call this first, then create their Excel series, which needs Renderer.
            /// </summary>
            protected internal virtual void Initialise(ExcelPlotRenderer r)
            {
                Renderer = r;
            }

            /// <summary>
            /// Writes the series' data into cells from rgData and links them to the Excel series.
            /// </summary>
            protected internal abstract void Output(IReportAllocateData rgData);

            public string Name { get; set; }

            public bool ShowInLegend
            {
                // A series without a name never shows in the legend, whatever the flag says.
                get { return _showInLegend && !string.IsNullOrEmpty(Name); }
                set { _showInLegend = value; }
            }

            public bool RemoveIfUnused { get; set; }

            /// <summary>
            /// Whether the series holds data; RemoveUnused drops unused series flagged
            /// RemoveIfUnused.
            /// </summary>
            public abstract bool IsUsed { get; }
            /// <summary>
            /// True for bar, area and pie series. FormatLegend counts these first, matching the
            /// order in which their entries appear in the legend.
            /// </summary>
            public abstract bool IsInLegendFirstGroup { get; }

            #region Data Labels


            public IxmeRa.Statistics.Plots.Plot.LabelPositions DataLabelPosition { get; set; }

            /// <summary>
            /// Maps a plot label position to Excel's. Default becomes Above and TopRight becomes
            /// Right.
            /// </summary>
            protected XlDataLabelPosition ToExcelLabelPosition(IxmeRa.Statistics.Plots.Plot.LabelPositions lp)
            {
                switch (lp)
                {
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Default:
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Above:
                        return XlDataLabelPosition.xlLabelPositionAbove;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Below:
                        return XlDataLabelPosition.xlLabelPositionBelow;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Center:
                        return XlDataLabelPosition.xlLabelPositionCenter;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Left:
                        return XlDataLabelPosition.xlLabelPositionLeft;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.Right:
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.TopRight:
                        return XlDataLabelPosition.xlLabelPositionRight;
                    case IxmeRa.Statistics.Plots.Plot.LabelPositions.OutsideEnd:
                        return XlDataLabelPosition.xlLabelPositionOutsideEnd;

                    // Offset positions such as Bottom or the on-axis corners throw here; XYSeries
                    // converts them to native ones before calling.
                    default: throw new NotSupportedException("Unsupported LabelPosition");
                }
            }

            public TextStyle DataLabelStyle { get; set; }

            public XlOrientation DataLabelOrientation
            {
                get { return _dataLabelOrientation; }
                set { _dataLabelOrientation = value; }
            }

            public bool ShowDataLabels { get; set; }


            /// <summary>
            /// Only acts when ShowDataLabels is set; labels use DataLabelStyle or, without one, the
            /// current plot's label style.
            /// </summary>
            protected void ApplyDataLabels(Charts.Plot.LabelPositions dataLabelPosition)
            {
                if (ShowDataLabels)
                {
                    using (LCID.Set())
                    {
                        // The labels show the text set per point later, not the values.
                        _series.ApplyDataLabels(XlDataLabelsType.xlDataLabelsShowLabel);
                        var labels = _series.DataLabels();
                        labels.Position = ToExcelLabelPosition(dataLabelPosition);
                        labels.Orientation = DataLabelOrientation;
                        StyleRenderers.ApplyStyle(labels, DataLabelStyle ?? PlotStyle.Current.Labels);
                    }
                }
            }

            #endregion

            /// <summary>
            /// Supplies a per-point value by zero-based index.
            /// </summary>
            protected delegate T Get<T>(int i);

            /// <summary>
            /// Applies per-point styles, sizes and label texts. Null delegates mean no per-point
            /// value; points are visited by zero-based index and addressed in Excel from 1. The
            /// label delegate must be non-null when ShowDataLabels is set, because it is then
            /// called for every point.
            /// </summary>
            protected void ApplyPointStyles(int Count, Get<LineStyle> lineStyle, Get<PointStyle> pointStyle, Get<int> pointSize,
                                            Get<FillStyle> fillStyle, Get<string> label, LineStyle lineStyleDefault,
                                            PointStyle pointStyleDefault, FillStyle fillStyleDefault, IxmeRa.ExcelAddin.Excel.Series series)
            {

                // Only for a series with a default point style, on Excel major version 12 with
                // service pack 1 or 2.
                bool fixExcelBug = pointStyleDefault != null && (Application.Instance.MajorVersion == 12 && (Application.Instance.ServicePack == Application.ServicePacks.SP1 || Application.Instance.ServicePack == Application.ServicePacks.SP2));

                /*
                 * Bug is in excel versions 2007 SP1 and SP2.
                 */

                Renderer.YFromPoints(25f);

                using (LCID.Set())
                {
                    if (fixExcelBug)
                    {
                        // Bumping the series marker size forces these Excel versions to apply the
                        // per-point sizes set next.
                        series.COMObject.MarkerSize += 1;
                        if (Application.UseOptimisedNativeCalls)
                        {
                            ExcelExtensions.SetAllSeriesPointMarkerSize(series.COMObject, StyleRenderers.ToActualPointSize(pointStyleDefault, pointStyleDefault.FillPoint));
                        }
                        else
                        {
                            for (int i = 0; i < Count; i++)
                            {
                                series.Point(i + 1).MarkerSize = StyleRenderers.ToActualPointSize(pointStyleDefault, pointStyleDefault.FillPoint);
                            }
                        }
                    }

                    // ls, ps and fs come back null, and sz 0, when the matching delegate is
                    // absent.
                    for (int i = 0; i < Count; i++)
                    {
                        LineStyle ls = lineStyle == null ? null : lineStyle(i);
                        PointStyle ps = pointStyle == null ? null : pointStyle(i);
                        FillStyle fs = fillStyle == null ? null : fillStyle(i);
                        int sz = pointSize == null ? 0 : pointSize(i);

                        bool fLS = ls != null && !LineStyle.IsSame(ls, lineStyleDefault);
                        bool fPS = ps != null && !PointStyle.IsSame(ps, pointStyleDefault);
                        bool fFS = fs != null && !FillStyle.IsSame(fs, fillStyleDefault);
                        // A size counts only if it is positive and differs from the default
                        // marker's actual size.
                        bool fSZ = sz > 0 && sz != StyleRenderers.ToActualPointSize(pointStyleDefault, pointStyleDefault.FillPoint);

                        // Per-point formatting is applied only where a point differs from the
                        // series default, because every Point call is a separate cross-process
                        // call.
                        if (fFS || fLS || fPS || fSZ || ShowDataLabels)
                        {
                            // Only points that differ, or that need a label, are fetched from
                            // Excel.
                            Microsoft.Office.Interop.Excel.Point xlPoint = series.Point(i + 1);
                            if (fPS)
                                StyleRenderers.ApplyMarker(xlPoint, ps);

                            if (fSZ) xlPoint.MarkerSize = sz;

                            if (fFS)
                                StyleRenderers.ApplyFill(xlPoint, fs);

                            if (fLS)
                                StyleRenderers.ApplyLine(xlPoint, ls);

                            // A null label becomes empty text.
                            if (ShowDataLabels)
                                xlPoint.DataLabel.Text = (label(i) ?? "").MaxLength(30);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// An Excel scatter series built from points. Drawing helpers add points, a point's own
        /// line style formats the segment leading to it, and Output samples, adds shifted label
        /// copies, and writes X and Y columns.
        /// </summary>
        public class XYSeries : Series
        {
            private const int maxPointsBeforeReducingPointSize = 5000;
            private readonly List<XYPoint> al = new List<XYPoint>();
            /// <summary>
            /// Chooses the primary or secondary axis group; it takes part in CanCombine, so primary
            /// and secondary series never merge.
            /// </summary>
            private bool _secondary;

            public XYSeries() : this("")
            {
            }

            /// <summary>
            /// No line, no marker and labels above by default, so a series draws nothing until
            /// styles or point styles are set.
            /// </summary>
            public XYSeries(string name, bool secondary = false) : base(name)
            {
                _secondary = secondary;
                LineStyle = LineStyle.None;
                PointStyle = PointStyle.None;

                DataLabelPosition = Charts.Plot.LabelPositions.Above;
            }

            public LineStyle LineStyle { get; set; }
            public bool SmoothedLine { get; set; }

            public PointStyle PointStyle { get; set; }

            /// <summary>
            /// Marker size passed to the whole series in Output.
            /// </summary>
            public int FixedPointSize { get; set; }

            /// <summary>
            /// The angle of the data labels in degrees (0: DataLabelOrientation applies).
            /// </summary>
            public double DataLabelAngle { get; set; }

            public override bool IsInLegendFirstGroup
            {
                get { return false; }
            }

            public int Count
            {
                get { return al.Count; }
            }

            /// <summary>
            /// Gives direct access to collected points by index, so callers can change them before
            /// Output.
            /// </summary>
            public XYPoint this[int i]
            {
                get { return al[i]; }
                set { al[i] = value; }
            }

            /// <summary>
            /// Draws the path with the series' own line style.
            /// </summary>
            public void DrawPath(Path path)
            {
                DrawPath(path, null);
            }

            public void DrawBand(Path path) 
            {
                DrawBand(path, null);
            }

            /// <summary>
            /// With 8 points, mid is 3: points 0 to 3 form the upper edge, a jump with no line
            /// reaches point 4, and points 4 to 7 form the lower edge.
            /// </summary>
            public void DrawBand(Path path, LineStyle ls)
            {
                // The band path holds the upper edge followed by the lower edge; at the midpoint
                // the pen jumps to the lower edge without drawing a line.
                int mid = (path.Count/2) - 1;
                for (int i = 0; i < path.Count; i++)
                {
                    if (i == 0) MoveTo(path[i].X, path[i].Y);
                    else if (i == mid)
                    {
                        DrawTo(path[i].X, path[i].Y);
                        if (SmoothedLine)
                            DrawTo(path[i].X, path[i].Y);
                        DrawTo(path[i + 1].X, path[i + 1].Y, LineStyle.None);
                    }
                    else DrawTo(path[i].X, path[i].Y, ls);
                }
            }

            /// <summary>
            /// Returns the last point added, or null when the path is empty or has one point equal
            /// to the series' last point.
            /// </summary>
            public XYPoint DrawPath(Path path, LineStyle ls)
            {
                XYPoint last = null;
                for (int i = 0; i < path.Count; i++)
                {
                    if (i == 0) last = MoveTo(path[i].X, path[i].Y);
                    else last = DrawTo(path[i].X, path[i].Y, ls);
                }
                return last;
            }

            /// <summary>
            /// Closed outline from (x1,y1) up to (x1,y2), across to (x2,y2), down to (x2,y1) and
            /// back, returning the closing point.
            /// </summary>
            public XYPoint DrawRectangle(double x1, double y1, double x2, double y2)
            {
                MoveTo(x1, y1);
                DrawTo(x1, y2);
                DrawTo(x2, y2);
                DrawTo(x2, y1);
                return DrawTo(x1, y1);
            }

            public XYPoint DrawLine(double x1, double y1, double x2, double y2)
            {
                return DrawLine(x1, y1, x2, y2, null);
            }

            public XYPoint DrawLine(PointD pt1, PointD pt2)
            {
                return DrawLine(pt1.X, pt1.Y, pt2.X, pt2.Y, null);
            }
            /// <summary>
            /// The move is skipped when it starts where the last segment ended, so joined segments
            /// form one continuous line.
            /// </summary>
            public XYPoint DrawLine(double x1, double y1, double x2, double y2, LineStyle ls)
            {
                MoveTo(x1, y1);
                return DrawTo(x2, y2, ls);
            }

            /// <summary>
            /// The first point of an empty series is a plain point, since no segment leads to it;
            /// later moves add a point with no line. Returns null when the move is skipped.
            /// </summary>
            public XYPoint MoveTo(double x, double y)
            {
                XYPoint pt = null;
                if (al.Count > 0)
                {
                    // A move to the point already last in the series adds nothing, so joined paths
                    // do not repeat points.
                    if (al[al.Count - 1].X != x || al[al.Count - 1].Y != y)
                        pt = AddPoint(x, y, LineStyle.None, -1);
                }
                else pt = AddPoint(x, y, -1);

                // Smoothed lines need a doubled point so the curve does not bend through the
                // break.
                if (SmoothedLine)
                    pt = AddPoint(x, y, LineStyle.None, -1);

                return pt;
            }

            public XYPoint MoveTo(PointD pt)
            {
                return MoveTo(pt.X, pt.Y);
            }

            public XYPoint DrawTo(double x, double y)
            {
                return AddPoint(x, y, -1);
            }

            public XYPoint DrawTo(double x, double y, LineStyle ls)
            {
                return AddPoint(x, y, ls, -1);
            }

            /// <summary>
            /// An index of −1 appends; any other value inserts there, which RenderReferenceBand
            /// uses to build the lower edge.
            /// </summary>
            public XYPoint AddPoint(XYPoint pt, int at = -1)
            {
                if (at == -1)
                    al.Add(pt);
                else
                    al.Insert(at, pt);
                return pt;
            }

            public XYPoint AddPoint(double x, double y, int at = -1)
            {
                XYPoint pt = new XYPoint(x, y);
                return AddPoint(pt, at);
            }

            /// <summary>
            /// A styled point keeps its line but hides its marker; a null style gives a plain point
            /// following the series styles.
            /// </summary>
            public XYPoint AddPoint(double x, double y, LineStyle ls, int at = -1)
            {
                if (ls == null)
                    return AddPoint(x, y, at);
                else
                {
                    var pt = new XYPoint(x, y)
                        {
                            LineStyle = ls, PointStyle = PointStyle.None
                        };
                    return AddPoint(pt, at);
                }
            }

            /// <summary>
            /// A marker-only point: its incoming segment is hidden.
            /// </summary>
            public XYPoint AddPoint(double x, double y, PointStyle ps, int at = -1)
            {
                if (ps == null)
                    return AddPoint(x, y, at);
                else
                {
                    var pt = new XYPoint(x, y)
                        {
                            PointStyle = ps, LineStyle = LineStyle.None
                        };
                    return AddPoint(pt, at);
                }
            }

            public override bool IsUsed
            {
                get { return al.Count > 0; }
            }

            /// <summary>
            /// FixedPointSize, SmoothedLine and DataLabelStyle are not compared, so a merged series
            /// keeps the first one's values.
            /// </summary>
            public override bool CanCombine(Series with)
            {
                return base.CanCombine(with) &&
                       PointStyle.IsSame(((XYSeries) with).PointStyle, PointStyle) &&
                       LineStyle.IsSame(((XYSeries) with).LineStyle, LineStyle) &&
                       DataLabelPosition == ((XYSeries) with).DataLabelPosition &&
                       DataLabelOrientation == ((XYSeries) with).DataLabelOrientation &&
                       ShowDataLabels == ((XYSeries) with).ShowDataLabels &&
                       _secondary == ((XYSeries) with)._secondary;
            }

            /// <summary>
            /// A point-free copy on the primary axes that keeps line, marker and legend settings;
            /// data label settings are not copied.
            /// </summary>
            public override Series CloneForLegend()
            {
                return new XYSeries(Name, false)
                           {
                               Order = Order,
                               RemoveIfUnused = false,
                               FixedPointSize = FixedPointSize,
                               IsDummy = IsDummy,
                               LineStyle = LineStyle,
                               PointStyle = PointStyle,
                               SmoothedLine = SmoothedLine,
                               ShowInLegend = ShowInLegend
                           };
            }

            /// <summary>
            /// A point list; the band helpers treat the first half as the upper edge and the second
            /// half as the lower edge.
            /// </summary>
            public class Path : IEnumerable<PointD>
            {
                private readonly List<PointD> points;

                public Path()
                {
                    points = new List<PointD>();
                }

                public Path(params PointD[] ap)
                {
                    points = new List<PointD>(ap);
                }

                public Path(IEnumerable<PointD> ap)
                {
                    points = new List<PointD>(ap);
                }

                public void Add(PointD c)
                {
                    points.Add(c);
                }

                public void Add(double x, double y)
                {
                    points.Add(new PointD(x, y));
                }

                public void Add(Path path)
                {
                    foreach (var pt in path.points)
                        points.Add(pt);
                }

                /// <summary>
                /// [U1, L1] has mid 1, so c1 and c2 go at 1 and 2, giving [U1, c1, c2, L1] with c1
                /// ending the upper half and c2 starting the lower.
                /// </summary>
                public void AddBandToPath(PointD c1, PointD c2)
                {
                    // Both points go into the middle, ending the upper half and starting the lower
                    // half.
                    int mid = points.Count/2;
                    points.Insert(mid, c1);
                    points.Insert(mid+1, c2);
                }

                /// <summary>
                /// A view over part of a path's list; it reads the live list, so later changes to
                /// the path show through.
                /// </summary>
                public struct PartPath : IEnumerable<PointD>
                {
                    private readonly Path path;
                    private readonly int iFrom;
                    private readonly int c;

                    public PartPath(Path _path, int _iFrom, int _c)
                    {
                        path = _path;
                        iFrom = _iFrom;
                        c = _c;
                    }

                    public IEnumerator<PointD> GetEnumerator()
                    {
                        for (int i = 0; i < c; i++)
                            yield return path.points[i + iFrom];
                    }

                    IEnumerator IEnumerable.GetEnumerator()
                    {
                        return GetEnumerator();
                    }
                }

                /// <summary>
                /// With an odd count the last point falls in neither half; 5 points give upper 0–1
                /// and lower 2–3.
                /// </summary>
                public PartPath UpperBand()
                {
                    return Part(0, points.Count/2);
                }

                public PartPath LowerBand()
                {
                    return Part(points.Count/2, points.Count/2);
                }

                public int Count
                {
                    get { return points.Count; }
                }

                public PointD this[int i]
                {
                    set { points[i] = value; }
                    get { return points[i]; }
                }

                /// <summary>
                /// Reads c points from iFrom without bounds checks until enumeration.
                /// </summary>
                public PartPath Part(int iFrom, int c)
                {
                    return new PartPath(this, iFrom, c);
                }

                public bool IsEmpty
                {
                    get { return points.Count == 0; }
                }

                IEnumerator<PointD> IEnumerable<PointD>.GetEnumerator()
                {
                    return points.GetEnumerator();
                }

                IEnumerator IEnumerable.GetEnumerator()
                {
                    return points.GetEnumerator();
                }
            }

            /// <summary>
            /// One scatter point; null styles and zero size mean the series defaults apply.
            /// </summary>
            public class XYPoint
            {
                public XYPoint(double x, double y)
                {
                    X = x;
                    Y = y;
                }

                public double X { get; set; }
                public double Y { get; set; }

                public string Label { get; set; }

                public PointD Point
                {
                    get { return new PointD(X, Y); }
                    set { X = value.X; Y = value.Y; }
                }

                public LineStyle LineStyle { get; set; }
                public PointStyle PointStyle { get; set; }
                public int FixedPointSize { get; set; }

                /// <summary>
                /// Where this point's label goes (Default: where the series puts its labels).
                /// </summary>
                public IxmeRa.Statistics.Plots.Plot.LabelPositions LabelPosition { get; set; }

                /// <summary>
                /// Arrowheads on the segment drawn to this point.
                /// </summary>
                public LineEndStyles LineEndStyle { get; set; }
                public LineEndStyles LineBeginStyle { get; set; }

                /// <summary>
                /// Points with any own style are kept during sampling.
                /// </summary>
                public bool HasCustomStyling
                {
                    get { return LineStyle != null || PointStyle != null || FixedPointSize != 0; }
                }
            }

            /// <summary>
            /// Zero until first read; the computed limit is then shared by all XY series.
            /// </summary>
            private static int _requiredPoints;

            /// <summary>
            /// The version check runs once; later reads return the cached value.
            /// </summary>
            public static int MaximumPointsInSeries
            {
                get
                {
                    // Older Excel versions are limited to 30000 points per series; later ones have
                    // no limit applied.
                    if (_requiredPoints == 0)
                    {
                        // from version 14 excel can handle lots of points....
                        _requiredPoints = (Application.Instance.MajorVersion >= 14) ? int.MaxValue : 30000;
                    }
                    return _requiredPoints;
                }
            }


            /// <summary>
            /// Series-level line, smoothing and marker styles are applied even to empty and
            /// legend-only series, so their legend entries show those styles.
            /// </summary>
            internal protected override void Output(IReportAllocateData rgData)
            {
                _series.Smooth = SmoothedLine;
                StyleRenderers.ApplyLine(_series, LineStyle);
                StyleRenderers.ApplyMarker(_series, PointStyle, FixedPointSize);
                // Legend-only and empty series stop here with no cells written.
                if (Count > 0 && !IsDummy)
                {
                    bool reqAdditionalPoint = RequiresAdditionalPoint(DataLabelPosition);
                    // The sampled points are copied into a list because label copies are appended
                    // to it.
                    var pl = new List<XYPoint>(TrimDataPoints(reqAdditionalPoint));
                    var dataLabelPosition = DataLabelPosition;
                    int ignoreLabelsUpto = 0;

                    // now alterations for labelled positions.
                    if (reqAdditionalPoint)
                    {
                        double dy = 0, dx = 0;

                        // Positions that Excel has no native placement for are rebuilt as a native
                        // position plus an offset, e.g. Bottom becomes Above on a point moved down
                        // by 14 points' worth of axis units.
                        switch (dataLabelPosition)
                        {
                            case Charts.Plot.LabelPositions.LeftBottomOnAxis:
                                dataLabelPosition = Charts.Plot.LabelPositions.Left;
                                dy = Renderer.YFromPoints(10);
                                dx = Renderer.XFromPoints(14);
                                break;
                            case Charts.Plot.LabelPositions.RightBottomOnAxis:
                                dataLabelPosition = Charts.Plot.LabelPositions.Right;
                                dy = Renderer.YFromPoints(10);
                                dx = -Renderer.XFromPoints(8);
                                break;
                            case Charts.Plot.LabelPositions.LeftTopOnAxis:
                                dataLabelPosition = Charts.Plot.LabelPositions.Left;
                                dy = -Renderer.YFromPoints(10);
                                dx = Renderer.XFromPoints(14);
                                break;
                            case Charts.Plot.LabelPositions.RightTopOnAxis:
                                dataLabelPosition = Charts.Plot.LabelPositions.Right;
                                dy = -Renderer.YFromPoints(10);
                                dx = -Renderer.XFromPoints(8);
                                break;
                            case Charts.Plot.LabelPositions.Bottom:
                                dataLabelPosition = Charts.Plot.LabelPositions.Above;
                                dy = -Renderer.YFromPoints(14);
                                break;
                            case Charts.Plot.LabelPositions.OutsideLeft:
                                dataLabelPosition = Charts.Plot.LabelPositions.Right;
                                dx = -Renderer.XFromPoints(14);
                                break;
                            case Charts.Plot.LabelPositions.Top:
                                dataLabelPosition = Charts.Plot.LabelPositions.Below;
                                dy = Renderer.YFromPoints(8);
                                break;
                            case Charts.Plot.LabelPositions.OutsideRight:
                                dataLabelPosition = Charts.Plot.LabelPositions.Left;
                                dx = Renderer.XFromPoints(8);
                                break;
                        }

                        // Points from this index on are the label copies; only they receive label
                        // text, so the original points stay unlabelled and the label is drawn
                        // offset from them.
                        ignoreLabelsUpto = pl.Count;
                        // Copies are appended from the last point backwards; with labels on points
                        // 0 and 2, the copy of 2 comes before the copy of 0.
                        for (int i = pl.Count - 1; i >= 0; i--)
                        {
                            if (!string.IsNullOrEmpty(pl[i].Label))
                            {
                                pl.Add(new XYPoint(pl[i].X + dx, pl[i].Y + dy)
                                           {
                                               PointStyle = PointStyle.None,
                                               LineStyle = LineStyle.None,
                                               Label = pl[i].Label
                                           });
                            }
                        }
                    }

                    // X and Y columns are allocated in that order; with TemporaryAllocateData they
                    // are adjacent columns.
                    Range rgX = rgData.AllocateData(pl.Count);
                    Range rgY = rgData.AllocateData(pl.Count);
                    rgX.SetValues(pl.Select(point => point.X));
                    rgY.SetValues(pl.Select(point => point.Y));

                    // In vertical orientation the X and Y ranges are swapped so the same point
                    // data draws rotated.
                    _series.SetValues(Renderer.Orientation == Orientation.Horizontal ? rgX : rgY,
                                      Renderer.Orientation == Orientation.Horizontal ? rgY : rgX);
                    ApplyDataLabels(dataLabelPosition);

                    // When no copies were added, ignoreLabelsUpto is 0 and every point's label is
                    // used.
                    ApplyPointStyles(pl.Count, i => pl[i].LineStyle, i => pl[i].PointStyle, i => pl[i].FixedPointSize, null, 
                        i => (i < ignoreLabelsUpto) ? null : pl[i].Label,
                                                    LineStyle, PointStyle, null, _series);

                    using (LCID.Set())
                    {
                        // Excel takes label angles from -90 to 90 degrees; an angle beyond turns
                        // half round, giving the same line of text.
                        if (ShowDataLabels && DataLabelAngle != 0)
                            _series.DataLabels().Orientation = (int) Math.Round(DataLabelAngle > 90 ? DataLabelAngle - 180 : DataLabelAngle < -90 ? DataLabelAngle + 180 : DataLabelAngle);

                        for (int i = 0; i < pl.Count; i++)
                        {
                            // Per-point positions are set only for native positions; offset
                            // positions on single points are not rebuilt.
                            if (ShowDataLabels && pl[i].LabelPosition != Charts.Plot.LabelPositions.Default && !RequiresAdditionalPoint(pl[i].LabelPosition))
                                _series.Point(i + 1).DataLabel.Position = ToExcelLabelPosition(pl[i].LabelPosition);
                            if (pl[i].LineEndStyle != LineEndStyles.None)
                                StyleRenderers.ApplyLineEndStyle(_series.Point(i + 1), pl[i].LineEndStyle);
                            if (pl[i].LineBeginStyle != LineEndStyles.None)
                                StyleRenderers.ApplyLineBeginStyle(_series.Point(i + 1), pl[i].LineBeginStyle);
                        }
                    }
                }
            }

            /// <summary>
            /// Positions with no native Excel placement, which Output emulates with an offset copy.
            /// </summary>
            private static bool RequiresAdditionalPoint(Charts.Plot.LabelPositions lp)
            {
                switch (lp)
                {
                    case Charts.Plot.LabelPositions.LeftBottomOnAxis:
                    case Charts.Plot.LabelPositions.LeftTopOnAxis:
                    case Charts.Plot.LabelPositions.RightBottomOnAxis:
                    case Charts.Plot.LabelPositions.RightTopOnAxis:
                    case Charts.Plot.LabelPositions.Top:
                    case Charts.Plot.LabelPositions.OutsideLeft:
                    case Charts.Plot.LabelPositions.Bottom:
                    case Charts.Plot.LabelPositions.OutsideRight:
                        return true;
                }
                return false;
            }

            /// <summary>
            /// Yields all points when within the limit. Otherwise each unstyled point is kept when
            /// a draw below Count falls under the limit, which for 40000 points and a limit of
            /// 30000 is three chances in four, and yielding stops once the limit is reached.
            /// </summary>
            private IEnumerable<XYPoint> TrimDataPoints(bool labelledRequireAdditionalPoint = false)
            {
                // The fixed seed makes the random sample the same on every render of the same
                // data.
                var r = new Random(12345);

                int maximumPointsInSeries = MaximumPointsInSeries;
                int included = 0;

                // The flag is set when enumeration starts, which Output triggers at once by
                // copying into a list.
                if (Count > maximumPointsInSeries)
                {
                    Renderer.UsingRandomSample = true;
                }

                for (int i = 0; i < Count; i++)
                {
                    // Points with their own styling are always kept, even when the series is
                    // sampled, and count toward the cap like any other point.
                    bool include = al[i].HasCustomStyling || Count < maximumPointsInSeries;
                    if (!include)
                        include = r.Next(Count) < maximumPointsInSeries;

                    if (include && included < maximumPointsInSeries)
                    {
                        // A labelled point that needs a shifted label copy counts twice, because
                        // Output appends a second point for its label.
                        included += labelledRequireAdditionalPoint && !string.IsNullOrEmpty(al[i].Label) ? 2 : 1;
                        yield return al[i];
                    }
                }
            }

            /// <summary>
            /// Creates the scatter series on the chosen axis group and names it.
            /// </summary>
            internal protected override void Initialise(ExcelPlotRenderer r)
            {
                base.Initialise(r);

                _series = Renderer.Chart.AddSeries(XlChartType.xlXYScatter,
                                                   _secondary
                                                       ? XlAxisGroup.xlSecondary
                                                       : XlAxisGroup.xlPrimary);
                _series.FixFillFor2007();
                _series.Name = Name;
            }
        }

        /// <summary>
        /// Bars placed into category slots across an axis scale; slots with no bar get height 0.
        /// </summary>
        public class BarSeries : Series
        {
            private readonly List<Bar> al = new List<Bar>();

            public BarSeries() : this("")
            {
            }

            /// <summary>
            /// Width 1 and gap 0 by default.
            /// </summary>
            public BarSeries(string name) : this(name, 1, 0)
            {
            }

            /// <summary>
            /// overlap is the Excel overlap of the bars of neighbouring series (-100 to 100); a
            /// negative one leaves Excel's.
            /// </summary>
            public BarSeries(string name, double wBar, int iGap, int overlap = -1) : base(name)
            {
                BarWidth = wBar;
                Gap = iGap;
                Overlap = overlap;
                LineStyle = LineStyle.None;
                FillStyle = FillStyle.None;
            }

            public LineStyle LineStyle { get; set; }

            public FillStyle FillStyle { get; set; }

            public double BarWidth { get; set; }

            public int Gap { get; set; }

            public int Overlap { get; set; }

            /// <summary>
            /// Bars belong to the legend's first group.
            /// </summary>
            public override bool IsInLegendFirstGroup
            {
                get { return true; }
            }

            public override bool IsUsed
            {
                get { return al.Count > 0; }
            }

            public int Count
            {
                get { return al.Count; }
            }

            public Bar this[int i]
            {
                get { return al[i]; }
                set { al[i] = value; }
            }

            public Bar AddBar(double x, double height)
            {
                Bar b = new Bar(this, x, height);
                al.Add(b);
                return b;
            }

            /// <summary>
            /// The label becomes the bar's category text on the axis.
            /// </summary>
            public Bar AddBar(double x, double height, string label)
            {
                Bar b = new Bar(this, x, height)
                            {
                                XLabel = label
                            };
                al.Add(b);
                return b;
            }

            /// <summary>
            /// Chart type and fill and line styles must also match for bars to merge.
            /// </summary>
            public override bool CanCombine(Series with)
            {
                return base.CanCombine(with) && ((BarSeries) with).Type == Type &&
                       FillStyle.IsSame(((BarSeries) with).FillStyle, FillStyle) &&
                       LineStyle.IsSame(((BarSeries) with).LineStyle, LineStyle);
            }

            public override Series CloneForLegend()
            {
                return new BarSeries(Name, BarWidth, Gap, Overlap)
                           {
                               Order = Order,
                               RemoveIfUnused = false,
                               IsDummy = IsDummy,
                               LineStyle = LineStyle,
                               FillStyle = FillStyle,
                               Type = Type,
                               ShowInLegend = ShowInLegend
                           };
            }

            internal protected override void Initialise(ExcelPlotRenderer r)
            {
                base.Initialise(r);

                // The four bar and column types are kept; any other Type, including the unset
                // default, becomes stacked columns in horizontal orientation and stacked bars in
                // vertical.
                XlChartType t = Type == XlChartType.xlBarClustered || Type == XlChartType.xlBarStacked ||
                                Type == XlChartType.xlColumnClustered || Type == XlChartType.xlColumnStacked
                                    ? Type
                                    : r.Orientation == Orientation.Horizontal
                                          ? XlChartType.xlColumnStacked
                                          : XlChartType.xlBarStacked;

                // Stacked columns list in the legend in reverse order, which FormatLegend accounts
                // for.
                if (t == XlChartType.xlColumnStacked)
                    Renderer._barsInReverse = true;

                // Bar series always go on the secondary axis group, leaving the primary axes to
                // the XY series.
                _series = Renderer.Chart.AddSeries(t, XlAxisGroup.xlSecondary);

                // Excel may silently pick a different chart type; this reports the mismatch.
                if (_series.Type != t) Verify.Fail(string.Format("Chart type is {0}, expected {1}", _series.Type, t));

                // Without an axis, slots are measured on the plot's X axis scale.
                if (Axis == null) Axis = r.Plot.XAxis;
                _series.Name = Name;
                _series.BarGap = Gap;
                // Overlap is applied only when zero or more.
                if (Overlap >= 0) _series.Overlap = Overlap;
            }

            public XlChartType Type { get; set; }
            public IxmeRa.Statistics.Plots.Axis Axis { get; set; }

            /// <summary>
            /// Fill and line are applied first, so legend-only and empty bar series still show
            /// their style in the legend.
            /// </summary>
            internal protected override void Output(IReportAllocateData rgData)
            {
                StyleRenderers.ApplyFill(_series, FillStyle);
                StyleRenderers.ApplyLine(_series, LineStyle);

                if (!IsDummy && Count > 0)
                {
                    // One slot per bar step across the axis range, e.g. Min 0, Max 10, BarWidth 2
                    // gives 5 slots; a bar is placed by rounding (X - Min) / BarWidth, so an X at
                    // or past Max indexes outside the array and throws.
                    Bar[] ab = new Bar[(int) Maths.RoundNearest((Axis.Scale.Max - Axis.Scale.Min)/BarWidth)];
                    // Two bars in the same slot leave the later one.
                    foreach (Bar b in al)
                        ab[(int) Maths.RoundNearest((b.X - Axis.Scale.Min)/BarWidth)] = b;


                    // Empty slots are written as height 0.
                    Range rgHeight = rgData.AllocateData(ab.Length);
                    rgHeight.SetValues(ab.Select(bar => bar == null ? 0 : bar.Height));

                    // A bar whose label is an empty string still counts as labelled, and empty
                    // labels are written as empty text.
                    bool haslabels = ab.Contains(bar => bar != null && bar.XLabel != null);

                    if (haslabels)
                    {
                        Range rgXLabels = rgData.AllocateData(ab.Length);
                        rgXLabels.SetValues(ab.Select(bar => bar == null || string.IsNullOrEmpty(bar.XLabel) ? "" : bar.XLabel));

                        _series.SetValues(rgXLabels, rgHeight);
                    }
                    else
                    {
                        _series.SetValues(rgHeight);
                    }
                    ApplyDataLabels(DataLabelPosition);

                    // Per-slot fills and data label texts are applied, with empty slots giving
                    // null values.
                    int i = ab.Length;

                    // styled series

                    ApplyPointStyles(
                        i, null, null, null, i => ab[i]?.FillStyle, i => ab[i]?.Label, null, null,
                        FillStyle, _series);

                    // Category values are centred between tick marks on the secondary X axis.
                    Renderer.Chart.HasXSecondaryAxis = true;
                    Renderer.Chart.XSecondaryAxis.AxisBetweenCategories = true;
                }
            }

            /// <summary>
            /// One bar: X picks the slot, Height is the value, XLabel the category text and Label
            /// the data label text.
            /// </summary>
            public class Bar
            {
                public readonly BarSeries Series;
                private double _x;

                internal Bar(BarSeries series, double x, double y)
                {
                    Series = series;
                    X = x;
                    Height = y;
                }

                public double X
                {
                    get { return _x; }
                    set { _x = value; }
                }

                public double Height { get; set; }

                public string XLabel { get; set; }
                public FillStyle FillStyle { get; set; }

                public string Label { get; set; }
            }
        }

        /// <summary>
        /// A line through values at named categories (an Excel line chart on the primary axes).
        /// </summary>
        public class LineSeries : Series
        {
            /// <summary>
            /// Category names and values in parallel lists, always the same length because AddPoint
            /// adds to both.
            /// </summary>
            private readonly List<string> _x = new List<string>();
            private readonly List<double> _y = new List<double>();

            public LineSeries(string name) : base(name)
            {
                LineStyle = LineStyle.None;
                PointStyle = PointStyle.None;
            }

            public LineStyle LineStyle { get; set; }

            public PointStyle PointStyle { get; set; }

            public override bool IsInLegendFirstGroup
            {
                get { return false; }
            }

            public override bool IsUsed
            {
                get { return _y.Count > 0; }
            }

            public int Count
            {
                get { return _y.Count; }
            }

            /// <summary>
            /// A null category is written as empty text.
            /// </summary>
            public void AddPoint(string x, double y)
            {
                _x.Add(x);
                _y.Add(y);
            }

            public override bool CanCombine(Series with)
            {
                return base.CanCombine(with) &&
                       LineStyle.IsSame(((LineSeries) with).LineStyle, LineStyle) &&
                       PointStyle.IsSame(((LineSeries) with).PointStyle, PointStyle);
            }

            public override Series CloneForLegend()
            {
                return new LineSeries(Name)
                           {
                               Order = Order,
                               RemoveIfUnused = false,
                               IsDummy = IsDummy,
                               LineStyle = LineStyle,
                               PointStyle = PointStyle,
                               ShowInLegend = ShowInLegend
                           };
            }

            /// <summary>
            /// A line-with-markers series on the primary axes.
            /// </summary>
            internal protected override void Initialise(ExcelPlotRenderer r)
            {
                base.Initialise(r);

                _series = Renderer.Chart.AddSeries(XlChartType.xlLineMarkers, XlAxisGroup.xlPrimary);
                _series.Name = Name;
            }

            internal protected override void Output(IReportAllocateData rgData)
            {
                // A line with no style keeps the line Excel gives it.
                if (LineStyle != null) StyleRenderers.ApplyLine(_series, LineStyle);
                StyleRenderers.ApplyMarker(_series, PointStyle);

                // Legend-only and empty series write no cells.
                if (!IsDummy && Count > 0)
                {
                    Range rgX = rgData.AllocateData(Count);
                    Range rgY = rgData.AllocateData(Count);
                    rgX.SetValues(_x.Select(x => x ?? ""));
                    rgY.SetValues(_y);

                    // Categories then values, in adjacent allocated columns.
                    _series.SetValues(rgX, rgY);
                }
            }
        }

        /// <summary>
        /// Heights at evenly spaced X positions across the plot's X scale. It is drawn as a stacked
        /// area in horizontal orientation and as resampled gapless stacked bars in vertical
        /// orientation, both on the secondary axes.
        /// </summary>
        public class AreaSeries : Series
        {
            private readonly List<Point> al = new List<Point>();
            /// <summary>
            /// Outline series created for vertical areas with a line style.
            /// </summary>
            private XYSeries xyOutline;

            /// <summary>
            /// w is the X spacing between points and sets how many slots the scale has.
            /// </summary>
            public AreaSeries(string name, double w) : base(name)
            {
                Width = w;
                LineStyle = LineStyle.None;
                FillStyle = FillStyle.None;
            }

            public LineStyle LineStyle { get; set; }

            public FillStyle FillStyle { get; set; }

            public double Width { get; set; }

            /// <summary>
            /// Boundary when points sit on multiples of Width from the scale minimum, Mid when they
            /// sit halfway between; fixed by the first point.
            /// </summary>
            public XCoordinates XCoordinate { get; protected set; }

            public override bool IsInLegendFirstGroup
            {
                get { return true; }
            }

            public int Count
            {
                get { return al.Count; }
            }

            public override bool IsUsed
            {
                get { return al.Count > 0; }
            }

            public Point this[int i]
            {
                get { return al[i]; }
                set { al[i] = value; }
            }

            /// <summary>
            /// The point's X setter reads the renderer's plot, so points can be added only after
            /// Add has initialised the series.
            /// </summary>
            public Point AddPoint(double x, double height)
            {
                Point b = new Point(this, x, height);
                al.Add(b);
                return b;
            }

            public Point AddPoint(PointD pt)
            {
                return AddPoint(pt.X, pt.Y);
            }

            /// <summary>
            /// Fill and line styles must also match for areas to merge.
            /// </summary>
            public override bool CanCombine(Series with)
            {
                return base.CanCombine(with) &&
                       FillStyle.IsSame(((AreaSeries) with).FillStyle, FillStyle) &&
                       LineStyle.IsSame(((AreaSeries) with).LineStyle, LineStyle);
            }

            public override Series CloneForLegend()
            {
                return new AreaSeries(Name, Width)
                           {
                               Order = Order,
                               RemoveIfUnused = false,
                               IsDummy = IsDummy,
                               LineStyle = LineStyle,
                               FillStyle = FillStyle,
                               ShowInLegend = ShowInLegend
                           };
            }

            internal protected override void Initialise(ExcelPlotRenderer r)
            {
                base.Initialise(r);

                // In vertical orientation stacked bars stand in for the area, since the values
                // then run along the other axis.
                _series = r.Orientation == Orientation.Horizontal ?
                    Renderer.Chart.AddSeries(XlChartType.xlAreaStacked, XlAxisGroup.xlSecondary)
                    :
                    Renderer.Chart.AddSeries(XlChartType.xlBarStacked, XlAxisGroup.xlSecondary);

                _series.Name = Name;
            }

            /// <summary>
            /// Unknown only until the first point is added.
            /// </summary>
            public enum XCoordinates
            {
                Unknown, Boundary, Mid
            }

            /// <summary>
            /// Legend-only area series apply fill and line only.
            /// </summary>
            protected internal override void Output(IReportAllocateData rgData)
            {
                if (!IsDummy)
                {
                    // Boundary coordinates need one more slot than mid-point ones, e.g. range
                    // 0..10 with Width 2 gives 6 slots for Boundary (0,2,...,10) but 5 for Mid
                    // (1,3,...,9); Mid X values are shifted back by half a width before rounding.
                    Point[] ab = new Point[(int)Maths.RoundNearest((Renderer.Plot.XAxis.Scale.Max - Renderer.Plot.XAxis.Scale.Min) / Width) + (XCoordinate == XCoordinates.Mid ? 0 : 1)];
                    // For Mid with minimum 0 and width 2, X 3 maps to slot (3 − 0 − 1) / 2 = 1.
                    foreach (Point b in al)
                        ab[(int)Maths.RoundNearest((b.X - Renderer.Plot.XAxis.Scale.Min - (XCoordinate == XCoordinates.Mid ? Width / 2.0 : 0)) / Width)] = b;

                    if (Renderer.Orientation == Orientation.Vertical)
                        OutputVerticalArea(ab, rgData);

                    else if (Renderer.Orientation == Orientation.Horizontal)
                        OutputArea(ab, rgData);
                    else
                        OutputPolygonOutline(ab, rgData, _series);
                }
                else
                {
                    StyleRenderers.ApplyFill(_series, FillStyle);
                    StyleRenderers.ApplyLine(_series, LineStyle);
                }
            }

            /// <summary>
            /// Resamples the area to many thin bars for vertical orientation, interpolating
            /// linearly between points, then draws the outline when a line style is set.
            /// </summary>
            private void OutputVerticalArea(Point[] points, IReportAllocateData rgData)
            {
                double rSize = Renderer.Plot.XAxis.Scale.Max - Renderer.Plot.XAxis.Scale.Min;
                double runningWidth = 0;
                double curHeight = 0;

                // The vertical area is resampled to two height values per point of expected chart
                // height, so the stacked bars drawn with no gap look like a continuous area.
                int pixels = (int)Renderer._expectedBounds.Height * 2;

                List<double> heights = new List<double>();
                // Boundary series start at slot 1, so the first height ramps up from 0; with range
                // 0 to 10, width 5 and expected height 100, slot 1 fills samples 0 to 99 and slot
                // 2 fills 100 to 199.
                for (int i = (XCoordinate == XCoordinates.Mid ? 0 : 1); i < points.Length; i++)
                {
                    // Only a Mid series reaches slot 0, which lies half a width from the minimum.
                    runningWidth += (i == 0 ? Width / 2 : Width);
                    // The last boundary point is pinned to the full sample count so rounding in
                    // the running width cannot leave the final samples unfilled.
                    int newIndex = i == points.Length - 1 && XCoordinate != XCoordinates.Mid ? pixels : (int) ((runningWidth * pixels) / rSize);

                    int toAdd = newIndex - heights.Count;
                    // An empty slot counts as height 0 in the interpolation.
                    double heightNext = points[i] == null ? 0 : points[i].Height;
                    // Heights are interpolated linearly across the samples between two points;
                    // when toAdd is zero or negative the inner loop does nothing, so the division
                    // result is never used.
                    double diff = (heightNext - curHeight)/toAdd;
                    for (int j = 0; j < toAdd; j++)
                    {
                        heights.Add(curHeight);
                        curHeight += diff;
                    }
                }

                if (XCoordinate == XCoordinates.Mid)
                {
                    // Mid series stop half a width short of the axis end, so the remaining samples
                    // are padded with zero height.
                    while (heights.Count < pixels)
                        heights.Add(0);
                }

                Range rgHeights = rgData.AllocateData(heights.Count);
                rgHeights.SetValues(heights);

                // Only heights are written; the categories are the sample positions.
                _series.SetValues(rgHeights);

                StyleRenderers.ApplyFill(_series, FillStyle);
                _series.BarGap = 0;

                // LineStyle defaults to None, which is not null, so an outline series is added
                // unless LineStyle is set to null.
                if (LineStyle != null)
                {
                    // Adding during Output appends the outline to the renderer's series list;
                    // OutputSeries reaches it later, and with no points of its own it only gets
                    // its styles there.
                    xyOutline = Renderer.Add(new XYSeries("", false) { LineStyle = LineStyle });
                    OutputPolygonOutline(points, rgData, xyOutline._series);
                }

            }

            /// <summary>
            /// Writes one height per slot as a stacked area on the secondary axes.
            /// </summary>
            private void OutputArea(Point[] points, IReportAllocateData rgData)
            {
                Range rgHeight = rgData.AllocateData(points.Length);
                rgHeight.SetValues(points.Select(bar => bar == null ? 0 : bar.Height));

                _series.SetValues(rgHeight);

                StyleRenderers.ApplyFill(_series, FillStyle);
                StyleRenderers.ApplyLine(_series, LineStyle);

                // Mid areas are centred between ticks; boundary areas sit on them.
                Renderer.Chart.HasXSecondaryAxis = true;
                Renderer.Chart.XSecondaryAxis.AxisBetweenCategories = (XCoordinate == XCoordinates.Mid);
            }


            /// <summary>
            /// One area value; setting X also classifies the series' coordinates the first time.
            /// </summary>
            [DebuggerDisplay("Point x={X}, height={Height}")]
            public class Point
            {
                public readonly AreaSeries Series;
                private double _x;

                internal Point(AreaSeries series, double x, double y)
                {
                    Series = series;
                    X = x;
                    Height = y;
                }

                public double X
                {
                    get { return _x; }
                    set
                    {
                        // Work out where this lies with respect to the bars
                        double m = Maths.RoundSF(value - Series.Renderer.Plot.XAxis.Scale.Min, 14);
                        double i = Maths.RoundSF(m / Series.Width, 14);
                        bool isBoundary = Maths.AreAlmostEqualRelative(i%1.0, 0.0, 1e-10);

                        // The first point added fixes XCoordinate for the whole series; later
                        // points never reclassify it, so a mix of boundary and mid X values is
                        // sized by the first one.
                        if (Series.XCoordinate == XCoordinates.Unknown) Series.XCoordinate = isBoundary ? XCoordinates.Boundary : XCoordinates.Mid;

                        _x = value;
                    }
                }

                public double Height { get; set; }
            }

            /// <summary>
            /// Writes heights as X values and slot positions as Y values into the given series,
            /// stepping from the minimum (plus half a width for Mid) by Width up to the maximum.
            /// </summary>
            private void OutputPolygonOutline(Point[] points, IReportAllocateData rgData, IxmeRa.ExcelAddin.Excel.Series _series)
            {
                Range rgHeight = rgData.AllocateData(points.Length);
                rgHeight.SetValues(points.Select(bar => bar == null ? 0 : bar.Height));

                Range rgX =
                    rgData.AllocateData(points.Length);
                rgX.SetValues(Sequence(Renderer.Plot.XAxis.Scale.Min + (XCoordinate == XCoordinates.Mid ? Width / 2.0 : 0), Renderer.Plot.XAxis.Scale.Max, Width));

                _series.SetValues(rgHeight, rgX);

                StyleRenderers.ApplyLine(_series, LineStyle);
                StyleRenderers.ApplyMarker(_series, PointStyle.None);

                // Each point's line formats the segment leading to it, so point i + 1 is hidden
                // when it and the one before are both 0.
                double prevHeight = 0;
                for (int i = 0; i < points.Length; i++)
                {
                    double thisHeight = points[i] == null ? 0 : points[i].Height;

                    // Segments between two zero heights are hidden so the outline does not run
                    // along the axis.
                    if (i > 0 && thisHeight == 0 && prevHeight == 0)
                        StyleRenderers.ApplyLine(_series.Point(i + 1), LineStyle.None);

                    prevHeight = thisHeight;

                }
            }
        }

        /// <summary>
        /// Pie slices; initialising one turns the chart into a pie chart.
        /// </summary>
        public class PieSeries : Series
        {
            private readonly List<Pie> al = new List<Pie>();

            public PieSeries(string name) : base(name)
            {
                LineStyle = LineStyle.None;
                FillStyle = FillStyle.None;
            }

            public LineStyle LineStyle { get; set; }
            public FillStyle FillStyle { get; set; }

            public override bool IsInLegendFirstGroup
            {
                get { return true; }
            }

            public override bool IsUsed
            {
                get { return al.Count > 0; }
            }

            public int Count
            {
                get { return al.Count; }
            }

            public Pie this[int i]
            {
                get { return al[i]; }
                set { al[i] = value; }
            }

            /// <summary>
            /// The label becomes the slice's category text and its legend entry.
            /// </summary>
            public Pie AddSegment(double y, string label = null)
            {
                var b = new Pie(this, y) {XLabel = label};

                al.Add(b);
                return b;
            }

            /// <summary>
            /// Fill and line styles must also match for pies to merge.
            /// </summary>
            public override bool CanCombine(Series with)
            {
                return base.CanCombine(with) &&
                       FillStyle.IsSame(((PieSeries) with).FillStyle, FillStyle) &&
                       LineStyle.IsSame(((PieSeries) with).LineStyle, LineStyle);
            }

            /// <summary>
            /// Pie series cannot be passed to AddSorted, since this throws.
            /// </summary>
            public override Series CloneForLegend()
            {
                throw new NotSupportedException("Pie series cannot be cloned for a legend");
            }

            internal protected override void Initialise(ExcelPlotRenderer r)
            {
                base.Initialise(r);
                // A pie series turns the whole chart into a pie chart and removes the dummy XY
                // series, which cannot share a pie chart.
                r.TreatAsPieChart();
                _series = Renderer.Chart.AddSeries(XlChartType.xlPie, XlAxisGroup.xlPrimary);
                // The empty name makes ShowInLegend false for the series itself; the legend lists
                // slices instead.
                _series.Name = "";
            }

            internal protected override void Output(IReportAllocateData rgData)
            {
                StyleRenderers.ApplyFill(_series, FillStyle);
                StyleRenderers.ApplyLine(_series, LineStyle);

                // Legend-only pies stop after styling.
                if (!IsDummy)
                {
                    Range rgRadius = rgData.AllocateData(al.Count);
                    // Slice sizes and labels go into adjacent columns, labels only when at least
                    // one slice has one.
                    rgRadius.SetValues(al.Select(pie => pie.Y));

                    // A slice with an empty label still counts as labelled; empty labels are
                    // written as empty text.
                    bool haslabels = al.Contains(pie => pie != null && pie.XLabel != null);

                    if (haslabels)
                    {
                        Range rgXLabels = rgData.AllocateData(al.Count);
                        rgXLabels.SetValues(al.Select(pie => string.IsNullOrEmpty(pie.XLabel) ? "" : pie.XLabel));

                        _series.SetValues(rgXLabels, rgRadius);
                    }
                    else _series.SetValues(rgRadius);

                    ApplyDataLabels(DataLabelPosition);

                    // Per-slice fills and data label texts are applied to each of Count slices.
                    int i = Count;

                    // styled series

                    ApplyPointStyles(
                        i, null, null, null, i => al[i].FillStyle, i => al[i].Label, null, null,
                                                FillStyle, _series);
                }
            }

            /// <summary>
            /// One slice: Y is its size, XLabel its category and legend text, Label its data label
            /// text.
            /// </summary>
            public class Pie
            {
                public readonly PieSeries Series;

                internal Pie(PieSeries series, double y)
                {
                    Series = series;
                    Y = y;
                }

                public double Y { get; set; }

                public FillStyle FillStyle { get; set; }

                public string XLabel { get; set; }

                public string Label { get; set; }
            }
        }
    }
}
