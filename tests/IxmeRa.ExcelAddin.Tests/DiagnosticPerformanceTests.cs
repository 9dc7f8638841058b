using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.DiagnosticPerformance;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class DiagnosticPerformanceTests
    {
        readonly ExcelFixture _excel;

        public DiagnosticPerformanceTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        // Score: negatives (No) 1, 2, 2, 3, 4, positives (Yes) 3, 4, 5, 5, 6; Score2 on the same cases
        // 2, 1, 3, 2, 5 and 4, 3, 6, 4, 5; Rapid, a binary test; Site A, B alternately. A case without
        // Score and one without a state are left out (the first counts for Rapid).
        const string Scores = "Score,Score2,Disease,Rapid,Site\n1,2,No,Neg,A\n2,1,No,Neg,B\n2,3,No,Pos,A\n3,2,No,Neg,B\n4,5,No,Pos,A\n3,4,Yes,Pos,B\n4,3,Yes,Pos,A\n5,6,Yes,Neg,B\n5,4,Yes,Pos,A\n6,5,Yes,Pos,B\n,6,Yes,Pos,A\n2,2,,Neg,B\n";

        /// <summary>An analysis of the scores as a ribbon button creates it, its report written on a new sheet.</summary>
        DiagnosticPerformanceAnalysisController.Analysis Analyse(Func<IxmeRa.Core.Dataset, DiagnosticPerformanceAnalysisController> create, string name, string y, out Worksheet sheet, string csv = Scores)
        {
            var data = _excel.OpenCsv(name, csv);
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = create(dataset);
            controller.TrueState = dataset["Disease"];
            controller.Y = dataset[y];
            sheet = data.Workbook.AddWorksheetAfter(data);
            controller._analysis.Report.Renderer = new WorksheetReport(sheet);
            return controller._analysis;
        }

        /// <summary>Computes the analysis with the add-in's definition of its report (003's builder).</summary>
        static void Compute(DiagnosticPerformanceAnalysisController.Analysis analysis)
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            using (AddinParts.ReportDefinition(i => i.GetDiagnosticPerformanceAnalysisControllerReportDefinition()))
            {
                analysis.Compute();
            }
        }

        static string[] Row(Worksheet sheet, int row, string columns)
        {
            return columns.Select(c => sheet.Range(c.ToString() + row).Text).ToArray();
        }

        [Fact]
        public void RocReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            Worksheet sheet;
            // The ribbon's Diagnostic performance button (the test's histogram and dot plot by state),
            // then its ROC plot, AUC estimate and AUC test buttons.
            var analysis = Analyse(DiagnosticPerformanceAnalysisController.CreateFrequencyDistributionPlots, "roc", "Score", out sheet);
            analysis.ROCAnalysis.CreateROCPlot();
            analysis.ROCAnalysis.CreateAUCParameterEstimate();
            analysis.ROCAnalysis.TestAUC();
            Compute(analysis);

            // Hand check: 23 of the 25 (positive, negative) pairs ordered, 2 tied: AUC = 23/25 = 0.92;
            // DeLong SE 0.0825 (placement values ¾ .. 1), Wald CI 0.758 to 1 (kept below 1), Z = 0.42 / SE.
            Assert.Equal(new[] { "Diagnostic performance: Score vs Disease", "Bi-histogram", "ROC Curve" }, new[] { "A1", "A4", "A33" }.Select(a => sheet.Range(a).Text));
            Assert.Equal(new[] { "AUC", "95% CI", "SE", "Z statistic", "p-value" }, Row(sheet, 50, "BCEFG"));
            Assert.Equal(new[] { "Score", "0.920", "0.758 to 1.000", "0.0825", "5.09" }, Row(sheet, 51, "ABCEF"));
            Assert.Equal(0.92, (double)sheet.Range("B51").Value2, 12);
            // The histogram, the dot plot and the ROC curve.
            Assert.Equal(3, sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Count());
        }

        [Fact]
        public void BinaryTestReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            Worksheet sheet;
            var analysis = Analyse(DiagnosticPerformanceAnalysisController.CreateDefaultBinaryTasks, "binary", "Rapid", out sheet);
            analysis.QualitativeAnalysis.CreateLikelihoodRatioTable();
            analysis.QualitativeAnalysis.CreatePredictiveValueTable();
            Compute(analysis);

            // Hand check: TP 5, FN 1, FP 2, TN 3: Se 5/6, Sp 3/5, LR+ (5/6)/(2/5) = 2.083, PPV 5/7, NPV 3/4.
            Assert.Equal(new[] { "Positive", "5", "2", "7" }, Row(sheet, 6, "ABCD"));
            Assert.Equal(new[] { "Negative", "1", "3", "4" }, Row(sheet, 7, "ABCD"));
            Assert.Equal(new[] { "TP (Sensitivity)", "0.833", "0.436 to 0.970" }, Row(sheet, 12, "ABC"));
            Assert.Equal(new[] { "TN (Specificity)", "0.600", "0.231 to 0.882" }, Row(sheet, 13, "ABC"));
            Assert.Equal(new[] { "Positive test", "2.083" }, Row(sheet, 19, "AB"));
            Assert.Equal(new[] { "Positive test", "0.714" }, Row(sheet, 27, "AB"));
            Assert.Equal(new[] { "Negative test", "0.750" }, Row(sheet, 28, "AB"));

            // More prior probabilities: at ½, PPV = Se ½ / (Se ½ + (1 - Sp) ½) = (5/6) / (5/6 + 2/5).
            analysis.QualitativeAnalysis.MorePriorProbabilities();
            Assert.Equal((5 / 6.0) / (5 / 6.0 + 0.4), analysis.QualitativeAnalysis.Descriptives.Descriptives[0].PredictiveValues.Single().Positive.Estimate, 12);
        }

        [Fact]
        public void PairedCurvesAreComparedByDeLong()
        {
            Worksheet sheet;
            var analysis = Analyse(DiagnosticPerformanceAnalysisController.ComparePairedROCCurves, "paired", "Score", out sheet);
            analysis.Controller.Ys = new IxmeRa.Core.Variables { analysis.Dataset["Score"], analysis.Dataset["Score2"] };
            analysis.ROCAnalysis.TestAUCEquality();

            // By hand (DeLong et al. 1988): AUCs 0.92 and 0.84, covariance 0.0086; δ = 0.08, SE 0.1039, Z 0.770, p 0.441.
            Assert.Equal(new[] { 0.92, 0.84 }, analysis.ROCAnalysis.AUC.AUCs.Select(r => Math.Round(r.Estimate.Estimate, 6)));
            var row = analysis.ROCAnalysis.AUC.Comparison.Comparisons.Single();
            Assert.Equal("Score - Score2", row.Name);
            Assert.Equal(0.103923, row.Difference.SE, 6);
            Assert.Equal(0.441418, row.Test.p.p, 6);
            Assert.Equal(-0.123685, row.Difference.CI.LowerLimit, 6);
        }

        [Fact]
        public void DecisionThresholdsAreReadOffTheEmpiricalCurve()
        {
            Worksheet sheet;
            var analysis = Analyse(DiagnosticPerformanceAnalysisController.CreateDefaultROCTasks, "decision", "Score", out sheet);
            analysis.ROCAnalysis.PredictFromFPF();
            analysis.ROCAnalysis.FindOptimalThreshold();
            var decision = analysis.ROCAnalysis.Decision;
            decision.Prediction.Value = 0.2;
            decision.CostFP = 2;

            // By hand, positive at ≥ t: t = 3: TPF 1, FPF 0.4; 4: 0.8, 0.2; 5: 0.6, 0. The highest TPF
            // with FPF ≤ 0.2 is at 4; the expected cost ½ (1 - TPF) + ½ 2 FPF (sample prevalence ½) is
            // 0.4, 0.3, 0.2 there: least at 5.
            var prediction = decision.Prediction.Predictions.Single();
            Assert.Equal(new[] { 4, 0.8, 0.2 }, new[] { (double)prediction.Cutoff, prediction.Sensitivity, prediction.FPF });
            var optimal = decision.OptimalThreshold.DecisionThresholds.Single();
            Assert.Equal(new[] { 5, 0.6, 0, 0.2 }, new[] { (double)optimal.Cutoff, optimal.Sensitivity, optimal.FPF, Math.Round(optimal.Cost, 12) });

            // The likelihood-ratio plot's Odds ratio box draws the diagnostic odds ratio: at 4, 4·4/(1·1) = 16.
            analysis.ROCAnalysis.CreateDecisionPlot();
            decision.DecisionPlot.Type = IxmeRa.Analyses.DiagnosticPerformance.ROC.DecisionTask.DecisionPlotTask.Types.LikelihoodRatio;
            decision.DecisionPlot.ShowCombinedIndex = true;
            var odds = decision.DecisionPlot.Plots.Single().XYs.Single(xy => xy.Label == "Odds ratio").Iterate();
            Assert.Equal(16, odds.Single(p => p.XY.X == 4).XY.Y, 9);
        }

        [Fact]
        public void PairedBinaryTestsAreCompared()
        {
            Worksheet sheet;
            // Rapid against Score ≥ 4 on the same cases (the ribbon's Compare and Test Equality).
            var analysis = Analyse(DiagnosticPerformanceAnalysisController.CreateDefaultBinaryTasks, "pairs", "Rapid", out sheet);
            analysis.Controller.SelectPairedYs();
            analysis.Controller.Y2 = analysis.Dataset["Score"];
            var qualitative = analysis.QualitativeAnalysis;
            qualitative.Y2CutOffCriteria.Value = 4;
            qualitative.TestEquality();

            // By hand: positives (Rapid, Score ≥ 4) both 3, Rapid only 1, Score only 1; negatives both
            // correct 3, Score only 1, neither 1: δ sensitivity 0, specificity (0 - 1)/5 = -0.2, Newcombe's
            // (1998, method 10) limits -0.4985, 0.1363; McNemar-Mosteller: 1 discordant pair, p = 1.
            var estimate = qualitative.Comparisons.ParameterEstimate;
            Assert.Equal(0, estimate.SensitivityEstimate.Estimate, 12);
            Assert.Equal(new[] { -0.2, -0.4985, 0.1363 }, new[] { estimate.SpecificityEstimate.Estimate, estimate.SpecificityEstimate.CI.LowerLimit, estimate.SpecificityEstimate.CI.UpperLimit }.Select(v => Math.Round(v, 4)));
            Assert.IsType<IxmeRa.Statistics.RelatedSamples.MostellerExactTest>(qualitative.Comparisons.HypothesisTest.SpecificityTest);
            Assert.Equal(1, qualitative.Comparisons.HypothesisTest.SpecificityTest.p.p, 12);
            // The score Z test: McNemar's (b - c)/√(b + c) = -1.
            qualitative.Comparisons.HypothesisTest.TestId = IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.TestIds.Score;
            Assert.Equal(-1, ((IxmeRa.Core.Statistics.Inference.ZTest)qualitative.Comparisons.HypothesisTest.SpecificityTest).Z, 12);
        }

        [Fact]
        public void IndependentBinaryTestsAreCompared()
        {
            Worksheet sheet;
            // Rapid at site A against site B.
            var analysis = Analyse(DiagnosticPerformanceAnalysisController.CreateDefaultBinaryTasks, "sites", "Rapid", out sheet);
            analysis.Controller.SelectIndependentYs();
            analysis.Controller.X = analysis.Dataset["Site"];
            var qualitative = analysis.QualitativeAnalysis;
            qualitative.TestEquality();
            // Fisher's exact test first (the default): specificity A 1/3, B 2/2, twice P(a ≤ 1) = 2 · 0.3.
            Assert.Equal(0.6, qualitative.Comparisons.HypothesisTest.SpecificityTest.p.p, 12);
            qualitative.Comparisons.HypothesisTest.TestId = IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.TestIds.Score;

            // By hand: sensitivity A 3/3, B 2/3: δ = 1/3, Newcombe (1998, method 10) -0.2905 to 0.7923;
            // pooled 5/6: Z = (1/3) / √(5/6 · 1/6 · 2/3) = 1.0954, p = 0.2733.
            var estimate = qualitative.Comparisons.ParameterEstimate.SensitivityEstimate;
            Assert.Equal(new[] { 0.3333, -0.2905, 0.7923 }, new[] { estimate.Estimate, estimate.CI.LowerLimit, estimate.CI.UpperLimit }.Select(v => Math.Round(v, 4)));
            var z = (IxmeRa.Core.Statistics.Inference.ZTest)qualitative.Comparisons.HypothesisTest.SensitivityTest;
            Assert.Equal(new[] { 1.0954, 0.2733 }, new[] { z.Z, z.p.p }.Select(v => Math.Round(v, 4)));
            // Miettinen-Nurminen: -0.4033 to 0.8148 (the score statistic's roots, solved by hand).
            qualitative.Comparisons.ParameterEstimate.ComputationMethod = IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative.ComparisonsTask.ParameterEstimateTask.ComputationMethods.MiettinenNurminenScore;
            estimate = qualitative.Comparisons.ParameterEstimate.SensitivityEstimate;
            Assert.Equal(new[] { -0.4033, 0.8148 }, new[] { estimate.CI.LowerLimit, estimate.CI.UpperLimit }.Select(v => Math.Round(v, 4)));
        }

        [Fact]
        public void ExcludedValuesAreLeftOutAsMissingOnesAre()
        {
            Worksheet sheet;
            // The 4th case's Score (3, negative), the 6th's Disease (Score 3, Rapid Pos) and the 8th's Site (B) excluded.
            string csv = Scores.Replace("3,2,No", "[3],2,No").Replace("3,4,Yes,Pos,B", "3,4,[Yes],Pos,B").Replace("5,6,Yes,Neg,B", "5,6,Yes,Neg,[B]");
            var roc = Analyse(DiagnosticPerformanceAnalysisController.CreateDefaultROCTasks, "rocexcluded", "Score", out sheet, csv);
            roc.ROCAnalysis.CreateAUCParameterEstimate();
            Compute(roc);
            // Negatives 1, 2, 2, 4, positives 4, 5, 5, 6: 15 of the 16 pairs ordered, 1 tied: AUC 15.5/16.
            Assert.Equal(0.96875, roc.ROCAnalysis.AUC.AUCs.Single().Estimate.Estimate, 12);
            // Rapid: TP 4, FN 1 (Se 0.8); at site B the positive case 10 alone (Se 1).
            var binary = Analyse(DiagnosticPerformanceAnalysisController.CreateDefaultBinaryTasks, "binexcluded", "Rapid", out sheet, csv);
            Compute(binary);
            Assert.Equal(0.8, binary.QualitativeAnalysis.Descriptives.Descriptives[0].Accuracy.TP.Estimate, 12);
            binary.Controller.SelectIndependentYs();
            binary.Controller.X = binary.Dataset["Site"];
            Assert.Equal(1, binary.QualitativeAnalysis.Descriptives.Descriptives[1].Accuracy.TP.Estimate, 12);
        }

        [Fact]
        public void WhatStopsTheAnalysisIsNamedInTheMessage()
        {
            Worksheet sheet;
            var analysis = Analyse(DiagnosticPerformanceAnalysisController.CreateDefaultROCTasks, "errors", "Rapid", out sheet);
            var error = Assert.Throws<PropertyException>(() => analysis.Validate());
            Assert.Equal("Y", error.PropertyName);
            Assert.Equal("The test 'Rapid' must be quantitative for a ROC curve (use the binary test analysis for a categorical test).", error.Message);

            analysis.Controller.TrueState = analysis.Dataset["Score2"];
            Assert.Equal("The true state 'Score2' must be categorical (nominal or ordinal).", Assert.Throws<PropertyException>(() => analysis.Validate()).Message);

            // A quantitative binary test needs its cut-off.
            analysis.Controller.TrueState = analysis.Dataset["Disease"];
            analysis.ROCAnalysis = null;
            analysis.QualitativeAnalysis = new IxmeRa.Analyses.DiagnosticPerformance.Tasks.QualitativeAnalysis();
            analysis.Controller.Y = analysis.Dataset["Score"];
            Assert.Equal("Give the cut-off at which the quantitative test 'Score' is positive.", Assert.Throws<PropertyException>(() => analysis.Validate()).Message);
            analysis.QualitativeAnalysis.YCutOffCriteria.Value = 4;
            analysis.QualitativeAnalysis.ResetDefaultTasks();
            // Score ≥ 4: TP 4 of 5 positives, FP 1 of 5 negatives.
            Assert.Equal(new[] { 0.8, 0.8 }, new[] { analysis.QualitativeAnalysis.Descriptives.Descriptives[0].Accuracy.TP.Estimate, analysis.QualitativeAnalysis.Descriptives.Descriptives[0].Accuracy.TN.Estimate });
        }
    }
}
