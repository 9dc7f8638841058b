using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Microsoft.Win32;

#pragma warning disable 0618

//this class is to assist in making calls through the native loader to access excel objects and window information
namespace IxmeRa.ExcelAddin
{
    /// <summary>
    /// Every member here is a P/Invoke entry point in the native loader library, so the loader must
    /// sit where the DLL search path finds it or the first call throws DllNotFoundException.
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
        /// Reports whether keyboard focus is currently inside an OLE-embedded window.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern bool IsFocusInOLEmbeddedWindow();

        /// <summary>
        /// The delay defaults to 0 ms when the argument is omitted.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void RequestCallback(int ms = 0);

        // DLLImport to hook the Excel window
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void HookExcelWnd([In] Microsoft.Office.Interop.Excel.Application application);

        // DLLImport to unhook the Excel window
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void UnhookExcelWnd();

        // DLLImport to get API access to get the protected sheet errors
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void GetProtectedError([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg,
        [MarshalAs(UnmanagedType.BStr)] out string protectedSheetError);

        // DLLImport to set the point marker size for all series passed in
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetAllSeriesPointMarkerSize([In] Microsoft.Office.Interop.Excel.Series series, int markerSize);

        // DLLImport to determine if an object is a valid worksheet
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern bool IsValidWorksheet([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Worksheet wk);

        // DLLImport to determine if an object is a valid range
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern bool IsValidRange([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg);

        // DLLImport to determine if an object is a valid workbook
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern bool IsValidWorkbook([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Workbook wbk);

        // DLLImport to get a worksheet by name
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern Microsoft.Office.Interop.Excel.Worksheet GetWorksheet([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Workbook wk,
        [MarshalAs(UnmanagedType.BStr)] string strName);

        // DLLImport to get a name by name
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern Microsoft.Office.Interop.Excel.Name GetName([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Names wk,
        [MarshalAs(UnmanagedType.BStr)] string strName);

        // DLLImport to get the area extents from a visible range
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void GetAreaExtents([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg, [In, Out, MarshalAs(UnmanagedType.LPArray)] IxmeRa.Excel.Range.VisibleRange[] vr);

        // DLLImport to get the range that a name maps to.
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern Microsoft.Office.Interop.Excel.Range GetRefersToRange([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Name nm);

        // DLLImport to safely set and get the page paper size
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern Microsoft.Office.Interop.Excel.XlPaperSize SafeGetPaperSize([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PageSetup nm);

        /// <summary>
        /// Counterpart to SafeGetPaperSize; writes the paper size through the loader instead of
        /// directly through PageSetup.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SafeSetPaperSize([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PageSetup nm, Microsoft.Office.Interop.Excel.XlPaperSize ps);

        // DLLImport to get the hwnd of a worksheet window
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern IntPtr GetWorksheetWindowHandle([MarshalAs(UnmanagedType.BStr)] string windowName);

        // DLLImport to create safe accessors to basic properties
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetLegendEntryHeight([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.LegendEntry le);

        /// <summary>
        /// Counterpart to GetLegendEntryHeight. It returns the width as a double from the loader.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetLegendEntryWidth([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.LegendEntry le);

        /// <summary>
        /// Unlike OffsetBy and ResizeRange, this keeps the default PreserveSig, so the native
        /// return value is passed back directly with no HRESULT-to-exception translation.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern Microsoft.Office.Interop.Excel.Range IntersectRange([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg1,
        [In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg2);

        /// <summary>
        /// PreserveSig = false makes the marshaller treat the native return as an HRESULT and throw
        /// on failure, and the range comes back as the out value. A failing offset therefore raises
        /// an exception instead of returning null.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern Microsoft.Office.Interop.Excel.Range OffsetBy([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range rg, int r, int c);

        /// <summary>
        /// Takes only the plot area and returns nothing, so any rounding happens in place on the
        /// chart.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void RoundPlotArea([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PlotArea plot);

        /// <summary>
        /// The arguments are the left, top, width and height to apply to the plot area, in that
        /// order.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetPlotArea([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.PlotArea plot, double l, double t, double w, double h);

        /// <summary>
        /// Returns the axis width as a double through the loader.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetAxisWidth([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Axis axis);

        /// <summary>
        /// Returns the axis height as a double through the loader.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetAxisHeight([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Axis axis);

        /// <summary>
        /// Moves the given series onto the primary or secondary axis group.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetSeriesAxisGroup([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Series series, Microsoft.Office.Interop.Excel.XlAxisGroup group);

        /// <summary>
        /// The color is passed as an int instead of an Excel color object.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetBorderProperties([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Border line,
                            Microsoft.Office.Interop.Excel.XlLineStyle ls, Microsoft.Office.Interop.Excel.XlBorderWeight weight, int color);

        /// <summary>
        /// Applies the marker fill, color, style, size and transparency to the series in a single
        /// native call.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetSeriesProperties([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Series series, bool fillMarker, int color,
                            Microsoft.Office.Interop.Excel.XlMarkerStyle markerstyle, int markersize, float transparency);

        /// <summary>
        /// Sets the font name, size, color, bold and italic in a single call. The name is
        /// marshalled as a BSTR.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetFontProperties([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Font font, [MarshalAs(UnmanagedType.BStr)] string name,
                                                    float size, int color, bool bold, bool italic);

        /// <summary>
        /// The format string is marshalled as a BSTR and applied to the whole range.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern void SetRangeFormat([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range, [MarshalAs(UnmanagedType.BStr)] string format);

        /// <summary>
        /// With PreserveSig = false, a failed write surfaces as a COMException here rather than
        /// being silently ignored.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false, PreserveSig = false)]
        public static extern void SetRangeValueDouble([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range, double value);

        /// <summary>
        /// Same HRESULT-to-exception rule as the double setter. Despite the parameter name, the
        /// string is what is written into the range.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false, PreserveSig = false)]
        public static extern void SetRangeValueString([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range, [MarshalAs(UnmanagedType.BStr)] string format);

        /// <summary>
        /// Unlike the value setters, failure is reported through the bool result rather than an
        /// exception, so callers must check it.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern bool SetFormulaIndicateSuccess([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range, [MarshalAs(UnmanagedType.BStr)] string format);

        /// <summary>
        /// HRESULT failures throw because PreserveSig is false.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false, PreserveSig = false)]
        public static extern void SetRangeRowHeight([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range, double height);

        /// <summary>
        /// Returns the range position as a double; the top, width and height getters below work the
        /// same way.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetRangeLeft([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetRangeTop([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetRangeWidth([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern double GetRangeHeight([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        /// <summary>
        /// Returns the range's column index as an int; GetRangeRow and the count getters below work
        /// the same way.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern int GetRangeColumn([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern int GetRangeRow([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern int GetRangeRowCount([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false)]
        public static extern int GetRangeColumnCount([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range);

        /// <summary>
        /// Throws on a failing HRESULT rather than returning null, because PreserveSig is false.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern Microsoft.Office.Interop.Excel.Range ResizeRange([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.Range range, int r, int c);

        /// <summary>
        /// Throws on a failing HRESULT because PreserveSig is false. The first argument is the
        /// chart objects collection the new chart is added to, and x, y, w and h give its position
        /// and size.
        /// </summary>
        [DllImport("IxmeRa.ExcelAddin.Loader.dll", SetLastError = false, ExactSpelling = false, PreserveSig = false)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public static extern Microsoft.Office.Interop.Excel.ChartObject CreateChart([In][MarshalAs(UnmanagedType.Interface)] Microsoft.Office.Interop.Excel.ChartObjects range, double x, double y, double w, double h);
    }
}
