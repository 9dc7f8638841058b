/*
 * Renders a chart that holds only a legend and optional axis labels, with no plot behind it.
 * Render draws nothing, and RenderAxes turns off all four axes. OutputLabels places free-floating
 * text boxes for the X and Y titles, in points, relative to a given rectangle. LegendWidth exposes
 * the legend width that the base renderer measured, so callers can size around it.
 */
namespace IxmeRa.ExcelAddin.Excel
{
  using IxmeRa.Analyses;
  using static IxmeRa.Analyses.Report.Chart;
  using API = IxmeRa.ExcelAddin.Excel;
  using IxmeRa.Statistics;
  using IxmeRa.Stdlib.Collections;
  using IxmeRa.Stdlib.Geomerty;
  using IxmeRa.Stdlib.Maths;
  using Microsoft.Office.Core;
  using Microsoft.Office.Interop.Excel;
  using System.Windows.Forms;
  using System.Windows.Forms.VisualStyles;
  
  
  public class ExcelLegendPlotRenderer : ExcelPlotRenderer
  {
      /// <summary>
      /// The thickness in points set aside for a label strip; each text box is 4 points thinner
      /// than this.
      /// </summary>
      public const float LabelSize = 19F;
      
      public string XLabel;
      
      public string YLabel;
      
      /// <summary>
      /// There is no plot object, so null is passed to the base.
      /// </summary>
      public ExcelLegendPlotRenderer(Chart chart, string xLabel, string yLabel) : 
              base(chart, null)
      {
          this.XLabel = xLabel;
          this.YLabel = yLabel;
      }
      
      public double LegendWidth
      {
          get
          {
              return this.widthLegend;
          }
      }
      
      public void Output()
      {
          base.Output(null, null, false, null);
      }
      
      public override void Render()
      {
      }
      
      public override void RenderAxes(CellPlot cellPlot)
      {
          bool canUpdateSecondaryAxis;
          // The chained assignment sets the secondary X and Y axes and the local to false, and the
          // next two lines copy that false to the primary axes.
          this.Chart.HasXSecondaryAxis = canUpdateSecondaryAxis = this.Chart.HasYSecondaryAxis = false;
          this.Chart.HasYAxis = canUpdateSecondaryAxis;
          this.Chart.HasXAxis = canUpdateSecondaryAxis;
      }
      
      public void OutputLabels(RectangleD rc)
      {
          if (!string.IsNullOrEmpty(this.XLabel))
          {
              // The X label is horizontal and centred. It starts 2 points below rc.Height and is
              // 15 points tall, so for rc 200 high its top is at 202.
              TextBox textbox = this.Chart.AddTextbox(
                          this.XLabel, 
                          false, 
                          null, 
                          XlPlacement.xlFreeFloating, 
                          MsoTextOrientation.msoTextOrientationHorizontal);
              API.StyleRenderers.ApplyStyle(textbox, PlotStyle.Current.ChartLabelText).SetHorizontalAlignment(HorizontalAlignment.Center).SetVerticalAlignment(System.Windows.Forms.VisualStyles.VerticalAlignment.Center).Bounds = new RectangleD(rc.Left - 1, rc.Height + 2, rc.Width - 2, LabelSize - 4);
          }
          if (!string.IsNullOrEmpty(this.YLabel))
          {
              TextBox textbox = this.Chart.AddTextbox(
                          this.YLabel, 
                          false, 
                          null, 
                          XlPlacement.xlFreeFloating, 
                          MsoTextOrientation.msoTextOrientationUpward).SetHorizontalAlignment(HorizontalAlignment.Center).SetVerticalAlignment(VerticalAlignment.Center);
              // The Y label reads upward along the left edge: it is 15 points wide and runs from 1
              // point down to rc.Height - 5 points.
              API.StyleRenderers.ApplyStyle(textbox, PlotStyle.Current.ChartLabelText).Bounds = new RectangleD(0, 1, LabelSize - 4, rc.Height - 5);
          }
      }
  }
}
