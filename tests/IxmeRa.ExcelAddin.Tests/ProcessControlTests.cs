/*
 * Tests for the process control analyses, run against a live Excel. Each test writes a CSV to a
 * worksheet and scans it into a dataset. It then builds a controller with the factory it passes in
 * and sets Y to the first column. After changing settings, it checks limits, broken rules, report
 * rows, chart series or pane elements against values worked out by hand. The helpers Line and Find
 * read the written report back as text. The rule tests call Rule.Signals directly, with no
 * worksheet.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks;
using IxmeRa.Analyses.ProcessControl.Tasks.Categorical;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// xUnit runs the classes of the "Excel" collection one at a time and hands them the same
    /// ExcelFixture, so all tests here share one Excel instance.
    /// </summary>
    [Collection("Excel")]
    public class ProcessControlTests
    {
        readonly ExcelFixture _excel;

        public ProcessControlTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        /// <summary>
        /// The create delegate lets each test pick the chart type (Shewhart, attribute, moving
        /// average). The cast assumes the controller's first analysis is a
        /// ProcessControlAnalysisController.Analysis.
        /// </summary>
        ProcessControlAnalysisController.Analysis Analyse(string name, string csv, Func<IxmeRa.Core.Dataset, ProcessControlAnalysisController> create, out Worksheet sheet)
        {
            sheet = _excel.OpenCsv(name, csv);
            var dataset = ExcelDatasetSource.Scan(sheet.Range("A1")).Dataset;
            var controller = create(dataset);
            // The first scanned column becomes Y, so each CSV puts the analysed variable first.
            controller.Y = dataset[0];
            return (ProcessControlAnalysisController.Analysis)controller._Analyses[0];
        }

        /// <summary>
        /// A NaN value writes an empty line, which becomes a missing cell. The invariant culture
        /// keeps '.' as the decimal point whatever the machine's locale is.
        /// </summary>
        static string Csv(string header, params double[] values)
        {
            return header + "\n" + string.Concat(values.Select(v => (double.IsNaN(v) ? "" : v.ToString(System.Globalization.CultureInfo.InvariantCulture)) + "\n"));
        }

        /// <summary>The texts of a row of the sheet, columns A to H, joined by "|".</summary>
        static string Line(Worksheet sheet, int row)
        {
            // TrimEnd only strips separators left by empty cells at the end of the row. Empty
            // cells between filled ones still leave "||" in the text.
            return string.Join("|", "ABCDEFGH".Select(c => sheet.Range(c.ToString() + row).Text)).TrimEnd('|');
        }

        static int Find(Worksheet sheet, string start)
        {
            // Scans rows 1 to 300 of the report. First throws InvalidOperationException if no row
            // starts with the text, so a missing table fails the test there.
            return Enumerable.Range(1, 300).First(r => Line(sheet, r).StartsWith(start));
        }

        [Fact]
        public void XbarRChartAndCapabilityAreComputedAndWrittenOnTheWorksheet()
        {
            // Sets the chart style that the report's charts are drawn with, before any report is
            // rendered.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            // The report definition is in force only inside this using block, so Compute and every
            // check on the sheet stay within it.
            using (AddinParts.ReportDefinition(i => i.GetProcessControlAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                // Four subgroups of 3 (the ribbon's Xbar-R): means 11, 12, 10, 13, every range 2.
                var analysis = Analyse("spcdiameters", Csv("Diameter", 10, 12, 11, 11, 13, 12, 9, 11, 10, 12, 14, 13),
                    d => ProcessControlAnalysisController.CreateShewhartPlot(d, VariableControlChartTask.ShewhartTask.Types.Median), out data);
                // Groups the twelve rows into four subgroups of three, in order.
                analysis.Controller.ConstantSize = 3;
                // Two-sided capability needs both limits; they are set next.
                analysis.AnalysisVariable.CreateCapability(ProcessVariableAnalysis.CapabilityGalleryIds.TwoSided);
                analysis.AnalysisVariable.Capability.LSL = 8;
                analysis.AnalysisVariable.Capability.USL = 16;
                // The report goes on a new sheet placed after the data sheet, so the data rows are
                // not overwritten.
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                // Computes the analysis and renders it on the worksheet through the
                // WorksheetReport set above.
                analysis.Compute();

                // Hand check: x̄̄ = 11.5, R̄ = 2, σ = R̄/d2(3) = 2/1.6926 = 1.1816; x̄ limits 11.5 ± A2·R̄ =
                // 11.5 ± 1.0233·2; R limits 0 to D4·R̄ = 2.5746·2. Cp = 8/6σ = 1.128, Cpl = 3.5/3σ = 0.987,
                // Cpu = 4.5/3σ = 1.269, Cpm = Cp/√(1 + (0.5/σ)²) = 1.039; below LSL: Φ(−3.5/σ) = 0.1528%.
                Assert.Equal("Process Control: Diameter", sheet.Range("A1").Text);
                // Locates the statistics table by its header row; its two data rows follow
                // directly below.
                int statistics = Find(sheet, "Statistic|Sample size|Centre|±3-sigma limits");
                // The mean limits 11.5 ± 2.0466 and the range limit 5.149 appear rounded to one
                // decimal.
                Assert.Equal(new[] { "Mean|3|11.5|9.5 to 13.5", "Range|3|2.0|0.0 to 5.1" }, new[] { Line(sheet, statistics + 1), Line(sheet, statistics + 2) });
                // One ControlStatistic per chart, mean first, then range. Field b of ControlLimits
                // is the upper limit.
                var limits = analysis.AnalysisVariable.Control.ShewhartPlot.ProcessControlStatistics.Cast<ControlStatistic>().Select(r => r.Subgroup.ControlLimits).ToList();
                Assert.Equal(11.5 + 1.0233 * 2, limits[0].b, 3);
                Assert.Equal(2.5746 * 2, limits[1].b, 3);
                // Five rows follow this header in a fixed order: Cp, Cpl, Cpu, Cpk, Cpm. Cpk
                // equals Cpl because the mean lies nearer the LSL (3.5 against 4.5).
                int indices = Find(sheet, "Capability ratio|Index|95% CI");
                Assert.Equal("Cp|1.128|0.665 to 1.593 Cpl|0.987|0.534 to 1.441 Cpu|1.269|0.706 to 1.832 Cpk|0.987|0.534 to 1.441 Cpm|1.039|0.634 to 1.445",
                    string.Join(" ", Enumerable.Range(indices + 1, 5).Select(r => Line(sheet, r))));
                // Value2 holds the unrounded number behind the displayed 1.128, checked here to
                // three decimals.
                Assert.Equal(8 / (6 * 2 / 1.6926), (double)sheet.Range("B" + (indices + 1)).Value2, 3);
                // No observation lies below 8, hence 0.0000%. The last figure equals the expected
                // 0.1528% share times one million.
                Assert.Equal("< LSL|0.0000%|0.1528%|1528.26218", Line(sheet, Find(sheet, "< LSL")));
                // The x̄ and R charts: the means and ranges with their centre lines and limits.
                var charts = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Select(x => x.Chart).ToList();
                // One chart shape each for x̄ and R.
                Assert.Equal(2, charts.Count);
                // Reads each series' Values as an array of doubles. Series whose Values are not an
                // array are dropped by OfType.
                var series = ((Microsoft.Office.Interop.Excel.SeriesCollection)charts[0].SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>().Select(x => x.Values).OfType<Array>().Select(v => new System.Collections.ArrayList(v).ToArray().Select(Convert.ToDouble).ToArray()).ToList();
                // The subgroup means: (10+12+11)/3 = 11, then 12, 10, 13.
                Assert.Contains(series, v => v.SequenceEqual(new[] { 11.0, 12, 10, 13 }));
                Assert.Contains(series, v => v.SequenceEqual(new[] { 11.5, 11.5, 11.5, 11.5 }));
            }
        }
    
        static string Signals(Rule rule, params double[] z)
        {
            // Returns the 0-based indices of the points where the rule's pattern completes. The
            // false argument means there is no reset after a signal (compare the call with true
            // below).
            return string.Join(",", rule.Signals(z, false));
        }

        [Fact]
        public void EachRunRuleSignalsWhereItsPatternIsCompleted()
        {
            // Nelson's tests (as Rule.Nelson loads them), on z-values in sigmas from the centre line.
            Rule[] nelson = Rule.Nelson();
            // Indices 1 and 2 lie beyond ±3. 2.9 at index 3 does not.
            Assert.Equal("1,2", Signals(nelson[0], 0, 3.1, -3.2, 2.9));
            // Nine 1s on one side complete at index 8. Without a reset, the tenth 1 at index 9
            // signals again. The −1 ends the run.
            Assert.Equal("8,9", Signals(nelson[1], 1, 1, 1, 1, 1, 1, 1, 1, 1, 1, -1));
            // Six rising points, 0 to 5, complete at index 5. The repeated 5 is not a rise, so
            // index 6 adds nothing.
            Assert.Equal("5", Signals(nelson[2], 0, 1, 2, 3, 4, 5, 5));
            // Fourteen points alternating up and down complete at index 13.
            Assert.Equal("13", Signals(nelson[3], Enumerable.Range(0, 14).Select(i => i % 2 == 0 ? 0.5 : -0.5).ToArray()));
            // 2.5, 0, 2.1 gives two of three beyond 2σ on one side at index 2. At index 3 the
            // window 0, 2.1, −2.1 has them on opposite sides.
            Assert.Equal("2", Signals(nelson[4], 2.5, 0, 2.1, -2.1));
            // The window 1.5, 1.2, 0, 1.1, 1.3 has four of five beyond 1σ above, completing at
            // index 4.
            Assert.Equal("4", Signals(nelson[5], 1.5, 1.2, 0, 1.1, 1.3));
            // Fifteen points within 1σ complete at index 14.
            Assert.Equal("14", Signals(nelson[6], Enumerable.Repeat(0.5, 15).ToArray()));
            // Eight points all beyond 1σ, none within it, complete at index 7.
            Assert.Equal("7", Signals(nelson[7], Enumerable.Range(0, 8).Select(i => i % 2 == 0 ? 1.5 : -1.5).ToArray()));
            // Western Electric's run on one side is 8; a missing point (NaN) breaks a run; after a
            // signal a reset starts the run again.
            Assert.Equal(8, Rule.WesternElectric()[1].RunLength);
            // The NaN at index 5 splits the 1s into runs of 5 and 8, and neither reaches 9.
            Assert.Equal("", Signals(nelson[1], 1, 1, 1, 1, 1, double.NaN, 1, 1, 1, 1, 1, 1, 1, 1));
            // With reset, the run signals at index 8 and starts again. Only three points follow,
            // too few for a second signal.
            Assert.Equal("8", string.Join(",", nelson[1].Signals(Enumerable.Repeat(1.0, 12).ToArray(), true)));
        }

        [Fact]
        public void IndividualsChartFromTheMovingRangeAndRulesAsLoaded()
        {
            Worksheet sheet;
            var analysis = Analyse("spcindividuals", "Weight,Batch\n1,a\n3,b\n,c\n2,d\n4,e\n", d => ProcessControlAnalysisController.CreateShewhartPlot(d, VariableControlChartTask.ShewhartTask.Types.IMR), out sheet);
            // The IMR chart's statistics hold the individuals row first, then the moving range
            // row.
            var shewhart = analysis.AnalysisVariable.Control.ShewhartPlot;
            // The empty cell is left out: 1, 3, 2, 4; MR̄ = 5/3, σ = MR̄/d2(2) = 1.4771; I: 2.5 ± 3σ; MR: 0 to D4(2)·MR̄.
            var rows = shewhart.ProcessControlStatistics.Cast<ControlStatistic>().ToList();
            Assert.Equal(new[] { "Individual", "Moving range" }, rows.Select(r => r.QC.Name));
            // 1.1284 is d2(2). MR̄ = (2 + 1 + 2)/3 = 5/3 from the values 1, 3, 2, 4.
            Assert.Equal(2.5 + 3 * 5 / 3.0 / 1.1284, rows[0].Subgroup.ControlLimits.b, 3);
            // 3.2665 is D4(2), giving the upper moving range limit. The lower limit is 0.
            Assert.Equal(3.2665 * 5 / 3.0, rows[1].Subgroup.ControlLimits.b, 3);
            // With estimated parameters, no point of either chart breaks a rule.
            Assert.Empty(shewhart.BrokenRules);

            // Known μ = 2, σ = 0.4 and the WECO rules (the ribbon's One): z = −2.5, 2.5, 0, 5: 4 is beyond 3σ
            // and 3, 2, 4 are 2 of 3 beyond 2σ; the moving ranges 2, 1, 2 at d2σ ± 3d3σ = 0.451 ± 1.023 likewise.
            analysis.AnalysisVariable.Control.KnownProcessParameters = true;
            analysis.AnalysisVariable.Control.ProcessParameter1 = 2;
            analysis.AnalysisVariable.Control.ProcessParameter2 = 0.4;
            // Rules and known parameters are both set before BrokenRules is read, so the list
            // reflects both.
            analysis.AnalysisVariable.ApplyAdvancedRules(ShewhartPlotRulesTypes.One);
            // Each entry reads chart, point value and rule label. The MR upper limit is 0.451 +
            // 1.023 = 1.474, and both ranges of 2 exceed it (two rule 1 entries). Against 2σ =
            // 1.133, the ranges 2, 1, 2 give two of three at the last one (rule 5).
            Assert.Equal(new[] { "Individual 4: 1", "Individual 4: 5", "Moving range 2: 1", "Moving range 2: 1", "Moving range 2: 5" },
                shewhart.BrokenRules.Select(b => b.Rules.QualityCharacteristic.Name + " " + b.Y + ": " + b.Rule.Label));
            Assert.Contains("5: 2 out of 3 points in a row more than 2 sigma", shewhart.RulesDescription);
        }

        [Fact]
        public void ExcludedObservationsAreNotCharted()
        {
            Worksheet sheet;
            // [9] and [7] excluded: 1, 3, 2, 4 as in the individuals chart above; centre 2.5, I limit 2.5 + 3·MR̄/d2(2).
            var analysis = Analyse("spcexcluded", "Weight\n1\n3\n[9]\n2\n[7]\n4\n", d => ProcessControlAnalysisController.CreateShewhartPlot(d, VariableControlChartTask.ShewhartTask.Types.IMR), out sheet);
            // First() is the individuals row, as in the IMR test above.
            var individuals = analysis.AnalysisVariable.Control.ShewhartPlot.ProcessControlStatistics.Cast<ControlStatistic>().First().Subgroup;
            // The bracketed cells are excluded, so N is 4 of the six rows.
            Assert.Equal(4, analysis.AnalysisVariable.Samples[0].Summary.N);
            Assert.Equal(2.5, individuals.Centre, 12);
            Assert.Equal(2.5 + 3 * 5 / 3.0 / 1.1284, individuals.ControlLimits.b, 3);
        }

        [Fact]
        public void SubgroupSDsByPhaseWithTheFirstPhasesParameters()
        {
            Worksheet sheet;
            // Phase A: subgroups 10 12 11, 11 13 12; phase B: 14 16 15, 15 17 16; each s = 1.
            var analysis = Analyse("spcphases", "Diameter,Stage\n10,A\n12,A\n11,A\n11,A\n13,A\n12,A\n14,B\n16,B\n15,B\n15,B\n17,B\n16,B\n",
                d => ProcessControlAnalysisController.CreateShewhartPlot(d, VariableControlChartTask.ShewhartTask.Types.XbarS), out sheet);
            // Three rows make a subgroup, so each phase holds two subgroups.
            analysis.Controller.ConstantSize = 3;
            // Stage splits the data into phases A and B, and parameters are estimated per phase.
            analysis.Controller.Phase = analysis.Dataset["Stage"];
            var control = analysis.AnalysisVariable.Control;
            // σ = s̄/c4(3) = 1/0.8862; x̄ limits μ ± A3(3)·s̄ = μ ± 1.954; S limits 0 to B4(3)·s̄ = 2.568.
            Assert.Equal(new[] { 11.5, 15.5 }, control.IterateProcessParameters.Select(p => p.Parameters.Mean));
            // Each subgroup SD is 1, so s̄ = 1 and σ = 1/c4(3).
            Assert.Equal(1 / 0.8862, control.IterateProcessParameters[1].Parameters.Sigma, 3);
            var rows = control.ShewhartPlot.ProcessControlStatistics.Cast<ControlStatistic>().ToList();
            // Rows come per chart, then per phase: both mean rows before both SD rows.
            Assert.Equal(new[] { "Mean A", "Mean B", "Standard deviation A", "Standard deviation B" }, rows.Select(r => r.QC.Name + " " + r.Phase.Label));
            // Phase B's upper mean limit, 15.5 + A3(3)·s̄.
            Assert.Equal(15.5 + 1.954, rows[1].Subgroup.ControlLimits.b, 3);
            // B4(3)·s̄ with s̄ = 1.
            Assert.Equal(2.568, rows[3].Subgroup.ControlLimits.b, 3);
            Assert.Empty(control.ShewhartPlot.BrokenRules);
            // Phase B judged by phase A's parameters: both its means are beyond 11.5 + 1.954.
            control.ProcessParameterType = ProcessParameterTypes.Constant;
            // Under phase A's limit of 11.5 + 1.954 = 13.454, phase B's subgroup means 15 and 16
            // both break. Label is the phase and Y the mean.
            Assert.Equal(new[] { "B 15", "B 16" }, control.BrokenRules.Select(b => b.Label + " " + b.Y));
        }

        [Fact]
        public void AttributeChartsFromTheProportionOrTheRatePerUnit()
        {
            Worksheet sheet;
            var analysis = Analyse("spcdefectives", Csv("Defective", 2, 3, 1, 4, 0, 9), d => ProcessControlAnalysisController.CreateAttributeShewhartPlot(d, AttributeControlChartTask.ShewhartPlotTask.Types.P), out sheet);
            // Each row counts defectives out of 50 units: 6 × 50 = 300 units in all.
            analysis.Controller.ConstantSize = 50;
            var p = analysis.AnalysisAttribute.Control.ShewhartPlot;
            // p̄ = 19/300; limits p̄ ± 3√(p̄(1 − p̄)/50) = 0 (clipped) to 0.16668; 9/50 = 0.18 is beyond.
            var row = p.ProcessControlStatistics.Cast<ControlStatistic>().Single();
            Assert.Equal(19 / 300.0, row.Subgroup.Centre, 12);
            // p̄ − 3·0.0344 is below zero, so the lower limit is clipped at 0.
            Assert.Equal(0, row.Subgroup.ControlLimits.a);
            Assert.Equal(19 / 300.0 + 3 * Math.Sqrt(19 / 300.0 * (281 / 300.0) / 50), row.Subgroup.ControlLimits.b, 12);
            // Only the sixth subgroup, 9/50 = 0.18, lies beyond 0.16668. Labels count from 1.
            Assert.Equal("6", p.BrokenRules.Single().Subgroup.Label);

            // u chart, sizes by a variable (the first three rows: 2, 3, 1 in 3, 4, 1 units): ū = 6/8.
            var sizes = Analyse("spcrates", "Count,Units\n2,3\n3,4\n1,1\n", d => ProcessControlAnalysisController.CreateAttributeShewhartPlot(d, AttributeControlChartTask.ShewhartPlotTask.Types.U), out sheet);
            // With variable sample sizes, each row's units come from the Units column instead of a
            // constant.
            sizes.Controller.SampleSize = ProcessControlAnalysisController.SampleSizes.Variable;
            sizes.Controller.VariableSize = sizes.Dataset["Units"];
            var points = sizes.AnalysisAttribute.Control.ShewhartPlot.ProcessControlStatistics.Cast<ControlStatistic>().Select(r => r.Subgroup).ToList();
            Assert.Equal(new[] { 3.0, 4, 1 }, points.Select(x => x.SampleSize));
            // The second subgroup has n = 4, so its upper limit is ū + 3√(ū/4). The limits differ
            // per subgroup.
            Assert.Equal(0.75 + 3 * Math.Sqrt(0.75 / 4), points[1].ControlLimits.b, 12);
        }

        [Fact]
        public void EwmaAndCusumFromKnownParameters()
        {
            Worksheet sheet;
            var analysis = Analyse("spcewma", Csv("Y", 11, 12, 9), d => ProcessControlAnalysisController.CreateMovingAveragePlot(d, VariableControlChartTask.MovingAverageTask.Types.Exponential), out sheet);
            var control = analysis.AnalysisVariable.Control;
            // Known parameters replace the estimates: μ = 10, σ = 1.
            control.KnownProcessParameters = true;
            control.ProcessParameter1 = 10;
            control.ProcessParameter2 = 1;
            // λ = 0.2, L = 3: z = 10.2, 10.56; σ_z = √(λ/(2 − λ)(1 − 0.8^2i)) = 0.2, √0.0656.
            var points = ((IxmeRa.Statistics.Plots.LinePlot)control.MAPlot.ControlChart).Lines;
            // z1 = 0.2·11 + 0.8·10 = 10.2 and z2 = 0.2·12 + 0.8·10.2 = 10.56. Rounding removes
            // floating-point noise before the exact comparison.
            Assert.Equal(new[] { 10.2, 10.56 }, points[0].Values.Take(2).Select(v => Math.Round(v, 12)));
            // The upper limit at the first point: 10 + 3·0.2 = 10.6.
            Assert.Equal(10.6, points[3].Values[0], 9);
            // At the second point, λ/(2 − λ)·(1 − 0.8⁴) = 0.1111·0.5904 = 0.0656.
            Assert.Equal(10 + 3 * Math.Sqrt(0.0656), points[3].Values[1], 9);
            // Tabular CUSUM, k = 0.5: C+ = 0.5, 2, 0.5; C− = 0, 0, 0.5.
            analysis.AnalysisVariable.CreateCUSUMPlot();
            // C+ = max(0, C+ + x − 10.5) gives 0.5, 2, 0.5. C− = max(0, C− + 9.5 − x) gives 0, 0,
            // 0.5.
            Assert.Equal(new[] { new[] { 0.5, 2, 0.5 }, new[] { 0, 0, 0.5 } }, control.CUSUMPlot.Sums);
        }

        [Fact]
        public void WhatStopsTheAnalysisIsNamedInTheMessage()
        {
            Worksheet sheet;
            var analysis = Analyse("spcmistakes", "Part,Weight\nA,1\nB,2\nC,3\n", d => ProcessControlAnalysisController.CreateShewhartPlot(d, VariableControlChartTask.ShewhartTask.Types.IMR), out sheet);
            // The first column, Part, is text, so Y is rejected before anything is computed.
            var error = Assert.Throws<PropertyException>(() => analysis.Compute());
            Assert.Equal("Y", error.PropertyName);
            Assert.Equal("'Part' must be quantitative (interval or ratio): change its scale or choose another variable.", error.Message);

            analysis.Controller.Y = analysis.Dataset["Weight"];
            // Switches to subgroups of Y, so the constant size below takes effect.
            analysis.Controller.SelectYbySubgroup();
            analysis.Controller.ConstantSize = 2;
            // Three rows in subgroups of 2 leave one complete subgroup and one incomplete one.
            Assert.Equal("'Weight' has fewer than 2 complete subgroups to chart.", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
            analysis.Controller.SampleSize = ProcessControlAnalysisController.SampleSizes.Fixed;
            // With fixed sample sizes the analysis needs the Id property, which is still unset.
            Assert.Equal("Id", Assert.Throws<PropertyException>(() => analysis.Compute()).PropertyName);

            analysis.Controller.SelectY();
            analysis.AnalysisVariable.CreateCapability(ProcessVariableAnalysis.CapabilityGalleryIds.All);
            // CreateCapability without LSL or USL stops Compute with the limits message.
            Assert.Equal("Enter a lower or an upper specification limit (or both).", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
        }

        [Fact]
        public void TheReportTabsHistogramBindsItsClassesInThePane()
        {
            Worksheet sheet;
            var analysis = Analyse("sw2spcpane", Csv("Diameter", 10, 12, 11, 13, 9), d => ProcessControlAnalysisController.CreateShewhartPlot(d, VariableControlChartTask.ShewhartTask.Types.IMR), out sheet);
            var pane = new System.Windows.Forms.Control();
            // OpenPane builds the analysis's pane inside the given control. Both are disposed at
            // the end of the test.
            var ui = AddinParts.OpenPane(analysis, pane);
            // The Histogram button: the pane binds the classes' Start and Count; classes given are the histogram's.
            analysis.AnalysisVariable.CreateHistogram();
            var histogram = analysis.AnalysisVariable.Distribution.FrequencyDistribution;
            histogram.UseScaleForBins();
            // BinSpec takes start 8, width 2 and count 3, as the next assertion reads them back.
            histogram.Classes = new IxmeRa.Core.Statistics.Frequencies.BinSpec(8, 2, 3);
            Assert.Equal(new[] { 8.0, 2, 3 }, new[] { histogram.Bins.Start, histogram.Bins.Width, histogram.Bins.Count });
            // The pane UI is disposed before the control that hosts it.
            ui.Dispose();
            pane.Dispose();
        }

        [Fact]
        public void CustomRulesShowTheEditableRulesGridAlone()
        {
            Worksheet sheet;
            var variable = Analyse("spccustompane", Csv("Diameter", 10, 12, 11, 13, 9), d => ProcessControlAnalysisController.CreateShewhartPlot(d, VariableControlChartTask.ShewhartTask.Types.IMR), out sheet);
            var attribute = Analyse("spccustomattr", Csv("Defective", 2, 3, 1, 4), d => ProcessControlAnalysisController.CreateAttributeShewhartPlot(d, AttributeControlChartTask.ShewhartPlotTask.Types.P), out sheet);
            attribute.Controller.ConstantSize = 50;
            // The ribbon's custom rules: of the two rules grids only the one whose run and sigma can be edited shows.
            variable.AnalysisVariable.ApplyAdvancedRules(ShewhartPlotRulesTypes.AllPlotRules);
            attribute.AnalysisAttribute.ApplyAdvancedRules(ShewhartPlotRulesTypes.Custom);
            foreach (var analysis in new[] { variable, attribute })
                using (var pane = new System.Windows.Forms.Control())
                using (var ui = AddinParts.OpenPane(analysis, pane))
                {
                    // Visibility counts hidden parent panels, so a grid inside a hidden panel is
                    // not counted.
                    var grids = ui.Panels.SelectMany(AddinParts.Elements).OfType<IxmeRa.UI.Windows.Elements.GridElement>().Where(g => g.Definition.ValueBinding == "Rules" && g.IsVisibleConsideringParentVisibility).ToList();
                    // Assert.Single fails on zero or two visible grids. The Run column of the one
                    // found must be editable.
                    Assert.False(Assert.Single(grids).Definition.ColumnsDefinition.Single(c => c.Title == "Run").ReadOnly);
                }
        }

        [Fact]
        public void TheMovingAveragePaneShowsTheSettingOfItsType()
        {
            Worksheet sheet;
            var analysis = Analyse("spcewmapane", Csv("Y", 11, 12, 9), d => ProcessControlAnalysisController.CreateMovingAveragePlot(d, VariableControlChartTask.MovingAverageTask.Types.Exponential), out sheet);
            using (var pane = new System.Windows.Forms.Control())
            using (var ui = AddinParts.OpenPane(analysis, pane))
            {
                // An exponential average shows its Weight, not the Span of a simple one.
                var definition = typeof(IxmeRa.UI.Windows.Element).GetField("_definition", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                // Reads each element's non-public _definition field. An element whose definition
                // is not a ControlDefinition yields a null binding.
                Func<IxmeRa.UI.Windows.Element, string> binding = e => (definition.GetValue(e) as IxmeRa.UI.Windows.XML.Elements.ControlDefinition)?.ValueBinding;
                // Single throws unless exactly one visible panel holds an element bound to Lambda.
                var panel = ui.Panels.Single(p => p.IsVisibleConsideringParentVisibility && AddinParts.Elements(p).Any(e => binding(e) == "Lambda"));
                // Only visible elements count, so Span may exist in the panel as long as it is
                // hidden.
                var shown = AddinParts.Elements(panel).Where(e => e.IsVisibleConsideringParentVisibility).Select(binding).ToList();
                Assert.Contains("Lambda", shown);
                Assert.DoesNotContain("Span", shown);
            }
        }
    }
}
