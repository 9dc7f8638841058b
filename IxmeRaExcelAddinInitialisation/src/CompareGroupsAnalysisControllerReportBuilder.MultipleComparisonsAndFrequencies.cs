/*
 * Builds the report-definition objects for the multiple-comparisons and frequencies parts of a
 * compare-groups report: columns, notes, tables, charts, crosstab cells and the sections that
 * group them. Each PartNN method only assigns builder fields, and later methods read those fields
 * into arrays and initialisers. So the methods must run in ascending order, and fields such as
 * _20606, _20608, _20538 and _20004 must already hold their objects before the methods that read
 * them. Five similar contrast tables are built, each in its own section gated by a Visible test on
 * Method; they are gathered with a mean-mean scatter chart into a Multiple Comparisons section
 * inside the AnalysisQuantitative root. The frequencies part pairs a frequency chart and an N
 * table with a contingency crosstab whose cells are turned on by Show flags and chi-squared
 * settings. Every Value, Visible and Selector is a path or expression string, and labels are
 * templates with {…} placeholders, so no data is evaluated here.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerReportBuilder
        {
            /// <summary>
            /// Starts the Steel-Dwass-Critchlow-Fligner contrast table with the interval column,
            /// its databar and all three p-value notes. Part61 reads every field assigned here, so
            /// it must run after this method.
            /// </summary>
            internal void Part60()
            {
                // Span 2 gives the interval two cells. The header is not fixed text: it takes both
                // the confidence level and the bounds from ParameterEstimate placeholders.
                _20610 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", 
                    Value = "Parameter.CI", 
                    Format = "VariablePlus1DP", 
                    Span = 2
                };
                // Draws Parameter.CI.Limits as a bar across two cells. Its StylesMapName, Selector
                // and SelectorAppliesWhen are exactly the same as on the p-value column, so the
                // bar and the p-value are styled from the same significance outcome. The condition
                // skips that styling when p is NaN or no significance level is specified.
                this._20612 = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar {
                    Value = "Parameter.CI.Limits", 
                    Span = 2, 
                    StylesMapName = "Significance", 
                    Selector = "HypothesisTest.IsSignificantContrast", 
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                // This is the first of the three p-value notes and the only one with no
                // SelectorIndex; it shows the interleaved H0/H1 hypotheses text.
                _20616 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                // SelectorIndex 1 holds the reject wording and the next note's index 0 holds the
                // do-not-reject wording. This lines the two notes up with the two outcomes of the
                // IsSignificantContrast selector on the p-value column.
                _20618 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 1
                };
                _20620 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 0
                };
            }

            /// <summary>
            /// Finishes the Steel-Dwass-Critchlow-Fligner table and section, then starts the
            /// Dunnett table with its Contrast and Mean difference columns. This needs _20606,
            /// _20608 and every field from Part60 to be set already. A field read before it is
            /// assigned goes into its array as null, because an array keeps the reference that is
            /// current when it is created.
            /// </summary>
            internal void Part61()
            {
                // Visible hides the column when there is no HypothesisTest. The Notes order
                // (hypotheses, reject, do not reject) is the same in every p-value column in this
                // file.
                this._20614 = new IxmeRa.Analyses.ReportDefinition.Table.Column { 
                Label = "p-value", 
                Value = "Test.p", 
                Visible = "HypothesisTest != null", 
                Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20616, _20618, _20620 }, 
                StylesMapName = "Significance", 
                Selector = "HypothesisTest.IsSignificantContrast", 
                SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                 };
                // Has five columns: _20606, _20608, interval, databar and p-value. There is no SE
                // column, unlike the Dunnett, Hsu and Scheffé tables. The table is bound to
                // Contrasts, and its Format is taken from the response quantity.
                _20604 = new IxmeRa.Analyses.ReportDefinition.Table { 
                Format = "Model.Y.Quantity.Format", 
                Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20606, _20608, _20610, _20612, _20614 }, 
                Value = "Contrasts"
                 };
                // Every per-method section shares the Value MultipleComparisons. They differ only
                // in label and in the Visible test on Method, here SteelDwassCritchlowFligner.
                _20602 = new IxmeRa.Analyses.ReportDefinition.Section { 
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20604 }, 
                    Label = "Steel-Dwass-Critchlow-Fligner all pairs comparisons", 
                    Value = "MultipleComparisons", 
                    Visible = "Method == SteelDwassCritchlowFligner"
                };
                // Start of the Dunnett table; Part63 places this column and the next one first and
                // second in its Columns array.
                _20626 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Contrast", 
                    Value = "Name"
                };
                _20628 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Mean difference", 
                    Value = "Parameter.Estimate", 
                    Format = "VariablePlus1DP"
                };
            }

            /// <summary>
            /// Middle of the Dunnett table: the interval, SE and databar columns and two of the
            /// three p-value notes. The third note and the p-value column follow in Part63.
            /// </summary>
            internal void Part62()
            {
                _20630 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", 
                    Value = "Parameter.CI", 
                    Format = "VariablePlus1DP", 
                    Span = 2
                };
                // SE uses VariablePlus2DP, while the estimate and interval columns use
                // VariablePlus1DP.
                _20632 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "SE", 
                    Value = "Parameter.SE", 
                    Format = "VariablePlus2DP"
                };
                this._20634 = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar {
                    Value = "Parameter.CI.Limits", 
                    Span = 2, 
                    StylesMapName = "Significance", 
                    Selector = "HypothesisTest.IsSignificantContrast", 
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                _20638 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                _20640 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 1
                };
            }

            /// <summary>
            /// Completes the Dunnett table from fields set in Part61, Part62 and here, and wraps it
            /// in a section gated on Method == Dunnett. It then starts the Steel table with its
            /// Contrast column.
            /// </summary>
            internal void Part63()
            {
                _20642 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 0
                };
                // The notes come from _20638 and _20640 (Part62) and _20642 just above. The filter
                // and significance styling match the other p-value columns.
                this._20636 = new IxmeRa.Analyses.ReportDefinition.Table.Column { 
                Label = "p-value", 
                Value = "Test.p", 
                Visible = "HypothesisTest != null", 
                Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20638, _20640, _20642 }, 
                StylesMapName = "Significance", 
                Selector = "HypothesisTest.IsSignificantContrast", 
                SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                 };
                // Has six columns: contrast, mean difference, interval, SE, databar and p-value.
                _20624 = new IxmeRa.Analyses.ReportDefinition.Table { 
                Format = "Model.Y.Quantity.Format", 
                Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20626, _20628, _20630, _20632, _20634, _20636 }, 
                Value = "Contrasts"
                 };
                _20622 = new IxmeRa.Analyses.ReportDefinition.Section { 
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20624 }, 
                    Label = "Dunnett against a control comparisons", 
                    Value = "MultipleComparisons", 
                    Visible = "Method == Dunnett"
                };
                _20648 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Contrast", 
                    Value = "Name"
                };
            }

            /// <summary>
            /// Builds the Steel table's estimate, interval and databar columns and two of its
            /// p-value notes; Part65 adds the rest.
            /// </summary>
            internal void Part64()
            {
                // Still reads Parameter.Estimate; only the label changes, naming a Hodges-Lehmann
                // location shift for this method.
                _20650 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Hodges-Lehmann location shift", 
                    Value = "Parameter.Estimate", 
                    Format = "VariablePlus1DP"
                };
                _20652 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", 
                    Value = "Parameter.CI", 
                    Format = "VariablePlus1DP", 
                    Span = 2
                };
                this._20654 = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar {
                    Value = "Parameter.CI.Limits", 
                    Span = 2, 
                    StylesMapName = "Significance", 
                    Selector = "HypothesisTest.IsSignificantContrast", 
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                _20658 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                _20660 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 1
                };
            }

            /// <summary>
            /// Completes the Steel table and its section, using _20648 from Part63 and the columns
            /// and notes from Part64. It then starts the Hsu table with its Contrast column.
            /// </summary>
            internal void Part65()
            {
                _20662 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 0
                };
                this._20656 = new IxmeRa.Analyses.ReportDefinition.Table.Column { 
                Label = "p-value", 
                Value = "Test.p", 
                Visible = "HypothesisTest != null", 
                Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20658, _20660, _20662 }, 
                StylesMapName = "Significance", 
                Selector = "HypothesisTest.IsSignificantContrast", 
                SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                 };
                // Has five columns and no SE column, like the Steel-Dwass-Critchlow-Fligner table.
                _20646 = new IxmeRa.Analyses.ReportDefinition.Table { 
                Format = "Model.Y.Quantity.Format", 
                Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20648, _20650, _20652, _20654, _20656 }, 
                Value = "Contrasts"
                 };
                _20644 = new IxmeRa.Analyses.ReportDefinition.Section { 
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20646 }, 
                    Label = "Steel against a control comparisons", 
                    Value = "MultipleComparisons", 
                    Visible = "Method == Steel"
                };
                _20668 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Contrast", 
                    Value = "Name"
                };
            }

            /// <summary>
            /// Builds the Hsu table's columns up to, but not including, the p-value column, which
            /// Part67 adds.
            /// </summary>
            internal void Part66()
            {
                // This column and the next both read Parameter.Estimate, and their Visible tests
                // on Best pick one of them. With Best set to Largest, only the "(largest)" header
                // shows.
                _20670 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Mean difference (largest)", 
                    Value = "Parameter.Estimate", 
                    Visible = "Best==Largest", 
                    Format = "VariablePlus1DP"
                };
                _20672 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Mean difference (smallest)", 
                    Value = "Parameter.Estimate", 
                    Visible = "Best==Smallest", 
                    Format = "VariablePlus1DP"
                };
                _20674 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", 
                    Value = "Parameter.CI", 
                    Format = "VariablePlus1DP", 
                    Span = 2
                };
                _20676 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "SE", 
                    Value = "Parameter.SE", 
                    Format = "VariablePlus2DP"
                };
                // Uses the same databar settings as the other four contrast tables.
                this._20678 = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar {
                    Value = "Parameter.CI.Limits", 
                    Span = 2, 
                    StylesMapName = "Significance", 
                    Selector = "HypothesisTest.IsSignificantContrast", 
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
            }

            /// <summary>
            /// Builds the Hsu p-value notes and column, then the Hsu table from _20668 (Part65) and
            /// the Part66 columns. The section that wraps this table is built in Part68.
            /// </summary>
            internal void Part67()
            {
                _20682 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                _20684 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 1
                };
                _20686 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 0
                };
                this._20680 = new IxmeRa.Analyses.ReportDefinition.Table.Column { 
                Label = "p-value", 
                Value = "Test.p", 
                Visible = "HypothesisTest != null", 
                Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20682, _20684, _20686 }, 
                StylesMapName = "Significance", 
                Selector = "HypothesisTest.IsSignificantContrast", 
                SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                 };
                // Has seven columns, the most of any table here, because of the two
                // direction-specific estimate columns.
                _20666 = new IxmeRa.Analyses.ReportDefinition.Table { 
                Format = "Model.Y.Quantity.Format", 
                Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20668, _20670, _20672, _20674, _20676, _20678, _20680 }, 
                Value = "Contrasts"
                 };
            }

            /// <summary>
            /// Wraps the Hsu table in its section gated on Method == Hsu. It then starts the
            /// Scheffé table with its contrast, mean difference, interval and SE columns.
            /// </summary>
            internal void Part68()
            {
                this._20664 = new IxmeRa.Analyses.ReportDefinition.Section {
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20666 }, 
                    Label = "Hsu with best comparisons", 
                    Value = "MultipleComparisons", 
                    Visible = "Method == Hsu"
                };
                _20692 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Contrast", 
                    Value = "Name"
                };
                _20694 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Mean difference", 
                    Value = "Parameter.Estimate", 
                    Format = "VariablePlus1DP"
                };
                _20696 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Simultaneous {ParameterEstimate.ConfidenceLevel} {ParameterEstimate.ConfidenceBounds}CI", 
                    Value = "Parameter.CI", 
                    Format = "VariablePlus1DP", 
                    Span = 2
                };
                _20698 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "SE", 
                    Value = "Parameter.SE", 
                    Format = "VariablePlus2DP"
                };
            }

            /// <summary>
            /// Builds the Scheffé databar, the p-value notes and the p-value column; Part70
            /// assembles the table.
            /// </summary>
            internal void Part69()
            {
                this._20700 = new IxmeRa.Analyses.ReportDefinition.Table.ColumnDatabar {
                    Value = "Parameter.CI.Limits", 
                    Span = 2, 
                    StylesMapName = "Significance", 
                    Selector = "HypothesisTest.IsSignificantContrast", 
                    SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                };
                _20704 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
                };
                _20706 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 1
                };
                _20708 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
                    SelectorIndex = 0
                };
                // The notes are the three just above, in the same order as every other p-value
                // column.
                this._20702 = new IxmeRa.Analyses.ReportDefinition.Table.Column { 
                Label = "p-value", 
                Value = "Test.p", 
                Visible = "HypothesisTest != null", 
                Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20704, _20706, _20708 }, 
                StylesMapName = "Significance", 
                Selector = "HypothesisTest.IsSignificantContrast", 
                SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified"
                 };
            }

            /// <summary>
            /// Completes the Scheffé table and section, then creates the three axes that Part71
            /// attaches to the scatter plot.
            /// </summary>
            internal void Part70()
            {
                _20690 = new IxmeRa.Analyses.ReportDefinition.Table { 
                Format = "Model.Y.Quantity.Format", 
                Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20692, _20694, _20696, _20698, _20700, _20702 }, 
                Value = "Contrasts"
                 };
                _20688 = new IxmeRa.Analyses.ReportDefinition.Section { 
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20690 }, 
                    Label = "Scheffé all comparisons", 
                    Value = "MultipleComparisons", 
                    Visible = "Method == Scheffe"
                };
                // The axes keep default settings. The plot in Part71 uses these same objects as
                // its X, left Y and right Y axes.
                _20716 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20718 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20720 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
            }

            /// <summary>
            /// Finishes the multiple-comparisons part: builds the mean-mean scatter chart, gathers
            /// all multiple-comparison blocks into one section, and places that section in the
            /// AnalysisQuantitative root. It must run after Part61, Part63, Part65, Part68 and
            /// Part70, which build the five per-method sections it lists.
            /// </summary>
            internal void Part71()
            {
                _20714 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot {
                    XAxis = _20716, 
                    YAxis = _20718, 
                    YAxisRight = _20720, 
                    Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Never, 
                    Value = "Plot"
                };
                // A fixed 300 by 300 cell that holds the single plot.
                _20712 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell {
                    Width = 300, 
                    Height = 300, 
                    Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _20714 }
                };
                // Visible is the constant expression "true", unlike the per-method sections, which
                // are gated on Method.
                _20710 = new IxmeRa.Analyses.ReportDefinition.Chart {
                    Root = _20712, 
                    Value = "MeanMeanScatterPlot", 
                    Visible = "true"
                };
                // Lists nine blocks: _20538, _20560 and _20580, then the
                // Steel-Dwass-Critchlow-Fligner, Dunnett, Steel, Hsu and Scheffé sections, then
                // the scatter chart. No Visible is set on this section itself.
                _20536 = new IxmeRa.Analyses.ReportDefinition.Section { 
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20538, _20560, _20580, _20602, _20622, _20644, _20664, _20688, _20710 }, 
                    Label = "Multiple Comparisons", 
                    Value = "MultipleComparisons"
                };
                // A root section with no Label. The Multiple Comparisons section is the last of
                // its six blocks, so all six blocks must already be built when this line runs.
                _20002 = new IxmeRa.Analyses.ReportDefinition.Section { 
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20004, _20084, _20098, _20174, _20264, _20536 }, 
                    Value = "AnalysisQuantitative"
                };
            }

            /// <summary>
            /// Starts the frequency chart with a new set of three axes and a plot set up like the
            /// scatter plot: Legend Never and Value Plot.
            /// </summary>
            internal void Part72()
            {
                _20732 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20734 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20736 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
                _20730 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot {
                    XAxis = _20732, 
                    YAxis = _20734, 
                    YAxisRight = _20736, 
                    Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Never, 
                    Value = "Plot"
                };
                // No Width is given; AspectRatio 2 and Height 240 size this cell, unlike the fixed
                // 300 by 300 scatter cell.
                _20728 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell {
                    AspectRatio = 2, 
                    Height = 240, 
                    Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[] { _20730 }
                };
            }

            /// <summary>
            /// Wraps the frequency cell in a chart, then builds the N table and the two additional
            /// values that the Part75 crosstab attaches.
            /// </summary>
            internal void Part73()
            {
                // Unlike the scatter chart, this chart sets no Visible expression.
                _20726 = new IxmeRa.Analyses.ReportDefinition.Chart {
                    Root = _20728, 
                    Value = "FrequencyPlot"
                };
                _20740 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "N", 
                    Value = "N"
                };
                // A landscape table with a single N column. It shows when ShowContingencyTable is
                // set or Proportions is present, which is wider than the contingency section's
                // ShowContingencyTable test alone.
                _20738 = new IxmeRa.Analyses.ReportDefinition.Table {
                    Orientation = IxmeRa.Analyses.ReportDefinition.Table.Orientations.Landscape, 
                    Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[] { _20740 }, 
                    Value = "Frequencies", 
                    Visible = "ShowContingencyTable or Proportions != null"
                };
                // The names Residuals and Expected match the first segment of the Residuals.N and
                // Expected.N cell values, linking those cells to the chi-squared test's residuals
                // and expected counts.
                _20746 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue {
                    Name = "Residuals", 
                    Value = "Proportions.ChiSquaredTest.Residuals"
                };
                _20748 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue {
                    Name = "Expected", 
                    Value = "Proportions.ChiSquaredTest.Expected"
                };
            }

            /// <summary>
            /// Creates five of the seven crosstab cells. Each has its own Visible flag, so any mix
            /// of counts, proportions and expected counts can be turned on.
            /// </summary>
            internal void Part74()
            {
                _20750 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell {
                    Value = "N", 
                    Format = "DP0", 
                    Visible = "ShowFrequency"
                };
                // Proportion of the grand total. The label joins the row quantity's full name with
                // the column quantity's name.
                _20752 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell {
                    Label = "P({Model.RowQuantity.FullName} and {Model.ColumnQuantity.Name})", 
                    Value = "ProportionOfTotal", 
                    Format = "RelativeFrequencyFormat", 
                    Visible = "ShowRelativeToTotal"
                };
                // Proportion within each row. showOnColumnTotal is false here, and the
                // column-proportion cell sets showOnRowTotal false, so each conditional proportion
                // is kept off the opposite margin.
                _20754 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell {
                    Label = "P({Model.ColumnQuantity.FullName} given {Model.RowQuantity.Name})", 
                    Value = "ProportionOfRow", 
                    showOnColumnTotal = false, 
                    Format = "RelativeFrequencyFormat", 
                    Visible = "ShowRelativeToRow"
                };
                // Proportion within each column. Its label mirrors the row-proportion cell with
                // the row and column quantities swapped.
                _20756 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell {
                    Label = "P({Model.RowQuantity.FullName} given {Model.ColumnQuantity.Name})", 
                    Value = "ProportionOfColumn", 
                    showOnRowTotal = false, 
                    Format = "RelativeFrequencyFormat", 
                    Visible = "ShowRelativeToColumn"
                };
                // Shown only when a chi-squared test exists and ShowExpected is set; the null
                // check comes first in the expression.
                _20758 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell {
                    Label = "Expected", 
                    Value = "Expected.N", 
                    Format = "DP0", 
                    Visible = "Proportions.ChiSquaredTest!=null and Proportions.HypothesisTest.ShowExpected"
                };
            }

            /// <summary>
            /// Adds the two residual cells and the row and column dimensions, then builds the
            /// crosstab from the Part73 additional values and the Part74 cells.
            /// </summary>
            internal void Part75()
            {
                // This cell and the next both read Residuals.N with DP1. The TestId test picks the
                // Pearson label for PearsonX2 and the deviance label for LikelihoodRatioX2, so
                // only the label differs between them.
                _20760 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell {
                    Label = "Pearson residual", 
                    Value = "Residuals.N", 
                    Format = "DP1", 
                    Visible = "Proportions.ChiSquaredTest!=null and Proportions.HypothesisTest.ShowResidual and Proportions.HypothesisTest.TestId==PearsonX2"
                };
                _20762 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell {
                    Label = "Deviance residual", 
                    Value = "Residuals.N", 
                    Format = "DP1", 
                    Visible = "Proportions.ChiSquaredTest!=null and Proportions.HypothesisTest.ShowResidual and Proportions.HypothesisTest.TestId==LikelihoodRatioX2"
                };
                // Row totals show only when ShowRowMarginal is set together with a cell kind that
                // can appear on them. ShowRelativeToColumn is left out, matching showOnRowTotal =
                // false on the column-proportion cell. The column dimension mirrors this with
                // ShowRelativeToRow.
                _20764 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension {
                    Levels = "RowTotals", 
                    TotalsVisible = "ShowRowMarginal and (ShowFrequency or ShowRelativeToTotal or ShowRelativeToRow)", 
                    Totals = "RowTotals", 
                    Label = "{Model.RowQuantity.FullName}"
                };
                _20766 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension {
                    Levels = "ColumnTotals", 
                    TotalsVisible = "ShowColumnMarginal and (ShowFrequency or ShowRelativeToTotal or ShowRelativeToColumn)", 
                    Totals = "ColumnTotals", 
                    Label = "{Model.ColumnQuantity.FullName}"
                };
                // The cells are listed in this order: count, total proportion, row proportion,
                // column proportion, expected, Pearson residual, deviance residual.
                _20744 = new IxmeRa.Analyses.ReportDefinition.Crosstab {
                    AdditionalValues = new IxmeRa.Analyses.ReportDefinition.AdditionalValue[] { _20746, _20748 }, 
                    Cells = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[] { _20750, _20752, _20754, _20756, _20758, _20760, _20762 }, 
                    Value = "ContingencyTable", 
                    Rows = _20764, 
                    Columns = _20766
                };
            }

            /// <summary>
            /// Wraps the crosstab and builds the Frequencies section, then starts the estimate and
            /// exact-interval columns for an odds ratio.
            /// </summary>
            internal void Part76()
            {
                // Has no Label or Value, only the ShowContingencyTable gate. So the crosstab stays
                // hidden when that flag is off, even if Proportions is present and the N table
                // shows.
                _20742 = new IxmeRa.Analyses.ReportDefinition.Section {
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20744 }, 
                    Visible = "ShowContingencyTable"
                };
                // The blocks are listed in this order: frequency chart, N table, contingency
                // section.
                _20724 = new IxmeRa.Analyses.ReportDefinition.Section { 
                    All = new IxmeRa.Analyses.ReportDefinition.Block[] { _20726, _20738, _20742 }, 
                    Label = "Frequencies", 
                    Value = "Frequencies"
                };
                // Formula text for the note; @sub@ and @/sub@ mark subscripted parts, filled from
                // YEvent and the two Comparison levels X0 and X1.
                _20778 = new IxmeRa.Analyses.ReportDefinition.Table.Note {
                    Text = "ψ = Φ@sub@{YEvent}|{Comparison.X0}@/sub@ / Φ@sub@{YEvent}|{Comparison.X1}@/sub@"
                };
                // The estimate and the interval both use DP3.
                _20776 = new IxmeRa.Analyses.ReportDefinition.Table.Column { 
                Label = "Conditional odds ratio", 
                Value = "Estimate", 
                Format = "DP3", 
                Notes = new IxmeRa.Analyses.ReportDefinition.Table.Note[] { _20778 }
                 };
                // Span 2 gives the interval two cells. The label reads ConfidenceLevel from CI and
                // ConfidenceBounds directly, not from ParameterEstimate as the contrast tables do.
                _20780 = new IxmeRa.Analyses.ReportDefinition.Table.Column {
                    Label = "Exact {CI.ConfidenceLevel} {ConfidenceBounds}CI", 
                    Value = "CI", 
                    Format = "DP3", 
                    Span = 2
                };
            }
        }
    }
}
