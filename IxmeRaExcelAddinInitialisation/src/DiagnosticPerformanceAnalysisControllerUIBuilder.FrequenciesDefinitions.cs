/*
 * Builds, in the steps Part67 to Part77, definitions for part of the diagnostic performance
 * dialog: the end of the Frequencies panel, the parameter estimate group and the hypothesis test
 * controls. Each step creates small definitions (tooltip strings, dropdown items, check boxes,
 * numeric entries) and stores them in fields of the builder. Later steps read those fields to
 * build dropdowns and layouts. The fields are the only shared state, so the steps must run in
 * ascending order. An array initializer copies whatever a field holds at that moment, so a field
 * that is not yet assigned would enter the tree as null.
 */
#pragma warning disable

namespace IxmeRa.ExcelAddin.Initialisation
{
	using System;
	using IxmeRa.ExcelAddin;
	using IxmeRa.Analyses.DiagnosticPerformance;
	using IxmeRa.Analyses.DiagnosticPerformance.Tasks.Qualitative;
	using IxmeRa.Stdlib;
	using IxmeRa.UI.Windows.XML.Elements;
	using System.Drawing;
	using IxmeRa.UI.Windows;
	using IxmeRa.Core;
	using IxmeRa.Statistics;
	using IxmeRa.Services;

	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Finishes the method dropdown and its indented layout, then builds the Youden's index
			/// option. _100672, _100678 and _100682 must already be assigned, because they are read
			/// here into arrays and properties.
			/// </summary>
			internal void Part67()
			{
				// f is just another reference to this, so assigning f._100676 sets this builder's
				// field. The same holds for every f and f2 below.
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				// Offers a single item, _100678, and binds the selection to
				// ComputationMethodOddsRatio.
				f._100676 = new DropdownDefinition
				{
					VariableId = 100676,
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Items = new DropdownDefinition.Item[]
					{
						_100678
					},
					Label = "Method",
					SuperTip = _100682,
					ValueBinding = "ComputationMethodOddsRatio"
				};
				// Stacks _100672 above _100676 and indents both with LeftMargin 130. _100676 must
				// be assigned first, which the statement just above ensures.
				f._100670 = new VerticalLayoutDefinition
				{
					VariableId = 100670,
					Controls = new ElementDefinition[]
					{
						_100672,
						_100676
					},
					LeftMargin = 130,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				f._100684 = new SeparatorDefinition
				{
					VariableId = 100684,
					Size = SeparatorDefinition.Sizes.Compact,
					Rule = false
				};
				// The tooltip is assigned before the check box because the check box initializer
				// reads _100688. Swapping the two statements would leave SuperTip null.
				_100688 = new FormattedStringDefinition
				{
					StringOnly = "Show Youden’s index [(Sensitivity+Specificity)-1] – a combined measure of diagnostic accuracy that is the likelihood of a positive result in subject with the condition versus without the condition."
				};
				f._100686 = new CheckBoxDefinition
				{
					Label = "Youden's index",
					SuperTip = _100688,
					ValueBinding = "ShowYoudenJ",
					VariableId = 100686
				};
			}

			/// <summary>
			/// Builds the mosaic plot option and then closes the Frequencies section, so it relies
			/// on every field that Part67 assigned.
			/// </summary>
			internal void Part68()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				f._100690 = new SeparatorDefinition
				{
					VariableId = 100690,
					Size = SeparatorDefinition.Sizes.Medium,
					Rule = true
				};
				_100694 = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed frequencies and shade the cells to highlight false positive and negative values."
				};
				f._100692 = new CheckBoxDefinition
				{
					Label = "Mosaic plot",
					SuperTip = _100694,
					ValueBinding = "MosaicPlot",
					VariableId = 100692
				};
				// Holds the whole Frequencies content in display order, seventeen controls. Every
				// listed field must be set before this runs, since the array captures their
				// current values.
				f._100578 = new VerticalLayoutDefinition
				{
					VariableId = 100578,
					Controls = new ElementDefinition[]
					{
						_100580,
						_100584,
						_100586,
						_100590,
						_100608,
						_100610,
						_100614,
						_100628,
						_100630,
						_100634,
						_100664,
						_100666,
						_100670,
						_100684,
						_100686,
						_100690,
						_100692
					},
					LeftMargin = 0,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// Wraps the layout in a collapsible panel captioned Frequencies whose state is
				// bound to Descriptives. The layout from the statement above is its only child.
				f._100576 = new CollapsiblePanelDefinition
				{
					Caption = "Frequencies",
					Controls = new ElementDefinition[]
					{
						_100578
					},
					ValueBinding = "Descriptives",
					VariableId = 100576,
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
			}

			/// <summary>
			/// Starts the parameter estimate group with the estimator dropdown and the Difference
			/// dropdown.
			/// </summary>
			internal void Part69()
			{
				_100704 = new FormattedStringDefinition
				{
					StringOnly = "Estimate the difference of proportions."
				};
				// The item's _enumValue is ComparisonsTask.Estimators.ProportionDifference, and it
				// is the only entry of the Estimator dropdown built below.
				_100702 = new DropdownDefinition.Item
				{
					Label = "Proportion difference (δ)",
					SuperTip = _100704,
					_enumValue = ComparisonsTask.Estimators.ProportionDifference
				};
				_100706 = new FormattedStringDefinition
				{
					StringOnly = "Estimator to estimate the effect size between the parameters of the populations the samples represent."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				f._100700 = new DropdownDefinition
				{
					VariableId = 100700,
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Items = new DropdownDefinition.Item[]
					{
						_100702
					},
					Label = "Estimator",
					SuperTip = _100706,
					ValueBinding = "Estimator"
				};
				// Has no Items and no ItemLabel, and binds to Comparison, the same name that
				// _100712 in Part70 binds to.
				f._100710 = new DropdownDefinition
				{
					VariableId = 100710,
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Label = "Difference",
					ValueBinding = "Comparison"
				};
			}

			internal void Part70()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				// Shares the Comparison binding with _100710. It differs in its ItemLabel,
				// X1Label, and its Standard label.
				f._100712 = new DropdownDefinition
				{
					VariableId = 100712,
					ItemLabel = "X1Label",
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Label = "Standard",
					ValueBinding = "Comparison"
				};
				// Stacks the Difference and Standard dropdowns with LeftMargin 120, the same
				// indent as the method layout in Part73 and the confidence row in Part71.
				f._100708 = new VerticalLayoutDefinition
				{
					VariableId = 100708,
					Controls = new ElementDefinition[]
					{
						_100710,
						_100712
					},
					LeftMargin = 120,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				f._100716 = new SeparatorDefinition
				{
					VariableId = 100716,
					Size = SeparatorDefinition.Sizes.Tiny,
					Rule = false
				};
				_100722 = new FormattedStringDefinition
				{
					StringOnly = "Optional. Compute a confidence interval for the parameter."
				};
				// f2 refers to this just like f.
				DiagnosticPerformanceAnalysisControllerUIBuilder f2 = this;
				// Confidence level entry, typed as Double, 50 wide and bound to ConfidenceLevel.
				// Its tooltip marks it as optional.
				f2._100720 = new EditNumericDefinition
				{
					VariableId = 100720,
					NumberType = EditNumericDefinition.NumberTypes.Double,
					Label = "Confidence interval",
					SuperTip = _100722,
					Width = 50,
					ValueBinding = "ConfidenceLevel"
				};
			}

			/// <summary>
			/// Completes the confidence interval row and creates the first interval-method item.
			/// </summary>
			internal void Part71()
			{
				_100726 = new FormattedStringDefinition
				{
					StringOnly = "Confidence bounds to compute."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				// Has no Label and no Items but sets ItemLabel to Symbolic. The layout below
				// places it to the right of the numeric entry.
				f._100724 = new DropdownDefinition
				{
					VariableId = 100724,
					ItemLabel = "Symbolic",
					ItemSize = DropdownDefinition.ItemSizes.Small,
					SuperTip = _100726,
					ValueBinding = "ConfidenceBounds"
				};
				// Places the level entry and the bounds dropdown side by side with Gap 2. It is
				// the only layout in this file with ShowErrorsAfter set to true.
				f._100718 = new HorizontalLayoutDefinition
				{
					VariableId = 100718,
					Controls = new ElementDefinition[]
					{
						_100720,
						_100724
					},
					Gap = 2,
					LeftMargin = 120,
					ShowErrorsAfter = true,
					AnchorToBottom = false
				};
				_100734 = new FormattedStringDefinition
				{
					StringOnly = "Miettinen-Nurminen score method.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."
				};
				// VisibleBinding ties this item to ModelType==IndependentYs.
				_100732 = new DropdownDefinition.Item
				{
					Label = "Miettinen-Nurminen score",
					SuperTip = _100734,
					VisibleBinding = "ModelType==IndependentYs",
					_enumValue = ComparisonsTask.ParameterEstimateTask.ComputationMethods.MiettinenNurminenScore
				};
			}

			/// <summary>
			/// Creates the Newcombe and Tango items and the tooltip that Part73 attaches to the
			/// method dropdown.
			/// </summary>
			internal void Part72()
			{
				_100738 = new FormattedStringDefinition
				{
					StringOnly = "Newcombe score method.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."
				};
				// Unlike the Miettinen-Nurminen and Tango items, this one has no VisibleBinding.
				_100736 = new DropdownDefinition.Item
				{
					Label = "Newcombe score",
					SuperTip = _100738,
					_enumValue = ComparisonsTask.ParameterEstimateTask.ComputationMethods.NewcombeScore
				};
				_100742 = new FormattedStringDefinition
				{
					StringOnly = "Tango score method.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."
				};
				// Tied to ModelType==PairedYs, the counterpart of the IndependentYs condition on
				// the Miettinen-Nurminen item.
				_100740 = new DropdownDefinition.Item
				{
					Label = "Tango score",
					SuperTip = _100742,
					VisibleBinding = "ModelType==PairedYs",
					_enumValue = ComparisonsTask.ParameterEstimateTask.ComputationMethods.TangoScore
				};
				_100744 = new FormattedStringDefinition
				{
					StringOnly = "Interval estimator for the effect size."
				};
			}

			/// <summary>
			/// Assembles the parameter estimate group from fields set in Part69 to Part72, so those
			/// steps must have run already.
			/// </summary>
			internal void Part73()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				// Lists the three interval methods in a fixed order (Miettinen-Nurminen, Newcombe,
				// Tango) and binds the choice to ComputationMethod.
				f._100730 = new DropdownDefinition
				{
					VariableId = 100730,
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Items = new DropdownDefinition.Item[]
					{
						_100732,
						_100736,
						_100740
					},
					Label = "Method",
					SuperTip = _100744,
					ValueBinding = "ComputationMethod"
				};
				f._100728 = new VerticalLayoutDefinition
				{
					VariableId = 100728,
					Controls = new ElementDefinition[]
					{
						_100730
					},
					LeftMargin = 120,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// Groups the tiny separator, the confidence row and the method layout, in that
				// order.
				f._100714 = new VerticalLayoutDefinition
				{
					VariableId = 100714,
					Controls = new ElementDefinition[]
					{
						_100716,
						_100718,
						_100728
					},
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// Top container of the group, bound to ParameterEstimate. Its children are the
				// estimator dropdown, then the comparison dropdowns, then the confidence settings.
				f._100698 = new VerticalLayoutDefinition
				{
					VariableId = 100698,
					Controls = new ElementDefinition[]
					{
						_100700,
						_100708,
						_100714
					},
					ValueBinding = "ParameterEstimate",
					LeftMargin = -1,
					ShowErrorsAfter = false,
					AnchorToBottom = false
				};
				// A medium separator with a rule, built the same way as _100690 in Part68.
				f._100746 = new SeparatorDefinition
				{
					VariableId = 100746,
					Size = SeparatorDefinition.Sizes.Medium,
					Rule = true
				};
			}

			/// <summary>
			/// Starts the hypothesis test section: the check box first, then the items of the first
			/// test dropdown.
			/// </summary>
			internal void Part74()
			{
				_100750 = new FormattedStringDefinition
				{
					StringOnly = "Test a hypothesis about the difference between sensitivities or specificities."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				f._100748 = new CheckBoxDefinition
				{
					Label = "Hypothesis test",
					SuperTip = _100750,
					ValueBinding = "HypothesisTest",
					VariableId = 100748
				};
				_100758 = new FormattedStringDefinition
				{
					StringOnly = "Test if the two proportions are equal.\r\n\r\nUses hypergeometric distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level. Recommended for small sample sizes or sparse data.\r\n\r\nAssumes both marginal distributions are fixed. Although not naturally fixed in most studies, this test still applies by conditioning on the marginal totals."
				};
				// Maps the Fisher exact choice to TestIds.FisherExact.
				_100756 = new DropdownDefinition.Item
				{
					Label = "Fisher exact",
					SuperTip = _100758,
					_enumValue = ComparisonsTask.TestIds.FisherExact
				};
				_100762 = new FormattedStringDefinition
				{
					StringOnly = "Test if the two proportions are equal. \u00A0\r\n\r\nUses the unconditional score statistic and computes an asymptotic p-value. Equivalent to Pearson’s X² test."
				};
			}

			/// <summary>
			/// Finishes the first test dropdown and begins the second one.
			/// </summary>
			internal void Part75()
			{
				// Both this item and _100772 in Part76 carry TestIds.Score. They differ only in
				// their tooltips, which relate the statistic to Pearson's X² here and to McNemar's
				// X² there.
				_100760 = new DropdownDefinition.Item
				{
					Label = "Score Z",
					SuperTip = _100762,
					_enumValue = ComparisonsTask.TestIds.Score
				};
				_100764 = new FormattedStringDefinition
				{
					StringOnly = "Hypothesis test to test for equality of the proportions of the populations the samples represent."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				// Offers Fisher exact and Score Z, bound to TestId.
				f._100754 = new DropdownDefinition
				{
					VariableId = 100754,
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Items = new DropdownDefinition.Item[]
					{
						_100756,
						_100760
					},
					Label = "Test",
					SuperTip = _100764,
					ValueBinding = "TestId"
				};
				_100770 = new FormattedStringDefinition
				{
					StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses a binomial distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level.\r\n\r\nRecommended for small sample sizes or sparse data."
				};
				_100768 = new DropdownDefinition.Item
				{
					Label = "McNemar-Mosteller exact",
					SuperTip = _100770,
					_enumValue = ComparisonsTask.TestIds.McNemarMostellerExact
				};
			}

			/// <summary>
			/// Builds the second test dropdown, McNemar-Mosteller exact plus Score Z. It binds to
			/// TestId just as _100754 does, so both dropdowns target the same name.
			/// </summary>
			internal void Part76()
			{
				_100774 = new FormattedStringDefinition
				{
					StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses the score statistic and computes an asymptotic p-value. Equivalent to McNemar’s X² test."
				};
				_100772 = new DropdownDefinition.Item
				{
					Label = "Score Z",
					SuperTip = _100774,
					_enumValue = ComparisonsTask.TestIds.Score
				};
				_100776 = new FormattedStringDefinition
				{
					StringOnly = "Hypothesis test to test for equality of the proportions of the populations the samples represent."
				};
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				f._100766 = new DropdownDefinition
				{
					VariableId = 100766,
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Items = new DropdownDefinition.Item[]
					{
						_100768,
						_100772
					},
					Label = "Test",
					SuperTip = _100776,
					ValueBinding = "TestId"
				};
				// This tooltip is read by the Hypotheses dropdown in Part77, so it must exist
				// before that step runs.
				_100780 = new FormattedStringDefinition
				{
					StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
				};
			}

			/// <summary>
			/// Builds the hypotheses dropdown and two smallest-difference entries, one for
			/// sensitivity and one for specificity.
			/// </summary>
			internal void Part77()
			{
				DiagnosticPerformanceAnalysisControllerUIBuilder f = this;
				// Sets no Items; instead the item label and item tooltip come from the names
				// H0H1Symbolic and H0H1Statements.
				f._100778 = new DropdownDefinition
				{
					VariableId = 100778,
					ItemLabel = "H0H1Symbolic",
					ItemSupertip = "H0H1Statements",
					ItemSize = DropdownDefinition.ItemSizes.Small,
					Label = "Hypotheses",
					SuperTip = _100780,
					ValueBinding = "Hypotheses"
				};
				_100788 = new FormattedStringDefinition
				{
					StringOnly = "Minimum important difference that is not considered worse for sensitivity. "
				};
				// Double entry bound to EpsilonValueSensitivity, with no Width set, unlike the
				// confidence level entry.
				f._100786 = new EditNumericDefinition
				{
					VariableId = 100786,
					NumberType = EditNumericDefinition.NumberTypes.Double,
					Label = "Smallest difference - Se",
					SuperTip = _100788,
					ValueBinding = "EpsilonValueSensitivity"
				};
				_100792 = new FormattedStringDefinition
				{
					StringOnly = "Minimum important difference that is not considered worse for specificity. "
				};
				// Mirrors _100786 for specificity, bound to EpsilonValueSpecificity.
				f._100790 = new EditNumericDefinition
				{
					VariableId = 100790,
					NumberType = EditNumericDefinition.NumberTypes.Double,
					Label = "Sp",
					SuperTip = _100792,
					ValueBinding = "EpsilonValueSpecificity"
				};
			}
		}
	}
}
