/*
 * Draws a BarPlot into an Excel chart as one stacked-column series with a bar per value at
 * positions 0, 1, 2 and so on. When OverlayCumulative is set, it adds an XY line of each bar's
 * running share of the total. RenderAxes then maps the plot's axes onto the chart; with the
 * overlay, the count scale moves to the secondary Y axis.
 */
namespace IxmeRa.ExcelAddin.Excel
{
  using static IxmeRa.Analyses.Report.Chart;
  using API = IxmeRa.ExcelAddin.Excel;
  using IxmeRa.Statistics.Plots;
  using IxmeRa.Stdlib.Maths;
  using Microsoft.Office.Interop.Excel;
  
  
  public class BarPlotRenderer : ExcelPlotRenderer
  {
      public readonly BarPlot BarPlot;
      
      public BarPlotRenderer(Chart chart, BarPlot barPlot) : 
              base(chart, barPlot)
      {
          this.BarPlot = barPlot;
      }
      
      public override void Render()
      {
          // Bar fill and outline come from the frequency-plot style of the current PlotStyle, and
          // the series name is empty.
          BarSeries bars = this.Add(
                      new BarSeries("")
                      {
                          Type = XlChartType.xlColumnStacked,
                          LineStyle = IxmeRa.Statistics.PlotStyle.Current.FrequencyPlot.Outline,
                          FillStyle = IxmeRa.Statistics.PlotStyle.Current.FrequencyPlot.Fill
                      });
          int counter = 0;
          foreach (double y in this.BarPlot.Values)
          {
              // counter is the bar's category position, which matches the X scale of 0 to
              // Values.Count that BarPlot sets.
              bars.AddBar((counter++), y);
          }
          if (this.BarPlot.OverlayCumulative)
          {
              XYSeries series = this.Add(
                          new XYSeries("", false)
                          {
                              LineStyle = IxmeRa.Statistics.PlotStyle.Current.FrequencyPlot.CumulativeOverlay.Line,
                              PointStyle = IxmeRa.Statistics.PlotStyle.Current.FrequencyPlot.CumulativeOverlay.Dot
                          });
              counter = 0;
              double running = 0;
              // The total is computed once, before the loop; if the values are all zero, every
              // point is 0/0, which is NaN.
              double sum = Maths.Sum(this.BarPlot.Values);
              foreach (double y in this.BarPlot.Values)
              {
                  running += y;
                  // Each point sits half a unit past its bar's index. For values 2, 3 and 5 the
                  // total is 10, so the points are (0.5, 0.2), (1.5, 0.5) and (2.5, 1.0); the last
                  // point is 1 whenever the total is non-zero.
                  series.DrawTo(counter++ + 0.5, running / sum);
              }
          }
      }
      
      public override void RenderAxes(CellPlot cellPlot)
      {
          // The X axis crosses at its maximum when the overlay is drawn and at its minimum
          // otherwise.
          this.SetAxis(this.XAxis, this.BarPlot.XAxis, IxmeRa.Statistics.Plots.Axis.ShowFlags.None, (this.BarPlot.OverlayCumulative ? XlAxisCrosses.xlAxisCrossesMaximum : XlAxisCrosses.xlAxisCrossesMinimum));
          this.SetAxis(this.YAxis, this.BarPlot.YAxis);
          this.XSecondaryAxis.Title = this.BarPlot.XAxis.Title;
          API.StyleRenderers.ApplyTitleStyle(this.XSecondaryAxis, IxmeRa.Statistics.PlotStyle.Current.AxisTitleText);
          if (this.BarPlot.OverlayCumulative)
          {
              // With the overlay, the count scale goes to the secondary Y axis, and the next call
              // replaces the primary Y settings with the 0-to-1 cumulative scale.
              this.SetAxis(this.YSecondaryAxis, this.BarPlot.YAxis);
              this.SetAxis(this.YAxis, this.BarPlot.SecondaryYAxis);
          }
          else
          {
              this.YSecondaryAxis.Hide();
          }
      }
  }
}
