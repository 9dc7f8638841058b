/*
 * Tests of the correlation analyses run against a real Excel instance. Each test loads CSV text
 * into a worksheet and reads it into a dataset from A1. It then creates a controller as a ribbon
 * gallery would and assigns the variables. Some tests compute onto a new report worksheet and
 * search its cell texts and chart series; others check the analysis model, its task pane or its
 * ribbon directly. Tests that write reports first set the global style and report definition.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Correlation;
using IxmeRa.Analyses.Correlation.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// xUnit does not run tests in the same collection in parallel, so every class sharing the
    /// "Excel" fixture uses the one Excel instance in turn.
    /// </summary>
    [Collection("Excel")]
    public class CorrelationTests
    {
        readonly ExcelFixture _excel;

        public CorrelationTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            // StyleDefinition.Current is process-wide, so each report test sets a minimal style
            // with no style maps before rendering.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            // Disposing the returned object puts Report.GetReportDefinition back, so the
            // correlation definition applies only inside this block.
            using (AddinParts.ReportDefinition(i => i.GetCorrelationAnalysisControllerReportDefinition()))
            {
                // Row 7 has X but no Y, which leaves the six complete cases used in the hand check
                // below.
                var data = _excel.OpenCsv("correlated", "X,Y\n1,2\n2,1\n3,4\n4,3\n5,6\n6,5\n7,\n");
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                // The ribbon's scatter plot gallery, then X and Y chosen in the task pane.
                var controller = CorrelationAnalysisController.CreateScatterPlot(dataset, DescriptivesTask.GalleryIds.ScatterPlotHistograms);
                controller.X = dataset[0];
                controller.Y = dataset[1];
                var analysis = (CorrelationAnalysisController.Analysis)controller._Analyses[0];
                var sheet = data.Workbook.AddWorksheetAfter(data);
                // Compute writes through the analysis' renderer, so pointing it at the new sheet
                // sends the report there.
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check on the 6 complete cases: Sxy 14.5, Sxx = Syy = 17.5, r = 29/35 = 0.829;
                // Fisher 95% CI tanh(atanh r ± 1.96/sqrt 3) = (0.052, 0.981); t = r sqrt(4/(1-r²)) = 2.96
                // on 4 DF, p = 0.0416.
                var cells = Enumerable.Range(1, 80).SelectMany(r => new[] { "A", "B", "C", "D", "E", "F" }.Select(c => sheet.Range(c + r))).ToList();
                // The non-empty texts of A1:F80 are joined with "|" so that a label and the value
                // in the next cell appear together, as in "Pearson's r|0.829".
                string text = string.Join("|", cells.Select(c => c.Text).Where(t => t != ""));
                Assert.StartsWith("Correlation: X, Y|", text);
                Assert.Contains("|Pearson's r|0.829|Fisher 95% CI|0.052 to 0.981|", text);
                Assert.Contains("|t approximation|2.96|DF|4|", text);
                Assert.Contains("|p-value|0.0416", text);
                Assert.Contains("Reject the null hypothesis", text);
                // The scatter plot of Y by X (the 6 complete cases) and the histograms of X and Y on its edges.
                var charts = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Select(s => s.Chart).ToList();
                // One scatter plot plus one histogram on each of its two edges.
                Assert.Equal(3, charts.Count);
                // Each series' Values come back as an Array; they are enumerated and converted to
                // doubles so they can be compared as sequences.
                var series = charts.SelectMany(c => ((Microsoft.Office.Interop.Excel.SeriesCollection)c.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>()).Select(x => x.Values).OfType<Array>().Select(v => new System.Collections.ArrayList(v).ToArray().Select(Convert.ToDouble).ToArray());
                // The Y values of cases 1 to 6; case 7, which has no Y, is left out.
                Assert.Contains(series, v => v.SequenceEqual(new[] { 2.0, 1, 4, 3, 6, 5 }));
            }
        }

        [Fact]
        public void ReliabilityComponentsAndFactorsAreReportedAndScoresWrittenBack()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            using (AddinParts.ReportDefinition(i => i.GetCorrelationAnalysisControllerReportDefinition()))
            {
                // Six items, three empty cells: 17 complete cases (the data of /tmp/h25/data.csv).
                var data = _excel.OpenCsv("corrmultivariate", "A,B,C,D,E,F\n55,51,52,54,52,58\n47,53,53,61,59,54\n54,50,42,48,52,45\n40,,30,56,43,51\n45,53,45,43,52,48\n54,54,62,52,48,64\n59,63,63,42,34,35\n48,43,46,44,28,40\n75,62,67,49,51,47\n61,66,62,63,53,53\n46,52,49,46,41,43\n46,51,47,57,,60\n57,53,53,47,53,48\n45,46,46,50,52,43\n51,46,50,57,42,44\n58,48,71,52,64,53\n,64,57,61,56,53\n53,41,41,58,43,48\n56,48,44,71,60,61\n43,47,38,44,48,50");
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                // The ribbon's Cronbach's alpha on the dataset, then the PCA biplot and the factors.
                var controller = CorrelationAnalysisController.CreateCronbachAlpha(dataset);
                // All six columns become the items, so the correlation matrix has trace 6.
                controller.Ys = new Core.Variables { dataset[0], dataset[1], dataset[2], dataset[3], dataset[4], dataset[5] };
                var analysis = (CorrelationAnalysisController.Analysis)controller._Analyses[0];
                var tasks = analysis.AnalysisQuantitative;
                tasks.CreatePCABiplot(PrincipalComponentsTask.BiPlotTask.GalleryIds.PCA);
                tasks.CreatePCAScreePlot();
                tasks.PrincipalComponents.ReconstructedPlot = new PrincipalComponentsTask.RecondstructedPlotTask();
                tasks.PrincipalComponents.ReduceModel = true;
                tasks.PrincipalComponents.BiPlot.ShowUnitCircle = tasks.PrincipalComponents.BiPlot.LabelPoints = true;
                tasks.CreateEFA();
                // Varimax with two factors is what the "Factor loadings (Varimax, orthogonal)"
                // heading below reflects.
                tasks.CommonFactors.NumberOfFactorsToExtract = 2;
                tasks.CommonFactors.RotationType = CommonFactorsTask.RotationTypes.Orthogonal;
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Checked with numpy/scipy (/tmp/h25/check.py): alpha k/(k-1)(1 - sum s_i^2/s_T^2);
                // eigenvalues of R; the ML uniquenesses by direct minimisation of the discrepancy.
                var cells = Enumerable.Range(1, 300).SelectMany(r => new[] { "A", "B", "C", "D", "E", "F", "G" }.Select(c => sheet.Range(c + r))).ToList();
                string text = string.Join("|", cells.Select(c => c.Text).Where(t => t != ""));
                Assert.Contains("|Item Reliability|Cronbach's alpha|0.723|", text);
                Assert.Contains("|A|0.660|-0.062|0.5405|", text);
                // Each proportion is the eigenvalue over the trace of 6 (2.539/6 = 0.423, 1.952/6
                // = 0.325), and the cumulative 0.748 is their sum.
                Assert.Contains("|PC1|2.539|0.423|0.423|PC2|1.952|0.325|0.748|", text);
                Assert.Contains("|PCA biplot|", text);
                Assert.Contains("|A|0.370|0.630|", text);
                Assert.Contains("|Factor loadings (Varimax, orthogonal)|", text);
                Assert.Contains("|1.17|4|0.88", text);
                // The scree plot: the components' variances.
                var series = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().SelectMany(s => ((Microsoft.Office.Interop.Excel.SeriesCollection)s.Chart.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>()).Select(x => x.Values).OfType<Array>().Select(v => new System.Collections.ArrayList(v).ToArray().Select(Convert.ToDouble).ToArray());
                // Six components, one per item. The first value is the eigenvalue 2.539 shown in
                // the table.
                Assert.Contains(series, v => v.Length == 6 && Math.Abs(v[0] - 2.53892974) < 1e-6 && Math.Abs(v[5] - 0.24024168) < 1e-6);
                // Reconstructed from PC1-2 (numpy): A, case 1; the biplot's unit circle.
                Assert.Contains(series, v => v.Length == 17 && Math.Abs(v[0] - 54.105715) < 1e-6);
                Assert.Contains(series, v => v.Length == 73 && Math.Abs(v[18] - 1) < 1e-9);
                // Case 4 has no B, so the fourth plotted point is case 5. The biplot keeps the
                // dataset's case numbers as labels rather than point positions.
                Assert.Equal("5", tasks.PrincipalComponents.BiPlot.Plot.XYs[0].Iterate().ElementAt(3).Label);

                // Save Variable > Scores > 1: the first component's scores beside the data, empty
                // where a case misses a value.
                var written = tasks.PrincipalComponents.WriteBackPC1().ToList();
                // Only PC1 is written, so exactly one new column is expected.
                Assert.Single(written);
                Assert.Equal("PC1", data.Range("G1").Text);
                Assert.Equal(0.73646476, Convert.ToDouble(data.Range("G2").Value2), 8);
                // Row 5 holds case 4, which is missing B, so it has no score.
                Assert.Equal("-", data.Range("G5").Text);
            }
        }

        [Fact]
        public void AMatrixLeavesOutMissingValuesListwiseOrByPair()
        {
            // Row 3 lacks Z and row 7 lacks Y. Listwise this keeps rows 1, 2, 4, 5 and 6;
            // pairwise, X-Y loses only row 7 and X-Z only row 3.
            var data = _excel.OpenCsv("matrix", "X,Y,Z\n1,2,5\n2,1,3\n3,4,\n4,3,1\n5,6,2\n6,5,0\n7,,4\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = CorrelationAnalysisController.CreateProductMomentCorrelationMatrix(dataset);
            controller.Ys = new Core.Variables { dataset[0], dataset[1], dataset[2] };
            var analysis = (CorrelationAnalysisController.Analysis)controller._Analyses[0];
            var byPair = analysis.AnalysisQuantitative.Correlation.ByPair;
            // Listwise: the 5 cases with X, Y and Z; pairwise: X-Y 6, X-Z 6, Y-Z 5 cases.
            Assert.Equal("Y with X:5 Z with X:5 Z with Y:5", string.Join(" ", byPair.Select(p => p.Name + ":" + p.N)));
            // ByPair is read again after the change so the counts reflect the pairwise method.
            controller.ExcludeMethod = MultivariateModel.ExcludeMethods.Pairwise;
            byPair = analysis.AnalysisQuantitative.Correlation.ByPair;
            Assert.Equal("Y with X:6 Z with X:6 Z with Y:5", string.Join(" ", byPair.Select(p => p.Name + ":" + p.N)));
            // With row 7 gone, X-Y is the same six cases as the scatter test: Sxy 14.5 over Sxx =
            // Syy = 17.5 gives 29/35.
            Assert.Equal(29.0 / 35, byPair[0].Estimate.Estimate, 12);
            // Entry [2, 0] of the matrix is Z with X, the same pair as byPair[1], so both must
            // give the same estimate.
            Assert.Equal(byPair[1].Estimate.Estimate, analysis.AnalysisQuantitative.Descriptives.CorrelationMatrix[2, 0].Pearson.Correlation, 12);
            // One variable is not a matrix.
            controller.Ys = new Core.Variables { dataset[0] };
            // Compute may surface the error wrapped, so the message is taken from the inner
            // exception when there is one.
            var e = Assert.ThrowsAny<Exception>(() => analysis.Compute());
            Assert.Equal("Select two or more variables (Y) to correlate.", (e.InnerException ?? e).Message);
        }

        [Fact]
        public void ExcludedValuesAreLeftOutAsMissingOnes()
        {
            // Bracketed cells mark excluded values, as Include / Exclude writes them.
            var data = _excel.OpenCsv("correxcluded", "X,Y\n1,2\n[2],1\n3,4\n4,[3]\n5,6\n6,5\n7,\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = CorrelationAnalysisController.CreateScatterPlot(dataset, DescriptivesTask.GalleryIds.ScatterPlot);
            controller.X = dataset[0];
            controller.Y = dataset[1];
            var tasks = ((CorrelationAnalysisController.Analysis)controller._Analyses[0]).AnalysisQuantitative;
            // X of row 2 and Y of row 4 excluded: (1,2) (3,4) (5,6) (6,5), r = 10.25/√(14.75·8.75) by hand; the plot's 4 points.
            Assert.Equal(4, tasks.Correlation.ByPair.Single().N);
            // The means of the four kept cases are 3.75 and 4.25, giving Sxx 14.75, Syy 8.75 and
            // Sxy 10.25.
            Assert.Equal(10.25 / Math.Sqrt(14.75 * 8.75), tasks.Correlation.ByPair.Single().Estimate.Estimate, 12);
            Assert.Equal(4, tasks.Descriptives.ScatterPlot.MatrixPlots[0][0].XYs[0].Iterate().Count());
            controller.ExcludeMethod = MultivariateModel.ExcludeMethods.Pairwise;
            // With only two variables, pairwise and listwise drop the same cases, so N stays 4.
            Assert.Equal(4, tasks.Correlation.ByPair.Single().N);
        }

        [Fact]
        public void TheFactorPaneShowsTheRotationMethodAndTheParameterOfTheChosenRotation()
        {
            // Three rows are enough here, because only the pane's layout is checked and nothing is
            // computed.
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("fufactorpane", "A,B,C\n1,2,3\n2,1,4\n3,4,2\n").Range("A1")).Dataset;
            var controller = CorrelationAnalysisController.CreateEFA(dataset);
            controller.Ys = new Core.Variables { dataset[0], dataset[1], dataset[2] };
            var analysis = (CorrelationAnalysisController.Analysis)controller._Analyses[0];
            // An oblique rotation with Promax must be chosen before the pane is built, since its
            // bindings read these settings.
            analysis.AnalysisQuantitative.CommonFactors.RotationType = CommonFactorsTask.RotationTypes.Oblique;
            analysis.AnalysisQuantitative.CommonFactors.RotationMethod = CommonFactorsTask.RotationMethods.Promax;
            IxmeRa.UI.Windows.UIContainer ui;
            // The host control is disposed as soon as the pane has been created in it. The
            // returned UIContainer is kept and disposed separately at the end of the test.
            using (var pane = new System.Windows.Forms.Control())
                ui = AddinParts.OpenPane(analysis, pane);
            var elements = ui.Panels.SelectMany(AddinParts.Elements).ToList();
            var boxes = elements.OfType<IxmeRa.UI.Windows.Elements.EditNumericElement>().Where(e => new[] { "Kappa", "Gamma", "Delta", "Power" }.Contains(e.Definition.Label)).ToList();
            // Promax's power alone of the rotation parameters, under the method (shown once rotating).
            Assert.Equal(new[] { "Power" }, boxes.Where(e => e.Visible).Select(e => e.Definition.Label));
            // The Power box's own layout must be visible too; a visible element inside a hidden
            // layout would not show.
            Assert.True(elements.OfType<IxmeRa.UI.Windows.Layouts.LayoutElement>().Single(l => l.ChildElements.Contains(boxes[0])).Visible);
            ui.Dispose();
        }
        [Fact]
        public void TheTasksMenuTogglesAreOnWhileTheirTaskIsThere()
        {
            var data = _excel.OpenCsv("sw3corrtasks", "A,B\n1,2\n2,1\n3,4\n");
            var controller = CorrelationAnalysisController.CreatePCA(ExcelDatasetSource.Scan(data.Range("A1")).Dataset);
            var analysis = (CorrelationAnalysisController.Analysis)controller._Analyses[0];
            // The ribbon is bound to a worksheet state holding this analysis, so its expressions
            // read the analysis' tasks.
            var ribbon = AddinParts.Ribbon(analysis, data);
            // Tasks > Descriptives, Correlation, Item Reliability, Common Factors: pressed (and enabled, to remove it) while the task is there.
            var toggles = new[] { 787, 788, 790, 791 }.Select(id => ribbon.FindControl(id).EnabledExpression).ToList();
            Assert.Equal(new[] { true, true, false, false }, toggles.Select(e => e.ValueIsTrue()));
            analysis.AnalysisQuantitative.RemoveDescriptivesTask();
            analysis.AnalysisQuantitative.CreateCronbachAlpha();
            // Removing Descriptives clears its toggle, and adding Cronbach's alpha sets Item
            // Reliability's. Correlation stays on and Common Factors stays off.
            Assert.Equal(new[] { false, true, true, false }, toggles.Select(e => e.ValueIsTrue()));
        }
    }
}
