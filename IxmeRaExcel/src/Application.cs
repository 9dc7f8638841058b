#define CATCH_COM_EXCEPTIONS
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using IxmeRa;
using IxmeRa.ExcelAddin;
using IxmeRa.Stdlib;
using Microsoft.Office.Interop.Excel;
using Office = Microsoft.Office.Core;
using _Application = Microsoft.Office.Interop.Excel.Application;
using Action = System.Action;

namespace IxmeRa.Excel
{
	public partial class Application
	{
        [IgnoreDump]
        public static Application Instance = null;

        public static Office.ICTPFactory CustomTaskPaneFactory;

        public const string DatasetWorkspaceColumn = "B";
        public static bool UseOptimisedNativeCalls;

        public static bool RunningAddin = false;
        public static string WorksheetProtectedError;

        private static int DisableUpdateCount;
        private static int DisablePrinterCommunicationCount;
        private static int DisableAlertsCount;
        public static int DisableEventsCount;

        #region Encapsulating COM types

        public static bool SupportsDatabar { get { return Instance.MajorVersion >= 14; } }

        public static void DetermineWorksheetProtectedError(Range range)
        {
            if (Application.WorksheetProtectedError == null)
            {
                ExcelExtensions.GetProtectedError(range.COMObject, out WorksheetProtectedError);
                
                if (string.IsNullOrEmpty(WorksheetProtectedError))
                    WorksheetProtectedError = "The cell or chart that you are trying to change is protected and therefore read-only.\n\nTo modify a protected cell or chart, first remove protection using the Unprotect Sheet command (Review tab, Changes group). You may be prompted for a password.";
            }
        }

        public static void SetApplication(Microsoft.Office.Interop.Excel.Application @object) { Instance = new Application(@object); }

        public static void DetachApplication() { if (Instance != null) Instance.Detach(); }

        public static bool SupportsWorkbookAfterSave { get { return false; } }

        #region Disabling events

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/microsoft.office.interop.excel.application.screenupdating.aspx
        /// http://msdn.microsoft.com/en-gb/library/bb687887.aspx
        /// From VBA "If you turn off screen updating during a macro and the code stops, the state of the this property 
        /// remains False. Be sure to restore this property to True. When Microsoft Excel 2007 learns that an 
        /// unhandled exception happens in a code, the ScreenUpdating property is automatically restored to True."
        /// </summary>
        public static _DisableEvent DisableScreenUpdate(bool _redrawAfter)
        {
            _DisableEvent.ChangeCount cc = by => { return DisableUpdateCount += by; };
            _DisableEvent.ChangeEventState ces = enabled =>
            {
                using (LCID.Set()) Instance.Object.ScreenUpdating = enabled;
            };
            return new _DisableEvent(cc, ces);
        }

        /// <summary>
        /// http://msdn.microsoft.com/en-us/library/microsoft.office.interop.excel._application.printcommunication.aspx
        /// Long note from Microsoft documentation, plus note from Microsoft support: http://support.microsoft.com/kb/830339
        /// 
        /// This property determines whether Microsoft Excel communicates with the printer in order to take advantage 
        /// of the printer's unique fonts. This property has no effect when you are printing on printers that don't have 
        /// built-in fonts. This property is useful when you are printing worksheets that use built-in fonts, such as 
        /// Courier, on non-PostScript printers.
        /// 
        /// If you plan to print a worksheet that uses non-standard fonts, setting this property to True tells Microsoft 
        /// Excel which fonts are valid on the printer and how much space each character occupies, so that the worksheet 
        /// will be formatted accurately.
        /// 
        /// Otherwise, if you plan to print a worksheet using standard fonts, setting this property to False saves time because Microsoft Excel doesn't check the printer.
        /// 
        /// The printer doesn't lock the fonts until printing begins, which takes place before page layout. This means 
        /// that the fonts that you get by setting this property to True might be different from the fonts that are in
        /// use when printing takes place.
        /// 
        /// To ensure that the fonts are current at the time the worksheet is printed, call the Application.Calculate 
        /// method immediately before printing. This will immediately set the print fonts and ensure that the worksheet 
        /// is formatted accurately. An alternate solution is to call the UsePrinter method immediately before printing, 
        /// but after all the formatting has been finished.
        /// 
        /// The setting of this property is applied to all sheets in all open workbooks. After it's set it won't change 
        /// until the application is closed.
        /// 
        /// Note    When running in-process, such as when you run an automation object from Visual Basic for Applications, making frequent changes to this property can cause an out-of-memory condition. To avoid this, in your code always restore the setting to True when printing is complete.
        /// </summary>
        public static _DisableEvent DisablePrinterCommunication()
        {
            _DisableEvent.ChangeCount cc = by => { return DisablePrinterCommunicationCount += by; };
            _DisableEvent.ChangeEventState ces = enabled =>
            {
                voidmethod setPrintCommunication = null;
                if (Instance.MajorVersion >= 14)
                {
                    using (LCID.Set())
                    {
                        if (setPrintCommunication == null)
                            setPrintCommunication = () =>
                            {
                                Instance.Object.PrintCommunication = enabled;
                            };
                        Exceptions.Ignore(setPrintCommunication);
                    }
                }
            };
            return new _DisableEvent(cc, ces);
        }

        /// <summary>
        /// http://msdn.microsoft.com/en-gb/library/bb687887.aspx
        /// From VBA "However it is important to re-enable the application's display of alerts if code ends unexpectedly i.e. 
        /// use On Error Goto ErrorHandler code that, as a minimum, sets Application.DisplayAlerts = True. When Microsoft Excel 
        /// learns that an unhandled exception happens in a code, the DisplayAlerts property is automatically restored to True."
        /// </summary>
        public static _DisableEvent DisableAlerts()
        {
            _DisableEvent.ChangeCount cc = by => { return DisableAlertsCount += by; };
            _DisableEvent.ChangeEventState ces = enabled =>
            {
                using (LCID.Set()) Instance.Object.DisplayAlerts = enabled;
            };
            return new _DisableEvent(cc, ces);
        }

        public class _DisableEvent : IDisposable
        {
            public delegate int ChangeCount(int by);
            private readonly ChangeCount _cc;
            public delegate void ChangeEventState(bool enabled);
            private readonly ChangeEventState _ces;

            public _DisableEvent(ChangeCount cc, ChangeEventState ces)
            {
                this._cc = cc;
                this._ces = ces;
                if (_cc(1) == 1 && _ces != null)
                    _ces(false);
            }
            public void Dispose() { if (_cc(-1) == 0 && _ces != null) _ces(true); }
        }

        public void ShowDialog(XlBuiltInDialog dialog)
        {
            using (LCID.Set())
                _application.Dialogs[dialog].Show();
        }

        public static _DisableEvent DisableEvents()
        {
            _DisableEvent.ChangeCount cc = by => { return DisableEventsCount += by; };
            return new _DisableEvent(cc, null);
        }

        #region Application-level events

        public delegate void WindowActivateEventHandler(Workbook book, Window window);
        public static event WindowActivateEventHandler WindowActivate;
        void OnWindowActivate(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn)
        {
            if (Wn != null && UseOptimisedNativeCalls)
                ExcelExtensions.HookExcelWnd(Wn.Application);
            if (DisableEventsCount == 0 && WindowActivate != null)
                Exceptions.GuardUnexpectedExceptions(() => WindowActivate(new Workbook(Wb), new Window(Wn)), false, "OnWindowActivate");
        }

        public delegate void WindowDeactivateEventHandler(Workbook book, Window window);
        public static event WindowDeactivateEventHandler WindowDeactivate;
        void OnWindowDeactivate(Microsoft.Office.Interop.Excel.Workbook Wb, Microsoft.Office.Interop.Excel.Window Wn)
        {
            if (Wn != null && UseOptimisedNativeCalls)
                ExcelExtensions.UnhookExcelWnd();
            if (DisableEventsCount == 0 && WindowDeactivate != null)
                Exceptions.GuardUnexpectedExceptions(() => WindowDeactivate(new Workbook(Wb), new Window(Wn)), false, "OnWindowDeactivate");
        }

        public delegate void SheetSelectionChangeEventHandler(Worksheet sheet, Range range);
        public static event SheetSelectionChangeEventHandler SheetSelectionChange;
        static internal void OnSheetSelectionChange(object Sh, Microsoft.Office.Interop.Excel.Range Target)
        {
            if (DisableEventsCount == 0 && SheetSelectionChange != null && Sh is Microsoft.Office.Interop.Excel.Worksheet)
                Exceptions.GuardUnexpectedExceptions(() => SheetSelectionChange(new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)Sh), new Range(Target)), false, "OnSheetSelectionChange");
        }

        public delegate void SheetActivateEventHandler(Worksheet sheet);
        public static event SheetActivateEventHandler SheetActivate;
        static internal void OnSheetActivate(object Sh)
        {
            if (DisableEventsCount == 0 && SheetActivate != null && Sh is Microsoft.Office.Interop.Excel.Worksheet)
                Exceptions.GuardUnexpectedExceptions(() => SheetActivate(new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)Sh)), false, "OnSheetActivate");
        }

        public delegate void WorkbookActivateEventHandler(Workbook book);
        public static event WorkbookActivateEventHandler WorkbookActivate;
        static void OnWorkbookActivate(Microsoft.Office.Interop.Excel.Workbook Wb)
        {
            if (DisableEventsCount == 0 && WorkbookActivate != null)
                Exceptions.GuardUnexpectedExceptions(() => WorkbookActivate(new Workbook(Wb)), false, "OnWorkbookActivate");
        }

        public delegate void WorkbookDeactivateEventHandler(Workbook book);
        public static event WorkbookDeactivateEventHandler WorkbookDeactivate;
        static void OnWorkbookDeactivate(Microsoft.Office.Interop.Excel.Workbook Wb)
        {
            if (DisableEventsCount == 0 && WorkbookDeactivate != null)
                Exceptions.GuardUnexpectedExceptions(() => WorkbookDeactivate(new Workbook(Wb)), false, "OnWorkbookDeactivate");
        }

        public delegate void SheetDeactivateEventHandler(Worksheet sheet);
        public static event SheetDeactivateEventHandler SheetDeactivate;
        static void OnSheetDeactivate(object Sh)
        {
            if (DisableEventsCount == 0 && SheetDeactivate != null && Sh is Microsoft.Office.Interop.Excel.Worksheet)
                Exceptions.GuardUnexpectedExceptions(() => SheetDeactivate(new Worksheet((Microsoft.Office.Interop.Excel.Worksheet)Sh)), false, "OnSheetDeactivate");
        }

        //http://support.microsoft.com/kb/327679
        public delegate void WorkbookBeforeCloseEventHandler(Workbook book, ref bool cancel);
        public static event WorkbookBeforeCloseEventHandler WorkbookBeforeClose;
        static void OnWorkbookBeforeClose(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel)
        {
            if (DisableEventsCount == 0 && WorkbookBeforeClose != null)
                Cancel = Exceptions.GuardUnexpectedExceptions(() =>
                    {
                        bool cancel = false; 
                        WorkbookBeforeClose(new Workbook(Wb), ref cancel);
                        return cancel;
                    }, false, "OnWorkbookBeforeClose");
        }

        public delegate void WorkbookBeforePrintEventHandler(Workbook book, ref bool Cancel);
        public static event WorkbookBeforePrintEventHandler WorkbookBeforePrint;
        static void OnWorkbookBeforePrint(Microsoft.Office.Interop.Excel.Workbook Wb, ref bool Cancel)
        {
            if (DisableEventsCount == 0 && WorkbookBeforePrint != null)
                Cancel = Exceptions.GuardUnexpectedExceptions(() =>
                    {
                        bool cancel = false; 
                        WorkbookBeforePrint(new Workbook(Wb), ref cancel);
                        return cancel;
                    }, false, "OnWorkbookBeforePrint");
        }

        public delegate void WorkbookBeforeSaveEventHandler(Workbook book, bool saveAsUI, ref bool Cancel);
        public static event WorkbookBeforeSaveEventHandler WorkbookBeforeSave;
        static void OnWorkbookBeforeSave(Microsoft.Office.Interop.Excel.Workbook Wb, bool saveAsUI, ref bool Cancel)
        {
            if (DisableEventsCount == 0 && WorkbookBeforeSave != null)
                Cancel = Exceptions.GuardUnexpectedExceptions(() =>
                    {
                        bool cancel = false; 
                        WorkbookBeforeSave(new Workbook(Wb), saveAsUI, ref cancel);
                        return cancel;
                    }, false, "OnWorkbookBeforeSave");
        }

        public delegate void WorkbookOpenEventHandler(Workbook book);
        public static event WorkbookOpenEventHandler WorkbookOpen;
        void OnWorkbookOpen(Microsoft.Office.Interop.Excel.Workbook Wb)
        {
            if (DisableEventsCount == 0 && WorkbookOpen != null)
                Exceptions.GuardUnexpectedExceptions(() => WorkbookOpen(new Workbook(Wb)), false, "OnWorkbookOpen");
        }

        public delegate void NewWorkbookEventHandler(Workbook book);
        public static event NewWorkbookEventHandler WorkbookNew;
        void OnWorkbookNew(Microsoft.Office.Interop.Excel.Workbook Wb)
        {
            if (DisableEventsCount == 0 && WorkbookNew != null)
                Exceptions.GuardUnexpectedExceptions(() => WorkbookNew(new Workbook(Wb)), false, "OnWorkbookNew");
        }

        #endregion

        #endregion
        #endregion

        public string Version { get; private set; }
        private int _majorVersion;
        public int MajorVersion
		{
			get
			{
				if (_majorVersion == 0)
				{
					var v = Version;
					_majorVersion = int.Parse(v.Substring(0, v.IndexOf('.')));
				}
			
                return _majorVersion;
			}
		}

		public string MajorVersionAsString
		{
			get
			{
				switch (MajorVersion)
				{
					case 12: return "2007";
					case 14: return "2010";
					case 15: return "2013";

					default:
						throw new System.NotImplementedException();
				}
			}
		}

		public string MajorVersionWithServicePackAsString
		{
			get
			{
                var sp = ServicePack;
                return sp == ServicePacks.None ? MajorVersionAsString : MajorVersionAsString + sp;
            }
		}

        public int BuildNumber { get; private set; }

        public ServicePacks ServicePack
        {
            get
            {
                int build = BuildNumber;
                switch (MajorVersion)
                {
                    case 12: // 2007
                        if (build < 6611 ) return build < 6425 ? build < 6214 ? ServicePacks.None : ServicePacks.SP1 : ServicePacks.SP2;
                        return  ServicePacks.SP3;
                    case 14: // 2010
                        if (build < 6024) return ServicePacks.None;
                        return ServicePacks.SP1;
                    case 15:  // 2013
                        return ServicePacks.None;
                    default:
                        throw new NotImplementedException();

                }
            }
        }

        public enum ServicePacks { None = 0, SP1 = 1, SP2 = 2, SP3 = 3 }

        public bool Is64Bit
        {
            get
            {
                using (LCID.Set())
                    return Marshal.SizeOf((object)_application.HinstancePtr) == 8;
            }
        }

        public string Title
        {
            get { using (LCID.Set()) return Object.Caption; }
            set { using (LCID.Set()) Object.Caption = value.MaxLength(255); }
        }
        public IWin32Window MainWindow()
        {
            return new HWndWrapper(this.HWnd);
        }
        public IntPtr HWnd
        {
            get
            {
                using (LCID.Set())
                    return (IntPtr)Object.Hwnd;
            }
        }

        public Workbook ActiveWorkbook
        {
            get
            {
                using (LCID.Set())
                    return new Workbook(Object.ActiveWorkbook);
            }
        }
        public bool HasActiveWorkbook { get { using (LCID.Set()) return !(Object.ActiveWorkbook == null); } }
        public Worksheet ActiveWorksheet { get { using (LCID.Set()) return new Worksheet(Object.ActiveSheet as Microsoft.Office.Interop.Excel.Worksheet); } }
        public Sheet ActiveSheet { get { using (LCID.Set()) return new Sheet(Object.ActiveSheet); } }
        public int CountWorkbooks { get { using (LCID.Set()) return Object.Workbooks.Count; } }
        public Window ActiveWindow { get { using (LCID.Set()) return new Window(Object.ActiveWindow); } }
        public bool IsReady { get { using (LCID.Set()) return Object.Ready; } }

        public Workbook AddWorkbook()
        {
            using (LCID.Set())
                return new Workbook(Object.Workbooks.Add());
        }

        [DebuggerStepThrough]
        public Workbook OpenWorkbook(string filename)
        {
            try
            {
                using (LCID.Set())
                return new Workbook(Object.Workbooks.Open(filename));
            }
            catch
            {
                throw new WorkbookNotFoundException(filename);
            }
        }

        public Workbook FindOpenWorkbook(string strWorkbook)
        {
            using (LCID.Set())
                foreach (Microsoft.Office.Interop.Excel.Workbook b in Object.Workbooks)
                {
                    if (b.FullName == strWorkbook || b.Name == strWorkbook)
                        return new Workbook(b);
                }
            return default(Workbook);
        }

        public static string GeneralFormat = "";

        #region Calling methods and raising events

        private Microsoft.Office.Interop.Excel.Application Object { get { return _application; } }
#pragma warning disable 169
        [IgnoreDump]
        private readonly _Application _application;
#pragma warning restore 169

        [IgnoreDump]
        public readonly WorksheetFunction Function;
		public string StatusBar { get { using (LCID.Set()) return _application.StatusBar as string; } set { SetStatusBar(value); } }
        public string UserName { get { using (LCID.Set()) return _application.UserName; } set { SetUserName(value); } }
		public object Selection { get { using (LCID.Set()) return _application.Selection; } }
        public Range SelectionRange { get { using (LCID.Set()) return new Range(_application.Selection as Microsoft.Office.Interop.Excel.Range); } }
		public Microsoft.Office.Interop.Excel.Application COMObject { get { return _application; } }
		public bool Visible { get { using (LCID.Set()) return _application.Visible; } set { using (LCID.Set()) _application.Visible = value; } }
		public bool DisplayAlerts { get { using (LCID.Set()) return _application.DisplayAlerts; } set { using (LCID.Set()) _application.DisplayAlerts = value; } }
		public double Width { get { using (LCID.Set()) return _application.Width; } }

        public void SetUserName(string value) { using (LCID.Set()) _application.UserName = value.MaxLength(255); }

        private static Workbook _workbookScratch;
        private static Worksheet _worksheetScratch;
        public void SetStatusBar(string value)
        {
            try
            {
                using (LCID.Set())
                    _application.StatusBar = value.MaxLength(255);
            }
#if CATCH_COM_EXCEPTIONS
            catch (System.Runtime.InteropServices.COMException e)
            {
                if (!e.Message.Contains("HRESULT"))
                    throw new ApplicationUserException("You must have a licensed copy of Microsoft Excel to run Ixmera and other add-ins.\n\nPlease contact Microsoft to purchase a licence for Microsoft Excel.");
            }
#endif
        }

        public static void RaiseModalException()
        {
            throw new ApplicationUserException("You cannot use this command while a dialog box is open or you are editing a cell. End the current operation, then try again.");
        }

        /// <summary>
        /// This is needed for charts.
        /// </summary>
        private static void CreateWorkspaceWorkbook()
        {
            using (DisableEvents())
            using (DisableScreenUpdate(false))
            {
#if CATCH_COM_EXCEPTIONS
                try
                {
#endif
                _workbookScratch = Instance.AddWorkbook();
                _worksheetScratch = _workbookScratch[0];
                Window window = Instance.ActiveWindow;
                window.SetCaption("Ixmera workspace");
                Instance.ActiveWindow.SetVisible(false);
                _workbookScratch.IsSaved = true;
#if CATCH_COM_EXCEPTIONS
                }
                catch
                {
                    RaiseModalException();
                }
#endif
            }
        }

        public static void DiscardWorkspaceWorkbook()
        {
            if (HasWorkspace)
            using (DisableEvents())
            {
                _workbookScratch.Close(false);
                _workbookScratch = Workbook.Null;
                _worksheetScratch = Worksheet.Null;
            }
        }
        public static Worksheet Workspace { get { if (!HasWorkspace) CreateWorkspaceWorkbook(); return _worksheetScratch; } }
        public static bool HasWorkspace { get { return _worksheetScratch.IsValid; } }

        public void SendKeys(string keys, bool waitUntilProcessed) { using (LCID.Set()) _application.SendKeys(keys, waitUntilProcessed); }

        #endregion

    }
}
