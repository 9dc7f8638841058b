/*
 * Declares internal fields that hold objects of the types nested in ReportDefinition: charts with
 * their cells, plots, axes and list or flow layouts; tables with their rows, columns and notes;
 * one additional value; sections; and, declared last, one field of type ReportDefinition itself.
 * No field has an initializer, so each holds its type's default value until some code assigns it.
 * Because the fields are internal, any code in the assembly can read or overwrite them. The
 * declarations run from the most deeply nested type outward: axes come before a plot, a plot
 * before a cell, and column, row and note fields come before the table and section fields that
 * follow them.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerReportBuilder
        {
            /// <summary>
            /// All ten ChartCellPlot fields in this class come directly after exactly three Axis
            /// fields and directly before a ChartCell field. The first such run is _90014, _90016
            /// and _90018, then _90012, then _90010.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90014;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90016;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90018;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90012;
            internal ReportDefinition.Chart.ChartCell _90010;
            /// <summary>
            /// A second plot-and-cell run ends at _90020. It sits between _90010 and the
            /// ChartCellListLayout field _90008, so _90006 is the only Chart field preceded by two
            /// cell runs and a list layout.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90024;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90026;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90028;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90022;
            internal ReportDefinition.Chart.ChartCell _90020;
            /// <summary>
            /// _90008 is one of two ChartCellListLayout fields; the other is _90238. The other two
            /// layout fields, _90034 and _90048, use ChartCellFlowLayout instead.
            /// </summary>
            internal ReportDefinition.Chart.ChartCellListLayout _90008;
            /// <summary>
            /// _90006 is the first of eight Chart fields. _90224, _90508, _90602 and _90838 follow
            /// a single cell run with no layout field between, while this one and _90236 come after
            /// two cell runs and a list layout.
            /// </summary>
            internal ReportDefinition.Chart _90006;
            /// <summary>
            /// _90032 and _90046 each come after one plot-and-cell run followed by a
            /// ChartCellFlowLayout field, _90034 and _90048 respectively.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90040;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90042;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90044;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90038;
            internal ReportDefinition.Chart.ChartCell _90036;
            internal ReportDefinition.Chart.ChartCellFlowLayout _90034;
            internal ReportDefinition.Chart _90032;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90054;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90056;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90058;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90052;
            internal ReportDefinition.Chart.ChartCell _90050;
            internal ReportDefinition.Chart.ChartCellFlowLayout _90048;
            internal ReportDefinition.Chart _90046;
            /// <summary>
            /// _90030 is the first Section field. It follows the three Chart fields _90006, _90032
            /// and _90046 with no table field among them.
            /// </summary>
            internal ReportDefinition.Section _90030;
            /// <summary>
            /// Table-related fields begin here. Every Table field in this class has at least one
            /// Column field directly ahead of it; _90062 comes after seven columns and two notes.
            /// </summary>
            internal ReportDefinition.Table.Column _90064;
            internal ReportDefinition.Table.Column _90066;
            /// <summary>
            /// Every run of Note fields in this class ends directly before a Column field, as
            /// _90070 and _90072 do before _90068. The longest runs hold five notes each, for
            /// example _90426 through _90434.
            /// </summary>
            internal ReportDefinition.Table.Note _90070;
            internal ReportDefinition.Table.Note _90072;
            internal ReportDefinition.Table.Column _90068;
            internal ReportDefinition.Table.Column _90074;
            internal ReportDefinition.Table.Column _90076;
            internal ReportDefinition.Table.Column _90078;
            internal ReportDefinition.Table.Column _90080;
            internal ReportDefinition.Table _90062;
            /// <summary>
            /// _90060 follows the single Table _90062, whereas the later Section _90082 comes only
            /// after eight Table fields, _90084 through _90162.
            /// </summary>
            internal ReportDefinition.Section _90060;
            /// <summary>
            /// _90084 is preceded by two columns with one note between them. The next two tables,
            /// _90092 and _90098, are preceded by two and four Column fields and no notes.
            /// </summary>
            internal ReportDefinition.Table.Column _90086;
            internal ReportDefinition.Table.Note _90090;
            internal ReportDefinition.Table.Column _90088;
            internal ReportDefinition.Table _90084;
            internal ReportDefinition.Table.Column _90094;
            internal ReportDefinition.Table.Column _90096;
            internal ReportDefinition.Table _90092;
            internal ReportDefinition.Table.Column _90100;
            internal ReportDefinition.Table.Column _90102;
            internal ReportDefinition.Table.Column _90104;
            internal ReportDefinition.Table.Column _90106;
            internal ReportDefinition.Table _90098;
            /// <summary>
            /// _90110 is the first Row field. It is declared ahead of the eight Column fields
            /// _90112 through _90126, not among them. Every Row run in this class likewise ends
            /// directly before a Column field.
            /// </summary>
            internal ReportDefinition.Table.Row _90110;
            internal ReportDefinition.Table.Column _90112;
            internal ReportDefinition.Table.Column _90114;
            internal ReportDefinition.Table.Column _90116;
            internal ReportDefinition.Table.Column _90118;
            internal ReportDefinition.Table.Column _90120;
            internal ReportDefinition.Table.Column _90122;
            internal ReportDefinition.Table.Column _90124;
            internal ReportDefinition.Table.Column _90126;
            internal ReportDefinition.Table _90108;
            /// <summary>
            /// _90128, _90142, _90152 and _90162 are preceded by six, four, four and five Column
            /// fields respectively, with no rows or notes.
            /// </summary>
            internal ReportDefinition.Table.Column _90130;
            internal ReportDefinition.Table.Column _90132;
            internal ReportDefinition.Table.Column _90134;
            internal ReportDefinition.Table.Column _90136;
            internal ReportDefinition.Table.Column _90138;
            internal ReportDefinition.Table.Column _90140;
            internal ReportDefinition.Table _90128;
            internal ReportDefinition.Table.Column _90144;
            internal ReportDefinition.Table.Column _90146;
            internal ReportDefinition.Table.Column _90148;
            internal ReportDefinition.Table.Column _90150;
            internal ReportDefinition.Table _90142;
            internal ReportDefinition.Table.Column _90154;
            internal ReportDefinition.Table.Column _90156;
            internal ReportDefinition.Table.Column _90158;
            internal ReportDefinition.Table.Column _90160;
            internal ReportDefinition.Table _90152;
            internal ReportDefinition.Table.Column _90164;
            internal ReportDefinition.Table.Column _90166;
            internal ReportDefinition.Table.Column _90168;
            internal ReportDefinition.Table.Column _90170;
            internal ReportDefinition.Table.Column _90172;
            internal ReportDefinition.Table _90162;
            /// <summary>
            /// _90082 and _90004 are declared back to back with no table or chart between them.
            /// Longer back-to-back Section runs occur at _90336, _90260, _90222 and at _90490,
            /// _90370, _90368, _90174.
            /// </summary>
            internal ReportDefinition.Section _90082;
            internal ReportDefinition.Section _90004;
            /// <summary>
            /// _90178 is preceded by two Row fields, fifteen Column fields and four Note fields,
            /// each note standing alone before its column. The Section _90176 follows it directly.
            /// </summary>
            internal ReportDefinition.Table.Row _90180;
            internal ReportDefinition.Table.Row _90182;
            internal ReportDefinition.Table.Column _90184;
            internal ReportDefinition.Table.Column _90186;
            internal ReportDefinition.Table.Column _90188;
            internal ReportDefinition.Table.Column _90190;
            internal ReportDefinition.Table.Column _90192;
            internal ReportDefinition.Table.Column _90194;
            internal ReportDefinition.Table.Column _90196;
            internal ReportDefinition.Table.Column _90198;
            internal ReportDefinition.Table.Column _90200;
            internal ReportDefinition.Table.Column _90202;
            internal ReportDefinition.Table.Note _90206;
            internal ReportDefinition.Table.Column _90204;
            internal ReportDefinition.Table.Note _90210;
            internal ReportDefinition.Table.Column _90208;
            internal ReportDefinition.Table.Note _90214;
            internal ReportDefinition.Table.Column _90212;
            internal ReportDefinition.Table.Note _90218;
            internal ReportDefinition.Table.Column _90216;
            internal ReportDefinition.Table.Column _90220;
            internal ReportDefinition.Table _90178;
            internal ReportDefinition.Section _90176;
            /// <summary>
            /// _90224 comes after a single plot-and-cell run and no layout. _90236, further down,
            /// comes after two runs and the list layout _90238.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90230;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90232;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90234;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90228;
            internal ReportDefinition.Chart.ChartCell _90226;
            internal ReportDefinition.Chart _90224;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90244;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90246;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90248;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90242;
            internal ReportDefinition.Chart.ChartCell _90240;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90254;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90256;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90258;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90252;
            internal ReportDefinition.Chart.ChartCell _90250;
            internal ReportDefinition.Chart.ChartCellListLayout _90238;
            internal ReportDefinition.Chart _90236;
            /// <summary>
            /// _90262 is preceded by two Column fields, _90264 and _90266.
            /// </summary>
            internal ReportDefinition.Table.Column _90264;
            internal ReportDefinition.Table.Column _90266;
            internal ReportDefinition.Table _90262;
            /// <summary>
            /// _90268, and later _90740 and _90746, are the only Table fields preceded by exactly
            /// one Column field and no Row or Note field.
            /// </summary>
            internal ReportDefinition.Table.Column _90270;
            internal ReportDefinition.Table _90268;
            internal ReportDefinition.Table.Column _90274;
            internal ReportDefinition.Table.Column _90276;
            internal ReportDefinition.Table.Column _90278;
            internal ReportDefinition.Table.Column _90280;
            internal ReportDefinition.Table _90272;
            /// <summary>
            /// _90282 is preceded by three Row fields and a single Column field, _90290.
            /// </summary>
            internal ReportDefinition.Table.Row _90284;
            internal ReportDefinition.Table.Row _90286;
            internal ReportDefinition.Table.Row _90288;
            internal ReportDefinition.Table.Column _90290;
            internal ReportDefinition.Table _90282;
            /// <summary>
            /// _90292 is preceded by three rows, six columns and two single notes, _90308 and
            /// _90312.
            /// </summary>
            internal ReportDefinition.Table.Row _90294;
            internal ReportDefinition.Table.Row _90296;
            internal ReportDefinition.Table.Row _90298;
            internal ReportDefinition.Table.Column _90300;
            internal ReportDefinition.Table.Column _90302;
            internal ReportDefinition.Table.Column _90304;
            internal ReportDefinition.Table.Note _90308;
            internal ReportDefinition.Table.Column _90306;
            internal ReportDefinition.Table.Note _90312;
            internal ReportDefinition.Table.Column _90310;
            internal ReportDefinition.Table.Column _90314;
            internal ReportDefinition.Table _90292;
            /// <summary>
            /// _90316 is preceded by three rows and two columns. _90330, preceded by two columns,
            /// then comes just before the Section _90328.
            /// </summary>
            internal ReportDefinition.Table.Row _90318;
            internal ReportDefinition.Table.Row _90320;
            internal ReportDefinition.Table.Row _90322;
            internal ReportDefinition.Table.Column _90324;
            internal ReportDefinition.Table.Column _90326;
            internal ReportDefinition.Table _90316;
            internal ReportDefinition.Table.Column _90332;
            internal ReportDefinition.Table.Column _90334;
            internal ReportDefinition.Table _90330;
            internal ReportDefinition.Section _90328;
            /// <summary>
            /// _90338 is preceded by five columns. _90350 is preceded by three rows and five
            /// columns, and both come before the Section _90336.
            /// </summary>
            internal ReportDefinition.Table.Column _90340;
            internal ReportDefinition.Table.Column _90342;
            internal ReportDefinition.Table.Column _90344;
            internal ReportDefinition.Table.Column _90346;
            internal ReportDefinition.Table.Column _90348;
            internal ReportDefinition.Table _90338;
            internal ReportDefinition.Table.Row _90352;
            internal ReportDefinition.Table.Row _90354;
            internal ReportDefinition.Table.Row _90356;
            internal ReportDefinition.Table.Column _90358;
            internal ReportDefinition.Table.Column _90360;
            internal ReportDefinition.Table.Column _90362;
            internal ReportDefinition.Table.Column _90364;
            internal ReportDefinition.Table.Column _90366;
            internal ReportDefinition.Table _90350;
            /// <summary>
            /// _90336, _90260 and _90222 are three consecutive Section fields with no table or
            /// chart among them.
            /// </summary>
            internal ReportDefinition.Section _90336;
            internal ReportDefinition.Section _90260;
            internal ReportDefinition.Section _90222;
            /// <summary>
            /// _90374 is preceded by three Row fields, eighteen Column fields and fifteen Note
            /// fields, the most note fields before any single table in this class.
            /// </summary>
            internal ReportDefinition.Table.Row _90376;
            internal ReportDefinition.Table.Row _90378;
            internal ReportDefinition.Table.Row _90380;
            internal ReportDefinition.Table.Column _90382;
            internal ReportDefinition.Table.Column _90384;
            internal ReportDefinition.Table.Note _90388;
            internal ReportDefinition.Table.Column _90386;
            internal ReportDefinition.Table.Column _90390;
            internal ReportDefinition.Table.Column _90392;
            internal ReportDefinition.Table.Note _90396;
            internal ReportDefinition.Table.Column _90394;
            internal ReportDefinition.Table.Column _90398;
            internal ReportDefinition.Table.Column _90400;
            internal ReportDefinition.Table.Note _90404;
            internal ReportDefinition.Table.Column _90402;
            internal ReportDefinition.Table.Column _90406;
            internal ReportDefinition.Table.Column _90408;
            internal ReportDefinition.Table.Note _90412;
            internal ReportDefinition.Table.Column _90410;
            internal ReportDefinition.Table.Note _90416;
            internal ReportDefinition.Table.Column _90414;
            internal ReportDefinition.Table.Column _90418;
            internal ReportDefinition.Table.Column _90420;
            internal ReportDefinition.Table.Column _90422;
            /// <summary>
            /// _90426 through _90434 form one of four five-note runs in this class. The others are
            /// _90438 through _90446, _90542 through _90550, _90554 through _90562, _90646 through
            /// _90654 and _90658 through _90666; the last four of these come in pairs before
            /// adjacent columns.
            /// </summary>
            internal ReportDefinition.Table.Note _90426;
            internal ReportDefinition.Table.Note _90428;
            internal ReportDefinition.Table.Note _90430;
            internal ReportDefinition.Table.Note _90432;
            internal ReportDefinition.Table.Note _90434;
            internal ReportDefinition.Table.Column _90424;
            internal ReportDefinition.Table.Note _90438;
            internal ReportDefinition.Table.Note _90440;
            internal ReportDefinition.Table.Note _90442;
            internal ReportDefinition.Table.Note _90444;
            internal ReportDefinition.Table.Note _90446;
            internal ReportDefinition.Table.Column _90436;
            internal ReportDefinition.Table _90374;
            internal ReportDefinition.Section _90372;
            /// <summary>
            /// _90450 is preceded by two rows and six columns. _90470 is preceded by two rows and
            /// seven columns.
            /// </summary>
            internal ReportDefinition.Table.Row _90452;
            internal ReportDefinition.Table.Row _90454;
            internal ReportDefinition.Table.Column _90456;
            internal ReportDefinition.Table.Column _90458;
            internal ReportDefinition.Table.Column _90460;
            internal ReportDefinition.Table.Column _90462;
            internal ReportDefinition.Table.Column _90464;
            internal ReportDefinition.Table.Column _90466;
            internal ReportDefinition.Table _90450;
            internal ReportDefinition.Section _90448;
            internal ReportDefinition.Table.Row _90472;
            internal ReportDefinition.Table.Row _90474;
            internal ReportDefinition.Table.Column _90476;
            internal ReportDefinition.Table.Column _90478;
            internal ReportDefinition.Table.Column _90480;
            internal ReportDefinition.Table.Column _90482;
            internal ReportDefinition.Table.Column _90484;
            internal ReportDefinition.Table.Column _90486;
            internal ReportDefinition.Table.Column _90488;
            internal ReportDefinition.Table _90470;
            internal ReportDefinition.Section _90468;
            /// <summary>
            /// _90492 is preceded by six columns. Four consecutive Section fields then close this
            /// stretch: _90490, _90370, _90368 and _90174.
            /// </summary>
            internal ReportDefinition.Table.Column _90494;
            internal ReportDefinition.Table.Column _90496;
            internal ReportDefinition.Table.Column _90498;
            internal ReportDefinition.Table.Column _90500;
            internal ReportDefinition.Table.Column _90502;
            internal ReportDefinition.Table.Column _90504;
            internal ReportDefinition.Table _90492;
            internal ReportDefinition.Section _90490;
            internal ReportDefinition.Section _90370;
            internal ReportDefinition.Section _90368;
            internal ReportDefinition.Section _90174;
            /// <summary>
            /// _90508 comes after a single plot-and-cell run, like _90224, _90602 and _90838.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90514;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90516;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90518;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90512;
            internal ReportDefinition.Chart.ChartCell _90510;
            internal ReportDefinition.Chart _90508;
            /// <summary>
            /// _90520 is preceded by ten Column fields and eleven Note fields: the single note
            /// _90530 and two five-note runs.
            /// </summary>
            internal ReportDefinition.Table.Column _90522;
            internal ReportDefinition.Table.Column _90524;
            internal ReportDefinition.Table.Column _90526;
            internal ReportDefinition.Table.Note _90530;
            internal ReportDefinition.Table.Column _90528;
            internal ReportDefinition.Table.Column _90532;
            internal ReportDefinition.Table.Column _90534;
            internal ReportDefinition.Table.Column _90536;
            internal ReportDefinition.Table.Column _90538;
            internal ReportDefinition.Table.Note _90542;
            internal ReportDefinition.Table.Note _90544;
            internal ReportDefinition.Table.Note _90546;
            internal ReportDefinition.Table.Note _90548;
            internal ReportDefinition.Table.Note _90550;
            internal ReportDefinition.Table.Column _90540;
            internal ReportDefinition.Table.Note _90554;
            internal ReportDefinition.Table.Note _90556;
            internal ReportDefinition.Table.Note _90558;
            internal ReportDefinition.Table.Note _90560;
            internal ReportDefinition.Table.Note _90562;
            internal ReportDefinition.Table.Column _90552;
            internal ReportDefinition.Table _90520;
            /// <summary>
            /// _90568 is preceded by six columns and _90584 by seven. Three consecutive Section
            /// fields then follow: _90582, _90564 and _90506.
            /// </summary>
            internal ReportDefinition.Table.Column _90570;
            internal ReportDefinition.Table.Column _90572;
            internal ReportDefinition.Table.Column _90574;
            internal ReportDefinition.Table.Column _90576;
            internal ReportDefinition.Table.Column _90578;
            internal ReportDefinition.Table.Column _90580;
            internal ReportDefinition.Table _90568;
            internal ReportDefinition.Section _90566;
            internal ReportDefinition.Table.Column _90586;
            internal ReportDefinition.Table.Column _90588;
            internal ReportDefinition.Table.Column _90590;
            internal ReportDefinition.Table.Column _90592;
            internal ReportDefinition.Table.Column _90594;
            internal ReportDefinition.Table.Column _90596;
            internal ReportDefinition.Table.Column _90598;
            internal ReportDefinition.Table _90584;
            internal ReportDefinition.Section _90582;
            internal ReportDefinition.Section _90564;
            internal ReportDefinition.Section _90506;
            /// <summary>
            /// _90602 comes after one plot-and-cell run and no layout field.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90608;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90610;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90612;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90606;
            internal ReportDefinition.Chart.ChartCell _90604;
            internal ReportDefinition.Chart _90602;
            /// <summary>
            /// _90614 is preceded by thirteen Column fields and thirteen Note fields, including the
            /// two-note run _90628 and _90630.
            /// </summary>
            internal ReportDefinition.Table.Column _90616;
            internal ReportDefinition.Table.Column _90618;
            internal ReportDefinition.Table.Column _90620;
            internal ReportDefinition.Table.Column _90622;
            internal ReportDefinition.Table.Column _90624;
            internal ReportDefinition.Table.Note _90628;
            internal ReportDefinition.Table.Note _90630;
            internal ReportDefinition.Table.Column _90626;
            internal ReportDefinition.Table.Note _90634;
            internal ReportDefinition.Table.Column _90632;
            internal ReportDefinition.Table.Column _90636;
            internal ReportDefinition.Table.Column _90638;
            internal ReportDefinition.Table.Column _90640;
            internal ReportDefinition.Table.Column _90642;
            internal ReportDefinition.Table.Note _90646;
            internal ReportDefinition.Table.Note _90648;
            internal ReportDefinition.Table.Note _90650;
            internal ReportDefinition.Table.Note _90652;
            internal ReportDefinition.Table.Note _90654;
            internal ReportDefinition.Table.Column _90644;
            internal ReportDefinition.Table.Note _90658;
            internal ReportDefinition.Table.Note _90660;
            internal ReportDefinition.Table.Note _90662;
            internal ReportDefinition.Table.Note _90664;
            internal ReportDefinition.Table.Note _90666;
            internal ReportDefinition.Table.Column _90656;
            internal ReportDefinition.Table _90614;
            /// <summary>
            /// _90668 is preceded by eleven columns and one note, _90684.
            /// </summary>
            internal ReportDefinition.Table.Column _90670;
            internal ReportDefinition.Table.Column _90672;
            internal ReportDefinition.Table.Column _90674;
            internal ReportDefinition.Table.Column _90676;
            internal ReportDefinition.Table.Column _90678;
            internal ReportDefinition.Table.Column _90680;
            internal ReportDefinition.Table.Note _90684;
            internal ReportDefinition.Table.Column _90682;
            internal ReportDefinition.Table.Column _90686;
            internal ReportDefinition.Table.Column _90688;
            internal ReportDefinition.Table.Column _90690;
            internal ReportDefinition.Table.Column _90692;
            internal ReportDefinition.Table _90668;
            /// <summary>
            /// _90698 is preceded by eight columns and _90718 by nine. Each table is followed by
            /// its own Section field, _90696 and _90716, before the run _90694 and _90600.
            /// </summary>
            internal ReportDefinition.Table.Column _90700;
            internal ReportDefinition.Table.Column _90702;
            internal ReportDefinition.Table.Column _90704;
            internal ReportDefinition.Table.Column _90706;
            internal ReportDefinition.Table.Column _90708;
            internal ReportDefinition.Table.Column _90710;
            internal ReportDefinition.Table.Column _90712;
            internal ReportDefinition.Table.Column _90714;
            internal ReportDefinition.Table _90698;
            internal ReportDefinition.Section _90696;
            internal ReportDefinition.Table.Column _90720;
            internal ReportDefinition.Table.Column _90722;
            internal ReportDefinition.Table.Column _90724;
            internal ReportDefinition.Table.Column _90726;
            internal ReportDefinition.Table.Column _90728;
            internal ReportDefinition.Table.Column _90730;
            internal ReportDefinition.Table.Column _90732;
            internal ReportDefinition.Table.Column _90734;
            internal ReportDefinition.Table.Column _90736;
            internal ReportDefinition.Table _90718;
            internal ReportDefinition.Section _90716;
            internal ReportDefinition.Section _90694;
            internal ReportDefinition.Section _90600;
            /// <summary>
            /// _90740 and _90746 are each preceded by a single Column field, _90742 and _90748.
            /// </summary>
            internal ReportDefinition.Table.Column _90742;
            internal ReportDefinition.Table _90740;
            internal ReportDefinition.Table.Column _90748;
            internal ReportDefinition.Table _90746;
            /// <summary>
            /// _90750 is preceded by six columns, with the note _90764 just before the last of
            /// them, _90762.
            /// </summary>
            internal ReportDefinition.Table.Column _90752;
            internal ReportDefinition.Table.Column _90754;
            internal ReportDefinition.Table.Column _90756;
            internal ReportDefinition.Table.Column _90758;
            internal ReportDefinition.Table.Column _90760;
            internal ReportDefinition.Table.Note _90764;
            internal ReportDefinition.Table.Column _90762;
            internal ReportDefinition.Table _90750;
            /// <summary>
            /// _90770 is the only AdditionalValue field in this class. It is declared directly
            /// before the three Row fields _90768, _90772 and _90774, ahead of the columns of
            /// _90766.
            /// </summary>
            internal ReportDefinition.AdditionalValue _90770;
            internal ReportDefinition.Table.Row _90768;
            internal ReportDefinition.Table.Row _90772;
            internal ReportDefinition.Table.Row _90774;
            internal ReportDefinition.Table.Column _90776;
            internal ReportDefinition.Table.Column _90778;
            internal ReportDefinition.Table.Column _90780;
            internal ReportDefinition.Table.Column _90782;
            internal ReportDefinition.Table.Column _90784;
            internal ReportDefinition.Table.Note _90788;
            internal ReportDefinition.Table.Column _90786;
            internal ReportDefinition.Table _90766;
            /// <summary>
            /// _90744 and _90738 are consecutive Section fields with no table between them.
            /// </summary>
            internal ReportDefinition.Section _90744;
            internal ReportDefinition.Section _90738;
            /// <summary>
            /// _90794 is preceded by three rows and eight columns. _90820, below, is preceded by
            /// two rows and six columns.
            /// </summary>
            internal ReportDefinition.Table.Row _90796;
            internal ReportDefinition.Table.Row _90798;
            internal ReportDefinition.Table.Row _90800;
            internal ReportDefinition.Table.Column _90802;
            internal ReportDefinition.Table.Column _90804;
            internal ReportDefinition.Table.Column _90806;
            internal ReportDefinition.Table.Column _90808;
            internal ReportDefinition.Table.Column _90810;
            internal ReportDefinition.Table.Column _90812;
            internal ReportDefinition.Table.Column _90814;
            internal ReportDefinition.Table.Column _90816;
            internal ReportDefinition.Table _90794;
            internal ReportDefinition.Section _90792;
            internal ReportDefinition.Table.Row _90822;
            internal ReportDefinition.Table.Row _90824;
            internal ReportDefinition.Table.Column _90826;
            internal ReportDefinition.Table.Column _90828;
            internal ReportDefinition.Table.Column _90830;
            internal ReportDefinition.Table.Column _90832;
            internal ReportDefinition.Table.Column _90834;
            internal ReportDefinition.Table.Column _90836;
            internal ReportDefinition.Table _90820;
            internal ReportDefinition.Section _90818;
            /// <summary>
            /// The last plot-and-cell run ends at _90840, just before the last Chart field, _90838.
            /// </summary>
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90844;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90846;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _90848;
            internal ReportDefinition.Chart.ChartCell.ChartCellPlot _90842;
            internal ReportDefinition.Chart.ChartCell _90840;
            internal ReportDefinition.Chart _90838;
            /// <summary>
            /// _90790 and _90002 are the last two Section fields, declared back to back just before
            /// _90000.
            /// </summary>
            internal ReportDefinition.Section _90790;
            internal ReportDefinition.Section _90002;
            /// <summary>
            /// _90000 is the only field whose type is ReportDefinition itself, and it is declared
            /// last. Every other field's type is nested under ReportDefinition.
            /// </summary>
            internal ReportDefinition _90000;
        }
    }
}
