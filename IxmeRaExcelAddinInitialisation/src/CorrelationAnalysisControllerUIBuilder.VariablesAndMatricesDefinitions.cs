/*
 * Builds the definition tree for the correlation analysis dialog, one numbered field per element,
 * split across Part0 to Part11. Each part creates leaf elements first and then the containers that
 * hold them. Containers and SuperTip properties copy the field values at the moment they are
 * built, so the parts must run in numeric order. Several parts also end by creating the tooltip
 * that the next part reads, so a skipped or reordered part leaves a null child or tooltip. The
 * file ends with the data panel, output checkboxes, scatter plot options and a histogram layout
 * item.
 */
using static IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation
	{
		/// <summary>
		/// Defines the user interface for the correlation analysis.
		/// </summary>
		private sealed partial class CorrelationAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Wraps a button in a horizontal layout, builds the Y variable dropdown, and leaves
			/// the X tooltip ready for Part1.
			/// </summary>
			internal void Part0()
			{
				// 40008
				this._40008 = new ButtonDefinition
				{
					VariableId = 40008
				};

				// 40006
				this._40006 = new HorizontalLayoutDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40008
						},
					VariableId = 40006,
					LeftMargin = -1,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};

				// The tooltip must exist before the dropdown below. The object initializer reads
				// this field once, so if this line came later, SuperTip would stay null.
				this._40014 = new FormattedStringDefinition { StringOnly = "Variable to analyse." };

				// 40012
				this._40012 = new VariableDropdownDefinition
				{
					AllowChangeType = true,

					Label = "Y",
					SuperTip = this._40014,
					ValueBinding = "Y",
					VariableId = 40012
				};

				// Part1 uses this tooltip for the X dropdown, so Part0 must run before Part1.
				this._40018 = new FormattedStringDefinition { StringOnly = "Variable to analyse." };
			}

			/// <summary>
			/// Builds the X dropdown and stacks it under Y in _40010, which needs _40012 from
			/// Part0. It then builds the multi-variable list, whose value binds to "Ys" rather than
			/// to a single variable.
			/// </summary>
			internal void Part1()
			{
				// 40016
				this._40016 = new VariableDropdownDefinition
				{
					AllowChangeType = true,

					Label = "X",
					SuperTip = this._40018,
					ValueBinding = "X",
					VariableId = 40016
				};

				// 40010
				this._40010 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40012,
							this._40016
						},
					VariableId = 40010,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};

				// Part1 reads this tooltip right away for the variables list. That list sets
				// Height to 0 and HeightScale to Autosize instead of a fixed height.
				this._40024 = new FormattedStringDefinition { StringOnly = "2 or more variables to analyse." };

				// 40022
				this._40022 = new VariablesListDefinition
				{
					Group = "2",

					Height = 0,
					HeightScale = HeightScale.Autosize,

					ShowCheckboxes = true,

					AllowChangeType = true,
					ShadeUnselectable = true,

					Label = "Variables",
					SuperTip = this._40024,
					ValueBinding = "Ys",
					VariableId = 40022
				};

				// The \r\n\r\n pair splits the tooltip into two paragraphs. Part2 uses this
				// tooltip for the Listwise radio button.
				this._40030 = new FormattedStringDefinition { StringOnly = "Exclude the data for any case that has a missing value in any of the variables.\r\n\r\nThe data should be missing completely at random otherwise the estimates are biased." };
			}

			/// <summary>
			/// The two radio buttons have no ValueBinding of their own. The choice between them
			/// binds through the enclosing horizontal layout as "ExcludeMethod". That layout and
			/// the variables list from Part1 are then stacked into _40020.
			/// </summary>
			internal void Part2()
			{
				// 40028
				this._40028 = new RadioGroupDefinition.RadioButtonDefinition
				{
					Label = "Listwise",
					SuperTip = this._40030,
					VariableId = 40028
				};

				// Tooltip for the Pairwise option. It uses the same two-paragraph layout as the
				// Listwise text.
				this._40034 = new FormattedStringDefinition
							  {
								  StringOnly =
									  "Exclude the data for any case that has a missing value in a pair by pair analysis of the variables.\r\n\r\nThe data should be missing completely at random otherwise the estimates are biased. The correlation matrix is not a “true” correlation matrix so not valid for many other types of analysis such as regression, factor analysis, or cluster analysis.\u2003"
							  };

				// 40032
				this._40032 = new RadioGroupDefinition.RadioButtonDefinition
				{
					Label = "Pairwise",
					SuperTip = this._40034,
					VariableId = 40032
				};

				// 40026
				this._40026 = new HorizontalLayoutDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40028,
							this._40032
						},
					Label = "Exclude missing cases",
					ValueBinding = "ExcludeMethod",
					VariableId = 40026,
					LeftMargin = 123,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};

				// 40020
				this._40020 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40022,
							this._40026
						},
					VariableId = 40020,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}

			/// <summary>
			/// Builds the style-by dropdown and its layout, then assembles the fixed panel _40004
			/// from _40006, _40010, _40020 and _40036. Parts 0 to 3 must all have run first, or the
			/// panel holds null children.
			/// </summary>
			internal void Part3()
			{

				// Read right away by the style-by dropdown below, which sits in Group "101", apart
				// from the list's Group "2".
				this._40040 = new FormattedStringDefinition { StringOnly = "Color and symbol for each point on the plots." };

				// 40038
				this._40038 = new VariableDropdownDefinition
				{
					Group = "101",

					AllowChangeType = true,

					Label = "Group / Color / Symbol",
					SuperTip = this._40040,
					ValueBinding = "StyleBy",
					VariableId = 40038
				};

				// 40036
				this._40036 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40038
						},
					VariableId = 40036,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};

				// 40004
				this._40004 = new FixedPanelDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40006,
							this._40010,
							this._40020,
							this._40036
						},
					VariableId = 40004,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};

				// Part4 uses this tooltip for the descriptives checkbox.
				this._40050 = new FormattedStringDefinition { StringOnly = "Show descriptive statistics for each variable – mean, standard deviation, minimum, median, maximum." };
			}

			/// <summary>
			/// Builds the descriptives checkbox, a medium separator with no rule, and the
			/// covariance matrix checkbox.
			/// </summary>
			internal void Part4()
			{
				// 40048
				this._40048 = new CheckBoxDefinition
				{
					Label = "Descriptives for each variable",
					SuperTip = this._40050,
					ValueBinding = "ShowUnivariateDescriptives",
					VariableId = 40048
				};

				// 40052
				this._40052 = new SeparatorDefinition
				{
					VariableId = 40052,
					Size = SeparatorDefinition.Sizes.Medium,
					Rule = false
				};

				// Read right away by the covariance checkbox below.
				this._40056 = new FormattedStringDefinition { StringOnly = "Show a matrix of the variance / covariance for each pair of variables." };

				// 40054
				this._40054 = new CheckBoxDefinition
				{
					Label = "Covariance matrix",
					SuperTip = this._40056,
					ValueBinding = "ShowCovariance",
					VariableId = 40054
				};

				// Part5 uses this tooltip for the product-moment correlation checkbox.
				this._40060 = new FormattedStringDefinition { StringOnly = "Show a matrix of the linear product-moment correlation coefficient for each pair of variables." };
			}

			/// <summary>
			/// Builds the correlation and rank correlation checkboxes, a small separator with no
			/// rule, and the tooltip that Part6 needs.
			/// </summary>
			internal void Part5()
			{
				// 40058
				this._40058 = new CheckBoxDefinition
				{
					Label = "Correlation matrix",
					SuperTip = this._40060,
					ValueBinding = "ShowProductMomentCorrelation",
					VariableId = 40058
				};

				// Read right away by the rank correlation checkbox below.
				this._40064 = new FormattedStringDefinition { StringOnly = "Show a matrix of the rank correlation coefficient for each pair of variables." };

				// 40062
				this._40062 = new CheckBoxDefinition
				{
					Label = "Rank correlation matrix",
					SuperTip = this._40064,
					ValueBinding = "ShowRankCorrelation",
					VariableId = 40062
				};

				// 40066
				this._40066 = new SeparatorDefinition
				{
					VariableId = 40066,
					Size = SeparatorDefinition.Sizes.Small,
					Rule = false
				};

				// Part6 uses this tooltip for the "Color maps" checkbox, which binds to
				// "ShowHeatmap".
				this._40070 = new FormattedStringDefinition { StringOnly = "Color matrix of correlation coefficients." };
			}

			/// <summary>
			/// Builds the heatmap checkbox and the XLarge separator, the only separator here with
			/// Rule set to true. It then builds the scatterplot checkbox.
			/// </summary>
			internal void Part6()
			{
				// 40068
				this._40068 = new CheckBoxDefinition
				{
					Label = "Color maps",
					SuperTip = this._40070,
					ValueBinding = "ShowHeatmap",
					VariableId = 40068
				};

				// 40072
				this._40072 = new SeparatorDefinition
				{
					VariableId = 40072,
					Size = SeparatorDefinition.Sizes.XLarge,
					Rule = true
				};

				// Read right away by the scatterplot checkbox below.
				this._40076 = new FormattedStringDefinition { StringOnly = "Plot the observed values as a scatter plot." };

				// 40074
				this._40074 = new CheckBoxDefinition
				{
					Label = "Scatterplot",
					SuperTip = this._40076,
					ValueBinding = "ScatterPlot",
					VariableId = 40074
				};

				// Part7 uses this tooltip for the scatterplot matrix checkbox.
				this._40080 = new FormattedStringDefinition { StringOnly = "Plot the observed values for each pair of variables as a scatter plot matrix." };
			}

			/// <summary>
			/// Builds the scatterplot matrix checkbox and the first two items of the matrix form
			/// dropdown. Dropdown items carry no VariableId; each one is told apart by its
			/// _enumValue.
			/// </summary>
			internal void Part7()
			{
				// 40078
				this._40078 = new CheckBoxDefinition
				{
					Label = "Scatterplot matrix",
					SuperTip = this._40080,
					ValueBinding = "ScatterPlot",
					VariableId = 40078
				};

				// Tooltip for the lower-triangle item just below.
				this._40090 = new FormattedStringDefinition { StringOnly = "Plot the lower triangle of the scatter plot matrix." };

				// Links the "Lower triangular" label to MatrixForms.LowerTriangular.
				this._40088 = new DropdownDefinition.Item
				{
					Label = "Lower triangular",
					SuperTip = this._40090,
					_enumValue = ScatterPlotWithHistogramsTask.MatrixForms.LowerTriangular
				};
				// Tooltip for the upper-triangle item just below.
				this._40094 = new FormattedStringDefinition { StringOnly = "Plot the upper triangle of the scatter plot matrix." };
				// Links the "Upper triangular" label to MatrixForms.UpperTriangular.
				this._40092 = new DropdownDefinition.Item
				{
					Label = "Upper triangular",
					SuperTip = this._40094,
					_enumValue = ScatterPlotWithHistogramsTask.MatrixForms.UpperTriangular
				};
			}

			/// <summary>
			/// Builds the third form item, then the "Form" dropdown bound to "MatrixForm", then its
			/// layout. The dropdown needs both items from Part7.
			/// </summary>
			internal void Part8()
			{
				// Tooltip for the full-matrix item.
				this._40098 = new FormattedStringDefinition { StringOnly = "Plot the full scatter plot matrix." };
				// The label "Square" maps to MatrixForms.Full, so the label and the enum name
				// differ.
				this._40096 = new DropdownDefinition.Item
				{
					Label = "Square",
					SuperTip = this._40098,
					_enumValue = ScatterPlotWithHistogramsTask.MatrixForms.Full
				};

				// Read right away by the dropdown below. The dropdown lists its items in this
				// order: lower, upper, full.
				this._40100 = new FormattedStringDefinition { StringOnly = "Format of the scatter plot matrix." };

				// 40086
				this._40086 = new DropdownDefinition
				{
					VariableId = 40086,
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Items = new DropdownDefinition.Item[]
						{
							this._40088,
							this._40092,
							this._40096
						},
					Label = "Form",
					SuperTip = this._40100,
					ValueBinding = "MatrixForm"
				};

				// 40084
				this._40084 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40086
						},
					VariableId = 40084,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}

			/// <summary>
			/// Builds the point color/symbol and point label checkboxes, then a medium separator
			/// with no rule.
			/// </summary>
			internal void Part9()
			{
				// Read right away by the color/symbol checkbox below.
				this._40104 = new FormattedStringDefinition { StringOnly = "Set the color / symbol of data point markers on the scatter plot." };

				// 40102
				this._40102 = new CheckBoxDefinition
				{
					Label = "Vary point color / symbol",
					SuperTip = this._40104,
					ValueBinding = "VaryColorSymbol",
					VariableId = 40102
				};

				// Read right away by the "Label points" checkbox, which binds to
				// "LabelObservations".
				this._40108 = new FormattedStringDefinition { StringOnly = "Label the points on the scatter plot using the case label, if set, otherwise the observed value." };

				// 40106
				this._40106 = new CheckBoxDefinition
				{
					Label = "Label points",
					SuperTip = this._40108,
					ValueBinding = "LabelObservations",
					VariableId = 40106
				};

				// 40110
				this._40110 = new SeparatorDefinition
				{
					VariableId = 40110,
					Size = SeparatorDefinition.Sizes.Medium,
					Rule = false
				};
			}

			/// <summary>
			/// Builds the mean cross checkbox and a numeric edit for the density ellipse. The edit
			/// sits in its own vertical layout with LeftMargin 160, where most layouts here use -1.
			/// </summary>
			internal void Part10()
			{
				// Read right away by the mean cross checkbox below.
				this._40114 = new FormattedStringDefinition { StringOnly = "Plot the mean of the variables as a cross on the scatter plot." };

				// 40112
				this._40112 = new CheckBoxDefinition
				{
					Label = "Mean cross",
					SuperTip = this._40114,
					ValueBinding = "ShowMean",
					VariableId = 40112
				};

				// Read by the numeric edit below, which takes its value as a Percentage, is 50
				// wide, and binds to "DensityConfidenceLevel".
				this._40120 = new FormattedStringDefinition { StringOnly = "Plot a bivariate normal distribution density ellipse on the scatter plot." };

				// 40118
				this._40118 = new EditNumericDefinition
				{
					VariableId = 40118,
					NumberType = EditNumericDefinition.NumberTypes.Percentage,

					Label = "Density ellipse",
					SuperTip = this._40120,
					Width = 50,
					ValueBinding = "DensityConfidenceLevel"
				};

				// 40116
				this._40116 = new VerticalLayoutDefinition
				{
					Controls = new ElementDefinition[]
						{
							this._40118
						},
					VariableId = 40116,
					LeftMargin = 160,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}

			/// <summary>
			/// Builds a medium separator, the histograms checkbox bound to "ShowHistograms", and
			/// the first histogram layout item.
			/// </summary>
			internal void Part11()
			{
				// 40122
				this._40122 = new SeparatorDefinition
				{
					VariableId = 40122,
					Size = SeparatorDefinition.Sizes.Medium,
					Rule = false
				};

				this._40126 = new FormattedStringDefinition { StringOnly = "Plot a bivariate normal distribution density ellipse on the scatter plot." };

				// 40124
				this._40124 = new CheckBoxDefinition
				{
					Label = "Histograms",
					SuperTip = this._40126,
					ValueBinding = "ShowHistograms",
					VariableId = 40124
				};

				this._40134 = new FormattedStringDefinition { StringOnly = "Around the edges of the scatter plot matrix." };
				// The "Edges" label maps to HistogramLayouts.Edges, and _40134 supplies its
				// tooltip.
				this._40132 = new DropdownDefinition.Item
				{
					Label = "Edges",
					SuperTip = this._40134,
					_enumValue = ScatterPlotWithHistogramsTask.HistogramLayouts.Edges
				};
			}
		}
	}
}
