// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. A range: one or more rectangles
// (areas) of a sheet's cells, read and written as Excel gives them (a single cell's value alone,
// several cells as a 1-based object[,]).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
	public interface Range
	{
		object Parent { get; }
		int Row { get; }
		int Column { get; }
		Range Rows { get; }
		Range Columns { get; }
		int Count { get; }
		object CountLarge { get; }
		Areas Areas { get; }
		Range EntireRow { get; }
		Range EntireColumn { get; }
		Range CurrentRegion { get; }
		Range MergeArea { get; }
		IndexedProperty<string> Address { get; }
		IndexedProperty<Range> Offset { get; }
		IndexedProperty<Range> Resize { get; }
		Range get_Offset(object RowOffset = null, object ColumnOffset = null);
		Range get_Resize(object RowSize = null, object ColumnSize = null);

		object Value { get; set; }
		object Value2 { get; set; }
		object get_Value(object RangeValueDataType = null);
		void set_Value(object RangeValueDataType, object value);
		object Formula { get; set; }
		object HasFormula { get; }
		object Text { get; }

		object NumberFormat { get; set; }
		object NumberFormatLocal { get; set; }
		object HorizontalAlignment { get; set; }
		object VerticalAlignment { get; set; }
		object IndentLevel { get; set; }
		object WrapText { get; set; }
		object MergeCells { get; set; }
		object ColumnWidth { get; set; }
		object RowHeight { get; set; }
		object Hidden { get; set; }
		object Left { get; }
		object Top { get; }
		object Width { get; }
		object Height { get; }
		Font Font { get; }
		Interior Interior { get; }
		Borders Borders { get; }
		Errors Errors { get; }
		IndexedProperty<Characters> Characters { get; }
		FormatConditions FormatConditions { get; }
		ListObject ListObject { get; }

		object Activate();
		object Select();
		object Clear();
		object Delete(object Shift = null);
		object Insert(object Shift = null, object CopyOrigin = null);
		object Merge(object Across = null);
		object AutoFit();
		Range SpecialCells(XlCellType Type, object Value = null);
		object AutoFilter(object Field = null, object Criteria1 = null, XlAutoFilterOperator Operator = XlAutoFilterOperator.xlAnd, object Criteria2 = null, object VisibleDropDown = null);
		object CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture);
	}

	public interface Areas : IEnumerable
	{
		int Count { get; }
		Range this[int Index] { get; }
	}

	class RangeClass : Range, Areas
	{
		enum Kind { Cells, Rows, Columns }

		readonly Area[] _areas;
		readonly Kind _kind;

		internal RangeClass(WorksheetClass sheet, params Area[] areas)
			: this(sheet, Kind.Cells, areas)
		{
		}

		RangeClass(WorksheetClass sheet, Kind kind, Area[] areas)
		{
			Sheet = sheet;
			_kind = kind;
			_areas = areas;
		}

		internal readonly WorksheetClass Sheet;
		internal Area[] AreaList => _areas;
		Area First => _areas[0];

		WorksheetClass LiveSheet
		{
			get
			{
				Sheet.CheckAlive();
				return Sheet;
			}
		}

		// Shape and position

		public object Parent => LiveSheet;
		public int Row { get { Sheet.CheckAlive(); return First.R1; } }
		public int Column { get { Sheet.CheckAlive(); return First.C1; } }
		public Range Rows => new RangeClass(LiveSheet, Kind.Rows, _areas);
		public Range Columns => new RangeClass(LiveSheet, Kind.Columns, _areas);

		/// <summary>Cells in all areas; for Rows or Columns, the rows or columns of the first area.</summary>
		public int Count => (int)Math.Min(int.MaxValue, (long)CountLarge);

		public object CountLarge
		{
			get
			{
				Sheet.CheckAlive();
				return _kind == Kind.Rows ? First.Rows : _kind == Kind.Columns ? First.Columns : _areas.Sum(a => a.Count);
			}
		}

		public Areas Areas { get { Sheet.CheckAlive(); return this; } }
		int Areas.Count => _areas.Length;

		Range Areas.this[int Index]
		{
			get
			{
				if (Index < 1 || Index > _areas.Length)
					throw StandIn.Error("No area " + Index);
				return new RangeClass(Sheet, _areas[Index - 1]);
			}
		}

		IEnumerator IEnumerable.GetEnumerator()
		{
			return _areas.Select(a => new RangeClass(Sheet, a)).GetEnumerator();
		}

		public Range EntireRow => new RangeClass(LiveSheet, Kind.Rows, _areas.Select(a => new Area(a.R1, 1, a.R2, WorksheetClass.MaxColumns)).ToArray());
		public Range EntireColumn => new RangeClass(LiveSheet, Kind.Columns, _areas.Select(a => new Area(1, a.C1, WorksheetClass.MaxRows, a.C2)).ToArray());

		/// <summary>The block of non-empty cells around the first cell, bounded by empty rows and columns.</summary>
		public Range CurrentRegion
		{
			get
			{
				var sheet = LiveSheet;
				int r1 = First.R1, c1 = First.C1, r2 = r1, c2 = c1;
				for (bool grown = true; grown;)
				{
					grown = false;
					int top = Math.Max(1, r1 - 1), bottom = Math.Min(WorksheetClass.MaxRows, r2 + 1);
					int left = Math.Max(1, c1 - 1), right = Math.Min(WorksheetClass.MaxColumns, c2 + 1);
					foreach (var cell in sheet.CellsIn(new Area(top, left, bottom, right)))
					{
						if (cell.Key < r1) { r1 = cell.Key; grown = true; }
						if (cell.Key > r2) { r2 = cell.Key; grown = true; }
						if (cell.Value < c1) { c1 = cell.Value; grown = true; }
						if (cell.Value > c2) { c2 = cell.Value; grown = true; }
					}
				}
				return new RangeClass(sheet, new Area(r1, c1, r2, c2));
			}
		}

		/// <summary>The merged block holding the first cell, or the first cell itself.</summary>
		public Range MergeArea
		{
			get
			{
				var sheet = LiveSheet;
				var merged = sheet.Merges.Where(m => m.Contains(First.R1, First.C1)).ToList();
				return new RangeClass(sheet, merged.Count > 0 ? merged[0] : new Area(First.R1, First.C1, First.R1, First.C1));
			}
		}

		/// <summary>Address[RowAbsolute, ColumnAbsolute, ReferenceStyle (A1 only), External]; absolute by default.</summary>
		public IndexedProperty<string> Address => new IndexedProperty<string>(a =>
		{
			var sheet = LiveSheet;
			bool rowAbsolute = StandIn.Arg(a[0], true), columnAbsolute = StandIn.Arg(a[1], true);
			if (!StandIn.IsMissing(a[2]) && Convert.ToInt32(a[2]) != (int)XlReferenceStyle.xlA1)
				throw StandIn.Error("The stand-in gives A1 addresses only.");
			var text = string.Join(",", _areas.Select(x => References.Format(x, rowAbsolute, columnAbsolute)));
			if (StandIn.Arg(a[3], false))
				text = References.SheetPrefix(sheet, true) + text;
			return text;
		});

		public IndexedProperty<Range> Offset => new IndexedProperty<Range>(a => get_Offset(a[0], a[1]));
		public IndexedProperty<Range> Resize => new IndexedProperty<Range>(a => get_Resize(a[0], a[1]));

		public Range get_Offset(object RowOffset = null, object ColumnOffset = null)
		{
			Sheet.CheckAlive();
			int dr = StandIn.Arg(RowOffset, 0), dc = StandIn.Arg(ColumnOffset, 0);
			return new RangeClass(Sheet, _kind, _areas.Select(a => Checked(a.R1 + dr, a.C1 + dc, a.R2 + dr, a.C2 + dc)).ToArray());
		}

		public Range get_Resize(object RowSize = null, object ColumnSize = null)
		{
			Sheet.CheckAlive();
			int rows = StandIn.Arg(RowSize, First.Rows), columns = StandIn.Arg(ColumnSize, First.Columns);
			if (rows < 1 || columns < 1)
				throw StandIn.Error("Resize to " + rows + " by " + columns + ".");
			return new RangeClass(Sheet, Checked(First.R1, First.C1, First.R1 + rows - 1, First.C1 + columns - 1));
		}

		static Area Checked(int r1, int c1, int r2, int c2)
		{
			if (r1 < 1 || c1 < 1 || r2 > WorksheetClass.MaxRows || c2 > WorksheetClass.MaxColumns)
				throw StandIn.Error("The range would lie outside the worksheet.");
			return new Area(r1, c1, r2, c2);
		}

		// Values

		/// <summary>A single cell's content alone; several cells of the first area as object[1..rows, 1..columns].</summary>
		object Read(Func<int, int, object> cell)
		{
			Sheet.CheckAlive();
			var a = First;
			if (a.Count == 1)
				return cell(a.R1, a.C1);
			var values = (object[,])Array.CreateInstance(typeof(object), new[] { a.Rows, a.Columns }, new[] { 1, 1 });
			for (int r = 0; r < a.Rows; r++)
				for (int c = 0; c < a.Columns; c++)
					values[r + 1, c + 1] = cell(a.R1 + r, a.C1 + c);
			return values;
		}

		/// <summary>
		/// Writes into every area: a 2-D array cell by cell from its own bounds (cells beyond it get
		/// #N/A), a 1-D array along each row, anything else into every cell.
		/// </summary>
		void Write(object value)
		{
			var sheet = LiveSheet;
			sheet.CheckUnprotected();
			var array = value as Array;
			foreach (var a in _areas)
			{
				if (array == null && value == null)
				{
					sheet.ClearCells(a);
					continue;
				}
				if (array == null && a.Count > 100000)
					throw StandIn.Error("Too many cells to fill.");
				for (int r = 0; r < a.Rows; r++)
					for (int c = 0; c < a.Columns; c++)
					{
						object v = value;
						if (array != null && array.Rank == 2)
						{
							int i = array.GetLowerBound(0) + r, j = array.GetLowerBound(1) + c;
							v = i <= array.GetUpperBound(0) && j <= array.GetUpperBound(1) ? array.GetValue(i, j) : Formulas.Error(Formulas.NA);
						}
						else if (array != null)
						{
							int j = array.GetLowerBound(0) + c;
							v = j <= array.GetUpperBound(0) ? array.GetValue(j) : Formulas.Error(Formulas.NA);
						}
						sheet.SetInput(a.R1 + r, a.C1 + c, v, CultureInfo.CurrentCulture);
					}
			}
			sheet.Changed(this);
		}

		/// <summary>As Value2, but a cell whose number format shows a date gives a DateTime.</summary>
		public object Value
		{
			get
			{
				return Read((r, c) =>
				{
					var v = Sheet.GetValue(r, c);
					return v is double && NumberFormats.IsDate((string)Sheet.GetFormat(r, c, "NumberFormat", NumberFormats.General))
						? DateTime.FromOADate((double)v) : v;
				});
			}
			set { Write(value); }
		}

		public object Value2
		{
			get { return Read(Sheet.GetValue); }
			set { Write(value); }
		}

		public object get_Value(object RangeValueDataType = null)
		{
			return Value;
		}

		public void set_Value(object RangeValueDataType, object value)
		{
			Value = value;
		}

		public object Formula
		{
			get { return Read(Sheet.GetFormula); }
			set { Write(value); }
		}

		/// <summary>True when every cell holds a formula, false when none does, DBNull when mixed.</summary>
		public object HasFormula
		{
			get
			{
				var sheet = LiveSheet;
				long total = _areas.Sum(a => a.Count), formulas = _areas.Sum(a => sheet.CellsIn(a).Count(p => sheet.HasFormulaAt(p.Key, p.Value)));
				return formulas == 0 ? false : formulas == total ? (object)true : DBNull.Value;
			}
		}

		public object Text { get { Sheet.CheckAlive(); return Sheet.GetText(First.R1, First.C1); } }

		// Formats: set on every cell, read from the first cell.

		internal object GetFormat(string property, object defaultValue)
		{
			return LiveSheet.GetFormat(First.R1, First.C1, property, defaultValue);
		}

		internal void SetFormat(string property, object value)
		{
			LiveSheet.SetFormat(_areas, property, value);
			Sheet.Book.Changed();
		}

		public object NumberFormat
		{
			get { return GetFormat("NumberFormat", NumberFormats.General); }
			set { SetFormat("NumberFormat", Convert.ToString(value, CultureInfo.InvariantCulture)); }
		}

		// The stand-in's formats are kept in the invariant form, which is also the local one.
		public object NumberFormatLocal
		{
			get { return NumberFormat; }
			set { NumberFormat = value; }
		}

		public object HorizontalAlignment
		{
			get { return GetFormat("HorizontalAlignment", (int)XlHAlign.xlHAlignGeneral); }
			set { SetFormat("HorizontalAlignment", Convert.ToInt32(value)); }
		}

		public object VerticalAlignment
		{
			get { return GetFormat("VerticalAlignment", (int)XlVAlign.xlVAlignBottom); }
			set { SetFormat("VerticalAlignment", Convert.ToInt32(value)); }
		}

		public object IndentLevel
		{
			get { return GetFormat("IndentLevel", 0.0); }
			set { SetFormat("IndentLevel", Convert.ToDouble(value)); }
		}

		public object WrapText
		{
			get { return GetFormat("WrapText", false); }
			set { SetFormat("WrapText", Convert.ToBoolean(value)); }
		}

		/// <summary>True when the cells lie in merged blocks, false when none does, DBNull when mixed.</summary>
		public object MergeCells
		{
			get
			{
				var sheet = LiveSheet;
				var inMerge = _areas.Count(a => sheet.Merges.Any(m => m.Contains(a)));
				var touching = _areas.Count(a => sheet.Merges.Any(m => m.Intersect(a) != null));
				return inMerge == _areas.Length ? true : touching == 0 ? (object)false : DBNull.Value;
			}
			set
			{
				if (Convert.ToBoolean(value))
					Merge();
				else
				{
					var sheet = LiveSheet;
					sheet.Merges.RemoveAll(m => _areas.Any(a => m.Intersect(a) != null));
				}
			}
		}

		public object ColumnWidth
		{
			get
			{
				var sheet = LiveSheet;
				var widths = Enumerable.Range(First.C1, Math.Min(First.Columns, 256)).Select(sheet.ColumnWidth).Distinct().ToList();
				return widths.Count == 1 ? widths[0] : (object)DBNull.Value;
			}
			set
			{
				var sheet = LiveSheet;
				foreach (var a in _areas)
					for (int c = a.C1; c <= a.C2; c++)
						sheet.SetColumnWidth(c, Convert.ToDouble(value));
			}
		}

		public object RowHeight
		{
			get
			{
				var sheet = LiveSheet;
				var heights = Enumerable.Range(First.R1, Math.Min(First.Rows, 4096)).Select(sheet.RowHeight).Distinct().ToList();
				return heights.Count == 1 ? heights[0] : (object)DBNull.Value;
			}
			set
			{
				var sheet = LiveSheet;
				foreach (var a in _areas)
					for (int r = a.R1; r <= a.R2; r++)
						sheet.SetRowHeight(r, Convert.ToDouble(value));
			}
		}

		/// <summary>Rows hidden (height 0); showing them gives back the height they had.</summary>
		public object Hidden
		{
			get => Equals(RowHeight, 0.0);
			set
			{
				var sheet = LiveSheet;
				foreach (var a in _areas)
					for (int r = a.R1; r <= a.R2; r++)
						if ((bool)value)
							sheet.HiddenRows.Add(r);
						else
							sheet.HiddenRows.Remove(r);
			}
		}

		public object Left => LiveSheet.Left(First.C1);
		public object Top => LiveSheet.Top(First.R1);
		public object Width => LiveSheet.Left(First.C2 + 1) - Sheet.Left(First.C1);
		public object Height => LiveSheet.Top(First.R2 + 1) - Sheet.Top(First.R1);

		internal IFormatStore Store(string prefix)
		{
			return new RangeFormats(this, prefix);
		}

		public Font Font => new FontClass(Store("Font."));
		public Interior Interior => new InteriorClass(Store("Interior."));
		public Borders Borders => new BordersClass(this);
		public Errors Errors => new ErrorsClass(this);
		public IndexedProperty<Characters> Characters => new IndexedProperty<Characters>(a =>
			new CharactersClass(Store("Characters(" + StandIn.Arg(a[0], 1) + "," + StandIn.Arg(a[1], 0) + ").")));
		public FormatConditions FormatConditions => new FormatConditionsClass(Store("FormatConditions."));

		/// <summary>The stand-in has no tables, so no range lies in one.</summary>
		public ListObject ListObject { get { Sheet.CheckAlive(); return null; } }

		// Actions

		/// <summary>Inside the selection this moves the active cell; otherwise it selects the range.</summary>
		public object Activate()
		{
			var sheet = LiveSheet;
			var cell = new RangeClass(sheet, new Area(First.R1, First.C1, First.R1, First.C1));
			if (sheet.Selection.AreaList.Any(s => s.Contains(First)))
				sheet.Select(sheet.Selection, cell);
			else
				sheet.Select(this, cell);
			return true;
		}

		public object Select()
		{
			var sheet = LiveSheet;
			sheet.Select(this, new RangeClass(sheet, new Area(First.R1, First.C1, First.R1, First.C1)));
			return true;
		}

		public object Clear()
		{
			var sheet = LiveSheet;
			sheet.CheckUnprotected();
			foreach (var a in _areas)
			{
				sheet.ClearCells(a);
				sheet.ClearFormats(a);
				sheet.Merges.RemoveAll(m => a.Contains(m));
			}
			sheet.Changed(this);
			return true;
		}

		/// <summary>
		/// Whole rows (or columns) are removed; otherwise the cells below move up when the area is
		/// wider than tall, else the cells to the right move left.
		/// </summary>
		public object Delete(object Shift = null)
		{
			var sheet = LiveSheet;
			sheet.CheckUnprotected();
			var a = SingleArea();
			var rows = ShiftRows(a);
			if (rows)
				sheet.Shift(true, a.R1, -a.Rows, a.C1, a.C2);
			else
				sheet.Shift(false, a.C1, -a.Columns, a.R1, a.R2);
			sheet.Changed(this);
			return true;
		}

		/// <summary>Inserts cells the shape of the range, moving the others down or right as Delete decides.</summary>
		public object Insert(object Shift = null, object CopyOrigin = null)
		{
			var sheet = LiveSheet;
			sheet.CheckUnprotected();
			var a = SingleArea();
			var rows = ShiftRows(a);
			if (rows)
				sheet.Shift(true, a.R1, a.Rows, a.C1, a.C2);
			else
				sheet.Shift(false, a.C1, a.Columns, a.R1, a.R2);
			sheet.Changed(this);
			return true;
		}

		// The direction is decided by the shape, as Excel does when Shift is left out (the add-in
		// always leaves it out).
		static bool ShiftRows(Area a)
		{
			if (a.IsEntireRows)
				return true;
			if (a.IsEntireColumns)
				return false;
			return a.Columns > a.Rows;
		}

		Area SingleArea()
		{
			if (_areas.Length > 1)
				throw StandIn.Error("That command cannot be used on multiple selections.");
			return First;
		}

		/// <summary>Merges each area into one block (each row apart when Across), keeping the top-left value only.</summary>
		public object Merge(object Across = null)
		{
			var sheet = LiveSheet;
			foreach (var a in _areas)
			{
				var blocks = StandIn.Arg(Across, false) ? Enumerable.Range(a.R1, a.Rows).Select(r => new Area(r, a.C1, r, a.C2)) : new[] { a };
				foreach (var block in blocks)
				{
					sheet.Merges.RemoveAll(m => m.Intersect(block) != null);
					if (block.Count > 1)
					{
						foreach (var cell in sheet.CellsIn(block).Skip(1))
							sheet.ClearCells(new Area(cell.Key, cell.Value, cell.Key, cell.Value));
						sheet.Merges.Add(block);
					}
				}
			}
			sheet.Book.Changed();
			return true;
		}

		/// <summary>Fits column widths to the longest text, or row heights to the most lines, of the cells.</summary>
		public object AutoFit()
		{
			var sheet = LiveSheet;
			foreach (var a in _areas)
			{
				var cells = sheet.CellsIn(a).ToList();
				if (_kind == Kind.Columns)
					for (int c = a.C1; c <= Math.Min(a.C2, a.C1 + 1023); c++)
					{
						var longest = cells.Where(p => p.Value == c).Select(p => sheet.GetText(p.Key, p.Value).Length).DefaultIfEmpty(0).Max();
						sheet.SetColumnWidth(c, longest == 0 ? WorksheetClass.StandardWidth : longest + 0.71);
					}
				else
					for (int r = a.R1; r <= Math.Min(a.R2, a.R1 + 65535); r++)
					{
						var lines = cells.Where(p => p.Key == r).Select(p => sheet.GetText(p.Key, p.Value).Split('\n').Length).DefaultIfEmpty(1).Max();
						if (!sheet.HiddenRows.Contains(r))
							sheet.SetRowHeight(r, lines * WorksheetClass.StandardHeight);
					}
			}
			return true;
		}

		/// <summary>The cells of the first area that hold constants, or that are visible, as areas.</summary>
		public Range SpecialCells(XlCellType Type, object Value = null)
		{
			var sheet = LiveSheet;
			var a = First;
			var found = new List<Area>();
			if (Type == XlCellType.xlCellTypeVisible)
			{
				for (int r = a.R1; r <= a.R2;)
				{
					if (sheet.HiddenRows.Contains(r)) { r++; continue; }
					int end = r;
					while (end < a.R2 && !sheet.HiddenRows.Contains(end + 1))
						end++;
					found.Add(new Area(r, a.C1, end, a.C2));
					r = end + 1;
				}
			}
			else
			{
				if (Type != XlCellType.xlCellTypeConstants)
					throw StandIn.Error("SpecialCells " + Type + " is not supported by the stand-in.");
				foreach (var row in sheet.CellsIn(a).Where(p => !sheet.HasFormulaAt(p.Key, p.Value)).GroupBy(p => p.Key))
				{
					var columns = row.Select(p => p.Value).ToList();
					for (int i = 0; i < columns.Count;)
					{
						int j = i;
						while (j + 1 < columns.Count && columns[j + 1] == columns[j] + 1)
							j++;
						var run = new Area(row.Key, columns[i], row.Key, columns[j]);
						var above = found.FindIndex(f => f.R2 == row.Key - 1 && f.C1 == run.C1 && f.C2 == run.C2);
						if (above >= 0)
							found[above] = new Area(found[above].R1, run.C1, row.Key, run.C2);
						else
							found.Add(run);
						i = j + 1;
					}
				}
			}
			if (found.Count == 0)
				throw StandIn.Error("No cells were found.");
			return new RangeClass(sheet, found.ToArray());
		}

		/// <summary>
		/// Filters the rows below the first row of the range on a field (column, from 1); without a
		/// field it switches the autofilter on or off.
		/// </summary>
		public object AutoFilter(object Field = null, object Criteria1 = null, XlAutoFilterOperator Operator = XlAutoFilterOperator.xlAnd, object Criteria2 = null, object VisibleDropDown = null)
		{
			var sheet = LiveSheet;
			var a = First.Count == 1 ? ((RangeClass)CurrentRegion).First : First;
			if (StandIn.IsMissing(Field))
			{
				if (sheet.Filter != null)
					sheet.AutoFilterMode = false;
				else
					sheet.Filter = new AutoFilterClass(sheet, a);
				return true;
			}
			if (sheet.Filter == null || !sheet.Filter.Area.Equals(a))
			{
				sheet.HiddenRows.Clear();
				sheet.Filter = new AutoFilterClass(sheet, a);
			}
			sheet.Filter.SetCriteria(Convert.ToInt32(Field), Criteria1, Operator, Criteria2);
			return true;
		}

		/// <summary>Nothing is drawn: the clipboard gets a blank picture the size of the range.</summary>
		public object CopyPicture(XlPictureAppearance Appearance = XlPictureAppearance.xlScreen, XlCopyPictureFormat Format = XlCopyPictureFormat.xlPicture)
		{
			Pictures.CopyBlank((double)Width, (double)Height);
			return true;
		}

		public override string ToString()
		{
			return References.SheetPrefix(Sheet, false) + string.Join(",", _areas.Select(a => a.ToString()));
		}
	}

	/// <summary>Formats of a range's cells under a prefix (Font., Interior., ...).</summary>
	class RangeFormats : IFormatStore
	{
		readonly RangeClass _range;
		readonly string _prefix;

		public RangeFormats(RangeClass range, string prefix)
		{
			_range = range;
			_prefix = prefix;
		}

		public object Get(string property, object defaultValue)
		{
			return _range.GetFormat(_prefix + property, defaultValue);
		}

		public void Set(string property, object value)
		{
			_range.SetFormat(_prefix + property, value);
		}
	}

	/// <summary>A1 references: column letters, absolute marks, sheet prefixes, and their parsing.</summary>
	static class References
	{
		internal static string ColumnLetters(int column)
		{
			var s = "";
			for (; column > 0; column = (column - 1) / 26)
				s = (char)('A' + (column - 1) % 26) + s;
			return s;
		}

		internal static string Format(Area a, bool rowAbsolute, bool columnAbsolute)
		{
			string row = rowAbsolute ? "$" : "", column = columnAbsolute ? "$" : "";
			if (a.IsEntireColumns && !a.IsEntireRows)
				return column + ColumnLetters(a.C1) + ":" + column + ColumnLetters(a.C2);
			if (a.IsEntireRows)
				return row + a.R1 + ":" + row + a.R2;
			var first = column + ColumnLetters(a.C1) + row + a.R1;
			return a.Count == 1 ? first : first + ":" + column + ColumnLetters(a.C2) + row + a.R2;
		}

		/// <summary>"Sheet1!" or "'My sheet'!", with the workbook in brackets when external.</summary>
		internal static string SheetPrefix(WorksheetClass sheet, bool external)
		{
			var bookName = external ? sheet.Book.Name : "";
			var plain = (bookName + sheet.Name).All(ch => char.IsLetterOrDigit(ch) || ch == '_' || ch == '.') && !char.IsDigit(sheet.Name[0]);
			var name = (external ? "[" + bookName + "]" : "") + sheet.Name;
			return (plain ? name : "'" + name.Replace("'", "''") + "'") + "!";
		}

		/// <summary>
		/// Resolves an address as Range[...] takes it on a sheet: A1, $A$1:B3, A:C, 2:5, several
		/// separated by commas, a defined name, and any of them after a sheet prefix.
		/// </summary>
		internal static RangeClass Resolve(WorksheetClass sheet, string text)
		{
			var range = TryResolve(sheet, text.Trim());
			if (range == null)
				throw StandIn.Error("'" + text + "' is not a reference.");
			return range;
		}

		internal static RangeClass TryResolve(WorksheetClass sheet, string text)
		{
			WorksheetClass target = null;
			var areas = new List<Area>();
			foreach (var part in SplitTopLevel(text))
			{
				var on = sheet;
				var local = part;
				var bang = part.LastIndexOf('!');
				if (bang >= 0)
				{
					on = FindSheet(sheet, part.Substring(0, bang));
					if (on == null)
						return null;
					local = part.Substring(bang + 1);
				}
				var area = ParseArea(local);
				if (area == null)
				{
					var named = sheet.Book.NameList.Lookup(local, on);
					if (named == null)
						return null;
					on = named.Sheet;
					areas.AddRange(named.AreaList);
				}
				else
					areas.Add(area.Value);
				if (target != null && target != on)
					return null;
				target = on;
			}
			return target == null ? null : new RangeClass(target, areas.ToArray());
		}

		static IEnumerable<string> SplitTopLevel(string text)
		{
			var parts = new List<string>();
			int start = 0;
			bool quoted = false;
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] == '\'')
					quoted = !quoted;
				else if (text[i] == ',' && !quoted)
				{
					parts.Add(text.Substring(start, i - start).Trim());
					start = i + 1;
				}
			}
			parts.Add(text.Substring(start).Trim());
			return parts;
		}

		/// <summary>The sheet a prefix names ('quoted' or not, with an optional path and [workbook]).</summary>
		internal static WorksheetClass FindSheet(WorksheetClass from, string prefix)
		{
			if (prefix.StartsWith("'") && prefix.EndsWith("'") && prefix.Length >= 2)
				prefix = prefix.Substring(1, prefix.Length - 2).Replace("''", "'");
			var book = from.Book;
			var close = prefix.IndexOf(']');
			if (prefix.IndexOf('[') >= 0 && close > 0)
			{
				var open = prefix.IndexOf('[');
				var bookName = prefix.Substring(open + 1, close - open - 1);
				book = ((WorkbooksClass)from.Application.Workbooks).Books.FirstOrDefault(b => string.Equals(b.Name, bookName, StringComparison.OrdinalIgnoreCase));
				if (book == null)
					return null;
				prefix = prefix.Substring(close + 1);
			}
			return book.SheetList.FirstOrDefault(s => string.Equals(s.Name, prefix, StringComparison.OrdinalIgnoreCase));
		}

		/// <summary>An A1 area (cell, cells, columns or rows) or null.</summary>
		internal static Area? ParseArea(string text)
		{
			var parts = text.Replace("$", "").ToUpperInvariant().Split(':');
			if (parts.Length > 2)
				return null;
			int r1, c1, r2, c2;
			if (!ParseCell(parts[0], out r1, out c1))
				return null;
			if (parts.Length == 1)
				return r1 > 0 && c1 > 0 ? new Area(r1, c1, r1, c1) : (Area?)null;
			if (!ParseCell(parts[1], out r2, out c2))
				return null;
			if (r1 == 0 && r2 == 0 && c1 > 0 && c2 > 0)
				return new Area(1, c1, WorksheetClass.MaxRows, c2);
			if (c1 == 0 && c2 == 0 && r1 > 0 && r2 > 0)
				return new Area(r1, 1, r2, WorksheetClass.MaxColumns);
			return r1 > 0 && c1 > 0 && r2 > 0 && c2 > 0 ? new Area(r1, c1, r2, c2) : (Area?)null;
		}

		// Letters then digits; either may be missing (0) for whole columns or rows.
		static bool ParseCell(string s, out int row, out int column)
		{
			row = column = 0;
			int i = 0;
			while (i < s.Length && s[i] >= 'A' && s[i] <= 'Z')
			{
				column = column * 26 + (s[i] - 'A' + 1);
				if (column > WorksheetClass.MaxColumns)
					return false;
				i++;
			}
			if (i < s.Length && !int.TryParse(s.Substring(i), NumberStyles.None, CultureInfo.InvariantCulture, out row))
				return false;
			return s.Length > 0 && row <= WorksheetClass.MaxRows && (i > 0 || row > 0);
		}
	}

	/// <summary>Pictures of what would be drawn: blank, the size asked for.</summary>
	static class Pictures
	{
		internal static void CopyBlank(double widthPoints, double heightPoints)
		{
			// The clipboard keeps the bitmap, so it is not disposed here.
			System.Windows.Forms.Clipboard.SetImage(Blank(widthPoints, heightPoints));
		}

		internal static Bitmap Blank(double widthPoints, double heightPoints)
		{
			var bitmap = new Bitmap(Math.Max(1, (int)(widthPoints * 96 / 72)), Math.Max(1, (int)(heightPoints * 96 / 72)));
			using (var g = Graphics.FromImage(bitmap))
				g.Clear(Color.White);
			return bitmap;
		}
	}
}
