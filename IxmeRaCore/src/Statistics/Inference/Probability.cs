using System;
using System.ComponentModel;
using System.Diagnostics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.Core.Statistics.Inference {
	
	/// <summary>
	/// A probability statistic (0..1) that can be used to represent inference statistics.
	/// </summary>
	[PersistAsValue("_probability")]
	[DebuggerDisplay("{_probability}")]
	[EditNumeric(AllowNegative = false, AllowPercent = true, AlwaysPercent = false)]
	[TypeConverterAttribute(typeof(ProbabilityTypeConverter))]
	public struct Probability : IEquatable<Probability> {

		/// <summary>
		/// A not-a-number probability.
		/// </summary>
		public readonly static Probability NaN = (Probability)double.NaN;

		/// <summary>
		/// The inner probability value (0..1).
		/// </summary>
		private double _probability;

		/// <summary>
		/// Initializes a new instance of the <see cref="Probability"/> struct.
		/// </summary>
		/// <param name="probability">The probability between 0 and 1.</param>
		public Probability(double probability)
			: this(probability, false) {

        }

		/// <summary>
		/// Initializes a new instance of the <see cref="Probability"/> struct.
		/// </summary>
		/// <param name="probability">The probability between 0 and 1.</param>
		/// <param name="ignoreRangeCheck">When <c>true</c> the range check is not performed.</param>
		public Probability(double probability, bool ignoreRangeCheck) {

			/* check 0..1 */

            if (!ignoreRangeCheck) {
                // NaN passes the check, so an unspecified probability can be stored; other values
                // must lie in 0..1.
                Verify.IsNaNorBetweenInclusive("Probability", probability, 0.0, 1.0);
            }

			/* ok */

			_probability = probability;
        }

		/// <summary>
		/// Initializes a new instance of the <see cref="Probability"/> struct.
		/// </summary>
		/// <param name="odds">The odds to convert into probability.</param>
		public Probability(Odds odds) {

			// o / (1 + o), e.g. odds 3 give 0.75; no range check is made here.
			_probability = (double)odds / (1 + (double)odds);

		}
		
		/// <summary>
		/// Returns <c>true</c> when the probability is not specified.
		/// </summary>
		public bool IsNaN { get { return double.IsNaN(this._probability); } }


		/// <summary>
		/// Returns <c>true</c> when the probability is specified.
		/// </summary>
		public bool IsSpecified { get { return !IsNaN; } }


		#region Operators

		/// <summary>
		/// Converts this object into a double.
		/// </summary>
		public static implicit operator double(Probability a) {
			
			/* convert */

			return a._probability;
		}

		/// <summary>
		/// Converts this double into a probability
		/// </summary>
		public static implicit operator Probability(double d) {

			/* convert */

			return new Probability(d);
		}

		#endregion

		/// <summary>
		/// Converts the probability to a percentage (0..100) representation.
		/// </summary>
		public double Percentage { get { return this._probability * 100; } }

		/// <summary>
		/// The probability value may range between 0 (impossible) and 1 (certain) inclusive.
		/// </summary>
		public double Value { get { return this._probability; } }



		/// <summary>
		/// Gets the probability complement (impossible if probability = 1, certain if probability = 0)
		/// </summary>
		public Probability Complement { get {

			// The double result goes through the implicit conversion, so it is range-checked
			// again.
			return 1 - this._probability;

		} }


		/// <summary>
		/// Half the probability.  This is usefull when dealing with two-sided significance tests where
		/// each tail has probability <c>(1 - probability) / 2</c>.
		/// </summary>
		public Probability Half { get {

			// For alpha 0.05, Half gives 0.025, the tail used for a two-sided interval.
			return this._probability / 2;

		} }

		#region Confidence intervals


		/// <summary>
		/// Performs the Bonferroni adjustment on the significance level (alpha).
		/// </summary>
		/// <param name="m">The number of statistical tests.</param>
		public Probability BonferroniAdjustment(int m) {

			// e.g. alpha 0.05 over 5 tests gives 0.01; m = 0 gives infinity, which fails the range
			// check.
			return _probability / m;
		}


		#endregion


		#region IEquatable<Probability>

		/// <summary>
		/// Converts this probability into a string.
		/// </summary>
		public override string ToString() {

			/* format nicely */

            return (IsNaN) ? "-" : string.Format("{0:g3}%", Percentage);


		}
		
		/// <summary>
		/// True if the probabilities are the same.
		/// </summary>
		public static bool operator ==(Probability a1, Probability a2) {

			// double.Equals treats NaN as equal to NaN, so two unspecified probabilities compare
			// equal.
			return a1._probability.Equals(a2._probability);
		}

		/// <summary>
		/// True if the probabilities are different.
		/// </summary>
		public static bool operator !=(Probability a1, Probability a2) {

			return !(a1 == a2);
		}

		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name="other">The <see cref="IxmeRa.Core.Statistics.Inference.Probability"/> to compare with the current object.</param>
		public bool Equals(Probability other) {

			return other == this;
		}
	
		/// <summary>
		/// Determines whether the specified object is equal to the current object.
		/// </summary>
		/// <param name='obj'>object to compare with the current object</param>
        public override bool Equals(object obj) {

            if (obj == null)
                return false;
 

            if (obj is double) {

                // Unlike the == operator, this comparison with a raw double is false for NaN.
                return (double)obj == this._probability;
            }

            // A boxed Probability compares by value; other types are never equal.
            return obj.GetType() == typeof(Probability) && this.Equals((Probability)obj);
        }


        /// <summary>
		/// Serves as a hash function for a <see cref="IxmeRa.Core.Statistics.Inference.Probability"/> object.
		/// </summary>
		public override int GetHashCode() {

			// Hashing the inner double matches ==, since both use double.Equals.
			return _probability.GetHashCode();
		}



        /// <summary>
        /// The explicit interface form gives the same result as the public Equals.
        /// </summary>
        bool IEquatable<Probability>.Equals(Probability other) {
            return other == this;
        }

		#endregion

    }

    /// <summary>
    /// Lets designers and persistence turn doubles into Probability values and back.
    /// </summary>
    internal class ProbabilityTypeConverter : TypeConverter {

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) {

            // Other source types are handled by the base converter.
            return sourceType == typeof(double) || sourceType == typeof(Probability) ||
                   base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value) {


            /* convert */


            if (value is Probability) {

                // Already a Probability, so it is passed through unchanged.
                return (Probability)value;
            }

            // A stored double is wrapped without a range check, so a value outside 0..1 still
            // loads.
            if (value is double) {

                /* don't range check */

                return new Probability((double)value, true);
            }

            return base.ConvertFrom(context, culture, value);

        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            // int is reported as convertible but falls through to the base ConvertTo.
            return destinationType == typeof(double) || destinationType == typeof(int) || destinationType == typeof(Probability) ||
                   base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType) {


            if (destinationType == typeof(Probability)) {

                // The value is cast, so it must already be a boxed Probability.
                return (Probability)value;
            }

            if (destinationType == typeof(double)) {

                // Unboxes to Probability first, then takes its inner double.
                return (double)(Probability)value;
            }




            return base.ConvertTo(context, culture, value, destinationType);
        }
    }






}
