/*
 * Hosts the Excel add-in: the constructor queues a background Initialise that loads a separate
 * initialisation assembly, and that assembly's object then supplies styles, the ribbon, ribbon
 * images, report definitions and task pane UI, reached by reflection. The add-in holds one active
 * State (study, dataset source, analysis controller, task panes) and replaces it as the user moves
 * between cells and worksheets, first closing open task panes, which may prompt and may be
 * refused. Ribbon commands build analyses on the active worksheet's dataset, either through a
 * constructor or through a static factory method. Exceptions are handled on the UI thread, and
 * failures go to trace, the Windows event log and a feedback dialog. Anything that reads the
 * initialisation object must run after the background task has finished, which
 * EnsureInitialiseComplete waits for.
 */
using System;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Testing;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.W32;
using W32;
using IxmeRa.Core;
using static IxmeRa.Core.Variable;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Controls;
using IxmeRa.Services;
using M = Microsoft.Office.Core;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.Stdlib.COM;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using System.IO;
using XlInterop = Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin
{   
    public partial class Addin : IxmeRa.Stdlib.ApplicationBase, IExcelAddin, IIxmeRaApplication, IxmeRa.Stdlib.COM.IDTExtensibility2, M.IRibbonExtensibility, M.ICustomTaskPaneConsumer
    {
        /// <summary>
        /// Cache of report definitions keyed by type, filled lazily by GetReportDefinition, so each
        /// type's definition is fetched from the initialisation object only once.
        /// </summary>
        private readonly Dictionary<Type, Analyses.ReportDefinition> _dctReportDefinitions = new Dictionary<Type, Analyses.ReportDefinition>();
        private HtmlHelpWindow _helpWelcome;
        private HtmlHelpWindow _helpTutorials;
        private HtmlHelpWindow _helpUserGuide;
        private HtmlHelpWindow _helpWhatsNew;
 
        /// <summary>
        /// Handle to the background Initialise queued by the constructor; EnsureInitialiseComplete
        /// blocks on it.
        /// </summary>
        private ApplicationBase.BackgroundTask _initialiseTask;
        /// <summary>
        /// Static and set only by Initialise; it stays null until that has run, and every
        /// reflective lookup (styles, ribbon, report definitions, UI) goes through it.
        /// </summary>
        private static IInitialisation _initialisation;
        /// <summary>
        /// Set by the constructor, so it refers to the most recently constructed add-in.
        /// </summary>
        public static Addin AddinInstance;
        /// <summary>
        /// Lazily created by the EventLog property; stays null while the event source is
        /// unregistered, so the check is repeated on each access.
        /// </summary>
        private static EventLog _eventLog;
        private ExcelDatasetSource _activeDatasetSource;

        /// <summary>
        /// Records the UI thread, queues initialisation in the background and installs the static
        /// hooks through which Excel wrappers, reports and feedback call back into this instance.
        /// </summary>
        public Addin() : base(true)
        {
            Trace.WriteLine("IxmeRa.ExcelAddin.Addin constructor");
            
            // Stores the id of the thread that owns the shared event form's window; tProcess
            // receives the process id through the ref argument.
            Addin.tIDUI = User.GetWindowThreadProcessId(ApplicationBase._formEvents.Handle, ref tProcess);
            Addin.threadUI = Thread.CurrentThread;
            // Initialise runs off the UI thread, so code that reads _initialisation must wait for
            // this task.
            _initialiseTask = QueueBackgroundInitialise("Initialise", Initialise);

            // Chained assignment: both flags are set to true.
            Excel.Application.UseOptimisedNativeCalls = Excel.Application.RunningAddin = true;
            // Every worksheet change reported by the wrappers is checked against the active
            // dataset.
            Excel.Worksheet.WatchTriggerCallback = WatchActiveDatasetChanges;

            Addin.AddinInstance = this;
            
            Trace.WriteLine("Configuring application");
            ExcelExtensions.IsRunningInProcess = true;
            // Reports obtain their definitions through this instance's cache.
            Report.GetReportDefinition = GetReportDefinition;
            Report.Chart.MaintainPlotAspectRatio = IxmeRa.Analyses.Report.Chart.MaintainPlotAspectRatioMethods.MaintainAspectRatio;
            Statistics.Plots.Histogram.RoundXAxisToBarUnits = true;

            // Turns feedback events into property-change notifications so bound UI updates.
            Feedback.DiagnosticsAvailableChanged += (a, b) => FirePropertyChanged("DiagnosticsAvailable");
            Feedback.DiagnosticsEnabledChanged += (a, b) => FirePropertyChanged("IsDiagnosticsEnabled");
            Trace.WriteLine("IxmeRa.ExcelAddin.Addin constructor complete");
        }

        /// <summary>
        /// Reacts only when the changed worksheet holds the active dataset source. The user is told
        /// that pending edits are lost when a task pane is open: the analysis message if an
        /// analysis pane is open, otherwise the dataset-properties one. The active state is then
        /// disposed so it is rebuilt on the next activation.
        /// </summary>
        private void WatchActiveDatasetChanges(Worksheet worksheetChanged)
        {
            if (Active.DatasetSource != null && Active.DatasetSource.Worksheet == worksheetChanged)
            {
                if (Active.HasOpenTaskPane)
                {
                    IxmeRaMessageBox.Show(Active.TaskPaneAnalysis != null 
                        ? "You have changed the data while editing an analysis. Changes to the analysis will be discarded."
                        : "You have changed the data while editing the dataset properties. Changes to the dataset properties will be discarded.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                
                Active.Dispose();
                UpdateUIState();
            }
        }

        protected override void OnSettingsLoaded()
        {
        }

        /// <summary>
        /// Builds the method name from the type's name, so a type named Regression calls a public,
        /// parameterless GetRegressionReportDefinition on the initialisation object. The
        /// initialisation object must expose such a method. The result is stored so later calls for
        /// the same type skip the reflection.
        /// </summary>
        public Analyses.ReportDefinition GetReportDefinition( Type t )
        {
            Analyses.ReportDefinition reportDefinition;
            if (!this._dctReportDefinitions.TryGetValue(t, out reportDefinition))
            {
                MethodInfo method = _initialisation.GetType().GetMethod("Get" + t.Name + "ReportDefinition", BindingFlags.Instance | BindingFlags.Public, null, new Type[] { }, null);
                this._dctReportDefinitions.Add(t, reportDefinition = (Analyses.ReportDefinition)method.Invoke(_initialisation, new object[] { }));
            }
            return reportDefinition;
        }

        /// <summary>
        /// Selects the initialisation object's public GetUI overload by the analysis's runtime type
        /// plus Addin, invokes it, then lets the parent of the UI's root expression resolve dynamic
        /// members through the analysis.
        /// </summary>
        public UIContainer GetUI(Analyses.Analysis analysis)
        {
            MethodInfo method = _initialisation.GetType().GetMethod("GetUI", BindingFlags.Instance | BindingFlags.Public, null, new Type[] { analysis.GetType(), typeof(Addin) }, null);
            UIContainer ui = (UIContainer)method.Invoke(_initialisation, new object[] { analysis, this });
            ((ValueExpression)ui.Expression.Parent).GetDyanmicMemberValue = analysis.GetDyanmicMemberValue;
            return ui;
        }

        /// <summary>
        /// Order matters: the initialisation object is created first, because GetRibbon reads it
        /// from the static field. The style set must hold exactly one style named "Default", which
        /// becomes current. The colour picker and saved defaults are set up next, then the ribbon
        /// and images, and RibbonState.Initialise runs last, once those are in place.
        /// </summary>
        public void Initialise()
        {
            Assembly assembly = ApplicationBase.LoadAssembly("IxmeRa.ExcelAddin.Initialisation.dll");

            Trace.WriteLine(string.Format("Initialisation assembly loaded, version = {0}", assembly.GetName().Version));
            Trace.WriteLine("Create instance IxmeRa.ExcelAddin.Initialisation.Initialisation");
            // Creates the named type from the loaded assembly as an IInitialisation.
            Addin._initialisation = Reflection.CreateInstance<IInitialisation>(assembly, "IxmeRa.ExcelAddin.Initialisation.Initialisation");
            Trace.WriteLine("Fetching styles");
            Verify.Assert(_initialisation != null, "_initialisation==null");

            StyleDefinitions = _initialisation.GetStyles();

            Verify.Assert(StyleDefinitions != null, "StyleDefinitions==null");
            Verify.Assert(StyleDefinitions.Styles.Length == 1, string.Format("StyleDefinitions.Styles.Length == {0}", StyleDefinitions.Styles.Length));
            Verify.Assert(StyleDefinitions.Styles[0].Name == "Default", "StyleDefinitions.Styles[1].Name == " + StyleDefinitions.Styles[0].Name);
            // The comparison result is only written to trace.
            var r = String.Compare(StyleDefinitions.Styles[0].Name, "Default", StringComparison.OrdinalIgnoreCase);
            Trace.WriteLine(string.Format("string.Compare == {0}", r));

            StyleDefinition styleDefinition = StyleDefinitions.Styles[0];
            Verify.Assert(styleDefinition != null, "styleDefinition==null");
            StyleDefinition.Current = styleDefinition;
            Verify.Assert(StyleDefinition.Current != null, "StyleDefinition.Current==null");
            Verify.Assert(StyleDefinition.Current != null, "StyleDefinition.Current==null");
            Verify.Assert(StyleDefinition.Current.PredefinedColors != null, "StyleDefinition.Current.PredefinedColors==null");
            Verify.Assert(StyleDefinition.Current.PredefinedColors.Colors != null, "StyleDefinition.Current.PredefinedColors.Colors==null");
            // Maps each predefined colour specification to its Color for the colour selector
            // popup.
            ColorSelectorPopupControl.Colors = CollectionHelpers.ToArray(CollectionHelpers.Select(StyleDefinition.Current.PredefinedColors.Colors, specification => specification.Color));
            // New tasks start with the options the user saved as defaults, kept in the user settings.
            DefaultSettings.Current = Properties.Settings.Default.Defaults ?? (Properties.Settings.Default.Defaults = new DefaultSettings());
            // Every save of the defaults persists the whole user settings object.
            DefaultSettings.Saved += defaults => Properties.Settings.Default.Save();

            Trace.WriteLine("Fetching ribbon");
            // Must follow the assignment of _initialisation, which GetRibbon reads.
            _ribbonApplication = GetRibbon();
            Trace.WriteLine("Fetching resources");
            _ribbonImages = _initialisation.GetResourceDictionary();

            Trace.WriteLine("IxmeRa.ExcelAddin.Addin Initialise complete");
            RibbonState.Initialise();
        }
      
        private static Excel.Ribbon.RibbonSet GetRibbon()
        {
            // The ribbon set is requested with a null argument, and its root expression is given
            // an empty name.
            Excel.Ribbon.RibbonSet r = _initialisation.GetRibbon(null);
            ((ValueExpression)r.Expression).Name = "";
            // Its dynamic members (an analysis's AnalysisQuantitative, ...) are those of the bound
            // worksheet's analysis, as the task pane's are.
            ((ValueExpression)r.Expression).GetDyanmicMemberValue = (value, expression) =>
            {
                var state = value as WorksheetState;
                // Yields null when the value is not a WorksheetState or no analysis is bound to
                // it, so analysis-specific ribbon members resolve to null on other sheets.
                return state == null || state.Analysis == null ? null : state.Analysis.GetDyanmicMemberValue(value, expression);
            };
            return r;
        }

        /// <summary>
        /// Blocks until the background Initialise is done; call it before touching anything
        /// Initialise assigns.
        /// </summary>
        private void EnsureInitialiseComplete()
        {
            _initialiseTask.EnsureComplete();
        }


        /// <summary>
        /// Turns debug features off for the rest of the session and notifies bound UI through
        /// "IsDebug".
        /// </summary>
        public void DisableDebug()
        {
            isDebug = false;
            this.FirePropertyChanged("IsDebug");
        }

        /// <summary>
        /// -1 means the registry has not been read yet; after the first read it holds the stored
        /// value, or 0.
        /// </summary>
        private int _enableDebug = -1;
        
        /// <summary>
        /// True only while isDebug is still set and the registry value EnableValidation equals 1.
        /// The value is read once: a missing key, a missing value or any exception while reading
        /// gives 0, and a stored 2 still yields false.
        /// </summary>
        private bool IsDebug
        {
            get
            {
                if (this._enableDebug == -1)
                {
                    try
                    {
                        RegistryKey registryKey = Registry.CurrentUser.OpenSubKey("SOFTWARE\\Ixmera Software, Ltd.\\Ixmera for Microsoft Excel");
                        this._enableDebug = registryKey == null ? 0 : (int)registryKey.GetValue("EnableValidation", 0);
                    }
                    catch
                    {
                        this._enableDebug = 0;
                    }
                }
                // Disable Debug features (DisableDebug) turns them off for the session.
                return isDebug && this._enableDebug == 1;
            }
        }

        /// <summary>
        ///  returns true to abort computation
        /// </summary>
        protected override bool CheckAbort()
        {
            // Excel calls run under the locale set by LCID.Set for the length of the using block.
            using (Excel.LCID.Set())
            {
                try
                {
                    // Cancel key set to interrupt; any COMException from the CheckAbort call is
                    // taken as a request to stop.
                    Excel.Application.Instance.COMObject.EnableCancelKey = XlInterop.XlEnableCancelKey.xlInterrupt;
                    Excel.Application.Instance.COMObject.CheckAbort(Type.Missing);
                }
                catch (COMException)
                {
                    // After an abort the cancel key is left disabled before true is returned.
                    Excel.Application.Instance.COMObject.EnableCancelKey = XlInterop.XlEnableCancelKey.xlDisabled;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gets the event log used by this application to log diagnostic events
        /// This will return null if the event source is not registered
        /// </summary>
        public static EventLog EventLog
        {
            get
            {
                if (_eventLog == null)
                {
                    // When the source exists, the log writes entries to the Application log under
                    // that source and is cached for later calls.
                    if (EventLog.SourceExists("Ixmera "))
                    {
                        _eventLog = new EventLog("Application");
                        _eventLog.Source = "Ixmera ";
                    }
                }
                return _eventLog;
            }
        }

        /// <summary>
        ///  returns the file path name if a copy saved
        /// </summary>
        public override string SaveCopyOfActiveDocument()
        {
            // Any exception is swallowed and null returned, as it is when no workbook is open.
            try
            {
                if (this.HasDocumentOpen)
                {
                    // Alerts stay off until the using block ends, so the save runs without Excel's
                    // prompts.
                    using (Excel.Application.DisableAlerts())
                    {	// handle "do you want to overwrite"
#pragma warning disable 612,618
                        Excel.Workbook book = Excel.Application.Instance.ActiveWorkbook;
#pragma warning restore
                        string pathName = book.FullName;
                        string extension = Path.GetExtension(pathName);

                        // A workbook with no extension in its full name, such as an unsaved book,
                        // is copied as .xlsx.
                        if (string.IsNullOrEmpty(extension))
                        {
                            extension = ".xlsx";
                        }

                        // Keeps the temp file's base name and swaps in the workbook's extension:
                        // "tmpAB12.tmp" with a .xlsm workbook becomes "tmpAB12.xlsm".
                        string temporaryFilePathName = Path.ChangeExtension(Path.GetTempFileName(), extension);
                        book.SaveCopyAs(temporaryFilePathName);
                        return temporaryFilePathName;
                    }
                }
            }
            catch
            {
            }
            return null;
        }

        public override bool HasDocumentOpen
        {
            get
            {
#pragma warning disable 612,618
                // True when Excel reports an active workbook.
                return Excel.Application.Instance.HasActiveWorkbook;
#pragma warning restore
            }
        }

        /// <summary>
        /// Does nothing when the event source is unregistered. With includeDiagnostics, the
        /// application state and supporting details are appended and the text is capped at 32765
        /// characters. Any failure while logging is ignored.
        /// </summary>
        public static void LogEvent(string detailedMessage, System.Diagnostics.EventLogEntryType eventLogEntryType, bool includeDiagnostics)
        {
            if (EventLog != null)
            {
                Exceptions.Ignore(delegate()
                {
                    if (includeDiagnostics)
                    {
                        detailedMessage = StringHelpers.MaxLength(detailedMessage + "\n\nApplication state\n" + (Instance == null ? "" : Instance.GetApplicationState()) + "\n\nSupporting information\n" + SupportingDetails(false, true) + "\n", 32765);
                    }
                    EventLog.WriteEntry(detailedMessage, eventLogEntryType);
                });
            }
        }

        [Exceptions.IgnoreStackFramesBelow]
        public override void HandleException(Exception _e)
        {
            this.InvokeUIThread(delegate()
            {
                // use the inner exception of a TargetInvocationException
                if (_e is TargetInvocationException)
                {
                    _e = Exceptions.AddCallerStackAndPreserveStackTrace(_e.InnerException);
                }
                
                if (_e is ApplicationUserException)
                {
                    ExcelDatasetSource.ApplicationExceptionWithRange er = _e as ExcelDatasetSource.ApplicationExceptionWithRange;
                    if (er != null)
                    {
                        er.Range.Highlight();
                    }
                
                    // Removes every queued message in the range passed to PeekMessage, looping
                    // until none remain, before the message box appears.
                    for (MSG msg = new MSG(); User.PeekMessage(ref msg, IntPtr.Zero, 0x0100, 0x0101, 1) != 0; ) 
                    {}

                    IxmeRaMessageBox.Show(_e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (_e is IOException)
                {
                    IxmeRaMessageBox.Show(_e.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (Exceptions.IsOutOfMemoryException(_e))
                {
                    System.GC.Collect();
                    IxmeRaMessageBox.Show("Not enough memory. Close Excel workbooks you are not using then try again.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Trace.WriteLine(ExceptionToString(_e));
                
                    LogEvent(Exceptions.GetExceptionMessage(_e), EventLogEntryType.Error, true);
                    //don't submit exception/show dialog until start-up has succeeded
                    if (ApplicationBase._startupSucceeded)
                    {
                        this.InvokeUIThread(delegate()
                        {
                            FeedbackDialog fb = new FeedbackDialog();
                            fb.SubmitException(_e, "");
                        });
                    }
                }
            });
        }

        /// <summary>
        /// Background start-up failures get one fixed message box instead of the per-type handling
        /// in HandleException.
        /// </summary>
        protected override void HandleBackgroundException(Exception exception)
        {
            IxmeRaMessageBox.Show("An unexpected error occurred during start-up.\n\nContact support@vendor.example for help on diagnosing the problem.", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// Appends Excel's state, the active state's validity and XML serialisations of the active
        /// dataset source, its filter when the controller saves filters, and the analysis
        /// controller. Each block runs under Exceptions.Ignore, so a failure drops the rest of that
        /// block but keeps the text already gathered.
        /// </summary>
        public override string GetApplicationState()
        {
            string state = base.GetApplicationState();

            Exceptions.Ignore(delegate()
                                {
                                    state += Excel.Application.Instance.GetExcelState() + "\n\n";
                                });
            Exceptions.Ignore(delegate()
                                {
                                    ExcelXMLPersistentStorage activeStudyState = null;
                                    state += string.Format("Active state valid = {0}\n\n", this.Active.IsValid);
            
                                    if (Active.DatasetSource != null)
                                    {
                                        using (activeStudyState = ExcelXMLPersistentStorage.Create(Worksheet.Null,
                                                                                                   "", "Dataset",
                                                                                                   PersistVersion))
                                        {
                                            activeStudyState.Serialize(Active.DatasetSource);
                                            activeStudyState.Flush();
                                            state += activeStudyState.StreamContents + "\n\n";
                                        }

                                        if (
                                            Active.AnalysisController.SaveFilter ==
                                            AnalysisController.SaveFilterOptions.SaveFilter)
                                        {
                                            using (
                                                ExcelXMLPersistentStorage filterStorage =
                                                    ExcelXMLPersistentStorage.Create(Worksheet.Null, "", "Filter",
                                                                                     PersistVersion))
                                            {
                                                filterStorage.Serialize(Active.DatasetSource.Filter);
                                                filterStorage.Flush();
                                                state += filterStorage.StreamContents + "\n\n";
                                            }
                                        }
                                    }
                                    if (Active.AnalysisController != null)
                                    {
                                        // The dataset storage is passed as the extra argument; it
                                        // is null when there is no dataset source.
                                        using (
                                            ExcelXMLPersistentStorage analysisStorage =
                                                ExcelXMLPersistentStorage.Create(Worksheet.Null, "", "Analysis",
                                                                                 PersistVersion,
                                                                                 activeStudyState))
                                        {
                                            analysisStorage.Serialize(Active.AnalysisController);
                                            analysisStorage.Flush();
                                            state += analysisStorage.StreamContents + "\n\n";
                                        }
                                    }
                                });

            return state;
        }
        
        /// <summary>
        /// The setter rejects null and ignores assigning the current instance. For a new state it
        /// disposes the old one, drops the cached ribbon state, prevents changes to the new dataset
        /// source and hooks its change callback, then notifies listeners and clears diagnostics.
        /// </summary>
        public State Active
        {
            get
            {
                return this._active;
            }

            private set
            {
                Verify.Assert(value != null);

                if (this._active != value)
                {
                    this._active.Dispose();
                    this._active = value;
                    _cachedRibbonState = null;
                    if (this._active.DatasetSource != null)
                    {
                        this._active.DatasetSource.PreventChanges();
                        this._active.DatasetSource.DatasetWorksheetChanged = DatasetWorksheetChanged;
                    }
                    FirePropertyChanged("Active");
                    Feedback.ClearDiagnostics();
                }
            }
        }

        /// <summary>
        /// Routes a range change in the dataset to the worksheet-level check.
        /// </summary>
        private void DatasetWorksheetChanged(Range range)
        {
            WatchActiveDatasetChanges(range.Worksheet);
        }

        /// <summary>
        /// The licence check comes before the current state is replaced.
        /// </summary>
        public void SetActiveStudy( Study study )
        {
            CheckLicensed(study.LicenceRequired);

            this.Active = new State(study);
            this.Active.ShowStudyTaskPane();
            this.UpdateUIState();
        }

        /// <summary>
        /// The analysis type comes from the ribbon definition's context type.
        /// </summary>
        public void CreateAnalysis(Excel.Ribbon.RibbonDefinition.RibbonControl control)
        {
            CreateAnalysisFromType(control.RibbonDefinition.ContextType);
        }

        /// <summary>
        /// The type needs a public constructor taking a Dataset; otherwise the assertion fails.
        /// </summary>
        public void CreateAnalysisFromType(Type type)
        {
            ConstructorInfo constructor = type.GetConstructor(new Type[] { typeof(Dataset) });
            Verify.Assert(constructor != null);
            CreateAnalysis(dataset => constructor.Invoke(new object[] { dataset }));
        }

        /// <summary>
        /// Splits at the last dot, so "A.B.Create" looks up type "A.B" and static method "Create",
        /// public or not. The method takes the dataset as its one argument, and a string without a
        /// dot makes Substring throw.
        /// </summary>
        public void CreateAnalysisFromFactoryMethod(string method)
        {
            int split = method.LastIndexOf('.');
            string strType = method.Substring(0, split);
            string strMethod = method.Substring(split + 1);
            Type type = TypeLookup.Find(strType);
            Verify.Assert(type != null);
            MethodInfo methodInfo = type.GetMethod(strMethod, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
            Verify.Assert(methodInfo != null);
            try
            {
                CreateAnalysis(dataset => methodInfo.Invoke(null, new object[] { dataset }));
            } catch (TargetInvocationException e)
            {
                // Rethrows the factory's own exception with the caller's stack added, in place of
                // the reflection wrapper.
                throw Exceptions.AddCallerStackAndPreserveStackTrace(e.InnerException);
            }
        }

        private void CreateAnalysis(CreateInstanceHandler factoryMethod)
        {
            // The factory receives the active worksheet's dataset, and its result must be an
            // AnalysisController.
            AnalysisController controller = (AnalysisController)factoryMethod(this.ActiveWorksheetState.DatasetSource.Dataset);

            SetActiveAnalysisController(controller);
        }

        /// <summary>
        /// Does nothing if the controller is already active. Otherwise it checks the licence,
        /// clears the Modified flag, rebuilds the analysis worksheets, binds the first one to the
        /// active Excel worksheet and opens its task pane.
        /// </summary>
        private void SetActiveAnalysisController(AnalysisController analysisController)
        {
            if (this.Active.AnalysisController != analysisController)
            {
                CheckLicensed(analysisController.LicenceRequired);

                analysisController.Modified = false;

                this.Active.AnalysisController = analysisController;
                this.Active.AnalysisWorksheets.Clear();
                this.Active.SetupAnalysisWorksheets();
                // Uses the first entry produced by SetupAnalysisWorksheets.
                ExcelAnalysisWorksheet analysisWorksheet = this.Active.AnalysisWorksheets[0];
                this.Active.AssociateAnalysisWithWorksheet(Excel.Application.Instance.ActiveWorksheet, analysisWorksheet, false);
                this.Active.ShowAnalysisTaskPane(analysisWorksheet, true);

                this.UpdateUIState();
            }
        }

        /// <summary>
        /// Dispatches on the result's type; results of any other type are ignored. For an Analysis,
        /// its controller is activated before the analysis itself is selected.
        /// </summary>
        public override void ProcessActionResult( object result )
        {
            if (result is Study)
            {
                SetActiveStudy((Study)result);
            }
            else if (result is Analysis)
            {
                SetActiveAnalysisController(((Analysis)result)._Controller);
                this.ActiveAnalysis = (Analysis)result;
            }
            else if (result is AnalysisController)
            {
                SetActiveAnalysisController((AnalysisController)result);
            }
            else if (result is IEnumerable<IVariableSource>)
            {
                Worksheet ws = Excel.Application.Instance.ActiveWorksheet;
                List<IVariableSource> viss = new List<IVariableSource>((IEnumerable<IVariableSource>)result);
                if (viss.Count > 0)
                {
                    // Highlights all the sources in the first source's dataset source.
                    viss[0].DatasetSource.Highlight(viss);
                }
                // If highlighting moved Excel to another sheet, the previous sheet is kept so it
                // can be returned to.
                if (ws != Excel.Application.Instance.ActiveWorksheet)
                {
                    this.Active.ActiveWorksheetBeforeGoToDataset = ws;
                }
            }
        }

        public bool IsAnalysisOutput(Analysis a)
        {
            ExcelAnalysisWorksheet analysisWorksheet = this.Active.GetWorksheetForAnalysis(a);
            return analysisWorksheet != null && analysisWorksheet.HasOutputWorksheet;
        }

        /// <summary>
        /// True when the analysis has a worksheet reference that is not the null worksheet but is
        /// no longer valid.
        /// </summary>
        public bool IsAnalysisDeleted(Analysis a)
        {
            ExcelAnalysisWorksheet analysisWorksheet = this.Active.GetWorksheetForAnalysis(a);
            return (analysisWorksheet != null && !analysisWorksheet.Worksheet.IsNull) && !analysisWorksheet.Worksheet.IsValid;
        }

        /// <summary>
        /// Closes the study, analysis and dataset panes in that order, with prompts; it stops at
        /// the first refusal and returns false.
        /// </summary>
        private bool DiscardActive()
        {
            return this.Active.CloseStudyTaskPane(true) && this.Active.CloseAnalysisTaskPane(true) && this.Active.CloseDatasetTaskPane(true);
        }

        /// <summary>
        /// Succeeds only if activation worked and the resulting worksheet state holds a study
        /// worksheet.
        /// </summary>
        private bool ActivateStudy()
        {
            return Activate(Excel.Application.Instance.ActiveWindow.ActiveCell, true) && this.ActiveWorksheetState.StudyWorksheet != null;
        }

        /// <summary>
        /// After activation, the licence is checked only when an analysis controller exists; the
        /// result is whether the worksheet state holds an analysis worksheet.
        /// </summary>
        internal bool ActivateAnalysis()
        {
            if (Activate(Excel.Application.Instance.ActiveWindow.ActiveCell, true))
            {
                if (this.Active.AnalysisController != null)
                {
                    CheckLicensed(this.Active.AnalysisController.LicenceRequired);
                }
                return this.ActiveWorksheetState.AnalysisWorksheet != null;
            }
            return false;
        }

        public Analysis ActiveAnalysis
        {
            get
            {
                return ActiveWorksheetState == null ? null : ActiveWorksheetState.Analysis;
            }
            // Finds or creates the analysis worksheet and re-shows the task pane if one is open
            // for an analysis. It then switches to an existing output sheet, or else binds the
            // analysis to the active worksheet. It requires the active state to have a dataset
            // source.
            set
            {
                ExcelAnalysisWorksheet worksheetForAnalysis = this.Active.GetOrCreateWorksheetForAnalysis(value);
                if (this.Active.TaskPaneAnalysis != null)
                {
                    this.Active.ShowAnalysisTaskPane(worksheetForAnalysis, true);
                }
                if (worksheetForAnalysis.HasOutputWorksheet)
                {
                    worksheetForAnalysis.Worksheet.Activate();
                }
                else
                {
                    // The last argument is true when the active worksheet is not the dataset's
                    // worksheet.
                    this.Active.AssociateAnalysisWithWorksheet(Excel.Application.Instance.ActiveWorksheet, worksheetForAnalysis, Excel.Application.Instance.ActiveWorksheet != this.Active.DatasetSource.Worksheet);
                }
                this.UpdateUIState();
            }
        }

        private bool ActivateEditAnalysis(Excel.Ribbon.RibbonDefinition.RibbonControl control)
        {
            if (this.ActivateAnalysis())
            {
                // A null control counts as wanting the task pane shown.
                if (control == null || control.GetActivateUIIncludingParents())
                {
                    this.ShowAnalysisTaskPane();
                }
                return true;
            }
            return false;
        }

        private bool ActivateDatasetDiscardEdits()
        {
            // Closes the dataset and analysis panes, with prompts, before activating; a refusal
            // stops the chain.
            return this.Active.CloseDatasetTaskPane(true) && this.Active.CloseAnalysisTaskPane(true) && this.ActivateDataset();
        }

        private bool ActivateDataset()
        {
            if (this.Activate(Excel.Application.Instance.ActiveWindow.ActiveCell, true))
            {
                if (this.ActiveWorksheetState.DatasetSource != null)
                {
                    return true;
                }
                // The user exception is shown as a plain message by HandleException.
                throw new ApplicationUserException(Properties.Resources.NoDatasetError);
            }
            return false;
        }

        /// <summary>
        /// Returns early while the current state is valid and the cell lies in the active dataset.
        /// On the study sheet the analysis pane is closed, and on a sheet bound to an analysis the
        /// study pane is closed; the state is kept if it is still valid. On any other sheet all
        /// three panes are closed. A refused close returns false. Otherwise the state is rebuilt
        /// from the cell and the current dataset source.
        /// </summary>
        private bool Activate(Excel.Range active, bool prompt = true)
        {
            Excel.Worksheet worksheet = active.Worksheet;
            if (this.Active.IsValid)
            {
                if (this.Active.DatasetSource != null && this.Active.DatasetSource.Contains(active))
                {
                    return true;
                }
                if (this.Active.Study != null && this.Active.Study.Worksheet == worksheet)
                {
                    if (!this.Active.CloseAnalysisTaskPane(prompt))
                    {
                        return false;
                    }
                    if (this.Active.IsValid)
                    {
                        return true;
                    }
                }
                else if (this.Active.GetAnalysisForWorksheet(worksheet) != null)
                {
                    if (!this.Active.CloseStudyTaskPane(prompt))
                    {
                        return false;
                    }
                    if (this.Active.IsValid)
                    {
                        UpdateUIState();
                        return true;
                    }
                }
                else if (!this.Active.CloseDatasetTaskPane(prompt) || !this.Active.CloseStudyTaskPane(prompt) || !this.Active.CloseAnalysisTaskPane(prompt))
                {
                    return false;
                }
            }
            this.Active = Restore(active, this.Active.DatasetSource);
            this.UpdateUIState();
            return true;
        }

        /// <summary>
        /// Replaced by Initialise with the set from the initialisation object.
        /// </summary>
        public static StyleDefinitions StyleDefinitions = new StyleDefinitions();

        private StyleDefinitions _reportStyles;

        public StyleDefinitions ReportStyles
        {
            // Deserialised once from the embedded styles XML on first access.
            get { return _reportStyles ?? (_reportStyles = StyleDefinitions.XML.Deserialise(Properties.Resources.StylesXml)); }
        }

        /// <summary>
        /// Starts as an empty State, so the Active setter always has an old state to dispose.
        /// </summary>
        private State _active = new State();
        private WorksheetState _activeWorksheetState = new WorksheetState();
        /// <summary>
        /// Reset to null whenever Active changes.
        /// </summary>
        private RibbonState _cachedRibbonState;
        private bool _queuedDeactivate;
        private readonly List<voidmethod> _callbacks = new List<voidmethod>();
        private bool _autoRecalculating;
        private bool _queuedStateChange;
        private RegistryKey keyTheme;
        private RegistryMonitor registryMonitorOfficeTheme;
        /// <summary>
        /// Each of the three colour tables has eight entries.
        /// </summary>
        private static readonly Color[] colours = new Color[] { Color.FromArgb(64, 64, 64), Color.FromArgb(191, 191, 191), Color.FromArgb(242, 242, 242), Color.FromArgb(0, 122, 204), Color.FromArgb(112, 146, 190),
			    Color.FromArgb(0x80, 0x80, 0x80), Color.FromArgb(230, 230, 230), Color.FromArgb(228, 228, 228) };
        private static readonly Color[] coloursHighlight = new Color[] { Color.FromArgb(60, 72, 78), Color.FromArgb(191,191,191), Color.FromArgb(46,48,50), Color.FromArgb(246, 138, 30), Color.FromArgb(112, 146, 190),
			    Color.FromArgb(52,55,63), Color.FromArgb(230,230,230), Color.FromArgb(228,228,228) };
        private static readonly Color[] textColours = new Color[] { Color.FromArgb(200, 200, 200), Color.FromArgb(64,64,64), Color.FromArgb(230, 230, 230), Color.FromArgb(200, 200, 200), Color.FromArgb(30, 57, 91),
                Color.FromArgb(210, 210, 210), Color.FromArgb(64,64,64), Color.FromArgb(200, 200, 200) };
        private int _lastTheme = -1;
        private static readonly string[] _skinLabelsToChange = new string[]
		{
			"IxmeRa.MainRibbon.ControlPanel",
			"IxmeRa.MainRibbon.CreateAnalysis",
			"IxmeRa.MainRibbon.Group01"
		};

        /// <summary>
        /// Assigned by Initialise from GetRibbon.
        /// </summary>
        private Excel.Ribbon.RibbonSet _ribbonApplication;
        private static int _iconTheme;
        /// <summary>
        /// Resource dictionary from the initialisation object, assigned by Initialise.
        /// </summary>
        private Dictionary<string, object> _ribbonImages;
        
        /// <summary>
        /// Filled by the constructor from the UI thread's window.
        /// </summary>
        private static int tProcess, tIDUI;
        private static Thread threadUI;

        private static string[] helpTutorials = EditionHelpFiles("/tutorials/{0}.html");
        private static string[] helpContents = EditionHelpFiles("/contents/{0}");
        private M.COMAddIn _instance;

        #region Excel Object Model Start Sequence
        private bool noAccessToDisabledItemsRegistry;

        /// <summary>
        /// Delegates to ExcelExtensions.
        /// </summary>
        static public int GetStartupTime() { return ExcelExtensions.GetStartupTime(); }

        static private int startupTime;
        #endregion

        #region Incompatible AddIns
        /// <summary>
        /// Holds a single entry.
        /// </summary>
        static readonly IncompatibleAddIn[] _incompatibleAddIns = new IncompatibleAddIn[]
        {
            new IncompatibleAddIn( new string[] { "Ixmera" }, Properties.Resources.Ixmera_for_Microsoft_Excel, Properties.Resources.allfeatures),
        };

        #endregion

        /// <summary>
        /// Starts true and is cleared by DisableDebug; IsDebug also requires the registry value.
        /// </summary>
        private bool isDebug = true;
    }
}
