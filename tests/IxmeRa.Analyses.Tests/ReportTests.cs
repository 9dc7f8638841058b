/*
 * Checks that a report definition, whose strings name fields of an analysis, is evaluated against
 * that analysis into a document of sections, tables and crosstabs. ReportAnalysis supplies the
 * values that the definitions refer to by name. Of wraps blocks in a single section, and Evaluate
 * runs a definition directly. The first test instead goes through Update, a swapped definition
 * hook and the Capture renderer. Braced text such as {Model} is filled from the analysis or from
 * the current row, and format names such as DP2 and SF2 set the digits shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using IxmeRa.Stdlib;
using Xunit;
using Definition = IxmeRa.Analyses.ReportDefinition;

namespace IxmeRa.Analyses.Tests
{
    public class ReportTests
    {
        public class Group
        {
            public string Name;
            public double Mean;
            public bool IsSignificant;
        }

        public class ExactTest : Group
        {
            public double Exact;
        }

        /// <summary>
        /// Its fields are the names the definitions reach: Groups gives one table row per item, and
        /// Counts, Names and Totals feed the crosstab.
        /// </summary>
        public class ReportAnalysis : Analysis
        {
            public string Model = "Y by X";
            public bool ShowDetail;
            /// <summary>
            /// Declared as Group but holding an ExactTest, so a definition has to cast with "as"
            /// before it can reach Exact.
            /// </summary>
            public Group Test = new ExactTest { Exact = 0.0312 };
            public List<Group> Groups = new List<Group>
            {
                new Group { Name = "A", Mean = 1.2345, IsSignificant = true },
                new Group { Name = "B", Mean = 2.5, IsSignificant = false }
            };
            public double[,] Counts = { { 1, 2 }, { 3, 4 } };
            public string[] Names = { "r1", "r2" };
            public double[] Totals = { 3, 7 };
            public Format Format = Format.DP1;
        }

        /// <summary>
        /// Keeps the document handed to Render and sets Created, so a test can inspect what Update
        /// produced without drawing anything.
        /// </summary>
        class Capture : ReportRenderer
        {
            public Report.Document Document;

            public override void Render(Report.Document document)
            {
                Document = document;
                Created = true;
            }
        }

        /// <summary>
        /// Evaluates against a fresh analysis with default field values, bypassing both the
        /// renderer and the definition hook.
        /// </summary>
        static Report.Document Evaluate(Definition definition)
        {
            return new ReportAnalysis().Report.Evaluate(definition);
        }

        /// <summary>
        /// Puts all the given blocks into one section, so tests index Sections[0].Blocks in the
        /// order the blocks were passed.
        /// </summary>
        static Definition Of(params Definition.Block[] blocks)
        {
            return new Definition { Sections = new[] { new Definition.Section { All = blocks } } };
        }

        [Fact]
        public void DefinitionIsEvaluatedAgainstTheAnalysis()
        {
            TypeLookup.Find("ReportTests.ExactTest");
            // The type is added only when absent, so the name maps to the nested type however
            // often the test runs in one process.
            if (!TypeLookup.Types.ContainsKey("ReportTests.ExactTest"))
                TypeLookup.AddType("ReportTests.ExactTest", typeof(ExactTest));
            // The Detail section is visible only while ShowDetail is true; it is false, so the
            // single outer section ends up with just the two tables.
            Definition definition = Of(
                new Definition.Section { Label = "Detail", Visible = "ShowDetail", All = new Definition.Block[] { new Definition.Table() } },
                new Definition.Table
                {
                    Value = "Groups",
                    Columns = new[]
                    {
                        new Definition.Table.Column { Label = "{Model}", Value = "Name" },
                        new Definition.Table.Column { Label = "Mean", Value = "Mean", Format = "DP2" }
                    }
                },
                new Definition.Table
                {
                    Value = "Test as ReportTests.ExactTest",
                    Columns = new[] { new Definition.Table.Column { Value = "Exact", Format = "SF2" } }
                });
            definition.Title = "Means: {Model}";
            Type asked = null;
            // The static hook is replaced for this test and restored in finally, so other tests
            // see the original lookup even if an assertion fails; asked records the type Update
            // passes to it.
            Func<Type, Definition> previous = Analyses.Report.GetReportDefinition;
            Analyses.Report.GetReportDefinition = t => { asked = t; return definition; };
            try
            {
                var analysis = new ReportAnalysis();
                var renderer = new Capture();
                analysis.Report.Renderer = renderer;
                analysis.Report.Update();

                Assert.Equal(typeof(ReportAnalysis), asked);
                Assert.True(renderer.Created);
                Report.Document document = renderer.Document;
                Assert.Equal("Means: Y by X", document.Title);
                List<Report.Block> blocks = document.Sections.Single().Blocks;
                Assert.Equal(2, blocks.Count);
                var table = (Report.Table)blocks[0];
                Assert.Equal("Y by X", table.Columns[0].Label);
                // DP2 rounds 1.2345 to 1.23 and pads 2.5 to 2.50.
                Assert.Equal(new[] { "A 1.23", "B 2.50" }, table.Rows.Select(r => r.Cells[0].Text + " " + r.Cells[1].Text));
                // SF2 keeps two significant figures of 0.0312, giving 0.031.
                Assert.Equal("0.031", ((Report.Table)blocks[1]).Rows.Single().Cells.Single().Text);
            }
            finally
            {
                Analyses.Report.GetReportDefinition = previous;
            }
        }

        [Fact]
        public void SelectorPicksNotesAndFormatsAreRelative()
        {
            // IsSignificant is read on each row: a note without SelectorIndex appears on every
            // row, the others only where the selector matches their index, 1 for true and 0 for
            // false.
            var pValue = new Definition.Table.Column
            {
                Value = "Mean",
                Format = "VariablePlus1DP",
                Selector = "IsSignificant",
                Notes = new[]
                {
                    new Definition.Table.Note { Text = "H0" },
                    new Definition.Table.Note { Text = "Reject for {Name}", SelectorIndex = 1 },
                    new Definition.Table.Note { Text = "Do not reject", SelectorIndex = 0 }
                }
            };
            // VariablePlus1DP takes the table's Format, which names the analysis field holding
            // DP1, and adds one place, so the means show two decimals.
            var table = (Report.Table)Evaluate(Of(new Definition.Table { Value = "Groups", Format = "Format", Columns = new[] { pValue } })).Sections[0].Blocks[0];

            Assert.Equal(new[] { "1.23", "2.50" }, table.Rows.Select(r => r.Cells[0].Text));
            // {Name} in a note is filled from the row's group, so A's note reads Reject for A.
            Assert.Equal(new[] { "H0", "Reject for A" }, table.Rows[0].Cells[0].Notes.Select(n => n.Text));
            Assert.Equal(new[] { "H0", "Do not reject" }, table.Rows[1].Cells[0].Notes.Select(n => n.Text));
        }

        [Fact]
        public void CrosstabTakesCellsFromAMatrixWithTotals()
        {
            // The rows take labels from Names and totals from Totals, which adds a Total column
            // after the two fixed column levels; cells index Counts by row and column.
            var crosstab = new Definition.Crosstab
            {
                Value = "Counts",
                Rows = new Definition.Crosstab.Dimension { Levels = "Names", Totals = "Totals" },
                Columns = new Definition.Crosstab.Dimension { FixedLevels = new[] { new Definition.Crosstab.Dimension.FixedLevel { Label = "{Model}" }, new Definition.Crosstab.Dimension.FixedLevel { Label = "c2" } } },
                Cells = new[] { new Definition.Crosstab.CrosstabCell { Format = "DP0" } }
            };
            var result = (Report.Crosstab)Evaluate(Of(crosstab)).Sections[0].Blocks[0];

            Assert.Equal(new[] { "r1", "r2" }, result.Rows.Select(l => l.Label));
            Assert.Equal(new[] { "Y by X", "c2", "Total" }, result.Columns.Select(l => l.Label));
            // Cell [1, 0] is Counts[1, 0] = 3, and cell [1, 2], the Total column, is Totals[1] =
            // 7.
            Assert.Equal("3", result.Cells[1, 0].Single().Text);
            Assert.Equal("7", result.Cells[1, 2].Single().Text);
        }
    }
}
