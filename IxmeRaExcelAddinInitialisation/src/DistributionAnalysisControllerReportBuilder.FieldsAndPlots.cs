/*
 * Builds, in stages, part of a report definition for a distribution analysis. It makes a frequency
 * distribution section whose chart lays out a univariate plot cell and a histogram cell in a
 * column, a horizontal count table, and ten descriptive statistic columns. The work is split into
 * Part0 to Part4, which share state through the class's internal fields: each Part stores what it
 * creates in a named field, and later Parts read those fields. Part2 needs both cells from Part0
 * and Part1, and Part4 assigns the finished section, table and columns to numbered fields, so the
 * calls must run in that order.
 */
using System;
using ReportDefinition = IxmeRa.Analyses.ReportDefinition;
using Block = IxmeRa.Analyses.ReportDefinition.Block;
using Section = IxmeRa.Analyses.ReportDefinition.Section;
using Chart = IxmeRa.Analyses.ReportDefinition.Chart;
using ChartCell = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell;
using ChartCellFlowLayoutDirection = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection;
using ChartCellListLayout = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout;
using ChartCellPlot = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot;
using Axis = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis;
using Table = IxmeRa.Analyses.ReportDefinition.Table;
using TableColumn = IxmeRa.Analyses.ReportDefinition.Table.Column;
using TableNote = IxmeRa.Analyses.ReportDefinition.Table.Note;
using TableRow = IxmeRa.Analyses.ReportDefinition.Table.Row;
using ShowLegend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend;

namespace IxmeRa.ExcelAddin.Initialisation
{

    public partial class Initialisation : Addin.IInitialisation
    {

        private sealed partial class DistributionAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Numbered slots, each typed by the report element it holds: the whole definition,
            /// sections, tables with their columns, notes and rows, and charts with their cells,
            /// plots, axes and list layouts. Of the Part methods here, only Part4 writes any of
            /// them, and it fills twelve: _120008, _120036 and the ten columns _120042 to _120060.
            /// Every other slot holds its type's default until something assigns it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition _120000;
            /// <summary>
            /// _120002 to _120008 are four Section slots in a row; Part4 sets only the last of
            /// them, _120008, to the frequency distribution section that Part2 builds.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _120002;
            internal IxmeRa.Analyses.ReportDefinition.Section _120004;
            internal IxmeRa.Analyses.ReportDefinition.Section _120006;
            internal IxmeRa.Analyses.ReportDefinition.Section _120008;
            internal IxmeRa.Analyses.ReportDefinition.Section _120034;
            /// <summary>
            /// Part4 puts the horizontal count table from Part2 in this slot. It skips the Section
            /// slot _120034 just before it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table _120036;
            /// <summary>
            /// _120040 is a Table slot followed by thirteen Column slots, _120042 to _120066. Part4
            /// fills the first ten in build order with the columns from Part3 and Part4 and does
            /// not write _120062 to _120066.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table _120040;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120042;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120044;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120046;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120048;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120050;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120052;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120054;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120056;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120058;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120060;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120062;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120064;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120066;
            /// <summary>
            /// _120068 is a Table slot followed by ten Column slots, _120070 to _120088.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table _120068;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120070;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120072;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120074;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120076;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120078;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120080;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120082;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120084;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120086;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120088;
            /// <summary>
            /// _120090 and _120096 are Table slots, each followed by two Column slots.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table _120090;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120092;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120094;
            internal IxmeRa.Analyses.ReportDefinition.Table _120096;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120098;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120100;
            /// <summary>
            /// Section _120102 is followed by table _120104 and its six Column slots, _120106 to
            /// _120116.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _120102;
            internal IxmeRa.Analyses.ReportDefinition.Table _120104;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120106;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120108;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120110;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120112;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120114;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120116;
            internal IxmeRa.Analyses.ReportDefinition.Section _120118;
            /// <summary>
            /// _120120 to _120130 have the same shape that Part0 and Part1 build: one Chart, one
            /// ChartCell, one ChartCellPlot and the three Axis slots that each plot there uses.
            /// _120134 to _120144 repeat that shape under Section _120132.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart _120120;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _120122;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _120124;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120126;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120128;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120130;
            internal IxmeRa.Analyses.ReportDefinition.Section _120132;
            internal IxmeRa.Analyses.ReportDefinition.Chart _120134;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _120136;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _120138;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120140;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120142;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120144;
            internal IxmeRa.Analyses.ReportDefinition.Section _120146;
            internal IxmeRa.Analyses.ReportDefinition.Section _120148;
            internal IxmeRa.Analyses.ReportDefinition.Table _120150;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120152;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120154;
            /// <summary>
            /// Note slots come in runs of three after a table's columns, as _120156 to _120160 do
            /// after the two columns of table _120150.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120156;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120158;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120160;
            internal IxmeRa.Analyses.ReportDefinition.Section _120162;
            internal IxmeRa.Analyses.ReportDefinition.Table _120164;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120166;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120168;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120170;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120172;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120174;
            internal IxmeRa.Analyses.ReportDefinition.Section _120176;
            internal IxmeRa.Analyses.ReportDefinition.Table _120178;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120180;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120182;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120184;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120186;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120188;
            internal IxmeRa.Analyses.ReportDefinition.Section _120190;
            internal IxmeRa.Analyses.ReportDefinition.Table _120192;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120194;
            internal IxmeRa.Analyses.ReportDefinition.Section _120196;
            internal IxmeRa.Analyses.ReportDefinition.Section _120198;
            internal IxmeRa.Analyses.ReportDefinition.Table _120200;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120202;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120204;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120206;
            internal IxmeRa.Analyses.ReportDefinition.Section _120208;
            internal IxmeRa.Analyses.ReportDefinition.Table _120210;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120212;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120214;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120216;
            internal IxmeRa.Analyses.ReportDefinition.Section _120218;
            internal IxmeRa.Analyses.ReportDefinition.Table _120220;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120222;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120224;
            internal IxmeRa.Analyses.ReportDefinition.Section _120226;
            internal IxmeRa.Analyses.ReportDefinition.Table _120228;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120230;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120232;
            internal IxmeRa.Analyses.ReportDefinition.Section _120234;
            internal IxmeRa.Analyses.ReportDefinition.Section _120236;
            internal IxmeRa.Analyses.ReportDefinition.Table _120238;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120240;
            internal IxmeRa.Analyses.ReportDefinition.Table _120242;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120244;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120246;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120248;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120250;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120252;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120254;
            internal IxmeRa.Analyses.ReportDefinition.Section _120256;
            internal IxmeRa.Analyses.ReportDefinition.Table _120258;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120260;
            internal IxmeRa.Analyses.ReportDefinition.Table _120262;
            /// <summary>
            /// _120264 and _120266 are Row slots, so the table slot _120262 they follow has rows as
            /// well as columns. _120312 to _120316 and _120356 to _120360 are runs of three Row
            /// slots.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120264;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120266;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120268;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120270;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120272;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120274;
            internal IxmeRa.Analyses.ReportDefinition.Table _120276;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120278;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120280;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120282;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120284;
            internal IxmeRa.Analyses.ReportDefinition.Section _120286;
            internal IxmeRa.Analyses.ReportDefinition.Table _120288;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120290;
            internal IxmeRa.Analyses.ReportDefinition.Table _120292;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120294;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120296;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120298;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120300;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120302;
            internal IxmeRa.Analyses.ReportDefinition.Section _120304;
            internal IxmeRa.Analyses.ReportDefinition.Table _120306;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120308;
            internal IxmeRa.Analyses.ReportDefinition.Table _120310;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120312;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120314;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120316;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120318;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120320;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120322;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120324;
            internal IxmeRa.Analyses.ReportDefinition.Table _120326;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120328;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120330;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120332;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120334;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120336;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120338;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120340;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120342;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120344;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120346;
            internal IxmeRa.Analyses.ReportDefinition.Section _120348;
            internal IxmeRa.Analyses.ReportDefinition.Table _120350;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120352;
            internal IxmeRa.Analyses.ReportDefinition.Table _120354;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120356;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120358;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _120360;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120362;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120364;
            internal IxmeRa.Analyses.ReportDefinition.Table _120366;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120368;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120370;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120372;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120374;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120376;
            internal IxmeRa.Analyses.ReportDefinition.Section _120378;
            internal IxmeRa.Analyses.ReportDefinition.Section _120380;
            internal IxmeRa.Analyses.ReportDefinition.Section _120382;
            internal IxmeRa.Analyses.ReportDefinition.Table _120384;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120386;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120388;
            internal IxmeRa.Analyses.ReportDefinition.Section _120390;
            internal IxmeRa.Analyses.ReportDefinition.Table _120392;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120394;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120396;
            internal IxmeRa.Analyses.ReportDefinition.Section _120398;
            internal IxmeRa.Analyses.ReportDefinition.Section _120400;
            internal IxmeRa.Analyses.ReportDefinition.Table _120402;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120404;
            internal IxmeRa.Analyses.ReportDefinition.Table _120406;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120408;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120410;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120412;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120414;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120416;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120418;
            internal IxmeRa.Analyses.ReportDefinition.Section _120420;
            internal IxmeRa.Analyses.ReportDefinition.Section _120422;
            internal IxmeRa.Analyses.ReportDefinition.Chart _120424;
            /// <summary>
            /// _120424 to _120458 hold one chart with two ChartCellListLayout slots and three
            /// cells. Each cell has one plot and three axes, the same shape as the named layout2,
            /// layout3 and cell5 to cell7 below.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout _120426;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _120428;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _120430;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120432;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120434;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120436;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout _120438;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _120440;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _120442;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120444;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120446;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120448;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _120450;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _120452;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120454;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120456;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _120458;
            internal IxmeRa.Analyses.ReportDefinition.Table _120460;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120462;
            internal IxmeRa.Analyses.ReportDefinition.Table _120464;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120466;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120468;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120470;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120472;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120474;
            internal IxmeRa.Analyses.ReportDefinition.Section _120476;
            internal IxmeRa.Analyses.ReportDefinition.Section _120478;
            internal IxmeRa.Analyses.ReportDefinition.Table _120480;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120482;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120484;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120486;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120488;
            internal IxmeRa.Analyses.ReportDefinition.Table _120490;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120492;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120494;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120496;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120498;
            internal IxmeRa.Analyses.ReportDefinition.Section _120500;
            internal IxmeRa.Analyses.ReportDefinition.Section _120502;
            internal IxmeRa.Analyses.ReportDefinition.Table _120504;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120506;
            internal IxmeRa.Analyses.ReportDefinition.Table _120508;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120510;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120512;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120514;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120516;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120518;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120520;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120522;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120524;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120526;
            internal IxmeRa.Analyses.ReportDefinition.Section _120528;
            internal IxmeRa.Analyses.ReportDefinition.Table _120530;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120532;
            internal IxmeRa.Analyses.ReportDefinition.Table _120534;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120536;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120538;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120540;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120542;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120544;
            internal IxmeRa.Analyses.ReportDefinition.Section _120546;
            internal IxmeRa.Analyses.ReportDefinition.Table _120548;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120550;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120552;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120554;
            internal IxmeRa.Analyses.ReportDefinition.Table _120556;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120558;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120560;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120562;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120564;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120566;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120568;
            internal IxmeRa.Analyses.ReportDefinition.Section _120570;
            internal IxmeRa.Analyses.ReportDefinition.Table _120572;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120574;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120576;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120578;
            internal IxmeRa.Analyses.ReportDefinition.Table _120580;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120582;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120584;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _120586;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120588;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120590;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _120592;
            /// <summary>
            /// Axes for the univariate plot, created empty in Part0. That plot gets its own X, Y
            /// and right-hand Y axis objects, separate from the histogram's, so a setting on one
            /// plot's axes does not reach the other's.
            /// </summary>
            internal Axis frequencyPlotXAxis;
            internal Axis frequencyPlotYAxis;
            internal Axis frequencyPlotYAxisRight;
            /// <summary>
            /// Plot of the univariate cell. Its Value is a dotted path string under Descriptives,
            /// and it is the only plot built in these methods that sets Legend.
            /// </summary>
            internal ChartCellPlot univariatePlot;
            /// <summary>
            /// Cell with aspect ratio 6.0 that wraps only univariatePlot. Part2 places it first in
            /// the frequency chart layout.
            /// </summary>
            internal ChartCell univariateCell;
            /// <summary>
            /// Histogram axes: three new objects from Part1, wired into histogramPlot, which leaves
            /// Legend at its default.
            /// </summary>
            internal Axis histogramXAxis;
            internal Axis histogramYAxis;
            internal Axis histogramYAxisRight;
            internal ChartCellPlot histogramPlot;
            /// <summary>
            /// Cell with aspect ratio 2.0 that wraps only histogramPlot. Part2 places it second in
            /// the layout.
            /// </summary>
            internal ChartCell histogramCell;
            /// <summary>
            /// Column-direction layout listing univariateCell, then histogramCell, followed by the
            /// chart rooted at it and the section holding that chart. All three are built in Part2.
            /// </summary>
            internal ChartCellListLayout frequencyChartLayout;
            internal Chart frequencyChart;
            internal Section frequencyDistributionSection;
            /// <summary>
            /// The N column (format DP0) and the horizontal table that holds it as its only column,
            /// both built in Part2 and read by Part4.
            /// </summary>
            internal TableColumn countColumn;
            internal Table countTable;
            /// <summary>
            /// Ten descriptive columns built by Part3 and Part4, through varianceColumn. Each
            /// except variableColumn carries a Label, a Value path, a Visible flag named Show plus
            /// the statistic, and a Format name. Part4 assigns all ten to _120042 to _120060.
            /// </summary>
            internal TableColumn variableColumn;
            internal TableColumn sumColumn;
            internal TableColumn meanColumn;
            internal TableColumn meanCIColumn;
            internal TableColumn meanSEColumn;
            internal TableColumn geometricMeanColumn;
            internal TableColumn harmonicMeanColumn;
            internal TableColumn sdColumn;
            internal TableColumn cvColumn;
            internal TableColumn varianceColumn;
            /// <summary>
            /// Part0 to Part4 never assign descriptivesColumn11 to descriptivesColumn13 or
            /// descriptivesTable. None of those methods places the ten columns above into a table's
            /// Columns array.
            /// </summary>
            internal TableColumn descriptivesColumn11;
            internal TableColumn descriptivesColumn12;
            internal TableColumn descriptivesColumn13;
            internal Table descriptivesTable;
            /// <summary>
            /// From here to report, the fields follow an ordinal naming scheme: tableN with
            /// tableNColumnM, tableNNoteK and tableNRowM, sectionN, plotN with its X, Y and right Y
            /// axes, cellN, chartN and layoutN. Part0 to Part4 assign none of them.
            /// </summary>
            internal TableColumn table3Column1;
            internal TableColumn table3Column2;
            internal TableColumn table3Column3;
            internal TableColumn table3Column4;
            internal TableColumn table3Column5;
            internal TableColumn table3Column6;
            internal TableColumn table3Column7;
            internal TableColumn table3Column8;
            internal TableColumn table3Column9;
            internal TableColumn table3Column10;
            internal Table table3;
            internal TableColumn table4Column1;
            internal TableColumn table4Column2;
            internal Table table4;
            internal TableColumn table5Column1;
            internal TableColumn table5Column2;
            internal Table table5;
            internal Section section1;
            internal Section section2;
            internal Section section3;
            internal TableColumn table6Column1;
            internal TableColumn table6Column2;
            internal TableColumn table6Column3;
            internal TableColumn table6Column4;
            internal TableColumn table6Column5;
            internal TableColumn table6Column6;
            internal Table table6;
            internal Section section4;
            /// <summary>
            /// plot3 and plot4 each have their own axis trio and cell, declared in the same order
            /// Part0 uses: axes, then plot, then cell, then chart.
            /// </summary>
            internal Axis plot3XAxis;
            internal Axis plot3YAxis;
            internal Axis plot3YAxisRight;
            internal ChartCellPlot plot3;
            internal ChartCell cell3;
            internal Chart chart2;
            internal Section section5;
            internal Axis plot4XAxis;
            internal Axis plot4YAxis;
            internal Axis plot4YAxisRight;
            internal ChartCellPlot plot4;
            internal ChartCell cell4;
            internal Chart chart3;
            internal TableColumn table7Column1;
            /// <summary>
            /// table7 declares its three notes between its first and second columns; table8, table9
            /// and several later tables repeat that order.
            /// </summary>
            internal TableNote table7Note1;
            internal TableNote table7Note2;
            internal TableNote table7Note3;
            internal TableColumn table7Column2;
            internal Table table7;
            internal Section section6;
            internal TableColumn table8Column1;
            internal TableNote table8Note1;
            internal TableNote table8Note2;
            internal TableNote table8Note3;
            internal TableColumn table8Column2;
            internal Table table8;
            internal Section section7;
            internal TableColumn table9Column1;
            internal TableNote table9Note1;
            internal TableNote table9Note2;
            internal TableNote table9Note3;
            internal TableColumn table9Column2;
            internal Table table9;
            internal Section section8;
            internal Section section9;
            internal Section section10;
            internal TableColumn table10Column1;
            internal Table table10;
            internal TableColumn table11Column1;
            internal TableColumn table11Column2;
            internal TableColumn table11Column3;
            internal Table table11;
            internal Section section11;
            internal TableColumn table12Column1;
            internal TableColumn table12Column2;
            internal TableColumn table12Column3;
            internal Table table12;
            internal Section section12;
            internal TableColumn table13Column1;
            internal TableColumn table13Column2;
            internal Table table13;
            internal Section section13;
            internal TableColumn table14Column1;
            internal TableColumn table14Column2;
            internal Table table14;
            internal Section section14;
            internal Section section15;
            internal TableColumn table15Column1;
            internal Table table15;
            internal TableColumn table16Column1;
            internal TableColumn table16Column2;
            internal TableNote table16Note1;
            internal TableNote table16Note2;
            internal TableNote table16Note3;
            internal TableColumn table16Column3;
            internal Table table16;
            internal Section section16;
            internal TableColumn table17Column1;
            internal Table table17;
            /// <summary>
            /// table18 is declared with two rows and four columns; table23 and table26 are declared
            /// with three rows.
            /// </summary>
            internal TableRow table18Row1;
            internal TableRow table18Row2;
            internal TableColumn table18Column1;
            internal TableColumn table18Column2;
            internal TableColumn table18Column3;
            internal TableColumn table18Column4;
            internal Table table18;
            internal TableNote table19Note1;
            internal TableNote table19Note2;
            internal TableNote table19Note3;
            internal TableColumn table19Column1;
            internal Table table19;
            internal Section section17;
            internal TableColumn table20Column1;
            internal Table table20;
            internal TableColumn table21Column1;
            internal TableNote table21Note1;
            internal TableNote table21Note2;
            internal TableNote table21Note3;
            internal TableColumn table21Column2;
            internal Table table21;
            internal Section section18;
            internal TableColumn table22Column1;
            internal Table table22;
            internal TableRow table23Row1;
            internal TableRow table23Row2;
            internal TableRow table23Row3;
            internal TableColumn table23Column1;
            internal TableColumn table23Column2;
            internal TableColumn table23Column3;
            internal TableColumn table23Column4;
            internal Table table23;
            internal TableColumn table24Column1;
            internal TableColumn table24Column2;
            /// <summary>
            /// table24 has six notes in two groups of three: one group after table24Column2 and one
            /// after table24Column3.
            /// </summary>
            internal TableNote table24Note1;
            internal TableNote table24Note2;
            internal TableNote table24Note3;
            internal TableColumn table24Column3;
            internal TableNote table24Note4;
            internal TableNote table24Note5;
            internal TableNote table24Note6;
            internal TableColumn table24Column4;
            internal Table table24;
            internal Section section19;
            internal TableColumn table25Column1;
            internal Table table25;
            internal TableRow table26Row1;
            internal TableRow table26Row2;
            internal TableRow table26Row3;
            internal TableColumn table26Column1;
            internal TableColumn table26Column2;
            internal Table table26;
            internal TableColumn table27Column1;
            internal TableNote table27Note1;
            internal TableNote table27Note2;
            internal TableNote table27Note3;
            internal TableColumn table27Column2;
            internal Table table27;
            internal Section section20;
            internal Section section21;
            internal Section section22;
            internal TableColumn table28Column1;
            internal TableColumn table28Column2;
            internal Table table28;
            internal Section section23;
            internal TableColumn table29Column1;
            internal TableColumn table29Column2;
            internal Table table29;
            internal Section section24;
            internal Section section25;
            internal TableColumn table30Column1;
            internal Table table30;
            internal TableColumn table31Column1;
            internal TableColumn table31Column2;
            internal TableNote table31Note1;
            internal TableNote table31Note2;
            internal TableNote table31Note3;
            internal TableColumn table31Column3;
            internal Table table31;
            internal Section section26;
            internal Section section27;
            internal Section section28;
            internal Section section29;
            internal Axis plot5XAxis;
            internal Axis plot5YAxis;
            internal Axis plot5YAxisRight;
            internal ChartCellPlot plot5;
            internal ChartCell cell5;
            internal Axis plot6XAxis;
            internal Axis plot6YAxis;
            internal Axis plot6YAxisRight;
            internal ChartCellPlot plot6;
            internal ChartCell cell6;
            internal Axis plot7XAxis;
            internal Axis plot7YAxis;
            internal Axis plot7YAxisRight;
            internal ChartCellPlot plot7;
            internal ChartCell cell7;
            /// <summary>
            /// layout2 and layout3 are the two ChartCellListLayout fields declared for chart4,
            /// after the three plot cells cell5 to cell7.
            /// </summary>
            internal ChartCellListLayout layout2;
            internal ChartCellListLayout layout3;
            internal Chart chart4;
            internal TableColumn table32Column1;
            internal Table table32;
            internal TableColumn table33Column1;
            internal TableColumn table33Column2;
            internal TableColumn table33Column3;
            internal TableColumn table33Column4;
            internal TableColumn table33Column5;
            internal Table table33;
            internal Section section30;
            internal TableNote table34Note1;
            internal TableColumn table34Column1;
            internal TableColumn table34Column2;
            internal TableColumn table34Column3;
            internal Table table34;
            internal TableNote table35Note1;
            internal TableColumn table35Column1;
            internal TableColumn table35Column2;
            internal TableColumn table35Column3;
            internal Table table35;
            internal Section section31;
            internal TableColumn table36Column1;
            internal Table table36;
            internal TableColumn table37Column1;
            internal TableNote table37Note1;
            internal TableNote table37Note2;
            internal TableNote table37Note3;
            internal TableColumn table37Column2;
            internal TableNote table37Note4;
            internal TableNote table37Note5;
            internal TableNote table37Note6;
            internal TableColumn table37Column3;
            internal Table table37;
            internal Section section32;
            internal TableColumn table38Column1;
            internal Table table38;
            internal TableColumn table39Column1;
            internal TableNote table39Note1;
            internal TableNote table39Note2;
            internal TableNote table39Note3;
            internal TableColumn table39Column2;
            internal Table table39;
            internal Section section33;
            internal TableColumn table40Column1;
            internal TableColumn table40Column2;
            internal TableColumn table40Column3;
            internal Table table40;
            internal TableColumn table41Column1;
            internal TableColumn table41Column2;
            internal TableNote table41Note1;
            internal TableNote table41Note2;
            internal TableNote table41Note3;
            internal TableColumn table41Column3;
            internal Table table41;
            internal Section section34;
            internal TableColumn table42Column1;
            internal TableColumn table42Column2;
            internal TableColumn table42Column3;
            internal Table table42;
            internal TableColumn table43Column1;
            internal TableColumn table43Column2;
            internal TableNote table43Note1;
            internal TableNote table43Note2;
            internal TableNote table43Note3;
            internal TableColumn table43Column3;
            internal Table table43;
            internal Section section35;
            internal Section section36;
            internal Section section37;
            internal Section section38;
            /// <summary>
            /// Root ReportDefinition, declared last after every element field; Part0 to Part4 leave
            /// it unset.
            /// </summary>
            internal ReportDefinition report;

            /// <summary>
            /// Builds the univariate plot cell: three new axes, a plot that uses them with a left
            /// legend and a data path, and a cell with aspect ratio 6.0 that wraps that single
            /// plot. It must run before Part2, because Part2 reads univariateCell into the layout's
            /// Cells array at that moment and does not read the field again.
            /// </summary>
            internal void Part0()
            {
                // The axes are made before the plot because the plot's initializer reads these
                // three fields. In the other order, XAxis, YAxis and YAxisRight would take
                // whatever the fields held earlier.
                frequencyPlotXAxis = new Axis();
                frequencyPlotYAxis = new Axis();
                frequencyPlotYAxisRight = new Axis();
                // Legend = ShowLegend.Left is set here and nowhere else in these methods. The
                // Value path is under Descriptives, while the histogram's is under
                // FrequencyDistribution.
                univariatePlot = new ChartCellPlot
                {
                    XAxis = frequencyPlotXAxis,
                    YAxis = frequencyPlotYAxis,
                    YAxisRight = frequencyPlotYAxisRight,
                    Legend = ShowLegend.Left,
                    Value = @"Descriptives.UnivariatePlot.Plot"
                };
                // The Plots array has one element. Its aspect ratio of 6.0 is three times the
                // histogram cell's 2.0 (6.0 / 2.0 = 3).
                univariateCell = new ChartCell
                {
                    AspectRatio = 6.0,
                    Plots = new ChartCellPlot[] { univariatePlot }
                };
            }

            /// <summary>
            /// Builds the histogram cell the same way Part0 builds the univariate one, with its own
            /// three axes, no Legend setting and aspect ratio 2.0. Part2 reads histogramCell, so
            /// this must run before it.
            /// </summary>
            internal void Part1()
            {
                // As in Part0, the axes come first so the plot initializer below picks up these
                // new objects.
                histogramXAxis = new Axis();
                histogramYAxis = new Axis();
                histogramYAxisRight = new Axis();
                // Value points at the histogram plot under FrequencyDistribution; with no Legend
                // set, the plot keeps the type's default.
                histogramPlot = new ChartCellPlot
                {
                    XAxis = histogramXAxis,
                    YAxis = histogramYAxis,
                    YAxisRight = histogramYAxisRight,
                    Value = @"FrequencyDistribution.Histogram.Plot"
                };
                // Aspect ratio 2.0, one third of the univariate cell's 6.0; the Plots array holds
                // just histogramPlot.
                histogramCell = new ChartCell
                {
                    AspectRatio = 2.0,
                    Plots = new ChartCellPlot[] { histogramPlot }
                };
            }

            /// <summary>
            /// Assembles the frequency distribution section from the two cells and then builds the
            /// count table. It reads univariateCell and histogramCell, so Part0 and Part1 must come
            /// first. Part4 reads its results, frequencyDistributionSection and countTable.
            /// </summary>
            internal void Part2()
            {
                // Direction is Column and the cells are listed univariate first, histogram second;
                // swapping the array entries swaps their order in the layout.
                frequencyChartLayout = new ChartCellListLayout
                {
                    Direction = ChartCellFlowLayoutDirection.Column,
                    Cells = new ChartCell[] { univariateCell, histogramCell }
                };
                // The chart's Root is the layout itself, so both cells reach the chart only
                // through it.
                frequencyChart = new Chart { Root = frequencyChartLayout };
                // The section's All array holds just the chart. The Id that follows is set through
                // a cast to Block, which selects the member as declared on Block even if Section
                // declares one with the same name.
                frequencyDistributionSection = new Section
                {
                    All = new Block[] { frequencyChart }
                };
                ((Block)frequencyDistributionSection).Id = @"frequencydistribution";

                // Single count column: label and value path both N, format DP0.
                countColumn = new TableColumn { Label = "N", Value = "N", Format = "DP0" };
                // Horizontal table with its Format path taken from the model's Y quantity, holding
                // only countColumn. Value and Visible are then set through Block casts. The
                // Visible expression holds when any of ShowMoments, ShowMedianQuartiles or
                // ShowQuantiles holds, or when Location or Dispersion is not null. For example,
                // with all three flags off and Location set, it still holds.
                countTable = new Table
                {
                    Orientation = Table.Orientations.Horizontal,
                    Format = "Model.Y.Quantity.Format",
                    Columns = new TableColumn[] { countColumn }
                };
                ((Block)countTable).Value = "Descriptives";
                ((Block)countTable).Visible = "ShowMoments or ShowMedianQuartiles or ShowQuantiles or Location != null or Dispersion != null";
            }

            /// <summary>
            /// Builds the first five descriptive columns. It reads no field set by an earlier Part,
            /// but Part4 reads all five of its results.
            /// </summary>
            internal void Part3()
            {
                // Unlike every other column built here, this one sets only Value, the Y quantity's
                // full name with units, and no Label, Visible or Format.
                variableColumn = new TableColumn { Value = @"Model.Y.Quantity.FullNameWithUnits" };
                // Sum uses the Variable format, while the mean-type columns use VariablePlus1DP.
                sumColumn = new TableColumn { Label = "Sum", Value = "Sum", Visible = "ShowSum", Format = "Variable" };
                meanColumn = new TableColumn { Label = "Mean", Value = "Mean", Visible = "ShowMean", Format = "VariablePlus1DP" };
                // The Label embeds a {MeanEstimator.CI.ConfidenceLevel} placeholder before the
                // text CI. Span = 2 is set on this column alone among those built here.
                meanCIColumn = new TableColumn { Label = "{MeanEstimator.CI.ConfidenceLevel} CI", Value = "MeanEstimator.CI", Visible = "ShowMeanCI", Format = "VariablePlus1DP", Span = 2 };
                // Value reads the nested path SE.SE, and its format name VariablePlus2DP is one
                // step past the mean's VariablePlus1DP.
                meanSEColumn = new TableColumn { Label = "Mean SE", Value = "SE.SE", Visible = "ShowMeanSE", Format = "VariablePlus2DP" };
            }

            /// <summary>
            /// Builds the other five columns, then assigns the results of Part2 to Part4 to
            /// numbered slots. It must be the last of the five calls: run before Part2 and Part3,
            /// the slots would get the fields' earlier values.
            /// </summary>
            internal void Part4()
            {
                // Geometric and harmonic mean follow the mean column's pattern, with a Show flag
                // of the same stem and the VariablePlus1DP format.
                geometricMeanColumn = new TableColumn { Label = "Geometric mean", Value = "GeometricMean", Visible = "ShowGeometricMean", Format = "VariablePlus1DP" };
                harmonicMeanColumn = new TableColumn { Label = "Harmonic mean", Value = "HarmonicMean", Visible = "ShowHarmonicMean", Format = "VariablePlus1DP" };
                // SD and variance use VariablePlus1DP, while CV alone among these columns uses the
                // percent format PercentDP1.
                sdColumn = new TableColumn { Label = "SD", Value = "SD", Visible = "ShowSD", Format = "VariablePlus1DP" };
                cvColumn = new TableColumn { Label = "CV", Value = "CV", Visible = "ShowCV", Format = "PercentDP1" };
                varianceColumn = new TableColumn { Label = "Variance", Value = "Variance", Visible = "ShowVariance", Format = "VariablePlus1DP" };
                // Part5 on read what Part0 to Part4 build by number: the frequency distribution
                // section, the count table and the ten columns of the descriptives table.
                _120008 = frequencyDistributionSection;
                // countTable goes to _120036, the Table slot right after Section _120034.
                _120036 = countTable;
                // Columns go into _120042 onward in steps of two, in build order: variable, sum,
                // mean, mean CI, mean SE, geometric mean, harmonic mean, SD, CV, variance. For
                // example, meanCIColumn, the fourth, lands in _120042 + 3 × 2 = _120048.
                _120042 = variableColumn;
                _120044 = sumColumn;
                _120046 = meanColumn;
                _120048 = meanCIColumn;
                _120050 = meanSEColumn;
                _120052 = geometricMeanColumn;
                _120054 = harmonicMeanColumn;
                _120056 = sdColumn;
                _120058 = cvColumn;
                // varianceColumn, the tenth, lands in _120042 + 9 × 2 = _120060. The Column slots
                // _120062 to _120066 after it are not written here.
                _120060 = varianceColumn;
            }

        }

    }

}
