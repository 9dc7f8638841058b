/*
 * Builds the definition tree for the per-group descriptives, normality and variance-ratio parts of
 * a report from ReportDefinition nodes: charts, tables, columns, notes, crosstabs and sections.
 * Each Part method creates nodes with object initializers and stores them in instance fields.
 * Later parts read those fields to link children into parents, so the parts must run in ascending
 * order. For example, Part1 needs _20008 from Part0, Part7 assembles the Descriptives section from
 * blocks made in Parts 1, 4 and 6, and Part16 assembles the Normality section from blocks made in
 * Parts 10 to 16. The strings assigned to Value, Visible, Label and Text are expressions and
 * templates that are stored for the report engine; nothing in these methods evaluates them.
 */
using static IxmeRa.Analyses.ReportDefinition;
using Axis = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis;
using ChartCell = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell;
using ChartCellPlot = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot;
using Column = IxmeRa.Analyses.ReportDefinition.Table.Column;
using CrosstabCell = IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell;
using Note = IxmeRa.Analyses.ReportDefinition.Table.Note;
using Orientation = IxmeRa.Statistics.Orientation;
using Row = IxmeRa.Analyses.ReportDefinition.Table.Row;
using ShowLegend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class CompareGroupsAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Every field holds one node of the tree. A Part method assigns it, and a later Part
			/// reads it to link the node into its parent. Until its assigning method has run, a
			/// field is null, and a parent built from it receives that null without any error.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition _20000;
			internal IxmeRa.Analyses.ReportDefinition.Section _20002;
			internal IxmeRa.Analyses.ReportDefinition.Section _20004;
			internal IxmeRa.Analyses.ReportDefinition.Chart _20006;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _20008;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _20010;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20012;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20014;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20016;
			internal IxmeRa.Analyses.ReportDefinition.Table _20018;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20020;
			internal IxmeRa.Analyses.ReportDefinition.Table _20022;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20024;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20026;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20028;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20030;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20032;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20034;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20036;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20038;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20040;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20042;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20044;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20046;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20048;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20050;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20052;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20054;
			internal IxmeRa.Analyses.ReportDefinition.Table _20056;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20058;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20060;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20062;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20064;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20066;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20068;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20070;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20072;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20074;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab _20076;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20078;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _20080;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _20082;
			internal IxmeRa.Analyses.ReportDefinition.Section _20084;
			internal IxmeRa.Analyses.ReportDefinition.Chart _20086;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _20088;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _20090;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20092;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20094;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20096;
			internal IxmeRa.Analyses.ReportDefinition.Section _20098;
			internal IxmeRa.Analyses.ReportDefinition.Chart _20100;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _20102;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _20104;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20106;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20108;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20110;
			internal IxmeRa.Analyses.ReportDefinition.Section _20112;
			internal IxmeRa.Analyses.ReportDefinition.Section _20114;
			internal IxmeRa.Analyses.ReportDefinition.Table _20116;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20118;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20120;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20122;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20124;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20126;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20128;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20130;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20132;
			internal IxmeRa.Analyses.ReportDefinition.Section _20134;
			internal IxmeRa.Analyses.ReportDefinition.Table _20136;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20138;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20140;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20142;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20144;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20146;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20148;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20150;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20152;
			internal IxmeRa.Analyses.ReportDefinition.Section _20154;
			internal IxmeRa.Analyses.ReportDefinition.Table _20156;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20158;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20160;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20162;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20164;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20166;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20168;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20170;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20172;
			internal IxmeRa.Analyses.ReportDefinition.Section _20174;
			internal IxmeRa.Analyses.ReportDefinition.Section _20176;
			internal IxmeRa.Analyses.ReportDefinition.Section _20178;
			internal IxmeRa.Analyses.ReportDefinition.Table _20180;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20182;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20184;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20186;
			internal IxmeRa.Analyses.ReportDefinition.Section _20188;
			internal IxmeRa.Analyses.ReportDefinition.Section _20190;
			internal IxmeRa.Analyses.ReportDefinition.Table _20192;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20194;
			internal IxmeRa.Analyses.ReportDefinition.Table _20196;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20198;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20200;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20202;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20204;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20206;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20208;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20210;
			internal IxmeRa.Analyses.ReportDefinition.Section _20212;
			internal IxmeRa.Analyses.ReportDefinition.Table _20214;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20216;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20218;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20220;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20222;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20224;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20226;
			internal IxmeRa.Analyses.ReportDefinition.Section _20228;
			internal IxmeRa.Analyses.ReportDefinition.Table _20230;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20232;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20234;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20236;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20238;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20240;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20242;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20244;
			internal IxmeRa.Analyses.ReportDefinition.Section _20246;
			internal IxmeRa.Analyses.ReportDefinition.Table _20248;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20250;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20252;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20254;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20256;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20258;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20260;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20262;
			internal IxmeRa.Analyses.ReportDefinition.Section _20264;
			internal IxmeRa.Analyses.ReportDefinition.Table _20266;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20268;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20270;
			internal IxmeRa.Analyses.ReportDefinition.Section _20272;
			internal IxmeRa.Analyses.ReportDefinition.Section _20274;
			internal IxmeRa.Analyses.ReportDefinition.Table _20276;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20278;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20280;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20282;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20284;
			internal IxmeRa.Analyses.ReportDefinition.Section _20286;
			internal IxmeRa.Analyses.ReportDefinition.Table _20288;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20290;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20292;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20294;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20296;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20298;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20300;
			internal IxmeRa.Analyses.ReportDefinition.Section _20302;
			internal IxmeRa.Analyses.ReportDefinition.Table _20304;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20306;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20308;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20310;
			internal IxmeRa.Analyses.ReportDefinition.Section _20312;
			internal IxmeRa.Analyses.ReportDefinition.Section _20314;
			internal IxmeRa.Analyses.ReportDefinition.Table _20316;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20318;
			internal IxmeRa.Analyses.ReportDefinition.Table _20320;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20322;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20324;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20326;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20328;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20330;
			internal IxmeRa.Analyses.ReportDefinition.Section _20332;
			internal IxmeRa.Analyses.ReportDefinition.Table _20334;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20336;
			internal IxmeRa.Analyses.ReportDefinition.Table _20338;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20340;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20342;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20344;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20346;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20348;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20350;
			internal IxmeRa.Analyses.ReportDefinition.Section _20352;
			internal IxmeRa.Analyses.ReportDefinition.Table _20354;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20356;
			internal IxmeRa.Analyses.ReportDefinition.Table _20358;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20360;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20362;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20364;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20366;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20368;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20370;
			internal IxmeRa.Analyses.ReportDefinition.Table _20372;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20374;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20376;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20378;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20380;
			internal IxmeRa.Analyses.ReportDefinition.Section _20382;
			internal IxmeRa.Analyses.ReportDefinition.Table _20384;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20386;
			internal IxmeRa.Analyses.ReportDefinition.Table _20388;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20390;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20392;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20394;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20396;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20398;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20400;
			internal IxmeRa.Analyses.ReportDefinition.Section _20402;
			internal IxmeRa.Analyses.ReportDefinition.Table _20404;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20406;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20408;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20410;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20412;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20414;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20416;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20418;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20420;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20422;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20424;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20426;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20428;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20430;
			internal IxmeRa.Analyses.ReportDefinition.Section _20432;
			internal IxmeRa.Analyses.ReportDefinition.Table _20434;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20436;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20438;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20440;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20442;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20444;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20446;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20448;
			internal IxmeRa.Analyses.ReportDefinition.Section _20450;
			internal IxmeRa.Analyses.ReportDefinition.Table _20452;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20454;
			internal IxmeRa.Analyses.ReportDefinition.Table _20456;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20458;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20460;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20462;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20464;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20466;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20468;
			internal IxmeRa.Analyses.ReportDefinition.Table _20470;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20472;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20474;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20476;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20478;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20480;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20482;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20484;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20486;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20488;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20490;
			internal IxmeRa.Analyses.ReportDefinition.Section _20492;
			internal IxmeRa.Analyses.ReportDefinition.Table _20494;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _20496;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20498;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20500;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20502;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20504;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20506;
			internal IxmeRa.Analyses.ReportDefinition.Table _20508;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20510;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20512;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20514;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20516;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20518;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20520;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20522;
			internal IxmeRa.Analyses.ReportDefinition.Chart _20524;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _20526;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _20528;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20530;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20532;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20534;
			internal IxmeRa.Analyses.ReportDefinition.Section _20536;
			internal IxmeRa.Analyses.ReportDefinition.Section _20538;
			internal IxmeRa.Analyses.ReportDefinition.Table _20540;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20542;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20544;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20546;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20548;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20550;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20552;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20554;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20556;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20558;
			internal IxmeRa.Analyses.ReportDefinition.Section _20560;
			internal IxmeRa.Analyses.ReportDefinition.Table _20562;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20564;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20566;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20568;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20570;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20572;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20574;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20576;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20578;
			internal IxmeRa.Analyses.ReportDefinition.Section _20580;
			internal IxmeRa.Analyses.ReportDefinition.Table _20582;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20584;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20586;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20588;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20590;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20592;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20594;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20596;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20598;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20600;
			internal IxmeRa.Analyses.ReportDefinition.Section _20602;
			internal IxmeRa.Analyses.ReportDefinition.Table _20604;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20606;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20608;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20610;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20612;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20614;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20616;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20618;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20620;
			internal IxmeRa.Analyses.ReportDefinition.Section _20622;
			internal IxmeRa.Analyses.ReportDefinition.Table _20624;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20626;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20628;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20630;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20632;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20634;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20636;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20638;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20640;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20642;
			internal IxmeRa.Analyses.ReportDefinition.Section _20644;
			internal IxmeRa.Analyses.ReportDefinition.Table _20646;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20648;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20650;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20652;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20654;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20656;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20658;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20660;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20662;
			internal IxmeRa.Analyses.ReportDefinition.Section _20664;
			internal IxmeRa.Analyses.ReportDefinition.Table _20666;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20668;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20670;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20672;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20674;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20676;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20678;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20680;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20682;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20684;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20686;
			internal IxmeRa.Analyses.ReportDefinition.Section _20688;
			internal IxmeRa.Analyses.ReportDefinition.Table _20690;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20692;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20694;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20696;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20698;
			internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _20700;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20702;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20704;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20706;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20708;
			internal IxmeRa.Analyses.ReportDefinition.Chart _20710;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _20712;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _20714;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20716;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20718;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20720;
			internal IxmeRa.Analyses.ReportDefinition.Section _20722;
			internal IxmeRa.Analyses.ReportDefinition.Section _20724;
			internal IxmeRa.Analyses.ReportDefinition.Chart _20726;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _20728;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _20730;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20732;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20734;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20736;
			internal IxmeRa.Analyses.ReportDefinition.Table _20738;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20740;
			internal IxmeRa.Analyses.ReportDefinition.Section _20742;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab _20744;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20746;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _20748;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20750;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20752;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20754;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20756;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20758;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20760;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _20762;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _20764;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _20766;
			internal IxmeRa.Analyses.ReportDefinition.Section _20768;
			internal IxmeRa.Analyses.ReportDefinition.Section _20770;
			internal IxmeRa.Analyses.ReportDefinition.Section _20772;
			internal IxmeRa.Analyses.ReportDefinition.Table _20774;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20776;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20778;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20780;
			internal IxmeRa.Analyses.ReportDefinition.Table _20782;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20784;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20786;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20788;
			internal IxmeRa.Analyses.ReportDefinition.Section _20790;
			internal IxmeRa.Analyses.ReportDefinition.Table _20792;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20794;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20796;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20798;
			internal IxmeRa.Analyses.ReportDefinition.Table _20800;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20802;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20804;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20806;
			internal IxmeRa.Analyses.ReportDefinition.Section _20808;
			internal IxmeRa.Analyses.ReportDefinition.Table _20810;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20812;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20814;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20816;
			internal IxmeRa.Analyses.ReportDefinition.Section _20818;
			internal IxmeRa.Analyses.ReportDefinition.Section _20820;
			internal IxmeRa.Analyses.ReportDefinition.Table _20822;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20824;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20826;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20828;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20830;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20832;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20834;
			internal IxmeRa.Analyses.ReportDefinition.Section _20836;
			internal IxmeRa.Analyses.ReportDefinition.Table _20838;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20840;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20842;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20844;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20846;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20848;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20850;
			internal IxmeRa.Analyses.ReportDefinition.Section _20852;
			internal IxmeRa.Analyses.ReportDefinition.Table _20854;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20856;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20858;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20860;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20862;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20864;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20866;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20868;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20870;
			internal IxmeRa.Analyses.ReportDefinition.Section _20872;
			internal IxmeRa.Analyses.ReportDefinition.Table _20874;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20876;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _20878;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20880;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20882;
			internal IxmeRa.Analyses.ReportDefinition.Table.Note _20884;
			internal IxmeRa.Analyses.ReportDefinition.Section _20886;
			internal IxmeRa.Analyses.ReportDefinition.Chart _20888;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _20890;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _20892;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20894;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20896;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _20898;
			/// <summary>
			/// Builds the plot area of the univariate chart: three fresh axes, one plot bound to
			/// them, and the cell that holds the plot. Part1 reads _20008, so this method must run
			/// first.
			/// </summary>
			internal void Part0()
			{
				// Each chart in this builder gets its own three Axis objects, and none are shared,
				// so changing one of these affects only this plot.
				this._20012 = new Axis();
				this._20014 = new Axis();
				this._20016 = new Axis();
				// Only this plot sets Orientation to Horizontal; the CDF and normal plots built
				// later leave it unset. All three plots use the same Value string, Plot, and
				// Legend Auto.
				this._20010 = new ChartCellPlot
				{
					XAxis = this._20012,
					YAxis = this._20014,
					YAxisRight = this._20016,
					Legend = ShowLegend.Auto,
					Orientation = Orientation.Horizontal,
					Value = "Plot"
				};
				// Fixes Height at 240 and sets no width or aspect ratio, whereas the CDF cell in
				// Part8 fixes Width at 300 with an AspectRatio of 1.5.
				this._20008 = new ChartCell
				{
					Height = 240.0,
					Plots = new ChartCellPlot[]
					{
						this._20010
					}
				};
			}

			/// <summary>
			/// Wraps the cell from Part0 in a chart, builds the one-column N table, and creates the
			/// two row templates that Part4 attaches to the moments table.
			/// </summary>
			internal void Part1()
			{
				// Visible is the literal string true, so the chart carries no real condition. Root
				// is _20008, which is null if Part0 has not run.
				this._20006 = new Chart
				{
					Root = this._20008,
					Value = "UnivariatePlot",
					Visible = "true"
				};
				// N is the single column of the table built next; it sets no format, unlike the N
				// column of the moments table, which uses DP0.
				this._20020 = new Column
				{
					Label = "N",
					Value = "N"
				};
				// The Visible condition ORs the flags that gate the moments table (ShowMoments)
				// and the quartiles table (ShowMedianQuartiles) with two null checks. This table
				// can therefore appear while both of those tables are hidden, for example when
				// only Location is non-null.
				this._20018 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Format = "Model.Y.Quantity.Format",
					Columns = new Table.Column[]
					{
						this._20020
					},
					Value = "Descriptives",
					Visible = "ShowMoments or ShowMedianQuartiles or Location != null or Dispersion != null"
				};
				// Row template for the per-group lines. Its Value, DescriptivesByGroup, is the
				// same collection that the quartiles table in Part6 binds directly, and its label
				// is the {Name} template.
				this._20024 = new Row
				{
					Label = "{Name}",
					Value = "DescriptivesByGroup"
				};
				// The pooled row is marked IsTotal and gated on SEBasedOn == PooledSD. The starred
				// CI and SE columns in Part3 use the same condition, so the pooled row and the
				// footnoted columns appear together.
				this._20026 = new Row
				{
					Label = "Pooled",
					Value = "PooledSecondCentralMoment",
					Visible = "SEBasedOn == PooledSD",
					IsTotal = true
				};
			}

			/// <summary>
			/// Creates the leading label column, the N and mean columns, the individual-SD CI
			/// column of the moments table, and the footnote that Part3 attaches to the pooled-SD
			/// CI column.
			/// </summary>
			internal void Part2()
			{
				// The "\\n" in the source is an escaped backslash, so the label holds a backslash
				// followed by n, not a newline character, between the Y template and the "by" X
				// template.
				this._20028 = new Column
				{
					Label = "{Model.Y.Quantity.FullNameWithUnits} \\n" + "by {Model.X.Quantity.FullNameWithUnits}",
					Value = "RowLabel"
				};
				// Apart from the label column, N is the only column of the moments table with no
				// Visible condition, so it shows whatever the Show flags are.
				this._20030 = new Column
				{
					Label = "N",
					Value = "Descriptives.N",
					Format = "DP0"
				};
				// Reads from the Descriptives object like N, CV, skewness and kurtosis, and uses
				// the VariablePlus1DP format name shared by the other location and spread columns.
				this._20032 = new Column
				{
					Label = "Mean",
					Value = "Descriptives.Mean",
					Visible = "ShowMean",
					Format = "VariablePlus1DP"
				};
				// Unstarred CI column, shown only when SEBasedOn is IndividualSD; Part3 builds a
				// twin for PooledSD. The two conditions exclude each other, so for any SEBasedOn
				// value at most one CI column shows. Both twins use Span = 2.
				this._20034 = new Column
				{
					Label = "{MeanConfidenceLevel} CI",
					Value = "MeanEstimator.CI",
					Visible = "ShowMeanCI and SEBasedOn==IndividualSD",
					Format = "VariablePlus1DP",
					Span = 2
				};
				// Footnote for the starred pooled CI column. It is hidden when ShowMeanSE holds.
				// In that case the pooled Mean SE column also shows, carrying the identical note
				// _20044, so when both starred columns are visible the text comes only once.
				this._20038 = new Note
				{
					Text = "@super@*@/super@ Standard error of the mean based on the pooled sample variance.",
					Visible = "!ShowMeanSE"
				};
			}

			/// <summary>
			/// Builds the pooled-SD twins of the CI and SE columns, each with a starred label and a
			/// footnote, plus the individual-SD SE column and the variance column. Needs _20038
			/// from Part2.
			/// </summary>
			internal void Part3()
			{
				// Matches _20034 except for the starred label, the PooledSD condition and the
				// attached note; when the format or span of one twin changes, the other has to
				// change with it.
				this._20036 = new Column
				{
					Label = "{MeanConfidenceLevel} CI@super@*@/super@",
					Value = "MeanEstimator.CI",
					Visible = "ShowMeanCI and SEBasedOn==PooledSD",
					Format = "VariablePlus1DP",
					Span = 2,
					Notes = new Note[]
					{
						this._20038
					}
				};
				// Mean SE for the individual-SD case. It uses VariablePlus2DP where the mean and
				// CI columns use VariablePlus1DP.
				this._20040 = new Column
				{
					Label = "Mean SE",
					Value = "SE",
					Visible = "ShowMeanSE and SEBasedOn == IndividualSD",
					Format = "VariablePlus2DP"
				};
				// Has no Visible condition, so the note shows whenever the pooled Mean SE column
				// carrying it shows.
				this._20044 = new Note
				{
					Text = "@super@*@/super@ Standard error of the mean based on the pooled sample variance."
				};
				// Shown for ShowMeanSE with PooledSD. Together with _20040, the two SE columns
				// cover both SEBasedOn cases without overlap, and both read the same Value, SE.
				this._20042 = new Column
				{
					Label = "Mean SE@super@*@/super@",
					Value = "SE",
					Visible = "ShowMeanSE and SEBasedOn == PooledSD",
					Format = "VariablePlus2DP",
					Notes = new Note[]
					{
						this._20044
					}
				};
				// Variance, SD and SE read plain Value names, and the CI columns read
				// MeanEstimator.CI; the N, mean, CV, skewness and kurtosis columns read
				// Descriptives paths instead.
				this._20046 = new Column
				{
					Label = "Variance",
					Value = "Variance",
					Visible = "ShowVariance",
					Format = "VariablePlus1DP"
				};
			}

			/// <summary>
			/// Adds the remaining moment columns and assembles the moments table from the rows made
			/// in Part1 and the columns made in Parts 2 to 4, so all of those must run before it.
			/// </summary>
			internal void Part4()
			{
				this._20048 = new Column
				{
					Label = "SD",
					Value = "SD",
					Visible = "ShowSD",
					Format = "VariablePlus1DP"
				};
				// CV is the only column in this file with a percent format name, PercentDP1.
				this._20050 = new Column
				{
					Label = "CV",
					Value = "Descriptives.CV",
					Visible = "ShowCV",
					Format = "PercentDP1"
				};
				// Skewness uses DP1 and kurtosis DP2, which are fixed decimal format names rather
				// than the Variable ones used for mean, variance and SD.
				this._20052 = new Column
				{
					Label = "Skewness",
					Value = "Descriptives.Skewness",
					Visible = "ShowSkewness",
					Format = "DP1"
				};
				this._20054 = new Column
				{
					Label = "Kurtosis",
					Value = "Descriptives.Kurtosis",
					Visible = "ShowKurtosis",
					Format = "DP2"
				};
				// Columns are listed as label, N, mean, the two CI twins, the two SE twins,
				// variance, SD, CV, skewness and kurtosis. Because the twins have exclusive
				// conditions, at most one CI column and one SE column are visible at a time.
				// Unlike the quartiles table, this table has no Value and takes its rows from the
				// two row templates.
				this._20022 = new Table
				{
					Format = "Model.Y.Quantity.Format",
					Rows = new Row[]
					{
						this._20024,
						this._20026
					},
					Columns = new Column[]
					{
						this._20028,
						this._20030,
						this._20032,
						this._20034,
						this._20036,
						this._20040,
						this._20042,
						this._20046,
						this._20048,
						this._20050,
						this._20052,
						this._20054
					},
					Visible = "ShowMoments"
				};
			}

			/// <summary>
			/// Starts the quartiles table: the label column, then the minimum, first quartile,
			/// median and median CI columns; Part6 reads all five.
			/// </summary>
			internal void Part5()
			{
				// Uses the same label template as the first column of the moments table, but Value
				// is Name. The quartiles table binds DescriptivesByGroup itself and declares no
				// rows, so the name is read from each group item.
				this._20058 = new Column
				{
					Label = "{Model.Y.Quantity.FullNameWithUnits} \\n" + "by {Model.X.Quantity.FullNameWithUnits}",
					Value = "Name"
				};
				// Minimum and Maximum use the Variable format name, while the quartiles, median,
				// IQR and range columns use VariablePlus1DP.
				this._20060 = new Column
				{
					Label = "Minimum",
					Value = "Descriptives.Minimum",
					Visible = "ShowMinimum",
					Format = "Variable"
				};
				this._20062 = new Column
				{
					Label = "1st Quartile",
					Value = "Descriptives.Q1",
					Visible = "ShowQ1",
					Format = "VariablePlus1DP"
				};
				this._20064 = new Column
				{
					Label = "Median",
					Value = "Descriptives.Median",
					Visible = "ShowMedian",
					Format = "VariablePlus1DP"
				};
				// Median CI uses Span = 2 like the mean CI, but it has one version only; no
				// SEBasedOn or pooled variant exists for it.
				this._20066 = new Column
				{
					Label = "{MedianConfidenceLevel} CI",
					Value = "MedianEstimator.CI",
					Visible = "ShowMedianCI",
					Format = "VariablePlus1DP",
					Span = 2
				};
			}

			/// <summary>
			/// Adds the Q3, maximum, IQR and range columns, then builds the quartiles table; it
			/// needs _20058 to _20066 from Part5.
			/// </summary>
			internal void Part6()
			{
				this._20068 = new Column
				{
					Label = "3rd Quartile",
					Value = "Descriptives.Q3",
					Visible = "ShowQ3",
					Format = "VariablePlus1DP"
				};
				this._20070 = new Column
				{
					Label = "Maximum",
					Value = "Descriptives.Maximum",
					Visible = "ShowMaximum",
					Format = "Variable"
				};
				this._20072 = new Column
				{
					Label = "IQR",
					Value = "Descriptives.IQR",
					Visible = "ShowIQR",
					Format = "VariablePlus1DP"
				};
				this._20074 = new Column
				{
					Label = "Range",
					Value = "Descriptives.Range",
					Visible = "ShowRange",
					Format = "VariablePlus1DP"
				};
				// Gated by ShowMedianQuartiles, and each value column is further gated by its own
				// Show flag. If every one of those flags is off while the table shows, only the
				// Name column remains.
				this._20056 = new Table
				{
					Format = "Model.Y.Quantity.Format",
					Columns = new Column[]
					{
						this._20058,
						this._20060,
						this._20062,
						this._20064,
						this._20066,
						this._20068,
						this._20070,
						this._20072,
						this._20074
					},
					Value = "DescriptivesByGroup",
					Visible = "ShowMedianQuartiles"
				};
			}

			/// <summary>
			/// Builds the quantile crosstab and then the Descriptives section, which links blocks
			/// made in Parts 1, 4 and 6 and in this method, so all of those must already have run.
			/// </summary>
			internal void Part7()
			{
				// The crosstab has this one cell definition, labelled Quantiles, with
				// VariablePlus1DP as its format name.
				this._20078 = new CrosstabCell
				{
					Label = "Quantiles",
					Format = "VariablePlus1DP"
				};
				// Row levels come from _model.Names, the same source that the test rows in the
				// Normality section use for group names.
				this._20080 = new Crosstab.Dimension
				{
					Levels = "_model.Names"
				};
				// Column levels come from QuantileNames, so for example 3 groups and 5 quantile
				// names give a 3 by 5 grid of QuantileMatrix values.
				this._20082 = new Crosstab.Dimension
				{
					Levels = "QuantileNames"
				};
				// Gated on ShowQuantiles and bound to QuantileMatrix. Rows and Columns take the
				// two dimensions just built.
				this._20076 = new Crosstab
				{
					Format = "Model.Y.Quantity.Format",
					Cells = new CrosstabCell[]
					{
						this._20078
					},
					Value = "QuantileMatrix",
					Visible = "ShowQuantiles",
					Rows = this._20080,
					Columns = this._20082
				};
				// The section lists its blocks as univariate chart, N table, moments table,
				// quartiles table and quantile crosstab; Label and Value are both Descriptives.
				this._20004 = new Section
				{
					All = new Block[]
					{
						this._20006,
						this._20018,
						this._20022,
						this._20056,
						this._20076
					},
					Label = "Descriptives",
					Value = "Descriptives"
				};
			}

			/// <summary>
			/// Builds the plot and cell of the cumulative distribution chart with its own three
			/// axes; Part9 wraps _20088, so this method must come before it.
			/// </summary>
			internal void Part8()
			{
				this._20092 = new Axis();
				this._20094 = new Axis();
				this._20096 = new Axis();
				// Same settings as the univariate plot except that Orientation is left unset.
				this._20090 = new ChartCellPlot
				{
					XAxis = this._20092,
					YAxis = this._20094,
					YAxisRight = this._20096,
					Legend = ShowLegend.Auto,
					Value = "Plot"
				};
				// Width 300 with AspectRatio 1.5 and no Height, unlike the univariate cell, which
				// fixes Height only.
				this._20088 = new ChartCell
				{
					AspectRatio = 1.5,
					Width = 300.0,
					Plots = new ChartCellPlot[]
					{
						this._20090
					}
				};
			}

			/// <summary>
			/// Makes the CDF chart and its section, then creates the three axes that Part10 binds
			/// into the normal plot, so Part10 must follow this method.
			/// </summary>
			internal void Part9()
			{
				// Visible is the literal string true, as on the univariate chart; Root is the cell
				// from Part8.
				this._20086 = new Chart
				{
					Root = this._20088,
					Value = "CDFPlot",
					Visible = "true"
				};
				// A section that holds only the CDF chart, with a Label and a Value key.
				this._20084 = new Section
				{
					All = new Block[]
					{
						this._20086
					},
					Label = "Cumulative Distribution Function",
					Value = "EmpericalCDF"
				};
				// These axes belong to the normal plot built in Part10. If Part10 ran first, its
				// plot would receive null axes.
				this._20106 = new Axis();
				this._20108 = new Axis();
				this._20110 = new Axis();
			}

			/// <summary>
			/// Builds the normal plot, its cell and chart, then the Name value and row template for
			/// the Shapiro-Wilk table.
			/// </summary>
			internal void Part10()
			{
				// Binds the three axes created at the end of Part9.
				this._20104 = new ChartCellPlot
				{
					XAxis = this._20106,
					YAxis = this._20108,
					YAxisRight = this._20110,
					Legend = ShowLegend.Auto,
					Value = "Plot"
				};
				// Width 300 with no aspect ratio and no height, unlike the CDF cell.
				this._20102 = new ChartCell
				{
					Width = 300.0,
					Plots = new ChartCellPlot[]
					{
						this._20104
					}
				};
				// No Visible condition is set, unlike the univariate and CDF charts, which set it
				// to true.
				this._20100 = new Chart
				{
					Root = this._20102,
					Value = "NormalPlot"
				};
				// An additional value called Name, taken from _model.Names. The Group column in
				// Part11 reads Value Name, so each test row is labelled from this value.
				this._20120 = new AdditionalValue
				{
					Name = "Name",
					Value = "_model.Names"
				};
				// The row has no Label or Value, only the extra Name value. Each of the three test
				// tables gets its own row and additional value, built the same way.
				this._20118 = new Row
				{
					AdditionalValues = new AdditionalValue[]
					{
						this._20120
					}
				};
			}

			/// <summary>
			/// Creates the Group and W columns and the three notes of the Shapiro-Wilk p-value
			/// column; Part12 attaches them.
			/// </summary>
			internal void Part11()
			{
				this._20122 = new Column
				{
					Label = "Group",
					Value = "Name"
				};
				// W uses DP2, as do the A² and D statistics of the other two tests.
				this._20124 = new Column
				{
					Label = "W statistic",
					Value = "W",
					Format = "DP2"
				};
				// The hypotheses template note has no SelectorIndex, while the two decision notes
				// carry 1 and 0.
				this._20128 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				// The reject text carries SelectorIndex 1 and the do-not-reject text carries 0,
				// and the p-value column names IsSignificant as its Selector.
				this._20130 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				// Index 0 pairs with the do-not-reject wording. The p-value columns of the
				// Shapiro-Wilk, Anderson-Darling, Kolmogorov-Smirnov and F tests in this file
				// repeat this three-note pattern.
				this._20132 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
			}

			/// <summary>
			/// Adds the p-value column, the Shapiro-Wilk table and its section, then starts the
			/// Name value and row template for Anderson-Darling.
			/// </summary>
			internal void Part12()
			{
				// Applies the Significance styles map and the IsSignificant selector under
				// SelectorAppliesWhen, which requires p not to be NaN and a significance level to
				// be specified. The Notes array lists the hypotheses note first, then the two
				// decision notes.
				this._20126 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20128,
						this._20130,
						this._20132
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				// Value uses the form "Tests as <type>[]" with the Shapiro-Wilk type; the other
				// two test tables use the same form with their own types. Rows come from _20118,
				// built in Part10.
				this._20116 = new Table
				{
					Rows = new Row[]
					{
						this._20118
					},
					Columns = new Column[]
					{
						this._20122,
						this._20124,
						this._20126
					},
					Value = "Tests as Normality.ShapiroWilkTest[]"
				};
				// The section has a Label but no Value or Visible condition; Part16 places it
				// first in the test group.
				this._20114 = new Section
				{
					All = new Block[]
					{
						this._20116
					},
					Label = "Shapiro-Wilk test"
				};
				// A second Name value taken from _model.Names, used by the Anderson-Darling row.
				this._20140 = new AdditionalValue
				{
					Name = "Name",
					Value = "_model.Names"
				};
				this._20138 = new Row
				{
					AdditionalValues = new AdditionalValue[]
					{
						this._20140
					}
				};
			}

			/// <summary>
			/// Anderson-Darling columns and notes, built like the Shapiro-Wilk ones in Part11.
			/// </summary>
			internal void Part13()
			{
				this._20142 = new Column
				{
					Label = "Group",
					Value = "Name"
				};
				// Value A2 names the statistic; the label writes the superscript-two character
				// directly rather than using @super@ markup.
				this._20144 = new Column
				{
					Label = "A² statistic",
					Value = "A2",
					Format = "DP2"
				};
				// Each test builds its own note objects, so changing the text of one test's notes
				// does not change another's.
				this._20148 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				this._20150 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				this._20152 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
			}

			/// <summary>
			/// Builds the Anderson-Darling p-value column, table and section, then the Name value
			/// and row template for Kolmogorov-Smirnov.
			/// </summary>
			internal void Part14()
			{
				// Same settings as the Shapiro-Wilk p-value column, but it carries this test's
				// three notes.
				this._20146 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20148,
						this._20150,
						this._20152
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				// Reads "Tests as Normality.AndersonDarlingTest[]", with rows from _20138 made in
				// Part12 and columns from Part13 and this method.
				this._20136 = new Table
				{
					Rows = new Row[]
					{
						this._20138
					},
					Columns = new Column[]
					{
						this._20142,
						this._20144,
						this._20146
					},
					Value = "Tests as Normality.AndersonDarlingTest[]"
				};
				// The Anderson-Darling section, which Part16 places between the Shapiro-Wilk and
				// Kolmogorov-Smirnov sections.
				this._20134 = new Section
				{
					All = new Block[]
					{
						this._20136
					},
					Label = "Anderson-Darling test"
				};
				// A third Name value taken from _model.Names, used by the Kolmogorov-Smirnov row.
				this._20160 = new AdditionalValue
				{
					Name = "Name",
					Value = "_model.Names"
				};
				this._20158 = new Row
				{
					AdditionalValues = new AdditionalValue[]
					{
						this._20160
					}
				};
			}

			/// <summary>
			/// Kolmogorov-Smirnov columns and notes, built on the same pattern as Part11 and
			/// Part13.
			/// </summary>
			internal void Part15()
			{
				this._20162 = new Column
				{
					Label = "Group",
					Value = "Name"
				};
				// D reads Value D at DP2.
				this._20164 = new Column
				{
					Label = "D statistic",
					Value = "D",
					Format = "DP2"
				};
				this._20168 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				this._20170 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				this._20172 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
			}

			/// <summary>
			/// Completes the Kolmogorov-Smirnov table and section, then assembles the test group
			/// and the whole Normality section from blocks made in Parts 10 to 16.
			/// </summary>
			internal void Part16()
			{
				this._20166 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20168,
						this._20170,
						this._20172
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
				// Needs _20158 from Part14 and _20162 and _20164 from Part15.
				this._20156 = new Table
				{
					Rows = new Row[]
					{
						this._20158
					},
					Columns = new Column[]
					{
						this._20162,
						this._20164,
						this._20166
					},
					Value = "Tests as Normality.KolmogorovSmirnovTest[]"
				};
				this._20154 = new Section
				{
					All = new Block[]
					{
						this._20156
					},
					Label = "Kolmogorov-Smirnov test"
				};
				// Groups the three test sections in a fixed order, Shapiro-Wilk, Anderson-Darling,
				// then Kolmogorov-Smirnov, under Value HypothesisTest with no Label.
				this._20112 = new Section
				{
					All = new Block[]
					{
						this._20114,
						this._20134,
						this._20154
					},
					Value = "HypothesisTest"
				};
				// The Normality section holds the normal plot chart first, then the test group; it
				// references _20100 from Part10 and _20114 and _20134 from Parts 12 and 14.
				this._20098 = new Section
				{
					All = new Block[]
					{
						this._20100,
						this._20112
					},
					Label = "Normality",
					Value = "Normality"
				};
			}

			/// <summary>
			/// Builds the variance-ratio estimate table and the section that shows it only for one
			/// estimator type.
			/// </summary>
			internal void Part17()
			{
				// Defines λ as the Comparison.X0 variance over the Comparison.X1 variance, with
				// the names set as subscripts; for example, variances of 4 and 2 give λ = 2.
				this._20184 = new Note
				{
					Text = "λ = σ²@sub@{Comparison.X0}@/sub@ / σ²@sub@{Comparison.X1}@/sub@"
				};
				// The Estimate column uses DP2 and carries the λ note.
				this._20182 = new Column
				{
					Label = "Variance ratio",
					Value = "Estimate",
					Format = "DP2",
					Notes = new Note[]
					{
						this._20184
					}
				};
				// The label template puts the confidence level, then {ConfidenceBounds} directly
				// before CI; like the other CI columns it uses Span = 2.
				this._20186 = new Column
				{
					Label = "{CI.ConfidenceLevel} {ConfidenceBounds}CI",
					Value = "CI",
					Format = "DP2",
					Span = 2
				};
				// Vertical like the N table, and bound to Estimate.
				this._20180 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Format = "Model.Y.Quantity.Format",
					Columns = new Column[]
					{
						this._20182,
						this._20186
					},
					Value = "Estimate"
				};
				// Shown only when Estimate is an IndependentSamples.VarianceRatioEstimator, so
				// other estimator types skip the ratio table.
				this._20178 = new Section
				{
					All = new Block[]
					{
						this._20180
					},
					Visible = "Estimate is IndependentSamples.VarianceRatioEstimator"
				};
			}

			/// <summary>
			/// Wraps the estimate section, then starts the F test with the hypothesized-ratio table
			/// and the F and numerator DF columns.
			/// </summary>
			internal void Part18()
			{
				// The ParameterEstimate section holds only _20178, which Part17 must already have
				// set.
				this._20176 = new Section
				{
					All = new Block[]
					{
						this._20178
					},
					Value = "ParameterEstimate"
				};
				this._20194 = new Column
				{
					Label = "Hypothesized ratio",
					Value = "HypothesizedValue"
				};
				// A vertical table with no Value and only the HypothesizedValue column; Part20
				// places it before the F result table.
				this._20192 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Columns = new Column[]
					{
						this._20194
					}
				};
				// F uses DP2, while the two DF columns read FDistribution.DF1 and DF2 and set no
				// format.
				this._20198 = new Column
				{
					Label = "F statistic",
					Value = "F",
					Format = "DP2"
				};
				this._20200 = new Column
				{
					Label = "Numerator DF",
					Value = "FDistribution.DF1"
				};
			}

			/// <summary>
			/// Adds the denominator DF column and the three notes and p-value column of the F test.
			/// </summary>
			internal void Part19()
			{
				this._20202 = new Column
				{
					Label = "Denominator DF",
					Value = "FDistribution.DF2"
				};
				// The F test's hypotheses note, with the same template as the normality tests.
				this._20206 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
				this._20208 = new Note
				{
					Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 1
				};
				this._20210 = new Note
				{
					Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.",
					SelectorIndex = 0
				};
				// Uses the same p-value settings and note order as the three normality tests.
				this._20204 = new Column
				{
					Label = "p-value",
					Value = "p",
					Notes = new Note[]
					{
						this._20206,
						this._20208,
						this._20210
					},
					StylesMapName = "Significance",
					Selector = "IsSignificant",
					SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				};
			}

			/// <summary>
			/// Builds the F test result table and section, then begins the chi-square columns and
			/// notes.
			/// </summary>
			internal void Part20()
			{
				// A vertical table bound to Test, with F, DF1, DF2 and p in that order; it needs
				// columns from Parts 18 and 19.
				this._20196 = new Table
				{
					Orientation = Table.Orientations.Vertical,
					Columns = new Column[]
					{
						this._20198,
						this._20200,
						this._20202,
						this._20204
					},
					Value = "Test"
				};
				// Gated on Test being IndependentSamples.FTest, and holds the hypothesized-ratio
				// table, then the result table.
				this._20190 = new Section
				{
					All = new Block[]
					{
						this._20192,
						this._20196
					},
					Label = "Fisher F test",
					Visible = "Test is IndependentSamples.FTest"
				};
				// X² reads X2 at DP2, like the other statistic columns.
				this._20216 = new Column
				{
					Label = "X² statistic",
					Value = "X2",
					Format = "DP2"
				};
				// DF reads X2Distribution.DF and sets no format, like the F test's DF columns.
				this._20218 = new Column
				{
					Label = "DF",
					Value = "X2Distribution.DF"
				};
				// The hypotheses note uses the same template as the notes of the other tests.
				this._20222 = new Note
				{
					Text = "{Hypotheses.H0H1Interleaved}"
				};
			}
		}
	}
}
