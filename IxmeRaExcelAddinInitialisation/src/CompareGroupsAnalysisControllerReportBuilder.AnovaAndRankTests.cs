/*
 * Builds part of the report layout for comparing groups. It covers the ANOVA, Welch ANOVA,
 * Wilcoxon-Mann-Whitney and Kruskal-Wallis result sections, the section that gathers all
 * hypothesis-test blocks, a mean-versus-mean scatter chart, the Location section, and three
 * multiple-comparison contrast tables. Each PartNN method creates definition objects and stores
 * them in fields of the partial class, and later methods read those fields. The calls must
 * therefore run in ascending order, because each array initializer captures whatever the fields
 * hold at that moment, including null. Values, labels and visibility are expression strings for
 * the report engine, and every p-value column pairs three notes with a significance selector.
 */
#region

using static IxmeRa.Analyses.ReportDefinition;

#endregion

namespace IxmeRa.ExcelAddin.Initialisation {
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Creates the last two columns of the ANOVA table, the F statistic and the p-value,
            /// which Part42 places into that table.
            /// </summary>
            internal void Part41()
            {
                // F is read through ModelTest. The Welch columns in Part42 read F and the
                // FDistribution degrees of freedom without that prefix, because their table is
                // bound to Test.FTest.
                _20422 = new Table.Column() { Label = "F", Value = "ModelTest.F", Format = "DP2" };
                // The hypotheses note sets no SelectorIndex, unlike the two outcome notes that
                // follow it, which carry index 1 for the reject wording and index 0 for the
                // do-not-reject wording.
                _20426 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20428 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20430 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // The p-value also reads through ModelTest, matching the F column above it, so
                // both columns resolve against the same bound Test object.
                Table.Column pValueColumn = new Table.Column() { Label = "p-value", Value = "ModelTest.p"};
                Table.Note[] notes = new Table.Note[]
                {
                    _20426,
                    _20428,
                    _20430
                };
                pValueColumn.Notes = notes;
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                // The selector applies only when p is a number and a significance level was
                // specified. For a NaN p or a missing level, neither outcome note is selected by
                // IsSignificant.
                pValueColumn.SelectorAppliesWhen = "!ModelTest.p.IsNaN and SignificanceLevel.IsSpecified";
                // The column is kept in a field instead of a local because Part42 needs it as the
                // sixth and last column of the ANOVA table.
                _20424 = pValueColumn;
                
            }

            /// <summary>
            /// Assembles the ANOVA table and section, then starts the Welch F-test columns. It
            /// reads _20422 and _20424 from Part41 and the row and column fields _20406 to _20420,
            /// so all of them must already be set or the arrays will hold null.
            /// </summary>
            internal void Part42()
            {
                Table table = new Table();
                // This format expression omits the Model prefix. The contrast tables later in this
                // file use Model.Y.Quantity.Format instead.
                table.Format = "Y.Quantity.Format";
                Table.Row[] rows = new Table.Row[]
                {
                    _20406,
                    _20410,
                    _20412
                };
                table.Rows = rows;
                // Six columns in display order; the last two are the F statistic and p-value that
                // Part41 created.
                Table.Column[] columns = new Table.Column[]
                {
                    _20414,
                    _20416,
                    _20418,
                    _20420,
                    _20422,
                    _20424
                };
                table.Columns = columns;
                // Binds the table to Test, so column values such as ModelTest.F and ModelTest.p
                // are written relative to that object.
                table.Value = "Test";
                _20404 = table;
                Section section = new Section();
                Block[] blocks = new Block[]
                {
                    _20404
                };
                section.All = blocks;
                section.Label = "ANOVA";
                // The section is shown only for the ANOVA test type. The Welch section in Part44
                // uses the same is-test with WelchANOVA, so for any one test at most one of the
                // two appears.
                section.Visible = "Test is IndependentSamples.ANOVA";
                _20402 = section;
                // These three columns read the F statistic and the two degrees of freedom of its F
                // distribution. Part43 combines them with a p-value column into the Welch table.
                _20436 = new Table.Column() { Label = "F statistic", Value = "F", Format = "DP2" };
                _20438 = new Table.Column() { Label = "Numerator DF", Value = "FDistribution.DF1" };
                _20440 = new Table.Column() { Label = "Denominator DF", Value = "FDistribution.DF2" };
                
            }

            /// <summary>
            /// Builds the Welch p-value column with its own three notes, then the Welch table from
            /// the columns Part42 created. The section that holds this table is created in Part44.
            /// </summary>
            internal void Part43()
            {
                _20444 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20446 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20448 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // Reads p rather than ModelTest.p, which is consistent with the table below being
                // bound to Test.FTest.
                Table.Column pValueColumn = new Table.Column() { Label = "p-value", Value = "p"};
                Table.Note[] notes = new Table.Note[]
                {
                    _20444,
                    _20446,
                    _20448
                };
                pValueColumn.Notes = notes;
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                _20442 = pValueColumn;
                Table table = new Table();
                // FixedRowAsColumn is set on the single-result tables in this file: the Welch
                // table, the Wilcoxon hypothesized-difference and statistics tables, and the
                // Kruskal-Wallis statistics table. The ANOVA, group-rank and contrast tables set
                // no orientation.
                table.Orientation = Table.Orientations.FixedRowAsColumn;
                Table.Column[] columns = new Table.Column[]
                {
                    _20436,
                    _20438,
                    _20440,
                    _20442
                };
                table.Columns = columns;
                table.Value = "Test.FTest";
                _20434 = table;
                
            }

            /// <summary>
            /// Wraps the Welch table in its section, then starts the Wilcoxon-Mann-Whitney blocks:
            /// a one-column hypothesized-difference table and the row template for its group-rank
            /// table.
            /// </summary>
            internal void Part44()
            {
                Section section = new Section();
                Block[] blocks = new Block[]
                {
                    _20434
                };
                section.All = blocks;
                section.Label = "Welch ANOVA";
                section.Visible = "Test is IndependentSamples.WelchANOVA";
                _20432 = section;
                // The single column of this table shows the hypothesized value the test compares
                // against.
                _20454 = new Table.Column() { Label = "Hypothesized difference", Value = "HypothesizedValue" };
                Table table = new Table();
                table.Orientation = Table.Orientations.FixedRowAsColumn;
                Table.Column[] columns = new Table.Column[]
                {
                    _20454
                };
                table.Columns = columns;
                // Like the statistics tables built in Part48 and Part51, this table sets no Value
                // of its own.
                _20452 = table;
                // The row adds an extra value named Name, taken from _model.Names. The first
                // column of the rank table in Part45 reads Value Name, which is where this value
                // is used.
                _20460 = new AdditionalValue() { Name = "Name", Value = "_model.Names" };
                Table.Row row = new Table.Row();
                AdditionalValue[] additionalValues = new AdditionalValue[]
                {
                    _20460
                };
                row.AdditionalValues = additionalValues;
                _20458 = row;
                
            }

            /// <summary>
            /// Builds the Wilcoxon group-rank table: a name column, N, rank sum and mean rank, all
            /// rendered through the single row template from Part44 and bound to GroupRanks.
            /// </summary>
            internal void Part45()
            {
                // The label is filled from the Y and X quantity names with units, so the header
                // reads in the form Y by X for the current model.
                _20462 = new Table.Column() { Label = "{Model.Y.Quantity.FullNameWithUnits} by {Model.X.Quantity.FullNameWithUnits}", Value = "Name" };
                _20464 = new Table.Column() { Label = "N", Value = "N" };
                // Rank sums are shown to one decimal place and mean ranks to two, as the DP1 and
                // DP2 formats on these two columns set.
                _20466 = new Table.Column() { Label = "Rank sum", Value = "Sum", Format = "DP1" };
                _20468 = new Table.Column() { Label = "Mean rank", Value = "Mean", Format = "DP2" };
                Table table = new Table();
                Table.Row[] rows = new Table.Row[]
                {
                    _20458
                };
                table.Rows = rows;
                Table.Column[] columns = new Table.Column[]
                {
                    _20462,
                    _20464,
                    _20466,
                    _20468
                };
                table.Columns = columns;
                // GroupRanks feeds the table. The only row definition is _20458, whose Name extra
                // value supplies the first column.
                table.Value = "GroupRanks";
                _20456 = table;
                
            }

            /// <summary>
            /// Creates the Wilcoxon W and Z columns and the three notes that Part47 attaches to the
            /// approximate p-value column.
            /// </summary>
            internal void Part46()
            {
                _20472 = new Table.Column() { Label = "W statistic", Value = "W", Format = "DP2" };
                // The Z column is shown only when a normal approximation exists. Part47 gates the
                // two p-value columns on the same member.
                _20474 = new Table.Column() { Label = "Z approximation", Value = "NormalApproximation.Z", Visible = "NormalApproximation != null", Format = "DP2" };
                _20478 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20480 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20482 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                
            }

            /// <summary>
            /// Builds two p-value columns for the Wilcoxon result, approximate and exact, each with
            /// its own selector and a separate set of three notes.
            /// </summary>
            internal void Part47()
            {
                // Both p-value columns read p, but their Visible conditions are opposite. For any
                // result exactly one is shown, and its label tells whether the p came from the
                // normal approximation or is exact.
                Table.Column pValueColumn = new Table.Column() { Label = "p-value", Value = "p", Visible = "NormalApproximation != null" };
                Table.Note[] notes = new Table.Note[]
                {
                    _20478,
                    _20480,
                    _20482
                };
                pValueColumn.Notes = notes;
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                _20476 = pValueColumn;
                // These are new note objects rather than reuses of _20478 to _20482, so each
                // p-value column owns its own notes array.
                _20486 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20488 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20490 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                // This column is shown when NormalApproximation is null, which is the same case in
                // which the Z column in Part46 is hidden.
                Table.Column exactPValueColumn = new Table.Column() { Label = "Exact p-value", Value = "p", Visible = "NormalApproximation == null" };
                Table.Note[] exactNotes = new Table.Note[]
                {
                    _20486,
                    _20488,
                    _20490
                };
                exactPValueColumn.Notes = exactNotes;
                exactPValueColumn.StylesMapName = "Significance";
                exactPValueColumn.Selector = "IsSignificant";
                exactPValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                _20484 = exactPValueColumn;
                
            }

            /// <summary>
            /// Builds the Wilcoxon statistics table and section, then starts the Kruskal-Wallis
            /// group-rank row and name column. It reads the blocks set in Part44 through Part47.
            /// </summary>
            internal void Part48()
            {
                Table table = new Table();
                table.Orientation = Table.Orientations.FixedRowAsColumn;
                Table.Column[] columns = new Table.Column[]
                {
                    _20472,
                    _20474,
                    _20476,
                    _20484
                };
                table.Columns = columns;
                _20470 = table;
                Section section = new Section();
                // Three blocks in display order: the hypothesized difference, the group ranks,
                // then the W, Z and p statistics.
                Block[] blocks = new Block[]
                {
                    _20452,
                    _20456,
                    _20470
                };
                section.All = blocks;
                section.Label = "Wilcoxon-Mann-Whitney test";
                // Unlike the ANOVA and Welch sections, this section sets Value with an
                // as-expression and sets no Visible condition.
                section.Value = "Test as IndependentSamples.WilcoxonMannWhitneyTest";
                _20450 = section;
                // This row has the same shape as _20458 but is a separate object, used by the
                // Kruskal-Wallis rank table built in Part49.
                _20498 = new AdditionalValue() { Name = "Name", Value = "_model.Names" };
                Table.Row row = new Table.Row();
                AdditionalValue[] additionalValues = new AdditionalValue[]
                {
                    _20498
                };
                row.AdditionalValues = additionalValues;
                _20496 = row;
                // Same label expression as the Wilcoxon name column. It becomes the first column
                // of the Kruskal-Wallis rank table.
                _20500 = new Table.Column() { Label = "{Model.Y.Quantity.FullNameWithUnits} by {Model.X.Quantity.FullNameWithUnits}", Value = "Name" };
                
            }

            /// <summary>
            /// Completes the Kruskal-Wallis group-rank table from the row and name column of
            /// Part48, then creates the H statistic column that opens the statistics table.
            /// </summary>
            internal void Part49()
            {
                _20502 = new Table.Column() { Label = "N", Value = "N" };
                _20504 = new Table.Column() { Label = "Rank sum", Value = "Sum", Format = "DP1" };
                _20506 = new Table.Column() { Label = "Mean rank", Value = "Mean", Format = "DP2" };
                Table table = new Table();
                Table.Row[] rows = new Table.Row[]
                {
                    _20496
                };
                table.Rows = rows;
                Table.Column[] columns = new Table.Column[]
                {
                    _20500,
                    _20502,
                    _20504,
                    _20506
                };
                table.Columns = columns;
                // Bound to GroupRanks like the Wilcoxon rank table, with four columns in the same
                // order.
                table.Value = "GroupRanks";
                _20494 = table;
                _20510 = new Table.Column() { Label = "H statistic", Value = "H", Format = "DP2" };
                
            }

            /// <summary>
            /// Creates the chi-square approximation and degrees-of-freedom columns for the
            /// Kruskal-Wallis statistics table, and the three notes for its p-value column.
            /// </summary>
            internal void Part50()
            {
                // Both columns read through X2Approximation; the DF column goes one level deeper,
                // into the distribution of that approximation.
                _20512 = new Table.Column() { Label = "X² approximation", Value = "X2Approximation.X2", Format = "DP2" };
                _20514 = new Table.Column() { Label = "DF", Value = "X2Approximation.X2Distribution.DF" };
                _20518 = new Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _20520 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20522 = new Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                
            }

            /// <summary>
            /// Finishes the Kruskal-Wallis statistics table and section, then gathers all eight
            /// test sections into one section bound to HypothesisTest and creates the first chart
            /// axis.
            /// </summary>
            internal void Part51()
            {
                Table.Column pValueColumn = new Table.Column() { Label = "p-value", Value = "p"};
                Table.Note[] notes = new Table.Note[]
                {
                    _20518,
                    _20520,
                    _20522
                };
                pValueColumn.Notes = notes;
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                _20516 = pValueColumn;
                Table table = new Table();
                table.Orientation = Table.Orientations.FixedRowAsColumn;
                Table.Column[] columns = new Table.Column[]
                {
                    _20510,
                    _20512,
                    _20514,
                    _20516
                };
                table.Columns = columns;
                _20508 = table;
                Section section = new Section();
                // The rank table from Part49 comes before the H, chi-square, DF and p-value
                // statistics.
                Block[] blocks = new Block[]
                {
                    _20494,
                    _20508
                };
                section.All = blocks;
                section.Label = "Kruskal-Wallis test";
                // Bound with an as-expression, with no Visible condition, the same pattern as the
                // Wilcoxon section.
                section.Value = "Test as IndependentSamples.KruskalWallisTest";
                _20492 = section;
                // The local is reused for a new object, while _20492 keeps the Kruskal-Wallis
                // section that was just stored.
                section = new Section();
                // Eight sections in this order. The last four are the ANOVA, Welch, Wilcoxon and
                // Kruskal-Wallis sections built above; the first four come from fields this file
                // reads but does not assign.
                Block[] testBlocks = new Block[]
                {
                    _20314,
                    _20332,
                    _20352,
                    _20382,
                    _20402,
                    _20432,
                    _20450,
                    _20492
                };
                section.All = testBlocks;
                // The gathering section has no label and is bound to HypothesisTest. Part53 then
                // places it inside the Location section.
                section.Value = "HypothesisTest";
                _20312 = section;
                // Part52 uses this axis as the X axis of the scatter plot.
                _20530 = new Chart.ChartCell.ChartCellPlot.Axis();
                
            }

            /// <summary>
            /// Builds the mean-versus-mean scatter chart: one cell holding one plot with X, Y and
            /// right-hand Y axes, and no legend.
            /// </summary>
            internal void Part52()
            {
                _20532 = new Chart.ChartCell.ChartCellPlot.Axis();
                _20534 = new Chart.ChartCell.ChartCellPlot.Axis();
                // Uses _20530 from Part51 as the X axis, so Part51 must run first or XAxis is
                // null.
                _20528 = new Chart.ChartCell.ChartCellPlot() { XAxis = _20530, YAxis = _20532 };
                _20528.YAxisRight = _20534;
                _20528.Legend = Chart.ShowLegend.NoShowLegend;
                _20528.Value = "Plot";
                Chart.ChartCell cell = new Chart.ChartCell();
                cell.Height = 100;
                Chart.ChartCell.ChartCellPlot[] plots = new Chart.ChartCell.ChartCellPlot[]
                {
                    _20528
                };
                cell.Plots = plots;
                _20526 = cell;
                Chart chart = new Chart();
                chart.Root = _20526;
                // The chart is bound to MeanMeanScatterPlot, and its plot reads Plot from there.
                chart.Value = "MeanMeanScatterPlot";
                // Visible is the literal expression true, so this chart has no visibility
                // condition, unlike the test sections.
                chart.Visible = "true";
                _20524 = chart;
                
            }

            /// <summary>
            /// Builds the Location section and starts the Student's t contrast columns.
            /// </summary>
            internal void Part53()
            {
                // Four blocks in order: two from fields set elsewhere, the hypothesis-test section
                // from Part51, then the scatter chart from Part52.
                Section section = new Section();
                Block[] blocks = new Block[]
                {
                    _20266,
                    _20272,
                    _20312,
                    _20524
                };
                section.All = blocks;
                section.Label = "Location";
                section.Value = "Location";
                _20264 = section;
                _20542 = new Table.Column() { Label = "Contrast", Value = "Name" };
                // The estimate and CI columns use VariablePlus1DP, and the SE column uses
                // VariablePlus2DP.
                _20544 = new Table.Column() { Label = "Mean difference", Value = "Parameter.Estimate", Format = "VariablePlus1DP" };
                // The label takes the confidence level and bounds from ParameterEstimate. Span 2
                // matches the databar in Part54, which covers the same CI limits.
                _20546 = new Table.Column() { Label = "Individual {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2 };
                _20548 = new Table.Column() { Label = "SE", Value = "Parameter.SE", Format = "VariablePlus2DP" };
                
            }

            /// <summary>
            /// Creates the Student's t CI databar and p-value column, each driven by the contrast
            /// significance selector.
            /// </summary>
            internal void Part54()
            {
                // The databar draws the CI limits and is styled by
                // HypothesisTest.IsSignificantContrast, under the same NaN and significance-level
                // guard as the p-value column.
                Table.ColumnDatabar databar = new Table.ColumnDatabar() { Value = "Parameter.CI.Limits", Span = 2, StylesMapName = "Significance", Selector = "HypothesisTest.IsSignificantContrast", SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified" };
                _20550 = databar;
                _20554 = new Table.Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _20556 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20558 = new Table.Note() { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };
                // Shown only when HypothesisTest is not null. The notes and selector here prefix
                // HypothesisTest and Test, unlike the per-test tables, because this table is bound
                // to Contrasts.
                Table.Column pValueColumn = new Table.Column() { Label = "p-value", Value = "Test.p", Visible = "HypothesisTest != null" };
                Table.Note[] notes = new Table.Note[]
                {
                    _20554,
                    _20556,
                    _20558
                };
                pValueColumn.Notes = notes;
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
                pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                _20552 = pValueColumn;
                
            }

            /// <summary>
            /// Completes the Student's t contrast table and section, then starts the Hodges-Lehmann
            /// columns for the Wilcoxon comparisons.
            /// </summary>
            internal void Part55()
            {
                Table table = new Table();
                table.Format = "Model.Y.Quantity.Format";
                Table.Column[] columns = new Table.Column[]
                {
                    _20542,
                    _20544,
                    _20546,
                    _20548,
                    _20550,
                    _20552
                };
                table.Columns = columns;
                table.Value = "Contrasts";
                _20540 = table;
                Section section = new Section();
                Block[] blocks = new Block[]
                {
                    _20540
                };
                section.All = blocks;
                section.Label = "Student's t individual comparisons";
                section.Value = "MultipleComparisons";
                // Each of the three contrast sections binds to MultipleComparisons and is
                // separated by its Method condition: StudentT, Wilcoxon or TukeyKramer.
                section.Visible = "Method == StudentT";
                _20538 = section;
                _20564 = new Table.Column() { Label = "Contrast", Value = "Name" };
                _20566 = new Table.Column() { Label = "Hodges-Lehmann location shift", Value = "Parameter.Estimate", Format = "VariablePlus1DP" };
                // Unlike the Student's t label, this CI label omits ConfidenceBounds.
                _20568 = new Table.Column() { Label = "Individual {ParameterEstimate.ConfidenceLevel} CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2 };
                
            }

            /// <summary>
            /// Creates the Wilcoxon contrast databar, notes and p-value column, with the same
            /// settings as Part54.
            /// </summary>
            internal void Part56()
            {
                _20570 = new Table.ColumnDatabar() { Value = "Parameter.CI.Limits", Span = 2, StylesMapName = "Significance", Selector = "HypothesisTest.IsSignificantContrast", SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified" };
                _20574 = new Table.Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _20576 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20578 = new Table.Note() { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };
                Table.Column pValueColumn = new Table.Column() { Label = "p-value", Value = "Test.p", Visible = "HypothesisTest != null"};
                Table.Note[] notes = new Table.Note[]
                {
                    _20574,
                    _20576,
                    _20578
                };
                pValueColumn.Notes = notes;
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
                pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                _20572 = pValueColumn;
                
            }

            /// <summary>
            /// Completes the Wilcoxon contrast table and section, then starts the Tukey-Kramer
            /// contrast columns.
            /// </summary>
            internal void Part57()
            {
                Table table = new Table();
                table.Format = "Model.Y.Quantity.Format";
                // Five columns: this table has no SE column, unlike the Student's t and
                // Tukey-Kramer tables.
                Table.Column[] columns = new Table.Column[]
                {
                    _20564,
                    _20566,
                    _20568,
                    _20570,
                    _20572
                };
                table.Columns = columns;
                table.Value = "Contrasts";
                _20562 = table;
                Section section = new Section();
                Block[] blocks = new Block[]
                {
                    _20562
                };
                section.All = blocks;
                section.Label = "Wilcoxon-Mann-Whitney individual comparisons";
                section.Value = "MultipleComparisons";
                section.Visible = "Method == Wilcoxon";
                _20560 = section;
                _20584 = new Table.Column() { Label = "Contrast", Value = "Name" };
                _20586 = new Table.Column() { Label = "Mean difference", Value = "Parameter.Estimate", Format = "VariablePlus1DP" };
                // Labelled Simultaneous rather than Individual, which separates the Tukey-Kramer
                // intervals from the Student's t intervals in the report.
                _20588 = new Table.Column() { Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2 };
                
            }

            /// <summary>
            /// Creates the Tukey-Kramer SE column, CI databar and the three notes that Part59
            /// attaches to its p-value column.
            /// </summary>
            internal void Part58()
            {
                _20590 = new Table.Column() { Label = "SE", Value = "Parameter.SE", Format = "VariablePlus2DP" };
                Table.ColumnDatabar databar = new Table.ColumnDatabar() { Value = "Parameter.CI.Limits", Span = 2, StylesMapName = "Significance", Selector = "HypothesisTest.IsSignificantContrast", SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified" };
                _20592 = databar;
                _20596 = new Table.Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _20598 = new Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };
                _20600 = new Table.Note() { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };
                
            }

            /// <summary>
            /// Completes the Tukey-Kramer contrast table and section, then creates the first two
            /// columns of another Hodges-Lehmann contrast table.
            /// </summary>
            internal void Part59()
            {
                Table.Column pValueColumn = new Table.Column() { Label = "p-value", Value = "Test.p", Visible = "HypothesisTest != null" };
                Table.Note[] notes = new Table.Note[]
                {
                    _20596,
                    _20598,
                    _20600
                };
                pValueColumn.Notes = notes;
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
                pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                _20594 = pValueColumn;
                Table table = new Table();
                table.Format = "Model.Y.Quantity.Format";
                // Six columns, the same layout as the Student's t table, drawn from Part57 and
                // Part58.
                Table.Column[] columns = new Table.Column[]
                {
                    _20584,
                    _20586,
                    _20588,
                    _20590,
                    _20592,
                    _20594
                };
                table.Columns = columns;
                table.Value = "Contrasts";
                _20582 = table;
                Section section = new Section();
                Block[] blocks = new Block[]
                {
                    _20582
                };
                section.All = blocks;
                section.Label = "Tukey-Kramer all pairs comparisons";
                section.Value = "MultipleComparisons";
                section.Visible = "Method == TukeyKramer";
                _20580 = section;
                // These two columns are only created and stored in fields here; this method does
                // not place them in any table.
                _20606 = new Table.Column() { Label = "Contrast", Value = "Name" };
                _20608 = new Table.Column() { Label = "Hodges-Lehmann location shift", Value = "Parameter.Estimate", Format = "VariablePlus1DP" };
                
            }
        }
    }
}
