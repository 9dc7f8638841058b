/*
 * Holds a sample size as a double that converts implicitly to and from double, checking on
 * construction that it is finite, non-negative and whole.
 */
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using System.Diagnostics;

namespace IxmeRa.Core.Statistics
{
	[DebuggerDisplay("N {_n}")]
	public struct N
	{
		double _n;

		public N(double n)
		{
			Verify.IsFinitePositiveGE0(n, "N");
			Verify.Assert(Maths.IsInteger(n), "N must be an integer.");
			this._n = n;
		}

		public N(int n)
		{
			Verify.IsFinitePositiveGE0(n, "N");
			this._n = n;
		}

		public static implicit operator N(double n)
		{
			return new N(n);
		}

		public static implicit operator double(N n)
		{
			return n._n;
		}
	}

}
