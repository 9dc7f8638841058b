using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.W32;

#pragma warning disable 0618

//this class is to assist in making calls through the native loader to access excel objects and window information
namespace IxmeRa.ExcelAddin
{
    /// <summary>
    /// Entry points of the native loader library (IxmeRa.ExcelAddin.Loader.dll), which runs only
    /// inside Excel's process. Those the add-in calls have managed bodies here that do the same
    /// work through the interop interfaces; the others stay P/Invoke declarations, so the loader
    /// must sit where the DLL search path finds it or their first call throws DllNotFoundException.
    /// </summary>
    public static class ExcelExtensions
    {
        /// <summary>
        /// This is a plain mutable static flag that none of the bindings shown here read. Whatever
        /// code sets it is the only thing that defines its meaning.
        /// </summary>
        public static bool IsRunningInProcess = false;

        // DLLImport to get API access to whether a modal is present in Excel
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern bool IsExcelModal();

        // DLLImport to get API access to activation capture
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetCaptureActivate(bool enable);

        /// <summary>
        /// Reports whether keyboard focus is currently inside an OLE-embedded window: an object
        /// embedded in a sheet is edited in place in its server's window, which belongs to the
        /// server's process, not to Excel's (this one).
        /// </summary>
        public static bool IsFocusInOLEmbeddedWindow()
        {
            IntPtr focus = User.GetFocus();
            if (focus == IntPtr.Zero)
                return false;
            int processId = 0;
            User.GetWindowThreadProcessId(focus, ref processId);
            return processId != System.Diagnostics.Process.GetCurrentProcess().Id;
        }

        /// <summary>
        /// Asks for the add-in's HandleCallbacks (IExcelAddin) to be called on the UI thread once ms
        /// milliseconds have passed; the delay defaults to 0 ms (as soon as the messages waiting
        /// have been handled) when the argument is omitted. An exception it throws goes to the
        /// add-in's exception handling.
        /// </summary>
        public static void RequestCallback(int ms = 0)
        {
            ApplicationBase.Instance.BeginInvokeUIThread(() =>
            {
                var timer = new System.Windows.Forms.Timer { Interval = Math.Max(1, ms) };
                timer.Tick += (sender, e) =>
                {
                    timer.Dispose();
                    IExcelAddin addin = Addin.AddinInstance;
                    Exceptions.GuardUnexpectedExceptions(addin.HandleCallbacks, null, false);
                };
                timer.Start();
            });
        }

        /// <summary>
        /// The add-in's start-up time in milliseconds: from the start of the process (Excel's,
        /// which loads the add-in as it starts) to the call, which the add-in makes once it is
        /// connected.
        /// </summary>
        public static int GetStartupTime()
        {
            return (int)(DateTime.Now - System.Diagnostics.Process.GetCurrentProcess().StartTime).TotalMilliseconds;
        }

        // The Excel main window while it is hooked (subclassed); none when Excel has no window.
        static NativeWindow _hookedExcelWnd;

        // Hook the Excel window
        public static void HookExcelWnd([In] Microsoft.Office.Interop.Excel.Application application)
        {
            UnhookExcelWnd();
            var hwnd = (IntPtr)application.Hwnd;
            if (hwnd != IntPtr.Zero)
            {
                _hookedExcelWnd = new NativeWindow();
                _hookedExcelWnd.AssignHandle(hwnd);
            }
        }

        // Unhook the Excel window
        public static void UnhookExcelWnd()
        {
            if (_hookedExcelWnd != null)
            {
                _hookedExcelWnd.ReleaseHandle();
                _hookedExcelWnd = null;
            }
        }

        /// <summary>
        /// Called with the worksheet whose cells changed.
        /// </summary>
        public delegate void WatchTriggerFunction([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Worksheet worksheet);

        // The watch trigger and the sink that calls it on every sheet change of Excel.
        static WatchTriggerFunction _watchTrigger;
        static WatchTriggerSink _watchTriggerSink;

        /// <summary>
        /// Registers the function called whenever the cells of a worksheet change; it replaces one
        /// registered before. Excel is the application the add-in wraps (Excel.Application.Instance).
        /// </summary>
        public static void RegisterWatchTrigger(WatchTriggerFunction trigger)
        {
            _watchTrigger = trigger;
            if (_watchTriggerSink == null)
            {
                var container = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)Excel.Application.Instance.COMObject;
                var eventsGuid = typeof(Microsoft.Office.Interop.Excel.AppEvents).GUID;
                System.Runtime.InteropServices.ComTypes.IConnectionPoint connectionPoint;
                container.FindConnectionPoint(ref eventsGuid, out connectionPoint);
                int cookie;
                _watchTriggerSink = new WatchTriggerSink();
                connectionPoint.Advise(_watchTriggerSink, out cookie);
            }
        }

        // DLLImport to get API access to get the protected sheet errors
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void GetProtectedError([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg,
        [MarshalAs(UnmanagedType.BStr)] out string protectedSheetError);

        // Set the marker size of every point of the series passed in
        public static void SetAllSeriesPointMarkerSize([In] Microsoft.Office.Interop.Excel.Series series, int markerSize)
        {
            var values = series.Values as Array;
            for (int i = 1; values != null && i <= values.Length; i++)
                ((Microsoft.Office.Interop.Excel.Point)series.Points(i)).MarkerSize = markerSize;
        }

        // Determine if an object is a valid worksheet: a deleted sheet, or one of a closed
        // workbook, refuses every call.
        public static bool IsValidWorksheet([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Worksheet wk)
        {
            try { var name = wk.Name; return true; }
            catch (COMException) { return false; }
        }

        // Determine if an object is a valid range
        public static bool IsValidRange([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range rg)
        {
            try { var row = rg.Row; return true; }
            catch (COMException) { return false; }
        }

        // Determine if an object is a valid workbook
        public static bool IsValidWorkbook([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Workbook wbk)
        {
            try { var name = wbk.Name; return true; }
            catch (COMException) { return false; }
        }

        // Get a worksheet by name (as Excel compares sheet names, ignoring case); null when the
        // workbook has none of that name.
        [return: MarshalAs(UnmanagedType.Interface)]
        public static Microsoft.Office.Interop.Excel.Worksheet GetWorksheetByName([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Workbook wk,
        [MarshalAs(UnmanagedType.BStr)] string strName)
        {
            foreach (var sheet in wk.Worksheets)
                if (sheet is Microsoft.Office.Interop.Excel.Worksheet && string.Equals(((Microsoft.Office.Interop.Excel.Worksheet)sheet).Name, strName, StringComparison.OrdinalIgnoreCase))
                    return (Microsoft.Office.Interop.Excel.Worksheet)sheet;
            return null;
        }

        // Get a name by name: the first whose full name is the name (a workbook's name) or ends in
        // "!" plus the name (a sheet's own name); null when there is none.
        [return: MarshalAs(UnmanagedType.Interface)]
        public static Microsoft.Office.Interop.Excel.Name GetName([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Names wk,
        [MarshalAs(UnmanagedType.BStr)] string strName)
        {
            foreach (Microsoft.Office.Interop.Excel.Name nm in wk)
                if (nm.Name == strName || nm.Name.EndsWith("!" + strName))
                    return nm;
            return null;
        }

        // Get the area extents from a visible range: the start row and row count of each area
        public static void GetAreaExtents([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range rg, [In, Out, MarshalAs(UnmanagedType.LPArray)] Excel.Range.VisibleRange[] vr)
        {
            for (int c = 0; c < vr.Length; c++)
            {
                var areaRange = rg.Areas[c + 1];
                vr[c] = new Excel.Range.VisibleRange() { Start = areaRange.Row, Count = areaRange.Rows.Count };
            }
        }

        // Get the range that a name maps to; null when it maps to none.
        public static Microsoft.Office.Interop.Excel.Range GetRefersToRange([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Name nm)
        {
            try { return nm.RefersToRange; }
            catch (COMException) { return null; }
        }

        // DLLImport to safely set and get the page paper size
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern Microsoft.Office.Interop.Excel.XlPaperSize SafeGetPaperSize([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PageSetup nm);

        /// <summary>
        /// Counterpart to SafeGetPaperSize; writes the paper size through the loader instead of
        /// directly through PageSetup.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SafeSetPaperSize([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PageSetup nm, Microsoft.Office.Interop.Excel.XlPaperSize ps);

        // The hwnd of a worksheet window: Excel's window whose caption is windowName (none when no
        // window has it).
        public static IntPtr GetWorksheetWindowHandle([MarshalAs(UnmanagedType.BStr)] string windowName)
        {
            foreach (Microsoft.Office.Interop.Excel.Window window in Excel.Application.Instance.COMObject.Windows)
                if ((string)window.Caption == windowName)
                    return (IntPtr)window.Hwnd;
            return IntPtr.Zero;
        }

        // Safe accessors to basic properties
        public static double GetLegendEntryHeight([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.LegendEntry le)
        {
            return le.Height;
        }

        /// <summary>
        /// Counterpart to GetLegendEntryHeight. It returns the width as a double.
        /// </summary>
        public static double GetLegendEntryWidth([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.LegendEntry le)
        {
            return le.Width;
        }

        /// <summary>
        /// Unlike OffsetBy and ResizeRange, the result is passed back directly: null when the
        /// ranges do not intersect.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        public static Microsoft.Office.Interop.Excel.Range IntersectRange([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range rg1,
        [In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg2)
        {
            return Excel.Application.Instance.COMObject.Intersect(rg1, rg2);
        }

        /// <summary>
        /// The HRESULT of the offset is returned and the range comes back as the out value, so a
        /// failing offset (past the worksheet's extent) returns its error code instead of throwing.
        /// </summary>
        public static HRESULT OffsetBy([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range rg, int r, int c,
        [MarshalAs(UnmanagedType.Interface)] out Microsoft.Office.Interop.Excel.Range result)
        {
            try
            {
                result = rg.get_Offset(r, c);
                return HRESULT.S_OK;
            }
            catch (COMException e)
            {
                result = null;
                return (HRESULT)e.ErrorCode;
            }
        }

        /// <summary>
        /// Takes only the plot area and returns nothing, so the rounding happens in place on the
        /// chart: each inside value is cut to whole points, read back after the previous write.
        /// </summary>
        public static void RoundPlotArea([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.PlotArea plot)
        {
            plot.InsideLeft = (int)plot.InsideLeft;
            plot.InsideTop = (int)plot.InsideTop;
            plot.InsideWidth = (int)plot.InsideWidth;
            plot.InsideHeight = (int)plot.InsideHeight;
        }

        /// <summary>
        /// The arguments are the left, top, width and height to apply to the plot area, in that
        /// order. A size that grows is set after its position, one that shrinks before it, so the
        /// inside area never has to leave the chart on the way.
        /// </summary>
        public static void SetPlotArea([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.PlotArea plot, double l, double t, double w, double h)
        {
            if (w > plot.InsideWidth)
            {
                plot.InsideLeft = l;
                plot.InsideWidth = w;
            }
            else
            {
                plot.InsideWidth = w;
                plot.InsideLeft = l;
            }
            if (h > plot.InsideHeight)
            {
                plot.InsideTop = t;
                plot.InsideHeight = h;
            }
            else
            {
                plot.InsideHeight = h;
                plot.InsideTop = t;
            }
        }

        /// <summary>
        /// Returns the axis width as a double.
        /// </summary>
        public static double GetAxisWidth([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Axis axis)
        {
            return axis.Width;
        }

        /// <summary>
        /// Returns the axis height as a double.
        /// </summary>
        public static double GetAxisHeight([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Axis axis)
        {
            return axis.Height;
        }

        /// <summary>
        /// Whether the axis scale can be read: Excel refuses it on some axes.
        /// </summary>
        public static bool CanReadAxisScale([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Axis axis)
        {
            try
            {
                double minimum = axis.MinimumScale;
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        /// <summary>
        /// The axis scale type; Excel's errors reach the caller.
        /// </summary>
        public static Microsoft.Office.Interop.Excel.XlScaleType GetAxisScaleType([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Axis axis)
        {
            return axis.ScaleType;
        }

        /// <summary>
        /// Sets the axis scale type alone (the log base is left as it is).
        /// </summary>
        public static void SetAxisScaleType([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Axis axis, Microsoft.Office.Interop.Excel.XlScaleType scaleType)
        {
            axis.ScaleType = scaleType;
        }

        /// <summary>
        /// Moves the given series onto the primary or secondary axis group.
        /// </summary>
        public static void SetSeriesAxisGroup([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Series series, Microsoft.Office.Interop.Excel.XlAxisGroup group)
        {
            series.AxisGroup = group;
        }

        /// <summary>
        /// The color is passed as an int instead of an Excel color object. Weight and color are
        /// written only for a visible line; the dash style and a non-zero transparency only where a
        /// LineFormat is given (cell borders have none).
        /// </summary>
        public static void SetBorderProperties([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Border line,
                            [In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.LineFormat format, Microsoft.Office.Interop.Excel.XlLineStyle ls,
                            Microsoft.Office.Core.MsoLineDashStyle dash, Microsoft.Office.Interop.Excel.XlBorderWeight weight, int color, float transparency)
        {
            line.LineStyle = ls;
            if (ls != Microsoft.Office.Interop.Excel.XlLineStyle.xlLineStyleNone)
            {
                line.Weight = weight;
                line.Color = color;
            }
            if (dash != Microsoft.Office.Core.MsoLineDashStyle.msoLineSolid && format != null)
                format.DashStyle = dash;
            if (transparency != 0f && format != null)
                format.Transparency = transparency;
        }

        /// <summary>
        /// Applies the marker fill, color, style, size and transparency to the series in a single
        /// call. A filled marker takes the color as its background with no outline, an unfilled
        /// one as its outline with no background; only a filled marker's fill gets the color and
        /// transparency.
        /// </summary>
        public static void SetSeriesProperties([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Series series, bool fillMarker, int color,
                            Microsoft.Office.Interop.Excel.XlMarkerStyle markerstyle, int markersize, float transparency)
        {
            if (fillMarker)
            {
                series.MarkerForegroundColorIndex = Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexNone;
                series.MarkerBackgroundColor = color;
            }
            else
            {
                series.MarkerBackgroundColorIndex = Microsoft.Office.Interop.Excel.XlColorIndex.xlColorIndexNone;
                series.MarkerForegroundColor = color;
            }
            series.MarkerStyle = markerstyle;
            series.MarkerSize = markersize;
            if (fillMarker)
            {
                var fill = series.Format.Fill;
                fill.ForeColor.RGB = color;
                fill.Transparency = transparency;
            }
        }

        /// <summary>
        /// Sets the font name, size, color, bold and italic in a single call. A null name, a size
        /// of zero or less and a color of -1 (transparent) leave that property as it is.
        /// </summary>
        public static void SetFontProperties([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Font font, [MarshalAs(UnmanagedType.BStr)] string name,
                                                    float size, int color, bool bold, bool italic)
        {
            if (name != null)
                font.Name = name;
            if (size > 0)
                font.Size = size;
            if (color != -1)
                font.Color = color;
            font.Bold = bold;
            font.Italic = italic;
        }

        /// <summary>
        /// The format string is applied to the whole range.
        /// </summary>
        public static void SetRangeFormat([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range, [MarshalAs(UnmanagedType.BStr)] string format)
        {
            range.NumberFormat = format;
        }

        /// <summary>
        /// A failed write surfaces as a COMException here rather than being silently ignored.
        /// </summary>
        public static void SetRangeValueDouble([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range, double value)
        {
            range.Value = value;
        }

        /// <summary>
        /// Same exception rule as the double setter. Despite the parameter name, the string is
        /// what is written into the range.
        /// </summary>
        public static void SetRangeValueString([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range, [MarshalAs(UnmanagedType.BStr)] string format)
        {
            range.Value = format;
        }

        /// <summary>
        /// Unlike the value setters, failure is reported through the bool result rather than an
        /// exception, so callers must check it. The formula is given in the language of the
        /// locale lcid (1033 for English).
        /// </summary>
        public static bool SetFormulaIndicateSuccess([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range, [MarshalAs(UnmanagedType.BStr)] string format, int lcid)
        {
            var thread = Thread.CurrentThread;
            var culture = thread.CurrentCulture;
            try
            {
                thread.CurrentCulture = new CultureInfo(lcid);
                range.Formula = format;
                return true;
            }
            catch (COMException)
            {
                return false;
            }
            finally
            {
                thread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// Failures throw.
        /// </summary>
        public static void SetRangeRowHeight([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range, double height)
        {
            range.Rows.RowHeight = height;
        }

        /// <summary>
        /// Returns the range position as a double; the top, width and height getters below work the
        /// same way.
        /// </summary>
        public static double GetRangeLeft([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return (double)range.Left;
        }

        public static double GetRangeTop([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return (double)range.Top;
        }

        public static double GetRangeWidth([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return (double)range.Width;
        }

        public static double GetRangeHeight([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return (double)range.Height;
        }

        /// <summary>
        /// Returns the range's column index as an int; GetRangeRow and the count getters below work
        /// the same way.
        /// </summary>
        public static int GetRangeColumn([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return range.Column;
        }

        public static int GetRangeRow([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return range.Row;
        }

        public static int GetRangeRowCount([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return range.Rows.Count;
        }

        public static int GetRangeColumnCount([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range)
        {
            return range.Columns.Count;
        }

        /// <summary>
        /// Like OffsetBy: the HRESULT is returned and the range comes back as the out value.
        /// </summary>
        public static HRESULT ResizeRange([In][MarshalAs(UnmanagedType.Interface)] this Microsoft.Office.Interop.Excel.Range range, int r, int c,
        [MarshalAs(UnmanagedType.Interface)] out Microsoft.Office.Interop.Excel.Range result)
        {
            try
            {
                result = range.get_Resize(r, c);
                return HRESULT.S_OK;
            }
            catch (COMException e)
            {
                result = null;
                return (HRESULT)e.ErrorCode;
            }
        }

        /// <summary>
        /// Throws on a failing HRESULT rather than returning null, because PreserveSig is false. The
        /// first argument is the chart objects collection the new chart is added to, and x, y, w
        /// and h give its position and size.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern Microsoft.Office.Interop.Excel.ChartObject CreateChart([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.ChartObjects range, double x, double y, double w, double h);

        /// <summary>
        /// Whether a custom task pane is still alive: a deleted one refuses every call.
        /// </summary>
        public static bool IsValidTaskpane([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Core.CustomTaskPane taskpane)
        {
            try
            {
                bool visible = taskpane.Visible;
                return true;
            }
            catch (COMException)
            {
                return false;
            }
        }

        /// <summary>
        /// Receives Excel's application events and calls the watch trigger on every sheet change.
        /// </summary>
        class WatchTriggerSink : Microsoft.Office.Interop.Excel.AppEvents
        {
            public void SheetChange(object Sh, Microsoft.Office.Interop.Excel.Range Target)
            {
                if (_watchTrigger != null && Sh is Microsoft.Office.Interop.Excel.Worksheet)
                    _watchTrigger((Microsoft.Office.Interop.Excel.Worksheet)Sh);
            }

            public void NewWorkbook(Microsoft.Office.Interop.Excel.Workbook Wb) { }
            public void SheetSelectionChange(object Sh, Microsoft.Office.Interop.Excel.Range Target) { }
            public void SheetBeforeDoubleClick(object Sh, Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel) { }
            public void SheetBeforeRightClick(object Sh, Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel) { }
            public void SheetActivate(object Sh) { }
            public void SheetDeactivate(object Sh) { }
            public void SheetCalculate(object Sh) { }
            public void WorkbookOpen(Microsoft.Office.Interop.Excel.Workbook Wb) { }
            public void WorkbookActivate(Microsoft.Office.Interop.Excel.Workbook Wb) { }
            public void WorkbookDeactivate(Microsoft.Office.Interop.Excel.Workbook Wb) { }
            public void WorkbookBeforeClose(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel) { }
            public void WorkbookBeforeSave(Microsoft.Office.Interop.Excel.Workbook Wb, bool SaveAsUI, ref bool Cancel) { }
            public void WorkbookBeforePrint(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel) { }
            public void WorkbookNewSheet(Microsoft.Office.Interop.Excel.Workbook Wb, object Sh) { }
            public void WorkbookAddinInstall(Microsoft.Office.Interop.Excel.Workbook Wb) { }
            public void WorkbookAddinUninstall(Microsoft.Office.Interop.Excel.Workbook Wb) { }
            public void WindowResize(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn) { }
            public void WindowActivate(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn) { }
            public void WindowDeactivate(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn) { }
            public void SheetFollowHyperlink(object Sh, Microsoft.Office.Interop.Excel.Hyperlink Target) { }
            public void SheetPivotTableUpdate(object Sh, Microsoft.Office.Interop.Excel.PivotTable Target) { }
            public void WorkbookPivotTableCloseConnection(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.PivotTable Target) { }
            public void WorkbookPivotTableOpenConnection(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.PivotTable Target) { }
            public void WorkbookSync(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Core.MsoSyncEventType SyncEventType) { }
            public void WorkbookBeforeXmlImport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, string Url, bool IsRefresh, ref bool Cancel) { }
            public void WorkbookAfterXmlImport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, bool IsRefresh, Microsoft.Office.Interop.Excel.XlXmlImportResult Result) { }
            public void WorkbookBeforeXmlExport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, string Url, ref bool Cancel) { }
            public void WorkbookAfterXmlExport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, string Url, Microsoft.Office.Interop.Excel.XlXmlExportResult Result) { }
            public void WorkbookRowsetComplete(Microsoft.Office.Interop.Excel.Workbook Wb, string Description, string Sheet, bool Success) { }
            public void AfterCalculate() { }
            public void SheetPivotTableAfterValueChange(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, Microsoft.Office.Interop.Excel.Range TargetRange) { }
            public void SheetPivotTableBeforeAllocateChanges(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel) { }
            public void SheetPivotTableBeforeCommitChanges(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel) { }
            public void SheetPivotTableBeforeDiscardChanges(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd) { }
            public void ProtectedViewWindowOpen(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw) { }
            public void ProtectedViewWindowBeforeEdit(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw, ref bool Cancel) { }
            public void ProtectedViewWindowBeforeClose(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw, Microsoft.Office.Interop.Excel.XlProtectedViewCloseReason Reason, ref bool Cancel) { }
            public void ProtectedViewWindowResize(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw) { }
            public void ProtectedViewWindowActivate(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw) { }
            public void ProtectedViewWindowDeactivate(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw) { }
            public void SheetLensGalleryRenderComplete(object Sh) { }
            public void SheetTableUpdate(object Sh, object Target) { }
            public void WorkbookModelChange(Microsoft.Office.Interop.Excel.Workbook Wb, object Changes) { }
            public void SheetBeforeDelete(object Sh) { }
            public void WorkbookAfterSave(Microsoft.Office.Interop.Excel.Workbook Wb, bool Success) { }
            public void WorkbookNewChart(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Chart Ch) { }
        }
    }
}
