using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Pareto;
using IxmeRa.Analyses.Pareto.Tasks.Categorical;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Maths;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    class Tolerance : System.Collections.Generic.IEqualityComparer<double>
    {
        public bool Equals(double a, double b) { return Math.Abs(a - b) < 1e-12; }
        public int GetHashCode(double a) { return 0; }
    }

    [Collection("Excel")]
    public class ParetoTests
    {
        readonly ExcelFixture _excel;

        public ParetoTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        /// <summary>A Pareto analysis of the first column of a CSV sheet, as the ribbon's single chart makes one.</summary>
        ParetoAnalysisController.Analysis Analyse(string name, string csv, out Worksheet sheet)
        {
            sheet = _excel.OpenCsv(name, csv);
            var dataset = ExcelDatasetSource.Scan(sheet.Range("A1")).Dataset;
            var controller = ParetoAnalysisController.CreateParetoPlot(dataset, ParetoPlotTask.GalleryIds.Gallery1);
            controller.Y = dataset[0];
            return (ParetoAnalysisController.Analysis)controller._Analyses[0];
        }

        /// <summary>Rows of a CSV: each line repeated n times.</summary>
        static string Csv(string header, params object[] linesAndCounts)
        {
            return header + "\n" + string.Concat(Enumerable.Range(0, linesAndCounts.Length / 2).Select(i => string.Concat(Enumerable.Repeat(linesAndCounts[2 * i] + "\n", (int)linesAndCounts[2 * i + 1]))));
        }

        static string Frequencies(ParetoAnalysisController.Analysis analysis)
        {
            return string.Join(" ", analysis.AnalysisCategorical.Pareto.FrequencyTable.Select(r => r.Name + ":" + r.N));
        }

        [Fact]
        public void ReportIsComputedFromTheDatasetAndWrittenOnItsWorksheet()
        {
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            using (AddinParts.ReportDefinition(i => i.GetParetoAnalysisControllerReportDefinition()))
            {
                Worksheet data;
                var analysis = Analyse("defects", "Defect,Line\nScratch,A\nDent,A\nScratch,B\nCrack,A\nScratch,A\nDent,B\n,A\nScratch,B\nStain,A\nDent,A\nScratch,B\nChip,B\nDent,\nCrack,B\nScratch,A\n", out data);
                // The ribbon's Frequencies and Combine buttons; categories with fewer than 2 cases combine.
                analysis.AnalysisCategorical.CreateFrequenciesTable();
                analysis.AnalysisCategorical.CombineCategories();
                analysis.AnalysisCategorical.Categories.CombineValue = 2;
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);

                analysis.Compute();

                // Hand check: 14 cases with a defect (one empty Y); Scratch 6, Dent 4, Crack 2; Chip and Stain
                // (1 each) combine into Other (2), which is kept last.
                Assert.Equal("Pareto: Defect", sheet.Range("A1").Text);
                Assert.Equal(new[] { "Defect", "N", "Frequency", "Cumulative frequency" }, new[] { "A19", "B19", "C19", "D19" }.Select(a => sheet.Range(a).Text));
                Assert.Equal("Scratch 6 42.9% 42.9% Dent 4 28.6% 71.4% Crack 2 14.3% 85.7% Other 2 14.3% 100.0% Total 14 100.0% ",
                    string.Concat(Enumerable.Range(20, 5).SelectMany(r => new[] { "A", "B", "C", "D" }.Select(c => sheet.Range(c + r).Text)).Where(t => t != "").Select(t => t + " ")));
                Assert.Equal(6.0 / 14, sheet.Range("C20").Value2);
                // The Pareto chart: the bars in that order with the cumulative line over them.
                var chart = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Single().Chart;
                var series = ((Microsoft.Office.Interop.Excel.SeriesCollection)chart.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>().Select(x => x.Values).OfType<Array>().Select(v => new System.Collections.ArrayList(v).ToArray().Select(Convert.ToDouble).ToArray()).ToList();
                Assert.Contains(series, v => v.SequenceEqual(new[] { 6.0, 4, 2, 2 }));
                Assert.Contains(series, v => v.SequenceEqual(new[] { 6.0 / 14, 10.0 / 14, 12.0 / 14, 1 }, new Tolerance()));
            }
        }

        [Fact]
        public void EachCombineCriterionCombinesTheCategoriesItPicks()
        {
            Worksheet sheet;
            // A 8, B 6, C 3, D 2, E 1 (20 cases).
            var analysis = Analyse("criteria", Csv("Defect", "A", 8, "B", 6, "C", 3, "D", 2, "E", 1), out sheet);
            var categories = analysis.AnalysisCategorical;
            categories.CombineCategories();
            var task = categories.Categories;
            var expected = new[]
            {
                // None; Threshold: counts below 3, shares below 15% (C's 15% is not); Last: the last 3,
                // the smallest ones together below 20% (C would make 30%); a tie stays in the groups' order.
                Tuple.Create(CategoriesTask.CombineCriterias.None, DoubleOrPercent.Absolute(3), "A:8 B:6 C:3 D:2 E:1"),
                Tuple.Create(CategoriesTask.CombineCriterias.Any, DoubleOrPercent.Absolute(3), "A:8 B:6 C:3 Other:3"),
                Tuple.Create(CategoriesTask.CombineCriterias.Any, DoubleOrPercent.Percent(15), "A:8 B:6 C:3 Other:3"),
                Tuple.Create(CategoriesTask.CombineCriterias.PercentLessThan, DoubleOrPercent.Absolute(3), "A:8 B:6 Other:6"),
                Tuple.Create(CategoriesTask.CombineCriterias.PercentLessThan, DoubleOrPercent.Percent(20), "A:8 B:6 C:3 Other:3"),
            };
            foreach (var e in expected)
            {
                task.CombineCriteria = e.Item1;
                task.CombineValue = e.Item2;
                Assert.Equal(e.Item3, Frequencies(analysis));
            }
            // Only one category below 2: nothing to combine.
            task.CombineCriteria = CategoriesTask.CombineCriterias.Any;
            task.CombineValue = 2;
            Assert.Equal("A:8 B:6 C:3 D:2 E:1", Frequencies(analysis));

            // Custom: A and E merged in the pane's grid, then split again.
            task.CombineCriteria = CategoriesTask.CombineCriterias.Manual;
            var list = task.CombinedCategories;
            task.SelectedCategories = new[] { list[0], list[4] };
            task.Merge();
            Assert.Equal(new[] { "A + E", "B", "C", "D" }, task.CombinedCategories.Select(c => c.Label));
            Assert.Equal("A + E:9 B:6 C:3 D:2", Frequencies(analysis));
            task.SelectedCategories = new[] { list[0] };
            task.Split();
            Assert.Equal("A:8 B:6 C:3 D:2 E:1", Frequencies(analysis));
        }

        [Fact]
        public void EqualCountsKeepTheCategoryOrderAndALockedCategoryGoesLast()
        {
            Worksheet sheet;
            // Frequency form: each row counts its Count times; A, B, C and D have 4 each.
            var analysis = Analyse("ties", "Defect,Count\nD,4\nB,3\nC,2\nA,4\nC,2\nB,1\n", out sheet);
            analysis.Controller.Frequency = analysis.Dataset["Count"];
            Assert.Equal("A:4 B:4 C:4 D:4", Frequencies(analysis));

            analysis.AnalysisCategorical.SortCategories();
            analysis.AnalysisCategorical.Categories.LastCategory = analysis.Controller.Model.YDimension.GetLevel(0);
            Assert.Equal("B:4 C:4 D:4 A:4", Frequencies(analysis));
        }

        [Fact]
        public void AnExcludedCountLeavesItsRowOutAsAnEmptyOneDoes()
        {
            Worksheet sheet;
            // Include / Exclude writes the excluded cell in brackets: B's row of 3 counts no more, as C's empty count counts nothing.
            var analysis = Analyse("excludedcount", "Defect,Count\nA,4\nB,[3]\nB,1\nC,\n", out sheet);
            analysis.Controller.Frequency = analysis.Dataset["Count"];
            Assert.Equal("A:4 B:1 C:0", Frequencies(analysis));
        }

        [Fact]
        public void ByFactorEachStratumHasItsOwnOrderOrTheKeyPlots()
        {
            Worksheet sheet;
            // Line 1: A 5, B 1, C 2, E 1; line 2: A 3, B 5, C 1, D 2.
            var analysis = Analyse("lines", Csv("Defect,Line", "A,1", 5, "B,1", 1, "C,1", 2, "E,1", 1, "A,2", 3, "B,2", 5, "C,2", 1, "D,2", 2), out sheet);
            analysis.Controller.SelectYByX();
            analysis.Controller.X = analysis.Dataset["Line"];
            var pareto = analysis.AnalysisCategorical.Pareto;

            // Rows: the lines; columns: the overall order A 8, B 6, C 3, D 2, E 1.
            var table = pareto.ContingencyTable;
            Assert.Equal(new[] { "1", "2" }, table.RowTotals.Select(t => t.ToString()));
            Assert.Equal(new[] { "A", "B", "C", "D", "E" }, table.ColumnTotals.Select(t => t.ToString()));
            Assert.Equal(new[] { 5.0, 1, 2, 0, 1 }, Enumerable.Range(0, 5).Select(j => table[0, j].N));
            Assert.Equal(new[] { 5 / 9.0, 6 / 9.0, 8 / 9.0, 8 / 9.0, 1 }, Enumerable.Range(0, 5).Select(j => pareto.ContingencyTableCumulative[0, j].N), new Tolerance());
            Assert.Equal(3 / 11.0, table[1, 0].ProportionOfRow, 12);

            // Each line in its own Pareto order (B before E: equal counts; D has none in line 1), one plot each.
            var lines = pareto.ContingencyTablesIndividual;
            Assert.Equal(new[] { "1: A C B E D", "2: B A D C E" }, lines.Select(l => l.X + ": " + string.Join(" ", l.ContingencyTable.ColumnTotals)));
            Assert.Equal(new[] { 5 / 9.0, 7 / 9.0, 8 / 9.0, 1, 1 }, Enumerable.Range(0, 5).Select(j => lines[0].ContingencyTableCumulative[0, j].N), new Tolerance());
            Assert.Equal(2, ((System.Collections.IList)pareto.Plots).Count);

            // Sorted by the key plot of line 2: every table in its order.
            analysis.AnalysisCategorical.KeyPlot = true;
            analysis.AnalysisCategorical.KeyX = analysis.Controller.Model.XDimension.GetLevel(1);
            Assert.Equal(new[] { "B A D C E", "B A D C E" }, pareto.ContingencyTablesIndividual.Select(l => string.Join(" ", l.ContingencyTable.ColumnTotals)));
            Assert.Equal("B A D C E", string.Join(" ", pareto.ContingencyTable.ColumnTotals));
        }

        [Fact]
        public void AVariableThatCannotBeAnalysedIsNamedInTheMessage()
        {
            Worksheet sheet;
            var analysis = Analyse("weights", "Weight,Defect\n1.5,A\n2.5,B\n", out sheet);

            var error = Assert.Throws<PropertyException>(() => analysis.Compute());
            Assert.Same(analysis.Controller, error.Object);
            Assert.Equal("Y", error.PropertyName);
            Assert.Equal("'Weight' must be categorical (nominal or ordinal): change its scale or choose another variable.", error.Message);

            analysis.Controller.Y = null;
            Assert.Equal("Select the defects variable (Y).", Assert.Throws<PropertyException>(() => analysis.Compute()).Message);
        }
    }
}
