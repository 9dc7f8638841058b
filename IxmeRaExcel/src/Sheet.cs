using System.Diagnostics;

using IxmeRa.Stdlib;

namespace IxmeRa.Excel
{
	/// <summary>
	/// Class that represents a worksheet or chart sheet.
	/// </summary>
	[DebuggerDisplay("Worksheet {Name}")]
	public struct Sheet
	{
		private readonly object _sheet;

		/// <summary>
		/// CTOR: Sheet must be Worksheet or Chart type!
		/// </summary>
		public Sheet(object sheet)
		{
			_sheet = sheet;
		}

		public void Select()
		{
			using (LCID.Set())
			{
				// Anything that is not a Worksheet is cast to a chart. A null or other object
				// makes this cast throw.
				if (IsWorksheet)
				{
					((Microsoft.Office.Interop.Excel._Worksheet) _sheet).Select();
				}
				else
				{
					((Microsoft.Office.Interop.Excel._Chart)_sheet).Select();
				}
			}
		}

		public bool IsWorksheet
		{
			get
			{
				return _sheet is Microsoft.Office.Interop.Excel.Worksheet;
			}
		}

		public bool IsChartSheet
		{
			get
			{
				// This is also true for a null sheet, so check IsNull before using it.
				return !IsWorksheet;
			}
		}

		public object COMObject
		{
			get
			{
				return _sheet;
			}
		}

		public bool IsNull
		{
			get
			{
				return _sheet == null;
			}
		}
	}
}
