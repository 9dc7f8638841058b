/*
 * Draws a CDFPlot into an Excel chart, with reference bands and lines first. Then, for each
 * empirical CDF in list order, it draws the observations, step function, confidence band and
 * normal overlay, each only when switched on. With one CDF the series show in the legend
 * themselves. With several, the series are hidden and the legend is built by hand: an optional
 * group title, an indented colour swatch per CDF, a black sample for each part drawn, and a blank
 * closing line. RenderAxes copies the plot's X and Y axes onto the chart.
 */
namespace IxmeRa.ExcelAddin.Excel
{
  using static IxmeRa.Analyses.Report.Chart;
  using IxmeRa.Statistics;
  using IxmeRa.Statistics.Plots;
  using IxmeRa.Stdlib.Collections;
  using IxmeRa.Stdlib.Geomerty;
  using IxmeRa.Stdlib.Maths;
  using Microsoft.Office.Interop.Excel;
  using System.Drawing;

  public class CDFPlotRenderer : ExcelPlotRenderer
  {
      public readonly CDFPlot CDFPlot;
      
      public CDFPlotRenderer(Chart chart, CDFPlot plot) : 
              base(chart, plot)
      {
          this.CDFPlot = plot;
      }
      
      public override void Render()
      {
          // Reference bands and lines are added before any CDF series, so they come first in the
          // series order.
          this.CDFPlot.XReferenceBands.ForEach(this.RenderReferenceBand);
          this.CDFPlot.XReferenceLines.ForEach(this.RenderReferenceLine);
          this.CDFPlot.YReferenceLines.ForEach(this.RenderReferenceLine);
          int counter = 0;
          // The group title appears only when there are several CDFs and a non-empty label; a
          // single CDF's label already names its series.
          if ((this.CDFPlot.EmpericalCDFs.Count > 1 
                      && !string.IsNullOrEmpty(this.CDFPlot.Label)))
          {
              this.AddLegend(this.CDFPlot.Label, IxmeRa.Statistics.FillStyle.None);
          }
          foreach (CDFPlot.EmpericalCDF plot in this.CDFPlot.EmpericalCDFs)
          {
              // Each CDF gets its colour from its position and the total count, so the same list
              // always gets the same colours.
              Color color = PlotStyle.Current.GetColourOrTransparent(counter++, this.CDFPlot.EmpericalCDFs.Count);
              if (this.CDFPlot.EmpericalCDFs.Count > 1)
              {
                  this.AddLegend((this.legendIndent + plot.Label), IxmeRa.Statistics.FillStyle.Solid.For(color));
              }
              if (this.CDFPlot.ShowObservations)
              {
                  this.RenderObservations(plot, color);
              }
              if (plot.HasCDF)
              {
                  this.RenderEmpericalCDF(plot, color);
              }
              if (plot.HasCDFConfidenceBand)
              {
                  this.RenderEmpericalCDFBand(plot, color);
              }
              if (plot.ShowNormalDistribution)
              {
                  this.RenderOverlay(plot.NormalDistribution, color);
              }
          }
          // A blank entry closes each multi-CDF legend group.
          if ((this.CDFPlot.EmpericalCDFs.Count > 1))
          {
              this.AddLegend(" ", IxmeRa.Statistics.FillStyle.None);
          }
      }
      
      private void RenderObservations(CDFPlot.EmpericalCDF plot, Color color)
      {
          // observations
          XYSeries observations = this.Add(
                      new XYSeries(plot.Label, false)
                      {
                          PointStyle = PlotStyle.Current.Dot.For(SymbolSizes.Small).For(color).WithTransparency(PlotStyle.Current.Transparency),
                          ShowInLegend = (this.CDFPlot.EmpericalCDFs.Count == 1)
                      });
          // Iterate gives F just after each observation, with ties at their last rank; for sorted
          // values 1, 2 and 2 the points are (1, 1/3), (2, 1) and (2, 1).
          foreach (PointD p in plot.Iterate())
          {
              observations.AddPoint(p.X, p.Y, -1);
          }
          // In a multi-CDF legend, each part gets a black sample so it applies to every colour; a
          // transparent CDF keeps a transparent sample.
          if ((this.CDFPlot.EmpericalCDFs.Count > 1))
          {
              this.AddLegend("Observations", PlotStyle.Current.Dot.For((color == Color.Transparent) ? Color.Transparent : Color.Black).WithTransparency(PlotStyle.Current.Transparency));
          }
      }
      
      private void RenderEmpericalCDF(CDFPlot.EmpericalCDF plot, Color color)
      {
          // cdf points
          XYSeries cdfSeries = this.Add(
                      new XYSeries(plot.Label, false)
                      {
                          LineStyle = PlotStyle.Current.CDFPlot.CDF.For(color),
                          SmoothedLine = false,
                          ShowInLegend = (this.CDFPlot.EmpericalCDFs.Count == 1)
                      });
          XYSeries.Path path = new XYSeries.Path();
          // IterateFn starts at -∞ and ends at +∞, so Bound pins those ends to the X scale's Min
          // and Max, drawing the steps edge to edge. For values 1, 2 and 2 the path is (-∞, 0),
          // (1, 0), (1, 1/3), (2, 1/3), (2, 1), (+∞, 1).
          foreach (PointD point in plot.IterateFn())
          {
              path.Add(point.X.Bound(this.CDFPlot.XAxis.Scale.Min, this.CDFPlot.XAxis.Scale.Max), point.Y);
          }
          cdfSeries.DrawPath(path);
          if ((this.CDFPlot.EmpericalCDFs.Count > 1))
          {
              this.AddLegend("CDF", PlotStyle.Current.CDFPlot.CDF.For((color == Color.Transparent) ? Color.Transparent : Color.Black));
          }
      }
      
      private void RenderEmpericalCDFBand(CDFPlot.EmpericalCDF plot, Color color)
      {
          // Both the series name and the legend text are the confidence level followed by "CI".
          XYSeries cdfSeries = this.Add(
                      new XYSeries(string.Format("{0} CI", plot.ConfidenceLevel), false)
                      {
                          LineStyle = PlotStyle.Current.CDFPlot.CDFBand.For(color),
                          SmoothedLine = false,
                          ShowInLegend = (this.CDFPlot.EmpericalCDFs.Count == 1)
                      });
          XYSeries.Path path = new XYSeries.Path();
          // Each vector holds the lower (A) and upper (B) edges of the DKW band at one step,
          // already cut to 0 to 1; its X ends are bounded the same way as the CDF path.
          foreach (VectorD v in plot.IterateFnConfidenceBand())
          {
              path.AddBandToPath(
                          new PointD(v.A.X.Bound(this.CDFPlot.XAxis.Scale.Min, this.CDFPlot.XAxis.Scale.Max), v.A.Y), 
                          new PointD(v.B.X.Bound(this.CDFPlot.XAxis.Scale.Min, this.CDFPlot.XAxis.Scale.Max), v.B.Y));
          }
          cdfSeries.DrawBand(path);
          if ((this.CDFPlot.EmpericalCDFs.Count > 1))
          {
              this.AddLegend(string.Format("{0} CI", plot.ConfidenceLevel), PlotStyle.Current.CDFPlot.CDFBand.For((color == Color.Transparent) ? Color.Transparent : Color.Black));
          }
      }
      
      private void RenderOverlay(IxmeRa.Statistics.Plots.Histogram.DistributionPlot distribution, Color color)
      {
          // cdf overlay
          XYSeries overlaySeries = this.Add(
                      new XYSeries(distribution.Label, false)
                      {
                          LineStyle = PlotStyle.Current.CDFPlot.Overlay.For(color),
                          SmoothedLine = true
                      });
          XYSeries.Path path = new XYSeries.Path();
          // The fitted normal is sampled over the X scale's range, and the series is drawn as a
          // smoothed line rather than steps.
          foreach (PointD point in distribution.IterateDistribution(CDFPlot.XAxis.Scale.Min, CDFPlot.XAxis.Scale.Max, 100, 1, true))
          {
              path.Add(point.X, point.Y);
          }
          overlaySeries.DrawPath(path);
          // Unlike the other parts, this legend entry is added however many CDFs there are.
          this.AddLegend("Normal overlay", PlotStyle.Current.CDFPlot.Overlay.For((color == Color.Transparent) ? Color.Transparent : Color.Black));
      }
      
      public override void RenderAxes(CellPlot cellPlot)
      {
          this.SetAxis(this.XAxis, this.CDFPlot.XAxis);
          this.SetAxis(this.YAxis, this.CDFPlot.YAxis);
      }
  }
}
