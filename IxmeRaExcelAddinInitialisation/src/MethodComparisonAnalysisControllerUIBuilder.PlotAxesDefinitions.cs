/*
 * Builds the declarative definitions for the difference-plot options of a method comparison
 * dialog. These include dropdowns for the X and Y axis quantity, check boxes, numeric edits, radio
 * buttons, separators and nested layouts, and each control is paired with a tooltip text object.
 * Every definition is stored in a builder field, and later steps read those fields to fill the
 * Items or Controls arrays of parent layouts. The Part methods therefore share state only through
 * fields, and they must run in ascending order. Part29 closes the tree with a vertical layout
 * bound to "DifferencePlot". Each definition's VariableId repeats the number in its field name.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : global::IxmeRa.ExcelAddin.Addin.IInitialisation
	{
		private sealed partial class MethodComparisonAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Completes the Y axis dropdown and reads _80198 as its first item, so that field must
			/// hold its item before this runs. Object and array initializers copy a field's value
			/// at that moment, so a null read here stays null in Items even if the field is set
			/// later.
			/// </summary>
			internal void Part19()
			{
				// The item ties its label to a DifferencePlotTask.YAxes member through _enumValue,
				// so choosing "Relative difference" selects YAxes.RelativeDifference.
				this._80202 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
				{
					Label = "Relative difference",
					SuperTip = this._80204,
					_enumValue = global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.YAxes.RelativeDifference
				};
				// The tooltip is built before the Ratio item because the item's initializer reads
				// _80208 at construction time. The same order, tooltip first and control second,
				// holds throughout the file.
				this._80208 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Ratio of the test method to the reference method."
				};
				this._80206 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
				{
					Label = "Ratio",
					SuperTip = this._80208,
					_enumValue = global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.YAxes.Ratio
				};
				this._80210 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Y axis quantity."
				};
				// The Items order is 80198, 80202 and then 80206, and all three fields are read
				// here. The dropdown's selection is bound to "YAxis".
				this._80196 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
				{
					VariableId = 80196,
					ItemSize = global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Medium,
					Items = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
					{
						this._80198,
						this._80202,
						this._80206
					},
					Label = "Y axis",
					SuperTip = this._80210,
					ValueBinding = "YAxis"
				};
			}
			/// <summary>
			/// Creates the symmetric-scale check box and starts the X axis dropdown. The item
			/// _80218 and the tooltip _80224 are assigned here but are first read in Part21, which
			/// is why Part21 has to follow.
			/// </summary>
			internal void Part20()
			{
				this._80214 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Scale the Y axis minimum/maximum to the same limits."
				};
				// Bound to "ScaleYAxisMinMaxSame". Its tooltip says the Y minimum and maximum get
				// the same limits.
				this._80212 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Scale axis symmetric",
					SuperTip = this._80214,
					ValueBinding = "ScaleYAxisMinMaxSame",
					VariableId = 80212
				};
				this._80220 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Comparative / Reference method."
				};
				this._80218 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
				{
					Label = "X",
					SuperTip = this._80220,
					_enumValue = global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.XAxes.X
				};
				this._80224 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Average of both methods."
				};
			}
			/// <summary>
			/// Builds the second X axis item and the dropdown that holds it. It then adds the
			/// logarithmic X scale check box, so Part19 and Part20 must already have run.
			/// </summary>
			internal void Part21()
			{
				this._80222 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item
				{
					Label = "(X + Y) / 2",
					SuperTip = this._80224,
					_enumValue = global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask.XAxes.Average
				};
				this._80226 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "X axis quantity."
				};
				// This dropdown has two items, XAxes.X and XAxes.Average, against three in the Y
				// axis dropdown. Its selection is bound to "XAxis".
				this._80216 = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition
				{
					VariableId = 80216,
					ItemSize = global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.ItemSizes.Medium,
					Items = new global::IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item[]
					{
						this._80218,
						this._80222
					},
					Label = "X axis",
					SuperTip = this._80226,
					ValueBinding = "XAxis"
				};
				this._80230 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Scale the X-axis on a logarithmic scale so values over a wide range but concentrated near zero are more clearly visible."
				};
				this._80228 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Logarithmic X-axis scale",
					SuperTip = this._80230,
					ValueBinding = "ScaleXAxisLogarithmic",
					VariableId = 80228
				};
			}
			/// <summary>
			/// Opens the allowable difference group with a small separator, the band check box and
			/// the absolute edit. Part23 needs _80240 from here to build the row holding both
			/// edits.
			/// </summary>
			internal void Part22()
			{
				// Every separator in this file sets Rule = false and differs only in Size: Small
				// between the plot option groups, Large around the histogram and mountain plot,
				// and Medium after the root layout.
				this._80232 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 80232,
					Size = global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
					Rule = false
				};
				this._80236 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Plot the allowable difference band."
				};
				this._80234 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Allowable difference band",
					SuperTip = this._80236,
					ValueBinding = "ShowAllowableDifference",
					VariableId = 80234
				};
				this._80242 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Allowable difference in absolute measurement units."
				};
				// Real number type with AllowNegative = false, so the absolute allowable
				// difference accepts only non-negative reals. Width 50 matches the relative edit
				// in Part23.
				this._80240 = new global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 80240,
					NumberType = global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real,
					AllowNegative = false,
					Label = "Absolute",
					SuperTip = this._80242,
					Width = 50,
					ValueBinding = "Absolute"
				};
			}
			/// <summary>
			/// Pairs the relative edit with the absolute one from Part22 in one horizontal row. It
			/// then adds the separator and tooltip that start the point-label group.
			/// </summary>
			internal void Part23()
			{
				this._80246 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Allowable difference in relative units."
				};
				// Percent number type, also with AllowNegative = false. It differs from the
				// absolute edit only in type, label, tooltip and binding "Relative".
				this._80244 = new global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 80244,
					NumberType = global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percent,
					AllowNegative = false,
					Label = "Relative",
					SuperTip = this._80246,
					Width = 50,
					ValueBinding = "Relative"
				};
				// The row is bound to "Goals.Goal", while its two edits carry "Absolute" and
				// "Relative". Gap 4 spaces them and LeftMargin is 140. ShowErrorsAfter is true
				// here and in the label row of Part25, while every vertical layout in this file
				// sets it false.
				this._80238 = new global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
				{
					VariableId = 80238,
					Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						this._80240,
						this._80244
					},
					ValueBinding = "Goals.Goal",
					Gap = 4,
					LeftMargin = 140,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};
				this._80248 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 80248,
					Size = global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
					Rule = false
				};
				this._80254 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Label the points on the control chart."
				};
			}
			/// <summary>
			/// Creates the label check box and the two radio buttons for all points or additional
			/// groups only. The radio buttons carry no ValueBinding of their own; they are placed
			/// in the row bound to "Label" in Part25.
			/// </summary>
			internal void Part24()
			{
				this._80252 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Label points",
					SuperTip = this._80254,
					ValueBinding = "ShowLabels",
					VariableId = 80252
				};
				this._80258 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Label all points."
				};
				this._80256 = new global::IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
				{
					VariableId = 80256,
					Label = "All",
					SuperTip = this._80258
				};
				this._80262 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Label points of additional groups not part of the fit only."
				};
				this._80260 = new global::IxmeRa.UI.Windows.XML.Elements.RadioGroupDefinition.RadioButtonDefinition
				{
					VariableId = 80260,
					Label = "Additional groups only",
					SuperTip = this._80262
				};
			}
			/// <summary>
			/// Completes the label row from Part24's fields and adds the check box bound to
			/// "ShowStyleBy". It also creates the separator _80270 and the tooltip _80274, which
			/// are first read in Part28 and Part26.
			/// </summary>
			internal void Part25()
			{
				// The controls are the check box followed by both radio buttons, with Gap 5 and
				// LeftMargin -1. The -1 is also used by two vertical layouts in Part27 and Part28.
				this._80250 = new global::IxmeRa.UI.Windows.XML.Elements.HorizontalLayoutDefinition
				{
					VariableId = 80250,
					Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						this._80252,
						this._80256,
						this._80260
					},
					ValueBinding = "Label",
					Gap = 5,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};
				this._80266 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Set the color / symbol of data point markers on the difference plot."
				};
				this._80264 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Vary marker color / symbol by group",
					SuperTip = this._80266,
					ValueBinding = "ShowStyleBy",
					VariableId = 80264
				};
				this._80270 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 80270,
					Size = global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
					Rule = false
				};
				this._80274 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Plot the average difference (bias) line."
				};
			}
			/// <summary>
			/// Builds the fit-line controls: the bias line check box bound to "ShowFit", the limits
			/// of agreement check box bound to "ShowLoA", and the confidence band edit bound to
			/// "FitConfidenceLevel".
			/// </summary>
			internal void Part26()
			{
				this._80272 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Average difference line",
					SuperTip = this._80274,
					ValueBinding = "ShowFit",
					VariableId = 80272
				};
				this._80278 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Plot the limits of agreement band."
				};
				this._80276 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Limits of agreement band",
					SuperTip = this._80278,
					ValueBinding = "ShowLoA",
					VariableId = 80276
				};
				this._80284 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Optional. Plot a confidence band around the average difference (bias) and limits of agreement."
				};
				// Unlike the Absolute and Relative edits, this one does not set AllowNegative, so
				// it keeps the type's default.
				this._80282 = new global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition
				{
					VariableId = 80282,
					NumberType = global::IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real,
					Label = "Confidence band",
					SuperTip = this._80284,
					Width = 50,
					ValueBinding = "FitConfidenceLevel"
				};
			}
			/// <summary>
			/// Wraps the confidence edit alone in a vertical layout with LeftMargin 200. It then
			/// groups a small separator with the extrapolate check box into a second vertical
			/// layout.
			/// </summary>
			internal void Part27()
			{
				this._80280 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						this._80282
					},
					VariableId = 80280,
					LeftMargin = 200,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				this._80288 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 80288,
					Size = global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Small,
					Rule = false
				};
				this._80292 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Extrapolate the lines and bands to/beyond the measuring interval."
				};
				this._80290 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Extrapolate to/beyond interval",
					SuperTip = this._80292,
					ValueBinding = "Extrapolate",
					VariableId = 80290
				};
				this._80286 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						this._80288,
						this._80290
					},
					VariableId = 80286,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}
			/// <summary>
			/// Gathers the fit-line block in this order: separator _80270 from Part25, the two
			/// check boxes from Part26, and the two layouts from Part27. Any of those Parts left
			/// uncalled would put nulls in this Controls array.
			/// </summary>
			internal void Part28()
			{
				this._80268 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						this._80270,
						this._80272,
						this._80276,
						this._80280,
						this._80286
					},
					VariableId = 80268,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// Large separators come before the histogram check box and between it and the
				// mountain plot check box. They are grouped in Part29.
				this._80296 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 80296,
					Size = global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large,
					Rule = false
				};
				this._80300 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Plot the distribution of the differences."
				};
				// Bound to "Histogram". Its tooltip describes a plot of the distribution of the
				// differences.
				this._80298 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Histogram",
					SuperTip = this._80300,
					ValueBinding = "Histogram",
					VariableId = 80298
				};
				this._80302 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 80302,
					Size = global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Large,
					Rule = false
				};
			}
			/// <summary>
			/// Adds the mountain plot check box and groups the distribution controls. It then
			/// builds the root layout from fields assigned in Part19 through Part28, so it has to
			/// run after all of them.
			/// </summary>
			internal void Part29()
			{
				this._80306 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Plot the folded empirical CDF of the differences."
				};
				this._80304 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Mountain plot",
					SuperTip = this._80306,
					ValueBinding = "MountainPlot",
					VariableId = 80304
				};
				// The four controls are Large separator, histogram, Large separator and mountain
				// plot, with LeftMargin 50.
				this._80294 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						this._80296,
						this._80298,
						this._80302,
						this._80304
					},
					VariableId = 80294,
					LeftMargin = 50,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// The root holds twelve children: Y axis dropdown, symmetric scale, X axis
				// dropdown, log scale, separator, band check box, goal row, separator, label row,
				// style-by check box, fit-line block and distribution block. The root is bound to
				// "DifferencePlot" with LeftMargin 85.
				this._80194 = new global::IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition
				{
					Controls = new global::IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
					{
						this._80196,
						this._80212,
						this._80216,
						this._80228,
						this._80232,
						this._80234,
						this._80238,
						this._80248,
						this._80250,
						this._80264,
						this._80268,
						this._80294
					},
					ValueBinding = "DifferencePlot",
					VariableId = 80194,
					LeftMargin = 85,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// This Medium separator is assigned after the root is built and is not among the
				// root's twelve children.
				this._80308 = new global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition
				{
					VariableId = 80308,
					Size = global::IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium,
					Rule = false
				};
			}
			/// <summary>
			/// Starts the precision options with the SD/CV check box bound to "ShowRepeatability"
			/// and the SD check box bound to "ShowRepeatabilitySD".
			/// </summary>
			internal void Part30()
			{
				this._80312 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Show the precision of each method."
				};
				this._80310 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "Precision SD/CV",
					SuperTip = this._80312,
					ValueBinding = "ShowRepeatability",
					VariableId = 80310
				};
				this._80320 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Precision when the SD is constant across the measuring interval."
				};
				this._80318 = new global::IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition
				{
					Label = "SD",
					SuperTip = this._80320,
					ValueBinding = "ShowRepeatabilitySD",
					VariableId = 80318
				};
				// The tooltip _80324 describes precision when the SD relative to the measured
				// magnitude is constant across the measuring interval.
				this._80324 = new global::IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Precision when the SD relative to the magnitude of measurement is constant across the measuring interval."
				};
			}
		}
	}
}
