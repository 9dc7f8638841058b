using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Runtime.InteropServices;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Numerical;
using Microsoft.Office.Interop.Excel;
using Persistence;
using XLConstants = Microsoft.Office.Interop.Excel.Constants;

namespace IxmeRa.Excel
{
	/// <summary>
	/// Cell range.
	/// </summary>
	[Persistence.Persist(ProxyAs = typeof(Range.Proxy), AlwaysProxy = true)]
	[System.Diagnostics.DebuggerDisplay("Range {AddressA1}")]
	public class Range
	{
		/// <summary>
		/// Cell padding constant.
		/// </summary>
		public const float _cellPadding = 0.6f;

		/// <summary>
		/// Empty range.
		/// </summary>
		public static readonly Range Null = new Range(null);

		/// <summary>
		/// COM object.
		/// </summary>
		[Stdlib.IgnoreDump]
		private readonly Microsoft.Office.Interop.Excel.Range _range;

		/// <summary>
		/// Construct a Range representing a single Cell.
		/// </summary>
		/// <param name="rg">COM Object</param>
		public Range(Microsoft.Office.Interop.Excel.Range rg)
		{
			_range = rg;
		}

		/// <summary>
		/// Construct a Range from two single Cell ranges.
		/// </summary>
		/// <param name="rgFrom">Cell Range</param>
		/// <param name="rgTo">Cell Range</param>
		public Range(Range rgFrom, Range rgTo)
			: this(rgFrom.Worksheet, rgFrom, rgTo)
		{
		}

		/// <summary>
		/// Construct a Range from two single Cell ranges.
		/// </summary>
		/// <param name="wksheet">Worksheet</param>
		/// <param name="rgFrom">Cell Range</param>
		/// <param name="rgTo">Cell Range</param>
		public Range(Worksheet wksheet, Range rgFrom, Range rgTo)
			: this(wksheet, rgFrom.AddressA1, rgTo.AddressA1)
		{
		}

		/// <summary>
		/// Construct a Range from two Cell addresses.
		/// </summary>
		/// <param name="wksheet">Worksheet</param>
		/// <param name="rgFrom">From Address</param>
		/// <param name="rgTo">To Address</param>
		public Range(Worksheet wksheet, string rgFrom, string rgTo)
		{
			_range = wksheet.Range(rgFrom, rgTo)._range;
		}

		/// <summary>
		/// Converts to a non-volatile range.
		/// </summary>
		/// <returns>Non-volatile range</returns>
		public FixedRange ToFixedRange()
		{
			return new FixedRange(this);
		}

		/// <summary>
		/// Returns the underlying COM object.
		/// </summary>
		public Microsoft.Office.Interop.Excel.Range COMObject => _range;

		/// <summary>
		/// Parse address.
		/// </summary>
		/// <param name="strRef">Reference</param>
		/// <returns>Range</returns>
		public static Range ParseAddress(string strRef)
		{
			// let's see if the range is just A1.
			var iChk = strRef.IndexOf('!');
			// When there is no '!', IndexOf returns -1, so the whole string is used as the cell
			// part.
			var strA1 = strRef.Substring(iChk + 1);
			return Worksheet.ParseReference(strRef).Range(strA1);
		}

		/// <summary>
		/// true if the range is null, false otherwise
		/// </summary>
		public bool IsNull => _range == null;

		/// <summary>
		/// true if the range is valid, false otherwise
		/// </summary>
		public bool IsValid => _range != null && (!Application.UseOptimisedNativeCalls || ExcelAddin.ExcelExtensions.IsValidRange(_range));

		/// <summary>
		/// activate the range
		/// </summary>
		public void Activate()
		{
			try
			{
				using (LCID.Set())
					_range.Activate();
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Excel exception in Range.Activate({0})", ToString()), ex);
			}
		}

		/// <summary>
		/// return the currently active cell range
		/// </summary>
		public static Range Active
		{
			get
			{
				using (LCID.Set())
					return Application.Instance.ActiveWindow.ActiveCell;
			}
		}

		/// <summary>
		/// return the current selection
		/// </summary>
		public static Range Selection => new Range(Application.Instance.Selection as Microsoft.Office.Interop.Excel.Range);

		/// <summary>
		/// return the address A1 representation of the range
		/// </summary>
		public string AddressA1
		{
			get
			{
				using (LCID.Set())
					return _range.Address[false, false, XlReferenceStyle.xlA1, System.Reflection.Missing.Value, System.Reflection.Missing.Value];
			}
		}

		/// <summary>
		/// human readable address
		/// </summary>
		/// <returns>The string.</returns>
		public override string ToString()
		{
			// Checked first, so ToString can be used on Null and on disconnected ranges without
			// throwing.
			if (!IsValid)
				return "<Invalid>";
			try
			{
				return AddressA1;
			}
			catch
			{
				// The range passed the validity check but reading its address failed anyway.
				return "<Invalid, but IsValid=true>";
			}
		}

		/// <summary>
		/// return the worksheet qualified address
		/// </summary>
		public string WorksheetAddressA1 => $"{Worksheet.Name}!{AddressA1}";

		/// <summary>
		/// return the fully qualified address (path, filename, worksheet and range)
		/// </summary>
		public string FullyQualifiedAddressA1
		{
			get
			{
				using (LCID.Set())
				{
					var worksheet = Worksheet;
					var workbook = worksheet.Workbook;
					var path = workbook.Path;
					// Web and file URLs use forward slashes between the path and the file name,
					// while local paths use a backslash.
					var separator = path.StartsWith("http:") || path.StartsWith("https:") || path.StartsWith("file:") ? "/" : "\\";
					// Workbooks that have never been saved have an empty path, so only [book]sheet
					// is used.
					var format = string.IsNullOrEmpty(path) ? "[{1}]{2}" : "{0}{3}[{1}]{2}";
					var name = string.Format(format, path, workbook.Name, worksheet.Name, separator);
					// A single quote inside the quoted sheet part is doubled, which is how the
					// reference syntax escapes it.
					return $"'{name.Replace(@"'", "''")}'!{AddressA1}";
				}
			}
		}

		/// <summary>
		/// return the slightly qualified address (workbook and range)
		/// </summary>
		public string WorkbookQualifiedAddressA1
		{
			get
			{
				using (LCID.Set())
				{
					var worksheet = Worksheet;
					var workbook = worksheet.Workbook;
					return $"'{$"[{workbook.Name}]{worksheet.Name}".Replace(@"'", "''")}'!{AddressA1}";
				}
			}
		}

		/// <summary>
		/// return the absolute address of the range
		/// </summary>
		public string AbsoluteAddressA1
		{
			get
			{
				using (LCID.Set())
					return _range.Address[true, true, XlReferenceStyle.xlA1, System.Reflection.Missing.Value, System.Reflection.Missing.Value];
			}
		}

		/// <summary>
		/// Merges the cells in the range.
		/// </summary>
		/// <returns>Self</returns>
		public Range Merge()
		{
			using (LCID.Set())
				_range.Merge(System.Reflection.Missing.Value);
			return this;
		}

		/// <summary>
		/// returns a range that has a top left corner offset from the current range by (rows, columns)
		/// </summary>
		/// <param name="cRows">Rows</param>
		/// <returns>Range</returns>
		public Range OffsetBy(int cRows)
		{
			return OffsetBy(cRows, 0);
		}

		/// <summary>
		/// returns a range that has a top left corner offset from the current range by (rows, columns)
		/// </summary>
		/// <param name="cRows">Rows</param>
		/// <param name="cCols">Columns</param>
		/// <returns>Range</returns>
		public Range OffsetBy(int cRows, int cCols)
		{
			try
			{
				if (Application.UseOptimisedNativeCalls)
					return new Range(_range.OffsetBy(cRows, cCols));
				using (LCID.Set())
					return new Range(_range.Offset[cRows, cCols]);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Excel exception in Range.OffsetBy({2}, {0}, {1})", cRows, cCols, ToString()), ex);
			}
		}

		/// <summary>
		/// returns a range that has a top left corner offset from the current range by (rows, columns)
		/// </summary>
		/// <param name="cRows">Rows</param>
		/// <param name="cCols">Columns</param>
		/// <returns>Range</returns>
		public Range OffsetBy(object cRows, object cCols)
		{
			using (LCID.Set())
				return new Range(_range.Offset[cRows, cCols]);
		}

		/// <summary>
		/// resize the range by a number of rows and columns
		/// </summary>
		/// <param name="cRows">Rows</param>
		/// <param name="cCols">Columns</param>
		/// <returns>Range</returns>
		public Range ResizeBy(int cRows, int cCols)
		{
			var origRows = RowCount;
			var origCols = ColumnCount;
			try
			{
				using (LCID.Set())
					return new Range(_range.Resize[origRows + cRows, origCols + cCols]);
			}
			catch (Exception ex)
			{
				throw new Exception(string.Format("Excel exception in Range.ResizeBy({0}+{1}, {2}+{3})", origRows, cRows, origCols, cCols), ex);
			}
		}

		/// <summary>
		/// resize the range
		/// </summary>
		/// <param name="cRows">Rows</param>
		/// <param name="cCols">Columns</param>
		/// <returns>Range</returns>
		public Range Resize(int cRows, int cCols)
		{
			try
			{
				return Application.UseOptimisedNativeCalls ? new Range(_range.ResizeRange(cRows, cCols)) : new Range(_range.Resize[cRows, cCols]);
			}
			catch (Exception ex)
			{
				throw new Exception($"Excel exception in Range.Resize({cRows}, {cCols}) {ToString()}", ex);
			}
		}

		/// <summary>
		/// resize the range
		/// </summary>
		/// <param name="cRows">Rows</param>
		/// <param name="cCols">Columns</param>
		/// <returns>Range</returns>
		public Range Resize(object cRows, object cCols)
		{
			using (LCID.Set())
				return new Range(_range.Resize[cRows, cCols]);
		}

		/// <summary>
		/// Resize rows maintaining the same number of columns.
		/// </summary>
		/// <param name="cRows">Rows</param>
		/// <returns>Range</returns>
		public Range Resize(int cRows)
		{
			using (LCID.Set())
				return new Range(_range.Resize[cRows, Type.Missing]);
		}

		/// <summary>
		///  Resize columns maintaining the same number of rows.
		/// </summary>
		/// <param name="cCols">Columns</param>
		/// <returns>Range</returns>
		public Range ResizeColumns(int cCols)
		{
			using (LCID.Set())
				return new Range(_range.Resize[Type.Missing, cCols]);
		}

		/// <summary>
		/// return the row of the top left corner of the range
		/// </summary>
		public int Row
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeRow();
				using (LCID.Set())
					return _range.Row;
			}
		}

		/// <summary>
		/// return the column of the top left corner of the range
		/// </summary>
		public int Column
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeColumn();
				using (LCID.Set())
					return _range.Column;
			}
		}

		/// <summary>
		/// return the number of rows in the range
		/// </summary>
		public int RowCount
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeRowCount();
				using (LCID.Set())
					return _range.Rows.Count;
			}
		}

		/// <summary>
		/// return the number of columns in the range
		/// </summary>
		public int ColumnCount
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeColumnCount();
				using (LCID.Set())
					return _range.Columns.Count;
			}
		}

		/// <summary>
		/// Gets or sets the width of the columns in the range in *points*
		/// </summary>
		public double ColumnWidth
		{
			get { using (LCID.Set()) return (double) _range.Columns.ColumnWidth; }
			set { using (LCID.Set())	_range.Columns.ColumnWidth = value; }
		}

		/// <summary>
		/// Sets the height and width of the cells in the range in *points*
		/// </summary>
		/// <param name="f">Column width</param>
		/// <returns>Self</returns>
		public Range SetColumnWidth(double f)
		{
			ColumnWidth = f;
			return this;
		}

		/// <summary>
		/// Returns the sum the widths of the columns in the range.
		/// </summary>
		/// <returns>Result</returns>
		public double SumColumnWidthsWithPadding()
		{
			var d = 0.0;
			var rg = Resize(1, 1);
			// Each column is measured through a single-cell offset from the top-left cell, so
			// every column width is read separately instead of one value for the whole range.
			for (var i = ColumnCount - 1; i >= 0; --i)
				d += rg.OffsetBy(0, i).ColumnWidth;
			// Subtraction binds tighter than the multiply here, so this adds padding for every
			// column and then takes one off. For example, 3 columns of width 10 give 30 + (0.6 * 3
			// - 1) = 30.8.
			return d + (_cellPadding * ColumnCount - 1);
		}

		/// <summary>
		/// Gets or sets the height of the rows in the range in *points*
		/// </summary>
		public double RowHeight
		{
			get { using (LCID.Set()) return (double) _range.Rows.RowHeight; }
			set
			{
				if (Application.UseOptimisedNativeCalls)
					_range.SetRangeRowHeight(value);
				else
				{
					using (LCID.Set())
						_range.Rows.RowHeight = value;
				}
			}
		}

		/// <summary>
		/// Sets the height the rows in the range in *points*=
		/// </summary>
		/// <param name="f">Row height</param>
		/// <returns>Self</returns>
		public Range SetRowHeight(double f)
		{
			// Negative heights are ignored.
			if (f >= 0)
				RowHeight = f;
			return this;
		}

		/// <summary>
		/// Returns the overall width of the range in *points*
		/// </summary>
		public double Width
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeWidth();
				using (LCID.Set())
					return (double) _range.Width;
			}
		}

		/// <summary>
		/// Returns the overall height of the range in *points*
		/// </summary>
		public double Height
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeHeight();
				using (LCID.Set())
					return (double) _range.Height;
			}
		}

		/// <summary>
		/// Returns a range inflated by <paramref name="r"/> rows and <paramref name="c"/> columns.
		/// </summary>
		/// <param name="r">Rows</param>
		/// <param name="c">Columns</param>
		/// <returns>Inflated range</returns>
		public Range InflateBy(int r, int c)
		{
			// Arguments are passed in the order left, top, right, bottom, so columns grow on both
			// sides and rows grow on both sides.
			return InflateBy(c, r, c, r);
		}

		/// <summary>
		/// Returns a range inflated by <paramref name="left"/>, <paramref name="top"/>, 
		/// <paramref name="right"/> and <paramref name="bottom"/> number cells respectively.
		/// </summary>
		/// <param name="left">Left</param>
		/// <param name="top">Top</param>
		/// <param name="right">Right</param>
		/// <param name="bottom">Bottom</param>
		/// <returns>Inflated range</returns>
		public Range InflateBy(int left, int top, int right, int bottom)
		{
			// The left and top growth are clamped so the new range never goes past column 1 or row
			// 1. The resize then adds back only the amount actually moved.
			var _left = Math.Min(left, Column - 1);
			var _top = Math.Min(Row - 1, top);
			var rg = OffsetBy(-_top, -_left);
			return rg.ResizeBy(bottom + _top, right + _left);
		}

		/// <summary>
		/// Returns the entire row the range falls on
		/// </summary>
		public Range EntireRow
		{
			get { using (LCID.Set())	return new Range(_range.EntireRow); }
		}

		/// <summary>
		/// Returns the entire column the range falls on
		/// </summary>
		public Range EntireColumn
		{
			get { using (LCID.Set()) return new Range(_range.EntireColumn);}
		}

		/// <summary>
		/// access the range via a generic Value interface .. will return DBNull if the range is null
		/// </summary>
		public object Value
		{
			get { using (LCID.Set())	return _range.get_Value(); }
			set { SetValue(value); }
		}

		/// <summary>
		/// as Value, but this counts leading apostrophe
		/// </summary>
		public object Value2
		{
			get { using (LCID.Set()) return _range.Value2; }
		}

		/// <summary>
		/// Returns the value of the range, but return null if the value is an empty string
		/// </summary>
		/// <returns>Value</returns>
		public object ValueEmptyStringAsNull
		{
			get
			{
				var value = Value;
				return value is string && ((string) value).Trim().Length == 0 ? null : value;
			}
		}

		/// <summary>
		/// access the range via a generic Value2 interface .. will return DBNull if the range is null.. returns an object[,] array which also works for single cell.. don't know why that isn't the case of cell.Value2
		/// </summary>
		public object[,] ValueArray
		{
			get
			{
				// When there is more than one cell, Value2 already returns a 1-based 2D array. A
				// single cell returns a scalar, so it is wrapped in a 1x1 array that also has base
				// 1, and indexing stays the same for both cases.
				if (Count != 1)
					return (object[,]) Value2;
				var arr = (object[,]) Array.CreateInstance(typeof(object), new[] {1, 1}, new[] {1, 1});
				arr[1, 1] = Value2;
				return arr;
			}
		}

		/// <summary>
		/// Sets the value in the range.
		/// </summary>
		/// <param name="o">Value</param>
		/// <returns>Self</returns>
		public Range SetValue(object o)
		{
			// A float is widened to double, so it goes through the same NaN and infinity handling.
			// Any other type is passed to the sheet unchanged.
			if (o is string)
				SetValue((string) o);
			else if (o is double)
				SetValue((double) o);
			else if (o is float)
				SetValue((double) (float) o);
			else
			{
				using (LCID.Set())
					_range.set_Value(System.Reflection.Missing.Value, o);
			}
			return this;
		}

		/// <summary>
		/// Sets the range's value.
		/// </summary>
		/// <param name="str">Value</param>
		/// <returns>Self</returns>
		public Range SetValue(string str)
		{
			double d;
			// The numeric test runs on the text before the apostrophe is added. That way the
			// number-as-text error flag below is cleared only for strings that parse as numbers.
			var flag = double.TryParse(str, out d);
			if (str == null)
				str = "";
			else if (!str.StartsWith("'"))
				str = "'" + str;
			if (Application.UseOptimisedNativeCalls)
				_range.SetRangeValueString(str);
			else
			{
				using (LCID.Set())
					_range.set_Value(System.Reflection.Missing.Value, str);
			}
			// The error flag is not set when the whole range is merged.
			if (flag && !IsAllMerged)
			{
				using (LCID.Set())
					_range.Errors[XlErrorChecks.xlNumberAsText].Ignore = true;
			}
			return this;
		}

		/// <summary>
		/// set a double
		/// </summary>
		/// <param name="d">Double</param>
		/// <returns>Self</returns>
		public Range SetValue(double d)
		{
			// NaN and the infinities cannot be stored as cell numbers. They are written as text
			// markers through the string overload, so they also get the apostrophe prefix.
			if (Maths.IsNaN(d))
				SetValue("-");
			else if (Maths.IsInfinity(d))
				SetValue(double.IsNegativeInfinity(d) ? "-∞" : "+∞");
			else if (Application.UseOptimisedNativeCalls)
				_range.SetRangeValueDouble(d);
			else
			{
				using (LCID.Set())
					_range.set_Value(System.Reflection.Missing.Value, d);
			}
			return this;
		}

		/// <summary>
		/// Sets multiple values using an enumerator. Values are copied horizontally then vertically.
		/// </summary>
		/// <typeparam name="T">Element type</typeparam>
		/// <param name="i">Enumerator</param>
		/// <returns>Self</returns>
		public Range SetValues<T>(IEnumerable<T> i)
		{
			// Values are filled row by row. For a 2x3 range, items 0 to 2 fill the first row and
			// items 3 to 5 fill the second.
			var rows = RowCount;
			var cols = ColumnCount;
			var arr = new T[rows, cols];
			var e = i.GetEnumerator();
			for (var r = 0; r < rows; ++r)
			{
				for (var c = 0; c < cols; ++c)
				{
					// The result of MoveNext is not checked. When the sequence is shorter than the
					// range, the remaining cells take whatever Current returns after the end.
					e.MoveNext();
					arr[r, c] = e.Current;
				}
			}
			return SetValues(arr);
		}

		/// <summary>
		/// Sets multiple values using a two-dimensional array.
		/// </summary>
		/// <typeparam name="T">Element type</typeparam>
		/// <param name="ad">Array</param>
		/// <returns>Self</returns>
		public Range SetValues<T>(T[,] ad)
		{
			using (LCID.Set())
				_range.set_Value(System.Reflection.Missing.Value, ad);
			return this;
		}

		/// <summary>
		/// Captures an image of the range.
		/// </summary>
		/// <returns>Image</returns>
		public Bitmap CaptureImage()
		{
			using (LCID.Set())
				_range.CopyPicture(XlPictureAppearance.xlScreen, XlCopyPictureFormat.xlBitmap);
			// The picture is read back from the clipboard, first as a bitmap and then as a
			// metafile if no bitmap is there.
			return ClipboardHelpers.GetClipboardBitmap() ?? ClipboardHelpers.GetClipboardMetafileAsBitmap();
		}

		/// <summary>
		/// Sets the horizontal alignment of the range.
		/// </summary>
		/// <param name="h">Horizontal alignment</param>
		/// <returns>Self</returns>
		public Range SetAlignment(XlHAlign h)
		{
			using (LCID.Set())
				_range.HorizontalAlignment = h;
			return this;
		}

		/// <summary>
		/// Sets the vertical alignment of the range.
		/// </summary>
		/// <param name="h">Vertical alignment</param>
		/// <returns>Self</returns>
		public Range SetAlignment(XlVAlign h)
		{
			using (LCID.Set())
				_range.VerticalAlignment = h;
			return this;
		}

		/// <summary>
		/// Sets the indentation level of the range.
		/// </summary>
		/// <param name="level">Indentation level</param>
		/// <returns>Self</returns>
		public Range SetIndent(int level)
		{
			using (LCID.Set())
				_range.IndentLevel = level;
			return this;
		}

		/// <summary>
		/// return the number format of the range
		/// </summary>
		public string Format
		{
			get
			{
				using (LCID.Set())
				{
					object o = _range.NumberFormat;
					// Mixed formats across the range come back as DBNull and are reported as the
					// general format.
					return o == DBNull.Value ? Application.GeneralFormat : (string) o;
				}
			}
			set { SetFormat(value); }
		}

		/// <summary>
		/// sets the format of the range
		/// </summary>
		/// <param name="value">format</param>
		public Range SetFormat(string value)
		{
			using (LCID.Set())
			{
				if (Application.UseOptimisedNativeCalls)
					_range.SetRangeFormat(value);
				else
				{
					using (LCID.Set())
						_range.NumberFormat = value;
				}
			}
			return this;
		}

		/// <summary>
		/// wrap the text in the range
		/// </summary>
		public bool Wrap
		{
			get { return (bool) _range.WrapText; }
			set { using (LCID.Set()) _range.WrapText = value; }
		}

		/// <summary>
		/// the worksheet containing this range
		/// </summary>
		public Worksheet Worksheet => new Worksheet(_range.Parent as Microsoft.Office.Interop.Excel.Worksheet);

		/// <summary>
		/// the left of the range in *points* relative to the top left corner of the worksheet
		/// </summary>
		public double Left
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeLeft();
				using (LCID.Set())
					return (double) _range.Left;
			}
		}

		/// <summary>
		/// the top of the range in *points* relative to the top left corner of the worksheet
		/// </summary>
		public double Top
		{
			get
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.GetRangeTop();
				using (LCID.Set())
					return (double) _range.Top;
			}
		}

		/// <summary>
		/// return the bounds of the range
		/// </summary>
		public RectangleF Bounds
		{
			get
			{
				using (LCID.Set())
					return new RectangleF((float) (double) _range.Left, (float) (double) _range.Top, (float) (double) _range.Width, (float) (double) _range.Height);
			}
		}

		/// <summary>
		/// Returns the collection of range areas.
		/// </summary>
		public IEnumerable<Range> Areas
		{
			get
			{
				var areas = _range.Areas;
				var count = areas.Count;
				var l = new List<Range>(count);
				using (LCID.Set())
				{
					for (var i = 0; i < count; ++i)
						l.Add(new Range(areas[i + 1]));
				}
				// The areas are copied into a list first, and COM collections are 1-based.
				return l.Iterate();
			}
		}

		#region Regions

		/// <summary>
		/// Visible range area.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Size = 8, Pack = 4)]
		public struct VisibleRange
		{
			/// <summary>
			/// Starting index.
			/// </summary>
			public int Start;

			/// <summary>
			/// Count.
			/// </summary>
			public int Count;
		}

		/// <summary>
		/// Returns the visible row ranges within the range.
		/// </summary>
		/// <returns>Ranges</returns>
		public VisibleRange[] VisibleRowRanges
		{
			get
			{
				using (LCID.Set())
				{
					// One entry per area, giving each area's first row and row count.
					var count = _range.Areas.Count;
					var ranges = new VisibleRange[count];
					if (Application.UseOptimisedNativeCalls)
						_range.GetAreaExtents(ranges);
					else
					{
						for (var i = 0; i < count; ++i)
						{
							var area = _range.Areas[i + 1];
							ranges[i] = new VisibleRange {Start = area.Row, Count = area.Rows.Count};
						}
					}
					return ranges;
				}
			}
		}

		#endregion

		#region Utils

		/// <summary>
		/// Select the range.
		/// </summary>
		public void Select()
		{
			using (LCID.Set())
				_range.Select();
		}

		/// <summary>
		/// Scroll to and activate the range.
		/// </summary>
		public void Highlight()
		{
			using (LCID.Set())
			{
				Worksheet.Activate();
				Application.Instance.ActiveWindow.ScrollIntoView(this);
				Activate();
			}
		}

		/// <summary>
		/// Add two ranges together. Either of the ranges can be null, in which case it will return the second range.
		/// </summary>
		/// <param name="rg1">Range</param>
		/// <param name="rg2">Range</param>
		/// <returns>Result</returns>
		public static Range operator +(Range rg1, Range rg2)
		{
			// Only C# null references are short-circuited here. A Range.Null on either side still
			// goes on to Union.
			if (rg1 == null)
				return rg2;
			if (rg2 == null)
				return rg1;
			using (LCID.Set())
				return
					new Range(((_Application) Application.Instance.COMObject).Union(rg1._range, rg2._range, Missing.Value,
						Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
						Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
						Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
						Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value));
		}

		/// <summary>
		/// return the merged area, and return a range that covers the entire merged area
		/// </summary>
		public Range MergeArea
		{
			get { using (LCID.Set()) return new Range(_range.MergeArea); }
		}

		/// <summary>
		/// Returns the number of cells in the range.
		/// </summary>
		public long Count
		{
			get { using (LCID.Set()) return (long) _range.CountLarge; }
		}

		/// <summary>
		/// Returns the range's formatted text.
		/// </summary>
		/// <returns>Text</returns>
		public string Text
		{
			get { using (LCID.Set()) return _range.Text as string;  }
		}

		/// <summary>
		/// Hidden state.
		/// </summary>
		public bool IsHidden
		{
			// A row counts as hidden only when its height is exactly 0. Setting the property hides
			// or shows the entire rows of the range.
			get { return RowHeight == 0; }
			set { using (LCID.Set()) _range.EntireRow.Hidden = value; }
		}

		/// <summary>
		/// True if all cells within the range are merged.
		/// </summary>
		public bool IsAllMerged
		{
			get
			{
				bool? merged;
				using (LCID.Set())
					merged = _range.MergeCells as bool?;
				return merged != null && merged.Value;
			}
		}

		/// <summary>
		/// Formula.
		/// </summary>
		public string Formula
		{
			get { using (LCID.Set()) return _range.Formula as string; }
			set { SetFormula(value); }
		}

		/// <summary>
		/// True if all cells in the the range have formulas.
		/// </summary>
		public bool IsFormula
		{
			get { object _o; using (LCID.Set()) _o = _range.HasFormula; return _o is bool && (bool) _o; }
		}

		/// <summary>
		/// Sets the formula.
		/// </summary>
		/// <param name="value">Formula</param>
		public void SetFormula(string value)
		{
			Exceptions.GuardUnexpectedExceptions(delegate
			{ using (LCID.Set()) _range.Formula = value; }, true, value);
		}

		/// <summary>
		///  Sets the specified formula and indicate if a result (string or numeric) was returned after recalculation.
		/// </summary>
		/// <param name="value">Formula</param>
		/// <returns>True if formula evaluated to non-error result</returns>
		public bool SetFormulaIndicateSuccess(string value)
		{
			return _range.SetFormulaIndicateSuccess(value);
		}

		/// <summary>
		/// Gets or sets the range that the formula of this range refers to.
		/// </summary>
		public Range RangeValue
		{
			get
			{
				using (LCID.Set())
					return Exceptions.AddContext<Range>(delegate { return new Range(((_Application) Application.Instance.COMObject).Evaluate((object) _range.Formula) as Microsoft.Office.Interop.Excel.Range); }, (object) _range.Formula);
			}
			set
			{
				using (LCID.Set())
					Formula = value == null || value.IsNull ? "" : $"={value.WorkbookQualifiedAddressA1}";
			}
		}

		/// <summary>
		/// return the horizontal alignment of the text in the cell
		/// </summary>
		public XlHAlign HorizontalAlignment
		{
			get { using (LCID.Set()) return (XlHAlign) _range.HorizontalAlignment; }
			set { SetAlignment(value); }
		}

		/// <summary>
		/// Returns the current region.
		/// </summary>
		public Range CurrentRegion
		{
			get { using (LCID.Set())
				try
				{
					return new Range(_range.CurrentRegion);
				}
				catch
				{
					Application.RaiseModalException();
					// When the current region cannot be read, a modal exception is raised and Null
					// is returned instead of throwing.
					return Null;
				}
			}
		}

		/// <summary>
		/// Predominant text color.
		/// </summary>
		public Color TextColor
		{
			get { using (LCID.Set())
			{ var c = _range.Font.Color;
				return ExcelColorConverter.FromExcelRGB((int) (double) c); }
			}
			set { using (LCID.Set()) _range.Font.Color = ExcelColorConverter.ToExcelRGB(value); }
		}

		/// <summary>
		/// Indentation level of the range.
		/// </summary>
		public int IndentLevel
		{
			get { using (LCID.Set()) { var o = _range.IndentLevel; return (int) (double) o; } }
			set { using (LCID.Set()) _range.IndentLevel = value; }
		}

		/// <summary>
		/// Sets the wrapt flag of the range.
		/// </summary>
		/// <param name="b">Value</param>
		/// <returns>Self</returns>
		public Range SetWrap(bool b)
		{
			Wrap = b;
			return this;
		}

		/// <summary>
		/// Autofits the row height and make the range no smaller than <paramref name="fMin"/>.
		/// </summary>
		/// <param name="fMin">Minimum size</param>
		/// <returns>Self</returns>
		public Range AutoFitRowHeight(double fMin)
		{
			using (LCID.Set())
			{
				_range.Rows.EntireRow.AutoFit();
				// The row is reset only when the autofit height is below 1.4 times the minimum,
				// and then it is set to exactly the minimum. For example, with fMin 10, an autofit
				// of 13 becomes 10, while 15 stays 15.
				if (RowHeight < fMin * 1.4)
					SetRowHeight(fMin);
				return this;
			}
		}

		/// <summary>
		/// Measures the height of the range in points when wrapped to a particular column width.
		/// </summary>
		/// <param name="width">Column width</param>
		/// <returns>Height</returns>
		public double MeasureTextHeight(float width)
		{
			using (LCID.Set())
			{
				// The merge state is saved and the cells are unmerged before measuring, because
				// autofit is applied to the rows of the unmerged range. The original merge state
				// and column width are put back afterwards, in reverse order.
				var v = (bool) _range.MergeCells;
				_range.MergeCells = false;
				var rg = Resize(1, 1);
				var f = rg.ColumnWidth;
				// The target width is scaled by 1.035 before the text is wrapped. The measured
				// height therefore belongs to a column slightly wider than the one passed in.
				rg.ColumnWidth = width * 1.035f;
				rg.Wrap = true;
				// A minimum of 0 means the autofit height is never raised, so the result is the
				// bare measured height.
				var result = AutoFitRowHeight(0).RowHeight;
				rg.ColumnWidth = f;
				_range.MergeCells = v;
				return result;
			}
		}

		/// <summary>
		/// Measures the height of the range in points when wrapped to the width of the range.
		/// </summary>
		/// <returns>Height</returns>
		public double MeasureTextHeight()
		{
			return MeasureTextHeight((float)SumColumnWidthsWithPadding());
		}

		/// <summary>
		/// Chnage the height of the range to the measured height and make the range no smaller than <paramref name="fMin"/>.
		/// </summary>
		/// <param name="fMin">Minumum</param>
		/// <returns>Self</returns>
		public Range SetRowHeightToMeasuredHeight(double fMin)
		{
			var width = (float) SumColumnWidthsWithPadding();
			var height = MeasureTextHeight(width);
			SetRowHeight(Math.Max(height, fMin));
			return this;
		}

		/// <summary>
		/// measure the width of the range in points and tidy the columns back to original width
		/// </summary>
		/// <returns>The column width in points.</returns>
		public double MeasureColumnWidthInPoints()
		{
			using (LCID.Set())
			{
				var f1 = ColumnWidth;
				_range.Columns.AutoFit();
				var num = Width;
				// Only the width is restored after autofit. The measurement is the total width of
				// the autofitted columns.
				ColumnWidth = f1;
				return num;
			}
		}

		/// <summary>
		/// Return number of non-empty cells.
		/// </summary>
		/// <returns>Count</returns>
		public int CountA()
		{
			return Application.Instance.Function.CountA(this);
		}

		/// <summary>
		/// Return number of cell with text.
		/// </summary>
		/// <returns>Count</returns>
		public int CountText()
		{
			return Application.Instance.Function.CountText(this);
		}

		/// <summary>
		/// determines if two ranges intersect with each other
		/// </summary>
		/// <param name="rg">Range</param>
		/// <returns>true if intersects</returns>
		public bool Intersects(Range rg)
		{
			using (LCID.Set())
			{
				if (Application.UseOptimisedNativeCalls)
					return _range.IntersectRange(rg._range) != null;
				return ((_Application) Application.Instance.COMObject).Intersect(_range, rg._range, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value) != null;
			}
		}

		/// <summary>
		/// Returns the column names.
		/// </summary>
		/// <returns>Column names</returns>
		public string ColumnName()
		{
			var s = EntireColumn.AddressA1;
			// An entire-column address has the form "C:C" or "B:D", so the text before the colon
			// is the first column's letters.
			return s.Substring(0, s.IndexOf(':'));
		}

		/// <summary>
		/// Union two ranges.
		/// </summary>
		/// <param name="range">Range</param>
		/// <returns>Result</returns>
		public Range Union(Range range)
		{
			// Either side may be Null or a null reference, and the other side is returned
			// unchanged. The COM Union needs its full list of 30 optional arguments.
			using (LCID.Set())
				return IsNull ? range : range == null || range.IsNull ? this : new Range(((_Application) Application.Instance.COMObject).Union(_range, range._range, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value,
					Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value, Missing.Value));
		}

		/// <summary>
		/// Combine two ranges into a larger range that spans either the rows then the columns.
		/// </summary>
		/// <param name="range">Range</param>
		/// <returns>Result</returns>
		public Range CombineRows(Range range)
		{
			using (LCID.Set())
			{
				// One null side returns the other side. Only IsNull is checked here, so passing a
				// C# null for range throws.
				if (IsNull)
					return range;
				if (range.IsNull)
					return this;
				var rStart = Row;
				var rStart2 = range.Row;
				// The result uses whole rows, from the smaller start row to the larger end row, so
				// it spans every column even when the two inputs are narrow.
				return Worksheet.Range($"{Math.Min(rStart, rStart2)}:{Math.Max(rStart + RowCount - 1, rStart2 + range.RowCount - 1)}");
			}
		}

		/// <summary>
		/// Comine two non-contiguous ranges into a single range.
		/// </summary>
		/// <param name="rg1">First range</param>
		/// <param name="rg2">Second range</param>
		/// <returns>Combined range</returns>
		public static Range Combine(Range rg1, Range rg2)
		{
			using (LCID.Set())
				return rg1.Worksheet.Range($"{rg1.AddressA1},{rg2.AddressA1}");
		}

		/// <summary>
		/// Return the border for the specified index.
		/// </summary>
		/// <param name="xlBordersIndex">Border index</param>
		/// <returns>Application Border object</returns>
		public Border GetBorder(XlBordersIndex xlBordersIndex)
		{
			using (LCID.Set())
				return new Border(_range.Borders[xlBordersIndex]);
		}

		/// <summary>
		/// Delete from worksheet.
		/// </summary>
		public void Delete()
		{
			using (LCID.Set())
				_range.Delete(Missing.Value);
		}

		/// <summary>
		/// Insert into worksheet.
		/// </summary>
		public void Insert()
		{
			using (LCID.Set())
				_range.Insert(Missing.Value, Missing.Value);
		}

		/// <summary>
		/// Return a sub-set of cells.
		/// </summary>
		/// <param name="type">Cell type</param>
		/// <returns>Cells</returns>
		public Range SpecialCells(XlCellType type)
		{
			using (LCID.Set())
			{
				// some excel weirdness .. we need to preserve the worksheet selection as well as the active cell to avoid locking the UI into a non-responsive state
				using (Application.DisableEvents())
				{
					var selRg = Application.Instance.SelectionRange;
					var window = Application.Instance.ActiveWindow;
					var offset = window.ScrollOffset;

					// SpecialCells runs with events disabled. The selection and scroll offset are
					// captured beforehand so they can be restored when the call changes them.
					var result = new Range(_range.SpecialCells(type, Missing.Value));

					// Restoring happens only when something was selected, and screen updating is
					// turned off while that is done.
					if (selRg != null && !selRg.IsNull)
					{
						// restore the worksheet selection and scroll position to how they were
						using (Application.DisableScreenUpdate(false))
						{
							selRg.Worksheet.Activate();
							selRg.Select();
							window.ScrollOffset = offset;
						}
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Clear all UI and content.
		/// </summary>
		public void Clear()
		{
			using (LCID.Set())
				_range.Clear();
		}

		/// <summary>
		/// Enables the auto filter on the range.
		/// </summary>
		public void AutoFilter()
		{
			using (LCID.Set())
				_range.AutoFilter(1, Type.Missing, XlAutoFilterOperator.xlAnd, Type.Missing, true /* visibleDropDown */);
		}

		/// <summary>
		/// Show a databar over the range.
		/// </summary>
		/// <param name="l">Lower bound</param>
		/// <param name="u">Upper bound</param>
		/// <param name="min">Minimum axis</param>
		/// <param name="max">Maximum axis</param>
		/// <param name="color">Bar fill color</param>
		public void ShowDatabar(double l, double u, double min, double max, Color color)
		{
			using (LCID.Set())
			{
				// Infinite bounds are clamped to the axis ends so that the cell value and the bar
				// points stay finite.
				if (double.IsInfinity(l)) l = double.IsNegativeInfinity(l) ? min : max;
				if (double.IsInfinity(u)) u = double.IsNegativeInfinity(u) ? min : max;
				var v = u - l;
				// The cell holds the span length u - l, and the bar limits are shifted by -l to
				// match. For example, with l=2, u=5, min=0 and max=10, the value is 3 and the
				// points are -2 and 8.
				SetValue(v);
				var db = (Databar)COMObject.FormatConditions.AddDatabar();
				db.MinPoint.Modify(XlConditionValueTypes.xlConditionValueNumber, min - l);
				db.MaxPoint.Modify(XlConditionValueTypes.xlConditionValueNumber, max - l);
				db.AxisPosition = XlDataBarAxisPosition.xlDataBarAxisAutomatic;
				db.BarFillType = XlDataBarFillType.xlDataBarFillSolid;
				((FormatColor) db.AxisColor).Color = ExcelColorConverter.ToExcelRGB(Color.White);
				((FormatColor) db.BarColor).Color = ExcelColorConverter.ToExcelRGB(color);
				db.ShowValue = false;
			}
		}

		#endregion

		#region Persistence

		/// <summary>
		/// Excel range persistence proxy.
		/// </summary>
		[PersistAsValue("Name")]
		public class Proxy : PersistentStorage.Proxy
		{
			#region Variables

			private ExcelXMLPersistentStorage _ps;
			public string Name;

			#endregion

			#region Proxy

			private Proxy(ExcelXMLPersistentStorage ps)
			{
				_ps = ps;
			}

			// create
			private Proxy(ExcelXMLPersistentStorage ps, Range range)
			{
				_ps = ps;
				// Without a storage worksheet, no defined name is created, and the sheet-qualified
				// address itself is stored as the name.
				if (!ps.Worksheet.IsNull)
				{
					// A fresh unique defined name is created for each saved range, so it follows
					// the cells when rows or columns are inserted or removed.
					Name = ps.AllocateUniqueName("range");
					ps.AddNamedRange(Name, range);
				}
				else
					Name = range.WorksheetAddressA1;
			}

			#endregion 

			#region Object implementation


			public override object Resolve()
			{
				// Names are looked up on the storage worksheet, and a missing name resolves to
				// Range.Null. Without a storage worksheet, the stored address is parsed directly.
				if (_ps.Worksheet.IsNull)
					return ParseAddress(Name);
				var name = _ps.Worksheet.Names[Name];
				if (name.IsNull) 
					return Range.Null; 
				var rg = name.RefersToRange;
				// When the name exists but no longer maps to cells, its text value is parsed as an
				// address instead.
				return rg == null ? Range.Null : !rg.IsNull ? (object) rg : ParseAddress(name.Value);
			}

            #endregion 
		}

		#endregion 
	}
}
