/*
 * Tests the survival and reliability analysis that compares survival functions. Each test opens
 * CSV text as a sheet and creates the comparison controller with Y on the first column. It then
 * sets the censoring variable, its censored state and the group factor X. One test renders the
 * full report and reads fixed cells and the chart. The others change task options and read
 * functions, tables, plots and tests straight from the task objects, or check which problem
 * Compute reports first.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.SurvivalReliability;
using IxmeRa.Analyses.SurvivalReliability.Tasks;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Statistics.Survival;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class SurvivalReliabilityTests
    {
        readonly ExcelFixture _excel;

        public SurvivalReliabilityTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // Freireich et al. (1963), as in Gehan (1965): weeks of remission on 6-MP and placebo; 3 rows with a
        // cell missing (left out).
        const string Remission = "Weeks,Status,Group\n"
            + "6,Relapse,6-MP\n6,Relapse,6-MP\n6,Relapse,6-MP\n6,Censored,6-MP\n7,Relapse,6-MP\n9,Censored,6-MP\n10,Relapse,6-MP\n10,Censored,6-MP\n"
            + "11,Censored,6-MP\n13,Relapse,6-MP\n16,Relapse,6-MP\n17,Censored,6-MP\n19,Censored,6-MP\n20,Censored,6-MP\n22,Relapse,6-MP\n"
            + "23,Relapse,6-MP\n25,Censored,6-MP\n32,Censored,6-MP\n32,Censored,6-MP\n34,Censored,6-MP\n35,Censored,6-MP\n"
            + "1,Relapse,Placebo\n1,Relapse,Placebo\n2,Relapse,Placebo\n2,Relapse,Placebo\n3,Relapse,Placebo\n4,Relapse,Placebo\n4,Relapse,Placebo\n"
            + "5,Relapse,Placebo\n5,Relapse,Placebo\n8,Relapse,Placebo\n8,Relapse,Placebo\n8,Relapse,Placebo\n8,Relapse,Placebo\n11,Relapse,Placebo\n"
            + "11,Relapse,Placebo\n12,Relapse,Placebo\n12,Relapse,Placebo\n15,Relapse,Placebo\n17,Relapse,Placebo\n22,Relapse,Placebo\n23,Relapse,Placebo\n"
            + ",Relapse,Placebo\n30,,Placebo\n40,Relapse,\n";

        /// <summary>
        /// Y is always the first column, and the other roles are left to each test.
        /// </summary>
        SurvivalReliabilityAnalysisController.Analysis Analyse(string name, string csv, out Worksheet sheet)
        {
            sheet = _excel.OpenCsv(name, csv);
            var dataset = ExcelDatasetSource.Scan(sheet.Range("A1")).Dataset;
            var controller = SurvivalReliabilityAnalysisController.CreateCompareSurvivalFunctions(dataset);
            controller.Y = dataset[0];
            return controller._analysis;
        }

        /// <summary>The non-empty texts of a row's first cells.</summary>
        static string Line(Worksheet sheet, int row, int cells)
        {
            // Columns are A, B, C and so on by char arithmetic, so at most 26 cells can be read.
            // Empty cells are dropped, which closes the gaps between the texts.
            return string.Join(" ", Enumerable.Range(0, cells).Select(c => sheet.Range(((char)('A' + c)).ToString() + row).Text).Where(t => t != ""));
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            // A global style with two predefined colours, a plain chart style and no style maps,
            // set before the report is rendered.
            StyleDefinition.Current = new StyleDefinition
            {
                PredefinedColors = new PredefinedColorList { Colors = new[] { new PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.Blue }, new PredefinedColorList.NamedColorSpecification { Color = System.Drawing.Color.Red } } },
                Chart = new PlotStyle(),
                StyleMaps = new StyleMap[0]
            };
            using (AddinParts.ReportDefinition(i => i.GetSurvivalReliabilityAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                var analysis = Analyse("remission", Remission, out data);
                // Status supplies the censoring and Group the factor. The counts below show that
                // rows missing a time, status or group are not counted.
                analysis.Controller.Censor = analysis.Dataset["Status"];
                analysis.Controller.X = analysis.Dataset["Group"];
                // Adds the survival function table, whose first 6-MP row is read at row 47.
                analysis.SurvivalReliabilityAnalysis.CreateSurvivalFunctionTable();
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check (Klein and Moeschberger's table 4.1, Gehan's test): 6-MP 21 (9 relapses), S(6) = 18/21,
                // Greenwood SE 0.07636, log-log 95% CI 0.6197 to 0.9516; the area under S to 35 (censored:
                // biased) 23.29; median 23, Q1 13; placebo median 8. Log-rank X² 16.79 on 1 DF.
                Assert.Equal("Survival/Reliability: Weeks by Group", sheet.Range("A1").Text);
                // Rows 26 and 27 give N, events, censored and percent censored. For 6-MP, 12
                // censored of 21 is 57.1%, and all 21 placebo rows are events.
                Assert.Equal("6-MP 21 9 12 57.1% | Placebo 21 21 0 0.0%", Line(sheet, 26, 5) + " | " + Line(sheet, 27, 5));
                Assert.Equal("6-MP 23.3 a 17.7 to 28.8 2.83", Line(sheet, 30, 5));
                // Fixed row numbers tie these checks to the report layout, so moving any block
                // shifts every row read below it.
                Assert.Equal("6-MP 23.0 13.0 to - 13.0 - | Placebo 8.0 4.0 to 11.0 4.0 12.0", Line(sheet, 35, 6) + " | " + Line(sheet, 36, 6));
                Assert.Equal("Log-rank test", sheet.Range("A38").Text);
                Assert.Equal("16.79 1", Line(sheet, 40, 2));
                // S is 18/21 = 0.8571 after the three relapses at week 6, with 21 at risk and 3
                // events.
                Assert.Equal("6 0.8571 0.6197 to 0.9516 0.07636 21 3", Line(sheet, 47, 7));
                // The Kaplan-Meier plot: one step function a group.
                var chart = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Single().Chart;
                // Series are matched by name, one per group, and their order is not checked.
                var names = ((Microsoft.Office.Interop.Excel.SeriesCollection)chart.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>().Select(x => x.Name).ToList();
                Assert.Contains("6-MP", names);
                Assert.Contains("Placebo", names);
            }
        }
        [Fact]
        public void OptionsChooseTheCensoredStateTheFunctionsThePlotsAndTheTest()
        {
            Worksheet sheet;
            // A: 1, 3+, 4 (S 2/3, then 0); B: 2, 5, 6+ (S 2/3, 1/3).
            var analysis = Analyse("arms", "Time,Status,Arm\n1,Event,A\n3,Censored,A\n4,Event,A\n2,Event,B\n5,Event,B\n6,Censored,B\n", out sheet);
            var c = analysis.Controller;
            c.Censor = analysis.Dataset["Status"];
            c.X = analysis.Dataset["Arm"];
            var task = analysis.SurvivalReliabilityAnalysis.SurvivalFunction;
            // With nothing set, the censored state is the Status level Censored.
            Assert.Equal("Censored", c.CensorState.ToString());

            // Combined: all 6; a common end time (0: the last of all, 6): A 1 + 3·2/3, B 2 + 3·2/3 + 1/3.
            task.ShowCombined = true;
            task.RestrictedMeanEndTime = 0;
            // The combined function is appended as a third entry and counts all 6 rows.
            Assert.Equal(new[] { "A", "B", "Combined" }, task.SurvivalFns.Select(f => f.Name));
            Assert.Equal(6, task.SurvivalFns[2].Fn.N);
            // The text of the integration range, read through the member named MeanIntergral.
            Assert.Equal(" integrated [0, 6]", task.MeanIntergral);
            Assert.Equal(3, task.SurvivalFns[0].Mean.Estimate, 12);
            Assert.Equal(13 / 3.0, task.SurvivalFns[1].Mean.Estimate, 12);
            Assert.Equal(new[] { 1.0, 3, 4 }, task.SurvivalFns[0].Table.Select(r => r.T));
            // The abbreviated table keeps 1 and 4 and drops A's censored time 3.
            Assert.Equal(new[] { 1.0, 4 }, task.SurvivalFns[0].TableAbbreviated.Select(r => r.T));

            // The failure function from 0, with the Hall-Wellner band; log(−log S) against log t.
            task.ShowCombined = false;
            // The failure plot shows 1 − S, so B's 2/3 and 1/3 become 1/3 and 2/3, starting from
            // 0.
            task.SurvivalFunctionPlot.Type = SurvivalFunctionTask.SurvivaFunctionPlotTask.Types.Failure;
            task.SurvivalFunctionPlot.ComputationMethod = SurvivalFunctionTask.SurvivaFunctionPlotTask.ComputationMethods.SimultaneousHallWellner;
            var b = ((SurvivalPlot)task.SurvivalFunctionPlot.Plot).SurvivalFns[1];
            Assert.Equal(new[] { 1 / 3.0, 2 / 3.0 }, b.Survival, new Tolerance());
            Assert.Equal(0, b.Start);
            // The band must enclose B's first failure value.
            Assert.True(b.Lower[0] < 1 / 3.0 && b.Upper[0] > 1 / 3.0);
            task.TransformedSurvivalFunctionPlot = new SurvivalFunctionTask.SurvivaFunctionPlotTask { Type = SurvivalFunctionTask.SurvivaFunctionPlotTask.Types.LogLogS };
            // XYs[1] is B. Its points sit at log 2 and log 5, B's event times, with y = log(−log
            // S) at each.
            var points = ((XYPlot)task.TransformedSurvivalFunctionPlot.Plot).XYs[1].Iterate().Select(p => p.XY).ToList();
            Assert.Equal(new[] { Math.Log(2), Math.Log(5) }, points.Select(p => p.X), new Tolerance());
            Assert.Equal(Math.Log(-Math.Log(1 / 3.0)), points[1].Y, 12);

            // Fleming-Harrington G(0, 0) is the log-rank test.
            analysis.SurvivalReliabilityAnalysis.CompareSurvivalFunctions(SurvivalFunctionTask.TestIds.Logrank);
            // The log-rank statistic is kept before the test is switched.
            double logRank = task.SurvivalFunctionsEqualityHypothesisTest.Test.X2;
            analysis.SurvivalReliabilityAnalysis.CompareSurvivalFunctions(SurvivalFunctionTask.TestIds.FlemingHarrington);
            // p on the hypothesis test is set to 0 before X2 is read, and the two statistics must
            // agree to 12 decimals.
            task.SurvivalFunctionsEqualityHypothesisTest.p = 0;
            Assert.Equal(logRank, Assert.IsType<FlemingHarringtonTest>(task.SurvivalFunctionsEqualityHypothesisTest.Test).X2, 12);

            // "Event" marks the censored times: only A's 3 and B's 6 are events.
            c.CensorState = "Event";
            // Single throws unless each group is left with exactly one event point.
            Assert.Equal(new[] { 3.0, 6 }, task.SurvivalFns.Select(f => f.Fn.EventPoints.Single().T));
        }

        [Fact]
        public void ExcludedTimesAndGroupsAreLeftOut()
        {
            Worksheet sheet;
            // A time [0.5] and an arm [B] excluded: A 1, 3+, 4 and B 2, 5, 6+ as above.
            var analysis = Analyse("armsexcluded", "Time,Status,Arm\n1,Event,A\n[0.5],Event,A\n3,Censored,A\n4,Event,A\n2,Event,B\n5,Event,B\n7,Event,[B]\n6,Censored,B\n", out sheet);
            analysis.Controller.Censor = analysis.Dataset["Status"];
            analysis.Controller.X = analysis.Dataset["Arm"];
            var fns = analysis.SurvivalReliabilityAnalysis.SurvivalFunction.SurvivalFns;
            Assert.Equal(new[] { 3, 3 }, fns.Select(f => f.Fn.N));
            Assert.Equal(new[] { 1.0, 3, 4 }, fns[0].Table.Select(r => r.T));
        }

        [Fact]
        public void WhatStopsTheAnalysisIsNamedInTheMessage()
        {
            Worksheet sheet;
            // There is no group column. Each change below uncovers the next check, in the order
            // Compute makes them.
            var analysis = Analyse("stops", "Time,Status\n-2,Event\n3,Censored\n", out sheet);
            var c = analysis.Controller;
            // Runs Compute, asserts the PropertyException's role, and returns its message.
            Func<string, string> message = role => { var e = Assert.Throws<PropertyException>(() => analysis.Compute()); Assert.Equal(role, e.PropertyName); return e.Message; };

            Assert.Equal("Select a factor (X) with two or more groups to compare their survival functions.", message("X"));
            c.X = analysis.Dataset["Time"];
            // Time is quantitative, so it cannot be the factor.
            Assert.Equal("'Time' must be categorical (nominal or ordinal): change its scale or choose another variable.", message("X"));
            c.X = analysis.Dataset["Status"];
            // With Status as X the factor checks pass, and the negative -2 in Time then stops Y.
            Assert.Equal("'Time' has a negative time (-2): times to event are 0 or more.", message("Y"));
            c.Y = analysis.Dataset["Status"];
            // Status is categorical, so it cannot be the time.
            Assert.Equal("'Status' must be quantitative (times to event): change its scale or choose another variable.", message("Y"));
            c.Y = null;
            Assert.Equal("Select the time to event variable (Y).", message("Y"));
        }
    }
}
