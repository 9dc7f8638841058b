/*
 * Builds part of a report definition tree for a fit-model analysis. It creates axes, plots, chart
 * cells, layouts, table rows and columns, notes, crosstabs and sections, and stores each one in a
 * field of the builder. The PartNN methods share only those fields: each one links objects that
 * earlier calls left in fields and creates a few more for later calls, so they must run in
 * ascending order, Part63 through Part84. Objects are built bottom-up, leaves before parents,
 * ending in sections that group tables and charts. Labels, values, formats and visibility
 * conditions are plain strings stored in the definition; none are evaluated here.
 */
using System;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.UI.Windows;
using IxmeRa.Services;
using System.IO.Compression;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
        private sealed partial class FitModelAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Finishes the plot for the leverage chart cell. Its X axis _50644 must already be
            /// set, because the initializer copies whatever the field holds at that moment, and a
            /// null field would leave the plot with a null XAxis. The last step creates _50654, the
            /// first axis of the next plot, which Part64 relies on.
            /// </summary>
            internal void Part63()
            {
                // Both Y axes keep default settings, unlike the merged, hidden axes built for the
                // matrix plot in Part68 and Part69.
                _50646 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _50648 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _50642 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot()
                {
                    XAxis = _50644,
                    YAxis = _50646,
                    YAxisRight = _50648
                };
                // The alias of this only names the owner; assigning _50640 through it is the same
                // as assigning the field directly.
                FitModelAnalysisControllerReportBuilder cellOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Value = "IndexLeveragePlot";
                // AspectRatio 2.5 is also set on the influence cell in Part64, so the two index
                // cells carry the same ratio.
                cell.AspectRatio = 2.5;
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
			_50642
		};
                cellOwner._50640 = cell;
                _50654 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Builds the influence index cell from _50654, created at the end of Part63. It then
            /// builds a flow layout holding three cells in this order: _50630, the leverage cell
            /// _50640 and the influence cell _50650. Every referenced field must be set first,
            /// since the array copies the references present at this moment and a field assigned
            /// later does not update it.
            /// </summary>
            internal void Part64()
            {
                _50656 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _50658 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _50652 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot()
                {
                    XAxis = _50654,
                    YAxis = _50656,
                    YAxisRight = _50658
                };
                FitModelAnalysisControllerReportBuilder cellOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Value = "IndexInfluencePlot";
                cell.AspectRatio = 2.5;
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
			_50652
		};
                cellOwner._50650 = cell;
                FitModelAnalysisControllerReportBuilder layoutOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout layout = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
                layout.BreakAt = 1;
                layout.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[] {
			_50630,
			_50640,
			_50650
		};
                layoutOwner._50628 = layout;
            }

            /// <summary>
            /// Wraps the flow layout _50628 from Part64 in a chart, then nests sections two deep.
            /// The Index Plot section holds only that chart, and the outliers section holds _50612
            /// followed by the Index Plot section. It then begins the Predict Y table with its row
            /// and first column, which Part67 assembles.
            /// </summary>
            internal void Part65()
            {
                _50626 = new IxmeRa.Analyses.ReportDefinition.Chart()
                {
                    Root = _50628
                };
                FitModelAnalysisControllerReportBuilder indexOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                // Label is set through a cast to Block, so the assignment goes to the property as
                // Block declares it even if Section declares a member of the same name. The same
                // cast sets Label, Value and Visible on sections, tables and charts throughout.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50626
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Index Plot";
                indexOwner._50624 = section;
                FitModelAnalysisControllerReportBuilder influenceOwner = this;
                // Reusing the local variable does not affect _50624, which already holds a
                // reference to the first Section; the new instance is a separate object.
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50612,
			_50624
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Outliers, Leverage, Influence";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Influence.InfluencePlot";
                influenceOwner._50610 = section;
                // The braces in {Xs} and in later labels are stored exactly as written; no
                // substitution happens in this builder.
                _50664 = new IxmeRa.Analyses.ReportDefinition.Table.Row()
                {
                    Title = "{Xs}"
                };
                _50666 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Mean",
                    Value = "PredictedMean.Y",
                    Format = "VariablePlus1DP"
                };
            }

            /// <summary>
            /// Creates the remaining five columns of the Predict Y table. Columns _50668 and _50670
            /// both read PredictedMean.CI. Their Visible strings differ only in the
            /// MeanComputationMethod test, StudentT for the plain CI and ScheffeF for the
            /// simultaneous one, so for any one method at most one of the two conditions can hold.
            /// </summary>
            internal void Part66()
            {
                // Every column in this file that reads a CI value has Span 2, while single-valued
                // columns such as Mean SE leave Span unset.
                _50668 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{MeanConfidenceLevel} Mean CI",
                    Value = "PredictedMean.CI",
                    Visible = "ShowMean and MeanConfidenceLevel.IsSpecified and MeanComputationMethod==StudentT",
                    Format = "VariablePlus1DP",
                    Span = 2
                };
                // The doubled escape puts a backslash followed by n in the label, not a newline
                // character; any line break it produces comes from whatever reads the label.
                _50670 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{MeanConfidenceLevel} simultaneous\\nMean CI",
                    Value = "PredictedMean.CI",
                    Visible = "ShowMean and MeanConfidenceLevel.IsSpecified and MeanComputationMethod==ScheffeF",
                    Format = "VariablePlus1DP",
                    Span = 2
                };
                // Mean SE uses VariablePlus2DP while the mean and its CI use VariablePlus1DP; the
                // SE columns of the probability inverse tables use the same VariablePlus2DP.
                _50672 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Mean SE",
                    Value = "PredictedMean.SE",
                    Visible = "ShowMean",
                    Format = "VariablePlus2DP"
                };
                // The PI column names IndividualConfidenceLevel, separate from the
                // MeanConfidenceLevel used by the two mean CI columns.
                _50674 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{IndividualConfidenceLevel} PI",
                    Value = "PredictedIndividual.CI",
                    Visible = "ShowIndividual and IndividualConfidenceLevel.IsSpecified",
                    Format = "VariablePlus1DP",
                    Span = 2
                };
                // This Visible string adds Weight==null to the ShowIndividual test, so it can be
                // false while the PI column's condition is true.
                _50676 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Individual SE",
                    Value = "PredictedIndividual.SE",
                    Visible = "ShowIndividual and Weight==null",
                    Format = "VariablePlus1DP"
                };
            }

            /// <summary>
            /// Assembles the Predict Y table from row _50664 and the six columns built in Part65
            /// and Part66, then wraps it in the PredictY section. It then starts the inverse
            /// prediction table with its ID, Y and predicted X columns, which Part68 completes. The
            /// columns array follows creation order.
            /// </summary>
            internal void Part67()
            {
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                // The table-level Format names Y.Quantity.Format, while each inverse prediction
                // table below names X.Quantity.Format.
                table.Format = "Y.Quantity.Format";
                table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
			_50664
		};
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50666,
			_50668,
			_50670,
			_50672,
			_50674,
			_50676
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "PredictedYs";
                tableOwner._50662 = table;
                FitModelAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50662
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Predict Y given X";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "PredictY";
                sectionOwner._50660 = section;
                // The ID column has a Value but no Label, like _50822 in the multi-probability
                // table.
                _50682 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Value = "ID"
                };
                _50684 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Y",
                    Value = "Y",
                    Format = "DP3"
                };
                // The same Label and Value pair, Predicted {InversePredictedName} reading
                // Prediction.X, recurs in both probability inverse tables of Part80 and Part81.
                _50686 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Predicted {InversePredictedName}",
                    Value = "Prediction.X",
                    Format = "VariablePlus1DP"
                };
            }

            /// <summary>
            /// Completes the inverse prediction table with its CI column and wraps it in the
            /// InversePrediction section. It then builds the AnalysisLinear section, which gathers
            /// ten sections in a fixed order ending with the outliers section from Part65, the
            /// PredictY section from Part67 and the section built here. It closes by creating the
            /// first hidden axis of the matrix plot used in Part69.
            /// </summary>
            internal void Part68()
            {
                // This label places {ConfidenceBounds} directly against CI with no space between
                // them, unlike the other CI labels in this file.
                _50688 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{PredictionConfidenceLevel} {ConfidenceBounds}CI",
                    Value = "Prediction.CI",
                    Visible = "PredictionConfidenceLevel.IsSpecified",
                    Format = "VariablePlus1DP",
                    Span = 2
                };
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Format = "X.Quantity.Format";
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50682,
			_50684,
			_50686,
			_50688
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "InversePredictions";
                tableOwner._50680 = table;
                FitModelAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50680
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Inverse Predict X given Y";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "InversePrediction";
                sectionOwner._50678 = section;
                FitModelAnalysisControllerReportBuilder analysisOwner = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                // All ten blocks must be set before this runs; a field still null at this point
                // becomes a null element of the array.
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50004,
			_50058,
			_50136,
			_50182,
			_50236,
			_50276,
			_50488,
			_50610,
			_50660,
			_50678
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "AnalysisLinear";
                analysisOwner._50002 = section;
                // The X and Y axes of the matrix plot both merge ScalingAndRange and are set to
                // Never visible, while its right Y axis keeps default settings.
                _50704 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis()
                {
                    Merge = IxmeRa.Analyses.ChartMergeAxisTypes.ScalingAndRange,
                    Visible = IxmeRa.Analyses.AxisVisibleState.Never
                };
            }

            /// <summary>
            /// Builds the matrix plot from the three axes, puts it in a single template cell, and
            /// places that cell in a grid layout bound to MatrixPlots. The grid takes one Cell
            /// rather than an array of cells, unlike the flow layout in Part64.
            /// </summary>
            internal void Part69()
            {
                _50706 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis()
                {
                    Merge = IxmeRa.Analyses.ChartMergeAxisTypes.ScalingAndRange,
                    Visible = IxmeRa.Analyses.AxisVisibleState.Never
                };
                _50708 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                // Legend is Always here, while the single plot built in Part70 uses Auto.
                _50702 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot()
                {
                    XAxis = _50704,
                    YAxis = _50706,
                    YAxisRight = _50708,
                    Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Always
                };
                FitModelAnalysisControllerReportBuilder cellOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
			_50702
		};
                cellOwner._50700 = cell;
                FitModelAnalysisControllerReportBuilder gridOwner = this;
                // The grid is cast to ChartCell to set Value, so the layout is itself a chart cell
                // and can serve as a chart Root, as Part70 uses it.
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout grid = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout()
                {
                    Axes = IxmeRa.Analyses.ReportDefinition.Chart.ShowAxes.Whole,
                    Cell = _50700
                };
                ((IxmeRa.Analyses.ReportDefinition.Chart.ChartCell)grid).Value = "MatrixPlots";
                gridOwner._50698 = grid;
            }

            /// <summary>
            /// Wraps the grid in a chart shown under !HasSinglePlot, then builds the axes and plot
            /// for the single-plot alternative, which Part71 places in a cell. The single plot's X
            /// and Y axes merge ScalingAndRange but, unlike the matrix axes, have no Visible
            /// setting.
            /// </summary>
            internal void Part70()
            {
                FitModelAnalysisControllerReportBuilder chartOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart()
                {
                    Root = _50698
                };
                ((IxmeRa.Analyses.ReportDefinition.Block)chart).Visible = "!HasSinglePlot";
                chartOwner._50696 = chart;
                _50716 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis()
                {
                    Merge = IxmeRa.Analyses.ChartMergeAxisTypes.ScalingAndRange
                };
                _50718 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis()
                {
                    Merge = IxmeRa.Analyses.ChartMergeAxisTypes.ScalingAndRange
                };
                _50720 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _50714 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot()
                {
                    XAxis = _50716,
                    YAxis = _50718,
                    YAxisRight = _50720,
                    Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Auto
                };
            }

            /// <summary>
            /// Puts the single plot in a cell and in a chart shown under HasSinglePlot. The
            /// Fit.ScatterPlot section holds both charts, and their Visible strings are negations
            /// of each other. It then starts a horizontal count table with N and the count for
            /// {Model.Y}={Label0}.
            /// </summary>
            internal void Part71()
            {
                FitModelAnalysisControllerReportBuilder cellOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart.ChartCell cell = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
                // This cell fixes Height at 240 instead of setting AspectRatio as the index cells
                // do.
                cell.Value = "Plot";
                cell.Height = 240;
                cell.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] {
			_50714
		};
                cellOwner._50712 = cell;
                FitModelAnalysisControllerReportBuilder chartOwner = this;
                IxmeRa.Analyses.ReportDefinition.Chart chart = new IxmeRa.Analyses.ReportDefinition.Chart()
                {
                    Root = _50712
                };
                ((IxmeRa.Analyses.ReportDefinition.Block)chart).Visible = "HasSinglePlot";
                chartOwner._50710 = chart;
                // The scatter plot section has a Value of Fit.ScatterPlot but no Label.
                FitModelAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50696,
			_50710
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Fit.ScatterPlot";
                sectionOwner._50694 = section;
                _50726 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "N",
                    Value = "N"
                };
                _50728 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{Model.Y}={Label0}",
                    Value = "NEvent0"
                };
            }

            /// <summary>
            /// Finishes the horizontal count table bound to Fit and shown under Fit != null. It
            /// then starts the per-variable summary table with its row format and its Variable and
            /// Mean columns.
            /// </summary>
            internal void Part72()
            {
                _50730 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{Model.Y}={Label1}",
                    Value = "NEvent1"
                };
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                // Horizontal orientation is set on every count, equation and fit table in this
                // file; the prediction, summary and parameter tables leave it unset.
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50726,
			_50728,
			_50730
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Fit";
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "Fit != null";
                tableOwner._50724 = table;
                // Here Format sits on the row and names Quantity.Format, instead of being set on
                // the table as in the prediction tables.
                _50734 = new IxmeRa.Analyses.ReportDefinition.Table.Row()
                {
                    Format = "Quantity.Format"
                };
                _50736 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Variable",
                    Value = "Quantity.FullName"
                };
                _50738 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Mean",
                    Value = "Summary.Mean",
                    Format = "VariablePlus1DP"
                };
            }

            /// <summary>
            /// Adds the SD, Minimum, Median and Maximum columns and assembles the Fit.ByVariable
            /// table from row _50734 and six columns. Minimum and Maximum use format Variable,
            /// while Mean, SD and Median use VariablePlus1DP.
            /// </summary>
            internal void Part73()
            {
                _50740 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "SD",
                    Value = "Summary.SD",
                    Format = "VariablePlus1DP"
                };
                _50742 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Minimum",
                    Value = "Summary.Minimum",
                    Format = "Variable"
                };
                _50744 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Median",
                    Value = "Summary.Median",
                    Format = "VariablePlus1DP"
                };
                _50746 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Maximum",
                    Value = "Summary.Maximum",
                    Format = "Variable"
                };
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[] {
			_50734
		};
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50736,
			_50738,
			_50740,
			_50742,
			_50744,
			_50746
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "Fit.ByVariable";
                tableOwner._50732 = table;
            }

            /// <summary>
            /// Groups the count table and the summary table into a section shown under
            /// Fit.ByVariable!=null. It then puts the scatter section _50694 and that section into
            /// an unlabelled section _50692. The N and event-count columns created next are new
            /// objects, distinct from those in _50724, so each count table has its own column
            /// instances.
            /// </summary>
            internal void Part74()
            {
                FitModelAnalysisControllerReportBuilder byVariableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50724,
			_50732
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Visible = "Fit.ByVariable!=null";
                byVariableOwner._50722 = section;
                FitModelAnalysisControllerReportBuilder fitOwner = this;
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50694,
			_50722
		};
                fitOwner._50692 = section;
                _50752 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "N",
                    Value = "N"
                };
                _50754 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{Model.Y}={Label0}",
                    Value = "NEvent0"
                };
                _50756 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{Model.Y}={Label1}",
                    Value = "NEvent1"
                };
            }

            /// <summary>
            /// Builds three horizontal tables for the fit estimates section. The first holds event
            /// counts and is shown under Fit != null and !Fit.ShowUnivariateDescriptives. The
            /// second is a one-column model equation table shown under ShowModelEquation. The third
            /// is a one-column table reading FitError, with no Visible condition. The single column
            /// in each of the last two has Span 7.
            /// </summary>
            internal void Part75()
            {
                FitModelAnalysisControllerReportBuilder countsOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50752,
			_50754,
			_50756
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "Fit != null and !Fit.ShowUnivariateDescriptives";
                countsOwner._50750 = table;
                _50760 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Equation",
                    Value = "ModelEquation",
                    Span = 7
                };
                FitModelAnalysisControllerReportBuilder equationOwner = this;
                // The local table is reassigned for each new table; the earlier instances stay
                // referenced by _50750 and _50758.
                table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50760
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ShowModelEquation";
                equationOwner._50758 = table;
                _50764 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Fit",
                    Value = "FitError",
                    Span = 7
                };
                FitModelAnalysisControllerReportBuilder fitErrorOwner = this;
                table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Horizontal;
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50764
		};
                fitErrorOwner._50762 = table;
            }

            /// <summary>
            /// Starts the parameter estimate table with four columns: Parameter, Estimate with its
            /// footnote, the Wald CI and SE.
            /// </summary>
            internal void Part76()
            {
                _50768 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Parameter",
                    Value = "Name"
                };
                // The note text wraps {Model.Y}={YEvent} in @sub@ and @/sub@ markers, stored as
                // written, and its Visible string is FitType!=Probit.
                _50772 = new IxmeRa.Analyses.ReportDefinition.Table.Note()
                {
                    Text = "β = log OR@sub@({Model.Y}={YEvent})@/sub@",
                    Visible = "FitType!=Probit"
                };
                // The note must exist before the column's Notes array is built, which is why
                // _50772 is created first.
                FitModelAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "Estimate";
                column.Value = "Estimate.Estimate";
                column.Format = "SF4";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
			_50772
		};
                columnOwner._50770 = column;
                _50774 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Wald {ParameterConfidenceLevel} CI",
                    Value = "Estimate.CI",
                    Visible = "ParameterConfidenceLevel.IsSpecified",
                    Format = "SF4",
                    Span = 2
                };
                // SE uses SF5, where the estimate and its CI use SF4.
                _50776 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "SE",
                    Value = "Estimate.SE",
                    Format = "SF5"
                };
            }

            /// <summary>
            /// Builds the Wald Z column and the p-value column with three notes: the hypotheses, a
            /// reject message with SelectorIndex 1 and a do-not-reject message with SelectorIndex
            /// 0. The column names HypothesisTest.IsSignificant as its Selector and uses the
            /// Significance styles map. SelectorAppliesWhen requires a p-value that is not NaN and
            /// a specified significance level.
            /// </summary>
            internal void Part77()
            {
                _50778 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Wald Z",
                    Value = "Test.Z",
                    Format = "DP2"
                };
                // The hypotheses note has no SelectorIndex, unlike the two notes that follow.
                _50782 = new IxmeRa.Analyses.ReportDefinition.Table.Note()
                {
                    Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                _50784 = new IxmeRa.Analyses.ReportDefinition.Table.Note()
                {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 1
                };
                _50786 = new IxmeRa.Analyses.ReportDefinition.Table.Note()
                {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.",
                    SelectorIndex = 0
                };
                FitModelAnalysisControllerReportBuilder columnOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Column column = new IxmeRa.Analyses.ReportDefinition.Table.Column();
                column.Label = "p-value";
                column.Value = "Test.p";
                column.Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] {
			_50782,
			_50784,
			_50786
		};
                column.StylesMapName = "Significance";
                column.Selector = "HypothesisTest.IsSignificant";
                column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
                columnOwner._50780 = column;
            }

            /// <summary>
            /// Assembles the parameter estimate table from the six columns of Part76 and Part77,
            /// shown under ShowParameterEstimates. It then builds the covariance crosstab from one
            /// SF4 cell format and two dimensions whose levels both come from Model.PredictorNames.
            /// </summary>
            internal void Part78()
            {
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50768,
			_50770,
			_50774,
			_50776,
			_50778,
			_50780
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "ParameterEstimates";
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "ShowParameterEstimates";
                tableOwner._50766 = table;
                _50792 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell()
                {
                    Format = "SF4"
                };
                // Rows and columns get two separate Dimension objects with the same Levels string,
                // so each axis of the crosstab has its own instance.
                _50794 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension()
                {
                    Levels = "Model.PredictorNames"
                };
                _50796 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension()
                {
                    Levels = "Model.PredictorNames"
                };
                FitModelAnalysisControllerReportBuilder crosstabOwner = this;
                IxmeRa.Analyses.ReportDefinition.Crosstab crosstab = new IxmeRa.Analyses.ReportDefinition.Crosstab();
                crosstab.Cells = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[] {
			_50792
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)crosstab).Value = "CovarianceMatrix";
                crosstab.Rows = _50794;
                crosstab.Columns = _50796;
                crosstabOwner._50790 = crosstab;
            }

            /// <summary>
            /// Wraps the crosstab in the Covariance of Estimates section, then gathers the fit
            /// estimates section in this order: counts, equation, fit, parameter estimates and
            /// covariance. It then starts the odds ratio table with a merged Effect column.
            /// </summary>
            internal void Part79()
            {
                FitModelAnalysisControllerReportBuilder covarianceOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50790
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Covariance of Estimates";
                covarianceOwner._50788 = section;
                FitModelAnalysisControllerReportBuilder estimatesOwner = this;
                // The braces in the label Fit {FitTypeName} are stored as written, like every
                // other templated label here.
                section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50750,
			_50758,
			_50762,
			_50766,
			_50788
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Fit {FitTypeName}";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "Fit.FitEstimates";
                estimatesOwner._50748 = section;
                // Effect sets Span 2 and Merge true while reading a single Name value.
                _50802 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Effect",
                    Value = "Name",
                    Span = 2,
                    Merge = true
                };
                _50804 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Odds ratio",
                    Value = "Estimate",
                    Format = "SF4"
                };
                _50806 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Wald {OddsRatioConfidenceLevel} CI",
                    Value = "CI",
                    Visible = "OddsRatioConfidenceLevel.IsSpecified",
                    Format = "SF4",
                    Span = 2
                };
            }

            /// <summary>
            /// Assembles the odds ratio table and its section. It then starts the
            /// single-probability inverse prediction table with Probability at DP2, the predicted X
            /// and its CI.
            /// </summary>
            internal void Part80()
            {
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50802,
			_50804,
			_50806
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "OddsRatioEstimates";
                tableOwner._50800 = table;
                FitModelAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50800
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Odds ratios";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "OddsRatios";
                sectionOwner._50798 = section;
                _50812 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Probability",
                    Value = "Probability",
                    Format = "DP2"
                };
                _50814 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Predicted {InversePredictedName}",
                    Value = "Prediction.X",
                    Format = "VariablePlus1DP"
                };
                _50816 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{PredictionConfidenceLevel} CI",
                    Value = "Prediction.CI",
                    Visible = "PredictionConfidenceLevel.IsSpecified",
                    Format = "VariablePlus1DP",
                    Span = 2
                };
            }

            /// <summary>
            /// Adds the SE column, shown under !IsBackTransformed, and assembles the table shown
            /// under !HasMultipleInverseProbabilities. It then starts the multi-probability
            /// counterpart with an ID column, Probability at DP3 and the predicted X.
            /// </summary>
            internal void Part81()
            {
                _50818 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "SE",
                    Value = "Prediction.SE",
                    Visible = "!IsBackTransformed",
                    Format = "VariablePlus2DP"
                };
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Format = "X.Quantity.Format";
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50812,
			_50814,
			_50816,
			_50818
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "InversePredictions";
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "!HasMultipleInverseProbabilities";
                tableOwner._50810 = table;
                // The multi-probability table differs from _50810 by this leading ID column and by
                // the DP3 format on Probability.
                _50822 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Value = "ID"
                };
                _50824 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Probability",
                    Value = "Probability",
                    Format = "DP3"
                };
                _50826 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Predicted {InversePredictedName}",
                    Value = "Prediction.X",
                    Format = "VariablePlus1DP"
                };
            }

            /// <summary>
            /// Finishes the multi-probability table, shown under HasMultipleInverseProbabilities,
            /// and puts both inverse prediction tables in one section; their Visible strings are
            /// negations of each other. Both tables bind Value to InversePredictions, as the linear
            /// table in Part68 does. It ends by creating the ModelTest additional value for the row
            /// built in Part83.
            /// </summary>
            internal void Part82()
            {
                _50828 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "{PredictionConfidenceLevel} CI",
                    Value = "Prediction.CI",
                    Visible = "PredictionConfidenceLevel.IsSpecified",
                    Format = "VariablePlus1DP",
                    Span = 2
                };
                // This SE column repeats _50818 as a separate instance rather than sharing one
                // object between the two tables.
                _50830 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "SE",
                    Value = "Prediction.SE",
                    Visible = "!IsBackTransformed",
                    Format = "VariablePlus2DP"
                };
                FitModelAnalysisControllerReportBuilder tableOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table table = new IxmeRa.Analyses.ReportDefinition.Table();
                table.Format = "X.Quantity.Format";
                table.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] {
			_50822,
			_50824,
			_50826,
			_50828,
			_50830
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Value = "InversePredictions";
                ((IxmeRa.Analyses.ReportDefinition.Block)table).Visible = "HasMultipleInverseProbabilities";
                tableOwner._50820 = table;
                FitModelAnalysisControllerReportBuilder sectionOwner = this;
                IxmeRa.Analyses.ReportDefinition.Section section = new IxmeRa.Analyses.ReportDefinition.Section();
                section.All = new IxmeRa.Analyses.ReportDefinition.Block[] {
			_50810,
			_50820
		};
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Label = "Predict X given Probability";
                ((IxmeRa.Analyses.ReportDefinition.Block)section).Value = "InversePrediction";
                sectionOwner._50808 = section;
                // The Name ModelTest is the prefix that the X² columns in Part84 use in their
                // Value string, ModelTest.X2.
                _50840 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue()
                {
                    Name = "ModelTest",
                    Value = "Test"
                };
            }

            /// <summary>
            /// Builds the Difference row carrying the ModelTest additional value, the FullModel and
            /// ReducedModel rows, and the Source and -log Likelihood columns. None of these are
            /// joined into a table in this method; they stay in fields.
            /// </summary>
            internal void Part83()
            {
                FitModelAnalysisControllerReportBuilder rowOwner = this;
                IxmeRa.Analyses.ReportDefinition.Table.Row row = new IxmeRa.Analyses.ReportDefinition.Table.Row();
                row.Value = "Difference";
                row.AdditionalValues = new IxmeRa.Analyses.ReportDefinition.AdditionalValue[] {
			_50840
		};
                rowOwner._50838 = row;
                _50842 = new IxmeRa.Analyses.ReportDefinition.Table.Row()
                {
                    Value = "FullModel"
                };
                _50844 = new IxmeRa.Analyses.ReportDefinition.Table.Row()
                {
                    Value = "ReducedModel"
                };
                _50846 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Source",
                    Value = "Name"
                };
                _50848 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "-log Likelihood",
                    Value = "LogLikelihood",
                    Format = "SF5"
                };
            }

            /// <summary>
            /// Adds DF and two X² columns that both read ModelTest.X2 and differ only by label and
            /// Visible, TestId==LikelihoodRatioX2 or TestId==WaldX2. It also creates the hypotheses
            /// note and the reject note with SelectorIndex 1; neither note is attached to a column
            /// in this method.
            /// </summary>
            internal void Part84()
            {
                _50850 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "DF",
                    Value = "DF"
                };
                _50852 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Likelihood ratio\\nX² statistic",
                    Value = "ModelTest.X2",
                    Visible = "TestId==LikelihoodRatioX2",
                    Format = "DP2"
                };
                _50854 = new IxmeRa.Analyses.ReportDefinition.Table.Column()
                {
                    Label = "Wald\\nX² statistic",
                    Value = "ModelTest.X2",
                    Visible = "TestId==WaldX2",
                    Format = "DP2"
                };
                // Unlike the p-value notes in Part77, these texts name Hypotheses and
                // SignificanceLevel without the HypothesisTest prefix.
                _50858 = new IxmeRa.Analyses.ReportDefinition.Table.Note()
                {
                    Text = "{Hypotheses.H0H1Interleaved}"
                };
                _50860 = new IxmeRa.Analyses.ReportDefinition.Table.Note()
                {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.",
                    SelectorIndex = 1
                };
            }
        }
    }
}
