/*
 * Draws a SurvivalPlot into an Excel chart, with reference bands and lines first. Then, for each
 * survival function in list order, it draws the step function, the censored-time markers and the
 * confidence band, each only when it applies. With one function its step and band series show in
 * the legend themselves. With several, the legend is built by hand with an optional group title,
 * an indented colour swatch per function, black samples for the parts and a blank closing line.
 * RenderAxes copies the plot's X and Y axes onto the chart.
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
  
  
  public class SurvivalPlotRenderer : ExcelPlotRenderer
  {
      public readonly SurvivalPlot SurvivalPlot;
      
      public SurvivalPlotRenderer(Chart chart, SurvivalPlot plot) : 
              base(chart, plot)
      {
          this.SurvivalPlot = plot;
      }
      
      public override void Render()
      {
          this.SurvivalPlot.XReferenceBands.ForEach(this.RenderReferenceBand);
          this.SurvivalPlot.XReferenceLines.ForEach(this.RenderReferenceLine);
          this.SurvivalPlot.YReferenceLines.ForEach(this.RenderReferenceLine);
          int counter = 0;
          if ((this.SurvivalPlot.SurvivalFns.Count > 1 && !string.IsNullOrEmpty(this.SurvivalPlot.Label)))
          {
              this.AddLegend(this.SurvivalPlot.Label, IxmeRa.Statistics.FillStyle.None);
          }
          foreach (SurvivalPlot.SurvivalFn plot in this.SurvivalPlot.SurvivalFns)
          {
              // Colours depend only on the function's position and the total count, as in the CDF
              // renderer.
              Color color = PlotStyle.Current.GetColourOrTransparent(counter++, this.SurvivalPlot.SurvivalFns.Count);
              if (this.SurvivalPlot.SurvivalFns.Count > 1)
              {
                  this.AddLegend((this.legendIndent + plot.Label), IxmeRa.Statistics.FillStyle.Solid.For(color));
              }
              // HasSurvivalFn holds when there is at least one event time or one censored time.
              if (plot.HasSurvivalFn)
              {
                  this.RenderSurvivalFn(plot, color);
              }
              // Censored markers are drawn for every function when ShowCensored is on, even one
              // with no times, in which case the series is empty.
              if (this.SurvivalPlot.ShowCensored)
              {
                  this.RenderCensored(plot, color);
              }
              if (plot.HasSurvivalFnConfidenceBand)
              {
                  this.RenderSurvivalFnBand(plot, color);
              }
          }
          if ((this.SurvivalPlot.SurvivalFns.Count > 1))
          {
              this.AddLegend(" ", IxmeRa.Statistics.FillStyle.None);
          }
      }
      
      private void RenderCensored(SurvivalPlot.SurvivalFn plot, Color color)
      {
          // censored
          XYSeries censoredSeries = this.Add(
                      new XYSeries(plot.Label, false)
                      {
                          PointStyle = PlotStyle.Current.SurvivalPlot.CensoredEvent.For(SymbolSizes.Small).For(color),
                          ShowInLegend = false
                      });
          // Each marker sits at the height of the function at that time: for times 2 and 5 with
          // survival 0.8 and 0.5, a time censored at 3 is drawn at (3, 0.8).
          foreach (PointD p in plot.IterateCensored())
          {
              censoredSeries.AddPoint(p.X, p.Y, -1);
          }
      }
      
      private void RenderSurvivalFn(SurvivalPlot.SurvivalFn plot, Color color)
      {
          XYSeries fnSeries = this.Add(
                      new XYSeries(plot.Label, false)
                      {
                          LineStyle = PlotStyle.Current.SurvivalPlot.SurvivalFn.For(color),
                          SmoothedLine = false,
                          ShowInLegend = (this.SurvivalPlot.SurvivalFns.Count == 1)
                      });
          XYSeries.Path path = new XYSeries.Path();
          foreach (PointD point in plot.IterateFn())
          {
              // With times 2 and 5, survival 0.8 and 0.5, and End 7, the path is (0, 1), (2, 1),
              // (2, 0.8), (5, 0.8), (5, 0.5), (7, 0.5); Bound keeps each X within the X scale.
              path.Add(point.X.Bound(this.SurvivalPlot.XAxis.Scale.Min, this.SurvivalPlot.XAxis.Scale.Max), point.Y);
          }
          fnSeries.DrawPath(path);
          // The count test always holds inside the loop, so the LabelFn entry is added whenever a
          // confidence level is specified, even for a single function.
          if (((this.SurvivalPlot.SurvivalFns.Count >= 1) 
                      && plot.ConfidenceBandLevel.IsSpecified))
          {
              this.AddLegend(this.SurvivalPlot.LabelFn, PlotStyle.Current.CDFPlot.CDF.For((color == Color.Transparent) ? Color.Transparent : Color.Black));
          }
      }
      
      private void RenderSurvivalFnBand(SurvivalPlot.SurvivalFn plot, Color color)
      {
          XYSeries fnSeries = this.Add(
                      new XYSeries(this.SurvivalPlot.LabelFnBand, false)
                      {
                          LineStyle = PlotStyle.Current.SurvivalPlot.SurvivalFnBand.For(color),
                          SmoothedLine = false,
                          ShowInLegend = (this.SurvivalPlot.SurvivalFns.Count == 1)
                      });
          XYSeries.Path path = new XYSeries.Path();
          // Lower and Upper are stepped on the same times and zipped, so each vector pairs the
          // band's edges at one step.
          foreach (VectorD v in plot.IterateFnConfidenceBand())
          {
              // A step is left out when either edge is not finite, such as the NaN where the band
              // is undefined, so the band only spans defined steps.
              if (v.A.Y.IsFinite())
              {
                  if (v.B.Y.IsFinite())
                  {
                      path.AddBandToPath(
                                  new PointD(v.A.X.Bound(this.SurvivalPlot.XAxis.Scale.Min, this.SurvivalPlot.XAxis.Scale.Max), v.A.Y), 
                                  new PointD(v.B.X.Bound(this.SurvivalPlot.XAxis.Scale.Min, this.SurvivalPlot.XAxis.Scale.Max), v.B.Y));
                  }
              }
          }
          fnSeries.DrawBand(path);
          // A single function's band already shows in the legend through its series, so this
          // hand-made entry is only for several functions.
          if ((this.SurvivalPlot.SurvivalFns.Count > 1))
          {
              this.AddLegend(this.SurvivalPlot.LabelFnBand, PlotStyle.Current.CDFPlot.CDFBand.For((color == Color.Transparent) ? Color.Transparent : Color.Black));
          }
      }
      
      public override void RenderAxes(CellPlot cellPlot)
      {
          this.SetAxis(this.XAxis, this.SurvivalPlot.XAxis);
          this.SetAxis(this.YAxis, this.SurvivalPlot.YAxis);
      }
  }
}
