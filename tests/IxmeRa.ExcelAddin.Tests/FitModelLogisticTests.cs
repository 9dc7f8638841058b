/*
 * Checks that logistic and proportional-hazards fits, built from CSV data opened in the shared
 * Excel fixture, compute the expected statistics and write them into fixed report cells on a
 * worksheet added after the data. Each report test sets the current style and works inside the
 * fit-model report-definition scope. Within it, the test scans the sheet into a dataset, sets Y, X
 * and tasks on the controller, attaches a worksheet renderer and only then calls Compute. The
 * hazards test also writes the dataset and controller to sheet-held XML storage and reads them
 * back in the same order.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.FitModel;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// Joining the Excel collection shares the one ExcelFixture, and xUnit runs tests in one
    /// collection one after another; each test opens a CSV with its own name so workbooks don't
    /// clash.
    /// </summary>
    [Collection("Excel")]
    public class FitModelLogisticTests
    {
        readonly ExcelFixture _excel;

        public FitModelLogisticTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // The Challenger launches (Dalal, Fowlkes and Hoadley 1989): temperature and O-ring damage; one
        // launch without a temperature is left out.
        const string Challenger = "Temp,Damage\n66,no\n70,yes\n69,no\n68,no\n67,no\n72,no\n73,no\n70,no\n57,yes\n63,yes\n70,yes\n78,no\n67,no\n53,yes\n67,no\n75,no\n70,no\n81,no\n76,no\n79,no\n75,yes\n76,no\n58,yes\n,yes\n";

        [Fact]
        public void LogisticReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            // The style is a static setting, so each report test sets it again rather than relying
            // on another test having run first.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            // Everything that renders, Compute included, runs inside this using scope that
            // installs the fit-model report definition.
            using (AddinParts.ReportDefinition(i => i.GetFitModelAnalysisControllerReportDefinition()))
            {
                var data = _excel.OpenCsv("fmlchallenger", Challenger);
                // Scanning from A1 takes the header row as names, so dataset[0] is Temp and
                // dataset[1] is Damage, in column order.
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                var controller = FitModelAnalysisController.CreateFitLogit(dataset);
                controller.Y = dataset[1];
                controller.X = dataset[0];
                var logistic = controller.FitAnalysis.AnalysisLogistic;
                // YEvent picks which Damage level is modelled as the event; with "yes" the Temp
                // coefficient comes out negative (-0.2322).
                logistic.YEvent = "yes";
                logistic.CreateOddsRatioEstimatesTable();
                logistic.CreateTermEffectTests();
                logistic.CreateInversePredict();
                var analysis = controller.FitAnalysis;
                var sheet = data.Workbook.AddWorksheetAfter(data);
                // The renderer is assigned before Compute so the report is written on the new
                // sheet rather than nowhere.
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Published logit fit (Dalal et al. 1989): 15.0429 - 0.2322 T, SE 7.3786 and 0.1082, z -2.145
                // (p 0.0320); -2 logL 20.315 against 28.267 for the constant alone (LR X² 7.95 on 1 DF).
                Assert.Equal("Fit: Damage by Temp", sheet.Range("A1").Text);
                // 24 data rows less the one with no Temp gives 23 cases: 7 "yes" and 16 "no".
                Assert.Equal(new[] { "23", "7", "16" }, new[] { "A5", "B5", "C5" }.Select(a => sheet.Range(a).Text));
                Assert.Equal(new[] { "Temp", "-0.2322 a", "-0.4443 to -0.02002", "0.10824", "-2.14" }, new[] { "A12", "B12", "C12", "E12", "F12" }.Select(a => sheet.Range(a).Text));
                Assert.StartsWith("0.0320", sheet.Range("G12").Text);
                Assert.Equal("7.3786", sheet.Range("E11").Text);
                // The odds ratio per unit is exp(-0.2322) = 0.7928, and its interval is the
                // exponent of the coefficient interval: exp(-0.4443) = 0.6413, exp(-0.02002) =
                // 0.9802.
                Assert.Equal(new[] { "Temp (per unit)", "0.7928", "0.6413 to 0.9802" }, new[] { "A19", "C19", "D19" }.Select(a => sheet.Range(a).Text));
                // The LD50 (-b0/b1) with its Fieller interval.
                Assert.Equal(new[] { "0.50", "64.8", "27.6 to 69.7" }, new[] { "A23", "B23", "C23" }.Select(a => sheet.Range(a).Text));
                // The whole-model row is in -logL units: (28.267 - 20.315)/2 = 3.9760, and twice
                // that is the chi-square 7.95.
                Assert.Equal(new[] { "Difference", "3.9760", "1", "7.95" }, new[] { "A27", "B27", "C27", "D27" }.Select(a => sheet.Range(a).Text));
                // These are half of the -2 logL values: 20.315/2 = 10.158 for the full model and
                // 28.267/2 = 14.134 for the constant alone.
                Assert.Equal(new[] { "10.158", "14.134" }, new[] { "B28", "B29" }.Select(a => sheet.Range(a).Text));
                // With Temp the only term, its effect test repeats the whole-model chi-square of
                // 7.95 on 1 DF.
                Assert.Equal(new[] { "Temp", "14.134", "1", "7.95" }, new[] { "A35", "B35", "C35", "D35" }.Select(a => sheet.Range(a).Text));
            }
        }

        [Fact]
        public void ProportionalHazardsReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            using (AddinParts.ReportDefinition(i => i.GetFitModelAnalysisControllerReportDefinition()))
            {
                // The Gehan leukaemia remission times (weeks): 21 patients on 6-MP, 12 censored ("c"), and 21 on placebo.
                string csv = "Weeks,Status,Drug\n" + string.Concat("6r 6r 6r 6c 7r 9c 10r 10c 11c 13r 16r 17c 19c 20c 22r 23r 25c 32c 32c 34c 35c".Split(' ').Select(v => v.TrimEnd('r', 'c') + "," + (v.EndsWith("c") ? "censored" : "relapse") + ",6-MP\n"))
                    + string.Concat(new[] { 1, 1, 2, 2, 3, 4, 4, 5, 5, 8, 8, 8, 8, 11, 11, 12, 12, 15, 17, 22, 23 }.Select(t => t + ",relapse,Placebo\n"));
                var data = _excel.OpenCsv("fmlgehan", csv);
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                var controller = FitModelAnalysisController.CreateFitProportionalHazards(dataset);
                controller.Y = dataset[0];
                controller.X = dataset[2];
                var hazards = controller.FitAnalysis.AnalysisProportionalHazards;
                // Status is the censor column, and rows at the level "censored" are taken as
                // censored times.
                hazards.Censor = dataset[1];
                hazards.CensorEvent = "censored";
                hazards.CreateHazardRatioEstimatesTable();
                var analysis = controller.FitAnalysis;
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Published Breslow fit (Kleinbaum and Klein): b = 1.509, SE 0.410, HR 4.523; -2 ln L 172.759.
                Assert.Equal("Fit: Weeks by Drug", sheet.Range("A1").Text);
                // 42 patients, 30 events (9 relapses on 6-MP plus 21 on placebo) and 12 censored.
                Assert.Equal(new[] { "42", "30", "12" }, new[] { "B4", "B5", "B6" }.Select(a => sheet.Range(a).Text));
                // The interval is 1.509 ± 1.96 × 0.40956, and z = 1.509/0.40956 = 3.68.
                Assert.Equal(new[] { "Drug[Placebo]", "1.509 a", "0.7065 to 2.312", "0.40956", "3.68" }, new[] { "A11", "B11", "C11", "E11", "F11" }.Select(a => sheet.Range(a).Text));
                // The hazard ratio is exp(1.509) = 4.523, with bounds exp(0.7065) = 2.027 and
                // exp(2.312) = 10.09.
                Assert.Equal(new[] { "Drug: Placebo vs 6-MP", "4.523", "2.027 to 10.09" }, new[] { "A39", "C39", "D39" }.Select(a => sheet.Range(a).Text));
                // Twice 7.6054 is the likelihood-ratio chi-square 15.21, and B44's 86.380 is half
                // the published 172.759.
                Assert.Equal(new[] { "Difference", "7.6054", "1", "15.21" }, new[] { "A43", "B43", "C43", "D43" }.Select(a => sheet.Range(a).Text));
                Assert.Equal("86.380", sheet.Range("B44").Text);

                // Stored with the workbook as the add-in stores it, the analysis comes back with its censor and tasks.
                using (var storage = ExcelXMLPersistentStorage.Create(sheet, "__ai3_report", "Report", ApplicationBase.PersistVersion))
                {
                    // The dataset is written before the controller; the read below takes them back
                    // in that same order.
                    storage.Serialize(dataset);
                    storage.Serialize(controller);
                    storage.Flush();
                }
                using (var storage = ExcelXMLPersistentStorage.Open(sheet, "__ai3_report", "Report"))
                {
                    // The dataset is read first and handed to the controller's Deserialize call,
                    // matching the write order.
                    var restored = (FitModelAnalysisController)storage.Deserialize<AnalysisController>(storage.Deserialize<IxmeRa.Core.Dataset>());
                    var restoredHazards = restored.FitAnalysis.AnalysisProportionalHazards;
                    Assert.Equal("Status", restoredHazards.Censor.ToString());
                    Assert.NotNull(restoredHazards.HazardRatios);
                    // Same is a reference check, so the plot must point at the restored
                    // FitAnalysis instance itself.
                    Assert.Same(restored.FitAnalysis, restoredHazards.Fit.SurvivalFunctionPlot.Analysis);
                }
            }
        }

        [Fact]
        public void LogisticFitNeedsABinaryY()
        {
            var data = _excel.OpenCsv("fmlthree", "Grade,Dose\nlow,1\nmid,2\nhigh,3\nlow,4\nmid,5\nhigh,6\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = FitModelAnalysisController.CreateFitLogit(dataset);
            controller.Y = dataset[0];
            controller.X = dataset[1];
            // Compute throws before anything is rendered, so this test needs no report scope or
            // renderer.
            var error = Assert.Throws<PropertyException>(() => controller.FitAnalysis.Compute());
            Assert.Equal("Y", error.PropertyName);
            // Grade has the three levels low, mid and high, while a logistic Y needs exactly two.
            Assert.Contains("'Grade' has 3 levels", error.Message);
        }

        [Fact]
        public void ExcludedValuesAreLeftOutOfTheLogisticFit()
        {
            // Two more launches, one with its temperature and one with its damage excluded: the published fit of the 23.
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("fmlexcluded", Challenger + "[30],no\n31,[no]\n").Range("A1")).Dataset;
            var controller = FitModelAnalysisController.CreateFitLogit(dataset);
            controller.Y = dataset[1];
            controller.X = dataset[0];
            var logistic = controller.FitAnalysis.AnalysisLogistic;
            logistic.YEvent = "yes";
            // A bracketed cell is excluded, and either exclusion drops its whole row, leaving the
            // 23 cases of the first test; the slope then matches that test's -0.2322 to four
            // places.
            Assert.Equal(23, logistic.N);
            Assert.Equal(-0.2322, logistic.LogisticFit.Coefficients[1], 4);
        }
    }
}
