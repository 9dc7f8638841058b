/*
 * Validates a workbook's analyses by restoring each persisted analysis and recalculating it into
 * new worksheets, then comparing those worksheets against the originals. Validate is a lazy
 * iterator: nothing runs until the caller enumerates it, and the wait cursor and screen-update
 * suspension stay active across every yield until enumeration ends or the enumerator is disposed.
 * Errors come out in a fixed order: restore failures first, then recalculation failures, then
 * comparison differences. Validation sheets are tied to their originals through the worksheet
 * names "__ai3_originalWorksheet" and "__ai3_validationWorksheet". ManagedCreator builds a managed
 * object from a type name and returns its IUnknown pointer, optionally aggregated.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Xml.Serialization;
using Microsoft.Office.Core;
using IxmeRa.Analyses;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.COM;
using IxmeRa.Stdlib.Collections;
using IxmeRa.Stdlib.UI;
using IxmeRa.Stdlib.W32;
using IxmeRa.UI.Windows;
using MessageBox =IxmeRa.Stdlib.UI.IxmeRaMessageBox;

namespace IxmeRa.ExcelAddin
{
    /// <summary>
    /// The add-in object.
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Guid("431FE42F-095C-4e4c-8C6F-9AF3B05CC95D")]
    public partial class Addin : ApplicationBase, IExcelAddin, IIxmeRaApplication, IDTExtensibility2,
        IRibbonExtensibility, ICustomTaskPaneConsumer
    {
        private delegate object CreateInstanceHandler(Dataset dataset);

        public delegate void ExecuteWrapperCode();

        public delegate T ExecuteWrapperCode<T>();

        /// <summary>
        /// Provides the ribbon, resources and styles used at start-up.
        /// </summary>
        public interface IInitialisation
        {
            RibbonSet GetRibbon(object context);

            Dictionary<string, object> GetResourceDictionary();

            StyleDefinitions GetStyles();
        }

        #region ValidationError struct ************************************************************

        /// <summary>
        /// Contains information about an error that occurred during validation
        /// </summary>
        public struct ValidationError
        {
            /// <summary>
            /// The worksheet associated with the error
            /// </summary>
            public Worksheet OriginalWorksheet;

            /// <summary>
            /// The copied worksheet associated with the error
            /// </summary>
            public Worksheet FailedWorksheet;

            /// <summary>
            /// The number of changed values
            /// </summary>
            public int Changes;

            /// <summary>
            /// Message describing the error
            /// </summary>
            public string Message;
        }

        #endregion ValidationError struct *********************************************************

        /// <summary>
        /// Validates the loaded analyses by re-calculating and comparing the
        /// analysis results from the analyses copies.
        /// </summary>
        /// <param name="wkbook">Workbook.</param>
        /// <param name="interactive">Interactive.</param>
        /// <returns>Returns enumeratable of detected errors.</returns>
        public IEnumerable<ValidationError> Validate(Workbook wkbook, bool interactive)
        {
            // Collects one restored State per analysis, so that later worksheets already covered
            // by a restored analysis are skipped.
            List<State> analyses = new List<State>();
            using (WaitCursor.Show())
            using (Excel.Application.DisableScreenUpdate(false))
            {
                // Iterates over a snapshot list because the loop deletes worksheets from the
                // workbook.
                foreach (var wksheet in new List<Worksheet>(wkbook.Worksheets))
                {
                    // clean up if we previously entered Validation mode
                    if (wksheet.Names.Exists("__ai3_originalWorksheet") ||
                        wksheet.Name.EndsWith(" V"))
                    {
                        // A sheet left over from an earlier validation run, detected by the marker
                        // name or a " V" suffix, is removed and not restored.
                        wksheet.Delete();
                        continue;
                    }

                    // check if this worksheet was already restored
                    if (!ExcelAnalysisWorksheet.HasPersistedAnalysis(wksheet) ||
                        analyses.Contains(a => a.GetAnalysisForWorksheet(wksheet) != null))
                        continue;

                    // The flag and message are set inside the try block, but the error is yielded
                    // outside it.
                    bool valid = true;
                    string exception = null;

                    try
                    {
                        // Restores from cell A1 of the sheet; the resulting State may also own
                        // other worksheets, which the Contains check above then skips.
                        analyses.Add(Restore(wksheet.Range("A1"), null));
                    }
                    catch (Exception ex)
                    {
                        valid = false;
                        exception = ex.Message;
                    }

                    if (valid)
                        continue;

                    yield return new ValidationError
                    {
                        OriginalWorksheet = wksheet,
                        Message = exception
                    };
                }

                // recalculate the analyses and create validation analysis
                for (int i = 0; i < analyses.Count; ++i)
                {
                    bool valid = true;
                    string exception = null;

                    // The status text shows progress as "current / total", for example "2 / 5" for
                    // the second of five analyses.
                    using (ApplicationBase.AppendStatus(string.Format("{0} / {1}", i + 1, analyses.Count)))
                        try
                        {
                            // Recalculation writes into new worksheets and keeps the old one as
                            // WorksheetPrevious, which the loop below links in both directions by
                            // name.
                            RecalculateAnalysis(analyses[i], true);
                            foreach (var eanalysis in analyses[i].AnalysisWorksheets)
                            {
                                var eworksheet = eanalysis.Worksheet;
                                eworksheet.Names.Add("__ai3_originalWorksheet", eanalysis.WorksheetPrevious.Name);
                                eanalysis.WorksheetPrevious.Names.Add("__ai3_validationWorksheet", eworksheet.Name);
                                // Red tabs make the validation copies visible to the user.
                                eanalysis.Worksheet.COMObject.Tab.Color = ExcelColorConverter.ToExcelRGB(Color.Red);
                            }
                        }
                        catch (Exception ex)
                        {
                            // In interactive mode the failure is also shown with the source file
                            // and sheet, and it is yielded as an error in both modes.
                            if (interactive)
                                MessageBox.Show(
                                    ex.Message + "\n\nFilename:" + 
                                    analyses[i].SourceWorksheet.Workbook.FullName + "\nWorksheet:" +
                                    analyses[i].SourceWorksheet.Name, MessageBoxButtons.OK, MessageBoxIcon.Error);

                            valid = false;
                            exception = ex.Message;
                        }

                    if (valid)
                        continue;

                    yield return new ValidationError()
                    {
                        OriginalWorksheet = analyses[i].SourceWorksheet,
                        Message = exception
                    };
                }

                // Reopening happens after all validation sheets are created and named, so that the
                // comparison reads the reopened workbook; wkbook refers to the reopened one from
                // here on.
                wkbook = ReopenWorkbook(wkbook);

                // Worksheets that were already handled as part of an earlier linked group are
                // tracked here, so each group is compared only once.
                List<Worksheet> validated = new List<Worksheet>();
                using (ApplicationBase.AppendStatus("Comparing..."))
                foreach (var wksheet in new List<Worksheet>(wkbook.Worksheets))
                {
                    if (validated.Contains(wksheet))
                        continue;

                    // The sheet itself is expected among the returned linked worksheets, so it is
                    // marked as validated too.
                    var worksheets = ExcelAnalysisWorksheet.GetLinkedAnalysisWorksheets(wksheet);
                    validated.AddRange(worksheets);

                    // compare original against validation
                    var totalErrors = 0;
                    var hasValidation = false;
                    foreach (var validationWorksheet in worksheets)
                    {
                        if (!validationWorksheet.Names.Exists("__ai3_originalWorksheet"))
                            continue;

                        // The marker's value holds the original sheet's name, which is used to
                        // look the sheet up in the reopened workbook.
                        var originalWorksheet = wkbook[validationWorksheet.Names["__ai3_originalWorksheet"].Value];

                        hasValidation = true;

                        // Returns the number of differing values; zero means the validation sheet
                        // matches its original.
                        var counterror = ExcelAnalysisWorksheet.CompareAnalysis(
                            originalWorksheet, validationWorksheet, interactive);
                        totalErrors += counterror;

                        if (counterror == 0)
                            continue;

                        // Changes carries the count of differences, for example 3 when three
                        // values differ, and FailedWorksheet points at the copy so that it can be
                        // inspected.
                        yield return new ValidationError
                        {
                            OriginalWorksheet = originalWorksheet,
                            FailedWorksheet = validationWorksheet,
                            Changes = counterror
                        };
                    }

                    // clean up
                    if (hasValidation && totalErrors == 0)
                        foreach (var validationWorksheet in worksheets)
                        {
                            // Deletes every worksheet of the linked group, and only when the group
                            // had at least one validation sheet and no differences were found.
                            validationWorksheet.Delete();
                        }
                }

                // Marks the workbook as having been through validation before saving it.
                wkbook.Names.Add("__ai3_validation", "1");
                wkbook.Save();
            }
        }
    }

    /// <summary>
    /// Implements the managed creator COM object.
    /// </summary>
    internal class ManagedCreator : IManagedCreator
    {
        public ManagedCreator()
        {
            Kernel.OutputDebugString("ManagedCreator constructor");
        }

        public void CreateInstance(string strType, IntPtr punkOuter, ref IntPtr iunknown)
        {
            Kernel.OutputDebugString(string.Format("ManagedCreator.CreateInstance {0}", strType));
            try
            {
                // Requires a public parameterless constructor; if Type.GetType finds no type, the
                // resulting exception is caught by the general handler below.
                object instance = Type.GetType(strType).GetConstructor(new Type[0]).Invoke(new object[0]);
                Kernel.OutputDebugString(string.Format("GetConstructor.Invoke = {0}", instance != null ? "Non-Null" : "Null"));

                // A non-zero outer pointer means COM aggregation, so the object is wrapped for
                // that outer object instead of returning its own IUnknown.
                bool aggregated = punkOuter != IntPtr.Zero;
                iunknown = aggregated
                    ? Marshal.CreateAggregatedObject(punkOuter, instance)
                    : Marshal.GetIUnknownForObject(instance);
                Kernel.OutputDebugString(string.Format(
                    aggregated ? "CreateAggregatedObject = {0}" : "GetIUnknownForObject = {0}",
                    iunknown != IntPtr.Zero ? "Non-Null" : "Null"));
            }
            catch (ReflectionTypeLoadException ex)
            {
                // Exceptions are logged but not rethrown, so on failure iunknown keeps whatever
                // value the caller passed in.
                Kernel.OutputDebugString(string.Format("Exception {0}", Exceptions.Describe(ex)));
                Addin.LogEvent(Exceptions.Describe(ex), EventLogEntryType.Error, true);
                // Each loader failure is logged separately as Information, following the Error
                // entry for the load exception itself.
                foreach (Exception loaderException in ex.LoaderExceptions)
                {
                    Addin.LogEvent(Exceptions.Describe(loaderException), EventLogEntryType.Information, true);
                }
            }
            catch (Exception ex)
            {
                Kernel.OutputDebugString(string.Format("Exception {0}", Exceptions.Describe(ex)));
                Addin.LogEvent(Exceptions.Describe(ex), EventLogEntryType.Error, true);
            }
        }
    }
}
