/*
 * Converts a Type to its short Name when the destination is string, and null to an empty string.
 * Any other value throws on the cast. Other destinations go to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxmeRa.Stdlib.Controls
{
	public class EnumToNameTypeConverter : TypeConverter 
	{
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
		{
			if(destinationType==typeof(string)) {
				return true;
			}
			return base.CanConvertTo(context, destinationType);
		}

		public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
		{
			if(destinationType==typeof(string)) {
				if(value!=null) {
					return ((Type)value).Name;
				}
				return "";
			}
			return base.ConvertTo(context, culture, value, destinationType);
		}
	}
}
