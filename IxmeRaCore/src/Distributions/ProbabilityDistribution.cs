namespace IxmeRa.Core.Distributions
{
	using System;

	using Stdlib;
	using Stdlib.Testing;
	using Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// A probability distribution.
	/// </summary>
	public abstract class ProbabilityDistribution
	{
		/// <summary> Probability density function.
		/// The density of the distribution at x.
		/// </summary>
		
		public abstract double PDF(double x);

		/// <summary> Cumulative distribution function.
		/// The probability of the population defined by distribution less than or equal to x.
		/// </summary>

		public abstract double CDF(double x);

		/// <summary> Complementary cumulative distribution function.
		/// The probability of the population defined by distribution greater than x.
		/// </summary>

		public abstract double CCDF(double x);

		/// <summary> Inverse cumulative distribution function
		/// Select a value such that p is the probability of being less than or equal to it.
		/// </summary>

		public abstract double InverseCDF(double p);

		/// <summary> Inverse complementary cumulative distribution function
		/// Select a value such that q is the probability of being greater.
		/// </summary>

		public abstract double InverseCCDF(double q);

		#region Nested

		/// <summary>
		/// Abstract class acting as a random stream.
		/// </summary>

		public abstract class RandomStream
		{
			/// <summary>
			/// Handle to an object.
			/// </summary>

			protected IntPtr stream;

			/// <summary>
			/// The construct instantiates random stream with arbitrary seed.
			/// </summary>

			public RandomStream()
			{
				// Seeds from a fresh System.Random, which is time-seeded, so two streams created
				// in quick succession may share a seed.
				stream = Maths .Maths.Special.CreateRandomStream(new Random().Next());
			}

			/// <summary>
			/// The construct instantiates random stream with given seed.
			/// </summary>

			public RandomStream(int seed)
			{
				stream = Maths .Maths.Special.CreateRandomStream(seed);
			}

			/// <summary>
			/// The destructor removes random stream from memory.
			/// </summary>

			~RandomStream()
			{
				// The native stream handle is released only by the finalizer, so its lifetime
				// follows garbage collection.
				Maths .Maths.Special.DeleteRandomStream(stream);
			}

			/// <summary>
			/// Skip ahead a number of random values in the current stream.
			/// </summary>

			public void SkipAhead(Int64 skip)
			{
				// Advances the underlying stream by skip draws without returning them.
				Maths .Maths.Special.SkipAheadStream(stream, skip);
			}
		}

		#endregion
	}
}
