using System;
using System.Collections.Generic;
using IxmeRa.Analyses;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.ExcelAddin.Excel
{
    /// <summary>
    /// An analysis and its output worksheet, on which its report is written (a WorksheetReport).
    /// A new analysis has no output worksheet until it is first computed; the worksheet is then
    /// added after the worksheet of the part before it (WorksheetAfter: the dataset, the study or
    /// the analysis before). The add-in stores its analyses in the workbook as the custom property
    /// "__ai3_report" of every output worksheet of a controller (Addin.Store), this class (as
    /// "Report") among them: the analysis by reference, the output worksheet by a name on the
    /// storage's worksheet that refers to it, so the link follows the worksheet when it is renamed
    /// or moved. The static members work on worksheets whether or not their analysis is restored.
    /// </summary>
    [Persist(Name = "Report", AlwaysProxy = true, ProxyAs = typeof(Proxy))]
    public class ExcelAnalysisWorksheet : IExcelWorksheet
    {
        /// <summary>
        /// The custom property of a worksheet that holds the stored analyses.
        /// </summary>
        public const string ReportPropertyName = "__ai3_report";

        // The names the storage gives its output worksheet links: the property name, then the
        // leaf name "report" (ExcelXMLPersistentStorage.AllocateUniqueName).
        const string ReportLinkPrefix = ReportPropertyName + "_report_";

        [Persist]
        public class Proxy : PersistentStorage.Proxy
        {
            [PersistMember("Analysis")] public Analysis Analysis;
            [PersistMember("Worksheet")] public string Worksheet;

            Proxy(ExcelXMLPersistentStorage ps)
                : base(ps)
            { }

            Proxy(ExcelXMLPersistentStorage ps, ExcelAnalysisWorksheet analysisWorksheet)
                : base(ps)
            {
                Analysis = analysisWorksheet.Analysis;
                // A storage with no worksheet (the diagnostics) and an analysis not yet computed
                // have no link to keep.
                if (!ps.Worksheet.IsNull && analysisWorksheet.HasOutputWorksheet)
                {
                    Worksheet = ps.AllocateUniqueName("report");
                    ps.AddNamedRange(Worksheet, analysisWorksheet.Worksheet.Range("A1"));
                }
            }

            /// <summary>
            /// A link whose worksheet was deleted refers to no range, and gives no worksheet.
            /// </summary>
            public override object Resolve()
            {
                var worksheet = Excel.Worksheet.Null;
                if (!string.IsNullOrEmpty(Worksheet))
                {
                    Name name = ((ExcelXMLPersistentStorage)ps).Worksheet.Names[Worksheet];
                    Range range = name.IsNull ? null : name.RefersToRange;
                    if (range != null && !range.IsNull)
                        worksheet = range.Worksheet;
                }
                return new ExcelAnalysisWorksheet(Analysis, worksheet);
            }
        }

        Analysis _analysis;
        Worksheet _worksheet;

        /// <summary>
        /// A new analysis, whose output worksheet will follow after's.
        /// </summary>
        public ExcelAnalysisWorksheet(Analysis analysis, IExcelWorksheet after)
            : this(analysis, Excel.Worksheet.Null)
        {
            WorksheetAfter = after;
        }

        /// <summary>
        /// An analysis (null until it is known) written on worksheet.
        /// </summary>
        public ExcelAnalysisWorksheet(Analysis analysis, Worksheet worksheet)
        {
            _worksheet = worksheet;
            Analysis = analysis;
        }

        /// <summary>
        /// The analysis; its report is written on Worksheet.
        /// </summary>
        public Analysis Analysis
        {
            get { return _analysis; }
            set
            {
                _analysis = value;
                AttachReport();
            }
        }

        /// <summary>
        /// The output worksheet; Null while the analysis has none.
        /// </summary>
        public Worksheet Worksheet
        {
            get { return _worksheet; }
            set
            {
                _worksheet = value;
                AttachReport();
            }
        }

        /// <summary>
        /// The part whose worksheet the output worksheet follows when it is added.
        /// </summary>
        public IExcelWorksheet WorksheetAfter { get; set; }

        /// <summary>
        /// The output worksheet before the last one was added (CreateOutputWorksheet); Null when
        /// there was none.
        /// </summary>
        public Worksheet WorksheetPrevious { get; private set; }

        /// <summary>
        /// The output worksheet exists: it was added and has not been deleted since.
        /// </summary>
        public bool HasOutputWorksheet
        {
            get { return !_worksheet.IsNull && _worksheet.IsValid; }
        }

        void AttachReport()
        {
            if (_analysis != null)
                _analysis.Report.Renderer = new WorksheetReport(_worksheet);
        }

        /// <summary>
        /// Adds a new output worksheet and writes the report there from now on: right after the
        /// current output worksheet, which is kept as WorksheetPrevious, or, for an analysis
        /// without one, after the nearest part before it that has a worksheet (the active
        /// worksheet when none has). Excel activates the new worksheet; the add-in's sheet events
        /// do not run for it.
        /// </summary>
        public void CreateOutputWorksheet()
        {
            Worksheet after = HasOutputWorksheet ? _worksheet : Excel.Worksheet.Null;
            for (IExcelWorksheet part = WorksheetAfter; after.IsNull && part != null; part = part is ExcelAnalysisWorksheet ? ((ExcelAnalysisWorksheet)part).WorksheetAfter : null)
            {
                if (!part.Worksheet.IsNull && part.Worksheet.IsValid)
                    after = part.Worksheet;
            }
            if (after.IsNull)
                after = Application.Instance.ActiveWorksheet;

            using (Application.DisableEvents())
            {
                WorksheetPrevious = _worksheet;
                Worksheet = after.Workbook.AddWorksheetAfter(after);
            }
        }

        /// <summary>
        /// Computes the analysis and writes its report on the output worksheet, which is added
        /// first when the analysis has none (and passes its checks: one that cannot be computed
        /// leaves no empty worksheet behind).
        /// </summary>
        public void Compute()
        {
            if (!HasOutputWorksheet)
            {
                Analysis.Validate();
                CreateOutputWorksheet();
            }
            Analysis.Compute();
        }

        #region Worksheets

        /// <summary>
        /// The worksheet holds stored analyses.
        /// </summary>
        public static bool HasPersistedAnalysis(Worksheet worksheet)
        {
            return !worksheet.IsNull && !worksheet.GetCustomProperty(ReportPropertyName).IsNull;
        }

        /// <summary>
        /// The worksheet whose stored analyses describe worksheet: every output worksheet of a
        /// controller holds them all (Addin.Store writes them to each), so a worksheet is its own
        /// source; a null or deleted worksheet has none (Null).
        /// </summary>
        public static Worksheet GetSourceWorksheet(Worksheet worksheet)
        {
            return !worksheet.IsNull && worksheet.IsValid ? worksheet : Excel.Worksheet.Null;
        }

        /// <summary>
        /// The output worksheets of the analyses stored on worksheet, worksheet first: the
        /// worksheets its links refer to (deleted ones drop out). A worksheet without stored
        /// analyses is alone.
        /// </summary>
        public static List<Worksheet> GetLinkedAnalysisWorksheets(Worksheet worksheet)
        {
            var worksheets = new List<Worksheet> { worksheet };
            foreach (Name name in worksheet.Names)
            {
                if (name.UnscopedName.StartsWith(ReportLinkPrefix))
                {
                    Range range = name.RefersToRange;
                    if (range != null && !range.IsNull && !worksheets.Contains(range.Worksheet))
                        worksheets.Add(range.Worksheet);
                }
            }
            return worksheets;
        }

        /// <summary>
        /// The number of cells whose values differ between the two worksheets, over the cells
        /// either uses: numbers by value, anything else by its text, an empty cell equal only to
        /// an empty cell. When interactive and some differ, the first differing cell of the
        /// validation worksheet is shown.
        /// </summary>
        public static int CompareAnalysis(Worksheet original, Worksheet validation, bool interactive)
        {
            Range usedOriginal = original.UsedRange, usedValidation = validation.UsedRange;
            int rows = Math.Max(usedOriginal.Row + usedOriginal.RowCount, usedValidation.Row + usedValidation.RowCount) - 1;
            int columns = Math.Max(usedOriginal.Column + usedOriginal.ColumnCount, usedValidation.Column + usedValidation.ColumnCount) - 1;
            object[,] valuesOriginal = original.Range("A1").Resize(rows, columns).ValueArray;
            object[,] valuesValidation = validation.Range("A1").Resize(rows, columns).ValueArray;

            int changes = 0;
            Range first = null;
            for (int r = 1; r <= rows; r++)
            {
                for (int c = 1; c <= columns; c++)
                {
                    if (!AreSameValue(valuesOriginal[r, c], valuesValidation[r, c]))
                    {
                        if (changes++ == 0)
                            first = validation.Range("A1").OffsetBy(r - 1, c - 1);
                    }
                }
            }
            if (interactive && first != null)
                first.Highlight();
            return changes;
        }

        static bool AreSameValue(object a, object b)
        {
            if (IsEmpty(a) || IsEmpty(b))
                return IsEmpty(a) && IsEmpty(b);
            if (a is double && b is double)
                return (double)a == (double)b;
            return Convert.ToString(a) == Convert.ToString(b);
        }

        static bool IsEmpty(object value)
        {
            return value == null || (value is string && ((string)value).Length == 0);
        }

        /// <summary>
        /// Throws the message for the user when the report on worksheet is protected (signed off),
        /// as Excel would refuse to change or delete it.
        /// </summary>
        public static void CheckReportNotProtected(Worksheet worksheet)
        {
            if (IsProtected(worksheet))
                throw new ApplicationUserException(string.Format("The report on worksheet '{0}' is signed off and protected. Unprotect it then try again.", worksheet.Name));
        }

        /// <summary>
        /// Removes the sign-off protection of the report's worksheet; Excel asks for the password
        /// of a report signed off with one.
        /// </summary>
        public static void RemoveSignOff(Worksheet worksheet)
        {
            if (IsProtected(worksheet))
                worksheet.Unprotect(null);
        }

        /// <summary>
        /// Prints the worksheet in black and white, or in colour.
        /// </summary>
        public static void SetBlackWhite(Worksheet worksheet, bool blackWhite)
        {
            using (LCID.Set())
            {
                worksheet.PageSetup.BlackAndWhite = blackWhite;
            }
        }

        /// <summary>
        /// Shows or hides the fill of the report headers of the workbook: the title row of each
        /// worksheet with stored analyses takes the header fill of the current style, or no fill.
        /// </summary>
        public static void ShowHeaderFill(Workbook workbook, bool show)
        {
            foreach (Worksheet worksheet in workbook.Worksheets)
            {
                if (HasPersistedAnalysis(worksheet) && !IsProtected(worksheet) && !string.IsNullOrEmpty(worksheet.Range("A1").Text))
                {
                    Range used = worksheet.UsedRange;
                    Range header = worksheet.Range("A1").Resize(1, used.Column + used.ColumnCount - 1);
                    header.ApplyFill(show && StyleDefinition.Current != null ? StyleDefinition.Current.Header.Fill : FillStyle.None);
                }
            }
        }

        /// <summary>
        /// The worksheet is protected, as a signed off report is.
        /// </summary>
        public static bool IsProtected(Worksheet worksheet)
        {
            return !worksheet.IsNull && worksheet.IsProtected;
        }

        /// <summary>
        /// The worksheet holds a report that can be signed off: one with stored analyses.
        /// </summary>
        public static bool SupportsSignOff(Worksheet worksheet)
        {
            return HasPersistedAnalysis(worksheet);
        }

        #endregion
    }
}
