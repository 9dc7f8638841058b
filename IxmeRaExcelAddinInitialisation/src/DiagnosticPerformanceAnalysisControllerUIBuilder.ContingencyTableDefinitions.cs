/*
 * Builds the declarative definitions for the contingency-table section of the Diagnostic
 * Performance analysis dialog: a checkbox per statistic, each followed by an indented block
 * holding a confidence-level box and an interval-method dropdown, with gaps between the blocks.
 * The Part methods share state only through the builder's fields, and later parts read fields that
 * earlier parts assign, so they must run in ascending order. For example, Part59 puts _100598 and
 * _100604 from Part58 into its dropdown, and Part65 lays out _100636 and _100644 from Part63 and
 * _100652 from Part64. Containers are always assembled after the leaves they list.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	using Analyses.DiagnosticPerformance.Qualitative;
	using Stdlib;
	using IxmeRa.UI.Windows.XML.Elements;
	using GridDefinition = IxmeRa.UI.Windows.XML.Elements.GridDefinition;
	using DropdownDefinition = IxmeRa.UI.Windows.XML.Elements.DropdownDefinition;

	public partial class Initialisation : Addin.IInitialisation
	{
    // Diagnostic Performance > Analysis
    private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
    {
        /// <summary>
        /// Within each Part, a tooltip is assigned before the control that references it. An object
        /// initializer reads the field's current value, so swapping the order would attach whatever
        /// the field held before, which is null on a first run.
        /// </summary>
        internal void Part57()
        {
            _100582 = new FormattedStringDefinition() {
                StringOnly = "Show a contingency table of frequencies."};
            // Each VariableId equals the numeric suffix of the field that holds the element
            // (100580 for _100580), and every element in this file follows that pattern. Keep it
            // when adding controls so ids stay unique and traceable.
            this._100580 = new CheckBoxDefinition() {
                     Label = "Contingency table", 
                     SuperTip = _100582, 
                     ValueBinding = "ShowContingencyTable", 
                     VariableId = ((int)(100580)) };
            // MediumGap sets the contingency-table checkbox apart from the statistic groups. The
            // groups themselves are divided by SmallGap separators, and none of the separators
            // sets Rule.
            this._100584 = new SeparatorDefinition() {
                     VariableId = ((int)(100584)), 
                     Size = SeparatorDefinition.Sizes.MediumGap, 
                     Rule = false};
            _100588 = new FormattedStringDefinition() {
                StringOnly = "Show the sensitivity and specificity –defined as the probability of getting a posit" +
                    "ive test result in subjects with the condition, and the probability of gettin" +
                    "g a negative test result in subject without the condition respectively."};
            this._100586 = new CheckBoxDefinition() {
                     Label = "Sensitivity / Specificity", 
                     SuperTip = _100588, 
                     ValueBinding = "ShowSensitivitySpecificity", 
                     VariableId = ((int)(100586)) };
        }
        /// <summary>
        /// Creates the sensitivity/specificity confidence-level box and the first method item. It
        /// also builds the Wilson tooltip (_100604) that Part59 attaches to the second item.
        /// </summary>
        internal void Part58()
        {
            _100594 = new FormattedStringDefinition() {
                StringOnly = "Optional. Compute a confidence interval for the sensitivity / specificity."};
            // Percentage number type, so the level is entered as a percentage such as 95%.
            // ConfidenceLevel is bound separately from the likelihood-ratio, predictive-value and
            // odds-ratio levels, so each statistic keeps its own setting.
            this._100592 = new EditNumericDefinition() {
                     VariableId = ((int)(100592)), 
                     NumberType = EditNumericDefinition.NumberTypes.Percentage, 
                     Label = "Confidence interval", 
                     SuperTip = _100594, 
                     Width = 50, 
                     ValueBinding = "ConfidenceLevel"};
            _100600 = new FormattedStringDefinition() {
                StringOnly = @"Exact interval using the Binomial distribution. Equivalent to inverting the Binomial test.

An exact interval is conservative, that is, it never has less than the nominal coverage. Recommended for small sample sizes or sparse data."};
            // Ties the "Clopper-Pearson exact" label to
            // DescriptivesTask.ComputationMethods.ExactCP; the dropdown's choice is identified by
            // this enum value rather than by the label text.
            _100598 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                     Label = "Clopper-Pearson exact", 
                     SuperTip = _100600, 
                     _enumValue = DescriptivesTask.ComputationMethods.ExactCP};
            _100604 = new FormattedStringDefinition() {
                StringOnly = @"Score based interval using the normal distribution. Equivalent to inverting the Score Z / Pearson X² test.

A score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."};
        }
        /// <summary>
        /// Finishes the sensitivity/specificity block: the Wilson item, the method dropdown, the
        /// indented layout holding the level box and dropdown, and the gap that follows the block.
        /// </summary>
        internal void Part59()
        {
            _100602 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                     Label = "Wilson score", 
                     SuperTip = _100604, 
                     _enumValue = DescriptivesTask.ComputationMethods.ScoreWilson};
            _100606 = new FormattedStringDefinition() {
                StringOnly = "Interval estimator for sensitivity / specificity."};
            // Items are listed in array order, so Clopper-Pearson appears before Wilson. Both
            // items carry values of the same enum, ComputationMethods, which matches the
            // ComputationMethod binding.
            this._100596 = new DropdownDefinition() {
                     VariableId = ((int)(100596)), 
                     ItemSize = DropdownDefinition.ItemSizes.Large, 
                     Items = new DropdownDefinition.Item[] {
                            _100598,
                            _100602}, 
                     Label = "Method", 
                     SuperTip = _100606, 
                     ValueBinding = "ComputationMethod"};
            // Stacks the level box over the method dropdown. LeftMargin 130 matches the other
            // option layouts in this section, so every nested block lines up at the same indent
            // beneath its checkbox.
            this._100590 = new VerticalLayoutDefinition() {
                     Controls = new ElementDefinition[] {
                            _100592,
                            _100596}, 
                     VariableId = ((int)(100590)), 
                     LeftMargin = 130, 
                     ShowErrorsAfter = false, 
                     AnchorToBottom = false};
            this._100608 = new SeparatorDefinition() {
                     VariableId = ((int)(100608)), 
                     Size = SeparatorDefinition.Sizes.SmallGap, 
                     Rule = false};
        }
        /// <summary>
        /// Starts the likelihood-ratio group with its checkbox, its own confidence-level box and
        /// the tooltip for the Miettinen-Nurminen item that Part61 builds.
        /// </summary>
        internal void Part60()
        {
            _100612 = new FormattedStringDefinition() {
                StringOnly = "Show the positive and negative likelihood ratios – defined as the ratio of the p" +
                    "robability of an expected test result in subjects with the condition to the p" +
                    "robability in subjects without the condition. "};
            this._100610 = new CheckBoxDefinition() {
                     Label = "Likelihood ratio", 
                     SuperTip = _100612, 
                     ValueBinding = "ShowLikelihoodRatio", 
                     VariableId = ((int)(100610)) };
            _100618 = new FormattedStringDefinition() {
                StringOnly = "Optional. Compute a confidence interval for the likelihood ratios."};
            // ConfidenceLevelLikelihoodRatio is bound separately from ConfidenceLevel, so changing
            // one level leaves the other untouched.
            this._100616 = new EditNumericDefinition() {
                     VariableId = ((int)(100616)), 
                     NumberType = EditNumericDefinition.NumberTypes.Percentage, 
                     Label = "Confidence interval", 
                     SuperTip = _100618, 
                     Width = 50, 
                     ValueBinding = "ConfidenceLevelLikelihoodRatio"};
            _100624 = new FormattedStringDefinition() {
                StringOnly = @"Miettinen-Nurminen score method.

A score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."};
        }
        /// <summary>
        /// Completes the likelihood-ratio group: the item, the dropdown, the indented layout and
        /// the trailing gap, following the same pattern as Part59.
        /// </summary>
        internal void Part61()
        {
            _100622 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                     Label = "Miettinen-Nurminen score", 
                     SuperTip = _100624, 
                     _enumValue = DescriptivesTask.ComputationMethodsLikelihoodRatio.MiettinenNurminenScore};
            _100626 = new FormattedStringDefinition() {
                StringOnly = "Interval estimator for the likelihood ratios."};
            // The dropdown has a single item, so MiettinenNurminenScore is the only method offered
            // for likelihood ratios.
            this._100620 = new DropdownDefinition() {
                     VariableId = ((int)(100620)), 
                     ItemSize = DropdownDefinition.ItemSizes.Large, 
                     Items = new DropdownDefinition.Item[] {
                            _100622}, 
                     Label = "Method", 
                     SuperTip = _100626, 
                     ValueBinding = "ComputationMethodLikelihoodRatio"};
            this._100614 = new VerticalLayoutDefinition() {
                     Controls = new ElementDefinition[] {
                            _100616,
                            _100620}, 
                     VariableId = ((int)(100614)), 
                     LeftMargin = 130, 
                     ShowErrorsAfter = false, 
                     AnchorToBottom = false};
            this._100628 = new SeparatorDefinition() {
                     VariableId = ((int)(100628)), 
                     Size = SeparatorDefinition.Sizes.SmallGap, 
                     Rule = false};
        }
        /// <summary>
        /// Starts the predictive-value group: its checkbox, the single prior-probability box and
        /// the "More..." button. Part63 places the box and button side by side.
        /// </summary>
        internal void Part62()
        {
            _100632 = new FormattedStringDefinition() {
                StringOnly = @"Show positive and negative predictive values –defined as the probability of having the condition for a subject with a positive test result, and the probability of not having the condition for a subject with a negative test result respectively.

Predictive values are dependent on the prior probability of the condition in the population."};
            this._100630 = new CheckBoxDefinition() {
                     Label = "Predictive value", 
                     SuperTip = _100632, 
                     ValueBinding = "ShowPredictiveValue", 
                     VariableId = ((int)(100630)) };
            _100640 = new FormattedStringDefinition() {
                StringOnly = @"Probability of a subject having the condition prior to the test result.

In the absence of any other information the prior probability is usually the prevalence of the condition in the population.

An unspecified value uses the prevalence of the condition in the sample."};
            // Takes one prior probability as a percentage and binds it to PriorProbability. The
            // grid built in Part63 binds a list of values to the separate PriorProbabilities
            // property.
            this._100638 = new EditNumericDefinition() {
                     VariableId = ((int)(100638)), 
                     NumberType = EditNumericDefinition.NumberTypes.Percentage, 
                     Label = "Prior probability", 
                     SuperTip = _100640, 
                     Width = 50, 
                     ValueBinding = "PriorProbability"};
            this._100642 = new ButtonDefinition() {
                     VariableId = ((int)(100642)), 
                     Label = "More..."};
        }
        /// <summary>
        /// Builds the prior-probability row and the grid of extra prior probabilities, which Part65
        /// then places in the predictive-value layout.
        /// </summary>
        internal void Part63()
        {
            // Puts the prior box and the button on one row 5 units apart. Unlike the vertical
            // layouts in this section, it sets ShowErrorsAfter to true.
            this._100636 = new HorizontalLayoutDefinition() {
                     VariableId = ((int)(100636)), 
                     Controls = new ElementDefinition[] {
                            _100638,
                            _100642}, 
                     Gap = 5, 
                     LeftMargin = 130, 
                     ShowErrorsAfter = true, 
                     AnchorToBottom = false};
            // The ID text column has Width 0 and FillWeight 0, with MinWidth 20 as its lower
            // bound. Its AllowNegative flag has no numeric meaning for text.
            this._100646 = new GridDefinition.TextGridColumnDefinition() {
                    VariableId = ((int)(100646)), 
                    Title = "ID", 
                    Fixed = false, 
                    Required = false, 
                    Width = 0, 
                    MinWidth = 20, 
                    MaxLength = 255, 
                    FillWeight = 0, 
                    AllowNegative = true, 
                    Value = "ID", 
                    ReadOnly = false, 
                    Type = GridDefinition.GridColumnDefinition.Types.Text};
            // The probability column accepts a number or a percentage and rejects negative values.
            // Its fixed Width of 120 contrasts with the ID column's zero width.
            this._100648 = new GridDefinition.NumericOrPercentGridColumnDefinition() {
                    VariableId = ((int)(100648)), 
                    Title = "Probability", 
                    Fixed = false, 
                    Required = false, 
                    Width = 120, 
                    MinWidth = 20, 
                    MaxLength = 255, 
                    FillWeight = 0, 
                    AllowNegative = false, 
                    Value = "Value", 
                    ReadOnly = false, 
                    Type = GridDefinition.GridColumnDefinition.Types.NumericOrPercent};
            _100650 = new FormattedStringDefinition() {
                StringOnly = "Prior probabilities at which to estimate predictive values."};
            // Rows can be added, removed or all cleared. MaxItems and MaxHeight are set to
            // int.MaxValue, so neither imposes a practical limit. DeleteRemovesRow is false and
            // HeightScale is Factor3. The grid's value list is bound to PriorProbabilities.
            this._100644 = new GridDefinition() {
                     ColumnsDefinition = new GridDefinition.GridColumnDefinition[] {
                            _100646,
                            _100648}, 
                     Height = 0, 
                     MaxHeight = int.MaxValue, 
                     HeightScale = HeightScale.Factor3, 
                     AllowAdd = true, 
                     DeleteRemovesRow = false, 
                     AllowRemove = true, 
                     AllowRemoveAll = true, 
                     MaxItems = int.MaxValue, 
                     Label = "Prior probabilities", 
                     SuperTip = _100650, 
                     ValueBinding = "PriorProbabilities", 
                     VariableId = ((int)(100644)), 
                     ShowSelectionWhenFocussedOnly = false, 
                     AlwaysSelection = false};
        }
        /// <summary>
        /// Builds the predictive-value confidence-level box, its single method item and the
        /// dropdown tooltip that Part65 uses.
        /// </summary>
        internal void Part64()
        {
            _100654 = new FormattedStringDefinition() {
                StringOnly = "Optional. Compute a confidence interval for the predictive values."};
            this._100652 = new EditNumericDefinition() {
                     VariableId = ((int)(100652)), 
                     NumberType = EditNumericDefinition.NumberTypes.Percentage, 
                     Label = "Confidence interval", 
                     SuperTip = _100654, 
                     Width = 50, 
                     ValueBinding = "ConfidenceLevelPredictiveValue"};
            _100660 = new FormattedStringDefinition() {
                StringOnly = "Mercaldo-Wald logit method."};
            // Uses ComputationMethodsPredictiveValue.MW_Logit, a third method enum, which matches
            // the ComputationMethodPredictiveValue binding in Part65.
            _100658 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                     Label = "Mercaldo-Wald logit", 
                     SuperTip = _100660, 
                     _enumValue = DescriptivesTask.ComputationMethodsPredictiveValue.MW_Logit};
            _100662 = new FormattedStringDefinition() {
                StringOnly = "Interval estimator for the predictive values."};
        }
        /// <summary>
        /// Completes the predictive-value block and begins the odds-ratio group with its checkbox.
        /// </summary>
        internal void Part65()
        {
            this._100656 = new DropdownDefinition() {
                     VariableId = ((int)(100656)), 
                     ItemSize = DropdownDefinition.ItemSizes.Large, 
                     Items = new DropdownDefinition.Item[] {
                            _100658}, 
                     Label = "Method", 
                     SuperTip = _100662, 
                     ValueBinding = "ComputationMethodPredictiveValue"};
            // Orders the predictive-value controls from top to bottom: the prior row, the
            // prior-probability grid, the level box and the dropdown. This layout reads fields
            // from Part63 and Part64, so it fails to see them if those parts have not run first.
            this._100634 = new VerticalLayoutDefinition() {
                     Controls = new ElementDefinition[] {
                            _100636,
                            _100644,
                            _100652,
                            _100656}, 
                     VariableId = ((int)(100634)), 
                     LeftMargin = 130, 
                     ShowErrorsAfter = false, 
                     AnchorToBottom = false};
            this._100664 = new SeparatorDefinition() {
                     VariableId = ((int)(100664)), 
                     Size = SeparatorDefinition.Sizes.SmallGap, 
                     Rule = false};
            _100668 = new FormattedStringDefinition() {
                StringOnly = "Show the diagnostic odds-ratio– a combined measure of diagnostic accuracy that i" +
                    "s defined as the ratio of the odds of positivity in subjects with the conditi" +
                    "on to the odds in subjects without the condition."};
            // The odds-ratio checkbox follows the same pattern as the other statistics: a label, a
            // tooltip assigned just above, a Show... binding and an id equal to its field suffix.
            this._100666 = new CheckBoxDefinition() {
                     Label = "Odds ratio", 
                     SuperTip = _100668, 
                     ValueBinding = "ShowOddsRatio", 
                     VariableId = ((int)(100666)) };
        }
        /// <summary>
        /// Builds the odds-ratio confidence-level box, the Miettinen-Nurminen item and the dropdown
        /// tooltip. The level is bound to ConfidenceLevelOddsRatio, so it is independent of the
        /// other three levels.
        /// </summary>
        internal void Part66()
        {
            _100674 = new FormattedStringDefinition() {
                StringOnly = "Optional. Compute a confidence interval for the odds-ratio."};
            this._100672 = new EditNumericDefinition() {
                     VariableId = ((int)(100672)), 
                     NumberType = EditNumericDefinition.NumberTypes.Percentage, 
                     Label = "Confidence interval", 
                     SuperTip = _100674, 
                     Width = 50, 
                     ValueBinding = "ConfidenceLevelOddsRatio"};
            _100680 = new FormattedStringDefinition() {
                StringOnly = @"Miettinen-Nurminen score method.

A score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use."};
            // The value comes from ComputationMethodsOddsRatio, not from the likelihood-ratio enum
            // with the same member name, so each group's dropdown is tied to its own enum type.
            _100678 = new IxmeRa.UI.Windows.XML.Elements.DropdownDefinition.Item() {
                     Label = "Miettinen-Nurminen score", 
                     SuperTip = _100680, 
                     _enumValue = DescriptivesTask.ComputationMethodsOddsRatio.MiettinenNurminenScore};
            _100682 = new FormattedStringDefinition() {
                StringOnly = "Interval estimator for the odds ratio."};
        }
    }
	}
}
