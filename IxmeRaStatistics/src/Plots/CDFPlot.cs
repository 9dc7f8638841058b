using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Empirical distribution functions of samples, with confidence bands and a fitted normal.
	/// </summary>
	public class CDFPlot : Plot
	{
		public bool ShowObservations;
		public readonly List<EmpericalCDF> EmpericalCDFs = new List<EmpericalCDF>();

		public CDFPlot(Sample sample, ConfidenceLevel confidenceLevel)
			: this(new[] { sample }, confidenceLevel)
		{
		}

		/// <summary>
		/// One CDF per sample; a specified confidence level adds each one's band. X: a nice scale
		/// over all the values; Y: 0 to 1.
		/// </summary>
		public CDFPlot(IEnumerable<Sample> samples, ConfidenceLevel confidenceLevel)
		{
			foreach (var sample in samples)
				EmpericalCDFs.Add(new EmpericalCDF(sample.ToString(), sample, confidenceLevel));
			var values = EmpericalCDFs.SelectMany(cdf => cdf.Values).ToList();
			XAxis.Title = EmpericalCDFs.Count == 1 ? EmpericalCDFs[0].Label : null;
			if (values.Count > 0)
				XAxis.SetScale(values.Min(), values.Max());
			YAxis.Title = "Cumulative probability";
			YAxis.SetScale(0, 1, 0.2);
		}

		/// <summary>
		/// The empirical distribution function F(x) = (number of observations ≤ x) / n, a step
		/// function rising by 1/n at each observation. Its band is the Dvoretzky-Kiefer-Wolfowitz
		/// simultaneous band F(x) ± ε, ε = sqrt(ln(2 / α) / (2n)), cut to 0 to 1.
		/// </summary>
		public class EmpericalCDF
		{
			public string Label;
			public bool HasCDF = true;
			public readonly ConfidenceLevel ConfidenceLevel;
			public bool ShowNormalDistribution;
			public readonly Histogram.DistributionPlot NormalDistribution;
			/// <summary>
			/// The sorted values.
			/// </summary>
			public readonly double[] Values;

			public EmpericalCDF(string label, Sample sample, ConfidenceLevel confidenceLevel)
			{
				Label = label;
				ConfidenceLevel = confidenceLevel;
				Values = sample.Iterator.Where(x => !double.IsNaN(x)).OrderBy(x => x).ToArray();
				NormalDistribution = Histogram.DistributionPlot.Normal(sample);
				NormalDistribution.LineStyle = PlotStyle.Current?.CDFPlot.Overlay;
			}

			public bool HasCDFConfidenceBand
			{
				get { return ConfidenceLevel.IsSpecified && Values.Length > 0; }
			}

			/// <summary>
			/// The half-width of the DKW band.
			/// </summary>
			public double Epsilon
			{
				get { return Math.Sqrt(Math.Log(2 / (1 - ConfidenceLevel.Level)) / (2 * Values.Length)); }
			}

			/// <summary>
			/// F just after each observation: (x(i), i / n), ties at their last rank.
			/// </summary>
			public IEnumerable<PointD> Iterate()
			{
				return Steps().Select(step => new PointD(step.Key, step.Value));
			}

			/// <summary>
			/// The step function as a path from -∞ (at 0) to +∞ (at 1), rising at each distinct value.
			/// </summary>
			public IEnumerable<PointD> IterateFn()
			{
				double previous = 0;
				yield return new PointD(double.NegativeInfinity, 0);
				foreach (var step in Steps().Distinct())
				{
					yield return new PointD(step.Key, previous);
					yield return new PointD(step.Key, step.Value);
					previous = step.Value;
				}
				yield return new PointD(double.PositiveInfinity, previous);
			}

			/// <summary>
			/// The band's lower (A) and upper (B) step functions, on the same steps as IterateFn.
			/// </summary>
			public IEnumerable<VectorD> IterateFnConfidenceBand()
			{
				double e = Epsilon, previous = 0;
				yield return Band(double.NegativeInfinity, 0, e);
				foreach (var step in Steps().Distinct())
				{
					yield return Band(step.Key, previous, e);
					yield return Band(step.Key, step.Value, e);
					previous = step.Value;
				}
				yield return Band(double.PositiveInfinity, previous, e);
			}

			static VectorD Band(double x, double f, double e)
			{
				return new VectorD(new PointD(x, Math.Max(0, f - e)), new PointD(x, Math.Min(1, f + e)));
			}

			IEnumerable<KeyValuePair<double, double>> Steps()
			{
				int n = Values.Length;
				for (int i = 0; i < n; ++i)
				{
					int last = i;
					while (last + 1 < n && Values[last + 1] == Values[i])
						++last;
					for (int j = i; j <= last; ++j)
						yield return new KeyValuePair<double, double>(Values[i], (last + 1.0) / n);
					i = last;
				}
			}
		}
	}
}
