using System;
using IxmeRa.Analyses;
using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.UI;
using ExcelChart = Microsoft.Office.Interop.Excel.Chart;
using XlAxisType = Microsoft.Office.Interop.Excel.XlAxisType;
using XlAxisCrosses = Microsoft.Office.Interop.Excel.XlAxisCrosses;
using XlTickMark = Microsoft.Office.Interop.Excel.XlTickMark;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
#if EXCEL_64
using PointD = IxmeRa.Stdlib.Geomerty.PointD;
#endif

namespace IxmeRa.ExcelAddin.Excel {
	public class HistogramRenderer : ExcelPlotRenderer {
		public readonly Histogram Histogram;
		private XYSeries labels;

		public HistogramRenderer (Chart chart, Histogram histogram) : base (chart, histogram) {
			Histogram = histogram;
		}

		public override void Render () {
			labels = Add (new XYSeries ("Labels", false) {
				ShowInLegend = false,
				ShowDataLabels = true,
				DataLabelPosition = Orientation == Orientation.Horizontal ? Plot.LabelPositions.OutsideRight : Plot.LabelPositions.Above
			});

			if (!string.IsNullOrEmpty (Histogram.PlotsLabel)) {
				AddLegend (Histogram.PlotsLabel, FillStyle.None, int.MaxValue);
			}

			foreach (Histogram.FrequencyPlot plot in Histogram.Plots) {
				if (Histogram.Style == Histogram.Styles.Bars) {
					RenderBars (plot, 0);
				} else if (Histogram.Style == Histogram.Styles.Polygon) {
					RenderPolygon (plot);
				}
				if (Histogram.ShowDataLabels) {
					foreach (var bin in plot.Frequencies.Bins) {
						if (bin.Frequency > 0) {
							labels.AddPoint (new XYSeries.XYPoint (Histogram.Type == Histogram.Types.Normal && Histogram.Style == Histogram.Styles.Polygon ? bin.End : bin.Mid, plot.Y (bin)) {
								Label = plot.DataLabel (bin)
							});
						}
					}
					AdditionalPlotareaPadding = new PaddingD (0, 10, 0, 0);
				}
			}
			Histogram.DistributionPlotOverlays.ForEach (RenderOverlay);
			Histogram.XReferenceLines.ForEach (RenderReferenceLine);
			Histogram.XReferenceBands.ForEach (RenderReferenceBand);
		}

		void RenderOverlay (Histogram.DistributionPlot ol) {
			var series = Add (new XYSeries (ol.Label, false) {
				LineStyle = ol.LineStyle,
				SmoothedLine = true,
			});
			var path = new XYSeries.Path ();
			foreach (var p in ol.IterateDistribution (Histogram.XAxis.Scale.Min, Histogram.XAxis.Scale.Max, 100, Histogram.YScale, Histogram.IsCumulativeFrequency)) {
				path.Add (p.X, p.Y);
			}
			series.DrawPath (path);
		}

		void RenderBars (Histogram.FrequencyPlot freq, int gap) {
			string label = freq.Label ?? (Histogram.IsFrequency ? "Frequency" : "Cumulative Frequency");
			if (!string.IsNullOrEmpty (Histogram.PlotsLabel)) {
				label = legendIndent + label;
			}
			var series = Add (new BarSeries (label, freq.Frequencies.BinWidth, gap, overlap: 100) {
				LineStyle = PlotStyle.Current.Histogram.BarOutline,
				FillStyle = freq.FillStyle
			});
			foreach (var p in freq.Iterate ()) {
				series.AddBar (p.X, p.Y);
			}
		}

		void RenderPolygon (Histogram.FrequencyPlot freq) {
			string label = freq.Label ?? (Histogram.IsFrequency ? "Frequency polygon" : "Cumulative Frequency polygon");
			if (!string.IsNullOrEmpty (Histogram.PlotsLabel)) {
				label = legendIndent + label;
			}
			var series = Add (new AreaSeries (label, freq.Frequencies.BinWidth) {
				LineStyle = PlotStyle.Current.Histogram.BarOutline,
				FillStyle = freq.FillStyle
			});
			foreach (var p in freq.Iterate ()) {
				series.AddPoint (p);
			}
		}

		public override void RenderAxes (CellPlot cellPlot) {
			SetAxis (XAxis, Histogram.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
			if (HasXSecondaryAxis) {
				XSecondaryAxis.Hide ();
			}

			if (cellPlot?.ShowYAxisState == AxisVisibleState.SharedEdge) {
				var edge = cellPlot.Orientation == Orientation.Vertical ? cellPlot.Container.YEdge : cellPlot.Container.XEdge;
				var masterAxis = (Axis) (edge.Axes.Find (a => a != Histogram.YAxis) ?? Histogram.YAxis);
				SetAxis (YAxis, masterAxis, Axis.ShowFlags.ShowLineTicksLabels | Axis.ShowFlags.ShowText, XlAxisCrosses.xlAxisCrossesAutomatic, true);
				SetAxis (YSecondaryAxis, Histogram.YAxis, Axis.ShowFlags.None, XlAxisCrosses.xlAxisCrossesAutomatic, true);
				YSecondaryAxis.ShowLine = false;
			} else {
				SetAxis (YAxis, Histogram.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
				if (HasYSecondaryAxis) {
					SetAxis (YSecondaryAxis, Histogram.YAxis, Histogram.YAxis.Show, XlAxisCrosses.xlAxisCrossesAutomatic, true);
					YSecondaryAxis.Hide ();
				}
			}
		}
	}
}
