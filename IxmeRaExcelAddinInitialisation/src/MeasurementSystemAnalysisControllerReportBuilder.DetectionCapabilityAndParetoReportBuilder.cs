/*
 * Builds two report-definition object trees from the leaves up: the final steps of a
 * measurement-system-analysis report and a complete Pareto report. Each Part method creates a few
 * objects and stores them in fields. Later parts read those fields to assemble charts, tables and
 * sections, so the parts must run in order: Part0 through Part9 for the Pareto builder. A field
 * read before it is assigned puts null into the block arrays. The finished roots land in _90000
 * and _70000, each with a single top section.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class MeasurementSystemAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Closes the MSA tree by wrapping already-built blocks into charts, sections and the
			/// root definition. _90842, _90792, _90818, _90004, _90174, _90506, _90600 and _90738
			/// must be assigned before this runs.
			/// </summary>
			internal void Part84()
			{
				// d through h are all aliases of this, so storing through them is the same as
				// assigning the field directly.
				Initialisation.MeasurementSystemAnalysisControllerReportBuilder d = this;
				IxmeRa.Analyses.ReportDefinition.Chart.ChartCell a = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
				a.Value = "BiHistogram";
				a.Height = 180.0;
				// The BiHistogram cell holds a single plot, which must already be stored in
				// _90842.
				a.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
				{
					this._90842
				};
				d._90840 = a;
				Initialisation.MeasurementSystemAnalysisControllerReportBuilder e = this;
				IxmeRa.Analyses.ReportDefinition.Chart b = new IxmeRa.Analyses.ReportDefinition.Chart
				{
					Root = this._90840, 
					Value = "DecisionPlot"
				};
				e._90838 = b;
				Initialisation.MeasurementSystemAnalysisControllerReportBuilder f = this;
				IxmeRa.Analyses.ReportDefinition.Section c = new IxmeRa.Analyses.ReportDefinition.Section();
				// _90838 is the DecisionPlot chart stored just above, so that chart must be built
				// before this array.
				c.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._90792, 
					this._90818, 
					this._90838
				};
				c.Label = "Detection Capability";
				c.Value = "DetectionCapability";
				f._90790 = c;
				Initialisation.MeasurementSystemAnalysisControllerReportBuilder g = this;
				// Reusing c is harmless because the detection-capability section is already kept
				// in _90790 and c now points to a new object.
				c = new IxmeRa.Analyses.ReportDefinition.Section();
				// The detection-capability section built just above is the last of six blocks in
				// the QuantitativeAnalysis section.
				c.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._90004, 
					this._90174, 
					this._90506, 
					this._90600, 
					this._90738, 
					this._90790
				};
				// Unlike the inner section, this one sets a Value but no Label.
				c.Value = "QuantitativeAnalysis";
				g._90002 = c;
				Initialisation.MeasurementSystemAnalysisControllerReportBuilder h = this;
				// The root definition has exactly one section, QuantitativeAnalysis, and every
				// other block hangs beneath it.
				IxmeRa.Analyses.ReportDefinition definition = new IxmeRa.Analyses.ReportDefinition();
				definition.Sections = new IxmeRa.Analyses.ReportDefinition.Section[]
				{
					this._90002
				};
				definition.Title = "MSA: {Model}";
				definition.Tab = "{Model}";
				definition.LastModified = 0L;
				h._90000 = definition;
			}
		}
		/// <summary>
		/// Keeps every node of the Pareto report in a field so the build can be split across
		/// Part0–Part9. Ascending call order satisfies every field read, and _70000 holds the
		/// result.
		/// </summary>
		private sealed class ParetoAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Fields from here through _70004 form the ModelType==Y branch: one plot with its
			/// three axes, cell and chart, then the frequency table and the sections that wrap it.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70012;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70014;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70016;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _70010;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _70008;
			internal IxmeRa.Analyses.ReportDefinition.Chart _70006;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _70022;
			internal IxmeRa.Analyses.ReportDefinition.Table.Row _70024;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _70026;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _70028;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _70030;
			internal IxmeRa.Analyses.ReportDefinition.Table.Column _70032;
			internal IxmeRa.Analyses.ReportDefinition.Table _70020;
			internal IxmeRa.Analyses.ReportDefinition.Section _70018;
			internal IxmeRa.Analyses.ReportDefinition.Section _70004;
			/// <summary>
			/// Fields from here through _70050 make up the two charts of the other branch: a flow
			/// layout and a grid layout, each with its own plot and axes.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70044;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70046;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70048;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _70042;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _70040;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout _70038;
			internal IxmeRa.Analyses.ReportDefinition.Chart _70036;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70058;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70060;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis _70062;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot _70056;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCell _70054;
			internal IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout _70052;
			internal IxmeRa.Analyses.ReportDefinition.Chart _70050;
			/// <summary>
			/// Crosstab fields: _70068 through _70066 describe one contingency table, and _70084
			/// through _70080 describe a second table whose rows use a fixed level.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _70068;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _70070;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _70072;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _70074;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _70076;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _70078;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab _70066;
			internal IxmeRa.Analyses.ReportDefinition.AdditionalValue _70084;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _70086;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _70088;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell _70090;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension.FixedLevel _70094;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _70092;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension _70096;
			internal IxmeRa.Analyses.ReportDefinition.Crosstab _70082;
			internal IxmeRa.Analyses.ReportDefinition.Section _70080;
			internal IxmeRa.Analyses.ReportDefinition.Section _70064;
			internal IxmeRa.Analyses.ReportDefinition.Section _70034;
			/// <summary>
			/// _70002 wraps both Pareto sections, and _70000 is the finished definition.
			/// </summary>
			internal IxmeRa.Analyses.ReportDefinition.Section _70002;
			internal IxmeRa.Analyses.ReportDefinition _70000;
			internal void Part0()
			{
				// Each plot in this class gets three fresh default axes, and no axis object is
				// shared between plots.
				this._70012 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				this._70014 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				this._70016 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// Only this plot places its legend at the bottom and sets a Value; the two
				// small-multiple plots use AboveRight.
				this._70010 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot
				{
					XAxis = this._70012, 
					YAxis = this._70014, 
					YAxisRight = this._70016, 
					Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.Bottom, 
					Value = "Plot"
				};
				Initialisation.ParetoAnalysisControllerReportBuilder d = this;
				IxmeRa.Analyses.ReportDefinition.Chart.ChartCell a = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
				// A fixed Height is used here, whereas the flow and grid cells set minimum and
				// maximum sizes instead.
				a.Height = 220.0;
				a.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
				{
					this._70010
				};
				d._70008 = a;
			}
			internal void Part1()
			{
				// Depends on _70008 from Part0. This chart sets no labels and no Visible string,
				// so it follows its enclosing section.
				this._70006 = new IxmeRa.Analyses.ReportDefinition.Chart
				{
					Root = this._70008
				};
				// The data row and the total row are separate objects, and only the second is
				// flagged IsTotal.
				this._70022 = new IxmeRa.Analyses.ReportDefinition.Table.Row
				{
					Label = "{Name}", 
					Value = "FrequencyTable"
				};
				this._70024 = new IxmeRa.Analyses.ReportDefinition.Table.Row
				{
					Label = "Total", 
					Value = "FrequencyTableTotal", 
					IsTotal = true
				};
				// The first column takes RowLabel as its Value and uses the Y quantity name as its
				// heading.
				this._70026 = new IxmeRa.Analyses.ReportDefinition.Table.Column
				{
					Label = "{Model.YValues.Quantity.Name}", 
					Value = "RowLabel"
				};
				this._70028 = new IxmeRa.Analyses.ReportDefinition.Table.Column
				{
					Label = "N", 
					Value = "N", 
					Format = "DP0"
				};
			}
			internal void Part2()
			{
				this._70030 = new IxmeRa.Analyses.ReportDefinition.Table.Column
				{
					Label = "Frequency", 
					Value = "Proportion", 
					Format = "PercentDP1"
				};
				this._70032 = new IxmeRa.Analyses.ReportDefinition.Table.Column
				{
					Label = "Cumulative frequency", 
					Value = "CumulativeFrequency", 
					Format = "PercentDP1"
				};
				// The table lists its rows and columns in the order given here: label, N,
				// Frequency, then Cumulative frequency.
				Initialisation.ParetoAnalysisControllerReportBuilder g = this;
				IxmeRa.Analyses.ReportDefinition.Table a = new IxmeRa.Analyses.ReportDefinition.Table();
				a.Rows = new IxmeRa.Analyses.ReportDefinition.Table.Row[]
				{
					this._70022, 
					this._70024
				};
				a.Columns = new IxmeRa.Analyses.ReportDefinition.Table.Column[]
				{
					this._70026, 
					this._70028, 
					this._70030, 
					this._70032
				};
				g._70020 = a;
				Initialisation.ParetoAnalysisControllerReportBuilder h = this;
				IxmeRa.Analyses.ReportDefinition.Section b = new IxmeRa.Analyses.ReportDefinition.Section();
				// The table sits in its own section so that ShowContingencyTable can hide the
				// table while the chart stays visible.
				b.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._70020
				};
				b.Visible = "ShowContingencyTable";
				h._70018 = b;
				Initialisation.ParetoAnalysisControllerReportBuilder i = this;
				// b is reassigned to a new section, and the table section stays in _70018.
				b = new IxmeRa.Analyses.ReportDefinition.Section();
				b.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._70006, 
					this._70018
				};
				b.Value = "Pareto";
				// The sibling Pareto section built in Part9 carries the opposite string,
				// ModelType!=Y, and the same Value.
				b.Visible = "ModelType==Y";
				i._70004 = b;
			}
			internal void Part3()
			{
				this._70044 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				// Only the Y axis is given a Merge setting, Below. The grid plot in Part4 and
				// Part5 repeats this pattern.
				this._70046 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
				{
					Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Below
				};
				this._70048 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				this._70042 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot
				{
					XAxis = this._70044, 
					YAxis = this._70046, 
					YAxisRight = this._70048, 
					Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.AboveRight
				};
				Initialisation.ParetoAnalysisControllerReportBuilder f = this;
				IxmeRa.Analyses.ReportDefinition.Chart.ChartCell a = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
				// Sizes are given as bounds (140 wide minimum, 140–160 high) rather than the
				// single 220 height used by the first chart.
				a.MinWidth = 140.0;
				a.MinHeight = 140.0;
				a.MaxHeight = 160.0;
				a.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
				{
					this._70042
				};
				f._70040 = a;
			}
			internal void Part4()
			{
				Initialisation.ParetoAnalysisControllerReportBuilder b = this;
				// A flow layout built around the single template cell _70040 from Part3, with
				// padding off and BreakAt set to 4.
				IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout a = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayout();
				a.Padding = false;
				a.BreakAt = 4;
				a.Cells = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell[]
				{
					this._70040
				};
				a.Value = "Plots";
				b._70038 = a;
				Initialisation.ParetoAnalysisControllerReportBuilder c = this;
				IxmeRa.Analyses.ReportDefinition.Chart d = new IxmeRa.Analyses.ReportDefinition.Chart
				{
					Root = this._70038, 
					XLabel = "{Model.XNames}"
				};
				// Paired with the grid chart in Part5, whose Visible string is Layout==Matrix.
				d.Visible = "Layout==Flow";
				c._70036 = d;
				// These axes belong to the grid plot created in Part5, so Part5 depends on Part4.
				this._70058 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
				this._70060 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis
				{
					Merge = IxmeRa.Analyses.ChartMergeAxisTypes.Below
				};
				this._70062 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot.Axis();
			}
			internal void Part5()
			{
				this._70056 = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot
				{
					XAxis = this._70058, 
					YAxis = this._70060, 
					YAxisRight = this._70062, 
					Legend = IxmeRa.Analyses.ReportDefinition.Chart.ShowLegend.AboveRight
				};
				Initialisation.ParetoAnalysisControllerReportBuilder d = this;
				IxmeRa.Analyses.ReportDefinition.Chart.ChartCell a = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell();
				a.MinWidth = 140.0;
				a.MinHeight = 140.0;
				a.MaxHeight = 160.0;
				a.Plots = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCell.ChartCellPlot[]
				{
					this._70056
				};
				d._70054 = a;
				Initialisation.ParetoAnalysisControllerReportBuilder e = this;
				// Unlike the flow layout's Cells array, the grid layout takes a single Cell.
				IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout f = new IxmeRa.Analyses.ReportDefinition.Chart.ChartCellGridLayout
				{
					Cell = this._70054
				};
				f.Value = "Plots";
				e._70052 = f;
				Initialisation.ParetoAnalysisControllerReportBuilder g = this;
				// The grid chart labels both axes, X and X2, whereas the flow chart sets only
				// XLabel.
				IxmeRa.Analyses.ReportDefinition.Chart h = new IxmeRa.Analyses.ReportDefinition.Chart
				{
					Root = this._70052, 
					XLabel = "{X.Quantity.Name}", 
					YLabel = "{X2.Quantity.Name}"
				};
				h.Visible = "Layout==Matrix";
				g._70050 = h;
				// An additional value for the first crosstab with matching Name and Value. Part7
				// creates a separate instance for the second crosstab instead of reusing this one.
				this._70068 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue
				{
					Name = "ContingencyTableCumulative", 
					Value = "ContingencyTableCumulative"
				};
			}
			internal void Part6()
			{
				this._70070 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
				{
					Value = "N", 
					Format = "DP0"
				};
				// The proportion is turned off on both row and column totals, so total cells show
				// only the N from the cell above.
				this._70072 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
				{
					Value = "ProportionOfRow", 
					showOnRowTotal = false, 
					showOnColumnTotal = false, 
					Format = "PercentDP1"
				};
				// Reads N through the ContingencyTableCumulative additional value, but formats it
				// as a percentage like the proportion.
				this._70074 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
				{
					Value = "ContingencyTableCumulative.N", 
					showOnRowTotal = false, 
					showOnColumnTotal = false, 
					Format = "PercentDP1"
				};
				// Row totals have their visibility tied to ShowFrequency, and their Levels and
				// Totals both name RowTotals.
				this._70076 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension
				{
					Levels = "RowTotals", 
					TotalsVisible = "ShowFrequency", 
					Totals = "RowTotals", 
					Label = "{Model.XNames}"
				};
				// The column dimension's TotalsVisible is the literal string "false".
				this._70078 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension
				{
					Levels = "ColumnTotals", 
					TotalsVisible = "false", 
					Totals = "ColumnTotals", 
					Label = "{Model.YValues.Quantity.Name}"
				};
			}
			internal void Part7()
			{
				Initialisation.ParetoAnalysisControllerReportBuilder b = this;
				// Needs _70068 from Part5 and _70070–_70078 from Part6. The cells carry no labels,
				// unlike those of the second crosstab.
				IxmeRa.Analyses.ReportDefinition.Crosstab a = new IxmeRa.Analyses.ReportDefinition.Crosstab();
				a.AdditionalValues = new IxmeRa.Analyses.ReportDefinition.AdditionalValue[]
				{
					this._70068
				};
				a.Cells = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[]
				{
					this._70070, 
					this._70072, 
					this._70074
				};
				a.Value = "ContingencyTable";
				a.Rows = this._70076;
				a.Columns = this._70078;
				b._70066 = a;
				this._70084 = new IxmeRa.Analyses.ReportDefinition.AdditionalValue
				{
					Name = "ContingencyTableCumulative", 
					Value = "ContingencyTableCumulative"
				};
				// These cells use the same values and formats as the first crosstab's but add
				// visible labels, including the abbreviated "Cuml. frequency".
				this._70086 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
				{
					Label = "N", 
					Value = "N", 
					Format = "DP0"
				};
				this._70088 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
				{
					Label = "Frequency", 
					Value = "ProportionOfRow", 
					showOnRowTotal = false, 
					showOnColumnTotal = false, 
					Format = "PercentDP1"
				};
				this._70090 = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell
				{
					Label = "Cuml. frequency", 
					Value = "ContingencyTableCumulative.N", 
					showOnRowTotal = false, 
					showOnColumnTotal = false, 
					Format = "PercentDP1"
				};
			}
			internal void Part8()
			{
				// The single fixed row level is labelled "{X}".
				this._70094 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension.FixedLevel
				{
					Label = "{X}"
				};
				Initialisation.ParetoAnalysisControllerReportBuilder f = this;
				// This row dimension takes FixedLevels instead of a Levels string, and keeps the
				// same Totals and TotalsVisible as the first crosstab.
				IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension a = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension();
				a.FixedLevels = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension.FixedLevel[]
				{
					this._70094
				};
				a.TotalsVisible = "ShowFrequency";
				a.Totals = "RowTotals";
				a.Label = "{Model.XNames}";
				f._70092 = a;
				// No TotalsVisible is set here, whereas the first crosstab's column dimension sets
				// it to "false".
				this._70096 = new IxmeRa.Analyses.ReportDefinition.Crosstab.Dimension
				{
					Levels = "ColumnTotals", 
					Label = "{Model.YValues.Quantity.Name}"
				};
				Initialisation.ParetoAnalysisControllerReportBuilder i = this;
				IxmeRa.Analyses.ReportDefinition.Crosstab b = new IxmeRa.Analyses.ReportDefinition.Crosstab();
				b.AdditionalValues = new IxmeRa.Analyses.ReportDefinition.AdditionalValue[]
				{
					this._70084
				};
				// Only the second crosstab sets LabelsOnFirstOnly.
				b.LabelsOnFirstOnly = true;
				b.Cells = new IxmeRa.Analyses.ReportDefinition.Crosstab.CrosstabCell[]
				{
					this._70086, 
					this._70088, 
					this._70090
				};
				// Shares the Value ContingencyTable with the first crosstab, so the two tables
				// differ only in their layout settings.
				b.Value = "ContingencyTable";
				b.Rows = this._70092;
				b.Columns = this._70096;
				i._70082 = b;
				Initialisation.ParetoAnalysisControllerReportBuilder j = this;
				IxmeRa.Analyses.ReportDefinition.Section c = new IxmeRa.Analyses.ReportDefinition.Section();
				// The second crosstab is wrapped alone in the ContingencyTablesIndividual section.
				c.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._70082
				};
				c.Value = "ContingencyTablesIndividual";
				j._70080 = c;
			}
			internal void Part9()
			{
				// Final assembly reads _70066 from Part7, _70080 from Part8, _70036 from Part4,
				// _70050 from Part5 and _70004 from Part2, so it must run last.
				Initialisation.ParetoAnalysisControllerReportBuilder c = this;
				IxmeRa.Analyses.ReportDefinition.Section a = new IxmeRa.Analyses.ReportDefinition.Section();
				a.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._70066, 
					this._70080
				};
				// The same ShowContingencyTable string gates both crosstabs here and the frequency
				// table in Part2.
				a.Visible = "ShowContingencyTable";
				c._70064 = a;
				Initialisation.ParetoAnalysisControllerReportBuilder d = this;
				a = new IxmeRa.Analyses.ReportDefinition.Section();
				// The flow chart and the grid chart sit side by side, each carrying its own Layout
				// condition, followed by the tables section.
				a.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._70036, 
					this._70050, 
					this._70064
				};
				a.Value = "Pareto";
				a.Visible = "ModelType!=Y";
				d._70034 = a;
				Initialisation.ParetoAnalysisControllerReportBuilder e = this;
				// The top section holds both Pareto sections, first the ModelType==Y one from
				// Part2, then this one.
				a = new IxmeRa.Analyses.ReportDefinition.Section();
				a.All = new IxmeRa.Analyses.ReportDefinition.Block[]
				{
					this._70004, 
					this._70034
				};
				a.Value = "AnalysisCategorical";
				e._70002 = a;
				Initialisation.ParetoAnalysisControllerReportBuilder f = this;
				// The root definition has one section, AnalysisCategorical, and its Title and Tab
				// contain the "{Model}" text.
				IxmeRa.Analyses.ReportDefinition b = new IxmeRa.Analyses.ReportDefinition();
				b.Sections = new IxmeRa.Analyses.ReportDefinition.Section[]
				{
					this._70002
				};
				b.Title = "Pareto: {Model}";
				b.Tab = "{Model}";
				b.LastModified = 0L;
				f._70000 = b;
			}
		}
	}
}
