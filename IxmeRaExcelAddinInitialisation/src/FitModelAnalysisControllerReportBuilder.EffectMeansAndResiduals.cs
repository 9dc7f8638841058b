/*
 * Defines part of a report layout: a Hsu contrast table and a Scheffé contrast table, a mean-mean
 * chart, the per-term and Effect Means sections, and a Residuals section with residual plots,
 * normality tests and an autocorrelation test. Each Part method creates Column, Note, Table,
 * Chart, ChartCell or Section objects and stores them in numbered fields of the builder. Later
 * methods gather those fields into arrays inside parent blocks. Because an array holds the
 * references the fields have when it is built, later methods depend on fields set by earlier ones;
 * for example, Part44 reads the columns set in Part42 and Part43. The Value, Visible, Selector and
 * Label strings are data paths and expressions, some with {placeholders}, for the report engine.
 */
namespace IxmeRa.ExcelAddin.Initialisation {
    using System;
    using IxmeRa.Analyses;
    using static IxmeRa.Analyses.ReportDefinition.Table;
    using static IxmeRa.Analyses.ReportDefinition.Chart;
    using IxmeRa.Statistics;
    using static IxmeRa.Analyses.ReportDefinition;

    public partial class Initialisation : Addin.IInitialisation {

        private sealed partial class FitModelAnalysisControllerReportBuilder {

            /// <summary>
            /// Creates five of the seven Hsu table columns. Part44 puts them, in this order, ahead
            /// of the databar and p-value columns that Part43 builds.
            /// </summary>
            internal void Part42() {
                _50434 = new Column() { Label = "Hsu with best Contrast", Value = "Name" };
                // The two mean-difference columns read the same Parameter.Estimate value. They
                // differ only in label and in a Visible expression that compares Details.Best with
                // Largest or with Smallest. Both stay in the table, so changing one label without
                // its condition would mislabel the estimate.
                _50436 = new Column() { Label = "Mean difference (largest)", Value = "Parameter.Estimate", Visible = "Details.Best==Largest", Format = "VariablePlus1DP" };
                _50438 = new Column() { Label = "Mean difference (smallest)", Value = "Parameter.Estimate", Visible = "Details.Best==Smallest", Format = "VariablePlus1DP" };
                // The braces in the label are filled from ParameterEstimate.ConfidenceLevel and
                // ConfidenceBounds. Span = 2 matches the two-wide databar over Parameter.CI.Limits
                // from Part43.
                _50440 = new Column() { Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2 };
                _50442 = new Column() { Label = "SE", Value = "Parameter.SE", Format = "VariablePlus2DP" };
            }

            /// <summary>
            /// Builds the Hsu databar and p-value columns and the three notes the p-value column
            /// carries. Both columns get the same StylesMapName, Selector and SelectorAppliesWhen
            /// strings, so their Significance styling is keyed on one expression.
            /// </summary>
            internal void Part43() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                // The five properties are set through the Column view of the databar, and the
                // databar is stored in _50444 only after they are all set. Its SelectorAppliesWhen
                // expression tests that Test.p is not NaN and that a significance level is
                // specified.
                ColumnDatabar databar = new ColumnDatabar();
                ((Column)databar).Value = "Parameter.CI.Limits";
                ((Column)databar).Span = 2;
                ((Column)databar).StylesMapName = "Significance";
                ((Column)databar).Selector = "HypothesisTest.IsSignificantContrast";
                ((Column)databar).SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                builder._50444 = databar;
                // The hypotheses note has no SelectorIndex. The reject note carries SelectorIndex
                // 1 and the do-not-reject note carries 0.
                _50448 = new Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _50450 = new Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };
                _50452 = new Note() { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Column pValueColumn = new Column();
                pValueColumn.Label = "p-value";
                pValueColumn.Value = "Test.p";
                // Only the p-value column has a Visible condition, which requires HypothesisTest
                // to be non-null; the databar has none.
                pValueColumn.Visible = "HypothesisTest != null";
                // The array takes the current references in _50448, _50450 and _50452, so those
                // fields must be assigned above. Reassigning a field later would not change this
                // column.
                pValueColumn.Notes = new Note[] {
                    _50448,
                    _50450,
                    _50452};
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
                pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                builder2._50446 = pValueColumn;
            }

            /// <summary>
            /// Assembles the seven-column Hsu table and wraps it in its own section. This must run
            /// after Part42 and Part43: any of _50434 to _50446 still unset at this point would
            /// leave a null slot in the column array.
            /// </summary>
            internal void Part44() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Table table = new Table();
                // The table Format is a path to the response quantity's format, not a fixed name
                // like the column Format strings.
                table.Format = "Model.Y.Quantity.Format";
                table.Columns = new Column[] {
                    _50434,
                    _50436,
                    _50438,
                    _50440,
                    _50442,
                    _50444,
                    _50446};
                ((Block)table).Value = "Contrasts";
                builder._50432 = table;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50432};
                ((Block)section).Value = "Comparisons as IndependentSamples.HsuMCB";
                // The section binds through the "as" form to IndependentSamples.HsuMCB. The
                // Scheffé section in Part46 uses the same form with ScheffeACC.
                builder2._50430 = section;
                // Starts the Scheffé columns. This table has a single Mean difference column with
                // no Visible condition, so it ends up with six columns against the Hsu table's
                // seven.
                _50458 = new Column() { Label = "Scheffé Contrast", Value = "Name" };
                _50460 = new Column() { Label = "Mean difference", Value = "Parameter.Estimate", Format = "VariablePlus1DP" };
                _50462 = new Column() { Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2 };
            }

            /// <summary>
            /// Finishes the Scheffé SE column and builds its databar and notes, mirroring Part43
            /// but writing to separate fields. The Scheffé and Hsu tables therefore share no column
            /// or note objects.
            /// </summary>
            internal void Part45() {
                _50464 = new Column() { Label = "SE", Value = "Parameter.SE", Format = "VariablePlus2DP" };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ColumnDatabar databar = new ColumnDatabar();
                ((Column)databar).Value = "Parameter.CI.Limits";
                ((Column)databar).Span = 2;
                ((Column)databar).StylesMapName = "Significance";
                ((Column)databar).Selector = "HypothesisTest.IsSignificantContrast";
                ((Column)databar).SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                // Part46 places this databar between the SE and p-value columns.
                builder._50466 = databar;
                // Part46 reads these three notes for the Scheffé p-value column.
                _50470 = new Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
                _50472 = new Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };
                _50474 = new Note() { Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };
            }

            /// <summary>
            /// Builds the Scheffé p-value column, table and section. It then creates two of the
            /// mean-mean chart's three axes; Part47 adds the third axis and the plot.
            /// </summary>
            internal void Part46() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Column pValueColumn = new Column();
                pValueColumn.Label = "p-value";
                pValueColumn.Value = "Test.p";
                pValueColumn.Visible = "HypothesisTest != null";
                pValueColumn.Notes = new Note[] {
                    _50470,
                    _50472,
                    _50474};
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
                pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                builder._50468 = pValueColumn;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Table table = new Table();
                table.Format = "Model.Y.Quantity.Format";
                // The array order is the column order: contrast name, mean difference, CI, SE,
                // databar, p-value.
                table.Columns = new Column[] {
                    _50458,
                    _50460,
                    _50462,
                    _50464,
                    _50466,
                    _50468};
                ((Block)table).Value = "Contrasts";
                builder2._50456 = table;
                Initialisation.FitModelAnalysisControllerReportBuilder builder3 = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50456};
                ((Block)section).Value = "Comparisons as IndependentSamples.ScheffeACC";
                builder3._50454 = section;
                // These axes carry no settings. Part47's plot initialiser reads them, so they must
                // exist before Part47 runs.
                _50482 = new ChartCell.ChartCellPlot.Axis();
                _50484 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Completes the mean-mean chart and builds the per-term effect section. That section
            /// holds eight blocks: five assigned before this method runs, then the Hsu section, the
            /// Scheffé section and this chart.
            /// </summary>
            internal void Part47() {
                _50486 = new ChartCell.ChartCellPlot.Axis();
                // This plot sets a Legend of ShowLegend.Automatic and takes its data from
                // MeanMeanPlot. It is the only plot here to set either property.
                _50480 = new ChartCell.ChartCellPlot() { XAxis = _50482, YAxis = _50484, YAxisRight = _50486, Legend = ShowLegend.Automatic, Value = "MeanMeanPlot" };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                // The cell gets a fixed 300 by 300 size. The residual cells instead set Height
                // alone or AspectRatio.
                cell.Width = 300;
                cell.Height = 300;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50480};
                builder._50478 = cell;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Chart chart = new Chart() { Root = _50478 };
                ((Block)chart).Visible = "true";
                builder2._50476 = chart;
                Initialisation.FitModelAnalysisControllerReportBuilder builder3 = this;
                Section section = new Section();
                // The array order is the block order in the section. _50344, _50356, _50364,
                // _50386 and _50408 are read as they stand, so they must be assigned before this
                // call.
                section.All = new Block[] {
                    _50344,
                    _50356,
                    _50364,
                    _50386,
                    _50408,
                    _50430,
                    _50454,
                    _50476};
                ((Block)section).Label = "{Term.Quantity.Name} Effect";
                ((Block)section).Value = "TermDetails";
                // The section label takes the term's quantity name from its placeholder, and the
                // section binds to TermDetails.
                builder3._50342 = section;
            }

            /// <summary>
            /// Wraps the term section in a bare outer section and builds the Effect Means section.
            /// It then creates the three axes for the residual plot in Part49.
            /// </summary>
            internal void Part48() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50342};
                // This wrapper sets neither Label nor Value; its only content is _50342.
                builder._50340 = section;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                section = new Section();
                // _50278, _50308 and _50324 come before _50340 and must already be assigned when
                // this runs.
                section.All = new Block[] {
                    _50278,
                    _50308,
                    _50324,
                    _50340};
                ((Block)section).Label = "Effect Means";
                ((Block)section).Value = "TermEffectMeans";
                builder2._50276 = section;
                _50498 = new ChartCell.ChartCellPlot.Axis();
                _50500 = new ChartCell.ChartCellPlot.Axis();
                _50502 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the residual plot chart: a single cell bound to Plot, 220 high, inside a
            /// chart bound to ResidualPlot. It then starts the histogram axes.
            /// </summary>
            internal void Part49() {
                // No Orientation is set here, unlike the histogram and normal plots, which use
                // North.
                _50496 = new ChartCell.ChartCellPlot() { XAxis = _50498, YAxis = _50500, YAxisRight = _50502 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                cell.Value = "Plot";
                cell.Height = 220;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50496};
                builder._50494 = cell;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Chart chart = new Chart() { Root = _50494 };
                ((Block)chart).Value = "ResidualPlot";
                // GapAfter is false. Part54 places this chart directly before the flow-layout
                // chart _50504 in the same section.
                chart.GapAfter = false;
                builder2._50492 = chart;
                _50512 = new ChartCell.ChartCellPlot.Axis();
                _50514 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the histogram cell, 150 high with North orientation, and starts the axes for
            /// the normal plot in Part51.
            /// </summary>
            internal void Part50() {
                _50516 = new ChartCell.ChartCellPlot.Axis();
                _50510 = new ChartCell.ChartCellPlot() { XAxis = _50512, YAxis = _50514, YAxisRight = _50516, Orientation = Orientation.North };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                cell.Value = "Histogram.Plot";
                cell.Height = 150;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50510};
                // This cell is first in the flow layout that Part53 builds.
                builder._50508 = cell;
                _50522 = new ChartCell.ChartCellPlot.Axis();
                _50524 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the normal plot cell with the same height and orientation as the histogram;
            /// only its Value path differs.
            /// </summary>
            internal void Part51() {
                _50526 = new ChartCell.ChartCellPlot.Axis();
                _50520 = new ChartCell.ChartCellPlot() { XAxis = _50522, YAxis = _50524, YAxisRight = _50526, Orientation = Orientation.North };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                cell.Value = "NormalPlot.Plot";
                cell.Height = 150;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50520};
                builder._50518 = cell;
                _50532 = new ChartCell.ChartCellPlot.Axis();
                _50534 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the sequence plot cell at height 150 with no Orientation set, then starts the
            /// lag plot axes.
            /// </summary>
            internal void Part52() {
                _50536 = new ChartCell.ChartCellPlot.Axis();
                _50530 = new ChartCell.ChartCellPlot() { XAxis = _50532, YAxis = _50534, YAxisRight = _50536 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                cell.Value = "SequencePlot.Plot";
                cell.Height = 150;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50530};
                builder._50528 = cell;
                _50542 = new ChartCell.ChartCellPlot.Axis();
                _50544 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the lag plot cell, then the flow layout that holds all four 150-high residual
            /// cells.
            /// </summary>
            internal void Part53() {
                _50546 = new ChartCell.ChartCellPlot.Axis();
                _50540 = new ChartCell.ChartCellPlot() { XAxis = _50542, YAxis = _50544, YAxisRight = _50546 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                cell.Value = "LagPlot.Plot";
                cell.Height = 150;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50540};
                builder._50538 = cell;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                ChartCellFlowLayout layout = new ChartCellFlowLayout();
                // BreakAt is 2 for the four cells listed below.
                layout.BreakAt = 2;
                // The order here, histogram, normal, sequence then lag, is the order in which the
                // layout receives the cells.
                layout.Cells = new ChartCell[] {
                    _50508,
                    _50518,
                    _50528,
                    _50538};
                builder2._50506 = layout;
                // This chart's Root is the flow layout, not a single ChartCell. Root therefore
                // accepts both types, as Part47 and Part49 pass ChartCell.
                _50504 = new Chart() { Root = _50506 };
            }

            /// <summary>
            /// Groups the two residual charts in a section with no Label or Value. It then starts
            /// the Shapiro-Wilk table with its W column and notes.
            /// </summary>
            internal void Part54() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50492,
                    _50504};
                builder._50490 = section;
                _50554 = new Column() { Label = "W statistic", Value = "W", Format = "DP2" };
                // These paths drop the HypothesisTest prefix used by the contrast notes, matching
                // the bare p, IsSignificant and SignificanceLevel paths in the Part55 column.
                _50558 = new Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _50560 = new Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _50562 = new Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
            }

            /// <summary>
            /// Builds the Shapiro-Wilk p-value column, its vertical two-column table and its
            /// section, then starts the Anderson-Darling column and first note.
            /// </summary>
            internal void Part55() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Column pValueColumn = new Column();
                pValueColumn.Label = "p-value";
                // Unlike the contrast p-value columns, this column has no Visible condition.
                pValueColumn.Value = "p";
                pValueColumn.Notes = new Note[] {
                    _50558,
                    _50560,
                    _50562};
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                builder._50556 = pValueColumn;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Table table = new Table();
                // Vertical orientation is set on each normality table; the contrast and
                // autocorrelation tables leave it unset.
                table.Orientation = Table.Orientations.Vertical;
                table.Columns = new Column[] {
                    _50554,
                    _50556};
                builder2._50552 = table;
                Initialisation.FitModelAnalysisControllerReportBuilder builder3 = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50552};
                ((Block)section).Label = "Shapiro-Wilk test";
                ((Block)section).Value = "Test as Normality.ShapiroWilkTest";
                // The section binds through the "as" form to Normality.ShapiroWilkTest.
                builder3._50550 = section;
                _50568 = new Column() { Label = "A² statistic", Value = "A2", Format = "DP2" };
                _50572 = new Note() { Text = "{Hypotheses.H0H1Interleaved}" };
            }

            /// <summary>
            /// Finishes the Anderson-Darling notes, p-value column, vertical table and section, in
            /// the same shape as the Shapiro-Wilk block.
            /// </summary>
            internal void Part56() {
                _50574 = new Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _50576 = new Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Column pValueColumn = new Column();
                pValueColumn.Label = "p-value";
                pValueColumn.Value = "p";
                pValueColumn.Notes = new Note[] {
                    _50572,
                    _50574,
                    _50576};
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                builder._50570 = pValueColumn;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Table table = new Table();
                table.Orientation = Table.Orientations.Vertical;
                table.Columns = new Column[] {
                    _50568,
                    _50570};
                builder2._50566 = table;
                Initialisation.FitModelAnalysisControllerReportBuilder builder3 = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50566};
                ((Block)section).Label = "Anderson-Darling test";
                ((Block)section).Value = "Test as Normality.AndersonDarlingTest";
                builder3._50564 = section;
            }

            /// <summary>
            /// Builds the Kolmogorov-Smirnov D column, notes and p-value column; Part58 puts them
            /// into a table.
            /// </summary>
            internal void Part57() {
                _50582 = new Column() { Label = "D statistic", Value = "D", Format = "DP2" };
                _50586 = new Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _50588 = new Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _50590 = new Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Column pValueColumn = new Column();
                pValueColumn.Label = "p-value";
                pValueColumn.Value = "p";
                pValueColumn.Notes = new Note[] {
                    _50586,
                    _50588,
                    _50590};
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                builder._50584 = pValueColumn;
            }

            /// <summary>
            /// Builds the Kolmogorov-Smirnov table and section and the Normality section over all
            /// three tests. It then starts the autocorrelation columns.
            /// </summary>
            internal void Part58() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Table table = new Table();
                table.Orientation = Table.Orientations.Vertical;
                table.Columns = new Column[] {
                    _50582,
                    _50584};
                builder._50580 = table;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50580};
                ((Block)section).Label = "Kolmogorov-Smirnov test";
                ((Block)section).Value = "Test as Normality.KolmogorovSmirnovTest";
                builder2._50578 = section;
                Initialisation.FitModelAnalysisControllerReportBuilder builder3 = this;
                section = new Section();
                // The tests appear in this order: Shapiro-Wilk, Anderson-Darling,
                // Kolmogorov-Smirnov.
                section.All = new Block[] {
                    _50550,
                    _50564,
                    _50578};
                ((Block)section).Label = "Normality";
                ((Block)section).Value = "NormalityHypothesisTest";
                builder3._50548 = section;
                // Lag uses DP0 and rho uses SF4, while the test statistics use DP2.
                _50596 = new Column() { Label = "Lag", Value = "Lag", Format = "DP0" };
                _50598 = new Column() { Label = "Auto-correlation", Value = "rho", Format = "SF4" };
            }

            /// <summary>
            /// Builds the Durbin-Watson statistic column and the p-value column with its notes, for
            /// the autocorrelation table in Part60.
            /// </summary>
            internal void Part59() {
                _50600 = new Column() { Label = "Durbin-Watson statistic", Value = "DW", Format = "DP2" };
                _50604 = new Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _50606 = new Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _50608 = new Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Column pValueColumn = new Column();
                pValueColumn.Label = "p-value";
                pValueColumn.Value = "p";
                pValueColumn.Notes = new Note[] {
                    _50604,
                    _50606,
                    _50608};
                pValueColumn.StylesMapName = "Significance";
                pValueColumn.Selector = "IsSignificant";
                pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                builder._50602 = pValueColumn;
            }

            /// <summary>
            /// Builds the four-column autocorrelation table bound to Tests and its section. It then
            /// builds the Residuals section over plots, normality and autocorrelation, in that
            /// order.
            /// </summary>
            internal void Part60() {
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                Table table = new Table();
                table.Columns = new Column[] {
                    _50596,
                    _50598,
                    _50600,
                    _50602};
                ((Block)table).Value = "Tests";
                builder._50594 = table;
                Initialisation.FitModelAnalysisControllerReportBuilder builder2 = this;
                Section section = new Section();
                section.All = new Block[] {
                    _50594};
                ((Block)section).Label = "Autocorrelation";
                ((Block)section).Value = "AutocorrelationHypothesisTest";
                builder2._50592 = section;
                Initialisation.FitModelAnalysisControllerReportBuilder builder3 = this;
                section = new Section();
                // _50490 comes from Part54, _50548 from Part58 and _50592 from just above, so
                // those methods must run first.
                section.All = new Block[] {
                    _50490,
                    _50548,
                    _50592};
                ((Block)section).Label = "Residuals";
                ((Block)section).Value = "Residuals";
                builder3._50488 = section;
                // These axes are read by the plot in Part61.
                _50618 = new ChartCell.ChartCellPlot.Axis();
                _50620 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds a chart with one cell bound to Plot and sized by AspectRatio 1.5 rather than
            /// Height, then creates the first axis for Part62.
            /// </summary>
            internal void Part61() {
                _50622 = new ChartCell.ChartCellPlot.Axis();
                _50616 = new ChartCell.ChartCellPlot() { XAxis = _50618, YAxis = _50620, YAxisRight = _50622 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                cell.Value = "Plot";
                cell.AspectRatio = 1.5;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50616};
                builder._50614 = cell;
                _50612 = new Chart() { Root = _50614 };
                _50634 = new ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the IndexOutlierPlot cell with AspectRatio 2.5, stores it in _50630 and
            /// creates one axis.
            /// </summary>
            internal void Part62() {
                _50636 = new ChartCell.ChartCellPlot.Axis();
                _50638 = new ChartCell.ChartCellPlot.Axis();
                _50632 = new ChartCell.ChartCellPlot() { XAxis = _50634, YAxis = _50636, YAxisRight = _50638 };
                Initialisation.FitModelAnalysisControllerReportBuilder builder = this;
                ChartCell cell = new ChartCell();
                cell.Value = "IndexOutlierPlot";
                cell.AspectRatio = 2.5;
                cell.Plots = new ChartCell.ChartCellPlot[] {
                    _50632};
                builder._50630 = cell;
                _50644 = new ChartCell.ChartCellPlot.Axis();
            }
        }
    }
}
