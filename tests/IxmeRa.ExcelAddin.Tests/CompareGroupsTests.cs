/*
 * Checks Compare Groups analyses end to end in a running Excel. Each test opens CSV text as a
 * worksheet, scans it into a dataset and has a controller factory build the analysis, with Y from
 * the first column and X from the second. It then computes and checks numbers either on a report
 * worksheet or on the task objects. Report tests set the static style and scope a report
 * definition before rendering on a sheet added after the data. Other tests change tasks, test ids
 * or variables on one analysis and compute again, checking each PropertyException's message.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.CompareGroups;
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Statistics.IndependentSamples;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// xUnit runs the classes of one collection one after another and hands them the shared
    /// ExcelFixture, so these tests do not drive Excel at the same time as the other Excel test
    /// classes.
    /// </summary>
    [Collection("Excel")]
    public class CompareGroupsTests
    {
        // A: 12 15 11 18 14 (mean 14, SS 30), B: 9 11 8 12 10 (mean 10, SS 10); a row without Y and one
        // without X are left out.
        const string TwoLines = "Strength,Line\n12,A\n9,B\n15,A\n11,B\n,A\n11,A\n8,B\n18,A\n12,B\n14,A\n10,B\n13,\n";

        readonly ExcelFixture _excel;

        public CompareGroupsTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        /// <summary>A Compare Groups analysis of Y (first column) by X (second), as a ribbon button on a dataset makes one.</summary>
        CompareGroupsAnalysisController.Analysis Analyse(string name, string csv, Func<Dataset, CompareGroupsAnalysisController> create, out Worksheet sheet)
        {
            sheet = _excel.OpenCsv(name, csv);
            var dataset = ExcelDatasetSource.Scan(sheet.Range("A1")).Dataset;
            var controller = create(dataset);
            controller.Y = dataset[0];
            controller.X = dataset[1];
            // Y and X are set on the controller, and the caller then works on the controller's
            // first analysis; later tests reach the controller again through analysis.Controller
            // to change X or Y.
            return (CompareGroupsAnalysisController.Analysis)controller._Analyses[0];
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            // StyleDefinition.Current is static, so each report test sets its own plain chart
            // style with no style maps before anything is rendered.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            using (AddinParts.ReportDefinition(i => i.GetCompareGroupsAnalysisControllerReportDefinition()))
            {
                // The ribbon's Student's t button (the add-in passes LocationTask.TestIds 0) on the dataset.
                Worksheet data;
                var analysis = Analyse("groups", TwoLines, d => CompareGroupsAnalysisController.CreateLocationDifferenceTest(d, (LocationTask.TestIds)0), out data);
                var sheet = data.Workbook.AddWorksheetAfter(data);
                // The renderer is attached before Compute so that Compute writes the report onto
                // the sheet added after the data.
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check: A 14.0 ± t(0.975, 4)·√(7.5/5) = 10.6 to 17.4, SD √7.5; B 10.0 ± 2.776·√0.5;
                // pooled s² = (30 + 10)/8 = 5, t = 4/√(5·2/5) = 2√2 = 2.83 on 8 DF, p 0.0222.
                Assert.Equal("Compare Groups: Strength by Line", sheet.Range("A1").Text);
                // The expected 10 matches the rows used: 12 data rows less the one without
                // Strength and the one without Line.
                Assert.Equal("10", sheet.Range("B21").Text);
                // Columns A to D and F to G of spreadsheet rows 24 and 25 hold, per group, name,
                // N, mean, CI, then √(s²/n) and s: for A √1.5 = 1.22 and √7.5 = 2.7, for B √0.5 =
                // 0.71 and √2.5 = 1.6.
                Assert.Equal(new[] { "A", "5", "14.0", "10.6 to 17.4", "1.22", "2.7", "B", "5", "10.0", "8.0 to 12.0", "0.71", "1.6" },
                    new[] { 24, 25 }.SelectMany(r => "ABCDFG".Select(c => sheet.Range(c.ToString() + r).Text)));
                Assert.Equal("Student's t test", sheet.Range("A28").Text);
                Assert.Equal(new[] { "2.83", "8" }, new[] { "A33", "B33" }.Select(a => sheet.Range(a).Text));
                Assert.StartsWith("0.02220", sheet.Range("C33").Value2.ToString());
                Assert.Equal("a H0: μA − μB = 0 vs H1: μA − μB ≠ 0", sheet.Range("A34").Text);
                // The default univariate plot (dots and outlier boxes of the two groups).
                Assert.Single(sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>());
            }
        }

        [Fact]
        public void EachTaskTakesItsChoiceOfTestEstimateOrMethod()
        {
            Worksheet sheet;
            // Levene's F is exactly 1. Absolute deviations from the group means (equal to the
            // medians here) are A 2 1 3 4 0 and B 1 1 2 2 0, with means 2 and 1.2; between groups
            // 1.6 on 1 DF over within 12.8 / 8 = 1.6.
            var analysis = Analyse("choices", TwoLines, d => CompareGroupsAnalysisController.CreateDispersionHomogeneityTest(d, DispersionTask.TestIds.Levene), out sheet);
            var tasks = analysis.AnalysisQuantitative;
            Assert.Equal(1, ((LeveneTest)tasks.Dispersion.HypothesisTest.Test).F, 12);
            tasks.CreateLocationParameterEstimate(LocationTask.Estimators.HodgesLehmannLocationShift);
            // W is A's rank sum: pooled ranks 8→1, 9→2, 10→3, the tied 11s 4.5, the tied 12s 6.5,
            // 14→8, 15→9, 18→10 give A 6.5 + 9 + 4.5 + 10 + 8 = 38 and B 17, together 55.
            tasks.CreateLocationDifferenceTest(LocationTask.TestIds.WilcoxonMannWhitney);
            // Differences A − B: their median is 4; reversed (B − A) the shift and the ranks turn over.
            Assert.Equal(4, tasks.Location.ParameterEstimate.Estimate.Estimate);
            Assert.Equal(38, ((WilcoxonMannWhitneyTest)tasks.Location.HypothesisTest.Test).W);
            // The estimate and test read right after Comparison changes already give the reversed
            // values, with no Compute in between.
            tasks.Location.ParameterEstimate.Comparison = tasks.Location.ParameterEstimate.ComparisonList[1];
            Assert.Equal(-4, tasks.Location.ParameterEstimate.Estimate.Estimate);
            Assert.Equal(17, ((WilcoxonMannWhitneyTest)tasks.Location.HypothesisTest.Test).W);
            // Multiple comparisons of two groups: Tukey-Kramer's A − B is Student's t's p (k = 2).
            tasks.CreateMultipleComparisons(MultipleComparisonTask.Methods.TukeyKramer);
            var contrast = tasks.MultipleComparisons.MultipleComparisons.Contrasts.Single();
            Assert.Equal("A − B", contrast.Name);
            // With k = 2 the studentized range q is √2 times |t|, so Tukey-Kramer's p reproduces
            // the pooled t test's 0.0222.
            Assert.Equal(0.0222, contrast.Test.p.p, 4);
        }

        [Fact]
        public void WhatCannotBeComputedIsNamedInTheMessage()
        {
            Worksheet sheet;
            var analysis = Analyse("mistakes", "Strength,Line,Batch\n12,A,1\n9,B,2\n15,C,3\n11,A,1\n", d => CompareGroupsAnalysisController.CreateLocationDifferenceTest(d, LocationTask.TestIds.StudentT), out sheet);
            var error = Assert.Throws<PropertyException>(() => analysis.Compute());
            Assert.Equal("X", error.PropertyName);
            Assert.Equal("The Student's t test compares 2 groups, but 'Line' has 3: choose a variable with 2 levels or a k-sample test.", error.Message);

            // Switching the existing task to ANOVA clears the two-group error; the added Bartlett
            // test then fails because B and C each have a single value, and the message names B.
            analysis.AnalysisQuantitative.Location.HypothesisTest.TestId = LocationTask.TestIds.ANOVA;
            analysis.AnalysisQuantitative.CreateDispersionHomogeneityTest(DispersionTask.TestIds.Bartlett);
            Assert.Equal("The Bartlett test needs at least 2 observations in each group, but 'B' has 1.", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);

            // Batch holds only numbers, so the scan gave it a continuous scale and it cannot form
            // groups.
            analysis.Controller.X = analysis.Dataset["Batch"];
            Assert.Equal("'Batch' must be categorical (nominal or ordinal) to form the groups: change its scale or choose another variable.", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
            analysis.Controller.X = null;
            Assert.Equal("Select the variable that forms the groups (X).", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
        }

        [Fact]
        public void ExcludedValuesAreLeftOutAsMissingOnes()
        {
            Worksheet sheet;
            var analysis = Analyse("excluded", "Weight,Sex,Smoker\n60,F,y\n[99],F,n\n62,F,[n]\n64,F,y\n80,M,n\n[10],M,y\n82,M,n\n87,M,y\n,F,n\n70,,y\n", CompareGroupsAnalysisController.CreateMomentsTable, out sheet);
            // Weight of one F and one M excluded: F 60 62 64 (mean 62), M 80 82 87 (mean 83), by hand.
            var groups = analysis.AnalysisQuantitative.Descriptives.DescriptivesByGroup;
            Assert.Equal(new[] { "F 3 62", "M 3 83" }, groups.Select(g => g.Name + " " + g.Descriptives.N + " " + g.Descriptives.Mean));
            // Smoker by Sex: the 8 cases with both, row 3's excluded Smoker left out.
            analysis.Controller.Y = analysis.Dataset["Smoker"];
            Assert.Equal(8, analysis.AnalysisCategorical.Frequencies.N);
        }

        [Fact]
        public void AnovaAddedFromTheReportTabIsWrittenWithItsFTest()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            using (AddinParts.ReportDefinition(i => i.GetCompareGroupsAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                var analysis = Analyse("sw1groups", "Y,G\n1,A\n2,A\n3,A\n4,B\n5,B\n6,B\n7,C\n8,C\n9,C\n", CompareGroupsAnalysisController.CreateMomentsTable, out data);
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);
                // The report tab's ANOVA button, on the report of 3 groups.
                analysis.AnalysisQuantitative.CreateLocationDifferenceTest(LocationTask.TestIds.ANOVA);

                analysis.Compute();

                // Hand check: means 2, 5, 8; SS(G) = 3·(9 + 0 + 9) = 54 on 2 DF, SS(error) = 6 on 6 DF,
                // F = 27 / 1 = 27, p = (1 + 2·27/6)^-3 = 0.001.
                int r = Enumerable.Range(1, 80).First(i => sheet.Range("A" + i).Text == "Source") + 1;
                Assert.Equal(new[] { "G", "2", "27.00" }, new[] { "A", "C", "E" }.Select(c => sheet.Range(c + r).Text));
                Assert.Equal(0.001, (double)sheet.Range("F" + r).Value2, 12);
            }
        }
    }
}
