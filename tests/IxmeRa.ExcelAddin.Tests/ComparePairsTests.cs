/*
 * Checks Compare Pairs analyses in Excel. Related measurements come either as columns (Ys, or Y0
 * and Y1 under the Matched model) or stacked, as one Y with a Factor naming the measurement and a
 * Block naming the subject after SelectYSubjectGroup. Each test builds a controller and works on
 * its first analysis. Report tests render to a sheet added after the data and find cells by label
 * through Row, while model tests inspect _model, the paired contingency table and the test
 * objects. Several tests change a test choice and compute or read again.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.ComparePairs;
using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
using IxmeRa.Analyses.ComparePairs.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// Shares the ExcelFixture with the other Excel test classes, which xUnit runs one at a time.
    /// </summary>
    [Collection("Excel")]
    public class ComparePairsTests
    {
        readonly ExcelFixture _excel;

        public ComparePairsTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // Student (1908): extra hours of sleep of 10 patients on two drugs (Cushny & Peebles), and
        // an 11th patient with one value missing, who is left out of the pairs.
        const string Sleep = "Drug1,Drug2\n0.7,1.9\n-1.6,0.8\n-0.2,1.1\n-1.2,0.1\n-0.1,-0.1\n3.4,4.4\n3.7,5.5\n0.8,1.6\n0,4.6\n2,3.4\n1.5,\n";

        /// <summary>The texts of the first row of the report whose first cell is label.</summary>
        static string[] Row(Worksheet sheet, string label)
        {
            // Finds the first of the first 100 rows whose first cell equals label exactly and
            // returns six cells of that row; if no row matches, First throws and the calling test
            // fails.
            int r = Enumerable.Range(0, 100).First(i => sheet.Range(i, 0).Text == label);
            return Enumerable.Range(0, 6).Select(c => sheet.Range(r, c).Text).ToArray();
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            using (AddinParts.ReportDefinition(i => i.GetComparePairsAnalysisControllerReportDefinition()))
            {
                var data = _excel.OpenCsv("cpsleep", Sleep);
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                // The ribbon's Student's t button (its value MeanIndependent) and mean difference button.
                var controller = ComparePairsAnalysisController.CreateLocationDifferenceTest(dataset, LocationTask.TestIds.MeanIndependent);
                controller.Ys = new IxmeRa.Core.Variables { dataset[0], dataset[1] };
                var analysis = (ComparePairsAnalysisController.Analysis)controller._Analyses[0];
                analysis.AnalysisQuantitative.CreateLocationParameterEstimate(LocationTask.Estimators.StepperMedian);
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // R, t.test(Drug1, Drug2, paired = TRUE) on the sleep data: mean difference -1.58, 95% CI
                // -2.460 to -0.700, t = -4.0621, df = 9, p = 0.002833 (hand check: d = -1.58, s_d = 1.2300,
                // SE = 0.3890).
                Assert.Equal("Compare Pairs: Drug1 − Drug2", sheet.Range("A1").Text);
                // N is 10 because the 11th patient's missing Drug2 leaves that pair out; the mean
                // difference is the 10 differences' sum, -15.8, over 10.
                Assert.Equal(new[] { "Drug1 − Drug2", "10", "-1.58", "-2.46 to -0.70" }, Row(sheet, "Drug1 − Drug2").Take(4));
                Assert.Equal("-1.58 a", Row(sheet, "Mean difference")[1]);
                Assert.Equal("-2.46 to -0.70", Row(sheet, "95% CI")[1]);
                Assert.Equal("-4.06", Row(sheet, "t statistic")[1]);
                Assert.Equal("9", Row(sheet, "DF")[1]);
                Assert.Equal("0.0028 a b", Row(sheet, "p-value")[1]);
                // The univariate plot of the two drugs.
                Assert.Single(sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>());
            }
        }
        [Fact]
        public void CategoricalReportShowsThePairedTableTheTestTheDifferenceAndTheMosaic()
        {
            StyleDefinition.Current = new StyleDefinition
            {
                PredefinedColors = new PredefinedColorList { Colors = new[] { new PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.Blue }, new PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.Red } } },
                Chart = new PlotStyle(),
                StyleMaps = new StyleMap[0]
            };
            using (AddinParts.ReportDefinition(i => i.GetComparePairsAnalysisControllerReportDefinition()))
            {
                // Agresti (2002), presidential approval of 1600 people in two surveys: 794, 150, 86, 570.
                Func<string, int, string> rows = (row, n) => string.Concat(Enumerable.Repeat(row + "\n", n));
                // rows repeats one CSV line n times, giving 794 + 150 + 86 + 570 = 1600 data
                // lines.
                var data = _excel.OpenCsv("cpapprovalreport", "First,Second\n" + rows("Approve,Approve", 794) + rows("Approve,Disapprove", 150) + rows("Disapprove,Approve", 86) + rows("Disapprove,Disapprove", 570));
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                // The score Z here is (150 − 86) / √236 = 4.166, whose square is McNemar's 17.36
                // checked below.
                var controller = ComparePairsAnalysisController.CreateProportionsTest(dataset, ProportionsTask.TestIds.Score_Z);
                controller.Ys = new IxmeRa.Core.Variables { dataset[0], dataset[1] };
                var analysis = First(controller);
                analysis.AnalysisCategorical.CreateParameterEstimate(ProportionsTask.Estimators.ProportionDifference);
                analysis.AnalysisCategorical.Proportions.MosaicPlot = new ProportionsTask.MosaicPlotTask();
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // δ = 944/1600 - 880/1600 = 0.04, Tango's CI 0.0214 to 0.0590 (the statistics tests' hand
                // computation); McNemar X² = (150 - 86)² / 236 = 17.356, p = 3.0993e-5 (1 DF).
                Assert.Equal(new[] { "Approve", "", "794", "150", "944" }, Row(sheet, "Approve").Take(5));
                Assert.Equal("0.040 a", Row(sheet, "Proportion difference")[1]);
                Assert.Equal("0.021 to 0.059", Row(sheet, "Tango score 95% CI")[1]);
                Assert.Equal("17.36", Row(sheet, "X² statistic")[1]);
                // p = 3.1e-5 is below 0.0001, so it is written as "<0.0001".
                Assert.Equal("<0.0001 a b", Row(sheet, "Asymptotic p-value")[1]);
                // The mosaic plot.
                Assert.Single(sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>());
            }
        }

        static ComparePairsAnalysisController.Analysis First(ComparePairsAnalysisController controller)
        {
            return (ComparePairsAnalysisController.Analysis)controller._Analyses[0];
        }

        IxmeRa.Core.Dataset Data(string name, string csv)
        {
            return ExcelDatasetSource.Scan(_excel.OpenCsv(name, csv).Range("A1")).Dataset;
        }

        [Fact]
        public void StackedMeasurementsArePairedBySubjectAndCategoricalOnesByTheirTable()
        {
            // Y by Time within Subject; subject 5 lacks time 3 and is left out: the 4 x 3 of the
            // statistics tests (ANOVA F = 9, Friedman S = 6).
            var dataset = Data("cpstacked", "Y,Time,Subject\n1,t1,s1\n2,t2,s1\n3,t3,s1\n2,t1,s2\n3,t2,s2\n4,t3,s2\n3,t1,s3\n5,t2,s3\n4,t3,s3\n1,t1,s4\n3,t2,s4\n2,t3,s4\n9,t1,s5\n9,t2,s5\n");
            var controller = ComparePairsAnalysisController.CreateLocationDifferenceTest(dataset, LocationTask.TestIds.MannWhitney);
            controller.SelectYSubjectGroup();
            controller.Y = dataset["Y"];
            controller.Factor = dataset["Time"];
            controller.Block = dataset["Subject"];
            var location = First(controller).AnalysisQuantitative.Location;
            First(controller).Compute();
            // N counts subjects with all three times: s5 has no t3, leaving s1 to s4.
            Assert.Equal(4, First(controller)._model.N);
            // By hand, time means 1.75, 3.25 and 3.25 about 2.75 give SS 6 on 2 DF. The total SS
            // of 16.25 less the subjects' 8.25 and time's 6 leaves error 2 on 6 DF, so F = 3 /
            // (1/3) = 9.
            Assert.Equal(9, ((IxmeRa.Statistics.RelatedSamples.ANOVA)location.HypothesisTest.Test).FTest.F, 10);
            // Test is read straight after TestId changes, with no Compute. Ranks within each
            // subject give rank sums 4, 10 and 10, so S = 12/(4·3·4)·(16 + 100 + 100) − 3·4·4 = 54
            // − 48 = 6.
            location.HypothesisTest.TestId = LocationTask.TestIds.Friedman;
            Assert.Equal(6, ((IxmeRa.Statistics.RelatedSamples.FriedmanTest)location.HypothesisTest.Test).S, 10);
            // A paired test of 3 measurements names them.
            location.HypothesisTest.TestId = LocationTask.TestIds.TTest;
            Assert.Equal("The Student's t test compares 2 related measurements, but there are 3: choose 2 measurements or a k-sample test (ANOVA, Friedman).",
                Assert.Throws<PropertyException>(() => First(controller).Compute()).Message);

            // Two categorical columns (the ribbon's exact test, ProportionsPaired): Yes-Yes 3, Yes-No 5, No-Yes 1,
            // No-No 2 (and one case without After); exact p = 2 P(B <= 1 | 6, 1/2) = 14/64.
            var approval = Data("cpapproval", "Before,After\n" + string.Concat(Enumerable.Repeat("Yes,Yes\n", 3)) + string.Concat(Enumerable.Repeat("Yes,No\n", 5)) + "No,Yes\nNo,No\nNo,No\nYes,\n");
            var pairs = ComparePairsAnalysisController.CreateProportionsTest(approval, ProportionsTask.TestIds.ProportionsPaired);
            // Under Matched, the two columns are given through Y0 and Y1 instead of Ys.
            pairs.ModelType = ComparePairsAnalysisController.ModelTypes.Matched;
            pairs.Y0 = approval["Before"];
            pairs.Y1 = approval["After"];
            First(pairs).Compute();
            var categorical = First(pairs).AnalysisCategorical;
            // Both columns are categorical, and the quantitative part stays null.
            Assert.Null(First(pairs).AnalysisQuantitative);
            // i / 2 and i % 2 walk the 2 × 2 table row by row: [0,0] Yes-Yes, [0,1] Yes-No, [1,0]
            // No-Yes, [1,1] No-No.
            Assert.Equal(new[] { 3.0, 5, 1, 2 }, Enumerable.Range(0, 4).Select(i => categorical.Frequencies.PairedContingencyTable[i / 2, i % 2].N));
            Assert.Equal(14 / 64.0, categorical.Proportions.HypothesisTest.Test.p.p, 12);
        }

        [Fact]
        public void ExcludedValuesAreLeftOutAsMissingOnesAre()
        {
            // Drug1 of patient 1 and Drug2 of patient 3 excluded: 8 pairs, mean difference -13.3 / 8.
            var sleep = Data("cpexcluded", Sleep.Replace("0.7,1.9", "[0.7],1.9").Replace("-0.2,1.1", "-0.2,[1.1]"));
            var columns = ComparePairsAnalysisController.CreateLocationDifferenceTest(sleep, LocationTask.TestIds.TTest);
            columns.Ys = new IxmeRa.Core.Variables { sleep[0], sleep[1] };
            First(columns).Compute();
            Assert.Equal(8, First(columns)._model.N);
            // Values[0] and Values[1] hold the two measurements of the kept pairs in the same
            // order, so zipping them matches each subject's values.
            Assert.Equal(-1.6625, First(columns)._model.Values[0].Zip(First(columns)._model.Values[1], (a, b) => a - b).Average(), 10);
            // Stacked, quantitative and categorical: subject 2's second measurement excluded leaves subjects 1 and 3.
            const string stacked = "Y,T,S\n{0},a,s1\n{1},b,s1\n{1},a,s2\n[{0}],b,s2\n{0},a,s3\n{1},b,s3\n";
            var quantitative = ComparePairsAnalysisController.CreateLocationDifferenceTest(Data("cpexstackedq", string.Format(stacked, 1, 2)), LocationTask.TestIds.TTest);
            var categorical = ComparePairsAnalysisController.CreateProportionsTest(Data("cpexstackedc", string.Format(stacked, "No", "Yes")), ProportionsTask.TestIds.ProportionsPaired);
            // The stacked setup does not depend on the scale of Y, so both controllers take it in
            // one loop.
            foreach (var c in new[] { quantitative, categorical })
            {
                c.SelectYSubjectGroup();
                c.Y = c.Dataset["Y"];
                c.Factor = c.Dataset["T"];
                c.Block = c.Dataset["S"];
                First(c).Compute();
            }
            Assert.Equal(2, First(quantitative)._model.N);
            Assert.Equal(2, First(categorical).AnalysisCategorical.Frequencies.PairedContingencyTable.N);
            // Categorical columns: the Yes-No pair whose Before is excluded drops out (3, 4, 1, 2).
            var approval = Data("cpexapproval", "Before,After\n" + string.Concat(Enumerable.Repeat("Yes,Yes\n", 3)) + string.Concat(Enumerable.Repeat("Yes,No\n", 4)) + "[Yes],No\nNo,Yes\nNo,No\nNo,No\n");
            var pairs = ComparePairsAnalysisController.CreateProportionsTest(approval, ProportionsTask.TestIds.ProportionsPaired);
            pairs.ModelType = ComparePairsAnalysisController.ModelTypes.Matched;
            pairs.Y0 = approval["Before"];
            pairs.Y1 = approval["After"];
            First(pairs).Compute();
            Assert.Equal(new[] { 3.0, 4, 1, 2 }, Enumerable.Range(0, 4).Select(i => First(pairs).AnalysisCategorical.Frequencies.PairedContingencyTable[i / 2, i % 2].N));
        }

        [Fact]
        public void WhatStopsTheAnalysisIsNamedInTheMessage()
        {
            // A controller made with the constructor has no measurements selected, hence the first
            // message.
            var analysis = First(new ComparePairsAnalysisController(Data("cpmistakes", "A,B,Colour\n1,2,red\n2,4,blue\n")));
            var controller = analysis.Controller;
            Assert.Equal("Select two or more related measurements (Y) of the same subjects.", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
            controller.Ys = new IxmeRa.Core.Variables { analysis.Dataset["A"], analysis.Dataset["Colour"] };
            var error = Assert.Throws<PropertyException>(() => analysis.Compute());
            Assert.Equal("Ys", error.PropertyName);
            Assert.Equal("'Colour' must be quantitative like 'A': the measurements compared must have the same scale.", error.Message);
            // The Z test without the known SD of the differences.
            controller.Ys = new IxmeRa.Core.Variables { analysis.Dataset["A"], analysis.Dataset["B"] };
            analysis.AnalysisQuantitative.CreateLocationDifferenceTest(LocationTask.TestIds.ZTest);
            // Compute fails until PopulationSD1 is given; setting it to 1 lets Compute finish.
            Assert.Equal("The Z test needs the known population SD of the differences (a positive number).", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
            analysis.AnalysisQuantitative.Location.PopulationSD1 = 1;
            analysis.Compute();
            // d = -1, -2: Z = -1.5 / (1/√2).
            Assert.Equal(-1.5 * Math.Sqrt(2), ((IxmeRa.Core.Statistics.Inference.ZTest)analysis.AnalysisQuantitative.Location.HypothesisTest.Test).Z, 10);
        }
    }
}
