/*
 * Builds, in fixed steps Part59 to Part70, the end of the "Normality" panel and the
 * location-estimate and location-test controls as declarative UI definitions. Each control is
 * stored in a builder field whose number matches its VariableId. Each step creates tooltip strings
 * first, then dropdown items, and then the controls and layouts that read them from those fields.
 * Steps pass values to the next one through these fields: for example, Part59 creates the
 * significance-level tooltip that Part60 attaches. The methods therefore must run in ascending
 * order. ValueBinding and VisibleBinding strings link controls by name to settings such as
 * "Estimator", "TestId" and "HypothesisTest".
 */
using static IxmeRa.ExcelAddin.Addin;

using LocationTask = IxmeRa.Analyses.Distribution.Tasks.Quantitative.LocationTask;

using UIDefinition = IxmeRa.UI.Windows.XML.Elements;

using FormattedString = IxmeRa.Stdlib.FormattedStringDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the Normality panel's hypothesis-test group. The Test dropdown copies
            /// _120590, _120594 and _120598 into its Items array at this moment, so those fields
            /// must already be set. Assigning them afterwards would not change the array.
            /// </summary>
            internal void Part59()
            {
                _120602 = new FormattedString()
                {
                    StringOnly = "Hypothesis test to test if the distribution of the population the sample represents is normal."
                };
                // ValueBinding "TestId" ties the selected item to the setting of that name. The
                // order of the three item fields is the order of the list.
                _120588 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120588,
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    Items = new UIDefinition.DropdownDefinition.Item[] { _120590, _120594, _120598 },
                    Label = "Test",
                    SuperTip = _120602,
                    ValueBinding = "TestId"
                };
                _120606 = new FormattedString()
                {
                    StringOnly = @"Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
                // Unlike the Test dropdown, this one gets no fixed Items array. Through ItemLabel
                // and ItemSupertip it names "H0H1Symbolic" and "H0H1Statements" instead, and its
                // value is bound to "Hypotheses".
                _120604 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120604,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    Label = "Hypotheses",
                    SuperTip = _120606,
                    ValueBinding = "Hypotheses"
                };
                // Created here but first read by the significance-level field in Part60, which is
                // one reason Part59 must run before Part60.
                _120612 = new FormattedString()
                {
                    StringOnly = @"Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
            }

            /// <summary>
            /// Closes the Normality panel and starts the location section. It reads _120612 from
            /// Part59, and it also reads _120556 and _120584, which must be assigned before this
            /// runs.
            /// </summary>
            internal void Part60()
            {
                // NumberTypes.Probability fits the 5% and 1% levels named in the tooltip, unlike
                // the plain Numeric fields used elsewhere.
                _120610 = new UIDefinition.EditNumericDefinition()
                {
                    VariableId = 120610,
                    NumberType = UIDefinition.EditNumericDefinition.NumberTypes.Probability,
                    Label = "Significance level",
                    SuperTip = _120612,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
                // A layout holding one control, whose LeftMargin of 120 sets the significance
                // field apart from the dropdowns in the outer group, which uses -1.
                _120608 = new UIDefinition.VerticalLayoutDefinition()
                {
                    Controls = new UIDefinition.ElementDefinition[] { _120610 },
                    VariableId = 120608,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Lists the Test dropdown, the Hypotheses dropdown and the indented significance
                // layout. The group carries its own binding, "HypothesisTest", separate from the
                // bindings of its children.
                _120586 = new UIDefinition.VerticalLayoutDefinition()
                {
                    Controls = new UIDefinition.ElementDefinition[] { _120588, _120604, _120608 },
                    ValueBinding = "HypothesisTest",
                    VariableId = 120586,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Top-level collapsible "Normality" panel. Its Controls array lists _120556,
                // _120584 and then the hypothesis-test group, so all three must exist before this
                // line.
                _120554 = new UIDefinition.CollapsiblePanelDefinition()
                {
                    Caption = "Normality",
                    Controls = new UIDefinition.ElementDefinition[] { _120556, _120584, _120586 },
                    ValueBinding = "Normality",
                    VariableId = 120554,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Tooltip for the Mean item; it is created here because Part61 reads it when
                // building that item.
                _120622 = new FormattedString()
                {
                    StringOnly = "Estimate the mean."
                };
            }

            /// <summary>
            /// Builds the three estimator choices. Each item stores a LocationTask.Estimators value
            /// in _enumValue. The VisibleBinding tests in Part63 and Part64 refer to the Median and
            /// HodgesLehmannLocationShift values by name.
            /// </summary>
            internal void Part61()
            {
                _120620 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Mean (μ)",
                    SuperTip = _120622,
                    _enumValue = LocationTask.Estimators.Mean
                };
                _120626 = new FormattedString()
                {
                    StringOnly = "Estimate the median."
                };
                _120624 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Median (θ)",
                    SuperTip = _120626,
                    _enumValue = LocationTask.Estimators.Median
                };
                // Each \r\n\r\n pair puts a blank line between the two sentences of the tooltip.
                _120630 = new FormattedString()
                {
                    StringOnly = "Estimate the pseudo-median.\r\n\r\nThe pseudo-median is equivalent to the mean/median when the distribution is symmetric."
                };
                _120628 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Hodges-Lehmann pseudo-median (θ)",
                    SuperTip = _120630,
                    _enumValue = LocationTask.Estimators.HodgesLehmannLocationShift
                };
            }

            /// <summary>
            /// Assembles the Estimator dropdown from Part61's three items in the order Mean,
            /// Median, pseudo-median, then starts the confidence-interval row.
            /// </summary>
            internal void Part62()
            {
                _120632 = new FormattedString()
                {
                    StringOnly = "Estimator to estimate a parameter of the population the sample represents."
                };
                _120618 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120618,
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    Items = new UIDefinition.DropdownDefinition.Item[] { _120620, _120624, _120628 },
                    Label = "Estimator",
                    SuperTip = _120632,
                    ValueBinding = "Estimator"
                };
                // A Large separator with Rule set to false, in contrast to the Double, ruled
                // separator _120672 created in Part66 between the estimate and test groups.
                _120634 = new UIDefinition.SeparatorDefinition()
                {
                    VariableId = 120634,
                    Size = UIDefinition.SeparatorDefinition.Sizes.Large,
                    Rule = false
                };
                _120640 = new FormattedString()
                {
                    StringOnly = "Optional. Compute a confidence interval for the parameter."
                };
                // Bound to "ConfidenceLevel" and typed Numeric rather than Probability, unlike the
                // significance-level fields. Its Width of 50 matches those fields.
                _120638 = new UIDefinition.EditNumericDefinition()
                {
                    VariableId = 120638,
                    NumberType = UIDefinition.EditNumericDefinition.NumberTypes.Numeric,
                    Label = "Confidence interval",
                    SuperTip = _120640,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };
            }

            /// <summary>
            /// Pairs the confidence-level field with a bounds dropdown on one row, then starts the
            /// Method items that depend on the chosen estimator.
            /// </summary>
            internal void Part63()
            {
                _120644 = new FormattedString()
                {
                    StringOnly = @"Confidence bounds to compute."
                };
                // No Label is set, so the tooltip is the only text that describes this dropdown.
                // Like the Hypotheses dropdowns, it names an ItemLabel ("Symbolic") instead of
                // having an Items array.
                _120642 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120642,
                    ItemLabel = "Symbolic",
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    SuperTip = _120644,
                    ValueBinding = "ConfidenceBounds"
                };
                // A horizontal row with Gap 2 and ShowErrorsAfter true, the same settings as the
                // equivalence-bounds row in Part70. The vertical layouts in this code all set
                // ShowErrorsAfter to false.
                _120636 = new UIDefinition.HorizontalLayoutDefinition()
                {
                    VariableId = 120636,
                    Controls = new UIDefinition.ElementDefinition[] { _120638, _120642 },
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                _120652 = new FormattedString()
                {
                    StringOnly = "Compute the confidence interval using the Thompson-Savur method. Equivalent to inverting a sign test."
                };
                // VisibleBinding "Estimator==Median" shows this item only while the Estimator
                // setting is Median. Its _enumValue is that same estimator because the Method
                // dropdown it belongs to is also bound to "Estimator". Example: with Median
                // selected, Thompson-Savur is visible and Tukey is hidden.
                _120650 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Thompson-Savur",
                    SuperTip = _120652,
                    VisibleBinding = @"Estimator==Median",
                    _enumValue = LocationTask.Estimators.Median
                };
            }

            internal void Part64()
            {
                _120656 = new FormattedString()
                {
                    StringOnly = "Compute the confidence interval using the Tukey method based on the Walsh averages. Equivalent to inverting a Wilcoxon test.\r\n\r\nAssumes the population distribution is symmetric."
                };
                _120654 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Tukey",
                    SuperTip = _120656,
                    VisibleBinding = @"Estimator==HodgesLehmannLocationShift",
                    _enumValue = LocationTask.Estimators.HodgesLehmannLocationShift
                };
                _120658 = new FormattedString()
                {
                    StringOnly = @"Method to use to compute the confidence interval for the parameter."
                };
                // Shares the "Estimator" binding with the dropdown built in Part62, so both
                // controls read and set one value. With Mean selected, neither item's
                // VisibleBinding expression matches.
                _120648 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120648,
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    Items = new UIDefinition.DropdownDefinition.Item[] { _120650, _120654 },
                    Label = "Method",
                    SuperTip = _120658,
                    ValueBinding = "Estimator"
                };
                _120664 = new FormattedString()
                {
                    StringOnly = "Compute the confidence interval using the sample variance and t-distribution.\r\n\r\nAssumes the population is normally distributed. When the assumption is not true the estimator may still be useful due to central limit theorem when the sample size is moderate. However, in this case, it may not be the most powerful estimator, and the Hodges-Lehman pseudo-median estimator may be preferred."
                };
            }

            /// <summary>
            /// Builds the items for the second Method dropdown. That dropdown binds to
            /// "ComputationMethod", and its items hold
            /// LocationTask.ParameterEstimateTask.ComputationMethods values rather than estimators.
            /// They carry no VisibleBinding.
            /// </summary>
            internal void Part65()
            {
                _120662 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "t-based",
                    SuperTip = _120664,
                    _enumValue = LocationTask.ParameterEstimateTask.ComputationMethods.tBased
                };
                _120668 = new FormattedString()
                {
                    StringOnly = "Compute the confidence interval using the known population variance and normal distribution."
                };
                _120666 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Z-based",
                    SuperTip = _120668,
                    _enumValue = LocationTask.ParameterEstimateTask.ComputationMethods.ZBased
                };
                // Same text as _120658 but a separate instance, so each Method dropdown has its
                // own tooltip object.
                _120670 = new FormattedString()
                {
                    StringOnly = @"Method to use to compute the confidence interval for the parameter."
                };
                _120660 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120660,
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    Items = new UIDefinition.DropdownDefinition.Item[] { _120662, _120666 },
                    Label = "Method",
                    SuperTip = _120670,
                    ValueBinding = "ComputationMethod"
                };
            }

            /// <summary>
            /// Stacks the two Method dropdowns at LeftMargin 120 and wraps all estimate controls
            /// into the "ParameterEstimate" group. It then starts the location hypothesis-test part
            /// with a separator, a checkbox and the first test tooltip.
            /// </summary>
            internal void Part66()
            {
                _120646 = new UIDefinition.VerticalLayoutDefinition()
                {
                    Controls = new UIDefinition.ElementDefinition[] { _120648, _120660 },
                    VariableId = 120646,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Order of the group: Estimator dropdown, unruled separator, confidence row, then
                // the indented Method layout from the line above.
                _120616 = new UIDefinition.VerticalLayoutDefinition()
                {
                    Controls = new UIDefinition.ElementDefinition[] { _120618, _120634, _120636, _120646 },
                    ValueBinding = "ParameterEstimate",
                    VariableId = 120616,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _120672 = new UIDefinition.SeparatorDefinition()
                {
                    VariableId = 120672,
                    Size = UIDefinition.SeparatorDefinition.Sizes.Double,
                    Rule = true
                };
                // Checkbox bound to "HypothesisTest", the same binding name that the Normality
                // panel's test group carries in Part60.
                _120674 = new UIDefinition.CheckBoxDefinition()
                {
                    Label = "Hypothesis test",
                    ValueBinding = "HypothesisTest",
                    VariableId = 120674
                };
                _120682 = new FormattedString()
                {
                    StringOnly = "Test if the mean is equal to a hypothesized value when the population standard deviation is known."
                };
            }

            /// <summary>
            /// Creates the first three of the four test items. Each one maps a label and tooltip to
            /// a LocationTask.TestIds value, and Part68 adds the fourth.
            /// </summary>
            internal void Part67()
            {
                _120680 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Z",
                    SuperTip = _120682,
                    _enumValue = LocationTask.TestIds.Z
                };
                _120686 = new FormattedString()
                {
                    StringOnly = "Test if the mean is equal to a hypothesized value.\r\n\r\nAssumes the population is normally distributed. Due to central limit theorem, the test may still be useful when this assumption is not true if the sample size is moderate. However, the Wilcoxon test may be more powerful in this situation."
                };
                _120684 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Student's t",
                    SuperTip = _120686,
                    _enumValue = LocationTask.TestIds.T
                };
                _120690 = new FormattedString()
                {
                    StringOnly = "Test if the mean/median is equal to a hypothesized value.\r\n\r\nAssumes the population distribution is symmetric. The mean, median, and pseudo-median are equivalent when the distribution is symmetric, so the hypothesis can be formulated in terms of any of these parameters."
                };
                _120688 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Wilcoxon",
                    SuperTip = _120690,
                    _enumValue = LocationTask.TestIds.Wilcoxon
                };
            }

            internal void Part68()
            {
                _120694 = new FormattedString()
                {
                    StringOnly = "Test if the median is equal to a hypothesized value.\r\n\r\nHas few assumptions, but lacks power compared to the Wilcoxon and Student's t tests."
                };
                _120692 = new UIDefinition.DropdownDefinition.Item()
                {
                    Label = "Sign",
                    SuperTip = _120694,
                    _enumValue = LocationTask.TestIds.Sign
                };
                _120696 = new FormattedString()
                {
                    StringOnly = @"Hypothesis test to test if the central location of the population the sample represents is equal to a hypothesized value."
                };
                // Items are listed in the order Z, Student's t, Wilcoxon, Sign. Three of them come
                // from Part67 and the last from earlier in this method, so this assignment must
                // follow all four.
                _120678 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120678,
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    Items = new UIDefinition.DropdownDefinition.Item[] { _120680, _120684, _120688, _120692 },
                    Label = "Test",
                    SuperTip = _120696,
                    ValueBinding = "TestId"
                };
                // Same wording as _120606 in the Normality panel, created again as a separate
                // instance for this Hypotheses dropdown.
                _120700 = new FormattedString()
                {
                    StringOnly = @"Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."
                };
            }

            /// <summary>
            /// Builds the location test's Hypotheses dropdown, the hypothesized-value field and the
            /// lower equivalence-bound field.
            /// </summary>
            internal void Part69()
            {
                _120698 = new UIDefinition.DropdownDefinition()
                {
                    VariableId = 120698,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = UIDefinition.DropdownDefinition.ItemSizes.Large,
                    Label = "Hypotheses",
                    SuperTip = _120700,
                    ValueBinding = "Hypotheses"
                };
                _120706 = new FormattedString()
                {
                    StringOnly = @"Hypothesized value of the parameter under the null hypothesis."
                };
                // No Width is set here, while the other numeric fields in this code use 50.
                _120704 = new UIDefinition.EditNumericDefinition()
                {
                    VariableId = 120704,
                    NumberType = UIDefinition.EditNumericDefinition.NumberTypes.Numeric,
                    Label = "Hypothesized value",
                    SuperTip = _120706,
                    ValueBinding = "HypothesizedValue"
                };
                _120712 = new FormattedString()
                {
                    StringOnly = @"Lower equivalence bound based on the smallest effect size of interest ."
                };
                // The label "Equivalence bounds" sits only on the lower-bound field. The
                // upper-bound field in Part70 has the short label "to", so the pair reads as a
                // range on one row.
                _120710 = new UIDefinition.EditNumericDefinition()
                {
                    VariableId = 120710,
                    NumberType = UIDefinition.EditNumericDefinition.NumberTypes.Numeric,
                    Label = "Equivalence bounds",
                    SuperTip = _120712,
                    Width = 50,
                    ValueBinding = "LowerEquivalenceBound"
                };
            }

            /// <summary>
            /// Finishes the equivalence-bounds row and the location test's significance-level
            /// field. The results stay in _120708 and _120718, and nothing in this method places
            /// them into a parent layout.
            /// </summary>
            internal void Part70()
            {
                _120716 = new FormattedString()
                {
                    StringOnly = @"Upper equivalence bound based on the smallest effect size of interest ."
                };
                _120714 = new UIDefinition.EditNumericDefinition()
                {
                    VariableId = 120714,
                    NumberType = UIDefinition.EditNumericDefinition.NumberTypes.Numeric,
                    Label = "to",
                    SuperTip = _120716,
                    Width = 50,
                    ValueBinding = "UpperEquivalenceBound"
                };
                _120708 = new UIDefinition.HorizontalLayoutDefinition()
                {
                    VariableId = 120708,
                    Controls = new UIDefinition.ElementDefinition[] { _120710, _120714 },
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // Same text as _120612 from Part59, but a new instance for the location test's
                // significance field.
                _120720 = new FormattedString()
                {
                    StringOnly = @"Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. "
                };
                // Same settings as _120610 in Part60 (Probability type, width 50,
                // "SignificanceLevel" binding), but a separate control object used by the location
                // test.
                _120718 = new UIDefinition.EditNumericDefinition()
                {
                    VariableId = 120718,
                    NumberType = UIDefinition.EditNumericDefinition.NumberTypes.Probability,
                    Label = "Significance level",
                    SuperTip = _120720,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
            }
        }
    }
}
