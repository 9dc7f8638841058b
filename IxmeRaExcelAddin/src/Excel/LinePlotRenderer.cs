using static IxmeRa.Analyses.Report.Chart;
using ExcelChart = Microsoft.Office.Interop.Excel.Chart;
using XlAxisType = Microsoft.Office.Interop.Excel.XlAxisType;
using XlAxisCrosses = Microsoft.Office.Interop.Excel.XlAxisCrosses;
using XlTickMark = Microsoft.Office.Interop.Excel.XlTickMark;
using XlMarkerStyle = Microsoft.Office.Interop.Excel.XlMarkerStyle;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Collections;
#if EXCEL_64
using PointD = IxmeRa.Stdlib.Geomerty.PointD;
#endif

namespace IxmeRa.ExcelAddin.Excel {
	public class LinePlotRenderer : ExcelPlotRenderer {
		public readonly LinePlot LinePlot;

		public LinePlotRenderer (Chart chart, LinePlot linePlot) : base (chart, linePlot) {
			LinePlot = linePlot;
		}

		public override void Render () {
			string levelIndent = "";
			if (!string.IsNullOrEmpty (LinePlot.LegendQuantity)) {
				AddLegend (LinePlot.LegendQuantity, FillStyle.None, int.MaxValue);
				levelIndent = "   ";
			}
			foreach (LinePlot.Line line in LinePlot.Lines) {
				var series = Add (new LineSeries (levelIndent + line.Label) {
					LineStyle = line.Style,
					PointStyle = line.PointStyle,
					ShowInLegend = line.ShowInLegend,
				});
				var xiterator = new Iterator.For<string> (LinePlot.X);
				var yiterator = new Iterator.For<double> (line.Values);
				foreach (int i in new Iterator (xiterator, yiterator)) {
					series.AddPoint (xiterator.Current, yiterator.Current);
				}
			}
		}

		public override void RenderAxes (CellPlot cellPlot) {
			SetAxis (XAxis, LinePlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic, false);
			SetAxis (YAxis, LinePlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
		}
	}
}
