/*
 * Represents a closed range of doubles with lower bound a and upper bound b; a NaN bound means
 * that side is unset, and Empty has both sides unset. Union and Intersect widen or narrow the
 * bounds while ignoring NaN on either side. Determine builds the tightest range over a sequence of
 * finite values, and the arithmetic operators shift or scale both bounds. Equality treats matching
 * NaN bounds as equal, and persistence stores the bounds under the names Lower and Upper.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Stdlib.Numerical
{
	[DebuggerDisplay("{a} to {b}")]
	[Persist]
	public struct Interval : ICustomFormat
	{
		public static Interval Empty = new Interval(Double.NaN, Double.NaN);
		public static Interval PositiveSet = new Interval(0, Double.PositiveInfinity);
		public static Interval NegativeSet = new Interval(Double.NegativeInfinity, 0);
		public static Interval AllSet = new Interval(Double.NegativeInfinity, Double.PositiveInfinity);


		private double _a;
		private double _b;
		
		public Interval(double a, double b)     { _a=a; _b=b; }
		
		[PersistMember("Lower")]
		[UnitTestVerify]
		public double a                 { get { return _a; } set { _a=value; } }
		
		[PersistMember("Upper")]
		[UnitTestVerify]
		public double b                 { get { return _b; }  set { _b=value; } }

		/// <summary>
		/// NaN when either bound is unset, and infinite for the half-open and full sets.
		/// </summary>
		public double Range          { get { return b-a; } }
		public bool IsFinite         { get { return Maths.IsFinite(a) && Maths.IsFinite(b); } }
		public bool IsEmpty          { get { return Maths.IsNaN(a) && Maths.IsNaN(b); } }

		/// <summary>
		/// A bound counts as specified only when it is neither NaN nor the matching infinity, so
		/// PositiveSet has a lower bound but no upper one.
		/// </summary>
		public bool IsLowerBoundSpecified     { get { return !Maths.IsNaN(a) && !Maths.IsNegativeInfinity(a);} }
		public bool IsUpperBoundSpecified     { get { return !Maths.IsNaN(b) && !Maths.IsPositiveInfinity(b); } }

		public double Lower                 { get { return a; } set { a=value; } }
		public double Upper                 { get { return b; }  set { b=value; } }



		/// <summary>
		/// Takes the smaller lower bound and the larger upper bound, using whichever side is not
		/// NaN: [1,5] with [3,8] gives 1 to 8, and Empty with [3,8] gives 3 to 8.
		/// </summary>
		public Interval Union(Interval o)
		{
			return new Interval((!Maths.IsNaN(o.a) && (o.a < a || Maths.IsNaN(a))) ? o.a : a,
						        (!Maths.IsNaN(o.b) && (o.b > b || Maths.IsNaN(b))) ? o.b : b);
		}

		/// <summary>
		/// Extends the interval to cover d; a NaN d leaves it unchanged, and Empty.Union(4) gives 4
		/// to 4.
		/// </summary>
		public Interval Union(double d)
		{
			return new Interval((!Maths.IsNaN(d) && (d < a || Maths.IsNaN(a))) ? d : a,
						        (!Maths.IsNaN(d) && (d > b || Maths.IsNaN(b))) ? d : b);
		}

		/// <summary>
		/// Takes the larger lower bound and the smaller upper bound: [1,5] with [3,8] gives 3 to 5,
		/// while disjoint inputs such as [1,2] and [5,6] give 5 to 2.
		/// </summary>
		public Interval Intersect(Interval o)
		{
			return new Interval((!Maths.IsNaN(o.a) && ( o.a > a || Maths.IsNaN(a))) ? o.a : a,
					            (!Maths.IsNaN(o.b) && ( o.b < b || Maths.IsNaN(b))) ? o.b : b);
		}

		/// <summary>
		/// Moves each bound to d where that narrows it, so [1,5] with 3 gives 3 to 3.
		/// </summary>
		public Interval Intersect(double d)
		{
			return new Interval((!Maths.IsNaN(d) && ( d > a || Maths.IsNaN(a))) ? d : a,
					            (!Maths.IsNaN(d) && ( d < b || Maths.IsNaN(b))) ? d : b);
		}

		/// <summary>
		/// Starts from Empty, so the first finite value sets both bounds; NaN and infinite entries
		/// are skipped. The values 3, NaN, -1, infinity and 7 give -1 to 7, and a sequence with no
		/// finite values returns Empty.
		/// </summary>
		public static Interval Determine(IEnumerable<double> l)
		{
			Interval rl = Interval.Empty;
			double d;

			foreach (double dd in l)
			{
				d = (double) dd;
				if (Maths.IsFinite(d))
				{
					if (!rl.IsLowerBoundSpecified || d < rl.Lower)
						rl.Lower = d;
					if (!rl.IsUpperBoundSpecified || d > rl.Upper)
						rl.Upper = d;
				}
			}
			return rl;
		}

		/// <summary>
		/// A NaN bound places no limit, so Empty includes every x, while a NaN x is included only
		/// when both bounds are NaN.
		/// </summary>
		public bool Includes(double x)
		{
			return (Maths.IsNaN(a) || x>=a) && (Maths.IsNaN(b) || x<=b);
		}

		public bool Excludes(double x)
		{
			return !Includes(x);
		}


		public override string ToString()
		{
			return string.Format("{0} to {1}",
				(Maths.IsNaN(a) ? "-" : a.ToString()),
				(Maths.IsNaN(b) ? "-" : b.ToString()));
		}

		public string ToString(Format fmt)
		{
			return string.Format("{0} to {1}",
				(Maths.IsNaN(a) ? "-" : a.ToString(fmt)),
				(Maths.IsNaN(b) ? "-" : b.ToString(fmt)));
		}

		public static Interval operator +(Interval limits, double d)
		{
			return new Interval(limits.a+d, limits.b+d);
		}

		public static Interval operator +(double d, Interval limits)
		{
			return new Interval(d+limits.a, d+limits.b);
		}

		public static Interval operator -(Interval limits, double d)
		{
			return new Interval(limits.a-d, limits.b-d);
		}

		public static Interval operator -(double d, Interval limits)
		{
			return new Interval(d-limits.a, d-limits.b);
		}

		public static Interval operator *(Interval limits, double d)
		{
			return new Interval(limits.a*d, limits.b*d);
		}

		public static Interval operator *(double d, Interval limits)
		{
			return new Interval(d*limits.a, d*limits.b);
		}

		public static Interval operator /(Interval limits, double d)
		{
			return new Interval(limits.a/d, limits.b/d);
		}

		/// <summary>
		/// Dividing by the interval swaps the bounds so a positive range stays ordered: 1 / [2,4]
		/// gives 0.25 to 0.5.
		/// </summary>
		public static Interval operator /(double d, Interval limits)
		{
			return new Interval(d/limits.b, d/limits.a);
		}


		/// <summary>
		/// Bounds match when both are NaN or both are equal, so Empty == Empty is true even though
		/// NaN never equals NaN.
		/// </summary>
		public static bool operator ==(Interval l1, Interval l2)
		{
			return Maths.IsNaN(l1.a) == Maths.IsNaN(l2.a) &&
				   Maths.IsNaN(l1.b) == Maths.IsNaN(l2.b) &&
				   (Maths.IsNaN(l1.a) || l1.a == l2.a) &&
				   (Maths.IsNaN(l1.b) || l1.b == l2.b);
		}

		public static bool operator !=(Interval l1, Interval l2)
		{
			return !(l1 == l2);
		}

		public bool Equals(Interval other)
		{
			return this == other;
		}

		public override bool Equals(Object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			// Requires the exact Interval type, so a boxed value of any other type is unequal.
			if (obj.GetType() != typeof (Interval)) return false;
			return Equals((Interval) obj);
		}

		public override int GetHashCode()
		{
			return (a.GetHashCode()*397) ^ b.GetHashCode();
		}
	}
}
