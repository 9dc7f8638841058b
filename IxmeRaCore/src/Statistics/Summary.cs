/*
 * Computes descriptive statistics of a sample on demand from its iterator. Moment-based values
 * share one SampleMoments and order-based values share one StandardQuantiles. These, along with
 * the higher-moment, geometric and harmonic objects, are built on first read and kept, so later
 * reads reflect the sample as it was at that moment. MedianAD, MeanAD and Mode are recomputed on
 * every read.
 */
using System;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;

namespace IxmeRa.Core.Statistics
{
	public class Summary
	{
		readonly Sample _sample;
		SampleGeometricMean _geometric;
		SampleHarmonicMean _harmonic;
		SampleCentralMoment _moment3;
		SampleCentralMoment _moment4;
		SampleMoments _moments;
		StandardQuantiles _quantilesStandard;

		internal Summary(Sample sample)
		{
			_sample = sample;
		}

		public double N => Moments.N;

		public double Sum => Moments.Sum;

		public double Mean => Moments.Mean;

		/// <summary>
		/// Standard error of the mean; NaN for fewer than two values.
		/// </summary>
		public double MeanSE => N > 1 ? Math.Sqrt(Variance / N) : double.NaN;

		public double SS => Moments.SS;

		public double SD => Moments.SD;

		public double Variance => Moments.Variance;

		/// <summary>
		/// Computed only on a ratio scale; NaN for any other scale.
		/// </summary>
		public double CV => (_sample.Scale == MeasurementScale.Ratio) ? SD / Mean : double.NaN;

		public double GeometricMean
		{
			get
			{
				if (_geometric == null)
					_geometric = new SampleGeometricMean(_sample.Iterator);
				return _geometric;
			}
		}

		public double HarmonicMean
		{
			get
			{
				if (_harmonic == null)
					_harmonic = new SampleHarmonicMean(_sample.Iterator);
				return _harmonic.Mean;
			}
		}

		public double Skewness
		{
			get
			{
				if (_moment3 == null)
					_moment3 = new SampleCentralMoment(_sample.Iterator, Moments.FirstMoment.Mean, 3);
				// Sample skewness with the n/((n-1)(n-2)) adjustment; NaN with three or fewer
				// values or zero SD.
				return ((N > 3) && (SD > 0)) ? (N / ((N - 1) * (N - 2)) * (_moment3.Sum / Maths.Pow(SD, 3))) : double.NaN;
			}
		}

		public double Kurtosis
		{
			get
			{
				if (_moment4 == null)
					_moment4 = new SampleCentralMoment(_sample.Iterator, Moments.FirstMoment.Mean, 4);
				// Excess kurtosis with small-sample adjustment; NaN with four or fewer values or
				// zero SD.
				return ((N > 4) && (SD > 0)) ? (N * (N + 1) / ((N - 1) * (N - 2) * (N - 3)) * (_moment4.Sum / Maths.Pow(SD, 4)) - 3 * Maths.Pow2(N - 1) / ((N - 2) * (N - 3))) : double.NaN;
			}
		}
		public double SkewnessB1
		{
			get
			{
				if (_moment3 == null)
					_moment3 = new SampleCentralMoment(_sample.Iterator, Moments.FirstMoment.Mean, 3);
				// Shares the third central moment object with Skewness, so whichever is read first
				// builds it.
				return ((N > 3) && (SD > 0)) ? _moment3 / Maths.Pow(SD, 3) : double.NaN;
			}
		}

		public double KurtosisB2
		{
			get
			{
				if (_moment4 == null)
					_moment4 = new SampleCentralMoment(_sample.Iterator, Moments.FirstMoment.Mean, 4);
				return ((N > 4) && (SD > 0)) ? _moment4 / Maths.Pow(SD, 4) - 3 : double.NaN;
			}
		}

		public SampleMoments Moments
		{
			get
			{
				if (_moments == null)
					_moments = new SampleMoments(_sample.Iterator);
				return _moments;
			}
		}

		double _delta = double.PositiveInfinity;

		public double SmallestNonZeroDelta
		{
			get
			{
				// Infinity marks "not yet computed", so an infinite result is computed again on
				// every read.
				if (double.IsInfinity(_delta))
					_delta = Maths.SmallestDelta(_sample.Iterator.Sorted);
				return _delta;
			}
		}

		public double Minimum => StandardQuantiles.min;

		public double Maximum => StandardQuantiles.max;

		public double Range => StandardQuantiles.range;

		public Interval Interval => new Interval(Minimum, Maximum);
		public double Median => StandardQuantiles.median;

		public double Q1 => StandardQuantiles.q1;

		public double Q3 => StandardQuantiles.q3;

		public double IQR => StandardQuantiles.iqr;

		public StandardQuantiles StandardQuantiles
		{
			get
			{
				if (_quantilesStandard == null)
					_quantilesStandard = new StandardQuantiles(_sample);
				return _quantilesStandard;
			}
		}

		public double MedianAD
		{
			get
			{
				// Example: values 1, 2 and 4 have median 2 and sorted deviations 0, 1 and 2, so
				// the result is 1.
				double[] absDeviationFromMedian = CollectionHelpers.ToArray(CollectionHelpers.Transform(_sample.Iterator, (double xi) => Maths.Abs(xi - Median)));
				Array.Sort(absDeviationFromMedian);
				return new Quantile(absDeviationFromMedian, 0.5, Quantile.ComputationMethod.LinearInterpolationMedian, false);
			}
		}

		public double MeanAD
		{
			get
			{
				SampleFirstMoment absDeviationFromMean = new SampleFirstMoment(CollectionHelpers.Transform(_sample.Iterator, (double xi) => Maths.Abs(xi - Mean)));
				return absDeviationFromMean.Mean;
			}
		}

		double mode = double.NaN;
		public double Mode
		{
			get
			{
				double prevValue = double.NegativeInfinity;
				int freqValue = 0;
				int freqLo = 0;
				// Walks the sorted values counting runs; a run becomes the mode once its length
				// reaches the best so far, so ties go to the larger value and only repeated values
				// qualify. Example: 1, 1, 3, 3, 5 gives 3. The first read returns NaN if no value
				// repeats.
				foreach (double xi in _sample.Iterator.Sorted)
				{
					if (xi != prevValue)
					{
						prevValue = xi;
						freqValue = 1;
					}
					else if (++freqValue >= freqLo)
					{
						mode = prevValue;
						freqLo = freqValue;
					}
				}
				return mode;
			}
		}
	}
}
