// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. A worksheet: its grid of cells, the
// formats set on them, row heights and column widths, merged cells, selection, protection,
// autofilter, custom properties and the sheet events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices.ComTypes;

namespace Microsoft.Office.Interop.Excel
{
	public interface _Worksheet
	{
		string Name { get; set; }
		object Parent { get; }
		XlSheetVisibility Visible { get; set; }
		Range Cells { get; }
		IndexedProperty<Range> Range { get; }
		Range UsedRange { get; }
		Names Names { get; }
		CustomProperties CustomProperties { get; }
		Shapes Shapes { get; }
		Hyperlinks Hyperlinks { get; }
		PageSetup PageSetup { get; }
		Tab Tab { get; }
		HPageBreaks HPageBreaks { get; }
		bool DisplayPageBreaks { get; set; }
		bool DisplayRightToLeft { get; set; }
		bool AutoFilterMode { get; set; }
		AutoFilter AutoFilter { get; }
		bool ProtectContents { get; }
		void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null,
			object UserInterfaceOnly = null, object AllowFormattingCells = null, object AllowFormattingColumns = null,
			object AllowFormattingRows = null, object AllowInsertingColumns = null, object AllowInsertingRows = null,
			object AllowInsertingHyperlinks = null, object AllowDeletingColumns = null, object AllowDeletingRows = null,
			object AllowSorting = null, object AllowFiltering = null, object AllowUsingPivotTables = null);
		void Unprotect(object Password = null);
		void Activate();
		void Select(object Replace = null);
		void Delete();
		void ResetAllPageBreaks();
		void PrintPreview(object EnableChanges = null);
	}

	public interface Worksheet : _Worksheet
	{
	}

	public interface CustomProperties : IEnumerable
	{
		CustomProperty Add(string Name, object Value);
	}

	public interface CustomProperty
	{
		string Name { get; }
		object Value { get; set; }
		void Delete();
	}

	public interface PageSetup
	{
		XlPaperSize PaperSize { get; set; }
		bool BlackAndWhite { get; set; }
	}

	public interface Tab
	{
		object Color { get; set; }
	}

	public interface HPageBreaks
	{
		HPageBreak Add(object Before);
	}

	public interface HPageBreak
	{
	}

	public interface Hyperlinks
	{
		object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null);
	}

	public interface Hyperlink
	{
	}

	/// <summary>A rectangle of cells, 1-based and inclusive.</summary>
	internal struct Area
	{
		public readonly int R1, C1, R2, C2;

		public Area(int r1, int c1, int r2, int c2)
		{
			R1 = Math.Min(r1, r2);
			C1 = Math.Min(c1, c2);
			R2 = Math.Max(r1, r2);
			C2 = Math.Max(c1, c2);
		}

		public int Rows => R2 - R1 + 1;
		public int Columns => C2 - C1 + 1;
		public long Count => (long)Rows * Columns;
		public bool IsEntireRows => C1 == 1 && C2 == WorksheetClass.MaxColumns;
		public bool IsEntireColumns => R1 == 1 && R2 == WorksheetClass.MaxRows;

		public bool Contains(int r, int c)
		{
			return r >= R1 && r <= R2 && c >= C1 && c <= C2;
		}

		public bool Contains(Area a)
		{
			return a.R1 >= R1 && a.R2 <= R2 && a.C1 >= C1 && a.C2 <= C2;
		}

		public Area? Intersect(Area a)
		{
			int r1 = Math.Max(R1, a.R1), c1 = Math.Max(C1, a.C1), r2 = Math.Min(R2, a.R2), c2 = Math.Min(C2, a.C2);
			return r1 <= r2 && c1 <= c2 ? new Area(r1, c1, r2, c2) : (Area?)null;
		}

		public override string ToString()
		{
			return References.Format(this, true, true);
		}
	}

	class WorksheetClass : Worksheet, IConnectionPointContainer
	{
		internal const int MaxRows = 1048576, MaxColumns = 16384;
		internal const double StandardHeight = 15, StandardWidth = 8.43;

		sealed class Cell
		{
			public object Value;
			public string Formula;
		}

		sealed class FormatSetting
		{
			public Area Area;
			public string Property;
			public object Value;
		}

		readonly Dictionary<long, Cell> _cells = new Dictionary<long, Cell>();
		readonly List<FormatSetting> _formats = new List<FormatSetting>();
		readonly Dictionary<int, double> _rowHeights = new Dictionary<int, double>();
		readonly Dictionary<int, double> _columnWidths = new Dictionary<int, double>();
		readonly HashSet<long> _evaluating = new HashSet<long>();
		string _name;
		bool _deleted;
		string _password;
		bool _userInterfaceOnly;

		internal WorksheetClass(WorkbookClass book, string name)
		{
			Book = book;
			_name = name;
			Selection = ActiveCell = new RangeClass(this, new Area(1, 1, 1, 1));
			CustomPropertyList = new CustomPropertiesClass(this);
			ShapeList = new ShapesClass(this);
		}

		internal readonly WorkbookClass Book;
		internal readonly ConnectionPoints Events = new ConnectionPoints();
		internal readonly HashSet<int> HiddenRows = new HashSet<int>();
		internal readonly List<Area> Merges = new List<Area>();
		internal readonly CustomPropertiesClass CustomPropertyList;
		internal readonly ShapesClass ShapeList;
		internal RangeClass Selection, ActiveCell;
		internal AutoFilterClass Filter;

		internal ApplicationClass Application => Book.Application;

		internal void CheckAlive()
		{
			Book.CheckOpen();
			if (_deleted)
				throw StandIn.Error("The worksheet has been deleted.");
		}

		internal void CheckUnprotected()
		{
			if (ProtectContents && !_userInterfaceOnly)
				throw StandIn.Error("The cell or chart you're trying to change is on a protected sheet.");
		}

		static long Key(int r, int c)
		{
			return ((long)r << 16) | (uint)c;
		}

		// Cells

		/// <summary>What a cell holds: its value, or for a formula what the formula gives.</summary>
		internal object GetValue(int r, int c)
		{
			Cell cell;
			var key = Key(r, c);
			if (!_cells.TryGetValue(key, out cell))
				return null;
			if (cell.Formula == null)
				return cell.Value;
			// A formula that reaches its own cell gives #REF! here, unlike Excel, which warns of a
			// circular reference and does not give #REF! for it.
			if (!_evaluating.Add(key))
				return Formulas.Error(Formulas.Ref);
			try
			{
				var value = Formulas.Evaluate(this, cell.Formula.Substring(1), true);
				return value ?? 0.0;
			}
			finally
			{
				_evaluating.Remove(key);
			}
		}

		internal bool HasFormulaAt(int r, int c)
		{
			Cell cell;
			return _cells.TryGetValue(Key(r, c), out cell) && cell.Formula != null;
		}

		/// <summary>A cell's formula, or its constant as it would be typed.</summary>
		internal string GetFormula(int r, int c)
		{
			Cell cell;
			if (!_cells.TryGetValue(Key(r, c), out cell))
				return "";
			if (cell.Formula != null)
				return cell.Formula;
			if (cell.Value is double)
				return ((double)cell.Value).ToString("R", CultureInfo.InvariantCulture);
			if (cell.Value is bool)
				return (bool)cell.Value ? "TRUE" : "FALSE";
			if (cell.Value is int)
				return Formulas.ErrorText((int)cell.Value);
			return (string)cell.Value;
		}

		/// <summary>The cell as it displays, through its number format.</summary>
		internal string GetText(int r, int c)
		{
			return NumberFormats.Format(GetValue(r, c), (string)GetFormat(r, c, "NumberFormat", NumberFormats.General));
		}

		/// <summary>
		/// Puts a value into a cell as Excel takes input: a string starting with '=' is a formula, a
		/// leading apostrophe keeps the rest as text, and text that reads as a number or TRUE/FALSE
		/// becomes one; a date becomes its serial number and gets a date format.
		/// </summary>
		internal void SetInput(int r, int c, object input, CultureInfo culture)
		{
			var key = Key(r, c);
			if (input is DateTime)
			{
				if ((string)GetFormat(r, c, "NumberFormat", NumberFormats.General) == NumberFormats.General)
					SetFormat(new[] { new Area(r, c, r, c) }, "NumberFormat", CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.ToLowerInvariant());
				input = ((DateTime)input).ToOADate();
			}
			var s = input as string;
			if (input == null || s == "")
			{
				_cells.Remove(key);
				return;
			}
			var cell = new Cell();
			if (s != null)
			{
				double d;
				if (s.Length > 1 && s[0] == '=')
				{
					Formulas.Parse(s.Substring(1));
					cell.Formula = s;
				}
				else if (s[0] == '\'')
					cell.Value = s.Substring(1);
				else if (double.TryParse(s, NumberStyles.Float | NumberStyles.AllowThousands, culture, out d))
					cell.Value = d;
				else if (string.Equals(s, "TRUE", StringComparison.OrdinalIgnoreCase) || string.Equals(s, "FALSE", StringComparison.OrdinalIgnoreCase))
					cell.Value = string.Equals(s, "TRUE", StringComparison.OrdinalIgnoreCase);
				else
					cell.Value = s;
			}
			else if (input is bool)
				cell.Value = input;
			else if (input is int && Formulas.IsError((int)input))
				cell.Value = input;
			else if (input is IConvertible)
				cell.Value = Convert.ToDouble(input, CultureInfo.InvariantCulture);
			else
				throw StandIn.Error("A cell can't hold a " + input.GetType().Name + ".");
			_cells[key] = cell;
		}

		internal void ClearCells(Area area)
		{
			foreach (var key in _cells.Keys.Where(k => area.Contains((int)(k >> 16), (int)(k & 0xFFFF))).ToList())
				_cells.Remove(key);
		}

		/// <summary>The cells holding something, within the area, row by row.</summary>
		internal IEnumerable<KeyValuePair<int, int>> CellsIn(Area area)
		{
			return _cells.Keys
				.Select(k => new KeyValuePair<int, int>((int)(k >> 16), (int)(k & 0xFFFF)))
				.Where(p => area.Contains(p.Key, p.Value))
				.OrderBy(p => p.Key).ThenBy(p => p.Value)
				.ToList();
		}

		/// <summary>The smallest area holding every non-empty cell; A1 on an empty sheet.</summary>
		internal Area UsedArea
		{
			get
			{
				if (_cells.Count == 0)
					return new Area(1, 1, 1, 1);
				var rows = _cells.Keys.Select(k => (int)(k >> 16)).ToList();
				var columns = _cells.Keys.Select(k => (int)(k & 0xFFFF)).ToList();
				return new Area(rows.Min(), columns.Min(), rows.Max(), columns.Max());
			}
		}

		// Formats: each setting covers an area; a cell reads the latest setting covering it.

		internal object GetFormat(int r, int c, string property, object defaultValue)
		{
			for (int i = _formats.Count - 1; i >= 0; i--)
			{
				var f = _formats[i];
				if (f.Property == property && f.Area.Contains(r, c))
					return f.Value ?? defaultValue;
			}
			return defaultValue;
		}

		internal void SetFormat(IEnumerable<Area> areas, string property, object value)
		{
			if (value is Enum)
				value = Convert.ToInt32(value);
			foreach (var area in areas)
			{
				_formats.RemoveAll(f => f.Property == property && area.Contains(f.Area));
				_formats.Add(new FormatSetting { Area = area, Property = property, Value = value });
			}
		}

		internal void ClearFormats(Area area)
		{
			_formats.RemoveAll(f => area.Contains(f.Area));
			foreach (var f in _formats.Where(f => f.Area.Intersect(area) != null).ToList())
				_formats.Add(new FormatSetting { Area = f.Area.Intersect(area).Value, Property = f.Property, Value = null });
		}

		// Sizes: heights in points, widths in characters of the standard font.

		internal double RowHeight(int r)
		{
			double h;
			return HiddenRows.Contains(r) ? 0 : _rowHeights.TryGetValue(r, out h) ? h : StandardHeight;
		}

		internal void SetRowHeight(int r, double points)
		{
			if (points <= 0)
				HiddenRows.Add(r);
			else
			{
				HiddenRows.Remove(r);
				_rowHeights[r] = points;
			}
		}

		internal double ColumnWidth(int c)
		{
			double w;
			return _columnWidths.TryGetValue(c, out w) ? w : StandardWidth;
		}

		internal void SetColumnWidth(int c, double characters)
		{
			_columnWidths[c] = characters;
		}

		// A character of the standard font is taken as 5.25 points plus 3.75 points of padding.
		internal static double ColumnPoints(double characters)
		{
			return characters <= 0 ? 0 : characters * 5.25 + 3.75;
		}

		internal double Left(int c)
		{
			double x = 0;
			foreach (var w in _columnWidths.Where(p => p.Key < c))
				x += ColumnPoints(w.Value) - ColumnPoints(StandardWidth);
			return x + (c - 1) * ColumnPoints(StandardWidth);
		}

		internal double Top(int r)
		{
			double y = 0;
			foreach (var h in _rowHeights.Where(p => p.Key < r && !HiddenRows.Contains(p.Key)))
				y += h.Value - StandardHeight;
			return y + (r - 1 - HiddenRows.Count(h => h < r)) * StandardHeight;
		}

		/// <summary>The cell at a point given in points from the sheet's top left.</summary>
		internal RangeClass CellAt(double x, double y)
		{
			int c = 1, r = 1;
			while (c < MaxColumns && Left(c + 1) <= x)
				c++;
			while (r < MaxRows && Top(r + 1) <= y)
				r++;
			return new RangeClass(this, new Area(r, c, r, c));
		}

		// Changes

		/// <summary>The range changed: the workbook is unsaved and the change events are raised.</summary>
		internal void Changed(RangeClass target)
		{
			Book.Changed();
			Application.RaiseChange(this, target);
		}

		internal void Select(RangeClass selection, RangeClass activeCell)
		{
			CheckAlive();
			if (Book.ActiveWorksheet != this || Application.ActiveBook != Book)
				throw StandIn.Error("Select method of Range class failed: the sheet is not active.");
			Selection = selection;
			ActiveCell = activeCell;
			if (Application.EnableEvents)
			{
				Events.Fire("SelectionChange", selection);
				Application.Raise("SheetSelectionChange", this, selection);
			}
		}

		/// <summary>
		/// Inserts (count > 0) or deletes (count < 0) rows (or columns) at a position, moving cells,
		/// formats and merges across the span lo..hi of the other direction; heights, widths and
		/// names follow when whole rows or columns move.
		/// </summary>
		internal void Shift(bool rows, int at, int count, int lo, int hi)
		{
			int max = rows ? MaxRows : MaxColumns;
			var moved = new Dictionary<long, Cell>();
			foreach (var pair in _cells)
			{
				int r = (int)(pair.Key >> 16), c = (int)(pair.Key & 0xFFFF);
				int along = rows ? r : c, across = rows ? c : r;
				if (across >= lo && across <= hi && along >= at)
				{
					if (count < 0 && along < at - count)
						continue;
					along += count;
					if (along > max)
						continue;
				}
				moved.Add(rows ? Key(along, across) : Key(across, along), pair.Value);
			}
			_cells.Clear();
			foreach (var pair in moved)
				_cells.Add(pair.Key, pair.Value);

			var span = rows ? new Area(1, lo, MaxRows, hi) : new Area(lo, 1, hi, MaxColumns);
			foreach (var f in _formats.ToList())
			{
				var shifted = ShiftArea(f.Area, rows, at, count, span);
				if (shifted == null)
					_formats.Remove(f);
				else
					f.Area = shifted.Value;
			}
			for (int i = Merges.Count - 1; i >= 0; i--)
			{
				var shifted = ShiftArea(Merges[i], rows, at, count, span);
				if (shifted == null)
					Merges.RemoveAt(i);
				else
					Merges[i] = shifted.Value;
			}
			if (lo == 1 && hi == (rows ? MaxColumns : MaxRows))
			{
				ShiftKeys(rows ? _rowHeights : _columnWidths, at, count, max);
				if (rows)
				{
					var hidden = HiddenRows.Select(h => h < at ? h : count < 0 && h < at - count ? 0 : h + count).Where(h => h > 0 && h <= max).ToList();
					HiddenRows.Clear();
					HiddenRows.UnionWith(hidden);
				}
			}
			Book.NameList.SheetShifted(this, rows, at, count, span);
		}

		static void ShiftKeys(Dictionary<int, double> sizes, int at, int count, int max)
		{
			var shifted = sizes.Where(p => !(count < 0 && p.Key >= at && p.Key < at - count))
				.Select(p => new KeyValuePair<int, double>(p.Key < at ? p.Key : p.Key + count, p.Value))
				.Where(p => p.Key <= max).ToList();
			sizes.Clear();
			foreach (var p in shifted)
				sizes[p.Key] = p.Value;
		}

		/// <summary>
		/// Where an area goes when rows (or columns) are inserted or deleted across the span: an area
		/// inside the span moves or stretches; one wholly deleted is gone (null); others stay.
		/// </summary>
		internal static Area? ShiftArea(Area area, bool rows, int at, int count, Area span)
		{
			if (!span.Contains(area))
				return area;
			int a1 = rows ? area.R1 : area.C1, a2 = rows ? area.R2 : area.C2, max = rows ? MaxRows : MaxColumns;
			if (count > 0)
			{
				if (a1 >= at)
					a1 += count;
				if (a2 >= at)
					a2 += count;
			}
			else
			{
				int n = -count, end = at + n;
				a1 = a1 < at ? a1 : a1 >= end ? a1 - n : at;
				a2 = a2 < at ? a2 : a2 >= end ? a2 - n : at - 1;
				if (a2 < a1)
					return null;
			}
			a1 = Math.Min(a1, max);
			a2 = Math.Min(a2, max);
			return rows ? new Area(a1, area.C1, a2, area.C2) : new Area(area.R1, a1, area.R2, a2);
		}

		// Worksheet

		public string Name
		{
			get { CheckAlive(); return _name; }
			set
			{
				CheckAlive();
				if (string.IsNullOrEmpty(value) || value.Length > 31 || value.IndexOfAny(new[] { ':', '\\', '/', '?', '*', '[', ']' }) >= 0 || value.StartsWith("'") || value.EndsWith("'"))
					throw StandIn.Error("'" + value + "' is not a valid sheet name.");
				if (Book.SheetList.Any(s => s != this && string.Equals(s._name, value, StringComparison.OrdinalIgnoreCase)))
					throw StandIn.Error("The sheet name '" + value + "' is already taken.");
				_name = value;
				Book.Changed();
			}
		}

		public object Parent { get { CheckAlive(); return Book; } }
		/// <summary>
		/// Visible is stored with no check, so every sheet can be hidden, whereas Excel refuses to
		/// hide the last visible sheet of a workbook.
		/// </summary>
		public XlSheetVisibility Visible { get; set; } = XlSheetVisibility.xlSheetVisible;

		public Range Cells { get { CheckAlive(); return new RangeClass(this, new Area(1, 1, MaxRows, MaxColumns)); } }

		/// <summary>Range[Cell1] for an address or name, Range[Cell1, Cell2] for the rectangle spanning both.</summary>
		public IndexedProperty<Range> Range => new IndexedProperty<Range>(a =>
		{
			CheckAlive();
			var first = a[0] as RangeClass ?? References.Resolve(this, (string)a[0]);
			if (StandIn.IsMissing(a[1]))
				return first;
			var second = a[1] as RangeClass ?? References.Resolve(this, (string)a[1]);
			var all = first.AreaList.Concat(second.AreaList).ToList();
			return new RangeClass(this, new Area(all.Min(x => x.R1), all.Min(x => x.C1), all.Max(x => x.R2), all.Max(x => x.C2)));
		});

		public Range UsedRange { get { CheckAlive(); return new RangeClass(this, UsedArea); } }
		public Names Names { get { CheckAlive(); return new NamesClass(Book, this); } }
		public CustomProperties CustomProperties { get { CheckAlive(); return CustomPropertyList; } }
		public Shapes Shapes { get { CheckAlive(); return ShapeList; } }


		public Hyperlinks Hyperlinks { get; } = new HyperlinksClass();
		public PageSetup PageSetup { get; } = new PageSetupClass();
		public Tab Tab { get; } = new TabClass();
		public HPageBreaks HPageBreaks { get { CheckAlive(); return _pageBreaks; } }
		readonly HPageBreaksClass _pageBreaks = new HPageBreaksClass();
		public bool DisplayPageBreaks { get; set; }
		public bool DisplayRightToLeft { get; set; }

		public bool AutoFilterMode
		{
			get { CheckAlive(); return Filter != null; }
			set
			{
				CheckAlive();
				if (value)
					throw StandIn.Error("AutoFilterMode can only be switched off.");
				if (Filter != null)
				{
					Filter = null;
					HiddenRows.Clear();
				}
			}
		}

		public AutoFilter AutoFilter { get { CheckAlive(); return Filter; } }

		public bool ProtectContents { get; private set; }

		public void Protect(object Password = null, object DrawingObjects = null, object Contents = null, object Scenarios = null,
			object UserInterfaceOnly = null, object AllowFormattingCells = null, object AllowFormattingColumns = null,
			object AllowFormattingRows = null, object AllowInsertingColumns = null, object AllowInsertingRows = null,
			object AllowInsertingHyperlinks = null, object AllowDeletingColumns = null, object AllowDeletingRows = null,
			object AllowSorting = null, object AllowFiltering = null, object AllowUsingPivotTables = null)
		{
			CheckAlive();
			// Only Password, Contents and UserInterfaceOnly are read; DrawingObjects, Scenarios
			// and every Allow option are ignored, whereas Excel applies them to what may still be
			// changed on the protected sheet.
			if (ProtectContents && _password != null && _password != StandIn.Arg<string>(Password, null))
				throw StandIn.Error("The sheet is protected with another password.");
			_password = StandIn.Arg<string>(Password, null);
			ProtectContents = StandIn.Arg(Contents, true);
			_userInterfaceOnly = StandIn.Arg(UserInterfaceOnly, false);
		}

		public void Unprotect(object Password = null)
		{
			CheckAlive();
			if (ProtectContents && _password != null && _password != StandIn.Arg<string>(Password, null))
				throw StandIn.Error("The password you supplied is not correct.");
			ProtectContents = false;
			_password = null;
		}

		public void Activate()
		{
			CheckAlive();
			Book.ActivateSheet(this);
		}

		public void Select(object Replace = null)
		{
			// Replace is ignored and only this sheet becomes active, unlike Excel, where Replace
			// set to false adds the sheet to the current selection of sheets.
			Activate();
		}

		public void Delete()
		{
			CheckAlive();
			Application.Raise("SheetBeforeDelete", this);
			Book.RemoveSheet(this);
			_deleted = true;
		}

		public void ResetAllPageBreaks()
		{
			CheckAlive();
			_pageBreaks.Breaks.Clear();
		}

		/// <summary>Nothing is printed or shown.</summary>
		public void PrintPreview(object EnableChanges = null)
		{
			CheckAlive();
		}

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			Events.FindConnectionPoint(ref riid, out ppCP);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			Events.EnumConnectionPoints(out ppEnum);
		}

		public override string ToString()
		{
			return _name;
		}
	}

	class CustomPropertiesClass : CustomProperties
	{
		readonly WorksheetClass _sheet;
		internal readonly List<CustomPropertyClass> List = new List<CustomPropertyClass>();

		public CustomPropertiesClass(WorksheetClass sheet)
		{
			_sheet = sheet;
		}

		public CustomProperty Add(string Name, object Value)
		{
			_sheet.CheckAlive();
			var property = new CustomPropertyClass(this, Name, Value);
			List.Add(property);
			_sheet.Book.Changed();
			return property;
		}

		public IEnumerator GetEnumerator()
		{
			_sheet.CheckAlive();
			return List.ToList().GetEnumerator();
		}

		internal void Remove(CustomPropertyClass property)
		{
			_sheet.CheckAlive();
			List.Remove(property);
			_sheet.Book.Changed();
		}
	}

	class CustomPropertyClass : CustomProperty
	{
		readonly CustomPropertiesClass _owner;
		object _value;

		public CustomPropertyClass(CustomPropertiesClass owner, string name, object value)
		{
			_owner = owner;
			Name = name;
			_value = value;
		}

		public string Name { get; }
		public object Value { get { return _value; } set { _value = value; } }

		public void Delete()
		{
			_owner.Remove(this);
		}
	}

	class PageSetupClass : Microsoft.Office.Core.PropertyBag, PageSetup
	{
		/// <summary>
		/// The paper size starts at A4 whatever the printer, whereas Excel takes its default from
		/// the printer and regional settings.
		/// </summary>
		public XlPaperSize PaperSize { get { return Get(XlPaperSize.xlPaperA4); } set { Set(value); } }
		public bool BlackAndWhite { get { return Get(false); } set { Set(value); } }
	}

	class TabClass : Microsoft.Office.Core.PropertyBag, Tab
	{
		public object Color { get { return Get<object>(false); } set { Set(value); } }
	}

	class HPageBreaksClass : HPageBreaks
	{
		internal readonly List<HPageBreak> Breaks = new List<HPageBreak>();

		public HPageBreak Add(object Before)
		{
			var page = new HPageBreakClass((Range)Before);
			Breaks.Add(page);
			return page;
		}

		class HPageBreakClass : HPageBreak
		{
			public HPageBreakClass(Range location)
			{
				Location = location;
			}

			internal Range Location { get; }
		}
	}

	class HyperlinksClass : Hyperlinks
	{
		readonly List<Hyperlink> _links = new List<Hyperlink>();

		public object Add(object Anchor, string Address, object SubAddress = null, object ScreenTip = null, object TextToDisplay = null)
		{
			var link = new HyperlinkClass
			{
				Address = Address,
				SubAddress = StandIn.Arg(SubAddress, ""),
				ScreenTip = StandIn.Arg(ScreenTip, ""),
				TextToDisplay = StandIn.Arg(TextToDisplay, ""),
			};
			var cell = Anchor as RangeClass;
			if (cell != null && link.TextToDisplay.Length > 0)
				cell.Value2 = link.TextToDisplay;
			_links.Add(link);
			return link;
		}

		class HyperlinkClass : Hyperlink
		{
			internal string Address, SubAddress, ScreenTip, TextToDisplay;
		}
	}
}
