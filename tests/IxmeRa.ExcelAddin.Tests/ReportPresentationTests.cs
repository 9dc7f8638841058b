/*
 * Checks how computed reports look once written to a worksheet. It covers p-values written as
 * numbers with their format, colour and notes, rich-text markup turned into subscript and
 * superscript, and task options saved as defaults for new tasks. Write installs a style from the
 * add-in's initialisation and swaps the global report-definition hook for one that returns the
 * given definition. It then renders the analysis onto a new sheet and restores the hook.
 */
using System;
using System.Linq;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using Xunit;
using Definition = IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class ReportPresentationTests
    {
        readonly ExcelFixture _excel;

        public ReportPresentationTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        /// <summary>
        /// Built once for the class and shared by every test in it.
        /// </summary>
        static readonly Initialisation.Initialisation Init = AddinParts.Initialisation();

        static Worksheet Write(Worksheet data, Analysis analysis, Func<Definition> definition)
        {
            // The global style is set to the first of the initialisation's styles and is not put
            // back afterwards.
            StyleDefinition.Current = ((Addin.IInitialisation)Init).GetStyles().Styles[0];
            Func<Type, Definition> previous = Report.GetReportDefinition;
            // While the hook is swapped, every analysis type gets the given definition. The
            // finally block restores the previous hook even when Compute throws.
            Report.GetReportDefinition = t => definition();
            try
            {
                var sheet = data.Workbook.AddWorksheetAfter(data);
                analysis.Report.Renderer = new WorksheetReport(sheet);
                analysis.Compute();
                return sheet;
            }
            finally
            {
                Report.GetReportDefinition = previous;
            }
        }

        /// <summary>The first cell of the first column whose text holds text.</summary>
        static Range Find(Worksheet sheet, string text)
        {
            // Scans the first 200 cells of the first column. First throws
            // InvalidOperationException when no cell contains the text.
            return Enumerable.Range(0, 200).Select(r => sheet.Range(r, 0)).First(c => c.Text.Contains(text));
        }

        [Fact]
        public void PValuesAreNumbersInThePValueFormatColouredAndNotedByTheirSignificance()
        {
            // Binomial exact test of Grade (A 6, B 3) against π0 = ½: P(B ≥ 6 | 9, ½) = 130/512, doubled 0.5078125.
            var data = _excel.OpenCsv("rpgrade", "Grade\nA\nB\nA\nB\nA\nB\nA\nA\nA\n");
            var controller = DistributionAnalysisController.CreateProportionsTest(ExcelDatasetSource.Scan(data.Range("A1")).Dataset, ProportionsTask.TestIds.Exact);
            controller.Y = controller.Dataset["Grade"];
            var analysis = (DistributionAnalysisController.Analysis)controller._Analyses[0];
            analysis.AnalysisCategorical.CreateParameterEstimate(ProportionsTask.Estimators.Proportion);

            var sheet = Write(data, analysis, Init.GetDistributionAnalysisControllerReportDefinition);

            // The p-value sits in the cell to the right of its label.
            var p = Find(sheet, "2 x 1-sided p-value").OffsetBy(0, 1);
            Assert.Equal(0.5078125, p.Value2);
            // The cell keeps the exact value, while its text shows 4 decimals followed by two
            // single-letter note marks.
            Assert.Matches("^0.5078 [a-z] [a-z]$", p.Text);
            // Not significant at 5%: the Significance map's first colour, RGB(79, 133, 39), and the note of index 0.
            Assert.Equal(79 + 133 * 256 + 39 * 65536, Convert.ToInt32(p.COMObject.Font.Color));
            Assert.EndsWith(" Do not reject the null hypothesis at the 5% significance level.", Find(sheet, "Do not reject").Text);
            // The estimate's note π@sub@{YEvent}@/sub@: the markup taken out, the event in subscript.
            var note = Find(sheet, "πA");
            // Characters is 1-based. IndexOf gives the 0-based position of π, so adding 2 lands on
            // the A after it.
            Assert.Equal(true, note.COMObject.Characters[note.Text.IndexOf("πA") + 2, 1].Font.Subscript);
        }

        [Fact]
        public void ANewTaskStartsWithTheOptionsSavedAsDefaults()
        {
            DefaultSettings previous = DefaultSettings.Current;
            // The test starts from fresh defaults, and the finally block puts the previous ones
            // back.
            DefaultSettings.Current = new DefaultSettings();
            try
            {
                var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("rpdefaults", "Grade\nA\nB\n").Range("A1")).Dataset;
                // Each call builds a new controller and frequencies task, so the second task shows
                // only what the saved defaults carry over.
                Func<FrequenciesTask> frequencies = () =>
                {
                    var tasks = ((DistributionAnalysisController.Analysis)DistributionAnalysisController.CreateProportionsTest(dataset, ProportionsTask.TestIds.Exact)._Analyses[0]).AnalysisCategorical;
                    tasks.CreateFrequenciesTable();
                    return tasks.Frequencies;
                };
                var first = frequencies();
                first.ShowRelativeFrequency = false;
                first.SortBy = FrequenciesTask.SortBys.Ascending;

                // The task pane's button, as 003 binds it.
                IxmeRa.Stdlib.Reflection.GetMethod(typeof(FrequenciesTask), "SaveAsDefaults", null).Invoke(first, null);
                // This is changed after saving. If the next task still starts with the relative
                // frequency hidden, the defaults were taken at the moment of saving.
                first.ShowRelativeFrequency = true;

                var next = frequencies();
                Assert.False(next.ShowRelativeFrequency);
                Assert.Equal(FrequenciesTask.SortBys.Ascending, next.SortBy);
            }
            finally
            {
                DefaultSettings.Current = previous;
            }
        }

        public class Tested : Analysis
        {
            /// <summary>
            /// This is the one field the table column below reads, by its name p.
            /// </summary>
            public PValue p = 0.00003;
        }

        [Fact]
        public void APValueBelowOneInTenThousandShowsAsBelowIt()
        {
            var column = new Definition.Table.Column { Label = "X@super@2@/super@ p-value", Value = "p" };
            var definition = new Definition { Sections = new[] { new Definition.Section { All = new Definition.Block[] { new Definition.Table { Columns = new[] { column } } } } } };

            // The empty sheet serves only as the place after which the report sheet is added.
            var sheet = Write(_excel.OpenCsv("rptiny", ""), new Tested(), () => definition);

            Assert.Equal("X2 p-value", sheet.Range("A1").Text);
            // Characters[2, 1] is the 2 that followed X, now that the @super@ markup is gone.
            Assert.Equal(true, sheet.Range("A1").COMObject.Characters[2, 1].Font.Superscript);
            Assert.Equal(0.00003, sheet.Range("A2").Value2);
            Assert.Equal("<0.0001", sheet.Range("A2").Text);
        }
    }
}
