/*
 * Declares the state of a private, sealed builder class nested inside Initialisation, which
 * implements Addin.IInitialisation. The state is a long flat list of instance fields, each typed
 * as IxmeRa.Analyses.ReportDefinition or one of its nested types: charts, chart cells, plots,
 * axes, layouts, tables, columns, rows, notes, databars, crosstabs, dimensions, blocks, additional
 * values and sections. Every field is internal, non-static and non-readonly, and none has an
 * initialiser. Each builder instance therefore starts with every field at its type's default
 * value, and any of them may be reassigned freely. Component fields are declared before the chart,
 * table, crosstab or block field that closes each group, and many groups are followed by one or
 * more Section fields.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerReportBuilder
        {
            /// <summary>
            /// The first group opens with three fields of type Axis, which is nested inside
            /// ChartCellPlot. They are followed by the ChartCellPlot, ChartCell,
            /// ChartCellGridLayout and Chart fields, so component types come before their
            /// containing type. Because the builder class is private, internal on these fields
            /// gives no reach beyond the Initialisation class's own code. Any member of
            /// Initialisation may read or assign them, but nothing outside it can.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50016;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50018;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50020;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50014;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50012;
            /// <summary>
            /// ChartCellGridLayout is nested in Chart and differs from ChartCellFlowLayout, which
            /// later groups use. This group declares a grid layout field between its cell and its
            /// chart.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout _50010;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50008;
            /// <summary>
            /// The second chart group has the same three Axis, plot and cell fields as the first.
            /// No layout field is declared between the cell _50024 and the chart _50022.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50028;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50030;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50032;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50026;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50024;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50022;
            /// <summary>
            /// _50006 is the first Section field and is declared after both chart groups. Section
            /// fields in this class are plain declarations with no initialiser, like the rest, so
            /// _50006 holds its type's default value until it is assigned.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _50006;
            /// <summary>
            /// A table group follows: two Table.Column fields, then the Table field _50036 of the
            /// nested Table type.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50038;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50040;
            internal IxmeRa.Analyses.ReportDefinition.Table _50036;
            /// <summary>
            /// This group declares a Table.Row before its columns, then six Column fields, and
            /// closes with the Table field _50042.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50044;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50046;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50048;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50050;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50052;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50054;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50056;
            internal IxmeRa.Analyses.ReportDefinition.Table _50042;
            /// <summary>
            /// Two Section fields, _50034 and _50004, are declared back to back with no other field
            /// between them.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _50034;
            internal IxmeRa.Analyses.ReportDefinition.Section _50004;
            /// <summary>
            /// Three short table groups follow: two columns with _50060, two columns with _50066,
            /// and a single column with _50072.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50062;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50064;
            internal IxmeRa.Analyses.ReportDefinition.Table _50060;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50068;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50070;
            internal IxmeRa.Analyses.ReportDefinition.Table _50066;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50074;
            internal IxmeRa.Analyses.ReportDefinition.Table _50072;
            /// <summary>
            /// Seven Column fields are declared here before the Table field _50076, the longest
            /// column list so far with no notes or rows.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50078;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50080;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50082;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50084;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50086;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50088;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50090;
            internal IxmeRa.Analyses.ReportDefinition.Table _50076;
            /// <summary>
            /// Five Column fields open this group before any Note is declared.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50094;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50096;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50098;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50100;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50102;
            /// <summary>
            /// Three Table.Note fields are declared between the fifth column _50102 and the column
            /// _50104. Two more columns follow before the Table field _50092. This five-columns,
            /// three-notes, one-column shape recurs through the class.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50106;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50108;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50110;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50104;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50112;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50114;
            internal IxmeRa.Analyses.ReportDefinition.Table _50092;
            /// <summary>
            /// The first crosstab group declares one Crosstab.CrosstabCell and two
            /// Crosstab.Dimension fields, then the Crosstab field _50118 and the Section _50116.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _50120;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50122;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50124;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab _50118;
            internal IxmeRa.Analyses.ReportDefinition.Section _50116;
            /// <summary>
            /// A second crosstab group repeats the same shape: one cell, two dimensions, then the
            /// crosstab _50128 and the section _50126.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _50130;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50132;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50134;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab _50128;
            internal IxmeRa.Analyses.ReportDefinition.Section _50126;
            /// <summary>
            /// _50058 closes this stretch as a lone Section field after the two crosstab groups.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _50058;
            /// <summary>
            /// This chart group declares three axes, a plot, a cell and the chart _50140 with no
            /// layout field, followed by the Section _50138.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50146;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50148;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50150;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50144;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50142;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50140;
            internal IxmeRa.Analyses.ReportDefinition.Section _50138;
            /// <summary>
            /// AdditionalValue is nested directly in ReportDefinition, not in Table. It is still
            /// declared inside a table group, ahead of three Table.Row fields.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _50158;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50156;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50160;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50162;
            /// <summary>
            /// After the three rows come five Column fields, then three Notes, one more Column and
            /// the Table _50154.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50164;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50166;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50168;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50170;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50172;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50176;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50178;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50180;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50174;
            internal IxmeRa.Analyses.ReportDefinition.Table _50154;
            /// <summary>
            /// Two Section fields, _50152 and _50136, close the group together.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _50152;
            internal IxmeRa.Analyses.ReportDefinition.Section _50136;
            /// <summary>
            /// The AdditionalValue, three rows, five columns, three notes, one column shape from
            /// _50158 repeats here with _50190 through _50186.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _50190;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50188;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50192;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50194;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50196;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50198;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50200;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50202;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50204;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50208;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50210;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50212;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50206;
            internal IxmeRa.Analyses.ReportDefinition.Table _50186;
            /// <summary>
            /// A two-column table group, _50218 and _50220 with the Table _50216, sits between two
            /// larger table groups.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50218;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50220;
            internal IxmeRa.Analyses.ReportDefinition.Table _50216;
            /// <summary>
            /// This group has two columns, then three notes, then one column, and closes with the
            /// Table _50222.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50224;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50226;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50230;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50232;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50234;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50228;
            internal IxmeRa.Analyses.ReportDefinition.Table _50222;
            /// <summary>
            /// Three consecutive Section fields, _50214, _50184 and _50182, end this part of the
            /// list.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _50214;
            internal IxmeRa.Analyses.ReportDefinition.Section _50184;
            internal IxmeRa.Analyses.ReportDefinition.Section _50182;
            /// <summary>
            /// ChartCellFlowLayout first appears in this group. It is nested in Chart and is
            /// declared after the cell _50244 and before the Chart _50240.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50248;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50250;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50252;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50246;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50244;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _50242;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50240;
            internal IxmeRa.Analyses.ReportDefinition.Section _50238;
            /// <summary>
            /// This table group follows the five columns, three notes, one column shape and closes
            /// with _50256, then two Section fields.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50258;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50260;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50262;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50264;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50266;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50270;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50272;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50274;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50268;
            internal IxmeRa.Analyses.ReportDefinition.Table _50256;
            internal IxmeRa.Analyses.ReportDefinition.Section _50254;
            internal IxmeRa.Analyses.ReportDefinition.Section _50236;
            /// <summary>
            /// Two flow-layout chart groups are declared back to back, _50280 and then _50294, and
            /// only after both comes the single Section field _50278.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50288;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50290;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50292;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50286;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50284;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _50282;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50280;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50302;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50304;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50306;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50300;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50298;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _50296;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50294;
            internal IxmeRa.Analyses.ReportDefinition.Section _50278;
            /// <summary>
            /// This chart group uses ChartCellGridLayout again, _50312, rather than the flow layout
            /// of its neighbours.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50318;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50320;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50322;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50316;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50314;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout _50312;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50310;
            internal IxmeRa.Analyses.ReportDefinition.Section _50308;
            /// <summary>
            /// Another flow-layout chart group follows, closed by the Chart _50326 and the Section
            /// _50324.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50334;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50336;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50338;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50332;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50330;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _50328;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50326;
            internal IxmeRa.Analyses.ReportDefinition.Section _50324;
            /// <summary>
            /// This chart group has no layout field. It is followed directly by a table group
            /// rather than by a Section field.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50350;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50352;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50354;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50348;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50346;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50344;
            /// <summary>
            /// Three columns and the Table _50356 form a plain table group with no rows, notes or
            /// databars.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50358;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50360;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50362;
            internal IxmeRa.Analyses.ReportDefinition.Table _50356;
            /// <summary>
            /// After four columns this group declares its first Table.ColumnDatabar, a nested type
            /// of Table separate from Column. Three Notes, one more Column and the Table _50366
            /// follow it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50368;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50370;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50372;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50374;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _50376;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50380;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50382;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50384;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50378;
            internal IxmeRa.Analyses.ReportDefinition.Table _50366;
            internal IxmeRa.Analyses.ReportDefinition.Section _50364;
            /// <summary>
            /// The four columns, one databar, three notes, one column shape from _50368 repeats
            /// here and closes with _50388 and the Section _50386.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50390;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50392;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50394;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50396;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _50398;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50402;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50404;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50406;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50400;
            internal IxmeRa.Analyses.ReportDefinition.Table _50388;
            internal IxmeRa.Analyses.ReportDefinition.Section _50386;
            /// <summary>
            /// The same databar shape repeats again, ending with the Table _50410 and the Section
            /// _50408.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50412;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50414;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50416;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50418;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _50420;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50424;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50426;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50428;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50422;
            internal IxmeRa.Analyses.ReportDefinition.Table _50410;
            internal IxmeRa.Analyses.ReportDefinition.Section _50408;
            /// <summary>
            /// This databar group has five Column fields before its ColumnDatabar _50444, one more
            /// than its neighbours.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50434;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50436;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50438;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50440;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50442;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _50444;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50448;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50450;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50452;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50446;
            internal IxmeRa.Analyses.ReportDefinition.Table _50432;
            internal IxmeRa.Analyses.ReportDefinition.Section _50430;
            /// <summary>
            /// A group with four columns before the databar _50466 follows, ending with the Table
            /// _50456 and the Section _50454.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50458;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50460;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50462;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50464;
            internal IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar _50466;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50470;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50472;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50474;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50468;
            internal IxmeRa.Analyses.ReportDefinition.Table _50456;
            internal IxmeRa.Analyses.ReportDefinition.Section _50454;
            /// <summary>
            /// A chart group without a layout field ends here with _50476. Three Section fields,
            /// _50342, _50340 and _50276, come straight after it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50482;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50484;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50486;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50480;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50478;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50476;
            internal IxmeRa.Analyses.ReportDefinition.Section _50342;
            internal IxmeRa.Analyses.ReportDefinition.Section _50340;
            internal IxmeRa.Analyses.ReportDefinition.Section _50276;
            /// <summary>
            /// The chart _50492 repeats the no-layout shape: three axes, a plot and a cell.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50498;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50500;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50502;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50496;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50494;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50492;
            /// <summary>
            /// This chart group holds four separate ChartCell fields, _50508, _50518, _50528 and
            /// _50538, each preceded by its own plot and three axes. They share one
            /// ChartCellFlowLayout _50506 declared after the last cell and before the Chart _50504.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50512;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50514;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50516;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50510;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50508;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50522;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50524;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50526;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50520;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50518;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50532;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50534;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50536;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50530;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50528;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50542;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50544;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50546;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50540;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50538;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _50506;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50504;
            internal IxmeRa.Analyses.ReportDefinition.Section _50490;
            /// <summary>
            /// Three small table groups follow, each with one Column, three Notes and one more
            /// Column before its Table and Section.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50554;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50558;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50560;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50562;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50556;
            internal IxmeRa.Analyses.ReportDefinition.Table _50552;
            internal IxmeRa.Analyses.ReportDefinition.Section _50550;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50568;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50572;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50574;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50576;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50570;
            internal IxmeRa.Analyses.ReportDefinition.Table _50566;
            internal IxmeRa.Analyses.ReportDefinition.Section _50564;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50582;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50586;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50588;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50590;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50584;
            internal IxmeRa.Analyses.ReportDefinition.Table _50580;
            internal IxmeRa.Analyses.ReportDefinition.Section _50578;
            /// <summary>
            /// _50548 follows the Section of the third small table group, so two Section fields sit
            /// together here.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _50548;
            /// <summary>
            /// Three columns, three notes and one column make up this group, which ends with the
            /// Table _50594, the Section _50592 and the Section _50488.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50596;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50598;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50600;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50604;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50606;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50608;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50602;
            internal IxmeRa.Analyses.ReportDefinition.Table _50594;
            internal IxmeRa.Analyses.ReportDefinition.Section _50592;
            internal IxmeRa.Analyses.ReportDefinition.Section _50488;
            /// <summary>
            /// A no-layout chart group closes with the Chart _50612.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50618;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50620;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50622;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50616;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50614;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50612;
            /// <summary>
            /// Three ChartCell fields, _50630, _50640 and _50650, each with a plot and three axes,
            /// share the flow layout _50628 and the Chart _50626.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50634;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50636;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50638;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50632;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50630;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50644;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50646;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50648;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50642;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50640;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50654;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50656;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50658;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50652;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50650;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _50628;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50626;
            /// <summary>
            /// Two Section fields, _50624 and _50610, close the chart groups above.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _50624;
            internal IxmeRa.Analyses.ReportDefinition.Section _50610;
            /// <summary>
            /// A single Table.Row is declared before six Column fields and the Table _50662, the
            /// same shape as the group at _50044.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50664;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50666;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50668;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50670;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50672;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50674;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50676;
            internal IxmeRa.Analyses.ReportDefinition.Table _50662;
            internal IxmeRa.Analyses.ReportDefinition.Section _50660;
            /// <summary>
            /// Four columns and the Table _50680 form this group. The sections _50678 and _50002
            /// follow it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50682;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50684;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50686;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50688;
            internal IxmeRa.Analyses.ReportDefinition.Table _50680;
            internal IxmeRa.Analyses.ReportDefinition.Section _50678;
            internal IxmeRa.Analyses.ReportDefinition.Section _50002;
            /// <summary>
            /// The grid-layout chart shape returns: three axes, plot, cell, ChartCellGridLayout
            /// _50698 and Chart _50696. A no-layout chart _50710 follows before the Section _50694.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50704;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50706;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50708;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50702;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50700;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout _50698;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50696;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50716;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50718;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50720;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50714;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50712;
            internal IxmeRa.Analyses.ReportDefinition.Chart _50710;
            internal IxmeRa.Analyses.ReportDefinition.Section _50694;
            /// <summary>
            /// A three-column table _50724 is followed by a row-then-six-columns table _50732, and
            /// both precede the Section _50722.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50726;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50728;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50730;
            internal IxmeRa.Analyses.ReportDefinition.Table _50724;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50734;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50736;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50738;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50740;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50742;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50744;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50746;
            internal IxmeRa.Analyses.ReportDefinition.Table _50732;
            internal IxmeRa.Analyses.ReportDefinition.Section _50722;
            internal IxmeRa.Analyses.ReportDefinition.Section _50692;
            /// <summary>
            /// Three short table groups follow: three columns with _50750, then single-column
            /// tables _50758 and _50762.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50752;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50754;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50756;
            internal IxmeRa.Analyses.ReportDefinition.Table _50750;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50760;
            internal IxmeRa.Analyses.ReportDefinition.Table _50758;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50764;
            internal IxmeRa.Analyses.ReportDefinition.Table _50762;
            /// <summary>
            /// Here a single Note _50772 is declared between the columns _50768 and _50770. The
            /// group then continues with three columns, three notes and one column before the Table
            /// _50766.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50768;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50772;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50770;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50774;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50776;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50778;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50782;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50784;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50786;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50780;
            internal IxmeRa.Analyses.ReportDefinition.Table _50766;
            /// <summary>
            /// This crosstab group has one cell and two dimensions, like the earlier crosstab
            /// groups, and closes with _50790 and the Section _50788.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _50792;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50794;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50796;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab _50790;
            internal IxmeRa.Analyses.ReportDefinition.Section _50788;
            internal IxmeRa.Analyses.ReportDefinition.Section _50748;
            /// <summary>
            /// A three-column table group, _50800 with the Section _50798, precedes two more table
            /// groups of four and five columns.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50802;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50804;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50806;
            internal IxmeRa.Analyses.ReportDefinition.Table _50800;
            internal IxmeRa.Analyses.ReportDefinition.Section _50798;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50812;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50814;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50816;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50818;
            internal IxmeRa.Analyses.ReportDefinition.Table _50810;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50822;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50824;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50826;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50828;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50830;
            internal IxmeRa.Analyses.ReportDefinition.Table _50820;
            internal IxmeRa.Analyses.ReportDefinition.Section _50808;
            /// <summary>
            /// The AdditionalValue, three rows, five columns, three notes, one column shape appears
            /// a third time, closing with _50836.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _50840;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50838;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50842;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50844;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50846;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50848;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50850;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50852;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50854;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50858;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50860;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50862;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50856;
            internal IxmeRa.Analyses.ReportDefinition.Table _50836;
            internal IxmeRa.Analyses.ReportDefinition.Section _50834;
            internal IxmeRa.Analyses.ReportDefinition.Section _50832;
            /// <summary>
            /// Five columns, three notes and one column end with the Table _50868. Four Section
            /// fields, _50866, _50864, _50690 and later _50890, appear in this stretch.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50870;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50872;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50874;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50876;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50878;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50882;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50884;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50886;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50880;
            internal IxmeRa.Analyses.ReportDefinition.Table _50868;
            internal IxmeRa.Analyses.ReportDefinition.Section _50866;
            internal IxmeRa.Analyses.ReportDefinition.Section _50864;
            internal IxmeRa.Analyses.ReportDefinition.Section _50690;
            /// <summary>
            /// A three-column table and a table with one row and six columns are declared before
            /// the Section _50890.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50894;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50896;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50898;
            internal IxmeRa.Analyses.ReportDefinition.Table _50892;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _50902;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50904;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50906;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50908;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50910;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50912;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50914;
            internal IxmeRa.Analyses.ReportDefinition.Table _50900;
            internal IxmeRa.Analyses.ReportDefinition.Section _50890;
            /// <summary>
            /// Block, nested directly in ReportDefinition, first appears here. Three Column fields
            /// are declared immediately before the Block _50918, not before a Table.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50920;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50922;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50924;
            internal IxmeRa.Analyses.ReportDefinition.Block _50918;
            /// <summary>
            /// Two single-column table groups, _50926 and _50930, follow the first Block field.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50928;
            internal IxmeRa.Analyses.ReportDefinition.Table _50926;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50932;
            internal IxmeRa.Analyses.ReportDefinition.Table _50930;
            /// <summary>
            /// One column, one note, then four columns, three notes and one column precede a second
            /// Block field, _50936, rather than a Table.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50938;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50942;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50940;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50944;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50946;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50948;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50952;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50954;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _50956;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50950;
            internal IxmeRa.Analyses.ReportDefinition.Block _50936;
            /// <summary>
            /// A crosstab group with one cell and two dimensions closes with _50960. The Sections
            /// _50958 and _50934 follow it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _50962;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50964;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _50966;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab _50960;
            internal IxmeRa.Analyses.ReportDefinition.Section _50958;
            internal IxmeRa.Analyses.ReportDefinition.Section _50934;
            /// <summary>
            /// Three axes, a plot and a cell are followed by the Block _50970 instead of a Chart
            /// field. This is the only chart-cell group in the class not closed by a Chart.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50976;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50978;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _50980;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _50974;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _50972;
            internal IxmeRa.Analyses.ReportDefinition.Block _50970;
            /// <summary>
            /// A five-column table _50982 follows. The Sections _50968 and _50916 then close the
            /// Block groups.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50984;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50986;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50988;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50990;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50992;
            internal IxmeRa.Analyses.ReportDefinition.Table _50982;
            internal IxmeRa.Analyses.ReportDefinition.Section _50968;
            internal IxmeRa.Analyses.ReportDefinition.Section _50916;
            /// <summary>
            /// A three-column table _50996 with the Section _50994 comes before the final table
            /// groups.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _50998;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51000;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51002;
            internal IxmeRa.Analyses.ReportDefinition.Table _50996;
            internal IxmeRa.Analyses.ReportDefinition.Section _50994;
            /// <summary>
            /// The AdditionalValue, three rows, five columns, three notes, one column shape appears
            /// a fourth time, closing with _51008 and two Section fields.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _51012;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _51010;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _51014;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _51016;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51018;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51020;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51022;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51024;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51026;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _51030;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _51032;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _51034;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51028;
            internal IxmeRa.Analyses.ReportDefinition.Table _51008;
            internal IxmeRa.Analyses.ReportDefinition.Section _51006;
            internal IxmeRa.Analyses.ReportDefinition.Section _51004;
            /// <summary>
            /// The last table group follows the five columns, three notes, one column shape. It is
            /// followed by the Sections _51038, _51036 and _50888.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51042;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51044;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51046;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51048;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51050;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _51054;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _51056;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _51058;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _51052;
            internal IxmeRa.Analyses.ReportDefinition.Table _51040;
            internal IxmeRa.Analyses.ReportDefinition.Section _51038;
            internal IxmeRa.Analyses.ReportDefinition.Section _51036;
            internal IxmeRa.Analyses.ReportDefinition.Section _50888;
            /// <summary>
            /// The final field is typed as ReportDefinition itself, the type in which every other
            /// field type here is nested. Like the others it has no initialiser, so it holds its
            /// default value until builder code assigns it.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition _50000;
        }
    }
}
