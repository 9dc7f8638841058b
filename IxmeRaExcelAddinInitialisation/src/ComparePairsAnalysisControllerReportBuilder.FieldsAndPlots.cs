/*
 * Builds a report definition as a tree of nodes: charts with plots and axes, tables with rows,
 * columns and notes, crosstabs and nested sections. Every node has its own field, so a node made
 * in one Part method can be placed into its parent in a later one. Part0 builds a chart cell with
 * one plot. Part1 wraps that cell in a chart, builds a one-column table and starts the rows of a
 * statistics table. Part2 to Part4 add that table's columns and assemble it, and Part4 and Part5
 * begin a second table. Later Parts read fields that earlier Parts set, so the methods must run in
 * ascending order.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ComparePairsAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Each field holds one report node. Within each group, children are declared before
            /// the container that takes them, and the container has a lower number than its
            /// children. For example, axes _30012 to _30016 come first, then plot _30010, cell
            /// _30008 and chart _30006.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30012;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30014;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30016;
            /// <summary>
            /// Part0 builds this plot from the three axes above it. The plot is kept in a field so
            /// that Part0 can put it in the cell's Plots array.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _30010;
            /// <summary>
            /// Part0 fills this cell and Part1 reads it as the chart's Root. If Part1 ran first,
            /// the chart would get a null Root.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _30008;
            internal IxmeRa.Analyses.ReportDefinition.Chart _30006;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30020;
            /// <summary>
            /// Part1 builds this horizontal table, which has a single N column. Its format and
            /// visibility are strings stored as data.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table _30018;
            /// <summary>
            /// A row pair for the statistics table _30022: one row for per-group values and one for
            /// differences, which is flagged as a total.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30024;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30026;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30028;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30030;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30032;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30034;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30036;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30038;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30040;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30042;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30044;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30046;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30048;
            /// <summary>
            /// Part4 assembles this table from rows _30024/_30026 and the eleven columns _30028 to
            /// _30048. All thirteen of those fields must be set before Part4 runs.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table _30022;
            /// <summary>
            /// These rows have the same values as _30024/_30026 but are separate instances, so each
            /// table owns its own Row objects.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30052;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30054;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30056;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30058;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30060;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30062;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30064;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30066;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30068;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30070;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30072;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30074;
            internal IxmeRa.Analyses.ReportDefinition.Table _30050;
            /// <summary>
            /// Crosstab nodes: one cell and two dimensions, declared before the crosstab _30076
            /// that follows them.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _30078;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _30080;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _30082;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab _30076;
            /// <summary>
            /// Section _30004 is declared after the chart, tables and crosstab that have higher
            /// numbers above it. This matches the children-first order used throughout.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _30004;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30096;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30098;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30100;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _30094;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _30092;
            /// <summary>
            /// This chart group has a list-layout node, declared between its cell _30092 and chart
            /// _30088. The next group uses a flow-layout node _30104 instead, declared after two
            /// cells.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout _30090;
            internal IxmeRa.Analyses.ReportDefinition.Chart _30088;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30110;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30112;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30114;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _30108;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _30106;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30120;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30122;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30124;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _30118;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _30116;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _30104;
            internal IxmeRa.Analyses.ReportDefinition.Chart _30102;
            internal IxmeRa.Analyses.ReportDefinition.Section _30086;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30132;
            /// <summary>
            /// Tables from here on also carry Table.Note nodes. Each set of three notes is declared
            /// just before a column.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30136;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30138;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30140;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30134;
            internal IxmeRa.Analyses.ReportDefinition.Table _30130;
            internal IxmeRa.Analyses.ReportDefinition.Section _30128;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30146;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30150;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30152;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30154;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30148;
            internal IxmeRa.Analyses.ReportDefinition.Table _30144;
            internal IxmeRa.Analyses.ReportDefinition.Section _30142;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30160;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30164;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30166;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30168;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30162;
            internal IxmeRa.Analyses.ReportDefinition.Table _30158;
            internal IxmeRa.Analyses.ReportDefinition.Section _30156;
            /// <summary>
            /// Consecutive Section fields such as _30126 and _30084 are declared after every group
            /// numbered above them. This is the same children-first order at a wider level.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _30126;
            internal IxmeRa.Analyses.ReportDefinition.Section _30084;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30176;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30178;
            internal IxmeRa.Analyses.ReportDefinition.Table _30174;
            internal IxmeRa.Analyses.ReportDefinition.Section _30172;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30188;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30186;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30190;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30192;
            internal IxmeRa.Analyses.ReportDefinition.Table _30184;
            internal IxmeRa.Analyses.ReportDefinition.Section _30182;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30200;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30198;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30204;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30202;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30206;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30208;
            internal IxmeRa.Analyses.ReportDefinition.Table _30196;
            internal IxmeRa.Analyses.ReportDefinition.Section _30194;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30216;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30214;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30218;
            internal IxmeRa.Analyses.ReportDefinition.Table _30212;
            internal IxmeRa.Analyses.ReportDefinition.Section _30210;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30226;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30224;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30228;
            internal IxmeRa.Analyses.ReportDefinition.Table _30222;
            internal IxmeRa.Analyses.ReportDefinition.Section _30220;
            internal IxmeRa.Analyses.ReportDefinition.Section _30180;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30236;
            internal IxmeRa.Analyses.ReportDefinition.Table _30234;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30240;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30244;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30246;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30248;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30242;
            internal IxmeRa.Analyses.ReportDefinition.Table _30238;
            internal IxmeRa.Analyses.ReportDefinition.Section _30232;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30254;
            internal IxmeRa.Analyses.ReportDefinition.Table _30252;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30258;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30260;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30264;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30266;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30268;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30262;
            internal IxmeRa.Analyses.ReportDefinition.Table _30256;
            internal IxmeRa.Analyses.ReportDefinition.Section _30250;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30274;
            internal IxmeRa.Analyses.ReportDefinition.Table _30272;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30278;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30280;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30282;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30284;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30286;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30288;
            internal IxmeRa.Analyses.ReportDefinition.Table _30276;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30294;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30296;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30298;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30292;
            internal IxmeRa.Analyses.ReportDefinition.Table _30290;
            internal IxmeRa.Analyses.ReportDefinition.Section _30270;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30304;
            internal IxmeRa.Analyses.ReportDefinition.Table _30302;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30308;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30310;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30312;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30314;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30316;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30318;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30320;
            internal IxmeRa.Analyses.ReportDefinition.Table _30306;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30324;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30326;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30330;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30332;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30334;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30328;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30338;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30340;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30342;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30336;
            internal IxmeRa.Analyses.ReportDefinition.Table _30322;
            internal IxmeRa.Analyses.ReportDefinition.Section _30300;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30348;
            internal IxmeRa.Analyses.ReportDefinition.Table _30346;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30352;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30354;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30356;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30358;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30360;
            internal IxmeRa.Analyses.ReportDefinition.Table _30350;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30364;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30368;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30370;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30372;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30366;
            internal IxmeRa.Analyses.ReportDefinition.Table _30362;
            internal IxmeRa.Analyses.ReportDefinition.Section _30344;
            /// <summary>
            /// AdditionalValue is its own node type, declared ahead of the rows and columns of
            /// table _30376.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _30380;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30378;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30382;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30384;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30386;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30388;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30390;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30392;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30394;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30396;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30400;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30402;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30404;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30398;
            internal IxmeRa.Analyses.ReportDefinition.Table _30376;
            internal IxmeRa.Analyses.ReportDefinition.Section _30374;
            internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _30412;
            internal IxmeRa.Analyses.ReportDefinition.Table.Row _30410;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30414;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30416;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30418;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30420;
            internal IxmeRa.Analyses.ReportDefinition.Table _30408;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30424;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30426;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30428;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30432;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30434;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30436;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30430;
            internal IxmeRa.Analyses.ReportDefinition.Table _30422;
            internal IxmeRa.Analyses.ReportDefinition.Section _30406;
            internal IxmeRa.Analyses.ReportDefinition.Section _30230;
            internal IxmeRa.Analyses.ReportDefinition.Section _30170;
            /// <summary>
            /// Section _30002 follows all the sections with higher numbers above it. The fields
            /// after it start a new run that also mixes charts, crosstabs and noted tables.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition.Section _30002;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30448;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30450;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30452;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _30446;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _30444;
            internal IxmeRa.Analyses.ReportDefinition.Chart _30442;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30456;
            internal IxmeRa.Analyses.ReportDefinition.Table _30454;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _30462;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _30464;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _30466;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _30468;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab _30460;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _30472;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _30474;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _30476;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _30478;
            internal IxmeRa.Analyses.ReportDefinition.Crosstab _30470;
            internal IxmeRa.Analyses.ReportDefinition.Section _30458;
            internal IxmeRa.Analyses.ReportDefinition.Section _30440;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30490;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30488;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30492;
            internal IxmeRa.Analyses.ReportDefinition.Table _30486;
            internal IxmeRa.Analyses.ReportDefinition.Section _30484;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30500;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30498;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30502;
            internal IxmeRa.Analyses.ReportDefinition.Table _30496;
            internal IxmeRa.Analyses.ReportDefinition.Section _30494;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30510;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30508;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30512;
            internal IxmeRa.Analyses.ReportDefinition.Table _30506;
            internal IxmeRa.Analyses.ReportDefinition.Section _30504;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30520;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30518;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30522;
            internal IxmeRa.Analyses.ReportDefinition.Table _30516;
            internal IxmeRa.Analyses.ReportDefinition.Section _30514;
            internal IxmeRa.Analyses.ReportDefinition.Section _30482;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30532;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30534;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30536;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30530;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30540;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30542;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30544;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30538;
            internal IxmeRa.Analyses.ReportDefinition.Table _30528;
            internal IxmeRa.Analyses.ReportDefinition.Section _30526;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30550;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30552;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30556;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30558;
            internal IxmeRa.Analyses.ReportDefinition.Table.Note _30560;
            internal IxmeRa.Analyses.ReportDefinition.Table.Column _30554;
            internal IxmeRa.Analyses.ReportDefinition.Table _30548;
            internal IxmeRa.Analyses.ReportDefinition.Section _30546;
            internal IxmeRa.Analyses.ReportDefinition.Section _30524;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30570;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30572;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _30574;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _30568;
            internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _30566;
            internal IxmeRa.Analyses.ReportDefinition.Chart _30564;
            internal IxmeRa.Analyses.ReportDefinition.Section _30562;
            internal IxmeRa.Analyses.ReportDefinition.Section _30480;
            internal IxmeRa.Analyses.ReportDefinition.Section _30438;
            /// <summary>
            /// The root report definition has the lowest number of all the fields and is declared
            /// last.
            /// </summary>
            internal IxmeRa.Analyses.ReportDefinition _30000;
            /// <summary>
            /// Builds the first chart's three axes, the plot that uses them and the cell that holds
            /// the plot, and leaves the cell in _30008 for Part1. It reads no field set by another
            /// Part, so it has to be the first call.
            /// </summary>
            internal void Part0()
            {
                // The axes are created empty. The plot below uses them as its X axis, left Y axis
                // and right Y axis.
                _30012 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30014 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _30016 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // The legend position, orientation and the Value string "Plot" are fixed here. The
                // plot goes into _30010 before the cell uses it.
                _30010 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot{XAxis = _30012, YAxis = _30014, YAxisRight = _30016, Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Right, Orientation = IxmeRa.Statistics.Orientation.Horizontal, Value = "Plot"};
                // builder is just another name for this, so builder._30008 below writes the same
                // field.
                var builder = this;
                // The cell is built in a local and copied to the field only at the end, so _30008
                // never points to a half-filled cell.
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell chartCell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                chartCell.AspectRatio= 1.5;
                chartCell.Height= 240D;
                // A one-element array: the cell holds only this plot.
                chartCell.Plots= new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_30010};
                builder._30008 = chartCell;
            }
            /// <summary>
            /// Reads _30008 from Part0 to set the chart's root and stores the chart in _30006. It
            /// then builds the single-column table _30018 and the two rows _30024 and _30026 that
            /// Part4 needs.
            /// </summary>
            internal void Part1()
            {
                var chartBuilder = this;
                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart();
                // Part0 must run first; otherwise _30008 is still null and the chart gets a null
                // root.
                chart.Root= _30008;
                ((IxmeRa.Analyses.ReportDefinition.Block) chart).Value= "UnivariatePlot";
                chartBuilder._30006 = chart;
                // The column is built before the table so it can go into the table's Columns
                // array.
                _30020 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "N", Value = "N"};
                var tableBuilder = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation= IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                // Format holds a dotted path string; this code stores it but does not resolve it.
                table.Format= "Model.YQuantity.Format";
                table.Columns= new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_30020};
                ((IxmeRa.Analyses.ReportDefinition.Block) table).Visible= "ShowMoments or ShowMedianQuartiles or Location != null";
                tableBuilder._30018 = table;
                // The per-group row has no Visible setting, unlike the differences row next to it.
                _30024 = new IxmeRa.Analyses.ReportDefinition.Table.Row{Value = "DescriptivesByGroup"};
                // The differences row carries a null-test condition and IsTotal. Part4 puts it
                // second in the Rows array.
                _30026 = new IxmeRa.Analyses.ReportDefinition.Table.Row{Value = "DescriptivesDifferences", Visible = "Differences != null", IsTotal = true};
            }
            /// <summary>
            /// Builds the first five columns of the statistics table: two alternative Name columns,
            /// N, Mean and the mean interval.
            /// </summary>
            internal void Part2()
            {
                // Both Name columns bind to Value "Name", and their Visible strings are exact
                // opposites (!= against ==). Read as written, a ModelType of YBlockGroup shows
                // _30030 and hides this column; any other ModelType does the reverse.
                _30028 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "{Model.YQuantity.FullNameWithUnits}", Value = "Name", Visible = "ModelType!=YBlockGroup"};
                // The \\n in the source is an escaped backslash, so the label holds a backslash
                // followed by n, not a line break. Any break comes from whatever reads the label.
                _30030 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "{Model.YQuantity.FullNameWithUnits} \\nby {Model.XQuantity.NameWithUnits}", Value = "Name", Visible = "ModelType==YBlockGroup"};
                // N has no Visible condition, so unlike the columns after it, it is not tied to a
                // Show flag.
                _30032 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "N", Value = "Descriptives.N", Format = "DP0"};
                _30034 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "Mean", Value = "Descriptives.Mean", Visible = "ShowMean", Format = "VariablePlus1DP"};
                // The label has a {MeanConfidenceLevel} placeholder, and Span = 2 gives the
                // interval two column slots. In this file, only this column and the median
                // interval have a span.
                _30036 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "{MeanConfidenceLevel} CI", Value = "MeanEstimator.CI", Visible = "ShowMeanCI", Format = "VariablePlus1DP", Span = 2};
            }
            /// <summary>
            /// Adds five more statistic columns. Each one is tied to its own Show flag and given
            /// its own format name.
            /// </summary>
            internal void Part3()
            {
                _30038 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "Mean SE", Value = "Descriptives.MeanSE", Visible = "ShowMeanSE", Format = "VariablePlus2DP"};
                _30040 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "Variance", Value = "Descriptives.Variance", Visible = "ShowVariance", Format = "VariablePlus1DP"};
                _30042 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "SD", Value = "Descriptives.SD", Visible = "ShowSD", Format = "VariablePlus1DP"};
                // CV is the only column in this table with a percent format.
                _30044 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "CV", Value = "Descriptives.CV", Visible = "ShowCV", Format = "PercentDP1"};
                _30046 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "Skewness", Value = "Descriptives.Skewness", Visible = "ShowSkewness", Format = "DP1"};
            }
            /// <summary>
            /// Finishes the statistics table, then starts the second table's rows and first column.
            /// It reads thirteen fields set by Part1 through Part4, so Part1, Part2 and Part3 must
            /// already have run.
            /// </summary>
            internal void Part4()
            {
                _30048 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "Kurtosis", Value = "Descriptives.Kurtosis", Visible = "ShowKurtosis", Format = "DP2"};
                var builder = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Format= "Model.YQuantity.Format";
                // The array order fixes the order in which the table receives the rows: the group
                // row first, then the differences row.
                table.Rows= new IxmeRa.Analyses.ReportDefinition.Table.Row[]{_30024, _30026};
                // The eleven columns include both Name alternatives. If Part2 or Part3 had not
                // run, the array would hold null entries, because unassigned reference fields
                // default to null.
                table.Columns= new IxmeRa.Analyses.ReportDefinition.Table.Column[]{_30028, _30030, _30032, _30034, _30036, _30038, _30040, _30042, _30044, _30046, _30048};
                ((IxmeRa.Analyses.ReportDefinition.Block) table).Visible= "ShowMoments";
                builder._30022 = table;
                // These are new Row instances with the same values as _30024/_30026, so the second
                // table does not share Row objects with the first.
                _30052 = new IxmeRa.Analyses.ReportDefinition.Table.Row{Value = "DescriptivesByGroup"};
                _30054 = new IxmeRa.Analyses.ReportDefinition.Table.Row{Value = "DescriptivesDifferences", Visible = "Differences != null", IsTotal = true};
                // The first column of the second table repeats _30028 and pairs with _30058 in
                // Part5, so the two again have opposite visibility.
                _30056 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "{Model.YQuantity.FullNameWithUnits}", Value = "Name", Visible = "ModelType!=YBlockGroup"};
            }
            /// <summary>
            /// Continues the second table's columns: the YBlockGroup variant of the Name column,
            /// Minimum, first quartile, Median and the median interval.
            /// </summary>
            internal void Part5()
            {
                _30058 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "{Model.YQuantity.FullNameWithUnits} \\nby {Model.XQuantity.NameWithUnits}", Value = "Name", Visible = "ModelType==YBlockGroup"};
                // Minimum uses the plain "Variable" format, without the DP suffix that Q1 and
                // Median carry.
                _30060 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "Minimum", Value = "Descriptives.Minimum", Visible = "ShowMinimum", Format = "Variable"};
                _30062 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "1st Quartile", Value = "Descriptives.Q1", Visible = "ShowQ1", Format = "VariablePlus1DP"};
                _30064 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "Median", Value = "Descriptives.Median", Visible = "ShowMedian", Format = "VariablePlus1DP"};
                // Like the mean interval, this column has Span = 2 and a placeholder label, here
                // {MedianConfidenceLevel}.
                _30066 = new IxmeRa.Analyses.ReportDefinition.Table.Column{Label = "{MedianConfidenceLevel} CI", Value = "MedianEstimator.CI", Visible = "ShowMedianCI", Format = "VariablePlus1DP", Span = 2};
            }
        }
    }
}
