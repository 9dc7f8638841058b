using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Scatter plot: sets of points (XYs) with fits and their bands, density ellipses, vectors,
	/// calibrated axes, summary points with error bars and an identity line.
	/// </summary>
	public class XYPlot : Plot
	{
		public enum IdentityLineTypes
		{
			None,
			/// <summary>
			/// y = x, within both scales.
			/// </summary>
			IdentitySquare,
			/// <summary>
			/// The lines x = 0 and y = 0.
			/// </summary>
			Center,
			/// <summary>
			/// y = 0.
			/// </summary>
			XAxisOrigin,
			/// <summary>
			/// y = 1.
			/// </summary>
			XAxisCenter,
			/// <summary>
			/// y = YIdentityValue.
			/// </summary>
			YIdentity
		}

		public class LabelledValue
		{
			public double Coordinate;
			public string Label;
		}

		public bool ShowObservations = true;
		/// <summary>
		/// The heading of the XYs in the legend.
		/// </summary>
		public string LegendXYs;
		public readonly List<XY> XYs = new List<XY>();
		/// <summary>
		/// Y values labelled at the right edge of the plot.
		/// </summary>
		public readonly List<LabelledValue> YPointsToLabel = new List<LabelledValue>();
		public readonly List<CalibratedAxis> CalibratedAxes = new List<CalibratedAxis>();
		public readonly List<Fit> Fits = new List<Fit>();
		public readonly List<EllipseOverlay> Ellipses = new List<EllipseOverlay>();
		public readonly List<Vector> Vectors = new List<Vector>();
		public readonly List<SummaryOverlay> Summaries = new List<SummaryOverlay>();
		public IdentityLineTypes IdentityLine;
		public string IdentityLineLabel;
		public double YIdentityValue;
		public Axis SecondaryXAxis, SecondaryYAxis;

		public XYPlot(string xTitle, string yTitle)
		{
			XAxis.Title = xTitle;
			YAxis.Title = yTitle;
		}

		/// <summary>
		/// The cases of x and y as points; the axes fit them.
		/// </summary>
		public XYPlot(Sample x, Sample y)
			: this(x.ToString(), y.ToString())
		{
			AddXY(null, x, y);
			UpdateAxes();
		}

		public XY AddXY(string label, Sample x, Sample y)
		{
			var xy = new XY(this, label, x, y);
			XYs.Add(xy);
			return xy;
		}

		public XY AddXY(string label, IEnumerable<PointD> points, IEnumerable<string> labels = null)
		{
			var xy = new XY(this, label, points, labels);
			XYs.Add(xy);
			return xy;
		}

		public bool HasYPointsToLabel
		{
			get { return YPointsToLabel.Count > 0; }
		}

		/// <summary>
		/// The range of the XYs' point sizes.
		/// </summary>
		public Interval DetermineSizeRange()
		{
			return new Interval(XYs.Where(xy => xy.Size != null).SelectMany(xy => xy.Iterate().Select(pt => pt.Size)));
		}

		/// <summary>
		/// Nice scales over the points, summaries, ellipses and vectors (call it after adding them).
		/// </summary>
		public void UpdateAxes()
		{
			var points = XYs.SelectMany(xy => xy.Iterate().Select(pt => pt.XY))
				.Concat(Summaries.SelectMany(s => s.XY.SelectMany(e => new[]
				{
					new PointD(e.X, e.Y), new PointD(e.XErrorbar.Lower, e.YErrorbar.Lower), new PointD(e.XErrorbar.Upper, e.YErrorbar.Upper)
				})))
				.Concat(Ellipses.SelectMany(e => e.Points(36)))
				.Concat(Vectors.SelectMany(v => new[] { v.From, v.Point }))
				.ToList();
			var x = new Interval(points.Select(p => p.X));
			var y = new Interval(points.Select(p => p.Y));
			XAxis.SetScale(x.Lower, x.Upper);
			YAxis.SetScale(y.Lower, y.Upper);
		}

		/// <summary>
		/// A set of points: the cases of two samples (paired by case), or given points.
		/// </summary>
		public class XY
		{
			readonly XYPlot _plot;
			public string Label;
			public readonly Sample X, Y;
			readonly List<PointD> _points;
			readonly List<string> _labels;
			public LineStyle LineStyle = LineStyle.None;
			public PointStyle PointStyle = PlotStyle.Current?.Dot;
			/// <summary>
			/// Per case: the point's size (drawn scaled over DetermineSizeRange), and its
			/// transparency in percent.
			/// </summary>
			public Sample Size, Transparency;
			public Variable Labels;
			public bool ShowDataLabels;
			public bool ShowInLegend = true;
			public LabelPositions DataLabelPosition = LabelPositions.Above;
			public bool RemoveIfUnused = true;
			/// <summary>
			/// All points in one series, each styled, rather than a series per style level.
			/// </summary>
			public bool UseSingleSeries;
			public bool VaryLineByStyle;
			public bool VaryPointByStyle = true;

			public XY(XYPlot plot, string label, Sample x, Sample y)
			{
				_plot = plot;
				Label = label;
				X = x;
				Y = y;
			}

			public XY(XYPlot plot, string label, IEnumerable<PointD> points, IEnumerable<string> labels = null)
			{
				_plot = plot;
				Label = label;
				_points = points.ToList();
				_labels = labels?.ToList();
			}

			/// <summary>
			/// Styled by the plot's Styles (cases only).
			/// </summary>
			public bool HasStyles
			{
				get { return X != null && _plot.Styles != null && _plot.StyleValues != null; }
			}

			public IEnumerable<XYPoint> Iterate()
			{
				if (X == null)
				{
					for (int i = 0; i < _points.Count; ++i)
						yield return new XYPoint { XY = _points[i], Label = _labels != null && i < _labels.Count ? _labels[i] : null };
					yield break;
				}
				var x = X.Iterator;
				var y = Y.Iterator;
				foreach (Cursor c in x.Cursors)
				{
					var pt = new XYPoint { XY = new PointD(x[c], y[c]), Style = _plot.StyleIndex(c) };
					if (Size != null)
						pt.Size = Size.Iterator[c];
					if (Transparency != null)
					{
						double t = Transparency.Iterator[c];
						pt.Transparency = double.IsNaN(t) ? -1 : (int)Math.Round(t);
					}
					if (Labels != null && !Labels.Values.IsMissing(c))
						pt.Label = Labels.Values[c].ToString(Labels.Quantity.Format);
					yield return pt;
				}
			}

			public class XYPoint
			{
				public PointD XY;
				/// <summary>
				/// The level of the plot's Styles, -1 for none.
				/// </summary>
				public int Style = -1;
				public PointStyle PointStyle;
				public LineStyle LineStyle;
				public double Size = double.NaN;
				/// <summary>
				/// Percent, -1 for none.
				/// </summary>
				public int Transparency = -1;
				public string Label;
				public LabelPositions LabelPosition;
				public bool ApplyStyleColorToPoint;
			}
		}

		/// <summary>
		/// A fitted function of x over an X range, with its bands.
		/// </summary>
		public class Fit
		{
			public string Label;
			public LineStyle Style = PlotStyle.Current?.XYPlot.Fit.Fit;
			public bool IsStraightLine;
			public Interval XRange;
			readonly Func<double, double> _fn;
			public readonly List<FitBand> FitBands = new List<FitBand>();

			public Fit(string label, Func<double, double> fn, Interval xRange, bool isStraightLine)
			{
				Label = label;
				_fn = fn;
				XRange = xRange;
				IsStraightLine = isStraightLine;
			}

			/// <summary>
			/// y = intercept + slope·x.
			/// </summary>
			public static Fit Line(string label, double intercept, double slope, Interval xRange)
			{
				return new Fit(label, x => intercept + slope * x, xRange, true);
			}

			public double Y(double x)
			{
				return _fn(x);
			}

			/// <summary>
			/// n + 1 points evenly across XRange.
			/// </summary>
			public IEnumerable<PointD> Points(int n)
			{
				return Xs(XRange, n).Select(x => new PointD(x, _fn(x)));
			}

			internal static IEnumerable<double> Xs(Interval range, int n)
			{
				for (int i = 0; i <= n; ++i)
					yield return range.Lower + range.Range * i / n;
			}

			/// <summary>
			/// Limits about the fit at each x (a confidence or prediction band).
			/// </summary>
			public class FitBand
			{
				public string Label;
				public LineStyle Style = PlotStyle.Current?.XYPlot.Fit.PrimaryBand;
				public bool IsStraightLine;
				readonly Func<double, Interval> _limits;

				public FitBand(string label, Func<double, Interval> limits, bool isStraightLine)
				{
					Label = label;
					_limits = limits;
					IsStraightLine = isStraightLine;
				}

				/// <summary>
				/// At n + 1 points across the fit's X range, A the lower and B the upper limit.
				/// </summary>
				public IEnumerable<VectorD> Points(Fit fit, int n)
				{
					foreach (double x in Xs(fit.XRange, n))
					{
						var limits = _limits(x);
						yield return new VectorD(new PointD(x, limits.Lower), new PointD(x, limits.Upper));
					}
				}
			}
		}

		/// <summary>
		/// The density ellipse of a bivariate normal fitted to the cases of x and y: the points
		/// (mx + c·sx·cos t, my + c·sy·(r·cos t + √(1 − r²)·sin t)), c = √(−2 ln(1 − level)), the
		/// radius holding that probability (the χ² with 2 df quantile).
		/// </summary>
		public class EllipseOverlay
		{
			public string Label;
			public readonly double MeanX, MeanY, SDX, SDY, Correlation, Level;

			public EllipseOverlay(string label, Sample x, Sample y, double level)
			{
				Label = label;
				Level = level;
				var xi = x.Iterator;
				var yi = y.Iterator;
				var pairs = xi.Cursors.Select(c => new PointD(xi[c], yi[c])).Where(p => !p.IsNaN()).ToList();
				int n = pairs.Count;
				MeanX = pairs.Average(p => p.X);
				MeanY = pairs.Average(p => p.Y);
				double sxx = Enumerable.Sum(pairs, p => (p.X - MeanX) * (p.X - MeanX));
				double syy = Enumerable.Sum(pairs, p => (p.Y - MeanY) * (p.Y - MeanY));
				double sxy = Enumerable.Sum(pairs, p => (p.X - MeanX) * (p.Y - MeanY));
				SDX = Math.Sqrt(sxx / (n - 1));
				SDY = Math.Sqrt(syy / (n - 1));
				Correlation = sxy / Math.Sqrt(sxx * syy);
			}

			/// <summary>
			/// n + 1 points round the ellipse, the last the first.
			/// </summary>
			public IEnumerable<PointD> Points(int n)
			{
				double c = Math.Sqrt(-2 * Math.Log(1 - Level));
				double s = Math.Sqrt(1 - Correlation * Correlation);
				for (int i = 0; i <= n; ++i)
				{
					double t = 2 * Math.PI * i / n;
					yield return new PointD(MeanX + c * SDX * Math.Cos(t), MeanY + c * SDY * (Correlation * Math.Cos(t) + s * Math.Sin(t)));
				}
			}
		}

		/// <summary>
		/// Points with error bars in X and/or Y (means with their intervals, say), optionally joined.
		/// </summary>
		public class SummaryOverlay
		{
			public class XYErrorbar
			{
				public double X, Y;
				public Interval XErrorbar = new Interval(double.NaN, double.NaN);
				public Interval YErrorbar = new Interval(double.NaN, double.NaN);
			}

			public string Label;
			/// <summary>
			/// The label of the error bars when it differs from Label.
			/// </summary>
			public string LabelErrorBar;
			public LineStyle LineStyle;
			public PointStyle PointStyle;
			/// <summary>
			/// Joins the points.
			/// </summary>
			public LineStyle ConnectLineStyle;
			/// <summary>
			/// Joins the error bars' ends.
			/// </summary>
			public LineStyle ConnectErrorBarStyle;
			public LineStyle ErrorBarStyle;
			public bool ShowInLegend = true;
			/// <summary>
			/// Each point drawn as a line XLength long.
			/// </summary>
			public bool ShowPointAsLine;
			public double XLength;
			public readonly List<XYErrorbar> XY = new List<XYErrorbar>();

			public SummaryOverlay(string label)
			{
				Label = label;
			}

			public IEnumerable<PointD> IterateXY()
			{
				return XY.Select(e => new PointD(e.X, e.Y));
			}
		}

		/// <summary>
		/// A biplot's calibrated axis of a variable: a line through the origin along the variable's
		/// direction d, the value t at z·d / (d·d), z = (t − mean) / scale (its standardised value),
		/// so the projection of a point onto the axis reads off the variable's value.
		/// </summary>
		public class CalibratedAxis
		{
			public enum Directions
			{
				Up, Down, Left, Right, UpLeft, UpRight, DownLeft, DownRight
			}

			public class XYZ
			{
				public PointD XY;
				public string Label;
			}

			public readonly XYPlot Plot;
			/// <summary>
			/// The variable's scale: Title, and the values ticked (Min to Max by Units).
			/// </summary>
			public readonly Axis Axis;
			public string Label;
			public LineStyle Style = PlotStyle.Current?.Axis;
			/// <summary>
			/// The line runs across the whole plot rather than over the ticked values only.
			/// </summary>
			public bool SpanFullPlotArea = true;
			public readonly PointD Vector;
			readonly double _mean, _scale;

			public CalibratedAxis(XYPlot plot, string title, PointD direction, double mean, double scale, double min, double max)
			{
				Plot = plot;
				Axis = new Axis(title, min, max);
				Vector = direction;
				_mean = mean;
				_scale = scale;
			}

			public double Gradient
			{
				get { return Vector.X == 0 ? double.PositiveInfinity : Vector.Y / Vector.X; }
			}

			/// <summary>
			/// The point of value t.
			/// </summary>
			public PointD At(double t)
			{
				double z = (t - _mean) / _scale, dd = Vector.X * Vector.X + Vector.Y * Vector.Y;
				return new PointD(z * Vector.X / dd, z * Vector.Y / dd);
			}

			/// <summary>
			/// The ends of the line, the low values first: across the plot's scales, or from the
			/// axis's Min to its Max.
			/// </summary>
			public PointD[] StartEnd()
			{
				if (!SpanFullPlotArea)
					return new[] { At(Axis.Scale.Min), At(Axis.Scale.Max) };
				var x = Plot.XAxis.Scale;
				var y = Plot.YAxis.Scale;
				// The steps s along d from the origin to the edges: within both scales' slabs.
				double low = double.NegativeInfinity, high = double.PositiveInfinity;
				Clip(Vector.X, x.Min, x.Max, ref low, ref high);
				Clip(Vector.Y, y.Min, y.Max, ref low, ref high);
				return new[] { new PointD(low * Vector.X, low * Vector.Y), new PointD(high * Vector.X, high * Vector.Y) };
			}

			static void Clip(double d, double min, double max, ref double low, ref double high)
			{
				if (d == 0)
					return;
				double a = min / d, b = max / d;
				low = Math.Max(low, Math.Min(a, b));
				high = Math.Min(high, Math.Max(a, b));
			}

			/// <summary>
			/// The axis's tick values at their points, those within the plot's scales.
			/// </summary>
			public IEnumerable<XYZ> TickMarks()
			{
				var x = Plot.XAxis.Scale;
				var y = Plot.YAxis.Scale;
				foreach (var tick in Axis.TickMarks)
				{
					var p = At(tick.Value);
					if (!(p.X < x.Min || p.X > x.Max || p.Y < y.Min || p.Y > y.Max))
						yield return new XYZ { XY = p, Label = tick.Label };
				}
			}

			/// <summary>
			/// The direction values increase in, to the nearest 45°, and whether the high end lies
			/// in the right half of the plot.
			/// </summary>
			public void Direction(out Directions direction, out bool onRight)
			{
				double angle = Math.Atan2(Vector.Y, Vector.X) * 180 / Math.PI;
				var sectors = new[] { Directions.Right, Directions.UpRight, Directions.Up, Directions.UpLeft, Directions.Left, Directions.DownLeft, Directions.Down, Directions.DownRight };
				direction = sectors[(int)Math.Floor((angle + 22.5 + 360) / 45) % 8];
				var end = StartEnd()[1];
				onRight = end.X >= (Plot.XAxis.Scale.Min + Plot.XAxis.Scale.Max) / 2;
			}
		}
	}
}
