/*
 * Runs the reference interval analysis against a live Excel workbook. Each test turns a comma list
 * of values into a Glucose and Sex CSV sheet, scans it into a dataset, and creates a controller
 * for one estimator with Y set to Glucose. Some tests render the computed report onto a new
 * worksheet and read its cells back by label. Others change task options and read the estimates
 * straight from the tasks. Errors are expected as a PropertyException that carries the role and a
 * message naming the variable.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.ReferenceInterval;
using IxmeRa.Analyses.ReferenceInterval.Tasks;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// xUnit runs the tests of one named collection one after another, never in parallel.
    /// </summary>
    [Collection("Excel")]
    public class ReferenceIntervalTests
    {
        // 120 values (lognormal quantiles exp(4 + 0.25 z), 1 dp) in a scrambled order; sorted, x(1..7) =
        // 28.2 31.2 32.8 34.0 35.0 35.8 36.5 and x(114..120) = 81.6 83.2 85.2 87.6 90.8 95.6 105.6.
        const string Values = "28.2,37.2,40.7,43.4,45.7,47.7,49.7,51.7,53.6,55.6,57.7,60.0,62.4,65.3,68.7,73.2,80.1,105.6,36.5,40.3,43.0,45.4,47.5,49.4,51.4,53.3,55.3,57.4,59.6,62.1,64.8,68.2,72.4,78.8,95.6,35.8,39.9,42.7,45.0,47.2,49.2,51.1,53.0,55.0,57.1,59.3,61.7,64.4,67.6,71.7,77.7,90.8,35.0,39.4,42.3,44.7,46.9,48.9,50.8,52.8,54.7,56.8,59.0,61.3,64.0,67.1,71.1,76.6,87.6,34.0,38.9,41.9,44.4,46.6,48.6,50.6,52.5,54.5,56.5,58.6,61.0,63.6,66.6,70.4,75.7,85.2,32.8,38.4,41.6,44.1,46.3,48.3,50.3,52.2,54.2,56.2,58.3,60.6,63.2,66.2,69.8,74.8,83.2,31.2,37.8,41.2,43.7,46.0,48.0,50.0,51.9,53.9,55.9,58.0,60.3,62.8,65.7,69.2,73.9,81.6";

        readonly ExcelFixture _excel;

        /// <summary>
        /// xUnit passes the fixture in, and it is used only to open CSV text as worksheets.
        /// </summary>
        public ReferenceIntervalTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        /// <summary>The ribbon's estimator button on a CSV sheet (Glucose with two empty cells, Sex), Y chosen.</summary>
        ReferenceIntervalAnalysisController.Analysis Analyse(string name, string values, ReferenceIntervalTask.Estimators estimator, out Worksheet sheet)
        {
            // Each value gets a Sex cell that alternates by index: value 0 is F, value 1 is M, and
            // so on.
            var lines = values.Split(',').Select((v, i) => v + "," + "FM"[i % 2]).ToList();
            // Two rows with an empty Glucose are spliced in. Inserting at 11 first and then at 3
            // moves the F row to index 12. List.Insert throws if the list has fewer than 11
            // values, so callers must pass at least that many.
            lines.Insert(11, ",F");
            lines.Insert(3, ",M");
            // Every line ends with a newline, the last one included, after the header.
            sheet = _excel.OpenCsv(name, "Glucose,Sex\n" + string.Join("\n", lines) + "\n");
            var dataset = ExcelDatasetSource.Scan(sheet.Range("A1")).Dataset;
            var controller = ReferenceIntervalAnalysisController.CreateIntervalEstimate(dataset, estimator);
            // Y is the first column, Glucose, and the controller's first analysis is cast and
            // returned.
            controller.Y = dataset[0];
            return (ReferenceIntervalAnalysisController.Analysis)controller._Analyses[0];
        }

        /// <summary>The cells B.. of the first row whose column A reads label.</summary>
        static string[] Row(Worksheet sheet, string label, int cells)
        {
            // The row is found by exact text in column A, then up to five cells are read from B
            // onward. Asking for more than five cells overruns "BCDEF" and throws.
            int row = RowOf(sheet, "A", label);
            return Enumerable.Range(0, cells).Select(c => sheet.Range("BCDEF"[c].ToString() + row).Text).ToArray();
        }

        static int RowOf(Worksheet sheet, string column, string text)
        {
            // Only rows 1 to 150 are scanned. First throws InvalidOperationException when no cell
            // matches, so a missing label fails the test.
            return Enumerable.Range(1, 150).First(r => sheet.Range(column + r).Text == text);
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            // The style is global state and is set before rendering. The empty StyleMaps array
            // leaves the report no style maps to apply.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            // The report definition is fetched from the add-in's initialisation, and its scope is
            // disposed at the end of the block.
            using (AddinParts.ReportDefinition(i => i.GetReferenceIntervalAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                var analysis = Analyse("glucose", Values, ReferenceIntervalTask.Estimators.Quantile, out data);
                var sheet = data.Workbook.AddWorksheetAfter(data);
                // The renderer is set before Compute, which then writes the report through it to
                // the new sheet.
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check (EP28-A3c): (N + 1)p = 3.025 gives 32.8 + 0.025(34.0 − 32.8) = 32.83, and 117.975
                // gives 87.6 + 0.975(90.8 − 87.6) = 90.72; the 90% CIs between ranks 1 and 7, 114 and 120.
                Assert.Equal("Reference interval: Glucose", sheet.Range("A1").Text);
                // The letter a after each limit points to the footnote checked just below the
                // 97.50% row.
                Assert.Equal(new[] { "32.83 a", "28.20 to 36.50" }, Row(sheet, "2.50%", 2));
                Assert.Equal(new[] { "90.72 a", "81.60 to 105.60" }, Row(sheet, "97.50%", 2));
                Assert.Equal("a Limits based on (N + 1)p quantile.", sheet.Range("A" + (RowOf(sheet, "A", "97.50%") + 1)).Text);
                // The two empty cells are left out; Shapiro-Wilk's W; the distribution's and normal plot's charts.
                Assert.Equal("120", sheet.Range("A" + (RowOf(sheet, "A", "N") + 1)).Text);
                // The W statistic shows as 0.97 in the cell under its heading in column B.
                Assert.Equal("0.97", sheet.Range("B" + (RowOf(sheet, "B", "W statistic") + 1)).Text);
                // There must be at least two shapes on the sheet: the distribution's chart and the
                // normal plot's chart.
                Assert.True(sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Count() >= 2);
            }
        }

        [Fact]
        public void TransformedLimitsAreBackTransformedAndReflectedOnesMirrorTheUpperHalf()
        {
            Worksheet sheet;
            var analysis = Analyse("lognormal", Values, ReferenceIntervalTask.Estimators.NormalQuantile, out sheet);
            var tasks = analysis.ReferenceIntervalAnalysis;
            // No Compute follows any option change below. The test expects the limits read from
            // the tasks to follow the new transform, distribution and estimator at once.
            var estimate = tasks.ReferenceInterval.ParameterEstimate;
            // Untransformed: x̄ − 1.96·s/c4(120), by hand.
            Assert.Equal(28.34239, tasks.ReferenceInterval.LowerLimit.Estimate, 4);
            tasks.CreateTransform(Analyses.Common.TransformTask<ReferenceIntervalAnalysis>.Transforms.Log); // the ribbon's Transform > Logarithm
            // The transform is created first, and then the estimate is switched to the Transformed
            // distribution, before any limit is read.
            estimate.Distribution = ReferenceIntervalTask.ParameterEstimateTask.Distributions.Transformed;
            // exp(mean ln x ∓ 1.96·sd(ln x)/c4(120)), by hand.
            Assert.Equal(33.43270, tasks.ReferenceInterval.LowerLimit.Estimate, 4);
            Assert.Equal(89.15250, tasks.ReferenceInterval.UpperLimit.Estimate, 4);
            // The upper limit's point estimate must lie strictly inside its own confidence
            // interval.
            Assert.True(tasks.ReferenceInterval.UpperLimit.CI.LowerLimit < 89.1525 && 89.1525 < tasks.ReferenceInterval.UpperLimit.CI.UpperLimit);
            // The reciprocal reverses the order: the lower limit is 1/(mean(1/x) + 1.96·sd(1/x)/c4), by hand.
            tasks.Transform.Transform = Analyses.Common.TransformTask<ReferenceIntervalAnalysis>.Transforms.Reciprocal;
            // Only the transform changes here. The Transformed distribution set above still
            // applies, and the value is checked to 5 decimals.
            Assert.Equal(35.365246, tasks.ReferenceInterval.LowerLimit.Estimate, 5);
            Assert.NotNull(tasks.Descriptives.FrequencyDistribution.Histogram.TransformedPlot);
            // With a transform in place, the histogram carries a transformed plot and the normal
            // plot holds two plots.
            Assert.Equal(2, tasks.Normality.NormalPlot.Plots.Count);

            // Biweight, reflected: the upper limit from the values at or above the median (54.6) and their
            // mirror images, the lower limit by Harrell-Davis on Y (both by hand).
            estimate.Estimator = ReferenceIntervalTask.Estimators.BiweightQuantile;
            estimate.Distribution = ReferenceIntervalTask.ParameterEstimateTask.Distributions.UntransformedReflected;
            // Only the point limits are asserted below, and the bootstrap replication count is
            // kept at 20.
            estimate.BootstrapReplications = 20;
            Assert.Equal(32.98078, tasks.ReferenceInterval.LowerLimit.Estimate, 4);
            Assert.Equal(88.00280, tasks.ReferenceInterval.UpperLimit.Estimate, 4);
        }

        [Fact]
        public void TransferenceTestsTheProportionInsideTheTransferredLimits()
        {
            Worksheet data;
            // Only the first 20 values are used, which is still enough for Analyse's inserts at 11
            // and 3.
            var analysis = Analyse("transfer", string.Join(",", Values.Split(',').Take(20)), ReferenceIntervalTask.Estimators.Quantile, out data);
            var tasks = analysis.ReferenceIntervalAnalysis;
            tasks.RemoveReferenceIntervalTask();
            // The reference interval task is removed and a transference test is added, so the
            // analysis tests the given limits instead of estimating them.
            tasks.TestTransference();
            var transference = tasks.Transference;
            transference.LowerLimit = 39;
            transference.UpperLimit = 79;
            transference.TransformConstant = 1;

            // [40, 80] holds 15 of the 20 (28.2, 36.5, 37.2 below, 80.1, 105.6 above); H1: π < 0.95, exact
            // p = P(B ≤ 15 | 20, 0.95) = 0.002574 (by hand), which rejects the transference.
            Assert.Equal(0.75, transference.Estimate.Estimate, 12);
            // The estimate is the share inside the limits, 15/20 = 0.75. B is that count of 15,
            // and p is checked to 9 decimals, small enough for the test to be significant.
            var test = transference.HypothesisTest.Test;
            Assert.Equal(15, test.B);
            Assert.Equal(0.0025739403, test.p.p, 9);
            Assert.True(transference.HypothesisTest.IsSignificant);
            // The evaluated report text must mention the transferred limits.
            Assert.Contains("Transferred", initialisationReport(analysis));
        }

        [Fact]
        public void ExcludedValuesAreLeftOutAsMissingOnes()
        {
            Worksheet sheet;
            // Indexes 0 and 17 hold 28.2 and 105.6, the smallest and largest of the 20. Writing a
            // cell in brackets marks it as excluded.
            var values = Values.Split(',').Take(20).Select((v, i) => i == 0 || i == 17 ? "[" + v + "]" : v);
            var analysis = Analyse("referenceexcluded", string.Join(",", values), ReferenceIntervalTask.Estimators.Quantile, out sheet);
            // 28.2 and 105.6 excluded: the other 18, sum 969.5 (by hand).
            var descriptives = analysis.ReferenceIntervalAnalysis.Descriptives.DescriptivesUntransformed;
            // N is 18: the two bracketed values and the two empty rows that Analyse inserts are
            // all left out.
            Assert.Equal(18, descriptives.N);
            Assert.Equal(969.5 / 18, descriptives.Mean, 10);
        }

        /// <summary>
        /// Builds the report in memory from a fresh initialisation's report definition, with no
        /// renderer, and joins all its labels and table rows into one string.
        /// </summary>
        static string initialisationReport(ReferenceIntervalAnalysisController.Analysis analysis)
        {
            var initialisation = AddinParts.Initialisation();
            var document = analysis.Report.Evaluate(initialisation.GetReferenceIntervalAnalysisControllerReportDefinition());
            return string.Join(" ", Flatten(document.Sections.Cast<Report.Block>()));
        }

        static System.Collections.Generic.IEnumerable<string> Flatten(System.Collections.Generic.IEnumerable<Report.Block> blocks)
        {
            // Walks the blocks depth first. Each block gives its label; a section then gives its
            // nested blocks, and a table gives its rows as "label: cell | cell". Any other block
            // gives only its label.
            foreach (var block in blocks)
            {
                yield return block.Label;
                var section = block as Report.Section;
                var table = block as Report.Table;
                if (section != null)
                    foreach (var text in Flatten(section.Blocks))
                        yield return text;
                if (table != null)
                    foreach (var row in table.Rows)
                        yield return row.Label + ": " + string.Join(" | ", row.Cells.Select(c => c.Text));
            }
        }

        [Fact]
        public void TooFewObservationsForTheEstimatorIsNamedInTheMessage()
        {
            Worksheet sheet;
            var analysis = Analyse("few", string.Join(",", Values.Split(',').Take(20)), ReferenceIntervalTask.Estimators.Quantile, out sheet);

            // With 20 values, the rank estimator cannot give the 2.5% limit, and Compute fails on
            // the Y role.
            var error = Assert.Throws<PropertyException>(() => analysis.Compute());
            Assert.Equal("Y", error.PropertyName);
            Assert.Equal("The 2.5% limit by rank needs at least 39 observations; 'Glucose' has 20.", error.Message);

            analysis.ReferenceIntervalAnalysis.ReferenceInterval.ParameterEstimate.Estimator = ReferenceIntervalTask.Estimators.HarrellDavisQuantile;
            analysis.ReferenceIntervalAnalysis.ReferenceInterval.ParameterEstimate.BootstrapReplications = 50;
            // After switching to HarrellDavisQuantile with 50 replications, Validate must not
            // throw on the same 20 values.
            analysis.Validate();
            // With no Y, the message asks for the variable instead.
            analysis.Controller.Y = null;
            Assert.Equal("Select the variable (Y) of the reference sample.", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
        }
    }
}
