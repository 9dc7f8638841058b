/*
 * Handles this add-in's Office disconnection and supplies its main window and host version string.
 * It also builds the per-worksheet ribbon state and provides helpers that recolour glyph images.
 * WorksheetState works out, from the active State, which command groups apply to one worksheet.
 * RibbonState evaluates the ribbon expressions bound to AnalysisController or Study against that
 * WorksheetState and keeps only the true ones, by member specifier. It can reapply them to a
 * ribbon without re-evaluating and store them with the worksheet. RibbonState.Initialise must run
 * before any RibbonState is built or applied, because it fills the static control list and ribbon
 * copy that every instance reads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using IxmeRa.Analyses;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.ExcelAddin.UI;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.COM;
using IxmeRa.Stdlib.Debugging;
using IxmeRa.Stdlib.Persistence;
using IxmeRa.UI.Windows;
using Microsoft.Office.Core;
using Color = System.Drawing.Color;
using Font = System.Drawing.Font;
using Microsoft.Win32;

namespace IxmeRa.ExcelAddin
{
    public partial class Addin : ApplicationBase, IExcelAddin
    {
        #region IAddIn/IPluginDCOM3/IPluginDCOM2/IPluginDCOM

        /// <summary>
        /// Teardown order matters: the update check and licence monitor are stopped and background
        /// initialisation is awaited before the Excel application is detached, so that work
        /// finishes before the detach.
        /// </summary>
        public void OnDisconnection(ext_DisconnectMode disconnectMode, ref Array custom)
        {
            Trace.WriteLine("IxmeRa.ExcelAddin.Addin OnDisconnection");
            OutputToLog("IxmeRa.ExcelAddin.Addin OnDisconnection");
            // When startup did not succeed, none of the background services are stopped or
            // detached; only the trace and log lines run.
            if (_startupSucceeded)
            {
                Exceptions.GuardUnexpectedExceptions(() =>
                {
                    Trace.WriteLine("StopBackgroundUpdateCheck");
                    // All steps run inside one GuardUnexpectedExceptions call, so an exception in
                    // an early step also skips the steps after it, including DetachApplication.
                    Update.StopBackgroundUpdateCheck();
                    Trace.WriteLine("StopBackgroundLicenceMonitorThread");
                    LicenceManager.StopBackgroundLicenceMonitorThread();
                    Trace.WriteLine("WaitForBackgroundInitialiseComplete");
                    WaitForBackgroundInitialiseComplete();
                    Trace.WriteLine("registryMonitorOfficeTheme.Stop");
                    // The theme registry monitor may never have been created, hence the null check
                    // before stopping it.
                    if (registryMonitorOfficeTheme != null)
                        registryMonitorOfficeTheme.Stop();
                    Trace.WriteLine("DetachApplication");
                    Excel.Application.DetachApplication();
                }, null, true);
            }
            Trace.WriteLine("Leaving IxmeRa.ExcelAddin.Addin OnDisconnection");
            OutputToLog("Leaving IxmeRa.ExcelAddin.Addin OnDisconnection");
        }

        public void OnAddInsUpdate(ref Array custom)
        {
            // when another add-in is loaded or unloaded
        }

        /// <summary>
        /// Office hands over the custom task pane factory here; it is kept on Excel.Application so
        /// task panes can be created from it later.
        /// </summary>
        public void CTPFactoryAvailable(Microsoft.Office.Core.ICTPFactory ctpfactory)
        {
            Excel.Application.CustomTaskPaneFactory = ctpfactory;
        }

        #endregion

        #region IxmeRa.Stdlib.ApplicationBase

        /// <summary>
        /// Uses Excel's main window when an Excel instance exists, otherwise falls back to the base
        /// implementation.
        /// </summary>
        protected override IWin32Window GetMainWindow()
        {
            if (Excel.Application.Instance != null)
                return Excel.Application.Instance.MainWindow();
            return base.GetMainWindow();
        }

        /// <summary>
        /// Reads the product version of the current process's main module and appends " 64-bit"
        /// when pointers are 8 bytes (IntPtr.Size is not 4); returns "NA" when no Excel instance is
        /// attached.
        /// </summary>
        protected override string GetHostVersion()
        {
            FileVersionInfo fvi = Process.GetCurrentProcess().MainModule.FileVersionInfo;
            if (Excel.Application.Instance != null)
                return string.Format("Excel {0}{1}",
                                    fvi.ProductVersion,
                                    IntPtr.Size == 4 ? "" : " 64-bit");
            return "NA";
        }

        /// <summary>
        /// DebuggerHidden keeps the debugger from stepping into this wrapper, so breaks land in
        /// HandleException's callers or callee instead.
        /// </summary>
        [DebuggerHidden]
        private void HandleExceptionDebuggerHidden(Exception e)
        {
            HandleException(e);
        }

        #endregion IxmeRa.Stdlib.ApplicationBase

        #region Dataset administration

        /// <summary>
        /// Snapshot of which ribbon command groups apply to one worksheet, built from the active
        /// State; only fields marked PersistMember are stored with a RibbonState, so the study
        /// flags and the Worksheet reference are not among them.
        /// </summary>
        [Persist(Name = "WorksheetState")]
        public class WorksheetState
        {
            public readonly Worksheet Worksheet;
            public readonly ExcelDatasetSource DatasetSource;
            public readonly ExcelAnalysisWorksheet AnalysisWorksheet;
            public readonly ExcelStudyWorksheet StudyWorksheet;
            /// <summary>
            /// Set true by the constructor for any non-null worksheet, even when focus is in an
            /// embedded OLE window; RibbonState.Restore overwrites it after deserializing.
            /// </summary>
            public bool Enabled;

            [PersistMember("EnableAnalysisSpecificCommands", DefaultValue = true)]
            public readonly bool EnableAnalysisSpecificCommands = true;

            [PersistMember("ShowDatasetCommands", DefaultValue = false)]
            public readonly bool ShowDatasetCommands;

            [PersistMember("ShowCreateAnalysisCommands", DefaultValue = false)]
            public readonly bool ShowCreateAnalysisCommands;

            [PersistMember("ShowEditDatasetCommand", DefaultValue = false)]
            public readonly bool ShowEditDatasetCommand;

            [PersistMember("ShowAnalysisCommands", DefaultValue = false)]
            public readonly bool ShowAnalysisCommands;

            [PersistMember("ShowAnalysisSpecificCommands", DefaultValue = false)]
            public readonly bool ShowAnalysisSpecificCommands;

            [PersistMember("IsSaveFilterWithAnalysis", DefaultValue = false)]
            public readonly bool IsSaveFilterWithAnalysis;

            public readonly bool ShowStudyCommands;
            public readonly bool ShowStudySpecificCommands;
            public readonly bool ShowGotoSourceStudyCommand;
            public readonly bool ShowEditStudyCommand;

            [PersistMember("ShowSignOffCommands", DefaultValue = false)]
            public readonly bool ShowSignOffCommands;

            public bool ShowReturnToAnalysisCommand;
            public bool WorkbookHasAnalyses;
            public bool WorkbookHasMultipleAnalyses;

            public WorksheetState()
                : base()
            {
            }

            /// <summary>
            /// A null worksheet leaves Enabled false and shows only the dataset, edit-dataset and
            /// create-analysis commands. When focus is in an embedded OLE window, every flag keeps
            /// its default, Enabled becomes true and UpdateCommands is not called.
            /// </summary>
            public WorksheetState(Worksheet wksheet, State active) : this()
            {
                Worksheet = wksheet;
                if (!wksheet.IsNull)
                {
                    var isOLEmbeddedWindow = ExcelExtensions.IsFocusInOLEmbeddedWindow();
                    if (!isOLEmbeddedWindow)
                    {
                        bool isActiveProtected = false;
                        AnalysisWorksheet = active.GetAnalysisForWorksheet(wksheet);
                        // The study's own sheet counts as protected: analysis-specific commands
                        // are disabled and dataset commands stay visible there even if the study
                        // has an output worksheet.
                        if (active.Study != null && active.Study.Worksheet == wksheet)
                        {
                            this.StudyWorksheet = active.Study;
                            this.EnableAnalysisSpecificCommands = false;
                            isActiveProtected = true;
                        }
                        else if (this.AnalysisWorksheet != null)
                            this.StudyWorksheet = active.Study;

                        // The dataset is only attached when this sheet belongs to the active
                        // analysis or study, or is the active dataset's own sheet; any other sheet
                        // gets null.
                        DatasetSource = (this.AnalysisWorksheet != null || this.StudyWorksheet != null || (active.DatasetSource != null && active.DatasetSource.Worksheet == wksheet)) ? active.DatasetSource : null;

                        var wksheetHasPersistedAnalysis = ExcelAnalysisWorksheet.HasPersistedAnalysis(wksheet);

                        // Worked cases: a plain data sheet with no analysis, study or persisted
                        // analysis shows dataset, edit-dataset and create-analysis commands. An
                        // analysis sheet with an output worksheet shows none of those and shows
                        // analysis commands instead. Any sheet holding a persisted analysis hides
                        // all three.
                        ShowDatasetCommands = !wksheetHasPersistedAnalysis && (isActiveProtected || ((this.StudyWorksheet == null || !this.StudyWorksheet.HasOutputWorksheet) && (this.AnalysisWorksheet == null || !this.AnalysisWorksheet.HasOutputWorksheet)));
                        ShowEditDatasetCommand = !wksheetHasPersistedAnalysis && this.StudyWorksheet == null && (this.AnalysisWorksheet == null || !this.AnalysisWorksheet.HasOutputWorksheet);
                        ShowCreateAnalysisCommands = !wksheetHasPersistedAnalysis && this.StudyWorksheet == null && this.AnalysisWorksheet == null;
                        IsSaveFilterWithAnalysis = active.AnalysisController != null && active.AnalysisController.SaveFilter == AnalysisController.SaveFilterOptions.WithEachAnalysis;

                        // A persisted analysis always shows analysis commands; otherwise the sheet
                        // must belong to an analysis that has an output worksheet and must not be
                        // the study's own sheet.
                        ShowAnalysisCommands = wksheetHasPersistedAnalysis || (!isActiveProtected && this.AnalysisWorksheet != null && this.AnalysisWorksheet.HasOutputWorksheet);
                        ShowAnalysisSpecificCommands = this.AnalysisWorksheet != null;

                        ShowStudyCommands = StudyWorksheet != null;
                        ShowStudySpecificCommands = StudyWorksheet != null;
                        // Go-to-source-study and edit-study are mutually exclusive: the first
                        // applies on sheets that belong to the study but are not its sheet, the
                        // second only on the study's own sheet.
                        ShowGotoSourceStudyCommand = StudyWorksheet != null && StudyWorksheet.Worksheet != Worksheet;
                        ShowEditStudyCommand = StudyWorksheet != null && StudyWorksheet.Worksheet == Worksheet;
                        // Sign-off is offered for any study context, or for analysis commands on a
                        // worksheet that ExcelAnalysisWorksheet reports as supporting sign-off.
                        ShowSignOffCommands = this.ShowStudyCommands || (this.ShowAnalysisCommands && ExcelAnalysisWorksheet.SupportsSignOff(wksheet));
                        // A study without an output worksheet yet is treated as still being
                        // created.
                        IsCreatingStudy = this.StudyWorksheet != null && !StudyWorksheet.HasOutputWorksheet;
                        UpdateCommands(active);
                    }
                    Enabled = true;
                }
                else ShowDatasetCommands = ShowEditDatasetCommand = ShowCreateAnalysisCommands = true;
            }

            /// <summary>
            /// Recomputes the flags that depend on open task panes, protection and the active
            /// workbook, so it can be called again without rebuilding the state. It relies on the
            /// Show* flags already set by the constructor.
            /// </summary>
            public void UpdateCommands(State active)
            {
                // Editing requires the analysis task pane to be present, valid and showing this
                // state's analysis, in addition to analysis commands being shown.
                IsEditingAnalysis = ShowAnalysisCommands
                                    && active.TaskPaneAnalysis != null
                                    && active.TaskPaneAnalysis.IsValid
                                    && active.TaskPaneAnalysis.Content.Analysis == AnalysisWorksheet;
                IsEditingStudy = ShowEditStudyCommand
                                && active.TaskPaneStudy != null
                                && active.TaskPaneStudy.IsValid
                                && active.TaskPaneStudy.Content.Study == StudyWorksheet;
                IsDatasetProtected = ShowDatasetCommands && ExcelDatasetSource.IsProtected(Worksheet);
                IsProtected = (ShowStudyCommands || ShowAnalysisCommands) && ExcelAnalysisWorksheet.IsProtected(Worksheet);
                // The return command appears only when a worksheet was recorded before going to
                // the dataset and it is a different sheet from this one.
                ShowReturnToAnalysisCommand = active.ActiveWorksheetBeforeGoToDataset.IsValid && active.ActiveWorksheetBeforeGoToDataset != Worksheet;
                // These two flags test defined names on the application's active workbook and
                // active worksheet, not on this state's Worksheet.
                IsActiveWorkbookValidationTests = Excel.Application.Instance.HasActiveWorkbook && Excel.Application.Instance.ActiveWorkbook.Names.Exists("__ai3_validation");
                IsActiveWorksheetValidationAnalysis = Excel.Application.Instance.HasActiveWorkbook && Excel.Application.Instance.ActiveWorkbook.HasActiveWorksheet && Excel.Application.Instance.ActiveWorkbook.ActiveWorksheet.Names.Exists("__ai3_originalWorksheet");
				
				// Counts persisted analyses across every sheet of the workbook, or 0 for a null
				// worksheet; e.g. 1 gives WorkbookHasAnalyses true and WorkbookHasMultipleAnalyses
				// false, and 3 sets both true.
				int numAnalyses = Worksheet.IsNull ? 0 : Worksheet.Workbook.Worksheets.Count(x => ExcelAnalysisWorksheet.HasPersistedAnalysis(x));
                WorkbookHasAnalyses = numAnalyses >= 1;
                WorkbookHasMultipleAnalyses = numAnalyses >= 2;
            }

            /// <summary>
            /// Used when reading from storage: only Worksheet is taken here, from the storage being
            /// read, and ps must be an ExcelXMLPersistentStorage or the cast throws.
            /// </summary>
            private WorksheetState(PersistentStorage ps)
            {
                Worksheet = ((ExcelXMLPersistentStorage)ps).Worksheet;
            }

            public Addin Addin
            {
                // Returns the shared add-in instance, not anything specific to this worksheet.
                get { return AddinInstance; }
            }

            /// <summary>
            /// This and the following accessors return null when the worksheet has no dataset,
            /// analysis or study attached, instead of throwing.
            /// </summary>
            public Dataset Dataset
            {
                get { return DatasetSource == null ? null : DatasetSource.Dataset; }
            }

            public Analysis Analysis
            {
                get { return AnalysisWorksheet == null ? null : AnalysisWorksheet.Analysis; }
            }

            public AnalysisController AnalysisController
            {
                get { return AnalysisWorksheet == null ? null : AnalysisWorksheet.Analysis._Controller; }
            }

            public Study Study
            {
                get { return StudyWorksheet == null ? null : StudyWorksheet.Study; }
            }

            public bool IsEditingStudy { get; private set; }
            public bool IsCreatingStudy { get; private set; }

            public bool IsEditingAnalysis { get; private set; }

            private bool _isActiveWorkbookValidationTests;
            public bool IsActiveWorkbookValidationTests {
                get { return _isActiveWorkbookValidationTests; }
                set { _isActiveWorkbookValidationTests = value; }
            }

            private bool _isActiveWorksheetValidationAnalysis;
            public bool IsActiveWorksheetValidationAnalysis {
                get { return _isActiveWorksheetValidationAnalysis; }
                set { _isActiveWorksheetValidationAnalysis = value; }
            }

            public bool IsDatasetProtected { get; private set; }

            public bool IsProtected { get; private set; }
        }


        /// <summary>
        /// Holds the true-valued ribbon expressions bound to an analysis or study for one
        /// worksheet, so they can be restored on the ribbon without re-evaluating the bindings, and
        /// stored with the worksheet.
        /// </summary>
        [Persist(Name = "RibbonState")]
        public class RibbonState
        {
            /// <summary>
            /// Shared by every RibbonState; each entry records which of a control's Visible,
            /// Enabled and Pressed expressions bind to AnalysisController or Study.
            /// </summary>
            private static List<ControlStateToCache> _ribbonControlsWithState = new List<ControlStateToCache>();
                //For speed, stores a list of selected Ribbon control Ids and their binding state that can take a measurable time to evaluate each time the selection changes
            private struct ControlStateToCache
            {
                /// <summary>
                /// NoCache entries are skipped when values are captured but still visited by
                /// ApplyRibbonState, where their expressions receive false unless another control
                /// cached the same member specifier.
                /// </summary>
                public ControlStateToCache(int id, bool visible, bool enabled, bool pressed, bool noCache)
                    : this()
                {
                    Visible = visible;
                    Enabled = enabled;
                    Pressed = pressed;
                    NoCache = noCache;
                    Id = id;
                }

                public readonly int Id;
                public readonly bool Visible;
                public readonly bool Enabled;
                public readonly bool Pressed;
                public readonly bool NoCache;
            };
            /// <summary>
            /// Ribbon obtained once in Initialise; new states are bound and evaluated against it,
            /// while Apply and Reset act on whichever RibbonSet they are given.
            /// </summary>
            private static RibbonSet _ribbonApplicationCopy;
            /// <summary>
            /// Member specifiers whose expression evaluated true; absence from the set means false
            /// when restored.
            /// </summary>
            private readonly Hashset<Member> _ribbonState = new Hashset<Member>();

            [PersistMember("WorksheetState")]
            public readonly WorksheetState WorksheetState;

            public const string PropertyName = "__ai3_ribbonstate";

            /// <summary>
            /// Only worksheets with an analysis or a study capture anything; others keep an empty
            /// state. Only controls visible after binding are cached, so hidden controls'
            /// expressions are later restored as false. Pressed is only flagged in Initialise for
            /// RibbonStateButtonControl, so the cast matches.
            /// </summary>
            public RibbonState(WorksheetState worksheetState)
            {
                WorksheetState = worksheetState;
                if (worksheetState.AnalysisWorksheet != null || worksheetState.StudyWorksheet != null)
                {
                    SetRibbonBinding(_ribbonApplicationCopy, worksheetState);
                    foreach (ControlStateToCache controlStateToCache in _ribbonControlsWithState)
                    {
                        if (!controlStateToCache.NoCache)
                        {
                            RibbonControl control = _ribbonApplicationCopy.FindControl(controlStateToCache.Id);
                            if (control.IsVisible)
                            {
                                if (controlStateToCache.Visible)
                                    CacheValue(control.VisibleExpression);
                                if (controlStateToCache.Enabled)
                                    CacheValue(control.EnabledExpression);
                                if (controlStateToCache.Pressed)
                                    CacheValue(((RibbonStateButtonControl)control).PressedExpression);
                            }
                        }
                    }
                }
            }

            private RibbonState()
                : base()
            {
            }

            private RibbonState(PersistentStorage ps)
                : this()
            {
            }

            /// <summary>
            /// Must run before any RibbonState is constructed, applied or reset. A second call
            /// appends the entries again, since the list is never cleared.
            /// </summary>
            public static void Initialise()
            {
                _ribbonApplicationCopy = GetRibbon();
                foreach (var tab in _ribbonApplicationCopy.Tabs)
                {
                    foreach (var controlWithState in tab.IterateChildControls(false))
                    {
                        var visibleExpressionIsAnalysisController = IsExpressionIsBindingToAnalysisOrStudy(controlWithState.Control.VisibleExpression);
                        var enabledExpressionIsAnalysisController = IsExpressionIsBindingToAnalysisOrStudy(controlWithState.Control.EnabledExpression);
                        // The pressed expression is only checked on RibbonStateButtonControl, the
                        // only control type here that has one.
                        var pressedExpressionIsAnalysisController = controlWithState.Control is RibbonStateButtonControl && IsExpressionIsBindingToAnalysisOrStudy(((RibbonStateButtonControl)controlWithState.Control).PressedExpression);
                        if (visibleExpressionIsAnalysisController || enabledExpressionIsAnalysisController || pressedExpressionIsAnalysisController)
                            _ribbonControlsWithState.Add(new ControlStateToCache(controlWithState.Control.Id, visibleExpressionIsAnalysisController, enabledExpressionIsAnalysisController, pressedExpressionIsAnalysisController, controlWithState.NoCache));
                    }
                }
            }

            /// <summary>
            /// True when the expression exists and binds to AnalysisController or Study; a null
            /// expression counts as not binding.
            /// </summary>
            private static bool IsExpressionIsBindingToAnalysisOrStudy(Expression expression)
            {
                return (expression != null) && (expression.IsBinding(typeof(AnalysisController))
                                            || expression.IsBinding(typeof(Study)));
            }

            /// <summary>
            /// False when nothing evaluated true, in which case Store writes nothing.
            /// </summary>
            public bool HasState
            {
                get { return _ribbonState.Count > 0; }
            }

            /// <summary>
            /// Only true values are kept, keyed by member specifier, so two controls bound to the
            /// same member share one entry.
            /// </summary>
            private void CacheValue(Expression expression)
            {
                if (expression.ValueIsTrue())
                    _ribbonState.Add(new Member(expression.MemberSpecifier));
            }

            /// <summary>
            /// Passing enabled as false forces every cached Enabled expression to false, while
            /// Visible and Pressed are still restored from the cache. Values are set without change
            /// notification.
            /// </summary>
            internal void ApplyRibbonState(RibbonSet ribbon, bool enabled)
            {
                foreach (ControlStateToCache controlStateToCache in _ribbonControlsWithState)
                {
                    RibbonControl control = ribbon.FindControl(controlStateToCache.Id);
                    if (controlStateToCache.Visible)
                        RestoreCachedValue(control.VisibleExpression);
                    if (controlStateToCache.Enabled)
                        RestoreCachedValue(control.EnabledExpression, enabled);
                    if (controlStateToCache.Pressed)
                        RestoreCachedValue(((RibbonStateButtonControl)control).PressedExpression);
                }
            }

            /// <summary>
            /// Discards the cache for these controls by making each bound expression read its value
            /// again from its binding.
            /// </summary>
            internal void ResetRibbonState(RibbonSet ribbon)
            {
                foreach (ControlStateToCache controlStateToCache in _ribbonControlsWithState)
                {
                    RibbonControl control = ribbon.FindControl(controlStateToCache.Id);
                    if (controlStateToCache.Visible)
                        control.VisibleExpression.RereadValue();
                    if (controlStateToCache.Enabled)
                        control.EnabledExpression.RereadValue();
                    if (controlStateToCache.Pressed)
                        ((RibbonStateButtonControl)control).PressedExpression.RereadValue();
                }
            }

            /// <summary>
            /// Example: if the expression's specifier was cached, it becomes true; if not cached,
            /// or enabled is false, it becomes false.
            /// </summary>
            private void RestoreCachedValue(Expression expression, bool enabled = true)
            {
                string memberSpecifier = expression.MemberSpecifier;
                bool result = enabled ? _ribbonState.Contains(new Member(memberSpecifier)) : false;
                expression.SetValueNoNotifyChange(result);
            }


            /// <summary>
            /// Returns null and writes nothing when no value was cached; otherwise serializes this
            /// state under PropertyName on the worksheet, tagged with PersistVersion.
            /// </summary>
            public PersistentStorage Store()
            {
                if (HasState)
                {
                    using (var storage = ExcelXMLPersistentStorage.Create(WorksheetState.Worksheet, PropertyName, "RibbonState", PersistVersion))
                    {
                        storage.Serialize(this);
                        storage.Flush();
                        return storage;
                    }
                }
                return null;
            }

            /// <summary>
            /// Returns null for a null worksheet or when nothing is stored under PropertyName.
            /// </summary>
            public static RibbonState Restore(Worksheet worksheet)
            {
                if (!worksheet.IsNull)
                {
                    using (var storage = ExcelXMLPersistentStorage.Open(worksheet, PropertyName, "RibbonState", false))
                    {
                        if (storage != null)
                        {
                            RibbonState state = storage.Deserialize<RibbonState>(null);
                            // Only state stored with persisted version 147 is disabled, and only
                            // when the worksheet has no source worksheet; any other version comes
                            // back enabled.
                            state.WorksheetState.Enabled = storage.PersistentVersion != 147 || !ExcelAnalysisWorksheet.GetSourceWorksheet(worksheet).IsNull;
                            return state;
                        }
                    }
                }
                return null;
            }

            /// <summary>
            /// The getter returns a copy of the set; the setter adds to the existing set without
            /// clearing it first.
            /// </summary>
            [PersistMember("Members")]
            private List<Member> PersistAs
            {
                get { return new List<Member>(_ribbonState); }
                set { CollectionHelpers.AddRange(_ribbonState, value); }
            }

            /// <summary>
            /// Value type compared and hashed by Specifier, so it can serve as a key in the cached
            /// set; a null specifier hashes to 0.
            /// </summary>
            [Persist(Name = "Member")]
            public struct Member
            {
                private string _specifier;

                public Member(string specifier)
                    : this() 
                {
                   _specifier = specifier;
                }

                [PersistMember("Specifier")]
                public string Specifier
                {
                    get { return _specifier; }
                    // Rewrites both prefixes to IxmeRa.Analyses so those specifiers compare
                    // equal to current ones. The constructor sets the field directly and skips
                    // this, so only values assigned through the property are rewritten.
                    set
                    {
                        _specifier = value
                            .Replace("IxmeRa.MethodValidation.", "IxmeRa.Analyses.")
                            .Replace("IxmeRa.Standard.", "IxmeRa.Analyses.");
                    }
                }

                /// <summary>
                /// Ordinal comparison of specifiers; two null specifiers compare equal.
                /// </summary>
                public bool Equals(Member other)
                {
                    return string.Equals(Specifier, other.Specifier);
                }

                public override int GetHashCode()
                {
                    return Specifier == null ? 0 : Specifier.GetHashCode();
                }

                public override bool Equals(object obj)
                {
                    return obj is Member && Equals((Member)obj);
                }
            }
        }

        /// <summary>
        /// A worksheet can be attached to many States
        /// A State can be associated with a task pane
        /// </summary>
        public partial class State : IDisposable
        {
            /// <summary>
            /// Read by WorksheetState.UpdateCommands to decide whether the return-to-analysis
            /// command is shown.
            /// </summary>
            internal Worksheet ActiveWorksheetBeforeGoToDataset;

            public bool DatasetWorksheetWasActive;

            /// <summary>
            /// Wraps the study in an ExcelStudyWorksheet and takes its analysis controller before
            /// SetupAnalysisWorksheets runs.
            /// </summary>
            public State(Study study)
            {
                Study = new ExcelStudyWorksheet(study);
                AnalysisController = study.AnalysisController;
                SetupAnalysisWorksheets();
            }

            public State(ExcelDatasetSource ds)
            {
                DatasetSource = ds;
            }

            public State()
            {
            }

            /// <summary>
            /// Chooses in order: the study's sheet when it is not null, then the first analysis
            /// worksheet, then the dataset's sheet.
            /// </summary>
            internal Worksheet SourceWorksheet
            {
                get
                {
                    if (Study != null)
                    {
                        if (!Study.Worksheet.IsNull)
                            return Study.Worksheet;
                    }
                    if (AnalysisWorksheets.Count > 0)
                        return AnalysisWorksheets[0].Worksheet;
                    return DatasetSource.Worksheet;
                }
            }

            /// <summary>
            /// False when the state has no dataset, regardless of the sheet passed.
            /// </summary>
            public bool IsDatasetWorksheet(Worksheet sheet)
            {
                return DatasetSource != null && DatasetSource.Worksheet == sheet;
            }

            /// <summary>
            /// False when the state has no study, regardless of the sheet passed.
            /// </summary>
            public bool IsStudyWorksheet(Worksheet sheet)
            {
                return Study != null && Study.Worksheet == sheet;
            }
        }
        #endregion

        /// <summary>
        /// Recolours four glyph images; each call names the tint currently in the file and the tint
        /// to write, and only the green glyph gets a different new tint.
        /// </summary>
        private void TransformGlyphBitmap()
        {
            TransformGlyphBitmap("glyphg.png", Color.FromArgb(55, 158, 78), Color.FromArgb(24, 171, 80));
            TransformGlyphBitmap("glyphb.png", Color.FromArgb(30, 139, 205), Color.FromArgb(30, 139, 205));
            TransformGlyphBitmap("glyphr.png", Color.FromArgb(237, 61, 59), Color.FromArgb(237, 61, 59));
            TransformGlyphBitmap("glyphblack.png", Color.FromArgb(58, 58, 56), Color.FromArgb(58, 58, 56));
        }

        /// <summary>
        /// Blends background B and foreground X with weight P, raising to and from power G; with G
        /// at 1 this is a linear mix, rounded up and capped at 255. Example: X=0, B=247, P=0.5
        /// gives 123.5, returned as 124.
        /// </summary>
        private int GammaCorrected(int X, int B, float P)
        {
            //Correct gamma

            float G = 1.000F;
            double intensity = Math.Pow(Math.Pow(B, G) * (1.000F - P) + Math.Pow(X, G) * P, (1 / G));
            return (int)Math.Min(Math.Ceiling(intensity), 255);
        }

        /// <summary>
        /// Searches background values 0 to 254 for the one that, blended with O at opacity trans,
        /// reproduces X; returns -1 when none matches.
        /// </summary>
        private int CtoR(int X, int O, int trans)
        {
            //Calculate Blue Channel of Unknown Pixel from Composited and Original Pixels
            //Note: The original pixel has to be full colour (full opacity/trans)

            //translate 0-255 to 0 - 1
            float P = trans / (float)255.0;

            for (int B = 0; B < 255; B++)
            {
                if (GammaCorrected(O, B, P) == X)
                    return B;
            }

            // this is unlikely to happen

            return -1;

        }

        /// <summary>
        /// Flattens a translucent colour onto an opaque background channel by channel, using the
        /// colour's alpha as the blend weight; the result is fully opaque.
        /// </summary>
        private Color CalculateSolidColorFromTransparentColor(Color color, Color background)
        {
            float P = color.A / 255F;
            int r = GammaCorrected(color.R, background.R, P);
            int g = GammaCorrected(color.G, background.G, P);
            int b = GammaCorrected(color.B, background.B, P);

            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Reads the glyph from the e: drive and saves the result there with "final" prefixed to
        /// its name.
        /// </summary>
        private void TransformGlyphBitmap(string name, Color colTint, Color colNewTint)
        {
            var bitmap = new Bitmap(Image.FromFile(@"e:\" + name));

            var colNeutral = Color.FromArgb(247, 247, 247);

            // Entry i is the old tint at alpha i composited over the neutral background, so lower
            // indices give colours closer to that background.
            Color[] opacityKeyedColList = new Color[256];
            for (int i = 0; i < 256; i++)
            {
                opacityKeyedColList[i] = CalculateSolidColorFromTransparentColor(Color.FromArgb(i, colTint), colNeutral);
            }

            for (int y = 0; y < bitmap.Height; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    Color col = bitmap.GetPixel(x, y);
                    // Every pixel starts transparent; white and fully transparent pixels stay that
                    // way.
                    bitmap.SetPixel(x, y, Color.Transparent);
                    if (col != Color.White && col.A != 0)
                    {
                        // Steps alpha down from 255 while the table entry is no lighter than the
                        // pixel in every channel, keeping the last alpha reached (never below 2).
                        // Example: a pixel equal to the solid old tint stops at 255, since entry
                        // 254 is already lighter.
                        for (int i = 255; i > 1; i--)
                        {
                            if (opacityKeyedColList[i].R > col.R || opacityKeyedColList[i].G > col.G || opacityKeyedColList[i].B > col.B)
                                break;
                            var newCol = Color.FromArgb(i, colNewTint);
                            bitmap.SetPixel(x, y, newCol); // Calculate alpha value based on the transparent point in list
                        }
                    }
                }
            }
            bitmap.Save(@"e:\final" + name, System.Drawing.Imaging.ImageFormat.Png);
        }

        #region Public

        #region Activate

        /// <summary>
        /// Forwards the section to the analysis task pane's UI only when that pane exists and is
        /// visible; otherwise nothing happens.
        /// </summary>
        public override void Activate(string section, bool uIonly)
        {
            if (Active.TaskPaneAnalysis != null && Active.TaskPaneAnalysis.Visible)
                Active.TaskPaneAnalysis.Content.UI.Activate(section);
        }
        #endregion

        #endregion
    }
}
