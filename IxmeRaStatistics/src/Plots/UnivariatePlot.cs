using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Box, dot and mean plots of samples, one row (cell) per sample: the X axis holds the values,
	/// the Y axis names the cells, cell i spanning i to i + 1.
	/// </summary>
	public class UnivariatePlot : Plot
	{
		public readonly List<Cell> Cells = new List<Cell>();
		/// <summary>
		/// Box and mean plots drawn on top of each other rather than side by side.
		/// </summary>
		public bool OverlayPlots;
		/// <summary>
		/// Join the k-th observations of the cells (paired data).
		/// </summary>
		public bool ConnectDots;
		public readonly List<SummaryOverlay> Summaries = new List<SummaryOverlay>();

		public UnivariatePlot(Sample sample)
			: this(new[] { sample })
		{
		}

		/// <summary>
		/// A cell per sample, each with an outlier box plot and a dot plot.
		/// </summary>
		public UnivariatePlot(IEnumerable<Sample> samples)
		{
			YAxis.HasBetweenTickMarkLabels = true;
			foreach (var sample in samples)
				AddCell(sample.ToString(), sample);
			XAxis.Title = Cells.Count == 1 ? Cells[0].Label : null;
		}

		public Cell AddCell(string label, Sample sample)
		{
			var cell = new Cell(this, label, sample);
			Cells.Add(cell);
			UpdateAxes();
			return cell;
		}

		/// <summary>
		/// X: a nice scale over all the cells' values and mean-plot limits; Y: 0 to the number of
		/// cells, a tick at each cell edge, the cell labels between them. Call it again after adding
		/// mean plots.
		/// </summary>
		public void UpdateAxes()
		{
			var range = new Interval(Cells.SelectMany(cell => cell.Values()));
			XAxis.SetScale(range.Lower, range.Upper);
			YAxis.ClearTickMarks();
			YAxis.SetScale(0, Cells.Count, 1);
			for (int i = 0; i <= Cells.Count; ++i)
				YAxis.AddTickMark(i, i < Cells.Count ? Cells[i].Label : null);
		}

		public class Cell
		{
			public readonly string Label;
			public readonly Sample Sample;
			public BoxPlot BoxPlot;
			public DotPlot DotPlot;
			public readonly List<ErrorbarPlot> MeanPlots = new List<ErrorbarPlot>();

			public Cell(UnivariatePlot plot, string label, Sample sample)
			{
				Label = label;
				Sample = sample;
				BoxPlot = new BoxPlot(sample);
				DotPlot = new DotPlot(plot, sample);
			}

			internal IEnumerable<double> Values()
			{
				foreach (double x in Sample.Iterator)
					yield return x;
				foreach (var plot in MeanPlots)
				{
					yield return plot.Limits.Lower;
					yield return plot.Limits.Upper;
				}
			}
		}

		/// <summary>
		/// Box plot of a sample: quartiles by 010's Quantiles (R type 8, median-unbiased), and for the
		/// outlier box plot Tukey's fences at 1.5 and 3 IQR beyond the quartiles: whiskers run to the
		/// most extreme observations inside the inner fences; observations beyond them are near
		/// outliers, or far outliers beyond the outer fences.
		/// </summary>
		public class BoxPlot
		{
			public enum Types
			{
				Outlier,
				Quantile,
				Skeletal
			}

			public readonly Types Type;
			public readonly double Q1, Median, Q3, Minimum, Maximum;
			public readonly double LowerExtremeObservation = double.NaN, UpperExtremeObservation = double.NaN;
			public readonly List<Cursor> NearOutliers = new List<Cursor>();
			public readonly List<Cursor> FarOutliers = new List<Cursor>();
			/// <summary>
			/// For the quantile box plot, its whiskers run from the first to the last of these.
			/// </summary>
			public readonly Quantiles Quantiles;
			/// <summary>
			/// A confidence interval of the median, drawn as a notch; the analysis sets it.
			/// </summary>
			public ConfidenceInterval CI;

			public BoxPlot(Sample sample, Types type = Types.Outlier)
			{
				Type = type;
				var summary = sample.Summary;
				Q1 = summary.Q1;
				Median = summary.Median;
				Q3 = summary.Q3;
				Minimum = summary.Minimum;
				Maximum = summary.Maximum;
				if (type == Types.Quantile)
					Quantiles = new Quantiles(Quantiles.PreDefinedQuantiles.QAll, sample);
				if (type != Types.Outlier || double.IsNaN(Median))
					return;

				double iqr = Q3 - Q1;
				double lowerInner = Q1 - 1.5 * iqr, upperInner = Q3 + 1.5 * iqr;
				double lowerOuter = Q1 - 3 * iqr, upperOuter = Q3 + 3 * iqr;
				var iterator = sample.Iterator;
				foreach (Cursor c in iterator.Cursors)
				{
					double x = iterator[c];
					if (double.IsNaN(x))
						continue;
					if (x < lowerOuter || x > upperOuter)
						FarOutliers.Add(c);
					else if (x < lowerInner || x > upperInner)
						NearOutliers.Add(c);
					else
					{
						if (double.IsNaN(LowerExtremeObservation) || x < LowerExtremeObservation)
							LowerExtremeObservation = x;
						if (double.IsNaN(UpperExtremeObservation) || x > UpperExtremeObservation)
							UpperExtremeObservation = x;
					}
				}
			}

			public bool IsOutlier
			{
				get { return Type == Types.Outlier; }
			}

			public bool IsQuantile
			{
				get { return Type == Types.Quantile; }
			}

			public bool IsSkeletal
			{
				get { return Type == Types.Skeletal; }
			}

			public bool DoesCIExceedQuartiles
			{
				get { return CI != null && (CI.Limits.Lower < Q1 || CI.Limits.Upper > Q3); }
			}
		}

		/// <summary>
		/// The observations as dots; each dot's Y lies in 0 to 1 across its cell.
		/// </summary>
		public class DotPlot
		{
			public enum Layouts
			{
				/// <summary>
				/// Spread at random across the cell (the same each time).
				/// </summary>
				Jitter,
				/// <summary>
				/// On the cell's centre line.
				/// </summary>
				Align,
				/// <summary>
				/// Equal values stacked side by side about the centre line.
				/// </summary>
				Spread
			}

			public struct Dot
			{
				public double X;
				public double Y;
				/// <summary>
				/// The level of the plot's Styles, -1 for none.
				/// </summary>
				public int Style;
				public Cursor Cursor;
			}

			readonly UnivariatePlot _plot;
			public readonly Sample Sample;
			public Layouts Layout = Layouts.Jitter;
			public bool ShowObservations = true;
			public bool LabelObservations;
			public bool LabelPossibleOutliers;
			public Variable Labels;

			public DotPlot(UnivariatePlot plot, Sample sample)
			{
				_plot = plot;
				Sample = sample;
			}

			/// <summary>
			/// The dots in case order; their Style is read from the plot's style values when styles
			/// are given.
			/// </summary>
			public IEnumerable<Dot> Iterate(Dimension styles)
			{
				var iterator = Sample.Iterator;
				var cursors = iterator.Cursors.ToList();
				var x = cursors.Select(c => iterator[c]).ToArray();
				var y = new double[x.Length];
				switch (Layout)
				{
					case Layouts.Align:
						for (int i = 0; i < y.Length; ++i)
							y[i] = 0.5;
						break;
					case Layouts.Jitter:
						var random = new Random(x.Length);
						for (int i = 0; i < y.Length; ++i)
							y[i] = 0.1 + 0.8 * random.NextDouble();
						break;
					case Layouts.Spread:
						// The j-th of k equal values sits (j - (k - 1) / 2) steps from the centre; the
						// step keeps the largest stack within 0.1 to 0.9.
						var groups = Enumerable.Range(0, x.Length).GroupBy(i => x[i]).ToList();
						int most = groups.Count == 0 ? 1 : groups.Max(g => g.Count());
						double step = most > 1 ? Math.Min(0.1, 0.8 / (most - 1)) : 0;
						foreach (var g in groups)
						{
							int j = 0, k = g.Count();
							foreach (int i in g)
								y[i] = 0.5 + (j++ - (k - 1) / 2.0) * step;
						}
						break;
				}
				for (int i = 0; i < x.Length; ++i)
					yield return new Dot
					{
						X = x[i],
						Y = y[i],
						Cursor = cursors[i],
						Style = styles != null && _plot != null ? _plot.StyleIndex(cursors[i]) : -1
					};
			}
		}

		/// <summary>
		/// A value with its interval (a mean and its confidence interval, say).
		/// </summary>
		public class ErrorbarPlot
		{
			public enum DisplayStyles
			{
				Both,
				Limits,
				Value,
				BarSquare,
				BarCapped
			}

			public string Label;
			public double Value;
			public Interval Limits;
			public DisplayStyles DisplayStyle;
			public LineStyle ErrorBarLineStyle = PlotStyle.Current?.Univariate.MeanSE;
			public LineStyle ValueLineStyle = PlotStyle.Current?.Univariate.Mean.Line;
			public PointStyle ValuePointStyle = PlotStyle.Current?.Univariate.Mean.Dot;

			public ErrorbarPlot(string label, double value, Interval limits, DisplayStyles displayStyle = DisplayStyles.Both)
			{
				Label = label;
				Value = value;
				Limits = limits;
				DisplayStyle = displayStyle;
			}
		}

		/// <summary>
		/// A line through given points (means of the cells at their centres, say).
		/// </summary>
		public class SummaryOverlay
		{
			public string Label;
			public LineStyle LineStyle;
			public PointStyle PointStyle;
			readonly List<PointD> _points;

			public SummaryOverlay(string label, IEnumerable<PointD> points)
			{
				Label = label;
				_points = points.ToList();
			}

			public IEnumerable<PointD> Iterate()
			{
				return _points;
			}
		}
	}
}
