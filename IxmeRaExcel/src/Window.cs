using System;
using Microsoft.Office.Interop.Excel;
using GraphicsDrawingPoint = System.Drawing.Point;

namespace IxmeRa.Excel
{
    /// <summary>
    /// Ambient description of an Excel constrained to <see cref="Worksheet"/> only.
    /// </summary>
    [System.Diagnostics.DebuggerDisplay("Window")]
    public struct Window
    {
        /// <summary>
        /// Missing headers height where missing is zero.
        /// </summary>
        /// <remarks>
        /// Headers height constant across languages is a factor of the font's height.
        /// </remarks>
        private const int headersHeight = 14;

        /// <summary>
        /// Holds the interop window the struct wraps. Copies of the struct share this same window,
        /// and the constructor accepts null unchecked, so the first member called then fails.
        /// </summary>
        private readonly Microsoft.Office.Interop.Excel.Window _window;

        ///<summary>
        /// Construct with a native Excel Interop instance.
        ///</summary>
        public Window(Microsoft.Office.Interop.Excel.Window wnd)
        {
            _window = wnd;
        }

        /// <summary>
        /// Active worksheet of Window.
        /// </summary>
        /// <remarks>
        /// Attempts to reference this property will always return the currently active <see cref="Worksheet"/>.
        /// </remarks>
        public Worksheet ActiveWorksheet
        {
            get
            {
                // Returns a wrapper even when the active sheet is a chart sheet. The "as" cast
                // then passes null to the Worksheet wrapper, so callers should check
                // HasActiveWorksheet first.
                using (LCID.Set())
                    return new Worksheet(_window.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet);
            }
        }

        /// <summary>
        /// Test for presence of worksheet in lieu of null reference exception when requesting <see cref="ActiveWorksheet"/>.
        /// </summary>
        public bool HasActiveWorksheet
        {
            get
            {
                // Reports false for chart sheets and when no sheet is active. Only an interop
                // Worksheet counts as present.
                using (LCID.Set())
                    return _window.ActiveSheet is Microsoft.Office.Interop.Excel.Worksheet;
            }
        }

        /// <summary>
        /// Active cell of Window.
        /// </summary>
        /// <remarks>
        /// Attempts to reference this property will always return the currently active <see cref="Microsoft.Office.Interop.Excel.Range"/>.
        /// </remarks>
        public Range ActiveCell
        {
            get
            {
                using (LCID.Set())
                    return new Range(_window.ActiveCell);
            }
        }

        /// <summary>
        /// True when gridlines for all cell ranges are displayed and shown.
        /// </summary>
        public bool HasCellGridlines
        {
            get
            {
                using (LCID.Set())
                    return _window.DisplayGridlines;
            }
            set
            {
                using (LCID.Set())
                    _window.DisplayGridlines = value;
            }
        }


        /// <summary>
        /// True when headers for all cell range columns and rows are displayed and shown.
        /// </summary>
        public bool HasCellHeaders
        {
            get
            {
                using (LCID.Set())
                    return _window.DisplayHeadings;
            }
            set
            {
                using (LCID.Set())
                    _window.DisplayHeadings = value;
            }
        }

        /// <summary>
        /// <see cref="Microsoft.Office.Interop.Excel.Worksheet"/> magnification between 10 and 400 percent.
        /// </summary>
        /// <remarks>
        /// Controlled by zoom control in status bar.
        /// 
        /// <para>
        /// According to in the Microsoft Excel 2000 Visual Basic for Applications Language Reference
        /// setting this property to 25 or less automatically sets the value of the <see cref="Microsoft.Office.Interop.Excel.Window.View"/> to xlPageBreakPreview.
        /// </para>
        /// </remarks>
        public double Zoom
        {
            get
            {
                // The interop Zoom property is typed as object, so this cast assumes a numeric
                // value is returned.
                using (LCID.Set())
                    return (double)_window.Zoom;
            }
            set
            {
                using (LCID.Set())
                    _window.Zoom = value;
            }
        }

        /// <summary>
        /// Column index after which to split/freeze a view. Zero if not split.
        /// </summary>
        public int SplitColumn
        {
            get
            {
                using (LCID.Set())
                    return _window.SplitColumn;
            }
            set { SetSplitColumn(value); }
        }

        /// <summary>
        /// Sets <see cref="SplitColumn"/> property with LCID set to en-US.
        /// </summary>
        public void SetSplitColumn(int value)
        {
            using (LCID.Set())
                _window.SplitColumn = value;
        }

        /// <summary>
        /// Row index after which to split/freeze a view. Zero if not split.
        /// </summary>
        public int SplitRow
        {
            get
            {
                using (LCID.Set())
                    return _window.SplitRow;
            }
            set
            {
                using (LCID.Set())
                    _window.SplitRow = value;
            }
        }

        /// <summary>
        /// Cell offset from origin of first visible cell.
        /// </summary>
        public GraphicsDrawingPoint ScrollOffset
        {
            get
            {
                // The point keeps columns in X and rows in Y, which matches Point's horizontal and
                // vertical axes.
                using (LCID.Set())
                    return new GraphicsDrawingPoint(_window.ScrollColumn, _window.ScrollRow);
            }
            set { SetScrollOffset(value); }
        }

        /// <summary>
        /// Sets <see cref="ScrollOffset"/> property with LCID set to en-US.
        /// </summary>
        public void SetScrollOffset(GraphicsDrawingPoint value)
        {
            using (LCID.Set())
            {
                // Sets the row before the column. The setter writes both in this order under one
                // culture switch.
                _window.ScrollRow = value.Y;
                _window.ScrollColumn = value.X;
            }
        }

        /// <summary>
        /// Text to appear in Window title bar.
        /// </summary>
        public string Caption
        {
            get
            {
                using (LCID.Set())
                    return _window.Caption as string;
            }
            set { SetCaption(value); }
        }

        /// <summary>
        /// Sets <see cref="Caption"/> property with LCID set to en-US.
        /// </summary>
        public void SetCaption(string value)
        {
            using (LCID.Set())
                _window.Caption = value;
        }

        /// <summary>
        /// If True, the window is visible. False if hidden.
        /// </summary>
        public bool Visible
        {
            get
            {
                using (LCID.Set())
                    return _window.Visible;
            }
            set { SetVisible(value); }
        }

        /// <summary>
        /// Sets <see cref="Visible"/> property with LCID set to en-US.
        /// </summary>
        public void SetVisible(bool value)
        {
            using (LCID.Set())
                _window.Visible = value;
        }

        /// <summary>
        /// The height of the usable area of a window that can be occupied by a <see cref="Worksheet"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// UsableHeight includes the height of any horizontal scroll bars that are present in the window.
        /// </para>
        /// <para>
        /// Position of the horizontal scroll bar is controlled by the <see cref="HorizontalScrollBar"/> property of the <see cref="ApplicationConfiguration"/>.
        /// </para>
        /// <para>
        /// The values for the <see cref="UsableWidth"/> and UsableHeight properties are less than the actual height and width for a maximized window, 
        /// due to the height and width of the screen, the Microsoft Graph toolbar, and the Standard toolbar.
        /// </para>
        /// </remarks>
        public double UsableHeight
        {
            get
            {
                double size;
                using (LCID.Set())
                {
                    size = _window.UsableHeight;

                    // Subtracts the fixed headers height only while headings are shown. With
                    // headings on and a usable height of 400 points, this yields 386.
                    return size - (_window.DisplayHeadings ? headersHeight : 0);
                }
            }
        }

        /// <summary>
        /// The width of the usable area of a window that can be occupied by a <see cref="Worksheet"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// UsableWidth includes the width of any vertical scroll bars that are present in the window.
        /// </para>
        /// <para>
        /// Position of the vertical scroll bar is controlled by the <see cref="ApplicationConfiguration.VerticalScrollBar"/> property of the <see cref="Application"/> object.
        /// </para>
        /// <para>
        /// The values for the <see cref="UsableWidth"/> and <see cref="UsableHeight"/> properties are less than the actual height and width for a maximized window, 
        /// due to the height and width of the screen, the Microsoft Graph toolbar, and the Standard toolbar.
        /// </para>
        /// </remarks>
        public double UsableWidth
        {
            get
            {
                using (LCID.Set())
                    return _window.UsableWidth;
            }
        }

        /// <summary>
        /// Native handle of a <see cref="Worksheet"/> window.
        /// </summary>
        /// <remarks>
        /// Developers can use this to access the window directly.
        /// </remarks>
        public IntPtr Handle
        {
            // The handle is looked up by caption, so changing Caption changes which native window
            // this resolves to.
            get { return IxmeRa.ExcelAddin.ExcelExtensions.GetWorksheetWindowHandle(Caption); }
        }

        /// <summary>
        /// Get a <see cref="Worksheet"/> <see cref="Microsoft.Office.Interop.Excel.Range"/> from a pixel position.
        /// </summary>
        public Range RangeAt(GraphicsDrawingPoint pt)
        {
            // The cast assumes RangeFromPoint returned a cell range. When it returns null, null is
            // wrapped unchecked.
            using (LCID.Set())
                return new Range((Microsoft.Office.Interop.Excel.Range)_window.RangeFromPoint(pt.X, pt.Y));
        }

        /// <summary>
        /// Position the view such that the given range is within the viewable area of the <see cref="Worksheet">worksheet</see>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function attempts to centre on found range when the active sheet is not already the active sheet.
        /// </para>
        /// </remarks>
        public void ScrollIntoView(Range range)
        {
            using (LCID.Set())
            {
                // vertical (height)
                var rangeTopPoints = (double)range.Top;
                var rangeHeightPoints = (double)range.Height;
                var visibleArea = new Range(_window.VisibleRange);
                var windowTopPoints = visibleArea.Top;
                var windowHeightPoints = UsableHeight;
                // A range above the visible top scrolls upward. A range at or below the top goes
                // to the downward branch.
                if (rangeTopPoints < windowTopPoints)
                {
                    // Each pass moves up by a fifth of the remaining distance, and by at least one
                    // row. From row 100 to row 10 the first step is 18 rows, then 14, and so on.
                    while (_window.ScrollRow > 0 && _window.ScrollRow > range.Row)
                    {
                        var oldScrollRow = _window.ScrollRow;
                        _window.ScrollRow -= Math.Max(1, (_window.ScrollRow - range.Row) / 5);
                        // Stops when Excel ignores the change, for example when it clamps the
                        // value. This keeps the loop from spinning forever.
                        if (oldScrollRow == _window.ScrollRow)
                            break;
                    }
                }
                else
                {
                    // Tracks the first visible row so its height can be added each time the window
                    // scrolls down by one row.
                    var visibleTopRow = visibleArea.Resize(1);
                    double windowBottomPoints = windowTopPoints + windowHeightPoints;
                    double bottomPoints = rangeTopPoints + rangeHeightPoints;

                    try
                    {
                        // Scrolls one row at a time until the range bottom fits in the window, but
                        // never past the range top. A range taller than the window therefore ends
                        // with its top at the window top.
                        while (bottomPoints > windowBottomPoints && windowTopPoints < rangeTopPoints)
                        {
                            double visibleTopRowHeightPoints = visibleTopRow.Height;
                            windowTopPoints += visibleTopRowHeightPoints;
                            windowBottomPoints += visibleTopRowHeightPoints;

                            visibleTopRow = visibleTopRow.OffsetBy(1);
                            // The point totals are kept in step with ScrollRow locally instead of
                            // rereading VisibleRange after each row.
                            _window.ScrollRow += 1;
                        }
                    }
                    catch (Exception e)
                    {
                        // Data.Add throws ArgumentException on a duplicate key, so these keys must
                        // stay distinct.
                        e.Data.Add("range", range.AddressA1);
                        e.Data.Add("bottom", bottomPoints);
                        e.Data.Add("top", rangeTopPoints);
                        e.Data.Add("windowBottom", windowBottomPoints);
                        e.Data.Add("windowTop", windowTopPoints);
                        e.Data.Add("visibleTopRow", visibleTopRow.AddressA1);
                        e.Data.Add("_window.ScrollRow", _window.ScrollRow);
                        // Rethrows with the same stack trace. Only the diagnostic data is added.
                        throw;
                    }
                }

                // only set active sheet for active window
                if (_window == Application.Instance.ActiveWindow._window)
                {
                    range.Worksheet.Activate();
                    // this is required for Excel 2011 because the macro otherwise doesn't return to the 
                    // window that was active before it's invocation
                    range.Resize(1, 1).Activate();
                }
            }
        }

        /// <summary>
        /// Position the view such that the given range is within the viewable area of the <see cref="Worksheet">worksheet</see>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// This function attempts to centre on found range when the active sheet is not already the active sheet.
        /// </para>
        /// </remarks>
        public void ScrollIntoView(Range range, bool scrollHorizontal)
        {
            using (LCID.Set())
            {
                // Vertical positioning and activation happen first, and the column stepping
                // follows.
                ScrollIntoView(range);

                if (scrollHorizontal)
                {
                    var columnIndex = range.Column;
                    // Steps one column at a time toward the target. The loop ends when Excel
                    // refuses the change, as clamping does at the sheet edge.
                    while (_window.ScrollColumn != columnIndex)
                    {
                        var oldScrollColumn = _window.ScrollColumn;
                        _window.ScrollColumn += (_window.ScrollColumn < columnIndex ? 1 : -1);
                        if (oldScrollColumn == _window.ScrollColumn)
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Activate <see cref="Microsoft.Office.Interop.Excel.Window"/> hence <see cref="Worksheet">worksheet</see>.
        /// </summary>
        public void Activate()
        {
            using (LCID.Set())
                _window.Activate();
        }

        /// <summary>
        /// Window state visuals.
        /// </summary>
        /// <remarks>
        /// Possibly, attempting to set <see cref="WindowState"/> to <see cref="Microsoft.Office.Interop.Excel.XlWindowState.xlMaximized"/> when <see cref="ApplicationBase.WindowState"/> is maximized will disable subsequent maximizing of Main window. This appears true for older version of Excel such as 2007, perhaps 2010.
        /// </remarks>
        public XlWindowState WindowState
        {
            get
            {
                using (LCID.Set())
                    return _window.WindowState;
            }
            set
            {
                using (LCID.Set())
                    _window.WindowState = value;
            }
        }

        /// <summary>
        /// Test whether <see cref="Window"/> has frozen panes.
        /// </summary>
        public bool FreezePanes
        {
            get
            {
                using (LCID.Set())
                    return _window.FreezePanes;
            }
            set { SetFreezePanes(value); }
        }

        /// <summary>
        /// Sets <see cref="FreezePanes"/> property with LCID set to en-US.
        /// </summary>
        public void SetFreezePanes(bool value)
        {
            using (LCID.Set())
                _window.FreezePanes = value;
        }
    }
}
