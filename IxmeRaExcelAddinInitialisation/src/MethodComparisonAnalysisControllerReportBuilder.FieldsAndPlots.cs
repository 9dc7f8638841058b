/*
 * Holds the report elements of a nested report builder as fields and starts building them. Each
 * element sits in its own internal field of a ReportDefinition type: chart axes, plots, cells and
 * layouts, crosstab cells and dimensions, table columns, rows and notes, additional values,
 * sections, and one field of type ReportDefinition itself. Part0 creates the first six of these.
 * It builds three axes, then a plot that takes them as its X, left Y and right Y axes, then a
 * chart cell that wraps that plot. Each object initialiser reads the fields at the moment it runs,
 * so the fields must be assigned leaf first. The remaining fields are only declared in this file.
 */
using IxmeRa.Analyses;
using Addin = IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation {

    public partial class Initialisation: Addin.IInitialisation {

        private sealed partial class MethodComparisonAnalysisControllerReportBuilder {
            /// <summary>
            /// Three separate axis objects. Part0 hands _80014 to the plot as XAxis, _80016 as
            /// YAxis and _80018 as YAxisRight, so no axis object fills two roles. The numbers in
            /// these names do not follow declaration order. The plot _80012 and the cell _80010
            /// carry smaller numbers than the axes declared before them. Building in ascending
            /// numeric order would therefore create _80010 and _80012 before the axes they read.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80014;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80016;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80018;
            /// <summary>
            /// Plot field that Part0 assigns after the three axes. It takes the objects those axis
            /// fields hold when its initialiser runs. Assigning a new object to an axis field
            /// afterwards does not change the axes this plot already has.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80012;
            /// <summary>
            /// Chart cell that Part0 builds around a one-element Plots array holding _80012. Its
            /// Value text is the same as the plot's.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell _80010;
            /// <summary>
            /// Chart and Section fields declared right after the cell, keeping the same pattern
            /// where parts come before the fields that follow them. Part0 does not assign these
            /// two.
            /// </summary>
            internal ReportDefinition.Chart _80008;
            internal ReportDefinition.Section _80006;
            /// <summary>
            /// Crosstab run: two cells and two dimensions, then the single Crosstab field, then
            /// Section _80020. The order follows the leaf-first pattern of the chart run above.
            /// </summary>
            internal ReportDefinition.Crosstab.CrosstabCell _80024;
            internal ReportDefinition.Crosstab.CrosstabCell _80026;
            internal ReportDefinition.Crosstab.Dimension _80028;
            internal ReportDefinition.Crosstab.Dimension _80030;
            internal ReportDefinition.Crosstab _80022;
            internal ReportDefinition.Section _80020;
            /// <summary>
            /// Table run with its Note fields _80040 and _80042 declared between the columns _80036
            /// and _80038. It ends with Table _80034 and Section _80032.
            /// </summary>
            internal ReportDefinition.Table.Column _80036;
            internal ReportDefinition.Table.Note _80040;
            internal ReportDefinition.Table.Note _80042;
            internal ReportDefinition.Table.Column _80038;
            internal ReportDefinition.Table.Column _80044;
            internal ReportDefinition.Table.Column _80046;
            internal ReportDefinition.Table _80034;
            internal ReportDefinition.Section _80032;
            /// <summary>
            /// Section declared after the three Sections _80006, _80020 and _80032. Like the plot
            /// and cell above, it carries a smaller number than the fields listed before it.
            /// </summary>
            internal ReportDefinition.Section _80004;
            /// <summary>
            /// Three Table runs follow, each listing its Column and Note fields ahead of its Table
            /// field. Section _80050 closes them.
            /// </summary>
            internal ReportDefinition.Table.Column _80054;
            internal ReportDefinition.Table.Column _80056;
            internal ReportDefinition.Table _80052;
            internal ReportDefinition.Table.Column _80060;
            internal ReportDefinition.Table.Note _80064;
            internal ReportDefinition.Table.Note _80066;
            internal ReportDefinition.Table.Column _80062;
            internal ReportDefinition.Table.Column _80068;
            internal ReportDefinition.Table.Column _80070;
            internal ReportDefinition.Table _80058;
            internal ReportDefinition.Table.Column _80074;
            internal ReportDefinition.Table.Column _80076;
            internal ReportDefinition.Table.Column _80078;
            internal ReportDefinition.Table _80072;
            internal ReportDefinition.Section _80050;
            /// <summary>
            /// Two more Table runs, the second with three Note fields. They are followed by
            /// Sections _80082, _80080, _80048 and _80002, whose numbers fall as the declarations
            /// go on.
            /// </summary>
            internal ReportDefinition.Table.Column _80086;
            internal ReportDefinition.Table.Column _80088;
            internal ReportDefinition.Table _80084;
            internal ReportDefinition.Table.Column _80092;
            internal ReportDefinition.Table.Note _80096;
            internal ReportDefinition.Table.Note _80098;
            internal ReportDefinition.Table.Note _80100;
            internal ReportDefinition.Table.Column _80094;
            internal ReportDefinition.Table _80090;
            internal ReportDefinition.Section _80082;
            internal ReportDefinition.Section _80080;
            internal ReportDefinition.Section _80048;
            internal ReportDefinition.Section _80002;
            /// <summary>
            /// Second single-cell chart run with the same shape Part0 builds: three Axis fields,
            /// then a Plot, a ChartCell and a Chart. Part0 leaves these unassigned. Any code that
            /// builds them through object initialisers reading these fields must follow the same
            /// axes, plot, cell, chart order for the reason given at Part0.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80112;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80114;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80116;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80110;
            internal ReportDefinition.Chart.ChartCell _80108;
            internal ReportDefinition.Chart _80106;
            /// <summary>
            /// Layout-based chart shape, which recurs at _80478 and _80686. Two ChartCell runs,
            /// each with its own three axes and one Plot, come before a ChartCellListLayout field
            /// and a Chart field.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80128;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80130;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80132;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80126;
            internal ReportDefinition.Chart.ChartCell _80124;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80138;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80140;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80142;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80136;
            internal ReportDefinition.Chart.ChartCell _80134;
            internal ReportDefinition.Chart.ChartCellListLayout _80122;
            internal ReportDefinition.Chart _80120;
            internal ReportDefinition.Section _80118;
            /// <summary>
            /// Single-cell chart run again, followed by Section _80144.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80152;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80154;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80156;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80150;
            internal ReportDefinition.Chart.ChartCell _80148;
            internal ReportDefinition.Chart _80146;
            internal ReportDefinition.Section _80144;
            /// <summary>
            /// Table runs from here on also carry Row fields. For example, _80166 lists three Rows
            /// and four Columns, and _80158, _80162 and _80182 have one Column each.
            /// </summary>
            internal ReportDefinition.Table.Column _80160;
            internal ReportDefinition.Table _80158;
            internal ReportDefinition.Table.Column _80164;
            internal ReportDefinition.Table _80162;
            internal ReportDefinition.Table.Row _80168;
            internal ReportDefinition.Table.Row _80170;
            internal ReportDefinition.Table.Row _80172;
            internal ReportDefinition.Table.Column _80174;
            internal ReportDefinition.Table.Column _80176;
            internal ReportDefinition.Table.Column _80178;
            internal ReportDefinition.Table.Column _80180;
            internal ReportDefinition.Table _80166;
            internal ReportDefinition.Table.Column _80184;
            internal ReportDefinition.Table _80182;
            internal ReportDefinition.Section _80104;
            internal ReportDefinition.Table.Column _80188;
            internal ReportDefinition.Table _80186;
            internal ReportDefinition.Table.Row _80198;
            /// <summary>
            /// First AdditionalValue field in the file, declared between the two Row fields of the
            /// _80196 table run.
            /// </summary>
            internal ReportDefinition.AdditionalValue _80202;
            internal ReportDefinition.Table.Row _80200;
            internal ReportDefinition.Table.Column _80204;
            internal ReportDefinition.Table.Column _80206;
            internal ReportDefinition.Table.Column _80208;
            internal ReportDefinition.Table.Column _80210;
            internal ReportDefinition.Table.Note _80214;
            internal ReportDefinition.Table.Column _80212;
            internal ReportDefinition.Table _80196;
            internal ReportDefinition.Table.Column _80218;
            internal ReportDefinition.Table _80216;
            internal ReportDefinition.Section _80194;
            internal ReportDefinition.Table.Row _80224;
            internal ReportDefinition.Table.Row _80226;
            internal ReportDefinition.Table.Column _80228;
            internal ReportDefinition.Table.Column _80230;
            internal ReportDefinition.Table.Column _80232;
            internal ReportDefinition.Table.Column _80234;
            internal ReportDefinition.Table _80222;
            internal ReportDefinition.Table.Column _80238;
            internal ReportDefinition.Table _80236;
            internal ReportDefinition.Section _80220;
            /// <summary>
            /// Same shape as the _80196 run: a Row, an AdditionalValue, another Row, then Columns
            /// and one Note, ending in Table _80242.
            /// </summary>
            internal ReportDefinition.Table.Row _80244;
            internal ReportDefinition.AdditionalValue _80248;
            internal ReportDefinition.Table.Row _80246;
            internal ReportDefinition.Table.Column _80250;
            internal ReportDefinition.Table.Column _80252;
            internal ReportDefinition.Table.Note _80256;
            internal ReportDefinition.Table.Column _80254;
            internal ReportDefinition.Table _80242;
            internal ReportDefinition.Section _80240;
            internal ReportDefinition.Section _80192;
            /// <summary>
            /// Table _80260 lists four Rows and four Columns, and _80288 lists four Rows and three
            /// Columns. Sections _80258, _80286 and _80190 close this stretch.
            /// </summary>
            internal ReportDefinition.Table.Row _80262;
            internal ReportDefinition.Table.Row _80264;
            internal ReportDefinition.Table.Row _80266;
            internal ReportDefinition.Table.Row _80268;
            internal ReportDefinition.Table.Column _80270;
            internal ReportDefinition.Table.Column _80272;
            internal ReportDefinition.Table.Column _80274;
            internal ReportDefinition.Table.Column _80276;
            internal ReportDefinition.Table _80260;
            internal ReportDefinition.Table.Column _80280;
            internal ReportDefinition.Table.Column _80282;
            internal ReportDefinition.Table.Column _80284;
            internal ReportDefinition.Table _80278;
            internal ReportDefinition.Section _80258;
            internal ReportDefinition.Table.Row _80290;
            internal ReportDefinition.Table.Row _80292;
            internal ReportDefinition.Table.Row _80294;
            internal ReportDefinition.Table.Row _80296;
            internal ReportDefinition.Table.Column _80298;
            internal ReportDefinition.Table.Column _80300;
            internal ReportDefinition.Table.Column _80302;
            internal ReportDefinition.Table _80288;
            internal ReportDefinition.Section _80286;
            internal ReportDefinition.Section _80190;
            /// <summary>
            /// Repeated shape from here through _80448. Each block has one or two one-column
            /// Tables, then a Table with two Rows, six or seven Columns and three Notes, then
            /// another one-column Table and a Section.
            /// </summary>
            internal ReportDefinition.Table.Column _80310;
            internal ReportDefinition.Table _80308;
            internal ReportDefinition.Table.Row _80314;
            internal ReportDefinition.Table.Row _80316;
            internal ReportDefinition.Table.Column _80318;
            internal ReportDefinition.Table.Column _80320;
            internal ReportDefinition.Table.Column _80322;
            internal ReportDefinition.Table.Column _80324;
            internal ReportDefinition.Table.Column _80326;
            internal ReportDefinition.Table.Note _80330;
            internal ReportDefinition.Table.Note _80332;
            internal ReportDefinition.Table.Note _80334;
            internal ReportDefinition.Table.Column _80328;
            internal ReportDefinition.Table _80312;
            internal ReportDefinition.Table.Column _80338;
            internal ReportDefinition.Table _80336;
            internal ReportDefinition.Section _80306;
            internal ReportDefinition.Table.Column _80344;
            internal ReportDefinition.Table _80342;
            internal ReportDefinition.Table.Row _80348;
            internal ReportDefinition.Table.Row _80350;
            internal ReportDefinition.Table.Column _80352;
            internal ReportDefinition.Table.Column _80354;
            internal ReportDefinition.Table.Column _80356;
            internal ReportDefinition.Table.Column _80358;
            internal ReportDefinition.Table.Column _80360;
            internal ReportDefinition.Table.Note _80364;
            internal ReportDefinition.Table.Note _80366;
            internal ReportDefinition.Table.Note _80368;
            internal ReportDefinition.Table.Column _80362;
            internal ReportDefinition.Table _80346;
            internal ReportDefinition.Table.Column _80372;
            internal ReportDefinition.Table _80370;
            internal ReportDefinition.Section _80340;
            internal ReportDefinition.Table.Column _80378;
            internal ReportDefinition.Table _80376;
            internal ReportDefinition.Table.Column _80382;
            internal ReportDefinition.Table _80380;
            internal ReportDefinition.Table.Row _80386;
            internal ReportDefinition.Table.Row _80388;
            internal ReportDefinition.Table.Column _80390;
            internal ReportDefinition.Table.Column _80392;
            internal ReportDefinition.Table.Column _80394;
            internal ReportDefinition.Table.Column _80396;
            internal ReportDefinition.Table.Column _80398;
            internal ReportDefinition.Table.Column _80400;
            internal ReportDefinition.Table.Note _80404;
            internal ReportDefinition.Table.Note _80406;
            internal ReportDefinition.Table.Note _80408;
            internal ReportDefinition.Table.Column _80402;
            internal ReportDefinition.Table _80384;
            internal ReportDefinition.Table.Column _80412;
            internal ReportDefinition.Table _80410;
            internal ReportDefinition.Section _80374;
            internal ReportDefinition.Table.Column _80418;
            internal ReportDefinition.Table _80416;
            internal ReportDefinition.Table.Column _80422;
            internal ReportDefinition.Table _80420;
            internal ReportDefinition.Table.Row _80426;
            internal ReportDefinition.Table.Row _80428;
            internal ReportDefinition.Table.Column _80430;
            internal ReportDefinition.Table.Column _80432;
            internal ReportDefinition.Table.Column _80434;
            internal ReportDefinition.Table.Column _80436;
            internal ReportDefinition.Table.Column _80438;
            internal ReportDefinition.Table.Note _80442;
            internal ReportDefinition.Table.Note _80444;
            internal ReportDefinition.Table.Note _80446;
            internal ReportDefinition.Table.Column _80440;
            internal ReportDefinition.Table _80424;
            internal ReportDefinition.Table.Column _80450;
            internal ReportDefinition.Table _80448;
            internal ReportDefinition.Section _80414;
            /// <summary>
            /// Table _80458 departs from that shape. It has three Columns before a single Note and
            /// a fourth Column after it.
            /// </summary>
            internal ReportDefinition.Table.Column _80456;
            internal ReportDefinition.Table _80454;
            internal ReportDefinition.Table.Row _80460;
            internal ReportDefinition.Table.Row _80462;
            internal ReportDefinition.Table.Column _80464;
            internal ReportDefinition.Table.Column _80466;
            internal ReportDefinition.Table.Column _80468;
            internal ReportDefinition.Table.Note _80472;
            internal ReportDefinition.Table.Column _80470;
            internal ReportDefinition.Table _80458;
            internal ReportDefinition.Section _80452;
            /// <summary>
            /// Layout-based chart run: two cells with three axes and one plot each, the layout
            /// field _80478, Chart _80476 and Section _80474.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80484;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80486;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80488;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80482;
            internal ReportDefinition.Chart.ChartCell _80480;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80494;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80496;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80498;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80492;
            internal ReportDefinition.Chart.ChartCell _80490;
            internal ReportDefinition.Chart.ChartCellListLayout _80478;
            internal ReportDefinition.Chart _80476;
            internal ReportDefinition.Section _80474;
            /// <summary>
            /// Single-cell chart _80502 and Table _80516, which has three Notes and one Column, are
            /// followed by Sections _80514, _80500 and _80304.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80508;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80510;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80512;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80506;
            internal ReportDefinition.Chart.ChartCell _80504;
            internal ReportDefinition.Chart _80502;
            internal ReportDefinition.Table.Note _80520;
            internal ReportDefinition.Table.Note _80522;
            internal ReportDefinition.Table.Note _80524;
            internal ReportDefinition.Table.Column _80518;
            internal ReportDefinition.Table _80516;
            internal ReportDefinition.Section _80514;
            internal ReportDefinition.Section _80500;
            internal ReportDefinition.Section _80304;
            /// <summary>
            /// Table _80528 has eight Columns and two Notes. Each Note is declared just before a
            /// Column whose number is two lower.
            /// </summary>
            internal ReportDefinition.Table.Column _80530;
            internal ReportDefinition.Table.Column _80532;
            internal ReportDefinition.Table.Note _80536;
            internal ReportDefinition.Table.Column _80534;
            internal ReportDefinition.Table.Column _80538;
            internal ReportDefinition.Table.Column _80540;
            internal ReportDefinition.Table.Column _80542;
            internal ReportDefinition.Table.Note _80546;
            internal ReportDefinition.Table.Column _80544;
            internal ReportDefinition.Table.Column _80548;
            internal ReportDefinition.Table _80528;
            internal ReportDefinition.Section _80526;
            /// <summary>
            /// Table _80552 has one Row and five Columns. Table _80566 has one Row, eleven Columns
            /// and eight Notes, with its Notes in runs of one or three.
            /// </summary>
            internal ReportDefinition.Table.Row _80554;
            internal ReportDefinition.Table.Column _80556;
            internal ReportDefinition.Table.Column _80558;
            internal ReportDefinition.Table.Column _80560;
            internal ReportDefinition.Table.Column _80562;
            internal ReportDefinition.Table.Column _80564;
            internal ReportDefinition.Table _80552;
            internal ReportDefinition.Table.Row _80568;
            internal ReportDefinition.Table.Column _80570;
            internal ReportDefinition.Table.Column _80572;
            internal ReportDefinition.Table.Note _80576;
            internal ReportDefinition.Table.Column _80574;
            internal ReportDefinition.Table.Note _80580;
            internal ReportDefinition.Table.Column _80578;
            internal ReportDefinition.Table.Column _80582;
            internal ReportDefinition.Table.Column _80584;
            internal ReportDefinition.Table.Column _80586;
            internal ReportDefinition.Table.Column _80588;
            internal ReportDefinition.Table.Column _80590;
            internal ReportDefinition.Table.Note _80594;
            internal ReportDefinition.Table.Note _80596;
            internal ReportDefinition.Table.Note _80598;
            internal ReportDefinition.Table.Column _80592;
            internal ReportDefinition.Table.Note _80602;
            internal ReportDefinition.Table.Note _80604;
            internal ReportDefinition.Table.Note _80606;
            internal ReportDefinition.Table.Column _80600;
            internal ReportDefinition.Table _80566;
            /// <summary>
            /// Tables _80610 and _80628 have seven and eight Columns with no Rows or Notes. They
            /// are closed by Sections _80608, _80626 and _80550.
            /// </summary>
            internal ReportDefinition.Table.Column _80612;
            internal ReportDefinition.Table.Column _80614;
            internal ReportDefinition.Table.Column _80616;
            internal ReportDefinition.Table.Column _80618;
            internal ReportDefinition.Table.Column _80620;
            internal ReportDefinition.Table.Column _80622;
            internal ReportDefinition.Table.Column _80624;
            internal ReportDefinition.Table _80610;
            internal ReportDefinition.Section _80608;
            internal ReportDefinition.Table.Column _80630;
            internal ReportDefinition.Table.Column _80632;
            internal ReportDefinition.Table.Column _80634;
            internal ReportDefinition.Table.Column _80636;
            internal ReportDefinition.Table.Column _80638;
            internal ReportDefinition.Table.Column _80640;
            internal ReportDefinition.Table.Column _80642;
            internal ReportDefinition.Table.Column _80644;
            internal ReportDefinition.Table _80628;
            internal ReportDefinition.Section _80626;
            internal ReportDefinition.Section _80550;
            /// <summary>
            /// Here the AdditionalValue fields come in pairs, each pair declared before its Row
            /// (_80652, _80658). The earlier runs had single values. Table _80650 then lists ten
            /// Columns.
            /// </summary>
            internal ReportDefinition.AdditionalValue _80654;
            internal ReportDefinition.AdditionalValue _80656;
            internal ReportDefinition.Table.Row _80652;
            internal ReportDefinition.AdditionalValue _80660;
            internal ReportDefinition.AdditionalValue _80662;
            internal ReportDefinition.Table.Row _80658;
            internal ReportDefinition.Table.Column _80664;
            internal ReportDefinition.Table.Column _80666;
            internal ReportDefinition.Table.Column _80668;
            internal ReportDefinition.Table.Column _80670;
            internal ReportDefinition.Table.Column _80672;
            internal ReportDefinition.Table.Column _80674;
            internal ReportDefinition.Table.Column _80676;
            internal ReportDefinition.Table.Column _80678;
            internal ReportDefinition.Table.Column _80680;
            internal ReportDefinition.Table.Column _80682;
            internal ReportDefinition.Table _80650;
            /// <summary>
            /// Last chart run, in the layout-based shape, followed by Sections _80648, _80646 and
            /// _80102.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80692;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80694;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80696;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80690;
            internal ReportDefinition.Chart.ChartCell _80688;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80702;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80704;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _80706;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _80700;
            internal ReportDefinition.Chart.ChartCell _80698;
            internal ReportDefinition.Chart.ChartCellListLayout _80686;
            internal ReportDefinition.Chart _80684;
            internal ReportDefinition.Section _80648;
            internal ReportDefinition.Section _80646;
            internal ReportDefinition.Section _80102;
            /// <summary>
            /// The only field typed as ReportDefinition itself, declared after every other field.
            /// </summary>
            internal ReportDefinition _80000;

            /// <summary>
            /// Builds the first chart cell from its leaves upward and stores each new object in its
            /// field. It assigns six fields and returns nothing. Calling it again replaces all six
            /// with fresh objects, and anything still holding the earlier cell keeps the earlier
            /// plot and axes.
            /// </summary>
            internal void Part0() {
                // Axes come first because the plot initialiser below reads these three fields.
                // Creating them afterwards would leave the plot with whatever the fields held
                // before.
                _80014 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _80016 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _80018 = new ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // In this object initialiser the constructor runs first, then XAxis, YAxis,
                // YAxisRight, Legend and Value are set in the order written. ShowLegend.Always is
                // the only legend setting used in this file.
                _80012 = new ReportDefinition.Chart.ChartCell.ChartCellPlot {
                    XAxis = _80014,
                    YAxis = _80016,
                    YAxisRight = _80018,
                    Legend = ReportDefinition.Chart.ShowLegend.Always,
                    Value = "Plot"
                };
                // Width is a double literal (300d). Plots gets a new one-element array on each
                // call, so the cell's array holds exactly _80012. The cell's Value repeats the
                // plot's text "Plot".
                _80010 = new ReportDefinition.Chart.ChartCell {
                    Value = "Plot",
                    Width = 300d,
                    Plots = new ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _80012 }
                };
            }
        }
    }
}
