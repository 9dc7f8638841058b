/*
 * Renders a small report into a blank Excel worksheet through WorksheetReport and checks where
 * each part lands: the title, the section label, a formatted table, a crosstab with a totals
 * column and a bar chart. Tiny builds the definition, and the test swaps it in through the static
 * Report.GetReportDefinition hook, restoring the previous hook in finally. Snapshot turns the
 * sheet into one string, so a second Update can be checked to replace the output rather than add
 * to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using Xunit;
using Definition = IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// xUnit does not run tests of the same collection in parallel with each other, so they take
    /// turns on the one Excel instance.
    /// </summary>
    [Collection("Excel")]
    public class WorksheetReportTests
    {
        readonly ExcelFixture _excel;

        public WorksheetReportTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        public class Item
        {
            public string Name;
            public double Mean;
        }

        /// <summary>
        /// The field names here are the strings that Tiny's Value, Levels and Totals refer to.
        /// </summary>
        public class TinyAnalysis : Analysis
        {
            public List<Item> Items = new List<Item> { new Item { Name = "A", Mean = 1.2345 }, new Item { Name = "B", Mean = 2.5 } };
            public double[,] Counts = { { 1, 2 }, { 3, 4 } };
            public string[] RowNames = { "r1", "r2" };
            public string[] ColumnNames = { "c1", "c2" };
            /// <summary>
            /// The row sums of Counts (1+2=3, 3+4=7), shown as the crosstab's Total column.
            /// </summary>
            public double[] Totals = { 3, 7 };
            /// <summary>
            /// Three bar heights, which the test later finds as the values of a chart series.
            /// </summary>
            public BarPlot Bars = new BarPlot(new[] { 2.0, 5.0, 3.0 }, "Group", "Count");
        }

        /// <summary>
        /// The blocks are laid out in this order: title A1, section label A3, table header A4 with
        /// rows 5–6, crosstab header row 8 with rows 9–10, and the chart from A12.
        /// </summary>
        static Definition Tiny()
        {
            var table = new Definition.Table
            {
                Id = "means",
                Value = "Items",
                Columns = new[]
                {
                    new Definition.Table.Column { Label = "Name", Value = "Name" },
                    new Definition.Table.Column { Label = "Mean", Value = "Mean", Format = "DP2" }
                }
            };
            // DP1 on the only cell format gives counts one decimal place, so 3 shows as "3.0".
            var crosstab = new Definition.Crosstab
            {
                Value = "Counts",
                Rows = new Definition.Crosstab.Dimension { Levels = "RowNames", Totals = "Totals" },
                Columns = new Definition.Crosstab.Dimension { Levels = "ColumnNames" },
                Cells = new[] { new Definition.Crosstab.CrosstabCell { Format = "DP1" } }
            };
            var chart = new Definition.Chart
            {
                Root = new Definition.Chart.ChartCell { Width = 200, Height = 150, Plots = new[] { new Definition.Chart.ChartCell.ChartCellPlot { Value = "Bars" } } }
            };
            return new Definition
            {
                Title = "Tiny",
                Sections = new[] { new Definition.Section { Id = "results", Label = "Results", All = new Definition.Block[] { table, crosstab, chart } } }
            };
        }

        /// <summary>Every cell's text and number format, and the charts.</summary>
        static string Snapshot(Worksheet sheet)
        {
            // Only non-empty cells are recorded, so blank cells that differ only in format do not
            // affect the comparison.
            var used = sheet.UsedRange;
            var cells = new List<string>();
            for (int r = 0; r < used.RowCount; r++)
                for (int c = 0; c < used.ColumnCount; c++)
                {
                    var cell = used.OffsetBy(r, c).Resize(1, 1);
                    if (cell.Text != "")
                        cells.Add(cell.AddressA1 + "=" + cell.Text + "|" + cell.Format);
                }
            // The shape count catches a second Update that adds a chart instead of replacing one.
            return string.Join(" ", cells) + " charts=" + sheet.COMObject.Shapes.Cast<object>().Count();
        }

        [Fact]
        public void ReportIsWrittenOntoItsWorksheetAndReplacedWhenWrittenAgain()
        {
            // StyleDefinition.Current is static and is set before rendering, so the chart has a
            // PlotStyle to draw with.
            StyleDefinition.Current = new StyleDefinition { Chart = new PlotStyle() };
            var definition = Tiny();
            // The hook is static and shared, so its previous value is kept for the finally block.
            Func<Type, Definition> previous = Report.GetReportDefinition;
            Report.GetReportDefinition = t => definition;
            try
            {
                var sheet = _excel.OpenCsv("report", "");
                var analysis = new TinyAnalysis();
                var report = new WorksheetReport(sheet);
                // The renderer must be set before Update, which writes through it.
                analysis.Report.Renderer = report;

                analysis.Report.Update();

                Assert.True(report.Created);
                Assert.Equal("Tiny", sheet.Range("A1").Text);
                Assert.Equal("Results", sheet.Range("A3").Text);
                Assert.Equal(new[] { "Name", "Mean" }, new[] { sheet.Range("A4").Text, sheet.Range("B4").Text });
                // A number keeps its value and gets the Excel format of its Format.
                Assert.Equal(1.2345, sheet.Range("B5").Value2);
                // The Value2 check above shows the number is stored unrounded; DP2 becomes the
                // Excel format "0.00", so 1.2345 shows as 1.23 and 2.5 as 2.50.
                Assert.Equal("0.00", sheet.Range("B5").Format);
                Assert.Equal("2.50", sheet.Range("B6").Text);
                // The crosstab: column levels, then the rows' totals as a last column.
                Assert.Equal(new[] { "c1", "c2", "Total" }, new[] { "B8", "C8", "D8" }.Select(a => sheet.Range(a).Text));
                // Row levels fill column A, so values start at B; r1 is on row 9, r2 on row 10,
                // and Total sits in D.
                Assert.Equal(new[] { "r2", "3.0", "4.0", "7.0" }, new[] { "A10", "B10", "C10", "D10" }.Select(a => sheet.Range(a).Text));
                // The chart below the crosstab, with the plot's bars as a series.
                var chart = sheet.COMObject.Shapes.Cast<Microsoft.Office.Interop.Excel.Shape>().Single().Chart;
                // Row 11 stays empty, so the chart starts one row below the crosstab's last row.
                Assert.Equal(sheet.Range("A12").Top, ((Microsoft.Office.Interop.Excel.ChartObject)chart.Parent).Top);
                var series = ((Microsoft.Office.Interop.Excel.SeriesCollection)chart.SeriesCollection()).Cast<Microsoft.Office.Interop.Excel.Series>();
                // Values comes back as a COM array, so it is copied into an ArrayList to compare
                // the items as objects.
                Assert.Contains(series, s => s.Values is Array values && new System.Collections.ArrayList(values).ToArray().SequenceEqual(new object[] { 2.0, 5.0, 3.0 }));
                // The innermost part under the active cell is the view.
                sheet.Range("B6").Select();
                // B6 is a table row, and the table is the innermost block there, so its Id is
                // reported.
                Assert.Equal("means", report.ActiveView);

                string first = Snapshot(sheet);
                analysis.Report.Update();
                // An identical snapshot means the second Update cleared and rewrote the report in
                // place.
                Assert.Equal(first, Snapshot(sheet));
            }
            finally
            {
                Report.GetReportDefinition = previous;
            }
        }
    }
}
