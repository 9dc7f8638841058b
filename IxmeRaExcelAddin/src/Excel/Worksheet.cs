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
using IxmeRa.Stdlib.Testing;
using IxmeRa.ExcelAddin;

namespace IxmeRa.ExcelAddin.Excel
{
    using Excel = Microsoft.Office.Interop.Excel;
    using Office = Microsoft.Office.Core;

    /// <summary>
    /// A struct wrapping a COM worksheet, and default(Worksheet) is the null sheet. Every COM
    /// access sets the locale first through LCID.Set().
    /// </summary>
    [DebuggerDisplay("Worksheet {Name}")]
    public struct Worksheet
    {
        #region Static Interface
        static readonly char[] invalidChars = new char[] { '.', '?', '!', '*', '/', '\\', '\"', '[', ']', '\'', ':' };

        /// <summary>
        /// Represents a null worksheet
        /// </summary>
        public static readonly Worksheet Null = new Worksheet();

        #endregion

        #region Fields

        [IgnoreDump]
        readonly Excel.Worksheet _worksheet;

        #endregion

        #region Constructors

        public Worksheet(Excel.Worksheet wks)
        {
            _worksheet = wks;
        }


        /// <summary>
        /// Gets the maximum columns for this worksheet version.
        /// </summary>
        /// <value>The max columns.</value>
        public int MaxColumns { get { using (LCID.Set()) { return _worksheet.Cells.Columns.Count; } } }

        /// <summary>
        /// Gets the maximum rows for this worksheet version.
        /// </summary>
        /// <value>The max rows.</value>
        public int MaxRows { get { using (LCID.Set()) { return _worksheet.Cells.Rows.Count; } } }

        #endregion

        #region Object overrides

        /// <summary>
        /// ==s the operator.
        /// </summary>
        /// <param name="wksheet1">The WKSHEET1.</param>
        /// <param name="wksheet2">The WKSHEET2.</param>
        /// <returns></returns>
        public static bool operator ==(Worksheet wksheet1, Worksheet wksheet2)
        {
            // Two wrappers are equal when they hold the same COM reference, so two Null worksheets
            // compare equal.
            return wksheet1._worksheet == wksheet2._worksheet;
        }

        /// <summary>
        /// !=s the operator.
        /// </summary>
        /// <param name="wksheet1">The WKSHEET1.</param>
        /// <param name="wksheet2">The WKSHEET2.</param>
        /// <returns></returns>
        public static bool operator !=(Worksheet wksheet1, Worksheet wksheet2)
        {
            return !(wksheet1 == wksheet2);
        }

        #endregion

        #region Helper Functions

        /// <summary>
        /// Indicates whether the worksheet is protected.
        /// </summary>
        /// <returns><b>true</b> if worksheet is protected; otherwise, <b>false.</b></returns>
        public bool IsProtected { get { using (LCID.Set()) { return _worksheet.ProtectContents; } } }

        /// <summary>
        /// Indicates whether the worksheet has an active filter.
        /// </summary>
        /// <returns><b>true</b> if worksheet has an active filter; otherwise, <b>false.</b></returns>
        public bool IsFiltered
        {
            get { using (LCID.Set()) { return _worksheet.AutoFilterMode; } }
            set { SetFiltered(value); }
        }
        public void SetFiltered(bool value) { using (LCID.Set()) { _worksheet.AutoFilterMode = value; } }

        /// <summary>
        /// Parses an Excel reference into a WorkbookAndSheet structure
        /// Formats: initial single quote stripped; workbook name always enclosed in brackets; workbook name may be full path.
        /// EG: "'Book1'!A30", "[Book1]Sheet1!A1", "'[c:\foo.xls]Sheet 1'!A1"
        /// 
        /// IMPORTANT: The returned object might be a null Worksheet, in this case the caller should assume the sheet is the
        /// sheet in the active workbook.
        /// </summary>
        /// <param name="strRef">A reference, which generally includes the worksheet</param>
        /// <param name="activate">Whether the worksheet found is activated</param>
        /// <returns>a WorkbookAndSheet data structure</returns>
        public static Worksheet ParseReference(string strRef, bool activate)
        {
            using (LCID.Set())
            {
                // The workbook is used only to resolve the sheet. Just the worksheet is returned,
                // and it may be Worksheet.Null when the lookup finds nothing.
                Workbook workbook = new Workbook();
                Worksheet worksheet = new Worksheet();

                // split our cell string into component parts 
                // be mindful of delimiters in sheet names
                int bangPos = strRef.IndexOf('!');
                // The part before the first '!' is taken as the sheet part. Surrounding single
                // quotes are removed and doubled quotes inside a quoted name turn back into one
                // quote, e.g. "'Bob''s'!A1" gives "Bob's".
                string strSheet = StringHelpers.StripSingleQuotes(bangPos < 0 ? strRef : strRef.Substring(0, bangPos)).Replace("''", "'");
                if (bangPos >= 0)
                { // has a sheet name
                    int openBracket = strSheet.IndexOf('['), closeBracket = strSheet.IndexOf(']');
                    // The sheet name is whatever follows the first ']', or the whole sheet part
                    // when there is no bracket, e.g. "[Book1]Sheet1" gives "Sheet1".
                    string strName = closeBracket == -1 ? strSheet : strSheet.Substring(closeBracket + 1, strSheet.Length - closeBracket - 1);
                    if (openBracket != -1)
                    {
                        // strip out the workbook name
                        string prefix = strSheet.Substring(0, openBracket);
                        // Any text before '[' (such as a folder path) is joined to the bracketed
                        // workbook name, so "c:\[foo.xls]Sheet 1" looks up "c:\foo.xls". An open
                        // workbook is tried first and the file is opened only when none matches.
                        string workbookReference = strSheet.Substring(openBracket + 1, strSheet.IndexOf(']') - openBracket - 1);
                        string id = prefix + workbookReference;
                        workbook = Application.Instance.FindOpenWorkbook(id); // look for an open sheet
                        if (workbook.IsNull) // not open
                            workbook = Application.Instance.OpenWorkbook(id);
                        worksheet = workbook[strName];
                    }
                    else
                    {
                        // Without brackets the name may be a workbook rather than a sheet, as in
                        // "'Book1'!A30". A single-sheet open workbook of that name resolves to its
                        // only sheet, and every other case looks the name up as a sheet of the
                        // active workbook.
                        workbook = Application.Instance.FindOpenWorkbook(strName);
                        if (workbook.IsNull || workbook.CountSheets > 1)
                        {
                            // Book not open or was open but is a multisheet workbook
                            workbook = Application.Instance.ActiveWorkbook;
                            worksheet = workbook[strName];
                        }
                        else
                        {
                            // only one sheet in open workbook - use first sheet
                            worksheet = workbook[0];
                        }
                    }
                }
                else
                {
                    // shouldn't have a sheet, but there could have been an exclamation in the name
                    workbook = Application.Instance.ActiveWorkbook;
                    // Without a '!' the reference is taken to point at the active sheet, even when
                    // the text holds something that looks like a sheet name.
                    worksheet = Application.Instance.ActiveWorksheet;
                }

                if (activate && !worksheet.IsNull)
                    worksheet.Activate();
                return worksheet;
            }
        }

        /// <summary>
        /// Returns true if this sheet is null or not-valid
        /// </summary>
        public bool IsNull { get { return _worksheet == null; } }

        /// <summary>
        /// Called with the worksheet whose cells changed; set by the add-in.
        /// </summary>
        public static Action<Worksheet> WatchTriggerCallback;

        /// <summary>
        /// The watch trigger registered with the loader: hands the changed worksheet on to
        /// WatchTriggerCallback, unless the add-in has disabled events.
        /// </summary>
        public static void WatchTrigger(Excel.Worksheet worksheet)
        {
            if (Application.DisableEventsCount == 0 && WatchTriggerCallback != null)
                Exceptions.GuardUnexpectedExceptions(() => WatchTriggerCallback(new Worksheet(worksheet)));
        }

        /// <summary>
        /// Whether the worksheet is visible, hidden, or very hidden.
        /// </summary>
        public Excel.XlSheetVisibility Visibility { get { using (LCID.Set()) { return _worksheet.Visible; } } }

        /// <summary>
        /// The worksheet qualified by its workbook, "[Book1]Sheet1"; "None" for a null worksheet.
        /// </summary>
        public string FullName()
        {
            return IsNull ? "None" : string.Format("[{0}]{1}", Workbook.Name, Name);
        }

        /// <summary>
        /// Provides a **safer** method to test if a COM wrapper is pointing at a valid live object.
        /// </summary>
        public bool IsValid { get { using (LCID.Set()) { return !IsNull && (!Application.UseOptimisedNativeCalls || ExcelExtensions.IsValidWorksheet(_worksheet)); } } }

        /// <summary>
        /// Gets the worksheet name
        /// </summary>
        /// <value>The name.</value>
        public string Name
        {
            get { using (LCID.Set()) { return _worksheet.Name; } }
        }

        /// <summary>
        /// Sets the worksheet name.
        /// </summary>
        /// <param name="value">The name.</param>
        public void SetName(string value)
        {
            using (LCID.Set())
            {
                Excel.Worksheet worksheet = _worksheet;
                // The assignment runs inside a lambda, so the field is copied to a local first,
                // because a struct's instance field cannot be captured. The new name is passed as
                // context for any exception thrown.
                Exceptions.AddContext(() => { worksheet.Name = value; }, value);
            }
        }

        /// <summary>
        /// Sets a unique name for the worksheet within its workbook.
        /// </summary>
        /// <param name="_name"></param>
        public void SetNameUnique(string _name)
        {
            using (LCID.Set())
            {
                Workbook workbook = this.Workbook;
                /* Excel doesnt allow 255 in names think is something to do with ?[] symbols? */
                int idx;
                // Every character in invalidChars is replaced by a space, one at a time, until
                // none is left. The string's length never changes here, so the 31-character cut
                // below still applies.
                do
                {
                    if ((idx = _name.IndexOfAny(invalidChars)) >= 0)
                        _name = _name.Substring(0, idx) + " " + _name.Substring(idx + 1);
                } while (idx >= 0);

                // Trimming comes after the replacement, so a name made only of invalid characters
                // and spaces ends up empty and falls back to "Analysis".
                _name = _name.Trim();
                if (String.IsNullOrEmpty(_name))
                    _name = "Analysis";

                string newName;
                int suffix = 0;
                do
                {
                    string strSuffix = suffix == 0 ? "" : " " + suffix;
                    // Each candidate is cut so name plus suffix fits in 31 characters, e.g. a
                    // 40-character name with suffix 2 becomes its first 29 characters plus " 2".
                    // The first try carries no suffix, then " 1", " 2" and so on until the
                    // workbook has no sheet of that name.
                    newName = _name.Substring(0, Math.Min(_name.Length, 31 - strSuffix.Length)) + strSuffix;
                    ++suffix;
                } while (workbook.Contains(newName));

                SetName(newName);
            }
        }

        /// <summary>
        /// Returns an object that represents the cells in the worksheet
        /// </summary>
        public Range AllCells
        {
            get { using (LCID.Set()) { return new Range(_worksheet.Cells); } }
        }

        /// <summary>
        /// Gets the Workbook that contains the sheet
        /// </summary>
        /// <value>The Workbook.</value>
        public Workbook Workbook
        {
            // Returns a wrapper around null when this worksheet is null or its parent is not a
            // Workbook.
            get { using (LCID.Set()) { return new Workbook(((Excel._Worksheet)_worksheet)?.Parent as Excel.Workbook); } }
        }
        
        /// <summary>
        /// Gets a range using a string reference.
        /// </summary>
        /// <param name="strCellReference">String reference to a cell or range.</param>
        /// <returns>A reference to a valid range or range Error depending on outcome</returns>
        public Range Range(string strCellReference)
        {
            using (LCID.Set())
                return new Range(_worksheet.Range[strCellReference]);
        }

        /// <summary>
        /// Gets the cell at a zero-based row and column, so Range(0, 0) is A1.
        /// </summary>
        public Range Range(int row, int column)
        {
            using (LCID.Set())
                return new Range(_worksheet.Range["A1"].get_Offset(row, column));
        }

        /// <summary>
        /// Gets a range using two string references
        /// </summary>
        /// <param name="strCellFrom">The STR cell from.</param>
        /// <param name="strCellTo">The STR cell to.</param>
        /// <returns>A reference to a valid range or range Error depending on outcome</returns>
        public Range Range(string strCellFrom, string strCellTo)
        {
            using (LCID.Set())
                return new Range(_worksheet.Range[strCellFrom, strCellTo]);
        }

        /// <summary>
        /// Returns a range describing a single column, eg 'Column(1)' returns 'A:A'
        /// </summary>
        /// <param name="from">The 'A' column.</param>
        public Range Column(int from)
        {
            return Columns(from, from);
        }

        /// <summary>
        /// Returns a range describing the column range,
        /// eg 'Columns(1,3)' returns 'A:C'
        /// </summary>
        /// <param name="from">The 'A' column.</param>
        /// <param name="to">The 'C' column.</param>
        public Range Columns(int from, int to)
        {
            Excel.Range range;

            using (LCID.Set())
            {
                // Starts at column A and moves right by from - 1, then widens to to - from + 1
                // columns. When to is not greater than from, a single column is returned. Values
                // of from below 2 stay at column A.
                range = _worksheet.Range["A:A"];
                if (from > 1)
                    range = range.Offset[0, from - 1];
                if (to > from)
                    range = range.Resize[Type.Missing, to - from + 1];
                return new Range(range);
            }
        }

        /// <summary>
        /// Returns a range object that represents all used cells in a worksheet.
        /// </summary>
        /// <value>The range.</value>
        public Range UsedRange
        {
            get { using (LCID.Set()) { return new Range(_worksheet.UsedRange); } }
        }


        /// <summary>
        /// Gets the Names collection object for this sheet.
        /// </summary>
        /// <value>The names.</value>
        public Names Names { get { using (LCID.Set()) { return new Names(_worksheet.Names); } } }

        /// <summary>
        /// Gets the PageSetup object for a worksheet. Read-only PageSetup.
        /// </summary>
        /// <value>The page setup.</value>
        public Excel.PageSetup PageSetup { get { using (LCID.Set()) { return _worksheet.PageSetup; } } }

        /// <summary>
        /// Returns or sets a value that indicates whether automatic page breaks are displayed on a chart sheet or worksheet.
        /// </summary>
        /// <value><c>true</c> if [display page breaks]; otherwise, <c>false</c>.</value>
        public bool DisplayPageBreaks
        {
            get { using (LCID.Set()) { return _worksheet.DisplayPageBreaks; } }
            set { using (LCID.Set()) { _worksheet.DisplayPageBreaks = value; } }
        }
        public void SetDisplayPageBreaks(bool f) { DisplayPageBreaks = f; }

        /// <summary>
        /// Activates the woksheet, making it the active worksheet in the workbook.
        /// </summary>
        public void Activate() { Activate(false); }
        /// <summary>
        /// Activates the woksheet, making it the active worksheet in the workbook.
        /// </summary>
        /// <param name="fForceFireSheetActivate">if set to <c>true</c> Fire SheetActivate event.</param>
        /// <exception cref="Excel.Exception"/>
        public void Activate(bool fForceFireSheetActivate)
        {
            using (LCID.Set()) { ((Excel._Worksheet)_worksheet).Activate(); }
            // Activate() does not raise the add-in's sheet-activate handling by itself. Only with
            // the flag set is Application.OnSheetActivate called, and that happens after Excel has
            // activated the sheet.
            if(fForceFireSheetActivate) ((Excel.AppEvents)Application.Instance).SheetActivate(_worksheet);
        }

        /// <summary>
        /// Returns the underlying Excel worksheet object
        /// Warning: This can be null if the worksheet has been released
        /// </summary>
        public Excel.Worksheet COMObject { get { return _worksheet; } }

        /// <summary>
        /// Gets the custom properties for this sheet.
        /// </summary>
        /// <value>The custom properties.</value>
        public IEnumerable<CustomProperty> CustomProperties
        {
            get
            {
                List<CustomProperty> properties;
                using (LCID.Set())
                {
                    // The COM collection is copied into a list while the locale is set. The caller
                    // then iterates the list, so enumeration does not touch COM outside the locale
                    // scope.
                    properties = new List<CustomProperty>(CollectionHelpers.Select<CustomProperty>(((Excel._Worksheet)_worksheet).CustomProperties,
                        cp => new CustomProperty((Excel.CustomProperty)cp)));
                }
                return CollectionHelpers.Iterate<CustomProperty>(properties);
            }
        }

        /// <summary>
        /// Returns or sets a value that indicates whether Microsoft Excel displays cells with right-to-left orientation.
        /// Can be <c>true</c> only if Microsoft Excel is running on a version of Windows that supports right-to-left text orientation.
        /// </summary>
        /// <value><c>true</c> if [display right to left]; otherwise, <c>false</c>.</value>
        public bool DisplayRightToLeft
        {
            get { using (LCID.Set()) { return _worksheet.DisplayRightToLeft; } }
            set { SetDisplayRightToLeft(value);}
        }

        public void SetDisplayRightToLeft(bool value) { using (LCID.Set()) { _worksheet.DisplayRightToLeft = value; } }

        #endregion

        #region Shapes

        public Shape AddImage(string imageFilename, RectangleF bounds, string hyperlink)
        {
            using (LCID.Set())
            {
                // Copied to a local so the lambda can use it, because the struct's field cannot be
                // captured.
                Excel.Worksheet worksheet = _worksheet;
                return Exceptions.AddContext(() =>
                {
                    // The picture is stored in the workbook rather than linked to the file. Its
                    // outline is hidden and its fill made fully transparent, so only the image
                    // shows. It moves with the cells but is not resized with them.
                    Excel.Shape s = worksheet.Shapes.AddPicture(imageFilename, Office.MsoTriState.msoFalse, Office.MsoTriState.msoCTrue, bounds.Left, bounds.Top, bounds.Width, bounds.Height);
                    s.Line.Visible = Office.MsoTriState.msoFalse;
                    s.Fill.Transparency = 1;
                    s.Placement = Excel.XlPlacement.xlMove;
                    // A hyperlink is added only for a non-empty link, and the link text doubles as
                    // the screen tip.
                    if(!String.IsNullOrEmpty(hyperlink))
                        worksheet.Hyperlinks.Add(s, hyperlink, Type.Missing, hyperlink, Type.Missing);
                    return new Shape(s);
                }, $"Filename='{imageFilename}', Bounds={bounds}");
            }
        }

        public TextBox AddTextbox(string text, bool autoSize, string tooltip)
        {
            using (LCID.Set())
                return Shape.AddTextbox(_worksheet.Shapes, text, autoSize, tooltip, true);
        }

        public void AddTextEffect(string text, string font, int size, bool bold, bool italic, float x, float y, int angle, Color color)
        {
            using (LCID.Set())
            {
                Excel.Shapes shapes = _worksheet.Shapes;
                // After creation, the text effect's own fill, outline and shadow, plus its font's,
                // are set so that only the coloured outline of the text stays visible.
                // xlFreeFloating keeps it from moving or resizing with the cells.
                Exceptions.AddContext(() =>
                {
                    Excel.Shape st = shapes.AddTextEffect(Office.MsoPresetTextEffect.msoTextEffect1, text, font, size, bold ? Office.MsoTriState.msoTrue : Office.MsoTriState.msoFalse,
                        italic ? Office.MsoTriState.msoTrue : Office.MsoTriState.msoFalse, x, y);
                    st.Rotation = (float)angle;
                    st.Line.ForeColor.RGB = ExcelColorConverter.ToExcelRGB(color);
                    st.Fill.Transparency = 1;
                    st.Placement = Excel.XlPlacement.xlFreeFloating;
                    Microsoft.Office.Core.Font2 f = st.TextFrame2.TextRange.Font;
                    f.Fill.Transparency = 1;
                    f.Line.ForeColor.RGB = ExcelColorConverter.ToExcelRGB(color);
                    f.Shadow.Transparency = 1;
                }, text, x, y, angle);
            }
        }

        #endregion

        #region Etc

        /// <summary>
        /// Deletes the Worksheet
        /// </summary>
        public void Delete()
        {
            try
            {
                // Both checks throw before anything is deleted. Alerts are turned off so Excel
                // does not ask for confirmation. Afterwards this wrapper points at a deleted
                // sheet.
                Verify.Assert(IsValid, "Worksheet reference invalid");
                Verify.Assert(Application.Instance.IsReady, "Excel not ready");
                // be aware that once we call this function the Worksheet will no longer be valid
                using (Application.DisableAlerts())
                    using (LCID.Set())
                        _worksheet.Delete();
            }
            catch (Exception e) { throw new Exception("Excel exception in Worksheet.Delete(" + (IsValid ? Name : "<Invalid>") + ")", e); }
        }

        /// <summary>
        /// Resets all page breaks
        /// </summary>
        /// __Note:__ Calls Worksheet.ResetAllPageBreaks
        public void ResetAllPageBreaks()
        {
            using (LCID.Set())
                _worksheet.ResetAllPageBreaks();
        }

        /// <summary>
        /// Gets a custom property by name, return null wrapper if not present.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <returns>The property or null wrapper.</returns>
        public CustomProperty GetCustomProperty(string name)
        {
            // On a null worksheet, CustomProperty.Null is returned without touching COM. The first
            // property with an exactly matching name wins.
            if (_worksheet != null)
                using (LCID.Set())
                    foreach (Excel.CustomProperty p in _worksheet.CustomProperties)
                        if (p.Name == name)
                            return new CustomProperty(p);
            return CustomProperty.Null;
        }

        /// <summary>
        /// Deletes a custom property by name, if the name does not exist the operation
        /// is silently ignored.
        /// </summary>
        /// <param name="name">The property name to delete.</param>
        public void DeleteCustomProperty(string name)
        {
            using (LCID.Set())
            {
                CustomProperty cp = GetCustomProperty(name);
                if (!cp.IsNull)
                    cp.Delete();
            }
        }

        /// <summary>
        /// Adds a custom property, if an existing property of this name exists then overwrite the value, each property is
        /// unique per sheet.
        /// </summary>
        /// <param name="name">The property name.</param>
        /// <param name="value">The property value.</param>
        /// <returns>The custom property object.</returns>
        public CustomProperty AddCustomProperty(string name, string value)
        {
            using (LCID.Set())
            {
                CustomProperty property;
                property = GetCustomProperty(name);
                // Property names stay unique per sheet, because an existing property is updated in
                // place and a new one is added only when the name is not found.
                if (property.IsNull)
                    property = new CustomProperty(_worksheet.CustomProperties.Add(name, value));
                else
                    property.Value = value;
                return property;
            }
        }

        /// <summary>
        /// Add a Chart
        /// </summary>
        /// <param name="type">The chart type.</param>
        /// <param name="left">Offset from left.</param>
        /// <param name="top">Offset from top.</param>
        /// <param name="width">Width of chart.</param>
        /// <param name="height">Height of chart.</param>
        /// <returns></returns>
        public Chart AddChart(Excel.XlChartType type, double left, double top, double width, double height)
        {
            using(LCID.Set())
            {
                Excel.Shape shape = _worksheet.Shapes.AddChart(type, left, top, width, height);
                return new Chart(shape.Chart);
            }
        }

        /// <summary>
        /// Adds a page break at the briefest possible horizontal position within the column <c>resize</c>
        /// </summary>
        /// <param name="resize"></param>
        public void AddPageBreak(Range resize)
        {
            using (LCID.Set())
                _worksheet.HPageBreaks.Add(resize.COMObject);
        }

        /// <summary>
        /// Protects the report wksheet using the specified dataset password.
        /// </summary>
        /// <param name="protectDatasetPassword">The protect dataset password.</param>
        public void Protect(string protectDatasetPassword, bool allowFormatting = false, bool allowFilter = false)
        {
            // Protecting or unprotecting does not change the workbook's saved state, and screen
            // updating is off while it runs. Formatting of cells, columns and rows is allowed only
            // through allowFormatting, and filtering only through allowFilter.
            using (Workbook.MaintainSaveFlag())
                using (Application.DisableScreenUpdate(false))
                    using (LCID.Set())
                        _worksheet.Protect(protectDatasetPassword, true, true, true, false, //UserInterface=false,
                            allowFormatting, allowFormatting, allowFormatting, false,
                            false, false, false, false, true, allowFilter, false);
        }

       
        /// <summary>
        /// Unprotects the worksheet using the specified dataset password.
        /// </summary>
        /// <param name="protectDatasetPassword">The protect dataset password.</param>
        public void Unprotect(string protectDatasetPassword)
        {
            using (Workbook.MaintainSaveFlag())
                using (Application.DisableScreenUpdate(false))
                    using (LCID.Set())
                        _worksheet.Unprotect(protectDatasetPassword);
        }

        /// <summary>
        /// Shows the print preview of the worksheet.
        /// </summary>
        public void PrintPreview()
        {
            using (LCID.Set())
                _worksheet.PrintPreview(true);
        }

        /// <summary>
        /// Gets the shapes in the worksheet by name.
        /// </summary>
        /// <param name="alChartNames">The chart names.</param>
        /// <returns>
        /// A SharpRange containing the specified shapes or null if they could not be created.
        /// </returns>
        public Excel.ShapeRange ShapesRange(IEnumerable<string> alChartNames)
        {
            using(LCID.Set())
                return _worksheet.Shapes.Range[CollectionHelpers.ToArray<string>(alChartNames)];
        }

        /// <summary>
        /// Gets the shapes in the worksheet by index.
        /// </summary>
        /// <param name="alChartIndexes">The chart indexes.</param>
        /// <returns>
        /// A ShapeRange containing the specified shapes or null if they could not be created.
        /// </returns>
        public Excel.ShapeRange ShapesRange(IEnumerable<int> alChartIndexes)
        {
            using(LCID.Set())
                return _worksheet.Shapes.Range[CollectionHelpers.ToArray<int>(alChartIndexes)];
        }

        #endregion
    }


    /// <summary>
    /// IxmeRa wrapper class for Excel.Border
    /// </summary>
    public class Border
    {
        #region Static Interface

        /// <summary>
        /// Null 'singleton' instance for api usage
        /// </summary>
        public static readonly Border Null = new Border(null);

        #endregion

        #region Fields

        readonly Excel.Border _border;

        #endregion

        #region Constructors
        public Border(Excel.Border border)
        {
            _border = border;
        }

        #endregion

        #region Helper Functions

        public bool IsNull { get { return _border == null; } }

        public Excel.XlLineStyle LineStyle
        {
            get { using (LCID.Set()) { return (Excel.XlLineStyle)_border.LineStyle; } }
            set { using (LCID.Set()) { _border.LineStyle = value; } }
        }

        #endregion
    }

    /// <summary>
    /// An IxmeRa wrapper class for Excel.Shape
    /// </summary>
    public class Shape
    {
        #region Fields

        readonly Excel.Shape _shape;

        public Shape(Excel.Shape shape) { _shape = shape; }


        /// <summary>
        /// The box is created at 0,0 with size 10x10. The caller positions it and may let AutoSize
        /// resize it. The tooltip becomes the shape name, its outline is hidden and its margins are
        /// zeroed so the text sits flush.
        /// </summary>
        internal static TextBox AddTextbox(Excel.Shapes shapes, string text, bool autoSize, string tooltip, bool transparent, Excel.XlPlacement placement = Excel.XlPlacement.xlMove, Office.MsoTextOrientation orientation = Office.MsoTextOrientation.msoTextOrientationHorizontal)
        {
            using (LCID.Set())
            {
                Excel.Shape textbox = shapes.AddTextbox(orientation, 0, 0, 10, 10);
                textbox.Line.Visible = Office.MsoTriState.msoFalse;
                if (transparent)
                    textbox.Fill.Transparency = 1.0f;
                else
                    textbox.Fill.BackColor.RGB = ExcelColorConverter.ToExcelRGB(Color.White);
                textbox.Name = tooltip;
                textbox.Placement = placement;
                textbox.TextFrame.MarginLeft = textbox.TextFrame.MarginRight = textbox.TextFrame.MarginTop = textbox.TextFrame.MarginBottom = 0;
                // Text and AutoSize are set through the legacy DrawingObject, and the returned
                // TextBox wraps that object, not the Shape.
                Excel.TextBox excelTextbox = (Excel.TextBox)textbox.DrawingObject;
                excelTextbox.Text = text;
                excelTextbox.AutoSize = autoSize;
                return new TextBox(excelTextbox);
            }
        }

        /// <summary>
        /// Null 'singleton' instance for api usage
        /// </summary>
        public static readonly Shape Null = new Shape(null);

        #endregion

        #region Helper Functions

        public bool IsNull { get { return _shape == null; } }

        public string Name { get { using (LCID.Set()) { return _shape.Name; } } }
        public Range TopLeftCell { get { using (LCID.Set()) { return new Range(_shape.TopLeftCell); } } }
        public Range BottomRightCell { get { using (LCID.Set()) { return new Range(_shape.BottomRightCell); } } }

        public double Left { get { using (LCID.Set()) { return _shape.Left; } } set { using (LCID.Set()) { _shape.Left = (float)value; } } }
        public double Top { get { using (LCID.Set()) { return _shape.Top; } } set { using (LCID.Set()) { _shape.Top = (float)value; } } }
        public double Height { get { using (LCID.Set()) { return _shape.Height; } } set { using (LCID.Set()) { _shape.Height = (float)value; } } }
        public double Width { get { using (LCID.Set()) { return _shape.Width; } } set { using (LCID.Set()) { _shape.Width = (float)value; } } }

        /// <summary>
        /// Captures shape as an image from clipboard (so can paste straight after). The resulted picture
        /// is a 24bit colour image, Excel's clipboard functions are WYSIWIG based on the Print Preview view.
        /// 
        /// The sizing of the final image is depended on the Windows DPI (usually 96DPI).
        /// </summary>
        public Bitmap CaptureImage()
        {
            // The picture goes onto the clipboard and replaces whatever was there. A bitmap is
            // read back if one is present, otherwise the clipboard metafile is converted to a
            // bitmap.
            using (LCID.Set())
                _shape.CopyPicture(Excel.XlPictureAppearance.xlScreen, Excel.XlCopyPictureFormat.xlBitmap);
            return ClipboardHelpers.GetClipboardBitmap() ?? ClipboardHelpers.GetClipboardMetafileAsBitmap();
        }

        public void SetRotation(float value) { using (LCID.Set()) { _shape.Rotation = (float)value; } }

        #endregion
    }
}
