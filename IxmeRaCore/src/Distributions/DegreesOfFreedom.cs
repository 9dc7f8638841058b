namespace IxmeRa.Core.Distributions
{
	using System.Diagnostics;

	using Stdlib;
	using Stdlib.Testing;
	using Stdlib.Maths;
	using Maths = IxmeRa.Stdlib.Maths;

	/// <summary>
	/// Degrees of freedom.
	/// </summary>

	[DebuggerDisplay("DF={_df}")]
	public struct DegreesOfFreedom : ICustomFormat
	{
		/// <summary>
		/// Finite, non-negative degrees of freedom.
		/// </summary>

		private double _df;

		public DegreesOfFreedom(double df)
		{
			// 0 is accepted here, and each distribution imposes its own stricter lower bound.
			df.IsFinitePositiveGE0();
			_df = df;
		}

		/// <summary> Whether the degrees of freedom are a whole number. </summary>
		
		public bool IsIntegral { get { return Maths.Maths.IsInteger(_df); } }

		/// <summary> Infinite degrees of freedom. </summary>
		
		public static readonly DegreesOfFreedom Infinity = new DegreesOfFreedom() { _df = double.PositiveInfinity };

		/// <summary> Converts a value to degrees of freedom. </summary>
		///
		/// <param name="v">A value, should be non-negative.</param>
		
		public static implicit operator DegreesOfFreedom(double v) { return new DegreesOfFreedom(v); }

		/// <summary> Converts degrees of freedom to a value. </summary>
		///
		/// <param name="v">The degrees of freedom.</param>
		
		public static implicit operator double(DegreesOfFreedom v) { return v._df; }

		/// <summary> Formats the degrees of freedom, with no decimals when integral and two otherwise for the general format. </summary>
		
		public string ToString(Format fmt)
		{
			// In the General format integral values print with DP0 and others with DP2. For
			// example, 5 prints as "5" and 4.5 as "4.50". Any other format is used as given for
			// both.
			return IsIntegral ? _df.ToString(fmt == Format.General ? Format.DP0 : fmt) : _df.ToString(fmt == Format.General ? Format.DP2 : fmt);
		}
	}
}
