/*
 * Builds, in fixed stages, the closing part of a report definition for comparing pairs on a
 * categorical outcome. That part holds a frequencies section with a paired contingency crosstab,
 * four estimate tables, two hypothesis-test tables, a mosaic-plot chart, and the top-level
 * definition that joins them. Each PartNN method creates definition objects, wires them together
 * from fields that are already set, and stores its results in fields of this builder instance,
 * which is the only state the stages share. Every array literal copies the field references it
 * receives when it is built, so a field still null at that moment stays null inside the array.
 * Running Part47 to Part57 in ascending order meets every dependency between them, and Part57
 * leaves the finished ReportDefinition in _30000.
 */
namespace IxmeRa.ExcelAddin.Initialisation {
    using System;
    using IxmeRa.Analyses;
    
    
    /// <summary>
    ///Class that creates the definition
    ///</summary>
    #pragma warning disable 1591
    public partial class Initialisation {
        
        private sealed partial class ComparePairsAnalysisControllerReportBuilder {
            
            /// <summary>
            /// Finishes the Frequencies branch and starts the estimate tables. It reads _30472,
            /// _30474, _30476, _30478, _30460, _30442 and _30454, which must already hold their
            /// objects. It leaves _30470, _30458, _30440, _30490 and _30488 set for later stages.
            /// </summary>
            internal void Part47() {
                // crosstabTarget and the other ...Target locals are only aliases of this, so each
                // assignment through them writes a field of this builder instance.
                Initialisation.ComparePairsAnalysisControllerReportBuilder crosstabTarget = this;
                IxmeRa.Analyses.ReportDefinition.Crosstab crosstab = new IxmeRa.Analyses.ReportDefinition.Crosstab();
                // The array takes the cell objects held in _30472 and _30474 at this moment;
                // reassigning those fields afterwards would not change the crosstab's cells.
                crosstab.Cells = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[] {
                        _30472,
                        _30474};
                ((IxmeRa.Analyses.ReportDefinition.Block)(crosstab)).Value = "PairedContingencyTable";
                // Rows and Columns reuse the objects already held in _30476 and _30478; nothing
                // here constructs them.
                crosstab.Rows = _30476;
                crosstab.Columns = _30478;
                // The crosstab must be stored before the section below is built, because that
                // section's array reads _30470 at construction.
                crosstabTarget._30470 = crosstab;
                Initialisation.ComparePairsAnalysisControllerReportBuilder contingencyTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                // The Visible string is set on the containing section, not on the crosstab, so one
                // condition string covers both blocks the section holds.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30460,
                        _30470};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Visible = "ShowContingencyTable";
                contingencyTarget._30458 = section;
                Initialisation.ComparePairsAnalysisControllerReportBuilder frequenciesTarget = this;
                // The local is reused for a new object; the previous section is already stored in
                // _30458, so reassigning the local does not affect it.
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30442,
                        _30454,
                        _30458};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Label = "Frequencies";
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Value = "Frequencies";
                // _30440 is the Frequencies branch; Part57 places it first inside the
                // AnalysisCategorical section.
                frequenciesTarget._30440 = section;
                // The note text keeps its brace placeholders and @sub@ ... @/sub@ markers
                // literally. Part48 creates a separate note object with the same text for its own
                // column instead of sharing this one.
                _30490 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "δ = π@sub@{YEvent}|{Comparison.X0}@/sub@ - π@sub@{YEvent}|{Comparison.X1}@/sub@" };
                Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Proportion difference";
                column.Value = "Estimate";
                column.Format = "DP3";
                // Notes is a one-element array holding _30490, so that note must be created first,
                // as on the line just above.
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _30490};
                // _30488 is the estimate column of the Tango table; it is not used until Part48
                // builds that table.
                columnTarget._30488 = column;
            }
            
            /// <summary>
            /// Completes the Tango estimate table and its section, then builds the estimate column
            /// for the Newcombe table. It follows the pattern that repeats through Part51: interval
            /// column, table, section, then the next table's estimate column.
            /// </summary>
            internal void Part48() {
                // The interval column has Span = 2 while the estimate column has none, and both
                // use DP3. The four interval columns built in Part48 to Part51 differ only in the
                // method name at the start of the label.
                _30492 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Tango score {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2 };
                Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                // Column order is fixed here as estimate first, interval second, and all four
                // estimate tables use the same order.
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _30488,
                        _30492};
                ((IxmeRa.Analyses.ReportDefinition.Block)(table)).Value = "Estimate";
                tableTarget._30486 = table;
                Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
                // Each of the four estimate sections wraps exactly one table and differs from the
                // others only by the estimator type named in its Visible string. Editing that
                // string changes which estimator the table is tied to.
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30486};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Visible = "Estimate is RelatedSamples.ProportionDifferenceEstimatorTango";
                // _30484 is read in Part51 as the first member of the ParameterEstimate section.
                sectionTarget._30484 = section;
                // This is a new note object with the same text as _30490, so each
                // proportion-difference column holds its own note instance.
                _30500 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "δ = π@sub@{YEvent}|{Comparison.X0}@/sub@ - π@sub@{YEvent}|{Comparison.X1}@/sub@" };
                Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Proportion difference";
                column.Value = "Estimate";
                column.Format = "DP3";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _30500};
                columnTarget._30498 = column;
            }
            
            /// <summary>
            /// Completes the Newcombe table and its section, then starts the first conditional odds
            /// ratio column. Its note uses a ratio formula instead of the difference used by the
            /// two proportion-difference tables.
            /// </summary>
            internal void Part49() {
                _30502 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Newcombe score {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2 };
                Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _30498,
                        _30502};
                ((IxmeRa.Analyses.ReportDefinition.Block)(table)).Value = "Estimate";
                tableTarget._30496 = table;
                // The Newcombe section goes to _30494, the second member of the ParameterEstimate
                // section assembled in Part51.
                Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30496};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Visible = "Estimate is RelatedSamples.ProportionDifferenceEstimatorNewcombe";
                sectionTarget._30494 = section;
                _30510 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "ψ = Φ@sub@{YEvent}|{Comparison.X0}@/sub@ / Φ@sub@{YEvent}|{Comparison.X1}@/sub@" };
                Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Conditional odds ratio";
                column.Value = "Estimate";
                column.Format = "DP3";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _30510};
                columnTarget._30508 = column;
            }
            
            /// <summary>
            /// Completes the exact odds ratio table and its section, then builds the estimate
            /// column and note for the score odds ratio table that Part51 completes.
            /// </summary>
            internal void Part50() {
                _30512 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Exact {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2 };
                Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _30508,
                        _30512};
                ((IxmeRa.Analyses.ReportDefinition.Block)(table)).Value = "Estimate";
                tableTarget._30506 = table;
                // Stored in _30504, third in the ParameterEstimate section; its Visible string
                // names the exact odds ratio estimator.
                Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30506};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Visible = "Estimate is RelatedSamples.OddsRatioExactEstimator";
                sectionTarget._30504 = section;
                _30520 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "ψ = Φ@sub@{YEvent}|{Comparison.X0}@/sub@ / Φ@sub@{YEvent}|{Comparison.X1}@/sub@" };
                Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Conditional odds ratio";
                column.Value = "Estimate";
                column.Format = "DP3";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _30520};
                columnTarget._30518 = column;
            }
            
            /// <summary>
            /// Completes the last estimate table, gathers all four estimate sections into the
            /// ParameterEstimate section _30482, and creates _30532 for Part52. It needs _30484,
            /// _30494 and _30504 from Part48 to Part50, and _30518 from Part50.
            /// </summary>
            internal void Part51() {
                _30522 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "Wilson score {CI.ConfidenceLevel} {ConfidenceBounds}CI", Value = "CI", Format = "DP3", Span = 2 };
                Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _30518,
                        _30522};
                ((IxmeRa.Analyses.ReportDefinition.Block)(table)).Value = "Estimate";
                tableTarget._30516 = table;
                Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30516};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Visible = "Estimate is RelatedSamples.OddsRatioScoreEstimator";
                sectionTarget._30514 = section;
                Initialisation.ComparePairsAnalysisControllerReportBuilder estimateTarget = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                // The order in this array is Tango, Newcombe, exact, score, matching the order in
                // which Part48 to Part51 store them. This parent section sets only a Value, with
                // no Label or Visible string.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30484,
                        _30494,
                        _30504,
                        _30514};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Value = "ParameterEstimate";
                estimateTarget._30482 = section;
                // Created here but used in Part52, where it becomes the first note of the exact
                // p-value column.
                _30532 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
            }
            
            /// <summary>
            /// Builds the exact p-value column of the Mosteller table with its three notes. It also
            /// creates two of the three notes for the doubled one-sided p-value column that Part53
            /// finishes.
            /// </summary>
            internal void Part52() {
                // The reject sentence has SelectorIndex 1 and the do-not-reject sentence has 0;
                // swapping the indices would swap which sentence goes with which value of the
                // IsSignificant selector.
                _30534 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _30536 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Exact p-value";
                column.Value = "p";
                // The two p-value columns of the Mosteller table carry Visible strings that negate
                // each other, != here and == in Part53, so for any H1Direction exactly one of the
                // two conditions holds.
                column.Visible = "Hypotheses.H1Direction != TwoTailedNotEqual";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _30532,
                        _30534,
                        _30536};
                // StylesMapName, Selector and SelectorAppliesWhen are set the same way on all
                // three p-value columns in these stages. The condition string requires that p is
                // not NaN and that a significance level is specified.
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                columnTarget._30530 = column;
                _30540 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _30542 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
            }
            
            /// <summary>
            /// Finishes the doubled one-sided p-value column, puts both p-value columns into the
            /// Mosteller table and section, and creates the X² statistic column used by Part55. It
            /// relies on _30530, _30540 and _30542 from Part52.
            /// </summary>
            internal void Part53() {
                // This note completes the set begun at the end of Part52 and must exist before the
                // notes array below is built.
                _30544 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "2 * 1-sided p-value";
                column.Value = "p";
                column.Visible = "Hypotheses.H1Direction == TwoTailedNotEqual";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _30540,
                        _30542,
                        _30544};
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                columnTarget._30538 = column;
                Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                // Both p-value columns sit in one table, and their Visible strings decide which of
                // them applies. The table Value is Test, the same as in the McNemar table.
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _30530,
                        _30538};
                ((IxmeRa.Analyses.ReportDefinition.Block)(table)).Value = "Test";
                tableTarget._30528 = table;
                Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30528};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Label = "Mosteller exact test";
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Visible = "Test is RelatedSamples.MostellerExactTest";
                sectionTarget._30526 = section;
                // The statistic column uses DP2, where the estimate and interval columns use DP3.
                _30550 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "X² statistic", Value = "X2", Format = "DP2" };
            }
            
            /// <summary>
            /// Builds the degrees-of-freedom column and the asymptotic p-value column of the
            /// McNemar table, with its own three notes. It reads no field set by Part53, but Part55
            /// needs everything it stores.
            /// </summary>
            internal void Part54() {
                // Like the asymptotic p-value column, the DF column has no Format; its Value is
                // the dotted path X2Distribution.DF.
                _30552 = new IxmeRa.Analyses.ReportDefinition.Table.Column() { Label = "DF", Value = "X2Distribution.DF" };
                _30556 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
                _30558 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
                _30560 = new IxmeRa.Analyses.ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
                Initialisation.ComparePairsAnalysisControllerReportBuilder columnTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                // This p-value column has no Visible string, so unlike the Mosteller table the
                // McNemar table is not split by H1Direction.
                column.Label = "Asymptotic p-value";
                column.Value = "p";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
                        _30556,
                        _30558,
                        _30560};
                column.StylesMapName = "Significance";
                column.Selector = "IsSignificant";
                column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
                columnTarget._30554 = column;
            }
            
            /// <summary>
            /// Assembles the McNemar table and section, joins both test sections into the
            /// HypothesisTest section, and creates the first two chart axes for Part56. It needs
            /// _30526 and _30550 from Part53, and _30552 and _30554 from Part54.
            /// </summary>
            internal void Part55() {
                Initialisation.ComparePairsAnalysisControllerReportBuilder tableTarget = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
                        _30550,
                        _30552,
                        _30554};
                ((IxmeRa.Analyses.ReportDefinition.Block)(table)).Value = "Test";
                tableTarget._30548 = table;
                Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30548};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Label = "McNemar test";
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Visible = "Test is RelatedSamples.McNemarX2Test";
                sectionTarget._30546 = section;
                Initialisation.ComparePairsAnalysisControllerReportBuilder testTarget = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                // Mosteller comes before McNemar here. Each child section carries its own Visible
                // string naming one test type, while this parent has none.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30526,
                        _30546};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Value = "HypothesisTest";
                testTarget._30524 = section;
                // The axes are constructed with no properties set; Part56 uses them as the X axis
                // and the left Y axis of the mosaic plot.
                _30570 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30572 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }
            
            /// <summary>
            /// Builds the mosaic plot chain, running from axis to plot to cell to chart to section,
            /// and stores the section in _30562. Each link must be set before the next one reads
            /// it.
            /// </summary>
            internal void Part56() {
                _30574 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // The plot takes _30570 as XAxis, _30572 as YAxis and the axis created just above
                // as YAxisRight.
                _30568 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _30570, YAxis = _30572, YAxisRight = _30574, Value = "Plot" };
                Initialisation.ComparePairsAnalysisControllerReportBuilder cellTarget = this;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
                        _30568};
                cellTarget._30566 = cell;
                // The chart's Root is assigned after construction from _30566, stored two steps
                // earlier. The chart is then the only block in the Mosaic plot section.
                _30564 = new IxmeRa.Analyses.ReportDefinition.Chart();
                _30564.Root = _30566;
                Initialisation.ComparePairsAnalysisControllerReportBuilder sectionTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30564};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Label = "Mosaic plot";
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Value = "MosaicPlot";
                sectionTarget._30562 = section;
            }
            
            /// <summary>
            /// Closes the chain. It joins the estimate, test and plot sections into Proportions,
            /// then joins Frequencies and Proportions into AnalysisCategorical, and builds the
            /// ReportDefinition with _30002 followed by that branch. It needs _30002 already set
            /// and must run after Part47, Part51, Part55 and Part56.
            /// </summary>
            internal void Part57() {
                Initialisation.ComparePairsAnalysisControllerReportBuilder proportionsTarget = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30482,
                        _30524,
                        _30562};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Label = "Proportions / Odds";
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Value = "Proportions";
                proportionsTarget._30480 = section;
                Initialisation.ComparePairsAnalysisControllerReportBuilder analysisTarget = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
                        _30440,
                        _30480};
                ((IxmeRa.Analyses.ReportDefinition.Block)(section)).Value = "AnalysisCategorical";
                analysisTarget._30438 = section;
                Initialisation.ComparePairsAnalysisControllerReportBuilder definitionTarget = this;
                IxmeRa.Analyses.ReportDefinition definition = new IxmeRa.Analyses.ReportDefinition();
                // The definition has two top-level sections, and everything built from Part47
                // onward sits inside the second one, _30438.
                definition.Sections = new IxmeRa.Analyses.ReportDefinition.Section[] {
                        _30002,
                        _30438};
                // Title and Tab both keep the {Model} placeholder literally in the string.
                definition.Title = "Compare Pairs: {Model}";
                definition.Tab = "{Model}";
                ((IxmeRa.Stdlib.XMLDefinitionWithModified)(definition)).LastModified = 0L;
                // LastModified was just written as 0 through the XMLDefinitionWithModified cast.
                // _30000 now holds the finished definition and is the last field these stages set.
                definitionTarget._30000 = definition;
            }
        }
    }
    #pragma warning restore 1591
}
