/*
 * Builds part of a report definition for a diagnostic performance analysis as a tree of sections,
 * tables, crosstabs and charts, with each node stored in a field of the enclosing builder. The
 * PartN methods form a chain. Most of them create leaf objects such as columns, notes, axes, rows
 * or dimensions and store them in fields. A later method reads those fields into arrays to
 * assemble tables, crosstabs and charts, and places those in sections, which are then nested in
 * parent sections. An array initializer captures each field's reference at the moment it runs, so
 * the methods rely on being called in increasing order of their numbers. The finished tree covers
 * frequencies, the ROC curve with AUC estimates and comparisons, and a decision-threshold branch
 * with plots, costs, predictions and the optimal threshold.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{

    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {

        #region Private class

        private sealed partial class DiagnosticPerformanceAnalysisControllerReportBuilder
        {

            /// <summary>
            /// Finishes the frequencies branch: a crosstab over Model.State, a plots section
            /// holding it, and the Frequencies section that wraps _100006 together with the plots
            /// section. The method reads _100036, _100038 and _100006 but does not assign them, so
            /// they must already hold their objects. An unassigned reference field is null and
            /// would go into the arrays as null. The axis created at the end is the first of the
            /// three that Part4 uses.
            /// </summary>
            internal void Part3()
            {
                // Created first because the crosstab below reads it as its Columns dimension.
                _100040 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "ColumnTotals" };

                // Alias for this, so crosstabOwner._100034 is the same field as this._100034, and
                // later lines and PartN methods see the assignment.
                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder crosstabOwner = this;

                // Value is set through a cast to Block, so the assignment targets the member
                // declared on Block rather than any same-named member on Crosstab.
                IxmeRa.Analyses.ReportDefinition.Crosstab crosstab = new IxmeRa.Analyses.ReportDefinition.Crosstab();
                // The one-element array copies the reference that _100036 holds now, so a later
                // reassignment of that field does not change this crosstab.
                crosstab.Cells = (new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[] {_100036});
                ((IxmeRa.Analyses.ReportDefinition.Block)crosstab).Value = "Model.State";
                crosstab.Rows = _100038;
                crosstab.Columns = _100040;
                crosstabOwner._100034 = crosstab;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section plotsSection = new IxmeRa.Analyses.ReportDefinition.Section();
                // The plots section shows only when a dot plot or a histogram exists. Part6 builds
                // a counts section whose condition is this one's negation, with a Descriptives
                // prefix and a null check on Descriptives added.
                plotsSection.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100034});
                ((IxmeRa.Analyses.ReportDefinition.Block)plotsSection).Visible = "UnivariatePlot.DotPlot!=null or FrequencyDistribution.Histogram!=null";
                sectionOwner._100032 = plotsSection;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder descriptivesOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section descriptivesSection = new IxmeRa.Analyses.ReportDefinition.Section();
                // Array order puts _100006 ahead of the plots section, which was stored in _100032
                // just above.
                descriptivesSection.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100006, _100032});
                ((IxmeRa.Analyses.ReportDefinition.Block)descriptivesSection).Label = "Frequencies";
                ((IxmeRa.Analyses.ReportDefinition.Block)descriptivesSection).Value = "Descriptives";
                descriptivesOwner._100004 = descriptivesSection;
                // Created here rather than with its sibling axes in Part4. Part4 uses it as the X
                // axis, so Part3 must run first.
                _100052 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the ROC chart. Three axes form a plot with its legend at the top left, the
            /// plot goes in a cell 300 wide, and the cell becomes the chart's Root. The chart is
            /// stored in _100046, which Part5 reads.
            /// </summary>
            internal void Part4()
            {
                _100054 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

                _100056 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

                // XAxis takes _100052 from Part3. If Part3 has not run, that field is still null
                // and so is this plot's X axis.
                _100050 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _100052, YAxis = _100054, YAxisRight = _100056, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.TopLeft };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder cellOwner = this;

                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Value = "";
                // Only Width is set here. The decision-plot cell in Part14 sets Height 200 and no
                // Width.
                cell.Width = 300;
                cell.Plots = (new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_100050});
                cellOwner._100048 = cell;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder chartOwner = this;

                // Root attaches the whole cell and plot subtree to the chart, and the chart's
                // Value is then set through the Block cast.
                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart() { Root = _100048 };
                ((IxmeRa.Analyses.ReportDefinition.Block)chart).Value = "ROCPlot";
                chartOwner._100046 = chart;
            }

            /// <summary>
            /// Wraps the ROC chart in a ROCPlot section (_100044). It then builds a crosstab of N
            /// over Model.State, with row totals and rows labelled by the column quantity's full
            /// name. Part6 places that crosstab in a conditional section.
            /// </summary>
            internal void Part5()
            {
                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100046});
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "ROCPlot";
                sectionOwner._100044 = section;
                // Each cell shows N, using format DP0.
                _100062 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell() { Value = "N", Format = "DP0" };

                // The Label is a braced placeholder template, the same form used in the CI and
                // p-value labels below.
                _100064 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Totals = "RowTotals", Label = "{ColumnQuantity.FullName}" };

                // Same Levels setting as _100040 in Part3, but a new object, so the two crosstabs
                // never share a dimension instance.
                _100066 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "ColumnTotals" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder crosstabOwner = this;

                IxmeRa.Analyses.ReportDefinition.Crosstab crosstab = new IxmeRa.Analyses.ReportDefinition.Crosstab();
                crosstab.Cells = (new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[] {_100062});
                ((IxmeRa.Analyses.ReportDefinition.Block)crosstab).Value = "Model.State";
                crosstab.Rows = _100064;
                crosstab.Columns = _100066;
                crosstabOwner._100060 = crosstab;
            }

            /// <summary>
            /// Places the counts crosstab in the conditional section _100058 and starts the AUC
            /// table columns: name, AUC estimate, confidence interval and SE. Part7 adds the Z and
            /// p-value columns, and Part8 assembles the table.
            /// </summary>
            internal void Part6()
            {
                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                // The section's condition holds when Descriptives is null, or when neither a dot
                // plot nor a histogram exists. For example, with Descriptives present and a
                // histogram present, it is false, while the Part3 plots condition is true.
                section.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100060});
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Visible = "Descriptives==null or (Descriptives.UnivariatePlot.DotPlot==null and Descriptives.FrequencyDistribution.Histogram==null)";
                sectionOwner._100058 = section;
                // The only column here with no Label; it is bound to Name.
                _100072 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Value = "Name" };

                _100074 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "AUC", Value = "Estimate.Estimate", Format = "DP3" };

                // The label joins the confidence level and bounds placeholders before "CI". Span =
                // 2 lets the single CI value occupy two columns.
                _100076 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Estimate.CI", Format = "DP3", Span = 2 };

                // Uses format DP4, where the estimate and CI columns use DP3.
                _100078 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "SE", Value = "Estimate.SE", Format = "DP4" };
            }

            /// <summary>
            /// Adds the Z column and the p-value column with its three notes: one
            /// interleaved-hypotheses note without a SelectorIndex, and two outcome notes paired by
            /// SelectorIndex. The column is stored in _100082 for Part8.
            /// </summary>
            internal void Part7()
            {
                _100080 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Z statistic", Value = "Test.Z", Format = "DP2" };

                _100084 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };

                // SelectorIndex 1 pairs with the reject text (discrimination), and SelectorIndex 0
                // below pairs with the do-not-reject text (no discrimination).
                _100086 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis (discrimination) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };

                _100088 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis (no discrimination) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder columnOwner = this;

                // The Selector names HypothesisTest.IsSignificant and uses the Significance style
                // map. SelectorAppliesWhen is false when p is NaN or no significance level is
                // specified.
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "p-value";
                column.Value = "Test.p";
                column.Notes = (new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_100084, _100086, _100088});
                column.StylesMapName = "Significance";
                column.Selector = "HypothesisTest.IsSignificant";
                column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                columnOwner._100082 = column;
            }

            /// <summary>
            /// Assembles the six-column AUC table and wraps it in section _100068. It then builds
            /// the ROC Curve section _100042 from the ROCPlot, counts and AUC sections, and starts
            /// the comparisons columns used in Part12.
            /// </summary>
            internal void Part8()
            {
                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                // Column order follows the array: name, AUC and CI, SE (all from Part6), then Z
                // and p-value (from Part7).
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100072, _100074, _100076, _100078, _100080, _100082});
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "AUCs";
                tableOwner._100070 = table;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100070});
                // Unlike its siblings, this section has neither a Label nor a Value.
                sectionOwner._100068 = section;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder rocOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section rocSection = new IxmeRa.Analyses.ReportDefinition.Section();
                // Order: the ROC plot, then the conditionally visible counts section, then the AUC
                // table section.
                rocSection.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100044, _100058, _100068});
                ((IxmeRa.Analyses.ReportDefinition.Block)rocSection).Label = "ROC Curve";
                ((IxmeRa.Analyses.ReportDefinition.Block)rocSection).Value = "AUC";
                rocOwner._100042 = rocSection;

                // First comparisons columns: the contrast name and the estimated difference. Part9
                // through Part12 add the rest.
                _100094 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Contrast", Value = "Name" };

                _100096 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Difference", Value = "Difference.Estimate", Format = "DP3" };
            }

            /// <summary>
            /// Adds the CI and SE of the difference, plus three Z columns switched by
            /// HypothesisTest.HypothesesIndex. Test.Z shows for any index other than 1. Test.Hl.Z
            /// and Test.Hu.Z show for index 1, and their labels name the two one-sided nulls.
            /// </summary>
            internal void Part9()
            {
                _100098 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Difference.CI", Format = "DP3", Span = 2 };

                _100100 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "SE", Value = "Difference.SE", Format = "DP4" };

                // Example: for index 0 or 2 this single Z column shows; for index 1 it hides and
                // the two one-sided Z columns below show instead.
                _100102 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Z statistic", Value = "Test.Z", Visible = "HypothesisTest.HypothesesIndex!=1", Format = "DP2" };

                // The doubled backslash in the C# literal puts a backslash followed by n into the
                // label, not a newline character. The same holds for every other label here
                // written with \\n.
                _100104 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "H0: δ ≤ -ε\\nZ statistic", Value = "Test.Hl.Z", Visible = "HypothesisTest.HypothesesIndex==1", Format = "DP2" };

                _100106 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "H0: δ ≥ +ε\\nZ statistic", Value = "Test.Hu.Z", Visible = "HypothesisTest.HypothesesIndex==1", Format = "DP2" };
            }

            /// <summary>
            /// Builds the p-value column for HypothesesIndex 0, whose outcome texts read inequality
            /// for reject and equality for do-not-reject. It also creates the
            /// interleaved-hypotheses note that Part11's column uses.
            /// </summary>
            internal void Part10()
            {
                _100110 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };

                _100112 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis (inequality) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };

                _100114 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis (equality) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder columnOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "p-value";
                column.Value = "Test.p";
                // Visible only when the index is 0. _100116 requires 1 and _100124 requires 2, so
                // for any single index value at most one of the three p-value columns is visible.
                column.Visible = "HypothesisTest.HypothesesIndex==0";
                column.Notes = (new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_100110, _100112, _100114});
                column.StylesMapName = "Significance";
                column.Selector = "HypothesisTest.IsSignificant";
                column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                columnOwner._100108 = column;

                // Each p-value column gets its own note object with the same text, instead of
                // sharing _100110.
                _100118 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };
            }

            /// <summary>
            /// Builds the Max p-value column for HypothesesIndex 1 from _100118 (Part10) and the
            /// equivalence and nonequivalence notes made here. It then creates the first two
            /// noninferiority notes for Part12.
            /// </summary>
            internal void Part11()
            {
                _100120 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis (equivalence) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };

                _100122 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis (nonequivalence) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder columnOwner = this;

                // Shares Value, Selector and SelectorAppliesWhen with the index-0 column. It
                // differs in Label, Visible, notes and the AltSignificance style map.
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Max p-value";
                column.Value = "Test.p";
                column.Visible = "HypothesisTest.HypothesesIndex==1";
                column.Notes = (new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_100118, _100120, _100122});
                column.StylesMapName = "AltSignificance";
                column.Selector = "HypothesisTest.IsSignificant";
                column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                columnOwner._100116 = column;

                _100126 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };

                _100128 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis (noninferiority) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };
            }

            /// <summary>
            /// Builds the noninferiority p-value column for HypothesesIndex 2 and assembles the
            /// ten-column comparisons table. It then starts the covariance crosstab: a DP4 cell and
            /// a row dimension over Model.Names.
            /// </summary>
            internal void Part12()
            {
                _100130 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis (inferiority) at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder columnOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "p-value";
                column.Value = "Test.p";
                column.Visible = "HypothesisTest.HypothesesIndex==2";
                column.Notes = (new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_100126, _100128, _100130});
                column.StylesMapName = "AltSignificance";
                column.Selector = "HypothesisTest.IsSignificant";
                column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                columnOwner._100124 = column;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                // With the Visible settings, index 0 leaves Contrast, Difference, CI, SE, Z and
                // p-value. Index 1 swaps Z and p-value for the two one-sided Z columns and Max
                // p-value. Index 2 keeps Z with the noninferiority p-value. Columns without a
                // Visible setting appear in every case.
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100094, _100096, _100098, _100100, _100102, _100104, _100106, _100108, _100116, _100124});
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Comparisons";
                tableOwner._100092 = table;

                // The covariance cell sets only a Format.
                _100136 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell() { Format = "DP4" };

                // Part13 gives the columns a separate dimension with the same Levels, so rows and
                // columns both run over Model.Names.
                _100138 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "Model.Names" };
            }

            /// <summary>
            /// Builds the covariance crosstab and its Covariance of Estimates section. It then
            /// builds the Comparisons section, holding the comparisons table followed by the
            /// covariance section, and begins the axes of the first decision plot.
            /// </summary>
            internal void Part13()
            {
                _100140 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension() { Levels = "Model.Names" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder crosstabOwner = this;

                IxmeRa.Analyses.ReportDefinition.Crosstab crosstab = new IxmeRa.Analyses.ReportDefinition.Crosstab();
                crosstab.Cells = (new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[] {_100136});
                ((IxmeRa.Analyses.ReportDefinition.Block)crosstab).Value = "CovarianceMatrix";
                crosstab.Rows = _100138;
                crosstab.Columns = _100140;
                crosstabOwner._100134 = crosstab;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder covarianceOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section covarianceSection = new IxmeRa.Analyses.ReportDefinition.Section();
                // The section has a Label but no Value; the crosstab inside it has Value
                // CovarianceMatrix.
                covarianceSection.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100134});
                ((IxmeRa.Analyses.ReportDefinition.Block)covarianceSection).Label = "Covariance of Estimates";
                covarianceOwner._100132 = covarianceSection;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder comparisonsOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section comparisonsSection = new IxmeRa.Analyses.ReportDefinition.Section();
                comparisonsSection.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100092, _100132});
                ((IxmeRa.Analyses.ReportDefinition.Block)comparisonsSection).Label = "Comparisons";
                ((IxmeRa.Analyses.ReportDefinition.Block)comparisonsSection).Value = "AUC.Comparison";
                comparisonsOwner._100090 = comparisonsSection;

                // X and Y are combined with a bitwise OR, so the one Merge value carries both
                // flags. The Y axis in Part14 gets the same, and the right axis gets none.
                _100154 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.X | IxmeRa.Analyses.ChartMergeAxisTypes.Y };
            }

            /// <summary>
            /// Puts the plot, with its legend at the top right, into a cell of height 200. A flow
            /// layout with BreakAt 1 holds that one cell and is stored in _100148 as the root of
            /// the Part15 chart.
            /// </summary>
            internal void Part14()
            {
                _100156 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.X | IxmeRa.Analyses.ChartMergeAxisTypes.Y };

                _100158 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

                _100152 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _100154, YAxis = _100156, YAxisRight = _100158, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.TopRight };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder cellOwner = this;

                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Height = 200;
                cell.Plots = (new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_100152});
                cellOwner._100150 = cell;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder layoutOwner = this;

                IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout layout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
                // BreakAt is 1 here and 2 in the matching layout in Part16.
                layout.BreakAt = 1;
                layout.Cells = (new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {_100150});
                ((IxmeRa.Analyses.ReportDefinition.Chart.ChartCell)layout).Value = "Plots";
                layoutOwner._100148 = layout;
            }

            /// <summary>
            /// Wraps the Part14 layout in a chart shown when ModelType==Y. It then creates the axes
            /// and plot for the second decision chart.
            /// </summary>
            internal void Part15()
            {
                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder chartOwner = this;

                // Part16's chart uses ModelType!=Y, so for any ModelType value exactly one of the
                // two conditions holds.
                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart() { Root = _100148 };
                ((IxmeRa.Analyses.ReportDefinition.Block)chart).Visible = "ModelType==Y";
                chartOwner._100146 = chart;

                _100168 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.X | IxmeRa.Analyses.ChartMergeAxisTypes.Y };

                _100170 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.X | IxmeRa.Analyses.ChartMergeAxisTypes.Y };

                _100172 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

                // Same shape as _100152 (merged X and Y axes, a plain right axis, legend at the
                // top right), but built from new objects.
                _100166 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _100168, YAxis = _100170, YAxisRight = _100172, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.TopRight };
            }

            /// <summary>
            /// Builds the second decision chart, with a cell that sets neither Width nor Height and
            /// a layout with BreakAt 2, shown when ModelType!=Y. It then builds a one-column
            /// prior-probability table.
            /// </summary>
            internal void Part16()
            {
                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder cellOwner = this;

                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Plots = (new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_100166});
                cellOwner._100164 = cell;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder layoutOwner = this;

                IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout layout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
                layout.BreakAt = 2;
                layout.Cells = (new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {_100164});
                ((IxmeRa.Analyses.ReportDefinition.Chart.ChartCell)layout).Value = "Plots";
                layoutOwner._100162 = layout;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder chartOwner = this;

                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart() { Root = _100162 };
                ((IxmeRa.Analyses.ReportDefinition.Block)chart).Visible = "ModelType!=Y";
                chartOwner._100160 = chart;

                _100176 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Prior probability", Value = "Prevalence" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                // A one-column table set to vertical orientation, as are the tables in Part19 and
                // Part22.
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100176});
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "Type==Cost or (Type==PredictiveValue and !Descriptives.ShowPredictiveValue) or OptimalThreshold!=null";
                // The table shows when Type is Cost, when Type is PredictiveValue and Descriptives
                // does not show predictive value, or when an optimal threshold exists. For
                // example, Type==PredictiveValue with ShowPredictiveValue true and no optimal
                // threshold hides it.
                tableOwner._100174 = table;
            }

            /// <summary>
            /// Creates the four cost rows, bound to CostTP, CostTN, CostFP and CostFN, and a column
            /// bound to RowLabel for the Part18 cost table.
            /// </summary>
            internal void Part17()
            {
                _100180 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "TP", Value = "CostTP" };

                _100182 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "TN", Value = "CostTN" };

                _100184 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "FP", Value = "CostFP" };

                _100186 = new IxmeRa.Analyses.ReportDefinition.Table.Row() { Label = "FN", Value = "CostFN" };

                _100188 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Value = "RowLabel" };
            }

            /// <summary>
            /// Assembles the cost table and the DecisionPlot section, which holds both charts, the
            /// prior-probability table and the cost table. It then starts the prediction settings
            /// columns.
            /// </summary>
            internal void Part18()
            {
                _100190 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Cost" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                // Row order follows the array: TP, TN, FP, FN.
                table.Rows = (new IxmeRa.Analyses.ReportDefinition.Table.Row[] {_100180, _100182, _100184, _100186});
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100188, _100190});
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "Type==Cost or OptimalThreshold!=null";
                // The condition has no PredictiveValue clause, so Type==PredictiveValue without an
                // optimal threshold hides the cost table but can still show the prior-probability
                // table.
                tableOwner._100178 = table;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                // Both charts are listed, and their ModelType conditions decide which one applies.
                section.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100146, _100160, _100174, _100178});
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "DecisionPlot";
                sectionOwner._100144 = section;

                // All three settings columns read the same Value. At chooses the label:
                // At==FixedFPF shows the Fixed FPF column, At==FixedTPF shows the Fixed TPF
                // column, and At==Threshold shows the Threshold column.
                _100196 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Fixed FPF (1-Specificity)", Value = "Value", Visible = "At==FixedFPF" };

                _100198 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Fixed TPF (Sensitivity)", Value = "Value", Visible = "At==FixedTPF" };
            }

            /// <summary>
            /// Adds the Threshold column, assembles the vertical settings table _100194, and starts
            /// the Predictions table columns.
            /// </summary>
            internal void Part19()
            {
                _100200 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Threshold", Value = "Value", Visible = "At==Threshold" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100196, _100198, _100200});
                tableOwner._100194 = table;

                // The Value is a braced placeholder rather than a plain path, like the Label
                // templates elsewhere.
                _100204 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Test", Value = "{Curve.Y.Quantity.FullName}" };

                _100206 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Threshold", Value = "Cutoff" };

                _100208 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "TPF\\n(Sensitivity)", Value = "Sensitivity", Format = "DP3" };
            }

            /// <summary>
            /// Completes the Predictions table and the Prediction section, which lists the settings
            /// table before it. It then begins the columns of the decision-thresholds table.
            /// </summary>
            internal void Part20()
            {
                _100210 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "FPF\\n(1-Specificity)", Value = "FPF", Format = "DP3" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100204, _100206, _100208, _100210});
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Predictions";
                tableOwner._100202 = table;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100194, _100202});
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Prediction";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Prediction";
                sectionOwner._100192 = section;

                // Same settings as _100204 and _100206, but new objects for the
                // decision-thresholds table.
                _100216 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Test", Value = "{Curve.Y.Quantity.FullName}" };

                _100218 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Threshold", Value = "Cutoff" };
            }

            /// <summary>
            /// Adds the sensitivity, FPF and cost columns, assembles the DecisionThresholds table,
            /// and wraps it in the Optimal threshold section _100212.
            /// </summary>
            internal void Part21()
            {
                _100220 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "TPF\\n(Sensitivity)", Value = "Sensitivity", Format = "DP3" };

                _100222 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "FPF\\n(1-Specificity)", Value = "FPF", Format = "DP3" };

                // The Cost column is the one this table has beyond the Predictions table.
                _100224 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Cost", Value = "Cost", Format = "DP3" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100216, _100218, _100220, _100222, _100224});
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "DecisionThresholds";
                tableOwner._100214 = table;

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100214});
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Optimal threshold";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "OptimalThreshold";
                sectionOwner._100212 = section;
            }

            /// <summary>
            /// Builds the Decision Threshold section from _100144 (Part18), _100192 (Part20) and
            /// _100212 (Part21). It then creates a prior-probability table shown on
            /// ShowPredictiveValue and starts the rates columns.
            /// </summary>
            internal void Part22()
            {
                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder sectionOwner = this;

                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = (new IxmeRa.Analyses.ReportDefinition.Block[] {_100144, _100192, _100212});
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Decision Threshold";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Decision";
                sectionOwner._100142 = section;

                _100230 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Prior probability", Value = "Prevalence" };

                Initialisation.DiagnosticPerformanceAnalysisControllerReportBuilder tableOwner = this;

                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                table.Columns = (new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_100230});
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ShowPredictiveValue";
                // The condition is ShowPredictiveValue alone, with no prefix. Part16's prevalence
                // table uses the negation under a Descriptives prefix as one of its clauses.
                tableOwner._100228 = table;

                // The label joins the Y quantity name with the positive cutoff state, and the
                // format is "Variable" rather than a DP code.
                _100236 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "{Curve.Y.Quantity.FullName} {Curve.PositiveCutOffState}", Value = "Rates.Cutoff", Format = "Variable" };

                // The count columns read the x member of each rate, use DP0, and show only on
                // ShowCounts.
                _100238 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "TP", Value = "Rates.TP.x", Visible = "ShowCounts", Format = "DP0" };
            }

            /// <summary>
            /// Adds the FP, TN and FN count columns and the sensitivity and specificity proportion
            /// columns, gated by ShowCounts and ShowSensitivitySpecificity.
            /// </summary>
            internal void Part23()
            {
                _100240 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "FP", Value = "Rates.FP.x", Visible = "ShowCounts", Format = "DP0" };

                _100242 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "TN", Value = "Rates.TN.x", Visible = "ShowCounts", Format = "DP0" };

                // HasDivider is set only on FN, the last count column before the proportion
                // columns.
                _100244 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "FN", Value = "Rates.FN.x", Visible = "ShowCounts", Format = "DP0", HasDivider = true };

                // Proportions use their own flag, ShowSensitivitySpecificity, so they can be shown
                // or hidden apart from the counts.
                _100246 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "TP proportion\\n(Sensitivity)", Value = "Rates.TP.Proportion", Visible = "ShowSensitivitySpecificity", Format = "DP3" };

                _100248 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "TN proportion\\n(Specificity)", Value = "Rates.TN.Proportion", Visible = "ShowSensitivitySpecificity", Format = "DP3" };
            }

        }

        #endregion

    }
}
