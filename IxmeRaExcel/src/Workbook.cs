/*
 * Wraps an Excel interop workbook reference in a value type and reads, navigates, adds sheets to,
 * saves and closes it through that reference. Every member that touches the COM object does so
 * inside a using scope on LCID.Set(), keeping the result in a local and returning it only after
 * the scope has been disposed. Sheet lookups by number take zero-based indexes and add one for
 * Excel's one-based collections. A wrapper around a null reference is possible, and IsNull and
 * IsValid report it.
 */
using System;
using System.Reflection;
using System.Diagnostics;
using System.IO;

using IxmeRa.Stdlib;
using IxmeRa.ExcelAddin;

namespace IxmeRa.Excel
{
	[DebuggerDisplay("Workbook {Name}")]
	public struct Workbook
	{
		/// <summary>
		/// Left at its default, so it wraps a null reference: IsNull is true, and it compares equal
		/// to any other wrapper around null.
		/// </summary>
		public static readonly Workbook Null;
		[IgnoreDump]
		private readonly Microsoft.Office.Interop.Excel.Workbook _workbook;

		public Workbook(Microsoft.Office.Interop.Excel.Workbook wbk)
		{
			_workbook = wbk;
		}

		/// <summary>
		/// Compares the wrapped COM references, so two wrappers compare equal only if they hold the
		/// same reference.
		/// </summary>
		public static bool operator ==(Workbook wkbook1, Workbook wkbook2)
		{
			return wkbook1._workbook == wkbook2._workbook;
		}

		public static bool operator !=(Workbook wkbook1, Workbook wkbook2)
		{
			return !(wkbook1 == wkbook2);
		}

		/// <summary>
		/// The struct is copied into a local because a lambda in a struct instance method cannot
		/// capture this; disposing the result writes the Saved value read now back through
		/// SetSaved, e.g. Saved true before edits becomes true again at the end of the using block.
		/// </summary>
		public Disposable MaintainSaveFlag()
		{
			Workbook workbook = this;
			bool savedState = IsSaved;
			return new Disposable(() => workbook.SetSaved(savedState));
		}

		public Worksheet ActiveWorksheet
		{
			get
			{
				Worksheet sheet;

				using (LCID.Set())
				{
					// The as cast gives null when the active sheet is a chart, so the result then
					// wraps null; HasActiveWorksheet checks this case first.
					sheet = new Worksheet(_workbook.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet);
				}
				return sheet;
			}
		}

		public bool HasActiveWorksheet
		{
			get
			{
				bool hasSheet;

				using (LCID.Set())
				{
					hasSheet = _workbook.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet;
				}
				return hasSheet;
			}
		}

		public string Name
		{
			get
			{
				string name;

				using (LCID.Set())
				{
					name = _workbook.Name;
				}
				return name;
			}
		}

		public Names Names
		{
			get
			{
				Names names;

				using (LCID.Set())
				{
					names = new Names(_workbook.Names);
				}
				return names;
			}
		}

		public Worksheet this[string name]
		{
			get
			{
				return GetWorksheet(name);
			}
		}

		[DebuggerStepThrough]
		private Worksheet GetWorksheet(string name)
		{
			Worksheet sheet;

			using (LCID.Set())
			{
				// Any failure of the name lookup, such as an unknown name, is replaced by
				// WorksheetNotFoundException with this workbook and the name; the original
				// exception is dropped.
				try
				{
					sheet = new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets[name]);
				}
				catch
				{
					throw new WorksheetNotFoundException(this, name);
				}
			}
			return sheet;
		}

		public Worksheet this[int index]
		{
			get
			{
				Worksheet sheet;

				using (LCID.Set())
				{
					// Zero-based to one-based: index 0 reads Worksheets[1]; the collection counts
					// only worksheets, so valid indexes run from 0 to CountWorksheets - 1.
					sheet = new Worksheet(_workbook.Worksheets[index + 1] as Microsoft.Office.Interop.Excel.Worksheet);
				}
				return sheet;
			}
		}

		/// <summary>
		/// Chart or Worksheet.
		/// </summary>
		public Sheet Sheet(int index)
		{
			Sheet sheet;

			using (LCID.Set())
			{
				// Sheets holds worksheets and chart sheets, so the same index can reach a
				// different sheet than this[int] once charts exist; valid indexes run from 0 to
				// CountSheets - 1.
				sheet = new Sheet(_workbook.Sheets[index + 1]);
			}
			return sheet;
		}

		[DebuggerStepThrough]
		public bool Contains(string name)
		{
			bool exists;

			using (LCID.Set())
			{
				// The first branch counts a non-null result as found; the second treats any
				// exception from the name indexer as not found.
				if (Application.UseOptimisedNativeCalls)
				{
					exists = _workbook.GetWorksheet(name) != null;
				}
				else
				{
					try
					{
						Worksheet sheet = this[name];
						exists = true;
					}
					catch
					{
						exists = false;
					}
				}
			}
			return exists;
		}

		public Worksheet AddWorksheet()
		{
			Worksheet sheet;

			using (LCID.Set())
			{
				// Passing Missing for Before, After, Count and Type leaves placement, count and
				// sheet type to Excel's defaults.
				sheet = new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets.Add(Missing.Value, Missing.Value, Missing.Value,
															   Missing.Value));
			}
			return sheet;
		}

		public Worksheet AddWorksheetAfter(Worksheet wksheetAfter)
		{
			Worksheet sheet;

			using (LCID.Set())
			{
				// The second argument is After; a null wrapper passes Type.Missing, so placement
				// falls back to the same default as AddWorksheet.
				sheet = new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets.Add(Type.Missing,
															   wksheetAfter.IsNull ? Type.Missing : wksheetAfter.COMObject,
															   Missing.Value, Missing.Value));
			}
			return sheet;
		}

		public Worksheet AddWorksheetAfter(Sheet wksheetAfter)
		{
			Worksheet sheet;

			using (LCID.Set())
			{
				// Same as the Worksheet overload, but also accepts a chart sheet as the sheet to
				// insert after.
				sheet = new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)_workbook.Worksheets.Add(Type.Missing,
															   wksheetAfter.IsNull ? Type.Missing : wksheetAfter.COMObject,
															   Missing.Value, Missing.Value));
			}
			return sheet;
		}

		public Microsoft.Office.Interop.Excel.Workbook COMObject
		{
			get
			{
				return _workbook;
			}
		}

		public bool IsNull
		{
			get
			{
				return _workbook == null;
			}
		}

		public bool IsSaved
		{
			get
			{
				bool isSaved;

				using (LCID.Set())
				{
					isSaved = _workbook.Saved;
				}
				return isSaved;
			}
			// Routed through SetSaved, which is also what MaintainSaveFlag uses to restore the
			// flag.
			set
			{
				SetSaved(value);
			}
		}

		public void SetSaved(bool value)
		{
			using (LCID.Set())
			{
				_workbook.Saved = value;
			}
		}

		public int CountSheets
		{
			get
			{
				int count;

				using (LCID.Set())
				{
					count = _workbook.Sheets.Count;
				}
				return count;
			}
		}

		public int CountWorksheets
		{
			get
			{
				int count;

				using (LCID.Set())
				{
					count = _workbook.Worksheets.Count;
				}
				return count;
			}
		}

		public string Path
		{
			get
			{
				string path;

				using (LCID.Set())
				{
					path = _workbook.Path;
				}
				return path;
			}
		}

		public string FullName
		{
			get
			{
				string name;

				using (LCID.Set())
				{
					name = _workbook.FullName;
				}
				return name;
			}
		}

		public Microsoft.Office.Interop.Excel.XlFileFormat FileFormat
		{
			get
			{
				Microsoft.Office.Interop.Excel.XlFileFormat format;

				using (LCID.Set())
				{
					format = _workbook.FileFormat;
				}
				return format;
			}
		}

		public bool IsValid
		{
			get
			{
				bool valid;

				using (LCID.Set())
				{
					// The && stops before IsValidWorkbook is called on a null reference.
					valid = !IsNull && _workbook.IsValidWorkbook();
				}
				return valid;
			}
		}

		public Sheet ActiveSheet
		{
			get
			{
				Sheet sheet;

				using (LCID.Set())
				{
					sheet = new Sheet(_workbook.ActiveSheet);
				}
				return sheet;
			}
		}

		public bool IsShared
		{
			get
			{
				bool shared;

				using (LCID.Set())
				{
					shared = _workbook.MultiUserEditing;
				}
				return shared;
			}
		}

		public bool IsProtected
		{
			get
			{
				bool protect;

				using (LCID.Set())
				{
					// True if either structure or window protection is on.
					protect = _workbook.ProtectStructure || _workbook.ProtectWindows;
				}
				return protect;
			}
		}

		public void Close(bool save)
		{
			using (LCID.Set())
			{
				// The two Missing values leave Filename and RouteWorkbook at Excel's defaults.
				_workbook.Close(save, Missing.Value, Missing.Value);
			}
		}

		public void SaveCopyAs(string filename)
		{
			using (LCID.Set())
			{
				_workbook.SaveCopyAs(filename);
			}
		}

		public void SaveAs(string filename, Microsoft.Office.Interop.Excel.XlFileFormat fmt)
		{
			// The SaveAs call runs inside both the DisableAlerts scope and the LCID scope, which
			// are disposed in reverse order.
			using (Application.DisableAlerts())
			{
				using (LCID.Set())
				{
					// Access mode stays unchanged and the false argument is AddToMru.
					_workbook.SaveAs(filename, fmt, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
									 Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlNoChange, Missing.Value,
									 false, Missing.Value, Missing.Value, Missing.Value);
				}
			}
		}

		public void Save()
		{
			using (LCID.Set())
			{
				_workbook.Save();
			}
		}
	}
}
