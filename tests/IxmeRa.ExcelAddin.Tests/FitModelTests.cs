using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.FitModel;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class FitModelTests
    {
        readonly ExcelFixture _excel;

        public FitModelTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        [Fact]
        public void LineFitReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            using (AddinParts.ReportDefinition(i => i.GetFitModelAnalysisControllerReportDefinition()))
            {
                var data = _excel.OpenCsv("fit", "Dose,Response\n1,2\n2,4\n3,5\n4,4\n5,5\n6,\n");
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                var controller = FitModelAnalysisController.CreateFitLine(dataset);
                controller.Y = dataset[1];
                controller.X = dataset[0];
                var analysis = controller.FitAnalysis;
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check (x = 1..5, y = 2, 4, 5, 4, 5; the case without Y is left out): b = 2.2 + 0.6x,
                // SSE 2.4, SST 6, R² 0.6, SE(b1) = sqrt(0.8/10), t = 2.1213 on 3 df, p = 0.12403 = p of F = 4.5 on (1, 3).
                Assert.Equal("Fit: Response by Dose", sheet.Range("A1").Text);
                Assert.Equal("5", sheet.Range("B20").Text);
                Assert.Equal("Response = 2.2 + 0.6*Dose", sheet.Range("B23").Text);
                Assert.Equal("0.600", sheet.Range("B27").Text);
                Assert.Equal(new[] { "Dose", "0.6000", "-0.3001 to 1.5", "0.28284", "2.12" }, new[] { "A33", "B33", "C33", "E33", "F33" }.Select(a => sheet.Range(a).Text));
                Assert.StartsWith("0.1240270626", sheet.Range("G33").Value2.ToString());
                Assert.Equal(new[] { "Model", "3.6", "1", "4.50", "Error", "2.4", "3" }, new[] { "A39", "B39", "C39", "E39", "A40", "B40", "C40" }.Select(a => sheet.Range(a).Text));
                // Working-Hotelling band at x = 3 (the mean of x): 4.0 ± √(2 F(0.95; 2, 3)) √(0.8/5) = ± 1.748334.
                var scatter = analysis.AnalysisLinear.Fit.ScatterPlot;
                scatter.MeanComputationMethod = IxmeRa.Statistics.FitModel.LinearFit.YPrediction.ConfidenceIntervalMethod.WorkingHotelling;
                var fit = scatter.Plot.Fits[0];
                Assert.Equal(5.748334, fit.FitBands[0].Points(fit, 4).ElementAt(2).B.Y, 6);
                // Inverse prediction of y = 4: x = (4 - 2.2)/0.6 = 3; the slope is not significant at 5%
                // (p 0.124), so Fieller's 95% set is unbounded: no CI.
                analysis.AnalysisLinear.CreateInversePredict();
                analysis.AnalysisLinear.InversePrediction.InversePredictionValues.Add(new Analyses.FitModel.Tasks.Linear.InversePredictionTask.PredictionValue { Value = 4 });
                var inverse = analysis.AnalysisLinear.InversePrediction.InversePredictions.Single();
                Assert.Equal(3, inverse.Prediction.X, 12);
                Assert.Null(inverse.Prediction.CI);
            }
        }

        /// <summary>
        /// A weighted line's X given Y is the set of x whose individual band MSE(1 + x'(X'WX)⁻¹x) holds
        /// y₀ = 7 (python3 on x 1..6, w 4, 4, 1, 1, 1, 1: b = −0.046774 + 2.038710x, MSE 0.125887, t(0.975; 4)).
        /// </summary>
        [Fact]
        public void WeightedLineInversePredictionUsesTheWeightedBand()
        {
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("fitwinv", "X,Y,W\n1,1.9,4\n2,4.2,4\n3,5.8,1\n4,8.3,1\n5,9.7,1\n6,12.4,1\n").Range("A1")).Dataset;
            var controller = FitModelAnalysisController.CreateFitLine(dataset);
            controller.Y = dataset[1];
            controller.X = dataset[0];
            controller.Weight = dataset[2];
            var linear = controller.FitAnalysis.AnalysisLinear;
            linear.CreateInversePredict();
            linear.InversePrediction.InversePredictionValues.Add(new Analyses.FitModel.Tasks.Linear.InversePredictionTask.PredictionValue { Value = 7 });
            var ci = linear.InversePrediction.InversePredictions.Single().Prediction.CI;
            Assert.Equal(new[] { 2.952032, 3.975460 }, new[] { ci.LowerLimit, ci.UpperLimit }.Select(v => Math.Round(v, 6)));
        }

        /// <summary>
        /// Y by A, B and A*B on an unbalanced 2x2 design, cells (A1,B1) 2, 4; (A1,B2) 6, 8, 10;
        /// (A2,B1) 5; (A2,B2) 11, 13. Hand computation from the cell means (Searle, Linear Models
        /// for Unbalanced Data, 1987, sect. 4.3): SSE 12 on 4 DF (MSE 3); the Type III SS of an
        /// effect is L²/c for its contrast of cell means L = Σ cᵢ ȳᵢ, c = Σ cᵢ²/nᵢ: A L = (3 + 8 −
        /// 5 − 12)/2, c = (1/2 + 1/3 + 1 + 1/2)/4, SS 15.428571; B 61.714286; A*B L = 3 − 8 − 5 +
        /// 12, SS 1.714286. Type I: SS(A) = Σnᵢ(ȳᵢ − ȳ)² = 25.208333, SS(B|A) = 87.875 − 25.208333 −
        /// 1.714286 = 60.952381. LS mean of A1 = (3 + 8)/2, SE √(3(1/2 + 1/3)/4) = 0.790569.
        /// </summary>
        [Fact]
        public void TwoWayModelHasTypeIIIAndTypeISumsOfSquaresAndLSMeans()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            using (AddinParts.ReportDefinition(i => i.GetFitModelAnalysisControllerReportDefinition()))
            {
                // The report's "Comparisons as IndependentSamples..." casts need the TypeLookup keys 003 registers at start.
                AddinParts.RegisterStatisticsTypes("IxmeRa.Statistics.IndependentSamples");
                var data = _excel.OpenCsv("fitglm", "Y,A,B\n2,a1,b1\n4,a1,b1\n6,a1,b2\n8,a1,b2\n10,a1,b2\n5,a2,b1\n11,a2,b2\n13,a2,b2\n,a2,b1\n");
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                var controller = FitModelAnalysisController.CreateGLMModel(dataset);
                controller.Y = dataset[0];
                controller.SelectedAvailableVariables = new Variables { dataset[1], dataset[2] };
                controller.AddFullFactorialTerms();
                Assert.Equal(new[] { "A", "B", "A*B" }, controller.Terms.Select(t => t.ToString()));
                var linear = controller.FitAnalysis.AnalysisLinear;
                linear.CreateTermEffectTests();
                linear.CreateTermEffectMeans();
                linear.TermEffectMeans.IndividualTerms.Terms[0].ShowMultipleComparisons = true;
                linear.CreateResidualPlot(Analyses.FitModel.Tasks.Linear.ResidualsTask.GalleryIds.Full);
                linear.CreateNormalityOfResidualsTest();
                var sheet = data.Workbook.AddWorksheetAfter(data);
                controller.FitAnalysis.Report.Renderer = new WorksheetReport(sheet);

                controller.FitAnalysis.Compute();

                Assert.Equal(new[] { "Error", "12.0", "4", "3.0" }, new[] { "A27", "B27", "C27", "D27" }.Select(c => sheet.Range(c).Text));
                Assert.Equal(new[] { "A", "15.4", "1", "5.14", "A*B", "1.7" }, new[] { "A34", "B34", "C34", "E34", "A36", "B36" }.Select(c => sheet.Range(c).Text));
                Assert.Equal(new[] { "a1", "5.5", "0.79" }, new[] { "A61", "B61", "C61" }.Select(c => sheet.Range(c).Text));
                // Tukey-Kramer of A's LS means: a1 − a2 = −3, SE √(3/4 (1/2 + 1/3 + 1 + 1/2)) = 1.3229; with two
                // levels it is the t test of A's Type III hypothesis (same p).
                Assert.Equal(new[] { "a1 − a2", "-3.0", "-6.7 to 0.7", "1.32" }, new[] { "A65", "B65", "C65", "E65" }.Select(c => sheet.Range(c).Text));
                // Shapiro-Wilk of the residuals -1, 1, -2, 0, 2, 0, -1, 1 (scipy: W 0.965073, p 0.856793).
                Assert.Equal(0.965073, ((IxmeRa.Statistics.Normality.ShapiroWilkTest)linear.Residuals.NormalityHypothesisTest.Test).W, 5);
                // The plots' tasks and Predict Y (with its individual interval) are written too (the charts come before the tables);
                // the A by B interaction plot's line b1 holds the cell means 3 (a1) and 5 (a2).
                linear.CreateTermLeveragePlots();
                linear.CreateModelLeveragePlot();
                linear.CreateInfluencePlot();
                linear.CreatePredictY();
                linear.PredictY.ShowIndividual = true;
                linear.TermEffectMeans.ShowInteractionEffects = linear.TermEffectMeans.ShowEffectMeansPlot = true;
                controller.FitAnalysis.Compute();
                Assert.Equal(new[] { 3, 5.0 }, linear.TermEffectMeans.Interaction2WayMatrix[0][0].Lines[0].Values.Select(v => Math.Round(v, 9)));
                // Predicted at the first levels (a1, b1): the cell mean 3, SE √(3/2).
                var predicted = linear.PredictY.PredictedYs.Single().PredictedMean;
                Assert.Equal(new[] { 3, Math.Round(Math.Sqrt(1.5), 9) }, new[] { predicted.Y, predicted.SE }.Select(v => Math.Round(v, 9)));
                // An individual's SE √(MSE + 1.5) with MSE 12/4, shown as the fit is unweighted.
                Assert.Equal(Math.Sqrt(4.5), linear.PredictY.PredictedYs.Single().PredictedIndividual.SE, 9);
                Assert.Contains(Enumerable.Range(0, 400).SelectMany(r => Enumerable.Range(0, 12).Select(c => sheet.Range(r, c).Text)), t => t == "Individual SE");
                var contrast = linear.TermEffectMeans.TermDetails[0].Comparisons.Contrasts[0];
                Assert.Equal(linear.TermEffects.HypothesisTest.Terms[0].Test.p.p, contrast.Test.p.p, 6);
                Assert.Equal(new[] { 15.428571, 61.714286, 1.714286 }, linear.TermEffects.HypothesisTest.Terms.Select(t => Math.Round(t.Effect.SS, 6)));
                Assert.Equal(15.428571 / 3, linear.TermEffects.HypothesisTest.Terms[0].Test.F, 5);
                // Stored with the workbook as the add-in stores it, the model comes back with its terms.
                using (var storage = ExcelXMLPersistentStorage.Create(sheet, "__ai3_report", "Report", ApplicationBase.PersistVersion))
                {
                    storage.Serialize(dataset);
                    storage.Serialize(controller);
                    storage.Flush();
                }
                using (var storage = ExcelXMLPersistentStorage.Open(sheet, "__ai3_report", "Report"))
                {
                    var restored = (FitModelAnalysisController)storage.Deserialize<AnalysisController>(storage.Deserialize<Dataset>());
                    Assert.Equal(new[] { "A", "B", "A*B" }, restored.Terms.Select(t => t.ToString()));
                    Assert.Equal(Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds.Partial, restored.FitAnalysis.AnalysisLinear.TermEffects.HypothesisTest.TestId);
                }
                linear.TermEffects.HypothesisTest.TestId = Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds.Sequential;
                Assert.Equal(new[] { 25.208333, 60.952381, 1.714286 }, linear.TermEffects.HypothesisTest.Terms.Select(t => Math.Round(t.Effect.SS, 6)));
                var a = linear.TermEffectMeans.TermDetails[0].LSMeans[0];
                Assert.Equal(new object[] { "a1", 5.5, 0.790569 }, new object[] { a.Name, Math.Round(a.Mean, 6), Math.Round(a.MeanSE, 6) });
            }
        }

        /// <summary>
        /// Balanced one-way Y by A (a 1, 2, 3; b 4, 5, 6; c 5, 7, 9): the LS means are the group means,
        /// so Hsu's MCB of the LS means equals CompareGroups' on the groups. SSE = 2 + 2 + 8 = 12 on 6
        /// DF; against σ0 = 2, X² = 12/4 = 3, p = 2 CDF(3; χ²₆) = 2(1 − e^-1.5(1 + 1.5 + 1.125)) = 0.382306.
        /// </summary>
        [Fact]
        public void LSMeansHsuMCBAndTheErrorVarianceX2Test()
        {
            var data = _excel.OpenCsv("fithsu", "Y,A\n1,a\n2,a\n3,a\n4,b\n5,b\n6,b\n5,c\n7,c\n9,c\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = FitModelAnalysisController.CreateGLMModel(dataset);
            controller.Y = dataset[0];
            controller.SelectedAvailableVariables = new Variables { dataset[1] };
            controller.AddFullFactorialTerms();
            var linear = controller.FitAnalysis.AnalysisLinear;
            linear.CreateTermEffectMeans();
            var details = linear.TermEffectMeans.IndividualTerms.Terms[0];
            details.ShowMultipleComparisons = true;
            details.Type = Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.IndividualTermDetails.Types.WITH_BEST;
            details.Method = Analyses.FitModel.Tasks.Linear.TermEffectMeansTask.Methods.HSU_MCB;
            var lsm = linear.TermEffectMeans.TermDetails[0].Comparisons.Contrasts;
            var groups = new IxmeRa.Statistics.IndependentSamples.HsuMCB(new[] { new double[] { 1, 2, 3 }, new double[] { 4, 5, 6 }, new double[] { 5, 7, 9 } }, new[] { "a", "b", "c" }, true, 0.95).Contrasts;
            Assert.Equal(groups.Select(c => new[] { c.Parameter.Estimate, c.Parameter.CI.LowerLimit, c.Parameter.CI.UpperLimit, c.Test.p.p }.Select(v => Math.Round(v, 6))),
                lsm.Select(c => new[] { c.Parameter.Estimate, c.Parameter.CI.LowerLimit, c.Parameter.CI.UpperLimit, c.Test.p.p }.Select(v => Math.Round(v, 6))));
            linear.CreateLackOfFitTest();
            var test = linear.LackOfFit.HypothesisTest;
            test.TestId = Analyses.FitModel.Tasks.Linear.LackOfFitTask.TestIds.ChiSquared;
            test.HypothesizedParameter = Analyses.FitModel.Tasks.Linear.LackOfFitTask.HypothesisTestTask.HypothesizedParameters.Sd;
            test.HypothesizedValue = 2;
            Assert.Equal(new[] { 3, 6, 0.382306 }, new[] { test.Test.X2, (double)test.Test.X2Distribution.DF, test.Test.p.p }.Select(v => Math.Round(v, 6)));
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            // The report's "... as IndependentSamples/OneSample..." casts need the TypeLookup keys 003 registers at start.
            AddinParts.RegisterStatisticsTypes("IxmeRa.Statistics.IndependentSamples", "IxmeRa.Statistics.OneSample");
            using (AddinParts.ReportDefinition(i => i.GetFitModelAnalysisControllerReportDefinition()))
            {
                var sheet = data.Workbook.AddWorksheetAfter(data);
                controller.FitAnalysis.Report.Renderer = new WorksheetReport(sheet);
                controller.FitAnalysis.Compute();
                // The Lack of Fit section's X² test (bound "Test as OneSample.X2VarianceTest") is written.
                Assert.Equal(new[] { "X² test", "X² statistic", "3.00", "DF", "6" }, new[] { "A32", "A36", "B36", "A37", "B37" }.Select(a => sheet.Range(a).Text));
            }
        }

        [Fact]
        public void ValidateNamesTheVariableThatStopsTheFit()
        {
            var data = _excel.OpenCsv("fitbad", "Dose,Response,Line\n1,2,A\n2,4,B\n3,5,A\n4,-4,B\n5,5,A\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = FitModelAnalysisController.CreateFitPower(dataset);
            var analysis = controller.FitAnalysis;
            Assert.Equal("Select the response variable (Y).", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
            controller.Y = dataset[1];
            controller.StartEditTerms();
            controller.RemoveSelectedTerms();
            Assert.Equal("Terms", Assert.Throws<PropertyException>(() => analysis.Compute()).PropertyName);
            controller.ShowXYModel();
            controller.X = dataset[0];
            // The power fit is a line in ln x, ln y: it needs positive values.
            var error = Assert.Throws<PropertyException>(() => analysis.Compute());
            Assert.Equal("Y", error.PropertyName);
            Assert.Contains("positive values of Response", error.Message);
        }

        [Fact]
        public void ThePaneShowsALeveragePlotAndEndsTermEditingWhenATaskPanelOpens()
        {
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("fitpane", "Dose,Response\n1,2\n2,4\n3,5\n4,4\n").Range("A1")).Dataset;
            var controller = FitModelAnalysisController.CreateGLMModel(dataset);
            controller.Y = dataset[1];
            controller.X = dataset[0];
            controller.StartEditTerms();
            var analysis = controller.FitAnalysis;
            var pane = new System.Windows.Forms.Control();
            var ui = AddinParts.OpenPane(analysis, pane);
            // The model's hypothesis-test box is shown while its leverage plot is (a condition bound to a task).
            analysis.AnalysisLinear.CreateModelLeveragePlot();
            Assert.True(controller.IsEditingTerms);
            // Opening a task's panel sets the terms panel inactive; Model Specification shows the terms again.
            ui.Panels.OfType<IxmeRa.UI.Windows.Panels.CollapsiblePanelElement>().Last().Expand();
            Assert.False(controller.IsEditingTerms);
            controller.StartEditTerms();
            Assert.True(controller.IsEditingTerms);
            ui.Dispose();
            pane.Dispose();
        }

        [Fact]
        public void ExcludedValuesAreLeftOutOfTheLineFitAndTheModel()
        {
            // The line test's data with a Response and a Dose excluded: both fits are of the five cases left, 2.2 + 0.6x.
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("fitexcluded", "Dose,Response\n1,2\n2,4\n3,5\n4,4\n5,5\n6,\n7,[40]\n[8],1\n").Range("A1")).Dataset;
            var glm = FitModelAnalysisController.CreateGLMModel(dataset);
            glm.SelectedAvailableVariables = new Variables { dataset[0] };
            glm.AddFullFactorialTerms();
            foreach (var controller in new[] { FitModelAnalysisController.CreateFitLine(dataset), glm })
            {
                controller.Y = dataset[1];
                controller.X = dataset[0];
                var fit = controller.FitAnalysis.AnalysisLinear.LinearFit;
                Assert.Equal(new[] { 5, 2.2, 0.6 }, new[] { fit.N, fit.Coefficients[0], fit.Coefficients[1] }.Select(v => Math.Round(v, 9)));
            }
        }
}
}
