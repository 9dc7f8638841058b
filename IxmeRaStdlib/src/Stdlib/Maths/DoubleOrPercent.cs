/*
 * Holds a number that is either an absolute double or a percentage stored as a fraction, with NaN
 * marking an unspecified value. Values come in through Percent, Absolute, the implicit double
 * conversion, or ParseValue via the private AsString property that the PersistAsValue attribute
 * names. They go out as current-culture display text through ToString, ToStringValue and Describe,
 * or as invariant-culture text through AsString. The converter below lets component-model code
 * turn doubles into absolute values and read the raw stored double, or a truncated int, back out.
 */
namespace IxmeRa.Stdlib.Maths
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    using IxmeRa.Stdlib.Persistence;

    [PersistAsValue("AsString")]
    [TypeConverter(typeof(DoubleOrPercentTYpeConverter))]
    public struct DoubleOrPercent
    {
        #region Fields

        /// <summary>
        /// Raw stored number; for percentages it is the fraction, so 25% is held as 0.25, and NaN
        /// means unspecified.
        /// </summary>
        private double _value;

        /// <summary>
        /// When true, display and persistence text multiply _value by 100 and append a percent
        /// sign.
        /// </summary>
        private bool _isPercentage;

        #endregion

        #region Construction

        public DoubleOrPercent(double value, bool isPercentage)
        {
            this._value = value;
            this._isPercentage = isPercentage;
        }

        #endregion

        #region Comparison methods

        /// <summary>
        /// Unspecified absolute value; IsSpecified is false for it, and every string member except
        /// AsString renders it as a dash.
        /// </summary>
        public static DoubleOrPercent None = new DoubleOrPercent(double.NaN, false);

        public bool Equals(DoubleOrPercent other)
        {
            // double.Equals treats two NaNs as equal, so None equals None here, which agrees with
            // the == operator below.
            return this._value.Equals(other._value) && this._isPercentage.Equals(other._isPercentage);
        }

        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }

            return obj is DoubleOrPercent && this.Equals((DoubleOrPercent)obj);
        }

        public override int GetHashCode()
        {
            // Multiplication binds tighter than XOR, so the value hash is scaled by 397 before the
            // flag's hash is mixed in.
            return this._value.GetHashCode() * 397 ^ this._isPercentage.GetHashCode();
        }

        #endregion

        #region Implicit operators

        /// <summary>
        /// Sets an absolute value as a double
        /// </summary>
        public static DoubleOrPercent Absolute(double d)
        {
            return new DoubleOrPercent(d, false);
        }

        /// <summary>
        /// Sets a percentage value as a double value -ie. 100.0%
        /// </summary>
        public static DoubleOrPercent Percent(double d)
        {
            // Divides by 100 so the stored fraction matches what ParseValue produces: Percent(50)
            // stores 0.5 with the flag set.
            return new DoubleOrPercent(d / 100.0, true);
        }

        /// <summary>
        /// Allows conversion from a double to a DoubleOrPercent - Implemented as a convenience to auto-convert from an absolute
        /// </summary>
        public static implicit operator DoubleOrPercent(double d)
        {
            // Plain doubles always become absolute values, never percentages.
            return new DoubleOrPercent(d, false);
        }

        public static bool operator ==(DoubleOrPercent pv1, DoubleOrPercent pv2)
        {
            // The flags and specified-ness must match first; two unspecified values with the same
            // flag are then equal without comparing their NaN values, which a plain == on the
            // doubles would report as unequal.
            return pv1.IsPercentage == pv2.IsPercentage && pv1.IsSpecified == pv2.IsSpecified
                && (!pv1.IsSpecified || pv1.Value == pv2.Value);
        }

        public static bool operator !=(DoubleOrPercent pv1, DoubleOrPercent pv2)
        {
            return !(pv1 == pv2);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Internal value
        /// </summary>
        public double Value
        {
            get
            {
                return this._value;
            }

            set
            {
                this._value = value;
            }
        }

        /// <summary>
        /// Checks whether the value specified as an 'absolute' is a readable figure and not a 'Nan'
        /// </summary>
        public bool IsSpecified
        {
            get
            {
                // NaN is the only unspecified state; infinities count as specified.
                return !double.IsNaN(this.Value);
            }
        }

        /// <summary>
        /// The value specified is a percentage
        /// </summary>
        public bool IsPercentage
        {
            get
            {
                return this._isPercentage;
            }

            set
            {
                this._isPercentage = value;
            }
        }

        #endregion

        #region String representation methods

        public override string ToString()
        {
            if (!this.IsSpecified)
            {
                return "-";
            }

            if (!this.IsPercentage)
            {
                return this.Value.ToString();
            }
            else
            {
                // Uses the current culture, so the text can differ from AsString's invariant
                // output; Percent(50) shows as 50%.
                return string.Format("{0}%", this.Value * 100.0);
            }
        }

        public string ToStringValue()
        {
            if (!this.IsSpecified)
            {
                return "-";
            }

            if (!this.IsPercentage)
            {
                return this.Value.ToString();
            }
            else
            {
                // Same scaling as ToString but without the percent sign, so 0.5 with the flag set
                // gives 50.
                return string.Format("{0}", this.Value * 100.0);
            }
        }

        public string Describe(string strUnits)
        {
            if (!this.IsSpecified)
            {
                return "-";
            }

            if (!this.IsPercentage)
            {
                // Units are appended only to absolute values; a percentage ignores strUnits.
                return string.Format("{0}{1}", this.Value, strUnits);
            }
            else
            {
                return string.Format("{0}%", this.Value * 100.0);
            }
        }

        internal void ParseValue(string str)
        {
            // A trailing percent sign selects the percentage branch; the remaining text is parsed
            // with the invariant culture and divided by 100, so "12.5%" gives 0.125. Text that
            // double.Parse cannot read throws before either field is assigned.
            if (str.EndsWith("%"))
            {
                this.Value = double.Parse(str.Substring(0, str.Length - 1), CultureInfo.InvariantCulture.NumberFormat) / 100.0;
                this.IsPercentage = true;
            }
            else
            {
                this.Value = double.Parse(str, CultureInfo.InvariantCulture.NumberFormat);
                this.IsPercentage = false;
            }
        }

        private string AsString
        {
            get
            {
                // The invariant culture keeps the persisted text readable by ParseValue whatever
                // the machine's locale; 0.5 with the flag set is written as 50%.
                if (this.IsPercentage)
                {
                    return string.Format(CultureInfo.InvariantCulture.NumberFormat, "{0}%", this.Value * 100.0);
                }
                else
                {
                    return string.Format(CultureInfo.InvariantCulture.NumberFormat, "{0}", this.Value);
                }
            }
            set
            {
                // Null or empty text is ignored, so the struct keeps whatever it held before.
                if (!string.IsNullOrEmpty(value))
                {
                    this.ParseValue(value);
                }
            }
        }

        #endregion
    }

    /// <summary>
    /// Component-model converter attached to DoubleOrPercent by its TypeConverter attribute.
    /// </summary>
    class DoubleOrPercentTYpeConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof (double) || sourceType == typeof (DoubleOrPercent) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is DoubleOrPercent)
                return (DoubleOrPercent) value;
            // A double becomes an absolute value, matching the implicit conversion.
            if (value is double)
                return new DoubleOrPercent((double) value, false);
            
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof (double) || destinationType == typeof (int) || destinationType == typeof (DoubleOrPercent) ||
                   base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is DoubleOrPercent && destinationType == typeof (DoubleOrPercent))
                return (DoubleOrPercent) value;
            // Returns the stored double unscaled, so 50% yields 0.5; value must be a
            // DoubleOrPercent or the unboxing cast throws.
            if (destinationType == typeof (double))
            {
                DoubleOrPercent dop = (DoubleOrPercent) value;
                return dop.Value;
            }
            // The cast truncates toward zero, so 2.9 gives 2 and any percentage strictly between
            // -100% and 100% gives 0.
            if (destinationType == typeof (int))
                return (int) ((DoubleOrPercent) value).Value;
            
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
