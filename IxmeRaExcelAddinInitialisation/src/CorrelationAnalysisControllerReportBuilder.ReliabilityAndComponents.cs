/*
 * Builds the report layout blocks for the correlation, item reliability, principal components,
 * factor extraction and factor loadings parts of a correlation analysis report, plus the first
 * columns and notes of a chi-square test table. Each PartNN method creates columns, rows,
 * crosstabs, charts and sections and stores them in numbered fields of the builder, and later
 * parts wrap those fields into larger sections. Every array and object initializer copies the
 * reference a field holds at that moment, so the parts must run in ascending order; a field read
 * before the part that sets it would be captured as null. Strings in Label, Value, Visible and
 * similar properties are stored as plain text here, and nothing in these methods evaluates them.
 */
using System;
using IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class CorrelationAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Closes the Correlation section, then starts Item Reliability with the two alpha
			/// columns, the alpha table and the name value that Part26 attaches to item rows.
			/// </summary>
			internal void Part25()
			{
				ReportDefinition.Section correlationSection = new ReportDefinition.Section();
				// _40150 and _40176 must already be set when this runs. The array keeps the
				// references present now, so reassigning either field later does not change this
				// section.
				correlationSection.All = new ReportDefinition.Block[] { _40150, _40176 };
				correlationSection.Label = "Correlation";
				correlationSection.Value = "Correlation";
				_40148 = correlationSection;
				// Both alpha columns bind the same Alpha value and differ only in label and in
				// Visible expressions written as Standardized and its negation, so the flag
				// decides which one applies.
				_40260 = new ReportDefinition.Table.Column() { Label = "Cronbach's alpha", Value = "Alpha", Visible = "!Standardized", Format = "DP3" };
				// The doubled backslash makes the label contain a backslash followed by n, not a
				// newline character, unlike the single-line label of the matching column in
				// Part26.
				_40262 = new ReportDefinition.Table.Column() { Label = "Standardized\\nCronbach's alpha", Value = "Alpha", Visible = "Standardized", Format = "DP3" };
				ReportDefinition.Table alphaTable = new ReportDefinition.Table();
				alphaTable.Orientation = ReportDefinition.Table.Orientations.Horizontal;
				alphaTable.Columns = new ReportDefinition.Table.Column[] { _40260, _40262 };
				alphaTable.Value = "CronbachAlpha";
				_40258 = alphaTable;
				// Read by Part26 when it builds the item row, so this must exist before that part
				// runs.
				_40270 = new ReportDefinition.AdditionalValue() { Name = "Name", Value = "Model.Names" };
			}

			/// <summary>
			/// Builds the per-item row and four of the five item-effect columns. Part27 reads every
			/// field set here, so it has to run afterwards.
			/// </summary>
			internal void Part26()
			{
				ReportDefinition.Table.Row itemRow = new ReportDefinition.Table.Row();
				// The additional value is named Name, the same text that the Deleted variable
				// column uses as its Value.
				itemRow.AdditionalValues = new ReportDefinition.AdditionalValue[] { _40270 };
				_40268 = itemRow;
				_40272 = new ReportDefinition.Table.Column() { Label = "Deleted variable", Value = "Name" };
				_40274 = new ReportDefinition.Table.Column() { Label = "Cronbach's alpha", Value = "Alpha", Visible = "!Standardized", Format = "DP3" };
				// Repeats the alpha pair from Part25 with the same Value, format and Visible
				// rules, but as separate column objects with a single-line label.
				_40276 = new ReportDefinition.Table.Column() { Label = "Standardized Cronbach's alpha", Value = "Alpha", Visible = "Standardized", Format = "DP3" };
				_40278 = new ReportDefinition.Table.Column() { Label = "Difference", Value = "Difference", Format = "DP3" };
			}

			/// <summary>
			/// Finishes the item effects table and nests it twice: table inside the exclusion
			/// section, then the alpha table and that section inside Item Reliability. Also creates
			/// the first axis for the lag plot in Part28.
			/// </summary>
			internal void Part27()
			{
				_40280 = new ReportDefinition.Table.Column() { Label = "Correlation with Total", Value = "Correlation", Format = "DP4" };
				ReportDefinition.Table itemEffectsTable = new ReportDefinition.Table();
				itemEffectsTable.Rows = new ReportDefinition.Table.Row[] { _40268 };
				// Columns appear in this array order: deleted variable, plain alpha, standardized
				// alpha, difference, correlation with total.
				itemEffectsTable.Columns = new ReportDefinition.Table.Column[] { _40272, _40274, _40276, _40278, _40280 };
				// The dotted path binds a member below the CronbachAlpha value that the alpha
				// table from Part25 binds.
				itemEffectsTable.Value = "CronbachAlpha.ItemEffects";
				_40266 = itemEffectsTable;
				// This inner section gets a label but no Value, whereas the Item Reliability
				// section below sets both.
				ReportDefinition.Section excludingSection = new ReportDefinition.Section();
				excludingSection.All = new ReportDefinition.Block[] { _40266 };
				excludingSection.Label = "Effect of excluding each variable";
				_40264 = excludingSection;
				ReportDefinition.Section reliabilitySection = new ReportDefinition.Section();
				// The alpha table comes before the exclusion section, so _40258 from Part25 and
				// _40264 from just above must both be set.
				reliabilitySection.All = new ReportDefinition.Block[] { _40258, _40264 };
				reliabilitySection.Label = "Item Reliability";
				reliabilitySection.Value = "ItemReliability";
				_40256 = reliabilitySection;
				// The X axis is merged and visible. The Y axis created in Part28 uses the same
				// merge but is hidden.
				_40294 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = ChartMergeAxisTypes.All, Visible = AxisVisibleState.Visible };
			}

			/// <summary>
			/// Assembles the lag cross-correlation plot from three axes, puts it in a one-plot
			/// cell, and places that cell in a grid layout bound to Plots with outer axes shown.
			/// </summary>
			internal void Part28()
			{
				_40296 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = ChartMergeAxisTypes.All, Visible = AxisVisibleState.Hidden };
				_40298 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40292 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _40294, YAxis = _40296, YAxisRight = _40298 };
				ReportDefinition.Chart.ChartCell lagCell = new ReportDefinition.Chart.ChartCell();
				lagCell.Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40292 };
				_40290 = lagCell;
				// The grid holds one cell definition, _40290, which must be complete before this
				// line because the reference is copied now.
				ReportDefinition.Chart.ChartCellGridLayout lagGrid = new ReportDefinition.Chart.ChartCellGridLayout() { Axes = ReportDefinition.Chart.ShowAxes.Outer, Cell = _40290 };
				lagGrid.Value = "Plots";
				_40288 = lagGrid;
			}

			/// <summary>
			/// Wraps the lag grid in a chart and a section, then starts the SVD table and the
			/// component name value used by Part30.
			/// </summary>
			internal void Part29()
			{
				ReportDefinition.Chart lagChart = new ReportDefinition.Chart() { Root = _40288 };
				lagChart.Value = "MovingLagCrossCorrelationPlot";
				_40286 = lagChart;
				ReportDefinition.Section lagSection = new ReportDefinition.Section();
				lagSection.All = new ReportDefinition.Block[] { _40286 };
				// The RCC column in Part31 has the same Visible expression, so the lag section and
				// that column share one condition.
				lagSection.Visible = "Type==MDPCA";
				_40284 = lagSection;
				// Binds Exception with a span of 6. The Extraction column in Part40 uses the same
				// Value and Span and differs only in label.
				_40302 = new ReportDefinition.Table.Column() { Label = "SVD", Value = "Exception", Span = 6 };
				ReportDefinition.Table svdTable = new ReportDefinition.Table();
				svdTable.Orientation = ReportDefinition.Table.Orientations.Horizontal;
				svdTable.Columns = new ReportDefinition.Table.Column[] { _40302 };
				_40300 = svdTable;
				_40310 = new ReportDefinition.AdditionalValue() { Name = "Name", Value = "ComponentNames" };
			}

			/// <summary>
			/// Builds the per-component row and four of the five variance columns. Part31 reads all
			/// of them, so it must follow this part.
			/// </summary>
			internal void Part30()
			{
				ReportDefinition.Table.Row componentRow = new ReportDefinition.Table.Row();
				componentRow.AdditionalValues = new ReportDefinition.AdditionalValue[] { _40310 };
				_40308 = componentRow;
				_40312 = new ReportDefinition.Table.Column() { Label = "Component", Value = "Name" };
				// Variance uses SF4 while the proportion columns use DP3.
				_40314 = new ReportDefinition.Table.Column() { Label = "Variance", Value = "Variance", Format = "SF4" };
				_40316 = new ReportDefinition.Table.Column() { Label = "Proportion", Value = "Proportion", Format = "DP3" };
				_40318 = new ReportDefinition.Table.Column() { Label = "Cumulative proportion", Value = "CumulativeProportion", Format = "DP3" };
			}

			internal void Part31()
			{
				// The fifth variance column depends on the same Type==MDPCA expression as the lag
				// section.
				_40320 = new ReportDefinition.Table.Column() { Label = "RCC", Value = "RCC", Visible = "Type==MDPCA", Format = "DP2" };
				ReportDefinition.Table variancesTable = new ReportDefinition.Table();
				variancesTable.Rows = new ReportDefinition.Table.Row[] { _40308 };
				variancesTable.Columns = new ReportDefinition.Table.Column[] { _40312, _40314, _40316, _40318, _40320 };
				variancesTable.Value = "Variances";
				// Only the table carries the ShowVariances condition. The scree chart that joins
				// it in Part32 has no Visible set here.
				variancesTable.Visible = "ShowVariances";
				_40306 = variancesTable;
				// These three axes are new objects with default settings. Sharing no axis objects
				// means a change to one plot's axis cannot affect another plot.
				_40328 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40330 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40332 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}

			/// <summary>
			/// Builds the scree chart from the axes made in Part31, groups it after the variances
			/// table, and starts the coefficient crosstab cell.
			/// </summary>
			internal void Part32()
			{
				_40326 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _40328, YAxis = _40330, YAxisRight = _40332 };
				ReportDefinition.Chart.ChartCell screeCell = new ReportDefinition.Chart.ChartCell();
				screeCell.Value = "Plot";
				// Heights differ per chart: 200 here, 300 for the quality plot and 350 for the
				// reconstructed plot.
				screeCell.Height = 200d;
				screeCell.Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40326 };
				_40324 = screeCell;
				ReportDefinition.Chart screeChart = new ReportDefinition.Chart() { Root = _40324 };
				screeChart.Value = "ScreePlot";
				_40322 = screeChart;
				// This section sets neither Label nor Value, unlike most sections in this builder.
				ReportDefinition.Section varianceSection = new ReportDefinition.Section();
				varianceSection.All = new ReportDefinition.Block[] { _40306, _40322 };
				_40304 = varianceSection;
				// This cell binds no Value of its own, unlike the quality cell in Part33 which
				// binds ColumnPredictivities.
				_40338 = new ReportDefinition.Crosstab.CrosstabCell() { Format = "DP3", FillStyle = "FormatCoefficient" };
			}

			internal void Part33()
			{
				// Rows take Names and columns take ComponentNames. The quality crosstab in Part34
				// uses the opposite layout, with reduced component names as rows and Names as
				// columns.
				_40340 = new ReportDefinition.Crosstab.Dimension() { Levels = "Names" };
				_40342 = new ReportDefinition.Crosstab.Dimension() { Levels = "ComponentNames", Label = "Component" };
				ReportDefinition.Crosstab coefficientsCrosstab = new ReportDefinition.Crosstab();
				// The heatmap fill depends on the ShowHeatmap text and the cell's FillStyle, and
				// the crosstab itself also depends on ShowCoefficients.
				coefficientsCrosstab.ApplyFillStyle = "ShowHeatmap";
				coefficientsCrosstab.Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _40338 };
				coefficientsCrosstab.Value = "Coefficients";
				coefficientsCrosstab.Visible = "ShowCoefficients";
				coefficientsCrosstab.Rows = _40340;
				coefficientsCrosstab.Columns = _40342;
				_40336 = coefficientsCrosstab;
				ReportDefinition.Section coefficientsSection = new ReportDefinition.Section();
				coefficientsSection.All = new ReportDefinition.Block[] { _40336 };
				coefficientsSection.Label = "Coefficients";
				_40334 = coefficientsSection;
				_40348 = new ReportDefinition.Crosstab.CrosstabCell() { Value = "ColumnPredictivities", Format = "DP3", FillStyle = "FormatQuality" };
			}

			/// <summary>
			/// Builds the quality crosstab from the cell made in Part33 and starts the axes for the
			/// quality plot.
			/// </summary>
			internal void Part34()
			{
				// The row label is a braced placeholder, the same form as {RotationName} in Part44
				// and {BiPlot.PlotName} in Part38.
				_40350 = new ReportDefinition.Crosstab.Dimension() { Levels = "ReducedComponentNames", Label = "{ByLabel}" };
				_40352 = new ReportDefinition.Crosstab.Dimension() { Levels = "Names" };
				ReportDefinition.Crosstab qualityCrosstab = new ReportDefinition.Crosstab();
				qualityCrosstab.ApplyFillStyle = "ShowHeatmap";
				qualityCrosstab.Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _40348 };
				qualityCrosstab.Value = "Quality";
				qualityCrosstab.Visible = "ShowQuality";
				qualityCrosstab.Rows = _40350;
				qualityCrosstab.Columns = _40352;
				_40346 = qualityCrosstab;
				_40360 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40362 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}

			/// <summary>
			/// Completes the quality plot, with the legend shown and height 300, and groups it
			/// after the quality crosstab in one section.
			/// </summary>
			internal void Part35()
			{
				_40364 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40358 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _40360, YAxis = _40362, YAxisRight = _40364, Legend = ReportDefinition.Chart.ShowLegend.Show };
				ReportDefinition.Chart.ChartCell qualityCell = new ReportDefinition.Chart.ChartCell();
				qualityCell.Value = "Plot";
				qualityCell.Height = 300d;
				qualityCell.Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40358 };
				_40356 = qualityCell;
				ReportDefinition.Chart qualityChart = new ReportDefinition.Chart() { Root = _40356 };
				qualityChart.Value = "QualityPlot";
				_40354 = qualityChart;
				ReportDefinition.Section qualitySection = new ReportDefinition.Section();
				qualitySection.All = new ReportDefinition.Block[] { _40346, _40354 };
				qualitySection.Label = "Quality of representation";
				_40344 = qualitySection;
			}

			/// <summary>
			/// Builds the biplot cell: merged X and Y axes, a default right axis, and a legend. No
			/// height is set, unlike the other single-cell plots.
			/// </summary>
			internal void Part36()
			{
				_40374 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = ChartMergeAxisTypes.All };
				_40376 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = ChartMergeAxisTypes.All };
				_40378 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40372 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _40374, YAxis = _40376, YAxisRight = _40378, Legend = ReportDefinition.Chart.ShowLegend.Show };
				ReportDefinition.Chart.ChartCell biPlotCell = new ReportDefinition.Chart.ChartCell();
				biPlotCell.Value = "Plot";
				biPlotCell.Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40372 };
				_40370 = biPlotCell;
			}

			/// <summary>
			/// Wraps the biplot cell in a chart without a Value, then prepares the matrix plot with
			/// both merged axes hidden and its legend hidden.
			/// </summary>
			internal void Part37()
			{
				_40368 = new ReportDefinition.Chart() { Root = _40370 };
				_40388 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = ChartMergeAxisTypes.All, Visible = AxisVisibleState.Hidden };
				_40390 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() { Merge = ChartMergeAxisTypes.All, Visible = AxisVisibleState.Hidden };
				_40392 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40386 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _40388, YAxis = _40390, YAxisRight = _40392, Legend = ReportDefinition.Chart.ShowLegend.Hide };
			}

			/// <summary>
			/// Places the matrix plot cell in a grid bound to MatrixPlots, then puts the biplot
			/// chart first and the matrix chart second in one section.
			/// </summary>
			internal void Part38()
			{
				ReportDefinition.Chart.ChartCell matrixCell = new ReportDefinition.Chart.ChartCell();
				matrixCell.Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40386 };
				_40384 = matrixCell;
				ReportDefinition.Chart.ChartCellGridLayout matrixGrid = new ReportDefinition.Chart.ChartCellGridLayout() { Cell = _40384 };
				matrixGrid.Value = "MatrixPlots";
				_40382 = matrixGrid;
				_40380 = new ReportDefinition.Chart() { Root = _40382 };
				ReportDefinition.Section biPlotSection = new ReportDefinition.Section();
				biPlotSection.All = new ReportDefinition.Block[] { _40368, _40380 };
				// The label is a braced placeholder taken from the BiPlot binding rather than
				// fixed text.
				biPlotSection.Label = "{BiPlot.PlotName}";
				biPlotSection.Value = "BiPlot";
				_40366 = biPlotSection;
				_40402 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}

			/// <summary>
			/// Builds the reconstructed plot cell with a legend, aspect ratio 2 and height 350,
			/// then wraps it in a chart with no Value.
			/// </summary>
			internal void Part39()
			{
				_40404 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40406 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				_40400 = new ReportDefinition.Chart.ChartCell.ChartCellPlot() { XAxis = _40402, YAxis = _40404, YAxisRight = _40406, Legend = ReportDefinition.Chart.ShowLegend.Show };
				ReportDefinition.Chart.ChartCell reconstructedCell = new ReportDefinition.Chart.ChartCell();
				reconstructedCell.Value = "Plot";
				reconstructedCell.AspectRatio = 2d;
				reconstructedCell.Height = 350d;
				reconstructedCell.Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40400 };
				_40398 = reconstructedCell;
				_40396 = new ReportDefinition.Chart() { Root = _40398 };
			}

			/// <summary>
			/// Closes Principal Components and starts the factor extraction blocks. This part needs
			/// every component block from Part29 to Part39 to already be set.
			/// </summary>
			internal void Part40()
			{
				ReportDefinition.Section reconstructedSection = new ReportDefinition.Section();
				reconstructedSection.All = new ReportDefinition.Block[] { _40396 };
				reconstructedSection.Label = "";
				reconstructedSection.Value = "ReconstructedPlot";
				_40394 = reconstructedSection;
				ReportDefinition.Section componentsSection = new ReportDefinition.Section();
				// The seven blocks appear in this order: lag section, SVD table, variance section,
				// coefficients, quality, biplot and reconstructed plot.
				componentsSection.All = new ReportDefinition.Block[] { _40284, _40300, _40304, _40334, _40344, _40366, _40394 };
				componentsSection.Label = "Principal Components";
				componentsSection.Value = "PrincipalComponents";
				_40282 = componentsSection;
				// Same shape as the SVD table in Part29: one horizontal table whose single column
				// binds Exception and spans 6.
				_40412 = new ReportDefinition.Table.Column() { Label = "Extraction", Value = "Exception", Span = 6 };
				ReportDefinition.Table extractionTable = new ReportDefinition.Table();
				extractionTable.Orientation = ReportDefinition.Table.Orientations.Horizontal;
				extractionTable.Columns = new ReportDefinition.Table.Column[] { _40412 };
				_40410 = extractionTable;
				// The name column has no label, so only the Uniqueness and Communality columns
				// from Part41 have headers.
				_40418 = new ReportDefinition.Table.Column() { Value = "Name" };
			}

			/// <summary>
			/// Completes the three-column table bound to F, wraps it in a section with a Value but
			/// no Label, and starts the pattern crosstab cell.
			/// </summary>
			internal void Part41()
			{
				_40420 = new ReportDefinition.Table.Column() { Label = "Uniqueness", Value = "Uniqueness", Format = "DP3" };
				_40422 = new ReportDefinition.Table.Column() { Label = "Communality", Value = "Communality", Format = "DP3" };
				ReportDefinition.Table factorsTable = new ReportDefinition.Table();
				factorsTable.Columns = new ReportDefinition.Table.Column[] { _40418, _40420, _40422 };
				factorsTable.Value = "F";
				_40416 = factorsTable;
				ReportDefinition.Section extractedSection = new ReportDefinition.Section();
				extractedSection.All = new ReportDefinition.Block[] { _40416 };
				extractedSection.Value = "ExtractedFactors";
				_40414 = extractedSection;
				_40430 = new ReportDefinition.Crosstab.CrosstabCell() { Format = "DP3", FillStyle = "FormatCoefficient" };
			}

			/// <summary>
			/// Builds the factor pattern crosstab bound to Z, with variable names as rows and
			/// factor names as columns, inside a section that depends on ShowPattern.
			/// </summary>
			internal void Part42()
			{
				_40432 = new ReportDefinition.Crosstab.Dimension() { Levels = "Model.Names" };
				_40434 = new ReportDefinition.Crosstab.Dimension() { Levels = "FactorNames", Label = "Factor" };
				ReportDefinition.Crosstab patternCrosstab = new ReportDefinition.Crosstab();
				patternCrosstab.ApplyFillStyle = "ShowHeatmap";
				patternCrosstab.Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _40430 };
				patternCrosstab.Value = "Z";
				patternCrosstab.Rows = _40432;
				patternCrosstab.Columns = _40434;
				_40428 = patternCrosstab;
				ReportDefinition.Section patternSection = new ReportDefinition.Section();
				patternSection.All = new ReportDefinition.Block[] { _40428 };
				patternSection.Label = "Factor pattern";
				patternSection.Visible = "ShowPattern";
				_40426 = patternSection;
				// The structure cell uses FormatCorrelation, whereas the pattern cell in Part41
				// uses FormatCoefficient.
				_40440 = new ReportDefinition.Crosstab.CrosstabCell() { Format = "DP3", FillStyle = "FormatCorrelation" };
			}

			/// <summary>
			/// Builds the structure crosstab bound to S with the same row and column levels as the
			/// pattern crosstab, but with its own Dimension objects and the ShowStructure
			/// condition.
			/// </summary>
			internal void Part43()
			{
				_40442 = new ReportDefinition.Crosstab.Dimension() { Levels = "Model.Names" };
				_40444 = new ReportDefinition.Crosstab.Dimension() { Levels = "FactorNames", Label = "Factor" };
				ReportDefinition.Crosstab structureCrosstab = new ReportDefinition.Crosstab();
				structureCrosstab.ApplyFillStyle = "ShowHeatmap";
				structureCrosstab.Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _40440 };
				structureCrosstab.Value = "S";
				structureCrosstab.Rows = _40442;
				structureCrosstab.Columns = _40444;
				_40438 = structureCrosstab;
				ReportDefinition.Section structureSection = new ReportDefinition.Section();
				structureSection.All = new ReportDefinition.Block[] { _40438 };
				structureSection.Label = "Factor structure";
				structureSection.Visible = "ShowStructure";
				_40436 = structureSection;
				_40450 = new ReportDefinition.Crosstab.CrosstabCell() { Format = "DP3", FillStyle = "FormatCorrelation" };
			}

			/// <summary>
			/// Builds the factor correlation crosstab bound to Phi, then groups pattern, structure
			/// and correlations into the Factor loadings section.
			/// </summary>
			internal void Part44()
			{
				// Both dimensions use FactorNames, so the grid has factors on both axes. They are
				// still two separate Dimension objects.
				_40452 = new ReportDefinition.Crosstab.Dimension() { Levels = "FactorNames", Label = "Factor" };
				_40454 = new ReportDefinition.Crosstab.Dimension() { Levels = "FactorNames", Label = "Factor" };
				ReportDefinition.Crosstab correlationsCrosstab = new ReportDefinition.Crosstab();
				correlationsCrosstab.ApplyFillStyle = "ShowHeatmap";
				correlationsCrosstab.Cells = new ReportDefinition.Crosstab.CrosstabCell[] { _40450 };
				correlationsCrosstab.Value = "Phi";
				correlationsCrosstab.Rows = _40452;
				correlationsCrosstab.Columns = _40454;
				_40448 = correlationsCrosstab;
				ReportDefinition.Section correlationsSection = new ReportDefinition.Section();
				correlationsSection.All = new ReportDefinition.Block[] { _40448 };
				correlationsSection.Label = "Factor correlations";
				correlationsSection.Visible = "ShowCorrelation";
				_40446 = correlationsSection;
				ReportDefinition.Section loadingsSection = new ReportDefinition.Section();
				// Each of the three subsections keeps its own Visible flag, set in Part42, Part43
				// and just above.
				loadingsSection.All = new ReportDefinition.Block[] { _40426, _40436, _40446 };
				loadingsSection.Label = "Factor loadings {RotationName}";
				loadingsSection.Value = "Factors";
				_40424 = loadingsSection;
			}

			/// <summary>
			/// Starts the chi-square test blocks: the statistic and degrees of freedom columns and
			/// three notes.
			/// </summary>
			internal void Part45()
			{
				_40460 = new ReportDefinition.Table.Column() { Label = "X² statistic", Value = "X2", Format = "DP2" };
				_40462 = new ReportDefinition.Table.Column() { Label = "DF", Value = "X2Distribution.DF" };
				_40466 = new ReportDefinition.Table.Note() { Text = "{Hypotheses.H0H1Interleaved}" };
				// The two conclusion notes have SelectorIndex 1 for reject and 0 for do not
				// reject. The hypothesis note above has no SelectorIndex set.
				_40468 = new ReportDefinition.Table.Note() { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				_40470 = new ReportDefinition.Table.Note() { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };
			}
		}
	}
}
