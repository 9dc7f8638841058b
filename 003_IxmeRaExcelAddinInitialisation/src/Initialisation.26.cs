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
            /// Every field stays null until the Part method that assigns it has run. Later steps
            /// read earlier fields, so the Part methods must run in ascending order.
            /// </summary>
            internal Axis frequencyPlotXAxis;
            internal Axis frequencyPlotYAxis;
            internal Axis frequencyPlotYAxisRight;
            internal ChartCellPlot univariatePlot;
            internal ChartCell univariateCell;
            internal Axis histogramXAxis;
            internal Axis histogramYAxis;
            internal Axis histogramYAxisRight;
            internal ChartCellPlot histogramPlot;
            internal ChartCell histogramCell;
            internal ChartCellListLayout frequencyChartLayout;
            internal Chart frequencyChart;
            internal Section frequencyDistributionSection;
            internal TableColumn countColumn;
            internal Table countTable;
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
            internal TableColumn descriptivesColumn11;
            internal TableColumn descriptivesColumn12;
            internal TableColumn descriptivesColumn13;
            internal Table descriptivesTable;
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
            internal ReportDefinition report;

            /// <summary>
            /// Builds the univariate plot and its cell, the top half of the frequency distribution
            /// chart. Part2 reads univariateCell, so this must run before Part2.
            /// </summary>
            internal void Part0()
            {
                // Each plot gets its own three new Axis objects. Sharing an Axis between plots
                // would let a setting on one plot's axis change the other.
                frequencyPlotXAxis = new Axis();
                frequencyPlotYAxis = new Axis();
                frequencyPlotYAxisRight = new Axis();
                // Only this plot sets a Legend. The histogram plot below leaves Legend at its
                // default.
                univariatePlot = new ChartCellPlot
                {
                    XAxis = frequencyPlotXAxis,
                    YAxis = frequencyPlotYAxis,
                    YAxisRight = frequencyPlotYAxisRight,
                    Legend = ShowLegend.Left,
                    Value = @"Descriptives.UnivariatePlot.Plot"
                };
                // The aspect ratio is three times the histogram's 2.0. This gives the univariate
                // strip a different shape from the histogram beneath it, so a change to one ratio
                // alters how the two cells compare.
                univariateCell = new ChartCell
                {
                    AspectRatio = 6.0,
                    Plots = new ChartCellPlot[] { univariatePlot }
                };
            }

            /// <summary>
            /// Builds the histogram plot and its cell, the lower half of the chart. Part2 reads
            /// histogramCell, so this must run before Part2.
            /// </summary>
            internal void Part1()
            {
                histogramXAxis = new Axis();
                histogramYAxis = new Axis();
                histogramYAxisRight = new Axis();
                // Value is a path string read elsewhere, not a value computed here. A typo in it
                // is not caught when this compiles.
                histogramPlot = new ChartCellPlot
                {
                    XAxis = histogramXAxis,
                    YAxis = histogramYAxis,
                    YAxisRight = histogramYAxisRight,
                    Value = @"FrequencyDistribution.Histogram.Plot"
                };
                histogramCell = new ChartCell
                {
                    AspectRatio = 2.0,
                    Plots = new ChartCellPlot[] { histogramPlot }
                };
            }

            /// <summary>
            /// Builds the frequency distribution chart and section, then the count table. It
            /// assumes Part0 and Part1 have run. Otherwise the Cells array would hold nulls, and no
            /// error would be raised here.
            /// </summary>
            internal void Part2()
            {
                // With a Column direction, cells stack in array order, so the univariate cell sits
                // above the histogram. Swapping the array entries swaps their positions.
                frequencyChartLayout = new ChartCellListLayout
                {
                    Direction = ChartCellFlowLayoutDirection.Column,
                    Cells = new ChartCell[] { univariateCell, histogramCell }
                };
                frequencyChart = new Chart { Root = frequencyChartLayout };
                frequencyDistributionSection = new Section
                {
                    All = new Block[] { frequencyChart }
                };
                ((Block)frequencyDistributionSection).Id = @"frequencydistribution";

                // DP0 formats the count with no decimal places, since N is a whole number.
                countColumn = new TableColumn { Label = "N", Value = "N", Format = "DP0" };
                // The Format refers to the Y quantity's format, so the table follows the
                // variable's formatting settings.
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
            /// Builds the variable column and the sum, mean, CI and SE columns. The order of
            /// assignment has no effect here; only the order in which the columns are later placed
            /// in a table does.
            /// </summary>
            internal void Part3()
            {
                // This column has no Label or Visible expression, so it is always shown and labels
                // each row with the variable's full name and units.
                variableColumn = new TableColumn { Value = @"Model.Y.Quantity.FullNameWithUnits" };
                // Each Visible string names a flag, so turning a statistic off removes its column
                // rather than leaving it empty.
                sumColumn = new TableColumn { Label = "Sum", Value = "Sum", Visible = "ShowSum", Format = "Variable" };
                // Derived statistics get more decimals than the raw data. For data at 1 DP, the
                // sum keeps 1 DP, the mean shows 2 DP and the SE shows 3 DP.
                meanColumn = new TableColumn { Label = "Mean", Value = "Mean", Visible = "ShowMean", Format = "VariablePlus1DP" };
                // The label takes the confidence level from the estimator at render time. Span 2
                // gives the interval two cells under one heading.
                meanCIColumn = new TableColumn { Label = "{MeanEstimator.CI.ConfidenceLevel} CI", Value = "MeanEstimator.CI", Visible = "ShowMeanCI", Format = "VariablePlus1DP", Span = 2 };
                // SE gets two extra places, one more than the mean, because it is usually a
                // smaller quantity than the mean.
                meanSEColumn = new TableColumn { Label = "Mean SE", Value = "SE.SE", Visible = "ShowMeanSE", Format = "VariablePlus2DP" };
            }

            /// <summary>
            /// Builds the remaining descriptive columns: geometric mean, harmonic mean, SD, CV and
            /// variance.
            /// </summary>
            internal void Part4()
            {
                // Geometric and harmonic means use the same format as the arithmetic mean, so all
                // three line up to the same number of decimals.
                geometricMeanColumn = new TableColumn { Label = "Geometric mean", Value = "GeometricMean", Visible = "ShowGeometricMean", Format = "VariablePlus1DP" };
                harmonicMeanColumn = new TableColumn { Label = "Harmonic mean", Value = "HarmonicMean", Visible = "ShowHarmonicMean", Format = "VariablePlus1DP" };
                sdColumn = new TableColumn { Label = "SD", Value = "SD", Visible = "ShowSD", Format = "VariablePlus1DP" };
                // CV is a ratio, so it uses a percent format with one decimal instead of the
                // variable's own format. For example, 0.1234 would be shown as 12.3%.
                cvColumn = new TableColumn { Label = "CV", Value = "CV", Visible = "ShowCV", Format = "PercentDP1" };
                // Variance is in squared units, but it still takes the variable-based format with
                // one extra decimal, like the SD.
                varianceColumn = new TableColumn { Label = "Variance", Value = "Variance", Visible = "ShowVariance", Format = "VariablePlus1DP" };
            }

        }

    }

}
