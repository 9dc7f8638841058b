// Stand-in for Microsoft Excel's interop assembly, with a plain in-memory Excel behind it: Excel
// can't run here and its interop assemblies are not served. The application: its workbooks and
// windows, the active objects, settings, and the application events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.Excel
{
	public interface Application
	{
		string Version { get; }
		int Build { get; }
		string Caption { get; set; }
		int Hwnd { get; }
		object HinstancePtr { get; }
		bool Visible { get; set; }
		double Width { get; set; }
		double Height { get; set; }
		XlWindowState WindowState { get; set; }
		bool Ready { get; }
		string UserName { get; set; }
		object StatusBar { get; set; }
		bool ScreenUpdating { get; set; }
		bool DisplayAlerts { get; set; }
		bool EnableEvents { get; set; }
		bool PrintCommunication { get; set; }
		XlEnableCancelKey EnableCancelKey { get; set; }
		XlCalculation Calculation { get; set; }
		IndexedProperty<object> International { get; }

		Workbooks Workbooks { get; }
		Windows Windows { get; }
		Workbook ActiveWorkbook { get; }
		Window ActiveWindow { get; }
		object ActiveSheet { get; }
		Range ActiveCell { get; }
		object Selection { get; }

		Range Union(Range Arg1, Range Arg2, Range Arg3 = null, Range Arg4 = null);
		Range Intersect(Range Arg1, Range Arg2, Range Arg3 = null, Range Arg4 = null);
		object Evaluate(object Name);
		object ExecuteExcel4Macro(string String);
		void SendKeys(object Keys, object Wait = null);
		void CheckAbort(object KeepAbort = null);

		WorksheetFunction WorksheetFunction { get; }
		Dialogs Dialogs { get; }
		IndexedProperty<FileDialog> FileDialog { get; }
		AddIns AddIns { get; }
		COMAddIns COMAddIns { get; }
	}

	/// <summary>The application events, called on a sink advised through IConnectionPointContainer.</summary>
	public interface AppEvents
	{
		void NewWorkbook(Workbook Wb);
		void SheetSelectionChange(object Sh, Range Target);
		void SheetBeforeDoubleClick(object Sh, Range Target, ref bool Cancel);
		void SheetBeforeRightClick(object Sh, Range Target, ref bool Cancel);
		void SheetActivate(object Sh);
		void SheetDeactivate(object Sh);
		void SheetCalculate(object Sh);
		void SheetChange(object Sh, Range Target);
		void WorkbookOpen(Workbook Wb);
		void WorkbookActivate(Workbook Wb);
		void WorkbookDeactivate(Workbook Wb);
		void WorkbookBeforeClose(Workbook Wb, ref bool Cancel);
		void WorkbookBeforeSave(Workbook Wb, bool SaveAsUI, ref bool Cancel);
		void WorkbookBeforePrint(Workbook Wb, ref bool Cancel);
		void WorkbookNewSheet(Workbook Wb, object Sh);
		void WorkbookAddinInstall(Workbook Wb);
		void WorkbookAddinUninstall(Workbook Wb);
		void WindowResize(Workbook Wb, Window Wn);
		void WindowActivate(Workbook Wb, Window Wn);
		void WindowDeactivate(Workbook Wb, Window Wn);
		void SheetFollowHyperlink(object Sh, Hyperlink Target);
		void SheetPivotTableUpdate(object Sh, PivotTable Target);
		void WorkbookPivotTableCloseConnection(Workbook Wb, PivotTable Target);
		void WorkbookPivotTableOpenConnection(Workbook Wb, PivotTable Target);
		void WorkbookSync(Workbook Wb, MsoSyncEventType SyncEventType);
		void WorkbookBeforeXmlImport(Workbook Wb, XmlMap Map, string Url, bool IsRefresh, ref bool Cancel);
		void WorkbookAfterXmlImport(Workbook Wb, XmlMap Map, bool IsRefresh, XlXmlImportResult Result);
		void WorkbookBeforeXmlExport(Workbook Wb, XmlMap Map, string Url, ref bool Cancel);
		void WorkbookAfterXmlExport(Workbook Wb, XmlMap Map, string Url, XlXmlExportResult Result);
		void WorkbookRowsetComplete(Workbook Wb, string Description, string Sheet, bool Success);
		void AfterCalculate();
		void SheetPivotTableAfterValueChange(object Sh, PivotTable TargetPivotTable, Range TargetRange);
		void SheetPivotTableBeforeAllocateChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
		void SheetPivotTableBeforeCommitChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel);
		void SheetPivotTableBeforeDiscardChanges(object Sh, PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd);
		void ProtectedViewWindowOpen(ProtectedViewWindow Pvw);
		void ProtectedViewWindowBeforeEdit(ProtectedViewWindow Pvw, ref bool Cancel);
		void ProtectedViewWindowBeforeClose(ProtectedViewWindow Pvw, XlProtectedViewCloseReason Reason, ref bool Cancel);
		void ProtectedViewWindowResize(ProtectedViewWindow Pvw);
		void ProtectedViewWindowActivate(ProtectedViewWindow Pvw);
		void ProtectedViewWindowDeactivate(ProtectedViewWindow Pvw);
		void SheetLensGalleryRenderComplete(object Sh);
		void SheetTableUpdate(object Sh, object Target);
		void WorkbookModelChange(Workbook Wb, object Changes);
		void SheetBeforeDelete(object Sh);
		void WorkbookAfterSave(Workbook Wb, bool Success);
		void WorkbookNewChart(Workbook Wb, Chart Ch);
	}

	public interface Dialogs
	{
		Dialog this[XlBuiltInDialog Index] { get; }
	}

	public interface Dialog
	{
		bool Show();
	}

	public interface AddIns : IEnumerable
	{
		int Count { get; }
		AddIn this[object Index] { get; }
	}

	public interface AddIn
	{
		string Name { get; }
		string Title { get; }
		string FullName { get; }
		bool Installed { get; set; }
		bool IsOpen { get; }
	}

	/// <summary>
	/// A plain in-memory Excel: new it, then drive it through the interop interfaces. Its events go
	/// to sinks advised on its connection point (AppEvents); they are raised as in Excel when a sheet
	/// changes, the selection changes, and a sheet, window or workbook activates, opens or closes.
	/// Nothing is shown: there is no window, dialog or keyboard.
	/// </summary>
	public class ApplicationClass : Application, IConnectionPointContainer
	{
		readonly ConnectionPoints _events = new ConnectionPoints();
		readonly WorkbooksClass _workbooks;
		readonly WorksheetFunctionClass _function;
		object _statusBar = false;

		public ApplicationClass()
		{
			_workbooks = new WorkbooksClass(this);
			_function = new WorksheetFunctionClass(this);
			International = new IndexedProperty<object>(a => GetInternational((XlApplicationInternational)Convert.ToInt32(a[0])));
			FileDialog = new IndexedProperty<FileDialog>(a => new FileDialogClass((MsoFileDialogType)Convert.ToInt32(a[0])));
		}

		/// <summary>
		/// Version and Build are fixed values in this stub, whereas Excel reports those of the copy
		/// that is running.
		/// </summary>
		public string Version => "16.0";
		public int Build => 1000;
		public string Caption { get; set; } = "Microsoft Excel";
		/// <summary>
		/// Hwnd is 0 and HinstancePtr is a zero pointer in this stub, as no window exists; Excel
		/// gives the handle of its main window and its instance handle.
		/// </summary>
		public int Hwnd => 0;
		public object HinstancePtr => IntPtr.Zero;
		public bool Visible { get; set; }
		public double Width { get; set; } = 1024;
		public double Height { get; set; } = 768;
		public XlWindowState WindowState { get; set; } = XlWindowState.xlMaximized;
		/// <summary>
		/// Ready is always true here; Excel gives false while it is busy, for example while a cell
		/// is being edited.
		/// </summary>
		public bool Ready => true;
		public string UserName { get; set; } = Environment.UserName;

		/// <summary>False while Excel shows its own status text; setting false gives it back.</summary>
		public object StatusBar
		{
			get { return _statusBar; }
			set { _statusBar = value is bool ? (object)false : Convert.ToString(value); }
		}

		public bool ScreenUpdating { get; set; } = true;
		public bool DisplayAlerts { get; set; } = true;
		public bool EnableEvents { get; set; } = true;
		public bool PrintCommunication { get; set; } = true;
		public XlEnableCancelKey EnableCancelKey { get; set; } = XlEnableCancelKey.xlInterrupt;
		public XlCalculation Calculation { get; set; } = XlCalculation.xlCalculationAutomatic;
		public IndexedProperty<object> International { get; }

		object GetInternational(XlApplicationInternational index)
		{
			// Only xlDecimalSeparator is answered, from the current culture's number format; any
			// other index throws in this stub, whereas Excel returns a value for each index.
			if (index == XlApplicationInternational.xlDecimalSeparator)
				return CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
			throw StandIn.Error("International: " + index);
		}

		public Workbooks Workbooks => _workbooks;
		public Windows Windows => _workbooks.WindowList;

		internal WorkbookClass ActiveBook => _workbooks.Active;

		public Workbook ActiveWorkbook => ActiveBook;
		public Window ActiveWindow => ActiveBook?.Window;
		public object ActiveSheet => ActiveBook?.ActiveSheet;
		public Range ActiveCell => ActiveBook?.ActiveWorksheet?.ActiveCell;
		public object Selection => ActiveBook?.ActiveWorksheet?.Selection;

		public Range Union(Range Arg1, Range Arg2, Range Arg3 = null, Range Arg4 = null)
		{
			var ranges = new[] { Arg1, Arg2, Arg3, Arg4 }.Where(r => r != null).Cast<RangeClass>().ToList();
			var sheet = ranges[0].Sheet;
			if (ranges.Any(r => r.Sheet != sheet))
				throw StandIn.Error("Union of ranges on different sheets.");
			return new RangeClass(sheet, ranges.SelectMany(r => r.AreaList).ToArray());
		}

		public Range Intersect(Range Arg1, Range Arg2, Range Arg3 = null, Range Arg4 = null)
		{
			var ranges = new[] { Arg1, Arg2, Arg3, Arg4 }.Where(r => r != null).Cast<RangeClass>().ToList();
			var sheet = ranges[0].Sheet;
			if (ranges.Any(r => r.Sheet != sheet))
				throw StandIn.Error("Intersect of ranges on different sheets.");
			IEnumerable<Area> areas = ranges[0].AreaList;
			foreach (var other in ranges.Skip(1))
				areas = areas.SelectMany(a => other.AreaList.Select(b => a.Intersect(b)).Where(i => i != null).Select(i => i.Value)).ToList();
			var result = areas.ToArray();
			return result.Length == 0 ? null : new RangeClass(sheet, result);
		}

		/// <summary>Evaluates a formula (with or without '=') on the active sheet: a reference gives a Range.</summary>
		public object Evaluate(object Name)
		{
			var sheet = ActiveBook?.ActiveWorksheet;
			if (sheet == null)
				throw StandIn.Error("No active sheet to evaluate on.");
			var formula = Convert.ToString(Name, CultureInfo.InvariantCulture);
			return Formulas.Evaluate(sheet, formula.StartsWith("=") ? formula.Substring(1) : formula, false);
		}

		/// <summary>An Excel 4 macro expression is evaluated as a formula.</summary>
		public object ExecuteExcel4Macro(string String)
		{
			// The string is evaluated as an ordinary formula on the active sheet, and a Range
			// result is turned into its Value2; Excel instead runs the string as an Excel 4 macro
			// function.
			var value = Evaluate(String);
			return value is RangeClass ? ((RangeClass)value).Value2 : value;
		}

		/// <summary>There is no keyboard here, so keys go nowhere.</summary>
		public void SendKeys(object Keys, object Wait = null)
		{
		}

		/// <summary>No one can press Esc here, so no abort is ever pending.</summary>
		public void CheckAbort(object KeepAbort = null)
		{
		}

		public WorksheetFunction WorksheetFunction => _function;
		public Dialogs Dialogs { get; } = new DialogsClass();
		public IndexedProperty<FileDialog> FileDialog { get; }
		public AddIns AddIns { get; } = new AddInsClass();
		public COMAddIns COMAddIns { get; } = new COMAddInsClass();

		public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
		{
			_events.FindConnectionPoint(ref riid, out ppCP);
		}

		public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
		{
			_events.EnumConnectionPoints(out ppEnum);
		}

		/// <summary>Raises an application event (when events are enabled); returns the arguments as the sinks left them.</summary>
		internal object[] Raise(string eventName, params object[] args)
		{
			return EnableEvents ? _events.Fire(eventName, args) : args;
		}

		/// <summary>A sheet changed: its own Change event, then the application's SheetChange.</summary>
		internal void RaiseChange(WorksheetClass sheet, RangeClass target)
		{
			if (!EnableEvents)
				return;
			sheet.Events.Fire("Change", target);
			Raise("SheetChange", sheet, target);
		}
	}

	/// <summary>Built-in dialogs: there is no one to answer them, so each reports it was cancelled.</summary>
	class DialogsClass : Dialogs
	{
		public Dialog this[XlBuiltInDialog Index] => new DialogClass();

		class DialogClass : Dialog
		{
			public bool Show()
			{
				return false;
			}
		}
	}

	/// <summary>The Excel add-ins (.xlam) installed: none in the stand-in.</summary>
	class AddInsClass : AddIns
	{
		readonly List<AddIn> _addIns = new List<AddIn>();

		public int Count => _addIns.Count;

		public AddIn this[object Index]
		{
			get
			{
				if (Index is int && (int)Index >= 1 && (int)Index <= _addIns.Count)
					return _addIns[(int)Index - 1];
				var found = _addIns.FirstOrDefault(a => a.Name == Index as string);
				if (found == null)
					throw StandIn.Error("No add-in " + Index);
				return found;
			}
		}

		public IEnumerator GetEnumerator()
		{
			return _addIns.GetEnumerator();
		}
	}
}
