/*
 * Wraps Excel interop workbook and sheet COM objects in two value-type structs that forward each
 * property and method to the wrapped object. Most COM calls run inside a using scope from
 * LCID.Set(). Indexers and Sheet(int) take zero-based positions and add one for Excel's one-based
 * collections. Sheet holds either a worksheet or a chart object and branches on its runtime type.
 * Copies of either struct share one COM reference, and equality compares those references.
 */
using System;
using Disposable = IxmeRa.Stdlib.Disposable;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using Microsoft.Office.Interop.Excel;
using Wbk = Microsoft.Office.Interop.Excel.Workbook;
using Wsht = Microsoft.Office.Interop.Excel.Worksheet;
using Chrt = Microsoft.Office.Interop.Excel.Chart;

namespace IxmeRa.ExcelAddin.Excel {
    [System.Diagnostics.DebuggerDisplay("Workbook {Name}")]
    public struct Workbook {
        /// <summary>
        /// Wraps a null reference, so IsNull is true and members that read _workbook throw
        /// NullReferenceException.
        /// </summary>
        public static readonly Workbook Null = new Workbook(null);
        [IgnoreDump]
        Wbk _workbook;

        public Workbook(Wbk wbk) {
            _workbook = wbk;
        }

        /// <summary>
        /// Compares the wrapped references, so two wrappers of one COM reference are equal and two
        /// Null wrappers are equal.
        /// </summary>
        public static bool operator ==(Workbook wkbook1, Workbook wkbook2) {
            return wkbook1._workbook == wkbook2._workbook;
        }

        public static bool operator !=(Workbook wkbook1, Workbook wkbook2) {
            return !(wkbook1 == wkbook2);
        }

        /// <summary>
        /// True only when the workbook has no unsaved changes and no file path, as with a freshly
        /// created workbook.
        /// </summary>
        public bool IsNewWorkbook() {
            using(LCID.Set())
                return _workbook.Saved && string.IsNullOrEmpty(_workbook.Path);
        }

        /// <summary>
        /// Captures a copy of this struct and the current Saved flag; disposing the result writes
        /// that flag back, undoing any change to Saved made inside the using block.
        /// </summary>
        public Disposable MaintainSaveFlag() {
            var restore = this;
            var savedState = IsSaved;
            return new Disposable(() => restore.SetSaved(savedState));
        }

        /// <summary>
        /// The as cast yields null when the active sheet is a chart sheet, giving a wrapper whose
        /// IsNull is true; HasActiveWorksheet tells the two cases apart.
        /// </summary>
        public Worksheet ActiveWorksheet {
            get {
                using(LCID.Set())
                    return new Worksheet(_workbook.ActiveSheet as Wsht);
            }
        }

        public bool HasActiveWorksheet {
            get {
                using(LCID.Set())
                    return _workbook.ActiveSheet is Wsht;
            }
        }

        public string Name {
            get {
                using(LCID.Set())
                    return _workbook.Name; 
            }
        }

        public Names Names {
            get {
                using(LCID.Set())
                    return new Names(_workbook.Names);
            }
        }

        public Worksheet this[string name] {
            get { return GetWorksheet(name); }
        }

        /// <summary>
        /// Any failure from the lookup or the cast is replaced by WorksheetNotFoundException, and
        /// the original exception is dropped.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        Worksheet GetWorksheet(string name) {
            using(LCID.Set())
                try {
                    return new Worksheet((Wsht)_workbook.Worksheets[name]);
                } catch {
                    throw new WorksheetNotFoundException(this, name);
                }
        }

        /// <summary>
        /// Position 0 maps to Excel item 1, the first worksheet.
        /// </summary>
        public Worksheet this[int index] {
            get {
                using(LCID.Set())
                    return new Worksheet(_workbook.Worksheets[index + 1] as Wsht);
            }
        }

        /// <summary>
        /// Sheets also holds chart sheets, so with a chart first, Sheet(0) is the chart while
        /// this[0] is the first worksheet.
        /// </summary>
        public Sheet Sheet(int index) {
            using(LCID.Set())
                return new Sheet(_workbook.Sheets[index + 1]);
        }

        /// <summary>
        /// The iterator runs lazily: the LCID scope opens on the first MoveNext and closes when
        /// enumeration ends or the enumerator is disposed. Count is read once, so sheets added
        /// during enumeration are not visited.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Worksheet> Worksheets {
            get { 
                using(LCID.Set()) 
                    for(int i = 0, upper = _workbook.Worksheets.Count; i < upper; ++i)
                        yield return new Worksheet(_workbook.Worksheets[i + 1] as Wsht);
            }
        }

        /// <summary>
        /// Uses LCID.RestoreUserCulture() rather than LCID.Set(). Without the optimised native
        /// call, the exception thrown by the name indexer serves as the not-found signal.
        /// </summary>
        [System.Diagnostics.DebuggerStepThrough]
        public bool Contains(string name) {
            using(LCID.RestoreUserCulture())
                if(Application.UseOptimisedNativeCalls)
                    return _workbook.GetWorksheetByName(name) != null;
                else
                    try {
                        var wksht = this[name];
                        return true;
                    } catch {
                        return false;
                    }
        }

        /// <summary>
        /// With no arguments Excel places the new worksheet before the active sheet.
        /// </summary>
        public Worksheet AddWorksheet() {
            using(LCID.Set())
                return new Worksheet((Wsht)_workbook.Worksheets.Add());
        }

        /// <summary>
        /// A Null wrapper passes Type.Missing for the After argument, so Excel uses its default
        /// placement.
        /// </summary>
        public Worksheet AddWorksheetAfter(Worksheet wksheetAfter) {
            using(LCID.Set())
                return new Worksheet((Wsht)_workbook.Worksheets.Add(Type.Missing, wksheetAfter.IsNull ? Type.Missing : wksheetAfter.COMObject));
        }

        public Worksheet AddWorksheetAfter(Sheet wksheetAfter) {
            using(LCID.Set())
                return new Worksheet((Wsht)_workbook.Worksheets.Add(Type.Missing, wksheetAfter.IsNull ? Type.Missing : wksheetAfter.COMObject));
        }

        /// <summary>
        /// Here the sheet is passed as the first, Before, argument of Add.
        /// </summary>
        public Worksheet AddWorksheetBefore(Sheet wksheetBefore) {
            using(LCID.Set())
                return new Worksheet((Wsht)_workbook.Worksheets.Add(wksheetBefore.IsNull ? Type.Missing : wksheetBefore.COMObject));
        }

        public Wbk COMObject { get { return _workbook; } }

        public XlDisplayDrawingObjects DisplayDrawingObjects {
            get {
                using(LCID.Set())
                    return _workbook.DisplayDrawingObjects; 
            }
            set {
                using(LCID.Set())
                    _workbook.DisplayDrawingObjects = value;
            }
        }

        public bool IsNull { get { return _workbook == null; } }

        public bool IsSaved {
            get {
                using(LCID.Set())
                    return _workbook.Saved;
            }
            set {
                SetSaved(value);
            }
        }

        public void SetSaved(bool value) {
            using(LCID.Set())
                _workbook.Saved = value;
        }

        public int CountSheets { 
            get {
                using(LCID.Set())
                    return _workbook.Sheets.Count;
            }
        }

        /// <summary>
        /// Only xlSheetVisible counts, so hidden and very hidden sheets are excluded; any sheet
        /// that is not a worksheet is read as a chart.
        /// </summary>
        public int CountVisibleSheets { 
            get {
                using(LCID.Set()) {
                    int count = 0;
                    foreach(var wksheet in _workbook.Sheets) {
                        var vis = wksheet is Wsht ? ((Wsht)wksheet).Visible : ((Chrt)wksheet).Visible;
                        if(vis == XlSheetVisibility.xlSheetVisible)
                            count++;
                    }
                    return count;
                }
            }
        }

        public int CountWorksheets { 
            get {
                using(LCID.Set())
                    return _workbook.Worksheets.Count;
            }
        }

        public string Path { 
            get {
                using(LCID.Set())
                    return _workbook.Path;
            }
        }

        public string FullName {
            get {
                using(LCID.Set())
                    return _workbook.FullName;
            }
        }

        public XlFileFormat FileFormat {
            get {
                using(LCID.Set())
                    return _workbook.FileFormat;
            }
        }

        /// <summary>
        /// IsNull is checked first, so IsValidWorkbook is never called on a null reference.
        /// </summary>
        public bool IsValid {
            get { 
                using(LCID.Set())
                    return !IsNull && _workbook.IsValidWorkbook();        
            }
        }

        public Sheet ActiveSheet {
            get {
                using(LCID.Set())
                    return new Sheet(_workbook.ActiveSheet);
            }
        }

        public bool IsShared {
            get { 
                using(LCID.Set())
                    return _workbook.MultiUserEditing; 
                }
        }

        public bool IsProtected {
            get { 
                using(LCID.Set())
                    return _workbook.ProtectStructure || _workbook.ProtectWindows; 
            }
        }

        /// <summary>
        /// Returns the ReadOnly value boxed as object rather than as bool.
        /// </summary>
        public object IsReadOnly {
            get {
                using(LCID.Set())
                    return _workbook.ReadOnly; 
            }
        }

        /// <summary>
        /// Only this copy's field becomes null; other copies, such as the one held by
        /// MaintainSaveFlag, still hold the closed workbook.
        /// </summary>
        public void Close(bool save) {
            using(LCID.Set()) {
                ((_Workbook)_workbook).Close(save);
                _workbook = null;
            }
        }

        public void SaveCopyAs(string filename) {
            using(LCID.Set())
                ((_Workbook)_workbook).SaveCopyAs(filename);
        }

        /// <summary>
        /// Alerts are disabled around SaveAs so Excel shows no prompts; the access mode stays
        /// unchanged and the positional false is the AddToMru argument.
        /// </summary>
        public void SaveAs(string filename, XlFileFormat fmt) {
            using(Application.DisableAlerts())
                using(LCID.Set())
                    ((_Workbook)_workbook).SaveAs(filename, fmt, Type.Missing, Type.Missing, Type.Missing, Type.Missing, XlSaveAsAccessMode.xlNoChange, Type.Missing, false, Type.Missing, Type.Missing, Type.Missing);
        }

        public void Save() {
            using(LCID.Set())
                _workbook.Save();
        }

        public void Activate() {
            using(LCID.Set()) {
                _workbook.Activate();
                // After activation, checks that the application now reports this workbook as
                // active.
                IxmeRa.Stdlib.Testing.Diagnostics.Check(this == IxmeRa.ExcelAddin.Excel.Application.Instance.ActiveWorkbook, 0, "");
            }
        }
    }

    [System.Diagnostics.DebuggerDisplay("Worksheet {Name}")]
    public struct Sheet {
        public static readonly Sheet Null = new Sheet(null);
        readonly object _sheet;

        public Sheet(object sheet) {
            _sheet = sheet;
        }

        /// <summary>
        /// Lets a Worksheet be passed wherever a Sheet is expected, such as AddWorksheetAfter.
        /// </summary>
        public static implicit operator Sheet(Worksheet wksheet) {
            return new Sheet(wksheet.COMObject);
        }

        /// <summary>
        /// Select is called through the _Worksheet or _Chart interface after the cast;
        /// clearPreviousSelection false extends the current sheet selection instead of replacing
        /// it.
        /// </summary>
        public void Select(bool clearPreviousSelection = true) {
            using(LCID.Set()) {
                if(IsWorksheet)
                    ((_Worksheet)(Wsht)_sheet).Select(clearPreviousSelection);
                else 
                    ((_Chart)(Chrt)_sheet).Select(clearPreviousSelection);
            }
        }

        /// <summary>
        /// Parent of either sheet kind is cast to the interop workbook and wrapped.
        /// </summary>
        public Workbook Workbook {
            get {
                using(LCID.Set())
                    if(IsWorksheet)
                        return new Workbook((Wbk)((Wsht)_sheet).Parent);
                    else
                        return new Workbook((Wbk)((Chrt)_sheet).Parent);
            }
        }

        public bool IsWorksheet { get { return _sheet is Wsht; } }

        /// <summary>
        /// Anything not a worksheet counts as a chart sheet, including a null wrapper, so for Null
        /// this is true.
        /// </summary>
        public bool IsChartSheet { get { return !(_sheet is Wsht); } }

        /// <summary>
        /// Unlike most members here, Name reads the COM object without an LCID scope.
        /// </summary>
        public string Name { 
            get { 
                if(!IsWorksheet)
                    return ((Chrt)_sheet).Name;
                else
                    return ((Wsht)_sheet).Name;
            } 
        }

        public object COMObject { get { return _sheet; } }

        public bool IsNull { get { return _sheet == null; } }
    }
}
