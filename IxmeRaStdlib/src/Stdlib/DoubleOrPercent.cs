/*
 * Holds a number that is either an absolute value or a percentage, and keeps percentages
 * internally as fractions, so 50% is stored as 0.5 with the percentage flag set. Factory methods
 * and the implicit conversion from double build values. The ToString variants multiply fractions
 * by 100 again for display. The AsString property and ParseValue write and read the value as
 * invariant-culture text for persistence. A NaN value marks an unspecified value, which is shown
 * as a dash. The type converter lets component-model code turn plain doubles into absolute values
 * and read the stored number back as a double or int.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Persistence;

namespace IxmeRa.Stdlib
{
    [TypeConverter(typeof(DoubleOrPercentTYpeConverter))]
    [PersistAsValue("AsString")]
    public struct DoubleOrPercent
    {
        /// <summary>
        /// Raw stored number; for a percentage this is the fraction, not the figure shown with a
        /// percent sign.
        /// </summary>
        private double _value;
        private bool _isPercentage;
        /// <summary>
        /// Unspecified sentinel: a NaN value with the absolute flag, so IsSpecified is false for
        /// it.
        /// </summary>
        public static DoubleOrPercent None = new DoubleOrPercent(Double.NaN, false);

        public DoubleOrPercent(double value, bool isPercentage)
        {
            _value = value;
            _isPercentage = isPercentage;
        }

        /// <summary>
        /// Compares through double.Equals, which treats two NaN values as equal, so
        /// None.Equals(None) is true.
        /// </summary>
        public bool Equals(DoubleOrPercent other)
        {
            return _value.Equals(other._value) && _isPercentage.Equals(other._isPercentage);
        }

        public override bool Equals(Object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            return obj is DoubleOrPercent && Equals((DoubleOrPercent)obj);
        }

        public override int GetHashCode()
        {
            return _value.GetHashCode()*397 ^ _isPercentage.GetHashCode();
        }

        public static DoubleOrPercent Absolute(double d)
        {
            return new DoubleOrPercent(d, false);
        }
        
        /// <summary>
        /// Takes a figure on the 0 to 100 scale, or NaN, and stores it as a fraction: Percent(25)
        /// keeps 0.25 with the flag set.
        /// </summary>
        public static DoubleOrPercent Percent(double d)
        {
            Verify.Assert(Double.IsNaN(d) || (d>=0 && d<=100));
            return new DoubleOrPercent(d / 100.0, true);
        }
        
        /// <summary>
        /// A bare double always becomes an absolute value, never a percentage.
        /// </summary>
        public static implicit operator DoubleOrPercent(double d)
        {
            return new DoubleOrPercent(d, false);
        }   

        public static bool operator ==(DoubleOrPercent pv1, DoubleOrPercent pv2)
            { return pv1.IsPercentage==pv2.IsPercentage && pv1.IsSpecified==pv2.IsSpecified && pv1.Value==pv2.Value; }
        public static bool operator !=(DoubleOrPercent pv1, DoubleOrPercent pv2)
            { return !(pv1==pv2); }

        public double Value
        {
            get { return _value; }
            set { _value=value; }
        }

        public bool IsSpecified
        {
            get { return !Double.IsNaN(Value); }
        }
        
        public bool IsPercentage    
        {
            get { return _isPercentage; }
            set { _isPercentage = value; }
        }
        

        public override string ToString()
        {
            if (!IsSpecified)
                return "-";
            
            // Percentages are multiplied back by 100, so a stored 0.25 prints as 25%; the number
            // follows the current culture.
            return IsPercentage
                 ? String.Format("{0}%", Value*100.0)
                 : Value.ToString();
        }

		/// <summary>
		/// Same as ToString but without the percent sign, so a percentage stored as 0.25 gives 25.
		/// </summary>
		public string ToStringValue()
		{
			if (!IsSpecified)
				return "-";
			
			return IsPercentage
				 ? String.Format("{0}", Value*100.0)
				 : Value.ToString();
		}

        /// <summary>
        /// Absolute values get the caller's unit text appended directly, so 3 with "mm" gives 3mm.
        /// </summary>
        public string Describe(string strUnits)
		{
			if (!IsSpecified)
				return "-";
			
			return IsPercentage
			     ? String.Format("{0}%", Value*100.0)
			     : String.Format("{0}{1}", Value, strUnits);
		}

        /// <summary>
        /// A trailing percent sign is stripped and the number divided by 100, so "12.5%" gives
        /// 0.125 as a percentage; text without the sign becomes absolute. Malformed text makes
        /// double.Parse throw before any field is assigned.
        /// </summary>
        internal void ParseValue(string str)
        {
            if (str.EndsWith("%"))
            {
                Value = double.Parse(str.Substring(0, str.Length-1), CultureInfo.InvariantCulture.NumberFormat) / 100.0;
                IsPercentage = true;
            }
            else
            {
                Value = double.Parse(str, CultureInfo.InvariantCulture.NumberFormat);
                IsPercentage = false;
            }
        }

        // Persistance support
        string AsString
        {
            // Writes the inverse of ParseValue, multiplying percentages by 100 and appending the
            // sign, with invariant culture so the stored text parses the same under any culture.
            get 
            { 
                if (IsPercentage)
                    return string.Format(CultureInfo.InvariantCulture.NumberFormat, "{0}%", Value*100.0);
                else
                    return string.Format(CultureInfo.InvariantCulture.NumberFormat, "{0}", Value);
            }
            set 
            {
                // Null or empty text leaves the current value as it is instead of parsing.
                if (!string.IsNullOrEmpty(value))
                {
                    ParseValue(value);
                }
            }
        }
    }

    /// <summary>
    /// Component-model converter attached to DoubleOrPercent through its TypeConverter attribute.
    /// </summary>
    class DoubleOrPercentTYpeConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof (double) || sourceType == typeof (DoubleOrPercent) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            // Doubles become absolute values; other source types go to the base converter.
            if (value is DoubleOrPercent)
                return (DoubleOrPercent) value;
            if (value is double)
                return new DoubleOrPercent((double) value, false);
            
            return base.ConvertFrom(context, culture, value);
        }

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof (double) || destinationType == typeof (int) || destinationType == typeof (DoubleOrPercent) ||
                   base.CanConvertTo(context, destinationType);
        }

        /// <summary>
        /// For the double and int targets the value must be a DoubleOrPercent, since it is cast
        /// without a type test.
        /// </summary>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is DoubleOrPercent && destinationType == typeof (DoubleOrPercent))
                return (DoubleOrPercent) value;
            // Returns the stored number as is, so a 50% value converts to 0.5, not 50.
            if (destinationType == typeof (double))
            {
                DoubleOrPercent dop = (DoubleOrPercent) value;
                return dop.Value;
            }
            // The cast truncates toward zero, so 2.9 becomes 2 and a percentage fraction such as
            // 0.5 becomes 0.
            if (destinationType == typeof (int))
                return (int) ((DoubleOrPercent) value).Value;
            
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
