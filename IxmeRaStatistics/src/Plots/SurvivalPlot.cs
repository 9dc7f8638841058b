using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib.Geomerty;

namespace IxmeRa.Statistics.Plots
{
	/// <summary>
	/// Survival functions (Kaplan-Meier estimates, say) as step functions, with their confidence
	/// bands and the censored times marked.
	/// </summary>
	public class SurvivalPlot : Plot
	{
		public string LabelFn = "Survival function";
		public string LabelFnBand = "Confidence band";
		public bool ShowCensored = true;
		public readonly List<SurvivalFn> SurvivalFns = new List<SurvivalFn>();

		/// <summary>
		/// X: 0 to a nice scale past the last time; Y: 0 to 1.
		/// </summary>
		public SurvivalPlot(string timeTitle, IEnumerable<SurvivalFn> survivalFns)
		{
			SurvivalFns.AddRange(survivalFns);
			XAxis.Title = timeTitle;
			double last = SurvivalFns.Select(fn => fn.End).DefaultIfEmpty(double.NaN).Max();
			XAxis.SetScale(0, last);
			YAxis.Title = "Survival probability";
			YAxis.SetScale(0, 1, 0.2);
		}

		/// <summary>
		/// A survival function given by its points: S(t) = Survival[i] from Times[i] until the next
		/// time, 1 before the first; the band is Lower[i] to Upper[i] on the same steps (NaN where it
		/// is not defined). It ends at the last event or censored time.
		/// </summary>
		public class SurvivalFn
		{
			public string Label;
			public readonly double[] Times, Survival, Lower, Upper, CensoredTimes;
			public readonly ConfidenceLevel ConfidenceBandLevel;
			/// <summary>
			/// The value before the first time: 1, or 0 for a failure function F = 1 − S.
			/// </summary>
			public double Start = 1;

			public SurvivalFn(string label, IEnumerable<double> times, IEnumerable<double> survival, IEnumerable<double> censoredTimes,
				ConfidenceLevel confidenceBandLevel, IEnumerable<double> lower = null, IEnumerable<double> upper = null)
			{
				Label = label;
				Times = times.ToArray();
				Survival = survival.ToArray();
				CensoredTimes = (censoredTimes ?? new double[0]).ToArray();
				ConfidenceBandLevel = confidenceBandLevel;
				Lower = lower?.ToArray();
				Upper = upper?.ToArray();
			}

			public bool HasSurvivalFn
			{
				get { return Times.Length > 0 || CensoredTimes.Length > 0; }
			}

			public bool HasSurvivalFnConfidenceBand
			{
				get { return ConfidenceBandLevel.IsSpecified && Lower != null && Upper != null; }
			}

			public double End
			{
				get { return Times.Concat(CensoredTimes).DefaultIfEmpty(0).Max(); }
			}

			/// <summary>
			/// S at time t: the value at the last time at or before t, Start before the first.
			/// </summary>
			public double At(double t)
			{
				double s = Start;
				for (int i = 0; i < Times.Length && Times[i] <= t; ++i)
					s = Survival[i];
				return s;
			}

			/// <summary>
			/// The step path from (0, Start), stepping at each time, on to the end.
			/// </summary>
			public IEnumerable<PointD> IterateFn()
			{
				return Steps(Survival, Start);
			}

			/// <summary>
			/// The band's lower (A) and upper (B) edges on the steps of IterateFn.
			/// </summary>
			public IEnumerable<VectorD> IterateFnConfidenceBand()
			{
				return Steps(Lower, Start).Zip(Steps(Upper, Start), (a, b) => new VectorD(a, b));
			}

			/// <summary>
			/// The censored times at the height of the function there.
			/// </summary>
			public IEnumerable<PointD> IterateCensored()
			{
				return CensoredTimes.Select(t => new PointD(t, At(t)));
			}

			IEnumerable<PointD> Steps(double[] values, double start)
			{
				double previous = start;
				yield return new PointD(0, start);
				for (int i = 0; i < Times.Length; ++i)
				{
					yield return new PointD(Times[i], previous);
					yield return new PointD(Times[i], values[i]);
					previous = values[i];
				}
				yield return new PointD(End, previous);
			}
		}
	}
}
