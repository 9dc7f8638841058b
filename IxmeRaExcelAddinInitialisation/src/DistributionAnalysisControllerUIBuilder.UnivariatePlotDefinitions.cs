/*
 * Builds, in steps, the option controls of the distribution-analysis panel: quantile choices for
 * the box plot, a box-plot group, the "Descriptives" panel, the histogram type and style options,
 * and the start of a frequency-table group. Each Part method stores new definition objects in
 * fields of the partial class. Later parts put those objects into dropdowns and layouts, so parts
 * 33 to 46 must run in ascending order. Nothing is shown or bound here; the finished definition
 * tree is only assembled.
 */
using System;
using System.Linq;


using IxmeRa.Core.Statistics;

using IxmeRa.UI.Windows.XML.Elements;

using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		
		private sealed partial class DistributionAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Creates the remaining two-sided quantile pairs for the box-plot quantile dropdown.
			/// Each label names the percentiles of the Quantiles.PreDefinedQuantiles member it
			/// carries in _enumValue.
			/// </summary>
			internal void Part33()
			{
				_120346	=	new DropdownDefinition.Item()
				{
					Label		=	"10%, 90%",
					_enumValue		=	Quantiles.PreDefinedQuantiles.Percent10AndPercent90
				};
				_120348	=	new DropdownDefinition.Item()
				{
					Label		=	"5%, 95%",
					_enumValue		=	Quantiles.PreDefinedQuantiles.Percent5AndPercent95
				};
				_120350	=	new DropdownDefinition.Item()
				{
					Label		=	"2.5%, 97.5%",
					_enumValue		=	Quantiles.PreDefinedQuantiles.Percent2_5AndPercent97_5
				};
				_120352	=	new DropdownDefinition.Item()
				{
					Label		=	"1%, 99%",
					_enumValue		=	Quantiles.PreDefinedQuantiles.Percent1AndPercent99
				};
				_120354	=	new DropdownDefinition.Item()
				{
					Label		=	"0.5%, 99.5%",
					_enumValue		=	Quantiles.PreDefinedQuantiles.Percent0_5AndPercent99_5
				};
			}
			
			/// <summary>
			/// Finishes the quantile dropdown and the box-plot settings layout, then prepares the
			/// tooltip for the outlier checkbox.
			/// </summary>
			internal void Part34()
			{
				// The last quantile item carries PreDefinedQuantiles.All, and its label lists the
				// lower and upper percentiles apart, split by a bar.
				_120356	=	new DropdownDefinition.Item()
				{
					Label		=	"0.5%, 1%, 5%, 10% | 90%, 95%, 99%, 99.5%",
					_enumValue		=	Quantiles.PreDefinedQuantiles.All
				};
				
				// The Items array copies whatever the eleven item fields hold when this line runs.
				// Part33 and the code that sets _120336 to _120344 must therefore run first, or
				// later assignments will not reach the dropdown. The item order here is the order
				// shown in the list.
				_120334	=	new DropdownDefinition()
				{
					VariableId		=	120334,
					ItemSize		=	DropdownDefinition.ItemSizes.All,
					
					Items			=	new DropdownDefinition.Item[]
					{
						_120336,
						_120338,
						_120340,
						_120342,
						_120344,
						_120346,
						_120348,
						_120350,
						_120352,
						_120354,
						_120356,
					},
					
					Label			=	"Quantiles",
					ValueBinding	=	"Quantiles",
				};
				
				// Stacks _120328, _120332 and this quantile dropdown in one column with LeftMargin
				// 205. Across this file, each VariableId matches the number in its field's name.
				_120326	=	new VerticalLayoutDefinition()
				{
					Controls			=	new ElementDefinition[]
					{
						_120328,
						_120332,
						_120334,
					},
					
					VariableId			=	120326,
					LeftMargin			=	205,
					
					ShowErrorsAfter		=	false,
					AnchorToBottom		=	false,
				};
				
				_120358	=	new SeparatorDefinition()
				{
					VariableId		=	120358,
					Size			=	SeparatorDefinition.Sizes.Between,
					Rule			=	false,
				};
				
				// Tooltip text only: the 1.5*IQR rule it describes is not computed in this class.
				_120362	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Label the points more extreme than 1.5*IQR from each quartile using the case label, if set, otherwise the observed value."
				};
			}
			
			/// <summary>
			/// Builds the outlier checkbox and closes the box-plot group, then makes the
			/// identity-line checkbox and the reference-band tooltip.
			/// </summary>
			internal void Part35()
			{
				// SuperTip takes _120362 from Part34, which is one reason Part34 must finish
				// before this method runs.
				_120360	=	new CheckBoxDefinition()
				{
					Label			=	"Label possible outlier points",
					SuperTip		=	_120362,
					ValueBinding	=	"LabelPossibleOutliers",
					VariableId		=	120360,
				};
				
				// Collects the box-plot controls under the "BoxPlot" binding: _120310, the
				// quantile column from Part34, a separator, and the outlier checkbox. The binding
				// names here are plain strings, so the compiler will not catch a mismatch with a
				// renamed target.
				_120308	=	new VerticalLayoutDefinition()
				{
					Controls			=	new ElementDefinition[]
					{
						_120310,
						_120326,
						_120358,
						_120360,
					},
					
					ValueBinding		=	"BoxPlot",
					VariableId			=	120308,
					LeftMargin			=	80,
					
					ShowErrorsAfter		=	false,
					AnchorToBottom		=	false,
				};
				
				_120366	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot identity line μ0."
				};
				
				// The tooltip _120366 is made just above, so inside one part a tooltip is always
				// built before the control that uses it.
				_120364	=	new CheckBoxDefinition()
				{
					Label			=	"Identity line",
					SuperTip		=	_120366,
					ValueBinding	=	"ShowIdentityLine",
					VariableId		=	120364,
				};
				
				_120370	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot reference bands to show the equivalence interval."
				};
			}
			
			/// <summary>
			/// Ends the univariate plot section and wraps it in the "Descriptives" collapsible
			/// panel, then starts the histogram type items.
			/// </summary>
			internal void Part36()
			{
				_120368	=	new CheckBoxDefinition()
				{
					Label			=	"Reference band",
					SuperTip		=	_120370,
					ValueBinding	=	"ShowReferenceBand",
					VariableId		=	120368,
				};
				
				// Stacks all univariate plot options under "UnivariatePlot". The box-plot group
				// _120308 from Part35 sits here, and the identity-line and reference-band
				// checkboxes come after it. Array order sets the order of controls in the column.
				_120194	=	new VerticalLayoutDefinition()
				{
					Controls			=	new ElementDefinition[]
					{
						_120196,
						_120200,
						_120226,
						_120228,
						_120232,
						_120302,
						_120304,
						_120308,
						
						_120364,
						_120368,
					},
					
					ValueBinding		=	"UnivariatePlot",
					VariableId			=	120194,
					LeftMargin			=	-1,
					
					ShowErrorsAfter		=	false,
					AnchorToBottom		=	false,
				};
				
				// The top-level "Descriptives" panel, with LeftMargin 10. It copies _120194 from
				// just above, so this statement must stay after that one.
				_120028	=	new CollapsiblePanelDefinition()
				{
					Caption				=	"Descriptives",
					
					Controls			=	new ElementDefinition[]
					{
						_120030,
						
						_120038,
						_120098,
						_120100,
						_120104,
						_120146,
						_120148,
						_120152,
						_120154,
						
						_120184,
						_120186,
						
						
						_120192,
						_120194,
					},
					
					ValueBinding		=	"Descriptives",
					VariableId			=	120028,
					LeftMargin			=	10,
					
					ShowErrorsAfter		=	false,
					AnchorToBottom		=	false,
				};
				
				_120380	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the frequency distribution."
				};
				
				// The first histogram type item. Each type item pairs a label, a tooltip and one
				// Statistics.Plots.Histogram.Types member.
				_120378	=	new DropdownDefinition.Item()
				{
					Label		=	"Frequency",
					SuperTip	=	_120380,
					_enumValue		=	Statistics.Plots.Histogram.Types.Frequency,
				};
			}
			
			/// <summary>
			/// Adds the relative-frequency type items, one as a proportion and one as a percent,
			/// and the tooltip that Part38 uses for frequency density.
			/// </summary>
			internal void Part37()
			{
				_120384	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the relative frequency distribution."
				};
				
				_120382	=	new DropdownDefinition.Item()
				{
					Label		=	"Relative frequency",
					SuperTip	=	_120384,
					_enumValue		=	Statistics.Plots.Histogram.Types.RelativeFrequency,
				};
				
				_120388	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the relative (%) frequency distribution."
				};
				
				_120386	=	new DropdownDefinition.Item()
				{
					Label		=	"Relative frequency (%)",
					SuperTip	=	_120388,
					_enumValue		=	Statistics.Plots.Histogram.Types.RelativeFrequencyPercent,
				};
				
				_120392	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the probability density of the frequency distribution. "
				};
			}
			
			/// <summary>
			/// Adds the density and cumulative type items. _120392 comes from Part37, so Part37
			/// must run first.
			/// </summary>
			internal void Part38()
			{
				
				_120390	=	new DropdownDefinition.Item()
				{
					Label		=	"Frequency density",
					SuperTip	=	_120392,
					_enumValue		=	Statistics.Plots.Histogram.Types.FrequencyDensity,
				};
				
				_120396	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the cumulative frequency distribution."
				};
				
				_120394	=	new DropdownDefinition.Item()
				{
					Label		=	"Cumulative frequency",
					SuperTip	=	_120396,
					_enumValue		=	Statistics.Plots.Histogram.Types.CumulativeFrequency,
				};
				
				_120400	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the cumulative relative frequency distribution."
				};
				
				_120398	=	new DropdownDefinition.Item()
				{
					Label		=	"Cumulative relative frequency",
					SuperTip	=	_120400,
					_enumValue		=	Statistics.Plots.Histogram.Types.CumulativeRelativeFrequency,
				};
			}
			
			/// <summary>
			/// Completes the seven-item histogram type dropdown and prepares the tooltip for the
			/// first style item.
			/// </summary>
			internal void Part39()
			{
				_120404	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the cumulative relative (%) frequency distribution."
				};
				
				_120402	=	new DropdownDefinition.Item()
				{
					Label		=	"Cumulative relative frequency (%)",
					SuperTip	=	_120404,
					_enumValue		=	Statistics.Plots.Histogram.Types.CumulativeRelativeFrequencyPercent,
				};
				
				_120406	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Type of frequency distribution plot."
				};
				
				// The item order runs from plain frequency through relative and density to the
				// cumulative forms, and this order is the list order. The dropdown binds to
				// "Type".
				_120376	=	new DropdownDefinition()
				{
					VariableId		=	120376,
					ItemSize		=	DropdownDefinition.ItemSizes.All,
					
					Items			=	new DropdownDefinition.Item[]
					{
						_120378,
						_120382,
						_120386,
						_120390,
						_120394,
						_120398,
						_120402,
					},
					
					Label			=	"Plot",
					SuperTip		=	_120406,
					ValueBinding	=	"Type",
				};
				
				_120414	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the frequency distribution as a histogram."
				};
			}
			
			/// <summary>
			/// Builds the two style items, Histogram and Polygon, and the "Style" dropdown that
			/// holds them.
			/// </summary>
			internal void Part40()
			{
				
				_120412	=	new DropdownDefinition.Item()
				{
					Label		=	"Histogram",
					SuperTip	=	_120414,
					_enumValue		=	Statistics.Plots.Histogram.Styles.Histogram,
				};
				
				_120418	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the frequency distribution as a polygon."
				};
				
				_120416	=	new DropdownDefinition.Item()
				{
					Label		=	"Polygon",
					SuperTip	=	_120418,
					_enumValue		=	Statistics.Plots.Histogram.Styles.Polygon,
				};
				
				_120420	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Appearance of the frequency distribution plot."
				};
				
				// Only two items, each carrying a Histogram.Styles member, bound to "Style".
				_120410	=	new DropdownDefinition()
				{
					VariableId		=	120410,
					ItemSize		=	DropdownDefinition.ItemSizes.All,
					
					Items			=	new DropdownDefinition.Item[]
					{
						_120412,
						_120416,
					},
					
					Label			=	"Style",
					SuperTip		=	_120420,
					ValueBinding	=	"Style",
				};
			}
			
			/// <summary>
			/// Builds the two frequency-labelling checkboxes and a Quarter-size separator for the
			/// histogram options.
			/// </summary>
			internal void Part41()
			{
				_120424	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Label each bar with the frequency."
				};
				
				_120422	=	new CheckBoxDefinition()
				{
					Label			=	"Label bars",
					SuperTip		=	_120424,
					ValueBinding	=	"LabelFrequencies",
					VariableId		=	120422,
				};
				
				_120428	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Label each polygon point with the frequency."
				};
				
				// Like _120422, this checkbox binds to "LabelFrequencies", so both read and write
				// one shared setting under different labels.
				_120426	=	new CheckBoxDefinition()
				{
					Label			=	"Label polygon",
					SuperTip		=	_120428,
					ValueBinding	=	"LabelFrequencies",
					VariableId		=	120426,
				};
				
				_120430	=	new SeparatorDefinition()
				{
					VariableId		=	120430,
					Size			=	SeparatorDefinition.Sizes.Quarter,
					Rule			=	false,
				};
			}
			
			/// <summary>
			/// Adds the fitted-normal checkbox, then nests the style options inside the histogram
			/// group and builds the separator that follows it.
			/// </summary>
			internal void Part42()
			{
				_120434	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Plot the fitted normal distribution as a line."
				};
				
				_120432	=	new CheckBoxDefinition()
				{
					Label			=	"Normal distribution curve",
					SuperTip		=	_120434,
					ValueBinding	=	"FitDistribution",
					VariableId		=	120432,
				};
				
				// This layout has no ValueBinding; its controls bind through the enclosing
				// "Histogram" layout built next, which must be created after it.
				_120408	=	new VerticalLayoutDefinition()
				{
					Controls			=	new ElementDefinition[]
					{
						_120410,
						_120422,
						_120426,
						_120430,
						_120432,
					},
					
					VariableId			=	120408,
					LeftMargin			=	60,
					
					ShowErrorsAfter		=	false,
					AnchorToBottom		=	false,
				};
				
				// Groups the type dropdown with the indented style options under the "Histogram"
				// binding.
				_120374	=	new VerticalLayoutDefinition()
				{
					Controls			=	new ElementDefinition[]
					{
						_120376,
						_120408,
					},
					
					ValueBinding		=	"Histogram",
					VariableId			=	120374,
					LeftMargin			=	-1,
					
					ShowErrorsAfter		=	false,
					AnchorToBottom		=	false,
				};
				
				_120438	=	new SeparatorDefinition()
				{
					VariableId		=	120438,
					Size			=	SeparatorDefinition.Sizes.HalfOverlap,
					Rule			=	false,
				};
			}
			
			/// <summary>
			/// Builds the frequency-table row: a checkbox on one side and a "Customize..." button
			/// on the other.
			/// </summary>
			internal void Part43()
			{
				_120444	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Show a table of the frequencies."
				};
				
				_120442	=	new CheckBoxDefinition()
				{
					Label			=	"Frequency table",
					SuperTip		=	_120444,
					ValueBinding	=	"ShowFrequencyTable",
					VariableId		=	120442,
				};
				
				// No click handler or binding is set in this definition.
				_120448	=	new ButtonDefinition()
				{
					VariableId		=	120448,
					Label			=	"Customize...",
				};
				
				// The only layout in this file with ShowErrorsAfter set to true; it wraps just the
				// button.
				_120446	=	new HorizontalLayoutDefinition()
				{
					VariableId		=	120446,
					Controls		=	new ElementDefinition[]
					{
						_120448,
					},
					
					LeftMargin		=	-1,
					
					ShowErrorsAfter		=	true,
					AnchorToBottom		=	false,
				};
				
				// Places the checkbox first and the button layout second, which is the order the
				// left-right layout receives them.
				_120440	=	new HorizontalLeftRightAlignLayoutDefinition()
				{
					VariableId		=	120440,
					Controls		=	new ElementDefinition[]
					{
						_120442,
						_120446
					},
					
					LeftMargin		=	-1,
					
					ShowErrorsAfter		=	false,
					AnchorToBottom		=	false,
				};
			}
			
			/// <summary>
			/// Builds the frequency and cumulative-frequency checkboxes for the table columns,
			/// followed by a separator.
			/// </summary>
			internal void Part44()
			{
				_120454	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Show the frequency."
				};
				
				_120452	=	new CheckBoxDefinition()
				{
					Label			=	"Frequency",
					SuperTip		=	_120454,
					ValueBinding	=	"ShowFrequency",
					VariableId		=	120452,
				};
				
				_120458	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Show the cumulative frequency."
				};
				
				_120456	=	new CheckBoxDefinition()
				{
					Label			=	"Cumulative frequency",
					SuperTip		=	_120458,
					ValueBinding	=	"ShowCumulativeFrequency",
					VariableId		=	120456,
				};
				
				_120460	=	new SeparatorDefinition()
				{
					VariableId		=	120460,
					Size			=	SeparatorDefinition.Sizes.Between,
					Rule			=	false,
				};
			}
			
			/// <summary>
			/// Prepares the proportion item and the two number formats that the relative-frequency
			/// format dropdown offers.
			/// </summary>
			internal void Part45()
			{
				_120466	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Relative frequency as proportion."
				};
				
				// Here _enumValue gets a Format object instead of an enum member, so choosing this
				// item supplies a GeneralDecimal format.
				_120468	=	new Format() { SimpleFormat = SimpleFormat.GeneralDecimal };
				
				_120464	=	new DropdownDefinition.Item()
				{
					Label		=	"as Proportion",
					SuperTip	=	_120466,
					_enumValue		=	_120468,
				};
				
				_120472	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Relative frequency as percent."
				};
				
				// This percent format is built here but used only in Part46, so Part45 must run
				// first.
				_120474	=	new Format() { SimpleFormat = SimpleFormat.DecimalPercent0dp };
			}
			
			/// <summary>
			/// Completes the relative-frequency format dropdown and the checkbox that turns the
			/// relative-frequency column on.
			/// </summary>
			internal void Part46()
			{
				_120470	=	new DropdownDefinition.Item()
				{
					Label		=	"as Percent (%)",
					SuperTip	=	_120472,
					_enumValue		=	_120474,
				};
				
				_120476	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Format of relative frequency."
				};
				
				// The only dropdown in this file with a fixed Width, 100. Its items carry Format
				// objects bound to "RelativeFrequencyFormat".
				_120462	=	new DropdownDefinition()
				{
					VariableId		=	120462,
					ItemSize		=	DropdownDefinition.ItemSizes.All,
					
					Items			=	new DropdownDefinition.Item[]
					{
						_120464,
						_120470,
					},
					
					Label			=	"Relative frequency",
					SuperTip		=	_120476,
					ValueBinding	=	"RelativeFrequencyFormat",
					
					Width			=	100,
				};
				
				_120480	=	new FormattedStringDefinition()
				{
					StringOnly	=	"Show the relative frequency."
				};
				
				// Binds to "ShowRelativeFrequency", a setting separate from the format chosen in
				// _120462 above.
				_120478	=	new CheckBoxDefinition()
				{
					Label			=	"Relative frequency",
					SuperTip		=	_120480,
					ValueBinding	=	"ShowRelativeFrequency",
					VariableId		=	120478,
				};
			}
		}
	}
}
