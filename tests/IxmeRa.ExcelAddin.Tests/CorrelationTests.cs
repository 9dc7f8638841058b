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
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle(), StyleMaps = new StyleMap[0] };
            Func<Type, ReportDefinition> previous = Report.GetReportDefinition;
            var initialisation = (Initialisation.Initialisation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Initialisation.Initialisation));
            Report.GetReportDefinition = t => initialisation.GetCorrelationAnalysisControllerReportDefinition();
            try
            {
                var data = _excel.OpenCsv("correlated", "X,Y\n1,2\n2,1\n3,4\n4,3\n5,6\n6,5\n7,\n");
                var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
                // The ribbon's scatter plot gallery, then X and Y chosen in the task pane.
                var controller = CorrelationAnalysisController.CreateScatterPlot(dataset, DescriptivesTask.GalleryIds.ScatterPlotHistograms);
                controller.X = dataset[0];
                controller.Y = dataset[1];
                var analysis = (CorrelationAnalysisController.Analysis)controller._Analyses[0];
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check on the 6 complete cases: Sxy 14.5, Sxx = Syy = 17.5, r = 29/35 = 0.829;
                // Fisher 95% CI tanh(atanh r ± 1.96/sqrt 3) = (0.052, 0.981); t = r sqrt(4/(1-r²)) = 2.96
                // on 4 DF, p = 0.0416.
                var cells = Enumerable.Range(1, 80).SelectMany(r => new[] { "A", "B", "C", "D", "E", "F" }.Select(c => sheet.Range(c + r))).ToList();
                string text = string.Join("|", cells.Select(c => c.Text).Where(t => t != ""));
                Assert.StartsWith("Correlation: X, Y|", text);
                Assert.Contains("|Pearson's r|0.829|Fisher 95% CI|0.052 to 0.981|", text);
                Assert.Contains("|t approximation|2.96|DF|4|", text);
                Assert.Contains("|p-value|0.04156268", text);
                Assert.Contains("Reject the null hypothesis", text);
                // The scatter plot of Y by X (the 6 complete cases) and the histograms of X and Y on its edges.
                var charts = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Select(s => s.Chart).ToList();
                Assert.Equal(3, charts.Count);
                var series = charts.SelectMany(c => ((Microsoft.Office.Interop.Excel.SeriesCollection)c.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>()).Select(x => x.Values).OfType<Array>().Select(v => new System.Collections.ArrayList(v).ToArray().Select(Convert.ToDouble).ToArray());
                Assert.Contains(series, v => v.SequenceEqual(new[] { 2.0, 1, 4, 3, 6, 5 }));
            }
            finally
            {
                Report.GetReportDefinition = previous;
            }
        }

        [Fact]
        public void AMatrixLeavesOutMissingValuesListwiseOrByPair()
        {
            var data = _excel.OpenCsv("matrix", "X,Y,Z\n1,2,5\n2,1,3\n3,4,\n4,3,1\n5,6,2\n6,5,0\n7,,4\n");
            var dataset = ExcelDatasetSource.Scan(data.Range("A1")).Dataset;
            var controller = CorrelationAnalysisController.CreateProductMomentCorrelationMatrix(dataset);
            controller.Ys = new Core.Variables { dataset[0], dataset[1], dataset[2] };
            var analysis = (CorrelationAnalysisController.Analysis)controller._Analyses[0];
            var byPair = analysis.AnalysisQuantitative.Correlation.ByPair;
            // Listwise: the 5 cases with X, Y and Z; pairwise: X-Y 6, X-Z 6, Y-Z 5 cases.
            Assert.Equal("Y with X:5 Z with X:5 Z with Y:5", string.Join(" ", byPair.Select(p => p.Name + ":" + p.N)));
            controller.ExcludeMethod = MultivariateModel.ExcludeMethods.Pairwise;
            byPair = analysis.AnalysisQuantitative.Correlation.ByPair;
            Assert.Equal("Y with X:6 Z with X:6 Z with Y:5", string.Join(" ", byPair.Select(p => p.Name + ":" + p.N)));
            Assert.Equal(29.0 / 35, byPair[0].Estimate.Estimate, 12);
            Assert.Equal(byPair[1].Estimate.Estimate, analysis.AnalysisQuantitative.Descriptives.CorrelationMatrix[2, 0].Pearson.Correlation, 12);
            // One variable is not a matrix.
            controller.Ys = new Core.Variables { dataset[0] };
            var e = Assert.ThrowsAny<Exception>(() => analysis.Compute());
            Assert.Equal("Select two or more variables (Y) to correlate.", (e.InnerException ?? e).Message);
        }
    }
}
