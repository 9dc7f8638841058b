/*
 * Drives distribution analyses as the ribbon's items create them, on CSV data opened in Excel
 * through the shared fixture, then computes each report onto a new worksheet and reads its cells,
 * charts and task results back. Create opens the CSV, scans the dataset from A1, builds the
 * controller with the given factory, sets Y and returns the first analysis. Compute sets the
 * global style, installs the add-in's report definition for the computation only and renders onto
 * a sheet added after the data. Find and Row locate report rows by their text, so the assertions
 * don't depend on fixed row positions. Several tests open the task pane into a throwaway control
 * before Y is chosen, to check that the pane and the tasks cope with no Y.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// The class implements no class fixture, so the ExcelFixture its constructor takes comes from
    /// the "Excel" collection; xUnit runs that collection's tests one after another, so they never
    /// use Excel at the same time.
    /// </summary>
    [Collection("Excel")]
    public class DistributionTests
    {
        readonly ExcelFixture _excel;

        public DistributionTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // Weight: 2, 4, 4, 4, 5, 5, 7, 9 and two empty cells; Grade: 6 A, 3 B, one empty.
        const string Csv = "Weight,Grade\n2,A\n4,B\n4,A\n,B\n4,A\n5,B\n5,A\n7,\n9,A\n,A\n";

        /// <summary>The report of an analysis the ribbon's item made on the CSV, with Y chosen, written on a new sheet.</summary>
        static Worksheet Compute(DistributionAnalysisController.Analysis analysis, Worksheet data)
        {
            // StyleDefinition.Current is static and shared, so each computation sets it again: a
            // plain chart style and an empty style-map array, whatever an earlier test left there.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            // The report definition holds only inside the using block, so the sheet is added and
            // the report computed before it is disposed.
            using (AddinParts.ReportDefinition(i => i.GetDistributionAnalysisControllerReportDefinition()))
            {
                // Every call adds a fresh sheet after the data, so computing the same analysis
                // twice writes two sheets.
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);
                analysis.Compute();
                return sheet;
            }
        }

        DistributionAnalysisController.Analysis Create(Func<IxmeRa.Core.Dataset, DistributionAnalysisController> ribbonItem, string y, out Worksheet data)
        {
            data = _excel.OpenCsv("distribution" + y, Csv);
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = ribbonItem(dataset);
            controller.Y = dataset[y];
            // The ribbon factory's controller holds the analysis it created at index 0.
            return (DistributionAnalysisController.Analysis)controller._Analyses[0];
        }

        /// <summary>The first row (zero-based) whose first cell reads text.</summary>
        static int Find(Worksheet sheet, string text)
        {
            // Scans zero-based rows 0 to 199 of column A; First throws if no row matches, which
            // fails the test when a heading is missing.
            return Enumerable.Range(0, 200).First(r => sheet.Range(r, 0).Text == text);
        }

        static string Row(Worksheet sheet, int row, int columns)
        {
            // Cells are joined with "|", so an empty cell shows as two adjacent bars: "|Mean|95%
            // CI||Mean SE" has an empty first and fourth cell.
            return string.Join("|", Enumerable.Range(0, columns).Select(c => sheet.Range(row, c).Text));
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            Worksheet data;
            // The ribbon's Mean and Central Moments, then its Location t test against 4.
            var analysis = Create(DistributionAnalysisController.CreateMomentsTable, "Weight", out data);
            analysis.Dataset["Weight"].Scale = IxmeRa.Core.MeasurementScale.Ratio;
            var tasks = analysis.AnalysisQuantitative;
            // The chained assignment turns on both the mean's SE and the CV columns.
            tasks.Descriptives.ShowMeanSE = tasks.Descriptives.ShowCV = true;
            tasks.CreateUnivariatePlot(DescriptivesTask.UnivariatePlotTask.GalleryIds.Default);
            tasks.CreateHistogram(FrequencyDistributionTask.HistogramPlotTask.GalleryIds.Default);
            tasks.CreateLocationTest(LocationTask.TestIds.T);
            // Against 4 the t statistic is (5 - 4) / SE = 1 / 0.75593 = 1.32288.
            tasks.Location.HypothesisTest.HypothesizedValue = 4;

            var sheet = Compute(analysis, data);

            // Hand check: n 8, mean 5, SS 32, s = √(32/7) = 2.1381, SE = s/√8 = 0.75593, CV = s/5,
            // G1 = 8/(7·6)·42/s³ = 0.81849, G2 = 0.94062; 95% CI 5 ± 2.36462·SE = 3.2 to 6.8;
            // t = 1/SE = 1.32288 on 7 DF, p = 0.22745 (scipy.stats.ttest_1samp agrees).
            Assert.Equal("Distribution: Weight", sheet.Range("A1").Text);
            // The count sits one row below its "N" heading: ten data rows less the two empty
            // Weight cells gives 8.
            Assert.Equal("8", sheet.Range(Find(sheet, "N") + 1, 0).Text);
            int moments = Find(sheet, "Weight");
            // The header row sits directly above the row labelled Weight.
            Assert.Equal("|Mean|95% CI||Mean SE|SD|CV|Skewness|Kurtosis", Row(sheet, moments - 1, 9));
            Assert.Equal("Weight|5.0|3.2 to 6.8||0.76|2.1|42.8%|0.8|0.94", Row(sheet, moments, 9));
            // Columns 4 to 8 hold the unrounded values behind the displayed text: CV = 2.13809 / 5
            // = 0.427618, shown as 42.8%.
            Assert.Equal(new[] { 0.755929, 2.138090, 0.427618, 0.818488, 0.940625 }, new[] { 4, 5, 6, 7, 8 }.Select(c => (double)sheet.Range(moments, c).Value2), new Tolerance6());
            int t = Find(sheet, "t statistic");
            Assert.Equal("t statistic|DF|p-value", Row(sheet, t, 3));
            Assert.Equal(1.322876, (double)sheet.Range(t + 1, 0).Value2, 6);
            Assert.Equal("7", sheet.Range(t + 1, 1).Text);
            // The univariate (box and dot) plot and the histogram.
            Assert.Equal(2, sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Count());
            // Value2 carries the full p-value, so only its leading digits are compared.
            Assert.StartsWith("0.22745", sheet.Range(t + 1, 2).Value2.ToString());
            // The row under the result holds the footnote stating the hypotheses.
            Assert.Equal("a H0: μ = 4 vs H1: μ ≠ 4", sheet.Range(t + 2, 0).Text);
        }

        [Fact]
        public void AnExcludedFrequencyLeavesItsRowOutAsAnEmptyOneDoes()
        {
            // Include / Exclude writes the excluded cell in brackets: 4's count of 5 counts no more than 8's empty one.
            var data = _excel.OpenCsv("excludedfrequency", "Weight,Count\n2,1\n4,[5]\n6,2\n8,\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = DistributionAnalysisController.CreateMomentsTable(dataset);
            controller.Y = dataset["Weight"];
            // Count weights each Weight value by its frequency, so 2 counts once and 6 twice.
            controller.Frequency = dataset["Count"];
            // The frequency variable is given the Absolute scale before computing.
            controller.Frequency.Scale = IxmeRa.Core.MeasurementScale.Absolute;

            var sheet = Compute((DistributionAnalysisController.Analysis)controller._Analyses[0], data);

            // 2 once and 6 twice: N 3, mean 14/3.
            Assert.Equal("3", sheet.Range(Find(sheet, "N") + 1, 0).Text);
            // Two columns read only the label and the mean, 14/3 shown as 4.7.
            Assert.Equal("Weight|4.7", Row(sheet, Find(sheet, "Weight"), 2));
        }

        [Fact]
        public void ACategoricalYIsCountedAndItsProportionTested()
        {
            Worksheet data;
            // The ribbon's Binomial exact test on Grade: A 6, B 3 (one empty), event A, π0 = ½.
            var analysis = Create(d => DistributionAnalysisController.CreateProportionsTest(d, ProportionsTask.TestIds.Exact), "Grade", out data);
            // A categorical Y leaves the quantitative tasks null.
            Assert.Null(analysis.AnalysisQuantitative);
            var tasks = analysis.AnalysisCategorical;
            tasks.CreateParameterEstimate(ProportionsTask.Estimators.Proportion);
            tasks.CreateFrequenciesTable();
            tasks.CreateFrequencyPlot(FrequenciesTask.GalleryIds.Bar);

            var sheet = Compute(analysis, data);

            // Hand check: N 9; Wilson (1927): (p + z²/2n ± z√(p(1−p)/n + z²/4n²)) / (1 + z²/n) with
            // p = 6/9, z = 1.95996 gives 0.35420 to 0.87942; P(B ≥ 6 | 9, ½) = 130/512, doubled 0.5078125.
            Assert.Equal("Distribution: Grade", sheet.Range("A1").Text);
            Assert.Equal("9", sheet.Range(Find(sheet, "N") + 1, 0).Text);
            int table = Find(sheet, "Grade");
            // Relative frequencies are 6/9 and 3/9: the empty Grade cell counts in neither the
            // categories nor N.
            Assert.Equal(new[] { "Grade|Frequency|Relative frequency", "A|6|0.6666666667", "B|3|0.3333333333" }, new[] { 0, 1, 2 }.Select(r => Row(sheet, table + r, 3)));
            // Limits a and b are the lower and upper Wilson limits, compared to six decimals
            // through Tolerance6.
            Assert.Equal(new[] { 0.354202, 0.879416 }, new[] { analysis.AnalysisCategorical.Proportions.ParameterEstimate.Estimate.CI.Limits.a, analysis.AnalysisCategorical.Proportions.ParameterEstimate.Estimate.CI.Limits.b }, new Tolerance6());
            Assert.Equal("Wilson 95% CI|0.354 to 0.879", Row(sheet, Find(sheet, "Wilson 95% CI"), 2));
            Assert.Equal("B statistic|6", Row(sheet, Find(sheet, "B statistic"), 2));
            // The letters after the p-value are footnote markers.
            Assert.Equal("2 x 1-sided p-value|0.5078 a b", Row(sheet, Find(sheet, "2 x 1-sided p-value"), 2));
            // The single shape is the frequency bar plot.
            Assert.Equal(1, sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Count());
        }

        [Fact]
        public void WhatStopsTheAnalysisIsNamedInTheMessage()
        {
            Worksheet data;
            var analysis = Create(d => DistributionAnalysisController.CreateLocationTest(d, LocationTask.TestIds.Z), "Weight", out data);
            // Recomputes and returns the message each time it is called, so each assertion sees
            // the settings changed just before it.
            Func<string> message = () => Assert.Throws<PropertyException>(() => analysis.Compute()).Message;
            var location = analysis.AnalysisQuantitative.Location;
            // A population SD of 0 is rejected as not positive.
            location.PopulationSD = 0;
            Assert.Equal("The population SD must be a positive number.", message());
            location.PopulationSD = 2;
            // With the SD valid but marked unknown, the Z test is stopped for lacking it.
            location.IsPopulationSDKnown = false;
            Assert.StartsWith("The Z test needs the population SD", message());

            // Changing Y to Grade makes the categorical tasks available, where the proportions
            // test is then created.
            analysis.Controller.Y = analysis.Dataset["Grade"];
            analysis.AnalysisCategorical.CreateProportionsTest(ProportionsTask.TestIds.Exact);
            // A hypothesized proportion of 1 is rejected with the message about lying between 0
            // and 1.
            analysis.AnalysisCategorical.Proportions.HypothesisTest.HypothesizedValue = 1;
            Assert.Equal("The hypothesized proportion must lie between 0 and 1.", message());

            // With no Y at all, the message asks for the variable.
            analysis.Controller.Y = null;
            Assert.Equal("Select the variable to analyse (Y).", message());
        }

        [Fact]
        public void TheProportionsTestPaneOpensBeforeYIsChosen()
        {
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("fuproportions", Csv).Range("A1")).Dataset;
            var controller = DistributionAnalysisController.CreateProportionsTest(dataset, ProportionsTask.TestIds.Exact);
            var analysis = (DistributionAnalysisController.Analysis)controller._Analyses[0];
            // The pane as 003 builds it: its bindings read the tasks' classes and categories with no Y yet.
            IxmeRa.UI.Windows.UIContainer ui;
            // The UIContainer returned by OpenPane is kept past the pane's using block and
            // disposed only after the assertion.
            using (var pane = new System.Windows.Forms.Control())
                ui = AddinParts.OpenPane(analysis, pane);
            // With no Y there are no categories, so the list of hypothesized values is empty
            // rather than failing.
            Assert.Empty(analysis.AnalysisCategorical.Proportions.HypothesisTest.HypothesizedValues);
            ui.Dispose();
        }

        static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> Descendants(System.Windows.Forms.Control control)
        {
            // Recurses depth first, yielding each control before its own children.
            return control.Controls.Cast<System.Windows.Forms.Control>().SelectMany(c => new[] { c }.Concat(Descendants(c)));
        }

        [Fact]
        public void TheProportionPaneOpensBeforeYIsChosenAndListsYsCategoriesOnceItIs()
        {
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("fuproportion", Csv).Range("A1")).Dataset;
            var controller = DistributionAnalysisController.CreateFrequenciesParameterEstimate(dataset, ProportionsTask.Estimators.Proportion);
            using (var pane = new System.Windows.Forms.Control())
            using (AddinParts.OpenPane((DistributionAnalysisController.Analysis)controller._Analyses[0], pane))
            {
                // Y is set after the pane is open, so the dropdown has to pick up Grade's
                // categories from the change.
                controller.Y = dataset["Grade"];
                // The Event dropdown lists Grade's categories.
                Assert.Contains(Descendants(pane).OfType<IxmeRa.UI.Windows.Controls.DropDownControl>(), d => string.Join(",", d.Items.Cast<IxmeRa.UI.Windows.Controls.DropDownControl.ItemData>().Select(i => i.Value)) == "A,B");
            }
        }

        [Fact]
        public void TheHistogramOfTheYChosenInThePaneIsDrawnOverItsOwnClasses()
        {
            Worksheet data = _excel.OpenCsv("fuhistogram", Csv);
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = DistributionAnalysisController.CreateHistogram(dataset, FrequencyDistributionTask.HistogramPlotTask.GalleryIds.Bar);
            var analysis = (DistributionAnalysisController.Analysis)controller._Analyses[0];
            // The pane opened with no Y: its Classes control writes back the classes it reads.
            using (var pane = new System.Windows.Forms.Control())
                AddinParts.OpenPane(analysis, pane).Dispose();
            // Y is chosen after the pane has closed; the histogram must still use classes derived
            // from Weight.
            controller.Y = dataset["Weight"];

            var sheet = Compute(analysis, data);

            // Hand check: Weight 2 4 4 4 5 5 7 9, IQR 6 - 4, Freedman-Diaconis width 2·2·8^(-1/3) = 2,
            // classes 2 to 10 by 2 (as Suggest Classes gives them): 1, 5, 1, 1.
            var chart = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Single().Chart;
            // Among the chart's series, the bars are the one named after Y.
            var bars = ((Microsoft.Office.Interop.Excel.SeriesCollection)chart.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>().Single(x => x.Name == "Weight");
            // The COM Values array is copied through an ArrayList and each element converted to
            // double for comparison.
            Assert.Equal(new double[] { 1, 5, 1, 1 }, new System.Collections.ArrayList((Array)bars.Values).ToArray().Select(Convert.ToDouble));
        }

        [Fact]
        public void TheReportTabSeesYGetTwoCategoriesWhenYChanges()
        {
            // Colour has three categories (red, blue, green), Grade two (A, B).
            Worksheet data = _excel.OpenCsv("sw1colours", "Colour,Grade\nred,A\nblue,B\ngreen,A\nred,B\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = DistributionAnalysisController.CreateDefaultCategoricalTasks(dataset);
            controller.Y = dataset["Colour"];
            var analysis = (DistributionAnalysisController.Analysis)controller._Analyses[0];
            // The flag the report tab's Proportion/Binomial buttons are enabled by, read as the ribbon
            // reads it: an expression kept up to date by change notifications.
            var flag = new PropertyExpression(new ValueExpression(null, analysis.AnalysisCategorical), Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.CategoricalAnalysis), "YHas2Categories"));
            // An empty handler subscribes to Changed, so the expression is read through change
            // notifications as the ribbon's is.
            flag.Changed += delegate { };
            Compute(analysis, data);
            // Colour's three categories leave the flag false.
            Assert.False(flag.ValueIsTrue());

            controller.Y = dataset["Grade"];
            Compute(analysis, data);

            // After Y changes to Grade and the report is recomputed, its two categories make the
            // flag true.
            Assert.True(flag.ValueIsTrue());
        }
    }

    /// <summary>
    /// Equality comparer for Assert.Equal on sequences of doubles, matching element by element
    /// within an absolute tolerance.
    /// </summary>
    class Tolerance6 : System.Collections.Generic.IEqualityComparer<double>
    {
        /// <summary>
        /// The difference must be strictly below 1e-6; 0.354202 against a computed 0.3542024
        /// passes.
        /// </summary>
        public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-6; }
        /// <summary>
        /// All values hash to 0, so values that compare equal always share a hash, as any tolerance
        /// comparer requires.
        /// </summary>
        public int GetHashCode(double a) { return 0; }
    }
}
