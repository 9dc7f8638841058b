/*
 * Drives the measurement-system analyses end to end through Excel. Each test opens a CSV as a
 * worksheet through the shared ExcelFixture, scans it from A1 into a dataset, builds a controller
 * with one of the MeasurementSystemAnalysisController factories, assigns the result and grouping
 * columns, and takes the controller's first analysis. Tests then switch tasks on, set their
 * options and compare the estimates with the hand-worked values in the comments. Report tests
 * install a chart style and the report definition, then render onto a new sheet placed after the
 * data sheet and read back cell texts or chart series. Being in the Excel collection, the tests
 * share one fixture and xUnit runs them one at a time.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.MSA;
using IxmeRa.Analyses.MSA.Tasks;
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
        /// <summary>
        /// Supplied by xUnit for the Excel collection and shared by every test in it; each test
        /// opens its own sheet on it under a distinct name.
        /// </summary>
        readonly ExcelFixture _excel;

        public MSATests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // 3 runs of 3 replicates (one empty result): run means 11, 13, 15.
        const string Runs = "Result,Run\n10,R1\n11,R1\n12,R1\n12,R2\n,R2\n13,R2\n14,R2\n14,R3\n15,R3\n16,R3\n";

        /// <summary>
        /// Opens csv as sheet name, scans the table at A1 and builds a one-factor precision
        /// analysis with column 0 as the result Y and column 1 as the run X. The data sheet is
        /// handed back through sheet so report tests can reach its workbook and add their output
        /// sheet after it. Only the controller's first analysis is returned.
        /// </summary>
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
            // Current is shared across tests, so each report test sets its own style before
            // rendering.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            // Rendering and every read of the report happen inside this using block, while the
            // report definition is in scope.
            using (AddinParts.ReportDefinition(i => i.GetMeasurementSystemAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                var analysis = Analyse("msaprecision", Runs, out data);
                var sheet = data.Workbook.AddWorksheetAfter(data);
                // The renderer is set before Compute, so Compute writes the report onto the new
                // sheet.
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check (one-way random-effects ANOVA): MSwithin = 6/6 = 1, MSbetween = 24/2 = 12, n0 = 3;
                // between-run variance (12 - 1)/3 = 3.667 (78.6%), within-laboratory 4.667 (SD 2.160);
                // repeatability 95% CI sqrt(6/14.449), sqrt(6/1.2373) = 0.644 to 2.202; CV 1/13.
                Assert.Equal("MSA: Result by Run", sheet.Range("A1").Text);
                // Traced from the hand check: repeatability share 1/4.667 = 21.4%, SD 1.0, CV 1/13
                // = 7.7%; between-run SD √3.667 = 1.9; within-laboratory 100%, SD 2.2 and CV
                // 2.160/13 = 16.6%. Between-run has no interval or CV cell in the cells read.
                Assert.Equal("Repeatability 21.4% 1.0 0.6 to 2.2 7.7% Between-run 78.6% 1.9 Within-laboratory 100.0% 2.2 16.6%",
                    string.Join(" ", new[] { "A6", "B6", "C6", "D6", "F6", "A7", "B7", "C7", "A8", "B8", "C8", "F8" }.Select(a => sheet.Range(a).Text)));
                var levels = analysis.QuantitativeAnalysis.Precision.Levels;
                // The total of level 0 is within-laboratory: √(1 + 11/3) = √(14/3) = 2.160,
                // checked to 12 places.
                Assert.Equal(Math.Sqrt(14.0 / 3), levels[0].Total.SD.Estimate, 12);
                Assert.Equal(0.6444, levels[0].Error.SD.CI.LowerLimit, 4);
                Assert.Equal(2.2021, levels[0].Error.SD.CI.UpperLimit, 4);
            }
        }

        [Fact]
        public void VariabilityChartShowsTheResultsAndRunMeans()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            using (AddinParts.ReportDefinition(i => i.GetMeasurementSystemAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                var analysis = Analyse("msavariability", Runs, out data);
                // The variability plot is created before Compute so that the report contains it;
                // ShowCellMeans adds a series of the run means.
                analysis.QuantitativeAnalysis.CreateVariabilityPlot();
                analysis.QuantitativeAnalysis.Descriptives.VariabilityPlot.ShowCellMeans = true;
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Single also checks that the report sheet holds exactly one shape, the
                // variability chart.
                var chart = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Single().Chart;
                var series = ((Microsoft.Office.Interop.Excel.SeriesCollection)chart.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>().ToList();
                // Series.Values comes back as an untyped Array; copying it through an ArrayList
                // and converting each element gives a double[] that Assert.Equal can compare.
                Func<string, double[]> values = name => new System.Collections.ArrayList((Array)series.First(x => x.Name == name).Values).ToArray().Select(Convert.ToDouble).ToArray();
                // The empty R2 result is left out: nine results in data order.
                Assert.Equal(new[] { 10.0, 11, 12, 12, 13, 14, 14, 15, 16 }, values("Results"));
                // Run means 33/3 = 11, 39/3 = 13 (R2 without its empty result) and 45/3 = 15.
                Assert.Equal(new[] { 11.0, 13, 15 }, values("Cell means"));
            }
        }

        /// <summary>
        /// Builds variance components directly, without Excel. keys[i] gives y[i]'s level for each
        /// factor, in the order of factors, outer factor first (the two-factor test passes Day,
        /// then Run). The interval is a two-sided 95% one, computed by the given method.
        /// </summary>
        static PrecisionTask.VarianceComponents Nested(double[] y, string[][] keys, string[] factors, PrecisionTask.ParameterEstimateTask.ComputationMethods method)
        {
            return new PrecisionTask.VarianceComponents("All", y, keys, factors, method, 0.95, IxmeRa.Core.Statistics.Inference.Bounds.Both);
        }

        [Fact]
        public void ClaimedRepeatabilityIsVerifiedByChiSquareOrF()
        {
            // Repeatability s² = 1 (6 DF) against a claimed SD 0.8: X² = 6/0.64 = 9.375, p 0.15356
            // (scipy); F = 1/0.64 on (6, ∞) DF gives the same p.
            Worksheet data;
            var analysis = Analyse("msaclaim", Runs, out data);
            // Switches on the test of the repeatability against a hypothesized value; the goal 0.8
            // set below is the claimed SD.
            analysis.QuantitativeAnalysis.TestVariance();
            var precision = analysis.QuantitativeAnalysis.Precision;
            precision.Hypothesized.Goal.Value = 0.8;
            var test = precision.Levels[0].Error.Test;
            Assert.Equal(9.375, ((IxmeRa.Core.Statistics.Inference.X2Test)test.Test).X2, 12);
            Assert.Equal(0.153561, test.Test.p.p, 6);
            // Only the repeatability is tested; the within-laboratory total carries no test.
            Assert.Null(precision.Levels[0].Total.Test);
            // Switching to the F test leaves p unchanged, since F on (6, ∞) DF equals X²/6.
            precision.HypothesisTest.TestId = PrecisionTask.TestIds.F;
            Assert.Equal(0.153561, precision.Levels[0].Error.Test.Test.p.p, 6);
        }

        [Fact]
        public void UnbalancedRunsUseTheEffectiveReplicateCount()
        {
            // Runs {1, 3} and {4, 6, 8}: MSwithin = 10/3, MSbetween = 19.2, n0 = (5 - 13/5)/1 = 2.4.
            var vc = Nested(new[] { 1.0, 3, 4, 6, 8 }, new[] { new[] { "a" }, new[] { "a" }, new[] { "b" }, new[] { "b" }, new[] { "b" } }, new[] { "Run" },
                PrecisionTask.ParameterEstimateTask.ComputationMethods.Satterthwaite);
            // Within-run SS is 2 for {1, 3} and 8 for {4, 6, 8}, on 1 + 2 = 3 DF: 10/3.
            Assert.Equal(10.0 / 3, vc.Error.Variance.Estimate, 12);
            // (MSbetween − MSwithin)/n0 = (19.2 − 3.333)/2.4 = 6.611.
            Assert.Equal((19.2 - 10.0 / 3) / 2.4, vc.Components[0].Variance.Estimate, 12);
            // Total = between + within = MSbetween/n0 + (1 − 1/n0)·MSwithin = 8 + 1.944 = 9.944.
            Assert.Equal(19.2 / 2.4 + 1.4 / 2.4 * 10.0 / 3, vc.Total.Variance.Estimate, 12);
        }

        [Fact]
        public void TwoNestedFactorsHaveTheBalancedTextbookComponents()
        {
            // 3 days x 2 runs x 2 replicates: MS_day 1.96, MS_run 0.14, MS_error 0.32/3; between-run
            // (0.14 - 0.1067)/2, between-day (1.96 - 0.14)/4; hand check in the Statistics MSATests.
            double[] y = { 10.1, 10.4, 10.9, 10.6, 11.8, 11.5, 11.2, 11.9, 10.3, 9.9, 10.8, 10.2 };
            // Result i belongs to day i/4 and run i/2 % 2, so consecutive pairs are replicates of
            // one run: i = 5 gives D1, R0. Run labels repeat across days, so a run is identified
            // only together with its day.
            var keys = new string[12][];
            for (int i = 0; i < 12; i++)
                keys[i] = new[] { "D" + i / 4, "R" + i / 2 % 2 };
            var vc = Nested(y, keys, new[] { "Day", "Run" }, PrecisionTask.ParameterEstimateTask.ComputationMethods.MLS);
            Assert.Equal(new[] { "Between-run", "Between-day" }, vc.Components.Select(c => c.Name));
            // (0.14 − 0.32/3)/2 = 0.03333/2 = 1/60.
            Assert.Equal(1.0 / 60, vc.Components[0].Variance.Estimate, 10);
            // (1.96 − 0.14)/4 = 0.455.
            Assert.Equal(0.455, vc.Components[1].Variance.Estimate, 10);
            // Total 0.10667 + 0.01667 + 0.455 = 0.578333.
            Assert.Equal(0.5783333, vc.Total.Variance.Estimate, 6);
            Assert.Equal(0.2190190, vc.Total.Variance.CI.LowerLimit, 6);
            Assert.Equal(0.9130216, vc.Components[0].Variance.CI.UpperLimit, 6);
            // Expected mean squares run from the outer factor inward; the coefficients 2 and 4 are
            // the results per run and per day.
            Assert.Equal(new[] { "σ²(Error) + 2 σ²(Run) + 4 σ²(Day)", "σ²(Error) + 2 σ²(Run)", "σ²(Error)" }, vc.ANOVA.Effects.Select(e => e.EMS));
            Assert.True(vc.ANOVA.IsBalanced);
        }

        [Fact]
        public void BiasIsTestedForEqualityAndEquivalence()
        {
            // Mean 10.25 against 10: SE 0.13229 (3 DF), t 1.890, p 0.1552, 95% CI -0.171 to 0.671;
            // TOST within ±0.5: t 5.669 and -1.890, p 0.0776 (scipy).
            var sheet = _excel.OpenCsv("msatrueness", "Result,Level,Assigned\n10.2,A,10\n10.4,A,10\n9.9,A,10\n10.5,A,10\n");
            var dataset = ExcelDatasetSource.Scan(sheet.Range("A1")).Dataset;
            var controller = MeasurementSystemAnalysisController.CreateBias(dataset);
            controller.Y = dataset[0];
            // By is the level and By2 its assigned value; the bias is the mean 10.25 less the
            // assigned 10.
            controller.By = dataset[1];
            controller.By2 = dataset[2];
            var trueness = ((MeasurementSystemAnalysisController.Analysis)controller._Analyses[0]).QuantitativeAnalysis;
            trueness.TestBiasEquality();
            var bias = trueness.Trueness.Estimates.Single();
            Assert.Equal(0.25, bias.Value.Estimate, 12);
            Assert.Equal(0.1552, ((IxmeRa.Core.Statistics.Inference.TTest)bias.Test).p.p, 4);
            Assert.Equal(-0.1710, bias.Value.CI.LowerLimit, 4);
            trueness.TestBiasEquivalence();
            // Equivalence needs an allowable bias; a Value goal of 0.5 gives the ±0.5 margin of
            // the TOST.
            trueness.Trueness.Allowable.Type = IxmeRa.Analyses.Common.GoalTypes.Value;
            trueness.Trueness.Allowable.Goal.Value = 0.5;
            // The estimates are read again after DropCache, so the p checked is the TOST one for
            // the new goal rather than the equality result.
            controller.DropCache();
            Assert.Equal(0.0776, trueness.Trueness.Estimates.Single().Test.p.p, 4);
        }

        // 5 levels (0 to 80) of 4 results, one empty.
        const string FiveLevels = "Sample,Assigned,Result\nS0,0,0.25\nS0,0,0.40\nS0,0,0.25\nS0,0,0.24\nS1,10,9.82\nS1,10,10.04\nS1,10,\nS1,10,10.23\n" +
                "S2,20,19.91\nS2,20,19.60\nS2,20,19.66\nS2,20,19.57\nS3,40,36.10\nS3,40,37.61\nS3,40,37.40\nS3,40,37.40\nS4,80,65.81\nS4,80,65.76\nS4,80,66.61\nS4,80,67.03\n";

        /// <summary>
        /// Like Analyse, but it takes the factory as an argument and uses the
        /// Sample,Assigned,Result layout: column 2 as result, column 0 as By and column 1 as By2.
        /// It returns the first analysis's quantitative tasks.
        /// </summary>
        QuantitativeAnalysis Levels(string name, string csv, Func<IxmeRa.Core.Dataset, MeasurementSystemAnalysisController> create)
        {
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv(name, csv).Range("A1")).Dataset;
            var controller = create(dataset);
            controller.Y = dataset[2];
            controller.By = dataset[0];
            controller.By2 = dataset[1];
            return ((MeasurementSystemAnalysisController.Analysis)controller._Analyses[0]).QuantitativeAnalysis;
        }

        [Fact]
        public void LinearityIsTheBestPolynomialLessTheLinearFit()
        {
            // numpy: linear 2.10703 + 0.819757x, quadratic
            // 0.232119 + 1.018296x - 0.00240456x^2 (b2 significant); at 0 the nonlinearity is -1.87491,
            // SE √(MSE_2 (h_2 - h_1)) = 0.116043 (16 DF), 95% CI -2.12091 to -1.62891.
            var a = Levels("msalinearity", FiveLevels,
                MeasurementSystemAnalysisController.CreateLinearity);
            // Order 2 is chosen here because the quadratic coefficient is significant.
            a.Fit.FitType = FitTask.FitTypes.BestPolynomial;
            Assert.Equal(2, a.Fit.FitP.Order);
            var at0 = a.Linearity.Estimates[0];
            // At level 0, the quadratic intercept less the linear one: 0.232119 − 2.10703 =
            // −1.87491.
            Assert.Equal(-1.8749084, at0.Value.Estimate, 6);
            Assert.Equal(0.1160428, at0.Difference.SE, 6);
            // −1.87491 − t(0.975, 16) 2.1199 × 0.116043 = −1.87491 − 0.24600 = −2.12091.
            Assert.Equal(-2.1209083, at0.Value.CI.LowerLimit, 6);
        }

        [Fact]
        public void LimitsOfBlankAndDetectionFollowEP17()
        {
            // Blank 0, .1, .2, .1, .3: LoB = 0.14 + 1.6449 SD = 0.327542; low materials pooled SD
            // 0.115470 (L = 5, J = 2), c_p = 1.6449/(1 - 1/12): LoD 0.534740 (scipy). Quantile at
            // α = 20%: rank 0.5 + 5 x 0.8 = 4.5, between 0.2 and 0.3.
            var a = Levels("msadetection", "Sample,Assigned,Result\nB,0,0\nB,0,0.1\nB,0,0.2\nB,0,0.1\nB,0,0.3\nL1,0.5,0.5\nL1,0.5,0.7\nL1,0.5,0.6\nL2,0.8,0.8\nL2,0.8,1.0\n",
                MeasurementSystemAnalysisController.CreateLoD);
            var dc = a.DetectionCapability;
            // Blank SD √(0.052/4) = 0.11402; 0.14 + 1.6449 × 0.11402 = 0.327542.
            Assert.Equal(0.3275422, dc.LoB.LoB.Estimate, 6);
            // Pooled SD √((2 × 0.01 + 1 × 0.02)/3) = 0.11547; 0.327542 + 1.79444 × 0.11547 =
            // 0.534740.
            Assert.Equal(0.5347400, dc.LoD.LoD, 6);
            dc.LoB.Estimator = DetectionCapabilityTask.LoBEstimators.Quantile;
            dc.LoB.Alpha = 0.2;
            // Sorted blanks 0, 0.1, 0.1, 0.2, 0.3: rank 4.5 gives the midpoint of the 4th and 5th
            // values, 0.25.
            Assert.Equal(0.25, dc.LoB.LoB.Estimate, 12);
        }

        [Fact]
        public void OutliersAreFoundByTheGeneralizedESDTestAndExcluded()
        {
            // 10.1, 10.3, 9.9, 10.0, 10.2, 12.5 (r = 2): R1 = 2.0203 > λ1 = 1.8871 (12.5 an outlier),
            // R2 = 1.2649 < λ2 = 1.7150 (scipy); excluded, the mean is 10.1.
            Worksheet data;
            var analysis = Analyse("msaoutliers", "Result,Run\n10.1,R1\n10.3,R1\n9.9,R1\n10.0,R2\n10.2,R2\n12.5,R2\n", out data);
            // With ModelType Y the ESD test runs over all six results rather than within runs.
            analysis.Controller.ModelType = MeasurementSystemAnalysisController.ModelTypes.Y;
            analysis.QuantitativeAnalysis.IdentifyOutliers();
            var task = analysis.QuantitativeAnalysis.Descriptives.IdentifyOutliers;
            task.NumberOfOutliersToDetect = 2;
            // 12.5 is the first candidate removed; the second is 10.3.
            Assert.Equal(new[] { 12.5, 10.3 }, task.Outliers.Select(o => o.X));
            Assert.Equal(2.020305, task.Outliers[0].R, 6);
            Assert.Equal(1.887145, task.Outliers[0].CriticalValue, 6);
            // Only R1 exceeds its critical value, so only 12.5 is flagged as an outlier.
            Assert.Equal(new[] { true, false }, task.Outliers.Select(o => o.IsOutlier));
            task.ExcludeOutliers = true;
            // Exclusion also reaches the precision estimates: the mean of the five left is 50.5/5
            // = 10.1.
            Assert.Equal(10.1, analysis.QuantitativeAnalysis.Precision.Levels[0].Mean, 12);
        }

        [Fact]
        public void OutliersTableIsHeadedByTheGroupingFactor()
        {
            // The report tab's Identify Outliers: the ESD table's first column is headed by the factor grouped by ({Id}).
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            using (AddinParts.ReportDefinition(i => i.GetMeasurementSystemAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                var analysis = Analyse("sw3msaoutliers", Runs, out data);
                analysis.QuantitativeAnalysis.IdentifyOutliers();
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // The ESD table is found by its "Outlier #" header in column B within rows 1 to
                // 40; First throws if it is absent. Column A of that row and the next three should
                // hold the factor name and the three runs.
                int row = Enumerable.Range(1, 40).First(r => sheet.Range("B" + r).Text == "Outlier #");
                Assert.Equal("Run R1 R2 R3", string.Join(" ", Enumerable.Range(row, 4).Select(r => sheet.Range("A" + r).Text)));
            }
        }

        [Fact]
        public void PrecisionProfileIsTheMaximumLikelihoodVarianceFunction()
        {
            // The levels' variances s² (n - 1 DF) at their means U; σ² = β1 + β2·U² minimising
            // Σ df/2 (ln σ² + s²/σ²): β1 0.0063786, β2 0.00018445, CV 5% at U 1.6597 (scipy).
            var a = Levels("msaprofile", FiveLevels, MeasurementSystemAnalysisController.CreatePrecisionProfile);
            var fit = a.PrecisionProfile.Fit;
            // Mixed_2Term is the σ² = β1 + β2·U² model. InversePredictAt asks for the level where
            // the CV is 5%, and Extrapolate lets that level lie outside the range of the data.
            fit.Type = ProfileTask.FitTask.Types.Mixed_2Term;
            fit.InversePredictAt = 0.05;
            fit.Extrapolate = true;
            Assert.Equal(0.0063786, fit.ParameterEstimates[0].Estimate3, 6);
            Assert.Equal(1.844549, fit.ParameterEstimates[1].Estimate3 * 1e4, 4);
            // CV²·U² = β1 + β2·U² gives U² = 0.0063786/(0.0025 − 0.00018445) = 2.7547, so U =
            // 1.6597.
            Assert.Equal(1.6597, fit.LoQ, 3);
        }

        [Fact]
        public void ExcludedResultsAndRunsAreLeftOut()
        {
            // Runs with a result 30 and a run of a 40 excluded ([30], [R2]): the 9 results of Runs, mean 13, s² 1.
            Worksheet data;
            // Brackets mark exclusions: [30] drops that result, and [R2] drops the row whose
            // result is 40.
            var analysis = Analyse("msaexcluded", "Result,Run\n10,R1\n11,R1\n12,R1\n[30],R1\n12,R2\n13,R2\n14,R2\n40,[R2]\n14,R3\n15,R3\n16,R3\n", out data);
            var level = analysis.QuantitativeAnalysis.Precision.Levels[0];
            Assert.Equal(9, level.N);
            Assert.Equal(13, level.Mean, 12);
            Assert.Equal(1, level.Error.Variance.Estimate, 12);
        }

        [Fact]
        public void RunsWithoutReplicatesAreRefused()
        {
            Worksheet data;
            // Each run has a single result, so no within-run degrees of freedom are left.
            var analysis = Analyse("msanoreplicates", "Result,Run\n10,R1\n12,R2\n14,R3\n", out data);
            var e = Assert.Throws<PropertyException>(() => analysis.Validate());
            // The PropertyException wraps the validation error, whose message is on its inner
            // exception.
            Assert.Contains("too few observations to estimate the repeatability", e.InnerException.Message);
        }
    }
}
