using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Base of the plots: the axes, the legend and the reference lines and bands that any plot may
	/// carry. An analysis builds a plot from its data; a renderer draws it.
	/// </summary>
	public class Plot
	{
		public enum LabelPositions
		{
			Default, Above, Below, Left, Right, Top, Bottom, Center, TopRight, OutsideEnd, OutsideLeft,
			OutsideRight, LeftBottomOnAxis, LeftTopOnAxis, RightBottomOnAxis, RightTopOnAxis
		}

		public enum PlotOnAxis
		{
			XAxis,
			YAxis
		}

		/// <summary>
		/// An extra legend entry: a fill swatch when FillStyle is set, else a line and/or point.
		/// </summary>
		public class LegendEntry
		{
			public string Label;
			public LineStyle LineStyle;
			public FillStyle FillStyle;
			public PointStyle PointStyle;
		}

		public string Label;
		public Axis XAxis;
		public Axis YAxis;
		public bool ShowLegend = true;
		public bool ShowXGridlines;
		public bool ShowYGridlines;
		public readonly List<LegendEntry> Legends = new List<LegendEntry>();

		/// <summary>
		/// The levels that style the observations (each level's coding carries its colour and
		/// symbol), with the values they are read from; see SetStyles.
		/// </summary>
		public Dimension Styles;
		public IValues StyleValues;
		public string StylesLabel;
		public bool ShowStylesLegend = true;
		/// <summary>
		/// Point styles by level of Styles, overriding the codings' own; null for none.
		/// </summary>
		public PointStyle[] PointStyles;

		public readonly List<ReferenceLineBase> ReferenceLines = new List<ReferenceLineBase>();
		public readonly List<ReferenceBand> ReferenceBands = new List<ReferenceBand>();

		public Plot()
		{
			XAxis = new Axis(null);
			YAxis = new Axis(null);
		}

		/// <summary>
		/// Styles the observations by the levels of a categorical sample over the same cases.
		/// </summary>
		public void SetStyles(Sample styleBy)
		{
			Styles = styleBy.Groups;
			StyleValues = styleBy.Values;
			StylesLabel = styleBy.ToString();
		}

		/// <summary>
		/// The level of Styles the case at the cursor has, or -1 without styles or value.
		/// </summary>
		public int StyleIndex(Cursor c)
		{
			if (Styles == null || StyleValues == null || StyleValues.IsMissing(c))
				return -1;
			return Styles.IndexOf(StyleValues, c);
		}

		public IEnumerable<ReferenceLineBase> XReferenceLines
		{
			get { return ReferenceLines.Where(line => line.PlotOnAxis == PlotOnAxis.XAxis); }
		}

		public IEnumerable<ReferenceLineBase> YReferenceLines
		{
			get { return ReferenceLines.Where(line => line.PlotOnAxis == PlotOnAxis.YAxis); }
		}

		public IEnumerable<ReferenceBand> XReferenceBands
		{
			get { return ReferenceBands.Where(band => band.PlotOnAxis == PlotOnAxis.XAxis); }
		}

		/// <summary>
		/// A line drawn across the plot; IterateLine gives its points in data units.
		/// </summary>
		public abstract class ReferenceLineBase
		{
			public string Label;
			public LabelPositions LabelPosition;
			public LineStyle LineStyle = PlotStyle.Current?.Reference;
			public bool ShowLabelOnLine;
			public bool IsLabelHorizontal;
			/// <summary>
			/// The axis the line's value is read on (a line at an X value is vertical).
			/// </summary>
			public PlotOnAxis PlotOnAxis;

			public abstract IEnumerable<PointD> IterateLine(Plot plot);
		}

		/// <summary>
		/// A line at a value of one axis, across the whole scale of the other.
		/// </summary>
		public class ReferenceLine : ReferenceLineBase
		{
			public double Value;

			public ReferenceLine(string label, PlotOnAxis axis, double value)
			{
				Label = label;
				PlotOnAxis = axis;
				Value = value;
			}

			public override IEnumerable<PointD> IterateLine(Plot plot)
			{
				if (PlotOnAxis == PlotOnAxis.XAxis)
				{
					yield return new PointD(Value, plot.YAxis.Scale.Min);
					yield return new PointD(Value, plot.YAxis.Scale.Max);
				}
				else
				{
					yield return new PointD(plot.XAxis.Scale.Min, Value);
					yield return new PointD(plot.XAxis.Scale.Max, Value);
				}
			}
		}

		/// <summary>
		/// A band between two values of one axis, across the whole scale of the other.
		/// </summary>
		public class ReferenceBand
		{
			public struct Band
			{
				public Interval band;
				/// <summary>
				/// Where on the other axis the band has these limits.
				/// </summary>
				public double coordinate;
			}

			public string Label;
			public LineStyle LineStyle = PlotStyle.Current?.ReferenceBand;
			public PlotOnAxis PlotOnAxis;
			public bool ShowLabelOnBand;
			public Interval Limits;

			public ReferenceBand(string label, PlotOnAxis axis, Interval limits)
			{
				Label = label;
				PlotOnAxis = axis;
				Limits = limits;
			}

			public IEnumerable<Band> IterateBands(Plot plot)
			{
				var other = PlotOnAxis == PlotOnAxis.XAxis ? plot.YAxis : plot.XAxis;
				yield return new Band { band = Limits, coordinate = other.Scale.Min };
				yield return new Band { band = Limits, coordinate = other.Scale.Max };
			}
		}

		/// <summary>
		/// An arrow from From to To (Point); with ExtendToEdge the arrow runs on along its direction
		/// to the edge of the plot's scales.
		/// </summary>
		public class Vector
		{
			public PointD From;
			public PointD Point;
			public bool ExtendToEdge;
			public string Label;
			public LabelPositions LabelPosition;
			public bool ShowInLegend;
			public LineStyle LineStyle = PlotStyle.Current?.XYPlot.Vector;
			/// <summary>
			/// A marker drawn at Point; null for none.
			/// </summary>
			public PointStyle PointStyle;
			public LineEndStyles ToEndStyle;

			public Vector(string label, PointD from, PointD to)
			{
				Label = label;
				From = from;
				Point = to;
			}

			public bool CanPlotVector
			{
				get { return !From.IsNaN() && !Point.IsNaN() && !From.IsInfinity() && !Point.IsInfinity() && !From.Equals(Point); }
			}

			public void GetVectorForInfinity(out PointD from, out PointD to, Plot plot)
			{
				from = From;
				to = Point;
				if (!ExtendToEdge)
					return;
				// The smallest step t >= 1 along From->Point that reaches an edge of the scales.
				double dx = Point.X - From.X, dy = Point.Y - From.Y, t = double.PositiveInfinity;
				if (dx > 0) t = Math.Min(t, (plot.XAxis.Scale.Max - From.X) / dx);
				if (dx < 0) t = Math.Min(t, (plot.XAxis.Scale.Min - From.X) / dx);
				if (dy > 0) t = Math.Min(t, (plot.YAxis.Scale.Max - From.Y) / dy);
				if (dy < 0) t = Math.Min(t, (plot.YAxis.Scale.Min - From.Y) / dy);
				if (!double.IsInfinity(t) && t > 1)
					to = new PointD(From.X + t * dx, From.Y + t * dy);
			}
		}
	}
}
