// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. Windows: one for each workbook,
// showing its active sheet; nothing is drawn, the window keeps its settings and scroll position.
using System;
using System.Collections;
using System.Linq;

namespace Microsoft.Office.Interop.Excel
{
	public interface Windows : IEnumerable
	{
		int Count { get; }
		Window this[object Index] { get; }
	}

	public interface Window
	{
		Application Application { get; }
		object Caption { get; set; }
		int Hwnd { get; }
		bool Visible { get; set; }
		XlWindowState WindowState { get; set; }
		object Zoom { get; set; }
		bool DisplayGridlines { get; set; }
		bool DisplayHeadings { get; set; }
		bool FreezePanes { get; set; }
		int SplitRow { get; set; }
		int SplitColumn { get; set; }
		int ScrollRow { get; set; }
		int ScrollColumn { get; set; }
		double UsableWidth { get; }
		double UsableHeight { get; }
		Range VisibleRange { get; }
		object ActiveSheet { get; }
		Range ActiveCell { get; }
		object RangeFromPoint(int x, int y);
		object Activate();
	}

	class WindowsClass : Windows
	{
		readonly WorkbooksClass _books;

		public WindowsClass(WorkbooksClass books)
		{
			_books = books;
		}

		public int Count => _books.Books.Count;

		public Window this[object Index]
		{
			get
			{
				var window = Index is string
					? _books.Books.Select(b => b.Window).FirstOrDefault(w => (string)w.Caption == (string)Index)
					: Convert.ToInt32(Index) >= 1 && Convert.ToInt32(Index) <= Count ? _books.Books[Convert.ToInt32(Index) - 1].Window : null;
				if (window == null)
					throw StandIn.Error("No window " + Index);
				return window;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _books.Books.Select(b => b.Window).ToList().GetEnumerator();
		}
	}

	class WindowClass : Window
	{
		readonly WorkbookClass _book;
		object _caption;
		int _scrollRow = 1, _scrollColumn = 1;

		public WindowClass(WorkbookClass book)
		{
			_book = book;
		}

		WorksheetClass Sheet
		{
			get
			{
				_book.CheckOpen();
				return _book.ActiveWorksheet;
			}
		}

		public Application Application => _book.Application;
		public object Caption { get { _book.CheckOpen(); return _caption ?? _book.Name; } set { _book.CheckOpen(); _caption = value; } }
		// No native window stands behind it: each window has its own number, as a handle would be.
		static int _windows;
		readonly int _hwnd = ++_windows;
		public int Hwnd => _hwnd;
		public bool Visible { get; set; } = true;
		public XlWindowState WindowState { get; set; } = XlWindowState.xlMaximized;
		public object Zoom { get; set; } = 100.0;
		public bool DisplayGridlines { get; set; } = true;
		public bool DisplayHeadings { get; set; } = true;
		public bool FreezePanes { get; set; }
		public int SplitRow { get; set; }
		public int SplitColumn { get; set; }

		public int ScrollRow
		{
			get { _book.CheckOpen(); return _scrollRow; }
			set { _book.CheckOpen(); _scrollRow = Math.Max(1, Math.Min(WorksheetClass.MaxRows, value)); }
		}

		public int ScrollColumn
		{
			get { _book.CheckOpen(); return _scrollColumn; }
			set { _book.CheckOpen(); _scrollColumn = Math.Max(1, Math.Min(WorksheetClass.MaxColumns, value)); }
		}

		// The space for cells, in points, of a maximised window on a 1024 by 768 screen.
		public double UsableWidth => 740;
		public double UsableHeight => 420;

		double Scale => Convert.ToDouble(Zoom) / 100;

		/// <summary>The cells from the scroll position that fit in the usable space.</summary>
		public Range VisibleRange
		{
			get
			{
				var sheet = Sheet;
				var last = sheet.CellAt(sheet.Left(_scrollColumn) + UsableWidth / Scale, sheet.Top(_scrollRow) + UsableHeight / Scale);
				return new RangeClass(sheet, new Area(_scrollRow, _scrollColumn, last.Row, last.Column));
			}
		}

		public object ActiveSheet => Sheet;
		public Range ActiveCell => Sheet.ActiveCell;

		/// <summary>The cell under a screen point in pixels; the window's cells start at the screen's top left.</summary>
		public object RangeFromPoint(int x, int y)
		{
			var sheet = Sheet;
			double px = x * 72.0 / 96 / Scale, py = y * 72.0 / 96 / Scale;
			if (px < 0 || py < 0 || px > UsableWidth / Scale || py > UsableHeight / Scale)
				return null;
			return sheet.CellAt(sheet.Left(_scrollColumn) + px, sheet.Top(_scrollRow) + py);
		}

		public object Activate()
		{
			_book.Activate();
			return true;
		}
	}
}
