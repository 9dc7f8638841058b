/*
 * Defines two exceptions for failed lookups, one for a workbook and one for a worksheet. Each
 * keeps the requested name in a public readonly field and includes it in the message. The
 * worksheet exception also keeps the Workbook that was searched.
 */
using Sys = System;
using IxmeRa.Stdlib.Testing;

namespace IxmeRa.ExcelAddin.Excel {
    public class WorkbookNotFoundException : Sys.Exception {
        public readonly string Workbook;

        public WorkbookNotFoundException(string workbook) : base(string.Format("Workbook '{0}' not found", workbook)) {
            Workbook = workbook;
        }
    }
    public class WorksheetNotFoundException : Sys.Exception {
        public readonly Workbook Workbook;
        public readonly string Worksheet;

        public WorksheetNotFoundException(Workbook workbook, string worksheet)
            : base(string.Format("Worksheet '{0}' not found in workbook '{1}'", worksheet, workbook.Name)) {
                Worksheet = worksheet;
                Workbook = workbook;
            }
    }
}
