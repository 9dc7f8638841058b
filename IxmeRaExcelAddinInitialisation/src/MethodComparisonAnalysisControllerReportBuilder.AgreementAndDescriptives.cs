/*
 * Builds, in twenty-one steps, the report-definition tree for the qualitative agreement and
 * descriptive parts of a method-comparison report. The steps create charts, crosstabs, tables,
 * columns, rows and notes, each with Value strings, formats, label templates and visibility
 * conditions held as text, and nest them into sections. Every step stores what it creates in
 * builder fields. Later steps copy those field values into the child arrays of larger blocks, so
 * the tree grows bottom-up. Each step reads only fields set by itself or by lower-numbered steps,
 * so the parts must run in ascending order: an array built while a field is still null keeps that
 * null even if the field is set afterwards. Part9 completes _80002 and Part18 completes _80104,
 * while the later parts leave fit tables, a fit section, rows and columns in their fields.
 */
using System;


namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
	{
private sealed partial class MethodComparisonAnalysisControllerReportBuilder
{
	/// <summary>
	/// Builds the agreement plot chart and its section, then the two crosstab cells and the row
	/// dimension that Part2 places into the contingency table. The chart's Root takes whatever
	/// _80010 holds at the moment of the call, so a null there stays null inside the chart.
	/// </summary>
	internal void Part1()
	{
		// builder is the same instance as this, so builder._80008 and _80008 name one field; the
		// alias changes nothing about where values go.
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Chart agreementPlotChart = new IxmeRa.Analyses.ReportDefinition.Chart
		{ Root = _80010 };
		((IxmeRa.Analyses.ReportDefinition.Block)agreementPlotChart).@Value = "AgreementPlot";
		// Must be stored before the next statements, which read _80008 into the section's block
		// array.
		builder._80008 = agreementPlotChart;

		IxmeRa.Analyses.ReportDefinition.Section agreementPlotSection = new IxmeRa.Analyses.ReportDefinition.Section();
		agreementPlotSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80008};
		((IxmeRa.Analyses.ReportDefinition.Block)agreementPlotSection).Label = "Agreement plot";
		builder._80006 = agreementPlotSection;

		// Count cell with no decimals and a share-of-total cell with one percentage decimal; each
		// has its own Visible flag, so either can show alone, both together, or neither.
		_80024 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
		{ @Value = "N", Format = "DP0", Visible = "ShowFrequency" };

		_80026 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
		{ @Value = "ProportionOfTotal", Format = "PercentDP1", Visible = "ShowRelativeFrequency" };

		// The row dimension's label is a template; the {Model.RowQuantity.FullName} placeholder is
		// kept as text and not resolved here.
		_80028 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension
		{ Levels = "RowTotals", Totals = "RowTotals", Label = "{Model.RowQuantity.FullName}" };
	}

	/// <summary>
	/// Completes the contingency table from Part1's cells and row dimension and wraps it in a
	/// section. It also creates the Name column and the first agreement note that Part3 attaches.
	/// </summary>
	internal void Part2()
	{
		_80030 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension
		{ Levels = "ColumnTotals", Totals = "ColumnTotals", Label = "{Model.ColumnQuantity.FullName}" };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Crosstab contingencyTable = new IxmeRa.Analyses.ReportDefinition.Crosstab();
		contingencyTable.Cells = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[]{_80024, _80026};
		((IxmeRa.Analyses.ReportDefinition.Block)contingencyTable).@Value = "ContingencyTable";
		contingencyTable.Rows = _80028;
		contingencyTable.Columns = _80030;
		builder._80022 = contingencyTable;

		// The ShowContingencyTable condition is set on the section, not on the crosstab inside it.
		IxmeRa.Analyses.ReportDefinition.Section contingencySection = new IxmeRa.Analyses.ReportDefinition.Section();
		contingencySection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80022};
		((IxmeRa.Analyses.ReportDefinition.Block)contingencySection).Visible = "ShowContingencyTable";
		builder._80020 = contingencySection;

		_80036 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ @Value = "Name" };

		// Note giving P_i as the diagonal share π_ii over the row margin π_i+; its condition
		// compares AgreementMeasure with X as written. Example: π_ii = 0.20 and π_i+ = 0.25 give
		// P_i = 0.80.
		_80040 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "P@sub@i@/sub@ = π@sub@ii@/sub@ / π@sub@i+@/sub@", Visible = "AgreementMeasure==X" };
	}

	/// <summary>
	/// Adds the second agreement note and the agreement column that carries both notes. It then
	/// builds two confidence-interval columns, of which at most one can match a given
	/// ComputationMethod, and the agreement table that Part4 wraps.
	/// </summary>
	internal void Part3()
	{
		// The Dice form divides π_ii by the mean of the row and column margins. Example: π_ii =
		// 0.20, π_i+ = 0.25 and π_+i = 0.35 give 0.20 / 0.30 ≈ 0.667, printed as 0.667 under DP3.
		_80042 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "P@sub@i@/sub@ = π@sub@ii@/sub@ / ((π@sub@i+@/sub@ + π@sub@+i@/sub@) / 2)", Visible = "AgreementMeasure==DiceHarmonicAverage" };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table.Column agreementColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
		agreementColumn.Label = "Agreement";
		agreementColumn.@Value = "Agreement.Estimate";
		agreementColumn.Format = "DP3";
		// _80040 comes from Part2 and _80042 from above. Their conditions name different
		// AgreementMeasure values, so at most one note matches for a given measure.
		agreementColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]{_80040, _80042};
		builder._80038 = agreementColumn;

		// Both CI columns read the same Agreement.CI value and span two columns. Only the label
		// and the ComputationMethod condition differ, so WilsonScore selects this one and
		// BinomialExact the next.
		_80044 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Wilson {ConfidenceLevel} CI", @Value = "Agreement.CI", Visible = "ComputationMethod==WilsonScore", Format = "DP3", Span = 2 };

		_80046 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Exact {ConfidenceLevel} CI", @Value = "Agreement.CI", Visible = "ComputationMethod==BinomialExact", Format = "DP3", Span = 2 };

		IxmeRa.Analyses.ReportDefinition.Table agreementTable = new IxmeRa.Analyses.ReportDefinition.Table();
		// Column order is Name, Agreement, Wilson CI, Exact CI; all four fields must already be
		// set by Part2 and this method.
		agreementTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80036, _80038, _80044, _80046};
		((IxmeRa.Analyses.ReportDefinition.Block)agreementTable).@Value = "Agreement";
		((IxmeRa.Analyses.ReportDefinition.Block)agreementTable).Visible = "ShowAgreement";
		builder._80034 = agreementTable;
	}

	/// <summary>
	/// Wraps the agreement table in the Proportions section and gathers the agreement plot,
	/// contingency and proportions sections into the Frequencies section. It then builds the Po/Pe
	/// table used for estimators other than PObserved.
	/// </summary>
	internal void Part4()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Section proportionsSection = new IxmeRa.Analyses.ReportDefinition.Section();
		proportionsSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80034};
		((IxmeRa.Analyses.ReportDefinition.Block)proportionsSection).Label = "Proportions";
		builder._80032 = proportionsSection;

		IxmeRa.Analyses.ReportDefinition.Section frequenciesSection = new IxmeRa.Analyses.ReportDefinition.Section();
		// Reads _80006 from Part1, _80020 from Part2 and _80032 from just above; this Frequencies
		// section is one of the two children of _80002 in Part9.
		frequenciesSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80006, _80020, _80032};
		((IxmeRa.Analyses.ReportDefinition.Block)frequenciesSection).Label = "Frequencies";
		((IxmeRa.Analyses.ReportDefinition.Block)frequenciesSection).@Value = "Frequencies";
		builder._80004 = frequenciesSection;

		_80054 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "P@sub@o@/sub@", @Value = "Po", Format = "DP3" };

		_80056 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "P@sub@e@/sub@", @Value = "Pe", Format = "DP3" };

		// This table and the kappa table of Part6 share the Value Estimate and the condition
		// Estimator!=PObserved, so both match together. The PObserved table of Part7 matches
		// instead when Estimator is PObserved.
		IxmeRa.Analyses.ReportDefinition.Table proportionsEstimateTable = new IxmeRa.Analyses.ReportDefinition.Table();
		proportionsEstimateTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		proportionsEstimateTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80054, _80056};
		((IxmeRa.Analyses.ReportDefinition.Block)proportionsEstimateTable).@Value = "Estimate";
		((IxmeRa.Analyses.ReportDefinition.Block)proportionsEstimateTable).Visible = "Estimator!=PObserved";
		builder._80052 = proportionsEstimateTable;
	}

	/// <summary>
	/// Creates the plain and weighted kappa columns, whose Estimator conditions exclude each other,
	/// together with the two weight-function notes and the Wald CI column, all for the table
	/// assembled in Part6.
	/// </summary>
	internal void Part5()
	{
		_80060 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Kappa", @Value = "Estimate", Visible = "Estimator==Kappa", Format = "DP3" };

		// Linear weight. Example with k = 4 categories, i = 1 and j = 3: 1 - 2/3 ≈ 0.333.
		_80064 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "κ@sub@W(Linear)@/sub@ = 1 - |i-j| / (k-1)", Visible = "WeightFn==Linear" };

		// Quadratic weight for the same case: 1 - 4/9 ≈ 0.556, so a two-step disagreement earns
		// more credit here than under the linear note. The WeightFn conditions let only one note
		// match.
		_80066 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "κ@sub@W(Quadratic)@/sub@ = 1 - (i-j)@super@2@/super@ / (k-1)@super@2@/super@", Visible = "WeightFn==Quadratic" };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table.Column weightedKappaColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
		weightedKappaColumn.Label = "Weighted Kappa";
		weightedKappaColumn.@Value = "Estimate";
		weightedKappaColumn.Visible = "Estimator==WeightedKappa";
		weightedKappaColumn.Format = "DP3";
		weightedKappaColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]{_80064, _80066};
		builder._80062 = weightedKappaColumn;

		// Unlike the Wilson and Exact columns, the Wald CI column has no Visible condition, so it
		// stays in the table for both kappa estimators.
		_80068 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Wald {CI.ConfidenceLevel} {ConfidenceBounds}CI", @Value = "CI", Format = "DP3", Span = 2 };
	}

	/// <summary>
	/// Adds the SE column, printed with four decimals, and assembles the kappa estimate table from
	/// Part5's columns. It then creates the three columns of the observed-proportion table that
	/// Part7 assembles.
	/// </summary>
	internal void Part6()
	{
		_80070 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "SE", @Value = "SE", Format = "DP4" };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table kappaEstimateTable = new IxmeRa.Analyses.ReportDefinition.Table();
		kappaEstimateTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		// Worked case: with Estimator = WeightedKappa the Kappa column's condition is false and
		// the Weighted Kappa column's is true, leaving Weighted Kappa, Wald CI and SE.
		kappaEstimateTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80060, _80062, _80068, _80070};
		((IxmeRa.Analyses.ReportDefinition.Block)kappaEstimateTable).@Value = "Estimate";
		((IxmeRa.Analyses.ReportDefinition.Block)kappaEstimateTable).Visible = "Estimator!=PObserved";
		builder._80058 = kappaEstimateTable;

		// This Po column reads Estimate, whereas the Po column of Part4 reads Po.
		_80074 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "P@sub@o@/sub@", @Value = "Estimate", Format = "DP3" };

		_80076 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Wilson {CI.ConfidenceLevel} {ConfidenceBounds} CI", @Value = "CI", Visible = "ComputationMethod==WilsonScore", Format = "DP3", Span = 2 };

		_80078 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Exact {CI.ConfidenceLevel} {ConfidenceBounds} CI", @Value = "CI", Visible = "ComputationMethod==BinomialExact", Format = "DP3", Span = 2 };
	}

	/// <summary>
	/// Assembles the observed-proportion table and the ParameterEstimate section that holds all
	/// three estimate tables. It then builds the hypothesized-value table that Part9 puts in the Z
	/// test section.
	/// </summary>
	internal void Part7()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table observedEstimateTable = new IxmeRa.Analyses.ReportDefinition.Table();
		observedEstimateTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		observedEstimateTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80074, _80076, _80078};
		((IxmeRa.Analyses.ReportDefinition.Block)observedEstimateTable).@Value = "Estimate";
		((IxmeRa.Analyses.ReportDefinition.Block)observedEstimateTable).Visible = "Estimator==PObserved";
		builder._80072 = observedEstimateTable;

		IxmeRa.Analyses.ReportDefinition.Section parameterEstimateSection = new IxmeRa.Analyses.ReportDefinition.Section();
		// Example: Estimator = Kappa matches _80052 and _80058 and not _80072; Estimator =
		// PObserved matches only _80072.
		parameterEstimateSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80052, _80058, _80072};
		((IxmeRa.Analyses.ReportDefinition.Block)parameterEstimateSection).@Value = "ParameterEstimate";
		builder._80050 = parameterEstimateSection;

		_80086 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Hypothesized value", @Value = "HypothesizedValue" };

		// The SE0 column applies only when HypothesizedValue equals 0.0, as the condition string
		// reads. Its Value path goes one level deeper, through ParameterEstimate.Estimate.
		_80088 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "SE@sub@0@/sub@", @Value = "ParameterEstimate.Estimate.SE0", Visible = "HypothesizedValue == 0.0", Format = "DP3" };

		IxmeRa.Analyses.ReportDefinition.Table hypothesizedValueTable = new IxmeRa.Analyses.ReportDefinition.Table();
		hypothesizedValueTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		hypothesizedValueTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80086, _80088};
		builder._80084 = hypothesizedValueTable;
	}

	/// <summary>
	/// Creates the Z column and the p-value column with its three notes, which the test table in
	/// Part9 uses.
	/// </summary>
	internal void Part8()
	{
		// Conditioned on NormalApproximation not being null, so the test table may hold only the
		// p-value column.
		_80092 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Z approximation", @Value = "NormalApproximation.Z", Visible = "NormalApproximation != null", Format = "DP2" };

		_80096 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}" };

		// The reject and do-not-reject notes differ only in wording and SelectorIndex, 1 for
		// reject and 0 for do not reject; the hypotheses note above has no index.
		_80098 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 1 };

		_80100 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", SelectorIndex = 0 };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table.Column pValueColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
		pValueColumn.Label = "p-value";
		pValueColumn.@Value = "p";
		pValueColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]{_80096, _80098, _80100};
		pValueColumn.StylesMapName = "Significance";
		pValueColumn.Selector = "IsSignificant";
		// Limits the IsSignificant selector to results where p is not NaN and a significance level
		// is specified; with a NaN p-value the condition is false as written.
		pValueColumn.SelectorAppliesWhen = "!p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
		builder._80094 = pValueColumn;
	}

	/// <summary>
	/// Closes the qualitative subtree by building the test table, the Z test section, the
	/// HypothesisTest section and the Agreement section. It finishes with _80002, which joins
	/// Frequencies from Part4 with Agreement.
	/// </summary>
	internal void Part9()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table testTable = new IxmeRa.Analyses.ReportDefinition.Table();
		testTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		testTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80092, _80094};
		((IxmeRa.Analyses.ReportDefinition.Block)testTable).@Value = "Test";
		builder._80090 = testTable;

		IxmeRa.Analyses.ReportDefinition.Section zTestSection = new IxmeRa.Analyses.ReportDefinition.Section();
		// The hypothesized-value table from Part7 comes before the test table built above.
		zTestSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80084, _80090};
		((IxmeRa.Analyses.ReportDefinition.Block)zTestSection).Label = "Z test";
		((IxmeRa.Analyses.ReportDefinition.Block)zTestSection).@Value = "Test";
		builder._80082 = zTestSection;

		IxmeRa.Analyses.ReportDefinition.Section hypothesisTestSection = new IxmeRa.Analyses.ReportDefinition.Section();
		hypothesisTestSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80082};
		((IxmeRa.Analyses.ReportDefinition.Block)hypothesisTestSection).@Value = "HypothesisTest";
		builder._80080 = hypothesisTestSection;

		IxmeRa.Analyses.ReportDefinition.Section agreementSection = new IxmeRa.Analyses.ReportDefinition.Section();
		agreementSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80050, _80080};
		((IxmeRa.Analyses.ReportDefinition.Block)agreementSection).Label = "Agreement";
		((IxmeRa.Analyses.ReportDefinition.Block)agreementSection).@Value = "Agreement";
		builder._80048 = agreementSection;

		IxmeRa.Analyses.ReportDefinition.Section qualitativeSection = new IxmeRa.Analyses.ReportDefinition.Section();
		// _80002 sits above everything built in Part1 through Part9; any field still null when
		// this line runs stays null inside it.
		qualitativeSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80004, _80048};
		((IxmeRa.Analyses.ReportDefinition.Block)qualitativeSection).@Value = "TasksQualitative";
		builder._80002 = qualitativeSection;
	}

	/// <summary>
	/// Starts the descriptive charts with a 320 by 320 scatter-plot cell. Its single plot has three
	/// axes with default settings and a shown legend.
	/// </summary>
	internal void Part10()
	{
		// Each plot in Parts 10 to 14 gets its own new axis objects; none are shared between
		// plots.
		_80112 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		_80114 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		_80116 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

		_80110 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot
		{ XAxis = _80112, YAxis = _80114, YAxisRight = _80116, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Show };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Chart.ChartCell scatterPlotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
		scatterPlotCell.@Value = "Plot";
		scatterPlotCell.Width = 320;
		scatterPlotCell.Height = 320;
		scatterPlotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_80110};
		builder._80108 = scatterPlotCell;
	}

	/// <summary>
	/// Wraps the scatter cell in the ScatterPlot chart, then prepares the difference plot's three
	/// axes and its plot, which hides the legend, for Part12.
	/// </summary>
	internal void Part11()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Chart scatterPlotChart = new IxmeRa.Analyses.ReportDefinition.Chart
		{ Root = _80108 };
		((IxmeRa.Analyses.ReportDefinition.Block)scatterPlotChart).Value = "ScatterPlot";
		builder._80106 = scatterPlotChart;

		_80128 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		_80130 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		_80132 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

		_80126 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot
		{ XAxis = _80128, YAxis = _80130, YAxisRight = _80132, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Hide };
	}

	/// <summary>
	/// Creates the difference plot cell, 220 high with no width set, and the histogram plot, which
	/// is horizontal and hides its X and Y axes.
	/// </summary>
	internal void Part12()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Chart.ChartCell differencePlotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
		differencePlotCell.@Value = "Plot";
		differencePlotCell.Height = 220;
		differencePlotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_80126};
		builder._80124 = differencePlotCell;

		// Hiding both main axes leaves only the right Y axis in its default state. The orientation
		// uses the statistics Orientation type, not the table one.
		_80138 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
		{ Visible = IxmeRa.Analyses.AxisVisibleState.Hidden };

		_80140 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
		{ Visible = IxmeRa.Analyses.AxisVisibleState.Hidden };

		_80142 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

		_80136 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot
		{ XAxis = _80138, YAxis = _80140, YAxisRight = _80142, Orientation = IxmeRa.Statistics.Orientation.Horizontal };
	}

	/// <summary>
	/// Builds the histogram cell and places it after the difference plot cell in a list layout. It
	/// wraps that layout in a chart and the Difference plot section, then starts the mountain
	/// plot's axes.
	/// </summary>
	internal void Part13()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Chart.ChartCell histogramCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
		histogramCell.@Value = "Histogram.Plot";
		histogramCell.Width = 75;
		// Width 75 with height 220, the same height as the difference plot cell.
		histogramCell.Height = 220;
		histogramCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_80136};
		builder._80134 = histogramCell;

		IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout differencePlotLayout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout();
		// Both cells come from Part12 and this method; the difference plot is listed first.
		differencePlotLayout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[]{_80124, _80134};
		builder._80122 = differencePlotLayout;

		// Unlike the scatter chart of Part11, this chart gets no Value string.
		_80120 = new IxmeRa.Analyses.ReportDefinition.Chart
		{ Root = _80122 };

		IxmeRa.Analyses.ReportDefinition.Section differencePlotSection = new IxmeRa.Analyses.ReportDefinition.Section();
		differencePlotSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80120};
		((IxmeRa.Analyses.ReportDefinition.Block)differencePlotSection).Label = "Difference plot";
		((IxmeRa.Analyses.ReportDefinition.Block)differencePlotSection).@Value = "DifferencePlot";
		builder._80118 = differencePlotSection;

		// First of the mountain plot's three axes; Part14 creates the other two.
		_80152 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
	}

	/// <summary>
	/// Finishes the mountain plot with its axes, a plot that shows the legend, a 220 by 200 cell
	/// bound to MountainPlot.Plot, and the chart around it.
	/// </summary>
	internal void Part14()
	{
		_80154 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		_80156 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();

		_80150 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot
		{ XAxis = _80152, YAxis = _80154, YAxisRight = _80156, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Show };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Chart.ChartCell mountainPlotCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
		mountainPlotCell.@Value = "MountainPlot.Plot";
		mountainPlotCell.Width = 220;
		mountainPlotCell.Height = 200;
		mountainPlotCell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_80150};
		builder._80148 = mountainPlotCell;

		_80146 = new IxmeRa.Analyses.ReportDefinition.Chart
		{ Root = _80148 };
	}

	/// <summary>
	/// Wraps the mountain chart in its section and builds the count table and the
	/// measuring-interval table.
	/// </summary>
	internal void Part15()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Section mountainPlotSection = new IxmeRa.Analyses.ReportDefinition.Section();
		mountainPlotSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80146};
		((IxmeRa.Analyses.ReportDefinition.Block)mountainPlotSection).Label = "Mountain plot";
		((IxmeRa.Analyses.ReportDefinition.Block)mountainPlotSection).@Value = "DifferencePlot";
		builder._80144 = mountainPlotSection;

		_80160 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "N", @Value = "N" };

		IxmeRa.Analyses.ReportDefinition.Table countTable = new IxmeRa.Analyses.ReportDefinition.Table();
		countTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		countTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80160};
		builder._80158 = countTable;

		// Reads MeasuringInterval as one value spanning two columns; Part17 shows its ends
		// separately as MeasuringInterval.a and MeasuringInterval.b.
		_80164 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Measuring interval", @Value = "MeasuringInterval", Format = "VariablePlus1DP", Span = 2 };

		IxmeRa.Analyses.ReportDefinition.Table measuringIntervalTable = new IxmeRa.Analyses.ReportDefinition.Table();
		measuringIntervalTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		// The table's Format is a path string to the Y values' quantity format, while the column
		// sets its own VariablePlus1DP format.
		measuringIntervalTable.Format = "ParentModel.YValues.Quantity.Format";
		measuringIntervalTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80164};
		((IxmeRa.Analyses.ReportDefinition.Block)measuringIntervalTable).Visible = "ShowMeasuringInterval";
		builder._80162 = measuringIntervalTable;
	}

	/// <summary>
	/// Creates rows bound to Y0Descriptives, Y1Descriptives and MeanDescriptives, plus the Method
	/// and Replicates columns for the table built in Part17.
	/// </summary>
	internal void Part16()
	{
		_80168 = new IxmeRa.Analyses.ReportDefinition.Table.Row
		{ @Value = "Y0Descriptives" };

		_80170 = new IxmeRa.Analyses.ReportDefinition.Table.Row
		{ @Value = "Y1Descriptives" };

		_80172 = new IxmeRa.Analyses.ReportDefinition.Table.Row
		{ @Value = "MeanDescriptives" };

		_80174 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ @Value = "Method" };

		// Applies only when HasReplicates holds and prints whole numbers.
		_80176 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Replicates", @Value = "ReplicatesFit", Visible = "HasReplicates", Format = "DP0" };
	}

	/// <summary>
	/// Adds minimum and maximum columns and assembles the descriptives table from Part16's rows and
	/// columns plus these two. It then builds the correlation table.
	/// </summary>
	internal void Part17()
	{
		_80178 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Minimum", @Value = "MeasuringInterval.a", Format = "VariablePlus1DP" };

		_80180 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Maximum", @Value = "MeasuringInterval.b", Format = "VariablePlus1DP" };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table descriptivesTable = new IxmeRa.Analyses.ReportDefinition.Table();
		descriptivesTable.Format = "ParentModel.YValues.Quantity.Format";
		descriptivesTable.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]{_80168, _80170, _80172};
		// Three rows by four columns; when HasReplicates is false, the Replicates column's
		// condition leaves three columns.
		descriptivesTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80174, _80176, _80178, _80180};
		builder._80166 = descriptivesTable;

		_80184 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Correlation - r", @Value = "Correlation", Format = "DP3" };

		IxmeRa.Analyses.ReportDefinition.Table correlationTable = new IxmeRa.Analyses.ReportDefinition.Table();
		correlationTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		correlationTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80184};
		((IxmeRa.Analyses.ReportDefinition.Block)correlationTable).@Value = "Correlation";
		builder._80182 = correlationTable;
	}

	/// <summary>
	/// Completes the Descriptives section from seven blocks built in Parts 11 to 17. It then starts
	/// the fit part: an exception table, the intercept row, and the test value that the slope row
	/// carries.
	/// </summary>
	internal void Part18()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Section descriptivesSection = new IxmeRa.Analyses.ReportDefinition.Section();
		// Block order is scatter chart, difference plot section, mountain plot section, count
		// table, measuring-interval table, descriptives table, correlation table.
		descriptivesSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80106, _80118, _80144, _80158, _80162, _80166, _80182};
		((IxmeRa.Analyses.ReportDefinition.Block)descriptivesSection).Label = "Descriptives";
		((IxmeRa.Analyses.ReportDefinition.Block)descriptivesSection).@Value = "Descriptives";
		builder._80104 = descriptivesSection;

		// One column spanning six for the fit's Exception value.
		_80188 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Fit", @Value = "Exception", Span = 6 };

		IxmeRa.Analyses.ReportDefinition.Table fitExceptionTable = new IxmeRa.Analyses.ReportDefinition.Table();
		fitExceptionTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		fitExceptionTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80188};
		builder._80186 = fitExceptionTable;

		_80198 = new IxmeRa.Analyses.ReportDefinition.Table.Row
		{ Label = "Intercept", @Value = "ConstantBias" };

		// Additional value named Test and bound to TestB1; Part19 attaches it to the slope row.
		_80202 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue
		{ Name = "Test", @Value = "TestB1" };
	}

	/// <summary>
	/// Builds the slope row and the Parameter, Estimate, CI and SE columns of the parameters table
	/// that Part20 assembles.
	/// </summary>
	internal void Part19()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table.Row slopeRow = new IxmeRa.Analyses.ReportDefinition.Table.Row();
		slopeRow.Label = "Slope";
		slopeRow.@Value = "ProportionalBias";
		slopeRow.AdditionalValues = new IxmeRa.Analyses.ReportDefinition.AdditionalValue[]{_80202};
		builder._80200 = slopeRow;

		_80204 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Parameter", @Value = "RowLabel" };

		_80206 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Estimate", @Value = "Estimate", Format = "VariablePlus1DP" };

		// The CI applies only when ParameterConfidenceLevel is specified. It uses VariablePlus2DP,
		// against VariablePlus1DP for the estimate.
		_80208 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "{ParameterConfidenceLevel} CI", @Value = "CI", Visible = "ParameterConfidenceLevel.IsSpecified", Format = "VariablePlus2DP", Span = 2 };

		_80210 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "SE", @Value = "SE", Format = "VariablePlus2DP" };
	}

	/// <summary>
	/// Adds the p column with its hypotheses note and assembles the parameters table from the
	/// intercept and slope rows. It then builds the residual SD table.
	/// </summary>
	internal void Part20()
	{
		// \r\n splits the note into four lines: each hypothesis, followed by its meaning.
		_80214 = new IxmeRa.Analyses.ReportDefinition.Table.Note
		{ Text = "H0: β = 0\r\nThe bias is constant.\r\nH1: β ≠ 0\r\nThe bias is not constant." };

		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Table.Column testColumn = new IxmeRa.Analyses.ReportDefinition.Table.Column();
		testColumn.Label = "p";
		testColumn.@Value = "Test.p";
		// The condition is the bare name TestFunctions, with no comparison.
		testColumn.Visible = "TestFunctions";
		testColumn.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[]{_80214};
		builder._80212 = testColumn;

		IxmeRa.Analyses.ReportDefinition.Table parametersTable = new IxmeRa.Analyses.ReportDefinition.Table();
		parametersTable.Format = "Differences.Quantity.Format";
		// Intercept row from Part18 and slope row from Part19; only the slope row carries the Test
		// additional value.
		parametersTable.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]{_80198, _80200};
		parametersTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80204, _80206, _80208, _80210, _80212};
		builder._80196 = parametersTable;

		_80218 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Sy.x", @Value = "SD", Format = "VariablePlus1DP" };

		// The Sy.x table applies only when InterceptSD is null.
		IxmeRa.Analyses.ReportDefinition.Table residualSdTable = new IxmeRa.Analyses.ReportDefinition.Table();
		residualSdTable.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
		residualSdTable.Format = "Differences.Quantity.Format";
		residualSdTable.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_80218};
		((IxmeRa.Analyses.ReportDefinition.Block)residualSdTable).Visible = "InterceptSD==null";
		builder._80216 = residualSdTable;
	}

	/// <summary>
	/// Wraps the parameters and Sy.x tables in the linear-fit section, which applies when
	/// MeanFunction is Linear. It then creates the mean rows and the first columns for a
	/// constant-bias table.
	/// </summary>
	internal void Part21()
	{
		MethodComparisonAnalysisControllerReportBuilder builder = this;
		
		IxmeRa.Analyses.ReportDefinition.Section linearFitSection = new IxmeRa.Analyses.ReportDefinition.Section();
		linearFitSection.All = new IxmeRa.Analyses.ReportDefinition.Block[]{_80196, _80216};
		((IxmeRa.Analyses.ReportDefinition.Block)linearFitSection).Label = "Fit D = ɑ + β Z";
		((IxmeRa.Analyses.ReportDefinition.Block)linearFitSection).Visible = "MeanFunction==Linear";
		builder._80194 = linearFitSection;

		// Both rows read ConstantBias, but their D conditions are complementary, so exactly one
		// matches: D = Ratio gives Mean ratio, and any other D gives Mean difference.
		_80224 = new IxmeRa.Analyses.ReportDefinition.Table.Row
		{ Label = "Mean difference", @Value = "ConstantBias", Visible = "D!=Ratio" };

		_80226 = new IxmeRa.Analyses.ReportDefinition.Table.Row
		{ Label = "Mean ratio", @Value = "ConstantBias", Visible = "D==Ratio" };

		_80228 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Parameter", @Value = "RowLabel" };

		_80230 = new IxmeRa.Analyses.ReportDefinition.Table.Column
		{ Label = "Estimate", @Value = "Estimate", Format = "VariablePlus1DP" };
	}
}



	}
}
