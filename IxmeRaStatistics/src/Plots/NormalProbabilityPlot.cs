using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Distributions;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Normal probability plot: each sample's sorted values (X) against their normal scores (Y),
	/// with the fitted normal as a line and its confidence band.
	/// </summary>
	public class NormalProbabilityPlot : global::IxmeRa.Statistics.Plots.Plot
	{
		public bool LabelObservations;
		public readonly List<Plot> Plots = new List<Plot>();

		public NormalProbabilityPlot(Sample sample, ConfidenceLevel confidenceLevel)
			: this(new[] { sample }, confidenceLevel)
		{
		}

		/// <summary>
		/// One plot per sample (the samples hold no missing values); a specified confidence level
		/// adds each fit's band. X: a nice scale over the values; Y: over the normal scores.
		/// </summary>
		public NormalProbabilityPlot(IEnumerable<Sample> samples, ConfidenceLevel confidenceLevel)
		{
			foreach (var sample in samples)
				Plots.Add(new Plot(this, sample.ToString(), sample, confidenceLevel));
			var points = Plots.SelectMany(plot => plot.Iterate()).ToList();
			XAxis.Title = Plots.Count == 1 ? Plots[0].Label : null;
			YAxis.Title = "Normal quantile";
			if (points.Count > 0)
			{
				XAxis.SetScale(points.Min(p => p.X), points.Max(p => p.X));
				YAxis.SetScale(points.Min(p => p.Y), points.Max(p => p.Y));
			}
		}

		/// <summary>
		/// One sample. Its i-th smallest of n values has Blom's normal score
		/// Φ⁻¹((i − 3/8) / (n + 1/4)); the fitted line is the normal with the sample mean and SD,
		/// x = mean + z·SD. The band is pointwise: the Wald interval of that quantile,
		/// x ± z(1 − α/2)·SD·sqrt(1/n + z² / (2(n − 1))).
		/// </summary>
		public class Plot
		{
			readonly NormalProbabilityPlot _plot;
			public string Label;
			public readonly Sample Sample;
			public Variable Labels;
			public bool OverlayFittedDistribution = true;
			public readonly ConfidenceLevel ConfidenceLevel;
			public readonly double Mean, SD;
			readonly double[] _sorted;

			public Plot(NormalProbabilityPlot plot, string label, Sample sample, ConfidenceLevel confidenceLevel)
			{
				_plot = plot;
				Label = label;
				Sample = sample;
				ConfidenceLevel = confidenceLevel;
				Mean = sample.Summary.Mean;
				SD = sample.Summary.SD;
				_sorted = sample.Iterator.Sorted.ToArray();
			}

			public bool HasFit
			{
				get { return _sorted.Length > 1 && SD > 0; }
			}

			public bool HasFitCI
			{
				get { return HasFit && ConfidenceLevel.IsSpecified; }
			}

			public static double NormalScore(int i, int n)
			{
				return NormalDistribution.Standard.InverseCDF((i - 0.375) / (n + 0.25));
			}

			/// <summary>
			/// (x(i), normal score of i) in sorted order.
			/// </summary>
			public IEnumerable<PointD> Iterate()
			{
				int n = _sorted.Length;
				for (int i = 0; i < n; ++i)
					yield return new PointD(_sorted[i], NormalScore(i + 1, n));
			}

			/// <summary>
			/// The fitted line across the Y scale (the normal scores when it has none yet).
			/// </summary>
			public IEnumerable<PointD> IterateFit()
			{
				foreach (double z in ZRange(1))
					yield return new PointD(Mean + z * SD, z);
			}

			/// <summary>
			/// The band at n + 1 normal scores across the Y scale: A its lower, B its upper edge.
			/// </summary>
			public IEnumerable<VectorD> IterateFitConfidenceBand(int n)
			{
				double zc = NormalDistribution.Standard.InverseCDF(1 - (1 - ConfidenceLevel.Level) / 2);
				int count = _sorted.Length;
				foreach (double z in ZRange(n))
				{
					double x = Mean + z * SD;
					double half = zc * SD * Math.Sqrt(1.0 / count + z * z / (2.0 * (count - 1)));
					yield return new VectorD(new PointD(x - half, z), new PointD(x + half, z));
				}
			}

			IEnumerable<double> ZRange(int n)
			{
				var scale = _plot.YAxis.Scale;
				double min = double.IsNaN(scale.Min) ? NormalScore(1, _sorted.Length) : scale.Min;
				double max = double.IsNaN(scale.Max) ? NormalScore(_sorted.Length, _sorted.Length) : scale.Max;
				for (int i = 0; i <= n; ++i)
					yield return min + (max - min) * i / n;
			}
		}
	}
}
