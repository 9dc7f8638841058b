using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Numerical;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.GDI;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
namespace IxmeRa.UI.Windows.Controls.Grids {
    public partial class GridControl
    {
        /// <summary>
        /// Base cell handler for the grid: every virtual method here is a safe default, so
        /// subclasses override only the behaviour they need. One handler instance serves many
        /// cells, which is why every method takes the cell range or reference it should act on.
        /// </summary>
        public class Cell
        {
            public GridControl gc;

            /// <summary>
            /// Only the grid and its subclasses create handlers; the grid passed here is used for
            /// callbacks such as the default mouse handling and cursor lookup.
            /// </summary>
            protected internal Cell(GridControl _gc)
            {
                gc = _gc;
            }

            protected GridControl Grid
            {
                get
                {
                    return gc;
                }
            }

            /// <summary>
            /// Paints one merged cell: background first, then the error image if the cell fails
            /// validation, then the content in whatever width is left beside the image.
            /// </summary>
            protected internal void PaintWithError(Graphics g, Cell.Range cr, Rectangle rcVisible)
            {
                // The grid rectangle includes the shared border pixels, so it is converted to the
                // inclusive form before painting; a hidden row or column gives zero width or
                // height and nothing is painted at all.
                Rectangle rc = Grid.GetRectangle(cr).ToInclusive();

                if (rc.Height > 0 && rc.Width > 0)
                {
                    // Validation runs on every paint, so a Validate override should be cheap.
                    Error errorToDisplay = Validate(cr);

                    PaintBackground(g, cr, rc);

                    if (errorToDisplay != null)
                    {
                        Rectangle rcImg = errorToDisplay.ImageDisplayRectangle(rc);
                        g.DrawImageUnscaled(errorToDisplay.img, new Point(rcImg.X + 1, rcImg.Y));
                        // The content rectangle is narrowed to start just right of the image. For
                        // example, with the cell at X=100 and the image ending at X=118,
                        // excludeWidth is 18, so the content starts at 118 and is 18 pixels
                        // narrower.
                        int excludeWidth = rcImg.Right - rc.Left;
                        rc.Width -= excludeWidth;
                        rc.X += excludeWidth;
                    }

                    // The last argument is the visible part of the content rectangle; a cell
                    // partly scrolled out of its panel gets a smaller rectangle here than rcPaint.
                    Paint(g, cr, rc, Rectangle.Intersect(rc, rcVisible));
                }
            }

            protected virtual void Paint(Graphics g, Cell.Range cr, Rectangle rcPaint, Rectangle rcVisible)
            {
            }

            protected virtual void PaintBackground(Graphics g, Cell.Range cr, Rectangle rcPaint)
            {
            }

            /// <summary>
            /// Returns the size the cell content would like; the default of Size.Empty means the
            /// cell asks for no size.
            /// </summary>
            protected internal virtual Size Measure(Graphics g, Cell.Range cr)
            {
                return Size.Empty;
            }

            /// <summary>
            ///    Validate the contents of a cell.  If its valid, return null, otherwise return a Error with a description of the error and the location of the error (if more meaningful than just the given cell)
            /// </summary>
            /// <param name="cr">
            ///    Cell to validate
            /// </param>
            /// <returns>
            ///    null if no error, otherwise the error object describing the error
            /// </returns>
            protected internal virtual Error Validate(Cell.Range cr)
            {
                return null;
            }

            /// <summary>
            /// Used by AutosizeCells when AutohideUnused is set: a row or column where every cell
            /// reports unused has its size set to zero and so is hidden.
            /// </summary>
            protected internal virtual bool IsUnused(Cell.Range cr)
            {
                return false;
            }

            /// <summary>
            /// The kinds of content the cell holds; the grid ORs these together across cells before
            /// asking QueryCanDelete whether a clear, cut or paste may overwrite them.
            /// </summary>
            protected internal virtual CellContents GetCellContains(Cell.Range cr)
            {
                return CellContents.Empty;
            }

            /// <summary>
            /// The default fills the inside of the cell exactly; overrides can let the editor
            /// overlap the grid lines.
            /// </summary>
            protected internal virtual void PositionEditor(Control ctrlEditor, Rectangle rcInsideCell)
            {
                ctrlEditor.Bounds = rcInsideCell;
            }

            public enum GetValueTypes
            {
                /// <summary>
                ///    return the value as formatted (d.p., currency, etc)
                /// </summary>
                AsFormatted,
                /// <summary>
                ///    return the value at full precision (as it would be put into the cells for an edit)
                /// </summary>
                FullPrecision
            }

            /// <summary>
            /// FullPrecision is the form used for copy and for starting an edit; AsFormatted is the
            /// form shown to the user and used when find matches as formatted.
            /// </summary>
            protected internal virtual string GetValue(Cell.Reference cr, GetValueTypes gvt)
            {
                return "";
            }

            /// <summary>
            /// Returns false when the value could not be stored; paste counts a false result as
            /// inappropriate data and tells the user. fExceptionIfInvalid asks for an exception
            /// instead of a quiet false.
            /// </summary>
            protected internal virtual bool SetValue(Cell.Reference cr, string str, bool fExceptionIfInvalid, bool fClearCellComments)
            {
                return true;
            }

            /// <summary>
            /// Clearing is a set to the empty string with cell comments cleared, and no exception
            /// on invalid input.
            /// </summary>
            protected internal virtual void ClearValue(Cell.Reference cr)
            {
                SetValue(cr, "", false, true);
            }

            /// <summary>
            /// When false, find and replace only match the whole cell value, even when the user
            /// asked to match within the text.
            /// </summary>
            protected internal virtual bool AllowMatchWithinValue(Cell.Reference cr)
            {
                return false;
            }

            public enum StartEditWith
            {
                /// <summary>
                ///    Started edit with F2 keypress
                /// </summary>
                F2,
                /// <summary>
                ///    Started edit by deleting contents
                /// </summary>
                DeleteContents,
                /// <summary>
                ///    Started edit by keypress
                /// </summary>
                Keypress,
                /// <summary>
                ///    Started edit by mouse click
                /// </summary>
                MouseClick,
                /// <summary>
                ///    Started edit by context menu click
                /// </summary>
                ContextMenuMouseClick,
            }

            /// <summary>
            /// Returns the editor control to show over the cell, or null to refuse the edit.
            /// strStartEdit, when not null, replaces the current value as the starting text.
            /// </summary>
            protected internal virtual Control StartEdit(Cell.Range cr, Control ctrlParent, string strStartEdit, StartEditWith sew, Point ptMouse, Keys keyStart)
            {
                return null;
            }

            protected internal virtual void SaveEdit(Cell.Range cr, System.Windows.Forms.Control ctrlEditor, bool fSetAllCells)
            {
            }

            /// <summary>
            /// Returning true lets the open editor keep a key instead of the grid turning it into a
            /// navigation or clipboard action.
            /// </summary>
            protected internal virtual bool WantsKey(Keys keyData)
            {
                return false;
            }

            protected internal virtual bool KeyStartsEdit(Keys keyData)
            {
                return keyData == Keys.F2;
            }

            /// <summary>
            /// Any printable character starts an edit: control characters below 32 and DEL (127) do
            /// not.
            /// </summary>
            protected internal virtual bool KeyStartsEdit(char ch)
            {
                return ch >= 32 && ch != 127;
            }

            protected internal virtual bool ClickStartsEdit()
            {
                return false;
            }

            protected internal virtual bool CanActivate(Cell.Range cr)
            {
                return true;
            }

            /// <summary>
            /// A cell that cannot be activated can never be edited unless an override says
            /// otherwise.
            /// </summary>
            protected internal virtual bool CanEdit(Cell.Range cr)
            {
                return CanActivate(cr);
            }

            /// <summary>
            /// Returns the whole merged block that holds the given cell; the default treats each
            /// cell as its own block. The grid expands the active cell, the anchor and hit-tested
            /// cells through this.
            /// </summary>
            protected internal virtual Cell.Range ExpandToMerged(Cell.Range cr)
            {
                return cr;
            }

            /// <summary>
            /// The mouse handlers fall back to the grid's default behaviour, so an override that
            /// still wants selection and editing should call the base method.
            /// </summary>
            protected internal virtual void OnMouseMove(GridEventArgs e)
            {
                gc.OnGridMouseMoveDefault(e);
            }

            protected internal virtual void OnMouseDown(GridEventArgs e) 
            {
                gc.OnGridMouseDownDefault(e);
            }

            protected internal virtual void OnMouseClick (GridEventArgs e)
            {
                gc.OnGridMouseClickDefault(e);
            }

            protected internal virtual System.Windows.Forms.Cursor GetCursor(Cell.Range rg)
            {
                return Grid.AreaCursor(rg.Area);
            }

            /// <summary>
            /// A half-open rectangle of cells: from is the top-left cell, included, and to is one
            /// past the bottom-right, excluded. A single cell at (3, 5) is from=(3,5) to=(4,6).
            /// Header cells have negative coordinates.
            /// </summary>
            [System.Diagnostics.DebuggerDisplay("Cell.Range ({from.Column}, {from.Row}) Size={Columns}, {Rows}")]
            [UnitTestVerify]
            public struct Range
            {
                public class ChangedEventArgs : EventArgs
                {
                    Cell.Range crOld, crNew;

                    public ChangedEventArgs(Cell.Range _crOld, Cell.Range _crNew, bool fChangedByUser)
                    {
                        crOld = _crOld;
                        crNew = _crNew;
                        ChangedByUser = fChangedByUser;
                    }

                    public bool ChangedByUser { get; private set; }

                    public Cell.Range OldRange { get { return crOld; } }
                    public Cell.Range NewRange { get { return crNew; } }
                }

                public Range(Cell.Reference from, Cell.Reference to)
                {
                    _from = from;
                    _to = to;
                }

                public Range(Cell.Reference from)
                    : this(from, 1, 1)
                {
                }

                /// <summary>
                /// width and height are counts of cells, so width 1 and height 1 make a single
                /// cell.
                /// </summary>
                public Range(Cell.Reference from, int width, int height)
                {
                    _from = from;
                    _to = new Cell.Reference(_from.Column + width, _from.Row + height);
                }

                public Range(int c, int r, int width, int height)
                {
                    _from = new Cell.Reference(c, r);
                    _to = new Cell.Reference(_from.Column + width, _from.Row + height);
                }

                /// <summary>
                /// Keeps the rows of cr and takes the columns from rg.
                /// </summary>
                public Range(Cell.Range cr, Cell.ColumnRange rg)
                {
                    _from = new Cell.Reference(rg.from, cr.from.Row);
                    _to = new Cell.Reference(rg.to, cr.to.Row);
                }

                public Range(Cell.Range cr, Cell.RowRange rg)
                {
                    _from = new Cell.Reference(cr.from.Column, rg.from);
                    _to = new Cell.Reference(cr.to.Column, rg.to);
                }

                public Cell.Range ForRange(Cell.RowRange rg)
                {
                    return new Cell.Range(new Cell.Reference(Left, rg.from), new Cell.Reference(Right, rg.to));
                }

                public Cell.Range InternalColumn(int c)
                {
                    return new Cell.Range(new Cell.Reference(Left + c, Top), new Cell.Reference(Left + c + 1, Bottom));
                }

                public Cell.Range InternalRow(int r)
                {
                    return new Cell.Range(new Cell.Reference(Left, Top + r), new Cell.Reference(Right, Top + r + 1));
                }

                public Cell.Range ForRange(Cell.ColumnRange rg)
                {
                    return new Cell.Range(new Cell.Reference(rg.from, Top), new Cell.Reference(rg.to, Bottom));
                }

                /// <summary>
                /// A single cell prints as just its top-left reference, since from equals to only
                /// for an empty range; a range prints as "(from to to)".
                /// </summary>
                public override string ToString()
                {
                    Cell.Reference cr = TopLeft;
                    if (cr.Equals(BottomRight))
                        return string.Format("{0}", TopLeft);
                    else
                        return string.Format("({0} to {1})", TopLeft, BottomRight);
                }

                /// <summary>
                /// Unlike ==, this is false when the argument is not valid, so two copies of None
                /// are not Equal.
                /// </summary>
                public bool Equals(Cell.Range rg)
                {
                    return rg.IsValid && from == rg.from && to == rg.to;
                }

                /// <summary>
                /// The setter moves only the right edge; the left edge stays fixed.
                /// </summary>
                public int Columns
                {
                    get
                    {
                        return Right - Left;
                    }

                    set
                    {
                        Right = Left + value;
                    }
                }

                public int Rows
                {
                    get
                    {
                        return Bottom - Top;
                    }

                    set
                    {
                        Bottom = Top + value;
                    }
                }

                /// <summary>
                /// Columns * Rows; a range with negative width and negative height gives a positive
                /// product, so check IsValid first.
                /// </summary>
                public int CountCells
                {
                    get
                    {
                        return Columns * Rows;
                    }
                }

                /// <summary>
                /// Returns the single cell at an offset from the top-left; ic and ir are not
                /// checked against the range size.
                /// </summary>
                public Cell.Range this[int ic, int ir]
                {
                    get
                    {
                        return new Cell.Range(new Cell.Reference(Left + ic, Top + ir), 1, 1);
                    }
                }

                /// <summary>
                ///    Expresses the Left and Right together as a ColumnRange
                /// </summary>
                public Cell.ColumnRange ColumnRange
                {
                    get
                    {
                        return new Cell.ColumnRange(Left, Right);
                    }
                }

                /// <summary>
                ///    Expresses the Top and Bottom together as a RowRange
                /// </summary>
                public Cell.RowRange RowRange
                {
                    get
                    {
                        return new Cell.RowRange(Top, Bottom);
                    }
                }

                /// <summary>
                ///    Gets or sets the Column that the top-left cell lays in. When set, Left and Right are altered on the assumption that the Cell.Range contains a single column 
                /// </summary>
                [UnitTestVerify]
                public int Column
                {
                    get
                    {
                        return Left;
                    }

                    set
                    {
                        Left = value;
                        Right = value + 1;
                    }
                }

                /// <summary>
                ///    Gets or Sets the Row that the top-left cell lays in. When set, Top and Bottom are altered on the assumption that the Cell.Range contains a single row
                /// </summary>
                [UnitTestVerify]
                public int Row
                {
                    get
                    {
                        return Top;
                    }

                    set
                    {
                        Top = value;
                        Bottom = value + 1;
                    }
                }

                public int Left
                {
                    get
                    {
                        return from.Column;
                    }

                    set
                    {
                        _from.Column = value;
                    }
                }

                public int Right
                {
                    get
                    {
                        return to.Column;
                    }

                    set
                    {
                        _to.Column = value;
                    }
                }

                public int Top
                {
                    get
                    {
                        return from.Row;
                    }

                    set
                    {
                        _from.Row = value;
                    }
                }

                public int Bottom
                {
                    get
                    {
                        return to.Row;
                    }

                    set
                    {
                        _to.Row = value;
                    }
                }

                /// <summary>
                ///    Gets the width in cells
                /// </summary>
                [UnitTestVerify]
                public int Width
                {
                    get
                    {
                        return Right - Left;
                    }
                }

                /// <summary>
                ///    Gets the height in cells
                /// </summary>
                [UnitTestVerify]
                public int Height
                {
                    get
                    {
                        return Bottom - Top;
                    }
                }

                public Cell.Reference TopLeft
                {
                    get
                    {
                        return from;
                    }

                    set
                    {
                        from = value;
                    }
                }

                /// <summary>
                /// Built from to.Column and from.Row, so it is one column past the last column of
                /// the range, on its top row.
                /// </summary>
                public Cell.Reference TopRight
                {
                    get
                    {
                        return new Cell.Reference(to.Column, from.Row);
                    }

                    set
                    {
                        Top = value.Row;
                        Right = value.Column;
                    }
                }

                /// <summary>
                /// Built from from.Column and to.Row, so it is one row past the last row of the
                /// range.
                /// </summary>
                public Cell.Reference BottomLeft
                {
                    get
                    {
                        return new Cell.Reference(from.Column, to.Row);
                    }

                    set
                    {
                        Left = value.Column;
                        Bottom = value.Row;
                    }
                }

                public Cell.Reference BottomRight
                {
                    get
                    {
                        return to;
                    }

                    set
                    {
                        to = value;
                    }
                }

                /// <summary>
                /// A range needs at least one column and one row. None, and any range with from at
                /// or past to, is not valid.
                /// </summary>
                public bool IsValid
                {
                    get
                    {
                        return Right > Left && Bottom > Top;
                    }
                }

                /// <summary>
                /// The default value of the struct, from and to both at (0,0), so it is not valid;
                /// == compares it by coordinates.
                /// </summary>
                public static readonly Cell.Range None = new Cell.Range();

                /// <summary>
                /// Flag values for where a range lies. Inside is shared by every real area, so a
                /// test with &amp; Inside tells whether a range is anywhere on the grid.
                /// </summary>
                [Flags]
                public enum Areas
                {
                    Outside = 0,
                    None = 0,
                    Inside = 0x1,
                    InsideHeaders = 0x3,
                    ColumnHeaders = 0x11 | InsideHeaders,
                    RowHeaders = 0x20 | InsideHeaders,
                    /// <summary>
                    /// A range that touches both kinds of header, such as the top-left corner.
                    /// </summary>
                    HeaderIntersection = ColumnHeaders | RowHeaders | Inside,
                    Cells = 0x80 | Inside,
                }

                /// <summary>
                /// Negative rows mean column headers and negative columns mean row headers; the
                /// cell flag is added when the range reaches into non-negative rows and columns. A
                /// range across headers and cells therefore carries several flags at once.
                /// </summary>
                public Cell.Range.Areas Area
                {
                    get
                    {
                        Cell.Range.Areas area = Areas.Outside;
                        if (IsValid)
                        {
                            if (from.Row < 0)
                                area |= Cell.Range.Areas.ColumnHeaders;
                            if (from.Column < 0)
                                area |= Cell.Range.Areas.RowHeaders;
                            if (to.Row > 0 && to.Column > 0)
                                area |= Cell.Range.Areas.Cells;
                        }

                        return area;
                    }
                }

                public bool AreaIsInHeaders
                {
                    get
                    {
                        // True for a range in either kind of header, since both header flags
                        // contain InsideHeaders.
                        return (Area & Cell.Range.Areas.InsideHeaders) == Cell.Range.Areas.InsideHeaders;
                    }
                }

                public bool AreaIsInRowHeaders
                {
                    get
                    {
                        // Exact equality, so a range that also reaches into the cells does not
                        // count.
                        return Area == Cell.Range.Areas.RowHeaders;
                    }
                }

                public bool AreaIsInColumnHeaders
                {
                    get
                    {
                        return Area == Cell.Range.Areas.ColumnHeaders;
                    }
                }

                public bool AreaIsInCells
                {
                    get
                    {
                        return (Area & Cell.Range.Areas.Cells) == Cell.Range.Areas.Cells;
                    }
                }

                /// <summary>
                /// Walks the range one cell at a time, row by row, left to right; gives nothing for
                /// a range that is not valid.
                /// </summary>
                public IEnumerable<Cell.Range> IterateCells() {
                    for (int r = this.Top; r < this.Bottom; r++) {
                        for (int c = this.Left; c < this.Right; c++) {
                            yield return new Cell.Range(c, r, 1, 1);
                        }
                    }
                }

                /// <summary>
                ///    Offsets, or displaces, the cell range by a given number of columns and rows
                /// </summary>
                /// <param name="cCols">
                ///    number of columns to displace the range by (+ve moves to the right, -ve move to the left)
                /// </param>
                /// <param name="cRows">
                ///    number of rows to displace the range by (+ve moves to down, -ve move up)
                /// </param>
                public void Offset(int cCols, int cRows)
                {
                    _from.Row += cRows;
                    _to.Row += cRows;
                    _from.Column += cCols;
                    _to.Column += cCols;
                }

                /// <summary>
                /// Moves by the negative of the arguments: OffsetBy(0, -1) gives the range one row
                /// lower. Offset moves in the direction of its arguments.
                /// </summary>
                public Cell.Range OffsetBy(int cCols, int cRows)
                {
                    return new Cell.Range(_from.Column - cCols, _from.Row - cRows, Columns, Rows);
                }

                /// <summary>
                /// Runs only when the size differs. It sets the right edge from cCols and the
                /// bottom edge from cRows.
                /// </summary>
                public void Resize(int cCols, int cRows)
                {
                    if (Columns != cCols || Rows != cRows)
                    {
                        _to.Column = from.Column + cCols;
                        _to.Row = from.Row + cRows;
                    }
                }

                /// <summary>
                ///    Adjust the range by a given number of rows from the top
                /// </summary>
                /// <param name="cRows">
                ///    Positive extends the range upwards, negative collapses the range downwards from the top edge
                /// </param>
                public void OffsetTop(int cRows)
                {
                    // Moving from.Row up or down changes the height; a negative cRows makes the
                    // range shorter at the top.
                    if (cRows != 0) _from.Row -= cRows;
                }

                /// <summary>
                ///    Adjust the range by a given number of rows from the bottom
                /// </summary>
                /// <param name="cRows">
                ///    Positive extends the range downwards, negative collapses the range upwards from the bottom edge
                /// </param>
                public void OffsetBottom(int cRows)
                {
                    if (cRows != 0) _to.Row += cRows;
                }

                /// <summary>
                ///    Adjust the range by a given number of columns from the left
                /// </summary>
                /// <param name="cCols">
                ///    Positive extends the range leftwards, negative collapses the range rightwards from the left edge
                /// </param>
                public void OffsetLeft(int cCols)
                {
                    if (cCols != 0) _from.Column -= cCols;
                }

                /// <summary>
                ///    Adjust the range by a given number of columns from the right
                /// </summary>
                /// <param name="cCols">
                ///    Positive extends the range rightwards, negative collapses the range leftwards from the right edge
                /// </param>
                public void OffsetRight(int cCols)
                {
                    if (cCols != 0) _to.Column += cCols;
                }

                /// <summary>
                /// Moves only the top-left corner, so the range grows or shrinks; the bottom-right
                /// corner stays put.
                /// </summary>
                public void OffsetTL(int cCols, int cRows)
                {
                    Left += cCols;
                    Top += cRows;
                }

                public void OffsetTR(int cCols, int cRows)
                {
                    Right += cCols;
                    Top += cRows;
                }

                public void OffsetBL(int cCols, int cRows)
                {
                    Left += cCols;
                    Bottom += cRows;
                }

                public void OffsetBR(int cCols, int cRows)
                {
                    Right += cCols;
                    Bottom += cRows;
                }

                /// <summary>
                /// Widens the range so it covers rg; the range never shrinks.
                /// </summary>
                public void ExpandTo(Cell.ColumnRange rg)
                {
                    Left = Math.Min(Left, rg.from);
                    Right = Math.Max(Right, rg.to);
                }

                public void ExpandTo(Cell.RowRange rg)
                {
                    Top = Math.Min(Top, rg.from);
                    Bottom = Math.Max(Bottom, rg.to);
                }

                /// <summary>
                /// Compares the reference with the half-open bounds, so a reference at to.Column or
                /// to.Row, one past the last cell, does not count as inside.
                /// </summary>
                public bool Contains(Cell.Reference cr)
                {
                    return cr.Row >= Top && cr.Row < Bottom && cr.Column >= Left && cr.Column < Right;
                }

                /// <summary>
                /// True when cr lies wholly inside this range; equal edges count.
                /// </summary>
                public bool Contains(Cell.Range cr)
                {
                    return cr.Top >= Top && cr.Bottom <= Bottom && cr.Left >= Left && cr.Right <= Right;
                }

                /// <summary>
                /// True when this range lies wholly inside cr. MoveTo uses it as the loop bound.
                /// </summary>
                public bool Within(Cell.Range cr)
                {
                    return cr.Contains(this);
                }

                /// <summary>
                /// Compares all four coordinates, with no check of IsValid.
                /// </summary>
                public static bool operator ==(Cell.Range rg1, Cell.Range rg2)
                {
                    return rg1.from == rg2.from && rg1.to == rg2.to;
                }

                public static bool operator !=(Cell.Range rg1, Cell.Range rg2)
                {
                    return !(rg1 == rg2);
                }

                /// <summary>
                /// Returns None when either range is None or when the ranges do not overlap. Ranges
                /// that share only an edge do not overlap: (0,0)-(2,2) and (2,0)-(4,2) give None.
                /// </summary>
                public static Cell.Range Intersect(Cell.Range cr1, Cell.Range cr2)
                {
                    if (cr1 == Cell.Range.None || cr2 == Cell.Range.None)
                        return Cell.Range.None;

                    Cell.Range cr = new Cell.Range(
                        new Cell.Reference(Math.Max(cr1.Left, cr2.Left),
                                           Math.Max(cr1.Top, cr2.Top)),
                        new Cell.Reference(Math.Min(cr1.Right, cr2.Right),
                                           Math.Min(cr1.Bottom, cr2.Bottom))
                    );
                    if (!cr.IsValid)
                        return Cell.Range.None;
                    else
                        return cr;
                }

                public static bool Intersects(Cell.Range cr1, Cell.Range cr2)
                {
                    return Intersect(cr1, cr2) != Cell.Range.None;
                }

                /// <summary>
                /// A None argument gives back the other range. Otherwise the result is the smallest
                /// range that holds both, so it also covers the cells between them.
                /// </summary>
                public static Cell.Range Union(Cell.Range cr1, Cell.Range cr2)
                {
                    if (cr1 == Cell.Range.None)
                        return cr2;
                    if (cr2 == Cell.Range.None)
                        return cr1;

                    return new Cell.Range(
                        new Cell.Reference(Math.Min(cr1.Left, cr2.Left),
                                           Math.Min(cr1.Top, cr2.Top)),
                        new Cell.Reference(Math.Max(cr1.Right, cr2.Right),
                                           Math.Max(cr1.Bottom, cr2.Bottom))
                    );
                }

                /// <summary>
                /// Like ==, except that two ranges that are not valid are never the same.
                /// </summary>
                public static bool Same(Cell.Range cr1, Cell.Range cr2)
                {
                    return cr1.IsValid && cr2.IsValid && cr1.TopLeft == cr2.TopLeft && cr1.BottomRight == cr2.BottomRight;
                }

                public delegate bool IsValidCellPredicate(Cell.Range cr);

                /// <summary>
                /// Steps at least once by (xDir, yDir), then keeps stepping until the predicate
                /// accepts a cell or the range leaves crWithin. The result can lie outside
                /// crWithin, so test it with Within before using it.
                /// </summary>
                public Cell.Range MoveTo(IsValidCellPredicate p, Cell.Range crWithin, int xDir, int yDir)
                {
                    do
                    {
                        Offset(xDir, yDir);
                    }
                    while (Within(crWithin) && !p(this));
                    return this;
                }

                /// <summary>
                /// rgNew keeps the start value on failure. Both xDir and yDir of zero would loop
                /// for ever while the predicate rejects the cell, since the range never moves.
                /// </summary>
                public bool TryMoveTo(IsValidCellPredicate p, Cell.Range crWithin, int xDir, int yDir, out Cell.Range rgNew)
                {
                    rgNew = this;
                    do
                    {
                        Offset(xDir, yDir);
                    }
                    while (Within(crWithin) && !p(this));
                    if (Within(crWithin))
                    {
                        rgNew = this;
                        return true;
                    }
                    return false;
                }

                /// <summary>
                /// Passes this as the out parameter, so the struct itself is moved; on failure the
                /// caller gets rgIfFail.
                /// </summary>
                public Cell.Range TryMoveTo(IsValidCellPredicate p, Cell.Range crWithin, int xDir, int yDir, Cell.Range rgIfFail)
                {
                    if (TryMoveTo(p, crWithin, xDir, yDir, out this))
                        return this;
                    return rgIfFail;
                }

                /// <summary>
                /// Searches line by line: along (xDir, yDir) within a line, stepping by (xDir2,
                /// yDir2) to the next line. The usual call starts one cell before the first row and
                /// column, with (1,0) then (0,1), to read left to right and top to bottom.
                /// </summary>
                public bool TryMoveTo(IsValidCellPredicate p, Cell.Range crWithin, int xDir, int yDir, int xDir2, int yDir2, out Cell.Range rgNew)
                {
                    Cell.Range crMoveOut = this;
                    rgNew = this;
                    // crMoveOut is the start of the current line, one step outside it along the
                    // line direction; every pass moves it by (xDir2, yDir2) to the next line.
                    crMoveOut.Offset(xDir, yDir);

                    do
                    {
                        this = crMoveOut;
                        this.Offset(xDir2, yDir2); // advance once in the second direction we are going to spin along

                        crMoveOut = this;
                        while (Within(crWithin) && !p(this))
                            Offset(xDir, yDir); // spin along looking for a cell that passes the predicate

                        if (Within(crWithin))
                        {
                            rgNew = this;
                            return true;
                        }

                    } while (crMoveOut.Within(crWithin));

                    return false;
                }

                public Cell.Range TryMoveTo(IsValidCellPredicate p, Cell.Range crWithin, int xDir, int yDir, int xDir2, int yDir2, Cell.Range rgIfFail)
                {
                    if (TryMoveTo(p, crWithin, xDir, yDir, xDir2, yDir2, out this))
                        return this;
                    return rgIfFail;
                }

                /// <summary>
                /// True when a cell meeting the predicate was found inside crWithin. The range is a
                /// value copy, so this instance is not moved.
                /// </summary>
                public bool IfMoveTo(IsValidCellPredicate p, Cell.Range crWithin, int xDir, int yDir)
                {
                    return MoveTo(p, crWithin, xDir, yDir).Within(crWithin);
                }

                /// <summary>
                /// Swaps edges so that from is top-left and to is bottom-right, for a range built
                /// from two corners in either order.
                /// </summary>
                public Cell.Range Normalise()
                {
                    if (Left > Right)
                        Stdlib.Numerical.Maths.Swap(ref _from.Column, ref _to.Column);
                    if (Top > Bottom)
                        Stdlib.Numerical.Maths.Swap(ref _from.Row, ref _to.Row);
                    return this;
                }

                public Cell.Reference from
                {
                    get
                    {
                        return _from;
                    }

                    set
                    {
                        _from = value;
                    }
                }

                public Cell.Reference to
                {
                    get
                    {
                        return _to;
                    }

                    set
                    {
                        _to = value;
                    }
                }

                Cell.Reference _from, _to;
            }

            /// <summary>
            ///    Represents a reference to a single cell by column and row.  Header cells have negative coordinates.
            /// </summary>
            [System.Diagnostics.DebuggerDisplay("Cell.Reference ({Column}, {Row})")]
            public struct Reference
            {
                public int Row, Column;

                /// <summary>
                /// Returns a new reference; this one is not changed.
                /// </summary>
                public Cell.Reference Offset(int cBy, int rBy)
                {
                    return new Cell.Reference(Column + cBy, Row + rBy);
                }

                public Reference(int c, int r)
                {
                    Row = r;
                    Column = c;
                }

                public static bool operator ==(Cell.Reference cr1, Cell.Reference cr2)
                {
                    return cr1.Row == cr2.Row && cr1.Column == cr2.Column;
                }

                public static bool operator !=(Cell.Reference cr1, Cell.Reference cr2)
                {
                    return !(cr1 == cr2);
                }

                public override string ToString()
                {
                    return string.Format("(c={0}, r={1})", Column, Row);
                }
            }

            /// <summary>
            /// from and to are columns, with to excluded in Count but included in Intersects.
            /// </summary>
            [System.Diagnostics.DebuggerDisplay("ColumnRange from={from} to={to}")]
            public struct ColumnRange
            {
                public ColumnRange(int _from, int _to)
                {
                    from = _from;
                    to = _to;
                }

                public ColumnRange(int c)
                    : this(c, c)
                {
                }

                public int Count
                {
                    get
                    {
                        return to - from;
                    }
                }

                public int from, to;

                /// <summary>
                /// True when either end of cr falls within this range inclusively. A cr that
                /// encloses this range with both ends outside it gives false.
                /// </summary>
                public bool Intersects(Cell.ColumnRange cr)
                {
                    return (cr.from >= from && cr.from <= to || cr.to >= from && cr.to <= to);
                }
            }

            [System.Diagnostics.DebuggerDisplay("RowRange from={from} to={to}")]
            public struct RowRange
            {
                public RowRange(int _from, int _to)
                {
                    from = _from;
                    to = _to;
                }

                public RowRange(int r)
                    : this(r, r)
                {
                }

                public int Count
                {
                    get
                    {
                        return to - from;
                    }
                }

                public int from, to;

                public bool Intersects(Cell.RowRange cr)
                {
                    return (cr.from >= from && cr.from <= to || cr.to >= from && cr.to <= to);
                }
            }

            /// <summary>
            ///    Represents info contained within a cell (formatting & style info)
            /// </summary>
            public struct Format
            {
                public Format(string _s, string _s1, StringFormat sa, Brush _bBack, Pen _pBorder, Brush bFore, Font _f)
                {
                    b = bFore;
                    sf = sa;
                    s = _s;
                    s1 = _s1;
                    bBack = _bBack;
                    pBorder = _pBorder;
                    font = _f;
                    o = Orientation.Horizontal;
                    strNotes = null;
                }

                public Format(string _s, string _s1, StringFormat sa, Brush _bBack, Pen _pBorder, Brush bFore)
                    : this(_s, _s1, sa, _bBack, _pBorder, bFore, null)
                {
                }

                public Format(string _s, StringFormat sa, Brush _bBack, Pen _pBorder, Brush bFore, Font f)
                    : this(_s, null, sa, _bBack, _pBorder, bFore, f)
                {
                }

                public Format(string _s, StringFormat sa, Brush _bBack, Pen _pBorder, Brush bFore)
                    : this(_s, null, sa, _bBack, _pBorder, bFore, null)
                {
                }

                public Format(string _s, StringFormat sa, Brush _bBack, Pen _pBorder)
                    : this(_s, sa, _bBack, _pBorder, Brushes.Black)
                {
                }

                public Format(string _s, StringFormat sa, Brush bFore)
                    : this(_s, sa, null, null, bFore)
                {
                }

                public Format(string _s, StringFormat sa)
                    : this(_s, sa, Brushes.Black)
                {
                }

                /// <summary>
                /// Chains to the constructor without a font and then sets the font, since the other
                /// constructors pass a null font for the default one.
                /// </summary>
                public Format(string _s, StringFormat sa, Font f)
                    : this(_s, sa, Brushes.Black)
                {
                    font = f;
                }

                public string Value
                {
                    get
                    {
                        return s;
                    }

                    set
                    {
                        s = value;
                    }
                }

                public StringFormat StringFormat
                {
                    get
                    {
                        return sf;
                    }

                    set
                    {
                        sf = value;
                    }
                }

                public Brush Foreground
                {
                    get
                    {
                        return b;
                    }

                    set
                    {
                        b = value;
                    }
                }

                public Brush Background
                {
                    get
                    {
                        return bBack;
                    }

                    set
                    {
                        bBack = value;
                    }
                }

                public Pen Border
                {
                    get
                    {
                        return pBorder;
                    }

                    set
                    {
                        pBorder = value;
                    }
                }

                public Orientation Orientation
                {
                    get
                    {
                        return o;
                    }

                    set
                    {
                        o = value;
                    }
                }

                /// <summary>
                /// Does nothing when the rectangle has no area. The background fills inside the top
                /// and left border pixels, then the border and the text are drawn on top; the text
                /// is inset by one pixel on every side.
                /// </summary>
                public void Paint(Graphics g, Rectangle rcCell, Font fontDefault)
                {
                    if (rcCell.Height > 0 && rcCell.Width > 0)
                    {
                        if (bBack != null)
                            g.FillRectangle(bBack, new Rectangle(rcCell.Left + 1, rcCell.Top + 1, rcCell.Width - 1, rcCell.Height - 1));

                        if (pBorder != null)
                            g.DrawRectangle(pBorder, rcCell);

                        // A null font means the font passed in by the caller, so formats can share
                        // the grid font.
                        if (s != null)
                            IxmeRa.Stdlib.GDI.Paint.DrawString(g, s, font == null ? fontDefault : font, b, IxmeRa.Stdlib.GDI.Paint.Inflate(rcCell, -1), sf, o == Orientation.Vertical);
                    }
                }

                /// <summary>
                ///    If non-null specifies the text in the cell for *this* cell
                /// </summary>
                string s;
                /// <summary>
                ///    If non-null specifies the text shown for cells other than the selected cell
                /// </summary>
                string s1;
                string strNotes;
                StringFormat sf;
                Brush b;
                Brush bBack;
                Pen pBorder;
                Font font;
                Orientation o;
            }

            /// <summary>
            ///    Represents an error which occurred in a specific cell, either in a specific cell or in the group of cells represented by this object
            /// </summary>
            public class Error
            {
                public Error(Cell.Range _cr, string _strMessage, System.Drawing.Image _img)
                {
                    cr = _cr;
                    img = _img;
                    strMessage = _strMessage;
                }

                /// <summary>
                /// Places the image two pixels in from the left and centres it in the height
                /// without its border pixel. For example, a cell 21 high at Y=40 with a 16-high
                /// image gives Y = 40 + 1 + (21 - 1 - 16)/2 = 43.
                /// </summary>
                public Rectangle ImageDisplayRectangle(Rectangle rcCell)
                {
                    return new Rectangle(rcCell.X + 2, rcCell.Top + 1 + (rcCell.Height - 1 - img.Height) / 2, img.Width, img.Height);
                }

                protected internal Cell.Range cr;

                protected internal string strMessage;
                protected internal System.Drawing.Image img;
            }

            /// <summary>
            ///    Represents a set of dimensions (each dimension has a size in pixels and can be hidden)
            /// </summary>
            [UnitTestVerify]
            public class Dimensions
            {
                internal Dimensions(GridControl _grid)
                {
                    gc = _grid;
                    c = cHeaders = 0;
                    // Allocates the arrays even when there are no dimensions, so the sentinel slot
                    // used by Sum exists from the start.
                    Reallocate();
                }

                /// <summary>
                /// Must run after every change to c or cHeaders, before any indexer call that
                /// depends on the new count.
                /// </summary>
                private void Reallocate()
                {
                    // When the count shrinks, the sizes past the new end are set to zero through
                    // the indexer so the block totals drop them too; Array.Resize would only cut
                    // them off and leave the totals high.
                    if (aiSizes != null) {
                        for (int i = c + cHeaders; i < aiSizes.Length; i++)
                            this[i - cHeaders] = 0; // initialise to zero new column width when increasing size (ie to 100 columns from 84 columns)
                    }
                    // One block total per cCombineInto dimensions, plus one: with 64 per block,
                    // 130 dimensions need 130/64 + 1 = 3 totals.
                    Array.Resize(ref aiCombinedSizes, (c + cHeaders) / cCombineInto + 1);
                    Array.Resize(ref aiSizes, c + cHeaders + 1);
                    // The slot past the last dimension is kept at zero so a sum that reaches index
                    // Count adds nothing.
                    aiSizes[c + cHeaders] = 0;  // trap for Sum(i) call with i=c
                }

                public int Count
                {
                    get
                    {
                        return c;
                    }

                    set
                    {
                        if (c != value)
                        {
                            c = value;
                            Reallocate();
                            // Count and CountHeaders raise the grid's dimensions-changed
                            // notification, which lays out the grid again.
                            gc.OnGridDimensionsChanged();
                        }
                    }
                }

                public int CountHeaders
                {
                    get
                    {
                        return cHeaders;
                    }

                    set
                    {
                        if (cHeaders != value)
                        {
                            cHeaders = value;
                            Reallocate();
                            gc.OnGridDimensionsChanged();
                        }
                    }
                }

                /// <summary>
                ///    Gets or sets the size of the -cHeaders to (Count) dimensions
                /// </summary>
                /// <param name="i">
                ///    index to get/set (0 after the headers)
                /// </param>
                /// <returns>
                ///    returns the dimension size at the given index (indexed from after the headers)
                /// </returns>
                public int this[int i]
                {
                    get
                    {
                        return aiSizes[i + cHeaders];
                    }

                    set
                    {
                        // Only a real change does any work. The block total is adjusted by the
                        // difference, so it stays equal to the sum of the sizes in the block;
                        // writing aiSizes directly would break it.
                        if (aiSizes[i + cHeaders] != value)
                        {
                            // For example, with a 64-size block, setting index 70 from 20 to 0
                            // with no headers subtracts 20 from the total for block 1.
                            aiCombinedSizes[(i + cHeaders) / cCombineInto] += value - aiSizes[i + cHeaders];
                            aiSizes[i + cHeaders] = value;
                            // Every change triggers a layout, so Set over a long range causes one
                            // layout per changed dimension.
                            gc.OnGridDimensionsChanged();
                        }
                    }
                }

                /// <summary>
                ///    Sets a range of dimensions to the same value
                /// </summary>
                /// <param name="iFrom">
                ///    Start of dimension range to set (inclusive)
                /// </param>
                /// <param name="iTo">
                ///    End of dimension range (exclusive)
                /// </param>
                /// <param name="size">
                ///    size to set to
                /// </param>
                public void Set(int iFrom, int iTo, int size)
                {
                    for (int i = iFrom; i < iTo; i++) this[i] = size;
                }

                /// <summary>
                /// Hidden simply means size zero; there is no separate flag, so a size of zero
                /// cannot be shown.
                /// </summary>
                public bool IsHidden(int i)
                {
                    return this[i] == 0;
                }

                public void Hide(int i)
                {
                    this[i] = 0;
                }

                /// <summary>
                ///    Sums the size of the dimensions from the first header up to i (exclusive)
                /// </summary>
                /// <param name="i">
                ///    index after headers to sum to (exclusive)
                /// </param>
                /// <returns>
                ///    return the value of adding sizes from dimensions -headers up to i
                /// </returns>
                public int Sum(int i)
                {
                    return Sum(i, true);
                }

                /// <summary>
                ///    Sum the values of the size of the dimensions up to dimension i (exclusive)
                /// </summary>
                /// <param name="i">
                ///    index to sum to
                /// </param>
                /// <param name="fIncludeHeaders">
                ///    if true, the value returned will include the dimensions of the column/row headers
                /// </param>
                /// <returns>
                ///    returns the sum of each dimensions in the given range
                /// </returns>
                public int Sum(int i, bool fIncludeHeaders)
                {
                    return Sum(fIncludeHeaders ? -cHeaders : 0, i);
                }

                /// <summary>
                ///    Sums the size of the dimensions from the dimension iFrom to (iTo-1) (ie up to and including iTo-1)
                /// </summary>
                /// <param name="iFrom">
                ///    index after headers to sum from (inclusive)
                /// </param>
                /// <param name="iTo">
                ///    index after headers to sum to (exclusive)
                /// </param>
                /// <returns>
                ///    return the value of adding sizes from dimensions iFrom up to and including iTo-1
                /// </returns>
                public int Sum(int iFrom, int iTo)
                {
                    // Clamps both ends to the dimensions that exist, so sums reaching beyond the
                    // grid stay valid.
                    if (iFrom < -CountHeaders) iFrom = -CountHeaders;
                    if (iTo > Count) iTo = Count;

                    iFrom += cHeaders;
                    iTo += cHeaders;

                    // Sums in three parts: single sizes up to the first block boundary after
                    // iFrom, then whole block totals, then single sizes from the last boundary to
                    // iTo. For example, iFrom=10 and iTo=200 add sizes 10 to 63, then blocks 1 and
                    // 2 (64 to 191), then sizes 192 to 199.
                    int iCombinedGroupMin = (iFrom) / cCombineInto + 1; // first combined group wholly after iFrom
                    int iMinCombined = (iCombinedGroupMin) * cCombineInto; // first dimension of that group
                    int iCombinedGroupMinMax = (iTo) / cCombineInto; // combined group containing the dimension iTo
                    int iMaxCombined = (iCombinedGroupMinMax) * cCombineInto; // first dimension of that group

                    int sum = 0;
                    // This loop also covers the whole sum when iFrom and iTo lie in the same
                    // block.
                    for (int i = iFrom; i < Math.Min(iTo, iMinCombined); i++)
                        sum += aiSizes[i];

                    // only add the combined values and the trailing individual sizes if the range reaches beyond the first combined group
                    if (iMaxCombined > iFrom) {
                        for (int i = iCombinedGroupMin; i < iCombinedGroupMinMax; i++)
                            sum += aiCombinedSizes[i];
                        for (int i = iMaxCombined; i < iTo; i++)
                            sum += aiSizes[i];
                    }

                    return sum;
                }

                /// <summary>
                ///    Gets the sum of all of the dimensions (not including the headers, so if all columns are hidden the extent is zero)
                /// </summary>
                public int Extent
                {
                    get
                    {
                        return Sum(c, false);
                    }
                }

                /// <summary>
                /// The width or height of the header dimensions alone, from -cHeaders up to 0.
                /// </summary>
                public int ExtentHeaders
                {
                    get
                    {
                        return Sum(0);
                    }
                }

                /// <summary>
                /// Block size for the totals. Changing it changes every block index, so it is a
                /// constant set only here.
                /// </summary>
                const int cCombineInto = 64;

                /// <summary>
                ///    Number of dimensions
                /// </summary>
                [UnitTestVerify]
                protected int c;
                /// <summary>
                ///    Number of header dimensions
                /// </summary>
                [UnitTestVerify]
                protected int cHeaders;
                /// <summary>
                ///    Storage for dimension sizes (cHeaders + c + 1)
                /// </summary>
                [UnitTestVerify]
                protected int[] aiSizes;
                /// <summary>
                ///    Stores the sizes of groups of dimensions added together to speed up summing
                /// </summary>
                protected int[] aiCombinedSizes;
                private readonly GridControl gc;
            }
        }
    }
}
