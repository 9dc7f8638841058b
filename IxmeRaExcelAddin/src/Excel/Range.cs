/*
 * Wraps an Excel interop range, which may be null as Range.Null, and exposes its geometry, values,
 * formats, addresses and editing operations, mostly as chainable methods that return this. Most
 * members make their COM calls inside an LCID.Set() scope. Many also branch on
 * Application.UseOptimisedNativeCalls, using native helper calls on the COM object when it is set
 * and plain interop properties otherwise. OffsetBy, Resize and InflateBy report results that fall
 * off the sheet as WorksheetRangeExceededException. Measurement methods temporarily change width,
 * merging or wrapping, autofit, read back a size and restore the width. The nested Proxy persists
 * a range as a workbook name or a sheet-qualified address and resolves it back.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using IxmeRa.Stdlib;
using Microsoft.Office.Interop.Excel;
using IxmeRa.Stdlib.Geomerty;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.Maths;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.UI;
using System.Drawing;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.W32;

namespace IxmeRa.ExcelAddin.Excel
{
    [Persist(Name = "Range", ProxyAs = typeof(Proxy), AlwaysProxy=true), DebuggerDisplay("Range {AddressA1}")]
    public partial class Range
    {
        /// <summary>
        /// The wrapped COM range, or null for Range.Null; IsNull tests exactly this field.
        /// </summary>
        [IgnoreDump] private readonly Microsoft.Office.Interop.Excel.Range _range;
        private static bool useInternationalGeneralFormat;
        /// <summary>
        /// Per-column padding added by SumColumnWidthsWithPadding when several column widths are
        /// summed for text measurement.
        /// </summary>
        public const float _cellPadding = 0.6f;

        /// <summary>
        /// Shared empty instance returned wherever a lookup finds no range, such as Proxy.Resolve,
        /// SpecialCells with no matching cells, and Selection when the selection is not a range.
        /// </summary>
        public static readonly Range Null = new Range((Microsoft.Office.Interop.Excel.Range)null);

        [PersistAsValue("Name")] public class Proxy : PersistentStorage.Proxy
        {
            ExcelXMLPersistentStorage _ps;

            public string Name;

            Proxy(ExcelXMLPersistentStorage ps) { _ps = ps; }
            
            /// <summary>
            /// When the storage has a worksheet, the range is recorded as a new workbook name
            /// allocated with the "range" prefix, so the reference can follow later edits to the
            /// sheet. Without a worksheet, the sheet-qualified A1 address itself becomes the stored
            /// Name.
            /// </summary>
            Proxy(ExcelXMLPersistentStorage ps, Range range)
            {
                _ps = ps;
                if (!ps.Worksheet.IsNull)
                {
                    Name = ps.AllocateUniqueName("range");
                    ps.AddNamedRange(Name, range);
                }
                else
                    Name = range.WorksheetAddressA1;
                }

            /// <summary>
            /// Reverses the constructor. With no worksheet, Name is an address and is parsed
            /// directly. Otherwise Name is looked up on the worksheet: a missing name or a null
            /// RefersToRange gives Range.Null, a non-null range is returned, and failing that the
            /// name's Value text is parsed as an address.
            /// </summary>
            public override object Resolve()
            {
                if (_ps.Worksheet.IsNull)
                    return ParseAddress(Name);
                Name name = _ps.Worksheet.Names[Name];
                if (name.IsNull)
                    return Null;
                Range rg = name.RefersToRange;
                if (rg == null)
                    return Null;
                if (!rg.IsNull)
                    return rg;
                return ParseAddress(name.Value);
                }
            }

        /// <summary>
        /// Thrown by OffsetBy and Resize when the requested cells lie outside the worksheet. The
        /// message carries the source address, the arguments and the sheet's maximum extent.
        /// </summary>
        public class WorksheetRangeExceededException : Exception
        {
            public WorksheetRangeExceededException(string strMessage = null)
                : base(strMessage)
            {
            }

            public WorksheetRangeExceededException(string strMessage, Exception inner)
                : base(strMessage, inner)
            {
            }
        }

        public Range(Microsoft.Office.Interop.Excel.Range rg)
        {
            _range = rg;
        }

        /// <summary>
        /// Takes the worksheet from rgFrom, so rgTo's relative address is read on rgFrom's sheet.
        /// </summary>
        public Range(Range rgFrom, Range rgTo)
            : this(rgFrom.Worksheet, rgFrom, rgTo)
        {
        }

        public Range(Worksheet wksheet, Range rgFrom, Range rgTo)
            : this(wksheet, rgFrom.AddressA1, rgTo.AddressA1)
        {
        }

        /// <summary>
        /// Builds the block spanned by the two addresses through Worksheet.Range and keeps only its
        /// COM object. For example, "A1" and "C3" give A1:C3.
        /// </summary>
        public Range(Worksheet wksheet, string rgFrom, string rgTo)
        {
            _range = wksheet.Range(rgFrom, rgTo)._range;
        }

        public FixedRange ToFixedRange()
        {
            return new FixedRange(this);
        }

        public Microsoft.Office.Interop.Excel.Range COMObject { get { return _range; } }

        /// <summary>
        /// Splits a possibly sheet-qualified reference. Everything after the first '!' is the cell
        /// address. With no '!', IndexOf returns -1 and the whole string is kept, so "Sheet1!B2"
        /// gives "B2" and "B2" stays "B2". The full string still goes to Worksheet.ParseReference
        /// to pick the sheet.
        /// </summary>
        public static Range ParseAddress(string strRef)
        {
            // Remove the worksheet name.
            int iBang = strRef.IndexOf('!');
            string strAddress = strRef.Substring(iBang + 1);

            // Parse the proper range on it's correct worksheet.
            return Worksheet.ParseReference(strRef, false).Range(strAddress);
        }

        public bool IsNull { get { return _range == null; } }

        /// <summary>
        /// With native calls off, this only checks for non-null. With them on, it also requires the
        /// native IsValidRange check to pass.
        /// </summary>
        public bool IsValid { get { return _range != null && (!Application.UseOptimisedNativeCalls || _range.IsValidRange());  } }

        /// <summary>
        /// Brings the range's cell into view on its own sheet, activating the workbook as well when
        /// activating the sheet alone did not take effect. Any failure, including the diagnostic
        /// check, is rethrown wrapped with the range address, the active sheet and the current
        /// selection.
        /// </summary>
        public void Activate()
        {
            // Starts as Worksheet.Null so that the catch block has a value to report when the
            // failure happens before the active sheet is read.
            Worksheet activeWorksheet = Worksheet.Null;
            try
            {
                using (LCID.Set())
                {
                    // In Excel 2003 calling ws.Activate() on a worksheet for which Visible = False
                    //  will hide the application window and so the worksheet.
                    // Ensure that the worksheet is visibie before activating (which selects it too).
                    Worksheet.Activate();

                    // However when a workbook is not active, Activating the worksheet will make it active but
                    //  not the workbook, giving us a blank until the workbook is activated too.

                    // We activate the worksheet then check, if may not have worked
                    activeWorksheet = Application.Instance.ActiveWorksheet;
                    if (activeWorksheet != Worksheet)
                    {
                        // If that didn't work, it might be because
                        //  the workbook is not active so activate the workbook then try again.
                        Worksheet.Workbook.Activate();
                        Worksheet.Activate();

                        activeWorksheet = Application.Instance.ActiveWorksheet;
                        // Raises a DiagnosticException holding sheet visibility, the active and
                        // target sheets and the selection if the second activation attempt also
                        // left another sheet active.
                        Diagnostics.Check(activeWorksheet == Worksheet, delegate
                        {
                            throw new DiagnosticException("", 0x34bf7e8)
                            {
                                Data = 
                                    { 
                                        { "Worksheet visibility", Worksheet.Visibility}, 
                                        { "Active worksheet", activeWorksheet.FullName()}, 
                                        { "Worksheet trying to activate", Worksheet.FullName()},
                                        { "Current selection", Application.Instance.SelectionRange.FullyQualifiedAddressA1}
                                    }
                            };
                        });
                    }

                    // Once worksheet is active, make sure the range is in view
                    _range.Activate();
                }
            }
            catch( Exception ex )
            {
                // See if we can improve the exception message for support
                throw new Exception( 
                    string.Format( "Excel exception in Range.Activate({0}), active worksheet={1}, selection={2}", FullyQualifiedAddressA1, activeWorksheet.FullName(), Application.Instance.SelectionRange.FullyQualifiedAddressA1),
                    ex );
            }
        }

        public static Range Active
        {
            // Returns the active cell of the active window, converted to this wrapper.
            get { using (LCID.Set()) { var wnd = Application.Instance.ActiveWindow; return wnd.ActiveCell; } }
        }

        public static Range Selection
        {
            // The `as` cast yields null when the selection is not a cell range, giving a Range
            // whose IsNull is true rather than an exception.
            get { return new Range(Application.Instance.Selection as Microsoft.Office.Interop.Excel.Range); }
        }

        /// <summary>
        /// return the address A1 representation of the range
        /// </summary>
        public string AddressA1
        {
            get
            {
                // Passing false for both absolute flags gives the relative form without dollar
                // signs, for example "B2:C3".
                using (LCID.Set())
                    return _range.Address[false, false, XlReferenceStyle.xlA1, System.Reflection.Missing.Value, System.Reflection.Missing.Value];
            }
        }

        /// <summary>
        /// Never throws: it returns "&lt;Invalid&gt;" when IsValid is false and a separate marker
        /// when reading the address fails even though IsValid said otherwise.
        /// </summary>
        public override string ToString()
        {
            if (!IsValid)
                return "<Invalid>";
            try
            {
                return AddressA1;
            }
            catch // Has been observed as most probably invalid.
            {
                return "<Invalid, but IsValid=true>";
            }
        }

        public string WorksheetAddressA1
        {
            // Sheet name and relative address joined by '!', for example "Sheet1!B2". The sheet
            // name is not quoted here.
            get { return string.Format("{0}!{1}", Worksheet.Name, AddressA1); }
        }

        /// <summary>
        /// Builds a quoted external reference: folder, [workbook], sheet, then the address. The
        /// separator is "/" when the path starts with http:, https: or file:, and "\" otherwise. An
        /// empty path drops the folder. Single quotes inside the quoted part are doubled. For
        /// example, path C:\Data, book B.xlsx and sheet Bob's give 'C:\Data\[B.xlsx]Bob''s'!A1.
        /// </summary>
        public string FullyQualifiedAddressA1
        {
            get { using (LCID.Set())
            {
                Worksheet ws = Worksheet;
                Workbook wb = ws.Workbook;
                string path = wb.Path;
                return string.Format("'{0}'!{1}",
                    string.Format(!String.IsNullOrEmpty(path) ? "{0}{3}[{1}]{2}" : "[{1}]{2}",
                        path, wb.Name, ws.Name, path.StartsWith("http:") || path.StartsWith("https:") || path.StartsWith("file:") ? "/" : "\\").Replace("'", "''"),
                    AddressA1);
            }}
        }

        /// <summary>
        /// Like FullyQualifiedAddressA1 but without the folder, for example '[B.xlsx]Sheet1'!A1.
        /// RangeValue writes formulas in this form.
        /// </summary>
        public string WorkbookQualifiedAddressA1
        {
            get { using (LCID.Set())
            {
                Worksheet ws = Worksheet;
                Workbook wb = ws.Workbook;
                return string.Format("'{0}'!{1}",
                    string.Format("[{0}]{1}", wb.Name, ws.Name).Replace("'", "''"),
                    AddressA1);
            }}
        }

        /// <summary>
        /// Merges the range into one cell. On failure it rethrows as DiagnosticException with the
        /// sheet address and the caller's debugHelp text.
        /// </summary>
        public Range Merge(string debugHelp = "")
        {
            try
            {
                using (LCID.Set())
                {
                    _range.Merge(Type.Missing);
                }
            }
            catch (Exception ex)    // Merge has failed
            {
                throw new DiagnosticException("Merge failed " + WorksheetAddressA1 + " " + debugHelp, 0x34c2cf7, ex);
            }
            return this;
        }

        [DebuggerStepThrough]
        public Range OffsetRowsBy(int cRows)
        {
            return OffsetBy(cRows, 0);
        }

        [DebuggerStepThrough]
        public Range OffsetBy(int cRows, int cCols)
        {
            if (Application.UseOptimisedNativeCalls)
            {
                Microsoft.Office.Interop.Excel.Range r;
                var hr = _range.OffsetBy(cRows, cCols, out r);
                if (hr == HRESULT.S_OK)
                    return new Range(r);
                throw new WorksheetRangeExceededException(string.Format("Maximum worksheet extent exceeeded, {0}, offset by {1}, {2}, max extent={3}, {4}",
                    ToString(), cRows, cCols, Worksheet.MaxRows, Worksheet.MaxColumns));
            }
            else
            {
                try
                {
                    using (LCID.Set())
                    {
                        return new Range(_range.get_Offset(cRows, cCols));
                    }
                }
                catch (Exception ex)    // Can get exception for out of range adress.
                {
                    throw new WorksheetRangeExceededException(string.Format("Maximum worksheet extent exceeeded, {0}, offset by {1}, {2}, max extent={3}, {4}",
                        ToString(), cRows, cCols, Worksheet.MaxRows, Worksheet.MaxColumns), ex);
                }
            }
        }

        /// <summary>
        /// Grows or shrinks relative to the current size. For example, a 3x2 range with ResizeBy(1,
        /// -1) becomes Resize(4, 1).
        /// </summary>
        public Range ResizeBy(int cRows, int cCols)
        {
            int cCurRows = RowCount;
            int cCurCols = ColumnCount;
            return Resize(cCurRows + cRows, cCurCols + cCols);
        }

        /// <summary>
        /// Keeps the top-left cell and sets the size to cRows by cCols. A failure on either path
        /// becomes WorksheetRangeExceededException, as in OffsetBy.
        /// </summary>
        public Range Resize(int cRows, int cCols)
        {
            if (Application.UseOptimisedNativeCalls)
            {
                Microsoft.Office.Interop.Excel.Range r;
                var hr = _range.ResizeRange(cRows, cCols, out r);
                if (hr == HRESULT.S_OK)
                    return new Range(r);

                throw new WorksheetRangeExceededException(string.Format("Maximum worksheet extent exceeeded, {0}, resize to {1}, {2}, max extent={3}, {4}",
                    ToString(), cRows, cCols, Worksheet.MaxRows, Worksheet.MaxColumns));
            }
            else
            {
                try
                {
                    return new Range(_range.get_Resize(cRows, cCols));
                }
                catch (Exception ex)    // Can get exception for out of range adress.
                {
                    throw new WorksheetRangeExceededException(string.Format("Maximum worksheet extent exceeeded, {0}, resize to {1}, {2}, max extent={3}, {4}",
                        ToString(), cRows, cCols, Worksheet.MaxRows, Worksheet.MaxColumns), ex);
                }
            }
        }

        [DebuggerStepThrough]
        public Range ResizeRows(int cRows)
        {
            return Resize(cRows, ColumnCount);
        }

        [DebuggerStepThrough]
        public Range ResizeColumns(int cCols)
        {
            return Resize(RowCount, cCols);
        }

        /// <summary>
        /// One-based row number of the range's first cell, read from the native helper when enabled
        /// or from COM otherwise.
        /// </summary>
        public int Row
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)
                {
                    return _range.GetRangeRow();
                }
                using (LCID.Set()) { return _range.Row; }
            }
        }

        public int Column
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)  
                {
                    return _range.GetRangeColumn();
                }
                using (LCID.Set()) { return _range.Column; }
            }
        }

        /// <summary>
        /// Number of rows in the range, read the same way as Row. ResizeBy, ResizeColumns,
        /// SetValues and InflateBy use it to keep or extend the current size.
        /// </summary>
        public int RowCount
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)  
                {
                    return _range.GetRangeRowCount(); 
                }
                using (LCID.Set()) { return _range.Rows.Count; }
            }
        }

        public int ColumnCount
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)
                {
                    return _range.GetRangeColumnCount();
                }
                using (LCID.Set()) { return _range.Columns.Count; }
            }
        }

        public double ColumnWidth
        {
            get { using (LCID.Set()) { return (double)_range.Columns.ColumnWidth; } }
            // Values are bounded to 0–255 by Maths.Bound before being applied to all columns of
            // the range.
            set { using (LCID.Set()) { _range.Columns.ColumnWidth = Maths.Bound(value, 0, 255); } }
        }

        public Range SetColumnWidth(double f)
        {
            ColumnWidth = f;
            return this;
        }

        /// <summary>
        /// Sums the widths of the first row's cells from the last column back to the first, then
        /// adds _cellPadding * ColumnCount - 1. For example, three columns of width 10 give 30 +
        /// (1.8 - 1) = 30.8. MeasureTextHeight() passes this total as the width to measure against.
        /// </summary>
        public double SumColumnWidthsWithPadding()
        {
            double f = 0;
            Range rgCell = Resize(1, 1);
            for (int i = ColumnCount - 1; i >= 0; i--)
                f += rgCell.OffsetBy( 0, i).ColumnWidth;
            return f + (_cellPadding * ColumnCount - 1);
        }

        /// <summary>
        /// Get or set the height of the specified range of cells
        /// </summary>
        /// <returns>The height in points</returns>
        public double RowHeight
        {
            get { using (LCID.Set()) { return (double)_range.Rows.RowHeight; } }
            set
            {
                // Bounded to 0–409 by Maths.Bound before being written on either path.
                value = Maths.Bound(value, 0, 409);
                if (Application.UseOptimisedNativeCalls)
                {
                    _range.SetRangeRowHeight(value);
                    return;
                }
                using (LCID.Set()) { _range.Rows.RowHeight = value; }
            }
        }

        /// <summary>
        /// Negative heights are ignored and leave the rows unchanged; zero and above go through the
        /// bounded RowHeight setter.
        /// </summary>
        public Range SetRowHeight(double f)
        {
            if (f >= 0)
                RowHeight = f;
            return this;
        }

        public double Width
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)  
                {
                    return _range.GetRangeWidth();
                }
                using (LCID.Set()) { return (double)_range.Width; }
            }
        }

        public double Height
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)  
                {
                    return _range.GetRangeHeight();
                }
                using (LCID.Set()) { return (double)_range.Height; }
            }
        }

        /// <summary>
        /// Grows the range by c columns on the left and right and by r rows above and below.
        /// </summary>
        public Range InflateBy( int r, int c)
        {
            return InflateBy(c, r, c, r);
        }

        /// <summary>
        /// Clips the top-left shift so it never goes past row 1 or column 1. It offsets by that
        /// amount, then resizes, capping the size at what fits before the sheet's last row and
        /// column. For example, a 2x2 range at C1 with InflateBy(1, 1): c=min(1,2)=1, r=min(0,1)=0,
        /// the offset gives B1, and the resize gives 3 rows and 4 columns, so B1:E3.
        /// </summary>
        public Range InflateBy( int left, int top, int right, int bottom)
        {
            int c = Math.Min(left, Column - 1);
            int r = Math.Min(Row - 1, top);
            Range rgOffset = OffsetBy( -r, -c);

            return rgOffset.Resize( Math.Min(Worksheet.MaxRows - (rgOffset.Row) + 1, RowCount + bottom + r), Math.Min(Worksheet.MaxColumns - (rgOffset.Column) + 1, ColumnCount + right + c));
        }

        public Range EntireRow
        {
            get { using (LCID.Set()) { return new Range(_range.EntireRow); } }
        }

        public Range EntireColumn
        {
            get { using (LCID.Set()) { return new Range(_range.EntireColumn); } }
        }

        public object Value
        {
            get { using (LCID.Set()) { return _range.Value; } }
            set { SetValue(value); }
        }

        public object Value2
        {
            get { using (LCID.Set()) { return _range.Value2; } }
        }

        /// <summary>
        /// Strings that are empty or only whitespace come back as null; any other value is returned
        /// unchanged.
        /// </summary>
        public object ValueEmptyStringAsNull
        {
            get
            {
                object o = Value;
                if (o is string && ((string)o).Trim().Length == 0)
                    return null;
                return o;
            }
        }

        /// <summary>
        /// Value2 of a single cell is a scalar, not an array. For that case a one-based 1x1 array
        /// is built, so callers can always index from [1,1] as in the multi-cell array Excel
        /// returns.
        /// </summary>
        public object[,] ValueArray
        {
            get 
            {
                if (Count == 1)
                {
                    var value = (object[,])Array.CreateInstance(typeof(object), new[] { 1, 1 }, new[] { 1, 1 } );
                    value[1, 1] = Value2;
                    return value;
                }
                return (object[,])Value2; 
            }
        }

        /// <summary>
        /// Sends strings, doubles and floats (widened to double) to the typed overloads so that
        /// they get text forcing and NaN or infinity handling. Any other value is assigned to Value
        /// as it is.
        /// </summary>
        public Range SetValue(object o)
        {
            if (o is string)
                SetValue((string)o);
            else if (o is double)
                SetValue((double)o);
            else if (o is float)
                SetValue((double)(float)o);
            else
                using (LCID.Set()) { _range.Value = o; }
            return this;
        }

        /// <summary>
        /// TryParse runs on the caller's string before the quote is added, so isNumber reflects
        /// whether the text looks numeric. Null is stored as an empty string. A string already
        /// starting with ' is left as is. For example, "12" is written as "'12" with isNumber true,
        /// which triggers the error-check change below for unmerged cells.
        /// </summary>
        public Range SetValue(string str)
        {
            double value;
            bool isNumber = Double.TryParse(str, out value);   // Strings containing ISO format numbers are converted to a value unless prefixed by '

            // prefix a single quote char (') to force the string into a single cell
            if (str == null)
                str = "";
            else if (!str.StartsWith("'"))
                str = "'" + str;
            
            if (Application.UseOptimisedNativeCalls)
            {
                _range.SetRangeValueString(str);
            }
            else
            {
                using (LCID.Set()) { _range.Value = str; }
            }
            
            // Numbers with errors as text break Excel 2013. The error dropdown fails to appear shortly before a crash.     
            // So disable if this cell contains a number and is not merged.
            // More details: http://support.microsoft.com/kb/2900121
            if (isNumber && !IsAllMerged)
            {
                using (LCID.Set()) { _range.Errors[XlErrorChecks.xlNumberAsText].Ignore = true; }
            }

            return this;
        }

        /// <summary>
        /// NaN is written as the text "-" and infinities as "-∞" or "+∞". These go through the
        /// string overload and so are stored as text. Finite numbers are written as numbers.
        /// </summary>
        public Range SetValue(double d)
        {
            if (Maths.IsNaN(d))
                SetValue("-");
            else if (Maths.IsInfinity(d))
                SetValue(double.IsNegativeInfinity(d)? "-∞": "+∞");
            else
                if (Application.UseOptimisedNativeCalls)
                {
                    _range.SetRangeValueDouble(d);
                }
                else
                {
                    using (LCID.Set()) { _range.Value = d; }
                }
            return this;
        }

        /// <summary>
        /// Fills a RowCount x ColumnCount array from the sequence in row-major order and writes it
        /// in one Value2 assignment. For a 2x3 range, items 0–2 fill the first row and items 3–5
        /// the second.
        /// </summary>
        public Range SetValues<T>(IEnumerable<T> i)
        {
            int r = RowCount;
            int c = ColumnCount;
            var array = new T[r,c] ;
            var e = i.GetEnumerator();
            for( int row=0; row<r; row++)
                for( int col=0; col<c; col++)
                {
                    e.MoveNext();
                    array[row,col] = e.Current;
                }
            return this.SetValues(array);
        }

        /// <summary>
        /// The array goes to Value2 in a single COM call. Its dimensions are expected to match the
        /// range's rows and columns.
        /// </summary>
        public Range SetValues<T>(T[,] ad)
        {
            using (LCID.Set()) { _range.Value2 = ad; }
            return this;
        }

        /// <summary>
        /// Copies the range to the clipboard as a screen-appearance bitmap, which replaces the
        /// clipboard's contents, then reads it back. If no bitmap can be read, it falls back to a
        /// metafile converted to a bitmap.
        /// </summary>
        public Bitmap CaptureImage()
        {
            using (LCID.Set()) { _range.CopyPicture(XlPictureAppearance.xlScreen, XlCopyPictureFormat.xlBitmap); }
            return ClipboardHelpers.GetClipboardBitmap() ?? ClipboardHelpers.GetClipboardMetafileAsBitmap();
        }

        public Range SetAlignment(XlHAlign h)
        {
            using (LCID.Set()){ _range.HorizontalAlignment = h; }
            return this;
        }

        public Range SetAlignment(XlVAlign h)
        {
            using (LCID.Set()){ _range.VerticalAlignment = h; }
            return this;
        }

        public Range SetIndent(int level)
        {
            using (LCID.Set()){ _range.IndentLevel = level; }
            return this;
        }

        public string FormatLocal
        {
            get
            {
                using (LCID.Set())
                {
                    object numberFormatLocal = _range.NumberFormatLocal;
                    // A DBNull format is reported as Application.GeneralFormat instead of failing
                    // the string cast.
                    return numberFormatLocal == System.DBNull.Value ? Application.GeneralFormat : (string)numberFormatLocal;
                }
            }
        }

        public string Format
        {
            get
            {
                using (LCID.Set())
                {
                    object numberFormat = _range.NumberFormat;
                    return numberFormat == System.DBNull.Value ? Application.GeneralFormat : (string)numberFormat;
                }
            }
            set { SetFormat(value); }
        }

        /// <summary>
        /// Writes the number format through the native helper when enabled, otherwise through
        /// NumberFormat. It returns this for chaining.
        /// </summary>
        public Range SetFormat(string value)
        {
            using (LCID.Set()) 
            {
                if (Application.UseOptimisedNativeCalls)
                {
                    _range.SetRangeFormat(value);
                }
                else
                {
                    _range.NumberFormat = value; 
                }
            }
            return this;
        }

        public bool Wrap
        {
            get { return (bool)_range.WrapText; }
            set { using (LCID.Set()){ _range.WrapText = value; } }
        }

        public Worksheet Worksheet
        {
            // Returns a new wrapper around the COM Parent on each call.
            get { return new Worksheet(_range.Parent as Microsoft.Office.Interop.Excel.Worksheet); }
        }

        public double Left
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)
                {
                    return _range.GetRangeLeft();
                }
                using (LCID.Set()) { return (double)_range.Left; }
            }
        }

        public double Top
        {
            get
            {
                if (Application.UseOptimisedNativeCalls)
                {
                    return _range.GetRangeTop();
                }
                using (LCID.Set()) { return (double)_range.Top; }
            }
        }

        /// <summary>
        /// Reads Left, Top, Width and Height through COM on every call, even when native calls are
        /// enabled.
        /// </summary>
        public RectangleD Bounds
        {
            get
            {
                using (LCID.Set())
                {
                    return new RectangleD((double)_range.Left, (double)_range.Top, (double)_range.Width, (double)_range.Height);
                }
            }
        }

        /// <summary>
        /// Copies every area into a list up front. COM Areas is one-based, hence c + 1. Iterate()
        /// then returns the list as the sequence.
        /// </summary>
        public IEnumerable<Range> Areas
        {
            get
            {
                Microsoft.Office.Interop.Excel.Areas areas = _range.Areas;
                int count = areas.Count;
                var areaRanges = new List<Range>(count);
                using (LCID.Set())
                {
                    for (int c = 0; c < count; c++)
                        areaRanges.Add(new Range(areas[c + 1]));
                }
                return areaRanges.Iterate();
            }
        }

        /// <summary>
        /// Holds two ints in a fixed sequential 8-byte layout, matching the array that the native
        /// GetAreaExtents fills.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 4, Size = 8)]
        public struct VisibleRange
        {
            public int Start, Count;
        }

        /// <summary>
        /// One entry per area, with its first row and its row count. For example, areas A2:B4 and
        /// A10 give {2, 3} and {10, 1}. Range.Null gives an empty array.
        /// </summary>
        public VisibleRange[] VisibleRowRanges
        {
            get
            {
                using (LCID.Set())
                {
                    var cAreas = IsNull ? 0 : _range.Areas.Count;
                    var ranges = new VisibleRange[cAreas];
                    if (!IsNull)
                    {
                        if (Application.UseOptimisedNativeCalls)
                        {
                            _range.GetAreaExtents(ranges);
                        }
                        else
                        {
                            for (int c = 0; c < cAreas; c++)
                            {
                                var areaRange = _range.Areas[c + 1];
                                ranges[c] = new VisibleRange() { Start = areaRange.Row, Count = areaRange.Rows.Count };
                            }
                        }
                    }
                    return ranges;
                }
            }
        }

        public void Select()
        {
            using (LCID.Set())
            {
                _range.Select();
            }
        }

        /// <summary>
        /// Activates the sheet and scrolls the window to the range before calling Activate, so the
        /// range is both on screen and active.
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
        /// Only a C# null operand is short-circuited. Otherwise both sides go to Application.Union.
        /// Union(Range), below, also treats Range.Null as empty.
        /// </summary>
        public static Range operator +(Range rg1, Range rg2)
        {
            if (rg1 == null)
                return rg2;
            if (rg2 == null)
                return rg1;
            using (LCID.Set())
            {
                return new Range(Application.Instance.COMObject.Union(rg1._range, rg2._range));
            }
        }

        public Range MergeArea
        {
            get { using (LCID.Set()){ return new Range(_range.MergeArea); } }
        }

        /// <summary>
        /// Uses CountLarge and returns a long, so counts above int range, such as a whole sheet,
        /// can be represented.
        /// </summary>
        public long Count
        {
            get { using (LCID.Set()) { return (long)_range.CountLarge; } }
        }

        /// <summary>
        /// String and null values are returned directly, with null becoming "". Numbers and other
        /// values are formatted through the worksheet TEXT function with the range's own Format. On
        /// failure, the address, format and value are attached to the exception before it is
        /// rethrown.
        /// </summary>
        public string Text
        {
            get
            {
                using (LCID.Set())
                {
                    object o = _range.Value2;
                    string s;
                    if (o == null || o is string)
                        s = (string)o;
                    else
                    {
                        try
                        {
                            s = Application.Instance.Function._function.Text(o, Format);
                        }
                        catch (Exception ex)
                        {
                            Exceptions.AddContext(ex, "Range", AddressA1);
                            Exceptions.AddContext(ex, "Format", Format);
                            Exceptions.AddContext(ex, "Value", o);
                            throw Exceptions.PreserveStackTrace(ex);
                        }
                    }
                    return (s == null) ? "" : s.Replace("\0", ""); // Not sure why NUL sometimes ends up in the string!
                }
            }
        }

        public bool IsHidden
        {
            // Reads as hidden when the row height is zero. The setter hides or shows the entire
            // rows.
            get { return RowHeight == 0; }
            set { using (LCID.Set()) { _range.EntireRow.Hidden = value; } }
        }

        public bool IsAllMerged
        {
            // MergeCells is a bool only when every cell agrees. Any other value, such as a mix of
            // merged and unmerged cells, reads as false.
            get { using (LCID.Set()) { return _range.MergeCells as bool? == true; } }
        }

        public string Formula
        {
            get { using (LCID.Set()) { return _range.Formula as string; } }
            set { SetFormula(value); }
        }

        public bool IsFormula
        {
            get
            {
                using (LCID.Set())
                {
                    object hasFormula = _range.HasFormula;
                    // HasFormula that is not a bool, such as a mix of formula and constant cells,
                    // is treated as false.
                    return hasFormula is bool ? (bool)hasFormula : false;
                }
            }
        }

        /// <summary>
        /// On failure, the formula text is attached to the exception and the original stack trace
        /// is kept.
        /// </summary>
        public void SetFormula(string value)
        {
            try
            {
                using (LCID.Set()) { _range.Formula = value; }
            }
            catch (Exception ex)
            {
                // Add formula for context.
                Exceptions.AddContext(ex, "Formula", value);
                throw Exceptions.PreserveStackTrace(ex);
            }
        }

        public bool SetFormulaIndicateSuccess(string value, bool useLocale)
        {
            // The formula is read in the thread culture's locale when useLocale is set, otherwise
            // in LCID 1033. The native helper reports success as a bool instead of throwing.
            return _range.SetFormulaIndicateSuccess(value, useLocale ? ApplicationBase.ThreadCulture.LCID : 1033 /* English US */ );
        }

        /// <summary>
        /// The getter evaluates the cell's formula text. If the result is not a range, the `as`
        /// cast gives a null-wrapped Range. The setter writes a reference formula, for example
        /// ='[B.xlsx]Sheet1'!A1, or clears the formula for null or Range.Null.
        /// </summary>
        public Range RangeValue
        {
            get
            {
                using (LCID.Set())
                {
                    try
                    {
                        return new Range(Application.Instance.COMObject.Evaluate(_range.Formula) as Microsoft.Office.Interop.Excel.Range);
                    }
                    catch (Exception ex)
                    {
                        Exceptions.AddContext(ex, "Formula", _range.Formula);
                        throw Exceptions.PreserveStackTrace(ex);
                    }
                }
            }
            set
            {
                using (LCID.Set())
                {
                    // Use the formula of the range to be more reliable that the value. Since range values are dynamic worksheet objects
                    //  they can be empty.
                    Formula = value == null || value.IsNull ? "" : String.Format("={0}", value.WorkbookQualifiedAddressA1);
                }
            }
        }

        public XlHAlign HorizontalAlignment
        {
            get
            {
                using (LCID.Set())
                {
                    return (XlHAlign)_range.HorizontalAlignment;
                }
            }
            set { SetAlignment(value); }
        }

        /// <summary>
        /// On failure it throws an ApplicationUserException. The message tells the user to
        /// unprotect the sheet if the sheet is protected, and otherwise to close dialogs or finish
        /// editing.
        /// </summary>
        public Range CurrentRegion
        {
            get
            {
                // COM call may fail if the underlying Range is a dynamic worksheet object.
                using (LCID.Set())
                {
                    try
                    {
                        return new Range(_range.CurrentRegion);
                    }
                    catch // Usually caused by a protected worksheet or when the Excel UI is busy blocking us.
                    {
                        if (Worksheet.IsProtected)
                            throw new ApplicationUserException("The worksheet is protected so Ixmera cannot use it. Unprotect the worksheet (use Unprotect on the Review tab) then try again.");
                            
                        throw new ApplicationUserException("You cannot use this command while a dialog box is open or you are editing a cell. End the current operation, then try again.");
                    }
                }
            }
        }

        public Color TextColor
        {
            get
            {
                // Font.Color is returned as a double and is narrowed to int before being converted
                // from Excel's RGB order.
                using (LCID.Set()) { return ExcelColorConverter.FromExcelRGB((int)(double)_range.Font.Color); }
            }
            set
            {
                using (LCID.Set())
                {
                    _range.Font.Color = ExcelColorConverter.ToExcelRGB(value);
                }
            }
        }

        public int IndentLevel
        {
            get
            {
                using (LCID.Set()) { return (int)(double)_range.IndentLevel; }
            }
            set
            {
                using (LCID.Set()) { _range.IndentLevel = value; }
            }
        }

        public ListObject ListObject
        {
            get { using (LCID.Set()) { return new ListObject(_range.ListObject); } }
        }

        public Range SetWrap( bool b)
        {
            Wrap = b;
            return this;
        }

        /// <summary>
        /// Autofits the entire rows. If the fitted height is below 1.4 × fMin, the height is set to
        /// fMin. For example, with fMin 15 a fitted height of 18 is below 21 and becomes 15. With
        /// fMin 0 the fitted height is kept.
        /// </summary>
        public Range AutoFitRowHeight(double fMin)
        {
            using (LCID.Set())
            {
                _range.Rows.EntireRow.AutoFit();
                if (RowHeight < fMin * 1.4)
                    SetRowHeight(fMin);
                return this;
            }
        }

        public Range AutoFitColumn()
        {
            using (LCID.Set())
            {
                // Autofits the entire columns covered by the range.
                _range.Rows.EntireColumn.AutoFit();
                return this;
            }
        }

        /// <summary>
        /// Unmerges, widens the first cell's column to width × 1.035, turns on wrapping and
        /// autofits with no minimum, then reads the row height. The column width and the merge
        /// state are restored afterwards. Wrapping and the autofitted row height remain as set.
        /// </summary>
        public double MeasureTextHeight( double width)
        {
            // Disable merge cell since it impacts row height. We should restore overlap but that is a bug anyway
            using (LCID.Set())
            {
                bool merged = (bool)_range.MergeCells;
                _range.MergeCells = false;

                Range rg = Resize(1, 1);
                double initialColumnWidth = rg.ColumnWidth;
                rg.ColumnWidth = width * 1.035f;
                rg.Wrap = true;
                double height = AutoFitRowHeight(0).RowHeight;
                rg.ColumnWidth = initialColumnWidth;

                _range.MergeCells = merged;
                return height;
            }
        }

        public double MeasureTextHeight()
        {
            // Measures against the summed, padded width of all the range's columns, so text
            // spanning merged columns is wrapped as if it were in one column of that combined
            // width.
            return MeasureTextHeight(SumColumnWidthsWithPadding());
        }

        /// <summary>
        /// Caps the measured height at fMax when fMax is positive, then raises it to at least fMin.
        /// For example, measured 50 with fMin 15 and fMax 30 gives 30. With fMax 0 there is no cap.
        /// </summary>
        public Range SetRowHeightToMeasuredHeight(double fMin, double fMax=0)
        {
            double newHeight = MeasureTextHeight();
            if (fMax > 0 && newHeight > fMax)
                newHeight = fMax;
            SetRowHeight(Math.Max(newHeight, fMin));
            return this;
        }

        /// <summary>
        /// Autofits the columns, reads the resulting width in points through Width, then puts back
        /// the previous ColumnWidth, which is in the property's own units, not points.
        /// </summary>
        public double MeasureColumnWidthInPoints()
        {
            using (LCID.Set())
            {
                double prevWidth = ColumnWidth;
                _range.Columns.AutoFit();
                double ret = Width;
                ColumnWidth = prevWidth;
                return ret;
            }
        }

        public int CountA()
        {
            return Application.Instance.Function.CountA( this);
        }

        public int CountText()
        {
            return Application.Instance.Function.CountText(this);
        }

        public bool Intersects(Range rg)
        {
            using (LCID.Set())
            {
                if (Application.UseOptimisedNativeCalls)
                {
                    return _range.IntersectRange(rg._range) != null;
                }
                else
                {
                    return Application.Instance.COMObject.Intersect(_range, rg._range) != null;
                }
            }
        }

        public bool Contains(Range rg)
        {
            using (LCID.Set())
            {
                // Calculate the intersection, then use the result to test if it contains the passed range.
                Microsoft.Office.Interop.Excel.Range intersection = Application.UseOptimisedNativeCalls ?
                    _range.IntersectRange(rg._range) :
                    Application.Instance.COMObject.Intersect(_range, rg._range);
                // The range passed in is contained only if the intersection starts at its first
                // cell and has its row and column counts. For example, A1:C3 with B2:D2 intersects
                // as B2:C2, which has 2 columns against 3, so the result is false.
                return intersection != null
                    && intersection.Row == rg.COMObject.Row
                    && intersection.Column == rg.COMObject.Column
                    && intersection.Rows.Count == rg.COMObject.Rows.Count
                    && intersection.Columns.Count == rg.COMObject.Columns.Count;
            }
        }

        /// <summary>
        /// Takes the text before ':' in the entire-column address. For example, "C:C" gives "C",
        /// and for several columns "B:D" gives "B".
        /// </summary>
        public string ColumnName()
        {
            string address = EntireColumn.AddressA1;
            return address.Substring(0, address.IndexOf(':'));
        }

        /// <summary>
        /// Range.Null on either side returns the other operand unchanged, as does a C# null
        /// argument. Otherwise Application.Union joins them.
        /// </summary>
        public Range Union(Range range)
        {
            using (LCID.Set())
            {
                if (IsNull)
                    return range;
                if (range == null || range.IsNull)
                    return this;
                return new Range(Application.Instance.COMObject.Union(_range, range._range));
            }
        }

        /// <summary>
        /// Returns whole rows from the smaller start row to the larger end row of the two ranges,
        /// on this range's sheet. For example, rows 3–5 and row 8 give "3:8".
        /// </summary>
        public Range CombineRows(Range range)
        {
            using (LCID.Set())
            {
                if (range == null || range.IsNull)
                    return this;
                if (IsNull)
                    return range;
                int startRow = Row;
                int otherStartRow = range.Row;

                return Worksheet.Range(string.Format("{0}:{1}", Math.Min(startRow, otherStartRow), 
                    Math.Max(startRow+RowCount-1, otherStartRow+range.RowCount-1)));
            }
        }

        /// <summary>
        /// Joins both relative addresses with a comma on rg1's sheet, for example "A1:B2,D4". rg2
        /// is therefore read on rg1's sheet.
        /// </summary>
        public static Range Combine(Range rg1, Range rg2)
        {
            using (LCID.Set())
            {
                Worksheet ws = rg1.Worksheet;
                return ws.Range(String.Format("{0},{1}", rg1.AddressA1, rg2.AddressA1));
            }
        }

        public Border GetBorder(Microsoft.Office.Interop.Excel.XlBordersIndex xlBordersIndex)
        {
            using (LCID.Set())
            {
                return new Border(_range.Borders[xlBordersIndex]);
            }
        }

        public void Delete()
        {
            using (LCID.Set())
            {
                _range.Delete();
            }
        }

        public void Insert()
        {
            using (LCID.Set())
            {
                _range.Insert();
            }
        }

        /// <summary>
        /// Returns Range.Null when the COM call throws COMException. Otherwise it restores the
        /// selection and the window scroll offset saved beforehand, with events disabled and screen
        /// updating controlled. Only single-area ranges are accepted.
        /// </summary>
        public Range SpecialCells( XlCellType type)
        {
            VerifySingleArea();
            using (LCID.Set())
            {
                using (Application.DisableEvents())
                {
                    var before = Application.Instance.SelectionRange;
                    var window = Application.Instance.ActiveWindow;
                    var scroll = System.Drawing.Point.Empty;
                    if (!window.IsNull)
                        scroll = window.ScrollOffset;
                    Microsoft.Office.Interop.Excel.Range rgSpecialCells;
                    Range rgRestore;
                    try
                    {
                        rgSpecialCells = _range.SpecialCells(type);
                    }
                    catch (System.Runtime.InteropServices.COMException)
                    {
                        return Null;
                    }
                    rgRestore = new Range(rgSpecialCells);

                    // Restore the selection to what it was before
                    if (before != null && !before.IsNull)
                    {
                        using (Application.DisableScreenUpdate(false))
                        {
                            before.Worksheet.Activate();
                            before.Select();
                            if (!window.IsNull)
                                window.ScrollOffset = scroll;
                        }
                    }

                    return rgRestore;
                }
            }
        }

        /// <summary>
        /// Range.Null passes. Any range with more than one area fails the assertion with the
        /// range's address in the message.
        /// </summary>
        void VerifySingleArea()
        {
            Verify.Assert(IsNull || Areas.Count() == 1, String.Format("Range is too complex, must be a single area {0}", ToString()));
        }

        public void Clear()
        {
            using (LCID.Set())
            {
                _range.Clear();
            }
        }

        public void AutoFilter()
        {
            using (LCID.Set())
            {
                // Applies an autofilter on the first field with the And operator and visible
                // dropdowns.
                _range.AutoFilter(Field: 1, Operator: XlAutoFilterOperator.xlAnd, VisibleDropDown: true);
            }
        }

        /// <summary>
        /// Infinite bounds are replaced by min or max. The cell then holds u - l, and the data
        /// bar's ends are shifted by -l so the bar is drawn against the min–max scale offset by l.
        /// For example, l=2, u=5, min=0, max=10 gives a value of 3 and bar points -2 and 8. The
        /// number itself is hidden.
        /// </summary>
        public void ShowDatabar(double l, double u, double min, double max, System.Drawing.Color color)
        {
            using (LCID.Set())
            {
                if( double.IsInfinity(l) )
                    l = double.IsNegativeInfinity(l) ? min : max;
                if (double.IsInfinity(u))
                    u = double.IsNegativeInfinity(u) ? min : max;

                var i = u - l;
                SetValue(i);

                Databar bar = (Databar)COMObject.FormatConditions.AddDatabar();
                bar.MinPoint.Modify(XlConditionValueTypes.xlConditionValueNumber, min - l);
                bar.MaxPoint.Modify(XlConditionValueTypes.xlConditionValueNumber, max - l);
                bar.AxisPosition = XlDataBarAxisPosition.xlDataBarAxisAutomatic;
                bar.BarFillType = XlDataBarFillType.xlDataBarFillSolid;
                ((FormatColor)bar.AxisColor).Color = ExcelColorConverter.ToExcelRGB(System.Drawing.Color.White);
                ((FormatColor)bar.BarColor).Color = ExcelColorConverter.ToExcelRGB(color);
                bar.ShowValue = false;
            }
        }
    }
}
