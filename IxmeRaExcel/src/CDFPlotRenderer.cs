/*
 * Draws empirical cumulative distribution plots into an Excel chart. Render walks the empirical
 * CDFs in order and gives each one a colour from the current plot style, chosen by its position.
 * For each CDF it adds observation dots, a step line, a confidence band and a normal overlay, as
 * each is enabled, and then adds the plot's reference bands and lines. When more than one CDF is
 * drawn, the series keep out of Excel's legend and the legend is built by hand. It holds a
 * heading, an indented entry per CDF, entries naming that CDF's parts, and a blank spacer.
 * RenderAxes applies the plot's axes with automatic crossing.
 */
namespace IxmeRa.Excel
{
  using System;
  using System.Linq;
  using System.Drawing;

  using IxmeRa.Charts.Plot;
  using IxmeRa.Common.Report;
  using IxmeRa.XML;
  using IxmeRa.Common.Report.Chart;
  using Core.Plot;
  using Stdlib.Geometry;
  using Stdlib.Numerical;
  using Stdlib.Collections;
  using Charts;
  using Charts.Histogram;

  using Microsoft.Office.Interop.Excel;

  [ExcelPlotRendererAttribute(typeof(CDFPlot))]
  public class CDFPlotRenderer : ExcelPlotRenderer
  {
    public readonly CDFPlot CDFPlot;

    public CDFPlotRenderer(Microsoft.Office.Interop.Excel.Chart chart, CDFPlot plot)
      : base(chart, plot)
    {
      this.CDFPlot = plot;
    }

    public override void Render()
    {
      // Counts the CDFs already drawn; with the total, it lets GetColourOrTransparent pick a
      // colour per CDF.
      int s = 0;
      // The heading row is added only when several CDFs share the hand-built legend and a label
      // exists.
      if (CDFPlot.EmpericalCDFs.Count > 1 && !String.IsNullOrEmpty(CDFPlot.Label))
      {
        this.AddLegend(CDFPlot.Label, FillStyle.None);
      }
      Color color;
      foreach (CDFPlot.EmpericalCDF emp in CDFPlot.EmpericalCDFs)
      {
        color = PlotStyle.Current.GetColourOrTransparent(s++, CDFPlot.EmpericalCDFs.Count);
        if (CDFPlot.EmpericalCDFs.Count > 1)
        {
          this.AddLegend(this.legendIndent + emp.Label, FillStyle.Solid.For(color));
        }
        if (CDFPlot.ShowObservations)
        {
          RenderObservations(emp, color);
        }
        if (emp.HasCDF)
        {
          RenderEmpericalCDF(emp, color);
        }
        if (emp.HasCDFConfidenceBand)
        {
          RenderEmpericalCDFBand(emp, color);
        }
        if (emp.ShowNormalDistribution)
        {
          RenderOverlay(emp.NormalDistribution, color);
        }
      }
      if (CDFPlot.EmpericalCDFs.Count > 1)
      {
        // Blank legend entry that separates the hand-built per-CDF entries from whatever the
        // legend shows next.
        this.AddLegend(" ", FillStyle.None);
      } 
      
      // Reference bands and lines are added after every CDF has been drawn, bands first.
      CDFPlot.XReferenceBands.ForEach(RenderReferenceBand);

      CDFPlot.XReferenceLines.ForEach(RenderReferenceLine);
    }

    private void RenderObservations(CDFPlot.EmpericalCDF plot, Color color)
    {
      XYSeries observationsSeries = this.Add(new XYSeries(plot.Label, false)
      {
        PointStyle = PlotStyle.Current.Dot.For(SymbolSizes.Small).For(color).WithTransparency(PlotStyle.Current.Transparency),
        // don't show in legend if only 1 passed
        ShowInLegend = CDFPlot.EmpericalCDFs.Count == 1
      });
      foreach (Point<double> sample in plot.Iterate())
      {
        observationsSeries.AddPoint(sample.X, sample.Y);
      }
      // The part-name legend entry is black, not the CDF's colour, but stays transparent when the
      // CDF's colour is transparent.
      if (CDFPlot.EmpericalCDFs.Count > 1)
      {
        this.AddLegend("Observations", PlotStyle.Current.Dot.For(color == Color.Transparent ? Color.Transparent : Color.Black).WithTransparency(PlotStyle.Current.Transparency));
      }
    }

    private void RenderEmpericalCDF(CDFPlot.EmpericalCDF plot, Color color)
    {
      XYSeries cdfSeries = this.Add(new XYSeries(plot.Label, false)
      {
        LineStyle = PlotStyle.Current.CDFPlot.CDF.For(color),
        SmoothedLine = false,
        // don't show in legend if only 1 passed
        ShowInLegend = CDFPlot.EmpericalCDFs.Count == 1
      });
      XYSeries.Path cdfPath = new XYSeries.Path();
      foreach (Point<double> point in plot.IterateFn())
      {
        // The x value is bounded to the x axis scale, so a step outside the scale is drawn at the
        // axis edge while its y is kept; with a scale of 0..10, a point at x = -3 is drawn at x =
        // 0.
        cdfPath.Add(Maths.Bound(point.X, CDFPlot.XAxis.Scale.Min, CDFPlot.XAxis.Scale.Max), point.Y);
      }
      cdfSeries.DrawPath(cdfPath);
      if (CDFPlot.EmpericalCDFs.Count > 1)
      {
        this.AddLegend("CDF", PlotStyle.Current.CDFPlot.CDF.For(color == Color.Transparent ? Color.Transparent : Color.Black));
      }
    }

    private void RenderEmpericalCDFBand(CDFPlot.EmpericalCDF plot, Color color)
    {
      XYSeries bandSeries = this.Add(new XYSeries(plot.ConfidenceLevel + " CI", false)
      {
        LineStyle = PlotStyle.Current.CDFPlot.CDFBand.For(color),
        SmoothedLine = false,
        // don't show in legend if only 1 passed
        ShowInLegend = CDFPlot.EmpericalCDFs.Count == 1
      });
      XYSeries.Path bandPath = new XYSeries.Path();
      // Each element carries the band's two edge points, A and B, and both x values are bounded to
      // the axis scale like the CDF line.
      foreach (Vector<double> point in plot.IterateFnConfidenceBand())
      {
        bandPath.AddBandToPath(new Point<double>(Maths.Bound(point.A.X, CDFPlot.XAxis.Scale.Min, CDFPlot.XAxis.Scale.Max), point.A.Y),
          new Point<double>(Maths.Bound(point.B.X, CDFPlot.XAxis.Scale.Min, CDFPlot.XAxis.Scale.Max), point.B.Y));
      }
      bandSeries.DrawBand(bandPath);
      if (CDFPlot.EmpericalCDFs.Count > 1)
      {
        this.AddLegend(plot.ConfidenceLevel + " CI", PlotStyle.Current.CDFPlot.CDFBand.For(color == Color.Transparent ? Color.Transparent : Color.Black));
      }
    }

    private void RenderOverlay(DistributionPlot distribution, Color color)
    {
      XYSeries overlaySeries = this.Add(new XYSeries(distribution.Label, false)
      {
        LineStyle = PlotStyle.Current.CDFPlot.Overlay.For(color),
        SmoothedLine = true,
      });
      XYSeries.Path overlayPath = new XYSeries.Path();
      // Samples the distribution at 100 points between the x axis scale minimum and maximum,
      // normalised.
      foreach (Point<double> point in distribution.IterateDistribution(CDFPlot.XAxis.Scale.Min, CDFPlot.XAxis.Scale.Max, 100, 1, normalise: true))
      {
        overlayPath.Add(point.X, point.Y);
      }
      overlaySeries.DrawPath(overlayPath);
      // Unlike the other parts, this legend entry is added even when only one CDF is drawn.
      this.AddLegend("Normal overlay", PlotStyle.Current.CDFPlot.Overlay.For(color == Color.Transparent ? Color.Transparent : Color.Black));
    }
  
    public override void RenderAxes(CellPlot cellPlot)
    {
      this.SetAxis(this.XAxis, CDFPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
      this.SetAxis(this.YAxis, CDFPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
    }
  }
}
