/*
 * Draws a histogram plot into an Excel chart as series. Render adds a label series first, then
 * draws the frequency plot as bars or as an area polygon. It puts one label point on each
 * non-empty bin, then adds distribution overlays, reference lines and bands. RenderAxes sets up
 * the X axis and normally the histogram's own Y axis. For a cell plot with a new Y scale, it shows
 * another axis from the same edge and binds the histogram's axis to the secondary position.
 */
using System;
using IxmeRa.Charts;
using IxmeRa.Common.Report.Chart;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Chart;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Drawing;
using IxmeRa.Stdlib.Geometry;
using IxmeRa.XML;
using EXCEL = Microsoft.Office.Interop.Excel;

namespace IxmeRa.Excel
{
  /// <summary>
  /// Excel specific renderer for the Histogram plot.
  /// </summary>
  [ExcelPlotRendererAttribute(typeof(Histogram))]
  public class HistogramRenderer : ExcelPlotRenderer
  {
    /// <summary>The <see cref="Histogram"/> plot.</summary>
    public readonly Histogram Histogram;

    /// <summary>
    /// Initializes an instance of the <see cref="HistogramRenderer"/> class.
    /// </summary>
    public HistogramRenderer(Charts.Chart chart, Histogram histogram)
      : base(chart, histogram)
    {
      Histogram = histogram;
    }

    /// <inheritdoc />
    public override void Render()
    {
      // Render expects exactly one frequency plot; the label series and padding below are set up
      // for a single set of bins.
      Verify.Assert(Histogram.Plots.Count == 1);

      // The label series is added before the bars or polygon and stays out of the legend; labels
      // sit left of points in horizontal orientation and below them otherwise.
      labels = Add(new XYSeries("Labels", false) { ShowInLegend = false, ShowDataLabels = true, DataLabelPosition = Orientation == Orientation.Horizontal ? Plot.LabelPositions.Left : Plot.LabelPositions.Below });

      foreach (var f in Histogram.Plots)
      {
        switch (Histogram.Style)
        {
          case Histogram.Styles.Bars:
            RenderBars(f);
            break;
          case Histogram.Styles.Polygon:
            RenderPolygon(f);
            break;
        }

        if (Histogram.ShowDataLabels)
        {
          // Empty bins get no label. A Frequency1d polygon is labelled at the bin end and every
          // other case at the bin midpoint, so a bin from 10 to 20 is labelled at 20 or at 15.
          foreach (var b in f.Frequencies.Bins)
            if (b.Frequency > 0)
              labels.AddPoint(new XYSeries.XYPoint(Histogram.Type == Histogram.Types.Frequency1d && Histogram.Style == Histogram.Styles.Polygon ? b.End : b.Mid, f.Y(b)) { Label = f.DataLabel(b) }, -1);
          AdditionalPlotareaPadding = new PaddingF(0, 10, 0, 0);
        }
      }

      // Overlays, reference lines and bands are added after the frequency series.
      Histogram.DistributionPlotOverlays.ForEach(RenderOverlay);

      Histogram.XReferenceLines.ForEach(RenderReferenceLine);
      Histogram.XReferenceBands.ForEach(RenderReferenceBand);
    }
    XYSeries labels;

    /// <summary>
    /// Renders the overlay.
    /// </summary>
    private void RenderOverlay(Histogram.DistributionPlot ol)
    {
      var s = Add(new XYSeries(ol.Label, false) { LineStyle = PlotStyle.Current.Histogram.Overlay, SmoothedLine = true });
      var p = new XYSeries.Path();
      // Each overlay curve is sampled at 100 points across the current X axis scale range, passing
      // the histogram's Y scale and cumulative setting.
      foreach (var b in ol.IterateDistribution(Histogram.XAxis.Scale.Min, Histogram.XAxis.Scale.Max, 100, Histogram.YScale, Histogram.IsCumulativeFrequency))
        p.Add(b.X, b.Y);
      s.DrawPath(p);
    }

    /// <summary>
    /// Renders a histogram using bars.
    /// </summary>
    private void RenderBars(Histogram.FrequencyPlot f)
    {
      var s = Add(new BarSeries(f.Label ?? (Histogram.IsFrequency ? "Frequency" : "Cumulative Frequency"), f.Frequencies.BinWidth, 0) { LineStyle = PlotStyle.Current.Histogram.BarOutline, FillStyle = PlotStyle.Current.Histogram.BarFill });

      foreach (var b in f.Iterate())
        s.AddBar(b.X, b.Y);
    }

    /// <summary>
    /// Renders a histogram using a polygon.
    /// </summary>
    private void RenderPolygon(Histogram.FrequencyPlot f)
    {
      var s = Add(new AreaSeries(f.Label ?? (Histogram.IsFrequency ? "Frequency polygon" : "Cumulative Frequency polygon"), f.Frequencies.BinWidth) { LineStyle = PlotStyle.Current.Histogram.BarOutline, FillStyle = PlotStyle.Current.Histogram.BarFill });

      foreach (var b in f.Iterate())
        s.AddPoint(b);
    }

    /// <inheritdoc />
    public override void RenderAxes(CellPlot cellPlot)
    {
      SetAxis(XAxis, Histogram.XAxis, EXCEL.XlAxisCrosses.xlAxisCrossesAutomatic);

      if (HasXSecondaryAxis)
        XSecondaryAxis.Hide();

      if (cellPlot != null && cellPlot.ShowYAxisState == AxisVisibleState.NewScale)
      {
        var edge = cellPlot.Orientation == Orientation.Vertical ? cellPlot.Container.YEdge : cellPlot.Container.XEdge;
        // Takes the first axis on that edge that is not the histogram's own Y axis.
        var axis = edge.Axes.Where(a => a != Histogram.YAxis).First();
        if (axis != null)
        {
          // The other axis becomes the visible primary Y axis with gridlines, line, tick marks and
          // title, while the histogram's Y axis is bound to the secondary axis with nothing shown.
          SetAxis(YAxis, axis, Axis.ShowFlags.MajorGridlines | Axis.ShowFlags.Line | Axis.ShowFlags.MajorTickMark | Axis.ShowFlags.Title, EXCEL.XlAxisCrosses.xlAxisCrossesAutomatic);
          SetAxis(YSecondaryAxis, Histogram.YAxis, Axis.ShowFlags.None, EXCEL.XlAxisCrosses.xlAxisCrossesAutomatic);
          YSecondaryAxis.ShowLine = false;
          return;
        }
      }

      // Default path: the histogram's Y axis drives the primary Y axis, and a secondary Y axis, if
      // present, gets the same scale and is hidden.
      SetAxis(YAxis, Histogram.YAxis, EXCEL.XlAxisCrosses.xlAxisCrossesAutomatic);
      if (HasYSecondaryAxis)
      {
        SetAxis(YSecondaryAxis, Histogram.YAxis, Histogram.YAxis.Show, EXCEL.XlAxisCrosses.xlAxisCrossesAutomatic);
        YSecondaryAxis.Hide();
      }
    }
  }
}
