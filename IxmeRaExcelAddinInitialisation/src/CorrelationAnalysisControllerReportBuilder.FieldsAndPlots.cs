/*
 * Builds, in ordered steps, the nested definition of a chart: a grid of plot cells in the centre,
 * a vertical strip of cells on its right edge and a horizontal strip above it. Each PartN method
 * makes objects leaf first (axes, then the plot that takes them, then the cell, the layout and
 * finally the chart) and stores each one in a numbered field. Later steps read those fields back,
 * so Part0 through Part5 must run in that order. Part5 wraps the layout in a chart, starts a
 * further XY plot and also stores the chart and that plot in the named fields descriptivesOverview
 * and plotSimpleXY.
 */
using IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class CorrelationAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Named fields give readable handles to single elements of the report tree, typed by
			/// the kind of node they refer to (table column, table, note, section, crosstab cell,
			/// chart cell, axis). The shown steps assign only descriptivesOverview and
			/// plotSimpleXY, in Part5; both take the value of a numbered field built in that same
			/// step.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _Maximumt;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _Meant;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _Mediant;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _Minimumt;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _Nt;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _Ntt;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _Quantityt;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _SDt;
			/// <summary>
			/// Section and table handles of the same report sit among the column and note handles,
			/// sorted by name rather than by their place in the tree, so this order says nothing
			/// about nesting.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.Section byPairSection;
			internal IxmeRa.Analyses.ReportDefinition.Table byPairTable;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout cellChart;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell cellDataCovariance;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellWithEdgesLayout cellWithEdges;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList cellsAbove;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout cellsHistX;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout cellsHistY;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList cellsRight;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension columnsCovarianceMatrix;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension columnsCovarianceMatrixCorr;
			internal IxmeRa.Analyses.ReportDefinition.Section correlationBlock;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab correlationMatrix;
			internal IxmeRa.Analyses.ReportDefinition.Section covarianceBlock;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab covarianceMatrix;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row dataDescriptivesTableRow;
			internal IxmeRa.Analyses.ReportDefinition.Section descriptivesSection;
			internal IxmeRa.Analyses.ReportDefinition.Table descriptivesTable;
			internal IxmeRa.Analyses.ReportDefinition.Section estimatesByPairSection;
			internal IxmeRa.Analyses.ReportDefinition.Section estimatesSection;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell histX1;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell histY1;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column hypothesizedValueColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table hypothesizedValueTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column kendallCIColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note kendallDoNotRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column kendallEstimateColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table kendallEstimateTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note kendallH0Note;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column kendallPValueColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note kendallRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Section kendallTestSection;
			internal IxmeRa.Analyses.ReportDefinition.Table kendallTestTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column kendallZColumn;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell kendallsCorrelationCell;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell matrixPlot;
			internal IxmeRa.Analyses.ReportDefinition.Table nTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pairCIColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar pairCIDatabarColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pairColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note pairDoNotRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note pairH0Note;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pairKendallColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pairNColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pairPValueColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pairPearsonColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note pairRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pairSpearmanColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pearsonCIColumn;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell pearsonCorrelationCell;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pearsonDFColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note pearsonDoNotRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pearsonEstimateColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table pearsonEstimateTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note pearsonH0Note;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pearsonPValueColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note pearsonRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pearsonTColumn;
			internal IxmeRa.Analyses.ReportDefinition.Section pearsonTestSection;
			internal IxmeRa.Analyses.ReportDefinition.Table pearsonTestTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column pearsonZColumn;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot plotHistX1;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot plotHistY1;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension rowsCovarianceMatrix;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension rowsCovarianceMatrixCorr;
			internal IxmeRa.Analyses.ReportDefinition.Chart scatterplot;
			/// <summary>
			/// Assigned in Part5 from _40006, the chart whose Root is the edges layout built in
			/// Part4, so it can only be set after Part0 to Part4 have run.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.Chart descriptivesOverview;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot plotSimpleXY;
			internal IxmeRa.Analyses.ReportDefinition.Section simpleXYSection;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column spearmanCIColumn;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell spearmanCorrelationCell;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column spearmanDFColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note spearmanDoNotRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column spearmanEstimateColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table spearmanEstimateTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note spearmanH0Note;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column spearmanPValueColumn;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note spearmanRejectNote;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column spearmanTColumn;
			internal IxmeRa.Analyses.ReportDefinition.Section spearmanTestSection;
			internal IxmeRa.Analyses.ReportDefinition.Table spearmanTestTable;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column spearmanZColumn;
			internal IxmeRa.Analyses.ReportDefinition.Section testsByPairSection;
			/// <summary>
			/// Axis handles for the plots; every shown plot takes exactly three axes through XAxis,
			/// YAxis and YAxisRight.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis xAxis;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis xAxisHistX;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis yAxis;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis yAxisHistX;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis yAxisHistXRight;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis yAxisRight;
			/// <summary>
			/// Numbered fields hold the nodes of the report tree in the order they are declared
			/// here: children come before the node that holds them. For example, the axes _40016,
			/// _40018 and _40020 come just before the plot _40014 that takes them, and the chart
			/// _40006 follows the layout _40008 that becomes its Root.
			/// </summary>
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40016;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40018;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40020;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40014;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40024;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40026;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40028;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40022;
			internal ReportDefinition.Chart.ChartCell _40012;
			internal ReportDefinition.Chart.ChartCellGridLayout _40010;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40038;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40040;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40042;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40036;
			internal ReportDefinition.Chart.ChartCell _40034;
			internal ReportDefinition.Chart.ChartCellFlowLayout _40032;
			internal ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList _40030;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40052;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40054;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40056;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40050;
			internal ReportDefinition.Chart.ChartCell _40048;
			internal ReportDefinition.Chart.ChartCellFlowLayout _40046;
			internal ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList _40044;
			/// <summary>
			/// Edges layout set in Part4 from _40010 as the centre, _40030 as the right strip and
			/// _40044 as the strip above; Part5 makes it the Root of chart _40006.
			/// </summary>
			internal ReportDefinition.Chart.ChartCellWithEdgesLayout _40008;
			internal ReportDefinition.Chart _40006;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40068;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40070;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40072;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40066;
			internal ReportDefinition.Chart.ChartCell _40064;
			internal ReportDefinition.Chart.ChartCellGridLayout _40062;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40082;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40084;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40086;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40080;
			internal ReportDefinition.Chart.ChartCell _40078;
			internal ReportDefinition.Chart.ChartCellFlowLayout _40076;
			internal ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList _40074;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40096;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40098;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40100;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40094;
			internal ReportDefinition.Chart.ChartCell _40092;
			internal ReportDefinition.Chart.ChartCellFlowLayout _40090;
			internal ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList _40088;
			internal ReportDefinition.Chart.ChartCellWithEdgesLayout _40060;
			internal ReportDefinition.Chart _40058;
			internal ReportDefinition.Table.Column _40104;
			internal ReportDefinition.Table _40102;
			internal ReportDefinition.Table.Row _40108;
			internal ReportDefinition.Table.Column _40110;
			internal ReportDefinition.Table.Column _40112;
			internal ReportDefinition.Table.Column _40114;
			internal ReportDefinition.Table.Column _40116;
			internal ReportDefinition.Table.Column _40118;
			internal ReportDefinition.Table.Column _40120;
			internal ReportDefinition.Table.Column _40122;
			internal ReportDefinition.Table _40106;
			internal ReportDefinition.Crosstab.CrosstabCell _40128;
			internal ReportDefinition.Crosstab.Dimension _40130;
			internal ReportDefinition.Crosstab.Dimension _40132;
			internal ReportDefinition.Crosstab _40126;
			internal ReportDefinition.Section _40124;
			internal ReportDefinition.Crosstab.CrosstabCell _40138;
			internal ReportDefinition.Crosstab.CrosstabCell _40140;
			internal ReportDefinition.Crosstab.CrosstabCell _40142;
			internal ReportDefinition.Crosstab.Dimension _40144;
			internal ReportDefinition.Crosstab.Dimension _40146;
			internal ReportDefinition.Crosstab _40136;
			internal ReportDefinition.Section _40134;
			internal ReportDefinition.Section _40004;
			internal ReportDefinition.Table.Column _40154;
			internal ReportDefinition.Table.Column _40156;
			internal ReportDefinition.Table.Column _40158;
			internal ReportDefinition.Table.Column _40160;
			internal ReportDefinition.Table.Column _40162;
			internal ReportDefinition.Table.Column _40164;
			internal ReportDefinition.Table.ColumnDatabar _40166;
			internal ReportDefinition.Table.Note _40170;
			internal ReportDefinition.Table.Note _40172;
			internal ReportDefinition.Table.Note _40174;
			internal ReportDefinition.Table.Column _40168;
			internal ReportDefinition.Table _40152;
			internal ReportDefinition.Section _40150;
			internal ReportDefinition.Table.Column _40184;
			internal ReportDefinition.Table.Column _40186;
			internal ReportDefinition.Table _40182;
			internal ReportDefinition.Table.Column _40190;
			internal ReportDefinition.Table.Column _40192;
			internal ReportDefinition.Table _40188;
			internal ReportDefinition.Table.Column _40196;
			internal ReportDefinition.Table.Column _40198;
			internal ReportDefinition.Table _40194;
			internal ReportDefinition.Section _40180;
			internal ReportDefinition.Section _40178;
			internal ReportDefinition.Table.Column _40206;
			internal ReportDefinition.Table _40204;
			internal ReportDefinition.Table.Column _40210;
			internal ReportDefinition.Table.Column _40212;
			internal ReportDefinition.Table.Column _40214;
			internal ReportDefinition.Table.Note _40218;
			internal ReportDefinition.Table.Note _40220;
			internal ReportDefinition.Table.Note _40222;
			internal ReportDefinition.Table.Column _40216;
			internal ReportDefinition.Table _40208;
			internal ReportDefinition.Section _40202;
			internal ReportDefinition.Table.Column _40228;
			internal ReportDefinition.Table.Column _40230;
			internal ReportDefinition.Table.Column _40232;
			internal ReportDefinition.Table.Note _40236;
			internal ReportDefinition.Table.Note _40238;
			internal ReportDefinition.Table.Note _40240;
			internal ReportDefinition.Table.Column _40234;
			internal ReportDefinition.Table _40226;
			internal ReportDefinition.Section _40224;
			internal ReportDefinition.Table.Column _40246;
			internal ReportDefinition.Table.Note _40250;
			internal ReportDefinition.Table.Note _40252;
			internal ReportDefinition.Table.Note _40254;
			internal ReportDefinition.Table.Column _40248;
			internal ReportDefinition.Table _40244;
			internal ReportDefinition.Section _40242;
			internal ReportDefinition.Section _40200;
			internal ReportDefinition.Section _40176;
			internal ReportDefinition.Section _40148;
			internal ReportDefinition.Table.Column _40260;
			internal ReportDefinition.Table.Column _40262;
			internal ReportDefinition.Table _40258;
			internal ReportDefinition.AdditionalValue _40270;
			internal ReportDefinition.Table.Row _40268;
			internal ReportDefinition.Table.Column _40272;
			internal ReportDefinition.Table.Column _40274;
			internal ReportDefinition.Table.Column _40276;
			internal ReportDefinition.Table.Column _40278;
			internal ReportDefinition.Table.Column _40280;
			internal ReportDefinition.Table _40266;
			internal ReportDefinition.Section _40264;
			internal ReportDefinition.Section _40256;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40294;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40296;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40298;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40292;
			internal ReportDefinition.Chart.ChartCell _40290;
			internal ReportDefinition.Chart.ChartCellGridLayout _40288;
			internal ReportDefinition.Chart _40286;
			internal ReportDefinition.Section _40284;
			internal ReportDefinition.Table.Column _40302;
			internal ReportDefinition.Table _40300;
			internal ReportDefinition.AdditionalValue _40310;
			internal ReportDefinition.Table.Row _40308;
			internal ReportDefinition.Table.Column _40312;
			internal ReportDefinition.Table.Column _40314;
			internal ReportDefinition.Table.Column _40316;
			internal ReportDefinition.Table.Column _40318;
			internal ReportDefinition.Table.Column _40320;
			internal ReportDefinition.Table _40306;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40328;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40330;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40332;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40326;
			internal ReportDefinition.Chart.ChartCell _40324;
			internal ReportDefinition.Chart _40322;
			internal ReportDefinition.Section _40304;
			internal ReportDefinition.Crosstab.CrosstabCell _40338;
			internal ReportDefinition.Crosstab.Dimension _40340;
			internal ReportDefinition.Crosstab.Dimension _40342;
			internal ReportDefinition.Crosstab _40336;
			internal ReportDefinition.Section _40334;
			internal ReportDefinition.Crosstab.CrosstabCell _40348;
			internal ReportDefinition.Crosstab.Dimension _40350;
			internal ReportDefinition.Crosstab.Dimension _40352;
			internal ReportDefinition.Crosstab _40346;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40360;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40362;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40364;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40358;
			internal ReportDefinition.Chart.ChartCell _40356;
			internal ReportDefinition.Chart _40354;
			internal ReportDefinition.Section _40344;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40374;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40376;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40378;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40372;
			internal ReportDefinition.Chart.ChartCell _40370;
			internal ReportDefinition.Chart _40368;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40388;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40390;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40392;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40386;
			internal ReportDefinition.Chart.ChartCell _40384;
			internal ReportDefinition.Chart.ChartCellGridLayout _40382;
			internal ReportDefinition.Chart _40380;
			internal ReportDefinition.Section _40366;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40402;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40404;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _40406;
			internal ReportDefinition.Chart.ChartCell.ChartCellPlot _40400;
			internal ReportDefinition.Chart.ChartCell _40398;
			internal ReportDefinition.Chart _40396;
			internal ReportDefinition.Section _40394;
			internal ReportDefinition.Section _40282;
			internal ReportDefinition.Table.Column _40412;
			internal ReportDefinition.Table _40410;
			internal ReportDefinition.Table.Column _40418;
			internal ReportDefinition.Table.Column _40420;
			internal ReportDefinition.Table.Column _40422;
			internal ReportDefinition.Table _40416;
			internal ReportDefinition.Section _40414;
			internal ReportDefinition.Crosstab.CrosstabCell _40430;
			internal ReportDefinition.Crosstab.Dimension _40432;
			internal ReportDefinition.Crosstab.Dimension _40434;
			internal ReportDefinition.Crosstab _40428;
			internal ReportDefinition.Section _40426;
			internal ReportDefinition.Crosstab.CrosstabCell _40440;
			internal ReportDefinition.Crosstab.Dimension _40442;
			internal ReportDefinition.Crosstab.Dimension _40444;
			internal ReportDefinition.Crosstab _40438;
			internal ReportDefinition.Section _40436;
			internal ReportDefinition.Crosstab.CrosstabCell _40450;
			internal ReportDefinition.Crosstab.Dimension _40452;
			internal ReportDefinition.Crosstab.Dimension _40454;
			internal ReportDefinition.Crosstab _40448;
			internal ReportDefinition.Section _40446;
			internal ReportDefinition.Section _40424;
			internal ReportDefinition.Table.Column _40460;
			internal ReportDefinition.Table.Column _40462;
			internal ReportDefinition.Table.Note _40466;
			internal ReportDefinition.Table.Note _40468;
			internal ReportDefinition.Table.Note _40470;
			internal ReportDefinition.Table.Column _40464;
			internal ReportDefinition.Table _40458;
			internal ReportDefinition.Section _40456;
			internal ReportDefinition.Section _40408;
			internal ReportDefinition.Section _40002;
			/// <summary>
			/// Root of the whole report definition, declared last because every section above it
			/// nests inside it.
			/// </summary>
			internal ReportDefinition _40000;

			/// <summary>
			/// Starts the centre grid cell: it makes the three axes of the histogram plot, and that
			/// plot itself, and then the first axis of the XY plot. Part1 finishes the XY plot.
			/// </summary>
			internal void Part0()
			{
				// X axis of the histogram plot: merged along X and drawn without labels.
				_40016 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.Unlabelled
					};
				_40018 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.PrimaryLabelled,
					};
				// The right-hand Y axis here, like the YAxisRight of every other plot shown, is a
				// default Axis with no properties set.
				_40020 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// The axes must be assigned before this initializer runs, because it copies the
				// current field values into XAxis, YAxis and YAxisRight; a null field would be
				// copied as null.
				_40014 = new ReportDefinition.Chart.ChartCell.ChartCellPlot
					{
						XAxis = _40016,
						YAxis = _40018,
						YAxisRight = _40020,

						Type = "Plots.Histogram",
					};
				// X axis for the XY plot _40022. It is created here but only attached in Part1, so
				// Part1 must run after Part0.
				_40024 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.Unlabelled,
					};
			}

			/// <summary>
			/// Finishes the XY plot and puts it in one grid cell together with the histogram from
			/// Part0. It then wraps that cell in a grid layout and stores the layout in _40010.
			/// </summary>
			internal void Part1()
			{
				_40026 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.Unlabelled,
					};
				// Default right-hand Y axis for the XY plot, matching the one made for the
				// histogram plot in Part0.
				_40028 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// Reads _40024 from Part0. The legend setting ExcludePlotsWithoutLegend is set on
				// this plot but not on the histogram plot _40014.
				_40022 = new ReportDefinition.Chart.ChartCell.ChartCellPlot
					{
						XAxis = _40024,
						YAxis = _40026,
						YAxisRight = _40028,

						Legend = ReportDefinition.Chart.ShowLegend.ExcludePlotsWithoutLegend,
						Type = "Plots.XYPlot"
					};
				// Template cell for the grid. The 58.0 minimum width and height here are the same
				// values used as MinHeight for the right-strip cell in Part2 and MinWidth for the
				// above-strip cell in Part4. The plots array holds the histogram first and the XY
				// plot second.
				_40012 = new ReportDefinition.Chart.ChartCell
					{
						MinWidth = 58.0,
						MinHeight = 58.0,
						Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40014, _40022 }
					};
				// The grid uses _40012 as its Cell, with axes at TopLeft and the diagonal given as
				// the string "HistogramsDiagonal".
				var matrixPlots = new ReportDefinition.Chart.ChartCellGridLayout
					{
						Axes = ReportDefinition.Chart.ShowAxes.TopLeft,
						Diagonal = "HistogramsDiagonal",
						Cell = _40012
					};
				((ReportDefinition.Chart.ChartCell)matrixPlots).Value = "MatrixPlots";
				// The local is built first so that Value can be set through the ChartCell cast
				// before the finished layout is stored in the field that Part4 reads as
				// CentreCell.
				_40010 = matrixPlots;
			}

			/// <summary>
			/// Builds the single cell of the right-edge strip. Its plot is oriented along the Y
			/// axis, and both of its first two axes are hidden.
			/// </summary>
			internal void Part2()
			{
				// In this right-strip plot the X axis merges with YRight and the Y axis merges
				// with X. The above-strip plot in Part3 and Part4 uses the opposite pair: X with X
				// and Y with YRight.
				_40038 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.YRight,
						Visible = AxisVisibleState.Hidden,
					};
				_40040 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.Hidden,
					};
				_40042 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// This plot sets no Type, unlike the two grid plots, but it does set Orientation
				// to IxmeRa.Statistics.Orientation.YAxis.
				_40036 = new ReportDefinition.Chart.ChartCell.ChartCellPlot
					{
						XAxis = _40038,
						YAxis = _40040,
						YAxisRight = _40042,

						Orientation = IxmeRa.Statistics.Orientation.YAxis
					};
				// The AspectRatio is written as 1.0 / 3.0 so that it is floating-point division,
				// about 0.333; the integer form 1 / 3 would give 0. It is the reciprocal of the
				// 3.0 used by the above-strip cell in Part4.
				_40034 = new ReportDefinition.Chart.ChartCell
					{
						AspectRatio = 1.0 / 3.0,
						MinHeight = 58.0,

						Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40036 }
					};
			}

			/// <summary>
			/// Wraps the Part2 cell in a vertical flow layout labelled "HistogramsY" and puts it in
			/// the right-edge cell list. It then starts the axes for the above-strip plot, which
			/// Part4 finishes.
			/// </summary>
			internal void Part3()
			{
				// The Vertical direction is set explicitly here. The horizontal strip in Part4
				// leaves Direction at its default.
				var histogramsY = new ReportDefinition.Chart.ChartCellFlowLayout
					{
						Direction = ReportDefinition.Chart.ChartCellFlowLayoutDirection.Vertical,
						Cells = new ReportDefinition.Chart.ChartCell[] { _40034 }
					};
				((ReportDefinition.Chart.ChartCell)histogramsY).Value = "HistogramsY";
				// The Value label is set through the ChartCell cast before the layout is stored,
				// the same pattern used for the grid in Part1.
				_40032 = histogramsY;
				// The edges layout takes its side cells as ChartCellList objects, so even a single
				// flow layout is put in a one-element Cells array.
				_40030 = new ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList
					{
						Cells = new ReportDefinition.Chart.ChartCell[] { _40032 }
					};
				// Axes of the plot in the above-strip cell. Its X axis merges with X and is
				// hidden.
				_40052 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.Hidden,
					};
				_40054 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.YRight,
						Visible = AxisVisibleState.Hidden,
					};
				_40056 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}

			/// <summary>
			/// Finishes the above-edge strip and then builds the edges layout from all three
			/// pieces: the centre grid _40010 from Part1, the right list _40030 from Part3 and the
			/// above list _40044 made here. This is why it must follow Part1 and Part3.
			/// </summary>
			internal void Part4()
			{
				// Takes the three axes made at the end of Part3. No Type, Legend or Orientation is
				// set on this plot.
				_40050 = new ReportDefinition.Chart.ChartCell.ChartCellPlot
					{
						XAxis = _40052,
						YAxis = _40054,
						YAxisRight = _40056
					};
				// The above-strip cell uses AspectRatio 3.0 with MinWidth 58.0, while the
				// right-strip cell uses 1.0 / 3.0 with MinHeight 58.0.
				_40048 = new ReportDefinition.Chart.ChartCell
					{
						AspectRatio = 3.0,
						MinWidth = 58.0,

						Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _40050 }
					};
				// No Direction is set here, unlike the Vertical flow in Part3, so the strip uses
				// whatever default ChartCellFlowLayout has.
				var histogramsX = new ReportDefinition.Chart.ChartCellFlowLayout
					{
						Cells = new ReportDefinition.Chart.ChartCell[] { _40048 }
					};
				((ReportDefinition.Chart.ChartCell)histogramsX).Value = "HistogramsX";
				_40046 = histogramsX;
				// Single-element list for the strip above the centre grid, matching the right-edge
				// list built in Part3.
				_40044 = new ReportDefinition.Chart.ChartCellWithEdgesLayout.ChartCellList
					{
						Cells = new ReportDefinition.Chart.ChartCell[] { _40046 }
					};
				// Ties the three pieces together. If Part1 or Part3 had not run, CentreCell or
				// CellsRight would receive null here.
				_40008 = new ReportDefinition.Chart.ChartCellWithEdgesLayout
					{
						CentreCell = _40010,
						CellsRight = _40030,
						CellsAbove = _40044
					};
			}

			/// <summary>
			/// Wraps the edges layout in a chart labelled "ScatterPlot", starts a separate XY plot
			/// and assigns the chart and that plot to the named fields.
			/// </summary>
			internal void Part5()
			{
				// Root reads _40008 from Part4. Value and Visible are then set through the
				// ReportDefinition.Block cast, with visibility given as the string "IsMatrix"
				// rather than a bool.
				var scatterPlot = new ReportDefinition.Chart
					{
						Root = _40008
					};
				((ReportDefinition.Block)scatterPlot).Value = "ScatterPlot";
				((ReportDefinition.Block)scatterPlot).Visible = "IsMatrix";
				// The chart is stored only after its Value and Visible have been set, so readers
				// of _40006 see the finished chart.
				_40006 = scatterPlot;
				// Axes for the separate XY plot _40066. Both the X and the Y axis merge along X
				// and are unlabelled, like the grid histogram's X axis.
				_40068 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.Unlabelled,
					};
				_40070 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
					{
						Merge = ChartMergeAxisTypes.X,
						Visible = AxisVisibleState.Unlabelled,
					};
				_40072 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// Uses the same legend setting as the grid XY plot _40022 but sets no Type.
				_40066 = new ReportDefinition.Chart.ChartCell.ChartCellPlot
					{
						XAxis = _40068,
						YAxis = _40070,
						YAxisRight = _40072,

						Legend = ReportDefinition.Chart.ShowLegend.ExcludePlotsWithoutLegend,
					};
				// Part6 to Part24 (CorrelationAnalysisControllerReportBuilder.DescriptivesAndCorrelation.cs) build the Descriptives section under
				// names: its overview is the matrix chart _40006 and its simple XY plot is _40066.
				descriptivesOverview = _40006;
				// This assignment must come after _40066 is built earlier in this method; placed
				// before it, plotSimpleXY would be given the field's current value, which is null
				// until Part5 sets it.
				plotSimpleXY = _40066;
			}
		}
	}
}
