/*
 * Captures a Range's position and size as a plain Rectangle: X is the column, Y is the row, Width
 * is the column count and Height is the row count. Ranges can then be compared, intersected and
 * tested for containment with integer maths and no further COM calls. It can also format the range
 * as an A1-style address. Equality compares all four numbers, so two ranges with the same origin
 * but different sizes are not equal.
 */
using System;
using System.Windows.Forms;
using Rectangle = System.Drawing.Rectangle;
using Point = System.Drawing.Point;
using Size = System.Drawing.Size;
using Printer = System.Drawing.Printing.PrinterSettings;
using Diag = System.Diagnostics;

using PointD = IxmeRa.Stdlib.Geomerty.PointD;
using SizeD = IxmeRa.Stdlib.Geomerty.SizeD;
using RectangleD = IxmeRa.Stdlib.Geomerty.RectangleD;


namespace IxmeRa.ExcelAddin.Excel {
    public struct FixedRange {

        private Rectangle rc;

        public FixedRange(Range rg)
        {
            this.rc = new Rectangle(rg.Column, rg.Row, rg.ColumnCount, rg.RowCount);
        }

        private FixedRange(Rectangle _rc) {
            this.rc = _rc;
        }

        public static bool operator ==(FixedRange fr1, FixedRange fr2) {
            return fr1.rc == fr2.rc;
        }

        public static bool operator !=(FixedRange fr1, FixedRange fr2) {
            return fr1.rc != fr2.rc;
        }

        public FixedRange Intersect(FixedRange fr2) {
            // Rectangle.Intersect returns an empty rectangle when the two areas don't overlap, so
            // the result then reports IsEmpty.
            return new FixedRange(Rectangle.Intersect(rc, fr2.rc));
        }

        public bool Contains(FixedRange fr) {
            return rc.Contains(fr.rc);
        }

        /// <summary>
        /// Turns a 1-based column number into letters. For example, 3 gives v1=2, v2=0, so "C". 28
        /// gives v1=1, v2=1, so "AB".
        /// </summary>
        private string ColumnName(int c) {
            int v1 = (c - 1) % 26;
            int v2 = (c - 1) / 26;
            if (v2 == 0)
                return new string(new char[] { (char)(v1 + 'A') });
            return new string(new char[] { (char)(v2 - 1 + 'A'), (char)(v1 + 'A') });
        }
        public string AddressA1 {
            // A single cell at column 2, row 3 gives "B3". A block of 2 columns and 4 rows
            // starting there gives "B3:C6", because the end column and row are start + count - 1.
            get { return string.Format((Rows > 1 || Columns > 1) ? "{0}{1}:{2}{3}" : "{0}{1}", ColumnName(Column), Row, ColumnName(Column + Columns - 1), Row + Rows - 1); }
        }
        public bool IsEmpty {
            get { return Rows == 0 || Columns == 0; }
        }
        public int Column {
            get { return rc.X; }
        }
        public int Columns {
            get { return rc.Width; }
        }
        public int Row {
            get { return rc.Y; }
        }
        public int Rows {
            get { return rc.Height; }
        }
        public Point Location {
            get { return rc.Location; }
        }
        public Size Size {
            get { return rc.Size; }
        }
    }
}
