/*
 * Turns a FrequencyPlot into Excel chart series and axes through the ExcelPlotRenderer base class.
 * Render sends bar and column styles to Render1way for one-way tables and to Render2way for other
 * tables, and sends pie style to RenderPie. RenderAxes then maps the plot's axis settings onto the
 * Excel axes. The Bar style uses a stacked Excel chart type and Column a clustered one, with the
 * bar or column family picked by Orientation. Series and legend entries appear in the order Add
 * and AddLegend are called, so moving those calls changes legend order.
 */
using System;
using System.Drawing;
using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Core;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
using ExcelChart = Microsoft.Office.Interop.Excel.Chart;
using XlChartType = Microsoft.Office.Interop.Excel.XlChartType;
using XlAxisType = Microsoft.Office.Interop.Excel.XlAxisType;
using XlAxisCrosses = Microsoft.Office.Interop.Excel.XlAxisCrosses;
using XlTickMark = Microsoft.Office.Interop.Excel.XlTickMark;
using XlTickLabelPosition = Microsoft.Office.Interop.Excel.XlTickLabelPosition;
using XlMarkerStyle = Microsoft.Office.Interop.Excel.XlMarkerStyle;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Collections;

namespace IxmeRa.ExcelAddin.Excel {
	public class FrequencyPlotRenderer : ExcelPlotRenderer {
		public readonly FrequencyPlot FrequencyPlot;

		public FrequencyPlotRenderer (Chart chart, FrequencyPlot frequencyPlot) : base (chart, frequencyPlot) {
			FrequencyPlot = frequencyPlot;
		}

		public override void Render () {
			switch (FrequencyPlot.Style) {
				case FrequencyPlot.Styles.Bar:
				case FrequencyPlot.Styles.Column:
					if (FrequencyPlot.ContingencyTable.Is1way) {
						Render1way ();
					} else {
						Render2way ();
					}
					if (FrequencyPlot.ShowFrequencyLabel) {
						// When frequency labels are drawn, extra plot-area padding is set on one
						// side. Bar and column styles share this step.
						AdditionalPlotareaPadding = new PaddingD (0, 10, 0, 0);
					}
					break;
				case FrequencyPlot.Styles.Pie:
					RenderPie ();
					break;
			}
		}

		void Render1way () {
			// In single-stacked mode each column becomes its own series holding one bar, so the
			// categories stack. Otherwise one series holds one bar per column. With 4 columns that
			// is 4 series of 1 bar, or 1 series of 4 bars.
			int numSeries = FrequencyPlot.IsSingleStackedBar ? FrequencyPlot.ContingencyTable.Columns : 1;
			int numBars = FrequencyPlot.IsSingleStackedBar ? 1 : FrequencyPlot.ContingencyTable.Columns;
			var quantityDimension = FrequencyPlot.ContingencyTable.Model.ColumnTotals.Dimension;
			bool labelOutusideBar = FrequencyPlot.Style == FrequencyPlot.Styles.Bar && !string.IsNullOrEmpty (FrequencyPlot.LabelX);
			FrequencyPlot.XAxis.OmitTickMarkLabelsIfLimitedSpace = false;
			// Stacked mode uses gap 10. Bar style with an x label uses 0. Otherwise more than 6
			// bars use 20 and the rest use 10. For example, 8 column-style bars give 20.
			int gap = FrequencyPlot.IsSingleStackedBar ? 10 : labelOutusideBar ? 0 : numBars > 6 ? 20 : 10;
			var xlChartType = Orientation == Orientation.Horizontal ? (FrequencyPlot.Style == FrequencyPlot.Styles.Bar ? XlChartType.xlBarStacked : XlChartType.xlBarClustered) : (FrequencyPlot.Style == FrequencyPlot.Styles.Bar ? XlChartType.xlColumnStacked : XlChartType.xlColumnClustered);

			// Starts as the shared indent only when the x label sits beside the bars. It is
			// replaced by three spaces once a legend heading is added below.
			string labelIndent = labelOutusideBar ? legendIndent : "";

			if (FrequencyPlot.VaryColor && FrequencyPlot.UseLegendForColor && !FrequencyPlot.IsSingleStackedBar && !string.IsNullOrEmpty (FrequencyPlot.LegendQuantity)) {
				// A heading with no fill, listed above the per-bar legend entries added in the
				// loop.
				AddLegend (FrequencyPlot.LegendQuantity, FillStyle.None, int.MaxValue);
				labelIndent = "   ";
			}

			for (int k = 0; k < numSeries; ++k) {
				// A lone series gets an empty name. Stacked series are named after the level at
				// the remapped column index.
				var series = Add (new BarSeries (numSeries == 1 ? "" : quantityDimension.GetLevel (FrequencyPlot.ContingencyTable.ColumnTotals.RemapIndex (k)).ToString (), 1f, gap) {
					Type = xlChartType,
					// note - fill style in Frequency plot takes precedence
					LineStyle = PlotStyle.Current.FrequencyPlot.Outline,
					FillStyle = PlotStyle.Current.FrequencyPlot.Fill,
					ShowDataLabels = FrequencyPlot.ShowFrequencyLabel,
					DataLabelPosition = FrequencyPlot.Style == FrequencyPlot.Styles.Column ? Plot.LabelPositions.OutsideEnd : Plot.LabelPositions.Center,
					DataLabelStyle = PlotStyle.Current.Labels.For (FrequencyPlot.Style == FrequencyPlot.Styles.Column ? Color.Transparent : Color.White),
				});
				if (FrequencyPlot.IsSingleStackedBar) {
					bool isDefault;
					// Each stacked series takes the fill of its own level. It appears in the
					// legend only when a non-default colour was found.
					series.FillStyle = series.FillStyle.For (PlotStyle.GetFillColor (quantityDimension, FrequencyPlot.ContingencyTable.ColumnTotals.RemapIndex (k), PlotStyle.Current.FillNoneColor, out isDefault));
					series.ShowInLegend = !isDefault;
				}
				for (int i = 0; i < numBars; ++i) {
					// In stacked mode numBars is 1, so i is always 0 and the series index k picks
					// the frequency. Otherwise i picks it.
					double value = FrequencyPlot.GetFrequency (FrequencyPlot.IsSingleStackedBar ? k : i, false);
					// Cursor gives the dimension level index used for the bar's colour and
					// category label.
					int index = FrequencyPlot.ContingencyTable.ColumnTotals[FrequencyPlot.IsSingleStackedBar ? k : i].Cursor;
					var bar = series.AddBar (i, value, FrequencyPlot.IsSingleStackedBar ? "" : quantityDimension.GetLevel (index).ToString ());
					if (FrequencyPlot.VaryColor) {
						// VaryColor colours each bar from its level, overriding the series fill
						// for that bar.
						bar.FillStyle = series.FillStyle.For (PlotStyle.GetFillColor (quantityDimension, index, PlotStyle.Current.FillNoneColor));
						if (FrequencyPlot.UseLegendForColor && !FrequencyPlot.IsSingleStackedBar) {
							// Adds one legend entry per bar inside the loop, so the legend follows
							// bar order.
							AddLegend (labelIndent + quantityDimension.GetLevel (index).ToString (), bar.FillStyle, int.MaxValue);
						}
					}
					// Zero-frequency bars get no label.
					if (FrequencyPlot.ShowFrequencyLabel && value > 0) {
						bar.Label = FrequencyPlot.FormatFrequencyLabel (value);
					}
				}
			}
			// The cumulative line is drawn only for the Column style.
			if (FrequencyPlot.OverlayCumulative && FrequencyPlot.Style == FrequencyPlot.Styles.Column) {
				var cfseries = Add (new XYSeries ("", false) {
					// note - line style in Frequency overrides the current style
					LineStyle = PlotStyle.Current.FrequencyPlot.CumulativeOverlay.Line,
					PointStyle = PlotStyle.Current.FrequencyPlot.CumulativeOverlay.Dot,
					ShowDataLabels = FrequencyPlot.ShowCumulativeFrequencyLabel,
					DataLabelPosition = Plot.LabelPositions.Above
				});
				// total feeds the plotted line and uses the ShowSecondaryCumulativeAxis flag.
				// absoluteTotal always passes true to GetFrequency and drives the labels and the
				// 0.9999 cutoff.
				double total = 0;
				double absoluteTotal = 0;
				if (FrequencyPlot.OffsetCumulativeLine) {
					// With the offset, the line starts at x 0.01, y 0, and later points land at
					// i+1 instead of i+0.5. For 3 bars that gives x = 1, 2, 3 rather than 0.5,
					// 1.5, 2.5.
					cfseries.DrawTo (0.01, 0);
				}
				for (int i = 0; i < numBars; ++i) {
					total += FrequencyPlot.GetFrequency (i, FrequencyPlot.ShowSecondaryCumulativeAxis);
					absoluteTotal += FrequencyPlot.GetFrequency (i, true);
					cfseries.DrawTo (i + (FrequencyPlot.OffsetCumulativeLine ? 1 : 0.5), total);
					// Once absoluteTotal passes 0.9999, no further labels are written. A point
					// whose total reaches 1.0 is left unlabelled.
					if (FrequencyPlot.ShowCumulativeFrequencyLabel) {
						// don't show label if locked to frequency, we're showing frequency, at bar 0 and cum freq is not 100% (otherwise label is meaningless)
						if (!(FrequencyPlot.AxisType == FrequencyPlot.AxisTypes.Cumulative && FrequencyPlot.LockCumulativeToFrequency && FrequencyPlot.ShowFrequencyLabel && i == 0) && absoluteTotal <= 0.9999) {
							cfseries[cfseries.Count - 1].Label = FrequencyPlot.FormatCumulativeFrequencyLabel (absoluteTotal);
						}
					}
				}
			}
			// This series has no bars and only carries LabelX into the legend. RemoveIfUnused
			// false stops it being dropped as empty.
			if (FrequencyPlot.Style == FrequencyPlot.Styles.Bar) {
				// output a dummy series for the y title
				Add (new BarSeries (FrequencyPlot.LabelX, 1f, gap) {
					Type = xlChartType,
					ShowInLegend = true,
					RemoveIfUnused = false,
				});
			}
		}

		void Render2way () {
			Verify.Assert (FrequencyPlot.ContingencyTable != null);
			// Each table column becomes a series and each row becomes a bar position.
			int numSeries = FrequencyPlot.ContingencyTable.Columns;
			int numBars = FrequencyPlot.ContingencyTable.Rows;

			var xlChartType = Orientation == Orientation.Horizontal ? (FrequencyPlot.Style == FrequencyPlot.Styles.Bar ? XlChartType.xlBarStacked : XlChartType.xlBarClustered) : (FrequencyPlot.Style == FrequencyPlot.Styles.Bar ? XlChartType.xlColumnStacked : XlChartType.xlColumnClustered);

			var quantityHierarchy = FrequencyPlot.ContingencyTable.Model.ColumnHierarchy;
			bool hasRowTitle = !string.IsNullOrEmpty (FrequencyPlot.LabelY);
			// Bar style uses gap 20. Column style uses 0 when a row title exists, otherwise 100.
			int gap = FrequencyPlot.Style == FrequencyPlot.Styles.Bar ? 20 : hasRowTitle ? 0 : 100;
			var quantityLevelIndent = hasRowTitle ? legendIndent : "";
			// The title entry comes before the series for Column and after them for Bar, which
			// sets its place in the legend.
			if (FrequencyPlot.Style == FrequencyPlot.Styles.Column) {	// for bar we add the label at the end
				OutputYTitleLegend (gap, xlChartType);
			}
			for (int k = 0; k < numSeries; ++k) {
				bool isDefault;

				// get series fill color now so we can use it in this same series
				string quantityLevel = numSeries == 1 ? "" : quantityLevelIndent + (new Cursor (quantityHierarchy, k)).ToString ();
				// Unlike the one-way path, the colour lookup uses k directly, without RemapIndex.
				// isDefault then decides legend visibility and labels.
				var fillColor = PlotStyle.GetFillColor (FrequencyPlot.ContingencyTable.ColumnTotals.Totals.Dimension, k, PlotStyle.Current.FillNoneColor, out isDefault);
				var series = Add (new BarSeries (quantityLevel, 1f, gap) {
					Type = xlChartType,
					ShowInLegend = !isDefault, // since for single neither is shown by default unless a fill has been specified
					LineStyle = PlotStyle.Current.FrequencyPlot.Outline,
					FillStyle = FrequencyPlot.FillStyle.For (fillColor),
					ShowDataLabels = FrequencyPlot.ShowFrequencyLabel,
					DataLabelPosition = FrequencyPlot.Style == FrequencyPlot.Styles.Column ? Plot.LabelPositions.OutsideEnd : Plot.LabelPositions.Center,
					DataLabelStyle = PlotStyle.Current.Labels.For (FrequencyPlot.Style == FrequencyPlot.Styles.Column ? Color.Transparent : Color.White),
				});
				for (int i = 0; i < numBars; ++i) {
					double value = FrequencyPlot.GetFrequency (i, k);
					var bar = series.AddBar (i, value, new Cursor (FrequencyPlot.ContingencyTable.Model.RowHierarchy, i).ToString ());
					// Bars in series hidden from the legend never get frequency labels.
					if (FrequencyPlot.ShowFrequencyLabel && value > 0 && series.ShowInLegend) {
						bar.Label = FrequencyPlot.FormatFrequencyLabel (value);
					}
				}
			}
			if (FrequencyPlot.Style == FrequencyPlot.Styles.Bar) {
				OutputYTitleLegend (gap, xlChartType);
			}
		}

		void OutputYTitleLegend (int gap, XlChartType xlChartType) {
			// output a dummy series for the y title
			Add (new BarSeries (FrequencyPlot.LabelY, 1f, gap) {
				Type = xlChartType,
				ShowInLegend = true,
				RemoveIfUnused = false,
			});
		}

		void RenderPie () {
			// Pie charts support only one-way tables.
			Verify.Assert (FrequencyPlot.ContingencyTable.Is1way);
			string labelIndent = string.IsNullOrEmpty (FrequencyPlot.LabelX) ? "" : legendIndent;
			var quantityDimension = FrequencyPlot.ContingencyTable.Model.ColumnTotals.Dimension;
			var series = Add (new PieSeries (FrequencyPlot.LabelX) {
				LineStyle = new LineStyle { Color = Color.White, Style = LineStyles.Solid, Weight = LineWeights.Thick },
				ShowDataLabels = FrequencyPlot.ShowFrequencyLabel,
				DataLabelPosition = Plot.LabelPositions.OutsideEnd
			});
			int numQuantities = FrequencyPlot.ContingencyTable.Columns;
			// A leading zero-value segment named after LabelX comes before the real segments. Each
			// loop segment therefore follows it.
			series.AddSegment (0, FrequencyPlot.LabelX);
			for (int k = 0; k < numQuantities; ++k) {
				double value = FrequencyPlot.GetFrequency (k, false);
				// add label if we want availability without hover, not showing then omit points (mode = none [custom])
				var segment = series.AddSegment (value, null);
				bool isDefault;
				segment.FillStyle = FrequencyPlot.FillStyle.For (PlotStyle.GetFillColor (quantityDimension, FrequencyPlot.ContingencyTable.ColumnTotals.RemapIndex (k), PlotStyle.Current.FillNoneColor, out isDefault));

				// Segments with a default colour get neither a category name nor a frequency
				// label.
				if (!isDefault) {
					segment.XLabel = labelIndent + quantityDimension.GetLevel (FrequencyPlot.ContingencyTable.ColumnTotals.RemapIndex (k)).ToString ();
				}
				if (FrequencyPlot.ShowFrequencyLabel && value > 0 && !isDefault) {
					segment.Label = FrequencyPlot.FormatFrequencyLabel (value);
				}
			}
			if (FrequencyPlot.ShowFrequencyLabel) {
				// Pie labels get uniform padding of 20 instead of the one-sided padding used for
				// bars.
				AdditionalPlotareaPadding = new PaddingD (20);
			}
		}

		public override void RenderAxes (CellPlot cellPlot) {
			// Pie charts have no axes, so nothing is configured for them.
			if (FrequencyPlot.Style != FrequencyPlot.Styles.Pie) {
				SetAxis (XAxis, FrequencyPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
				if (FrequencyPlot.IsSingleStackedBar) {
					// Single-stacked bars drop the major ticks on the secondary x axis.
					XSecondaryAxis.MajorTickMark = XlTickMark.xlTickMarkNone;
				}
				if ((FrequencyPlot.XAxis.Show & Axis.ShowFlags.ShowText) != 0) {
					// The secondary x axis carries the visible title, tick labels and ticks. The
					// primary x axis is hidden at the end.
					XSecondaryAxis.Title = FrequencyPlot.XAxis.Title;
					StyleRenderers.ApplyTitleStyle (XSecondaryAxis, PlotStyle.Current.AxisTitleText);
				}
				// Tick labels are hidden when colours are explained by the legend or when the
				// labels flag is cleared.
				if (FrequencyPlot.UseLegendForColor || (FrequencyPlot.XAxis.Show & Axis.ShowFlags.ShowLabels) == 0) {
					XSecondaryAxis.TickLabelPosition = XlTickLabelPosition.xlTickLabelPositionNone;
				}
				if ((FrequencyPlot.XAxis.Show & Axis.ShowFlags.ShowTicks) == 0) {
					XSecondaryAxis.MajorTickMark = XlTickMark.xlTickMarkNone;
				}
				if (FrequencyPlot.ShowSecondaryCumulativeAxis) {
					// With a cumulative secondary axis, the right-hand settings go on the primary
					// y axis and the frequency settings on the secondary one. The x axis then
					// crosses at the maximum.
					SetAxis (YAxis, FrequencyPlot.YAxisRight, XlAxisCrosses.xlAxisCrossesAutomatic, true);
					SetAxis (YSecondaryAxis, FrequencyPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
					XAxis.CrossesAt = XlAxisCrosses.xlAxisCrossesMaximum;
					YAxisCrossesAt = ExcelPlotRenderer.AxisCrossesAt.Max;
				} else {
					SetAxis (YAxis, FrequencyPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic, true);
					// The secondary y axis is hidden only if it exists.
					if (HasYSecondaryAxis) {
						YSecondaryAxis.Hide ();
					}
				}
				XAxis.Hide ();
			}
		}
	}
}
