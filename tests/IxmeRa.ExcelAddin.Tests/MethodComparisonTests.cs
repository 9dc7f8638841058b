using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.MethodComparison;
using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Statistics.RelatedSamples;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class MethodComparisonTests
    {
        readonly ExcelFixture _excel;

        public MethodComparisonTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // Test minus comparative 1, 2, 3, 4, 5 over the five complete rows (one row has a gap).
        const string Csv = "Ref,New\n10,11\n20,22\n30,33\n40,44\n50,55\n60,\n";

        [Fact]
        public void DifferencePlotAndLimitsOfAgreementWrittenOnTheReport()
        {
            var data = _excel.OpenCsv("methodcomparison", Csv);
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            // The ribbon's Bland-Altman limits of agreement.
            var controller = MethodComparisonAnalysisController.CreateLoA(dataset, DonZFitTask.LoAEstimators.BlandAltman);
            controller.Y0 = dataset["Ref"];
            controller.Y1 = dataset["New"];
            var analysis = (MethodComparisonAnalysisController.Analysis)controller._Analyses[0];

            var initialisation = (Initialisation.Initialisation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Initialisation.Initialisation));
            // The report's "LoA as RelatedSamples..." casts need the TypeLookup keys 003 registers at start.
            foreach (Type t in new[] { typeof(BlandAltmanLoARegress), typeof(BlandAltmanLoAEstimator), typeof(NonParametricLoAEstimator) })
                if (IxmeRa.Stdlib.TypeLookup.Find("RelatedSamples." + t.Name) == null)
                    IxmeRa.Stdlib.TypeLookup.Types["RelatedSamples." + t.Name] = t;
            Func<Type, ReportDefinition> previous = Report.GetReportDefinition;
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            Report.GetReportDefinition = t => initialisation.GetMethodComparisonAnalysisControllerReportDefinition();
            Worksheet sheet;
            try
            {
                sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);
                analysis.Compute();
            }
            finally
            {
                Report.GetReportDefinition = previous;
            }

            // d̄ 3, s 1.5811: limits 3 ∓ 1.96 s, SE s √(1/5 + 1.96²/8) (see
            // IxmeRa.Statistics.Tests.MethodComparisonTests); the row with the gap is left out (N 5).
            Func<string, string[]> row = label => Enumerable.Range(0, 60).Where(r => sheet.Range(r, 0).Text == label)
                .Select(r => Enumerable.Range(0, 5).Select(c => sheet.Range(r, c).Text).ToArray()).First();
            Assert.Equal("Method comparison: New vs Ref", sheet.Range("A1").Text);
            Assert.Equal("5", sheet.Range(Enumerable.Range(0, 60).First(r => sheet.Range(r, 0).Text == "N") + 1, 0).Text);
            Assert.Equal("3", row("Mean difference")[1]);
            Assert.StartsWith("-0.09897516", row("95% Lower LoA")[1]);
            Assert.StartsWith("6.09897516", row("95% Upper LoA")[1]);
            Assert.StartsWith("2.478448", row("95% Upper LoA")[2]);
            Assert.StartsWith("1.304015", row("95% Upper LoA")[4]);
            Assert.StartsWith("1.581138", row("SD")[1]);
        }
    }
}
