/*
 * Builds part of the fit-model report definition as a tree of sections, tables, columns, notes and
 * charts, creating the leaves first and their parents afterwards. Each PartNN method creates
 * objects, stores them in the builder's numbered fields, and wraps objects that earlier parts
 * stored in those fields into arrays for the next level up. An array or object initializer copies
 * a field's reference at that moment, so the parts must run in ascending order: Part23 through
 * Part41 each read fields that earlier parts set, and running one early would put null entries in
 * the tree. The subtrees covered here are lack of fit, term effects, main and interaction effect
 * charts, least-squares means, and three pairwise-comparison tables.
 */
namespace IxmeRa.ExcelAddin {
	namespace Initialisation {
		public partial class Initialisation : Addin.IInitialisation {
			private sealed partial class FitModelAnalysisControllerReportBuilder {
				/// <summary>
				/// Finishes the X² test block: adds the do-not-reject note, builds the p-value
				/// column and a three-column vertical table, then nests that table in the X² test
				/// section, and that section in a HypothesisTest section. It reads _50230, _50232,
				/// _50224, _50226, _50216 and _50186, so those must already be assigned when it
				/// runs.
				/// </summary>
				internal void Part22() {
					// SelectorIndex 0 marks the do-not-reject wording, and the reject wording
					// elsewhere in this file uses index 1. Keep each text paired with its index,
					// because only the index distinguishes the two verdict notes.
					_50234 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
					IxmeRa.Analyses.ReportDefinition.Table.Column pValueColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
					pValueColumn.Label = "p-value";
					pValueColumn.Value = "p";
					// The first two notes come from fields set before this method. The array
					// copies their current references, so a field still null here would leave a
					// null entry in Notes.
					pValueColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_50230, _50232, _50234};
					pValueColumn.StylesMapName = "Significance";
					pValueColumn.Selector = "IsSignificant";
					// Significance styling depends on two conditions: p must not be NaN, and a
					// significance level must be specified. If p is NaN, the IsSignificant
					// selector is not applied to this column.
					pValueColumn.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
					// Stored before the table is built, because the table's Columns array reads
					// _50228 by value.
					_50228 = pValueColumn;
					IxmeRa.Analyses.ReportDefinition.Table testTable = new IxmeRa.Analyses.ReportDefinition.Table();
					testTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Vertical;
					testTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_50224, _50226, _50228};
					_50222 = testTable;
					IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
					section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50216, _50222};
					section.Label = "X² test";
					section.Value = "Test as OneSample.X2VarianceTest";
					_50214 = section;
					// The local is reused for the outer section only after the inner one is stored
					// in _50214, so the inner section stays reachable through that field and
					// through the outer All array.
					section = new IxmeRa.Analyses.ReportDefinition.Section();
					section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50186, _50214};
					section.Value = "HypothesisTest";
					_50184 = section;
				}
				/// <summary>
				/// Wraps the HypothesisTest section from Part22 in the Lack of Fit section. It then
				/// creates the three axes and the plot for the leverage chart that Part24
				/// assembles.
				/// </summary>
				internal void Part23() {
					IxmeRa.Analyses.ReportDefinition.Section lackOfFitSection = new IxmeRa.Analyses.ReportDefinition.Section();
					lackOfFitSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50184};
					lackOfFitSection.Label = "Lack of Fit";
					lackOfFitSection.Value = "LackOfFit";
					_50182 = lackOfFitSection;
					// The axes go into fields first because the plot initializer below reads them.
					// A plot created before its axes would hold nulls.
					_50248 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					// Only the left Y axis merges across rows, while X and the right Y axis keep
					// their defaults. The main-effect plots in Parts 27 to 29 repeat this
					// three-axis pattern.
					_50250 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Rows};
					_50252 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					_50246 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {XAxis = _50248, YAxis = _50250, YAxisRight = _50252};
				}
				/// <summary>
				/// Builds the leverage chart: one cell holds the plot from Part23, the cell sits in
				/// a flow layout bound to Plots, and the layout is wrapped in a chart and a
				/// LeveragePlot section. It also starts the terms table with its Term column, which
				/// Parts 25 and 26 finish.
				/// </summary>
				internal void Part24() {
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCell plotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
					plotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_50246};
					_50244 = plotCell;
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout flowLayout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
					// This is the only flow layout in the file that sets Axes and BreakAt 3. The
					// 3-way interaction layout uses BreakAt 1, and the main-effects layouts keep
					// both at their defaults.
					flowLayout.Axes = IxmeRa.Analyses.ReportDefinition.Chart.ShowAxes.Left_Bottom;
					flowLayout.BreakAt = 3;
					flowLayout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {_50244};
					flowLayout.Value = "Plots";
					_50242 = flowLayout;
					_50240 = new IxmeRa.Analyses.ReportDefinition.Chart() {Root = _50242};
					IxmeRa.Analyses.ReportDefinition.Section leverageSection = new IxmeRa.Analyses.ReportDefinition.Section();
					leverageSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50240};
					leverageSection.Value = "LeveragePlot";
					_50238 = leverageSection;
					// The terms table reads its values through Effect. and Test. paths, unlike the
					// X² table, whose p-value path is a bare p.
					_50258 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Term", Value = "Effect.Name"};
				}
				/// <summary>
				/// Creates the remaining numeric columns of the terms table and its hypotheses
				/// note. Nothing is assembled here, so Part26 must follow to place these objects.
				/// </summary>
				internal void Part25() {
					// SS and MS share the VariablePlus1DP format, DF carries no Format, and F uses
					// DP2. Any change to the precision of the sums of squares should cover both SS
					// and MS.
					_50260 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "SS", Value = "Effect.SS", Format = "VariablePlus1DP"};
					_50262 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "DF", Value = "Effect.DF"};
					_50264 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "MS", Value = "Effect.MS", Format = "VariablePlus1DP"};
					_50266 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "F", Value = "Test.F", Format = "DP2"};
					// The note text is a single placeholder bound to
					// HypothesisTest.Hypotheses.H0H1Interleaved. It has no SelectorIndex, unlike
					// the two verdict notes created next.
					_50270 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"};
				}
				/// <summary>
				/// Completes the terms table: the verdict notes, the p-value column, the six-column
				/// table bound to Terms, and a HypothesisTest section around it. It reads _50258
				/// from Part24, and the columns and note from Part25.
				/// </summary>
				internal void Part26() {
					_50272 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1};
					_50274 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0};
					IxmeRa.Analyses.ReportDefinition.Table.Column pValueColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
					pValueColumn.Label = "p-value";
					// The path here is Test.p, whereas Part22's table uses p. The
					// SelectorAppliesWhen condition repeats Test.p, so a rename must update both
					// strings.
					pValueColumn.Value = "Test.p";
					pValueColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_50270, _50272, _50274};
					pValueColumn.StylesMapName = "Significance";
					pValueColumn.Selector = "IsSignificant";
					pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and SignificanceLevel.IsSpecified";
					_50268 = pValueColumn;
					IxmeRa.Analyses.ReportDefinition.Table termsTable = new IxmeRa.Analyses.ReportDefinition.Table();
					// The table-level Format is a path string. The three contrast tables later use
					// Model.Y.Quantity.Format instead.
					termsTable.Format = "Y.Quantity.Format";
					termsTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_50258, _50260, _50262, _50264, _50266, _50268};
					termsTable.Value = "Terms";
					_50256 = termsTable;
					IxmeRa.Analyses.ReportDefinition.Section testSection = new IxmeRa.Analyses.ReportDefinition.Section();
					testSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50256};
					testSection.Value = "HypothesisTest";
					_50254 = testSection;
				}
				/// <summary>
				/// Combines the leverage section from Part24 and the test section from Part26 into
				/// the Effect of Terms section. It then sets up the axes and plot for the
				/// single-plot main-effects chart, which Part28 builds.
				/// </summary>
				internal void Part27() {
					IxmeRa.Analyses.ReportDefinition.Section termEffectsSection = new IxmeRa.Analyses.ReportDefinition.Section();
					termEffectsSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50238, _50254};
					termEffectsSection.Label = "Effect of Terms";
					termEffectsSection.Value = "TermEffects";
					_50236 = termEffectsSection;
					_50288 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					_50290 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Rows};
					_50292 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					_50286 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {XAxis = _50288, YAxis = _50290, YAxisRight = _50292};
				}
				/// <summary>
				/// Builds the main-effects chart used when there is exactly one plot. It also
				/// starts the axes of the second main-effects chart, which Part29 finishes.
				/// </summary>
				internal void Part28() {
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCell plotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
					// This is the only main-effects cell that sets Width, to 232. The multi-plot
					// cell in Part29 leaves Width at its default.
					plotCell.Width = 232;
					plotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_50286};
					_50284 = plotCell;
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout flowLayout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
					flowLayout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {_50284};
					flowLayout.Value = "MainEffectPlots";
					_50282 = flowLayout;
					IxmeRa.Analyses.ReportDefinition.Chart singlePlotChart = new IxmeRa.Analyses.ReportDefinition.Chart() {Root = _50282};
					// The two main-effects charts have complementary Visible conditions. A Count
					// of 1 satisfies only this chart's ==1 test, and a Count of 3 satisfies only
					// the Part29 chart's !=1 test. A Count of 0 also satisfies !=1, so the Part29
					// chart is the one that qualifies.
					singlePlotChart.Visible = "MainEffectPlots.Count==1";
					_50280 = singlePlotChart;
					_50302 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					_50304 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Rows};
				}
				/// <summary>
				/// Finishes the second main-effects chart, whose visibility is the opposite of the
				/// Part28 chart's.
				/// </summary>
				internal void Part29() {
					_50306 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					_50300 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {XAxis = _50302, YAxis = _50304, YAxisRight = _50306};
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCell plotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
					plotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_50300};
					_50298 = plotCell;
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout flowLayout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
					flowLayout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {_50298};
					// Both main-effects flow layouts bind to MainEffectPlots. They differ only in
					// cell width and in the chart's Visible condition.
					flowLayout.Value = "MainEffectPlots";
					_50296 = flowLayout;
					IxmeRa.Analyses.ReportDefinition.Chart multiPlotChart = new IxmeRa.Analyses.ReportDefinition.Chart() {Root = _50296};
					multiPlotChart.Visible = "MainEffectPlots.Count!=1";
					_50294 = multiPlotChart;
				}
				/// <summary>
				/// Places both main-effects charts in one labelled section, and the Visible
				/// conditions decide which of them qualifies. It also creates the plot for the
				/// 2-way interaction grid.
				/// </summary>
				internal void Part30() {
					// This section sets no Value, unlike Lack of Fit and Effect of Terms; the
					// charts inside bind through their own layout values.
					IxmeRa.Analyses.ReportDefinition.Section mainEffectsSection = new IxmeRa.Analyses.ReportDefinition.Section();
					mainEffectsSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50280, _50294};
					mainEffectsSection.Label = "Main Effects";
					_50278 = mainEffectsSection;
					// Both main axes of this plot are set to Show. X merges across columns and Y
					// across rows, a combination used only by this plot, which sits in the grid
					// layout built in Part31 rather than in a flow layout.
					_50318 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Columns, Visible = IxmeRa.Analyses.AxisVisibleState.Show};
					_50320 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Rows, Visible = IxmeRa.Analyses.AxisVisibleState.Show};
					_50322 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					_50316 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {XAxis = _50318, YAxis = _50320, YAxisRight = _50322};
				}
				/// <summary>
				/// Assembles the 2-way interaction grid chart and its section. It also creates the
				/// first axis of the 3-way plot, which Part32 completes.
				/// </summary>
				internal void Part31() {
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCell plotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
					plotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_50316};
					_50314 = plotCell;
					// A grid layout takes a single Cell rather than a Cells array, with its legend
					// placed at the bottom. Its Value binds it to Interaction2WayMatrix.
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout gridLayout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout() {LegendLocation = IxmeRa.Analyses.ReportDefinition.Chart.LegendLocation.Bottom, Cell = _50314};
					gridLayout.Value = "Interaction2WayMatrix";
					_50312 = gridLayout;
					_50310 = new IxmeRa.Analyses.ReportDefinition.Chart() {Root = _50312};
					IxmeRa.Analyses.ReportDefinition.Section interactionSection = new IxmeRa.Analyses.ReportDefinition.Section();
					interactionSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50310};
					interactionSection.Label = "2-way Interaction Effects";
					_50308 = interactionSection;
					_50334 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				}
				/// <summary>
				/// Builds the 3-way interaction plot, its cell and its flow layout. Part33 then
				/// wraps the layout in a chart and section.
				/// </summary>
				internal void Part32() {
					_50336 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Rows};
					_50338 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
					// This is the only plot in the file that sets Legend to Show.
					_50332 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {XAxis = _50334, YAxis = _50336, YAxisRight = _50338, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Show};
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCell plotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
					// The cell has a fixed height of 180, and its layout below breaks at 1,
					// compared with 3 for the leverage layout.
					plotCell.Height = 180;
					plotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_50332};
					_50330 = plotCell;
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout flowLayout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
					flowLayout.BreakAt = 1;
					flowLayout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {_50330};
					flowLayout.Value = "Interaction3WayPlot";
					_50328 = flowLayout;
				}
				/// <summary>
				/// Wraps the 3-way flow layout from Part32 in a chart and labelled section. It then
				/// creates the axes for the standalone chart that Part34 builds.
				/// </summary>
				internal void Part33() {
					_50326 = new IxmeRa.Analyses.ReportDefinition.Chart() {Root = _50328};
					IxmeRa.Analyses.ReportDefinition.Section interactionSection = new IxmeRa.Analyses.ReportDefinition.Section();
					interactionSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50326};
					interactionSection.Label = "3-way Interaction Effects";
					_50324 = interactionSection;
					// Both main axes are set to Show and neither merges. The chart using them has
					// a single cell as its root, with no layout around it.
					_50350 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Visible = IxmeRa.Analyses.AxisVisibleState.Show};
					_50352 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {Visible = IxmeRa.Analyses.AxisVisibleState.Show};
					_50354 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				}
				/// <summary>
				/// Builds a chart whose Root is a cell bound to Plot rather than a layout. It then
				/// creates the Level and LS mean columns of the means table.
				/// </summary>
				internal void Part34() {
					_50348 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {XAxis = _50350, YAxis = _50352, YAxisRight = _50354};
					IxmeRa.Analyses.ReportDefinition.Chart.ChartCell plotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
					plotCell.Value = "Plot";
					// This is the only cell in the file that sets an AspectRatio, which it
					// combines with a fixed Width of 200.
					plotCell.AspectRatio = 1.5;
					plotCell.Width = 200;
					plotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {_50348};
					_50346 = plotCell;
					_50344 = new IxmeRa.Analyses.ReportDefinition.Chart() {Root = _50346};
					_50358 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Level", Value = "Name"};
					_50360 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "LS mean", Value = "Mean", Format = "VariablePlus1DP"};
				}
				/// <summary>
				/// Finishes the LS means table bound to LSMeans and begins the Student's t
				/// contrasts table with its name, estimate and confidence-interval columns.
				/// </summary>
				internal void Part35() {
					// SE columns use VariablePlus2DP, one more decimal place than the estimates,
					// in the means table and in all three contrast tables.
					_50362 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "SE", Value = "MeanSE", Format = "VariablePlus2DP"};
					IxmeRa.Analyses.ReportDefinition.Table meansTable = new IxmeRa.Analyses.ReportDefinition.Table();
					meansTable.Format = "Y.Quantity.Format";
					meansTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_50358, _50360, _50362};
					meansTable.Value = "LSMeans";
					_50356 = meansTable;
					_50368 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Student's t individual Contrast", Value = "Name"};
					_50370 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Mean difference", Value = "Parameter.Estimate", Format = "VariablePlus1DP"};
					// The label is a template filled from ParameterEstimate.ConfidenceLevel and
					// ConfidenceBounds. Span 2 matches the two-cell databar of the same table. The
					// Tukey-Kramer and Dunnett tables use the same template with Simultaneous in
					// place of Individual.
					_50372 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Individual {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2};
				}
				/// <summary>
				/// Adds the SE column, the confidence-interval databar and the three notes of the
				/// Student's t contrasts table. Part37 places them.
				/// </summary>
				internal void Part36() {
					_50374 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "SE", Value = "Parameter.SE", Format = "VariablePlus2DP"};
					// The databar draws Parameter.CI.Limits over two cells. It uses the same
					// Significance style map, selector and condition as the p-value column built
					// in Part37.
					IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar databar = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar();
					databar.Value = "Parameter.CI.Limits";
					databar.Span = 2;
					databar.StylesMapName = "Significance";
					databar.Selector = "HypothesisTest.IsSignificantContrast";
					databar.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
					_50376 = databar;
					_50380 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"};
					// The verdict texts here read HypothesisTest.SignificanceLevel, while the
					// terms table's notes read SignificanceLevel directly.
					_50382 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1};
					_50384 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0};
				}
				/// <summary>
				/// Builds the Student's t p-value column, the six-column contrasts table and its
				/// section. It then starts the Tukey-Kramer table's first two columns.
				/// </summary>
				internal void Part37() {
					IxmeRa.Analyses.ReportDefinition.Table.Column pValueColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
					pValueColumn.Label = "p-value";
					pValueColumn.Value = "Test.p";
					// The p-value column carries a Visible condition on HypothesisTest being
					// non-null. The databar has no Visible condition, though its selector is still
					// gated by SelectorAppliesWhen.
					pValueColumn.Visible = "HypothesisTest != null";
					pValueColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_50380, _50382, _50384};
					pValueColumn.StylesMapName = "Significance";
					pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
					pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
					_50378 = pValueColumn;
					IxmeRa.Analyses.ReportDefinition.Table contrastsTable = new IxmeRa.Analyses.ReportDefinition.Table();
					contrastsTable.Format = "Model.Y.Quantity.Format";
					// The Tukey-Kramer and Dunnett tables repeat this six-column layout field for
					// field, so a column change here normally needs the same change in both.
					contrastsTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_50368, _50370, _50372, _50374, _50376, _50378};
					contrastsTable.Value = "Contrasts";
					_50366 = contrastsTable;
					IxmeRa.Analyses.ReportDefinition.Section comparisonsSection = new IxmeRa.Analyses.ReportDefinition.Section();
					comparisonsSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50366};
					// The three comparison sections differ in this Value expression, the first
					// column's label, and the Individual or Simultaneous wording of the CI label.
					comparisonsSection.Value = "Comparisons as IndependentSamples.StudentTIndividualComparisons";
					_50364 = comparisonsSection;
					_50390 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Tukey-Kramer all pairs Contrast", Value = "Name"};
					_50392 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Mean difference", Value = "Parameter.Estimate", Format = "VariablePlus1DP"};
				}
				/// <summary>
				/// Continues the Tukey-Kramer table with the CI column, SE column, databar and two
				/// of its notes. Its first two columns come from Part37.
				/// </summary>
				internal void Part38() {
					_50394 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2};
					_50396 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "SE", Value = "Parameter.SE", Format = "VariablePlus2DP"};
					IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar databar = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar();
					databar.Value = "Parameter.CI.Limits";
					databar.Span = 2;
					databar.StylesMapName = "Significance";
					databar.Selector = "HypothesisTest.IsSignificantContrast";
					databar.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
					_50398 = databar;
					_50402 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"};
					_50404 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1};
				}
				/// <summary>
				/// Finishes the Tukey-Kramer p-value column, table and section, and creates the
				/// name column of the Dunnett table.
				/// </summary>
				internal void Part39() {
					_50406 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0};
					IxmeRa.Analyses.ReportDefinition.Table.Column pValueColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
					pValueColumn.Label = "p-value";
					pValueColumn.Value = "Test.p";
					pValueColumn.Visible = "HypothesisTest != null";
					pValueColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_50402, _50404, _50406};
					pValueColumn.StylesMapName = "Significance";
					pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
					pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
					_50400 = pValueColumn;
					IxmeRa.Analyses.ReportDefinition.Table contrastsTable = new IxmeRa.Analyses.ReportDefinition.Table();
					contrastsTable.Format = "Model.Y.Quantity.Format";
					contrastsTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_50390, _50392, _50394, _50396, _50398, _50400};
					contrastsTable.Value = "Contrasts";
					_50388 = contrastsTable;
					IxmeRa.Analyses.ReportDefinition.Section comparisonsSection = new IxmeRa.Analyses.ReportDefinition.Section();
					comparisonsSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50388};
					comparisonsSection.Value = "Comparisons as IndependentSamples.TukeyKramerMCA";
					_50386 = comparisonsSection;
					_50412 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Dunnett against control Contrast", Value = "Name"};
				}
				/// <summary>
				/// Creates the estimate, CI, SE, databar and hypotheses note of the Dunnett table.
				/// They follow the same pattern as the two comparison tables before it.
				/// </summary>
				internal void Part40() {
					_50414 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Mean difference", Value = "Parameter.Estimate", Format = "VariablePlus1DP"};
					_50416 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", Value = "Parameter.CI", Format = "VariablePlus1DP", Span = 2};
					_50418 = new IxmeRa.Analyses.ReportDefinition.Table.Column() {Label = "SE", Value = "Parameter.SE", Format = "VariablePlus2DP"};
					IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar databar = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar();
					databar.Value = "Parameter.CI.Limits";
					databar.Span = 2;
					databar.StylesMapName = "Significance";
					databar.Selector = "HypothesisTest.IsSignificantContrast";
					databar.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
					_50420 = databar;
					_50424 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"};
				}
				/// <summary>
				/// Completes the Dunnett against control table and stores its section in _50408. It
				/// is the last subtree built in this file.
				/// </summary>
				internal void Part41() {
					_50426 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1};
					_50428 = new IxmeRa.Analyses.ReportDefinition.Table.Note() {Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0};
					IxmeRa.Analyses.ReportDefinition.Table.Column pValueColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
					pValueColumn.Label = "p-value";
					pValueColumn.Value = "Test.p";
					pValueColumn.Visible = "HypothesisTest != null";
					pValueColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {_50424, _50426, _50428};
					pValueColumn.StylesMapName = "Significance";
					pValueColumn.Selector = "HypothesisTest.IsSignificantContrast";
					pValueColumn.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
					_50422 = pValueColumn;
					IxmeRa.Analyses.ReportDefinition.Table contrastsTable = new IxmeRa.Analyses.ReportDefinition.Table();
					contrastsTable.Format = "Model.Y.Quantity.Format";
					contrastsTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {_50412, _50414, _50416, _50418, _50420, _50422};
					contrastsTable.Value = "Contrasts";
					_50410 = contrastsTable;
					IxmeRa.Analyses.ReportDefinition.Section comparisonsSection = new IxmeRa.Analyses.ReportDefinition.Section();
					comparisonsSection.All = new IxmeRa.Analyses.ReportDefinition.Block[] {_50410};
					// The section's Value selects the Dunnett comparisons, and its Contrasts table
					// and column paths match the other two comparison sections.
					comparisonsSection.Value = "Comparisons as IndependentSamples.DunnettMCC";
					_50408 = comparisonsSection;
				}
			}
		}
	}
}
