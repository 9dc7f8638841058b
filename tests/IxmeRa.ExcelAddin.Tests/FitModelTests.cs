using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.FitModel;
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
            Func<Type, ReportDefinition> previous = Report.GetReportDefinition;
            var initialisation = (Initialisation.Initialisation)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(Initialisation.Initialisation));
            Report.GetReportDefinition = t => initialisation.GetFitModelAnalysisControllerReportDefinition();
            try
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
                Assert.StartsWith("0.1240270626", sheet.Range("G33").Text);
                Assert.Equal(new[] { "Model", "3.6", "1", "4.50", "Error", "2.4", "3" }, new[] { "A39", "B39", "C39", "E39", "A40", "B40", "C40" }.Select(a => sheet.Range(a).Text));
            }
            finally
            {
                Report.GetReportDefinition = previous;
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
            controller.X = dataset[2];
            Assert.True(controller.IsXCategorical && !controller.IsSimpleModel);
            Assert.Equal("X", Assert.Throws<PropertyException>(() => analysis.Compute()).PropertyName);
            controller.X = dataset[0];
            // The power fit is a line in ln x, ln y: it needs positive values.
            var error = Assert.Throws<PropertyException>(() => analysis.Compute());
            Assert.Equal("Y", error.PropertyName);
            Assert.Contains("positive values of Response", error.Message);
        }
}
}
