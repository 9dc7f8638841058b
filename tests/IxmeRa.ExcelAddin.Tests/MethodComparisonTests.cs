/*
 * Runs method-comparison analyses through Excel. Each test opens a CSV of paired results and scans
 * it into a dataset. It then creates a controller for Bland-Altman limits of agreement, a y-on-x
 * fit or binary agreement, and assigns the comparative method to Y0 and the test method to Y1.
 * Write renders the first analysis onto a new sheet after the data; the tests find report rows by
 * their label in column 0 and compare cell texts with hand-worked values. Other tests read task
 * results directly, check validation before the options are complete, store and restore decision
 * levels through the add-in's private Store and Restore, and check a ribbon control's enabled
 * state.
 */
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

        /// <summary>
        /// Registers the statistics types, sets a style with a chart style and no style maps, and
        /// computes the first analysis inside the report definition's scope so the report lands on
        /// a new sheet after data. That sheet is returned for the tests to read.
        /// </summary>
        Worksheet Write(MethodComparisonAnalysisController controller, Worksheet data)
        {
            var analysis = (MethodComparisonAnalysisController.Analysis)controller._Analyses[0];
            // The report's "LoA as RelatedSamples..." casts need the TypeLookup keys 003 registers at start.
            AddinParts.RegisterStatisticsTypes("IxmeRa.Statistics.RelatedSamples", "IxmeRa.Statistics.FitModel");
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            Worksheet sheet;
            using (AddinParts.ReportDefinition(i => i.GetMethodComparisonAnalysisControllerReportDefinition()))
            {
                sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);
                analysis.Compute();
            }

            return sheet;
        }

        [Fact]
        public void DifferencePlotAndLimitsOfAgreementWrittenOnTheReport()
        {
            var data = _excel.OpenCsv("methodcomparison", Csv);
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            // The ribbon's Bland-Altman limits of agreement.
            var controller = MethodComparisonAnalysisController.CreateLoA(dataset, DonZFitTask.LoAEstimators.BlandAltman);
            controller.Y0 = dataset["Ref"];
            controller.Y1 = dataset["New"];
            var sheet = Write(controller, data);

            // d̄ 3, s 1.5811: limits 3 ∓ 1.96 s, SE s √(1/5 + 1.96²/8) (see
            // IxmeRa.Statistics.Tests.MethodComparisonTests); the row with the gap is left out (N 5).
            Func<string, string[]> row = label => Enumerable.Range(0, 60).Where(r => sheet.Range(r, 0).Text == label)
                .Select(r => Enumerable.Range(0, 5).Select(c => sheet.Range(r, c).Text).ToArray()).First();
            Assert.Equal("Method comparison: New vs Ref", sheet.Range("A1").Text);
            // The value of N is in the cell under its label.
            Assert.Equal("5", sheet.Range(Enumerable.Range(0, 60).First(r => sheet.Range(r, 0).Text == "N") + 1, 0).Text);
            Assert.Equal("3", row("Mean difference")[1]);
            // 3 − 1.96 × 1.581138 = −0.098975, and the upper limit is 3 + 3.098975.
            Assert.StartsWith("-0.09897516", row("95% Lower LoA")[1]);
            Assert.StartsWith("6.09897516", row("95% Upper LoA")[1]);
            // Column 4 matches the SE 1.581138 × √(0.2 + 0.4802) = 1.304015, and column 2 matches
            // the upper limit less t(0.975, 4) × SE = 6.098975 − 3.620527 = 2.478448.
            Assert.StartsWith("2.478448", row("95% Upper LoA")[2]);
            Assert.StartsWith("1.304015", row("95% Upper LoA")[4]);
            Assert.StartsWith("1.581138", row("SD")[1]);
        }

        // OLS of New on Ref: b = 12/10 = 1.2, a = 4.4 − 1.2·3 = 0.8, Sy.x² = 0.8/3; at X* = x̄ = 3 the
        // bias is 4.4 − 3 = 1.4 with SE Sy.x/√5 = 0.2309401; TOST against ±2 on 3 DF: t = 3.4/SE =
        // 14.72 and −0.6/SE = −2.598, p = P(T3 < −2.598) = 0.0403 (scipy).
        [Fact]
        public void PredictionAtDecisionLevelWithEquivalenceTestWrittenOnTheReport()
        {
            var data = _excel.OpenCsv("mcpredict", "Ref,New\n1,2\n2,3\n3,5\n4,5\n5,7\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = MethodComparisonAnalysisController.CreateXYFit(dataset, YonXFitTask.FitTypes.OrdinaryLeastSquares);
            controller.Y0 = dataset["Ref"];
            controller.Y1 = dataset["New"];
            var tasks = ((MethodComparisonAnalysisController.Analysis)controller._Analyses[0]).TasksQuantitative;
            tasks.TestEquivalence();
            // Equivalence testing without a decision level fails validation.
            Assert.Throws<IxmeRa.Stdlib.PropertyException>(() => controller._Analyses[0].Validate());
            tasks.Goals.LevelGoals.Add(new IxmeRa.Analyses.Common.LevelGoal { ID = "Mid", Level = 3 });
            // A level alone is still not enough; validation also needs a goal type and a margin.
            Assert.Throws<IxmeRa.Stdlib.PropertyException>(() => controller._Analyses[0].Validate());
            // A change goal with an absolute value of 2 gives the ±2 margin of the TOST.
            tasks.Goals.Type = IxmeRa.Analyses.Common.GoalTypes.change;
            tasks.Goals.Goal.Absolute = 2;
            // ShowDetail adds the TOST detail row read below.
            tasks.PredictY.HypothesisTest.ShowDetail = true;
            var sheet = Write(controller, data);

            // The TOST detail row: Interval, X, difference, SE, lower t, upper t, DF, max p.
            string[] row = Enumerable.Range(0, 120).Where(r => sheet.Range(r, 0).Text == "Mid")
                .Select(r => Enumerable.Range(0, 8).Select(c => sheet.Range(r, c).Text).ToArray()).Last();
            Assert.Equal("1.4", row[2]);
            // The SE 0.2309 shows as 0.2 at the report's display precision.
            Assert.Equal("0.2", row[3]);
            Assert.Equal("14.72", row[4]);
            Assert.Equal("-2.60", row[5]);
            Assert.Equal("3", row[6]);
            Assert.Equal("0.0403", row[7]);
        }

        // The decision levels of the Comparability grid are options: an edit marks the analysis
        // modified, and the add-in's Store on the report sheet and Restore from it keep them.
        [Fact]
        public void DecisionLevelsAreStoredWithTheAnalysisAndRestored()
        {
            var data = _excel.OpenCsv("mcstore", "Ref,New\n1,2\n2,3\n3,5\n4,5\n5,7\n");
            var source = ExcelDatasetSource.Scan(data.Range("A1"));
            var controller = MethodComparisonAnalysisController.CreateXYFit(source.Dataset, YonXFitTask.FitTypes.OrdinaryLeastSquares);
            controller.Y0 = source.Dataset["Ref"];
            controller.Y1 = source.Dataset["New"];
            var tasks = ((MethodComparisonAnalysisController.Analysis)controller._Analyses[0]).TasksQuantitative;
            tasks.TestEquivalence();
            tasks.Goals.Type = IxmeRa.Analyses.Common.GoalTypes.interval;
            // DoubleOrPercent(0.1, true) is a percentage goal, read back below as "10%".
            tasks.Goals.LevelGoals.Add(new IxmeRa.Analyses.Common.LevelGoal { ID = "Low", Level = 2, Goal = new IxmeRa.Stdlib.Maths.DoubleOrPercent(0.1, true) });
            var sheet = Write(controller, data);
            // Writing the report leaves the analysis unmodified; changing a level goal afterwards
            // marks it modified.
            Assert.False(controller._Analyses[0].Modified);
            tasks.Goals.LevelGoals[0].Level = 3;
            Assert.True(controller._Analyses[0].Modified);

            // The state bundles the dataset source, the controller and the report sheet that Store
            // writes from.
            var state = new Addin.State(source) { AnalysisController = controller };
            state.AnalysisWorksheets.Add(new ExcelAnalysisWorksheet(controller._Analyses[0], sheet));
            const System.Reflection.BindingFlags Static = System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static;
            // Store and Restore are private static members of Addin, so they are reached by
            // reflection; Restore reads back from the report sheet's A1.
            typeof(Addin).GetMethod("Store", Static).Invoke(null, new object[] { state });
            var restored = (Addin.State)typeof(Addin).GetMethod("Restore", Static).Invoke(null, new object[] { sheet.Range("A1"), null });
            var goals = ((MethodComparisonAnalysisController.Analysis)restored.AnalysisController._Analyses[0]).TasksQuantitative.Goals;
            Assert.Equal(IxmeRa.Analyses.Common.GoalTypes.interval, goals.Type);
            // The level shows the edited 3, not the 2 first added, so the edit was stored.
            Assert.Equal("Low 3 10%", string.Join(";", goals.LevelGoals.Select(l => l.ID + " " + l.Level + " " + l.Goal)));
        }

        // Binary results of 100 samples, rows the comparative method: Neg 45 agreed of 55, Pos 40 of
        // 45; Po 0.85, Pe 0.55 × 0.5 + 0.45 × 0.5 = 0.5, κ = 0.35/0.5 = 0.7.
        [Fact]
        public void AgreementOfBinaryResultsWrittenOnTheReport()
        {
            // Repeats the pair line n times.
            Func<string, int, string> rows = (pair, n) => string.Concat(Enumerable.Repeat(pair + "\n", n));
            // The trailing "Pos," row lacks a New result and is left out, keeping the 100 complete
            // samples.
            var data = _excel.OpenCsv("mcbinary", "Old,New\n" + rows("Pos,Pos", 40) + rows("Pos,Neg", 5) + rows("Neg,Pos", 10) + rows("Neg,Neg", 45) + "Pos,\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = MethodComparisonAnalysisController.CreateBinary(dataset);
            controller.Y0 = dataset["Old"];
            var e = Assert.Throws<IxmeRa.Stdlib.PropertyException>(() => controller._Analyses[0].Validate());
            // Without Y1, validation names Y1 as the property at fault.
            Assert.Equal("Y1", e.PropertyName);
            controller.Y1 = dataset["New"];
            var sheet = Write(controller, data);

            // Returns the text in the cell directly under the first cell in column whose text is
            // label, within rows 0 to 79.
            Func<string, int, string> below = (label, column) => sheet.Range(Enumerable.Range(0, 80).First(r => sheet.Range(r, column).Text == label) + 1, column).Text;
            // A category's first row is the table's, its last the agreement proportion's.
            Func<string, int, string[]> row = (label, k) => Enumerable.Range(0, 80).Where(r => sheet.Range(r, 0).Text == label)
                .Select(r => Enumerable.Range(0, 5).Select(c => sheet.Range(r, c).Text).ToArray()).ElementAt(k);
            // The first Neg row is in the frequency table: 45 agreed negatives.
            Assert.Equal("45", row("Neg", 0)[1]);
            // The second Pos row holds the agreement proportion 40/45 = 0.889.
            Assert.StartsWith("0.889", row("Pos", 1)[1]);
            Assert.StartsWith("0.85", below("Po", 0));
            // κ = (0.85 − 0.5)/(1 − 0.5) = 0.7.
            Assert.StartsWith("0.7", below("Kappa", 0));
        }

        // Ref 10 and New 22 excluded leave the pairs (30, 33), (40, 44), (50, 55): N 3, mean difference 4;
        // Old Neg and New Neg excluded in two discordant pairs leave Neg-Neg 1 and Pos-Pos 2.
        [Fact]
        public void ExcludedValuesAreLeftOutAsMissingOnesAre()
        {
            // The brackets exclude Ref 10 and New 22, so their rows drop out just as the row with
            // the gap does.
            var data = _excel.OpenCsv("mcexcluded", Csv.Replace("10,", "[10],").Replace(",22", ",[22]"));
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = MethodComparisonAnalysisController.CreateLoA(dataset, DonZFitTask.LoAEstimators.BlandAltman);
            controller.Y0 = dataset["Ref"];
            controller.Y1 = dataset["New"];
            var sheet = Write(controller, data);
            int n = Enumerable.Range(0, 60).First(r => sheet.Range(r, 0).Text == "N");
            Assert.Equal("3", sheet.Range(n + 1, 0).Text);
            Assert.Equal("4", sheet.Range(Enumerable.Range(0, 60).First(r => sheet.Range(r, 0).Text == "Mean difference"), 1).Text);

            var binary = _excel.OpenCsv("mcexbinary", "Old,New\nPos,Pos\nPos,Pos\nPos,[Neg]\n[Neg],Pos\nNeg,Neg\n");
            dataset = ExcelDatasetSource.Scan(binary.Range("A1")).Dataset;
            controller = MethodComparisonAnalysisController.CreateBinary(dataset);
            controller.Y0 = dataset["Old"];
            controller.Y1 = dataset["New"];
            Write(controller, binary);
            var table = ((MethodComparisonAnalysisController.Analysis)controller._Analyses[0]).TasksQualitative.Frequencies.ContingencyTable;
            // Cells are read row by row: [0,0] Neg-Neg 1, the two discordant cells 0, and [1,1]
            // Pos-Pos 2. Each pair with an excluded value is dropped whole.
            Assert.Equal(new[] { 1.0, 0, 0, 2 }, Enumerable.Range(0, 4).Select(i => table[i / 2, i % 2].N));
        }

        [Fact]
        public void TheKappaTestButtonIsOffWhileOnlyPObservedIsEstimated()
        {
            var data = _excel.OpenCsv("sw4kappa", "A,B\nx,x\nx,y\ny,y\ny,y\n");
            var controller = MethodComparisonAnalysisController.CreateBinary(ExcelDatasetSource.Scan(data.Range("A1")).Dataset);
            var analysis = (MethodComparisonAnalysisController.Analysis)controller._Analyses[0];
            // Builds the ribbon bound to this analysis and its data sheet.
            var ribbon = AddinParts.Ribbon(analysis, data);
            var test = ribbon.FindControl(985).EnabledExpression; // Test Hypothesis (of kappa)
            analysis.TasksQualitative.CreateParameterEstimate(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.Estimators.PObserved);
            // The enabled expression is evaluated after each change: it is false while only
            // PObserved is estimated and true once Kappa is.
            Assert.False(test.ValueIsTrue());
            analysis.TasksQualitative.CreateParameterEstimate(IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.Estimators.Kappa);
            Assert.True(test.ValueIsTrue());
        }
    }
}
