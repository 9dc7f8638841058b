/*
 * Holds a boxed enum value for property grids. Tag carries caller data. EnumValue unboxes the
 * value to int, so it needs an int-backed enum, and returns -1 when no value is set.
 */
using System.ComponentModel;

namespace IxmeRa.Stdlib.Controls
{
	public class EnumItem
	{
		private object oEnumValue;

		public EnumItem()
		{
		}

		public EnumItem(object _enumvalue)
		{
			oEnumValue=_enumvalue;
		}

		[DefaultValue(null)]
		[Browsable(true)]
		virtual public System.Object Enum
		{
            get { return oEnumValue; }
            set
            {
				if(oEnumValue!=value) {
					oEnumValue=value;
				}
			}
		}

		[Browsable(false)]
		public object Tag { get; set; }

		[Browsable(false)]
		public bool HasEnumValue { get { return oEnumValue!=null; } }

		[Browsable(false)]
		public int EnumValue { get { if(oEnumValue==null) return -1; else return (int)oEnumValue; } }
	}
}
