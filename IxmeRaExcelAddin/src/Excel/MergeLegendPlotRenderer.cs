/*
 * Builds one shared legend for several cell plots and draws no data of its own. After the other
 * plots are output, PostOutput collects every series marked ShowInLegend from their renderers,
 * sorts them, outputs them and formats a top legend with all axes turned off. RepositionLegend
 * then centres the legend across the chart and within the plot area's height.
 */
namespace IxmeRa.ExcelAddin.Excel
{
  using IxmeRa.Analyses;
  using static IxmeRa.Analyses.Report.Chart;
  using IxmeRa.Statistics;
  using IxmeRa.Stdlib.Collections;
  using IxmeRa.Stdlib.Geomerty;
  using IxmeRa.Stdlib.Maths;
  using Microsoft.Office.Interop.Excel;
  using System.Collections.Generic;
  
  
  public class MergeLegendPlotRenderer : ExcelPlotRenderer
  {
      public readonly MergeLegendPlot MergeLegendPlot;
      
      public MergeLegendPlotRenderer(Chart chart, MergeLegendPlot plot) : 
              base(chart, plot)
      {
          this.MergeLegendPlot = plot;
      }
      
      protected internal override void PostOutput(IReportAllocateData data)
      {
          List<ExcelPlotRenderer.Series> series = new List<ExcelPlotRenderer.Series>();
          foreach (CellPlot plot in this.MergeLegendPlot.Plots)
          {
              if (plot != null)
              {
                  // Each non-null plot's Renderer must be an ExcelPlotRenderer or the cast throws;
                  // only series marked ShowInLegend are gathered.
                  series.AddAll(((ExcelPlotRenderer)plot.Renderer)._series.Where((ExcelPlotRenderer.Series s) => s.ShowInLegend));
              }
          }
          base.AddSorted(series);
          base.OutputSeries(data);
          base.FormatLegend(XlLegendPosition.xlLegendPositionTop);
          bool canUpdateSecondaryAxis;
          this.Chart.HasXSecondaryAxis = canUpdateSecondaryAxis = this.Chart.HasYSecondaryAxis = false;
          this.Chart.HasYAxis = canUpdateSecondaryAxis;
          this.Chart.HasXAxis = canUpdateSecondaryAxis;
      }
      
      protected override void RepositionLegend()
      {
          if (this.Chart.HasLegend)
          {
              Legend legend = this.Chart.Legend;
              RectangleD bounds = this.Chart.PlotArea;
              legend.Width = this.widthLegend;
              // For a chart 400 wide and a legend 100 wide, Left is 150; for a plot area at top 20
              // and height 200 and a legend 60 high, Top is 90.
              legend.Left = (this.Chart.Width - this.widthLegend)/2;
              legend.Height = this.heightLegend;
              legend.Top = (bounds.Top + (bounds.Height - this.heightLegend)/2);
          }
      }
      
      /// <summary>
      /// Drawing happens only in PostOutput, once the merged plots' series exist.
      /// </summary>
      public override void Render()
      {
      }
      
      public override void RenderAxes(CellPlot cellPlot)
      {
      }
  }
}
