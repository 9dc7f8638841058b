/*
 * Fills in report-definition object graphs for two analysis reports, each built one step at a time
 * across separate Part methods that share state through fields. Every step creates an object, sets
 * its properties, and stores it in a field so that a later step can put it into a parent's array.
 * The graph is therefore built from the leaves up, and the order of calls matters. In the
 * correlation builder, Part46 must run before Part47, and the diagnostic builder needs Part0 and
 * Part1 to run before Part2. Array initializers copy whatever the referenced fields hold at that
 * moment, so running a step too early leaves null entries in the tree.
 */
using ExcAddIn = IxmeRa.ExcelAddin.Addin;
using AnalIt = IxmeRa;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : ExcAddIn.IInitialisation
    {
        /// <summary>
        /// Builds the report definition for the correlation analysis.
        /// </summary>
        private sealed partial class CorrelationAnalysisControllerReportBuilder
        {
            internal void Part46()
            {
                // Builds the rest of the correlation report's quantitative branch from the bottom
                // up: a column, then the table that holds it, then the section around that table,
                // then the Common Factors section, then the top section. The array initializers
                // below read _40460, _40462, _40466, _40468, _40470, _40004, _40148, _40256,
                // _40282, _40410, _40414 and _40424 as they stand right now. Each of these must
                // already be assigned, or the arrays get null slots.
                _40464 = new AnalIt.Analyses.ReportDefinition.Table.Column();
        
                // Label holds display text, while Value gets a short code ("p" here, and "Test",
                // "HypothesisTest" and "CommonFactors" below). The two are set independently on
                // every object.
                _40464.Label = "Asymptotic p-value";
        
                _40464.Value = "p";
        
                // Three notes are attached in this fixed order. Array order is the only ordering
                // information the definition gets.
                _40464.Notes = new AnalIt.Analyses.ReportDefinition.Table.Note[]
                                   {_40466,
                                       _40468,
                                       _40470};
        
                // Creates the table that will hold the new p-value column next to two columns
                // assigned elsewhere in the class.
                _40458 = new AnalIt.Analyses.ReportDefinition.Table();
        
                // This table is laid out horizontally. The orientation is chosen per table and is
                // not inherited from the section.
                _40458.Orientation = AnalIt.Analyses.ReportDefinition.Table.Orientations.Horizontal;
        
                // The p-value column built just above is placed third, after _40460 and _40462. To
                // reorder the columns, reorder this array.
                _40458.Columns = new AnalIt.Analyses.ReportDefinition.Table.Column[]
                                     {_40460,
                                         _40462,
                                         _40464};
        
                _40458.Value = "Test";
        
                // Wraps the single table in its own labelled section, so the test appears as a
                // separate sub-section inside Common Factors.
                _40456 = new AnalIt.Analyses.ReportDefinition.Section();
        
                // All is typed as Block[], yet it receives a Table here and Sections further down.
                // This only compiles because these definition types can be used as Block, which
                // lets a section mix tables, charts and subsections.
                _40456.All = new AnalIt.Analyses.ReportDefinition.Block[]
        
                                {_40458};
        
                _40456.Label = "Chi-Square test of model fit";
        
                _40456.Value = "HypothesisTest";
        
                // Gathers four blocks into the Common Factors section, with the hypothesis-test
                // section built above placed last. This section must exist before _40002 is
                // assembled below.
                _40408 = new AnalIt.Analyses.ReportDefinition.Section();
        
                _40408.All = new AnalIt.Analyses.ReportDefinition.Block[]
        
                                {_40410,
                                    _40414,
                                    _40424,
                                    _40456};
        
                _40408.Label = "Common Factors";
        
                _40408.Value = "CommonFactors";
        
                // The top-level section gets a Value but, unlike the nested sections, no Label.
                _40002 = new AnalIt.Analyses.ReportDefinition.Section();
        
                // Common Factors is the fifth and last block of the quantitative section. The
                // other four come from fields that must already be filled when this line runs.
                _40002.All = new AnalIt.Analyses.ReportDefinition.Block[]
        
                                {_40004,
                                    _40148,
                                    _40256,
                                    _40282,
                                    _40408};
        
                // Part46 stops after this line with _40002 complete. Part47 reads that field, so
                // it has to be called afterwards.
                _40002.Value = "AnalysisQuantitative";
            }
        
            /// <summary>
            /// Creates the root definition and hangs the finished section tree under it. Run this
            /// only after Part46, because otherwise the Sections array captures a null _40002.
            /// </summary>
            internal void Part47()
            {
                _40000 = new AnalIt.Analyses.ReportDefinition();
        
                // The report has exactly one top-level section, and every other block is reached
                // through its nested All arrays.
                _40000.Sections = new AnalIt.Analyses.ReportDefinition.Section[]
        
                                     {_40002};
        
                // Title and Tab both contain the same brace-delimited {Model} token. The title
                // adds the "Correlation: " prefix, and the tab uses the bare token.
                _40000.Title = "Correlation: {Model}";
        
                _40000.Tab = "{Model}";
        
                // LastModified is set explicitly to zero as a long literal rather than left at its
                // default.
                _40000.LastModified = 0L;
            }
        }
        /// <summary>
        /// Builds the report definition for the diagnostic performance analysis.
        /// </summary>
        private sealed partial class DiagnosticPerformanceAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Fields of the diagnostic report tree. Each field is declared before the container
            /// that holds it (axes, then plot, then cell, then layout, chart and section), matching
            /// the bottom-up order in which the Part methods fill them. The fields are internal
            /// instance fields so that separate Part methods can hand objects to one another.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100016;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100018;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100020;
        
            /// <summary>
            /// Plot for the first chart cell; Part0 assigns it the three axes above.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _100014;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell _100012;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100026;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100028;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100030;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _100024;
        
            /// <summary>
            /// Second chart cell, built in Part1 and placed after _100012 in the list layout by
            /// Part2.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell _100022;
        
            /// <summary>
            /// This chart uses a list layout, while later charts (_100148, _100162, _100274) use
            /// ChartCellFlowLayout.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCellListLayout _100010;
        
            internal AnalIt.Analyses.ReportDefinition.Chart _100008;
        
            /// <summary>
            /// Section labelled "Bi-histogram" in Part2. It holds only the chart _100008.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Section _100006;
        
            /// <summary>
            /// Crosstab parts: one cell definition and two dimensions that together make up
            /// crosstab _100034, with section _100032 around it.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Crosstab.CrosstabCell _100036;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100038;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100040;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab _100034;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100032;
        
            /// <summary>
            /// Section declared after both _100006 and _100032, in the same child-before-container
            /// pattern as the rest of the fields.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Section _100004;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100052;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100054;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100056;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _100050;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell _100048;
        
            internal AnalIt.Analyses.ReportDefinition.Chart _100046;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100044;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.CrosstabCell _100062;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100064;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100066;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab _100060;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100058;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100072;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100074;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100076;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100078;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100080;
        
            /// <summary>
            /// Each group of three Notes is declared just before the Column that receives it, as in
            /// Part46, where a column's Notes array lists three notes.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100084;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100086;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100088;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100082;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100070;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100068;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100042;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100094;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100096;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100098;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100100;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100102;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100104;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100106;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100110;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100112;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100114;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100108;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100118;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100120;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100122;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100116;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100126;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100128;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100130;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100124;
        
            /// <summary>
            /// Table with seven columns, three of which (_100108, _100116 and _100124) are each
            /// preceded by their own three notes.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Table _100092;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.CrosstabCell _100136;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100138;
        

            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100140;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab _100134;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100132;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100090;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100154;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100156;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100158;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _100152;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell _100150;
        
            /// <summary>
            /// Flow-layout chart branch; axes, plot and cell follow the same three-axis pattern as
            /// Part0 and Part1.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _100148;
        
            internal AnalIt.Analyses.ReportDefinition.Chart _100146;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100168;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100170;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100172;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _100166;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell _100164;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _100162;
        
            internal AnalIt.Analyses.ReportDefinition.Chart _100160;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100176;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100174;

            /// <summary>
            /// Four predefined Rows in addition to columns, so this table lists its row definitions
            /// instead of relying only on columns.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100180;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100182;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100184;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100186;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100188;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100190;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100178;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100144;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100196;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100198;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100200;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100194;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100204;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100206;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100208;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100210;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100202;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100192;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100216;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100218;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100220;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100222;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100224;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100214;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100212;

            internal AnalIt.Analyses.ReportDefinition.Section _100142;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100230;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100228;

            internal AnalIt.Analyses.ReportDefinition.Table.Column _100236;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100238;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100240;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100242;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100244;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100246;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100248;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100250;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100252;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100254;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100256;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100258;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100260;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100262;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100264;
        
            /// <summary>
            /// Widest table in the class: fifteen column fields from _100236 to _100264 feed it.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Table _100234;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100232;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100226;
        
            /// <summary>
            /// Declared after every block it could contain, following the child-before-container
            /// pattern.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Section _100002;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100280;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100282;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _100284;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _100278;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCell _100276;
        
            internal AnalIt.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _100274;
        
            internal AnalIt.Analyses.ReportDefinition.Chart _100272;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100270;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.CrosstabCell _100290;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100292;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab.Dimension _100294;
        
            internal AnalIt.Analyses.ReportDefinition.Crosstab _100288;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100286;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100268;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100304;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100306;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100308;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100310;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100312;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100314;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100316;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100318;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100302;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100322;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100320;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100300;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100298;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100330;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100332;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100334;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100336;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100338;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100328;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100342;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100344;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100340;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100326;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100324;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100350;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100348;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100356;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100358;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100360;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100362;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100364;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100354;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100352;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100346;
        
            /// <summary>
            /// The only AdditionalValue field; it is declared just before Row _100372.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.AdditionalValue _100374;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100372;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100376;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100378;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100380;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100382;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100384;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100386;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100370;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100368;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100366;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100296;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100392;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100394;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100396;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100400;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100398;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100402;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100404;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100406;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100390;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100414;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100416;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100418;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100422;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100424;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100426;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100420;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100430;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100432;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100434;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100428;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100412;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100410;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100440;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100442;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100444;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100446;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100448;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100450;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100454;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100456;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100458;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100452;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100462;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100464;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100466;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100460;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100470;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100472;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100474;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100468;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100438;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100436;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100480;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100482;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100484;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100488;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100490;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100492;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100486;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100496;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100498;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100500;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100494;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100478;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100476;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100506;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Row _100508;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100510;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100512;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100514;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100516;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100520;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100522;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100524;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100518;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100528;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100530;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100532;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100526;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100536;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100538;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Note _100540;
        
            internal AnalIt.Analyses.ReportDefinition.Table.Column _100534;
        
            internal AnalIt.Analyses.ReportDefinition.Table _100504;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100502;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100408;
        
            internal AnalIt.Analyses.ReportDefinition.Section _100388;
        
            /// <summary>
            /// Last section before the root, also following the child-before-container pattern.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition.Section _100266;
        
            /// <summary>
            /// Root definition of the diagnostic report. It has to be assigned after every section
            /// it references.
            /// </summary>
            internal AnalIt.Analyses.ReportDefinition _100000;
        
            internal void Part0()
            {
                // Builds the first chart cell. The X axis is marked for merging on X, while the
                // left and right Y axes keep their defaults.
                _100016 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _100016.Merge = AnalIt.Analyses.ChartMergeAxisTypes.X;
                _100018 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _100020 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // The plot takes its three axes from fields, so the axes must be created first, as
                // they are just above. Swapping the order would store nulls.
                _100014 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot();
                _100014.XAxis = this._100016;
                _100014.YAxis = this._100018;
                _100014.YAxisRight = this._100020;
                // Puts the legend at the bottom. Part1 uses the same setting, so both cells in the
                // list look alike.
                _100014.Legend = AnalIt.Analyses.ReportDefinition.Chart.ShowLegend.Bottom;
                _100014.Value = "UnivariatePlot.Plot";
                _100012 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell();
                // Sizes this cell with an AspectRatio of 6.0 instead of a fixed Height. The
                // histogram cell in Part1 does the opposite and sets Height to 180.0.
                _100012.AspectRatio = 6.0;
                // One plot per cell. To add a plot, extend this array.
                _100012.Plots = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
                                    {this._100014};
            }
        
            internal void Part1()
            {
                // Builds the histogram cell. It differs from Part0 in that the Y axis is also
                // marked for merging (Y), not just the X axis.
                _100026 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _100026.Merge = AnalIt.Analyses.ChartMergeAxisTypes.X;
                _100028 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _100028.Merge = AnalIt.Analyses.ChartMergeAxisTypes.Y;
                _100030 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _100024 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot();
                _100024.XAxis = this._100026;
                _100024.YAxis = this._100028;
                _100024.YAxisRight = this._100030;
                _100024.Legend = AnalIt.Analyses.ReportDefinition.Chart.ShowLegend.Bottom;
                // Value names a nested path, "FrequencyDistribution.Histogram.Plot", where Part0
                // used the two-part "UnivariatePlot.Plot".
                _100024.Value = "FrequencyDistribution.Histogram.Plot";
                _100022 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell();
                // Fixed height of 180.0 for this cell, where the first cell uses a ratio.
                _100022.Height = 180.0;
                _100022.Plots = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
                                    {this._100024};
            }
        
            internal void Part2()
            {
                // Combines the two cells from Part0 and Part1 into a vertical list, builds the
                // chart and section around it, and then begins the crosstab. Part0 and Part1 must
                // run first, because the Cells array copies _100012 and _100022 as they are now.
                _100010 = new AnalIt.Analyses.ReportDefinition.Chart.ChartCellListLayout();
                _100010.Direction = AnalIt.Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection.Vertical;
                // Order here is display order within the list: the univariate cell first, then the
                // histogram cell.
                _100010.Cells = new AnalIt.Analyses.ReportDefinition.Chart.ChartCell[]
                                    {this._100012,
                                        this._100022};
                _100008 = new AnalIt.Analyses.ReportDefinition.Chart();
                // The chart's Root is the layout object, not an array of cells. The layout carries
                // the direction and the cell list.
                _100008.Root = this._100010;
                _100006 = new AnalIt.Analyses.ReportDefinition.Section();
                // The section's block list holds only this chart. Unlike the correlation sections,
                // this one gets a Label but no Value.
                _100006.All = new AnalIt.Analyses.ReportDefinition.Block[]
                                  {this._100008};
                _100006.Label = "Bi-histogram";
                // Starts the crosstab content. Its Value "N" and format string "DP0" are passed
                // through as given.
                _100036 = new AnalIt.Analyses.ReportDefinition.Crosstab.CrosstabCell();
                _100036.Value = "N";
                _100036.Format = "DP0";
                // First crosstab dimension. It is given the "RowTotals" totals setting and a
                // brace-delimited label token. The second dimension _100040 and the crosstab
                // _100034 are not yet assigned when Part2 returns.
                _100038 = new AnalIt.Analyses.ReportDefinition.Crosstab.Dimension();
                _100038.Totals = "RowTotals";
                _100038.Label = "{ColumnQuantity.FullName}";
            }
        }
    }
}
