/*
 * Implements a scrollable, editable cell grid drawn in four panels: cells, column headers, row
 * headers and their intersection. Each panel maps between control client pixels and grid pixels,
 * which include header sizes and the scroll offset. Painting, values, validation and in-place
 * editors are delegated per cell to the Cell handler returned by GetCellHandler. Mouse events
 * become GridEventArgs carrying the cell under the pointer, and keys go through kmKeyActionMap to
 * ExecuteAction. The active cell and the selection anchor together define the selection, and most
 * actions first save any open edit through EditCellEnd, stopping if that fails. Dimension changes
 * trigger LayoutInternal, which resizes the panels, scrollbars and editor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;

using Elegant.Ui;

using System.Windows.Forms;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Numerical;
using System.Collections.Generic;
using IxmeRa.UI.Windows.Properties;
using IxmeRa.Stdlib.Collections;
using Control = System.Windows.Forms.Control;
using Orientation = System.Windows.Forms.Orientation;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
using Resources = IxmeRa.UI.Windows.Properties.Resources;
namespace IxmeRa.UI.Windows.Controls.Grids {
    /// <summary>
    ///    Base class for a scrollable, editable grid of cells with row and column headers.
    /// </summary>
    [DesignerCategory("Code")]
    public abstract partial class GridControl : Control, IScrollable
    {
        /// <summary>
        /// Row heights, indexed from 0 after the headers, with header rows at negative indices.
        /// Rows.Sum(i) gives the y pixel offset of row i, measured from the first header row.
        /// </summary>
        [UnitTestVerify]
        protected Cell.Dimensions dimsRow;
        /// <summary>
        /// Column widths, indexed like the rows: header columns are negative and Columns.Sum(i) is
        /// the x pixel offset of column i from the first header column.
        /// </summary>
        [UnitTestVerify]
        protected Cell.Dimensions dimsColumn;
        /// <summary>
        /// The active cell. SetActiveCell is the only writer and stores it already widened to its
        /// merged range. Its default value has zero size, so HasActiveCell is false until a cell is
        /// first activated.
        /// </summary>
        private Cell.Range crActive;
        /// <summary>
        /// The in-place editor returned by the cell handler's StartEdit. It is non-null exactly
        /// while Mode is Editing, and EditCellEnd sets it back to null when the edit ends.
        /// </summary>
        private Control ctrlEditCell;
        protected LayoutPanel panelCells;
        protected LayoutPanel panelColumnHeaders;
        protected LayoutPanel panelRowHeaders;
        protected LayoutPanel panelHeaderIntersection;
        /// <summary>
        /// The panel that captured the mouse on a left press. While the control has capture,
        /// CreateMouseEvent routes every mouse event to this panel even when the pointer leaves it,
        /// so drag-selection keeps working past the panel edge.
        /// </summary>
        protected LayoutPanel panelCaptureMouse;
        /// <summary>
        /// Pixel offset of the cells and header panels in grid coordinates. Only ScrollTo writes
        /// it, after the ScrollPosition setter has clamped the requested value to the scrollable
        /// extent.
        /// </summary>
        private Point ptScrollPosition = new Point(0, 0);
        /// <summary>
        /// When true, AllowableSelectionRange starts at the negative header indices, so header
        /// cells can become the active cell.
        /// </summary>
        protected bool fAllowActiveCellInHeaders = true;
        /// <summary>
        /// When false, HasSelection is never true and SetActiveCell moves the anchor onto every new
        /// active cell, so only single cells are selected.
        /// </summary>
        protected bool fAllowSelection = true;
        /// <summary>
        /// Whether the border round the selected range is drawn, and whether dragging with the left
        /// button extends the selection.
        /// </summary>
        protected bool showSelectionRange = true, _allowDragExtendSelection = true;
        /// <summary>
        /// When set, a press that only gives the unfocused grid focus does not also click its cell.
        /// </summary>
        public bool FirstMouseDownTakesFocus = true;
        /// <summary>
        /// The scrollbars are children of the grid itself. Their Value feeds ScrollPosition through
        /// the handlers added in the constructor, and LayoutInternal sets their bounds and range.
        /// </summary>
        protected HorizontalScrollBar hscrollbar = new HorizontalScrollBar() { Cursor = Cursors.Default };
        protected VerticalScrollBar vscrollbar = new VerticalScrollBar() { Cursor = Cursors.Default };
        /// <summary>
        /// When set, AutosizeCells gives size 0 to each column and row in the given range whose
        /// body cells all report IsUnused.
        /// </summary>
        public bool AutohideUnused;
        /// <summary>
        /// The cell at the other end of the selection from the active cell. SelectionRange is the
        /// bounding box of this anchor and the active cell.
        /// </summary>
        private Cell.Range crSelectionAnchor;
        /// <summary>
        /// Results of the last DetermineScrollbars pass, one per direction; the scrollbar Visible
        /// flags are set from them.
        /// </summary>
        protected bool _hasHorizontalScroll;
        protected bool _hasVerticalScroll;
        protected bool fRedrawHeadersOnScroll;

        /// <summary>
        /// CellNull is created first, so GetCellHandler has a default handler from the start. Both
        /// Dimensions objects begin with zero rows, columns and headers.
        /// </summary>
        protected GridControl()
        {
            // OnPaint fills the whole client area white before the panels paint over it, and
            // double buffering keeps that two-step repaint from showing.
            DoubleBuffered = true;
            CellNull = new Cell(this);

            dimsRow = new Cell.Dimensions(this);
            dimsColumn = new Cell.Dimensions(this);

            panelCells = new LayoutPanel(Cell.Range.Areas.Cells, this);
            panelColumnHeaders = new LayoutPanel(Cell.Range.Areas.ColumnHeaders, this);
            panelRowHeaders = new LayoutPanel(Cell.Range.Areas.RowHeaders, this);
            panelHeaderIntersection = new LayoutPanel(Cell.Range.Areas.HeaderIntersection, this);

            // Layout is suspended while the scrollbars are added, so the additions lead to a
            // single layout at ResumeLayout.
            SuspendLayout();
            Controls.Add(hscrollbar);
            Controls.Add(vscrollbar);

            // Moving a scrollbar first ends any in-place edit with a save, because the editor sits
            // at the cell's old screen position. The new Value then becomes the matching
            // ScrollPosition coordinate. The setter writes the Value back, and its equality check
            // stops that from looping.
            hscrollbar.ValueChanged += delegate(object sender, ScrollBarValueChangedEventArgs e)
            {
                EditCellEnd(true);
                ScrollPosition = new Point(hscrollbar.Value, ScrollPosition.Y);
            };
            vscrollbar.ValueChanged += delegate(object sender, ScrollBarValueChangedEventArgs e)
            {
                EditCellEnd(true);
                ScrollPosition = new Point(ScrollPosition.X, vscrollbar.Value);
            };
            ResumeLayout();
        }

        // clipboard messages sent to the control
        protected override void WndProc(ref Message m)
        {
            // Clipboard window messages are mapped onto the same actions as the keyboard
            // shortcuts. Copy, cut and paste therefore run only after any in-place edit has been
            // saved, and clear runs Clear directly. Every other message goes to the base handler.
            switch (m.Msg)
            {
                case 0x301: // copy
                    ExecuteAction(KeyMapping.Action.Copy);
                    break;

                case 0x300: // cut
                    ExecuteAction(KeyMapping.Action.Cut);
                    break;

                case 0x303: // clear
                    ExecuteAction(KeyMapping.Action.ClearCell);
                    break;

                case 0x302: // paste
                    ExecuteAction(KeyMapping.Action.Paste);
                    break;

                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        protected int wCellDefault = 80;
        protected int hCellDefault = 20;

        /// <summary>
        /// Shadows Component.DesignMode with the process-wide flag from the Stdlib UI helper.
        /// OnCreateControl reads it to skip choosing an active cell at design time.
        /// </summary>
        public bool DesignMode
        {
            get
            {
                return Stdlib.UI.UI.DesignMode;
            }
        }

        /// <summary>
        /// Raised by HandleException for failures in cell edits and guarded calls. A handler must
        /// set Cancel to stop the exception from being rethrown.
        /// </summary>
        public event EventHandler<GridControl.DataErrorEventArgs> DataError;

        /// <summary>
        /// Runs vm and turns its exceptions into DataError reports. With fPassOnException the
        /// exception is rethrown unchanged. Otherwise a TargetInvocationException is unwrapped one
        /// level so the real cause is reported, and a CancelPropertyChangeException is swallowed
        /// without any report.
        /// </summary>
        protected void NotifyErrorHandlerOfExceptions(voidmethod vm, bool fPassOnException)
        {
            try
            {
                vm();
            }
            catch (Exception e)
            {
                if (fPassOnException)
                    throw;

                if (e is System.Reflection.TargetInvocationException)
                    e = e.InnerException;

                if (!(e is CancelPropertyChangeException))
                    HandleException(e);
            }
        }

        /// <summary>
        /// With DataError subscribers, the event decides: the exception is rethrown unless a
        /// handler set Cancel. With no subscribers, the message is shown in an error box and focus
        /// is returned to the in-place editor.
        /// </summary>
        protected virtual void HandleException(Exception e)
        {
            if (DataError != null)
            {
                DataErrorEventArgs args = new DataErrorEventArgs() { Exception = e };
                DataError(this, args);
                if (!args.Cancel)
                    throw e;
            }
            else
            {
                IxmeRaMessageBox.Show(e.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                ctrlEditCell.Focus();
            }
        }

        /// <summary>
        /// Exception is the already unwrapped cause. A handler sets Cancel to mark it as dealt
        /// with, which stops HandleException from rethrowing.
        /// </summary>
        public class DataErrorEventArgs : EventArgs
        {
            public Exception Exception;
            public bool Cancel;
        }

        /// <summary>
        ///    Stores all of the row information (for example, heights)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell.Dimensions Rows
        {
            get
            {
                return dimsRow;
            }
        }

        /// <summary>
        ///    Stores all of the column information (for example, widths)
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Cell.Dimensions Columns
        {
            get
            {
                return dimsColumn;
            }
        }

        /// <summary>
        /// Derived from ctrlEditCell, so the grid enters and leaves Editing only through EditCell
        /// and EditCellEnd. DetermineKeyMapping uses it to pick the mode-specific key bindings.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Modes Mode
        {
            get
            {
                if (ctrlEditCell != null)
                    return Modes.Editing;
                else
                    return Modes.NotEditing;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range AllCells
        {
            // Uses the four-int Cells overload, whose last two arguments are the exclusive end
            // column and row. The range therefore runs from (0,0) up to (Columns.Count,
            // Rows.Count) and excludes all headers.
            get
            {
                return Cells(0, 0, Columns.Count, Rows.Count);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range AllCellsWithHeaders
        {
            // Starts at the negative header indices. With 1 header column, 2 header rows and a 10
            // x 50 body, it runs from (-1,-2) to (10,50) and covers 11 x 52 cells.
            get
            {
                return Cells(-Columns.CountHeaders, -Rows.CountHeaders, Columns.Count, Rows.Count);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range ColumnHeaderCells
        {
            // Header rows sit at negative row indices above the body columns. With 2 header rows
            // and 10 columns this is (0,-2) to (10,0). It has zero height, and so is invalid, when
            // there are no header rows.
            get
            {
                return Cells(0, -Rows.CountHeaders, Columns.Count, 0);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range RowHeaderCells
        {
            // Header columns sit at negative column indices beside the body rows. The range has
            // zero width, and is invalid, when there are no header columns.
            get
            {
                return Cells(-Columns.CountHeaders, 0, 0, Rows.Count);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range HeaderIntersectionCells
        {
            get
            {
                // Only the corner where the row and column headers meet.
                return Cells(-Columns.CountHeaders, -Rows.CountHeaders, 0, 0);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range VisibleCells
        {
            get
            {
                // Grid coordinates start at the first header, so the cells panel shows grid pixels
                // from the scroll position plus the header extent. The visible rectangle is
                // therefore offset by the intersection panel's size before FindCells maps it to
                // cells.
                return FindCells(new Rectangle(ScrollPosition + panelHeaderIntersection.Size, panelCells.Size));
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range VisibleColumnHeaderCells
        {
            get
            {
                // Returns Cell.Range.None without searching when there are no header rows. The
                // rectangle follows the horizontal scroll but starts at grid y 0.
                return Rows.CountHeaders != 0 ? FindCells(new Rectangle(new Point(ScrollPosition.X + panelHeaderIntersection.Width, 0), panelColumnHeaders.Size)) : Cell.Range.None;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range VisibleRowHeaderCells
        {
            get
            {
                // Returns Cell.Range.None when there are no header columns. The rectangle follows
                // the vertical scroll but starts at grid x 0.
                return Columns.CountHeaders != 0 ? FindCells(new Rectangle(new Point(0, ScrollPosition.Y + panelHeaderIntersection.Height), panelRowHeaders.Size)) : Cell.Range.None;
            }
        }

        public event EventHandler<Cell.Range.ChangedEventArgs> ActiveCellChanged;

        /// <summary>
        ///    Responsible for firing the ActiveCellChanged event
        /// </summary>
        /// <param name="e">
        ///    Event argument specifying the old and new cells
        /// </param>
        protected virtual void OnActiveCellChanged(Cell.Range.ChangedEventArgs e)
        {
            // SetActiveCell calls this after the selection has been updated and scrolled into
            // view, so handlers see the final state.
            if (ActiveCellChanged != null)
                ActiveCellChanged(this, e);
        }

        /// <summary>
        ///    Calculate a rectangle containing the coordinates of a cell.  This rectangle overlaps the edges of existing cells, for painting.
        /// </summary>
        /// <param name="rg">
        ///    The cell to work out the rectangle of
        /// </param>
        /// <returns>
        ///    the rectangle containing the given rows/columns.  This coordinate set *includes* the coordinates of the borders.
        /// </returns>
        protected virtual Rectangle VirtualToScreen(Cell.Range rg)
        {
            // Grid pixel coordinates come from prefix sums of the dimension sizes. Sum(i) adds
            // every size from the first header up to i, and Sum(from, to) adds the sizes inside
            // the range. With one 40-pixel header column and 80-pixel columns, column 2 gets x =
            // 40 + 80 + 80 = 200 and width 80. Hidden dimensions have size 0 and take no space.
            return new Rectangle(Columns.Sum(rg.from.Column), Rows.Sum(rg.from.Row), Columns.Sum(rg.from.Column, rg.to.Column), Rows.Sum(rg.from.Row, rg.to.Row));
        }

        protected virtual Point VirtualToScreen(Cell.Reference rg)
        {
            // The grid pixel position of a reference's top-left corner, from the same prefix sums.
            return new Point(Columns.Sum(rg.Column), Rows.Sum(rg.Row));
        }

        /// <summary>
        ///    Searches for the next cell containing a string from a start cell to a stopping cell.
        /// </summary>
        /// <param name="rgStart">
        ///    Cell to start from
        /// </param>
        /// <param name="rgStopAt">
        ///    Cell to stop at
        /// </param>
        /// <param name="strFind">
        ///    What to look for
        /// </param>
        /// <param name="iFindIndex">
        ///    Where strFind was found within the cell value
        /// </param>
        /// <param name="fIgnoreCase">
        ///    If true, case insensitive compare
        /// </param>
        /// <param name="fMatchWithinString">
        ///    If true, match text anywhere in the string
        /// </param>
        /// <param name="fMatchAsFormatted">
        ///    If true, match text as it is formatted in the cell.  Otherwise, match the numbers in the cell to as many decimal places as possible.
        /// </param>
        /// <returns>
        ///    The next cell (starting from rgStart) in which strFind was found
        /// </returns>
        public Cell.Range FindNext(Cell.Range rgStart, Cell.Range rgStopAt, string strFind, ref int iFindIndex, bool fIgnoreCase, bool fMatchWithinString, bool fMatchAsFormatted)
        {
            // Walks forward through activatable cells in reading order (right along the row, then
            // down to the next row) using NextActivatableCell. A match returns at once. The loop
            // stops when NextActivatableCell returns the same cell, which marks the end of the
            // selectable range, or when it reaches rgStopAt. iFindIndex carries the previous match
            // position into the first cell; after a failed cell it is -1, so later cells are
            // searched from their start.
            Cell.Range rg = rgStart;
            Cell.Range rgLast;
            Cell.Range rgNext;

            while (true)
            {
                rgLast = rg;
                iFindIndex = Matches(rg, strFind, iFindIndex, fIgnoreCase, fMatchWithinString, fMatchAsFormatted);
                if (iFindIndex >= 0) return rg;
                rgNext = NextActivatableCell(rg);
                rg = rgNext;
                if (rgNext == rgLast)
                    break;
                if (rg == rgStopAt) 
                    break;
            }

            // When the first pass ran to the end of the grid rather than to rgStopAt, or stopped
            // where it began, the search wraps to the top-left activatable cell and continues up
            // to rgStopAt. Cell.Range.None means no match was found.
            if (rg != rgStopAt || rg == rgStart)
            {
                rg = TopLeftActivatableCell();
                if (rg != rgStopAt)
                {
                    while (true)
                    {
                        rgLast = rg;
                        iFindIndex = Matches(rg, strFind, iFindIndex, fIgnoreCase, fMatchWithinString, fMatchAsFormatted);
                        if (iFindIndex >= 0) return rg;
                        rgNext = NextActivatableCell(rg);
                        rg = rgNext;
                        if (rgNext == rgLast)
                            break;
                        if (rg == rgStopAt)
                            break;
                    }
                }
            }

            return Cell.Range.None;
        }

        public void Replace(Cell.Range rg, string strFind, string strReplace, bool fIgnoreCase, bool fMatchWithinString, bool fMatchAsFormatted)
        {
            // Uses the static Matches overload, so unlike FindNext it does not consult the
            // handler's AllowMatchWithinValue. In whole-value mode a match replaces the entire
            // text. In within-value mode each occurrence is spliced and the search resumes after
            // the inserted text. Replacing "a" by "bb" in "aXa" matches at 0 giving "bbXa",
            // resumes at 2, matches at 3 and gives "bbXbb".
            Verify.Assert(!string.IsNullOrEmpty(strFind) || !string.IsNullOrEmpty(strReplace));
            string strCell = MatchValue(rg, fMatchAsFormatted);

            int iFind = 0;
            do
            {
                iFind = Matches(strFind, strCell, iFind, fIgnoreCase, fMatchWithinString);

                if (iFind >= 0)
                {
                    if (!fMatchWithinString)
                    {
                        strCell = strReplace; // replace entire string
                        break;
                    }
                    else
                    {
                        strCell = strCell.Substring(0, iFind) + strReplace + strCell.Substring(iFind+strFind.Length);
                        iFind += strReplace.Length;
                    }
                }
            }
            while (iFind >= 0);

            // The new value is written to the range's top-left reference only, so a merged or
            // multi-cell range receives a single value.
            GetCellHandler(rg).SetValue(rg.from, strCell, true, false);
        }

        /// <summary>
        /// Within-value matching happens only when the caller asks for it and the cell's handler
        /// also allows it through AllowMatchWithinValue, which the base Cell refuses. Otherwise the
        /// whole trimmed value must match.
        /// </summary>
        private int Matches(Cell.Range rg, string strFind, int iStartFrom, bool fIgnoreCase, bool fMatchWithinString, bool fMatchAsFormatted)
        {
            string str = MatchValue(rg, fMatchAsFormatted);

            return Matches(strFind, str, iStartFrom, fIgnoreCase, fMatchWithinString && GetCellHandler(rg).AllowMatchWithinValue(rg.from));
        }

        /// <summary>
        /// Returns the match index or -1. Within-value mode tests each start position from
        /// iStartFrom, with negatives treated as 0, and can ignore case. Whole-value mode tests
        /// only when iStartFrom is 0 or less. It accepts an exact string match or two strings that
        /// parse to the same double, so with '.' as the decimal separator "1.50" matches "1.5". An
        /// empty strFind falls through to the whole-value test.
        /// </summary>
        private static int Matches(string strFind, string strCompare, int iStartFrom, bool fIgnoreCase, bool fMatchWithinString)
        {
            if (fMatchWithinString && !string.IsNullOrEmpty(strFind))
            {
                for (int i = Math.Max(0, iStartFrom); i <= strCompare.Length - strFind.Length; i++)
                    if (string.Compare(strCompare, i, strFind, 0, strFind.Length, fIgnoreCase) == 0)
                        return i;
            }
            else if (iStartFrom <= 0)
            {
                if (string.Compare(strCompare, strFind, fIgnoreCase) == 0)
                    return 0;

                double d1, d2;
                if (double.TryParse(strFind, out d1))
                    if (double.TryParse(strCompare, out d2))
                        if (d1 == d2)
                            return 0;
            }

            return -1;
        }

        /// <summary>
        ///    Given a cell, examine its contents and convert these to a string
        /// </summary>
        /// <param name="rg">
        ///    Cell to examine
        /// </param>
        /// <param name="fMatchAsFormatted">
        ///    If true, match as formatted, otherwise as unformatted
        /// </param>
        /// <returns>
        ///    The trimmed string value of the cell contents
        /// </returns>
        private string MatchValue(Cell.Range rg, bool fMatchAsFormatted)
        {
            // AsFormatted compares what the cell displays; FullPrecision compares the value as it
            // would appear in an editor. Surrounding spaces are trimmed so they do not block a
            // whole-value match, and a null value stays null.
            string s = GetCellHandler(rg).GetValue(rg.from, fMatchAsFormatted ? Cell.GetValueTypes.AsFormatted : Cell.GetValueTypes.FullPrecision);
            return s == null ? null : s.Trim();
        }

        /// <summary>
        /// The default handler. Its virtual members paint nothing, return an empty value, open no
        /// editor and report no error. The base GetCellHandler returns it for every cell.
        /// </summary>
        protected Cell CellNull;

        /// <summary>
        /// Every per-cell operation in the grid goes through this lookup. Overriding it chooses the
        /// painting, editing, validation and values used for each cell.
        /// </summary>
        protected virtual Cell GetCellHandler(Cell.Range cr)
        {
            return CellNull;
        }

        /// <summary>
        ///    Gets a value specifying whether a cell can become the active cell
        /// </summary>
        /// <param name="cr">
        ///    The cell to consider
        /// </param>
        /// <returns>
        ///    Returns true if the cell can be both selected and become the active cell
        /// </returns>
        public bool CanActivate(Cell.Range cr)
        {
            // A cell must be allowed by its handler and have non-zero width and height. Cells in
            // hidden rows or columns, which have size 0, can therefore never become active.
            return GetCellHandler(cr).CanActivate(cr) && GetWidth(cr) > 0 && GetHeight(cr) > 0;
        }

        /// <summary>
        ///    Gets an object containing whether a cell has a data-validation error, and if so why, as well as where
        /// </summary>
        /// <param name="cr">
        ///    Cell to validate
        /// </param>
        /// <returns>
        ///    Null if cell contends are valid (or if there is no validation), or an object which specifies the cell with the error and what the error is
        /// </returns>
        public Cell.Error Validate(Cell.Range cr)
        {
            // The mouse-move hover code calls this for the cell under the pointer, to find an
            // error image to show a tooltip for.
            return GetCellHandler(cr).Validate(cr);
        }

        public Cell.Range ExpandToMerged(Cell.Range cr)
        {
            // The base Cell returns the range unchanged, so no merging happens without a handler
            // override. SetActiveCell, the selection anchor and IterateMergedCells all rely on
            // this expansion.
            return GetCellHandler(cr).ExpandToMerged(cr);
        }

        /// <summary>
        ///    Creates a Cell.Range of a given cell 
        /// </summary>
        /// <param name="cell">
        ///    Reference to a cell
        /// </param>
        /// <returns>
        ///    A Cell.Range of the given cell
        /// </returns>
        public Cell.Range Cells(Cell.Reference cell)
        {
            return new Cell.Range(cell, 1, 1);
        }

        /// <summary>
        ///    Creates a Cell.Range of a range of cells (width x height)
        /// </summary>
        /// <param name="cell">
        ///    Top left reference to a cell
        /// </param>
        /// <param name="cCols">
        ///    Number of columns in the range
        /// </param>
        /// <param name="cRows">
        ///    Number of rows in the range
        /// </param>
        /// <returns>
        ///    A Cell.Range of the given range of cells
        /// </returns>
        public Cell.Range Cells(Cell.Reference cell, int cCols, int cRows)
        {
            // Unlike the four-int overload, this takes a width and height and computes the
            // exclusive end from them.
            return new Cell.Range(cell, new Cell.Reference(cell.Column + cCols, cell.Row + cRows));
        }

        /// <summary>
        ///    Creates a 1 x 1 Cell.Range of a given cell
        /// </summary>
        /// <param name="c">
        ///    Column of cell
        /// </param>
        /// <param name="r">
        ///    Row of cell
        /// </param>
        /// <returns>
        ///    A Cell.Range of the given cell
        /// </returns>
        public Cell.Range Cells(int c, int r)
        {
            return Cells(new Cell.Reference(c, r));
        }


        /// <summary>
        ///    Gets the range of cells in the given area
        /// </summary>
        /// <param name="a">
        ///    area
        /// </param>
        /// <returns>
        ///    range of cells in the given area, or None
        /// </returns>
        public Cell.Range Cells(Cell.Range.Areas a)
        {
            // Only the three exact area values are mapped. HeaderIntersection and any combination
            // of flags return Cell.Range.None.
            switch (a)
            {
                case Cell.Range.Areas.ColumnHeaders:
                    return ColumnHeaderCells;

                case Cell.Range.Areas.RowHeaders:
                    return RowHeaderCells;

                case Cell.Range.Areas.Cells:
                    return AllCells;

                default:
                    return Cell.Range.None;
            }
        }

        public Cell.Range Cells(Cell.ColumnRange cr)
        {
            // A whole column span, including the header rows, from row -CountHeaders to
            // Rows.Count. ExpandForHeader uses it to turn a column-header range into full columns.
            return new Cell.Range(
                new Cell.Reference(cr.from, -Rows.CountHeaders),
                new Cell.Reference(cr.to, Rows.Count)
            );
        }

        public Cell.Range Cells(Cell.RowRange rr)
        {
            // A whole row span, including the header columns, from column -CountHeaders to
            // Columns.Count.
            return new Cell.Range(
                new Cell.Reference(-Columns.CountHeaders, rr.from),
                new Cell.Reference(Columns.Count, rr.to)
            );
        }

        public Cell.Range Cells(Cell.Reference from, Cell.Reference to)
        {
            return new Cell.Range(from, to);
        }

        /// <summary>
        /// cTo and rTo are exclusive end indices, not sizes.
        /// </summary>
        public Cell.Range Cells(int cFrom, int rFrom, int cTo, int rTo)
        {
            return new Cell.Range(new Cell.Reference(cFrom, rFrom), new Cell.Reference(cTo, rTo));
        }

        public int GetHeight(Cell.Range cr)
        {
            // Sums the row sizes over [Top, Bottom). Hidden rows add 0, so a range made only of
            // hidden rows has height 0.
            return Rows.Sum(cr.Top, cr.Bottom);
        }

        public void SetHeight(Cell.Range cr, int h)
        {
            // Each row of the range gets h; the range as a whole does not. Every row whose size
            // changes raises OnGridDimensionsChanged, and so a layout.
            Rows.Set(cr.Top, cr.Bottom, h);
        }

        public int GetWidth(Cell.Range cr)
        {
            return Columns.Sum(cr.Left, cr.Right);
        }

        public void SetWidth(Cell.Range cr, int w)
        {
            Columns.Set(cr.Left, cr.Right, w);
        }

        public bool IsVisible(Cell.Range cr)
        {
            // Tests whether the range has some width and height, that is, whether its dimensions
            // are hidden. It does not test whether the range is scrolled into view.
            return Columns.Sum(cr.Left, cr.Right) != 0 && Rows.Sum(cr.Top, cr.Bottom) != 0;
        }

        protected internal LayoutPanel PanelFor(Cell.Range.Areas Area)
        {
            // The header intersection, and any other area value including Outside, map to the
            // intersection panel.
            switch (Area)
            {
                case Cell.Range.Areas.ColumnHeaders:
                    return panelColumnHeaders;

                case Cell.Range.Areas.RowHeaders:
                    return panelRowHeaders;

                case Cell.Range.Areas.Cells:
                    return panelCells;

                default:
                    return panelHeaderIntersection;
            }
        }

        /// <summary>
        /// Works in grid coordinates. rcCellDisplay is the cells panel's visible area converted to
        /// grid pixels through its OffsetForArea.
        /// </summary>
        public void ScrollIntoView(Cell.Range cr, bool fSmoothScroll)
        {
            Rectangle rcObject = this.GetRectangle(cr).ToInclusive();
            Rectangle rcCellDisplay = panelCells.ClientToGridRectangle(panelCells.ClientRectangle);

            int scrollVertical = 0;
            // Vertically, the view scrolls down just far enough to show the object's bottom. The
            // result is then capped so the object's top is not hidden under the column headers;
            // this cap also scrolls up when the object lies above the view. With 20-pixel headers
            // and an object at grid top 300, the scroll y is at most 280.
            scrollVertical = ScrollPosition.Y + (rcObject.Bottom > rcCellDisplay.Bottom ? rcObject.Bottom - rcCellDisplay.Bottom : 0);
            if (scrollVertical > rcObject.Top - panelColumnHeaders.Height) scrollVertical = rcObject.Top - panelColumnHeaders.Height;

            // Horizontally, an object at or left of the view's left edge scrolls left by the gap,
            // and one past the right edge scrolls right by the overflow. Otherwise x is unchanged.
            // When the object is wider than the view, the left edge takes priority.
            Point pt = new Point(
                ScrollPosition.X + 
                    (rcObject.Left <= rcCellDisplay.Left ? -(rcCellDisplay.Left - rcObject.Left) :
                        rcObject.Right > rcCellDisplay.Right ? rcObject.Right - rcCellDisplay.Right : 0),
                scrollVertical);

            // Smooth scrolling animates towards pt through AnimatedSmoothScroll. Otherwise the
            // ScrollPosition setter clamps pt and repaints at once.
            if (fSmoothScroll) 
                AnimatedSmoothScroll.SmoothScroll(this, pt);
            else
            {
                ScrollPosition = pt;
            }
        }

        /// <summary>
        /// The preferred height is the full height of all rows and header rows less one shared
        /// border pixel, plus a horizontal scrollbar when the width needs one. The width is left as
        /// proposed, and a negative proposed width is replaced by the current width before the
        /// scrollbars are decided.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            if (proposedSize.Width < 0)
                proposedSize.Width = Width;
            bool x, y;
            DetermineScrollbars(proposedSize, out x, out y);
            return new Size(proposedSize.Width, Rows.Extent + Rows.ExtentHeaders - 1 + (x ? ScrollBarSize : 0));
        }

        /// <summary>
        /// The public way to get a range's grid-coordinate rectangle. Derived grids change the
        /// geometry by overriding VirtualToScreen.
        /// </summary>
        public Rectangle GetRectangle(Cell.Range cr)
        {
            return VirtualToScreen(cr);
        }

        /// <summary>
        ///    Invalidate a range of cells on the grid.  
        /// </summary>
        /// <param name="cr">
        ///    Range which includes the cells to be repainted
        /// </param>
        public void Invalidate(Cell.Range cr)
        {
            // Ranges that are invalid or reach outside the grid, including Cell.Range.None, are
            // ignored. The grid rectangle is converted and clipped separately for each of the four
            // panels, so a range spanning headers and cells repaints in every panel that shows
            // part of it.
            if (cr.IsValid && cr.Within(AllCellsWithHeaders))
            {
                Rectangle rc = GetRectangle(cr).InflateBy(1, 1, 0, 0);

                base.Invalidate(panelCells.GridToClippedClientRectangle(rc));
                base.Invalidate(panelColumnHeaders.GridToClippedClientRectangle(rc));
                base.Invalidate(panelRowHeaders.GridToClippedClientRectangle(rc));
                base.Invalidate(panelHeaderIntersection.GridToClippedClientRectangle(rc));
            }
        }

        /// <summary>
        /// The whole control is invalidated first. The parts of cr lying in the requested header
        /// areas are then invalidated after expanding them to merged ranges. crRows holds the part
        /// in the column headers and crColumns the part in the row headers.
        /// </summary>
        public void InvalidateWithHeaders(Cell.Range cr, Cell.Range.Areas aHeaders)
        {
            Invalidate();
            Cell.Range crRows = ((aHeaders & Cell.Range.Areas.ColumnHeaders) == Cell.Range.Areas.ColumnHeaders) ? Cell.Range.Intersect(cr, ColumnHeaderCells) : Cell.Range.None;

            Cell.Range crColumns = ((aHeaders & Cell.Range.Areas.RowHeaders) == Cell.Range.Areas.RowHeaders) ? Cell.Range.Intersect(cr, RowHeaderCells) : Cell.Range.None;

            if (crRows.IsValid)
                Invalidate(ExpandToMerged(crRows));
            if (crColumns.IsValid)
                Invalidate(ExpandToMerged(crColumns));
        }

        /// <summary>
        /// The editor rectangle, in control client coordinates. The cell's grid rectangle is mapped
        /// through its area's panel and clipped to it, then shrunk by one pixel on each side so it
        /// sits inside the grid lines. An 80 x 20 cell at client (100, 40) gives (101, 41, 78, 18).
        /// </summary>
        public Rectangle GetCellInternalRectangle(Cell.Range cr)
        {
            Rectangle rc = PanelFor(cr.Area).GridToClippedClientRectangle(GetRectangle(cr));
            return new Rectangle(rc.X + 1, rc.Y + 1, rc.Width - 2, rc.Height - 2);
        }

        /// <summary>
        /// Each row is widened to the full grid width including the header columns, which
        /// PaintCellsGrid needs to draw full-length lines.
        /// </summary>
        public IEnumerable<Cell.Range> IterateEntireRows(Cell.Range cr) {
            for (int r = cr.Top; r < cr.Bottom; r++) {
                yield return new Cell.Range(-Columns.CountHeaders, r, Columns.CountHeaders + Columns.Count, 1);
            }
        }

        public Cell.Range EntireRow(int r) {
            return new Cell.Range(-Columns.CountHeaders, r, Columns.CountHeaders + Columns.Count, 1);
        }

        public IEnumerable<Cell.Range> IterateEntireColumns(Cell.Range cr) {
            for (int c = cr.Left; c < cr.Right; c++) {
                yield return new Cell.Range(c, -Rows.CountHeaders, 1, Rows.CountHeaders + Rows.Count);
            }
        }

        /// <summary>
        /// Expands each 1 x 1 cell to its merged range and yields the ranges that have non-zero
        /// size. Top and Left hold the largest top and left seen so far, with Left reset for each
        /// row. A merged range is yielded only when its top-left is not before them. Hidden merged
        /// ranges still advance the trackers but are not yielded.
        /// </summary>
        public IEnumerable<Cell.Range> IterateMergedCells(Cell.Range rg)
        {
            int Top = -int.MaxValue;
            for (int r = rg.Top; r < rg.Bottom; r++)
            {
                int Left = -int.MaxValue;
                for (int c = rg.Left; c < rg.Right; c++)
                {
                    Cell.Range cr = ExpandToMerged(new Cell.Range(c, r, 1, 1));
                    if (cr.Left >= Left && cr.Top >= Top)
                    {
                        Top = Math.Max(Top, cr.Top);
                        Left = Math.Max(Left, cr.Left);

                        if (GetWidth(cr) > 0 && GetHeight(cr) > 0)
                            yield return cr;
                    }
                    // The loop's c++ then lands on the first column right of the merged range, so
                    // a horizontal merge is not revisited in the same row. For a 1 x 1 cell this
                    // is simply the next column.
                    c = cr.Right - 1; // next time will be +1 so we'll start at the right of this cell
                }
            }
        }

        /// <summary>
        /// Yields one range per row of rg, limited to rg's columns, and skips hidden rows with zero
        /// height. Copy, cut and clear work from these rows.
        /// </summary>
        public IEnumerable<Cell.Range> IterateRows(Cell.Range rg)
        {
            for (int r = rg.Top; r < rg.Bottom; r++)
            {
                Cell.Range cr = new Cell.Range(rg.Left, r, rg.Width, 1);
                if (GetHeight(cr) > 0)
                    yield return cr;
            }
        }

        /// <summary>
        ///    Returns the cell which overlaps the point xy where xy = (0,0) is the top left of the grid
        /// </summary>
        /// <param name="xy">
        ///    grid location
        /// </param>
        /// <returns>
        ///    cell which overlaps the location
        /// </returns>
        public Cell.Range FindCell(Point xy)
        {
            return FindCell(xy, false, false);
        }

        /// <summary>
        ///    Returns the cells which overlap rectangle rc
        /// </summary>
        /// <param name="rc">
        ///    grid rectangle
        /// </param>
        /// <returns>
        ///    cells which overlap the rectangle
        /// </returns>
        public Cell.Range FindCells(Rectangle rc)
        {
            // The top-left comes from the cell under the rectangle's location. The exclusive
            // bottom-right comes from the cell at its right and bottom edge, found with
            // FindCellOrLast, so a rectangle extending past the grid stops at the last cell.
            Cell.Range cr = FindCell(rc.Location);
            Cell.Reference from = cr.TopLeft;
            Cell.Reference to = FindCellOrLast(new Point(rc.Right, rc.Bottom)).BottomRight;

            Cell.Range crOverlapping = Cells(from, to);

            return crOverlapping;
        }

        /// <summary>
        ///    Returns the cell which overlaps the point xy where xy = (0,0) is the top left of the grid.  If xy is beyond the grid, this function returns the last cell.  
        /// </summary>
        /// <param name="xy">
        ///    grid location
        /// </param>
        /// <returns>
        ///    cell which overlaps the location
        /// </returns>
        public Cell.Range FindCellOrLast(Point xy)
        {
            return FindCell(xy, true, false);
        }

        /// <summary>
        ///    Returns the cell whose top left corner is nearest to the point xy where xy = (0,0) is the top left of the grid
        /// </summary>
        /// <param name="xy">
        ///    grid location
        /// </param>
        /// <returns>
        ///    cell nearest to the location
        /// </returns>
        public Cell.Range FindNearestCell(Point xy)
        {
            return FindCell(xy, false, true);
        }

        /// <summary>
        ///    Returns the cell which overlaps the point xy where xy = (0,0) is the top left of the grid
        /// </summary>
        /// <param name="xy">
        ///    grid location
        /// </param>
        /// <param name="fIncludePointIfOutside">
        ///    if true, this function will return the first or last cell when xy lies before or beyond the cells
        /// </param>
        /// <param name="fRoundToNearest">
        ///    if true rounds to the nearest cell boundary
        /// </param>
        /// <returns>
        ///    cell which overlaps the location
        /// </returns>
        public virtual Cell.Range FindCell(Point xy, bool fIncludePointIfOutside, bool fRoundToNearest)
        {
            // Scans the columns from the first header, with w as the running left edge, and for
            // the first column that holds xy.X scans the rows the same way. The last column and
            // row accept one extra pixel, so the closing border line belongs to them. With
            // fIncludePointIfOutside, a point past the last column or row snaps to it, and one
            // before the left or top edge snaps to column or row 0.
            int c = -Columns.CountHeaders;
            for (int w = 0; c < Columns.Count; w += Columns[c], c++)
            {
                if (xy.X < w || xy.X >= w + Columns[c] + (c == Columns.Count - 1 ? 1 : 0))
                    if (!fIncludePointIfOutside || c != Columns.Count - 1 && (c != 0 || xy.X >= w))
                        continue;

                int r = -Rows.CountHeaders;
                for (int h = 0; r < Rows.Count; h += Rows[r], r++)
                {
                    if (xy.Y < h || xy.Y >= h + Rows[r] + (r == Rows.Count - 1 ? 1 : 0))
                        if (!fIncludePointIfOutside || r != Rows.Count - 1 && (r != 0 || xy.Y >= h))
                            continue;

                    // With fRoundToNearest, the index moves on to the next cell when the point
                    // lies in the far half. For an 80-pixel column starting at w = 160, x = 199
                    // stays in that column and x = 200 moves to the next. The result is a 1 x 1
                    // range that is not expanded to merged cells.
                    return Cells((fRoundToNearest && xy.X >= w + Columns[c] / 2) ? c + 1 : c, (fRoundToNearest && xy.Y >= h + Rows[r] / 2) ? r + 1 : r);
                }
                // Only the first matching column is tried. If none of its rows match, the break
                // ends the search and Cell.Range.None is returned.
                break;
            }

            return Cell.Range.None;
        }

        /// <summary>
        ///    Cell size has changed (ie after more data entered into a display cell), so make sure we are sized nicely
        /// </summary>
        /// <param name="cr">
        ///    Range to autosize
        /// </param>
        public virtual void AutosizeCells(Cell.Range cr, bool fReset)
        {
            // With AutohideUnused, each column of cr is hidden when every body row of that column
            // is unused, and each row of cr is hidden when every body column of that row is
            // unused. Each scan stops at the first used cell. Nothing is made visible again here,
            // and without AutohideUnused the base implementation does nothing.
            if (AutohideUnused)
            {
                for (int c = 0; c < cr.Columns; c++)
                {
                    bool fAllEmpty = true;
                    for (int r = 0; fAllEmpty && r < Rows.Count; r++)
                    {
                        // Each column of cr is checked over every row of the grid.
                        Cell.Range crCell = Cells(cr.Left + c, r);
                        if (!GetCellHandler(crCell).IsUnused(crCell))
                            fAllEmpty = false;
                    }

                    if (fAllEmpty)
                        Columns[cr.Left + c] = 0;
                }

                for (int r = 0; r < cr.Rows; r++)
                {
                    bool fAllEmpty = true;
                    for (int c = 0; fAllEmpty && c < Columns.Count; c++)
                    {
                        Cell.Range crCell = Cells(c, cr.Top + r);
                        if (!GetCellHandler(crCell).IsUnused(crCell))
                            fAllEmpty = false;
                    }

                    if (fAllEmpty)
                        Rows[cr.Top + r] = 0;
                }
            }
        }

        /// <summary>
        ///    Returns a value specifying there is an active cell
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool HasActiveCell
        {
            get
            {
                return crActive.IsValid;
            }
        }

        /// <summary>
        ///    Gets and sets the active cell.  (Note that the anchor range is set independently by SelectionAnchor)
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), UnitTestVerify]
        public Cell.Range ActiveCell
        {
            get
            {
                return crActive;
            }

            set
            {
                // Setting it counts as user-initiated and collapses the selection onto the new
                // cell. A cell that is outside the allowable range, hidden or not activatable
                // leaves the active cell unchanged.
                SetActiveCell(value, true);
            }
        }

        public void SetActiveCell(Cell.Range rg, bool fUserInitiated)
        {
            SetActiveCell(rg, SelectionType.Select, true, true, fUserInitiated);
        }

        /// <summary>
        /// Starts the two-direction search from (-1,-1). TryMoveTo first steps one column right to
        /// (0,-1), then steps down to row 0 and scans each row left to right. The first activatable
        /// body cell in reading order becomes active even when headers are selectable. If none
        /// exists, the active cell is left as it was.
        /// </summary>
        public void ResetActiveCell()
        {
            Cell.Range cr;
            if (Cells(-1, -1).TryMoveTo(CanActivate, AllowableSelectionRange, 1, 0, 0, 1, out cr))
                SetActiveCell(cr, true);
        }

        /// <summary>
        /// Both overloads call Control.Update, which paints pending invalidated areas at once. The
        /// private one hides the base member inside the class, and the explicit one implements
        /// IScrollable.
        /// </summary>
        private new void Update()
        {
            base.Update();
        }

        void IScrollable.Update()
        {
            base.Update();
        }
        
        /// <summary>
        ///    Make the given cell the active cell
        /// </summary>
        /// <param name="cr">
        ///    New active cell
        /// </param>
        /// <param name="fClearSelection">
        ///    If true, collapse the selection to the active cell
        /// </param>
        /// <param name="fCommitSelection">
        ///    If true, commit the new selection
        /// </param>
        /// <param name="fScrollIntoView">
        ///    If true, scroll the active cell into view
        /// </param>
        /// <returns>
        ///    Returns a value specifying whether the active cell was changed
        /// </returns>
        public bool SetActiveCell(Cell.Range cr, bool fClearSelection, bool fCommitSelection, bool fScrollIntoView)
        {
            // When fClearSelection is false the call uses ExtendSelection, so the anchor stays
            // where it is and the selection stretches to cr.
            return SetActiveCell(cr, fClearSelection ? SelectionType.Select : SelectionType.ExtendSelection, fCommitSelection, fScrollIntoView, true);
        }

        /// <summary>
        /// How setting the active cell changes the selection: Select collapses it to the cell,
        /// ToggleSelect adds or removes the cell's item, ExtendSelection keeps the
        /// anchor so the selection runs from it to the cell (Shift).
        /// </summary>
        public enum SelectionType
        {
            Select,
            ToggleSelect,
            ExtendSelection
        }

        /// <summary>
        /// The cell is accepted only if it lies inside AllowableSelectionRange, has visible size
        /// and can be activated; it is then widened to its merged range. Nothing changes when it
        /// equals the current active cell, or when ending the current edit fails; in that case the
        /// unsaved editor stays over its own cell.
        /// </summary>
        public virtual bool SetActiveCell(Cell.Range cr, SelectionType st, bool fCommitSelection, bool fScrollIntoView, bool fUserInitiated)
        {
            if (cr.Within(AllowableSelectionRange) && IsVisible(cr) && CanActivate(cr))
            {
                cr = ExpandToMerged(cr);

                if (cr != crActive && EditCellEnd(true))
                {
                    // The old active cell and old selection are invalidated before the change, and
                    // the new ones after it, so both the old and new highlights repaint.
                    Cell.Range crOldCell = crActive;
                    if (HasActiveCell)
                        Invalidate(ActiveCell);
                    if (HasSelection)
                        Invalidate(SelectionRange);

                    crActive = cr;
                    Invalidate(crActive);

                    if (HasSelection)
                        Invalidate(SelectionRange);

                    // Unless the call extends the selection and selection is allowed, the anchor
                    // moves onto the new active cell and collapses the selection. It is set
                    // without committing, so CommitSelection runs at most once here, just below.
                    if (st != SelectionType.ExtendSelection || !fAllowSelection)
                        SetSelectionAnchor(crActive, false);

                    if (fCommitSelection)
                        CommitSelection();

                    if (fScrollIntoView)
                        ScrollIntoView(crActive, false);

                    if (!Cell.Range.Same(crOldCell, crActive) || !Focused)
                        OnActiveCellChanged(new Cell.Range.ChangedEventArgs(crOldCell, crActive, fUserInitiated));

                    return true;
                }
            }

            return false;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool HasSelection
        {
            get
            {
                // A selection exists only when it covers more than the active cell. A collapsed
                // anchor, a missing active cell or disabled selection all give false. Enter and
                // Tab use this to decide whether to move.
                return fAllowSelection && SelectionRange.IsValid && HasActiveCell && ActiveCell != SelectionRange;
            }
        }

        /// <summary>
        ///    Gets the selected range of cells
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false), UnitTestVerify]
        public Cell.Range SelectionRange
        {
            get
            {
                // The bounding box of the active cell and the anchor, in either order. An active
                // cell at (2,3) and an anchor at (5,1), both 1 x 1, give (2,1) to (6,4), which is
                // 4 columns by 3 rows. If either is Cell.Range.None, the other is returned.
                return Cell.Range.Union(ActiveCell, SelectionAnchor);
            }
        }

        /// <summary>
        ///    Gets the range of cells you are allowed to select.  
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public virtual Cell.Range AllowableSelectionRange
        {
            get
            {
                // When fAllowActiveCellInHeaders is set, the range starts at the negative header
                // indices so headers become selectable. The end is the body's exclusive column and
                // row counts in both cases.
                return Cells(fAllowActiveCellInHeaders ? -Columns.CountHeaders : 0, fAllowActiveCellInHeaders ? -Rows.CountHeaders : 0, Columns.Count, Rows.Count);
            }
        }

        /// <summary>
        /// PasteValues writes only inside AllowableSelectionRange and compares each clipboard row's
        /// start against this range: a row outside it triggers InsertRows when AllowInsertRows is
        /// true.
        /// </summary>
        public virtual Cell.Range AllowablePasteRange
        {
            get
            {
                return AllowableSelectionRange;
            }
        }

        /// <summary>
        ///    Gets the selected range if there is a selection, otherwise the whole selectable range.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        protected Cell.Range ActiveCellRange
        {
            get
            {
                return HasSelection ? SelectionRange : AllowableSelectionRange;
            }
        }

        /// <summary>
        ///    Gets the cell at the other end of the selected range.  This could be the same as the active cell
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.Range SelectionAnchor
        {
            get
            {
                return crSelectionAnchor;
            }

            set
            {
                SetSelectionAnchor(value, true);
            }
        }

        /// <summary>
        /// The selection is invalidated before and after the change, so the old and new bounding
        /// boxes both repaint. The anchor is stored widened to its merged range. Setting the same
        /// value does nothing, and does not commit either.
        /// </summary>
        protected void SetSelectionAnchor(Cell.Range value, bool fCommitSelection)
        {
            if (value != crSelectionAnchor)
            {
                Invalidate(SelectionRange);
                crSelectionAnchor = ExpandToMerged(value);
                Invalidate(SelectionRange);

                if (fCommitSelection)
                    CommitSelection();
            }
        }

        /// <summary>
        /// Collapses the selection by moving the anchor onto the active cell. The SelectionAnchor
        /// setter also commits the result.
        /// </summary>
        public void ClearSelection()
        {
            SelectionAnchor = ActiveCell;
        }

        public void SelectAll()
        {
            // The active cell becomes the first activatable cell found scanning rows down from the
            // top-left of the allowable range. The anchor becomes the last one found scanning rows
            // up from the bottom-right. Each keeps its current value if no such cell exists. The
            // anchor must be set second, because setting the active cell collapses the anchor onto
            // it.
            ActiveCell = Cells(new Cell.Reference(AllowableSelectionRange.from.Column - 1, AllowableSelectionRange.from.Row - 1)).TryMoveTo(CanActivate, AllowableSelectionRange, 1, 0, 0, 1, ActiveCell);
            SelectionAnchor = Cells(new Cell.Reference(AllowableSelectionRange.to.Column, AllowableSelectionRange.to.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, -1, 0, 0, -1, SelectionAnchor);
        }

        /// <summary>
        ///    Save the selected range.  This routine does not commit data from the edit cell control.
        /// </summary>
        protected virtual void CommitSelection()
        {
        }

        /// <summary>
        ///    Start an in-place edit of the active cell.
        /// </summary>
        public void EditCell()
        {
            EditCell(null);
        }

        /// <summary>
        ///    Start an in-place edit of the active cell.
        /// </summary>
        /// <param name="strStartEdit">
        ///    Specifies the text to start editing with, if any.
        /// </param>
        public void EditCell(string strStartEdit)
        {
            // A null or empty start text counts as an F2 edit; any other text is a keypress edit
            // starting with that text, as OnKeyPress does for the first typed character.
            // Backspace's ClearCellThenEdit passes "", which counts as F2 but still gives the
            // handler the empty text.
            EditCell(strStartEdit, string.IsNullOrEmpty(strStartEdit) ? Cell.StartEditWith.F2 : Cell.StartEditWith.Keypress, default(Point), Keys.None);
        }

        /// <summary>
        ///    Start an in-place edit of the active cell.  The editor is positioned on top of the cell.
        /// </summary>
        /// <param name="strStartEdit">
        ///    This string specifies the value to use in the cell during editing.  If null, the editor starts with the contents of the cell
        /// </param>
        /// <param name="sew">
        ///    Specifies what started the edit (mouse click, context menu, key press, delete contents).  
        /// </param>
        /// <param name="xyMouse">
        ///    the mouse location within the cell when the edit was started by the mouse
        /// </param>
        /// <param name="keyStartEdit">
        ///    If the edit was started by a keypress this specifies the key which triggered the edit (for example, F4)
        /// </param>
        public void EditCell(string strStartEdit, Cell.StartEditWith sew, Point xyMouse, Keys keyStartEdit)
        {
            // Runs only when there is an active cell whose handler allows editing. The cell is
            // scrolled into view first, so the editor is placed over visible pixels. If an editor
            // is already open, this call ends that edit with a save instead of starting another.
            if (HasActiveCell && GetCellHandler(ActiveCell).CanEdit(ActiveCell))
            {
                ScrollIntoView(ActiveCell, false);

                if (ctrlEditCell != null)
                    EditCellEnd(true);

                else if ((ctrlEditCell = GetCellHandler(ActiveCell).StartEdit(ActiveCell, this, strStartEdit, sew, xyMouse, keyStartEdit)) != null)
                {
                    // The handler's StartEdit returns null when it opens no editor. A returned
                    // editor takes the grid's font and, unless it is a top-level Form, becomes a
                    // child of the grid so its bounds are in the grid's client coordinates.
                    ctrlEditCell.Font = Font;

                    if (!(ctrlEditCell is System.Windows.Forms.Form))
                        ctrlEditCell.Parent = this;

                    // StartedEditWith is recorded before the editor is shown, because WantsKey
                    // checks it to decide whether arrow keys belong to the editor.
                    StartedEditWith = sew;

                    // The editor is positioned over the cell's internal rectangle before it is
                    // made visible. Its events are then hooked, so hiding it, keys the grid
                    // handles and loss of focus all return to the grid.
                    RepositionCellEditor();
                    ctrlEditCell.Visible = true;

                    ctrlEditCell.VisibleChanged += CellEditorControl_VisibleChanged;
                    ctrlEditCell.KeyDown += CellEditorControl_KeyDown;
                    ctrlEditCell.LostFocus += CellEditorControl_LostFocus;
                    
                    Stdlib.W32.User.SendMessage(ctrlEditCell.Handle, 0x0007, IntPtr.Zero, IntPtr.Zero);
                }
            }
        }

        private void ctrlEditCell_GotFocus(object sender, EventArgs e)
        {

        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Cell.StartEditWith StartedEditWith { get; private set; }


        [Category("Ixmera")]
        public event QueryCanEditHandler QueryCanEdit;

        public delegate bool QueryCanEditHandler(object sender, EventArgs e);

        /// <summary>
        /// With no QueryCanEdit subscriber, edits are allowed. With several subscribers, invoking
        /// the delegate returns only the last handler's answer.
        /// </summary>
        protected virtual bool OnQueryCanEdit()
        {
            return QueryCanEdit == null || QueryCanEdit(this, EventArgs.Empty);
        }


        [Category("Ixmera")]
        public event QueryCanDeleteHandler QueryCanDelete;

        public delegate bool QueryCanDeleteHandler(object sender, CellContents d);

        /// <summary>
        /// Empty contents never trigger the question, so clearing or pasting over empty cells needs
        /// no confirmation. Otherwise a subscriber decides, and with no subscriber the delete goes
        /// ahead.
        /// </summary>
        protected virtual bool OnQueryCanDelete(CellContents d)
        {
            return d == CellContents.Empty || QueryCanDelete == null || QueryCanDelete(this, d);
        }

        /// <summary>
        ///    Terminate the cell editing - with or without save
        /// </summary>
        /// <param name="fSaveEditedValue">
        ///    If true, the edited value will be saved otherwise it is discarded (but the editor is always hidden)
        /// </param>
        /// <returns>
        ///    Returns false if saving the value failed
        /// </returns>
        public bool EditCellEnd(bool fSaveEditedValue)
        {
            // Saves the value and hides the editor. EditCellCommit below saves but leaves the
            // editor open.
            return EditCellEnd(fSaveEditedValue, false, true);
        }

        public bool EditCellCommit()
        {
            return EditCellEnd(true, false, false);
        }

        protected override void OnValidating(System.ComponentModel.CancelEventArgs e)
        {
            base.OnValidating(e);
            // A failed commit cancels validation, which in WinForms keeps focus from moving away
            // from the grid.
            if (!EditCellCommit())
                e.Cancel = true;
        }

        /// <summary>
        /// Re-entry guard. Work done inside EditCellEnd, such as saving or changing focus, may call
        /// back into it; while the flag is set, those nested calls return true without doing
        /// anything.
        /// </summary>
        bool fEditCellEndInvoked;

        public bool EditCellEnd(bool fSaveEditedValue, bool fSetAllCells, bool fEndEdit)
        {
            if (!fEditCellEndInvoked)
            {
                try
                {
                    fEditCellEndInvoked = true;

                    // With no active cell or no editor there is nothing to save, and the call
                    // succeeds.
                    if (HasActiveCell && ctrlEditCell != null)
                    {
                        Cell.Range cr = ActiveCell;

                        if (fSaveEditedValue)
                        {
                            // SaveEdit writes the editor's value, passing fSetAllCells for the
                            // Ctrl+Enter case, and may throw. The autosize pass afterwards hides
                            // columns or rows that have become unused.
                            GetCellHandler(cr).SaveEdit(cr, ctrlEditCell, fSetAllCells);
                            AutosizeCells(cr, false);
                        }

                        if (fEndEdit)
                        {
                            // The handlers are detached before the grid takes focus and the editor
                            // is hidden, so those steps do not re-enter through VisibleChanged or
                            // LostFocus. The grid is focused before the editor disappears, so
                            // focus stays within the control.
                            ctrlEditCell.VisibleChanged -= CellEditorControl_VisibleChanged;
                            ctrlEditCell.KeyDown -= CellEditorControl_KeyDown;
                            ctrlEditCell.LostFocus -= CellEditorControl_LostFocus;
                            this.Focus();

                            ctrlEditCell.Visible = false;
                            if (!(ctrlEditCell is System.Windows.Forms.Form))
                                ctrlEditCell.Parent = null;
                            // Clearing ctrlEditCell switches Mode back to NotEditing.
                            ctrlEditCell = null;
                        }

                        Invalidate(cr);
                    }

                    return true;
                }
                catch (Exception e)
                {
                    // A failed save is reported through HandleException, which may rethrow.
                    // Otherwise the method returns false, and callers such as SetActiveCell and
                    // ExecuteAction then stay on the cell.
                    if (e is System.Reflection.TargetInvocationException)
                        e = e.InnerException;

                    HandleException(e);

                    return false;
                }
                finally
                {
                    // The guard is reset even when HandleException rethrows.
                    fEditCellEndInvoked = false;
                }
            }
            else return true;
        }

        /// <summary>
        /// An editor that becomes hidden without going through EditCellEnd ends the edit with a
        /// save.
        /// </summary>
        private void CellEditorControl_VisibleChanged(object sender, EventArgs e)
        {
            if (!ctrlEditCell.Visible)
                EditCellEnd(true);
        }

        /// <summary>
        /// Called after layout and scrolling changes so an open editor follows its cell. The
        /// handler's PositionEditor sets the final bounds from the cell's internal rectangle.
        /// </summary>
        protected void RepositionCellEditor()
        {
            if (ctrlEditCell != null)
                GetCellHandler(ActiveCell).PositionEditor(ctrlEditCell, GetCellInternalRectangle(ActiveCell));
        }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Control EditControl
        {
            get
            {
                return ctrlEditCell;
            }
        }

        /// <summary>
        /// Overridable row insertion; the base does nothing. PasteValues checks AllowInsertRows
        /// before calling it, while the InsertRow key action calls it directly.
        /// </summary>
        protected virtual void InsertRows(Cell.Range cr, int cInsert)
        {

        }

        protected virtual bool AllowInsertRows
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Called by the DeleteRow action with the selection and its row count; the base does
        /// nothing.
        /// </summary>
        protected virtual void RemoveRows(Cell.Range cr, int cRemove)
        {

        }

        protected virtual bool AllowRemoveRows
        {
            get
            {
                return false;
            }
        }

        #region Layout
        /// <summary>
        ///    Return the desired cursor for the given area
        /// </summary>
        /// <param name="a">
        ///    Area for the cursor
        /// </param>
        /// <returns>
        ///    the desired cursor for the given area
        /// </returns>
        protected virtual Cursor AreaCursor(Cell.Range.Areas a)
        {
            // The base Cell.GetCursor asks this for the area of the cell under the mouse.
            return Cursors.Default;
        }

        /// <summary>
        ///    Find the panel containing the given point
        /// </summary>
        /// <param name="xy">
        ///    client point
        /// </param>
        /// <returns>
        ///    the panel which overlaps the given point
        /// </returns>
        protected LayoutPanel FindPanel(Point xy)
        {
            // The panels are tested in order against their bounds in client coordinates. A point
            // over a scrollbar or the bottom-right gap returns null, and CreateMouseEvent then
            // leaves the coordinates unadjusted.
            if (panelCells.Bounds.Contains(xy)) return panelCells;
            if (panelColumnHeaders.Bounds.Contains(xy)) return panelColumnHeaders;
            if (panelRowHeaders.Bounds.Contains(xy)) return panelRowHeaders;
            if (panelHeaderIntersection.Bounds.Contains(xy)) return panelHeaderIntersection;
            return null;
        }

        protected virtual Rectangle PanelLayoutRectangle
        {
            get
            {
                return ClientRectangle;
            }
        }

        public event EventHandler BeforeLayout;

        /// <summary>
        /// BeforeLayout handlers run first, so they see and may change state before LayoutInternal
        /// sizes the panels.
        /// </summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            if (BeforeLayout != null)
                BeforeLayout(this, EventArgs.Empty);

            LayoutInternal();
            base.OnLayout(levent);
        }

        public new void PerformLayout()
        {
            base.PerformLayout();
        }

        public new void PerformLayout(Control c, string s)
        {
            base.PerformLayout(c, s);
        }

        /// <summary>
        /// Order matters here. Scrollbar visibility is decided first because it reduces the room
        /// for the panels. The panels are sized next, the scrollbars then get their ranges from the
        /// panel positions, and only after that is ScrollPosition re-applied.
        /// </summary>
        protected virtual void LayoutInternal()
        {
            Rectangle rc = PanelLayoutRectangle;

            DetermineScrollbars(rc);
            Rectangle rcCellsFull = GetRectangle(AllCells);
            int xHeaders = Columns.ExtentHeaders;
            int yHeaders, wCells, hCells;
            Rectangle rcHeaderExtent = GetRectangle(ColumnHeaderCells);
            yHeaders = rcHeaderExtent.Height;
            wCells = rcCellsFull.Width;
            hCells = rcCellsFull.Height;

            // The cells panel sits right of the row headers and below the column headers. Its size
            // is the smaller of the content size and the remaining room less any visible
            // scrollbar. The header panels share its width or height, so they scroll in step with
            // it.
            panelCells.Bounds = new Rectangle(
                                            rc.X + xHeaders,
                                            rc.Y + yHeaders,
                                            Math.Min(wCells, rc.Width - xHeaders - (vscrollbar.Visible ? ScrollBarSize : 0)),
                                            Math.Min(hCells, rc.Height - yHeaders - (hscrollbar.Visible ? ScrollBarSize : 0)));
            panelColumnHeaders.Bounds = new Rectangle(panelCells.Location.X, rc.Y, panelCells.Width, yHeaders);
            panelRowHeaders.Bounds = new Rectangle(rc.X, panelCells.Location.Y, xHeaders, panelCells.Height);
            panelHeaderIntersection.Bounds = new Rectangle(rc.X, rc.Y, xHeaders, yHeaders);

            // Each scrollbar's Maximum is the content's far edge in client pixels, that is, the
            // panel's offset plus the content size. The ScrollPosition setter subtracts the
            // panel's size and position from it to get the largest scroll offset.
            LayoutScrollbar(hscrollbar, new Rectangle(0, rc.Bottom - ScrollBarSize, panelCells.Bounds.Right, ScrollBarSize), panelCells.Location.X + wCells);
            LayoutScrollbar(vscrollbar, new Rectangle(rc.Right - ScrollBarSize, 0, ScrollBarSize, panelCells.Height + panelColumnHeaders.Height), panelCells.Location.Y + hCells);

            // Re-applying the scrollbar values through the setter clamps the scroll position to
            // the new extent after a resize.
            ScrollPosition = new Point(hscrollbar.Value, vscrollbar.Value);

            // After autosizing, an active cell or anchor that has become hidden or out of range is
            // replaced. The active cell is then brought into view and the editor moved to follow
            // it.
            AutosizeCells(AllCells, true);
            ResetActiveCellSelection();

            if (HasActiveCell) ScrollIntoView(ActiveCell, false);

            RepositionCellEditor();

            Invalidate();
        }

        /// <summary>
        /// The active cell is chosen again when it is outside the grid or can no longer be
        /// activated. In the same situations the anchor falls back onto the active cell, which
        /// collapses the selection.
        /// </summary>
        protected void ResetActiveCellSelection()
        {
            Cell.Range cr = AllCellsWithHeaders;
            if (!cr.Contains(ActiveCell) || !CanActivate(ActiveCell))
                ResetActiveCell();
            if (!cr.Contains(SelectionAnchor) || !CanActivate(SelectionAnchor))
                SelectionAnchor = ActiveCell;
        }

        /// <summary>
        /// Stores the decision in the two protected flags and shows or hides the scrollbars to
        /// match.
        /// </summary>
        protected void DetermineScrollbars(Rectangle rcDisplay)
        {
            DetermineScrollbars(rcDisplay.Size, out _hasHorizontalScroll, out _hasVerticalScroll);
            hscrollbar.Visible = _hasHorizontalScroll;
            vscrollbar.Visible = _hasVerticalScroll;
        }

        /// <summary>
        /// Decides in three steps because each bar takes room from the other direction: horizontal
        /// without a vertical bar, then vertical allowing for that horizontal bar, then horizontal
        /// again allowing for the vertical one. The totals drop one pixel for the shared border.
        /// For 500 x 400 content in 480 x 420 with 17-pixel bars: h = 499 &gt; 480 is true, v = 399
        /// &gt; 403 is false, and h stays true.
        /// </summary>
        protected virtual void DetermineScrollbars(Size rc, out bool h, out bool v)
        {
            Rectangle r = GetRectangle(AllCellsWithHeaders);
            int wTotal = r.Width - 1, hTotal = r.Height - 1;

            h = wTotal > rc.Width;
            v = hTotal > rc.Height - (h ? ScrollBarSize : 0);
            h = wTotal > rc.Width - (v ? ScrollBarSize : 0);
        }

        /// <summary>
        /// LargeChange is the visible length of the bar, so a page click moves by one screen.
        /// SmallChange is fixed at 32 pixels.
        /// </summary>
        private void LayoutScrollbar(ScrollBarBase sb, Rectangle rc, int cExtent)
        {
            sb.Bounds = rc;
            sb.Minimum = 0;
            sb.Maximum = cExtent;
            sb.LargeChange = Math.Max(0, (sb is HorizontalScrollBar) ? rc.Width : rc.Height);
            sb.SmallChange = 32;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public Point ScrollPosition
        {
            get
            {
                return ptScrollPosition;
            }

            // Each axis is clamped between 0 and the scrollbar Maximum less the cells panel's
            // size, its offset and one more pixel. Since Maximum is the content's far edge, 1000
            // pixels of content in a 400-pixel panel allow x up to 599. An unchanged clamped value
            // does nothing, which breaks the loop with the scrollbar ValueChanged handlers.
            set
            {
                Point ptNewScroll = new Point(
                    value.X.Bound(0, Math.Max(0, hscrollbar.Maximum - panelCells.Width - panelCells.Location.X - 1)),
                    value.Y.Bound(0, Math.Max(0, vscrollbar.Maximum - panelCells.Height - panelCells.Location.Y - 1)));

                if (ScrollPosition != ptNewScroll)
                {
                    ScrollTo(
                        new Point(value.X.Bound(0, Math.Max(0, hscrollbar.Maximum - panelCells.Width - panelCells.Location.X - 1)),
                                 value.Y.Bound(0, Math.Max(0, vscrollbar.Maximum - panelCells.Height - panelCells.Location.Y - 1)))
                    );

                    // The bars are synced to the stored position only while it is below their
                    // Maximum.
                    if (ptScrollPosition.X < hscrollbar.Maximum)
                        hscrollbar.Value = ptScrollPosition.X;
                    if (ptScrollPosition.Y < vscrollbar.Maximum)
                        vscrollbar.Value = ptScrollPosition.Y;

                    Cursor.Position = Cursor.Position; // force update	
                    // Update paints the invalidated panels before the setter returns.
                    Update();
                }
            }
        }

        /// <summary>
        /// Stores the new offset and invalidates the whole control. When the cells panel has no
        /// area the offset is not stored, and ScrollPosition keeps its old value. The deltas are
        /// bounded to one panel size, but only whether they are non-zero matters here.
        /// </summary>
        private void ScrollTo(Point ptScrollTo)
        {
            int dx = ScrollPosition.X - ptScrollTo.X;
            int dy = ScrollPosition.Y - ptScrollTo.Y;

            dx = dx.Bound(-panelCells.Width, panelCells.Width);
            dy = dy.Bound(-panelCells.Height, panelCells.Height);

            if (dx != 0 || dy != 0)
            {
                if (panelCells.Height > 0 && panelCells.Width > 0)
                {
                    ptScrollPosition = ptScrollTo;

                    Invalidate(); // Scrolling may be causing the window to resize
                }
            }
        }
        #endregion

        #region Painting
        protected static Cursor cursorMove = new Cursor(new MemoryStream(Resources.PointerMove));
        public static Brush brBackground = Brushes.White;
        private static readonly Glyph backgroundGlyph = SkinManager.GetGlyph("Panel.Normal.Background");
        public static Brush brReadOnlyCellBackground = IxmeRa.Stdlib.GDI.Paint.CreateBrush(Color.FromArgb(240, 240, 240));

        /// <summary>
        /// The whole client area is filled white first, which also covers the gap beside the
        /// scrollbars. Each panel then repaints only its own part of the clip rectangle and does
        /// its own translation into grid coordinates.
        /// </summary>
        protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
        {
            base.OnPaint(e);

            // this is the gap in the bottom right
            e.Graphics.FillRectangle(Brushes.White, ClientRectangle);

            panelCells.Paint(e.Graphics, e.ClipRectangle);
            panelColumnHeaders.Paint(e.Graphics, e.ClipRectangle);
            panelRowHeaders.Paint(e.Graphics, e.ClipRectangle);
            panelHeaderIntersection.Paint(e.Graphics, e.ClipRectangle);
        }

        /// <summary>
        /// Paints the given grid range in three layers. First the background and grid lines across
        /// the whole range. Then each visible merged cell through its handler, where PaintWithError
        /// draws any error image and narrows the content area. Last the foreground hook. An invalid
        /// range paints nothing.
        /// </summary>
        protected void PaintCells(Graphics g, Cell.Range cr, Rectangle rcVisible)
        {
            if (cr.IsValid)
            {
                PaintCellsBackground(g, cr);

                foreach (Cell.Range rgMg in IterateMergedCells(cr))
                {
                    GetCellHandler(rgMg).PaintWithError(g, rgMg, rcVisible);
                }

                PaintCellsForeground(g, cr);
            }
        }

        /// <summary>
        /// Fills the range white and draws its grid lines. The lines come from entire rows and
        /// columns, so they also run through the headers, limited by the panel clip.
        /// </summary>
        protected virtual void PaintCellsBackground(Graphics g, Cell.Range cr)
        {
            g.FillRectangle(brBackground, GetRectangle(cr));
            PaintCellsGrid(g, cr, penGrid);
        }

        protected virtual void PaintCellsForeground(Graphics g, Cell.Range cr)
        {
        }

        protected virtual void PaintColumnHeaders(Graphics g, Cell.Range cr, Rectangle rcHeader)
        {
            PaintCells(g, cr, rcHeader);
        }

        protected virtual void PaintRowHeaders(Graphics g, Cell.Range cr, Rectangle rcHeader)
        {
            PaintCells(g, cr, rcHeader);
        }

        protected virtual void PaintIntersection(Graphics g, Cell.Range cr, Rectangle rcHeader)
        {
            PaintCells(g, cr, rcHeader);
        }

        protected static Brush brushSelection = IxmeRa.Stdlib.GDI.Paint.CreateBrush(Color.FromArgb(150, 186, 209), 0.3);
        protected static Pen penSelectionBorder = new Pen(Color.FromArgb(16, 16, 16), 2);

        /// <summary>
        /// The border is drawn only while the grid, its editor or its context menu has focus. Every
        /// panel's Paint calls this, so the border crosses panel edges using the same grid
        /// coordinates.
        /// </summary>
        protected virtual void PaintActiveSelection(Graphics g)
        {
            if (showSelectionRange && SelectionRange.IsValid && Focused)
            {
                Rectangle rc = GetRectangle(SelectionRange);

                g.DrawRectangle(penSelectionBorder, rc.ToInclusive());
            }
        }

        public Pen penGrid = new Pen(Color.FromArgb(208, 215, 229));
        public static Pen penGridHeader = new Pen(Color.FromArgb(182, 182, 182));
        /// <summary>
        /// Each row draws its line one pixel above its bottom edge, and each column one pixel left
        /// of its right edge, so each cell owns its bottom and right borders. A hidden dimension of
        /// size 0 draws its line over its neighbour's.
        /// </summary>
        protected void PaintCellsGrid(Graphics g, Cell.Range cr, Pen penGrid)
        {
            foreach (Cell.Range crEntireRow in IterateEntireRows(cr))
            {
                Rectangle rcRow = GetRectangle(crEntireRow);
                g.DrawLine(penGrid, rcRow.Left, rcRow.Bottom - 1, rcRow.Right, rcRow.Bottom - 1);
            }

            foreach (Cell.Range crEntireColumn in IterateEntireColumns(cr))
            {
                Rectangle rcColumn = GetRectangle(crEntireColumn);
                g.DrawLine(penGrid, rcColumn.Right - 1, rcColumn.Top, rcColumn.Right - 1, rcColumn.Bottom);
            }
        }
        #endregion

        #region Key handling
        /// <summary>
        /// The first table entry that matches the exact key combination and either Modes.Any or the
        /// current mode wins, so table order decides between duplicates. Unmapped keys give
        /// Action.None, which ExecuteAction treats as not handled.
        /// </summary>
        public KeyMapping.Action DetermineKeyMapping(Keys key)
        {
            foreach (KeyMapping km in kmKeyActionMap)
                if (km.key == key)
                    if (km.mode == Modes.Any || km.mode == Mode)
                        return km.action;

            return KeyMapping.Action.None;
        }

        /// <summary>
        /// The reading-order step used by Enter, Tab and FindNext; overriding it changes all three.
        /// </summary>
        public virtual Cell.Range NextActivatableCell(Cell.Range rg)
        {
            return NextRightDownActivatableCell(rg, this.CanActivate);
        }

        public virtual Cell.Range PreviousActivatableCell(Cell.Range rg)
        {
            return NextLeftUpActivatableCell(rg, this.CanActivate);
        }

        public Cell.Range NextDownActivatableCell(Cell.Range rg)
        {
            return NextDownActivatableCell(rg, this.CanActivate);
        }

        public Cell.Range NextDownActivatableCell(Cell.Range rg, Cell.Range.IsValidCellPredicate pred)
        {
            // MoveTo starts from the 1 x 1 top-left cell. When no activatable cell lies below, the
            // result lands outside AllowableSelectionRange.
            return Cells(rg.TopLeft).MoveTo(pred, AllowableSelectionRange, 0, 1);
        }

        public Cell.Range NextUpActivatableCell(Cell.Range rg)
        {
            return NextUpActivatableCell(rg, this.CanActivate);
        }

        public Cell.Range NextUpActivatableCell(Cell.Range rg, Cell.Range.IsValidCellPredicate pred)
        {
            return Cells(rg.TopLeft).MoveTo(pred, AllowableSelectionRange, 0, -1);
        }

        public Cell.Range NextRightDownActivatableCell(Cell.Range rgStart)
        {
            return NextRightDownActivatableCell(rgStart, this.CanActivate);
        }

        /// <summary>
        /// Looks right along the current row first. If nothing qualifies, it restarts just before
        /// the row's left edge, steps down to the next row and scans each following row left to
        /// right. With no candidate anywhere it returns rgStart itself, which FindNext uses to
        /// detect the end.
        /// </summary>
        public Cell.Range NextRightDownActivatableCell(Cell.Range rgStart, Cell.Range.IsValidCellPredicate pred)
        {
            Cell.Range rgNext;
            Cell.Range rg = Cells(rgStart.TopLeft);
            if (!rg.TryMoveTo(pred, AllowableSelectionRange, 1, 0, out rgNext))
            {
                if (!Cells(AllowableSelectionRange.Left - 1, rgStart.Top).TryMoveTo(pred, AllowableSelectionRange, 1, 0, 0, 1, out rgNext))
                    rgNext = rgStart;
            }

            return rgNext;
        }

        public Cell.Range NextLeftUpActivatableCell(Cell.Range rgStart)
        {
            return NextLeftUpActivatableCell(rgStart, this.CanActivate);
        }

        /// <summary>
        /// Mirror of NextRightDownActivatableCell: left along the row first, then from the
        /// allowable right edge upwards row by row, scanning right to left.
        /// </summary>
        public Cell.Range NextLeftUpActivatableCell(Cell.Range rgStart, Cell.Range.IsValidCellPredicate pred)
        {
            Cell.Range rgNext;
            Cell.Range rg = Cells(rgStart.TopLeft);
            if (!rg.TryMoveTo(pred, AllowableSelectionRange, -1, 0, out rgNext))
            {
                if (!Cells(AllowableSelectionRange.Right, rgStart.Top).TryMoveTo(pred, AllowableSelectionRange, -1, 0, 0, -1, out rgNext))
                    rgNext = rgStart;
            }

            return rgNext;
        }

        public Cell.Range TopLeftActivatableCell()
        {
            return TopLeftActivatableCell(this.CanActivate);
        }

        public Cell.Range TopLeftActivatableCell(Cell.Range.IsValidCellPredicate pred)
        {
            // The same reading-order scan as SelectAll. When nothing is activatable it returns the
            // current ActiveCell.
            return Cells(new Cell.Reference(AllowableSelectionRange.from.Column - 1, AllowableSelectionRange.from.Row - 1)).TryMoveTo(pred, AllowableSelectionRange, 1, 0, 0, 1, ActiveCell);
        }

        /// <summary>
        ///    Runs the given action (from the keyboard) on the active cell(s)
        /// </summary>
        /// <param name="action">
        ///    Action to take
        /// </param>
        /// <returns>
        ///    True if the action was handled; for NextCell and PrevCell, true only if the active cell moved
        /// </returns>
        public virtual bool ExecuteAction(KeyMapping.Action action)
        {
            // Edit-related actions run first without ending the current edit. Every other action
            // needs EditCellEnd(true) to save the edit; if that fails, nothing more happens. The
            // return value is true for any action other than None, including those with no case
            // here such as Cancel, so the key counts as handled.
            if (action != KeyMapping.Action.None)
            {
                Cell.Range rgOldCell;

                switch (action)
                {
                    case KeyMapping.Action.CancelCellEdit:
                        EditCellEnd(false);
                        break;

                    case KeyMapping.Action.EndCellEdit:
                        EditCellEnd(true);
                        break;

                    case KeyMapping.Action.StartCellEdit:
                        EditCell();
                        break;

                    case KeyMapping.Action.ClearCell:
                        Clear();
                        break;

                    case KeyMapping.Action.ClearCellThenEdit:
                        EditCell("");
                        break;

                    // Ctrl+Enter saves with fSetAllCells and then closes the editor.
                    case KeyMapping.Action.SetSelectionValues:
                        EditCellEnd(true, true, true);
                        break;

                    default:
                        if (EditCellEnd(true))
                        {
                            rgOldCell = ActiveCell;
                            switch (action)
                            {
                                // With a selection, Enter and Tab leave the active cell in place,
                                // and the false result lets the key go on to other handlers.
                                // Otherwise the next activatable cell in reading order becomes
                                // active. At the last cell NextActivatableCell returns the same
                                // cell, so the result is also false.
                                case KeyMapping.Action.NextCell:
                                    if (!HasSelection) ActiveCell = NextActivatableCell(ActiveCell);
                                    return ActiveCell != rgOldCell;

                                case KeyMapping.Action.PrevCell:
                                    EditCellEnd(true);
                                    if (!HasSelection) ActiveCell = PreviousActivatableCell(ActiveCell);
                                    return ActiveCell != rgOldCell;

                                // Steps one cell at a time past cells that cannot be activated. If
                                // the edge is reached first, the target lies outside
                                // AllowableSelectionRange and the setter ignores it, so the active
                                // cell stays put. Each move collapses the selection.
                                case KeyMapping.Action.MoveUp:
                                    ActiveCell = Cells(ActiveCell.TopLeft).MoveTo(CanActivate, AllowableSelectionRange, 0, -1);
                                    break;

                                case KeyMapping.Action.MoveDown:
                                    ActiveCell = Cells(ActiveCell.TopLeft).MoveTo(CanActivate, AllowableSelectionRange, 0, 1);
                                    break;

                                case KeyMapping.Action.MoveLeft:
                                    ActiveCell = Cells(ActiveCell.TopLeft).MoveTo(CanActivate, AllowableSelectionRange, -1, 0);
                                    break;

                                case KeyMapping.Action.MoveRight:
                                    ActiveCell = Cells(ActiveCell.TopLeft).MoveTo(CanActivate, AllowableSelectionRange, 1, 0);
                                    break;

                                // Ctrl+arrow jumps to the first activatable cell from that edge of
                                // the allowable range, in the same column or row. The search
                                // starts one position outside the edge so the edge cell itself is
                                // tested, and the active cell is kept if nothing qualifies.
                                case KeyMapping.Action.MoveToTop:
                                    ActiveCell = Cells(new Cell.Reference(ActiveCell.Column, AllowableSelectionRange.from.Row - 1)).TryMoveTo(CanActivate, AllowableSelectionRange, 0, 1, ActiveCell);
                                    break;

                                case KeyMapping.Action.MoveToBottom:
                                    ActiveCell = Cells(new Cell.Reference(ActiveCell.Column, AllowableSelectionRange.to.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, 0, -1, ActiveCell);
                                    break;

                                case KeyMapping.Action.MoveToLeft:
                                    // The search starts from one before the left edge.
                                    ActiveCell = Cells(new Cell.Reference(AllowableSelectionRange.from.Column - 1, ActiveCell.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, 1, 0, ActiveCell);
                                    break;

                                case KeyMapping.Action.MoveToRight:
                                    ActiveCell = Cells(new Cell.Reference(AllowableSelectionRange.to.Column, ActiveCell.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, -1, 0, ActiveCell);
                                    break;

                                // Home and End use the two-direction scan. Home finds the first
                                // activatable cell in reading order from the top-left; End finds
                                // the last one, starting at the bottom-right and scanning left,
                                // then up.
                                case KeyMapping.Action.MoveStart:
                                    ActiveCell = Cells(new Cell.Reference(AllowableSelectionRange.from.Column - 1, AllowableSelectionRange.from.Row - 1)).TryMoveTo(CanActivate, AllowableSelectionRange, 1, 0, 0, 1, ActiveCell);
                                    break;

                                case KeyMapping.Action.MoveEnd:
                                    ActiveCell = Cells(new Cell.Reference(AllowableSelectionRange.to.Column, AllowableSelectionRange.to.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, -1, 0, 0, -1, ActiveCell);
                                    break;

                                // The page keys move by the cells panel's height in pixels and
                                // keep the active cell at the same offset from the top of the
                                // view; see ScrollActiveCellBy.
                                case KeyMapping.Action.PageDown:
                                    ScrollActiveCellBy(panelCells.Height, true, true);
                                    break;

                                case KeyMapping.Action.PageUp:
                                    ScrollActiveCellBy(-panelCells.Height, true, true);
                                    break;

                                case KeyMapping.Action.SelectAll:
                                    SelectAll();
                                    break;

                                // The extend actions find the same targets as the move actions,
                                // but call SetActiveCell with fClearSelection false. The anchor
                                // therefore stays put and the selection grows or shrinks towards
                                // the new active cell.
                                case KeyMapping.Action.ExtendSelectionToTop:
                                    SetActiveCell(Cells(new Cell.Reference(ActiveCell.Column, AllowableSelectionRange.from.Row - 1)).TryMoveTo(CanActivate, AllowableSelectionRange, 0, 1, ActiveCell), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionToBottom:
                                    SetActiveCell(Cells(new Cell.Reference(ActiveCell.Column, AllowableSelectionRange.to.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, 0, -1, ActiveCell), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionToLeft:
                                    SetActiveCell(Cells(new Cell.Reference(AllowableSelectionRange.from.Column - 1, ActiveCell.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, 1, 0, ActiveCell), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionToRight:
                                    SetActiveCell(Cells(new Cell.Reference(AllowableSelectionRange.to.Column, ActiveCell.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, -1, 0, ActiveCell), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionToStart:
                                    SetActiveCell(Cells(new Cell.Reference(AllowableSelectionRange.from.Column - 1, AllowableSelectionRange.from.Row - 1)).TryMoveTo(CanActivate, AllowableSelectionRange, 1, 0, 0, 1, ActiveCell), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionToEnd:
                                    SetActiveCell(Cells(new Cell.Reference(AllowableSelectionRange.to.Column, AllowableSelectionRange.to.Row)).TryMoveTo(CanActivate, AllowableSelectionRange, -1, 0, 0, -1, ActiveCell), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionLeft:
                                    SetActiveCell(ActiveCell.MoveTo(CanActivate, AllowableSelectionRange, -1, 0), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionRight:
                                    SetActiveCell(ActiveCell.MoveTo(CanActivate, AllowableSelectionRange, 1, 0), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionUp:
                                    SetActiveCell(ActiveCell.MoveTo(CanActivate, AllowableSelectionRange, 0, -1), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionDown:
                                    SetActiveCell(ActiveCell.MoveTo(CanActivate, AllowableSelectionRange, 0, 1), false, true, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionPageDown:
                                    ScrollActiveCellBy(panelCells.Height, false, true);
                                    break;

                                case KeyMapping.Action.ExtendSelectionPageUp:
                                    ScrollActiveCellBy(-panelCells.Height, false, true);
                                    break;

                                // Insert and Ctrl+Delete pass the selection and its row count,
                                // hidden rows included, to the row hooks.
                                case KeyMapping.Action.InsertRow:
                                    InsertRows(SelectionRange, SelectionRange.Rows);
                                    break;

                                case KeyMapping.Action.DeleteRow:
                                    RemoveRows(SelectionRange, SelectionRange.Rows);
                                    break;

                                case KeyMapping.Action.Paste:
                                    Paste();
                                    break;

                                case KeyMapping.Action.Copy:
                                    Copy();
                                    break;

                                case KeyMapping.Action.Cut:
                                    Cut();
                                    break;
                            }
                        }
                        break;
                }

                Update();
            }

            return action != KeyMapping.Action.None;
        }

        /// <summary>
        /// Moves the active cell about one page of pixels, then scrolls so it keeps its distance
        /// from the top of the view. A positive y is first reduced by one pixel. The target is the
        /// first activatable cell in the column whose edge passes the page distance. Failing that,
        /// it is the last activatable cell towards that end of the column.
        /// </summary>
        private void ScrollActiveCellBy(int y, bool fClearSelection, bool fCommitSelection)
        {
            int dyCells;
            if (y > 0)
                y--;

            Rectangle rc = GetRectangle(ActiveCell);
            // dyCells is the active cell's distance below the current scroll top; it is restored
            // after the move.
            dyCells = rc.Top - ScrollPosition.Y;
            SetActiveCell(ActiveCell.TryMoveTo(IsCellAPageAway, AllowableSelectionRange, 0, y > 0 ? 1 : -1, new Cell.Range(ActiveCell.Column, y > 0 ? AllowableSelectionRange.to.Row : AllowableSelectionRange.from.Row - 1, 1, 1).MoveTo(CanActivate, AllowableSelectionRange, 0, y > 0 ? -1 : 1)), fClearSelection, fCommitSelection, false);

            // For 20-pixel rows, a 200-pixel panel and an active cell at grid top 100, y becomes
            // 199. The first cell whose bottom passes 299 is the one at top 280. The view is then
            // scrolled so that cell sits dyCells below the top, where the old cell was.
            ScrollPosition = new Point(ScrollPosition.X, GetRectangle(ActiveCell).Top - dyCells);

            // Captures y and the original cell rectangle rc. Paging down accepts a cell whose
            // bottom passes the old top plus y; paging up accepts one whose top is above the old
            // bottom plus the negative y. Cells that cannot be activated never qualify.
            bool IsCellAPageAway(Cell.Range cr)
            {
                if (!CanActivate(cr))
                    return false;

                if (y <= 0)
                {
                    Rectangle r = GetRectangle(cr);
                    return r.Top < rc.Bottom + y;
                }
                else
                    return GetRectangle(cr).Bottom > rc.Top + y;
            }
        }

        /// <summary>
        /// Pastes starting at the selection's top-left. With no active cell nothing happens.
        /// </summary>
        public void Paste()
        {
            if (HasActiveCell)
                Paste(SelectionRange);
        }

        public void Cut()
        {
            Cut(IterateSelection);
        }

        public void Copy()
        {
            Copy(IterateSelection);
        }

        /// <summary>
        /// The visible rows of the selection. Copy, cut and clear all work from this, so overriding
        /// it changes what all three act on.
        /// </summary>
        protected virtual IEnumerable<Cell.Range> IterateSelection
        {
            get
            {
                return IterateRows(SelectionRange);
            }
        }

        /// <summary>
        /// A printable character opens the editor with that character as its starting text; by
        /// default this is any code from 32 up except 127. Typing over a cell therefore replaces
        /// its value.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (GetCellHandler(ActiveCell).KeyStartsEdit(e.KeyChar))
            {
                EditCell(e.KeyChar.ToString());
                e.Handled = true;
            }
        }

        /// <summary>
        /// Runs during command-key preprocessing, before the editor's KeyDown. A key that is not an
        /// input key goes to the action table, unless the editor is open and the cell's handler
        /// claims the key through WantsKey. A handled action returns true, so the key goes no
        /// further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!IsInputKey(keyData))
                if (!(Mode == Modes.Editing && GetCellHandler(ActiveCell).WantsKey(keyData)))
                    if (ExecuteAction(DetermineKeyMapping(keyData)))
                        return true;

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// When not editing, a key that the cell handler says starts an edit opens the editor with
        /// that key recorded; in the base Cell that key is F2. Any other key is looked up in the
        /// action table.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);

            if (!e.Handled)
            {
                if (Mode == Modes.NotEditing && ActiveCell.IsValid && GetCellHandler(ActiveCell).KeyStartsEdit(e.KeyData))
                {
                    EditCell(null, Cell.StartEditWith.Keypress, Point.Empty, e.KeyData);
                    e.Handled = true;
                }
                else if (ExecuteAction(DetermineKeyMapping(e.KeyData)))
                    e.Handled = true;
            }
        }

        /// <summary>
        /// Keys pressed inside the editor that the handler does not claim run as grid actions, so
        /// Enter, Tab and Escape work while editing.
        /// </summary>
        protected virtual void CellEditorControl_KeyDown(object sender, KeyEventArgs e)
        {
            if (!GetCellHandler(ActiveCell).WantsKey(e.KeyData) && ExecuteAction(DetermineKeyMapping(e.KeyData)))
                e.Handled = true;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Releasing Shift finishes a keyboard-extended selection, so the selection is committed.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            if (e.KeyData == Keys.ShiftKey)
                CommitSelection();
        }

        /// <summary>
        /// When the pointer is over a cell, the event goes to that cell's handler, whose base
        /// version calls back into OnGridMouseMoveDefault. Mouse down and click use the same
        /// pattern, so handlers can replace or add to the default behaviour.
        /// </summary>
        protected virtual void OnGridMouseMove(GridEventArgs e)
        {
            if (e.IsOverCell)
                GetCellHandler(e.OverCell).OnMouseMove(e);
            else
                OnGridMouseMoveDefault(e);
        }

        /// <summary>
        /// The cursor and the hover cell follow the pointer on every move. The rest of the default
        /// handling is skipped when a handler has marked the event handled.
        /// </summary>
        protected void OnGridMouseMoveDefault(GridEventArgs e)
        {
            if (e.IsOverCell)
            {
                this.Cursor = Cursor.Current = GetCellHandler(e.OverCell).GetCursor(e.OverCell);
                HoverCell = e.OverCell;
            }
            else
            {
                this.Cursor = Cursor.Current = Cursors.Default;
                HoverCell = Cell.Range.None;
            }

            if (!e.IsHandled)
            {
                switch (e.Button)
                {
                    // check for hover over cell and if it contains an error, show a screen tip
                    case MouseButtons.None:
                        // Over a cell with a validation error, the tooltip shows only while the
                        // pointer is on the error image, placed at that image's bottom-right in
                        // client coordinates. Anywhere else over the cell, the tooltip is hidden
                        // after a short delay.
                        if (e.IsOverCell)
                        {
                            Cell.Error err = Validate(e.OverCell);
                            if (err != null)
                            {
                                if (err.ImageDisplayRectangle(GetRectangle(e.OverCell)).Contains(e.Location))
                                {
                                    ScreenTip.Show("Error", err.strMessage, this, e.Panel.GridToClientRectangle(err.ImageDisplayRectangle(GetRectangle(e.OverCell))).BottomRight(), true);
                                    break;
                                }
                            }

                            ScreenTip.HideShortly();
                        }

                        break;

                    // dragging with the left button extends the selection to the cell under the mouse
                    case MouseButtons.Left:
                        // A left drag with capture, while the pointer is still over a cell, moves
                        // the active cell to the cell under it, or to the last cell when the
                        // pointer is past the grid. The anchor is kept, so the selection
                        // stretches, and the new cell is scrolled into view.
                        if (e.HasCaptured && _allowDragExtendSelection)
                        {
                            if (ActiveCell.IsValid && e.IsOverCell)
                            {
                                ScrollIntoView(e.OverCellOrLast, false);
                                SetActiveCell(e.OverCellOrLast, false, true, true);
                                Update();
                            }
                        }

                        break;
                }
            }
        }

        /// <summary>
        /// A change invalidates the old and new hover ranges so their painting can change.
        /// Cell.Range.None is ignored by Invalidate.
        /// </summary>
        protected Cell.Range HoverCell
        {
            get
            {
                return _hoverCell;
            }

            set
            {
                if (_hoverCell != value)
                {
                    Invalidate(_hoverCell.ForRange(_hoverCell.RowRange));
                    _hoverCell = value;
                    Invalidate(_hoverCell.ForRange(_hoverCell.RowRange));
                }
            }
        }
        private Cell.Range _hoverCell;

        /// <summary>
        ///    Given a range which overlaps row or column headers, outputs the range of entire columns or rows that it covers
        /// </summary>
        /// <param name="rg">
        ///    Range which may include headers (even partially)
        /// </param>
        /// <returns>
        ///    Range which covers the entire columns or rows
        /// </returns>
        protected Cell.Range ExpandForHeader(Cell.Range rg)
        {
            // A range in the column headers, with a negative row, becomes its full columns
            // including headers; one in the row headers, with a negative column, becomes its full
            // rows. A header range for column 3, (3,-1) to (4,0), becomes (3,-CountHeaders) to
            // (4,Rows.Count).
            if (rg.from.Row < 0) rg = Cells(rg.ColumnRange);
            if (rg.from.Column < 0) rg = Cells(rg.RowRange);
            return rg;
        }

        /// <summary>
        /// A left release that ends a capture commits the selection made by dragging. Capture is
        /// then released if this panel held it.
        /// </summary>
        protected virtual void OnGridMouseUp(GridEventArgs e)
        {
            if (e.HasCaptured && e.Button == MouseButtons.Left)
                CommitSelection();

            e.ReleaseCapture();
        }

        protected virtual void OnGridMouseDown(GridEventArgs e)
        {
            if (e.IsOverCell)
                GetCellHandler(e.OverCell).OnMouseDown(e);
            else
                OnGridMouseDownDefault(e);
        }

        /// <summary>
        /// The active cell at the last press, and whether that press ended an edit. The click
        /// handler uses both to decide whether the click should start editing.
        /// </summary>
        protected Cell.Range crActiveWhenMouseDown;
        bool _mouseDownEndedEdit;

        /// <summary>
        /// A left press on a cell saves any open edit, captures the mouse for drag-selection and
        /// selects the cell, extending the selection when Shift alone is held. _mouseDownEndedEdit
        /// stays true only when the press ended an edit without moving to another cell, so the
        /// click that follows does not reopen the editor. The grid takes focus after every press.
        /// </summary>
        protected void OnGridMouseDownDefault(GridEventArgs e)
        {
            crActiveWhenMouseDown = ActiveCell;

            _mouseDownEndedEdit = false;
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (e.IsOverCell)
                    {
                        _mouseDownEndedEdit = HasActiveCell && ctrlEditCell != null;
                        EditCellEnd(true);
                        e.Capture();

                        if (ModifierKeys == Keys.Shift)
                            SetActiveCell(e.OverCell, false, true, true);
                        else
                        {
                            if (SetActiveCell(e.OverCell, true, true, true))
                                _mouseDownEndedEdit = false; // the edit ended because we moved to a new cell

                            Update();
                        }
                    }
                    break;
            }

            Focus();
        }

        protected virtual void OnGridMouseClick(GridEventArgs e)
        {
            if (e.IsOverCell)
                GetCellHandler(e.OverCell).OnMouseClick(e);
            else
                OnGridMouseClickDefault(e);
        }

        /// <summary>
        /// A left click starts an edit when the handler says clicks start edits, or when the
        /// clicked cell was already active before the press; a click on another cell only selects
        /// it. A click outside the cell bounds saves and closes any edit.
        /// </summary>
        protected void OnGridMouseClickDefault(GridEventArgs e)
        {
            switch (e.Button)
            {
                case MouseButtons.Left:
                    if (e.IsOverCell && (GetCellHandler(e.OverCell).ClickStartsEdit() || (crActiveWhenMouseDown == ActiveCell && e.OverCell == ActiveCell)) && !_mouseDownEndedEdit)
                        EditCell(null, Cell.StartEditWith.MouseClick, e.LocationWithinCell, Keys.None);
                    else if (!e.IsOverObject)
                        EditCellEnd(true);

                    crActiveWhenMouseDown = Cell.Range.None;
                    break;

                // A right click shows the grid's context menu if there is one. Otherwise it
                // activates the cell and opens its editor, then forwards the right click so the
                // editor shows its own menu.
                case MouseButtons.Right:
                    Stdlib.UI.UI.ContextMenu ctxMenu = GetContextMenu(e);
                    if (ctxMenu != null) ctxMenu.Show(this, e.Location);
                    else if (e.IsOverCell)
                    {
                        ActiveCell = e.OverCell;
                        if (ActiveCell.Contains(e.OverCell))
                        {
                            Update();
                            EditCell(null, Cell.StartEditWith.ContextMenuMouseClick, default(Point), Keys.None);
                            if (EditControl != null)
                                Stdlib.UI.UI.SendMouseClick(EditControl, e.LocationWithinCell, MouseButtons.Right); // show the editor's own context menu
                        }
                    }

                    break;
            }
        }

        /// <summary>
        /// Double-clicking a header cell makes it active first. The cell under the pointer is then
        /// edited if it is the active cell.
        /// </summary>
        protected virtual void OnGridMouseDoubleClick(GridEventArgs e)
        {
            if (e.IsOverCell)
            {
                if ((e.Area & Cell.Range.Areas.InsideHeaders) == Cell.Range.Areas.InsideHeaders)
                    ActiveCell = e.OverCell;
                if (e.IsOverCell && Cell.Range.Same(e.OverCell, ActiveCell))
                    EditCell(null, Cell.StartEditWith.MouseClick, e.LocationWithinCell, Keys.None);
            }
        }

        protected virtual void OnGridMouseLeave()
        {
            ScreenTip.Hide();
            HoverCell = Cell.Range.None;
        }

        /// <summary>
        /// Every size or count change in Rows or Columns arrives here and triggers a full layout.
        /// </summary>
        protected virtual void OnGridDimensionsChanged()
        {
            PerformLayout();
        }

        protected virtual GridEventArgs CreateMouseEvent(LayoutPanel _cnt, MouseEventArgs _mea)
        {
            return new GridEventArgs(this, _cnt, _mea);
        }

        /// <summary>
        /// While the grid has capture, events go to the capturing panel even when the pointer is
        /// outside it. The location is made relative to the chosen panel, and GridEventArgs then
        /// adds that panel's scroll and header offset to get grid coordinates.
        /// </summary>
        private GridEventArgs CreateMouseEvent(MouseEventArgs e)
        {
            LayoutPanel _cnt = Capture && panelCaptureMouse != null ? panelCaptureMouse : FindPanel(e.Location);
            return CreateMouseEvent(_cnt, new MouseEventArgs(e.Button, e.Clicks, e.X - (_cnt == null ? 0 : _cnt.X), e.Y - (_cnt == null ? 0 : _cnt.Y), e.Delta));
        }

        bool fFocusTakenInMouseDown;

        /// <summary>
        /// A press that gives the grid focus sets fFocusTakenInMouseDown from
        /// FirstMouseDownTakesFocus, and OnMouseClick then skips the grid click. The press is
        /// forwarded only if focus actually arrived.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (!ContainsFocus)
            {
                fFocusTakenInMouseDown = FirstMouseDownTakesFocus;
                Focus();
            }

            if (ContainsFocus)
                OnGridMouseDown(CreateMouseEvent(e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // The flag is cleared on every release.
            fFocusTakenInMouseDown = false;
            OnGridMouseUp(CreateMouseEvent(e));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            OnGridMouseMove(CreateMouseEvent(e));
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (!fFocusTakenInMouseDown)
                OnGridMouseClick(CreateMouseEvent(e));
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            OnGridMouseDoubleClick(CreateMouseEvent(e));
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            OnGridMouseLeave();
        }

        /// <summary>
        /// Acts only when a vertical scrollbar is shown. Any edit is saved, then the view scrolls
        /// by the wheel delta in pixels, so one forward notch with delta 120 scrolls up 120 pixels.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (vscrollbar.Visible)
            {
                EditCellEnd(true);
                ScrollPosition = new Point(ScrollPosition.X, ScrollPosition.Y - e.Delta);
            }
        }

        /// <summary>
        /// Also counts focus inside the editor and an open context menu over the grid, so selection
        /// painting and lost-focus handling treat those as the grid still being focused.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public override bool Focused
        {
            get
            {
                return ContainsFocus || (ctrlEditCell != null && ctrlEditCell.Focused) || Stdlib.UI.UI.ContextMenu.ShownOver(this);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
        public bool IsEditing
        {
            get
            {
                return Mode == Modes.Editing;
            }
        }

        /// <summary>
        /// The base LostFocus handling runs only when focus has really left the grid and any Form
        /// editor. A move of focus into the editor is ignored.
        /// </summary>
        protected override void OnLostFocus(EventArgs e)
        {
            if (OnLostFocus()) 
                base.OnLostFocus(e);
        }

        protected void InvokeBaseOnLastFocus(EventArgs e)
        {
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Picks an active cell if there is none, and repaints the selection, whose border is drawn
        /// only while the grid is focused.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!HasActiveCell)
                ResetActiveCell();

            Invalidate(SelectionRange);
        }

        /// <summary>
        /// When focus has really gone, the edit is saved and the selection repainted without its
        /// border. The return value says whether focus left.
        /// </summary>
        protected bool OnLostFocus()
        {
            if (!Focused && !(ctrlEditCell is System.Windows.Forms.Form && ctrlEditCell.ContainsFocus))
            {
                if (EditCellEnd(true))
                    Invalidate(SelectionRange);

                return true;
            }

            return false;
        }

        /// <summary>
        /// Routes the editor's focus loss through the grid's own check, so focus moving from the
        /// editor back to the grid does not end the edit.
        /// </summary>
        private void CellEditorControl_LostFocus(object sender, EventArgs e)
        {
            OnLostFocus(EventArgs.Empty);
        }

        protected virtual Stdlib.UI.UI.ContextMenu GetContextMenu(GridEventArgs e)
        {
            return null;
        }

        /// <summary>
        /// Lays the grid out once the handle exists and, outside design mode, selects the first
        /// activatable cell.
        /// </summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            PerformLayout();

            if (!DesignMode)
                ResetActiveCell();
        }

        public void Clear()
        {
            Clear(IterateSelection);
        }

        public void Clear(Cell.Range cr)
        {
            Clear(IterateRows(cr));
        }

        /// <summary>
        /// Asks QueryCanEdit, then QueryCanDelete with the combined contents of the editable cells,
        /// and clears only when both agree.
        /// </summary>
        public void Clear(IEnumerable<Cell.Range> i)
        {
            if (OnQueryCanEdit())
                if (OnQueryCanDelete(DetermineEditableCellContents(i)))
                    ClearNoConfirmDelete(i);
        }

        /// <summary>
        /// All cleared values and the selection entry go into one undo group named "Clear cells",
        /// so a single undo reverts them. Cells the handler will not edit are skipped, and the
        /// whole control is repainted afterwards.
        /// </summary>
        private void ClearNoConfirmDelete(IEnumerable<Cell.Range> i)
        {
            using (UndoStack.ActionGroup group = UndoStack.BeginGroup("Clear cells"))
            {
                foreach (var rg in i)
                    foreach (Cell.Range rgMg in IterateMergedCells(rg))
                        if (GetCellHandler(rgMg).CanEdit(rgMg))
                            GetCellHandler(rgMg).ClearValue(rgMg.from);
                PushActiveSelectionOntoUndoStack();
            }

            Invalidate();
        }

        /// <summary>
        ///    Find out what kind of contents the editable cells in the given rows hold
        /// </summary>
        /// <param name="i">
        ///    Rows of cells to examine
        /// </param>
        /// <returns>
        ///    The combined contents of the editable cells, or CellContents.Empty if there are none
        /// </returns>
        protected CellContents DetermineEditableCellContents(IEnumerable<Cell.Range> i)
        {
            // Contents are combined with a bitwise OR over every editable merged cell. The result
            // is Empty when no cell is editable or all of them are empty.
            CellContents d = CellContents.Empty;

            foreach (var rg in i)
                foreach (Cell.Range rgMg in IterateMergedCells(rg))
                    if (GetCellHandler(rgMg).CanEdit(rgMg))
                        d |= GetCellHandler(rgMg).GetCellContains(rgMg);

            return d;
        }

        public void PushActiveSelectionOntoUndoStack()
        {
            // The active cell and anchor are copied now and restored when the undo entry runs.
            // Nothing is added while the undo stack is not recording.
            if (UndoStack.IsRecording)
            {
                Cell.Range cr = ActiveCell, crAnchor = SelectionAnchor;

                UndoStack.Add(delegate 
                { 
                    ActiveCell = cr; 
                    SelectionAnchor = crAnchor; 
                }, true);
            }
        }

        public void PushCellRangeOntoUndoStack(Cell.Range crTo)
        {
            if (UndoStack.IsRecording)
                UndoStack.Add(delegate { ActiveCell = crTo; }, true);
        }

        /// <summary>
        ///    Called by user action to initiate a paste.
        /// </summary>
        /// <param name="cr">
        ///    Specify the cells in which to begin pasting
        /// </param>
        public void Paste(Cell.Range cr)
        {
            // Unicode text is preferred, and CSV is read only when there is no Unicode text.
            // Failures are shown to the user by Exceptions.ReportToUser instead of propagating.
            if (OnQueryCanEdit())
                Exceptions.ReportToUser(delegate
                {
                    if (Clipboard.ContainsText(TextDataFormat.UnicodeText))
                        PasteValues(cr, Clipboard.GetText(TextDataFormat.UnicodeText));
                    else if (Clipboard.ContainsText(TextDataFormat.CommaSeparatedValue))
                        PasteValues(cr, ClipboardHelpers.GetCSV(), ",");
                });
        }

        private void PasteValues(Cell.Range cr, string clipboard)
        {
            // The separator is chosen from the text: tab if it contains any tab character,
            // otherwise comma.
            PasteValues(cr, clipboard, clipboard.Contains("\t") ? "\t" : ",");
        }

        private void PasteValues(Cell.Range cr, string clipboard, string strSeparator)
        {
            bool fInappropriate = false;
            bool fReadOnlyOrOutside = false;

            // Trailing line breaks are removed, so a final newline does not produce an extra empty
            // row.
            while (clipboard.EndsWith("\r\n"))
                clipboard = clipboard.Substring(0, clipboard.Length - 2);

            // The shape warning applies only when more than one visible cell is selected. For a 3
            // x 2 selection and 2 x 2 clipboard data the user is asked, and answering No stops the
            // paste.
            Size szClipboardSection = MeasureVisibleCells(cr);
            Size szClipboardData = MeasureClipboardCells(clipboard, strSeparator);
            if (szClipboardSection.Width > 1 || szClipboardSection.Height > 1)
                if (szClipboardData.Width != szClipboardSection.Width || szClipboardData.Height != szClipboardSection.Height)
                    if (IxmeRaMessageBox.Show("The shape of the data on the clipboard does not match the shape of the selection range. If necessary, you can use the Layout options on the View tab to change how the data is arranged to ease pasting data from other applications.\n\nDo you want to paste the data anyway?",
                        System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                        return;

            // Writing starts at the selection's top-left. rgChanged grows to the bounding box of
            // every cell written and becomes the final selection.
            Cell.Range crProcessing = new Cell.Range(cr.TopLeft);
            Cell.Range rgChanged = crProcessing;

            List<Exception> errArrayList = new List<Exception>();
            // The delete question covers what would be overwritten, found by walking the same
            // cells the paste will write.
            if (OnQueryCanDelete(DetermineCellContents(crProcessing, szClipboardData)))
            {
                try
                {
                    SuspendLayout();

                    // Every pasted value goes into one undo group, so a single undo reverts the
                    // whole paste.
                    using (UndoStack.ActionGroup group = UndoStack.BeginGroup("Paste values"))
                    {
                        foreach (string str in clipboard.Split(new string[] { "\r\n" }, StringSplitOptions.None))
                        {
                            // When the grid allows it, a row is inserted for a clipboard row whose
                            // start lies outside AllowablePasteRange, before any of its values are
                            // written.
                            Cell.Range cmInsert = crProcessing;
                            if (AllowInsertRows)
                                if (!AllowablePasteRange.Contains(crProcessing))
                                    InsertRows(cmInsert, 1);

                            foreach (string s in StringHelpers.SplitStringWithQuotes(str, strSeparator, "\""))
                            {
                                // Only cells inside the selectable range that the handler can edit
                                // are written. Others are skipped but still take their place in
                                // the row, and a notice is shown at the end.
                                string s1 = StringHelpers.StripInvalidCharactersAndBraces(s);


                                // try to save the data - an exception indicates the value could not be pasted
                                if (AllowableSelectionRange.Contains(cmInsert) && GetCellHandler(cmInsert).CanEdit(cmInsert))
                                {
                                    bool fSet = false;

                                    try
                                    {
                                        // A false result or an exception counts as an
                                        // inappropriate value. Exceptions are kept once per
                                        // distinct message, so repeated failures show one box
                                        // each.
                                        fSet = GetCellHandler(cmInsert).SetValue(cmInsert.from, StringHelpers.StripQuotes(s1), false, true);
                                    }
                                    catch (Exception e)
                                    {
                                        if (!errArrayList.Contains(delegate(Exception ex)
                                            {
                                                return ex.Message == e.Message;
                                            }))
                                            errArrayList.Add(e);
                                    }

                                    fInappropriate = !fSet ? true : fInappropriate;
                                    rgChanged = Cell.Range.Union(cmInsert, rgChanged);
                                }
                                else
                                    fReadOnlyOrOutside = true;

                                // Moving with CanActivate skips hidden and non-activatable cells,
                                // so clipboard fields fill only visible cells. A move past the
                                // range edge lands outside it, and the remaining fields are then
                                // reported as skipped.
                                cmInsert = cmInsert.MoveTo(CanActivate, AllowableSelectionRange, 1, 0);
                            }

                            crProcessing = crProcessing.MoveTo(CanActivate, AllowableSelectionRange, 0, 1);
                        }

                        // The pasted block is selected, with the active cell at its top-left and
                        // the anchor on its last cell, one step in from the exclusive
                        // bottom-right.
                        ActiveCell = new Cell.Range(rgChanged.TopLeft);
                        SelectionAnchor = new Cell.Range(rgChanged.BottomRight.Offset(-1, -1), 1, 1);

                        Invalidate(rgChanged); 
                        PushActiveSelectionOntoUndoStack();
                    }
                }
                finally
                {
                    // Layout resumes even when a write throws.
                    ResumeLayout();
                }
            }

            // Messages appear only after the undo group and layout are closed: first each distinct
            // error, then the notices for rejected values and for skipped cells.
            foreach (Exception err in errArrayList)
                IxmeRaMessageBox.Show(err.Message, MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (fInappropriate)
                IxmeRaMessageBox.Show("Some clipboard data was inappropriate for the cells. Such values were not pasted, but have been added as comments over the cells so you can see the problem values.", MessageBoxButtons.OK, MessageBoxIcon.Information);

            if (fReadOnlyOrOutside)
                IxmeRaMessageBox.Show("Some clipboard data could not be pasted because the cells pasted to are read-only or were outside the dataset.", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Walks a sz.Width x sz.Height block from rg with the same CanActivate moves as
        /// PasteValues, combining the contents of the editable cells that a paste would overwrite.
        /// </summary>
        private CellContents DetermineCellContents(Cell.Range rg, Size sz)
        {
            CellContents d = CellContents.Empty;
            for (int r = 0; r < sz.Height; r++)
            {
                Cell.Range rgTest = rg;
                for (int c = 0; c < sz.Width; c++)
                {
                    if (AllowableSelectionRange.Contains(rgTest) && GetCellHandler(rgTest).CanEdit(rgTest))
                        d |= DetermineEditableCellContents(rgTest.IterateCells());

                    rgTest = rgTest.MoveTo(CanActivate, AllowableSelectionRange, 1, 0);
                }

                rg = rg.MoveTo(CanActivate, AllowableSelectionRange, 0, 1);
            }

            return d;
        }

        /// <summary>
        /// Rows are split on CRLF and fields on the separator, respecting double-quoted fields. The
        /// width is the longest row: "a\tb\r\nc" with a tab separator measures 2 x 2.
        /// </summary>
        private static Size MeasureClipboardCells(string clipboard, string strSeparator)
        {
            Size sz = new Size();
            int iRow = 0;

            foreach (string str in clipboard.Split(new string[] { "\r\n" }, StringSplitOptions.None))
            {
                int icCol = 0;
                foreach (string s in StringHelpers.SplitStringWithQuotes(str, strSeparator, "\""))
                    sz.Width = Math.Max(sz.Width, ++icCol);

                sz.Height = Math.Max(sz.Height, ++iRow);
            }

            return sz;
        }

        /// <summary>
        /// Counts only the columns and rows in rg with non-zero size, so hidden ones do not count
        /// towards the selection's shape.
        /// </summary>
        private Size MeasureVisibleCells(Cell.Range rg)
        {
            Size szSel = new Size();
            for (int c = rg.from.Column; c < rg.to.Column; c++)
                if (Columns[c] > 0)
                    szSel.Width++;

            for (int r = rg.from.Row; r < rg.to.Row; r++)
                if (Rows[r] > 0)
                    szSel.Height++;

            return szSel;
        }

        /// <summary>
        /// Clears the clipboard, then fills it with a comma-separated CSV form and a tab-separated
        /// Unicode text form of the same cells. When the CSV text is empty, nothing is placed.
        /// </summary>
        public void Copy(IEnumerable<Cell.Range> i)
        {
            Exceptions.ReportToUser(delegate
            {
                Clipboard.Clear();
                string strCSV = PrepareClipboardString(i, ',');
                if (!string.IsNullOrEmpty(strCSV))
                {
                    ClipboardHelpers.SetCSV(strCSV);
                    Clipboard.SetText(PrepareClipboardString(i, '\t'), TextDataFormat.UnicodeText);
                }
            });
        }

        /// <summary>
        /// Each range from i becomes one line: the full-precision values of its merged cells,
        /// quoted where QuoteIfNecessary decides, joined by the separator. Every line ends in CRLF,
        /// including the last.
        /// </summary>
        private string PrepareClipboardString(IEnumerable<Cell.Range> i, char chSeparator)
        {
            string str = "";
            foreach (Cell.Range cr in i)
            {
                string strLine = "";
                bool fFirst = true;
                foreach (Cell.Range rgMg in IterateMergedCells(cr))
                {
                    if (!fFirst) strLine += char.ToString(chSeparator);
                    string col = GetCellHandler(rgMg).GetValue(rgMg.from, Cell.GetValueTypes.FullPrecision) ?? "";
                    strLine += col.QuoteIfNecessary(chSeparator);
                    fFirst = false;
                }

                str += strLine + "\r\n";
            }

            return str;
        }

        /// <summary>
        /// After the edit and delete questions, the cells are copied and then cleared without
        /// asking again. ReportToUser shows any failure.
        /// </summary>
        public void Cut(IEnumerable<Cell.Range> i)
        {
            if (OnQueryCanEdit())
            if (OnQueryCanDelete(DetermineEditableCellContents(i)))
                Exceptions.ReportToUser(delegate
                {
                    Copy(i);
                    ClearNoConfirmDelete(i);
                });
        }

        #endregion
        #region Keyboard
        public enum Modes
        {
            /// <summary>
            ///    In this mode, no cell editor is shown
            /// </summary>
            NotEditing,
            /// <summary>
            ///    In this mode, a cell editor is shown and active
            /// </summary>
            Editing,
            /// <summary>
            ///    Applies to any mode
            /// </summary>
            Any,
        }

        /// <summary>
        /// One key-table entry: the exact key combination, the mode it applies in and the action to
        /// run.
        /// </summary>
        public struct KeyMapping
        {
            public enum Action
            {
                None,
                StartCellEdit,
                EndCellEdit,
                CancelCellEdit,
                NextCell,
                PrevCell,
                ClearCell,
                ClearCellThenEdit,
                InsertRow,
                DeleteRow,
                InsertColumn,
                DeleteColumn,
                MoveUp,
                MoveDown,
                MoveLeft,
                MoveRight,
                MoveToTop,
                MoveToBottom,
                MoveToLeft,
                MoveToRight,
                PageUp,
                PageDown,
                MoveStart,
                MoveEnd,
                ExtendSelectionUp,
                ExtendSelectionDown,
                ExtendSelectionLeft,
                ExtendSelectionRight,
                ExtendSelectionToTop,
                ExtendSelectionToBottom,
                ExtendSelectionToLeft,
                ExtendSelectionToRight,
                ExtendSelectionPageUp,
                ExtendSelectionPageDown,
                ExtendSelectionToStart,
                ExtendSelectionToEnd,
                SelectAll,
                SetSelectionValues,
                Copy,
                Cut,
                Paste,
                Cancel
            };

            internal Modes mode;
            internal Keys key;
            internal Action action;

            internal KeyMapping(Modes m, Keys k, Action a)
            {
                mode = m;
                key = k;
                action = a;
            }
        }
        #endregion

        #region Layout Panels
        /// <summary>
        /// One of the grid's four screen regions. Bounds are in the control's client coordinates.
        /// OffsetForArea maps between those and grid pixel coordinates, including the scroll on the
        /// axes this area scrolls along.
        /// </summary>
        public class LayoutPanel
        {
            internal GridControl gc;
            internal Cell.Range.Areas area;
            internal Rectangle rcBounds;
            internal LayoutPanel(Cell.Range.Areas a, GridControl _gc)
            {
                gc = _gc;
                area = a;
            }

            public Rectangle Bounds
            {
                get
                {
                    return rcBounds;
                }

                // Changing the bounds invalidates the whole control, because the panel's content
                // moves.
                set
                {
                    if (rcBounds != value)
                    {
                        if (!rcBounds.IsEmpty)
                            gc.Invalidate();
                        rcBounds = value;
                        gc.Invalidate();
                    }
                }
            }

            public Point Location
            {
                get
                {
                    return rcBounds.Location;
                }
            }

            public Size Size
            {
                get
                {
                    return rcBounds.Size;
                }
            }

            public int X
            {
                get
                {
                    return rcBounds.X;
                }
            }

            public int Y
            {
                get
                {
                    return rcBounds.Y;
                }
            }

            public int Width
            {
                get
                {
                    return rcBounds.Width;
                }
            }

            public int Height
            {
                get
                {
                    return rcBounds.Height;
                }
            }

            public Rectangle ClientRectangle
            {
                get
                {
                    return new Rectangle(0, 0, Width, Height);
                }
            }

            public void Invalidate()
            {
                gc.Invalidate(rcBounds);
            }

            public void Refresh()
            {
                Invalidate();
                gc.Update();
            }

            /// <summary>
            /// Paints the part of the clip inside this panel, widened by a one-pixel border extent
            /// for the areas that have one. It sets the clip and a translate transform, so the cell
            /// painting code draws in grid coordinates. The cells come from FindCells on the clip
            /// converted to grid coordinates, and every panel also draws the selection border.
            /// </summary>
            public void Paint(Graphics g, Rectangle rcClip)
            {
                Rectangle rcPaint = rcClip; // rcClip has the co-ordinates of what should be shown.
                Rectangle rcGrid = rcBounds;

                const int BorderExtent = 1;
                int tx1 = area == Cell.Range.Areas.Cells || area == Cell.Range.Areas.ColumnHeaders ? BorderExtent : 0;
                int ty1 = area == Cell.Range.Areas.Cells || area == Cell.Range.Areas.RowHeaders ? BorderExtent : 0;

                Rectangle rcInvalidated = IxmeRa.Stdlib.GDI.Paint.Intersect(rcPaint, rcGrid.InflateBy(0, 0, tx1, ty1));
                if (rcInvalidated.Height > 0 && rcInvalidated.Width > 0)
                {
                    var state = g.Save();
                    g.SetClip(rcInvalidated);

                    Size szAdj = this.OffsetForArea;
                    // Client clip minus the panel location plus the area offset gives grid
                    // coordinates, and the transform does the reverse for drawing. For a cells
                    // panel at (40,20), scroll (100,0), 40-pixel row headers and 20-pixel column
                    // headers, client point (50,30) maps to grid (150,30).
                    Rectangle rcGrids = new Rectangle(rcInvalidated.Location - (Size)this.Location + szAdj, rcInvalidated.Size);
                    g.TranslateTransform(rcBounds.X - szAdj.Width, rcBounds.Y - szAdj.Height);

                    Cell.Range cr = gc.FindCells(rcGrids);
                    switch (area)
                    {
                        case Cell.Range.Areas.Cells:
                            // The cells panel passes an unlimited visible rectangle; the header
                            // panels pass their own visible grid rectangle.
                            gc.PaintCells(g, cr, new Rectangle(0, 0, int.MaxValue, int.MaxValue));
                            break;

                        case Cell.Range.Areas.ColumnHeaders:
                            gc.PaintColumnHeaders(g, cr, ClientToGridRectangle(ClientRectangle));
                            break;

                        case Cell.Range.Areas.RowHeaders:
                            gc.PaintRowHeaders(g, cr, ClientToGridRectangle(ClientRectangle));
                            break;

                        case Cell.Range.Areas.HeaderIntersection:
                            gc.PaintIntersection(g, cr, ClientToGridRectangle(ClientRectangle));
                            break;
                    }

                    gc.PaintActiveSelection(g);

                    g.Restore(state);
                }
            }

            /// <summary>
            /// Adds the area's offset, turning panel-relative coordinates into grid coordinates.
            /// </summary>
            public Rectangle ClientToGridRectangle(Rectangle rcClient)
            {
                Size szAdj = this.OffsetForArea;
                return IxmeRa.Stdlib.GDI.Paint.Offset(rcClient, szAdj.Width, szAdj.Height);
            }

            /// <summary>
            /// Converts grid coordinates back to control client coordinates by subtracting the
            /// offset and adding the panel's position.
            /// </summary>
            public Rectangle GridToClientRectangle(Rectangle rcVirtual)
            {
                Size szAdj = this.OffsetForArea;
                return IxmeRa.Stdlib.GDI.Paint.Offset(rcVirtual, -szAdj.Width + this.X, -szAdj.Height + this.Y);
            }

            /// <summary>
            /// Also clips the result to the panel bounds, as widened by the InflateBy call.
            /// </summary>
            public Rectangle GridToClippedClientRectangle(Rectangle rcVirtual)
            {
                return IxmeRa.Stdlib.GDI.Paint.Intersect(rcBounds.InflateBy(0, 0, 1, 1), GridToClientRectangle(rcVirtual));
            }

            /// <summary>
            /// The cells area is offset on both axes, the column headers only horizontally and the
            /// row headers only vertically, each by the header extent plus the scroll position. The
            /// intersection panel does not move. With 40-pixel row headers and scroll x 100, x 0 in
            /// the cells panel is grid x 140.
            /// </summary>
            internal Size OffsetForArea
            {
                get
                {
                    Size szAdj = new Size((area == Cell.Range.Areas.Cells || area == Cell.Range.Areas.ColumnHeaders) ? gc.panelRowHeaders.Width : 0, (area == Cell.Range.Areas.Cells || area == Cell.Range.Areas.RowHeaders) ? gc.panelColumnHeaders.Height : 0);
                    szAdj = new Size(szAdj.Width + ((area == Cell.Range.Areas.Cells || area == Cell.Range.Areas.ColumnHeaders) ? gc.ScrollPosition.X : 0), szAdj.Height + ((area == Cell.Range.Areas.Cells || area == Cell.Range.Areas.RowHeaders) ? gc.ScrollPosition.Y : 0));
                    return szAdj;
                }
            }
        }
        #endregion
        #region Mouse Events
        public class GridEventArgs
        {
            protected LayoutPanel cnt;
            protected GridControl grid;
            protected MouseEventArgs mea;
            protected Cell.Range crOver;
            protected Cell.Range crOverOrLast;
            protected Point ptClientMouse;

            /// <summary>
            /// Converts the panel-relative mouse position into grid coordinates by adding the
            /// panel's offset. It then finds the cell under it, expanded to merged when one is
            /// found, and the cell-or-last used for drags. With no panel, OverCell stays invalid
            /// and the coordinates are left unchanged.
            /// </summary>
            internal GridEventArgs(GridControl _grid, LayoutPanel _cnt, MouseEventArgs _mea)
            {
                mea = _mea;
                cnt = _cnt;
                grid = _grid;

                if (cnt != null)
                {
                    Size szAdj = cnt.OffsetForArea;
                    // LocationClient keeps the panel-relative position from before the offset is
                    // added.
                    ptClientMouse = mea.Location;
                    mea = new MouseEventArgs(mea.Button, mea.Clicks, mea.X + szAdj.Width, mea.Y + szAdj.Height, mea.Delta);
                    if ((crOver = grid.FindCell(new Point(mea.X, mea.Y))).IsValid)
                        crOver = grid.ExpandToMerged(crOver);

                    crOverOrLast = grid.ExpandToMerged(grid.FindCellOrLast(new Point(mea.X, mea.Y)));
                }
            }

            public GridControl Grid
            {
                get
                {
                    return grid;
                }
            }

            public bool IsHandled { get; set; }

            public LayoutPanel Panel
            {
                get
                {
                    return cnt;
                }
            }

            public Cell.Range.Areas Area
            {
                get
                {
                    return crOver.IsValid ? crOver.Area : Cell.Range.Areas.Outside;
                }
            }

            public MouseButtons Button
            {
                get
                {
                    return mea.Button;
                }
            }

            public Point Location
            {
                get
                {
                    return mea.Location;
                }
            }

            public Point LocationClient
            {
                get
                {
                    return ptClientMouse;
                }
            }

            public MouseEventArgs MouseEventArgs
            {
                get
                {
                    return mea;
                }
            }

            public bool IsOverCell
            {
                get
                {
                    return crOver.IsValid;
                }
            }

            public Cell.Range OverCell
            {
                get
                {
                    return crOver;
                }
            }

            /// <summary>
            /// OffsetBy subtracts its arguments, so OffsetBy(0, -1) moves one row down. In the
            /// lower half of a cell at row 4 the result is the same-sized range at row 5; in the
            /// upper half it is the cell itself.
            /// </summary>
            public Cell.Range BetweenCell
            {
                get
                {
                    return this.IsNearerBottomEdge ? crOver.OffsetBy(0, -1) : crOver;
                }
            }

            /// <summary>
            /// The grid location minus the cell's top-left: a point at grid (215, 48) over a cell
            /// starting at (200, 40) gives (15, 8).
            /// </summary>
            public Point LocationWithinCell
            {
                get
                {
                    return Location - (Size)grid.GetRectangle(OverCell).Location;
                }
            }

            public Cell.Range OverCellOrLast
            {
                get
                {
                    return crOverOrLast;
                }
            }

            public virtual Rectangle OverObjectBounds
            {
                get
                {
                    return cnt != null ? cnt.GridToClientRectangle(grid.GetRectangle(crOver)) : new Rectangle();
                }
            }

            public bool IsOverObject
            {
                get
                {
                    return OverObjectBounds.Contains(Location);
                }
            }

            public enum RelativePosition { Before, Left = Before, Above = Before, After, Right = After, Below = After }
            /// <summary>
            /// Before means the pointer is in the first half along the axis. A point exactly at
            /// half the size counts as After.
            /// </summary>
            public RelativePosition FindClosestOverObjectEdge(Orientation o)
            {
                Rectangle rcObj = OverObjectBounds;
                Point pt = LocationWithinCell;
                switch (o)
                {
                    case Orientation.Horizontal:
                        return pt.X < rcObj.Width / 2 ? RelativePosition.Before : RelativePosition.After;

                    case Orientation.Vertical:
                        return pt.Y < rcObj.Height / 2 ? RelativePosition.Before : RelativePosition.After;
                }

                return default(RelativePosition);
            }

            public bool IsNearerLeftEdge
            {
                get
                {
                    return FindClosestOverObjectEdge(Orientation.Horizontal) == RelativePosition.Before;
                }
            }

            public bool IsNearerRightEdge
            {
                get
                {
                    return !IsNearerLeftEdge;
                }
            }

            public bool IsNearerTopEdge
            {
                get
                {
                    return FindClosestOverObjectEdge(Orientation.Vertical) == RelativePosition.Before;
                }
            }

            public bool IsNearerBottomEdge
            {
                get
                {
                    return !IsNearerTopEdge;
                }
            }

            /// <summary>
            /// Records this panel as the capturing one, so CreateMouseEvent routes later events to
            /// it. ReleaseCapture releases only when this same panel holds capture.
            /// </summary>
            public void Capture()
            {
                grid.Capture = true;
                grid.panelCaptureMouse = cnt;
            }

            public void ReleaseCapture()
            {
                if (grid.Capture && cnt == grid.panelCaptureMouse)
                {
                    grid.panelCaptureMouse = null;
                    grid.Capture = false;
                }
            }

            public bool HasCaptured
            {
                get
                {
                    return cnt == grid.panelCaptureMouse && grid.Capture;
                }
            }
        }
        #endregion

        /// <summary>
        /// The platform's default horizontal scrollbar height, measured once and used as the
        /// thickness of both bars.
        /// </summary>
        protected static readonly int ScrollBarSize = new HScrollBar().Height;

        protected static Color colDivider = Color.FromArgb(123, 125, 107);
        protected static Pen penDivider = new Pen(colDivider, 1);
        /// <summary>
        /// In DetermineKeyMapping the first match wins. Shift+Left and Shift+Right extend the
        /// selection only when not editing, which leaves them to the editor during an edit. Escape
        /// and F2 have one entry per mode. The clipboard keys and Ctrl+A apply in any mode, but
        /// ElegantEditableCell's WantsKey keeps most of them for the editor while editing.
        /// </summary>
        private static KeyMapping[] kmKeyActionMap = new KeyMapping[] {
            // shift+arrow extends the selection
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Up, KeyMapping.Action.ExtendSelectionUp),
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Down, KeyMapping.Action.ExtendSelectionDown),
            new KeyMapping(Modes.NotEditing, Keys.Shift | Keys.Left, KeyMapping.Action.ExtendSelectionLeft),
            new KeyMapping(Modes.NotEditing, Keys.Shift | Keys.Right, KeyMapping.Action.ExtendSelectionRight),

            // escape cancels
            new KeyMapping(Modes.NotEditing, Keys.Escape, KeyMapping.Action.Cancel),
            new KeyMapping(Modes.Editing, Keys.Escape, KeyMapping.Action.CancelCellEdit),

            // enter moves to the next cell, shift+enter to the previous cell
            new KeyMapping(Modes.Any, Keys.Return, KeyMapping.Action.NextCell),
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Return, KeyMapping.Action.PrevCell),

            // ctrl+enter saves the typed value in all selected cells
            new KeyMapping(Modes.Editing, Keys.Control | Keys.Return, KeyMapping.Action.SetSelectionValues),

            // tab moves to the next cell, shift+tab to the previous cell
            new KeyMapping(Modes.Any, Keys.Tab, KeyMapping.Action.NextCell),
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Tab, KeyMapping.Action.PrevCell),

            // insert and delete rows
            new KeyMapping(Modes.NotEditing, Keys.Insert, KeyMapping.Action.InsertRow),
            new KeyMapping(Modes.NotEditing, Keys.Control | Keys.Delete, KeyMapping.Action.DeleteRow),
            
            new KeyMapping(Modes.Any, Keys.Up, KeyMapping.Action.MoveUp),
            new KeyMapping(Modes.Any, Keys.Down, KeyMapping.Action.MoveDown),

            new KeyMapping(Modes.Any, Keys.Prior, KeyMapping.Action.PageUp),
            new KeyMapping(Modes.Any, Keys.Next, KeyMapping.Action.PageDown),

            // F2 starts and ends an edit
            new KeyMapping(Modes.NotEditing, Keys.F2, KeyMapping.Action.StartCellEdit),
            new KeyMapping(Modes.Editing, Keys.F2, KeyMapping.Action.EndCellEdit),

            new KeyMapping(Modes.NotEditing, Keys.Back, KeyMapping.Action.ClearCellThenEdit),
            new KeyMapping(Modes.NotEditing, Keys.Delete, KeyMapping.Action.ClearCell),

            new KeyMapping(Modes.Any, Keys.Left, KeyMapping.Action.MoveLeft),
            new KeyMapping(Modes.Any, Keys.Right, KeyMapping.Action.MoveRight),

            new KeyMapping(Modes.Any, Keys.Home, KeyMapping.Action.MoveStart),
            new KeyMapping(Modes.Any, Keys.End, KeyMapping.Action.MoveEnd),

            // ctrl+arrow moves to the edge of the cells
            new KeyMapping(Modes.Any, Keys.Control | Keys.Up, KeyMapping.Action.MoveToTop),
            new KeyMapping(Modes.Any, Keys.Control | Keys.Down, KeyMapping.Action.MoveToBottom),
            new KeyMapping(Modes.Any, Keys.Control | Keys.Left, KeyMapping.Action.MoveToLeft),
            new KeyMapping(Modes.Any, Keys.Control | Keys.Right, KeyMapping.Action.MoveToRight),

            // ctrl+shift+arrow extends the selection to the edge of the cells
            new KeyMapping(Modes.Any, Keys.Control | Keys.Shift | Keys.Up, KeyMapping.Action.ExtendSelectionToTop),
            new KeyMapping(Modes.Any, Keys.Control | Keys.Shift | Keys.Down, KeyMapping.Action.ExtendSelectionToBottom),
            new KeyMapping(Modes.Any, Keys.Control | Keys.Shift | Keys.Left, KeyMapping.Action.ExtendSelectionToLeft),
            new KeyMapping(Modes.Any, Keys.Control | Keys.Shift | Keys.Right, KeyMapping.Action.ExtendSelectionToRight),
            
            // shift+home/end extends the selection to the start/end
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Home, KeyMapping.Action.ExtendSelectionToStart),
            new KeyMapping(Modes.Any, Keys.Shift | Keys.End, KeyMapping.Action.ExtendSelectionToEnd),

            new KeyMapping(Modes.Any, Keys.Shift | Keys.Prior, KeyMapping.Action.ExtendSelectionPageUp),
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Next, KeyMapping.Action.ExtendSelectionPageDown),

            // clipboard
            new KeyMapping(Modes.Any, Keys.Control | Keys.V, KeyMapping.Action.Paste),
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Insert, KeyMapping.Action.Paste),
            new KeyMapping(Modes.Any, Keys.Control | Keys.C, KeyMapping.Action.Copy),
            new KeyMapping(Modes.Any, Keys.Control | Keys.Insert, KeyMapping.Action.Copy),
            new KeyMapping(Modes.Any, Keys.Control | Keys.X, KeyMapping.Action.Cut),
            new KeyMapping(Modes.Any, Keys.Shift | Keys.Delete, KeyMapping.Action.Cut),
            new KeyMapping(Modes.Any, Keys.Control | Keys.A, KeyMapping.Action.SelectAll)
        };
        #region Custom Cells
        /// <summary>
        /// A cell handler with protected StartEdit helpers that configure a text box, numeric
        /// editor, combo box or date picker, and a PaintCell helper for drawing text.
        /// </summary>
        public abstract class ElegantEditableCell : Cell
        {
            protected ElegantEditableCell(GridControl _gc)
                : base(_gc)
            {
            }

            /// <summary>
            ///    Returns true for keys which the cell editor handles itself rather than the grid
            /// </summary>
            protected internal override bool WantsKey(Keys keyData)
            {
                // Left and Right stay with the editor only when the edit began with F2 or a mouse
                // click; after a typed-character start they move to the neighbouring cell instead.
                // Home, End, Delete and the listed clipboard shortcuts stay with the editor of an
                // editable cell.
                if (IsEditable)
                {
                    switch (keyData)
                    {
                        case Keys.Left:
                        case Keys.Right:
                            return Grid.StartedEditWith == StartEditWith.F2 || Grid.StartedEditWith == StartEditWith.MouseClick;

                        case Keys.End:
                        case Keys.Home:
                        case Keys.Delete:
                        case Keys.Shift | Keys.Insert:
                        case Keys.Control | Keys.Left:
                        case Keys.Control | Keys.Right:
                        case Keys.Control | Keys.Insert:
                        case Keys.Control | Keys.Delete:
                        case Keys.Control | Keys.A:
                        case Keys.Control | Keys.C:
                        case Keys.Control | Keys.V:
                        case Keys.Control | Keys.X:
                            return true;
                    }

                    // For combo editors, F4 goes to the combo. Up, Down, Return and Escape go to
                    // it only while its list is dropped down; otherwise they navigate or end the
                    // edit.
                    if (Grid.EditControl is Elegant.Ui.ComboBox)
                    {
                        switch (keyData)
                        {
                            case Keys.F4:
                                return true;

                            case Keys.Up:
                            case Keys.Down:
                            case Keys.Return:
                            case Keys.Escape:
                                return ((Elegant.Ui.ComboBox)Grid.EditControl).DroppedDown;
                        }
                    }
                }

                return base.WantsKey(keyData);
            }

            [UnitTestVerify]
            public virtual bool IsEditable
            {
                get
                {
                    return true;
                }
            }

            /// <summary>
            /// Editing needs IsEditable and the handler's own CanActivate, which the base Cell
            /// allows for every cell.
            /// </summary>
            protected internal override bool CanEdit(Cell.Range cr)
            {
                return IsEditable && CanActivate(cr);
            }

            /// <summary>
            /// On a combo-box cell, F4 opens the editor as well as F2. OnKeyDown then passes F4 to
            /// StartEdit, where the combo helper opens the list.
            /// </summary>
            protected internal override bool KeyStartsEdit(Keys keyData)
            {
                if (IsCellEditorComboBox(Grid.ActiveCell) && keyData == Keys.F4)
                    return true;

                return base.KeyStartsEdit(keyData);
            }

            /// <summary>
            ///    Start an edit with the given textbox
            /// </summary>
            /// <param name="ecText">
            ///    Textbox used to edit value
            /// </param>
            /// <param name="ha">
            ///    Alignment to apply to the text (Left, Centre, Right)
            /// </param>
            /// <param name="cMaxLength">
            ///    Maximum length of text you can type
            /// </param>
            /// <param name="strValue">
            ///    the cell value to start editing with when strStartEdit is null
            /// </param>
            /// <param name="ctrlParent">
            /// </param>
            /// <param name="strStartEdit">
            ///    Start the edit with this string instead of strValue
            /// </param>
            /// <param name="sew">
            ///    Details how the editor was begun
            /// </param>
            /// <param name="ptMouse">
            ///    Mouse location when the editor was begun
            /// </param>
            /// <returns>The initialised text box</returns>
            protected Control StartEdit(Elegant.Ui.TextBox ecText, HorizontalAlignment ha, int cMaxLength, string strValue, Cell.Range cr, Control ctrlParent, string strStartEdit, StartEditWith sew, Point ptMouse, Keys keyStart)
            {
                // A non-null strStartEdit, such as the typed character, replaces the stored value.
                // The height is capped one pixel below the cell height so the box fits inside the
                // grid lines.
                ecText.Text = strStartEdit ?? strValue;
                ecText.TextAlign = HorizontalAlignment.Left;
                ecText.MaximumSize = new Size(int.MaxValue, Grid.GetHeight(cr) - 1);
                ecText.MaxLength = cMaxLength;
                ecText.TextAlign = ha;
                ecText.IsInGrid = true;

                // For keypress and F2 starts, the caret moves to the end on first focus, so
                // further typing adds to the text. The handler removes itself after running once.
                if (sew == StartEditWith.Keypress || sew == StartEditWith.F2)
                    ecText.GotFocus += SetFocusToEndTextBoxOnGotFocus;

                return ecText;
            }

            /// <summary>
            /// The start text is not set directly. SetTextOnFocus applies it on first focus,
            /// replacing the editor's whole text with it.
            /// </summary>
            protected Control StartEdit(EditNumericControl ecNumeric, DoubleOrPercent d, string strDisplayFormat, Cell.Range cr, Control ctrlParent, string strStartEdit, StartEditWith sew, Point ptMouse, Keys keyStart)
            {
                ecNumeric.DoubleOrPercent = d;
                ecNumeric.MaximumSize = new Size(int.MaxValue, Grid.GetHeight(cr) - 1);
                ecNumeric.DisplayFormat = strDisplayFormat;
                ecNumeric.TextAlign = HorizontalAlignment.Right;
                ecNumeric.IsInGrid = true;

                if (strStartEdit != null)
                {
                    strTextToSetOnFocus = strStartEdit;
                    ecNumeric.GotFocus += SetTextOnFocus;
                }

                if (sew == StartEditWith.Keypress || sew == StartEditWith.F2)
                    ecNumeric.GotFocus += SetFocusToEndTextBoxOnGotFocus;

                return ecNumeric;
            }

            /// <summary>
            /// The pending start text for SetTextOnFocus. Each handler instance holds one pending
            /// value.
            /// </summary>
            private string strTextToSetOnFocus;
            private void SetTextOnFocus(object sender, EventArgs eventArgs)
            {
                ((EditControl)Grid.EditControl).SelectAll();
                ((EditControl)Grid.EditControl).SetSelectedText(strTextToSetOnFocus);
                Grid.EditControl.GotFocus -= SetTextOnFocus;
            }

            /// <summary>
            /// The list opens on focus when the edit began with F4, or with a click on the
            /// drop-down button area at the cell's right. For a 100-pixel cell and a 17-pixel
            /// button glyph, that means clicks past x = 83. Otherwise keypress and F2 starts put
            /// the caret at the end, and picking an item ends the edit with a save.
            /// </summary>
            protected Control StartEdit(Elegant.Ui.ComboBox cb, string strText, HorizontalAlignment ha, Cell.Range cr, Control ctrlParent, string strStartEdit, StartEditWith sew, Point ptMouse, Keys keyStart)
            {
                cb.MaximumSize = new Size(int.MaxValue, Grid.GetHeight(cr) - 1);
                cb.Text = strStartEdit ?? strText;
                cb.TextAlign = ha;
                cb.IsInGrid = true;

                if (((sew == StartEditWith.Keypress) && keyStart == Keys.F4) || (sew == StartEditWith.MouseClick && DropDownBackgroundGlyph != null && ptMouse.X > Grid.GetRectangle(cr).Width - DropDownBackgroundGlyph.DesiredSize.Width))
                    cb.GotFocus += ComboBoxShowDropDown;
                else if (sew == StartEditWith.Keypress || sew == StartEditWith.F2)
                    cb.GotFocus += ComboBoxSetFocusToEnd;

                // On focus loss the list is closed and the commit and focus handlers are removed.
                cb.LostFocus += ComboBoxEnsureDropDownClosed;
                cb.SelectionChangeCommitted += ComboBoxSelectionChangeCommitted;

                return cb;
            }

            /// <summary>
            /// The picker starts at the current time, then shows either the cell's date or blank
            /// text when there is no value. A start text overrides both.
            /// </summary>
            protected Control StartEdit(System.Windows.Forms.DateTimePicker dtcDate, DateTime? dt, Cell.Range cr, Control ctrlParent, string strStartEdit, StartEditWith sew, Point ptMouse, Keys keyStart)
            {
                dtcDate.MaximumSize = new Size(int.MaxValue, Grid.GetHeight(cr) - 1);
                dtcDate.Value = DateTime.Now;
                if (!dt.HasValue)
                    dtcDate.Text = "";
                else
                    dtcDate.Value = dt.Value;
                dtcDate.Format = DateTimePickerFormat.Short;
                if (strStartEdit != null) dtcDate.Text = strStartEdit;
                return dtcDate;
            }

            private void SetFocusToEndTextBoxOnGotFocus(object sender, EventArgs eventArgs)
            {
                ((Elegant.Ui.TextBox)sender).SelectionStart = ((Elegant.Ui.TextBox)sender).Text.Length;
                ((Elegant.Ui.TextBox)sender).GotFocus -= SetFocusToEndTextBoxOnGotFocus;
            }

            private void ComboBoxEnsureDropDownClosed(object sender, EventArgs e)
            {
                ((Elegant.Ui.ComboBox)Grid.EditControl).SelectionChangeCommitted -= ComboBoxSelectionChangeCommitted;
                ((Elegant.Ui.ComboBox)Grid.EditControl).DroppedDown = false;
                Grid.EditControl.LostFocus -= ComboBoxEnsureDropDownClosed;
            }

            private void ComboBoxShowDropDown(object sender, EventArgs e)
            {
                ((Elegant.Ui.ComboBox)Grid.EditControl).DroppedDown = true;
                Grid.EditControl.GotFocus -= ComboBoxShowDropDown;
            }

            private void ComboBoxSetFocusToEnd(object sender, EventArgs e)
            {
                ((Elegant.Ui.ComboBox)Grid.EditControl).Select(Grid.EditControl.Text.Length, 0);
                Grid.EditControl.GotFocus -= ComboBoxSetFocusToEnd;
            }

            /// <summary>
            /// Choosing an item from the list saves it and closes the editor at once.
            /// </summary>
            private void ComboBoxSelectionChangeCommitted(object sender, EventArgs e)
            {
                Grid.EditCellEnd(true);
            }

            /// <summary>
            /// Moves the editor one pixel left and up and makes it one pixel wider than the
            /// internal rectangle, so it covers the cell's left and top grid lines: (101,41,78,18)
            /// becomes (100,40,79,18).
            /// </summary>
            protected internal override void PositionEditor(Control ctrlEditor, Rectangle rcInsideCell)
            {
                ctrlEditor.Bounds = new Rectangle(rcInsideCell.Left - 1, rcInsideCell.Top - 1, rcInsideCell.Width + 1, rcInsideCell.Height);
            }

            private static Glyph gDropdownBackground;
            private static Glyph gDropdown;

            /// <summary>
            /// The glyphs are looked up from the skin on first use and cached in static fields
            /// shared by every instance.
            /// </summary>
            protected static Glyph DropDownBackgroundGlyph
            {
                get
                {
                    return gDropdownBackground ?? (gDropdownBackground = SkinManager.GetGlyph("ComboBox.ComboBox.Normal.DropDownButtonBackground"));
                }
            }

            protected static Glyph DropDownArrowGlyph
            {
                get
                {
                    return gDropdown ?? (gDropdown = SkinManager.GetGlyph("ComboBox.ComboBox.Normal.DropDownButtonArrow"));
                }
            }

            /// <summary>
            /// Overrides return true for cells edited with a combo box. The result controls the F4
            /// start and the painting of the drop-down arrow.
            /// </summary>
            protected virtual bool IsCellEditorComboBox(Cell.Range cr)
            {
                return false;
            }


            /// <summary>
            /// Draws text inside the one-pixel grid lines. For the focused active combo-box cell,
            /// the drop-down arrow is drawn at the right and the text area is narrowed by the glyph
            /// width less one. Returns the text rectangle used.
            /// </summary>
            protected Rectangle PaintCell(Graphics g, Cell.Range cr, Rectangle rcCell, Rectangle rcVisible, string strText, Color colText, HorizontalAlignment h, Font font = null)
            {
                Rectangle rcSource = new Rectangle(rcCell.Left + 1, rcCell.Top + 1, rcCell.Width - 1, rcCell.Height - 1);
                if (Grid.Focused && Grid.HasActiveCell && Grid.ActiveCell == cr && IsCellEditorComboBox(cr))
                {
                    int cWidth = DropDownBackgroundGlyph.DesiredSize.Width;
                    Rectangle rcTarget = new Rectangle(rcSource.Right - cWidth, rcSource.Top - 1, cWidth, rcSource.Height + 2);
                    DropDownArrowGlyph.Render(Grid, g, rcTarget);

                    rcSource.Width -= cWidth - 1;
                }

                // Text is vertically centred and drawn without & prefixes. Left alignment draws
                // left-aligned, and any other alignment draws right-aligned. The flags keep the
                // panel's clip and translate transform, so the text lands in grid coordinates.
                TextRenderer.DrawText(g, strText, font ?? Grid.Font, rcSource.InflateBy(1, 0, 1, 0), colText, TextFormatFlags.VerticalCenter | TextFormatFlags.NoPrefix | TextFormatFlags.PreserveGraphicsClipping | TextFormatFlags.PreserveGraphicsTranslateTransform | (h == HorizontalAlignment.Left ? TextFormatFlags.Left : TextFormatFlags.Right));
                return rcSource;
            }
        }
        #endregion
    }
}
