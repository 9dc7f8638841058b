/*
 * Represents a range of doubles by a lower end a and an upper end b, where NaN on an end means
 * that end is unset, and EmptySet has both unset. Intervals are built directly, from the finite
 * values of a sequence, or by Union, Intersect and Bound, which skip NaN ends when picking the
 * wider or narrower limit. The arithmetic operators shift, scale or divide each end without
 * reordering them, and Min and Max read the ends whatever their order. Equality matches NaN
 * positions end by end, so two empty sets compare equal.
 */
namespace IxmeRa.Stdlib.Maths
{
    using System.Collections.Generic;
    using System.Diagnostics;

    using IxmeRa.Stdlib.Persistence;
    using IxmeRa.Stdlib.Testing;

    [Persist]
    [DebuggerDisplay("{a} to {b}")]
    public struct Interval : ICustomFormat
    {
        public static Interval EmptySet = new Interval(double.NaN, double.NaN);

        public static Interval PositiveSet = new Interval(0.0, double.PositiveInfinity);

        public static Interval NegativeSet = new Interval(double.NegativeInfinity, 0.0);

        public static Interval AllSet = new Interval(double.NegativeInfinity, double.PositiveInfinity);

        private double _a;

        private double _b;

        public Interval(double a, double b)
        {
            this._a = a;
            this._b = b;
        }

        /// <summary>
        /// Scans the sequence once, keeping the smallest and largest values Maths.IsFinite accepts;
        /// {3, 1, 5} gives 1 to 5, and a sequence with no accepted values leaves both ends NaN,
        /// like EmptySet.
        /// </summary>
        public Interval(IEnumerable<double> x)
        {
            this._a = double.NaN;
            this._b = double.NaN;
            foreach (double d in x)
            {
                if (Maths.IsFinite(d))
                {
                    // A NaN end means nothing has been kept yet, so the first accepted value sets
                    // both ends.
                    if (Maths.IsNaN(this._a) || d < this._a)
                    {
                        this._a = d;
                    }

                    if (Maths.IsNaN(this._b) || d > this._b)
                    {
                        this._b = d;
                    }
                }
            }
        }

        /// <summary>
        /// Persisted under the name Lower; the Lower and Upper properties below are aliases of a
        /// and b.
        /// </summary>
        [PersistMember("Lower")]
        [UnitTestVerify]
        public double a
        {
            get
            {
                return this._a;
            }
            set
            {
                this._a = value;
            }
        }

        [PersistMember("Upper")]
        [UnitTestVerify]
        public double b
        {
            get
            {
                return this._b;
            }
            set
            {
                this._b = value;
            }
        }

        public double Lower
        {
            get
            {
                return this.a;
            }
            set
            {
                this.a = value;
            }
        }

        public double Upper
        {
            get
            {
                return this.b;
            }
            set
            {
                this.b = value;
            }
        }

        /// <summary>
        /// An unset end makes both Range and Midpoint NaN.
        /// </summary>
        public double Range
        {
            get
            {
                return this.b - this.a;
            }
        }

        public double Midpoint
        {
            get
            {
                return (this.a + this.b) / 2.0;
            }
        }

        public bool IsFinite
        {
            get
            {
                return Maths.IsFinite(this.a) && Maths.IsFinite(this.b);
            }
        }

        public bool IsEmpty
        {
            get
            {
                return Maths.IsNaN(this.a) && Maths.IsNaN(this.b);
            }
        }

        /// <summary>
        /// Infinite ends count as unspecified, so PositiveSet has a lower bound but no upper bound.
        /// </summary>
        public bool IsLowerBoundSpecified
        {
            get
            {
                return !Maths.IsNaN(this.a) && !Maths.IsNegativeInfinity(this.a);
            }
        }

        public bool IsUpperBoundSpecified
        {
            get
            {
                return !Maths.IsNaN(this.b) && !Maths.IsPositiveInfinity(this.b);
            }
        }

        public bool AreBothBoundsSpecified
        {
            get
            {
                return this.IsLowerBoundSpecified && this.IsUpperBoundSpecified;
            }
        }

        public Interval Union(Interval o)
        {
            // An unset end on o is ignored and an unset end on this is replaced; otherwise the
            // smaller lower and the larger upper win, so 1 to 3 with 2 to 5 gives 1 to 5.
            return new Interval(
                (!Maths.IsNaN(o.a) && (o.a < this.a || Maths.IsNaN(this.a))) ? o.a : this.a,
                (!Maths.IsNaN(o.b) && (o.b > this.b || Maths.IsNaN(this.b))) ? o.b : this.b);
        }

        public Interval Union(double d)
        {
            // Extends whichever end d lies beyond; a NaN d leaves the interval unchanged, and on
            // EmptySet d becomes both ends.
            return new Interval(
                (!Maths.IsNaN(d) && (d < this.a || Maths.IsNaN(this.a))) ? d : this.a,
                (!Maths.IsNaN(d) && (d > this.b || Maths.IsNaN(this.b))) ? d : this.b);
        }

        public Interval Intersect(Interval o)
        {
            // Comparisons with NaN are false, so this early exit only fires when both compared
            // ends are set; 1 to 2 against 3 to 4 returns EmptySet.
            if (o.b < this.a || o.a > this.b)
            {
                return EmptySet;
            }

            // Takes the larger lower and the smaller upper, skipping unset ends: 1 to 3 with 2 to
            // 5 gives 2 to 3.
            return new Interval(
                (!Maths.IsNaN(o.a) && (o.a > this.a || Maths.IsNaN(this.a))) ? o.a : this.a,
                (!Maths.IsNaN(o.b) && (o.b < this.b || Maths.IsNaN(this.b))) ? o.b : this.b);
        }

        public Interval Bound(double a, double b)
        {
            // Each end is passed separately to Maths.Bound with a and b as the limits.
            return new Interval(Maths.Bound(this._a, a, b), Maths.Bound(this._b, a, b));
        }

        public bool Includes(double x)
        {
            // An unset end puts no limit on that side, and both ends are inclusive.
            return (Maths.IsNaN(this.a) || x >= this.a) && (Maths.IsNaN(this.b) || x <= this.b);
        }

        public bool Includes(double x, bool lowerInclusive, bool upperInclusive)
        {
            // Same NaN rule as Includes, with each end's strictness chosen by its flag: 1 to 3
            // excludes 3 when upperInclusive is false.
            if (Maths.IsNaN(this.a) || (lowerInclusive ? x >= this.a : x > this.a))
            {
                if (!Maths.IsNaN(this.b))
                {
                    return (upperInclusive ? x <= this.b : x < this.b);
                }

                return true;
            }

            return false;
        }

        public bool Excludes(double x)
        {
            return !this.Includes(x);
        }

        public string Describe()
        {
            return this.ToString();
        }

        public string DescribeAsSingleValue(Format fmt)
        {
            // The format string is chosen by which ends are set: both unset gives a dash, one set
            // shows only that end, both set show a to b.
            return string.Format(
                Maths.IsNaN(this.a) ? (Maths.IsNaN(this.b) ? "-" : "{1}") : (Maths.IsNaN(this.b) ? "{0}" : "{0} to {1}"),
                this.a.ToString(fmt),
                this.b.ToString(fmt));
        }

        public override string ToString()
        {
            return string.Format(
                "{0} to {1}",
                Maths.IsNaN(this.a) ? "-" : this.a.ToString(),
                Maths.IsNaN(this.b) ? "-" : this.b.ToString());
        }

        public string ToString(Format fmt)
        {
            return string.Format(
                "{0} to {1}",
                Maths.IsNaN(this.a) ? "-" : this.a.ToString(fmt),
                Maths.IsNaN(this.b) ? "-" : this.b.ToString(fmt));
        }

        public static Interval operator +(Interval limits, double d)
        {
            return new Interval(limits.a + d, limits.b + d);
        }

        public static Interval operator +(double d, Interval limits)
        {
            return new Interval(d + limits.a, d + limits.b);
        }

        public static Interval operator -(Interval limits, double d)
        {
            return new Interval(limits.a - d, limits.b - d);
        }

        public static Interval operator -(double d, Interval limits)
        {
            return new Interval(d - limits.a, d - limits.b);
        }

        public static Interval operator *(Interval limits, double d)
        {
            // Ends are scaled in place, not reordered: 1 to 3 times -1 gives -1 to -3.
            return new Interval(limits.a * d, limits.b * d);
        }

        public static Interval operator *(double d, Interval limits)
        {
            return new Interval(d * limits.a, d * limits.b);
        }

        public static Interval operator /(Interval limits, double d)
        {
            return new Interval(limits.a / d, limits.b / d);
        }

        public static Interval operator /(double d, Interval limits)
        {
            // The divisor's ends are swapped so a positive d over a positive interval keeps the
            // lower end first: 12 over 2 to 4 gives 3 to 6.
            return new Interval(d / limits.b, d / limits.a);
        }

        public static Interval operator /(Interval limitsLHS, Interval limitsRHS)
        {
            // Divides end by end, lower by lower and upper by upper: 4 to 9 over 2 to 3 gives 2 to
            // 3.
            return new Interval(limitsLHS.a / limitsRHS.a, limitsLHS.b / limitsRHS.b);
        }

        public delegate double ApplyElementFn(double d);

        public Interval Apply(ApplyElementFn fn)
        {
            // fn is called once per end, unset ends included, and the results are not reordered.
            return new Interval(fn(this.a), fn(this.b));
        }

        public double Min
        {
            get
            {
                // Compares both ends through Maths.Min, so the result does not depend on a lying
                // below b.
                return Maths.Min(this.a, this.b);
            }
        }

        public double Max
        {
            get
            {
                return Maths.Max(this.a, this.b);
            }
        }

        public static bool operator ==(Interval l1, Interval l2)
        {
            // Each end must be unset in both intervals, or set and equal in both, so EmptySet
            // equals EmptySet even though NaN never equals NaN under ==.
            return Maths.IsNaN(l1.a) == Maths.IsNaN(l2.a) && Maths.IsNaN(l1.b) == Maths.IsNaN(l2.b)
               && (Maths.IsNaN(l1.a) || l1.a == l2.a) && (Maths.IsNaN(l1.b) || l1.b == l2.b);
        }

        public static bool operator !=(Interval l1, Interval l2)
        {
            return !(l1 == l2);
        }

        public bool Equals(Interval other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            // Exact type check, so only a boxed Interval can match.
            if (obj.GetType() != typeof(Interval))
            {
                return false;
            }

            return this.Equals((Interval)obj);
        }

        public override int GetHashCode()
        {
            // Multiplication binds before XOR, so the lower end's hash is scaled by 397 before the
            // upper end's hash is mixed in.
            return this.a.GetHashCode() * 397 ^ this.b.GetHashCode();
        }
    }
}
