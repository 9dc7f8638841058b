/*
 * Assembles a process-control report definition as a tree of plain objects. Columns and rows are
 * built first, tables take arrays of them, sections take arrays of tables and charts, and Part46
 * joins two top-level sections into the ReportDefinition stored in _60000. Every node lives in a
 * field of the builder, and each array initialiser copies the field values as they stand at that
 * moment. So Part30 through Part46 must run in ascending order, and every field a method reads
 * must already be assigned. The string properties hold paths, format names and visibility
 * conditions as text, and nothing in these methods evaluates them.
 */
using IxmeRa.Analyses;
using static IxmeRa.ExcelAddin.Addin;
using AdditionalValue = IxmeRa.Analyses.ReportDefinition.AdditionalValue;
using Block = IxmeRa.Analyses.ReportDefinition.Block;
using Chart = IxmeRa.Analyses.ReportDefinition.Chart;
using ChartCell = IxmeRa.Analyses.ReportDefinition.Chart.ChartCell;
using ChartCellFlowLayoutDirection = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellFlowLayoutDirection;
using ChartCellListLayout = IxmeRa.Analyses.ReportDefinition.Chart.ChartCellListLayout;
using Footnote = IxmeRa.Analyses.ReportDefinition.Chart.Footnote;
using Section = IxmeRa.Analyses.ReportDefinition.Section;
using Table = IxmeRa.Analyses.ReportDefinition.Table;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : IInitialisation
	{
		private sealed partial class ProcessControlAnalysisControllerReportBuilder
		{
			/// <summary>
			/// Builds the two sigma columns and the long-term capability summary table, then the
			/// by-phase row and label column that Part32 needs. _60302, _60304 and _60306 must hold
			/// their nodes before this runs, because _60300 captures them into its arrays.
			/// </summary>
			internal void Part30()
			{
				#region _60308 Short-term sigma column

				// The short-term and long-term sigma columns both read Distribution.SD. Their
				// Visible texts compare SigmaEstimator against different names, so for any one
				// estimator setting only one of the two conditions can hold.
				_60308 = new Table.Column
				{Label
					
						= "Short-term sigma"
					,Value
						= "Distribution.SD"
					,Visible
						= "SigmaEstimator==ShortTerm"
					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
				#region _60310 Long-term sigma column

				_60310 = new Table.Column
				{Label
					
						= "Long-term sigma"
					,Value
						= "Distribution.SD"
					,Visible
						= "SigmaEstimator==LongTerm"
					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
				#region _60300 Long-term Capability table

				// Both sigma columns are assigned above this block. Moving it higher would store
				// the fields' earlier values in the Columns array. The Visible condition requires
				// Model.HasPhases, so for a model without phases this summary is hidden and the
				// per-phase section built in Part38 is shown instead.
				_60300 = new Table
				{Rows
					
						=
						new Table.Row[]
					{_60302}
				
				,Columns
					
						=
						new Table.Column[]
					{_60304
			,_60306
			,_60308
			,_60310}

				,Visible
						= "Model.HasPhases and (ShowCapabilityIndices or ShowNonconformingUnits or ShowZBenchmark)" 
				
				,Format
						= "Y.Quantity.Format"

				}
			;

				#endregion
				#region _60314 By phase row

				// The row's Value CapabilityByPhase and its {Phase.Label} label are the same texts
				// the per-phase section _60328 uses.
				_60314 = new Table.Row
				{Label
					
						= "{Phase.Label}"
					,Value
						= "CapabilityByPhase"

				}
			;

				#endregion
				#region _60316 Label column

				// RowLabel is also the Value of the first column in the capability-ratio,
				// nonconforming-units and benchmark tables, where it sits beside the row labels
				// those tables define.
				_60316 = new Table.Column
				{Label
					
						= "{Model.PhaseQuantityName}"
					,Value
						= "RowLabel"

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the five index and benchmark columns of the by-phase capability table; Part32
			/// reads all of them, so this must run first.
			/// </summary>
			internal void Part31()
			{
				#region _60318 Short-term capability index column

				// Labels combine the {CapabilityIndexSymbol} placeholder with a suffix, p here and
				// pk below. Compare _60338, which sets Value CapabilityIndices so its column reads
				// only Estimate; the by-phase table sets no Value, so this column spells out the
				// whole path CapabilityIndices.Cp.Estimate.
				_60318 = new Table.Column
				{Label
					
						= "{CapabilityIndexSymbol}p"
					,Value
						= "CapabilityIndices.Cp.Estimate"
					,Format
						= "DP3"

				}
			;

				#endregion
				#region _60320 Long-term capability index column

				_60320 = new Table.Column
				{Label
					
						= "{CapabilityIndexSymbol}pk"
					,Value
						= "CapabilityIndices.Cpk.Estimate"
					,Format
						= "DP3"

				}
			;

				#endregion
				#region _60322 Process centrality column

				_60322 = new Table.Column
				{Label
					
						= "Cpm"
					,Value
						= "CapabilityIndices.Cpm.Estimate"
					,Format
						= "DP3"

				}
			;

				#endregion
				#region _60324 Non-conforming units column

				// Uses the format name DP0Thousand, the same as the expected PPM column in the
				// nonconforming-units table.
				_60324 = new Table.Column
				{Label
					
						= "Units nonconforming (PPM)"
					,Value
						= "NonconformingUnits.OutsideSL.Expected.PPM"
					,Format
						= "DP0Thousand"

				}
			;

				#endregion
				#region _60326 Bencharmk Z column

				_60326 = new Table.Column
				{Label
					
						= "Benchmark Z"
					,Value
						= "ZBenchmark.Z"
					,Format
						= "DP2"

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the by-phase capability table from the columns made in Part30 and Part31,
			/// then the per-phase distribution table and its three columns.
			/// </summary>
			internal void Part32()
			{
				#region _60312 Long-term by phase Capability table

				// Its Visible text matches _60300 character for character, so the two summary
				// tables appear and hide together.
				_60312 = new Table
				{Rows
					
						=
						new Table.Row[]
					{_60314}
				
				,Columns
					
						=
						new Table.Column[]
					{_60316
			,_60318
			,_60320
			,_60322
			,_60324
			,_60326}

				,Visible
						= "Model.HasPhases and (ShowCapabilityIndices or ShowNonconformingUnits or ShowZBenchmark)" 
				
				,Format
						= "Y.Quantity.Format"

				}
			;

				#endregion
				#region _60332 Mean column

				_60332 = new Table.Column
				{Label
					
						= "Mean"
					,Value
						= "Mean"
					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
				#region _60334 Short-term sigma column

				// Reads SD rather than Distribution.SD because the distribution table it belongs
				// to sets Value to Distribution. The ShortTerm/LongTerm pair again lets only one
				// sigma column pass for a given estimator.
				_60334 = new Table.Column
				{Label
					
						= "Short-term sigma"
					,Value
						= "SD"
					,Visible
						= "SigmaEstimator==ShortTerm"
					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
				#region _60336 Long-term sigma column

				_60336 = new Table.Column
				{Label
					
						= "Long-term sigma"
					,Value
						= "SD"
					,Visible
						= "SigmaEstimator==LongTerm"
					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
				#region _60330 Distribution table

				// The only table in this code with a Horizontal orientation; it has columns but no
				// rows.
				_60330 = new Table
				{Value
						= "Distribution"

				,Columns
					
						=
						new Table.Column[]
					{_60332
			,_60334
			,_60336}

				,Orientation
						= Table.Orientations.Horizontal
				
				,Format
						= "Y.Quantity.Format"

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the five capability-ratio rows, in the order Cp, Cpl, Cpu, Cpk, Cpm that
			/// _60338 lists them.
			/// </summary>
			internal void Part33()
			{
				#region _60340 Cp row

				_60340 = new Table.Row
				{Label
					
						= "{CapabilityIndexSymbol}p"
					,Value
						= "Cp"

				}
			;

				#endregion
				#region _60342 Cpl row

				_60342 = new Table.Row
				{Label
					
						= "{CapabilityIndexSymbol}pl"
					,Value
						= "Cpl"

				}
			;

				#endregion
				#region _60344 Cpu row

				_60344 = new Table.Row
				{Label
					
						= "{CapabilityIndexSymbol}pu"
					,Value
						= "Cpu"

				}
			;

				#endregion
				#region _60346 Cpk row

				_60346 = new Table.Row
				{Label
					
						= "{CapabilityIndexSymbol}pk"
					,Value
						= "Cpk"

				}
			;

				#endregion
				#region _60348 Cpm row

				_60348 = new Table.Row
				{Label
					
						= "{CapabilityIndexSymbol}pm"
					,Value
						= "Cpm"

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the ratio table's columns and the table itself, then the first
			/// nonconforming-units row.
			/// </summary>
			internal void Part34()
			{
				#region _60350 Capability ratio column

				_60350 = new Table.Column
				{Label
					
						= "Capability ratio"
					,Value
						= "RowLabel"

				}
			;

				#endregion
				#region _60352 Index column

				_60352 = new Table.Column
				{Label
					
						= "Index"
					,Value
						= "Estimate"
					,Format
						= "DP3"

				}
			;

				#endregion
				#region _60354 Confidence interval column

				// The only column in the ratio table with a Span, set to 2. Its label places the
				// {CapabilityConfidenceLevel} placeholder before CI.
				_60354 = new Table.Column
				{Label
					
						= "{CapabilityConfidenceLevel} CI"
					,Value
						= "CI"
					,Span
						= 2

					,Format
						= "DP3"

				}
			;

				#endregion
				#region _60338 Capability ratio table

				// Table Value CapabilityIndices, row Value Cpk and column Value Estimate line up
				// with the path CapabilityIndices.Cpk.Estimate that the by-phase column _60320
				// reads in one piece. Part33 must have set the five rows first.
				_60338 = new Table
				{Value
						= "CapabilityIndices"

				,Rows
					
						=
						new Table.Row[]
					{_60340
			,_60342
			,_60344
			,_60346
			,_60348}

				,Columns
					
						=
						new Table.Column[]
					{_60350
			,_60352
			,_60354}


				}
			;

				#endregion
				#region _60358 < LSL row

				// The row values BelowLSL, AboveUSL and OutsideSL select the three lines of the
				// nonconforming-units table; the other two rows are built in Part35.
				_60358 = new Table.Row
				{Label
					
						= "< LSL"
					,Value
						= "BelowLSL"

				}
			;

				#endregion
			}

			internal void Part35()
			{
				#region _60360 > USL row

				_60360 = new Table.Row
				{Label
					
						= "> USL"
					,Value
						= "AboveUSL"

				}
			;

				#endregion
				#region _60362 < SL > row

				_60362 = new Table.Row
				{Label
					
						= "< SL >"
					,Value
						= "OutsideSL"

				}
			;

				#endregion
				#region _60364 Label column

				_60364 = new Table.Column
				{Label
					
						= "Nonconforming units"
					,Value
						= "RowLabel"

				}
			;

				#endregion
				#region _60366 Observed column

				// The Observed and Expected columns both read a Proportion path with PercentDP4.
				// The PPM column in Part36 reads Expected.PPM with DP0Thousand.
				_60366 = new Table.Column
				{Label
					
						= "Observed (%)"
					,Value
						= "Observed.Proportion"
					,Format
						= "PercentDP4"

				}
			;

				#endregion
				#region _60368 Expected column

				_60368 = new Table.Column
				{Label
					
						= "Expected (%)"
					,Value
						= "Expected.Proportion"
					,Format
						= "PercentDP4"

				}
			;

				#endregion
			}

			internal void Part36()
			{
				#region _60370 Expected PPM column

				_60370 = new Table.Column
				{Label
					
						= "Expected (PPM)"
					,Value
						= "Expected.PPM"
					,Format
						= "DP0Thousand"

				}
			;

				#endregion
				#region _60356 Nonconforming units table

				// Table Value NonconformingUnits, row OutsideSL and column Expected.PPM match the
				// path NonconformingUnits.OutsideSL.Expected.PPM used by the by-phase column
				// _60324.
				_60356 = new Table
				{Value
						= "NonconformingUnits"

				,Rows
					
						=
						new Table.Row[]
					{_60358
			,_60360
			,_60362}

				,Columns
					
						=
						new Table.Column[]
					{_60364
			,_60366
			,_60368
			,_60370}


				}
			;

				#endregion
				#region _60376 Z additional value

				// Each benchmark row gets its own AdditionalValue named Z whose Value equals the
				// row's Value: ZLSL here, then ZUSL and Z. The extra value and the row therefore
				// point at the same path.
				_60376 = new AdditionalValue
				{Name
					
						= "Z"
					,Value
						= "ZLSL"

				}
			;

				#endregion
				#region _60374 < LSL row

				// Needs _60376 from the block above, because the array copies the reference at
				// this point.
				_60374 = new Table.Row
				{Label
					
						= "< LSL"
					,Value
						= "ZLSL"

				,AdditionalValues
					
						=
						new AdditionalValue[]
					{_60376}

				}
			;

				#endregion
				#region _60380 Z additional value

				_60380 = new AdditionalValue
				{Name
					
						= "Z"
					,Value
						= "ZUSL"

				}
			;

				#endregion
			}

			/// <summary>
			/// Completes the last two benchmark rows with their additional values and builds both
			/// benchmark columns.
			/// </summary>
			internal void Part37()
			{
				#region _60378 > USL row

				_60378 = new Table.Row
				{Label
					
						= "> USL"
					,Value
						= "ZUSL"

				,AdditionalValues
					
						=
						new AdditionalValue[]
					{_60380}

				}
			;

				#endregion
				#region _60384 Z additional value

				_60384 = new AdditionalValue
				{Name
					
						= "Z"
					,Value
						= "Z"

				}
			;

				#endregion
				#region _60382 < SL > row

				// The two-sided row reads Z, the same text as the Z column's Value and as its own
				// additional value.
				_60382 = new Table.Row
				{Label
					
						= "< SL >"
					,Value
						= "Z"

				,AdditionalValues
					
						=
						new AdditionalValue[]
					{_60384}

				}
			;

				#endregion
				#region _60386 Benchmark column

				_60386 = new Table.Column
				{Label
					
						= "Benchmark"
					,Value
						= "RowLabel"

				}
			;

				#endregion
				#region _60388 Z column

				_60388 = new Table.Column
				{Label
					
						= "Z"
					,Value
						= "Z"
					,Format
						= "DP2"

				}
			;

				#endregion
			}

			/// <summary>
			/// Closes the capability branch with the benchmark table, the per-phase section, the
			/// capability section and the whole variable-analysis section. It then starts the
			/// control chart with its X axis.
			/// </summary>
			internal void Part38()
			{
				#region _60372 Benchmark Z table

				_60372 = new Table
				{Value
						= "ZBenchmark"

				,Rows
					
						=
						new Table.Row[]
					{_60374
			,_60378
			,_60382}
				
				,Columns
					
						=
						new Table.Column[]
					{_60386
			,_60388}


				}
			;

				#endregion
				#region _60328 Capability by phase

				// Pairs with the summary tables' "Model.HasPhases and (...)". With no phases this
				// detail shows and the summaries hide. With phases the summaries may show, and
				// this detail appears only when ShowDetail holds. Its tables come in the order
				// distribution, ratios, nonconforming units, benchmark Z.
				_60328 = new Section
				{Label
					
						= "{Phase.Label}"
					,Value
						= "CapabilityByPhase"
					,Visible
						= "!Model.HasPhases or ShowDetail" 

					,All
					
						=
						new Block[]
					{_60330
			,_60338
			,_60356
			,_60372}

				}
			;

				#endregion
				#region _60292 Capability section

				// Reads _60294 together with the two summary tables and this method's per-phase
				// section, so _60294 must be assigned before Part38 runs.
				_60292 = new Section
				{Label
					
						= "Capability"
					,Value
						= "Capability"

					,All
					
						=
						new Block[]
					{_60294
			,_60300
			,_60312
			,_60328}

				}
			;

				#endregion
				#region _60002 Analysis section

				// _60004 and _60142 must be set before this point. This section has a Value but no
				// Label, unlike the capability section it contains.
				_60002 = new Section
				{Value
						= "AnalysisVariable"
					,All
					
						=
						new Block[]
					{_60004,_60142,_60292}

				}
			;

				#endregion
				#region _60404 X-Axis

				// The X axis merges with Range; the Y axis in Part39 uses RangeVertical. Both are
				// set Visible.
				_60404 = new ChartCell.ChartCellPlot.Axis
				{Merge
						= ChartMergeAxisTypes.Range
				,Visible
						= AxisVisibleState.Visible

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the two remaining axes, the plot, the chart cell and the downward list layout
			/// that Part40 uses as the chart root.
			/// </summary>
			internal void Part39()
			{
				#region _60406 Y-Axis

				_60406 = new ChartCell.ChartCellPlot.Axis
				{Merge
						= ChartMergeAxisTypes.RangeVertical
				,Visible
						= AxisVisibleState.Visible

				}
			;

				#endregion
				#region _60408 Right Y-Axis

				// The right Y axis is default-constructed with no properties set, unlike the two
				// axes above.
				_60408 = new ChartCell.ChartCellPlot.Axis();

				#endregion
				#region _60402 Control chart

				_60402 = new ChartCell.ChartCellPlot
				{XAxis
					
						= _60404
				,YAxis
					
						= _60406
				,YAxisRight
					
						= _60408
				}
			;

				#endregion
				#region _60400 Control chart

				// The layout below holds only this one cell, 160 high, with a single plot.
				_60400 = new ChartCell
				{Value
						= "ShewhartPlot.ControlChart"

				,Height
						= 160
				
				,Plots
					
						=
						new ChartCell.ChartCellPlot[]
					{_60402}

				}
			;

				#endregion
				#region _60398 Layout

				_60398 = new ChartCellListLayout
				{Direction
						= ChartCellFlowLayoutDirection.Down

				,Cells
					
						=
						new ChartCell[]
					{_60400}

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the Shewhart chart with its rules footnote, then the row and first two
			/// columns of the broken-rules table.
			/// </summary>
			internal void Part40()
			{
				#region _60410 Footnote

				_60410 = new Footnote
				{Text
						= "{ShewhartPlot.RulesDescription}"

				}
			;

				#endregion
				#region _60396 Shewhart Plot

				// Root is the layout from Part39. Visible holds the literal text true rather than
				// a condition naming a setting.
				_60396 = new Chart
				{Root
					
						= _60398

				,Notes
					
						=
						new Footnote[]
					{_60410},
				
				Visible
						= "true"

				}
			;

				#endregion
				#region _60416 Row

				// The only row sets just a Format and no Label or Value; the table's Value
				// BrokenRules names what it reads.
				_60416 = new Table.Row
				{Format
						= "QualityCharacteristicFormat"

				}
			;

				#endregion
				#region _60418 Phase column

				// Shown only under Model.HasPhases, the same name the capability summary tables
				// test.
				_60418 = new Table.Column
				{Label
					
						= "{Model.PhaseValues.Quantity.FullName}"
					,Value
						= "Label"

					,Visible
						= "Model.HasPhases" 

				}
			;

				#endregion
				#region _60420 Subgroup column

				_60420 = new Table.Column
				{Label
					
						= "{Model.X.Quantity.FullName}"
					,Value
						= "Subgroup.Label"

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the statistic, value and rule columns, then the broken-rules table that takes
			/// the row and all five columns.
			/// </summary>
			internal void Part41()
			{
				#region _60422 Statistic column

				_60422 = new Table.Column
				{Label
					
						= "Statistic"
					,Value
						= "Rules.QualityCharacteristic.Name"

				}
			;

				#endregion
				#region _60424 Value column

				_60424 = new Table.Column
				{Label
					
						= "Value"
					,Value
						= "Y"
					,Format
						= "Variable"

				}
			;

				#endregion
				#region _60428 Description note

				// The note text joins the rule label and description, and Index reads Rule.Index.
				_60428 = new Table.Note
				{Text
						= "{Rule.Label}: {Rule.Description}"
					
					,Index
						= "Rule.Index"

				}
			;

				#endregion
				#region _60426 Rule column

				_60426 = new Table.Column
				{Label
					
						= "Broken rule"
					,Value
						= "Rule.Label"

				,Notes
					
						=
						new Table.Note[]
					{_60428}

				}
			;

				#endregion
				#region _60414 Broken rules

				_60414 = new Table
				{Rows
					
						=
						new Table.Row[]
					{_60416}
				
				,Columns
					
						=
						new Table.Column[]
					{_60418
			,_60420
			,_60422
			,_60424
			,_60426}


				,Value
						= "BrokenRules"

				}
			;

				#endregion
			}

			/// <summary>
			/// Wraps the broken-rules table in a section, then builds the phase column and the Mean
			/// parameter column with its note.
			/// </summary>
			internal void Part42()
			{
				#region _60412 Out of Control signals section

				_60412 = new Section
				{Label
					
						= "Out-of-control signals"

					,All
					
						=
						new Block[]
					{_60414}

				}
			;

				#endregion
				#region _60434 Phase column

				_60434 = new Table.Column
				{Label
					
						= "{Model.PhaseQuantityName}"
					,Value
						= "Phase.Label"

				}
			;

				#endregion
				#region _60438 Name note

				_60438 = new Table.Note
				{Text
						= "{Parameters.ParameterType}"
					,Attached
						= true

				}
			;

				#endregion
				#region _60436 Parameter column

				// The Mean and Proportion columns both read Parameters.Parameter. For example,
				// Type U shows only Mean and Type NP only Proportion; a type outside C, U, P and
				// NP shows neither. Each column gets its own Note instance with the same text and
				// Attached set to true.
				_60436 = new Table.Column
				{Label
					
						= "Mean"
					,Value
						= "Parameters.Parameter"
					,Visible
						= "ShewhartPlot.Type==C or ShewhartPlot.Type==U"
					,Format
						= "VariablePlus1DP"

				,Notes
					
						=
						new Table.Note[]
					{_60438}

				}
			;

				#endregion
				#region _60442 Name note

				_60442 = new Table.Note
				{Text
						= "{Parameters.ParameterType}"
					,Attached
						= true

				}
			;

				#endregion
			}

			internal void Part43()
			{
				#region _60440 Parameter column

				// Proportion counterpart of _60436, shown for P or NP charts; it needs _60442 from
				// Part42.
				_60440 = new Table.Column
				{Label
					
						= "Proportion"
					,Value
						= "Parameters.Parameter"
					,Visible
						= "ShewhartPlot.Type==P or ShewhartPlot.Type==NP"
					,Format
						= "VariablePlus1DP"

				,Notes
					
						=
						new Table.Note[]
					{_60442}

				}
			;

				#endregion
				#region _60432 Process parameter table

				// The table has columns but no rows, and takes IterateProcessParameters as its
				// Value.
				_60432 = new Table
				{Columns
					
						=
						new Table.Column[]
					{_60434
			,_60436
			,_60440}


				,Value
						= "IterateProcessParameters"
				
				,Format
						= "ShewhartPlot.QualityCharacteristicFormat"

				}
			;

				#endregion
				#region _60430 Process Parameters section

				// The whole section is gated by ShowProcessParameters.
				_60430 = new Section
				{Label
					
						= "Process parameters"
					,Visible
						= "ShowProcessParameters"

					,All
					
						=
						new Block[]
					{_60432}

				}
			;

				#endregion
				#region _60448 Row

				// The subgroup table's single row reads ProcessControlStatistics, and its name
				// column reads QC.Name.
				_60448 = new Table.Row
				{Value
						= "ProcessControlStatistics"

				}
			;

				#endregion
				#region _60450 Name column

				_60450 = new Table.Column
				{Label
					
						= "Statistic"
					,Value
						= "QC.Name"

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the remaining subgroup columns, including the two control-limit columns.
			/// </summary>
			internal void Part44()
			{
				#region _60452 Phase column

				_60452 = new Table.Column
				{Label
					
						= "{Phase.Quantity.Name}"
					,Value
						= "Phase.Label"

					,Visible
						= "Model.HasPhases" 

				}
			;

				#endregion
				#region _60454 Sample size column

				_60454 = new Table.Column
				{Label
					
						= "Sample size"
					,Value
						= "Subgroup.SampleSize"
					,Format
						= "DP0"

				}
			;

				#endregion
				#region _60456 Centre column

				_60456 = new Table.Column
				{Label
					
						= "Centre"
					,Value
						= "Subgroup.Centre"
					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
				#region _60458 Sigma limits column

				// The sigma and probability limit columns both read Subgroup.ControlLimits with
				// Span 2. ControlLimitSpecification is compared with KSigma here and Alpha below,
				// so at most one is visible.
				_60458 = new Table.Column
				{Label
					
						= "±{K}-sigma limits"
					,Value
						= "Subgroup.ControlLimits"
					,Visible
						= "ControlLimitSpecification==KSigma"
					,Span
						= 2

					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
				#region _60460 Probability limits column

				_60460 = new Table.Column
				{Label
					
						= "{Alpha} probability limits"
					,Value
						= "Subgroup.ControlLimits"
					,Visible
						= "ControlLimitSpecification==Alpha"
					,Span
						= 2

					,Format
						= "VariablePlus1DP"

				}
			;

				#endregion
			}

			/// <summary>
			/// Builds the subgroup table, then stacks sections up to the attribute-analysis section
			/// that Part46 reads.
			/// </summary>
			internal void Part45()
			{
				#region _60446 Subgroup table

				_60446 = new Table
				{Rows
					
						=
						new Table.Row[]
					{_60448}
				
				,Columns
					
						=
						new Table.Column[]
					{_60450
			,_60452
			,_60454
			,_60456
			,_60458
			,_60460}


				,Value
						= "ShewhartPlot"
				
				,Format
						= "QualityCharacteristicFormat"

				}
			;

				#endregion
				#region _60444 Process Control Statistics section

				_60444 = new Section
				{Label
					
						= "Process control statistics"
					,Visible
						= "ShowProcessControlStatistics"

					,All
					
						=
						new Block[]
					{_60446}

				}
			;

				#endregion
				#region _60394 Shewhart plot section

				// The chart, out-of-control signals, process parameters and process control
				// statistics are grouped in the order listed here.
				_60394 = new Section
				{Value
						= "ShewhartPlot"

					,All
					
						=
						new Block[]
					{_60396
			,_60412
			,_60430
			,_60444}

				}
			;

				#endregion
				#region _60392 Control

				// Sets both Value and Label to Control, and holds only the Shewhart plot section.
				_60392 = new Section
				{Value
					
						= "Control"
					,Label
						= "Control"

					,All
					
						=
						new Block[]
					{_60394}

				}
			;

				#endregion
				#region _60390 AnalysisAttribute

				_60390 = new Section
				{Value
						= "AnalysisAttribute"
					,All
					
						=
						new Block[]
					{_60392}

				}
			;

				#endregion
			}

			/// <summary>
			/// Must run last, because it reads _60002 from Part38 and _60390 from Part45.
			/// </summary>
			internal void Part46()
			{
				#region _60000 Analysis

				// LastModified is a fixed 0. Title and Tab both carry the {Model} placeholder. The
				// Sections array holds the variable-analysis section first and the
				// attribute-analysis section second.
				_60000 = new ReportDefinition
				{
					
						Title	= "Process Control: {Model}"
						,Tab	= "{Model}"
						,LastModified	= 0
						,Sections
						
							=
							new Section[]
						{
				_60002
				,_60390
						}

				};

				#endregion
			}
		}
	}
}
