using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Histogram of one or more samples over the same bins (010's Frequencies), drawn as bars or as
	/// a frequency polygon, with fitted distributions overlaid.
	/// </summary>
	public class Histogram : Plot
	{
		/// <summary>
		/// What the bar heights show. Normal and RelativeFrequencyPercentage are second names.
		/// </summary>
		public enum Types
		{
			Frequency,
			RelativeFrequency,
			RelativeFrequencyPercent,
			FrequencyDensity,
			CumulativeFrequency,
			CumulativeRelativeFrequency,
			CumulativeRelativeFrequencyPercent,
			Normal = Frequency,
			RelativeFrequencyPercentage = RelativeFrequencyPercent,
			PercentFrequency = RelativeFrequencyPercent
		}

		/// <summary>
		/// Columns and Histogram are second names of Bars.
		/// </summary>
		public enum Styles
		{
			Bars,
			Polygon,
			Columns = Bars,
			Histogram = Bars
		}

		/// <summary>
		/// Put the X axis scale on bin edges, with tick units a whole number of bins, so bars line up
		/// with the scale; otherwise the X scale takes nice numbers around the bins.
		/// </summary>
		public static bool RoundXAxisToBarUnits;

		public string PlotsLabel;
		public Styles Style;
		public Types Type;
		public bool ShowDataLabels;
		public readonly List<FrequencyPlot> Plots = new List<FrequencyPlot>();
		public readonly List<DistributionPlot> DistributionPlotOverlays = new List<DistributionPlot>();

		/// <summary>
		/// Bins chosen from the data (010's Frequencies.ChooseBest: Freedman-Diaconis width, rounded).
		/// </summary>
		public Histogram(Sample sample, Types type = Types.Frequency)
			: this(new[] { sample }, Frequencies.ChooseBest(sample), type)
		{
		}

		/// <summary>
		/// One frequency plot per sample, all over the given bins.
		/// </summary>
		public Histogram(IEnumerable<Sample> samples, Frequencies.BinSpec bins, Types type)
		{
			Type = type;
			foreach (var sample in samples)
				Plots.Add(new FrequencyPlot(this, sample.ToString(), new Frequencies(sample, bins)));
			XAxis.Title = Plots.Count > 0 ? Plots[0].Label : null;
			if (bins.Count > 0)
			{
				if (RoundXAxisToBarUnits)
					// At most 10 tick units, each a whole number of bins.
					XAxis.SetScale(bins.Start, bins.End, bins.Width * Math.Ceiling(bins.Count / 10.0));
				else
					XAxis.SetScale(bins.Start, bins.End);
			}
			YAxis.Title = YTitle(type);
			double max = Plots.Count == 0 ? 0 : Plots.Max(plot => plot.Frequencies.Count == 0 ? 0 : plot.Frequencies.Max(bin => plot.Y(bin)));
			YAxis.SetScale(0, max);
		}

		public bool IsCumulativeFrequency
		{
			get { return Type >= Types.CumulativeFrequency; }
		}

		public bool IsFrequency
		{
			get { return !IsCumulativeFrequency; }
		}

		/// <summary>
		/// What turns a density (or a distribution function, for cumulative types) into the Y units
		/// of the first plot: N times the bin width for frequencies, the bin width for relative
		/// frequencies (times 100 for percents), 1 for the density; N, 1 or 100 when cumulative.
		/// </summary>
		public double YScale
		{
			get
			{
				if (Plots.Count == 0)
					return 1;
				var f = Plots[0].Frequencies;
				switch (Type)
				{
					case Types.Frequency: return f.N * f.BinWidth;
					case Types.RelativeFrequency: return f.BinWidth;
					case Types.RelativeFrequencyPercent: return 100 * f.BinWidth;
					case Types.CumulativeFrequency: return f.N;
					case Types.CumulativeRelativeFrequencyPercent: return 100;
					default: return 1;
				}
			}
		}

		static string YTitle(Types type)
		{
			switch (type)
			{
				case Types.Frequency: return "Frequency";
				case Types.RelativeFrequency: return "Relative frequency";
				case Types.RelativeFrequencyPercent: return "Relative frequency (%)";
				case Types.FrequencyDensity: return "Frequency density";
				case Types.CumulativeFrequency: return "Cumulative frequency";
				case Types.CumulativeRelativeFrequency: return "Cumulative relative frequency";
				default: return "Cumulative relative frequency (%)";
			}
		}

		/// <summary>
		/// The frequencies of one sample.
		/// </summary>
		public class FrequencyPlot
		{
			readonly Histogram _histogram;
			public string Label;
			public FillStyle FillStyle = PlotStyle.Current?.Histogram.BarFill;
			public readonly Frequencies Frequencies;

			public FrequencyPlot(Histogram histogram, string label, Frequencies frequencies)
			{
				_histogram = histogram;
				Label = label;
				Frequencies = frequencies;
			}

			/// <summary>
			/// The height of a bin in the histogram's Type.
			/// </summary>
			public double Y(Frequencies.Bin bin)
			{
				switch (_histogram.Type)
				{
					case Types.Frequency: return bin.Frequency;
					case Types.RelativeFrequency: return bin.RelativeFrequency;
					case Types.RelativeFrequencyPercent: return 100 * bin.RelativeFrequency;
					case Types.FrequencyDensity: return bin.Density;
					case Types.CumulativeFrequency: return bin.CumulativeFrequency;
					case Types.CumulativeRelativeFrequency: return bin.CumulativeRelativeFrequency;
					default: return 100 * bin.CumulativeRelativeFrequency;
				}
			}

			public string DataLabel(Frequencies.Bin bin)
			{
				double y = Y(bin);
				switch (_histogram.Type)
				{
					case Types.Frequency:
					case Types.CumulativeFrequency: return y.ToString("0.###");
					case Types.RelativeFrequencyPercent:
					case Types.CumulativeRelativeFrequencyPercent: return y.ToString("0.#") + "%";
					case Types.FrequencyDensity: return y.ToString("g3");
					default: return y.ToString("0.###");
				}
			}

			/// <summary>
			/// Bars: (bin start, height) per bin. Polygon: the heights at the bin mid-points, or for a
			/// cumulative type at the bin ends after a 0 at the first bin's start.
			/// </summary>
			public IEnumerable<PointD> Iterate()
			{
				bool cumulativePolygon = _histogram.Style == Styles.Polygon && _histogram.IsCumulativeFrequency;
				if (cumulativePolygon && Frequencies.Count > 0)
					yield return new PointD(Frequencies.Start, 0);
				foreach (var bin in Frequencies)
				{
					double x = _histogram.Style == Styles.Bars ? bin.Start : cumulativePolygon ? bin.End : bin.Mid;
					yield return new PointD(x, Y(bin));
				}
			}
		}

		/// <summary>
		/// A probability distribution drawn over the histogram (or over a CDF plot).
		/// </summary>
		public class DistributionPlot
		{
			public string Label;
			public LineStyle LineStyle = PlotStyle.Current?.Histogram.Overlay;
			public readonly ProbabilityDistribution Distribution;

			public DistributionPlot(string label, ProbabilityDistribution distribution)
			{
				Label = label;
				Distribution = distribution;
			}

			/// <summary>
			/// The normal distribution with the sample's mean and standard deviation.
			/// </summary>
			public static DistributionPlot Normal(Sample sample)
			{
				return new DistributionPlot("Normal", new NormalDistribution(sample.Summary.Mean, sample.Summary.SD));
			}

			/// <summary>
			/// n + 1 points evenly from min to max of yScale times the density, or times the
			/// distribution function when cumulative.
			/// </summary>
			public IEnumerable<PointD> IterateDistribution(double min, double max, int n, double yScale, bool cumulative)
			{
				for (int i = 0; i <= n; ++i)
				{
					double x = min + (max - min) * i / n;
					yield return new PointD(x, yScale * (cumulative ? Distribution.CDF(x) : Distribution.PDF(x)));
				}
			}
		}
	}
}
