using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using IxmeRa.Stdlib;
using static IxmeRa.UI.Windows.Controls.Grids.GridControl;
using Control = System.Windows.Forms.Control;

namespace IxmeRa.UI.Windows.Controls.Grids.Columns
{
	/// <summary>
	/// Grid column whose cells hold a list of numbers (a double[] or a list of doubles), shown
	/// and typed as the numbers separated by the culture's list separator, e.g. "1, 2.5, 10".
	/// </summary>
	public class NumericListDataGridColumn : DataGridControl.Column
	{
		readonly EditControl ec = new EditControl();

		public NumericListDataGridColumn()
		{
		}

		static string Separator
		{
			get { return CultureInfo.CurrentCulture.TextInfo.ListSeparator; }
		}

		/// <summary>
		/// Format for each number of the list; "{0}" shows it as it is.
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
		/// The numbers of a cell value joined by the list separator; null gives "".
		/// </summary>
		string FormatList(object o, string format)
		{
			if (o == null)
				return "";

			List<string> numbers = new List<string>();
			foreach (object d in (IEnumerable) o)
				numbers.Add(string.Format(format ?? "{0}", d));
			return string.Join(Separator + " ", numbers);
		}

		/// <summary>
		/// Parses text such as "1, 2.5" into its numbers; an empty text is an empty list. Returns
		/// false when an entry is not a number.
		/// </summary>
		static bool TryParse(string str, out List<double> numbers)
		{
			numbers = new List<double>();
			foreach (string part in (str ?? "").Split(new[] { Separator }, StringSplitOptions.RemoveEmptyEntries))
			{
				double d;
				if (part.Trim().Length == 0)
					continue;
				if (!double.TryParse(part.Trim(), NumberStyles.Float, CultureInfo.CurrentCulture, out d))
					return false;
				numbers.Add(d);
			}
			return true;
		}

		/// <summary>
		/// The numbers as the type the cell holds now: a list when it holds a list, otherwise an
		/// array.
		/// </summary>
		object ToCellValue(Cell.Range cr, List<double> numbers)
		{
			return GetValue(cr) is IList<double> && !(GetValue(cr) is double[]) ? (object) numbers : numbers.ToArray();
		}

		protected internal override Control StartEdit(Cell.Range cr, Control ctrlParent, string strStartEdit,
			Cell.StartEditWith sew, System.Drawing.Point ptMouse, Keys keyStart)
		{
			if (Grid.ReadOnly)
				return null;
			// The editor shows the plain numbers, without DisplayFormat, so they read back exactly.
			return StartEdit(ec, this.Alignment, int.MaxValue, FormatList(GetValue(cr), null), cr, ctrlParent,
				strStartEdit, sew, ptMouse, keyStart);
		}

		protected internal override void SaveEdit(Cell.Range cr, Control ctrlEditor, bool fSetAllCells)
		{
			List<double> numbers;
			// An entry that is not a number keeps the editor open with the error shown.
			if (!TryParse(ec.Text, out numbers))
				throw new FormatException(string.Format("'{0}' is not a list of numbers.", ec.Text));
			SetValue(cr, ToCellValue(cr, numbers), true);
		}

		protected internal override void ClearValue(Cell.Reference cr)
		{
			base.ClearValue(cr);
			SetValue(new Cell.Range(cr), ToCellValue(new Cell.Range(cr), new List<double>()), false);
		}

		protected internal override string GetValue(Cell.Reference cr, Cell.GetValueTypes gvt)
		{
			return FormatList(GetValue(new Cell.Range(cr)), null);
		}

		protected internal override bool SetValue(Cell.Reference cr, string str, bool fExceptionIfInvalid, bool fClearCellComments)
		{
			List<double> numbers;
			if (!TryParse(str, out numbers))
			{
				if (fExceptionIfInvalid)
					throw new FormatException(string.Format("'{0}' is not a list of numbers.", str));
				return false;
			}
			SetValue(new Cell.Range(cr), ToCellValue(new Cell.Range(cr), numbers), false);
			return true;
		}

		protected override string Text(Cell.Range cr)
		{
			return FormatList(GetValue(cr), DisplayFormat);
		}
	}
}
