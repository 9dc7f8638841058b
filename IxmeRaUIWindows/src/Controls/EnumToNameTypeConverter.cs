/*
 * TypeConverter that turns a System.Type into its simple Name, or an empty string for null. Other
 * destination types are handled by the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;

namespace IxmeRa.UI.Windows.Controls
{
    public class EnumToNameTypeConverter : TypeConverter
    {
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                return true;
            }

            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo( ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType )
        {
            if (destinationType == typeof(string))
            {
                if (value != null)
                {
                    // Non-null values must be Type instances. Anything else makes this cast throw.
                    return ((Type)value).Name;
                }

                return "";
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

    }
}
