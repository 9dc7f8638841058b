/*
 * Wraps an Excel interop window and runs every COM property access and call inside LCID.Set(), so
 * each call runs under the add-in's chosen culture. Results come back as the add-in's Worksheet
 * and Range wrappers. ScrollIntoView moves the scroll row until a range is visible, and activates
 * the range's first cell if this is the active window. An overload also walks the scroll column to
 * the range's column.
 */
using System;
using System.Linq;
using System.Drawing;

using Microsoft.Office.Interop.Excel;

using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Excel
{
	[System.Diagnostics.DebuggerDisplay("Window")]
	public struct Window
	{
		public readonly Microsoft.Office.Interop.Excel.Window _window;

		public Window(Microsoft.Office.Interop.Excel.Window wnd)
		{
			_window = wnd;
		}

		public bool IsNull { get { return _window == null; } }

		public Worksheet ActiveWorksheet { get { using (LCID.Set()) return new Worksheet(_window.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet); } }
		public bool HasActiveWorksheet { get { using (LCID.Set()) return _window.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet; } }

		public Range ActiveCell { get { using (LCID.Set()) return new Range(_window.ActiveCell); } }

		public bool HasCellGridlines { get { using (LCID.Set()) return _window.DisplayGridlines; } set { using (LCID.Set()) _window.DisplayGridlines = value; } }
		public bool HasCellHeaders { get { using (LCID.Set()) return _window.DisplayHeadings; } set { using (LCID.Set()) _window.DisplayHeadings = value; } }

		public double Zoom { get { using (LCID.Set()) return (double)_window.Zoom; } set { using (LCID.Set()) _window.Zoom = value; } }

		public int SplitColumn
		{
			get { using (LCID.Set()) return _window.SplitColumn; }
			set { SetSplitColumn(value); }
		}
		public void SetSplitColumn(int value) { using (LCID.Set()) _window.SplitColumn = value; }

		/// <summary>
		/// Two windows are equal only when neither wraps null and both resolve to the same handle,
		/// so two null windows compare unequal.
		/// </summary>
		public static bool operator ==(Window w1, Window w2) { using (LCID.Set()) return !w1.IsNull && !w2.IsNull && w1.Handle == w2.Handle; }
		public static bool operator !=(Window w1, Window w2) { return !(w1 == w2); }

		public int SplitRow { get { using (LCID.Set()) return _window.SplitRow; } set { using (LCID.Set()) _window.SplitRow = value; } }

		public System.Drawing.Point ScrollOffset
		{
			get { using (LCID.Set()) return new System.Drawing.Point(_window.ScrollColumn, _window.ScrollRow); }
			set { SetScrollOffset(value); }
		}
		public void SetScrollOffset(System.Drawing.Point value)
		{
			using (LCID.Set()) {
				// A negative coordinate leaves that axis unchanged, so callers can set one axis
				// alone. For example, (-1, 20) sets only ScrollRow to 20.
				if (value.Y >= 0) _window.ScrollRow = value.Y;
				if (value.X >= 0) _window.ScrollColumn = value.X;
			}
		}

		public string Caption
		{
			get { using (LCID.Set()) return _window.Caption as string; }
			set { SetCaption(value); }
		}
		public void SetCaption(string value) { using (LCID.Set()) _window.Caption = value; }

		public bool Visible
		{
			get { using (LCID.Set()) return _window.Visible; }
			set { SetVisible(value); }
		}
		public void SetVisible(bool value) { using (LCID.Set()) _window.Visible = value; }

		const int headersHeight = 14;

		/// <summary>
		/// When headings are shown, a fixed 14 points is taken off Excel's usable height. For
		/// example, 400 becomes 386.
		/// </summary>
		public double UsableHeight { get { using (LCID.Set()) { var result = _window.UsableHeight; return result - ((_window.DisplayHeadings) ? headersHeight : 0); } } }
		public double UsableWidth { get { using (LCID.Set()) return _window.UsableWidth; } }

		public IntPtr Handle { get { return ExcelExtensions.GetWorksheetWindowHandle(Caption); } }

		public Range RangeAt(System.Drawing.Point pt)
		{
			using (LCID.Set())
				return new Range((Microsoft.Office.Interop.Excel.Range)_window.RangeFromPoint(pt.X, pt.Y));
		}

		public void ScrollIntoView(Range range)
		{
			using (LCID.Set()) {
				var top = range.Top;
				var height = range.Height;
				var visibleRange = new Range(_window.VisibleRange);

				var windowTop = visibleRange.Top;
				var windowHeight = UsableHeight;

				// The range starts above the view, so the window scrolls up by a fifth of the
				// remaining row distance each step, at least one row. For example, going from row
				// 100 toward row 50, the first step moves by 10 to row 90. The loop stops if
				// ScrollRow does not move.
				if (top < windowTop) {
					while (_window.ScrollRow > 0 && _window.ScrollRow > range.Row) {
						var origRow = _window.ScrollRow;
						_window.ScrollRow -= Math.Max(1, (_window.ScrollRow - range.Row) / 5);
						if (origRow == _window.ScrollRow)
							break;
					}
				} else {
					var visibleTopRow = visibleRange.ResizeRows(1);

					var windowBottom = windowTop + windowHeight;
					var bottom = top + height;
					try {
						// The range ends below the view, so the window scrolls down one row at a
						// time. The height of the row leaving the top is added to both window
						// edges. This stops once the range's bottom fits or the window top reaches
						// the range's top.
						while (bottom > windowBottom && windowTop < top) {
							var scrollHeight = visibleTopRow.Height;
							windowTop += scrollHeight;
							windowBottom += scrollHeight;
							visibleTopRow = visibleTopRow.OffsetRowsBy(1);
							_window.ScrollRow++;
						}
					} catch (Exception ex) {
						ex.AddContext("range", range.AddressA1);
						ex.AddContext("bottom", bottom);
						ex.AddContext("top", top);
						ex.AddContext("windowBottom", windowBottom);
						ex.AddContext("windowTop", windowTop);
						ex.AddContext("visibleTopRow", visibleTopRow.AddressA1);
						ex.AddContext("_window.ScrollRow", _window.ScrollRow);
						throw ex.PreserveStackTrace();
					}
				}

				// Only the active window has its selection moved to the range's first cell; other
				// windows are only scrolled.
				if (_window == Application.Instance.ActiveWindow._window) {
					range.Worksheet.Activate();
					range.Resize(1, 1).Activate();
				}
			}
		}

		public void ScrollIntoView(Range range, bool scrollHorizontal)
		{
			using (LCID.Set()) {
				ScrollIntoView(range);

				if (scrollHorizontal) {
					var column = range.Column;
					// Steps one column at a time toward the range's column, and stops if a step
					// leaves ScrollColumn unchanged, so an unreachable column cannot loop forever.
					while (_window.ScrollColumn != column) {
						var prevColumn = _window.ScrollColumn;
						_window.ScrollColumn += _window.ScrollColumn < column ? 1 : -1;
						if (prevColumn == _window.ScrollColumn)
							break;
					}
				}
			}
		}

		public void Activate() { using (LCID.Set()) _window.Activate(); }

		public XlWindowState WindowState
		{
			get { using (LCID.Set()) return _window.WindowState; }
			set { using (LCID.Set()) _window.WindowState = value; }
		}

		public bool FreezePanes
		{
			get { using (LCID.Set()) return _window.FreezePanes; }
			set { SetFreezePanes(value); }
		}
		public void SetFreezePanes(bool value) { using (LCID.Set()) _window.FreezePanes = value; }
	}
}
