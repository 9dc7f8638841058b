/*
 * Draws the parts of a univariate plot into an Excel chart as XY series: quantile marks, box
 * plots, dot plots, error bars and summary overlays. The value runs along X, and each element is
 * centred on a row position y passed by the caller. Every width across that row is a fraction of
 * Scale. RenderDotPlot routes points into shared series held in fields, while the other render
 * methods each add a new series. RenderAxes hides both Y axes.
 */
using System;
using System.Drawing;
using System.Linq;
using IxmeRa.Charts;
using IxmeRa.Common.Report.Chart;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Chart;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Geometry;
using IxmeRa.Stdlib.Graphics;
using IxmeRa.Stdlib.Numerical;
using IxmeRa.XML;
using EXCEL = Microsoft.Office.Interop.Excel;

namespace IxmeRa.Excel
{
  using Axes = Charts.Axes;

  /// <summary>
  /// Excel specific renderer for the Univariate plot.
  /// </summary>
  [ExcelPlotRendererAttribute(typeof(UnivariatePlot))]
  public class UnivariatePlotRenderer : ExcelPlotRenderer
  {
    /// <summary>The <see cref="UnivariatePlot"/> rendered.</summary>
    public readonly UnivariatePlot UnivariatePlot;

    /// <summary>
    /// Initializes an instance of the <see cref="UnivariatePlotRenderer"/> class.
    /// </summary>
    /// <param name="chart">The chart for this render.</param>
    /// <param name="univariatePlot">The <see cref="UnivariatePlot"/> to render.</param>
    public UnivariatePlotRenderer(Charts.Chart chart, UnivariatePlot univariatePlot)
      : base(chart, univariatePlot)
    {
      UnivariatePlot = univariatePlot;
    }

    /// <summary>
    /// Multiplier for every half-width below; with Scale 1 a box spans y ± 0.35 and whisker caps
    /// span y ± 0.15.
    /// </summary>
    private double Scale;

    /// <summary>Fraction for whisker end caps.</summary>
    private double WhiskerEndCapWidthFraction { get { return Scale * 0.15; } }

    /// <summary>Fraction for box plot.</summary>
    private double BoxPlotWidth { get { return Scale * 0.35; } }

    /// <summary>Fraction for box plot notch.</summary>
    private double BoxPlotNotchWidth { get { return Scale * 0.25; } }

    /// <summary>Fraction for quantile plot notch.</summary>
    private double QuantileNotchMaxWidth { get { return Scale * 0.35; } }

    /// <summary>Fraction for quantile plot notch.</summary>
    private double QuantileNotchMinWidth { get {  return Scale * 0.15; } }

    /// <summary>Fraction for error bar end cap width.</summary>
    private double ErrorBarEndCapWidthFraction { get { return Scale * 0.15; } }

    /// <summary>Fraction for error bar line end.</summary>
    private double ErrorBarLineWidth { get { return Scale * 0.49; } }

    /// <summary>
    /// Renders a single quantile set.
    /// </summary>
    protected void RenderQuantiles(Quantiles quantiles, double y)
    {
      var s = Add(new XYSeries("Quantiles", false) { LineStyle = PlotStyle.Current.Univariate.BoxPlotQuantileWhisker, ShowInLegend = false });

      foreach (var q in quantiles)
      {
        // NaN quantiles are skipped.
        if (!double.IsNaN(q.Value))
        {
          // Tick half-length grows linearly with the distance of p from 0.5. A p of 0.5 gives the
          // minimum 0.15·Scale and a p of 0 or 1 gives the maximum 0.35·Scale; at Scale 1, a p of
          // 0.05 gives 0.9·0.2 + 0.15 = 0.33.
          var t = System.Math.Abs(q.p - 0.5) / 0.5;
          t = t * (QuantileNotchMaxWidth - QuantileNotchMinWidth) + QuantileNotchMinWidth;
          s.DrawLine(q.Value, y - t, q.Value, y + t);
        }
      }
    }

    /// <summary>
    /// Renders a single box plot.
    /// </summary>
    protected void RenderBoxPlot(UnivariatePlot.BoxPlot boxPlot, double y)
    {
      // Nothing is drawn for a missing box plot or one whose median is NaN.
      if (boxPlot != null && !boxPlot.Median.IsNaN())
      {
        var s = Add(new XYSeries(boxPlot.IsOutlier ? "Outlier box plot" : boxPlot.IsSkeletal ? "Skeletal box plot" : "Quantile box plot", false) { LineStyle = PlotStyle.Current.Univariate.BoxPlotOutline, ShowInLegend = false });

        // Outlier style draws whiskers from each extreme observation to its quartile without end
        // caps, and omits a side whose extreme is NaN.
        if (boxPlot.IsOutlier)
        {
          if (!boxPlot.LowerExtremeObservation.IsNaN())
            s.DrawLine(boxPlot.LowerExtremeObservation, y, boxPlot.Q1, y, PlotStyle.Current.Univariate.BoxPlotOutlierWhisker);
          if (!boxPlot.UpperExtremeObservation.IsNaN())
            s.DrawLine(boxPlot.UpperExtremeObservation, y, boxPlot.Q3, y, PlotStyle.Current.Univariate.BoxPlotOutlierWhisker);
        }
        else if (boxPlot.IsQuantile)
        {
          // Quantile style runs capped whiskers out to the first and last quantiles instead of the
          // minimum and maximum.
          var lower = boxPlot.Quantiles.FirstOnly();
          s.DrawLine((double)lower, y - WhiskerEndCapWidthFraction, (double)lower, y + WhiskerEndCapWidthFraction, PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);
          s.DrawLine((double)lower, y, boxPlot.Q1, y, PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);
          var upper = boxPlot.Quantiles.LastOnly();
          s.DrawLine((double)upper, y, boxPlot.Q3, y, PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);
          s.DrawLine((double)upper, y - WhiskerEndCapWidthFraction, (double)upper, y + WhiskerEndCapWidthFraction, PlotStyle.Current.Univariate.BoxPlotQuantileWhisker);
        }
        else
        {
          s.DrawLine(boxPlot.Minimum, y - WhiskerEndCapWidthFraction, boxPlot.Minimum, y + WhiskerEndCapWidthFraction, PlotStyle.Current.Univariate.BoxPlotOutline);
          s.DrawLine(boxPlot.Minimum, y, boxPlot.Q1, y, PlotStyle.Current.Univariate.BoxPlotOutline);
          s.DrawLine(boxPlot.Maximum, y, boxPlot.Q3, y, PlotStyle.Current.Univariate.BoxPlotOutline);
          s.DrawLine(boxPlot.Maximum, y - WhiskerEndCapWidthFraction, boxPlot.Maximum, y + WhiskerEndCapWidthFraction, PlotStyle.Current.Univariate.BoxPlotOutline);
        }


        // A finite confidence interval that reaches beyond the quartiles gives an unnotched box
        // drawn in the CI outline style.
        LineStyle NotchStyle = null;
        if (boxPlot.CI != null && (boxPlot.CI.Limits.IsFinite && boxPlot.DoesCIExceedQuartiles))
          NotchStyle = PlotStyle.Current.Univariate.BoxPlotOutlineCI;

        // A notch is drawn only for a finite interval that stays inside the quartiles.
        bool isNotched = boxPlot.CI != null && boxPlot.CI.Limits.IsFinite && !boxPlot.DoesCIExceedQuartiles;

        // The box is drawn as two open halves, Q1 side then Q3 side, each ending at the median or,
        // when notched, at the interval limit. At y 2 and Scale 1, the box edges sit at 1.65 and
        // 2.35 and the notch narrows to 1.75 and 2.25 at the median.
        s.DrawPath(new XYSeries.Path(new Point<double>((!isNotched ? boxPlot.Median : boxPlot.CI.Limits.Lower), y - BoxPlotWidth), new Point<double>(boxPlot.Q1, y - BoxPlotWidth), new Point<double>(boxPlot.Q1, y + BoxPlotWidth), new Point<double>((!isNotched ? boxPlot.Median : boxPlot.CI.Limits.Lower), y + BoxPlotWidth)), NotchStyle);
        // Upper notch edge: from the lower limit at full width, in to the median at notch width,
        // and back out to the upper limit.
        if (isNotched)
          s.DrawPath(new XYSeries.Path(new Point<double>(boxPlot.CI.Limits.Lower, y + BoxPlotWidth), new Point<double>(boxPlot.Median, y + BoxPlotNotchWidth), new Point<double>(boxPlot.CI.Limits.Upper, y + BoxPlotWidth)), PlotStyle.Current.Univariate.BoxPlotOutlineCI);

        // The median line is shortened to the notch width when notched, so it ends at the notch
        // tips.
        s.DrawPath(new XYSeries.Path(new Point<double>(boxPlot.Median, y - (isNotched ? BoxPlotNotchWidth : BoxPlotWidth)), new Point<double>(boxPlot.Median, y + (isNotched ? BoxPlotNotchWidth : BoxPlotWidth))), PlotStyle.Current.Univariate.Median.Line);
        s.DrawPath(new XYSeries.Path(new Point<double>(!isNotched ? boxPlot.Median : boxPlot.CI.Limits.Upper, y - BoxPlotWidth), new Point<double>(boxPlot.Q3, y - BoxPlotWidth), new Point<double>(boxPlot.Q3, y + BoxPlotWidth), new Point<double>(!isNotched ? boxPlot.Median : boxPlot.CI.Limits.Upper, y + BoxPlotWidth)), NotchStyle);
        // The lower notch edge mirrors the upper one, traced from the upper limit back to the
        // lower.
        if (isNotched)
          s.DrawPath(new XYSeries.Path(new Point<double>(boxPlot.CI.Limits.Upper, y - BoxPlotWidth), new Point<double>(boxPlot.Median, y - BoxPlotNotchWidth), new Point<double>(boxPlot.CI.Limits.Lower, y - BoxPlotWidth)), PlotStyle.Current.Univariate.BoxPlotOutlineCI);
      }
    }

    /// <summary>
    /// Renders a single dot plot.
    /// </summary>
    protected void RenderDotPlot(UnivariatePlot.DotPlot dotPlot, UnivariatePlot.BoxPlot boxPlot, double y)
    {
      bool isOutlier = boxPlot != null && boxPlot.IsOutlier;
      foreach (var d in dotPlot.Iterate(Plot.Styles))
      {
        if (!d.X.IsNaN() && !d.Y.IsNaN())
        {
          // A point goes to the series for its style when that array exists and the style is
          // non-negative, and otherwise to the shared dot series. With observations hidden r is
          // null, but near and far outliers below are still plotted.
          XYSeries r = dotPlot.ShowObservations ? (seriesDotPlotStyles == null || d.Style < 0 ? seriesDotPlot : seriesDotPlotStyles[d.Style]) : null;
          bool label = dotPlot.LabelObservations;
          if (isOutlier)
          {
            // Near outliers are tested before far ones, so a cursor in both lists lands in the
            // near-outlier series.
            if (boxPlot.NearOutliers != null && boxPlot.NearOutliers.Contains(d.Cursor))
            {
              r = seriesNearOutliers;
              label = dotPlot.LabelPossibleOutliers;
            }
            else if (boxPlot.FarOutliers != null && boxPlot.FarOutliers.Contains(d.Cursor))
            {
              r = seriesFarOutliers;
              label = dotPlot.LabelPossibleOutliers;
            }
          }
          if (r != null)
          {
            // Dot Y is spread around its 0.5 centre and moved to row y as y + (d.Y − 0.5)·Scale,
            // so d.Y 0.7 at y 3 and Scale 0.5 gives 3.1.
            r.AddPoint(d.X, (d.Y - 0.5) * Scale + 0.5 + (y - 0.5), -1);
            if (label && dotPlot.Labels != null)
            {
              // The label belongs to the point just added; it is read from the label values at the
              // dot's cursor and formatted with their quantity format.
              r[r.Count - 1].Label = ((object)dotPlot.Labels.Values[d.Cursor]).ToString(dotPlot.Labels.Quantity.Format);
              // Data labels are switched on for a series the first time one of its points gets a
              // label.
              if (!r.ShowDataLabels)
              {
                r.ShowDataLabels = true;
                r.DataLabelPosition = Orientation == Orientation.Horizontal ? Plot.LabelPositions.Left : Plot.LabelPositions.Below;
              }
            }
          }
        }
      }
    }
    /// <summary>
    /// Series shared across dot plot calls, to which RenderDotPlot appends points.
    /// </summary>
    XYSeries seriesDotPlot;
    XYSeries seriesNearOutliers;
    XYSeries seriesFarOutliers;
    /// <summary>
    /// Series per dot style, indexed by the dot's Style value; when the array is null every
    /// ordinary dot goes to seriesDotPlot.
    /// </summary>
    XYSeries[] seriesDotPlotStyles;

    /// <summary>
    /// Renders a single error bar.
    /// </summary>
    protected void RenderErrorBars(UnivariatePlot.ErrorbarPlot errorbarPlot, double y)
    {
      var s = Add(new XYSeries(errorbarPlot.Label, false) { LineStyle = errorbarPlot.ErrorBarLineStyle, ShowInLegend = false });

      // A NaN value skips the marker but not the limits below. Point and ErrorBars mark the value
      // with a point, while the other three styles draw a vertical line of half-height
      // ErrorBarLineWidth.
      if (!errorbarPlot.Value.IsNaN())
        switch (errorbarPlot.DisplayStyle)
        {
          case UnivariatePlot.ErrorbarPlot.DisplayStyles.Point:
          case UnivariatePlot.ErrorbarPlot.DisplayStyles.ErrorBars:
            s.AddPoint(errorbarPlot.Value, y, errorbarPlot.ValuePointStyle, -1);
            break;

          case UnivariatePlot.ErrorbarPlot.DisplayStyles.Line:
          case UnivariatePlot.ErrorbarPlot.DisplayStyles.Value:
          case UnivariatePlot.ErrorbarPlot.DisplayStyles.ErrorBarsWithValue:
            s.DrawLine(errorbarPlot.Value, y - ErrorBarLineWidth, errorbarPlot.Value, y + ErrorBarLineWidth, errorbarPlot.ValueLineStyle);
            break;
        }

      // Limits are drawn only when finite, and only for the three styles below.
      if (errorbarPlot.Limits.IsFinite)
      {
        switch (errorbarPlot.DisplayStyle)
        {
          case UnivariatePlot.ErrorbarPlot.DisplayStyles.ErrorBars:
            // ErrorBars: a horizontal line between the limits with a short end cap at each.
            s.DrawLine(errorbarPlot.Limits.Upper, y - ErrorBarEndCapWidthFraction, errorbarPlot.Limits.Upper, y + ErrorBarEndCapWidthFraction);
            s.DrawLine(errorbarPlot.Limits.Lower, y, errorbarPlot.Limits.Upper, y);
            s.DrawLine(errorbarPlot.Limits.Lower, y - ErrorBarEndCapWidthFraction, errorbarPlot.Limits.Lower, y + ErrorBarEndCapWidthFraction);
            break;

          case UnivariatePlot.ErrorbarPlot.DisplayStyles.Value:
            // Value: a closed diamond with its top and bottom at the value and its side points at
            // the limits on row y; a NaN value draws nothing here.
            if (!errorbarPlot.Value.IsNaN())
              s.DrawPath(new XYSeries.Path(
                new Point<double>(errorbarPlot.Value, y - ErrorBarLineWidth),
                new Point<double>(errorbarPlot.Limits.Upper, y),
                new Point<double>(errorbarPlot.Value, y + ErrorBarLineWidth),
                new Point<double>(errorbarPlot.Limits.Lower, y),
                new Point<double>(errorbarPlot.Value, y - ErrorBarLineWidth)));
            break;

          case UnivariatePlot.ErrorbarPlot.DisplayStyles.ErrorBarsWithValue:
            // ErrorBarsWithValue: full-height lines at each limit on either side of the value
            // line, with no horizontal connector.
            s.DrawLine(errorbarPlot.Limits.Upper, y - ErrorBarLineWidth, errorbarPlot.Limits.Upper, y + ErrorBarLineWidth);
            s.DrawLine(errorbarPlot.Limits.Lower, y - ErrorBarLineWidth, errorbarPlot.Limits.Lower, y + ErrorBarLineWidth);
            break;
        }
      }
    }

    /// <summary>
    /// Renders a single summary overlay
    /// </summary>
    private void RenderSummaryOverlay(UnivariatePlot.SummaryOverlay summary)
    {
      var s = Add(new XYSeries(summary.Label, false) { LineStyle = summary.LineStyle, PointStyle = summary.PointStyle, ShowInLegend = false });
      // The overlay's points are joined in the order Iterate yields them.
      s.DrawPath(new XYSeries.Path(summary.Iterate()));
    }

    /// <inheritdoc />
    public override void RenderAxes(CellPlot cellPlot)
    {
      SetAxis(XAxis, UnivariatePlot.XAxis, EXCEL.XlAxisCrosses.xlAxisCrossesAutomatic);
      SetAxis(YAxis, UnivariatePlot.YAxis, EXCEL.XlAxisCrosses.xlAxisCrossesAutomatic);

      // Both Y axes are hidden because y only places rows, while the X axis carries the values.
      YAxis.Hide();
      YSecondaryAxis.Hide();

      // With a single cell the secondary X axis is hidden; with several cells it carries the Y
      // axis title.
      if (UnivariatePlot.Cells.Count <= 1)
        XSecondaryAxis.Hide();
      else
        SetAxisTitle(XSecondaryAxis, UnivariatePlot.YAxis);
    }
    #region Iterators
    /// <summary>Iterator for the dots of a cell's dot plot.</summary>
    private static Iterator.For<UnivariatePlot.DotPlot.Dot> IterateDots(UnivariatePlot.Cell cell) { return new Iterator.For<UnivariatePlot.DotPlot.Dot>(cell.DotPlot.Iterate(default(Dimension))); }
    #endregion
  }
}
