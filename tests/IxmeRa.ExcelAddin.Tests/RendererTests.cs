/*
 * Checks that plots from the statistics library, drawn by the Excel add-in's renderers, put their
 * data into chart series and their scales onto chart axes. Each test builds a plot and passes it
 * to Draw. Draw makes a 400 by 300 chart on the test's worksheet, has
 * ExcelPlotRendererAttribute.CreateRenderer pick the renderer for the plot's type, and outputs the
 * plot's data 20 columns to the right of the previous plot's. The Series helpers then read the
 * series back through the chart's COM object, by name or by chart type. The tests compare their X
 * values and values with the plot's, and AssertScale compares each axis's minimum and maximum. The
 * constructor sets the static StyleDefinition.Current, with three predefined colours, before
 * anything is drawn.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib.Geomerty;
using Xunit;
using ExcelApplication = IxmeRa.ExcelAddin.Excel.Application;
using Interop = Microsoft.Office.Interop.Excel;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// Plots drawn onto the stand-in's charts by the renderer their type names: the series hold the
    /// plot's data and the axes its scales.
    /// </summary>
    [Collection("Excel")]
    public class RendererTests
    {
        /// <summary>
        /// The first sheet of the workbook added by the constructor; every chart and every block of
        /// output data of a test goes onto it.
        /// </summary>
        readonly Worksheet _sheet;
        /// <summary>
        /// Column offset for the next plot's data. xUnit builds a new instance per test, so each
        /// test starts again at column A.
        /// </summary>
        int _column;

        public RendererTests(ExcelFixture excel)
        {
            // StyleDefinition.Current is static, so it is set again by every test's constructor;
            // the "Excel" collection keeps these tests from running in parallel with each other.
            StyleDefinition.Current = new StyleDefinition
            {
                PredefinedColors = new PredefinedColorList
                {
                    Colors = new[] { Color.Blue, Color.Red, Color.Green }.Select(c => new PredefinedColorList.NamedColorSpecification { Color = c }).ToArray()
                },
                Chart = new PlotStyle()
            };
            _sheet = ExcelApplication.Instance.AddWorkbook()[0];
        }

        /// <summary>A plot that has no renderer of its own.</summary>
        class LabelledScatter : XYPlot
        {
            /// <summary>
            /// Adds nothing to XYPlot, so CreateRenderer can only find a renderer for it through
            /// the base type.
            /// </summary>
            public LabelledScatter() : base("x", "y") { }
        }

        ExcelPlotRenderer Draw(object plot)
        {
            var chart = new Excel.Chart(_sheet, new RectangleD(0, 0, 400, 300));
            var renderer = ExcelPlotRendererAttribute.CreateRenderer(chart, plot);
            // Each plot's data go to columns of their own.
            renderer.Output(_sheet.Range("A1").OffsetBy(0, _column));
            // The first Draw of a test writes from A1 and the second from U1 (A1 offset by 20
            // columns).
            _column += 20;
            return renderer;
        }

        static List<Interop.Series> Series(ExcelPlotRenderer renderer)
        {
            // SeriesCollection() with no index returns the whole collection, which is cast so Linq
            // can enumerate it.
            return ((Interop.SeriesCollection)renderer.Chart.COMObject.Chart.SeriesCollection()).Cast<Interop.Series>().ToList();
        }

        static Interop.Series Series(ExcelPlotRenderer renderer, string name)
        {
            // Single throws when no series, or more than one series, has the name, so the names
            // looked up must be unique in the chart.
            return Series(renderer).Single(s => s.Name == name);
        }

        /// <summary>The values of a series (a 1-based array, which Mono's Linq can't read directly).</summary>
        static object[] Values(object values)
        {
            var list = new List<object>();
            // Enumerating the Array visits the elements in order, whatever its lower bound.
            foreach (var v in (Array)values)
                list.Add(v);
            return list.ToArray();
        }

        static double[] Numbers(object values)
        {
            return Values(values).Select(Convert.ToDouble).ToArray();
        }

        static void AssertScale(Axis axis, Excel.Chart.Axis drawn)
        {
            // Exact equality: the renderer must copy the plot's scale to the chart unchanged, with
            // no rounding of its own.
            Assert.Equal(axis.Scale.Min, drawn.Minimum);
            Assert.Equal(axis.Scale.Max, drawn.Maximum);
        }

        [Fact]
        public void ScatterPointsAndScalesComeFromTheXYPlot()
        {
            var plot = new XYPlot("Dose", "Response");
            plot.AddXY("Patients", new[] { new PointD(1, 2), new PointD(3, 5), new PointD(4, 1) });
            // Sets the plot's scales from the added points before drawing, so the scales compared
            // below are the ones the renderer was given.
            plot.UpdateAxes();

            var renderer = Draw(plot);

            Assert.IsType<XYPlotRenderer>(renderer);
            var patients = Series(renderer, "Patients");
            // X and Y come back in the order the points were added: (1, 2), (3, 5), (4, 1).
            Assert.Equal(new[] { 1.0, 3, 4 }, Numbers(patients.XValues));
            Assert.Equal(new[] { 2.0, 5, 1 }, Numbers(patients.Values));
            AssertScale(plot.XAxis, renderer.Chart.XAxis);
            AssertScale(plot.YAxis, renderer.Chart.YAxis);
            Assert.Equal("Dose", renderer.Chart.XAxis.Title);
            // A plot type with no renderer of its own is drawn by its base type's.
            Assert.IsType<XYPlotRenderer>(ExcelPlotRendererAttribute.CreateRenderer(renderer.Chart, new LabelledScatter()));
        }

        [Fact]
        public void IdentityLineStaysWithinBothScales()
        {
            // X from 0 to 10, Y from 2 to 8: the line runs from (2, 2) to (8, 8).
            var plot = new XYPlot("Method A", "Method B") { IdentityLine = XYPlot.IdentityLineTypes.IdentitySquare };
            plot.AddXY("Pairs", new[] { new PointD(0, 2), new PointD(10, 8) });
            plot.UpdateAxes();

            var identity = Series(Draw(plot), "Identity");
            Assert.Equal(new[] { 2.0, 8 }, Numbers(identity.XValues));
            Assert.Equal(new[] { 2.0, 8 }, Numbers(identity.Values));
        }

        [Fact]
        public void BarsHoldTheHistogramBinsAndTheBarPlotValues()
        {
            // 1..20 in bins of 10 from 0: relative frequencies 0.45, 0.5, 0.05.
            Histogram.RoundXAxisToBarUnits = true;
            var histogram = new Histogram(DatasetHelpers.CreateSample(Enumerable.Range(1, 20).Select(i => (double)i).ToArray()), Histogram.Types.RelativeFrequency);

            var renderer = Draw(histogram);

            // The histogram's bars are the only stacked column series on the chart.
            var bars = Series(renderer).Single(s => s.ChartType == Interop.XlChartType.xlColumnStacked);
            Assert.Equal(new[] { 0.45, 0.5, 0.05 }, Numbers(bars.Values));
            AssertScale(histogram.XAxis, renderer.Chart.XAxis);
            AssertScale(histogram.YAxis, renderer.Chart.YAxis);

            // Bars at 0, 1, 2 with their running proportion of the total at the bar centres.
            var barPlot = new BarPlot(new[] { 2.0, 3, 5 }, "Group", "Count") { OverlayCumulative = true };
            renderer = Draw(barPlot);

            bars = Series(renderer).Single(s => s.ChartType == Interop.XlChartType.xlColumnStacked);
            Assert.Equal(new[] { 2.0, 3, 5 }, Numbers(bars.Values));
            // Besides the bars there may be other scatter series; the Values check keeps the
            // single one that carries data.
            var cumulative = Series(renderer).Single(s => s.ChartType == Interop.XlChartType.xlXYScatter && s.Values != null);
            Assert.Equal(new[] { 0.5, 1.5, 2.5 }, Numbers(cumulative.XValues));
            // Total 10: 2/10 = 0.2, (2+3)/10 = 0.5, 10/10 = 1.0, placed at the bar centres 0.5,
            // 1.5 and 2.5.
            Assert.Equal(new[] { 0.2, 0.5, 1.0 }, Numbers(cumulative.Values));
            // The cumulative scale is on the primary Y axis, the counts on the secondary.
            AssertScale(barPlot.SecondaryYAxis, renderer.Chart.YAxis);
            AssertScale(barPlot.YAxis, renderer.Chart.YSecondaryAxis);
        }

        [Fact]
        public void StepCurvesFollowTheCDFAndSurvivalFunctions()
        {
            // 2, 1, 2, 4: F steps to 1/4 at 1, 3/4 at 2 and 1 at 4; its ends at ±∞ are drawn at the
            // ends of the X scale.
            var cdf = new CDFPlot(DatasetHelpers.CreateSample(2, 1, 2, 4), double.NaN);

            var renderer = Draw(cdf);

            var fn = Series(renderer).Single(s => s.Values != null);
            // Each step is a pair of points at the same X, giving a vertical jump, e.g. (1, 0)
            // then (1, 0.25).
            Assert.Equal(new[] { cdf.XAxis.Scale.Min, 1, 1, 2, 2, 4, 4, cdf.XAxis.Scale.Max }, Numbers(fn.XValues));
            // One of the four values is 1, giving 0.25; the two 2s add 0.5, giving 0.75; the 4
            // brings F to 1.
            Assert.Equal(new[] { 0, 0, 0.25, 0.25, 0.75, 0.75, 1, 1 }, Numbers(fn.Values));
            AssertScale(cdf.XAxis, renderer.Chart.XAxis);
            AssertScale(cdf.YAxis, renderer.Chart.YAxis);

            // S = 0.8 from 3, 0.5 from 7; censored at 5, where S is 0.8.
            var survival = new SurvivalPlot("Weeks", new[]
            {
                new SurvivalPlot.SurvivalFn("Treated", new[] { 3.0, 7 }, new[] { 0.8, 0.5 }, new[] { 5.0 }, double.NaN)
            });
            // Draws the censored times as a separate series with the same name as the step curve.
            survival.ShowCensored = true;

            renderer = Draw(survival);

            // Both series are named "Treated", so they are told apart by point count: 6 for the
            // steps, 1 for the censored mark.
            var steps = Series(renderer).Single(s => s.Name == "Treated" && Numbers(s.Values).Length == 6);
            Assert.Equal(new[] { 0.0, 3, 3, 7, 7, 7 }, Numbers(steps.XValues));
            // The curve starts at time 0 with S = 1, and drops to 0.8 at 3 and to 0.5 at 7, each
            // drop a pair of points at the same time.
            Assert.Equal(new[] { 1, 1, 0.8, 0.8, 0.5, 0.5 }, Numbers(steps.Values));
            var censored = Series(renderer).Single(s => s.Name == "Treated" && Numbers(s.Values).Length == 1);
            Assert.Equal(new[] { 5.0 }, Numbers(censored.XValues));
            Assert.Equal(new[] { 0.8 }, Numbers(censored.Values));
            AssertScale(survival.XAxis, renderer.Chart.XAxis);
        }

        /// <summary>A categorical sample of the dataset's cases, a letter each.</summary>
        static Sample Coded(TemporaryDataset ds, string name, string letters)
        {
            var codings = new Codings();
            // Distinct letters in alphabetical order get codes 1, 2, …; for "xyxyyy", x is 1 and y
            // is 2.
            foreach (var letter in letters.Distinct().OrderBy(c => c))
                codings.Add(new Coding { Name = letter.ToString(), Value = codings.Count + 1 });
            var variable = ds.Add(new Variable { Values = new Values<Coding>(ds.Hierarchy) { Scale = MeasurementScale.Nominal, Quantity = new Quantity { Name = name } } });
            // The case count is set before values are written; both calls in a test pass six
            // letters, so N stays 6.
            ds.N = letters.Length;
            for (int i = 0; i < letters.Length; i++)
                ((IValues<Coding>)variable.Values)[(CursorIndex)i] = codings[letters[i].ToString()];
            return new Sample(variable);
        }

        [Fact]
        public void CategoryBarsAndMosaicBlocksComeFromTheTable()
        {
            var ds = new TemporaryDataset("");
            var ward = Coded(ds, "Ward", "xyxyyy");
            var outcome = Coded(ds, "Outcome", "aabbbb");

            // A bar per outcome, as high as its count.
            var frequencies = new FrequencyPlot(new ContingencyTable(outcome));
            var renderer = Draw(frequencies);

            var bars = Series(renderer).Single(s => s.ChartType != Interop.XlChartType.xlXYScatter && s.Values != null);
            // Categories come in coding order: a is 2 of the six outcomes and b is 4.
            Assert.Equal(new[] { "a", "b" }, Values(bars.XValues).Select(Convert.ToString));
            Assert.Equal(new[] { 2.0, 4 }, Numbers(bars.Values));
            AssertScale(frequencies.YAxis, renderer.Chart.YAxis);

            // Outcome a is a third of the cases, so 34 of the 100 unit columns; ward x is half of a's
            // cases and a quarter of b's.
            var mosaic = new MosaicPlot(new ContingencyTable(ward, outcome));
            renderer = Draw(mosaic);

            // The name is trimmed before comparing, so padding around the category name does not
            // matter.
            var wardX = Series(renderer).Single(s => s.Name.Trim() == "x");
            Assert.Equal(Enumerable.Repeat(0.5, 34).Concat(Enumerable.Repeat(0.25, 66)), Numbers(wardX.Values));
        }

        [Fact]
        public void BoxPlotIsDrawnAtTheQuartilesWithTheObservationsBesideIt()
        {
            var plot = new UnivariatePlot(DatasetHelpers.CreateSample(1, 2, 3, 4, 5, 6, 7, 8, 9, 10));
            // Taken before drawing; the drawn outline must pass through these quartiles and
            // extremes.
            var box = plot.Cells[0].BoxPlot;

            var renderer = Draw(plot);

            // Only membership is checked, so the order of the outline's points and any repeated
            // points do not matter.
            var outline = Numbers(Series(renderer, "Outlier box plot").XValues);
            Assert.Contains(box.Q1, outline);
            Assert.Contains(box.Median, outline);
            Assert.Contains(box.Q3, outline);
            Assert.Contains(box.LowerExtremeObservation, outline);
            Assert.Contains(box.UpperExtremeObservation, outline);
            // The whiskers end at observations, so no outline point lies outside the data's range
            // of 1 to 10.
            Assert.True(outline.All(x => x >= 1 && x <= 10));
            // The observations are the unnamed scatter series that carries data.
            var dots = Series(renderer).Single(s => s.Name == "" && s.ChartType == Interop.XlChartType.xlXYScatter && s.Values != null);
            // Sorted because the order in which the dots are written is not part of the check.
            Assert.Equal(Enumerable.Range(1, 10).Select(i => (double)i), Numbers(dots.XValues).OrderBy(x => x));
            AssertScale(plot.XAxis, renderer.Chart.XAxis);
        }

        [Fact]
        public void ConnectingLinesPassThroughTheDotsBesideAMeanPlot()
        {
            var plot = new UnivariatePlot(DatasetHelpers.CreateSample(1, 2, 3, 4, 5)) { ConnectDots = true };
            // A mean of 3 with the interval 2 to 4, drawn beside the box plot in the same cell.
            plot.Cells[0].MeanPlots.Add(new UnivariatePlot.ErrorbarPlot("Mean", 3, new Stdlib.Maths.Interval(2, 4)));

            var renderer = Draw(plot);

            // Box and mean plots sit side by side, so the dots are moved off the row centre; the lines must follow.
            var dots = Series(renderer).Single(s => s.Name == "" && s.ChartType == Interop.XlChartType.xlXYScatter && s.Values != null);
            var lines = Series(renderer, "Connected observations");
            // Rounding to 9 decimals keeps tiny floating-point differences in the computed offsets
            // from failing the match, and sorting removes any difference in order.
            Assert.Equal(Numbers(dots.Values).Select(y => Math.Round(y, 9)).OrderBy(y => y), Numbers(lines.Values).Select(y => Math.Round(y, 9)).OrderBy(y => y));
        }

        [Fact]
        public void LinesAreDrawnOverTheirCategoriesAndTheirLegendMerged()
        {
            var plot = new LinePlot(new[] { "Mon", "Tue", "Wed" }, "Day", "Visits");
            plot.AddLine("Ward A", new[] { 4.0, 6, 5 });
            plot.AddLine("Ward B", new[] { 1.0, 2, 3 });

            var renderer = Draw(plot);

            var wardA = Series(renderer, "Ward A");
            // The category names come back as the series' X values.
            Assert.Equal(new[] { "Mon", "Tue", "Wed" }, Values(wardA.XValues).Select(Convert.ToString));
            Assert.Equal(new[] { 4.0, 6, 5 }, Numbers(wardA.Values));
            Assert.Equal(new[] { 1.0, 2, 3 }, Numbers(Series(renderer, "Ward B").Values));
            AssertScale(plot.YAxis, renderer.Chart.YAxis);

            // A merged legend shows the other plots' legend entries, and draws no data.
            var cellPlot = new Analyses.Report.Chart.CellPlot { Plot = plot, Renderer = renderer };
            var legend = (MergeLegendPlotRenderer)Draw(new Analyses.MergeLegendPlot(new[] { cellPlot }));
            // WorksheetReport calls this (in the add-in's assembly) once every plot of the chart is out.
            typeof(ExcelPlotRenderer).GetMethod("PostOutput", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(legend, new object[] { null });
            Assert.True(legend.Chart.HasLegend);
            var merged = Series(legend).Where(s => s.Name.StartsWith("Ward")).ToList();
            Assert.Equal(new[] { "Ward A", "Ward B" }, merged.Select(s => s.Name));
            // The merged entries carry a name only, with no values.
            Assert.All(merged, s => Assert.Null(s.Values));
        }
    }
}
