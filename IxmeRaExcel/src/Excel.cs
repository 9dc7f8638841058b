// This is a subset of the Microsoft Excel API, and common classes shared across applications
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.ExcelAddin;

namespace IxmeRa.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;
    using Office = Microsoft.Office.Core;

    /// <summary>
    /// An IxmeRa wrapper class for Excel.TextBox
    /// </summary>
    public class TextBox
    {
        #region Fields
        readonly Excel.TextBox _textbox;

        public TextBox(Excel.TextBox textbox) { _textbox = textbox; }

        /// <summary>
        /// Excel returns the font colour as a double boxed in an object. It is unboxed to double
        /// and then cast to int before being converted to a Color.
        /// </summary>
        public Color TextColor { get { using (LCID.Set()) { return ExcelColorConverter.FromExcelRGB((int)(double)_textbox.Font.Color); } } set { using (LCID.Set()) { _textbox.Font.Color = ExcelColorConverter.ToExcelRGB(value); } } }
        
        #endregion

        #region Helper Functions

        public Excel.TextBox COMObject { get { return _textbox; } }

        public float Left { get { using (LCID.Set()) { return (float)_textbox.Left; } } set { using (LCID.Set()) { _textbox.Left = value; } } }
        public float Top { get { using (LCID.Set()) { return (float)_textbox.Top; } } set { using (LCID.Set()) { _textbox.Top = value; } } }
        public PointF Location { get { using (LCID.Set()) { return new PointF((float)_textbox.Left, (float)_textbox.Top); } }  set { using (LCID.Set()) { _textbox.Left = value.X; _textbox.Top = value.Y; } } }
        public float Width { get { using (LCID.Set()) { return (float)_textbox.Width; } } set { using (LCID.Set()) { _textbox.Width = value; } } }
        public float Height { get { using (LCID.Set()) { return (float)_textbox.Height; } } set { using (LCID.Set()) { _textbox.Height = value; } } }
        public void Delete() { using (LCID.Set()) { _textbox.Delete(); } }
        #endregion
    }

    /// <summary>
    /// Custom properties are useful to track data such as a ReportId, in-case they change the name of the sheet to
    /// a name we cannot track (its names are not unique).
    /// </summary>
    [DebuggerDisplay("CustomProperty {Name}={Value}")]
    public struct CustomProperty
    {
        #region Static Interface

        /// <summary>
        /// Provides access to a null singleton instance.
        /// </summary>
        public static readonly CustomProperty Null = new CustomProperty();

        #endregion

        #region Fields
        readonly Excel.CustomProperty _property;
        #endregion

        #region Constructors

        public CustomProperty(Excel.CustomProperty property)
        {
            _property = property;
        }

        #endregion

        #region Helper Functions
        public bool IsNull { get { return _property == null; } }

        public string Name
        {
            get { using (LCID.Set()) { return _property.Name; } }
        }
        public string Value
        {
            // A value that is not a string reads as null.
            get { using (LCID.Set()) { return _property.Value as string; } }
            set { using (LCID.Set()) { _property.Value = value; } }
        }

        /// <summary>
        /// Deletes this instance.
        /// </summary>
        public void Delete() { using (LCID.Set()) { _property.Delete(); } }
        #endregion
    }
}
