using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Services.WebServices;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.UI;

// The web site's pages the add-in links to (ApplicationBase.PurchaseURL and the others): {0} takes
// the product key of the licence activated.
[assembly: AssemblyURL("https://www.vendor.example/buy?key={0}", "Purchase")]
[assembly: AssemblyURL("https://www.vendor.example/upgrade?key={0}", "Upgrade")]
[assembly: AssemblyURL("https://www.vendor.example/renew?key={0}", "Renew")]
[assembly: AssemblyURL("https://www.vendor.example/maintenance?key={0}", "Maintenance")]
[assembly: AssemblyURL("https://www.vendor.example/", "Support")]
[assembly: AssemblyURL("https://www.vendor.example/editions", "ProductInformation")]
[assembly: AssemblyURL("https://www.vendor.example/versions", "VersionHistory")]

namespace IxmeRa.ExcelAddin
{
    /// <summary>
    /// The ribbon's commands that no other part holds: recalculating reports, the dataset's filter
    /// and excluded observations, and the debug commands (the stored analysis XML, support tickets,
    /// the validation workbooks and the window sizes for screenshots).
    /// </summary>
    public partial class Addin
    {
        #region Reports

        /// <summary>
        /// Recalculate: the active analysis (ActivateAnalysis) is computed again from the dataset as
        /// it is now and its report written again.
        /// </summary>
        public void RefreshReport()
        {
            RefreshReports(Active);
            UpdateUIState();
        }

        /// <summary>
        /// Recalculate All: every analysis stored in the active workbook is computed again.
        /// </summary>
        public void RefreshAllReports()
        {
            RefreshAllReports(Excel.Application.Instance.ActiveWorkbook);
            UpdateUIState();
        }

        /// <summary>
        /// Each controller stored in the workbook (the active state's, or restored from its
        /// worksheets) is licence checked and its reports written again.
        /// </summary>
        void RefreshAllReports(Workbook workbook)
        {
            var done = new List<Worksheet>();
            foreach (var worksheet in new List<Worksheet>(workbook.Worksheets))
            {
                if (done.Contains(worksheet) || !ExcelAnalysisWorksheet.HasPersistedAnalysis(worksheet))
                    continue;
                var state = Active.IsValid && Active.GetAnalysisForWorksheet(worksheet) != null ? Active : Restore(worksheet.Range("A1"), Active.DatasetSource);
                CheckLicensed(state.AnalysisController.LicenceRequired);
                RefreshReports(state);
                done.AddRange(state.IterateWorksheets());
            }
        }

        /// <summary>
        /// A signed off report is not changed; the filter saved with the analysis is applied again
        /// and the data read again, then the state's reports are written.
        /// </summary>
        void RefreshReports(State state)
        {
            foreach (var worksheet in state.IterateWorksheets())
                ExcelAnalysisWorksheet.CheckReportNotProtected(worksheet);
            using (SetStatus("Recalculating...", false))
            {
                if (!ApplySavedAutoFilter(state, "\n\nCheck the filter is as you expect before you click Recalculate."))
                    return;
                state.DatasetSource.DropCache();
                state.AnalysisController.DropCache();
                RecalculateAnalysis(state, false);
            }
        }

        #endregion

        #region Dataset

        /// <summary>
        /// Filter: turns the AutoFilter of the active dataset on, or off (showing every row) when it
        /// is on.
        /// </summary>
        public void ApplyFilter()
        {
            if (Active.DatasetSource == null && !ActivateDataset())
                return;
            ToggleFilter(Active.DatasetSource.Worksheet.IsFiltered);
            Active.DatasetSource.DropCache();
        }

        /// <summary>
        /// Include / Exclude: the selected observations are marked as excluded (their values in
        /// brackets), or included again when the first of them is excluded.
        /// </summary>
        public void IncludeExcludeObservation()
        {
            ExcelDatasetSource.MarkUnmarkOutlier(Excel.Application.Instance.SelectionRange);
        }

        #endregion

        #region Debug

        /// <summary>
        /// Edit Analysis XML: the analyses stored on the active worksheet are shown as XML to edit;
        /// the edited XML is stored in their place and read by the next command.
        /// </summary>
        public void EditAnalysisXML()
        {
            var worksheet = Excel.Application.Instance.ActiveWorksheet;
            var property = worksheet.GetCustomProperty(ExcelAnalysisWorksheet.ReportPropertyName);
            if (property.IsNull)
                throw new ApplicationUserException("There is no analysis stored on this worksheet.");
            string xml = EditText("Edit Analysis XML", property.Value, true);
            if (xml == null)
                return;
            Active = new State();
            worksheet.AddCustomProperty(ExcelAnalysisWorksheet.ReportPropertyName, xml);
            UpdateUIState();
        }

        /// <summary>
        /// Fetch Ticket#: the workbook a support ticket was sent with is fetched from the Ixmera
        /// server and opened; the analysis state sent with it is stored on its active worksheet.
        /// </summary>
        public void GetTicketWorkbookAndState()
        {
            int ticket;
            if (int.TryParse(EditText("Fetch Ticket#", "", false), out ticket))
                OpenTicketWorkbook(ticket);
        }

        /// <summary>
        /// Rerun Issues#: the workbook of every ticket of the issue is fetched, opened and its
        /// analyses recalculated.
        /// </summary>
        public void RerunIssues()
        {
            int issue;
            if (!int.TryParse(EditText("Rerun Issues#", "", false), out issue))
                return;
            int[] tickets;
            using (var service = new LicenceServices())
                tickets = service.GetIssueTickets(new[] { issue }) ?? new int[0];
            if (tickets.Length == 0)
                throw new ApplicationUserException(string.Format("There are no tickets for issue {0}.", issue));
            foreach (int ticket in tickets)
                RefreshAllReports(OpenTicketWorkbook(ticket));
            UpdateUIState();
        }

        Workbook OpenTicketWorkbook(int ticket)
        {
            string xml, extension;
            byte[] workbookBytes;
            using (var service = new LicenceServices())
                workbookBytes = service.GetAnalysisState(ticket, out xml, out extension);
            string file = Path.Combine(Path.GetTempPath(), "Ticket" + ticket + extension);
            File.WriteAllBytes(file, workbookBytes);
            var workbook = Excel.Application.Instance.OpenWorkbook(file);
            if (!string.IsNullOrEmpty(xml))
                workbook.ActiveWorksheet.AddCustomProperty(ExcelAnalysisWorksheet.ReportPropertyName, xml);
            UpdateUIState();
            return workbook;
        }

        /// <summary>
        /// A window to edit text in (one line, or many); null when it is cancelled.
        /// </summary>
        static string EditText(string title, string text, bool multiline)
        {
            using (var form = new Form { Text = title, Width = multiline ? 800 : 320, Height = multiline ? 600 : 110, StartPosition = FormStartPosition.CenterScreen })
            {
                var box = new System.Windows.Forms.TextBox { Text = text, Multiline = multiline, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill };
                var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
                var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
                var buttons = new Panel { Dock = DockStyle.Bottom, Height = 28 };
                buttons.Controls.AddRange(new Control[] { ok, cancel });
                form.Controls.AddRange(new Control[] { box, buttons });
                form.AcceptButton = multiline ? null : ok;
                form.CancelButton = cancel;
                return form.ShowDialog(MainWindow) == DialogResult.OK ? box.Text : null;
            }
        }

        #endregion

        #region Validation

        string _lastValidationFolder;

        /// <summary>
        /// The folder of the validation workbooks: Validation in the user's documents.
        /// </summary>
        static string ValidationFolder
        {
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Validation"); }
        }

        public bool HasLastValidationFolder
        {
            get { return _lastValidationFolder != null; }
        }

        /// <summary>
        /// Set as validation workbook: Validate runs on the active workbook.
        /// </summary>
        public void SetValidationWorkbookFlag()
        {
            Excel.Application.Instance.ActiveWorkbook.Names.Add("__ai3_validation", "1");
            UpdateUIState();
        }

        public void OpenValidationWorkbook()
        {
            Excel.Application.Instance.OpenWorkbookDialog(ValidationFolder + Path.DirectorySeparatorChar, "Open validation workbook");
        }

        /// <summary>
        /// This workbook only: the active workbook's analyses are recalculated and compared with
        /// their reports as stored.
        /// </summary>
        public void RunValidation()
        {
            var errors = Validate(Excel.Application.Instance.ActiveWorkbook, true).Select(DescribeValidationError).ToList();
            UpdateUIState();
            IxmeRaMessageBox.Show(errors.Count == 0 ? "Validation passed." : string.Join("\n", errors), MessageBoxButtons.OK, errors.Count == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }

        public void RunValidationTestsInProcess()
        {
            RunValidationTests(ValidationFolder);
        }

        public void RunValidationTestsInFolder()
        {
            string folder = ChooseValidationFolder();
            if (folder != null)
                RunValidationTests(folder);
        }

        public void RunValidationTestsInLastFolder()
        {
            RunValidationTests(_lastValidationFolder);
        }

        /// <summary>
        /// Clean and recalculate: every workbook of a folder chosen is put back as it is checked in
        /// (the validation worksheets and names gone, every analysis recalculated) and saved.
        /// </summary>
        public void CleanAndRecalculate()
        {
            string folder = ChooseValidationFolder();
            if (folder == null)
                return;
            foreach (string file in ValidationWorkbooks(folder))
            {
                var workbook = Excel.Application.Instance.OpenWorkbook(file);
                foreach (var worksheet in new List<Worksheet>(workbook.Worksheets))
                {
                    if (worksheet.Names.Exists("__ai3_originalWorksheet"))
                        worksheet.Delete();
                    else if (worksheet.Names.Exists("__ai3_validationWorksheet"))
                        worksheet.Names["__ai3_validationWorksheet"].Delete();
                }
                RefreshAllReports(workbook);
                workbook.Save();
                workbook.Close(false);
            }
            Active = new State();
            UpdateUIState();
        }

        /// <summary>
        /// Swap: shows the other worksheet of a validation pair (the original or its new copy).
        /// </summary>
        public void SwapBetweenOriginalNew()
        {
            Worksheet validation, original;
            if (GetValidationPair(out validation, out original))
                (validation == Excel.Application.Instance.ActiveWorksheet ? original : validation).Activate();
        }

        /// <summary>
        /// Accept: the new results replace the original report: the original worksheet goes and the
        /// validation worksheet takes its name.
        /// </summary>
        public void AcceptValidation()
        {
            Worksheet validation, original;
            if (!GetValidationPair(out validation, out original))
                return;
            string name = original.Name;
            using (Excel.Application.DisableEvents())
                original.Delete();
            validation.Names["__ai3_originalWorksheet"].Delete();
            validation.SetName(name);
            validation.COMObject.Tab.Color = false;
            Active = new State();
            UpdateUIState();
        }

        /// <summary>
        /// Reject: the validation worksheet goes and the original report stays as it was.
        /// </summary>
        public void RejectValidation()
        {
            Worksheet validation, original;
            if (!GetValidationPair(out validation, out original))
                return;
            original.Names["__ai3_validationWorksheet"].Delete();
            using (Excel.Application.DisableEvents())
                validation.Delete();
            original.Activate();
            Active = new State();
            UpdateUIState();
        }

        /// <summary>
        /// The pair of the active worksheet: the validation worksheet and its original.
        /// </summary>
        static bool GetValidationPair(out Worksheet validation, out Worksheet original)
        {
            var worksheet = Excel.Application.Instance.ActiveWorksheet;
            string name = worksheet.Names.Exists("__ai3_originalWorksheet") ? "__ai3_originalWorksheet" : "__ai3_validationWorksheet";
            Worksheet other = worksheet.Names.Exists(name) ? worksheet.Workbook[worksheet.Names[name].Value] : Worksheet.Null;
            validation = name == "__ai3_originalWorksheet" ? worksheet : other;
            original = name == "__ai3_originalWorksheet" ? other : worksheet;
            return !other.IsNull;
        }

        void RunValidationTests(string folder)
        {
            _lastValidationFolder = folder;
            FirePropertyChanged("HasLastValidationFolder");
            var report = new StringBuilder();
            foreach (string file in ValidationWorkbooks(folder))
            {
                var errors = Validate(Excel.Application.Instance.OpenWorkbook(file), false).Select(DescribeValidationError).ToList();
                Excel.Application.Instance.FindOpenWorkbook(file).Close(false);
                report.AppendLine(Path.GetFileName(file) + ": " + (errors.Count == 0 ? "passed" : string.Join("; ", errors)));
            }
            UpdateUIState();
            IxmeRaMessageBox.Show(report.Length == 0 ? "There are no workbooks in " + folder + "." : report.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        static IEnumerable<string> ValidationWorkbooks(string folder)
        {
            return System.IO.Directory.Exists(folder) ? System.IO.Directory.GetFiles(folder, "*.xls*", SearchOption.AllDirectories).OrderBy(f => f) : Enumerable.Empty<string>();
        }

        string ChooseValidationFolder()
        {
            using (var dialog = new FolderBrowserDialog { SelectedPath = _lastValidationFolder ?? ValidationFolder, Description = "Choose a folder of validation workbooks" })
                return dialog.ShowDialog(MainWindow) == DialogResult.OK ? dialog.SelectedPath : null;
        }

        static string DescribeValidationError(ValidationError error)
        {
            return error.FailedWorksheet.IsNull ? error.Message : string.Format("{0}: {1} values differ from {2}", error.FailedWorksheet.Name, error.Changes, error.OriginalWorksheet.Name);
        }

        #endregion

        #region Updates

        /// <summary>
        /// Check for updates is offered while no update window is open.
        /// </summary>
        public bool CanCheckForUpdates
        {
            get { return !System.Windows.Forms.Application.OpenForms.OfType<Services.UpdateDialog>().Any(); }
        }

        #endregion

        #region Window size

        public void SetExcelWindowSize1024x768()
        {
            SetExcelWindowSize(1024, 768);
        }

        public void SetExcelWindowSize1280x800()
        {
            SetExcelWindowSize(1280, 800);
        }

        public void SetExcelWindowSize1440x900()
        {
            SetExcelWindowSize(1440, 900);
        }

        /// <summary>
        /// The size of the landing page's screenshot.
        /// </summary>
        public void SetExcelWindowSizeForScreenshot()
        {
            SetExcelWindowSize(1200, 750);
        }

        /// <summary>
        /// Excel's window, no longer maximised, takes the size (in points).
        /// </summary>
        static void SetExcelWindowSize(int width, int height)
        {
            var application = Excel.Application.Instance.COMObject;
            application.WindowState = Microsoft.Office.Interop.Excel.XlWindowState.xlNormal;
            application.Width = width;
            application.Height = height;
        }

        #endregion
    }
}
