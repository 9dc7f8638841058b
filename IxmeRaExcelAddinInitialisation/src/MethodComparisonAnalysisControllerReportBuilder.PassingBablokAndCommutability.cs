/*
 * Builds one stretch of a report definition tree from notes, columns, rows, axes, plots, chart
 * cells, tables and sections. It covers the Weighted Deming and Passing-Bablok fits, residual and
 * CUSUM charts, a Linearity section, the Fit Y on X section that gathers them, and the
 * commutability, predicted Y and t-test tables. Each Part method stores new objects in numbered
 * fields of the builder, and later methods place those fields into their parents' arrays. An array
 * keeps each reference as it is when built, so the methods must run in ascending order. For
 * example, Part43 sets _80424 before Part44 puts it in a section.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class MethodComparisonAnalysisControllerReportBuilder {
		    /// <summary>
		    /// Finishes the parameter estimate table: the three hypothesis-test notes, the p-value
		    /// column that carries them, and a table of two rows and six columns ending in that
		    /// column. The arrays take each field's current value, so every field named here must
		    /// already be assigned or its slot is null. Part44 then reads _80424.
		    /// </summary>
		    internal void Part43() {
		        // The first note has no SelectorIndex, the reject note uses 1 and the
		        // do-not-reject note uses 0. This lines up with the Selector
		        // HypothesisTest.IsSignificant being true or false.
		        _80442 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
		        };
		        _80444 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
		            SelectorIndex = 1
		        };
		        _80446 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
		            SelectorIndex = 0
		        };
		        // columnOwner is just this, so the assignment below sets the builder's own _80440
		        // field.
		        MethodComparisonAnalysisControllerReportBuilder columnOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "p-value";
		        column.Value = "Test.p";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80442, _80444, _80446};
		        column.StylesMapName = "Significance";
		        column.Selector = "HypothesisTest.IsSignificant";
		        // The rule reads the p-value as Test.p, the same path as Value, so renaming one
		        // means renaming the other.
		        column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
		        columnOwner._80440 = column;
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        // _80440 was set a few lines above, so the last column slot is filled. The two
		        // rows and the other five columns come from fields that must be filled before this
		        // method runs.
		        table.Rows = new Analyses.ReportDefinition.Table.Row[]{_80426, _80428};
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80430, _80432, _80434, _80436, _80438, _80440};
		        // Same ShowParameterEstimates rule as the Passing-Bablok estimate table built in
		        // Part46.
		        table.Visible = "ShowParameterEstimates";
		        tableOwner._80424 = table;
		    }
		    /// <summary>
		    /// Closes the Weighted Deming section and starts the Passing-Bablok one. It builds a
		    /// one-column horizontal table for the weighted Sy.x value and a section of four blocks
		    /// that includes _80424 from Part43. It also builds a one-column equation table, stored
		    /// in _80454 for Part46.
		    /// </summary>
		    internal void Part44() {
		        _80450 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Weighted Sy.x (vertical)", 
		            Value = "Fit.Syx", 
		            Format = "VariablePlus1DP"
		        };
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        table.Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal;
		        // The table-level Format is an expression path to the Y values' quantity format,
		        // while the Fit.Syx column adds its own VariablePlus1DP format name.
		        table.Format = "ParentModel.YValues.Quantity.Format";
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80450};
		        tableOwner._80448 = table;
		        MethodComparisonAnalysisControllerReportBuilder sectionOwner = this;
		        Analyses.ReportDefinition.Section section = new Analyses.ReportDefinition.Section();
		        // Part43 must run first, or the third slot holds null, since the array copies
		        // _80424 now; the Sy.x table _80448 set above is last.
		        section.All = new Analyses.ReportDefinition.Block[]{_80416, _80420, _80424, _80448};
		        section.Label = "Weighted Deming fit";
		        // Value applies as FitModel.DemingFit to Fit and Visible narrows it to
		        // FitType==WeightedDeming; the Passing-Bablok section in Part46 sets no Visible
		        // rule.
		        section.Value = "Fit as FitModel.DemingFit";
		        section.Visible = "FitType==WeightedDeming";
		        sectionOwner._80414 = section;
		        _80456 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Equation", 
		            Value = "ModelEquation", 
		            Span = 7
		        };
		        MethodComparisonAnalysisControllerReportBuilder equationTableOwner = this;
		        // The local variable is pointed at a new object; _80448 still refers to the
		        // previous table, so this does not change it.
		        table = new Analyses.ReportDefinition.Table();
		        table.Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal;
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80456};
		        equationTableOwner._80454 = table;
		    }
		    /// <summary>
		    /// Creates the Intercept and Slope rows and three columns for the Passing-Bablok
		    /// estimate table; Part46 assembles the table once the bootstrap column exists.
		    /// </summary>
		    internal void Part45() {
		        _80460 = new Analyses.ReportDefinition.Table.Row() {
		            Label = "Intercept", 
		            Value = "Intercept"
		        };
		        _80462 = new Analyses.ReportDefinition.Table.Row() {
		            Label = "Slope", 
		            Value = "Slope"
		        };
		        _80464 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Parameter", 
		            Value = "RowLabel"
		        };
		        _80466 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Estimate", 
		            Value = "Estimate.Estimate", 
		            Format = "SF4"
		        };
		        // This column reads Estimate.CI for Theoretical computation, and the bootstrap
		        // column in Part46 reads the same path for Bootstrap. The two Visible rules
		        // compare ComputationMethod with different values, so they never both hold.
		        _80468 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{ParameterConfidenceLevel} CI", 
		            Value = "Estimate.CI", 
		            Visible = "ParameterConfidenceLevel.IsSpecified and ComputationMethod==Theoretical", 
		            Format = "SF4", 
		            Span = 2
		        };
		    }
		    /// <summary>
		    /// Builds the bootstrap CI column with its replication-count note and the
		    /// Passing-Bablok estimate table. It then builds the Passing-Bablok section, which
		    /// pairs that table with the equation table from Part44. It ends by creating the first
		    /// residual-plot axis, which Part47 reads.
		    /// </summary>
		    internal void Part46() {
		        _80472 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "CI based on {BootstrapReplications} bootstrap samples."
		        };
		        MethodComparisonAnalysisControllerReportBuilder columnOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "Bootstrap {ParameterConfidenceLevel} CI";
		        column.Value = "Estimate.CI";
		        column.Visible = "ParameterConfidenceLevel.IsSpecified and ComputationMethod==Bootstrap";
		        column.Format = "SF4";
		        column.Span = 2;
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80472};
		        columnOwner._80470 = column;
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        // Rows and the first three columns come from Part45 and the fourth is _80470,
		        // assigned just above.
		        table.Rows = new Analyses.ReportDefinition.Table.Row[]{_80460, _80462};
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80464, _80466, _80468, _80470};
		        table.Visible = "ShowParameterEstimates";
		        tableOwner._80458 = table;
		        MethodComparisonAnalysisControllerReportBuilder sectionOwner = this;
		        Analyses.ReportDefinition.Section section = new Analyses.ReportDefinition.Section();
		        section.All = new Analyses.ReportDefinition.Block[]{_80454, _80458};
		        section.Label = "Passing-Bablok fit";
		        // Only the Value expression names FitModel.PassingBablokFit; unlike the Weighted
		        // Deming section, no Visible rule is set.
		        section.Value = "Fit as FitModel.PassingBablokFit";
		        sectionOwner._80452 = section;
		        // Part47 uses this axis as XAxis of the residual plot, so Part46 must run before
		        // it.
		        _80484 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		    }
		    /// <summary>
		    /// Builds the residual plot on three default axes and wraps it in a chart cell 200
		    /// high. It also prepares the first hidden axis of the histogram plot for Part48.
		    /// </summary>
		    internal void Part47() {
		        _80486 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		        _80488 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		        _80482 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {
		            XAxis = _80484, 
		            YAxis = _80486, 
		            YAxisRight = _80488
		        };
		        MethodComparisonAnalysisControllerReportBuilder cellOwner = this;
		        Analyses.ReportDefinition.Chart.ChartCell cell = new Analyses.ReportDefinition.Chart.ChartCell();
		        cell.Value = "ResidualPlot.Plot";
		        // Height 200 matches the histogram cell in Part48, which shares one list layout
		        // with this cell.
		        cell.Height = 200;
		        cell.Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_80482};
		        cellOwner._80480 = cell;
		        // Visible is AxisVisibleState.None here and on _80496 in Part48, while the right Y
		        // axis _80498 keeps its default.
		        _80494 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {
		            Visible = Analyses.AxisVisibleState.None
		        };
		    }
		    /// <summary>
		    /// Builds the histogram plot and its chart cell, then a list layout holding the
		    /// residual cell from Part47 followed by this cell. The layout is stored in _80478 for
		    /// the chart created in Part49.
		    /// </summary>
		    internal void Part48() {
		        _80496 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis() {
		            Visible = Analyses.AxisVisibleState.None
		        };
		        _80498 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		        _80492 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {
		            XAxis = _80494, 
		            YAxis = _80496, 
		            YAxisRight = _80498, 
		            Orientation = Statistics.Orientation.Horizontal
		        };
		        MethodComparisonAnalysisControllerReportBuilder cellOwner = this;
		        Analyses.ReportDefinition.Chart.ChartCell cell = new Analyses.ReportDefinition.Chart.ChartCell();
		        cell.Value = "Histogram.Plot";
		        // Only this cell sets a Width; both cells in the layout are 200 high.
		        cell.Width = 100;
		        cell.Height = 200;
		        cell.Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_80492};
		        cellOwner._80490 = cell;
		        MethodComparisonAnalysisControllerReportBuilder layoutOwner = this;
		        Analyses.ReportDefinition.Chart.ChartCellListLayout layout = new Analyses.ReportDefinition.Chart.ChartCellListLayout();
		        layout.Cells = new Analyses.ReportDefinition.Chart.ChartCell[]{_80480, _80490};
		        layoutOwner._80478 = layout;
		    }
		    /// <summary>
		    /// Wraps the layout from Part48 in a chart and a Residuals section stored in _80474. It
		    /// then creates the three default axes that Part50 places in the CUSUM plot.
		    /// </summary>
		    internal void Part49() {
		        _80476 = new Analyses.ReportDefinition.Chart() {
		            Root = _80478
		        };
		        MethodComparisonAnalysisControllerReportBuilder sectionOwner = this;
		        Analyses.ReportDefinition.Section section = new Analyses.ReportDefinition.Section();
		        section.All = new Analyses.ReportDefinition.Block[]{_80476};
		        section.Label = "Residuals";
		        section.Value = "Residuals";
		        sectionOwner._80474 = section;
		        _80508 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		        _80510 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		        _80512 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
		    }
		    /// <summary>
		    /// Builds the CUSUM plot, a chart cell 75 high and the chart _80502 around it. It then
		    /// starts the notes for the CUSUM test p-value, which Part51 completes.
		    /// </summary>
		    internal void Part50() {
		        _80506 = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot() {
		            XAxis = _80508, 
		            YAxis = _80510, 
		            YAxisRight = _80512
		        };
		        MethodComparisonAnalysisControllerReportBuilder cellOwner = this;
		        Analyses.ReportDefinition.Chart.ChartCell cell = new Analyses.ReportDefinition.Chart.ChartCell();
		        cell.Value = "CusumPlot.Plot";
		        cell.Height = 75;
		        cell.Plots = new Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]{_80506};
		        cellOwner._80504 = cell;
		        _80502 = new Analyses.ReportDefinition.Chart() {
		            Root = _80504
		        };
		        // These notes name Hypotheses and SignificanceLevel without the HypothesisTest.
		        // prefix used in Part43. Their column sits in a table whose Value is Test, inside
		        // a section whose Value is HypothesisTest.
		        _80520 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "{Hypotheses.H0H1Interleaved}"
		        };
		        _80522 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", 
		            SelectorIndex = 1
		        };
		    }
		    /// <summary>
		    /// Builds the CUSUM test p-value column, a horizontal one-column table and the
		    /// Kolmogorov-Smirnov CUSUM test section. It then builds the Linearity section from the
		    /// chart of Part50 and that test section. _80514 is assigned before the Linearity array
		    /// is built, so no slot is null, and _80500 then feeds Part52.
		    /// </summary>
		    internal void Part51() {
		        _80524 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", 
		            SelectorIndex = 0
		        };
		        MethodComparisonAnalysisControllerReportBuilder columnOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "p-value";
		        // The paths p, IsSignificant and p.IsNaN drop the Test. and HypothesisTest.
		        // prefixes that Part43 uses. Keep them in step with the table and section Value
		        // settings below.
		        column.Value = "p";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80520, _80522, _80524};
		        column.StylesMapName = "Significance";
		        column.Selector = "IsSignificant";
		        column.SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified";
		        columnOwner._80518 = column;
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        table.Orientation = Analyses.ReportDefinition.Table.Orientations.Horizontal;
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80518};
		        table.Value = "Test";
		        tableOwner._80516 = table;
		        MethodComparisonAnalysisControllerReportBuilder testSectionOwner = this;
		        Analyses.ReportDefinition.Section section = new Analyses.ReportDefinition.Section();
		        section.All = new Analyses.ReportDefinition.Block[]{_80516};
		        section.Label = "Kolmogorov-Smirnov CUSUM test";
		        section.Value = "HypothesisTest";
		        testSectionOwner._80514 = section;
		        MethodComparisonAnalysisControllerReportBuilder linearitySectionOwner = this;
		        // The local is reused for a new object; _80514 still refers to the test section
		        // built above.
		        section = new Analyses.ReportDefinition.Section();
		        section.All = new Analyses.ReportDefinition.Block[]{_80502, _80514};
		        section.Label = "Linearity";
		        section.Value = "Linearity";
		        linearitySectionOwner._80500 = section;
		    }
		    /// <summary>
		    /// Assembles the Fit Y on X section from seven blocks, then begins the commutability
		    /// table with its ID, X and Y columns. Part53 and Part54 finish that table.
		    /// </summary>
		    internal void Part52() {
		        MethodComparisonAnalysisControllerReportBuilder sectionOwner = this;
		        Analyses.ReportDefinition.Section section = new Analyses.ReportDefinition.Section();
		        // Four blocks come from Part44 (Weighted Deming), Part46 (Passing-Bablok), Part49
		        // (Residuals) and Part51 (Linearity). All seven fields must be set before this
		        // line, since the array stores the references as they are now.
		        section.All = new Analyses.ReportDefinition.Block[]{_80306, _80340, _80374, _80414, _80452, _80474, _80500};
		        section.Label = "Fit Y on X";
		        section.Value = "YonXFit";
		        sectionOwner._80304 = section;
		        // The label is a braced placeholder like those in the note texts, not fixed
		        // wording.
		        _80530 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{LabelBy.Quantity.Name}", 
		            Value = "ID"
		        };
		        _80532 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "X", 
		            Value = "X", 
		            Format = "Variable"
		        };
		        // Only an index-1 note is given here, with no index-0 entry of the kind the
		        // p-value columns carry.
		        _80536 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Not commutable.", 
		            Symbol = "*", 
		            SelectorIndex = 1
		        };
		        MethodComparisonAnalysisControllerReportBuilder columnOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "Y";
		        column.Value = "Y";
		        column.Format = "Variable";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80536};
		        column.StylesMapName = "Significance";
		        // A Y value gets the "*" note when it is not commutable, which selects index 1.
		        column.Selector = "!IsCommutable";
		        columnOwner._80534 = column;
		    }
		    /// <summary>
		    /// Adds the Y predicted column, two prediction interval columns and the difference
		    /// column with its not-commutable note, all for the table Part54 assembles.
		    /// </summary>
		    internal void Part53() {
		        _80538 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Y predicted", 
		            Value = "YPredicted", 
		            Format = "Variable"
		        };
		        // This column and the familywise one below both read PI with Span 2. Their Visible
		        // rules differ only in SimultaneousPredictionInterval being false or true, so the
		        // two rules cannot both hold.
		        _80540 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{PredictionConfidenceLevel} PI", 
		            Value = "PI", 
		            Visible = "IsCommutabilityPI and !SimultaneousPredictionInterval", 
		            Format = "VariablePlus1DP", 
		            Span = 2
		        };
		        _80542 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{PredictionConfidenceLevel} familywise PI", 
		            Value = "PI", 
		            Visible = "IsCommutabilityPI and SimultaneousPredictionInterval", 
		            Format = "VariablePlus1DP", 
		            Span = 2
		        };
		        _80546 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Not commutable. Allowable difference exceeded.", 
		            Symbol = "*", 
		            SelectorIndex = 1
		        };
		        MethodComparisonAnalysisControllerReportBuilder columnOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        // The \\n in the C# literal is an escaped backslash, so the label holds a
		        // backslash followed by n, not a newline character; later labels use the same
		        // form.
		        column.Label = "Difference\\n(Y - Y predicted)";
		        column.Value = "Value";
		        // The Allowable difference column in Part54 uses the same
		        // IsAllowableDifferenceAroundFit rule, so the difference and its limit depend on
		        // one switch.
		        column.Visible = "IsAllowableDifferenceAroundFit";
		        column.Format = "VariablePlus1DP";
		        // CellFormat names a Format expression for each cell, beside the column's own
		        // VariablePlus1DP format name.
		        column.CellFormat = "Format";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80546};
		        column.StylesMapName = "Significance";
		        column.Selector = "IsAllowableDifferenceExceeded";
		        columnOwner._80544 = column;
		    }
		    /// <summary>
		    /// Finishes the commutability table with an Allowable difference column and wraps it in
		    /// a Commutability section. It then starts the PredictedYs row and the Level column
		    /// used in Part55.
		    /// </summary>
		    internal void Part54() {
		        _80548 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Allowable difference", 
		            Prefix = "±", 
		            Value = "AllowableValue", 
		            Visible = "IsAllowableDifferenceAroundFit", 
		            Format = "VariablePlus1DP"
		        };
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        table.Format = "ParentModel.YValues.Quantity.Format";
		        // Eight columns in order: ID, X, Y, Y predicted, PI, familywise PI, difference and
		        // allowable difference. Part52, Part53 and the line above must all have set them.
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80530, _80532, _80534, _80538, _80540, _80542, _80544, _80548};
		        table.Value = "CommutabilityEstimates";
		        tableOwner._80528 = table;
		        MethodComparisonAnalysisControllerReportBuilder sectionOwner = this;
		        Analyses.ReportDefinition.Section section = new Analyses.ReportDefinition.Section();
		        section.All = new Analyses.ReportDefinition.Block[]{_80528};
		        section.Label = "Commutability";
		        // Same Value, YonXFit, as the Fit Y on X section built in Part52.
		        section.Value = "YonXFit";
		        sectionOwner._80526 = section;
		        _80554 = new Analyses.ReportDefinition.Table.Row() {
		            Value = "PredictedYs"
		        };
		        _80556 = new Analyses.ReportDefinition.Table.Column() {
		            Value = "Level"
		        };
		    }
		    /// <summary>
		    /// Adds the X*, predicted Y, mean CI and individual PI columns and assembles the
		    /// predicted Y table, whose Visible rule needs YonXFit to be non-null.
		    /// </summary>
		    internal void Part55() {
		        _80558 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "X@super@*@/super@", 
		            Value = "X", 
		            Format = "Variable"
		        };
		        _80560 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Predicted Y@super@*@/super@", 
		            Value = "Mean", 
		            Format = "Variable"
		        };
		        _80562 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{MeanConfidenceLevel} CI", 
		            Value = "MeanCI", 
		            Visible = "ShowMean and MeanConfidenceLevel.IsSpecified", 
		            Format = "VariablePlus1DP", 
		            Span = 2
		        };
		        // The rule allows only OrdinaryLS or OrdinaryDeming fit types. With FitType
		        // WeightedDeming, as tested in Part44, both comparisons are false and so is the
		        // whole rule.
		        _80564 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{IndividualConfidenceLevel} PI\\n(Y given X@super@*@/super@)", 
		            Value = "PI", 
		            Visible = "ShowIndividual and IndividualConfidenceLevel.IsSpecified and (YonXFit.FitType==OrdinaryLS or YonXFit.FitType==OrdinaryDeming)", 
		            Format = "VariablePlus1DP", 
		            Span = 2
		        };
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        table.Format = "Quantity.Format";
		        table.Rows = new Analyses.ReportDefinition.Table.Row[]{_80554};
		        // Five columns, first the unlabelled Level column from Part54, over the single
		        // PredictedYs row _80554.
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80556, _80558, _80560, _80562, _80564};
		        table.Visible = "YonXFit!=null";
		        tableOwner._80552 = table;
		    }
		    /// <summary>
		    /// Starts the difference table. It creates a separate PredictedYs row, two Level
		    /// columns tied to which fit is non-null, and the mean difference column with its
		    /// performance note.
		    /// </summary>
		    internal void Part56() {
		        _80568 = new Analyses.ReportDefinition.Table.Row() {
		            Value = "PredictedYs"
		        };
		        // This labelled column is tied to DonZFit and the unlabelled one below to YonXFit;
		        // both read Level.
		        _80570 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Interval", 
		            Value = "Level", 
		            Visible = "DonZFit!=null"
		        };
		        _80572 = new Analyses.ReportDefinition.Table.Column() {
		            Value = "Level", 
		            Visible = "YonXFit!=null"
		        };
		        _80576 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Performance requirement not met.", 
		            Symbol = "*", 
		            SelectorIndex = 1
		        };
		        MethodComparisonAnalysisControllerReportBuilder columnOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "Mean difference\\n(Y@super@*@/super@ - X@super@*@/super@)";
		        column.Value = "Value.Estimate";
		        column.Visible = "YonXFit != null";
		        column.Format = "VariablePlus1DP";
		        column.CellFormat = "Format";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80576};
		        column.StylesMapName = "Significance";
		        column.Selector = "IsAllowableDifferenceExceeded";
		        // The selector rule is conditioned on Goals.HasCriteria, as is the DonZFit
		        // Difference column in Part57.
		        column.SelectorAppliesWhen = "Goals.HasCriteria";
		        columnOwner._80574 = column;
		    }
		    /// <summary>
		    /// Builds the DonZFit Difference column and its note, then the mean CI, individual PI
		    /// and DonZFit CI columns for the difference table in Part60.
		    /// </summary>
		    internal void Part57() {
		        // A separate note object with the same text as _80576, so the two difference
		        // columns do not share a note instance.
		        _80580 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Performance requirement not met.", 
		            Symbol = "*", 
		            SelectorIndex = 1
		        };
		        MethodComparisonAnalysisControllerReportBuilder columnOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "Difference";
		        column.Value = "Difference.Estimate";
		        column.Visible = "DonZFit != null";
		        column.Format = "VariablePlus1DP";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80580};
		        column.StylesMapName = "Significance";
		        column.Selector = "IsAllowableDifferenceExceeded";
		        column.SelectorAppliesWhen = "Goals.HasCriteria";
		        columnOwner._80578 = column;
		        _80582 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{MeanConfidenceLevel} CI", 
		            Value = "Value.CI", 
		            Visible = "ShowMean and MeanConfidenceLevel.IsSpecified and YonXFit != null", 
		            Format = "VariablePlus1DP", 
		            CellFormat = "Format", 
		            Span = 2
		        };
		        // The rule checks YonXFit != null before YonXFit.FitType, unlike the PI column in
		        // Part55, whose table-level Visible already tests YonXFit.
		        _80584 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{IndividualConfidenceLevel} PI\\n(Y - X@super@*@/super@ given X@super@*@/super@)", 
		            Value = "ValuePI", 
		            Visible = "ShowIndividual and IndividualConfidenceLevel.IsSpecified and YonXFit != null and (YonXFit.FitType==OrdinaryLS or YonXFit.FitType==OrdinaryDeming)", 
		            Format = "VariablePlus1DP", 
		            CellFormat = "Format", 
		            Span = 2
		        };
		        _80586 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "{DonZFit.ParameterConfidenceLevel} CI", 
		            Value = "Difference.CI", 
		            Visible = "DonZFit != null", 
		            Format = "VariablePlus1DP", 
		            CellFormat = "Format", 
		            Span = 2
		        };
		    }
		    /// <summary>
		    /// Adds the relative and allowable difference columns and the three notes used by the
		    /// hypothesis p-value column in Part59.
		    /// </summary>
		    internal void Part58() {
		        // Relative difference needs !Goals.HasCriteria while Allowable difference needs
		        // Goals.HasCriteria. With criteria set, the second rule holds and this one is
		        // false.
		        _80588 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Relative difference", 
		            Value = "RelativeDifference.Estimate", 
		            Visible = "YonXFit != null and !Goals.HasCriteria", 
		            Format = "PercentDP1"
		        };
		        _80590 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Allowable difference", 
		            Prefix = "±", 
		            Value = "AllowableValue", 
		            Visible = "Goals.HasCriteria", 
		            Format = "VariablePlus1DP"
		        };
		        _80594 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
		        };
		        _80596 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
		            SelectorIndex = 1
		        };
		        _80598 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
		            SelectorIndex = 0
		        };
		    }
		    /// <summary>
		    /// Builds two p-value columns reading Test.p, each with its own three notes, for the
		    /// difference table assembled in Part60.
		    /// </summary>
		    internal void Part59() {
		        MethodComparisonAnalysisControllerReportBuilder pValueOwner = this;
		        Analyses.ReportDefinition.Table.Column column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "p-value";
		        column.Value = "Test.p";
		        // HypothesesIndex is compared with 0 here and with 1 in the TOST column below, so
		        // the two rules cannot both hold. The TOST column also uses the AltSignificance
		        // styles map instead of Significance.
		        column.Visible = "HypothesisTest.HypothesesIndex==0";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80594, _80596, _80598};
		        column.StylesMapName = "Significance";
		        column.Selector = "HypothesisTest.IsSignificant";
		        column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
		        pValueOwner._80592 = column;
		        // New note objects with the same texts as _80594 to _80598, so each p-value column
		        // owns its notes.
		        _80602 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "{HypothesisTest.Hypotheses.H0H1Interleaved}"
		        };
		        _80604 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
		            SelectorIndex = 1
		        };
		        _80606 = new Analyses.ReportDefinition.Table.Note() {
		            Text = "Do not reject the null hypothesis at the {HypothesisTest.SignificanceLevel} significance level.", 
		            SelectorIndex = 0
		        };
		        MethodComparisonAnalysisControllerReportBuilder tostOwner = this;
		        column = new Analyses.ReportDefinition.Table.Column();
		        column.Label = "TOST p-value";
		        column.Value = "Test.p";
		        column.Visible = "HypothesisTest.HypothesesIndex==1";
		        column.Notes = new Analyses.ReportDefinition.Table.Note[]{_80602, _80604, _80606};
		        column.StylesMapName = "AltSignificance";
		        column.Selector = "HypothesisTest.IsSignificant";
		        column.SelectorAppliesWhen = "!Test.p.IsNaN and HypothesisTest.SignificanceLevel.IsSpecified";
		        tostOwner._80600 = column;
		    }
		    /// <summary>
		    /// Assembles the difference table from eleven columns built in Part56 to Part59, then
		    /// starts the columns of the Student's t-test detail table finished in Part61.
		    /// </summary>
		    internal void Part60() {
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        table.Format = "Quantity.Format";
		        table.Rows = new Analyses.ReportDefinition.Table.Row[]{_80568};
		        // The array takes each field's value now, so a field not yet assigned, such as one
		        // set in Part59, would leave a null slot.
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80570, _80572, _80574, _80578, _80582, _80584, _80586, _80588, _80590, _80592, _80600};
		        // This table sets no Visible rule, unlike the predicted Y table in Part55, and
		        // uses row _80568 rather than _80554.
		        tableOwner._80566 = table;
		        _80612 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Interval", 
		            Value = "Level", 
		            Visible = "DonZFit!=null"
		        };
		        _80614 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "X", 
		            Value = "X", 
		            Visible = "YonXFit!=null", 
		            Format = "VariablePlus1DP"
		        };
		        _80616 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Difference", 
		            Value = "Difference.Estimate", 
		            Format = "VariablePlus1DP"
		        };
		        _80618 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "SE", 
		            Value = "Difference.SE", 
		            Format = "VariablePlus1DP"
		        };
		    }
		    /// <summary>
		    /// Adds the t statistic, DF and p-value columns and builds a seven-column table bound
		    /// by Value to PredictedYs instead of rows. It then places that table in the Student's
		    /// t-test section.
		    /// </summary>
		    internal void Part61() {
		        _80620 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "t statistic", 
		            Value = "Test.t", 
		            Format = "DP2"
		        };
		        _80622 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "DF", 
		            Value = "Test.TDistribution.DF", 
		            Format = "DP0"
		        };
		        // Unlike the other p-value columns, this one sets no notes, Format or Selector.
		        _80624 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "p-value", 
		            Value = "Test.p"
		        };
		        MethodComparisonAnalysisControllerReportBuilder tableOwner = this;
		        Analyses.ReportDefinition.Table table = new Analyses.ReportDefinition.Table();
		        table.Format = "Quantity.Format";
		        table.Columns = new Analyses.ReportDefinition.Table.Column[]{_80612, _80614, _80616, _80618, _80620, _80622, _80624};
		        table.Value = "PredictedYs";
		        tableOwner._80610 = table;
		        MethodComparisonAnalysisControllerReportBuilder sectionOwner = this;
		        Analyses.ReportDefinition.Section section = new Analyses.ReportDefinition.Section();
		        section.All = new Analyses.ReportDefinition.Block[]{_80610};
		        section.Label = "Student's t-test";
		        // The rule needs HypothesisTest non-null, ShowDetail true and HypothesesIndex 0,
		        // the same index as the plain p-value column in Part59. The section sets no Value.
		        section.Visible = "HypothesisTest != null and HypothesisTest.ShowDetail == true and HypothesisTest.HypothesesIndex==0";
		        sectionOwner._80608 = section;
		    }
		    /// <summary>
		    /// Starts another set of detail columns like those in Part60 and Part61. Here X uses
		    /// the Variable format instead of VariablePlus1DP and a lower t statistic reads
		    /// Test.Hl.t. No table is assembled from them in this method.
		    /// </summary>
		    internal void Part62() {
		        _80630 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Interval", 
		            Value = "Level", 
		            Visible = "DonZFit!=null"
		        };
		        _80632 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "X", 
		            Value = "X", 
		            Visible = "YonXFit!=null", 
		            Format = "Variable"
		        };
		        _80634 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Difference", 
		            Value = "Difference.Estimate", 
		            Format = "VariablePlus1DP"
		        };
		        _80636 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "SE", 
		            Value = "Difference.SE", 
		            Format = "VariablePlus1DP"
		        };
		        _80638 = new Analyses.ReportDefinition.Table.Column() {
		            Label = "Lower t statistic", 
		            Value = "Test.Hl.t", 
		            Format = "DP2"
		        };
		    }
		}
	}
}
