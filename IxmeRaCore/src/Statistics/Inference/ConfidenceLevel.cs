/*
 * ConfidenceLevel holds one double level, either in [0,1] or NaN. It converts implicitly to and
 * from double, and Alpha (1 - level), Percentage and the formatted text are all worked out from
 * that value. Equality and hashing use double.Equals on the stored value, so two NaN levels count
 * as equal. ConfidenceLevelConverter lets TypeDescriptor-based code turn a double into a
 * ConfidenceLevel without the range check, and turn one back into its Level. ConfidenceInterval
 * pairs a level with an Interval and reports the interval's a and b ends as its lower and upper
 * limits.
 */
using System;
using System.Diagnostics;
using System.ComponentModel;
using IxmeRa.Stdlib;

namespace IxmeRa.Core.Statistics.Inference
{
    /// <summary>
    /// ConfidenceLevel Percentage (0-1) + IsSpecified property.
    /// Implicit conversion to / from double to enable easier usage.
    /// All expecting doubles are persisted using this type.
    /// </summary>
    [TypeConverter(typeof(ConfidenceLevelConverter))]    
    [DebuggerDisplay("{_level}")]
    [IxmeRa.Stdlib.EditNumeric(AllowNegative = false, AllowPercent = true, AlwaysPercent  = true)]
    [IxmeRa.Stdlib.Persistence.PersistAsValue("_level")]
    public struct ConfidenceLevel : IEquatable<ConfidenceLevel>, IxmeRa.Stdlib.ICustomFormat
    {
        /// <summary>
        /// Unspecified level: IsSpecified is false for it and ToString prints "-".
        /// </summary>
        public static readonly ConfidenceLevel NaN = new ConfidenceLevel(double.NaN);

        /// <summary>
        /// The string "_level" in the persistence and debugger attributes names this field, so
        /// renaming the field means updating those strings too.
        /// </summary>
        public double _level;

        /// <summary>
        /// Accepts in the range [0,1]
        /// </summary>
        public ConfidenceLevel(double d)
            : this(d, false)
        {
        }

        /// <summary>
        /// When ignoreRange is true the range check is skipped, so any double is stored as given,
        /// including values outside [0,1]. ConfidenceLevelConverter.ConvertFrom takes this path.
        /// </summary>
        internal ConfidenceLevel(double d, bool ignoreRange)
        {
            if (!ignoreRange)
                IxmeRa.Stdlib.Testing.Verify.IsNaNorBetweenInclusive("ConfidenceLevel", d, 0, 1);

            _level = d;
        }

        public double Level
        {
            get { return _level; }
        }

        /// <summary>
        /// Goes through the range-checked public constructor, so an out-of-range double meets the
        /// check there.
        /// </summary>
        public static implicit operator ConfidenceLevel(double d)
        {
            return new ConfidenceLevel(d);
        }

        public static implicit operator double(ConfidenceLevel cl)
        {
            return cl._level;
        }

        /// <summary>
        /// Alpha is the complement of the level. For example, level 0.95 gives about 0.05, with
        /// binary rounding. A NaN level yields 1 - NaN, which is NaN, before the cast.
        /// </summary>
        public Probability Alpha
        {
            // alpha is left-tail
            get
            {
                return (Probability)(1 - _level);
            }

            set
            {
                IxmeRa.Stdlib.Testing.Verify.IsNaNorBetweenInclusive("Alpha", value, 0, 1);

                // Writes the complement back into the level. Because this is a struct, setting
                // Alpha on a copy leaves the original unchanged.
                _level = (1 - value);
            }
        }

        public double Percentage
        {
            // For example, a level of 0.95 gives 95.
            get { return _level*100; }
        }

        public bool IsSpecified
        {
            get { return !double.IsNaN(this._level); }
        }

        public override string ToString()
        {
            // g4 keeps four significant digits, so a level of 0.95431 prints as "95.43%". An
            // unspecified level uses the "-" format string, which has no placeholder, so
            // Percentage is ignored.
            return String.Format(IsSpecified ? "{0:g4}%" : "-", Percentage);
        }

        public string ToString(IxmeRa.Stdlib.Format fmt)
        {
            // Unlike ToString(), this does not check IsSpecified and always appends "%".
            return Percentage.ToString(fmt)+"%";
        }

        public ConfidenceLevel BonferroniAdjustment(int m)
        {
            // Adjusts through Alpha and converts back as 1 minus the adjusted value. The result
            // goes through the range-checked constructor.
            return new ConfidenceLevel(1- Alpha.BonferroniAdjustment(m));
        }

        public static bool operator ==(ConfidenceLevel a1, ConfidenceLevel a2)
        {
            // double.Equals, unlike ==, treats NaN as equal to NaN, so two unspecified levels
            // compare equal. This matches GetHashCode, which hashes the same double.
            return a1._level.Equals(a2._level);
        }

        public static bool operator !=(ConfidenceLevel a1, ConfidenceLevel a2)
        {
            return !(a1==a2);
        }

        public bool Equals(ConfidenceLevel other)
        {
            return other == this;
        }

        /// <summary>
        /// A boxed double is compared with plain ==, so a NaN double never matches, not even an
        /// unspecified level. Objects of any other type except ConfidenceLevel give false.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
                return false;

            // KLUDGE KLUDGE: Cannot use non-generic EqualityComparer<ConfidenceLevel>.Default to compare structs

            if (obj is double) return (((double)obj) == _level);

            return (obj.GetType() == typeof (ConfidenceLevel)) && Equals((ConfidenceLevel) obj);
        }

        public override int GetHashCode()
        {
            return _level.GetHashCode();
        }

        #region IEquatable<ConfidenceLevel> Members

        /// <summary>
        /// Explicit interface form, which gives the same result as the public Equals.
        /// </summary>
        bool IEquatable<ConfidenceLevel>.Equals(ConfidenceLevel other)
        {
            return other == this;
        }
        #endregion
    }

    internal class ConfidenceLevelConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(double) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            // The range check is bypassed here, so a converted double outside [0,1] is kept as it
            // is.
            if (value is double)
                return new ConfidenceLevel((double)value, true);
            
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(double) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, Type destinationType)
        {
            // value is unboxed as ConfidenceLevel, so a value of any other type makes the cast
            // throw.
            if (destinationType == typeof(double))
                return ((ConfidenceLevel)value).Level;

            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>
    /// Both properties have protected setters, and the constructor stores the level and the limits
    /// without checking either.
    /// </summary>
    [DebuggerDisplay("Level={ConfidenceLevel} Limits={LowerLimit} to {UpperLimit}")]
    public class ConfidenceInterval : IxmeRa.Stdlib.ICustomFormat
    {
        public ConfidenceInterval(ConfidenceLevel confidenceLevel, IxmeRa.Stdlib.Maths.Interval limits)
        {
            ConfidenceLevel = confidenceLevel;
            Limits = limits;
        }

        /// <summary>
        /// The confidence level used to compute the interval (0-1).
        /// </summary>
        public ConfidenceLevel ConfidenceLevel { get; protected set; }

        public IxmeRa.Stdlib.Maths.Interval Limits { get; protected set; }

        public double LowerLimit
        {
            get { return Limits.a; }
        }

        public double UpperLimit
        {
            get { return Limits.b; }
        }

        public override string ToString()
        {
            return Limits.ToString();
        }

        public string ToString(IxmeRa.Stdlib.Format fmt)
        {
            return Limits.ToString(fmt);
        }
    }
}
