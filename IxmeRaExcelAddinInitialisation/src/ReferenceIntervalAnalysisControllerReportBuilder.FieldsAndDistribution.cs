/*
 * Assembles part of a report definition as a tree of objects covering frequency-distribution
 * charts, descriptive-statistics tables and a normal-plot section. The node fields hold that tree,
 * and each numbered Part method fills some of them. Children are built before the parents that
 * hold them: axes, then plots, then chart cells, layouts, charts and sections. The Parts must run
 * in ascending order, because later Parts read fields that earlier ones set. If a Part ran too
 * early, its arrays and properties would hold null instead of the child node. Data bindings,
 * visibility conditions and formats are plain strings stored on the nodes.
 */
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    using ReportDefinition = global::IxmeRa.Analyses.ReportDefinition;
    using Block = global::IxmeRa.Analyses.ReportDefinition.Block;
    using Section = global::IxmeRa.Analyses.ReportDefinition.Section;
    using Chart = global::IxmeRa.Analyses.ReportDefinition.Chart;
    using ShowLegend = global::IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend;
    using ChartCellFlowLayoutDirection = global::IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection;
    using ChartCellListLayout = global::IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout;
    using ChartCellFlowLayout = global::IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout;
    using ChartCell = global::IxmeRa.Analyses.ReportDefinition.Chart.ChartCell;
    using ChartCellPlot = global::IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot;
    using Table = global::IxmeRa.Analyses.ReportDefinition.Table;
    using Column = global::IxmeRa.Analyses.ReportDefinition.Table.Column;
    using Row = global::IxmeRa.Analyses.ReportDefinition.Table.Row;
    using Note = global::IxmeRa.Analyses.ReportDefinition.Table.Note;

    public partial class Initialisation : IInitialisation
    {
        private sealed partial class ReferenceIntervalAnalysisControllerReportBuilder
        {
            /// <summary>
            /// These three axes fill the X, Y and right-Y slots of plot _110014 in Part0. Only the
            /// X axis carries a merge setting.
            /// </summary>
            internal ChartCellPlot.Axis _110016;

            internal ChartCellPlot.Axis _110018;

            internal ChartCellPlot.Axis _110020;

            internal ChartCellPlot _110014;

            /// <summary>
            /// This cell wraps plot _110014. It is the one node in the untransformed chart that has
            /// a visibility condition.
            /// </summary>
            internal ChartCell _110012;

            internal ChartCellPlot.Axis _110026;

            internal ChartCellPlot.Axis _110028;

            internal ChartCellPlot.Axis _110030;

            internal ChartCellPlot _110024;

            internal ChartCell _110022;

            /// <summary>
            /// This vertical list stacks cell _110012 above _110022. _110008 is the chart rooted at
            /// it, and _110006 is the section that holds that chart.
            /// </summary>
            internal ChartCellListLayout _110010;

            internal Chart _110008;

            internal Section _110006;

            /// <summary>
            /// These fields repeat the pattern of _110016 to _110006 for the transformed chart.
            /// They are built across Part2, Part3, Part4 and Part5.
            /// </summary>
            internal ChartCellPlot.Axis _110042;

            internal ChartCellPlot.Axis _110044;

            internal ChartCellPlot.Axis _110046;

            internal ChartCellPlot _110040;

            internal ChartCell _110038;

            internal ChartCellPlot.Axis _110052;

            internal ChartCellPlot.Axis _110054;

            internal ChartCellPlot.Axis _110056;

            internal ChartCellPlot _110050;

            internal ChartCell _110048;

            internal ChartCellListLayout _110036;

            internal Chart _110034;

            /// <summary>
            /// This section is shown only under "HasTransform", the condition whose negation hides
            /// _110012.
            /// </summary>
            internal Section _110032;

            /// <summary>
            /// _110060 and _110064 are single-column horizontal tables. They hold the sample size
            /// and the transform description.
            /// </summary>
            internal Column _110062;

            internal Table _110060;

            internal Column _110066;

            internal Table _110064;

            /// <summary>
            /// These two rows and five columns make up moments table _110068, which Part7
            /// assembles.
            /// </summary>
            internal Row _110070;

            internal Row _110072;

            internal Column _110074;

            internal Column _110076;

            internal Column _110078;

            internal Column _110080;

            internal Column _110082;

            internal Table _110068;

            /// <summary>
            /// These are separate row objects for quartile table _110084, which Part9 assembles.
            /// The table does not reuse _110070 and _110072.
            /// </summary>
            internal Row _110086;

            internal Row _110088;

            internal Column _110090;

            internal Column _110092;

            internal Column _110094;

            internal Column _110096;

            internal Column _110098;

            internal Column _110100;

            internal Column _110102;

            internal Table _110084;

            /// <summary>
            /// _110058 groups the four descriptive tables. _110004 is the "Distribution" section
            /// that gathers _110006, _110032 and _110058.
            /// </summary>
            internal Section _110058;

            internal Section _110004;

            /// <summary>
            /// These are the axes, plot, cell, flow layout, chart and section of the normal-plot
            /// block, which Part10 and Part11 build.
            /// </summary>
            internal ChartCellPlot.Axis _110116;

            internal ChartCellPlot.Axis _110118;

            internal ChartCellPlot.Axis _110120;

            internal ChartCellPlot _110114;

            internal ChartCell _110112;

            internal ChartCellFlowLayout _110110;

            internal Chart _110108;

            internal Section _110106;

            /// <summary>
            /// Part11 builds these rows, which pair untransformed and transformed test results.
            /// </summary>
            internal Row _110128;

            internal Row _110130;

            internal Column _110132;

            internal Column _110134;

            internal Note _110138;

            internal Note _110140;

            internal Note _110142;

            internal Column _110136;

            internal Table _110126;

            internal Section _110124;

            internal Row _110148;

            internal Row _110150;

            internal Column _110152;

            internal Column _110154;

            internal Note _110158;

            internal Note _110160;

            internal Note _110162;

            internal Column _110156;

            internal Table _110146;

            internal Section _110144;

            internal Section _110122;

            internal Section _110104;

            internal Row _110170;

            internal Row _110172;

            internal Column _110174;

            internal Note _110178;

            internal Note _110180;

            internal Note _110182;

            internal Column _110176;

            internal Column _110184;

            internal Table _110168;

            internal Section _110166;

            internal Row _110190;

            internal Row _110192;

            internal Column _110194;

            internal Note _110198;

            internal Column _110196;

            internal Note _110202;

            internal Column _110200;

            internal Note _110206;

            internal Column _110204;

            internal Column _110208;

            internal Table _110188;

            internal Section _110186;

            internal Row _110214;

            internal Row _110216;

            internal Column _110218;

            internal Note _110222;

            internal Column _110220;

            internal Note _110226;

            internal Column _110224;

            internal Table _110212;

            internal Section _110210;

            internal Row _110232;

            internal Row _110234;

            internal Column _110236;

            internal Note _110240;

            internal Column _110238;

            internal Note _110244;

            internal Column _110242;

            internal Note _110248;

            internal Column _110246;

            internal Note _110252;

            internal Column _110250;

            internal Table _110230;

            internal Section _110228;

            internal Row _110258;

            internal Row _110260;

            internal Column _110262;

            internal Note _110266;

            internal Note _110268;

            internal Note _110270;

            internal Note _110272;

            internal Note _110274;

            internal Note _110276;

            internal Note _110278;

            internal Note _110280;

            internal Column _110264;

            internal Note _110284;

            internal Column _110282;

            internal Table _110256;

            internal Section _110254;

            internal Section _110164;

            internal Column _110292;

            internal Column _110294;

            internal Table _110290;

            internal Row _110298;

            internal Row _110300;

            internal Column _110302;

            internal Column _110304;

            internal Table _110296;

            internal Column _110308;

            internal Table _110306;

            internal Section _110288;

            internal Column _110316;

            internal Table _110314;

            internal Column _110320;

            internal Note _110324;

            internal Note _110326;

            internal Note _110328;

            internal Column _110322;

            internal Note _110332;

            internal Note _110334;

            internal Note _110336;

            internal Column _110330;

            internal Table _110318;

            internal Section _110312;

            internal Section _110310;

            internal Section _110286;

            internal Section _110002;

            internal ReportDefinition _110000;

            /// <summary>
            /// Builds the untransformed univariate plot cell. It uses three new axes, and only the
            /// X axis is given a merge type. The cell is sized by AspectRatio 6.0, while the
            /// histogram cell in Part1 gets a fixed Height instead.
            /// </summary>
            internal void Part0()
            {
                // The histogram's X axis in Part1 has the same XAxis merge setting, so the two
                // stacked cells carry matching X merge values.
                this._110016 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.XAxis };
                this._110018 = new ChartCellPlot.Axis();
                this._110020 = new ChartCellPlot.Axis();
                this._110014 = new ChartCellPlot {
                    XAxis = this._110016, 
                    YAxis = this._110018, 
                    YAxisRight = this._110020, 
                    Legend = ShowLegend.IfMultiplePlots, 
                    Value = "Descriptives.UnivariatePlot.Plot"
                };
                // Visible holds an expression string. "!HasTransform" is the negation of the
                // condition on section _110032, so this strip appears only when the transformed
                // section does not.
                this._110012 = new ChartCell { Visible = "!HasTransform", AspectRatio = 6.0, Plots = new ChartCellPlot[] {
                        this._110014}};
            }

            /// <summary>
            /// Builds the histogram cell that sits below the univariate strip in the same chart.
            /// </summary>
            internal void Part1()
            {
                this._110026 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.XAxis };
                // Unlike Part0, this plot's left Y axis is given the YAxisRight merge type, and
                // its right-Y axis is left plain.
                this._110028 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxisRight };
                this._110030 = new ChartCellPlot.Axis();
                this._110024 = new ChartCellPlot {
                    XAxis = this._110026, 
                    YAxis = this._110028, 
                    YAxisRight = this._110030, 
                    Legend = ShowLegend.IfMultiplePlots, 
                    Value = "Descriptives.FrequencyDistribution.Histogram.Plot"
                };
                this._110022 = new ChartCell { Height = 180.0, Plots = new ChartCellPlot[] {
                        this._110024}};
            }

            /// <summary>
            /// Needs _110012 from Part0 and _110022 from Part1. The order of the Cells array puts
            /// the univariate strip above the histogram. The last two lines start the transformed
            /// chart's axes, which Part3 then reads.
            /// </summary>
            internal void Part2()
            {
                this._110010 = new ChartCellListLayout { Direction = ChartCellFlowLayoutDirection.Vertical, Cells = new ChartCell[] {
                        this._110012, 
                        this._110022}};
                this._110008 = new Chart { Root = this._110010 };
                // The section is given an Id but no Label or Visible. When a transform exists,
                // only its histogram cell stays visible, because _110012 is hidden.
                this._110006 = new Section { Id = "frequencydistribution", All = new Block[] {
                        this._110008}};
                this._110042 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.XAxis };
                this._110044 = new ChartCellPlot.Axis();
            }

            /// <summary>
            /// Uses _110042 and _110044 from Part2 to finish the transformed univariate plot. It
            /// then begins the axes for the transformed histogram.
            /// </summary>
            internal void Part3()
            {
                this._110046 = new ChartCellPlot.Axis();
                this._110040 = new ChartCellPlot {
                    XAxis = this._110042, 
                    YAxis = this._110044, 
                    YAxisRight = this._110046, 
                    Legend = ShowLegend.IfMultiplePlots, 
                    Value = "Descriptives.UnivariatePlot.Plot"
                };
                // This cell has no Visible condition, unlike _110012, because the whole enclosing
                // section _110032 is conditional.
                this._110038 = new ChartCell { AspectRatio = 6.0, Plots = new ChartCellPlot[] {
                        this._110040}};
                this._110052 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.XAxis };
                this._110054 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxisRight };
            }

            /// <summary>
            /// Finishes the transformed histogram using the axes from Part3, then stacks the two
            /// transformed cells into chart _110034.
            /// </summary>
            internal void Part4()
            {
                this._110056 = new ChartCellPlot.Axis();
                this._110050 = new ChartCellPlot {
                    XAxis = this._110052, 
                    YAxis = this._110054, 
                    YAxisRight = this._110056, 
                    Legend = ShowLegend.IfMultiplePlots, 
                    Value = "Descriptives.FrequencyDistribution.Histogram.TransformedPlot"
                };
                this._110048 = new ChartCell { Height = 180.0, Plots = new ChartCellPlot[] {
                        this._110050}};
                this._110036 = new ChartCellListLayout { Direction = ChartCellFlowLayoutDirection.Vertical, Cells = new ChartCell[] {
                        this._110038, 
                        this._110048}};
                this._110034 = new Chart { Root = this._110036 };
            }

            /// <summary>
            /// Wraps chart _110034 from Part4 in the transformed section. It then builds the two
            /// header tables of the descriptives section.
            /// </summary>
            internal void Part5()
            {
                this._110032 = new Section { Id = "frequencydistributiontransformed", All = new Block[] {
                        this._110034}, Label = "Transformed", Visible = "HasTransform"};
                this._110062 = new Column { Label = "N", Value = "N", Format = "DP0"};
                // A horizontal table with a single column. The table's Value binds it to
                // "DescriptivesUntransformed", so N comes from the untransformed statistics
                // whether or not a transform exists.
                this._110060 = new Table { Orientation = Table.Orientations.Horizontal, Columns = new Column[] {
                        this._110062}, Value = "DescriptivesUntransformed"};
                // Span = 6 lets the transform description widen across more than one column slot.
                this._110066 = new Column { Label = "Transform", Value = "TransformDescription", Span = 6};
                this._110064 = new Table { Orientation = Table.Orientations.Horizontal, Columns = new Column[] {
                        this._110066}, Value = "Transform"};
            }

            /// <summary>
            /// Begins the moments table. Its two rows bind the untransformed and transformed
            /// descriptives, and each row has its own format path.
            /// </summary>
            internal void Part6()
            {
                // The label wraps a path in braces for substitution. Format gives a path without
                // braces, unlike the fixed format names such as "DP1" used on the columns.
                this._110070 = new Row { Label = "{Model.YUntransformed.Quantity.FullNameWithUnits}", Value = "DescriptivesUntransformed", Format = "Model.YUntransformed.Quantity.Format"};
                this._110072 = new Row { Label = "{Transform.TransformedQuantity.FullNameWithUnits}", Value = "Descriptives", Format = "Model.Y.Quantity.Format"};
                // This column has a Value but no Label, so it forms the leading column that shows
                // each row's label.
                this._110074 = new Column { Value = "RowLabel"};
                this._110076 = new Column { Label = "Mean", Value = "Mean", Format = "VariablePlus1DP"};
                this._110078 = new Column { Label = "SD", Value = "SD", Format = "VariablePlus1DP"};
            }

            /// <summary>
            /// Finishes the moments columns and assembles table _110068 from the rows and columns
            /// of Part6. The table is shown only under "ShowMoments". The last two lines start the
            /// rows of the quartile table.
            /// </summary>
            internal void Part7()
            {
                // Skewness and kurtosis use fixed decimal formats. The Mean and SD columns use the
                // variable-based format names.
                this._110080 = new Column { Label = "Skewness", Value = "Skewness", Format = "DP1"};
                this._110082 = new Column { Label = "Kurtosis", Value = "Kurtosis", Format = "DP2"};
                this._110068 = new Table { Rows = new Row[] {
                        this._110070, 
                        this._110072}, Columns = new Column[] {
                        this._110074, 
                        this._110076, 
                        this._110078, 
                        this._110080, 
                        this._110082}, Visible = "ShowMoments"};
                this._110086 = new Row { Label = "{Model.YUntransformed.Quantity.FullNameWithUnits}", Value = "DescriptivesUntransformed", Format = "Model.YUntransformed.Quantity.Format"};
                this._110088 = new Row { Label = "{Transform.TransformedQuantity.FullNameWithUnits}", Value = "Descriptives", Format = "Model.Y.Quantity.Format"};
            }

            /// <summary>
            /// Builds the first five quartile-table columns. Minimum uses "Variable" while the
            /// quartiles use "VariablePlus1DP".
            /// </summary>
            internal void Part8()
            {
                this._110090 = new Column { Value = "RowLabel"};
                this._110092 = new Column { Label = "Minimum", Value = "Minimum", Format = "Variable"};
                this._110094 = new Column { Label = "1st quartile", Value = "Q1", Format = "VariablePlus1DP"};
                this._110096 = new Column { Label = "Median", Value = "Median", Format = "VariablePlus1DP"};
                this._110098 = new Column { Label = "3rd quartile", Value = "Q3", Format = "VariablePlus1DP"};
            }

            /// <summary>
            /// Completes quartile table _110084 from the rows built in Part7 and the columns from
            /// Part8 and this method. It then closes the descriptives and Distribution sections.
            /// This must come after Part2 and Part5, because _110004 reads _110006 and _110032.
            /// </summary>
            internal void Part9()
            {
                this._110100 = new Column { Label = "Maximum", Value = "Maximum", Format = "Variable"};
                this._110102 = new Column { Label = "IQR", Value = "IQR", Format = "VariablePlus1DP"};
                // The Columns order sets the left-to-right order: row label, Minimum, Q1, Median,
                // Q3, Maximum, IQR. The table is shown only under "ShowMedianQuartiles".
                this._110084 = new Table { Rows = new Row[] {
                        this._110086, 
                        this._110088}, Columns = new Column[] {
                        this._110090, 
                        this._110092, 
                        this._110094, 
                        this._110096, 
                        this._110098, 
                        this._110100, 
                        this._110102}, Visible = "ShowMedianQuartiles"};
                // The section's Value "Descriptives" is a binding path. The tables inside it then
                // name their own paths, such as "DescriptivesUntransformed" or "Transform".
                this._110058 = new Section { Id = "descriptives", Value = "Descriptives", All = new Block[] {
                        this._110060, 
                        this._110064, 
                        this._110068, 
                        this._110084}};
                // This is the only section here that is given a Label but no Id. The order of the
                // All array is the distribution chart, then the transformed chart, then the
                // descriptives tables.
                this._110004 = new Section { Label = "Distribution", All = new Block[] {
                        this._110006, 
                        this._110032, 
                        this._110058}};
            }

            /// <summary>
            /// Builds the normal-plot cell. Its plot sets no Value or Legend, unlike every other
            /// plot built here. Both its X and left Y axes are given the YAxisRight merge type.
            /// </summary>
            internal void Part10()
            {
                this._110116 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxisRight };
                this._110118 = new ChartCellPlot.Axis { Merge = IxmeRa.Analyses.ChartMergeAxisTypes.YAxisRight };
                this._110120 = new ChartCellPlot.Axis();
                this._110114 = new ChartCellPlot {
                    XAxis = this._110116, 
                    YAxis = this._110118, 
                    YAxisRight = this._110120
                };
                this._110112 = new ChartCell { Plots = new ChartCellPlot[] {
                        this._110114}};
            }

            internal void Part11()
            {
                // The flow layout holds one cell and carries the data binding "Plots" itself.
                // BreakAt = 2 sets where the layout breaks.
                this._110110 = new ChartCellFlowLayout { BreakAt = 2, Cells = new ChartCell[] {
                        this._110112}, Value = "Plots"};
                this._110108 = new Chart { Root = this._110110 };
                // The section is bound by Value to "NormalPlot" and has no Id or Label. The two
                // rows that follow start the test-results table.
                this._110106 = new Section { Value = "NormalPlot", All = new Block[] {
                        this._110108}};
                // The two test rows bind "TestUntransformed" and "TestTransformed". Their labels
                // and formats follow the same split between untransformed and transformed as the
                // descriptives rows.
                this._110128 = new Row { Label = "{Model.YUntransformed.Quantity.FullNameWithUnits}", Value = "TestUntransformed", Format = "Model.YUntransformed.Quantity.Format"};
                this._110130 = new Row { Label = "{Transform.TransformedQuantity.FullNameWithUnits}", Value = "TestTransformed", Format = "Model.Y.Quantity.Format"};
            }
        }
    }
}
