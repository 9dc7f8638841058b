using System;
using System.Collections.Generic;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using XlBuiltInDialog = Microsoft.Office.Interop.Excel.XlBuiltInDialog;

namespace IxmeRa.ExcelAddin
{
    /// <summary>
    /// The add-in's UI state (the state of the active worksheet, its task panes and the ribbon
    /// bound to it), the recalculation of a state's analyses, the filter of the active dataset,
    /// printing in black and white, the settings and the variable commands of the task panes
    /// (IIxmeRaApplication).
    /// </summary>
    public partial class Addin
    {
        #region Settings

        /// <summary>
        /// The add-in's settings (Properties.Settings.Default).
        /// </summary>
        static Properties.Settings Settings
        {
            get { return Properties.Settings.Default; }
        }

        /// <summary>
        /// Reports print in black and white rather than in colour (a setting).
        /// </summary>
        public bool PrintBlackWhite
        {
            get { return Settings.PrintBlackWhite; }
            set
            {
                Settings.PrintBlackWhite = value;
                Settings.Save();
            }
        }

        /// <summary>
        /// One file of the help for each licence edition, indexed by the edition (Licence.Editions
        /// as int): format takes the edition's name. Without an edition (no licence) the help
        /// covers every feature, as Ultimate's does.
        /// </summary>
        static string[] EditionHelpFiles(string format)
        {
            var files = new List<string>();
            foreach (Licence.Editions edition in Enum.GetValues(typeof(Licence.Editions)))
                files.Add(string.Format(format, edition == Licence.Editions.None ? Licence.Editions.Ultimate : edition));
            return files.ToArray();
        }

        #endregion

        #region UI state

        /// <summary>
        /// A ribbon command takes its arguments from here by type: the add-in, the active worksheet's
        /// state and its dataset, analysis, controller and study (e.g. a static Create* action on a
        /// controller takes the active Dataset).
        /// </summary>
        public override object[] GetActionContext()
        {
            var ws = ActiveWorksheetState;
            return ws == null ? new object[] { this }
                : new object[] { this, ws, ws.Dataset, ws.Analysis, ws.AnalysisController, ws.Study };
        }

        /// <summary>
        /// The state of Excel's active worksheet as UpdateUIState last worked it out: what it
        /// holds of the active state (dataset, analysis, study) and which commands it offers.
        /// </summary>
        public WorksheetState ActiveWorksheetState
        {
            get { return _activeWorksheetState; }
        }

        /// <summary>
        /// Brings the UI up to Excel's active worksheet: ActiveWorksheetState is worked out again
        /// against the active state, only the task panes that belong to the worksheet show, and the
        /// ribbon is bound to it, so its controls read their states again. On a worksheet with
        /// stored analyses that the active state does not hold, the ribbon shows the state stored
        /// with them (RibbonState) without restoring them. Waits for the start-up work first, as
        /// the ribbon is built there.
        /// </summary>
        public void UpdateUIState()
        {
            Worksheet worksheet = Excel.Application.Instance == null ? Worksheet.Null : Excel.Application.Instance.ActiveWorksheet;
            var worksheetState = new WorksheetState(worksheet, Active);
            RibbonState stored = null;
            if (worksheetState.AnalysisWorksheet == null && worksheetState.StudyWorksheet == null && ExcelAnalysisWorksheet.HasPersistedAnalysis(worksheet))
            {
                stored = RibbonState.Restore(worksheet);
                if (stored != null)
                {
                    worksheetState = stored.WorksheetState;
                    worksheetState.UpdateCommands(Active);
                }
            }
            _activeWorksheetState = worksheetState;
            if (Excel.Application.Instance != null)
                Active.ShowActiveTaskPanes(worksheet, worksheetState);

            EnsureInitialiseComplete();
            if (_ribbonApplication != null)
            {
                if (_cachedRibbonState != null && stored == null)
                    _cachedRibbonState.ResetRibbonState(_ribbonApplication);
                SetRibbonBinding(_ribbonApplication, worksheetState);
                // The ribbon reads its dynamic members (an analysis's AnalysisCategorical, ...) again
                // only when its context changes, so each change of the bound analysis (an option set,
                // a Calculate) is told to it as one.
                if (_ribbonAnalysis != null)
                    _ribbonAnalysis.ModifiedChanged -= RibbonAnalysisChanged;
                if ((_ribbonAnalysis = worksheetState.Analysis) != null)
                    _ribbonAnalysis.ModifiedChanged += RibbonAnalysisChanged;
                if (stored != null)
                    stored.ApplyRibbonState(_ribbonApplication, worksheetState.Enabled);
                _ribbonApplication.InvalidateAll();
            }
            _cachedRibbonState = stored;
        }

        /// <summary>
        /// The analysis the ribbon is bound to; a change of it rereads the ribbon's context.
        /// </summary>
        Analyses.Analysis _ribbonAnalysis;

        void RibbonAnalysisChanged(object sender, EventArgs e)
        {
            _ribbonApplication.Expression.SetValueNotifyChange(_ribbonApplication.Expression.Value, false);
        }

        /// <summary>
        /// Forgets the ribbon state shown from a worksheet's store, and brings the UI up to the
        /// worksheet active now (a worksheet or window was left).
        /// </summary>
        void ResetUIState()
        {
            if (_cachedRibbonState != null && _ribbonApplication != null)
                _cachedRibbonState.ResetRibbonState(_ribbonApplication);
            _cachedRibbonState = null;
            UpdateUIState();
        }

        /// <summary>
        /// Binds the ribbon's controls to the worksheet state: the ribbon's context (its root
        /// expression, which the controls' actions and states are read through) becomes it.
        /// </summary>
        static void SetRibbonBinding(RibbonSet ribbon, WorksheetState worksheetState)
        {
            ribbon.Expression.Value = worksheetState;
        }

        /// <summary>
        /// Repaints the open task panes (after the theme changed their colours).
        /// </summary>
        void Redraw()
        {
            if (Active.TaskPaneDataset != null)
                Active.TaskPaneDataset.Invalidate();
            if (Active.TaskPaneAnalysis != null)
                Active.TaskPaneAnalysis.Invalidate();
            if (Active.TaskPaneStudy != null)
                Active.TaskPaneStudy.Invalidate();
        }

        #endregion

        #region Analyses

        /// <summary>
        /// Computes every shown analysis of the state again, writes its report and stores the state
        /// in the workbook. With newWorksheets each report goes to a new worksheet added right
        /// after its current one, named as it with " V" added (a validation copy), and the current
        /// one stays as the analysis's WorksheetPrevious; otherwise the reports are written again
        /// where they are (an analysis without a worksheet gets one).
        /// </summary>
        void RecalculateAnalysis(State state, bool newWorksheets)
        {
            using (Excel.Application.DisableScreenUpdate(true))
            {
                foreach (ExcelAnalysisWorksheet analysisWorksheet in state.AnalysisWorksheets)
                {
                    if (analysisWorksheet.Analysis == null || !analysisWorksheet.Analysis.Show)
                        continue;
                    string name = analysisWorksheet.HasOutputWorksheet ? analysisWorksheet.Worksheet.Name : null;
                    if (newWorksheets)
                        analysisWorksheet.CreateOutputWorksheet();
                    analysisWorksheet.Compute();
                    if (newWorksheets && name != null)
                        analysisWorksheet.Worksheet.SetNameUnique(name + " V");
                }
                Store(state);
            }
        }

        /// <summary>
        /// Saves the workbook, closes it and opens it again from its file, so what follows reads
        /// the workbook as it was stored. The active state is let go first (its task panes close
        /// without asking), as it may hold worksheets of the workbook.
        /// </summary>
        Workbook ReopenWorkbook(Workbook workbook)
        {
            string fullName = workbook.FullName;
            Active = new State();
            using (Excel.Application.DisableEvents())
            {
                workbook.Save();
                workbook.Close(false);
            }
            return Excel.Application.Instance.OpenWorkbook(fullName);
        }

        /// <summary>
        /// Turns the AutoFilter of the active dataset on, so its drop-downs show for the user to
        /// filter the rows by, or, with off, turns it off, which shows every row again. A dataset
        /// already in that state is left alone.
        /// </summary>
        void ToggleFilter(bool off)
        {
            ExcelDatasetSource datasetSource = Active.DatasetSource;
            if (datasetSource == null)
                return;
            if (off)
            {
                if (datasetSource.Worksheet.IsFiltered)
                    datasetSource.Worksheet.SetFiltered(false);
            }
            else if (!datasetSource.Worksheet.IsFiltered)
            {
                datasetSource.FilterAppliedRange.AutoFilter();
            }
        }

        #endregion

        #region IIxmeRaApplication

        // A variable's scale, categories, their sort order and their colours and symbols are
        // edited in the dataset task pane; these open it on the variable, in the part for each.

        public void ShowEditScale(Variable var)
        {
            ShowVariableInDatasetTaskPane(var, "Scale");
        }

        public void ShowEditCategories(Variable var)
        {
            ShowVariableInDatasetTaskPane(var, "Categories");
        }

        public void ShowChangeSortOrder(Variable var)
        {
            ShowVariableInDatasetTaskPane(var, "SortOrder");
        }

        public void ShowAssignColorSymbol(Variable var)
        {
            ShowVariableInDatasetTaskPane(var, "ColorsSymbols");
        }

        /// <summary>
        /// Selects the data of the variables (of the variable a transformed one transforms) and
        /// opens Excel's number format dialog on it; the variables then take the format chosen.
        /// </summary>
        public void ShowNumberFormat(Variables operateOnVariable)
        {
            Range range = null;
            var datasetSources = new List<ExcelDatasetSource>();
            foreach (Variable variable in operateOnVariable)
            {
                var source = (ExcelVariableSource)(variable is TransformedVariable ? ((TransformedVariable)variable).UnderlyingVariable : variable).Source;
                range += source.DataRange;
                if (!datasetSources.Contains(source.DatasetSource))
                    datasetSources.Add(source.DatasetSource);
            }
            if (range != null)
            {
                using (Excel.Application.DisableEvents())
                {
                    range.Select();
                }
                Excel.Application.Instance.ShowDialog(XlBuiltInDialog.xlDialogFormatNumber);
                datasetSources.ForEach(datasetSource => datasetSource.DropCache());
            }
        }

        /// <summary>
        /// The ribbon's Dataset command (after its pre-action has activated the dataset at the
        /// active cell): shows the dataset task pane of the active state.
        /// </summary>
        public void ShowDatasetTaskPane()
        {
            using (SetStatus(Properties.Resources.ShowDatasetTaskPaneStatus, false))
            {
                Active.ShowDatasetTaskPane();
            }
        }

        /// <summary>
        /// Opens the dataset task pane of the active state on the variable, with the part section
        /// of the pane open.
        /// </summary>
        void ShowVariableInDatasetTaskPane(Variable var, string section)
        {
            Active.ShowDatasetTaskPane();
            Active.TaskPaneDataset.Content.SetActiveVariable(var, true);
            Active.TaskPaneDataset.Content.UI.Activate(section);
        }

        #endregion
    }
}
