using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.MSA;
using IxmeRa.Analyses.MSA.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class MSATests
    {
        readonly ExcelFixture _excel;

        public MSATests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // 3 runs of 3 replicates (one empty result): run means 11, 13, 15.
        const string Runs = "Result,Run\n10,R1\n11,R1\n12,R1\n12,R2\n,R2\n13,R2\n14,R2\n14,R3\n15,R3\n16,R3\n";

        MeasurementSystemAnalysisController.Analysis Analyse(string name, string csv, out Worksheet sheet)
        {
            sheet = _excel.OpenCsv(name, csv);
            var dataset = ExcelDatasetSource.Scan(sheet.Range("A1")).Dataset;
            var controller = MeasurementSystemAnalysisController.CreatePrecision1Factor(dataset);
            controller.Y = dataset[0];
            controller.X = dataset[1];
            return (MeasurementSystemAnalysisController.Analysis)controller._Analyses[0];
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            Func<Type, ReportDefinition> previous = Report.GetReportDefinition;
            var initialisation = (Initialisation.Initialisation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Initialisation.Initialisation));
            Report.GetReportDefinition = t => initialisation.GetMeasurementSystemAnalysisControllerReportDefinition();
            try
            {
                Worksheet data;
                var analysis = Analyse("precision", Runs, out data);
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check (one-way random-effects ANOVA): MSwithin = 6/6 = 1, MSbetween = 24/2 = 12, n0 = 3;
                // between-run variance (12 - 1)/3 = 3.667 (78.6%), within-laboratory 4.667 (SD 2.160);
                // repeatability 95% CI sqrt(6/14.449), sqrt(6/1.2373) = 0.644 to 2.202; CV 1/13.
                Assert.Equal("MSA: Result by Run", sheet.Range("A1").Text);
                Assert.Equal("Repeatability 21.4% 1.0 0.6 to 2.2 7.7% Between-run 78.6% 1.9 Within-laboratory 100.0% 2.2 16.6%",
                    string.Join(" ", new[] { "A6", "B6", "C6", "D6", "F6", "A7", "B7", "C7", "A8", "B8", "C8", "F8" }.Select(a => sheet.Range(a).Text)));
                var levels = analysis.QuantitativeAnalysis.Precision.Levels;
                Assert.Equal(Math.Sqrt(14.0 / 3), levels[0].Total.SD.Estimate, 12);
                Assert.Equal(0.6444, levels[0].Error.SD.CI.LowerLimit, 4);
                Assert.Equal(2.2021, levels[0].Error.SD.CI.UpperLimit, 4);
            }
            finally
            {
                Report.GetReportDefinition = previous;
            }
        }

        [Fact]
        public void UnbalancedRunsUseTheEffectiveReplicateCount()
        {
            // Runs {1, 3} and {4, 6, 8}: MSwithin = 10/3, MSbetween = 19.2, n0 = (5 - 13/5)/1 = 2.4.
            var vc = new PrecisionTask.VarianceComponents("All", new[] { new[] { 1.0, 3 }, new[] { 4.0, 6, 8 } }, true, 0.95, IxmeRa.Core.Statistics.Inference.Bounds.Both);
            Assert.Equal(10.0 / 3, vc.Error.Variance.Estimate, 12);
            Assert.Equal((19.2 - 10.0 / 3) / 2.4, vc.Components[0].Variance.Estimate, 12);
            Assert.Equal(19.2 / 2.4 + 1.4 / 2.4 * 10.0 / 3, vc.Total.Variance.Estimate, 12);
        }

        [Fact]
        public void RunsWithoutReplicatesAreRefused()
        {
            Worksheet data;
            var analysis = Analyse("noreplicates", "Result,Run\n10,R1\n12,R2\n14,R3\n", out data);
            var e = Assert.Throws<PropertyException>(() => analysis.Validate());
            Assert.Contains("too few observations to estimate the repeatability", e.InnerException.Message);
        }
    }
}
