/*
 * Summarises a sample's spread as degrees of freedom plus the sum of squared deviations from the
 * mean, and derives variance, SD and bias-corrected SD from those two values on demand. The data
 * constructors get SS from a second central moment taken around the first-moment mean. The
 * factories check their inputs and convert SD to variance, then variance to SS, before calling the
 * (DF, SS) constructor.
 */
using IxmeRa.Core.Distributions;
using IxmeRa.Stdlib.Maths;
using Maths = IxmeRa.Stdlib.Maths;
using System;
using IxmeRa.Stdlib.Testing;
using System.Collections.Generic;
using System.Diagnostics;

namespace IxmeRa.Core.Statistics
{
	[DebuggerDisplay("SampleSecondCentralMoment {SS={SS}, DF={DF}, Variance={Variance}, SD={SD}")]
	public class SampleSecondCentralMoment
	{
		public readonly DegreesOfFreedom DF;
		public readonly double SS;

		public SampleSecondCentralMoment(SampleFirstMoment firstMoment, IEnumerable<double> x)
		{
			// Clamping keeps DF at 0 for an empty sample, so Variance returns NaN instead of
			// dividing by a negative count.
			DF = Math.Max(firstMoment.N - 1, 0);

			SampleCentralMoment m2 = new SampleCentralMoment(x, firstMoment.Mean, 2);
			SS = m2.Sum;
		}

		public SampleSecondCentralMoment(IEnumerable<double> x)
		{
			// x is enumerated twice, here and again for the central moment, so it must yield the
			// same values on each pass.
			SampleFirstMoment firstMoment = new SampleFirstMoment(x);

			DF = Math.Max(firstMoment.N - 1, 0);

			SampleCentralMoment m2 = new SampleCentralMoment(x, firstMoment.Mean, 2);
			SS = m2.Sum;
		}

		public static SampleSecondCentralMoment FromNSD(N n, double sd)
		{
			Verify.Argument
			(
				n <= 1 && Maths.Maths.IsNaN(sd) || n > 1 && !Maths.Maths.IsNaN(sd),
				"SD must be NaN when n <= 1, otherwise must be finite"
			);
			Verify.IsNaNPositiveGE0(sd, "SD");

			return FromNVariance(n, Maths.Maths.Pow2(sd));
		}

		public static SampleSecondCentralMoment FromNVariance(N n, double variance)
		{
			Verify.Argument
			(
				n <= 1 && Maths.Maths.IsNaN(variance) || n > 1 && !Maths.Maths.IsNaN(variance),
				"Variance must be NaN when n <= 1"
			);
			Verify.IsNaNPositiveGE0(variance, "Variance");

			// For n = 5 and variance 2, SS = 2 × 4 = 8; when n ≤ 1, SS is stored as 0.
			return FromNSS(n, n <= 1 ? 0 : variance * (n - 1));
		}

		public static SampleSecondCentralMoment FromNSS(N n, double ss)
		{
			Verify.Argument
			(
				(n == 0 && ss == 0) || (n > 0 && !Maths.Maths.IsNaN(ss)),
				"SS must be 0 when n = 0, otherwise finite"
			);
			Verify.IsFinitePositiveGE0(ss);

			return new SampleSecondCentralMoment(Math.Max(n - 1, 0), ss);
		}

		public SampleSecondCentralMoment(DegreesOfFreedom df, double ss)
		{
			DF = df;
			SS = ss;
		}

		public double Variance
		{
			// When DF is 0, this returns NaN instead of dividing by zero.
			get { return DF > 0 ? (SS / DF) : double.NaN; }
		}

		public double SD
		{
			get { return Math.Sqrt(Variance); }
		}

		public double UnbiasedSD
		{
			get
			{
				if (DF > 0)
				{
					// DF + 1 recovers the sample size that c4 expects.
					double c = c4(DF + 1);
					return double.IsNaN(c) ? SD : SD / c;
				}
				return double.NaN;
			}
		}

		public static double c4(double n)
		{
			// The gamma ratio is taken through log-gamma so large n does not overflow; for n = 2
			// this gives sqrt(2)·Γ(1)/Γ(0.5) ≈ 0.798.
			return n > 1
					? Maths.Maths.Sqrt(2.0 / (n - 1)) * Maths.Maths.Exp(Maths.Maths.Special.GammaLn((n) / 2) - Maths.Maths.Special.GammaLn((n - 1) / 2))
					: double.NaN;
		}

		public override string ToString()
		{
			return string.Format("{0}", Variance);
		}
	}
}
