/*
 * Builds part of a process control report definition in steps Part0 to Part7, each storing new
 * definition objects in builder fields so later steps can combine them. Part0 to Part4 each make
 * one chart cell of height 160 holding a plot with hidden X and Y axes, and Part5 lists the five
 * cells vertically in a chart with a rules footnote. Part5 to Part7 build the columns, row and
 * note of the out-of-control signals table, wrap it in a section, and start the process summary
 * table with its row, phase column and mean type note. The steps must run in order: Part5 reads
 * the cells from Part0 to Part4, and Part7 reads the row and columns from Part5 and Part6, so a
 * skipped step leaves a null in those arrays. Part7 ends by copying five results into numbered
 * fields.
 */
using IxmeRa.Analyses;
using AdditionalValue = IxmeRa.Analyses.ReportDefinition.AdditionalValue;
using Block = IxmeRa.Analyses.ReportDefinition.Block;
using Chart = IxmeRa.Analyses.ReportDefinition.Chart;
using ChartCell = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell;
using Section = IxmeRa.Analyses.ReportDefinition.Section;
using Table = IxmeRa.Analyses.ReportDefinition.Table;

namespace IxmeRa.ExcelAddin.Initialisation {
	public partial class Initialisation : Addin.IInitialisation {
		private sealed partial class ProcessControlAnalysisControllerReportBuilder {
			/// <summary>
			/// Numbered fields use the same report definition types as the named fields below.
			/// Part0 to Part7 assign only five of them, _60006, _60062, _60084, _60086 and _60090,
			/// by copying named fields at the end of Part7.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition _60000;
			internal IxmeRa.Analyses.ReportDefinition.Section _60002;
			internal IxmeRa.Analyses.ReportDefinition.Section _60004;
			internal IxmeRa.Analyses.ReportDefinition.Block _60006;
			internal IxmeRa.Analyses.ReportDefinition.Section _60062;
			internal IxmeRa.Analyses.ReportDefinition.Section _60080;
			internal IxmeRa.Analyses.ReportDefinition.Table _60082;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60084;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60086;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60088;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60090;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60092;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60094;
			internal IxmeRa.Analyses.ReportDefinition.Section _60096;
			internal IxmeRa.Analyses.ReportDefinition.Table _60098;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60100;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60102;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60104;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60106;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60108;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60110;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60112;
			internal IxmeRa.Analyses.ReportDefinition.Table _60114;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60116;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60118;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60120;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60122;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60124;
			internal IxmeRa.Analyses.ReportDefinition.Table _60126;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60128;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60130;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60132;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60134;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60136;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60138;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60140;
			internal IxmeRa.Analyses.ReportDefinition.Section _60142;
			internal IxmeRa.Analyses.ReportDefinition.Section _60144;
			internal IxmeRa.Analyses.ReportDefinition.Block _60146;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout _60148;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _60150;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _60152;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _60154;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60156;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60158;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60160;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _60162;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _60164;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60166;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60168;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60170;
			internal IxmeRa.Analyses.ReportDefinition.Chart _60172;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout _60174;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _60176;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _60178;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60180;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60182;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60184;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _60186;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _60188;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60190;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60192;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60194;
			internal IxmeRa.Analyses.ReportDefinition.Section _60196;
			internal IxmeRa.Analyses.ReportDefinition.Table _60198;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60200;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _60202;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60204;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60206;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60208;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60210;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60212;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60214;
			internal IxmeRa.Analyses.ReportDefinition.Table _60216;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60218;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _60220;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60222;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60224;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60226;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60228;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60230;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60232;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60234;
			internal IxmeRa.Analyses.ReportDefinition.Section _60236;
			internal IxmeRa.Analyses.ReportDefinition.Block _60238;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _60240;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _60242;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60244;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60246;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60248;
			internal IxmeRa.Analyses.ReportDefinition.Section _60250;
			internal IxmeRa.Analyses.ReportDefinition.Section _60252;
			internal IxmeRa.Analyses.ReportDefinition.Table _60254;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60256;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _60258;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60260;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60262;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60264;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60266;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60268;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60270;
			internal IxmeRa.Analyses.ReportDefinition.Section _60272;
			internal IxmeRa.Analyses.ReportDefinition.Table _60274;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60276;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _60278;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60280;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60282;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60284;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60286;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60288;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60290;
			internal IxmeRa.Analyses.ReportDefinition.Section _60292;
			internal IxmeRa.Analyses.ReportDefinition.Table _60294;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60296;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60298;
			internal IxmeRa.Analyses.ReportDefinition.Table _60300;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60302;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60304;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60306;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60308;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60310;
			internal IxmeRa.Analyses.ReportDefinition.Table _60312;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60314;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60316;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60318;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60320;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60322;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60324;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60326;
			internal IxmeRa.Analyses.ReportDefinition.Section _60328;
			internal IxmeRa.Analyses.ReportDefinition.Table _60330;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60332;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60334;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60336;
			internal IxmeRa.Analyses.ReportDefinition.Table _60338;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60340;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60342;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60344;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60346;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60348;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60350;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60352;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60354;
			internal IxmeRa.Analyses.ReportDefinition.Table _60356;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60358;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60360;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60362;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60364;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60366;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60368;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60370;
			internal IxmeRa.Analyses.ReportDefinition.Table _60372;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60374;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _60376;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60378;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _60380;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60382;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _60384;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60386;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60388;
			internal IxmeRa.Analyses.ReportDefinition.Section _60390;
			internal IxmeRa.Analyses.ReportDefinition.Section _60392;
			internal IxmeRa.Analyses.ReportDefinition.Section _60394;
			internal IxmeRa.Analyses.ReportDefinition.Chart _60396;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout _60398;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _60400;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _60402;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60404;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60406;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _60408;
			internal IxmeRa.Analyses.ReportDefinition.Chart.Footnote _60410;
			internal IxmeRa.Analyses.ReportDefinition.Section _60412;
			internal IxmeRa.Analyses.ReportDefinition.Table _60414;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60416;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60418;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60420;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60422;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60424;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60426;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60428;
			internal IxmeRa.Analyses.ReportDefinition.Section _60430;
			internal IxmeRa.Analyses.ReportDefinition.Table _60432;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60434;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60436;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60438;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60440;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _60442;
			internal IxmeRa.Analyses.ReportDefinition.Section _60444;
			internal IxmeRa.Analyses.ReportDefinition.Table _60446;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _60448;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60450;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60452;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60454;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60456;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60458;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _60460;
			/// <summary>
			/// Each of the five control chart cells keeps its X axis, left and right Y axes, plot
			/// and cell in separate fields. Part5 can then list the cells once Part0 to Part4 have
			/// set them.
			/// </summary>
			internal ChartCell.ChartCellPlot.Axis sigma2XAxis;
			internal ChartCell.ChartCellPlot.Axis sigma2YAxis;
			internal ChartCell.ChartCellPlot.Axis sigma2YAxisRight;
			internal ChartCell.ChartCellPlot sigma2Plot;
			internal ChartCell sigma2Cell;
			internal ChartCell.ChartCellPlot.Axis sigmaXAxis;
			internal ChartCell.ChartCellPlot.Axis sigmaYAxis;
			internal ChartCell.ChartCellPlot.Axis sigmaYAxisRight;
			internal ChartCell.ChartCellPlot sigmaPlot;
			internal ChartCell sigmaCell;
			internal ChartCell.ChartCellPlot.Axis shewhartXAxis;
			internal ChartCell.ChartCellPlot.Axis shewhartYAxis;
			internal ChartCell.ChartCellPlot.Axis shewhartYAxisRight;
			internal ChartCell.ChartCellPlot shewhartPlot;
			internal ChartCell shewhartCell;
			internal ChartCell.ChartCellPlot.Axis movingAverageXAxis;
			internal ChartCell.ChartCellPlot.Axis movingAverageYAxis;
			internal ChartCell.ChartCellPlot.Axis movingAverageYAxisRight;
			internal ChartCell.ChartCellPlot movingAveragePlot;
			internal ChartCell movingAverageCell;
			internal ChartCell.ChartCellPlot.Axis cusumXAxis;
			internal ChartCell.ChartCellPlot.Axis cusumYAxis;
			internal ChartCell.ChartCellPlot.Axis cusumYAxisRight;
			internal ChartCell.ChartCellPlot cusumPlot;
			internal ChartCell cusumCell;
			/// <summary>
			/// Chart-level pieces set in Part5: the vertical list holding the five cells, the rules
			/// footnote, and the chart that joins the two.
			/// </summary>
			internal Chart.ChartCellListLayout controlChartLayout;
			internal Chart.Footnote rulesFootnote;
			internal Chart controlChart;
			/// <summary>
			/// Pieces of the out-of-control signals table, set in Part5 and Part6 and joined in
			/// Part7. The column fields are declared in the same order the Columns array in Part7
			/// uses.
			/// </summary>
			internal Table.Row brokenRulesRow;
			internal Table.Column brokenRulesPhaseColumn;
			internal Table.Column brokenRulesSubgroupColumn;
			internal Table.Column brokenRulesStatisticColumn;
			internal Table.Column brokenRulesValueColumn;
			internal Table.Note brokenRuleNote;
			internal Table.Column brokenRuleColumn;
			internal Table brokenRulesTable;
			internal Section brokenRulesSection;
			/// <summary>
			/// Process summary pieces. Part7 sets the row, phase column and mean type note.
			/// processSummaryColumn2, processSummaryNote2, processSummaryColumn3,
			/// processSummaryTable and processSummarySection are not assigned by Part0 to Part7.
			/// </summary>
			internal Table.Row processSummaryRow;
			internal Table.Column processSummaryPhaseColumn;
			internal Table.Note meanTypeNote;
			internal Table.Column processSummaryColumn2;
			internal Table.Note processSummaryNote2;
			internal Table.Column processSummaryColumn3;
			internal Table processSummaryTable;
			internal Section processSummarySection;
			/// <summary>
			/// Fields from table3 down to report are declared here but not assigned by Part0 to
			/// Part7.
			/// </summary>
			internal Table.Row table3Row;
			internal Table.Column table3Column1;
			internal Table.Column table3Column2;
			internal Table.Column table3Column3;
			internal Table.Column table3Column4;
			internal Table.Column table3Column5;
			internal Table.Column table3Column6;
			internal Table table3;
			internal Table.Row table4Row;
			internal Table.Column table4Column1;
			internal Table.Column table4Column2;
			internal Table.Column table4Column3;
			internal Table.Column table4Column4;
			internal Table table4;
			internal Table.Row table5Row;
			internal Table.Column table5Column1;
			internal Table.Column table5Column2;
			internal Table.Column table5Column3;
			internal Table.Column table5Column4;
			internal Table.Column table5Column5;
			internal Table.Column table5Column6;
			internal Table table5;
			internal Section section3;
			internal Section controlChartSection;
			internal ChartCell.ChartCellPlot.Axis chart2FlowCellXAxis;
			internal ChartCell.ChartCellPlot.Axis chart2FlowCellYAxis;
			internal ChartCell.ChartCellPlot.Axis chart2FlowCellYAxisRight;
			internal ChartCell.ChartCellPlot chart2FlowCellPlot;
			internal ChartCell chart2FlowCell;
			internal Chart.ChartCellFlowLayout chart2FlowLayout;
			internal ChartCell.ChartCellPlot.Axis chart2CellXAxis;
			internal ChartCell.ChartCellPlot.Axis chart2CellYAxis;
			internal ChartCell.ChartCellPlot.Axis chart2CellYAxisRight;
			internal ChartCell.ChartCellPlot chart2CellPlot;
			internal ChartCell chart2Cell;
			internal Chart.ChartCellListLayout chart2Layout;
			internal Chart chart2;
			internal ChartCell.ChartCellPlot.Axis chart3Cell1XAxis;
			internal ChartCell.ChartCellPlot.Axis chart3Cell1YAxis;
			internal ChartCell.ChartCellPlot.Axis chart3Cell1YAxisRight;
			internal ChartCell.ChartCellPlot chart3Cell1Plot;
			internal ChartCell chart3Cell1;
			internal ChartCell.ChartCellPlot.Axis chart3Cell2XAxis;
			internal ChartCell.ChartCellPlot.Axis chart3Cell2YAxis;
			internal ChartCell.ChartCellPlot.Axis chart3Cell2YAxisRight;
			internal ChartCell.ChartCellPlot chart3Cell2Plot;
			internal ChartCell chart3Cell2;
			internal Chart.ChartCellListLayout chart3Layout;
			internal Chart chart3;
			internal AdditionalValue table6AdditionalValue;
			internal Table.Row table6Row;
			internal Table.Column table6Column1;
			internal Table.Column table6Column2;
			internal Table.Column table6Column3;
			internal Table.Column table6Column4;
			internal Table.Column table6Column5;
			internal Table.Column table6Column6;
			internal Table table6;
			internal AdditionalValue table7AdditionalValue;
			internal Table.Row table7Row;
			internal Table.Column table7Column1;
			internal Table.Column table7Column2;
			internal Table.Column table7Column3;
			internal Table.Column table7Column4;
			internal Table.Column table7Column5;
			internal Table.Column table7Column6;
			internal Table.Column table7Column7;
			internal Table table7;
			internal Section section5;
			internal Section section6;
			internal ChartCell.ChartCellPlot.Axis chart4XAxis;
			internal ChartCell.ChartCellPlot.Axis chart4YAxis;
			internal ChartCell.ChartCellPlot.Axis chart4YAxisRight;
			internal ChartCell.ChartCellPlot chart4Plot;
			internal ChartCell chart4Cell;
			internal Chart chart4;
			internal AdditionalValue table8AdditionalValue;
			internal Table.Row table8Row;
			internal Table.Column table8Column1;
			internal Table.Column table8Column2;
			internal Table.Note table8Note1;
			internal Table.Note table8Note2;
			internal Table.Note table8Note3;
			internal Table.Column table8Column3;
			internal Table table8;
			internal Section section7;
			internal AdditionalValue table9AdditionalValue;
			internal Table.Row table9Row;
			internal Table.Column table9Column1;
			internal Table.Column table9Column2;
			internal Table.Note table9Note1;
			internal Table.Note table9Note2;
			internal Table.Note table9Note3;
			internal Table.Column table9Column3;
			internal Table table9;
			internal Section section8;
			internal Section section9;
			internal Section section10;
			internal Section section11;
			internal Table.Column table10Column1;
			internal Table.Column table10Column2;
			internal Table table10;
			internal Table.Row table11Row;
			internal Table.Column table11Column1;
			internal Table.Column table11Column2;
			internal Table.Column table11Column3;
			internal Table.Column table11Column4;
			internal Table table11;
			internal Table.Row table12Row;
			internal Table.Column table12Column1;
			internal Table.Column table12Column2;
			internal Table.Column table12Column3;
			internal Table.Column table12Column4;
			internal Table.Column table12Column5;
			internal Table.Column table12Column6;
			internal Table table12;
			internal Table.Column table13Column1;
			internal Table.Column table13Column2;
			internal Table.Column table13Column3;
			internal Table table13;
			internal Table.Row table14Row1;
			internal Table.Row table14Row2;
			internal Table.Row table14Row3;
			internal Table.Row table14Row4;
			internal Table.Row table14Row5;
			internal Table.Column table14Column1;
			internal Table.Column table14Column2;
			internal Table.Column table14Column3;
			internal Table table14;
			internal Table.Row table15Row1;
			internal Table.Row table15Row2;
			internal Table.Row table15Row3;
			internal Table.Column table15Column1;
			internal Table.Column table15Column2;
			internal Table.Column table15Column3;
			internal Table.Column table15Column4;
			internal Table table15;
			internal AdditionalValue table16AdditionalValue1;
			internal Table.Row table16Row1;
			internal AdditionalValue table16AdditionalValue2;
			internal Table.Row table16Row2;
			internal AdditionalValue table16AdditionalValue3;
			internal Table.Row table16Row3;
			internal Table.Column table16Column1;
			internal Table.Column table16Column2;
			internal Table table16;
			internal Section section12;
			internal Section section13;
			internal Section section14;
			internal ChartCell.ChartCellPlot.Axis chart5XAxis;
			internal ChartCell.ChartCellPlot.Axis chart5YAxis;
			internal ChartCell.ChartCellPlot.Axis chart5YAxisRight;
			internal ChartCell.ChartCellPlot chart5Plot;
			internal ChartCell chart5Cell;
			internal Chart.ChartCellListLayout chart5Layout;
			internal Chart.Footnote chart5Footnote;
			internal Chart chart5;
			internal Table.Row table17Row;
			internal Table.Column table17Column1;
			internal Table.Column table17Column2;
			internal Table.Column table17Column3;
			internal Table.Column table17Column4;
			internal Table.Note table17Note;
			internal Table.Column table17Column5;
			internal Table table17;
			internal Section section15;
			internal Table.Column table18Column1;
			internal Table.Note table18Note1;
			internal Table.Column table18Column2;
			internal Table.Note table18Note2;
			internal Table.Column table18Column3;
			internal Table table18;
			internal Section section16;
			internal Table.Row table19Row;
			internal Table.Column table19Column1;
			internal Table.Column table19Column2;
			internal Table.Column table19Column3;
			internal Table.Column table19Column4;
			internal Table.Column table19Column5;
			internal Table.Column table19Column6;
			internal Table table19;
			internal Section section17;
			internal Section section18;
			internal Section section19;
			internal Section section20;
			/// <summary>
			/// report has the type ReportDefinition. Part0 to Part7 never assign it.
			/// </summary>
			internal ReportDefinition report;

			/// <summary>
			/// Builds the first cell of the control chart, bound to
			/// ShewhartPlot.ControlChartSigma2; Part5 puts it first in its Cells array. Axes must
			/// be made before the plot, and the plot before the cell. Each object initializer reads
			/// the fields as they are at that moment, so reordering would put nulls into the plot
			/// or the Plots array.
			/// </summary>
			internal void Part0() {
				/* Hide the axes */
				sigma2XAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Add,
					Visible = AxisVisibleState.Hide
				};
				sigma2YAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Subtract,
					Visible = AxisVisibleState.Hide
				};
				// The right Y axis is a plain Axis with default settings, not hidden like the
				// other two, but it is still an object rather than null.
				sigma2YAxisRight = new ChartCell.ChartCellPlot.Axis();
				// Legend is set to HideAll here. Part0, Part1 and Part2 all set it; Part3 and
				// Part4 do not.
				sigma2Plot = new ChartCell.ChartCellPlot {
					XAxis = sigma2XAxis,
					YAxis = sigma2YAxis,
					YAxisRight = sigma2YAxisRight,
					Legend = Chart.ShowLegend.HideAll
				};
				// Value is the dotted path ShewhartPlot.ControlChartSigma2. Height 160 is shared
				// by all five cells, so the vertical list in Part5 holds five cells of equal
				// height.
				sigma2Cell = new ChartCell {
					Value = "ShewhartPlot.ControlChartSigma2",
					Height = 160,
					Plots = new ChartCell.ChartCellPlot[] { sigma2Plot }
				};
			}

			/// <summary>
			/// Builds the second cell, for ShewhartPlot.ControlChartSigma. Axes, HideAll legend and
			/// height match Part0; only the Value path and the fields written differ.
			/// </summary>
			internal void Part1() {
				sigmaXAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Add,
					Visible = AxisVisibleState.Hide
				};
				sigmaYAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Subtract,
					Visible = AxisVisibleState.Hide
				};
				sigmaYAxisRight = new ChartCell.ChartCellPlot.Axis();
				sigmaPlot = new ChartCell.ChartCellPlot {
					XAxis = sigmaXAxis,
					YAxis = sigmaYAxis,
					YAxisRight = sigmaYAxisRight,
					Legend = Chart.ShowLegend.HideAll
				};
				sigmaCell = new ChartCell {
					Value = "ShewhartPlot.ControlChartSigma",
					Height = 160,
					Plots = new ChartCell.ChartCellPlot[] { sigmaPlot }
				};
			}

			/// <summary>
			/// Builds the third cell, for ShewhartPlot.ControlChart. With Part0 and Part1 this
			/// gives three cells whose Value paths all begin with ShewhartPlot.ControlChart,
			/// differing only in the Sigma or Sigma2 suffix.
			/// </summary>
			internal void Part2() {
				shewhartXAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Add,
					Visible = AxisVisibleState.Hide
				};
				shewhartYAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Subtract,
					Visible = AxisVisibleState.Hide
				};
				shewhartYAxisRight = new ChartCell.ChartCellPlot.Axis();
				shewhartPlot = new ChartCell.ChartCellPlot {
					XAxis = shewhartXAxis,
					YAxis = shewhartYAxis,
					YAxisRight = shewhartYAxisRight,
					Legend = Chart.ShowLegend.HideAll
				};
				// The path has no suffix here, while Part1 adds Sigma and Part0 adds Sigma2 to the
				// same base path.
				shewhartCell = new ChartCell {
					Value = "ShewhartPlot.ControlChart",
					Height = 160,
					Plots = new ChartCell.ChartCellPlot[] { shewhartPlot }
				};
			}

			/// <summary>
			/// Builds the fourth cell, bound to MAPlot.ControlChart, with the same hidden X and Y
			/// axes and default right axis as Part0 to Part2.
			/// </summary>
			internal void Part3() {
				movingAverageXAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Add,
					Visible = AxisVisibleState.Hide
				};
				movingAverageYAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Subtract,
					Visible = AxisVisibleState.Hide
				};
				movingAverageYAxisRight = new ChartCell.ChartCellPlot.Axis();
				// No Legend is given, so this plot keeps ChartCellPlot's default Legend instead of
				// HideAll as in the three cells above. Copying code between these steps without
				// care would change which plots set a legend.
				movingAveragePlot = new ChartCell.ChartCellPlot {
					XAxis = movingAverageXAxis,
					YAxis = movingAverageYAxis,
					YAxisRight = movingAverageYAxisRight
				};
				movingAverageCell = new ChartCell {
					Value = "MAPlot.ControlChart",
					Height = 160,
					Plots = new ChartCell.ChartCellPlot[] { movingAveragePlot }
				};
			}

			/// <summary>
			/// Builds the fifth and last cell, bound to CUSUMPlot.ControlChart. Like Part3, it
			/// leaves Legend at its default.
			/// </summary>
			internal void Part4() {
				cusumXAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Add,
					Visible = AxisVisibleState.Hide
				};
				cusumYAxis = new ChartCell.ChartCellPlot.Axis {
					Merge = ChartMergeAxisTypes.Subtract,
					Visible = AxisVisibleState.Hide
				};
				cusumYAxisRight = new ChartCell.ChartCellPlot.Axis();
				cusumPlot = new ChartCell.ChartCellPlot {
					XAxis = cusumXAxis,
					YAxis = cusumYAxis,
					YAxisRight = cusumYAxisRight
				};
				cusumCell = new ChartCell {
					Value = "CUSUMPlot.ControlChart",
					Height = 160,
					Plots = new ChartCell.ChartCellPlot[] { cusumPlot }
				};
			}

			/// <summary>
			/// Combines the five cells into the control chart and starts the out-of-control signals
			/// table. Must run after Part0 to Part4, because the Cells array takes the current
			/// field values. If any of those steps has not run, its slot in the array holds null.
			/// </summary>
			internal void Part5() {
				// The Cells array fixes the order: sigma2Cell first, then sigmaCell, shewhartCell,
				// movingAverageCell and cusumCell fifth, laid out with Direction Vertical.
				controlChartLayout = new Chart.ChartCellListLayout {
					Direction = Chart.ChartCellFlowLayoutDirection.Vertical,
					Cells = new ChartCell[] { sigma2Cell, sigmaCell, shewhartCell, movingAverageCell, cusumCell }
				};
				// The footnote text is written in braces, {ShewhartPlot.RulesDescription}, in the
				// same form as the brace labels of the table columns, rather than as fixed words.
				rulesFootnote = new Chart.Footnote {
					Text = "{ShewhartPlot.RulesDescription}"
				};
				// Root is the vertical list layout, and Notes is a one-item array holding
				// rulesFootnote.
				controlChart = new Chart {
					Root = controlChartLayout,
					Notes = new Chart.Footnote[] { rulesFootnote }
				};
				// The row Format is the path Y.Quantity.Format. The value column in Part6 also
				// sets its own Format, Variable, besides this row-level one.
				brokenRulesRow = new Table.Row {
					Format = "Y.Quantity.Format",
				};
				// Visible is the path string Model.HasPhases rather than a bool, so this column's
				// visibility is given as a reference to the model. No other column of this table
				// sets Visible. Value here is Label, while the process summary phase column in
				// Part7 reads Phase.Label.
				brokenRulesPhaseColumn = new Table.Column {
					Label = "{Model.PhaseValues.Quantity.FullName}",
					Value = "Label",
					Visible = "Model.HasPhases"
				};
			}

			/// <summary>
			/// Builds the remaining four columns and the rule note of the out-of-control signals
			/// table. Reads none of the builder's fields, so its order against Part5 does not
			/// matter, but Part7 needs both to have run.
			/// </summary>
			internal void Part6() {
				// The header comes from the brace label Model.X.Quantity.FullName, and each value
				// from the path Subgroup.Label.
				brokenRulesSubgroupColumn = new Table.Column {
					Label = "{Model.X.Quantity.FullName}",
					Value = "Subgroup.Label",
				};
				// Statistic is plain text without braces, so this header is fixed wording. Value
				// reads Rules.QualityCharacteristic.Name.
				brokenRulesStatisticColumn = new Table.Column {
					Label = "Statistic",
					Value = "Rules.QualityCharacteristic.Name"
				};
				// The only column of the five that sets Format, here Variable. The others read
				// labels or names.
				brokenRulesValueColumn = new Table.Column {
					Label = "Value",
					Value = "Y",
					Format = "Variable"
				};
				// Text joins two placeholders with a colon between them, giving the rule label
				// followed by the rule description. Index is the path Rule.Index. Attached is not
				// set, unlike meanTypeNote in Part7.
				brokenRuleNote = new Table.Note {
					Text = "{Rule.Label}: {Rule.Description}",
					Index = "Rule.Index"
				};
				// The note reaches the table only through this column's Notes array. The column's
				// own Value, Rule.Label, is the same path the note text begins with.
				brokenRuleColumn = new Table.Column {
					Label = "Broken rule",
					Value = "Rule.Label",
					Notes = new Table.Note[] { brokenRuleNote }
				};
			}

			/// <summary>
			/// Joins the pieces from Part5 and Part6 into the out-of-control signals table and its
			/// section, then builds the first process summary pieces. Run before Part5 or Part6,
			/// the Rows and Columns arrays would take null entries from unset fields.
			/// </summary>
			internal void Part7() {
				// One row and five columns, in the order phase, subgroup, statistic, value, broken
				// rule. Once built, the table's Value is set through a Block cast to BrokenRules,
				// the same kind of dotted path the columns use.
				brokenRulesTable = new Table {
					Rows = new Table.Row[] { brokenRulesRow },
					Columns = new Table.Column[] {
						brokenRulesPhaseColumn,
						brokenRulesSubgroupColumn,
						brokenRulesStatisticColumn,
						brokenRulesValueColumn,
						brokenRuleColumn
					}
				};
				((Block)brokenRulesTable).Value = "BrokenRules";

				// The section holds the table as its only block in All. Its Label, set after
				// construction through a Block cast, is Out-of-control signals.
				brokenRulesSection = new Section {
					All = new Block[] { brokenRulesTable }
				};
				((Block)brokenRulesSection).Label = "Out-of-control signals";

				// Same Format path as brokenRulesRow, Y.Quantity.Format, but a separate Row
				// object, so changing one does not change the other.
				processSummaryRow = new Table.Row {
					Format = "Y.Quantity.Format",
				};
				// Label reads Model.PhaseQuantityName and Value reads Phase.Label. The
				// out-of-control signals phase column instead uses
				// Model.PhaseValues.Quantity.FullName, reads Label, and sets a Visible path; this
				// column sets no Visible.
				processSummaryPhaseColumn = new Table.Column {
					Label = "{Model.PhaseQuantityName}",
					Value = "Phase.Label"
				};
				// Attached is true here, whereas brokenRuleNote leaves Attached unset and gives an
				// Index path instead. The text is the single placeholder Parameters.MeanType.
				meanTypeNote = new Table.Note {
					Text = "{Parameters.MeanType}",
					Attached = true
				};
				// Part8 and Part13 read by number what Part0 to Part7 build: the control chart,
				// the out-of-control signals and the process parameters' row, phase column and
				// mean type note.
				_60006 = controlChart;
				_60062 = brokenRulesSection;
				_60084 = processSummaryRow;
				_60086 = processSummaryPhaseColumn;
				_60090 = meanTypeNote;
			}
		}
	}
}
