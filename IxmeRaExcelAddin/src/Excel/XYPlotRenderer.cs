/*
 * Draws an XYPlot into an Excel chart by adding XY series through the ExcelPlotRenderer base
 * class. Render builds the layers in a fixed order: identity line, optional plot label,
 * observations and their Y labels, reference lines and bands, calibrated axes, fits with their
 * bands, ellipses, vectors, custom axis labels and then summary overlays. Each helper creates its
 * own series with Add and fills it with points, lines or paths. Point-to-data conversions
 * (XFromPoints, YFromPoints) and MinimumPlotareaPadding come from the base class. RenderAxes is a
 * separate call that sets up the primary axes and, when the plot asks for them, the secondary
 * axes.
 */
using System;
using System.Drawing;
using static IxmeRa.Analyses.Report.Chart;
using IxmeRa.Services.Logging;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;
using Microsoft.Office.Interop.Excel;
using LabelPositions = IxmeRa.Statistics.Plots.Plot.LabelPositions;
using Vector = IxmeRa.Statistics.Plots.Plot.Vector;

namespace IxmeRa.ExcelAddin.Excel
{
	public class XYPlotRenderer : ExcelPlotRenderer
	{
		/// <summary>
		/// The same object the base class holds as Plot, kept here with its XYPlot type so that
		/// XY-only members can be reached.
		/// </summary>
		public readonly XYPlot XYPlot;

		public XYPlotRenderer(Chart chart, XYPlot plot)
			: base(chart, plot)
		{
			XYPlot = plot;
		}

		public override void Render()
		{
			RenderIdentityLine();

			// useful for reports
			if (!String.IsNullOrEmpty(XYPlot.Label))
			{
				// A hidden one-point series at the top-right corner (X max, Y max) carries the
				// plot label as a data label. The label sits below the point in horizontal
				// orientation and to its right otherwise.
				var series = Add(new XYSeries("", false) {ShowDataLabels = true, ShowInLegend = false, DataLabelPosition = Orientation == Orientation.Horizontal ? LabelPositions.Below : LabelPositions.Right});
				var pt = series.AddPoint(XYPlot.XAxis.Scale.Max, XYPlot.YAxis.Scale.Max, -1);
				pt.Label = XYPlot.Label;
			}

			if (XYPlot.ShowObservations)
			{
				// Computed once for all XY sets, so point sizes from different sets share one
				// scale.
				Interval sizeScale = XYPlot.DetermineSizeRange();
				if (!String.IsNullOrEmpty(XYPlot.LegendXYs))
				{
					AddLegend(XYPlot.LegendXYs, PointStyle.None);
				}

				foreach (XYPlot.XY xy in XYPlot.XYs)
				{
					RenderObservations(xy, sizeScale);
				}

				if (XYPlot.HasYPointsToLabel)
				{
					var labelSeries = Add(new XYSeries("", false) {ShowDataLabels = true, ShowInLegend = false, DataLabelPosition = Orientation == Orientation.Horizontal ? LabelPositions.Below : LabelPositions.Right});

					// Labels move by the label font size plus 2 points, converted to Y units. If
					// that would pass the Y maximum, the label goes below the coordinate instead.
					// Example: coordinate 9.8, offset 0.5 and max 10 give 10.3, which is over 10,
					// so the label goes at 9.3.
					var labelOffset = YFromPoints(PlotStyle.Current.Labels.Size + 2.0f);
					foreach (var pt in XYPlot.YPointsToLabel)
					{
						var y = pt.Coordinate + labelOffset;
						if (y > XYPlot.YAxis.Scale.Max)
						{
							y = pt.Coordinate - labelOffset;
						}
						// Every Y label sits at the right edge of the X scale.
						var p = labelSeries.AddPoint(XYPlot.XAxis.Scale.Max, y, -1);
						p.Label = pt.Label;
					}
				}
			}

			XYPlot.ReferenceLines.ForEach(RenderReferenceLine);
			XYPlot.ReferenceBands.ForEach(RenderReferenceBand);

			foreach (XYPlot.CalibratedAxis axis in XYPlot.CalibratedAxes)
			{
				RenderCalibratedAxis(axis);
			}

			foreach (XYPlot.Fit fit in XYPlot.Fits)
			{
				RenderFit(fit);
			}

			foreach (XYPlot.EllipseOverlay ellipse in XYPlot.Ellipses)
			{
				RenderDensityEllipse(ellipse);
			}

			foreach (var vector in XYPlot.Vectors)
			{
				RenderVector(vector);
			}

			// Between-tick labels take precedence over custom X tick marks. Custom Y tick marks
			// are handled on their own.
			if (XYPlot.XAxis.HasBetweenTickMarkLabels)
			{
				OutputAxisLabels(XYPlot.XAxis, Orientation == Orientation.Vertical, true);
			}
			else if (XYPlot.XAxis.HasCustomTickMarks)
			{
				OutputXCustomAxis(Plot.XAxis, XYPlot.XAxis.RotateLabels);
			}

			if (XYPlot.YAxis.HasCustomTickMarks)
			{
				OutputYCustomAxis(Plot.YAxis, Orientation == Orientation.Vertical);
			}

			XYPlot.Summaries.ForEach(RenderSummaryOverlay);
		}

		private void RenderIdentityLine()
		{
			if (XYPlot.IdentityLine != XYPlot.IdentityLineTypes.None)
			{
				// The series shows in the legend only when a label was given. Otherwise it is
				// named "Identity".
				var series = Add(new XYSeries(XYPlot.IdentityLineLabel ?? "Identity", false) {LineStyle = PlotStyle.Current.XYPlot.Identity, ShowInLegend = XYPlot.IdentityLineLabel != null});
				switch (XYPlot.IdentityLine)
				{
					case XYPlot.IdentityLineTypes.IdentitySquare:
						// The line runs from the larger of the two axis minima to the smaller of the
						// two maxima. The diagonal therefore keeps x == y and never runs past
						// either axis. Example: X 0..10 and Y 2..8 give a line from (2,2) to
						// (8,8).
						series.DrawLine(Maths.Max(XYPlot.XAxis.Scale.Min, XYPlot.YAxis.Scale.Min), Maths.Max(XYPlot.XAxis.Scale.Min, XYPlot.YAxis.Scale.Min),
							Maths.Min(XYPlot.XAxis.Scale.Max, XYPlot.YAxis.Scale.Max), Maths.Min(XYPlot.XAxis.Scale.Max, XYPlot.YAxis.Scale.Max));
						break;
					case XYPlot.IdentityLineTypes.Center:
						// Center draws both lines through the origin: y = 0 across the X range and
						// x = 0 across the Y range.
						series.DrawLine(XYPlot.XAxis.Scale.Min, 0.0,
							XYPlot.XAxis.Scale.Max, 0.0);
						series.DrawLine(0.0, XYPlot.YAxis.Scale.Min,
							0.0, XYPlot.YAxis.Scale.Max);
						break;
					case XYPlot.IdentityLineTypes.XAxisOrigin:
						// On a log X scale a minimum of 0 is replaced by a tiny positive start,
						// because the logarithm of zero is undefined.
						series.DrawLine(XYPlot.XAxis.Scale.LogarithmScale && XYPlot.XAxis.Scale.Min == 0.0 ? 0.0000001 : XYPlot.XAxis.Scale.Min, 0.0,
							XYPlot.XAxis.Scale.Max, 0.0);
						break;
					case XYPlot.IdentityLineTypes.XAxisCenter:
						// A horizontal line at y = 1 across the X range.
						series.DrawLine(XYPlot.XAxis.Scale.Min, 1.0,
							XYPlot.XAxis.Scale.Max, 1.0);
						break;
					case XYPlot.IdentityLineTypes.YIdentity:
						// A horizontal line at the plot's YIdentityValue across the X range.
						series.DrawLine(XYPlot.XAxis.Scale.Min, XYPlot.YIdentityValue,
							XYPlot.XAxis.Scale.Max, XYPlot.YIdentityValue);
						break;
				}
			}
		}

		private void RenderObservations(XYPlot.XY xy, Interval sizeScale)
		{
			// Base transparency is raised by half when points are sized, then clamped to 0..1.
			// Example: 0.8 with sizes becomes 1.2 and is clamped to 1.
			var pointStyle = PointStyleHelpers.WithTransparency(xy.PointStyle, Maths.Bound((xy.Size == null ? 1.0f : 1.5f) * PlotStyle.Current.Transparency, 0f, 1f));
			XYSeries series = CreateXYSeries(pointStyle, xy.LineStyle,
				xy.Label,
				xy.ShowDataLabels, xy.ShowInLegend, xy.RemoveIfUnused, datalabelPosition: xy.DataLabelPosition);

			// Style series exist only when the set has styles. When all points share one series
			// and lines don't vary by style, the style series get no line.
			XYSeries[] styleSeries = xy.HasStyles ? CreateStyleSeries(pointStyle, xy.UseSingleSeries && !xy.VaryLineByStyle ? LineStyle.None : xy.LineStyle, Plot.Styles, xy.ShowDataLabels, xy.ShowInLegend, xy.VaryPointByStyle, xy.VaryLineByStyle, Plot.StylesLabel, series) : null;

			foreach (XYPlot.XY.XYPoint pt in xy.Iterate())
			{
				if(double.IsNaN(pt.XY.X) || double.IsNaN(pt.XY.Y))
					continue; // excel doesn't handle NaN values

				// A negative Style means no style group, so the main series is used. With
				// UseSingleSeries every point goes into the main series, and the style series only
				// lends its styles.
				var styleSeriesToUse = xy.HasStyles && pt.Style >= 0 ? styleSeries[pt.Style] : series;
				var seriesToUse = !xy.UseSingleSeries ? styleSeriesToUse : series;
				var excelPoint = seriesToUse.AddPoint(pt.XY.X, pt.XY.Y, -1);
				// A point's own style wins. ApplyStyleColorToPoint then recolours it with the
				// style series colour.
				if (pt.PointStyle != null)
				{
					excelPoint.PointStyle = pt.PointStyle;
					if (pt.ApplyStyleColorToPoint)
						excelPoint.PointStyle = excelPoint.PointStyle.For(styleSeriesToUse.PointStyle.Color);
				}
				else if (xy.UseSingleSeries && xy.VaryPointByStyle && xy.HasStyles && pt.Style >= 0)
				{
					excelPoint.PointStyle = styleSeriesToUse.PointStyle;
					// Nothing is added to the style series here, so it is marked to be kept even
					// though it has no points.
					styleSeriesToUse.RemoveIfUnused = false;
				}

				if (pt.LineStyle != null)
				{
					excelPoint.LineStyle = pt.LineStyle;
				}
				else if (xy.UseSingleSeries && xy.VaryLineByStyle && xy.HasStyles && pt.Style >= 0)
				{
					excelPoint.LineStyle = styleSeriesToUse.LineStyle;
					styleSeriesToUse.RemoveIfUnused = false;
				}

				// Per-point transparency is a percentage, and -1 means none. It replaces any point
				// style set above with the series style at that transparency.
				if (xy.Transparency != null && pt.Transparency != -1)
				{
					excelPoint.PointStyle = PointStyleHelpers.WithTransparency(seriesToUse.PointStyle, pt.Transparency / 100.0f);
				}

				if (xy.Size != null && !Double.IsNaN(pt.Size))
				{
					// interpolate between 3 and 48
					excelPoint.FixedPointSize = (int) ((pt.Size - sizeScale.Lower) / sizeScale.Range * 45 + 3);
				}

				if (xy.ShowDataLabels)
				{
					// When a label list exists or the point has a label, the point's label is used
					// even if null. Otherwise the label is "x, y" with four significant digits.
					excelPoint.Label = xy.Labels != null || pt.Label != null ? pt.Label : String.Format("{0:g4}, {1:g4}", pt.XY.X, pt.XY.Y);
					if (pt.LabelPosition != LabelPositions.Default)
					{
						excelPoint.LabelPosition = pt.LabelPosition;
					}
				}
			}
		}

		public void RenderVector(Vector vector)
		{
			if (vector.CanPlotVector)
			{
				var series = Add(new XYSeries(vector.Label, false) {LineStyle = vector.LineStyle, SmoothedLine = false, RemoveIfUnused = true, ShowDataLabels = true, ShowInLegend = vector.ShowInLegend});

				PointD @from;
				PointD to;
				// Fills both endpoints for the current plot.
				vector.GetVectorForInfinity(out from, out to, Plot);

				var path = new XYSeries.Path() {@from, to};
				series.DrawPath(path);

				// The arrowhead goes on the segment end when the vector runs left to right or
				// Excel's major version is 16 or later. Otherwise it goes on the segment start.
				if(from.X < to.X || Application.Instance.MajorVersion >= 16)
					series[series.Count - 1].LineEndStyle = vector.ToEndStyle;
				else
					series[series.Count - 1].LineBeginStyle = vector.ToEndStyle;
				// The data label is shown on the segment only when the vector is not listed in the
				// legend.
				series[series.Count - 1].Label = vector.ShowInLegend ? null : vector.Label;
				series[series.Count - 1].LabelPosition= vector.ShowInLegend ? LabelPositions.Default : vector.LabelPosition;

				// An optional marker at vector.Point, skipped if either coordinate is NaN.
				if (vector.PointStyle != null && !Double.IsNaN(vector.Point.X) && !Double.IsNaN(vector.Point.Y))
				{
					series.AddPoint(vector.Point.X, vector.Point.Y, vector.PointStyle, -1);
				}
			}
		}
		
		public void RenderCalibratedAxis(XYPlot.CalibratedAxis axis)
		{
			var series = Add(new XYSeries(axis.Axis.Title, false) {LineStyle = axis.Style, SmoothedLine = false, RemoveIfUnused = true, ShowDataLabels = true, ShowInLegend = false});

			PointD[] vector = axis.StartEnd();
			series.DrawLine(vector[0], vector[1]).Label = axis.Axis.Title;
			// Angle in degrees of the direction from end to start, used to rotate the tick labels.
			// Example: start (0,0) and end (1,1) give atan2(-1,-1) = -135.
			double labelAngle = Math.Atan2(vector[0].Y - vector[1].Y, vector[0].X - vector[1].X) * 180 / Math.PI;

			var labelPositions = CalibratedAxisLabelPosition(axis);
			series.DataLabelPosition = labelPositions;

			var size = Measure(PlotStyle.Current.Labels, axis.Axis.Title);

			// Only the component that matches the title position is non-zero. It is the distance
			// the title, measured in points and converted to data units, reaches past the axis
			// scale, rescaled to layout units with _expectedBounds. Merge combines it with any
			// padding already requested. When the title spans the plot area it is rotated, so its
			// width sets the vertical reach.
			MinimumPlotareaPadding = MinimumPlotareaPadding.Merge(new PaddingD(
				labelPositions == LabelPositions.Below ? (float) ((Plot.XAxis.Scale.Min - (Math.Min(vector[0].X, vector[1].X) - XFromPoints(size.Width))) * _expectedBounds.Width / Plot.XAxis.Scale.Range) : 0f,
				labelPositions == LabelPositions.Right ? (float) ((YFromPoints(axis.SpanFullPlotArea ? size.Width : size.Height) + Math.Max(vector[0].Y, vector[1].Y) - Plot.YAxis.Scale.Max) * _expectedBounds.Height / Plot.YAxis.Scale.Range) : 0f,
				labelPositions == LabelPositions.Above ? (float) ((XFromPoints(size.Width) + Math.Max(vector[0].X, vector[1].X) - Plot.XAxis.Scale.Max) * _expectedBounds.Width / Plot.XAxis.Scale.Range) : 0f,
				labelPositions == LabelPositions.Left ? 10 + (float) ((Plot.YAxis.Scale.Min - (Math.Min(vector[0].Y, vector[1].Y) - YFromPoints(axis.SpanFullPlotArea ? size.Width : size.Height))) * _expectedBounds.Height / Plot.YAxis.Scale.Range) : 0f));
			
			if (axis.SpanFullPlotArea)
			{
				// Titles on the left or right read upward and all others read horizontally.
				series.DataLabelOrientation = series.DataLabelPosition == LabelPositions.Right || series.DataLabelPosition == LabelPositions.Left ? XlOrientation.xlUpward : XlOrientation.xlHorizontal;
			}

			var tickmarks = Add(new XYSeries(axis.Label, false) {LineStyle = PlotStyle.Current.Axis, SmoothedLine = false, RemoveIfUnused = true, ShowDataLabels = true, DataLabelAngle = labelAngle, DataLabelPosition = LabelPositions.Center, ShowInLegend = false});
			foreach (XYPlot.CalibratedAxis.XYZ tick in axis.TickMarks())
			{
				// Tick length is 1/200 of the X range, signed to choose a side. The label sits
				// four tick lengths out. Example: range 10 and sign +1 give 0.05, with the label
				// at 0.2.
				var a = CalibratedAxisTickLabelPosition(axis) * axis.Plot.XAxis.Scale.Range / 200;
				tickmarks.DrawLine(tick.XY, ProjectOrthogonal(axis, tick.XY, a));
				tickmarks.MoveTo(ProjectOrthogonal(axis, tick.XY, 4 * a)).Label = tick.Label;
			}
		}

		private LabelPositions CalibratedAxisLabelPosition(XYPlot.CalibratedAxis axis)
		{
			Boolean onRight;
			XYPlot.CalibratedAxis.Directions direction;
			axis.Direction(out direction, out onRight);
			// Maps the axis direction and the side flag to the title position. Any unlisted
			// direction gives Center.
			switch (direction)
			{
				case XYPlot.CalibratedAxis.Directions.Right:
					return onRight ? LabelPositions.Right : LabelPositions.Below;
				case XYPlot.CalibratedAxis.Directions.DownRight:
					return onRight ? LabelPositions.Above : LabelPositions.Below;
				case XYPlot.CalibratedAxis.Directions.Up:
					return onRight ? LabelPositions.Right : LabelPositions.Left;
				case XYPlot.CalibratedAxis.Directions.UpRight:
					return onRight ? LabelPositions.Above : LabelPositions.Left;						
				case XYPlot.CalibratedAxis.Directions.UpLeft:
					return onRight ? LabelPositions.Left : LabelPositions.Below;			
				case XYPlot.CalibratedAxis.Directions.Left:
					return onRight ? LabelPositions.Above : LabelPositions.Right;
				case XYPlot.CalibratedAxis.Directions.DownLeft:
					return onRight ? LabelPositions.Left : LabelPositions.Right;
				case XYPlot.CalibratedAxis.Directions.Down:
					return onRight ? LabelPositions.Below : LabelPositions.Above;
				default:
					return LabelPositions.Center;
			}
		}

		private int CalibratedAxisTickLabelPosition(XYPlot.CalibratedAxis axis)
		{
			Boolean onRight;
			XYPlot.CalibratedAxis.Directions direction;
			axis.Direction(out direction, out onRight);
			// Returns the sign that picks which side of the axis the ticks point to. An unlisted
			// direction returns 0, which gives zero-length ticks.
			switch (direction)
			{
				case XYPlot.CalibratedAxis.Directions.Right:
					return 1;
				case XYPlot.CalibratedAxis.Directions.DownRight:
					return -1;
				case XYPlot.CalibratedAxis.Directions.Up:
					return 1;
				case XYPlot.CalibratedAxis.Directions.UpRight:
					return -1;
				case XYPlot.CalibratedAxis.Directions.UpLeft:
					return 1;
				case XYPlot.CalibratedAxis.Directions.Left:
					return -1;
				case XYPlot.CalibratedAxis.Directions.DownLeft:
					return -1;
				case XYPlot.CalibratedAxis.Directions.Down:
					return 1;
				default:
					return 0;
			}
		}
		
		private PointD ProjectOrthogonal(XYPlot.CalibratedAxis axis, PointD pt, Double d)
		{
			Double y = 0, x = 0;
			// For gradient 0 the offset is applied in X only. Its sign is flipped when pt.X is
			// negative or within 1e-14 of zero. The infinite-gradient case does the same in Y.
			if (axis.Gradient == 0) // horizontal line
			{
				x = (Maths.Abs(pt.X) < 0.00000000000001 || pt.X < 0 ? -d : d);
			}
			else if (Double.IsInfinity(axis.Gradient)) // vertical line
			{
				y = (Maths.Abs(pt.Y) < 0.00000000000001 || pt.Y < 0 ? -d : d);
			}
			else
			{
				// Otherwise the offset runs along the perpendicular gradient -1/g with length |d|.
				// Example: g = 1 and d = 1 move the point by (-0.707, +0.707).
				var otherGradient = -1.0 / axis.Gradient;
				x = d * Maths.Sqrt(1 / (1 + otherGradient * otherGradient));
				y = x * otherGradient;
			}

			return new PointD(pt.X - x, pt.Y - y);
		}
		
		public void RenderFit(XYPlot.Fit fit)
		{
			var series = Add(new XYSeries(fit.Label, false) {LineStyle = fit.Style, SmoothedLine = !fit.IsStraightLine, RemoveIfUnused = true, Order = 1});
			// The fit is sampled with 100 passed to Points, and NaN points are dropped. Bands are
			// drawn only if some fit points remained.
			series.DrawPath(new XYSeries.Path(fit.Points(100).Where(d => !d.IsNaN())));
		
			if (series.Count > 0)
			{
				foreach (var fitBand in fit.FitBands)
				{
					RenderFitBand(fit, fitBand);
				}
			}
		}

		public void RenderFitBand(XYPlot.Fit fit, XYPlot.Fit.FitBand fitband)
		{
			var series = Add(new XYSeries(fitband.Label, false) {LineStyle = fitband.Style, SmoothedLine = !fitband.IsStraightLine, RemoveIfUnused = true, Order = 2});

			// Each band sample is a pair: A traces one edge and B the other, giving two separate
			// paths. Straight bands pass 1 to Points instead of 100.
			series.DrawPath(new XYSeries.Path(fitband.Points(fit, fitband.IsStraightLine ? 1 : 100).Select(vector => vector.A).Where(d => !d.IsNaN())));
			series.DrawPath(new XYSeries.Path(fitband.Points(fit, fitband.IsStraightLine ? 1 : 100).Select(vector => vector.B).Where(d => !d.IsNaN())));
		}
		
		delegate Double GetErrorBarLine(XYPlot.SummaryOverlay.XYErrorbar xy);

		private void RenderSummaryOverlay(XYPlot.SummaryOverlay summary)
		{
			// legendUsed stays true while no earlier series of this overlay holds the legend
			// entry. resetLegend lets only the first error series show when its label differs from
			// Label.
			bool legendUsed = true, resetLegend = true;

			if (summary.ConnectLineStyle != null || summary.PointStyle != null)
			{
				var series = Add(new XYSeries(summary.Label, false) {LineStyle = summary.ConnectLineStyle ?? LineStyle.None, PointStyle = summary.PointStyle ?? PointStyle.None});
				series.DrawPath(new XYSeries.Path(summary.IterateXY()));

				legendUsed = false;
			}
			else if(summary.ShowPointAsLine)
			{
				var series = Add(new XYSeries(summary.Label, false) {LineStyle = summary.LineStyle, ShowInLegend = summary.ShowInLegend});

				foreach (var pt in summary.IterateXY())
				{
					// Each point becomes a horizontal segment of length XLength starting at the
					// point.
					series.DrawLine(pt.X, pt.Y, pt.X + summary.XLength, pt.Y);
				}

				legendUsed = false;
			}

			if (summary.ErrorBarStyle != null)
			{
				// Each point gets both its X and Y error bars in this one series.
				var series = Add(new XYSeries(summary.LabelErrorBar ?? summary.Label, false) {LineStyle = summary.ErrorBarStyle, PointStyle = PointStyle.None, ShowInLegend = legendUsed || (resetLegend && summary.LabelErrorBar != summary.Label), RemoveIfUnused = true});

				foreach (var pt in summary.XY)
				{
					RenderXErrorBar(series, pt);
					RenderYErrorBar(series, pt);
				}

				legendUsed = false;
				resetLegend = false;
			}

			if (summary.ConnectErrorBarStyle != null)
			{
				var series = Add(new XYSeries(summary.LabelErrorBar ?? summary.Label, false) {LineStyle = summary.ConnectErrorBarStyle, PointStyle = PointStyle.None, ShowInLegend = legendUsed || (resetLegend && summary.LabelErrorBar != summary.Label), RemoveIfUnused = true});
				// Each bound is joined across all points as its own line. X bounds are plotted at
				// each point's Y, and Y bounds at each point's X.
				RenderErrorBarLine(series, summary, xy => xy.XErrorbar.Lower, false);
				RenderErrorBarLine(series, summary, xy => xy.XErrorbar.Upper, false);
				RenderErrorBarLine(series, summary, xy => xy.YErrorbar.Lower, true);
				RenderErrorBarLine(series, summary, xy => xy.YErrorbar.Upper, true);
			}
		}

		private void RenderErrorBarLine(XYSeries series, XYPlot.SummaryOverlay overlay, GetErrorBarLine getErrorBarLine, Boolean plotOnX)
		{
			bool first = true, invalid = false;

			foreach (var xy in overlay.XY)
			{
				var value = getErrorBarLine(xy);
				if (!double.IsNaN(value))
				{
					var x = plotOnX ? xy.X : value;
					var y = plotOnX ? value : xy.Y;
					// The first valid value starts the line. Each later value extends it and marks
					// that at least two values were joined.
					if (first)
					{
						first = false;
						series.MoveTo(x, y);
					}
					else
					{
						series.DrawTo(x, y);
						invalid = true;
					}
				}
			}

			// With exactly one valid value the line spans the whole plot at that value. Example: a
			// single Y lower bound of 5 gives a horizontal line at y = 5 from X min to X max.
			if (!first && !invalid)
			{
				// handle case where one point is only set, in which case we draw a line
				var xy = series[series.Count - 1];
				if (plotOnX)
				{
					series.MoveTo(Plot.XAxis.Scale.Min, xy.Y);
					series.DrawTo(Plot.XAxis.Scale.Max, xy.Y);
				}
				else
				{
					series.MoveTo(xy.X, Plot.YAxis.Scale.Min);
					series.DrawTo(xy.X, Plot.YAxis.Scale.Max);
				}
			}
		}
		
		private void RenderYErrorBar(XYSeries series, XYPlot.SummaryOverlay.XYErrorbar xy)
		{
			if (!xy.YErrorbar.IsEmpty)
			{
				// Caps are 10 points wide on each side, converted to X units.
				var dx = XFromPoints(10); // 10 points either side
				if (xy.YErrorbar.IsUpperBoundSpecified)
				{
					series.DrawLine(xy.X - dx, xy.YErrorbar.Upper, xy.X + dx, xy.YErrorbar.Upper);
				}
				if (xy.YErrorbar.IsLowerBoundSpecified)
				{
					series.DrawLine(xy.X - dx, xy.YErrorbar.Lower, xy.X + dx, xy.YErrorbar.Lower);
				}
				// The stem falls back to the point's Y for any bound that is not specified.
				series.DrawLine(xy.X, xy.YErrorbar.IsLowerBoundSpecified ? xy.YErrorbar.Lower : xy.Y, xy.X, xy.YErrorbar.IsUpperBoundSpecified ? xy.YErrorbar.Upper : xy.Y);
			}
		}

		private void RenderXErrorBar(XYSeries series, XYPlot.SummaryOverlay.XYErrorbar xy)
		{
			if (!xy.XErrorbar.IsEmpty)
			{
				// Caps are 10 points tall on each side, converted to Y units, and the stem falls
				// back to the point's X.
				var dy = YFromPoints(10); // 10 points either side
				if (xy.XErrorbar.IsUpperBoundSpecified)
				{
					series.DrawLine(xy.XErrorbar.Upper, xy.Y - dy, xy.XErrorbar.Upper, xy.Y + dy);
				}
				if (xy.XErrorbar.IsLowerBoundSpecified)
				{
					series.DrawLine(xy.XErrorbar.Lower, xy.Y - dy, xy.XErrorbar.Lower, xy.Y + dy);
				}
				series.DrawLine(xy.XErrorbar.IsLowerBoundSpecified ? xy.XErrorbar.Lower : xy.X, xy.Y, xy.XErrorbar.IsUpperBoundSpecified ? xy.XErrorbar.Upper : xy.X, xy.Y);
			}
		}

		private void RenderDensityEllipse(XYPlot.EllipseOverlay ellipse)
		{
			var series = Add(new XYSeries(ellipse.Label, false) {LineStyle = PlotStyle.Current.XYPlot.Ellipse, SmoothedLine= true});
			// The ellipse is a smoothed path, with 100 passed to Points.
			series.DrawPath(new XYSeries.Path(ellipse.Points(100)));
		}

		public override void RenderAxes(CellPlot cellPlot)
		{
			// Both primary axes cross automatically.
			SetAxis(XAxis, XYPlot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
			SetAxis(YAxis, XYPlot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic);

			if (XYPlot.SecondaryXAxis != null || XYPlot.SecondaryYAxis != null)
			{
				// A series on the secondary axis group is added first, because Excel shows
				// secondary axes only when some series uses them. A secondary axis crosses at its
				// maximum, or at its minimum when reversed. An unused secondary axis is hidden.
				AddDummySecondarySeries();
				var xSecondaryAxis = XSecondaryAxis;
				var ySecondaryAxis = YSecondaryAxis;

				if (XYPlot.SecondaryXAxis != null)
				{
					SetAxis(xSecondaryAxis, XYPlot.SecondaryXAxis, XYPlot.SecondaryXAxis.ReverseScale ? XlAxisCrosses.xlAxisCrossesMinimum : XlAxisCrosses.xlAxisCrossesMaximum);
				}
				else
				{
					xSecondaryAxis.Hide();
				}
				if (XYPlot.SecondaryYAxis != null)
				{
					SetAxis(ySecondaryAxis, XYPlot.SecondaryYAxis, XYPlot.SecondaryYAxis.ReverseScale ? XlAxisCrosses.xlAxisCrossesMinimum : XlAxisCrosses.xlAxisCrossesMaximum);
				}
				else
				{
					ySecondaryAxis.Hide();
				}
			}
			else if (XYPlot.XAxis.HasBetweenTickMarkLabels)
			{
				// With between-tick labels the title moves to the secondary X axis and the primary
				// X axis is set with no show flags. The labels themselves are drawn in Render.
				SetAxisTitle(XSecondaryAxis, XYPlot.XAxis);
				SetAxis(XAxis, XYPlot.XAxis, IxmeRa.Statistics.Plots.Axis.ShowFlags.None);
				YSecondaryAxis.Hide();
			}
		}
	}
}
