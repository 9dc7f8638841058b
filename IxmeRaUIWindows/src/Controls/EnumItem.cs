/*
 * Holds a boxed enum value and an unrelated Tag. EnumValue exposes the value as an int, or -1 when
 * none is held.
 */
using System;
using System.ComponentModel;

namespace IxmeRa.UI.Windows.Controls
{
    public class EnumItem
    {
        private object oEnumValue;

		public EnumItem()
		{
		}

		public EnumItem(object _enumvalue)
		{
			oEnumValue = _enumvalue;
		}

        [Browsable(true)]
        [DefaultValue((string)null)]
        public virtual object Enum
        {
            get
            {
                return oEnumValue ;
            }
            set
            {
                // != on object compares references, so a separately boxed equal value still
                // replaces the stored one.
                if (oEnumValue !=  value)
                {
                    oEnumValue = value;
                }
            }

        }

        [Browsable(false)]
		public object Tag
		{
			get;
			set;
		}

		[Browsable(false)]
		public bool HasEnumValue
		{
            get {return oEnumValue != null;}
		}

		[Browsable(false)]
		public int EnumValue
		{
			get
			{
                if (oEnumValue != null) 
                {
				    // Unboxing to int succeeds only for a boxed int or an enum whose underlying
				    // type is int. Any other type throws.
				    return (int)oEnumValue;
                }
                return -1;

			}
		}

    }
}
