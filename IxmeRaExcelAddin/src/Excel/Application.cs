/*
 * Wraps Excel's COM Application object in one shared instance and re-raises a subset of Excel's
 * application events as static .NET events that carry wrapper objects. SetApplication builds the
 * instance, whose constructor registers it as the AppEvents sink through a COM connection point.
 * DetachApplication must run before Excel shuts down so that registration is undone. Nearly every
 * call into Excel runs inside a using(LCID.Set()) scope. Counting scopes from _DisableEvent switch
 * screen updating, printer communication and alerts off, and suppress the forwarded events, until
 * the outermost scope is disposed. Version strings are parsed into a major version and a service
 * pack.
 */
using System;
using System.Runtime.InteropServices;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.UI;
using Microsoft.Office.Interop.Excel;
using System.IO;
using Debug = System.Diagnostics.Debug;
using Exceptions = IxmeRa.Stdlib.Exceptions;
using System.Runtime.InteropServices.ComTypes;
using Microsoft.Office.Core;

namespace IxmeRa.ExcelAddin.Excel
{
	/// <summary>
	/// COM-visible with no generated class interface, so Excel reaches this object through the
	/// AppEvents sink interface it implements, and calls its explicit AppEvents methods below.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.None)]
	public class Application : AppEvents
	{
		/// <summary>
		/// Set by SetApplication and cleared by DetachApplication. The static Disable* helpers and
		/// OnWindowActivate-driven code dereference it without a null check, so SetApplication has
		/// to run first.
		/// </summary>
		[IgnoreDump]
		public static Application Instance = null;
		public static ICTPFactory CustomTaskPaneFactory;
		/// <summary>
		/// When true, window activation hooks the Excel window through ExcelExtensions and
		/// deactivation unhooks it.
		/// </summary>
		public static bool UseOptimisedNativeCalls;
		/// <summary>
		/// Gates RegisterWatchTrigger in SetApplication; the trigger delegate is stored either way.
		/// </summary>
		public static bool RunningAddin;

		/// <summary>
		/// Static field that keeps a reference to the delegate handed to RegisterWatchTrigger for
		/// as long as the class is loaded.
		/// </summary>
		private static ExcelExtensions.WatchTriggerFunction _watchTriggerFunction;
		/// <summary>
		/// Obtained in the constructor and used by Detach; it stays null when the constructor gets
		/// a null Excel object, which makes Detach a no-op.
		/// </summary>
		private IConnectionPoint _connectionPoint;
		/// <summary>
		/// Token returned by Advise; Unadvise needs the same value to remove this sink.
		/// </summary>
		private readonly int _connectionPointCookie;

		/// <summary>
		/// Nesting depth of DisableScreenUpdate scopes; only the 0→1 and 1→0 transitions touch
		/// Excel.
		/// </summary>
		private static int DisableUpdateCount;
		private static int DisablePrinterCommunicationCount;
		private static int DisableAlertsCount;
		/// <summary>
		/// Public nesting depth of DisableEvents scopes; every forwarding AppEvents handler below
		/// raises its event only while this is zero.
		/// </summary>
		public static int DisableEventsCount;

		/// <summary>
		/// Lazy cache for MajorVersion; zero means Version has not been parsed yet.
		/// </summary>
		private int _majorVersion;

    /// <summary>
    /// The constructor advises the connection point and fires an initial OnWindowActivate before
    /// the watch trigger is stored, so the initial activation handlers run first.
    /// </summary>
    public static void SetApplication(Microsoft.Office.Interop.Excel.Application @object)
    {
      Instance = new Application(@object);
      var hostVersion = ApplicationBase.HostVersion;
      // Example: "16.0.4266.1000" sets the flag; "16.0.4266.1001" or "15.0.4420.1000" leave it
      // false. A null HostVersion also gives false.
      IsExcel16WithSeriesBug = hostVersion != null && hostVersion.Contains("16.0.") && hostVersion.EndsWith(".1000");
			_watchTriggerFunction = Worksheet.WatchTrigger;
			if (RunningAddin)
				ExcelExtensions.RegisterWatchTrigger(_watchTriggerFunction);
		}

		// This gets call just before Excel shuts down
		public static void DetachApplication()
		{
			// The null check makes repeated calls harmless; clearing Instance afterwards means
			// later static helpers that dereference it will throw.
			if (Instance != null)
			{
				// Have to detach because connection point has reference to Excel application.  
				// And Excel can't shut down till this is zero.  
				Instance.Detach();
				Instance = null;
			}
		}

		/// <summary>
		/// Replaces every '.' with Excel's current decimal separator. For example, "0.00" becomes
		/// "0,00" when the separator is ",". Dots meant literally in the format are replaced too.
		/// </summary>
		public string LocaliseFormat(string format)
		{
			return format.Replace(".", DecimalSeparator);
		}

		// prohibit users from calling constructor
		internal Application(Microsoft.Office.Interop.Excel.Application _object)
		{
			// The whole construction, including Advise and the initial activation callback, runs
			// inside one LCID scope.
			using (LCID.Set())
			{
				_application = _object;
				// _application can be null for 32/64 exchange in process COM
				Function = new WorksheetFunction(_object?.WorksheetFunction);
				// Returning here leaves Version null, BuildNumber zero and no event sink, so
				// MajorVersion cannot be parsed on such an instance.
				if (_object == null)
					return;

				Version = _object.Version;
				BuildNumber = _object.Build;

				// The cast performs a COM QueryInterface on the Excel object. FindConnectionPoint
				// looks up the source interface by the GUID of AppEvents, and Advise subscribes
				// this object so Excel starts calling the AppEvents methods.
				var connectionPointContainer = (IConnectionPointContainer)_object;
				var eventsGuid = typeof(AppEvents).GUID;
				connectionPointContainer.FindConnectionPoint(ref eventsGuid, out _connectionPoint);
				_connectionPoint.Advise(this, out _connectionPointCookie);

				// Initialise state from already active workbook
				OnWindowActivate(_object.ActiveWorkbook, _object.ActiveWindow);
			}
		}

		/// <summary>
		/// Unsubscribes, releases the connection point's runtime callable wrapper, and nulls the
		/// field so that a second call does nothing. If Unadvise or the release throws, the failure
		/// is only logged and the field stays set.
		/// </summary>
		internal void Detach()
		{
			if (_connectionPoint != null)
			{
				using (LCID.Set())
				{
					try
					{
						_connectionPoint.Unadvise(_connectionPointCookie);
						// Marshal.ReleaseComObject throws for objects that are not COM wrappers,
						// hence the IsComObject check.
						if (Marshal.IsComObject(_connectionPoint))
							Marshal.ReleaseComObject(_connectionPoint);
						_connectionPoint = null;
					}
					catch (Exception)
					{
						ApplicationBase.OutputToLog("Exception on unadvise");
					}
				}
			}
		}

		/// <summary>
		/// Returns a scope meant for a using block. The first open scope turns ScreenUpdating off,
		/// and disposing the last one turns it on again, whatever its value was before.
		/// </summary>
		public static _DisableEvent DisableScreenUpdate(bool _redrawAfter = true)
		{
			return new _DisableEvent(by => DisableUpdateCount += by, enabled =>
			{
				using (LCID.Set())
					Instance.Object.ScreenUpdating = enabled;
			});
		}

		/// <summary>
		/// Leaves DisableUpdateCount untouched, so any open scopes still turn updating back on when
		/// the outermost is disposed.
		/// </summary>
		public void ForceScreenUpdatingOn()
		{
			using (LCID.Set())
				Instance.Object.ScreenUpdating = true;
		}

		/// <summary>
		/// PrintCommunication is only touched when the major version is 14 or later; errors from
		/// setting it are discarded by Exceptions.Ignore.
		/// </summary>
		public static _DisableEvent DisablePrinterCommunication()
		{
			return new _DisableEvent(by => DisablePrinterCommunicationCount += by, enabled =>
			{
				if (Instance.MajorVersion >= 14)
				{
					using (LCID.Set())
						Exceptions.Ignore(() => { Instance.Object.PrintCommunication = enabled; });
				}
			});
		}

		public static _DisableEvent DisableAlerts()
		{
			return new _DisableEvent(by => DisableAlertsCount += by, enabled =>
			{
				using (LCID.Set())
					Instance.Object.DisplayAlerts = enabled;
			});
		}

		public void ShowDialog(XlBuiltInDialog dialog)
		{
			using (LCID.Set())
				_application.Dialogs[dialog].Show();
		}

		/// <summary>
		/// Changes no Excel setting; the count alone gates the forwarding handlers through
		/// DisableEventsCount.
		/// </summary>
		public static _DisableEvent DisableEvents()
		{
			return new _DisableEvent(by => DisableEventsCount += by, enabled => { });
		}

		/// <summary>
		/// Counting scope. ChangeCount must return the new count, which the lambdas above do
		/// because a compound assignment yields the assigned value. Nested example: outer ctor 0→1
		/// calls ces(false), inner ctor 1→2 does nothing, inner Dispose 2→1 does nothing, outer
		/// Dispose 1→0 calls ces(true).
		/// </summary>
		public class _DisableEvent : IDisposable
		{
			public delegate int ChangeCount(int by);
			public delegate void ChangeEventState(bool enabled);

			private readonly ChangeCount _cc;
			private readonly ChangeEventState _ces;

			public _DisableEvent(ChangeCount cc, ChangeEventState ces)
			{
				_cc = cc;
				_ces = ces;
				// The counter is changed even when ces is null; only the Excel-side switch depends
				// on it.
				if (_cc(1) == 1 && _ces != null)
					_ces(false);
			}

			public void Dispose()
			{
				if (_cc(-1) == 0 && _ces != null)
					_ces(true);
			}
		}

		///////////////////////////////////////////////////////////////////
		// VERSION NUMBERS

		// Version number used by Microsoft
		public string Version { get; private set; }

		/// <summary>
		/// Parses the text before the first '.', e.g. "14.0" gives p=2 and 14, then caches the
		/// result. Version must have at least one character before a dot; the Check call receives
		/// that condition and the raw string before parsing.
		/// </summary>
		public int MajorVersion
		{ get
			{
				if (_majorVersion==0)
				{
					var version = Version;
					var p=version.IndexOf('.');
					Stdlib.Testing.Diagnostics.Check(p>0,55322775,$"Major version parsing failed '{Version}' {Instance!=null}");
					_majorVersion = int.Parse(version.Substring(0, p));
				}
				return _majorVersion;
			}
		}

		/// <summary>
		/// True for major version 14 and later.
		/// </summary>
		public static bool SupportsDatabar	=> Instance.MajorVersion>=14;
		public static bool SupportsWorkbookAfterSave => false;

		// Version name used by our licences
		public string MajorVersionAsString
		{
			get
			{
				// Only majors 12, 14, 15 and 16 have a name; anything else throws
				// NotImplementedException. That includes a MajorVersion that could not be parsed.
				switch (MajorVersion)
				{
					case 12: return "2007";
					case 14: return "2010";
					case 15: return "2013";
					case 16: return "2016";
					default: throw new NotImplementedException();
				}
			}
		}

		public string MajorVersionWithServicePackAsString
		{
			get
			{
				// Concatenating the enum uses its name. For example, major 14 with build 6024
				// gives "2010SP1", while build 4760 gives plain "2010".
				var sp = ServicePack;
				return sp == ServicePacks.None ? MajorVersionAsString : MajorVersionAsString + sp;
			}
		}

		// Build number used by Microsoft
		// Warning, Excel reports different build numbers in VSTO and in macro
		public int BuildNumber { get; private set; }

		// Office 2007 Releases
		//  RTM - 12.0.4518.1014  -    
		//  SP1 - 12.0.6214.1000  -    02/01/2008
		//  SP2 - 12.0.6425.1000  -    25/08/2009
		//  SP3 - 12.0.6611.1000  -    12/03/2013 
		//  http://support.microsoft.com/kb/936488/en-us
		// Office 2010 Releases
		//  RTM - 14.0.4760.1000  -    
		//  SP1 - 14.0.6024.1000  -    23/07/2013
		//  SP2 - 14.0.7015.1000  -    25/09/2013
		//  http://support.microsoft.com/kb/2181058/en-au
		// Office 2013 Releases
		//  RTM - 15.0.4420.1017  -    
		//  SP1 - 15.0.4569.1503  -    25/02/2014
		//  http://support.microsoft.com/kb/2920778
		public enum ServicePacks
		{
			None,
			SP1,
			SP2,
			SP3
		}

		/// <summary>
		/// Thresholds are tested from the highest down, so the first match wins. Example: major 12
		/// with build 6500 fails the 6611 test and passes 6425, giving SP2. Majors outside 12–16
		/// throw.
		/// </summary>
		public ServicePacks ServicePack
		{
			get
			{
				var buildNumber = BuildNumber;
				switch (MajorVersion)
				{
					case 12:
						// W2007.6611 - SP3
						if (buildNumber >=6611) return ServicePacks.SP3;
						// W2007.6425 - SP2
						if (buildNumber >=6425) return ServicePacks.SP2;
						// W2007.6214 - SP1
						if (buildNumber >=6214) return ServicePacks.SP1;
						// Blank
						return ServicePacks.None;

					case 14:
						// W2010.7015 - SP2
						if (buildNumber >=7015) return ServicePacks.SP2;
						// W2010.6024 - SP1
						if (buildNumber >=6024) return ServicePacks.SP1;
						// Blank
						return ServicePacks.None;

					case 15:
						// W2013.4569 - SP1
						if (buildNumber >=4569) return ServicePacks.SP1;
						// Blank
						return ServicePacks.None;
					
					// Major 16 always reports no service pack, whatever the build number.
					case 16:
						return ServicePacks.None;
					
					default:
						throw new NotImplementedException();
				}
			}
		}


		///////////////////////////////////////////////////////////////////
		// MISC

		// Determine if this is 32 or 64 bit
		public bool Is64Bit
		{
			get
			{
				using (LCID.Set())
				{
					// Measures the boxed HinstancePtr value, which is 8 bytes in a 64-bit process
					// and 4 in a 32-bit one.
					return Marshal.SizeOf(_application.HinstancePtr) == 8;
				}
			}
		}

		public XlCalculation CalculationMode
		{
			get
			{
				using (LCID.Set())
					return Object.Calculation;
			}
			set
			{
				using (LCID.Set())
					Object.Calculation = value;
			}
		}

		public string Title
		{
			get
			{
				using (LCID.Set())
					return Object.Caption;
			}
			set
			{
				// Captions are cut to 255 characters by StringHelpers.MaxLength before being
				// assigned.
				using (LCID.Set())
					Object.Caption = StringHelpers.MaxLength(value, 255);
			}
		}

		public System.Windows.Forms.IWin32Window MainWindow()
		{
			// Wraps the Excel main window handle so it can serve as a WinForms dialog owner.
			return new HWndWrapper(HWnd);
		}

		public IntPtr HWnd
		{
			get
			{
				using (LCID.Set())
					return (IntPtr)Object.Hwnd;
			}
		}

		////////////////////////////////////////////////////
		// Ranges, Workbooks and Windows

		// Source data should be specified based on its displayed value
		public string DecimalSeparator
		{
			get
			{
				// The 'as string' cast yields null if International returns something other than a
				// string.
				using (LCID.Set())
					return _application.International[XlApplicationInternational.xlDecimalSeparator] as string;
			}

		}

		// Take a copy of the workbook object so we can use it later
		public Workbook ActiveWorkbook
		{
			get
			{
				// A new wrapper is built on each read, even when Excel has no active workbook;
				// HasActiveWorkbook tests for that case.
				using (LCID.Set())
					return new Workbook(Object.ActiveWorkbook);
			}
		}


		public bool HasActiveWorkbook
		{
			get
			{
				using (LCID.Set())
					return Object.ActiveWorkbook != null;
			}
		}

		/// <summary>
		/// Builds a multi-line text dump of the active sheet, active cell, every workbook with its
		/// sheets, and every window. COM collections are 1-based, so those loops run from 1 to
		/// Count, while the wrapper's Sheet(k) is indexed from 0.
		/// </summary>
		public string GetExcelState()
		{
			using (LCID.Set())
			{
				System.Text.StringBuilder str = new System.Text.StringBuilder();
				str.AppendLine("Excel application state");
				str.AppendLine($"ActiveSheet={(ActiveSheet.IsNull ? "None" : ActiveSheet.Name)}");
				str.AppendLine($"ActiveCell={(ActiveCell.IsNull ? "None" : ActiveCell.AddressA1)}");
				str.AppendLine("Workbooks");
				for (int i = 1; i <= Object.Workbooks.Count; i++)
				{
					var book = new Workbook(Object.Workbooks[i]);
					str.AppendLine($"Workbook[{i}]={book.FullName}");
					str.AppendLine($"Workbook[{i}].ActiveSheet={book.ActiveSheet.Name}");
					str.AppendLine($"Workbook[{i}].IsReadOnly={book.IsReadOnly}");
					str.AppendLine($"Workbook[{i}].IsProtected={book.IsProtected}");
					str.AppendLine($"Workbook[{i}].IsShared={book.IsShared}");
					str.AppendLine($"Workbook[{i}].IsValid={book.IsValid}");
					for (int k = 0; k < book.CountSheets; k++)
					{
						var sheet = book.Sheet(k);
						str.AppendLine($"Workbook[{i}].Sheet[{k}]={sheet.Name}");
					}
					str.AppendLine("");
				}
				str.AppendLine("Windows");
				for (int i = 1; i <= Object.Windows.Count; i++)
				{
					var window = new Window(Object.Windows[i]);
					str.AppendLine($"Window[{i}]={window.Caption}");
					str.AppendLine($"Window[{i}].ActiveWorksheet={(window.HasActiveWorksheet ? window.ActiveWorksheet.Name : "<no active worksheet>")}");
					str.AppendLine($"Window[{i}].FreezePanes={window.FreezePanes}");
					str.AppendLine($"Window[{i}].Visible={window.Visible}");
					str.AppendLine("");
				}
				return str.ToString();
			}
		}

		public Worksheet ActiveWorksheet
		{
			get
			{
				// The 'as' cast gives null when the active sheet is a chart sheet, and that null
				// is passed into the Worksheet wrapper; ActiveSheet keeps any sheet type.
				using (LCID.Set())
					return new Worksheet(Object.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet);
			}
		}

		public Sheet ActiveSheet
		{
			get
			{
				using (LCID.Set())
					return new Sheet(Object.ActiveSheet);
			}
		}

		// Take a copy of the Range object so we can use it later
		public Range ActiveCell
		{
			get
			{
				using (LCID.Set())
					return new Range(Object.ActiveCell);
			}
		}

		public int CountWorkbooks
		{
			get
			{
				using (LCID.Set())
					return Object.Workbooks.Count;
			}
		}

		// Take a copy of the Window object so we can use it later
		public Window ActiveWindow
		{
			get
			{
				using (LCID.Set())
					return new Window(Object.ActiveWindow);
			}
		}

		// The only way we can check if Excel is in copy/paste mode
		public bool IsReady
		{
			get
			{
				using (LCID.Set())
					return Object.Ready;
			}
		}

		public Workbook AddWorkbook()
		{
			using (LCID.Set())
				return new Workbook(Object.Workbooks.Add(XlWBATemplate.xlWBATWorksheet));
		}

		public void DiscardDefaultNewWorkbook()
		{
			// Excel creates an empty workbook on start-up.
			// Check if the active workbook is empty and close without saving after our add-in starts.
			// Note that we can only *discard* our new workbook if
			// a) the user has not saved *any* inputs
			// b) nothing has changed since we created it
			//
			// We know the workbook is ours because Excel must have updated the ActiveWorkbook to be ours after initialisation.
			// Because we are touching the ActiveWorkbook, this serves to defend against the bug where the worksheet protection
			// in Excel 2007 and 2010 gets corrupted if an old style CommandBar is CLICKED whilst Scenario Manager or Solver is open.
			// See http://support.microsoft.com/kb/2276479
			var workbook = ActiveWorkbook;
			// Both tests must pass, so a workbook that is invalid or no longer new is left open.
			if (workbook.IsValid && workbook.IsNewWorkbook())
				workbook.Close(false);
		}

		// File saving and loading

		[System.Diagnostics.DebuggerStepThrough]
		public Workbook OpenWorkbook(string filename)
		{
			// WorkbookNotFoundException is thrown if Excel can't open the file
			try
			{
				using (LCID.Set())
					return new Workbook(Object.Workbooks.Open(filename));
			}
			catch
			{
				// Any exception from Open, of any type, is replaced by a WorkbookNotFoundException
				// that carries only the filename.
				throw new WorkbookNotFoundException(filename);
			}
		}


		public void OpenWorkbookDialog(string path, string title = null)
		{
			using (LCID.Set())
			{
				FileDialog fileDialog = Object.FileDialog[MsoFileDialogType.msoFileDialogOpen];
				if (path != null)
					fileDialog.InitialFileName = path;
				if (title != null)
					fileDialog.Title = title;
				// Excel 2013 displays the dialog async
				if (fileDialog.Show() != 0)
				{
					foreach (string filename in fileDialog.SelectedItems)
						Exceptions.Ignore(() => OpenWorkbook(filename));
				}
			}
		}

		// Search for open workbook
		public Workbook FindOpenWorkbook(string strWorkbook)
		{
			using (LCID.Set())
			{
				// Compares each open workbook's full path and short name with the argument; the
				// first match in Excel's Workbooks order wins.
				foreach (Microsoft.Office.Interop.Excel.Workbook book in Object.Workbooks)
					if (book.FullName == strWorkbook ||
						 book.Name == strWorkbook)
						return new Workbook(book);
			}
			// With no match the result is a default-constructed Workbook, not null.
			return new Workbook();
		}

		///////////////////////////////////////////////////////////////////
		// ACCESSOR METHODS
		[IgnoreDump]
		private readonly Microsoft.Office.Interop.Excel.Application _application;
		[IgnoreDump]
		public readonly WorksheetFunction Function;

		public static bool IsExcel16WithSeriesBug;

		/// <summary>
		/// Private alias used by most members; some members read _application directly.
		/// </summary>
		private Microsoft.Office.Interop.Excel.Application Object => _application;

		public object Selection
		{
			get
			{
				using (LCID.Set())
					return _application.Selection;
			}
		}

		public Range SelectionRange
		{
			get
			{
				using (LCID.Set())
					return new Range(_application.Selection as Microsoft.Office.Interop.Excel.Range);
			}
		}

		public Microsoft.Office.Interop.Excel.Application COMObject
		{
			// Hands out the raw COM object; calls made through it bypass the LCID scope used
			// everywhere else.
			get { return _application; }
		}

		public bool Visible
		{
			get
			{
				using (LCID.Set())
					return _application.Visible;
			}
			set
			{
				using (LCID.Set())
					_application.Visible = value;
			}
		}

		public bool DisplayAlerts
		{
			get
			{
				using (LCID.Set())
					return _application.DisplayAlerts;
			}
			set
			{
				using (LCID.Set())
					_application.DisplayAlerts = value;
			}
		}

		public double Width
		{
			get
			{
				using (LCID.Set())
					return _application.Width;
			}
		}

		// WorkbookOpen and WorkbookActivate both fire when opening an existing file
		public static event WorkbookOpenEventHandler WorkbookOpen;

		// NewWorkbook and WorkbookActivate both fire when creating a new file.
		public static event NewWorkbookEventHandler WorkbookNew;

		/// <summary>
		/// Events are static, so subscriptions survive DetachApplication and a later
		/// SetApplication.
		/// </summary>
		public static event WindowActivateEventHandler WindowActivate;

		void AppEvents.WindowActivate(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn)
		{
			OnWindowActivate(Wb, Wn);
		}

		/// <summary>
		/// Static so the constructor can call it with the already active workbook and window. The
		/// window can be null then, which skips the hook but still raises WindowActivate with
		/// wrappers around the nulls.
		/// </summary>
		private static void OnWindowActivate(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn)
		{
			if (Wn != null && UseOptimisedNativeCalls)
				ExcelExtensions.HookExcelWnd(Wn.Application);
			// Handlers run only while DisableEventsCount is zero and someone is subscribed. The
			// invocation goes through Exceptions.GuardUnexpectedExceptions instead of running
			// directly inside Excel's callback.
			if (DisableEventsCount == 0 && WindowActivate != null)
				Exceptions.GuardUnexpectedExceptions(() => WindowActivate.Invoke(new Workbook(Wb), new Window(Wn)));
		}

		public static event WindowDeactivateEventHandler WindowDeactivate;

		void AppEvents.WindowDeactivate(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn)
		{
			if (Wn != null && UseOptimisedNativeCalls)
				ExcelExtensions.UnhookExcelWnd();
			if (DisableEventsCount == 0 && WindowDeactivate != null)
				Exceptions.GuardUnexpectedExceptions(() => WindowDeactivate.Invoke(new Workbook(Wb), new Window(Wn)));
		}

		public static event SheetSelectionChangeEventHandler SheetSelectionChange;

		void AppEvents.SheetSelectionChange(object Sh, Microsoft.Office.Interop.Excel.Range Target)
		{
			// The type test drops chart sheets and other non-worksheet sheets, so subscribers
			// always receive a Worksheet wrapper.
			if (DisableEventsCount == 0 && SheetSelectionChange != null && Sh is Microsoft.Office.Interop.Excel.Worksheet)
				Exceptions.GuardUnexpectedExceptions(() => SheetSelectionChange.Invoke(new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)Sh), new Range(Target)));
		}

		public static event SheetActivateEventHandler SheetActivate;

		void AppEvents.SheetActivate(object Sh)
		{
			if (DisableEventsCount == 0 && SheetActivate != null && Sh is Microsoft.Office.Interop.Excel.Worksheet)
				Exceptions.GuardUnexpectedExceptions(() => SheetActivate.Invoke(new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)Sh)));
		}

		public static event WorkbookActivateEventHandler WorkbookActivate;

		void AppEvents.WorkbookActivate(Microsoft.Office.Interop.Excel.Workbook Wb)
		{
			if (DisableEventsCount == 0 && WorkbookActivate != null)
				Exceptions.GuardUnexpectedExceptions(() => WorkbookActivate.Invoke(new Workbook(Wb)));
		}

		public static event WorkbookDeactivateEventHandler WorkbookDeactivate;

		void AppEvents.WorkbookDeactivate(Microsoft.Office.Interop.Excel.Workbook Wb)
		{
			if (DisableEventsCount == 0 && WorkbookDeactivate != null)
				Exceptions.GuardUnexpectedExceptions(() => WorkbookDeactivate.Invoke(new Workbook(Wb)));
		}

		public static event SheetDeactivateEventHandler SheetDeactivate;

		void AppEvents.SheetDeactivate(object Sh)
		{
			if (DisableEventsCount == 0 && SheetDeactivate != null && Sh is Microsoft.Office.Interop.Excel.Worksheet)
				Exceptions.GuardUnexpectedExceptions(() => SheetDeactivate.Invoke(new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)Sh)));
		}

		public static event WorkbookBeforeCloseEventHandler WorkbookBeforeClose;

		/// <summary>
		/// A local flag starting at false is passed by ref through every subscribed handler.
		/// Whatever value the guard returns replaces Excel's Cancel. When events are disabled or
		/// nobody subscribes, Cancel keeps the value Excel passed in.
		/// </summary>
		void AppEvents.WorkbookBeforeClose(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel)
		{
			if (DisableEventsCount == 0 && WorkbookBeforeClose != null)
				Cancel = Exceptions.GuardUnexpectedExceptions(() =>
					{
						var eventArgs = false;
						WorkbookBeforeClose(new Workbook(Wb), ref eventArgs);
						return eventArgs;
					}
				);
		}

		public static event WorkbookBeforePrintEventHandler WorkbookBeforePrint;

		void AppEvents.WorkbookBeforePrint(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel)
		{
			if (DisableEventsCount == 0 && WorkbookBeforePrint != null)
				Cancel = Exceptions.GuardUnexpectedExceptions(() =>
					{
						var eventArgs = false;
						WorkbookBeforePrint(new Workbook(Wb), ref eventArgs);
						return eventArgs;
					}
				);
		}

		public static event WorkbookBeforeSaveEventHandler WorkbookBeforeSave;

		/// <summary>
		/// saveAsUI is passed through unchanged so handlers can tell a Save As dialog from a plain
		/// save.
		/// </summary>
		void AppEvents.WorkbookBeforeSave(Microsoft.Office.Interop.Excel.Workbook Wb, bool saveAsUI, ref bool Cancel)
		{
			if (DisableEventsCount == 0 && WorkbookBeforeSave != null)
				Cancel = Exceptions.GuardUnexpectedExceptions(() =>
				{
					var eventArgs = false;
          var workbook = new Workbook(Wb);
					WorkbookBeforeSave(workbook, saveAsUI, ref eventArgs);
					return eventArgs;
				});
		}

		////////////////////////////////////////////////////
		// Windows

		void AppEvents.WorkbookOpen(Microsoft.Office.Interop.Excel.Workbook Wb)
		{
			// Excel also raises WorkbookActivate for the same open, so subscribers of both events
			// see the workbook twice.
			if (DisableEventsCount == 0 && WorkbookOpen != null)
				Exceptions.GuardUnexpectedExceptions(() => WorkbookOpen.Invoke(new Workbook(Wb)));
		}

		void AppEvents.NewWorkbook(Microsoft.Office.Interop.Excel.Workbook Wb)
		{
			if (DisableEventsCount == 0 && WorkbookNew != null)
				Exceptions.GuardUnexpectedExceptions(() => WorkbookNew.Invoke(new Workbook(Wb)));
		}


		//////////////////////////////////////////////////////////////////////////
		// COMMUNICATION WITH EXCEL

		public string StatusBar
		{
			get
			{
				using (LCID.Set())
					return _application.StatusBar as string;
			}
			// The getter's 'as string' returns null when Excel reports a non-string status bar
			// value; the setter truncates through SetStatusBar.
			set { SetStatusBar(value); }
		}

		// UserName gets localised in Brazilian, German and probably other non-English versions of Excel
		// http://support.microsoft.com/default.aspx?scid=kb;en-us;837668
		public string UserName
		{
			get
			{
				using (LCID.Set())
					return _application.UserName;
			}
			set { SetUserName(value); }
		}

		public void SetUserName(string value)
		{
			using (LCID.Set())
				_application.UserName = StringHelpers.MaxLength(value, 255);
		}

		/// <summary>
		/// Text is cut to 255 characters. A COMException whose message lacks "HRESULT" is turned
		/// into an ApplicationUserException about licensing; one whose message contains it is
		/// swallowed, leaving the status bar unchanged.
		/// </summary>
		public void SetStatusBar(string value)
		{
			try
			{
				using (LCID.Set())
					_application.StatusBar = StringHelpers.MaxLength(value, 255);
			}
			catch (COMException e)
			{
				if (!e.Message.Contains("HRESULT"))
					throw new ApplicationUserException("You must have a licensed copy of Microsoft Excel to run Ixmera and other add-ins.\n\nPlease contact Microsoft to purchase a licence for Microsoft Excel.");
			}
		}

		public void SendKeys(string keys, bool waitUntilProcessed)
		{
			// waitUntilProcessed is forwarded as Excel's Wait argument, so true blocks until the
			// keys have been processed.
			using (LCID.Set())
				_application.SendKeys(keys, waitUntilProcessed);
		}

		// This doesn't seem to work with Excel 2003 in WINE
		// http://social.msdn.microsoft.com/forums/en-US/vbapplications/thread/19efb224-f10d-42fd-b497-d14d38060e39/
		public void ExecuteExcel4Macro(string code)
		{
			using (LCID.Set())
			{
				object retValue = _application.ExecuteExcel4Macro(code);
				string retString = retValue.ToString();
			}
		}

		/// <summary>
		/// This and the other empty handlers exist only because AppEvents requires every member;
		/// Excel still calls them, but nothing is forwarded.
		/// </summary>
		void AppEvents.SheetCalculate(object Sh)
		{
		}

		void AppEvents.SheetChange(object Sh, Microsoft.Office.Interop.Excel.Range Target)
		{
		}

		void AppEvents.WorkbookNewSheet(Microsoft.Office.Interop.Excel.Workbook Wb, object Sh)
		{
		}

		void AppEvents.WorkbookAddinInstall(Microsoft.Office.Interop.Excel.Workbook Wb)
		{
		}

		void AppEvents.WorkbookAddinUninstall(Microsoft.Office.Interop.Excel.Workbook Wb)
		{
		}

		void AppEvents.WindowResize(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn)
		{
		}

		void AppEvents.SheetFollowHyperlink(object Sh, Microsoft.Office.Interop.Excel.Hyperlink Target)
		{
		}

		void AppEvents.SheetPivotTableUpdate(object Sh, Microsoft.Office.Interop.Excel.PivotTable Target)
		{
		}

		void AppEvents.WorkbookPivotTableCloseConnection(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.PivotTable Target)
		{
		}

		void AppEvents.WorkbookPivotTableOpenConnection(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.PivotTable Target)
		{
		}

		void AppEvents.WorkbookSync(Microsoft.Office.Interop.Excel.Workbook Wb, MsoSyncEventType SyncEventType)
		{
		}

		void AppEvents.SheetBeforeDoubleClick(object Sh, Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel)
		{
		}

		void AppEvents.SheetBeforeRightClick(object Sh, Microsoft.Office.Interop.Excel.Range Target, ref bool Cancel)
		{
		}

		void AppEvents.WorkbookBeforeXmlImport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, string Url, bool IsRefresh, ref bool Cancel)
		{
		}

		void AppEvents.WorkbookAfterXmlImport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, bool IsRefresh, XlXmlImportResult Result)
		{
		}

		void AppEvents.WorkbookBeforeXmlExport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, string Url, ref bool Cancel)
		{
		}

		void AppEvents.WorkbookAfterXmlExport(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.XmlMap Map, string Url, XlXmlExportResult Result)
		{
		}

		void AppEvents.WorkbookRowsetComplete(Microsoft.Office.Interop.Excel.Workbook Wb, string Description, string Sheet, bool Success)
		{
		}

		void AppEvents.AfterCalculate()
		{
		}

		void AppEvents.SheetPivotTableAfterValueChange(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, Microsoft.Office.Interop.Excel.Range TargetRange)
		{
		}

		void AppEvents.SheetPivotTableBeforeAllocateChanges(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
		{
		}

		void AppEvents.SheetPivotTableBeforeCommitChanges(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd, ref bool Cancel)
		{
		}

		void AppEvents.SheetPivotTableBeforeDiscardChanges(object Sh, Microsoft.Office.Interop.Excel.PivotTable TargetPivotTable, int ValueChangeStart, int ValueChangeEnd)
		{
		}

		void AppEvents.ProtectedViewWindowOpen(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw)
		{
		}

		void AppEvents.ProtectedViewWindowBeforeEdit(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw, ref bool Cancel)
		{
		}

		void AppEvents.ProtectedViewWindowBeforeClose(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw, XlProtectedViewCloseReason Reason, ref bool Cancel)
		{
		}

		void AppEvents.ProtectedViewWindowResize(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw)
		{
		}

		void AppEvents.ProtectedViewWindowActivate(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw)
		{
		}

		void AppEvents.ProtectedViewWindowDeactivate(Microsoft.Office.Interop.Excel.ProtectedViewWindow Pvw)
		{
		}

		void AppEvents.SheetLensGalleryRenderComplete(object Sh)
		{
		}

		void AppEvents.SheetTableUpdate(object Sh, object Target)
		{
		}

		void AppEvents.WorkbookModelChange(Microsoft.Office.Interop.Excel.Workbook Wb, object Changes)
		{
		}

		void AppEvents.SheetBeforeDelete(object Sh)
		{
		}

		void AppEvents.WorkbookAfterSave(Microsoft.Office.Interop.Excel.Workbook Wb, bool Success)
		{
		}

		void AppEvents.WorkbookNewChart(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Chart Ch)
		{
		}

		public static string GeneralFormat = "";

		/// <summary>
		/// Handlers for the Before* events take a ref bool, and setting it true asks Excel to
		/// cancel the close, print or save.
		/// </summary>
		public delegate void NewWorkbookEventHandler(Workbook book);
		public delegate void SheetActivateEventHandler(Worksheet sheet);
		public delegate void SheetDeactivateEventHandler(Worksheet sheet);
		public delegate void SheetSelectionChangeEventHandler(Worksheet sheet, Range range);
		public delegate void WindowActivateEventHandler(Workbook book, Window window);
		public delegate void WindowDeactivateEventHandler(Workbook book, Window window);
		public delegate void WorkbookActivateEventHandler(Workbook book);
		public delegate void WorkbookBeforeCloseEventHandler(Workbook book, ref bool cancel);
		public delegate void WorkbookBeforePrintEventHandler(Workbook book, ref bool Cancel);
		public delegate void WorkbookBeforeSaveEventHandler(Workbook book, bool saveAsUI, ref bool Cancel);
		public delegate void WorkbookDeactivateEventHandler(Workbook book);
		public delegate void WorkbookOpenEventHandler(Workbook book);
	}
}
