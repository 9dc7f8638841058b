using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using Xunit;
using ExcelApplication = IxmeRa.ExcelAddin.Excel.Application;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>The host the wrappers report to (as the add-in is in Excel).</summary>
    class TestHost : ApplicationBase
    {
        public TestHost() : base(false) { }
    }

    /// <summary>
    /// One Excel (the stand-in) for all tests, wrapped as the add-in wraps it: in-process, so the
    /// loader's entry points (ExcelExtensions) do the work and the sheet-change trigger is on.
    /// </summary>
    public class ExcelFixture : IDisposable
    {
        public readonly string Folder = Path.Combine(Path.GetTempPath(), "ixmera-excel-tests-" + Guid.NewGuid().ToString("N"));

        public ExcelFixture()
        {
            Directory.CreateDirectory(Folder);
            new TestHost();
            ExcelApplication.UseOptimisedNativeCalls = ExcelApplication.RunningAddin = true;
            ExcelApplication.SetApplication(new Microsoft.Office.Interop.Excel.ApplicationClass());
        }

        /// <summary>Opens a new CSV file as a workbook and gives its sheet.</summary>
        public Worksheet OpenCsv(string name, string text)
        {
            var path = Path.Combine(Folder, name + ".csv");
            File.WriteAllText(path, text);
            return ExcelApplication.Instance.OpenWorkbook(path)[0];
        }

        public void Dispose()
        {
            ExcelApplication.DetachApplication();
            Directory.Delete(Folder, true);
        }
    }

    [CollectionDefinition("Excel")]
    public class ExcelCollection : ICollectionFixture<ExcelFixture> { }

    [Persist]
    public class SavedSelection
    {
        [PersistMember("Label")] public string Label;
        [PersistMember("Data")] public Range Data;
    }

    [Collection("Excel")]
    public class ExcelWrapperTests
    {
        readonly ExcelFixture _excel;

        public ExcelWrapperTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        [Fact]
        public void CsvColumnIsReadThroughRange()
        {
            var sheet = _excel.OpenCsv("ages", "Name,Age\nAnn,31\nBob,47\nCy,5\n");

            Assert.Equal("ages", sheet.Name);
            var column = sheet.Range("B1").OffsetBy(1, 0).ResizeRows(3);
            Assert.Equal("B2:B4", column.AddressA1);
            Assert.Equal(2, column.Row);
            Assert.Equal(3, column.RowCount);
            Assert.Equal(1, column.ColumnCount);
            var values = column.ValueArray;
            Assert.Equal(new object[] { 31.0, 47.0, 5.0 }, new[] { values[1, 1], values[2, 1], values[3, 1] });
            // The areas of a two-area range, as start row and row count each.
            var areas = sheet.Range("A2:A3,B4").VisibleRowRanges;
            Assert.Equal(new[] { 2, 2, 4, 1 }, new[] { areas[0].Start, areas[0].Count, areas[1].Start, areas[1].Count });
            Assert.True(sheet.Range("A1:B4").Contains(column));
            Assert.False(column.Intersects(sheet.Range("A1:A4")));
        }

        [Fact]
        public void ColumnsRangeEndsAtItsLastColumn()
        {
            var sheet = _excel.OpenCsv("columns", "a,b,c\n1,2,3\n");

            Assert.Equal(3, sheet.Columns(1, 3).ColumnCount);
        }

        [Fact]
        public void ValuesAndNumberFormatAreWritten()
        {
            var sheet = _excel.OpenCsv("written", "x\n");
            var cell = sheet.Range("A2");

            cell.SetValue(2.5).SetFormat("0.00");
            Assert.Equal(2.5, cell.Value2);
            Assert.Equal("0.00", cell.Format);
            Assert.Equal("2.50", cell.Text);
            // A string that reads as a number stays text; NaN is written as "-".
            sheet.Range("A3").SetValue("12");
            Assert.Equal("12", sheet.Range("A3").Value2);
            sheet.Range("A4").SetValue(double.NaN);
            Assert.Equal("-", sheet.Range("A4").Value2);
            Assert.True(sheet.Range("A5").SetFormulaIndicateSuccess("=SUM(A2,1)", false));
            Assert.Equal(3.5, sheet.Range("A5").Value2);
        }

        [Fact]
        public void NameIsDefinedAndResolved()
        {
            var sheet = _excel.OpenCsv("named", "Age\n31\n47\n");

            sheet.Names.Add("Ages", sheet.Range("A2:A3"));
            sheet.Names.Add("Title", "Survey");

            Assert.Equal("A2:A3", sheet.Names["Ages"].RefersToRange.AddressA1);
            Assert.True(sheet.Names.Exists("Ages"));
            // A name holding a constant gives its value and no range; an unknown name gives a null Name.
            Assert.Equal("Survey", sheet.Names["Title"].Value);
            Assert.Null(sheet.Names["Title"].RefersToRange);
            Assert.True(sheet.Names["Missing"].IsNull);
            Assert.False(sheet.Names.Exists("Missing"));
        }

        [Fact]
        public void ObjectIsSavedAndRestoredThroughTheWorksheet()
        {
            var sheet = _excel.OpenCsv("stored", "Age\n31\n47\n");
            using (var storage = ExcelXMLPersistentStorage.Create(sheet, "ixmera_selection", "Selection", 1))
                storage.Serialize(new SavedSelection { Label = "ages", Data = sheet.Range("A2:A3") });

            // The range is kept as a sheet name, so it follows rows inserted above it.
            sheet.Range("A1").EntireRow.Insert();
            SavedSelection restored;
            using (var storage = ExcelXMLPersistentStorage.Open(sheet, "ixmera_selection", "Selection"))
                restored = storage.Deserialize<SavedSelection>();

            Assert.Equal("ages", restored.Label);
            Assert.Equal("A3:A4", restored.Data.AddressA1);
            Assert.Null(ExcelXMLPersistentStorage.Open(sheet, "ixmera_other", "Selection"));
        }

        [Fact]
        public void SheetChangeReachesTheWatchTrigger()
        {
            var sheet = _excel.OpenCsv("watched", "x\n1\n");
            var changed = new List<Worksheet>();
            Worksheet.WatchTriggerCallback = changed.Add;
            try
            {
                sheet.Range("A2").SetValue(2.0);
                Assert.Equal(new[] { sheet }, changed);

                // The add-in's own writes, with its events disabled, are not reported.
                using (ExcelApplication.DisableEvents())
                    sheet.Range("A3").SetValue(3.0);
                Assert.Single(changed);
            }
            finally
            {
                Worksheet.WatchTriggerCallback = null;
            }
        }

        [Fact]
        public void RangeOfClosedWorkbookIsInvalid()
        {
            var sheet = _excel.OpenCsv("closed", "x\n1\n");
            var range = sheet.Range("A2");
            var book = sheet.Workbook;

            // Past the sheet's edge is an error of its own, while the workbook is open.
            Assert.Throws<Range.WorksheetRangeExceededException>(() => sheet.Range("A1").OffsetBy(-1, 0));

            sheet.Workbook.Close(false);
            Assert.False(range.IsValid);
            Assert.False(book.IsValid);
            Assert.Equal("<Invalid>", range.ToString());
            Assert.Throws<COMException>(() => range.Value);
            Assert.Throws<WorkbookNotFoundException>(() => ExcelApplication.Instance.OpenWorkbook(Path.Combine(_excel.Folder, "none.csv")));
        }
    }
}
