/*
 * Grid column for numbers that may be plain or percentages, storing each cell back in the type it
 * already held: int, double, DoubleOrPercent, or a type its converter handles. ConvertValue turns
 * stored values into DoubleOrPercent for display, export and editing. The private SetValue does
 * the reverse, taking the type from the current value, or from the percent settings when the cell
 * is empty. Editing uses one EditNumericControl, configured on each StartEdit.
 */
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
	using System;
    using System.ComponentModel;
    using System.Windows.Forms;

	public class NumericDataGridColumn : DataGridControl.Column
	{
		/// <summary>
		/// Converter taken from the first value that needs one in ConvertValue and reused
		/// afterwards, including by the private SetValue.
		/// </summary>
		TypeConverter tc;
		bool fAllowPercent;
		bool fAlwaysPercent;
		bool fAllowNegative = true;
		string strDisplayNanAs = "-";

		public NumericDataGridColumn()
		{
		}

		public NumericDataGridColumn(string _strName, HorizontalAlignment sa, HorizontalAlignment saHeader, FitType ft,
			int _cWidthPreferred, int _cMinimumWidthPixels) :
			this(_strName, sa, saHeader, ft, _cWidthPreferred, _cMinimumWidthPixels, null)
		{
		}

		public NumericDataGridColumn(string _strName, HorizontalAlignment sa, FitType ft,
			int _cWidthPreferred, int _cMinimumWidthPixels) :
			this(_strName, sa, HorizontalAlignment.Center, ft, _cWidthPreferred, _cMinimumWidthPixels, null)
		{
		}

		public NumericDataGridColumn(string _strName, HorizontalAlignment sa, FitType ft,
			int _cWidthPreferred, int _cMinimumWidthPixels, string strDataMember) :
			this(_strName, sa, HorizontalAlignment.Center, ft, _cWidthPreferred, _cMinimumWidthPixels, strDataMember)
		{
		}

		public NumericDataGridColumn(string _strName, HorizontalAlignment sa, HorizontalAlignment saHeader, FitType ft,
			int _cWidthPreferred, int _cMinimumWidthPixels, string strDataMember) : base(_strName, ft, _cWidthPreferred, 
			_cMinimumWidthPixels, strDataMember, sa, null)
		{
			HeaderAlignment = saHeader;
        }
			
		// Try and convert it to a double - this handles doubles, ints, bool, and DoubleOrPercent
		DoubleOrPercent ConvertValue(object o)
		{
			// double and int become non-percent values, and a DoubleOrPercent is returned as is.
			// Any other type converts to double if its converter allows, else to DoubleOrPercent.
			Verify.Assert(o != null);

			if (o is double)
			{
				return new DoubleOrPercent((double) o, false);
			}
			else if (o is int)
			{
				return new DoubleOrPercent((double) (int) o, false);
			}
			else if (o is DoubleOrPercent)
			{
				return (DoubleOrPercent) o;
			}

			if (tc == null)
			{
				tc = TypeDescriptor.GetConverter(o);
			}

			if (tc.CanConvertTo(typeof(double)))
			{
				return new DoubleOrPercent((double) tc.ConvertTo(o, typeof(double)), false);
			}
			else
			{
				return (DoubleOrPercent) tc.ConvertTo(o, typeof(DoubleOrPercent));
			}
		}


		/// <summary>
		/// The shared editor is reconfigured on every call: percent and sign rules come from the
		/// column properties, and integer-only mode depends on whether the cell currently holds an
		/// int. An empty cell starts as DoubleOrPercent.None.
		/// </summary>
		protected internal override System.Windows.Forms.Control StartEdit(GridControl.Cell.Range cr, 
			System.Windows.Forms.Control ctrlParent, string strStartEdit, 
			GridControl.Cell.StartEditWith sew, System.Drawing.Point ptMouse, 
			System.Windows.Forms.Keys keyStart)
		{
            // Get the existing value
            var v = GetValue(cr);

            // Get the existing value as DoubleOrPercent
            DoubleOrPercent dp = (v == null) ? DoubleOrPercent.None : ConvertValue(v);

            // Set the properties on the edit
            ec.AllowPercent = this.AllowPercent;
            ec.AllowNegative = AllowNegative;
			ec.IsAlwaysPercent = this.AlwaysPercent;
			ec.IntegerOnly = v is int;

			// Start editing
			return StartEdit(ec, dp, this.DisplayFormat, cr, ctrlParent, strStartEdit, sew, ptMouse, keyStart);
		}

        protected internal override void SaveEdit(GridControl.Cell.Range cr, System.Windows.Forms.Control ctrlEditor, bool fSetAllCells)
        {
            SetValue(cr, ec.Value, ec.DoubleOrPercent, true);
        }

		// Set a value given the two parameters value and DoubleOrPercent
		void SetValue(GridControl.Cell.Range cr, double value, DoubleOrPercent doubleOrPercent, bool fPassOnException)
		{
			// The current type
			object current = GetValue(cr);
			// An empty cell gets DoubleOrPercent when percents are allowed or forced, else double.
			// Example: an int cell given 3.7 stores 3, and given NaN it becomes null.
			Type t = current != null ? current.GetType() : ((AllowPercent || AlwaysPercent) ? typeof(DoubleOrPercent) : typeof(double));

			object newValue;
			if (t == typeof(DoubleOrPercent))
			{
				newValue = doubleOrPercent;
			}
			else if (t == typeof(double))
			{
				newValue = value;
			}
			else if (t == typeof(int))
			{
				newValue = double.IsNaN(value) ? (object) null : (int) value;
			}
			else if (tc.CanConvertFrom(typeof(DoubleOrPercent)))
			{
				// Other types are rebuilt by the cached converter, from the DoubleOrPercent when
				// the converter accepts one, else from the plain double.
				newValue = tc.ConvertFrom(doubleOrPercent);
			}
			else
			{
				newValue = tc.ConvertFrom(value);
			}

			SetValue(cr, newValue, fPassOnException);
		}

		/// <summary>
		/// Clearing passes NaN with DoubleOrPercent.None, so a double cell holds NaN, an int cell
		/// null and a DoubleOrPercent cell None.
		/// </summary>
		protected internal override void ClearValue(GridControl.Cell.Reference cr)
		{
			SetValue(new GridControl.Cell.Range(cr), double.NaN, DoubleOrPercent.None, false);
		}

		/// <summary>
		/// Text export ignores DisplayFormat. Percentages are stored as fractions and scaled, so
		/// 0.25 as a percentage exports as "25%". An unspecified value exports as "-".
		/// </summary>
		protected internal override string GetValue(GridControl.Cell.Reference cr,
			GridControl.Cell.GetValueTypes gvt)
		{
			object o = GetValue(new GridControl.Cell.Range(cr));
			if (o == null)
			{
				return "";
			}

			DoubleOrPercent d = ConvertValue(o);


            if (d.IsSpecified)
            {
                return string.Format(d.IsPercentage ? "{0}%" : "{0}", d.Value * (d.IsPercentage ? 100 : 1));
            }
			else
			{
				return "-";
			}
		}

		protected internal override bool SetValue(GridControl.Cell.Reference cr,
			string str, bool fExceptionIfInvalid, bool fClearCellComments)
		{
			object o = GetValue(new GridControl.Cell.Range(cr));
			bool fInteger = o is int;

			DoubleOrPercent dp = DoubleOrPercent.None;
			// Empty text or "-" is stored as DoubleOrPercent.None; other invalid text is rejected.
			if (EditNumericControl.IsValid(str, fInteger, AllowNegative, AllowPercent, AlwaysPercent))
			{
				dp = EditNumericControl.Parse(str, AllowPercent, AlwaysPercent);
			}
			else if (!string.IsNullOrEmpty(str) && str != "-")
			{
				if (fExceptionIfInvalid)
				{
					throw new FormatException("The text is not a valid number: " + str);
				}
				return false;
			}
		    // The stored type is again chosen from the current cell value by the private SetValue.
		    SetValue(new GridControl.Cell.Range(cr), dp.Value, dp, false);

			return true;
		}

		/// <summary>
		/// AllowPercent, AllowNegative and AlwaysPercent are read at each StartEdit and each text
		/// import, so a change applies from the next call.
		/// </summary>
		[Category("Ixmera")]
		public bool AllowPercent
		{
			get
			{
				return fAllowPercent;
			}
			set
			{
				fAllowPercent = value;
			}
		}

        [Category("Ixmera")]
		public bool AllowNegative
		{
			get
			{
				return fAllowNegative;
			}
			set
			{
				fAllowNegative = value;
			}
        }

		[Category("Ixmera")]
		public bool AlwaysPercent
		{
			get
			{
				return fAlwaysPercent;
			}
			set
			{
				fAlwaysPercent = value;
			}
        }

		[Category("Ixmera")]
		public string ShowNanAs
		{
			get
			{
				return strDisplayNanAs;
			}
			set
			{
				strDisplayNanAs = value;
			}
		}
		readonly EditNumericControl ec = new EditNumericControl();

        /// <summary>
        /// Format used for non-percent values in Text. A new value repaints the grid when one is
        /// attached.
        /// </summary>
        public string DisplayFormat
        {
            get
            {
                
                return _displayFormat;
            }
            set
            {
                if (_displayFormat == value)
                    return;

                _displayFormat = value;

				if (Grid != null)
				{
	                Grid.Invalidate();
				}
            }
        }
        string _displayFormat = "{0}";

        /// <summary>
        /// Percentages always show as the scaled value followed by "%", ignoring DisplayFormat. A
        /// null DisplayFormat falls back to "{0}".
        /// </summary>
        protected override string Text(GridControl.Cell.Range cr)
        {
            object o = GetValue(cr);
            
            if (o == null)
            {
                return "";
            }

            DoubleOrPercent d = ConvertValue(o);

            if (d.IsSpecified)
            {
                return string.Format(d.IsPercentage ? "{0}%" : (DisplayFormat ?? "{0}"), d.Value * (d.IsPercentage ? 100 : 1));
            }
            else
            {
                return "-";
            }
        }
	}
}
