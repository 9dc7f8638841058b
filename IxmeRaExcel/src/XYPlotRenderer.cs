/*
 * Draws an XYPlot into an Excel chart by turning each part of the plot into XYSeries made with the
 * inherited Add and filled with points, lines and paths in data coordinates. Render adds its
 * series in a fixed order: identity line, plot label, observations and their axis labels,
 * calibrated axes, fits with their bands, ellipses, vectors, custom axis labels, summary overlays,
 * and last the reference lines and bands. RenderAxes is a separate entry point that sets up the
 * primary axes and the optional secondary pair. Label offsets and error-bar caps are sized in
 * points and turned into data units with XFromPoints and YFromPoints, so their length depends on
 * the current axis scales.
 */
using IxmeRa.Charts;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Geometry;
using IxmeRa.Stdlib.Numerical;
using IxmeRa.Common.Report.Chart;
using IxmeRa.XML;
using IxmeRa.Stdlib.Collections;
using static IxmeRa.Charts.Plot;
using static IxmeRa.Stdlib.Collections.Iterator;
using static IxmeRa.Stdlib.Collections.CollectionHelpers;
using XlOrientation = Microsoft.Office.Interop.Excel.XlOrientation;
using XlAxisCrosses = Microsoft.Office.Interop.Excel.XlAxisCrosses;

namespace IxmeRa.Excel
{
	/// <summary>
	/// Provides Excel rendering capabilities for <see cref="IxmeRa.Charts.XYPlot"/>.
	/// </summary>
	[ExcelPlotRenderer(typeof(XYPlot))]
	public class XYPlotRenderer : ExcelPlotRenderer
	{
		/// <summary>
		/// Holds the same plot object given to the base constructor, typed as XYPlot so the
		/// XY-specific members can be read without casts.
		/// </summary>
		public readonly XYPlot XYPlot;

		public XYPlotRenderer(Chart chart, XYPlot plot) : base(chart, plot)
		{
			XYPlot = plot;
		}

		/// <summary>
		/// Picks one bound, such as the lower X error, from an error-bar entry, so that
		/// RenderErrorBarLine can join that bound across every entry of a summary.
		/// </summary>
		private delegate double GetErrorBarLine(XYPlot.SummaryOverlay.XYErrorbar xy);

		public override void Render()
		{
			// Copied onto the renderer before any series is added.
			AdditionalPlotareaPadding = XYPlot.AdditionalPlotareaPadding;

			RenderIdentityLine();

			// show label data label
			if (!string.IsNullOrEmpty(XYPlot.Label))
			{
				// The label is a single point at the top-right corner of the scales, with no
				// legend entry; only its data label is meant to show, placed below in horizontal
				// orientation and to the left otherwise.
				XYSeries labelSeries = Add(new XYSeries("", false) { ShowDataLabels = true, ShowInLegend = false, DataLabelPosition = Orientation == Orientation.Horizontal ? LabelPositions.Below : LabelPositions.Left  });
				labelSeries.AddPoint(Plot.XAxis.Scale.Max, Plot.YAxis.Scale.Max, -1).Label = XYPlot.Label;
			}

			if (XYPlot.ShowObservations)
			{
				// Computed once and shared by every XY set, so a given size value maps to the same
				// marker size in every set.
				Interval sizeRange = XYPlot.DetermineSizeRange();

				// show xy legend
				if (!string.IsNullOrEmpty(XYPlot.LegendXYs))
				{
					// Passes PointStyle.None, so the entry shows only the text and no marker.
					AddLegend(XYPlot.LegendXYs, PointStyle.None, int.MaxValue);
				}

				foreach (XYPlot.XY xy in XYPlot.XYs)
				{
					RenderObservations(xy, sizeRange);
				}

				// show points to label along the axis e.g. limit of detection (LOD)
				if (XYPlot.HasYPointsToLabel)
				{
					XYSeries labelsPoints = Add(new XYSeries("", false) { ShowDataLabels = true, ShowInLegend = false, DataLabelPosition = Orientation == Orientation.Horizontal ? LabelPositions.Below : LabelPositions.Left });
					// Turns one label height plus 2 points of spacing into Y data units for the
					// current scale.
					double oneLineOfText = YFromPoints(PlotStyle.Current.Labels.Size + 2); // 1 line of text plus spacing
					foreach (XYPlot.LabelledPoint pt in XYPlot.YPointsToLabel)
					{
						// adjust so we can see the line
						double coord = pt.Coordinate + oneLineOfText;
						// For example, with a Y maximum of 100, a coordinate of 98 and a text line
						// of 3 units, 101 is off the scale, so the label moves to 95, below the
						// line.
						if (coord > Plot.YAxis.Scale.Max)
						{
							coord = pt.Coordinate - oneLineOfText; // flow inside box
						}
						// right-alignment comes from excel
						labelsPoints.AddPoint(Plot.XAxis.Scale.Max, coord, -1).Label = pt.Label;
					}
				}
			}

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

			foreach (XYPlot.Vector vector in XYPlot.Vectors)
			{
				RenderVector(vector);
			}

			// Between-tick labels take priority: when they are present, custom X tick marks are
			// not written.
			if (Plot.XAxis.HasBetweenTickMarkLabels)
			{
				OutputAxisLabels(Plot.XAxis, Orientation == Orientation.Vertical);
			}
			else if (Plot.XAxis.HasCustomTickMarks)
			{
				OutputXCustomAxis(Plot.XAxis);
			}

			if (Plot.YAxis.HasCustomTickMarks)
			{
				OutputYCustomAxis(Plot.YAxis, Orientation == Orientation.Vertical);
			}

			// Each summary overlay is rendered in list order by RenderSummaryOverlay.
			XYPlot.Summaries.ForEach(RenderSummaryOverlay);

			// This need to be done last because if we try render auto ticks axis e.g. on log scale + intervals
			// it will just reset the axis to show 'minor' ticks
			CollectionHelpers.ForEach(XYPlot.ReferenceLines, RenderReferenceLine);
			CollectionHelpers.ForEach(XYPlot.ReferenceBands, RenderReferenceBand);
		}

		/// <summary>
		/// Shows the identity line.
		/// </summary>
		private void RenderIdentityLine()
		{
			// show identity line
			if (XYPlot.ShowIdentityLine != XYPlot.IdentityLine.None)
			{
				// The series appears in the legend only when an explicit label is set; otherwise
				// it is named "Identity" but has no legend entry.
				XYSeries identitySeries = Add(new XYSeries(XYPlot.IdentityLineLabel ?? "Identity", false) { LineStyle = PlotStyle.Current.XYPlot.Identity, ShowInLegend = XYPlot.IdentityLineLabel != null });
				switch (XYPlot.ShowIdentityLine)
				{
					case XYPlot.IdentityLine.Positive:
						// The line runs from the larger of the two minimums to the smaller of the
						// two maximums, so it stays within both scales. For example, x from 0 to
						// 10 and y from 2 to 8 gives (2, 2) to (8, 8).
						identitySeries.DrawLine(
							Maths.Max(Plot.XAxis.Scale.Min, Plot.YAxis.Scale.Min),
							Maths.Max(Plot.XAxis.Scale.Min, Plot.YAxis.Scale.Min),
							Maths.Min(Plot.XAxis.Scale.Max, Plot.YAxis.Scale.Max),
							Maths.Min(Plot.XAxis.Scale.Max, Plot.YAxis.Scale.Max));
						break;
					// Draws a horizontal line at y = 0 across the full X range.
					case XYPlot.IdentityLine.X:
						identitySeries.DrawLine(
							Plot.XAxis.Scale.Min,
							0,
							Plot.XAxis.Scale.Max,
							0);
						break;
					// Draws a horizontal line at y = 1 across the full X range.
					case XYPlot.IdentityLine.Y:
						identitySeries.DrawLine(
							Plot.XAxis.Scale.Min,
							1,
							Plot.XAxis.Scale.Max,
							1);
						break;
				}
			}
		}

		/// <summary>
		/// Renders the observations.
		/// </summary>
		/// <param name="xy">The XY to render.</param>
		/// <param name="sizeScale">The size range.</param>
		private void RenderObservations(XYPlot.XY xy, Interval sizeScale)
		{
			// Sized markers get 1.5 times the style transparency, clamped to 0..1; for example,
			// 0.4 gives 0.6 and 0.8 gives 1.2, which is clamped to 1.
			float styleTransparency = Maths.Bound((xy.Size != null ? 1.5f : 1f) * PlotStyle.Current.Transparency, 0, 1);

			// The style, size and label iterators are null when their list is absent; the loop and
			// the checks below treat null as "not supplied".
			For<Point<double>> xyIter = new For<Point<double>>(xy.XYPoints);
			For<int> stylesIter = xy.Styles != null ? new For<int>(xy.Styles) : null;
			For<double> sizeIter = xy.Size != null ? new For<double>(xy.Size) : null;
			For<string> labelsIter = xy.Labels != null ? new For<string>(xy.Labels) : null;

			global::IxmeRa.XML.PointStyle pointStyle = xy.PointStyle.WithTransparency(styleTransparency);

			XYSeries normal = CreateXYSeries(pointStyle, xy.LineStyle, xy.Label, xy.ShowDataLabels, int.MaxValue);
			// One series per entry of Plot.Styles; a point whose style index is negative falls
			// back to the normal series.
			XYSeries[] overrideStyle = xy.Styles != null ? CreateStyleSeries(pointStyle, xy.LineStyle, Plot.Styles, xy.ShowDataLabels, Plot.StylesLabel, normal) : null;

			// Each pass reads the Current of every supplied iterator, so the style, size and label
			// used belong to the point at that position.
			foreach (int _ in new Iterator(xyIter, stylesIter, sizeIter, labelsIter))
			{
				// Points with a NaN coordinate are skipped along with their style, size and label.
				if (!double.IsNaN(xyIter.Current.X) && !double.IsNaN(xyIter.Current.Y))
				{
					XYSeries series = stylesIter != null && stylesIter.Current >= 0 ? overrideStyle[stylesIter] : normal;
					XYSeries.XYPoint point = series.AddPoint(xyIter.Current.X, xyIter.Current.Y);

					// A NaN size keeps the series default marker size.
					if (sizeIter != null && !Maths.IsNaN(sizeIter.Current))
					{
						// 3 is small, 48 is large
						point.FixedPointSize = (int)(((sizeIter - sizeScale.Lower) / sizeScale.Range) * 45 + 3);
					}

					if (xy.ShowDataLabels)
					{
						// With no label list, the label is the coordinates, for example "1.5, 2".
						point.Label = labelsIter != null ? labelsIter.Current : string.Format("{0}, {1}", xyIter.Current.X, xyIter.Current.Y);
					}
				}
			}
		}

		/// <summary>
		/// Renders the vector.
		/// </summary>
		/// <param name="vector">The vector to render.</param>
		public void RenderVector(Vector vector)
		{
			// Vectors that report they cannot be plotted add no series at all.
			if (vector.CanPlotVector)
			{
				XYSeries vectorSeries = Add(new XYSeries(vector.Label, false) { LineStyle = vector.LineStyle, SmoothedLine = false, RemoveIfUnused = true, ShowInLegend = vector.ShowInLegend });

				Point<double> start, end;
				// The end points come from the vector itself, given the plot, so the drawn segment
				// is whatever GetVectorForInfinity returns for the current scales.
				vector.GetVectorForInfinity(out start, out end, Plot);

				vectorSeries.DrawPath(new XYSeries.Path { start, end });

				// The marker is added only when a point style is set and both coordinates are
				// numbers.
				if (vector.PointStyle != null && !double.IsNaN(vector.Point.X) && !double.IsNaN(vector.Point.Y))
				{
					vectorSeries.AddPoint(vector.Point.X, vector.Point.Y, vector.PointStyle, -1);
				}
			}
		}

		/// <summary>
		/// Render the calibrated axis.
		/// </summary>
		/// <param name="axis">The calibrated axis to render.</param>
		public void RenderCalibratedAxis(XYPlot.CalibratedAxis axis)
		{
			XYSeries calibratedAxisMiddle = Add(new XYSeries(axis.Label, false) { LineStyle = PlotStyle.Current.XYPlot.Identity, SmoothedLine = false, RemoveIfUnused = true, ShowDataLabels = true });
			// The middle must be on its own 'series' so we can set the label position and the ticks must follow the middle so
			// we can align them to the line as torn vs a fit
			Point<double>[] startEnd = axis.StartEnd();
			calibratedAxisMiddle.DrawLine(startEnd[0], startEnd[1]).Label = axis.Label;
			// The side follows the axis direction and whether values run low to high (see
			// CalibratedAxisLabelPosition).
			calibratedAxisMiddle.DataLabelPosition = CalibratedAxisLabelPosition(axis);
			if (axis.SpanFullPlotArea)
			{
				// Labels set to the left or right side are turned upward to run along the axis;
				// other sides stay horizontal.
				calibratedAxisMiddle.DataLabelOrientation = calibratedAxisMiddle.DataLabelPosition == LabelPositions.Left || calibratedAxisMiddle.DataLabelPosition == LabelPositions.Right ? XlOrientation.xlUpward : XlOrientation.xlHorizontal;
			}

			// series following middle
			XYSeries calibratedAxisOuter = Add(new XYSeries(axis.Label, false) { LineStyle = PlotStyle.Current.XYPlot.Identity, SmoothedLine = false, RemoveIfUnused = true, ShowDataLabels = true, DataLabelPosition = LabelPositions.None });

			foreach (XYPlot.CalibratedAxis.XYZ tick in axis.TickMarks())
			{
				// The sign picks the side of the axis and the size is 1/200 of the X range; for
				// example, an X range of 100 with sign -1 gives -0.5 units. A direction outside
				// the switch gives 0, a zero-length tick.
				double length = (CalibratedAxisTickLabelPosition(axis) * (Plot.XAxis.Scale.Range / 200));
				calibratedAxisOuter.DrawLine(tick.XY, ProjectOrthogonal(axis, tick.XY, length));
				// the point must go beyond the end of the tick line, otherwise we will end up in a FinishUp state
				calibratedAxisOuter.MoveTo(ProjectOrthogonal(axis, tick.XY, length * 4)).Label = $"{tick.Z}";
			}
		}

		/// <summary>
		/// Maps the eight compass directions, each with its lowToHigh flag, to the side of the line
		/// where its label goes; any other value gives LabelPositions.None.
		/// </summary>
		private LabelPositions CalibratedAxisLabelPosition(XYPlot.CalibratedAxis axis)
		{
			bool lowToHigh;
			XYPlot.CalibratedAxis.Directions direction;
			axis.Direction(out direction, out lowToHigh);

			switch (direction)
			{
				case XYPlot.CalibratedAxis.Directions.N:
					return lowToHigh ? LabelPositions.Left : LabelPositions.Below;
				case XYPlot.CalibratedAxis.Directions.NE:
					return lowToHigh ? LabelPositions.Top : LabelPositions.Below;
				case XYPlot.CalibratedAxis.Directions.E:
					return lowToHigh ? LabelPositions.Left : LabelPositions.Right;
				case XYPlot.CalibratedAxis.Directions.SE:
					return lowToHigh ? LabelPositions.Top : LabelPositions.Right;
				case XYPlot.CalibratedAxis.Directions.SW:
					return lowToHigh ? LabelPositions.Right : LabelPositions.Below;
				case XYPlot.CalibratedAxis.Directions.W:
					return lowToHigh ? LabelPositions.Top : LabelPositions.Left;
				case XYPlot.CalibratedAxis.Directions.NW:
					return lowToHigh ? LabelPositions.Right : LabelPositions.Left;
				case XYPlot.CalibratedAxis.Directions.S:
					return lowToHigh ? LabelPositions.Below : LabelPositions.Top;
			}
			return LabelPositions.None;
		}

		/// <summary>
		/// Returns the side of the axis the tick marks are drawn on.
		/// </summary>
		private int CalibratedAxisTickLabelPosition(XYPlot.CalibratedAxis axis)
		{
			bool lowToHigh;
			XYPlot.CalibratedAxis.Directions direction;
			axis.Direction(out direction, out lowToHigh);

			switch (direction)
			{
				case XYPlot.CalibratedAxis.Directions.N:
					return 1;
				case XYPlot.CalibratedAxis.Directions.NE:
					return -1;
				case XYPlot.CalibratedAxis.Directions.E:
					return 1;
				case XYPlot.CalibratedAxis.Directions.SE:
					return -1;
				case XYPlot.CalibratedAxis.Directions.SW:
					return 1;
				case XYPlot.CalibratedAxis.Directions.W:
					return -1;
				case XYPlot.CalibratedAxis.Directions.NW:
					return -1;
				case XYPlot.CalibratedAxis.Directions.S:
					return 1;
			}
			return 0;
		}

		/// <summary>
		/// Projects a point orthogonally to the axis.
		///	orthogonalGradient = -1 / gradient
		///	dx = d * sqrt(1/(1+orthogonalGradient^2))
		/// </summary>
		/// <param name="axis">The calibrated axis.</param>
		/// <param name="pt">The point on the axis.</param>
		/// <param name="d">The distance to project.</param>
		/// <returns>The projected point.</returns>
		private Point<double> ProjectOrthogonal(XYPlot.CalibratedAxis axis, Point<double> pt, double d)
		{
			double orthogonalGradient = -1 / axis.Gradient;
			// Dividing by sqrt(1 + m^2) makes the step along the orthogonal line exactly |d| long.
			// For example, gradient 1 gives m = -1, dx = d/√2 and dy = -d/√2.
			double dx = (d * Maths.Sqrt(1 / (1 + (orthogonalGradient * orthogonalGradient))));
			double dy = dx * orthogonalGradient;

			// The offset is subtracted, so a positive d moves the point toward smaller X along the
			// orthogonal line.
			return new Point<double>(pt.X - dx, pt.Y - dy);
		}

		/// <summary>
		/// Renders the specified fit.
		/// <param name="fit">Fit to render.</param>
		/// </summary>
		public void RenderFit(XYPlot.Fit fit)
		{
			const int notVectorNumberOfSteps = 100;
			// Order 1 puts the fit before its bands, which use Order 2; straight fits are drawn
			// unsmoothed.
			XYSeries fitSeries = Add(new XYSeries(fit.Label, false) { LineStyle = fit.Style, SmoothedLine = !fit.IsStraightLine, RemoveIfUnused = true, Order = 1 });
			// Fits are sampled with 100 steps, and NaN points are dropped rather than breaking the
			// path.
			fitSeries.DrawPath(new XYSeries.Path(fit.Points(notVectorNumberOfSteps).Where(d => !Stdlib.UI.IsNaN(d))));

			// Bands are drawn only when the fit series got at least one point, so a fit with only
			// NaN points produces no bands.
			if (fitSeries.Count > 0)
			{
				foreach (XYPlot.Fit.FitBand fitband in fit.FitBands)
				{
					RenderFitBand(fit, fitband);
				}
			}
		}

		/// <summary>
		/// Renders the band of the fit.
		/// </summary>
		/// <param name="fit">The fit.</param>
		/// <param name="fitband">The fitband.</param>
		public void RenderFitBand(XYPlot.Fit fit, XYPlot.Fit.FitBand fitband)
		{
			XYSeries fitSeries = Add(new XYSeries(fitband.Label, false) { LineStyle = fitband.Style, SmoothedLine = !fitband.IsStraightLine, RemoveIfUnused = true, Order = 2 });
			// Each sampled band vector holds both edges: A forms one path and B the other, in the
			// same series. Straight bands use 1 step, curved ones 100; Points is called once for
			// each edge.
			fitSeries.DrawPath(new XYSeries.Path(fitband.Points(fit, fitband.IsStraightLine ? 1 : 100).Select(vector => vector.A).Where(d => !Stdlib.UI.IsNaN(d))));
			fitSeries.DrawPath(new XYSeries.Path(fitband.Points(fit, fitband.IsStraightLine ? 1 : 100).Select(vector => vector.B).Where(d => !Stdlib.UI.IsNaN(d))));
		}

		private void RenderSummaryOverlay(XYPlot.SummaryOverlay summary)
		{
			// Starts true and is cleared once any series for this summary has been added, so later
			// error-bar series get no legend entry of their own.
			bool showInLegend = true;

			// connected points
			if (summary.ConnectLineStyle != null || summary.PointStyle != null)
			{
				// A missing line or point style becomes None, so either part alone can be drawn.
				XYSeries series = Add(new XYSeries(summary.Label, false) { LineStyle = summary.ConnectLineStyle ?? LineStyle.None, PointStyle = summary.PointStyle ?? PointStyle.None });
				series.DrawPath(new XYSeries.Path(summary.IterateXY()));
				showInLegend = false; // we only show one legend (not one for the error bars and connected points)
			}
			else if (summary.ShowPointAsLine)
			{
				XYSeries series = Add(new XYSeries(summary.Label, false) { LineStyle = summary.LineStyle });
				foreach (Point<double> point in summary.IterateXY())
				{
					// Each point becomes a horizontal segment of width XLength that starts at the
					// point.
					series.DrawLine(point.X, point.Y, point.X + summary.XLength, point.Y);
				}
				showInLegend = false;
			}

			// error bars
			if (summary.ErrorBarStyle != null)
			{
				XYSeries errorbarSeries = Add(new XYSeries(summary.Label, false) { LineStyle = summary.ErrorBarStyle, PointStyle = PointStyle.None, ShowInLegend = showInLegend, RemoveIfUnused = true });
				foreach (XYPlot.SummaryOverlay.XYErrorbar xy in summary.XY)
				{
					// X and Y error bars go into one series, so each summary gets one error-bar
					// legend entry.
					RenderXErrorBar(errorbarSeries, xy);
					RenderYErrorBar(errorbarSeries, xy);
				}
				showInLegend = false;
			}

			// error bar connected lines
			if (summary.ConnectErrorBarStyle != null)
			{
				XYSeries errorbarSeries = Add(new XYSeries(summary.Label, false) { LineStyle = summary.ConnectErrorBarStyle, PointStyle = PointStyle.None, ShowInLegend = showInLegend, RemoveIfUnused = true });
				// Four separate polylines are added: they join the lower X, upper X, lower Y and
				// upper Y bounds across all entries.
				RenderErrorBarLine(errorbarSeries, summary, delegate (XYPlot.SummaryOverlay.XYErrorbar xy) { return xy.XErrorbar.Lower; }, false);
				RenderErrorBarLine(errorbarSeries, summary, delegate (XYPlot.SummaryOverlay.XYErrorbar xy) { return xy.XErrorbar.Upper; }, false);
				RenderErrorBarLine(errorbarSeries, summary, delegate (XYPlot.SummaryOverlay.XYErrorbar xy) { return xy.YErrorbar.Lower; }, true);
				RenderErrorBarLine(errorbarSeries, summary, delegate (XYPlot.SummaryOverlay.XYErrorbar xy) { return xy.YErrorbar.Upper; }, true);
			}
		}

		private void RenderErrorBarLine(XYSeries series, XYPlot.SummaryOverlay overlay, GetErrorBarLine getErrorBarLine, bool plotOnX)
		{
			// The first non-NaN value starts a new path with MoveTo and later ones extend it with
			// DrawTo, so NaN entries are skipped and their neighbours joined directly.
			bool first = true;
			foreach (XYPlot.SummaryOverlay.XYErrorbar xy in overlay.XY)
			{
				double value = getErrorBarLine(xy);
				if (!double.IsNaN(value))
				{
					double x;
					double y;

					// When true, the bound is a Y value drawn at the entry's X; otherwise it is an
					// X value drawn at the entry's Y.
					if (plotOnX)
					{
						x = xy.X;
						y = value;
					}
					else
					{
						x = value;
						y = xy.Y;
					}

					if (first)
					{
						first = false;
						series.MoveTo(x, y);
					}
					else
					{
						series.DrawTo(x, y);
					}
				}
			}
		}

		private void RenderYErrorBar(XYSeries series, XYPlot.SummaryOverlay.XYErrorbar xy)
		{
			if (!xy.YErrorbar.IsEmpty)
			{
				const float half = 5;
				// The cap reaches 10 points each side of X, 20 points wide in all, turned into X
				// data units for the current scale.
				double oneRemXDistance = XFromPoints(half * 2);

				if (xy.YErrorbar.IsUpperBoundSpecified)        // -----*
				{
					series.DrawLine(xy.X - oneRemXDistance, xy.YErrorbar.Upper, xy.X + oneRemXDistance, xy.YErrorbar.Upper);
				}
				if (xy.YErrorbar.IsLowerBoundSpecified)        // -----*
				{
					series.DrawLine(xy.X - oneRemXDistance, xy.YErrorbar.Lower, xy.X + oneRemXDistance, xy.YErrorbar.Lower);
				}
				// Output line from the lower to the upper (whether specified or not)
				series.DrawLine(xy.X, xy.YErrorbar.IsLowerBoundSpecified ? xy.YErrorbar.Lower : xy.Y, xy.X, xy.YErrorbar.IsUpperBoundSpecified ? xy.YErrorbar.Upper : xy.Y);
			}
		}

		private void RenderXErrorBar(XYSeries series, XYPlot.SummaryOverlay.XYErrorbar xy)
		{
			if (!xy.XErrorbar.IsEmpty)
			{
				const float half = 5;
				// Same 10-point reach as the Y error bar caps, measured vertically in Y data
				// units.
				double oneRemYDistance = YFromPoints(half * 2);

				if (xy.XErrorbar.IsUpperBoundSpecified)        // |---
				{
					series.DrawLine(xy.XErrorbar.Upper, xy.Y - oneRemYDistance, xy.XErrorbar.Upper, xy.Y + oneRemYDistance);
				}
				if (xy.XErrorbar.IsLowerBoundSpecified)        // ---|
				{
					series.DrawLine(xy.XErrorbar.Lower, xy.Y - oneRemYDistance, xy.XErrorbar.Lower, xy.Y + oneRemYDistance);
				}
				// Output line from the lower to the upper (whether specified or not)
				series.DrawLine(xy.XErrorbar.IsLowerBoundSpecified ? xy.XErrorbar.Lower : xy.X, xy.Y, xy.XErrorbar.IsUpperBoundSpecified ? xy.XErrorbar.Upper : xy.X, xy.Y);
			}
		}

		private void RenderDensityEllipse(XYPlot.EllipseOverlay ellipse)
		{
			XYSeries ellipseSeries = Add(new XYSeries(ellipse.Label, false) { LineStyle = PlotStyle.Current.XYPlot.Ellipse, SmoothedLine = true });
			// The ellipse is sampled at 100 points and drawn as a smoothed path.
			ellipseSeries.DrawPath(new XYSeries.Path(ellipse.Points(100)));
		}

		/// <summary>
		/// Renders the axes.
		/// </summary>
		public override void RenderAxes(CellPlot cellPlot)
		{
			// primary
			SetAxis(XAxis, Plot.XAxis, XlAxisCrosses.xlAxisCrossesAutomatic);
			// Both primary axes use automatic crossing.
			SetAxis(YAxis, Plot.YAxis, XlAxisCrosses.xlAxisCrossesAutomatic);

			// Secondary axes
			if (XYPlot.SecondaryXAxis != null || XYPlot.SecondaryYAxis != null)
			{
				// Added before the secondary axes are read, and only when at least one secondary
				// axis is defined.
				AddDummySecondarySeries();
				Chart.Axis xAxis = XSecondaryAxis;
				Chart.Axis yAxis = YSecondaryAxis;

				if (XYPlot.SecondaryXAxis != null)
				{
					// The secondary axis crosses at the maximum, or at the minimum when its scale
					// is reversed.
					SetAxis(xAxis, XYPlot.SecondaryXAxis, XYPlot.SecondaryXAxis.ReverseScale ? XlAxisCrosses.xlAxisCrossesMinimum : XlAxisCrosses.xlAxisCrossesMaximum);
				}
				else
				{
					// Only one secondary axis is defined, so the unused one is hidden.
					xAxis.Hide();
				}

				if (XYPlot.SecondaryYAxis != null)
				{
					SetAxis(yAxis, XYPlot.SecondaryYAxis, XYPlot.SecondaryYAxis.ReverseScale ? XlAxisCrosses.xlAxisCrossesMinimum : XlAxisCrosses.xlAxisCrossesMaximum);
				}
				else
				{
					yAxis.Hide();
				}
			}
			else if (Plot.XAxis.HasBetweenTickMarkLabels)
			{
				// Without secondary axes but with between-tick labels, the title goes on the
				// secondary X axis, the primary X axis is set with ShowFlags.None, and the
				// secondary Y axis is hidden.
				SetAxisTitle(XSecondaryAxis, Plot.XAxis);
				SetAxis(XAxis, Plot.XAxis, Axis.ShowFlags.None, XlAxisCrosses.xlAxisCrossesAutomatic);
				YSecondaryAxis.Hide();
			}
		}
	}
}
