/*
 * Handles the add-in's ribbon commands and Excel events, and stores and restores analysis state in
 * workbook worksheets. Store writes the dataset, the analysis controller, an optional filter and
 * the analysis worksheets into XML storage on each worksheet. Restore reads them back in the same
 * order and branches on the stored version. Navigation, printing, protection and deletion commands
 * act on the shared Active state and the active worksheet, and the sheet and workbook events keep
 * that state and the UI in step. Licence commands and properties query LicenceManager and announce
 * every change with one batch of property notifications.
 */
using System;
using System.Windows.Forms;
using System.Web.Services.Protocols;
using System.IO;

// ReSharper disable CheckNamespace

namespace IxmeRa.ExcelAddin
{
    using Analyses;
    using Core;
    using Excel;
    using Properties;
    using Services;
    using Stdlib;
    using Stdlib.Collections;
    using Stdlib.COM;
    using Stdlib.Debugging;
    using Stdlib.Persistence;
    using Stdlib.Testing;
    using Microsoft.Office.Core;
    using Stdlib.UI;
    using UI;
    using IxmeRa.UI.Windows;
    using Licence = IxmeRa.Services.Licence;
    using Resources = IxmeRa.ExcelAddin.Properties.Resources;

    public partial class Addin : ApplicationBase, IExcelAddin, IIxmeRaApplication, IDTExtensibility2, IRibbonExtensibility, ICustomTaskPaneConsumer
    {
        /// <summary>
        /// Writes the state into every worksheet it iterates, in a fixed order: dataset,
        /// controller, the filter when present, then every analysis worksheet. Restore reads in
        /// this same order, so the two must change together. Nothing is written when there is no
        /// analysis controller.
        /// </summary>
        internal static void Store(State state)
        {
            // One storage object comes from the dataset source and is handed to the XML storage of
            // every worksheet.
            var storage = state.DatasetSource.Store();

            if (state.AnalysisController != null)
            {
                foreach (var workSheet in state.IterateWorksheets())
                {
                    // The storage name and root element depend on whether the state has a study.
                    // PersistVersion is written so that Restore can pick the layout to read.
                    using (
                        var excelStorage = ExcelXMLPersistentStorage.Create(workSheet,
                                                                            state.Study != null ? "__ai3_study" : "__ai3_report",
                                                                            state.Study != null ? "Study" : "Report", PersistVersion,
                                                                            storage))
                    {
                        excelStorage.Serialize(state.DatasetSource.Dataset);
                        excelStorage.Serialize(state.AnalysisController);
                        // The filter is written only under the save option that includes filters.
                        // Restore checks the same option before it reads a filter.
                        if (state.AnalysisController.SaveFilter == AnalysisController.SaveFilterOptions.AllDataIncludingFilters)
                        {
                            excelStorage.Serialize(state.DatasetSource.Filter);
                        }
                        state.AnalysisWorksheets.ForEach(excelStorage.Serialize);
                        // Flush is called while the storage is still open, before the ribbon state
                        // is stored and before disposal.
                        excelStorage.Flush();

                        // Ribbon state is saved alongside the analysis only when the add-in is
                        // interactive.
                        if (IsInteractive)
                        {
                            new RibbonState(new WorksheetState(workSheet, state)).Store();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves only the ribbon state for each worksheet, whatever IsInteractive is, and persists
        /// no analysis data.
        /// </summary>
        private static void StoreRibbonState(State state)
        {
            foreach (var workSheet in state.IterateWorksheets())
            {
                new RibbonState(new WorksheetState(workSheet, state)).Store();
            }
        }

        /// <summary>
        /// Rebuilds a State from the report storage on the source worksheet behind the range's
        /// sheet. When no report is stored, the range is scanned for a new dataset source instead.
        /// activeDataset lets an already open, matching source be reused rather than duplicated.
        /// </summary>
        private static State Restore(Range range, ExcelDatasetSource activeDataset)
        {
            var sourceSheet = ExcelAnalysisWorksheet.GetSourceWorksheet(range.Worksheet);

            // A null result means no report is persisted on this source sheet.
            var storage = ExcelXMLPersistentStorage.Open(sourceSheet, "__ai3_report", "Report", true);
            if (storage == null)
            {
                return new State(ExcelDatasetSource.Scan(range));
            }

            // The dataset is read first because Store writes it first, and the later reads are
            // resolved against it.
            var dataset = storage.Deserialize<Dataset>();
            // The variables are restored into the source's dataset: the analysis is restored against it.
            dataset = ((ExcelDatasetSource)dataset.Source).Dataset;
            // When the stored source matches the active one, the active dataset object is used.
            // The controller, filter and worksheets then bind to the dataset that is already open.
            if (activeDataset != null && activeDataset.IsSame((ExcelDatasetSource)dataset.Source))
            {
                dataset = activeDataset.Dataset;
            }

            var state = new State((ExcelDatasetSource)dataset.Source);
            // Version 145 and later hold the controller and a list of worksheets. The filter is
            // read only from version 164 on. For example, with version 150 and the option that
            // includes filters, no filter is read.
            if (storage.PersistentVersion >= 145)
            {
                state.AnalysisController = Convert(storage.Deserialize<AnalysisController>(dataset));
                // The SaveFilter tested here has passed through Convert, which copies it onto any
                // converted controller.
                if (storage.PersistentVersion >= 164 && state.AnalysisController.SaveFilter == AnalysisController.SaveFilterOptions.AllDataIncludingFilters)
                {
                    state.DatasetSource.Filter = storage.Deserialize<ExcelDatasetSource.ExcelFilter>(dataset);
                }
                state.AnalysisWorksheets.AddRange(storage.DeserializeMultiple<ExcelAnalysisWorksheet>(dataset));
            }
            else
            {
                // Older layouts hold a single worksheet. From version 121 it is stored before the
                // controller and is rebound to the source sheet. Before 121 it is built from the
                // source sheet alone. Either way it shows the controller's first analysis.
                ExcelAnalysisWorksheet worksheet;
                if (storage.PersistentVersion >= 121)
                {
                    worksheet = storage.Deserialize<ExcelAnalysisWorksheet>();
                    worksheet.Worksheet = sourceSheet;
                }
                else
                {
                    worksheet = new ExcelAnalysisWorksheet(null, sourceSheet);
                }
                state.AnalysisController = Convert(storage.Deserialize<AnalysisController>(dataset));
                worksheet.Analysis = state.AnalysisController._Analyses[0];
                state.AnalysisWorksheets.Add(worksheet);
            }

            // Freshly loaded objects are marked unmodified, so loading by itself does not count as
            // an edit.
            if (state.Study != null)
            {
                state.Study.Study.Modified = false;
            }

            if (state.AnalysisController != null)
                state.AnalysisController.Modified = false;

            // The analysis worksheets are set up only after all of them are added and the modified
            // flags are cleared.
            state.SetupAnalysisWorksheets();

            return state;
        }

        /// <summary>
        /// A controller that implements IAnalysisControllerConversion is replaced by the one its
        /// Convert returns, and SaveFilter is carried over because Restore reads it next. Any other
        /// controller is returned unchanged.
        /// </summary>
        private static AnalysisController Convert(AnalysisController ac)
        {
            if (ac is IAnalysisControllerConversion conversion)
            {
                AnalysisController controller = conversion.Convert();
                controller.SaveFilter = ac.SaveFilter;
                return controller;
            }

            return ac;
        }

        /// <summary>
        /// Requires an active controller. It gets or creates a worksheet for the current analysis,
        /// links it to the dataset worksheet, activates the dataset sheet and opens the analysis
        /// pane on the new worksheet. The status message stays up until the using block ends.
        /// </summary>
        public void CloneReport()
        {
            // Must be editing an analysis

            Verify.Assert(Active.AnalysisController != null);
            using (SetStatus(Resources.CloneAnalysisStatus, false))
            {
                Active.ResetWorksheetsForAnalyses();

                var newWorksheet = Active.GetOrCreateWorksheetForAnalysis(ActiveWorksheetState.Analysis);
                Active.AssociateAnalysisWithWorksheet(Active.DatasetSource.Worksheet, newWorksheet, false);

                Active.DatasetSource.Worksheet.Activate();

                Active.ShowAnalysisTaskPane(newWorksheet, true);
                Active.TaskPaneAnalysis.Content.SetApplyButtonText();
            }
        }

        public void ShowAnalysisTaskPane()
        {
            // The text passed here is appended to the error message if the saved filter fails to
            // apply.
            ShowOrHideAnalysisTaskPane(true, "\n\nCheck the filter is as you expect before you click Recalculate.");
        }

        /// <summary>
        /// Requires an analysis worksheet on the active sheet. Deleted analyses are hidden only
        /// when the pane is absent or hidden. The controller is synchronised before the pane is
        /// shown or hidden. Returns false only when the saved filter failed to apply.
        /// </summary>
        private bool ShowOrHideAnalysisTaskPane(bool show, string failHelp)
        {
            Verify.Assert(ActiveWorksheetState.AnalysisWorksheet != null);

            using (SetStatus(Resources.ShowAnalysisTaskPaneStatus, false))
            {
                if (Active.TaskPaneAnalysis == null || !Active.TaskPaneAnalysis.Visible)
                {
                    Active.HideDeletedAnalyses();
                }

                Active.AnalysisController.Synchronise();
                Active.ShowAnalysisTaskPane(ActiveWorksheetState.AnalysisWorksheet, show);

                return ApplySavedAutoFilter(Active, failHelp);
            }
        }

        /// <summary>
        /// Runs only when filters are saved and one exists. Applying it changes which rows are
        /// visible, so the controller's cache is dropped. A filter exception is shown with failHelp
        /// appended and gives false. Other exceptions propagate. When there is nothing to apply,
        /// the result is true.
        /// </summary>
        private static bool ApplySavedAutoFilter(State state, string failHelp)
        {
            if ((state.AnalysisController.SaveFilter == AnalysisController.SaveFilterOptions.AllDataIncludingFilters) && state.DatasetSource.Filter != null)
            {
                using (SetStatus("Applying saved filter...", false))
                {
                    try
                    {
                        state.DatasetSource.Filter.Apply();
                        state.AnalysisController.DropCache();
                    }
                    catch (ExcelDatasetSource.ExcelFilterException ex)
                    {
                        IxmeRaMessageBox.Show(ex.Message + " " + failHelp, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }
            }

            return true;
        }

        public void ShowStudyTaskPane()
        {
            // The study pane can be shown only when the active worksheet has a study worksheet.
            Verify.Assert(ActiveWorksheetState.StudyWorksheet != null);

            using (SetStatus(Resources.ShowStudyTaskPaneStatus, false))
            {
                Active.ShowStudyTaskPane();
            }
        }

        /// <summary>
        /// Throws a user exception when the active licence lacks the feature. The free-trial
        /// wording is used when the licence state is FreeTrial. The message names the products that
        /// offer the feature and the product currently licensed.
        /// </summary>
        private static void CheckLicensed(Licence.Features licenceRequired)
        {
            if (!LicenceManager.Active.Supports(licenceRequired))
            {
                throw new ApplicationUserException(string.Format(LicenceManager.Active.State == Licence._States.FreeTrial
                                                                     ? Resources.LicenceFeatureNotAvailableInFreeTrial
                                                                     : Resources.LicenceFeatureNotAvailable,
                                                                 LicenceManager.DescribeSupportingProducts(licenceRequired),
                                                                 LicenceManager.DescribeProduct(LicenceManager.Active.LicencedFeatures)
                                                   ));
            }
        }

        public void ApplySavedFilter()
        {
            // With show false the pane is not displayed, but the saved filter is still applied.
            // The calls below run even if applying it failed.
            ShowOrHideAnalysisTaskPane(false, "\n\nCheck the filter is as you expect before you continuing.");

            GotoDataset();
            ToggleFilter(false);
        }

        public void GotoDataset()
        {
            // The state is rebuilt from the active cell. The current dataset source is passed so
            // that a matching source is reused.
            var state = Restore(Application.Instance.ActiveCell, Active.DatasetSource);
            GotoDatasetWorksheet(state);
        }

        public void GotoDatasetAndApplyFilter()
        {
            // Uses the current Active state directly, without restoring from storage.
            GotoDatasetWorksheet(Active);
            ToggleFilter(false);
        }

        /// <summary>
        /// Events are disabled while the dataset sheet is activated, so the sheet handlers do not
        /// fire. State is then updated explicitly, and the sheet that was active before is
        /// remembered for GotoReport.
        /// </summary>
        private void GotoDatasetWorksheet(State state)
        {
            Verify.Assert(state != null && state.DatasetSource != null);

            var active = Application.Instance.ActiveWorksheet;
            using (Application.DisableEvents())
            {
                state.DatasetSource.Activate();
            }
            UpdateActiveWorksheetState();

            Active.ActiveWorksheetBeforeGoToDataset = active;
        }

        public void GotoStudy()
        {
        }

        /// <summary>
        /// Returns to the remembered sheet only if it is still valid. The memory is then cleared so
        /// a second call does not jump again.
        /// </summary>
        public void GotoReport()
        {
            if (Active.ActiveWorksheetBeforeGoToDataset.IsValid)
            {
                using (Application.DisableEvents())
                {
                    Active.ActiveWorksheetBeforeGoToDataset.Activate();
                }
            }
            UpdateActiveWorksheetState();
            Active.ActiveWorksheetBeforeGoToDataset = Worksheet.Null;
        }

        /// <summary>
        /// Sets black-and-white output from PrintBlackWhite before previewing. Any failure is
        /// passed to Exceptions.Report and not rethrown.
        /// </summary>
        public void PrintReport()
        {
            try
            {
                ExcelAnalysisWorksheet.SetBlackWhite(Application.Instance.ActiveWorksheet, PrintBlackWhite);
                Application.Instance.ActiveWorksheet.PrintPreview();
            }
            catch (Exception ex)
            {
                Exceptions.Report(ex);
            }
        }

        public void ProtectDataset()
        {
            var dlg = new ProtectDialog();
            // The sheet is protected only when the dialog returns OK, using the password it
            // collected.
            if (dlg.ShowDialog(MainWindow) == DialogResult.OK)
            {
                ExcelDatasetSource.Protect(Application.Instance.ActiveWorksheet, dlg.Password);
            }
        }

        public void UnprotectDataset()
        {
            // Unprotects the active worksheet, passing a null password.
            ExcelDatasetSource.Unprotect(Application.Instance.ActiveWorksheet, null);
        }

        public void SignOff()
        {
            // The report's worksheets are protected; with the setting, by a password asked for.
            var dlg = new ProtectDialog();
            // The dialog appears only when the setting is on, and cancelling it skips protection.
            // With the setting off, every linked sheet is protected with a null password. The UI
            // state is updated in either case.
            if (!Settings.SignOffWithPassword || dlg.ShowDialog(MainWindow) == DialogResult.OK)
                foreach (var sheet in ExcelAnalysisWorksheet.GetLinkedAnalysisWorksheets(Application.Instance.ActiveWorksheet))
                    sheet.Protect(Settings.SignOffWithPassword ? dlg.Password : null);
            UpdateUIState();
        }

        public void RemoveSignOff()
        {
            ExcelAnalysisWorksheet.RemoveSignOff(Application.Instance.ActiveWorksheet);
        }

        public void PrintReportColour()
        {
            PrintBlackWhite = false;
            FirePropertyChanged("PrintBlackWhite");
            PrintReport();
        }

        public void PrintReportBlackWhite()
        {
            PrintBlackWhite = true;
            FirePropertyChanged("PrintBlackWhite");
            PrintReport();
        }

        public void DeleteReport()
        {
            var ws = Application.Instance.ActiveWorksheet;
            // On the dataset's worksheet (which shows the analysis made from it) the analysis is
            // its output worksheet's: the dataset stays.
            var shown = Active.GetAnalysisForWorksheet(ws);
            if (!ExcelAnalysisWorksheet.HasPersistedAnalysis(ws) && shown != null && shown.HasOutputWorksheet)
                ws = shown.Worksheet;
            // Every worksheet linked to the analysis is deleted together. The prompt warns about
            // this when there is more than one.
            var sheets = ExcelAnalysisWorksheet.GetLinkedAnalysisWorksheets(ws);
            if (!PromptBeforeDelete || IxmeRaMessageBox.Show("Do you want to delete the analysis?" + (sheets.Count > 1 ? "\n\nAll the worksheets for the analysis will be removed." : ""), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                // Every sheet is checked before any sheet is deleted.
                foreach (var sheet in sheets)
                    ExcelAnalysisWorksheet.CheckReportNotProtected(sheet);

                // If the worksheet has an analysis, its task pane must close first. A false result
                // from CloseAnalysisTaskPane cancels the deletion.
                if (Active.GetAnalysisForWorksheet(ws) == null || Active.CloseAnalysisTaskPane(true))
                {
                    using (Application.DisableEvents())
                    {
                        foreach (var sheet in sheets)
                        {
                            // Excel will not delete a workbook's last visible sheet, so a new
                            // worksheet is added first.
                            if (sheet.Workbook.CountVisibleSheets == 1)
                            {
                                sheet.Workbook.AddWorksheet();
                            }
                            sheet.Delete();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Kept in the user settings, so it persists between sessions.
        /// </summary>
        public bool PromptBeforeDelete
        {
            get { return Settings.Default.PromptBeforeDelete; }
            set { Settings.Default.PromptBeforeDelete = value; }
        }

        public void NotAvailable()
        {
            // Raised as a user exception, so the message is meant to reach the user.
            throw new ApplicationUserException("Feature not yet available");
        }

        public void SendFeedback()
        {
            // Opens feedback with an empty subject and message.
            SendFeedback("", "");
        }

        public override void SendFeedback(string subject, string message)
        {
            var sendFeedback = new FeedbackDialog();
            // The last argument is false here; SendDiagnostics passes true.
            sendFeedback.Submit(subject, message, false);
        }

        public void SendDiagnostics()
        {
            var sendFeedback = new FeedbackDialog();
            // Line breaks are widened to CRLF before submission. For example, "a\nb" becomes
            // "a\r\nb".
            sendFeedback.Submit("Diagnostics", Feedback.Diagnostics.Replace("\n", "\r\n"), true);
        }

        public bool DiagnosticsAvailable
        {
            get { return Feedback.HasDiagnostics; }
        }

        public bool IsDiagnosticsEnabled
        {
            get { return Feedback.DiagnosticsEnabled; }
        }

        public void SetDiagnosticsOff()
        {
            Feedback.DiagnosticsEnabled = false;
        }

        public void SetDiagnosticsOn()
        {
            Feedback.DiagnosticsEnabled = true;
        }

        public void About()
        {
            new AboutDialog().ShowDialog(MainWindow);
        }

        #region Excel Events

        /// <summary>
        /// Passes the active window along, although ActivateWorksheet uses neither argument.
        /// </summary>
        private void OnSheetActivate(Worksheet sheet)
        {
            ActivateWorksheet(sheet, Application.Instance.ActiveWindow);
        }

        /// <summary>
        /// The temporary analysis and the remembered sheet are cleared at once, but the UI reset is
        /// queued for the UI thread. _queuedDeactivate lets a burst of deactivations share a single
        /// queued reset, and it is cleared once that reset runs.
        /// </summary>
        private void OnSheetDeactivate(Worksheet sheet)
        {
            Active.ClearTemporaryActiveAnalysis(false);
            Active.ActiveWorksheetBeforeGoToDataset = Worksheet.Null;

            if (!_queuedDeactivate)
            {
                _queuedDeactivate = true;
                
                BeginInvokeUIThread(() =>
                {
                    if (_queuedDeactivate)
                    {
                        DeactivateWorksheet();
                        _queuedDeactivate = false;
                    }
                });
            }
        }

        /// <summary>
        /// Reads the active worksheet from Excel rather than from its arguments, then refreshes the
        /// UI.
        /// </summary>
        private void ActivateWorksheet(Worksheet sheet, Window window)
        {
            UpdateActiveWorksheetState();
            UpdateUIState();
        }

        /// <summary>
        /// Tracks a move from the dataset sheet to an analysis sheet. Arriving at the dataset sheet
        /// only sets DatasetWorksheetWasActive. Arriving next at a sheet with an analysis clears
        /// that flag. If the dataset sheet is no longer valid, Active is disposed, with a message
        /// when the analysis pane is open. Otherwise the controller cache is dropped so results
        /// cached before the visit are not reused.
        /// </summary>
        private void UpdateActiveWorksheetState()
        {
            var worksheet = Application.Instance.ActiveWorksheet;
            if (!worksheet.IsNull)
            {
                if (Active.DatasetSource != null)
                {
                    if (Active.DatasetSource.Worksheet == worksheet)
                    {
                        Active.DatasetWorksheetWasActive = true;
                        return;
                    }
                }

                if (Active.DatasetWorksheetWasActive && Active.GetAnalysisForWorksheet(worksheet) != null)
                {
                    Active.DatasetWorksheetWasActive = false;
                    if (Active.DatasetSource != null)
                    {
                        if (!Active.DatasetSource.Worksheet.IsValid)
                        {
                            if (Active.HasOpenTaskPane && Active.TaskPaneAnalysis != null)
                            {
                                IxmeRaMessageBox.Show("You have closed or deleted the worksheet containing the data while editing an analysis. Changes to the analysis will be discarded.", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            }
                            Active.Dispose();
                            UpdateUIState();
                            return;
                        }
                    }
                    Active.AnalysisController.DropCache();
                }
            }
        }

        /// <summary>
        /// Deactivation resets the UI state and nothing more.
        /// </summary>
        private void DeactivateWorksheet()
        {
            ResetUIState();
        }

        #region Multi-workbooks

        private void OnWorkbookActivate(Workbook workbook)
        {
            // The flag is set before the notification, so listeners read the new value.
            HasActiveWorkbook = true;
            FirePropertyChanged("HasActiveWorkbook");
        }

        private void OnWindowDeactivate(Workbook workbook, Window sheet)
        {
            // Unlike sheet deactivation, the reset happens at once rather than being queued.
            DeactivateWorksheet();
        }

        private void OnWindowActivate(Workbook workbook, Window window)
        {
            // Uses the workbook's own active worksheet, because the window's sheet is not passed
            // in.
            ActivateWorksheet(workbook.ActiveWorksheet, window);
        }

        public bool HasActiveWorkbook { get; set; }

        private void OnWorkbookDeactivate(Workbook workbook)
        {
            // Clearing the remembered sheet stops GotoReport from jumping back after the workbook
            // changes.
            Active.ActiveWorksheetBeforeGoToDataset = Worksheet.Null;

            HasActiveWorkbook = false;
            FirePropertyChanged("HasActiveWorkbook");
        }

        private void OnWorkbookOpen(Workbook Wb)
        {
        }

        private void OnWorkbookNew(Workbook Wb)
        {
        }

        #endregion

        public void QueryExcelClose()
        {
        }

        public void OnModalStateChanged(bool editing)
        {
            // Ribbon commands are disabled while a modal edit is in progress.
            _ribbonApplication.Enabled = !editing;
        }

        /// <summary>
        /// Asks the dataset pane and then the analysis pane to close, but only when the pane's
        /// worksheet belongs to the closing workbook. If the dataset pane refuses, the analysis
        /// pane is not asked. Any refusal cancels the close.
        /// </summary>
        private void OnWorkbookBeforeClose(Workbook wkbook, ref bool Cancel)
        {
            bool ok = true;

            if (Active.TaskPaneDataset != null && Active.TaskPaneDataset.IsValid)
            {
                if (Active.TaskPaneDataset.Content.Worksheet.IsValid)
                {
                    if (Active.TaskPaneDataset.Content.Worksheet.Workbook == wkbook)
                    {
                        ok = ok && Active.CloseDatasetTaskPane(true);
                    }
                }
            }

            if (Active.TaskPaneAnalysis != null && Active.TaskPaneAnalysis.IsValid)
            {
                if (Active.TaskPaneAnalysis.Content.Worksheet.IsValid)
                {
                    if (Active.TaskPaneAnalysis.Content.Worksheet.Workbook == wkbook)
                    {
                        ok = ok && Active.CloseAnalysisTaskPane(true);
                    }
                }
            }

            Cancel = !ok;
        }

        private void OnWorkbookBeforeSave(Workbook wb, bool saveAsUi, ref bool cancel)
        {
        }

        /// <summary>
        /// Only the first item added to an empty list requests a callback from Excel. For example,
        /// three requests made before the callback arrives cause one RequestCallback(0), and all
        /// three items run.
        /// </summary>
        private void RequestCallback(voidmethod vm)
        {
            _callbacks.Add(vm);

            if (_callbacks.Count == 1)
            {
                ExcelExtensions.RequestCallback(0);
            }
        }

        /// <summary>
        /// Runs the queued items in order and clears the list once Excel is ready. Otherwise it
        /// asks again with 100 and leaves the items queued.
        /// </summary>
        public void HandleCallbacks()
        {
            if (Application.Instance.IsReady)
            {
                foreach (var item in _callbacks)
                {
                    item();
                }
                _callbacks.Clear();
            }
            else
            {
                ExcelExtensions.RequestCallback(100);
            }
        }

        public void AddDiagnostics(string s)
        {
            Feedback.AddDiagnostics(s, false);
        }

        /// <summary>
        /// The header fill is hidden for printing and restored by a queued callback, provided the
        /// workbook is still valid then.
        /// </summary>
        private void OnWorkbookBeforePrint(Workbook book, ref bool cancel)
        {
            ExcelAnalysisWorksheet.ShowHeaderFill(book, false);
            RequestCallback(() =>
                                {
                                    if (book.IsValid)
                                        ExcelAnalysisWorksheet.ShowHeaderFill(book, true);
                                });
        }

        #endregion

        #region Licence

        /// <summary>
        /// If no seat is acquired, the user is prompted to activate when there is no active
        /// licence. The result is true only with a licence that is in maintenance and an
        /// Acquire(true) that succeeds. Acquire is not attempted if either earlier test fails. The
        /// last command time is updated on every path.
        /// </summary>
        private bool AcquireLicence()
        {
            bool result;
            if (!LicenceManager.Acquired)
            {
                using (SetStatus("Acquiring licence...", false))
                {
                    if (!LicenceManager.Active.HasActiveLicense)
                    {
                        PromptToActivate();
                    }
                    result = LicenceManager.Active.HasLicence && LicenceManager.Active.IsIncludedInMaintenance && LicenceManager.Acquire(true);
                }
            } 
            else
                result = true;

            LicenceManager.UpdateLastCommandTime();
            return result;
        }

        public void ActivateLicence()
        {
            InternalActivateLicence();
        }

        /// <summary>
        /// Changes the edition for a free trial.
        /// </summary>
        public void ChangeFreeTrialEdition()
        {
            InternalActivateLicence(true, LicenceActivationDialog.Steps.FreeTrial);
        }

        private void InternalActivateLicence(bool freeTrial = false, LicenceActivationDialog.Steps step = LicenceActivationDialog.Steps.Activate)
        {
            // The licence notifications and the expiry check follow the dialog, so they see its
            // outcome.
            new LicenceActivationDialog().Show(freeTrial, step);

            FireLicenceChanged();

            CheckLicenceExpiry();
        }

        public void DeactivateLicence()
        {
            // The dialog needs an active licence manager. The notifications and expiry check run
            // either way.
            if (LicenceManager.Active != null)
            {
                new LicenceDeactivationDialog().Show();
            }

            FireLicenceChanged();

            CheckLicenceExpiry();
        }

        /// <summary>
        /// Forces the acquisition of a floating licence seat.
        /// </summary>
        public void ForceAcquireLicence()
        {
            // The result of AcquireLicence is not used here; the properties are refreshed
            // regardless.
            AcquireLicence();
            FireLicenceChanged();
        }

        /// <summary>
        /// Forces the relinguishing of an acquired floating licence seat.
        /// </summary>
        public void ForceReleaseLicence()
        {
            LicenceManager.Relinquish();
            FireLicenceChanged();
        }

        /// <summary>
        /// True if any licence is activated.
        /// </summary>
        public bool HasLicence
        {
            get { return LicenceManager.Active.HasLicence; }
        }

        /// <summary>
        /// True if a purchased (non-trial) licence is activated.
        /// </summary>
        public bool HasPurchasedLicence
        {
            get { return HasLicence && LicenceManager.Active.State == Licence._States.Commercial; }
        }

        /// <summary>
        /// True if a free trial licence is active.
        /// </summary>
        public bool HasActiveFreeTrialLicence
        {
            get { return LicenceManager.Active.HasActiveLicense && LicenceManager.Active.State == Licence._States.FreeTrial; }
        }

        /// <summary>
        /// True if a free trial licence is activated, whether or not it is active.
        /// </summary>
        public bool HasFreeTrialLicence
        {
            get { return LicenceManager.Active.HasLicence && LicenceManager.Active.State == Licence._States.FreeTrial; }
        }

        /// <summary>
        /// True if any licence is acquired.
        /// </summary>
        public bool HasAcquiredLicence
        {
            get { return LicenceManager.Acquired; }
        }

        /// <summary>
        /// True if a floating-user licence is activated.
        /// </summary>
        public bool IsFloatingUserLicence
        {
            get { return HasLicence && LicenceManager.Active.IsNetworkLicence; }
        }

        /// <summary>
        /// This check and the four that follow are true whenever no licence is activated. Only an
        /// activated licence limits which features report true.
        /// </summary>
        public bool IsStandardLicenced
        {
            get { return !HasLicence || LicenceManager.Active.Supports(Licence.Features.Standard); }
        }

        public bool IsQualityLicenced
        {
            get { return !HasLicence || LicenceManager.Active.Supports(Licence.Features.Quality); }
        }

        public bool IsMedicalLicenced
        {
            get { return !HasLicence || LicenceManager.Active.Supports(Licence.Features.Medical); }
        }

        public bool IsMethodEvaluationLicenced
        {
            get { return !HasLicence || LicenceManager.Active.Supports(Licence.Features.MethodEvaluation); }
        }

        public bool IsUltimateLicenced
        {
            get { return !HasLicence || LicenceManager.Active.Supports(Licence.Features.Ultimate); }
        }

        /// <summary>
        /// Raises a change for every licence-dependent property together. Any new property of that
        /// kind belongs in this list.
        /// </summary>
        private void FireLicenceChanged()
        {
            FirePropertyChanged("HasLicence", "HasPurchasedLicence", "HasAcquiredLicence", "IsFloatingUserLicence", "IsStandardLicenced",
                                  "IsMedicalLicenced", "IsUltimateLicenced", "IsQualityLicenced", "IsMethodEvaluationLicenced", "HasFreeTrialLicence", "HasActiveFreeTrialLicence");
        }

        /// <summary>
        /// Called asynchronously when the licence state (e.g. active or not) changes.
        /// </summary>
        /// <param name="reportStatus">True if the caller wants to report the status after the change in licence state.</param>
        private void OnLicenseStateChange(bool reportStatus)
        {
            // Queued to the UI thread. Only the listed acquire states produce a notice, and any
            // other state passes silently. For Error2 the message and options depend on whether
            // the licence is a network licence.
            BeginInvokeUIThread(() =>
                                {
                                    FireLicenceChanged();

                                    if (reportStatus)
                                    {
                                        switch (LicenceManager.AcquiredState)
                                        {
                                            case LicenceManager.AcquireStates.Error:
                                                NotifyLicenseIssue(string.Format(Resources.LicenceServerUnavailable,
                                                    LicenceManager.LastErrorMessage ?? ""), default(LicenceIssueOptions));
                                                break;
                                            case LicenceManager.AcquireStates.Unavailable:
                                                NotifyLicenseIssue(string.Format(Resources.LicencesOutOfLicences), LicenceIssueOptions.ShowPurchaseSite);
                                                break;
                                            case LicenceManager.AcquireStates.ClockError:
                                                NotifyLicenseIssue(Resources.LicenceClockWrong, LicenceIssueOptions.UpgradeLicence);
                                                break;
                                            case LicenceManager.AcquireStates.NotFound:
                                                NotifyLicenseIssue(Resources.LicenceUnknownSite, LicenceIssueOptions.UpgradeLicence);
                                                break;
                                            case LicenceManager.AcquireStates.Error2:
                                                if (LicenceManager.Active.IsNetworkLicence)
                                                    NotifyLicenseIssue(Resources.LicenceSiteNewFloating, LicenceIssueOptions.ActivateLicence | LicenceIssueOptions.ShowLicenceServerSetup);
                                                else
                                                    NotifyLicenseIssue(Resources.LicenceSiteWrong, LicenceIssueOptions.UpgradeLicence);
                                                break;
                                        }
                                    }
                                });
        }

        /// <summary>
        /// Runs synchronously on the UI thread. Buttons appear only with the Activate or Upgrade
        /// flags, labelled "Activate..." when Activate is set and "Re-activate..." otherwise, and
        /// both open activation at the free-trial step. For example, ActivateLicence with
        /// ShowLicenceServerSetup gives Activate... and Close with no purchase link;
        /// ShowLicenceServerSetup is not checked here.
        /// </summary>
        public override void NotifyLicenseIssue(string strProblem, LicenceIssueOptions options)
        {
            InvokeUIThread(() =>
                {
                    var showPurchase = (options & LicenceIssueOptions.ShowPurchaseSite) != 0;
                    var promptActivate = (options & LicenceIssueOptions.ActivateLicence) != 0;
                    var promptUpgrade = (options & LicenceIssueOptions.UpgradeLicence) != 0;

                    var dlg = new NotificationDialog()
                                  {
                                      PrimaryButton = (promptActivate || promptUpgrade) ? new UIAction(promptActivate ? "Activate..." : "Re-activate...", () => { InternalActivateLicence(false, LicenceActivationDialog.Steps.FreeTrial); return true; }) : null,
                                      SecondaryButton = (promptActivate || promptUpgrade) ? new UIAction("Close") : null,
                                      FirstLink = showPurchase ? new UIAction("Buy license", UIAction.LaunchURL(PurchaseURL)) : null,
                                  };

                    dlg.Show(strProblem);
                });
        }

        /// <summary>
        /// The URL is a format string whose {0} becomes the product key, or empty text with no
        /// licence. The site query is added only when a licence exists. With no licence, for
        /// example, {0} is removed and no site parameter is added.
        /// </summary>
        protected override string AddLinkParametersToURL(string url)
        {
            string s = string.Format(url, HasLicence ? LicenceManager.Active.ProductKey : "");
            if (HasLicence)
                s = AddQueryString(s, @"site", LicenceManager.Active.LicenceSiteOid.ToString());

            return s;
        }

        #endregion

        #region Update/upgrade

        public void CheckForUpdates()
        {
            // Shows the update dialog.
            new UpdateDialog().Show();
        }

        public void Buy()
        {
            // Opens PurchaseURL in the browser; Upgrade below opens UpgradeURL the same way.
            LaunchBrowser(PurchaseURL);
        }

        public void Upgrade()
        {
            LaunchBrowser(UpgradeURL);
        }

        #endregion
    }
}
