using System.Linq;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// Tests in the Excel collection share one ExcelFixture, and xUnit runs them one after another,
    /// never in parallel with each other.
    /// </summary>
    [Collection("Excel")]
    public class AnalysisWorksheetTests
    {
        readonly ExcelFixture _excel;

        public AnalysisWorksheetTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        [Fact]
        public void OutputWorksheetsAreStoredAsLinksThatFollowRenamingAndDropDeletedSheets()
        {
            var data = _excel.OpenCsv("linked", "x\n1\n");
            var first = data.Workbook.AddWorksheetAfter(data);
            var second = data.Workbook.AddWorksheetAfter(first);

            // The add-in stores a controller's analyses on each of its output worksheets.
            using (var storage = ExcelXMLPersistentStorage.Create(first, ExcelAnalysisWorksheet.ReportPropertyName, "Report", ApplicationBase.PersistVersion))
            {
                storage.Serialize(new ExcelAnalysisWorksheet(null, first));
                storage.Serialize(new ExcelAnalysisWorksheet(null, second));
                storage.Flush();
            }
            // The rename and the delete come only after the storage is flushed and closed, so the
            // assertions show whether the stored links follow a rename and drop a deleted sheet.
            first.SetName("Results");
            second.Delete();

            Assert.True(ExcelAnalysisWorksheet.HasPersistedAnalysis(first));
            // The data sheet was never given storage, so it has no persisted analysis.
            Assert.False(ExcelAnalysisWorksheet.HasPersistedAnalysis(data));
            Assert.Equal(new[] { "Results" }, ExcelAnalysisWorksheet.GetLinkedAnalysisWorksheets(first).Select(w => w.Name));
            using (var storage = ExcelXMLPersistentStorage.Open(first, ExcelAnalysisWorksheet.ReportPropertyName, "Report"))
            {
                var restored = storage.DeserializeMultiple<ExcelAnalysisWorksheet>();
                Assert.Equal("Results", restored[0].Worksheet.Name);
                Assert.True(restored[0].HasOutputWorksheet);
                // The deleted sheet's analysis still deserializes, but without its output
                // worksheet.
                Assert.False(restored[1].HasOutputWorksheet);
            }
        }

        [Fact]
        public void CompareCountsTheCellsWhoseValuesDiffer()
        {
            var original = _excel.OpenCsv("original", "Mean,2.5\nN,10\nNote,ok\n");
            var validation = _excel.OpenCsv("validation", "Mean,2.50001\nN,10\nNote,ok,extra\n");

            // 2.5 against 2.50001, and a cell only the validation copy uses.
            Assert.Equal(2, ExcelAnalysisWorksheet.CompareAnalysis(original, validation, false));
            // A sheet compared with itself has no differing cells.
            Assert.Equal(0, ExcelAnalysisWorksheet.CompareAnalysis(original, original, false));
        }
    }
}
