/*
 * Builds the definition objects for part of a proportions-analysis dialog. The parts cover an
 * estimator and event row, a confidence-interval row with its method, a hypothesis-test checkbox
 * and test dropdown, a hypotheses dropdown, a hypothesized-values grid with a significance level,
 * and a single hypothesized-value field. Each part stores what it creates in builder fields, and
 * later parts read those fields to build containers and item lists. A tooltip string is often
 * created at the end of one part and used by the control built at the start of the next, so the
 * parts depend on their order. Controls are tied to the bound object by property-name strings in
 * ValueBinding, EnabledBinding, ItemLabel and ItemSupertip.
 */
using System;
using System.Runtime.CompilerServices;

using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    partial class Initialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
/// <summary>
/// Part96 through Part105 must run in ascending order. Each part reads fields that earlier parts
/// assign, and a field read too early is still null. This part
/// must run before Part97, whose estimator row reads _120968.
/// </summary>
internal void Part96()
{
    // The tooltip has to exist before the item on the next line, because SuperTip reads the field
    // at construction time. If these two lines were swapped, the item would get a null tooltip.
    _120976 = new FormattedStringDefinition { StringOnly = @"Estimate the odds of the outcome of interest occurring." };
    _120974 = new DropdownDefinition.Item { Label = @"Odds (Φ)", SuperTip = _120976, _enumValue = ProportionsTask.Estimators.Odds };
    _120978 = new FormattedStringDefinition { StringOnly = @"Estimator to estimate a parameter of the population the sample represents." };
    var estimatorOwner = this;
    // Items reads _120970 and then _120974, so Odds is listed second. Both fields must already be
    // assigned here, or the array holds null. Each VariableId equals the numeric suffix of the
    // field the object is stored in, and this pattern holds in every part.
    var estimatorDropdown = new DropdownDefinition { VariableId = 120968, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new DropdownDefinition.Item[]{ _120970, _120974 }, Label = @"Estimator", SuperTip = _120978, ValueBinding = @"Estimator" };
    // estimatorOwner is only an alias for this, so this is an ordinary field assignment.
    estimatorOwner._120968 = estimatorDropdown;
    // This tooltip belongs to the Event dropdown built in Part97. It is created here so that
    // Part97 reads a non-null value.
    _120982 = new FormattedStringDefinition { StringOnly = @"Outcome event of interest." };
}

internal void Part97()
{
    var eventOwner = this;
    // Unlike the estimator dropdown, no Items array is given. The dropdown has a fixed Width of
    // 80.
    var eventDropdown = new DropdownDefinition { VariableId = 120980, ItemSize = DropdownDefinition.ItemSizes.Medium, Label = @"Event", SuperTip = _120982, Width = 80, ValueBinding = @"YEvent" };
    eventOwner._120980 = eventDropdown;
    var estimatorRowOwner = this;
    // The row places the estimator dropdown from Part96 next to the event dropdown just above, 2
    // apart. ShowErrorsAfter is true for this row.
    var estimatorRow = new HorizontalLayoutDefinition { VariableId = 120966, Controls = new ElementDefinition[]{ _120968, _120980 }, Gap = 2, LeftMargin = 0, ShowErrorsAfter = true, AnchorToBottom = false,  };
    estimatorRowOwner._120966 = estimatorRow;
    var smallSeparatorOwner = this;
    // This is a small separator without a rule, unlike the large ruled separator added in Part100.
    var smallSeparator = new SeparatorDefinition { VariableId = 120984, Size = SeparatorDefinition.Sizes.Small, Rule = false };
    smallSeparatorOwner._120984 = smallSeparator;
    _120990 = new FormattedStringDefinition { StringOnly = @"Optional. Compute a confidence interval for the parameter." };
    var confidenceLevelOwner = this;
    // The PositiveFloat type is the same one used for the hypothesized value in Part105. The
    // significance level uses FixedFloat01 instead.
    var confidenceLevelEdit = new EditNumericDefinition { VariableId = 120988, NumberType = EditNumericDefinition.NumberTypes.PositiveFloat, Label = @"Confidence interval", SuperTip = _120990, Width = 50, ValueBinding = @"ConfidenceLevel" };
    confidenceLevelOwner._120988 = confidenceLevelEdit;
}

internal void Part98()
{
    _120994 = new FormattedStringDefinition { StringOnly = @"Confidence bounds to compute." };
    var boundsOwner = this;
    // Instead of a fixed Items array, this dropdown names the item label source "Symbolic". The
    // Hypotheses dropdown in Part102 does the same kind of thing.
    var boundsDropdown = new DropdownDefinition { VariableId = 120992, ItemLabel = @"Symbolic", ItemSize = DropdownDefinition.ItemSizes.Medium, SuperTip = _120994, ValueBinding = @"ConfidenceBounds" };
    boundsOwner._120992 = boundsDropdown;
    var confidenceRowOwner = this;
    // The row pairs the confidence-level edit from Part97 with the bounds dropdown. Its LeftMargin
    // of 120 matches the method layout in Part99 and the significance layout in Part105.
    var confidenceRow = new HorizontalLayoutDefinition { VariableId = 120986, Controls = new ElementDefinition[]{ _120988, _120992 }, Gap = 2, LeftMargin = 120, ShowErrorsAfter = true, AnchorToBottom = false,  };
    confidenceRowOwner._120986 = confidenceRow;
    // Each \r\n\r\n pair puts a blank line between the tooltip's paragraphs.
    _121002 = new FormattedStringDefinition { StringOnly = "Compute the exact confidence interval using the Binomial distribution. Equivalent to inverting the Binomial test.\r\n\r\nAn exact interval is conservative, that is, it never has less than the nominal coverage. Recommended for small sample sizes or sparse data." };
    // Part99's method dropdown reads this item, together with the score item it creates there.
    _121000 = new DropdownDefinition.Item { Label = @"Clopper-Pearson exact", SuperTip = _121002, _enumValue = ProportionsTask.ParameterEstimateTask.ComputationMethods.Exact };
}

internal void Part99()
{
    _121006 = new FormattedStringDefinition { StringOnly = "Compute a score based confidence interval using the normal distribution. Equivalent to inverting the Score Z / Pearson X² test.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use." };
    _121004 = new DropdownDefinition.Item { Label = @"Wilson score", SuperTip = _121006, _enumValue = ProportionsTask.ParameterEstimateTask.ComputationMethods.Score };
    _121008 = new FormattedStringDefinition { StringOnly = @"Method to use to compute the confidence interval for the parameter." };
    var methodOwner = this;
    // The items are listed with Exact first and Score second. Both fields are assigned at the end
    // of Part98 and just above.
    var methodDropdown = new DropdownDefinition { VariableId = 120998, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new DropdownDefinition.Item[]{ _121000, _121004 }, Label = @"Method", SuperTip = _121008, ValueBinding = @"ComputationMethod" };
    methodOwner._120998 = methodDropdown;
    var methodLayoutOwner = this;
    // The single dropdown is wrapped in a vertical layout, which carries the same LeftMargin of
    // 120 as the confidence row. ShowErrorsAfter is false here.
    var methodLayout = new VerticalLayoutDefinition { Controls = new ElementDefinition[]{ _120998 }, VariableId = 120996, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false,  };
    methodLayoutOwner._120996 = methodLayout;
}

internal void Part100()
{
    var parameterEstimateOwner = this;
    // The container lists, in display order, the estimator row (Part97), the small separator
    // (Part97), the confidence row (Part98) and the method layout (Part99). It is bound as a whole
    // to ParameterEstimate.
    var parameterEstimateLayout = new VerticalLayoutDefinition { Controls = new ElementDefinition[]{ _120966, _120984, _120986, _120996 }, ValueBinding = @"ParameterEstimate", VariableId = 120964, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false,  };
    parameterEstimateOwner._120964 = parameterEstimateLayout;
    var ruleOwner = this;
    // This large separator does draw a rule, unlike the small one in Part97.
    var ruleSeparator = new SeparatorDefinition { VariableId = 121010, Size = SeparatorDefinition.Sizes.Large, Rule = true };
    ruleOwner._121010 = ruleSeparator;
    var hypothesisTestOwner = this;
    var hypothesisTestCheckBox = new CheckBoxDefinition { Label = @"Hypothesis test", ValueBinding = @"HypothesisTest", VariableId = 121012 };
    hypothesisTestOwner._121012 = hypothesisTestCheckBox;
    _121020 = new FormattedStringDefinition { StringOnly = "Test if the proportion of the outcome of interest is equal to a hypothesized value. \u00A0\r\n\r\nUses the binomial distribution and computes an exact p-value. The test is conservative, that is, the type I error is guaranteed to be less than or equal to the desired significance level. Recommended for small sample sizes or sparse data." };
    // The first two test items, Binomial exact and Score Z, carry the EnabledBinding
    // YHas2Categories. The Pearson and G² items built in Parts 101 and 102 carry no
    // EnabledBinding.
    _121018 = new DropdownDefinition.Item { Label = @"Binomial exact", SuperTip = _121020, EnabledBinding = @"YHas2Categories", _enumValue = ProportionsTask.TestIds.Exact };
}

internal void Part101()
{
    _121024 = new FormattedStringDefinition { StringOnly = "Test if the proportion of the outcome of interest is equal to a hypothesized value.\r\n\r\nUses the score statistic and computes an asymptotic p-value. Equivalent to Pearson’s X² test. Recommended for general use." };
    // This item uses the same YHas2Categories binding as the exact test item in Part100.
    _121022 = new DropdownDefinition.Item { Label = @"Score Z", SuperTip = _121024, EnabledBinding = @"YHas2Categories", _enumValue = ProportionsTask.TestIds.Score };
    _121028 = new FormattedStringDefinition { StringOnly = "Tests if the proportions are equal to the hypothesized values.\r\n\r\nUses the score statistic and computes an asymptotic p-value." };
    _121026 = new DropdownDefinition.Item { Label = @"Pearson's X²", SuperTip = _121028, _enumValue = ProportionsTask.TestIds.Pearson };
    // The tooltip is built here but read by the G² item at the start of Part102.
    _121032 = new FormattedStringDefinition { StringOnly = "Tests if the proportions are equal to the hypothesized values. \u00A0\r\n\r\nUses the likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nPearson X² usually converges to the chi-squared distribution more quickly than G²." };
}

internal void Part102()
{
    // This item reads _121032, which was assigned at the end of Part101.
    _121030 = new DropdownDefinition.Item { Label = @"Likelihood ratio G²", SuperTip = _121032, _enumValue = ProportionsTask.TestIds.LikelihoodRatio };
    _121034 = new FormattedStringDefinition { StringOnly = @"Hypothesis test to test if the proportions in the population the sample represents are equal to the hypothesized values." };
    var testOwner = this;
    // The items appear in the order Exact, Score, Pearson, Likelihood ratio. Only the first two
    // have an EnabledBinding.
    var testDropdown = new DropdownDefinition { VariableId = 121016, ItemSize = DropdownDefinition.ItemSizes.Medium, Items = new DropdownDefinition.Item[]{ _121018, _121022, _121026, _121030 }, Label = @"Test", SuperTip = _121034, ValueBinding = @"TestId" };
    testOwner._121016 = testDropdown;
    var hypothesesOwner = this;
    // The item labels come from H0H1Symbolic and the item tooltips from H0H1Statements. No
    // SuperTip is set on the dropdown itself.
    var hypothesesDropdown = new DropdownDefinition { VariableId = 121036, ItemLabel = @"H0H1Symbolic", ItemSupertip = @"H0H1Statements", ItemSize = DropdownDefinition.ItemSizes.Medium, Label = @"Hypotheses", ValueBinding = @"Hypotheses" };
    hypothesesOwner._121036 = hypothesesDropdown;
    // This tooltip is for the "Are all equal" radio button in Part103.
    _121044 = new FormattedStringDefinition { StringOnly = @"Test the null hypothesis that all the proportions are equal." };
}

internal void Part103()
{
    var allEqualOwner = this;
    // The radio buttons have no ValueBinding of their own. The horizontal layout that holds them
    // is the control bound to HypothesizedCondition.
    var allEqualRadio = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 121042, Label = @"Are all equal", SuperTip = _121044 };
    allEqualOwner._121042 = allEqualRadio;
    _121048 = new FormattedStringDefinition { StringOnly = "Test the null hypothesis that the proportions are equal to the hypothesized proportions.\u2003" };
    var specifiedOwner = this;
    var specifiedRadio = new RadioGroupDefinition.RadioButtonDefinition { VariableId = 121046, Label = @"Are equal to specified", SuperTip = _121048 };
    specifiedOwner._121046 = specifiedRadio;
    var conditionOwner = this;
    var conditionLayout = new HorizontalLayoutDefinition { VariableId = 121040, Controls = new ElementDefinition[]{ _121042, _121046 }, Label = @"Hypothesized values", ValueBinding = @"HypothesizedCondition", LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false,  };
    conditionOwner._121040 = conditionLayout;
    var categoryColumnOwner = this;
    // The Category column is read-only text. Its Width is 0 with a MinWidth of 20, and it accepts
    // at most 255 characters.
    var categoryColumn = new GridDefinition.TextGridColumnDefinition { VariableId = 121052, Title = "Category", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = @"CategoryName", ReadOnly = true, Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text };
    categoryColumnOwner._121052 = categoryColumn;
}

internal void Part104()
{
    var valueColumnOwner = this;
    // Value is the only editable column (ReadOnly false), and it is bound per row to
    // HypothesizedValue.
    var valueColumn = new GridDefinition.NumericGridColumnDefinition { VariableId = 121054, Title = "Value", Fixed = false, Required = false, Width = 70, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = @"HypothesizedValue", ReadOnly = false, Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number };
    valueColumnOwner._121054 = valueColumn;
    var proportionColumnOwner = this;
    // The format {0:f3} shows three decimal places, so 0.25 is displayed as 0.250. The column is
    // read-only and bound to HypothesizedProportion.
    var proportionColumn = new GridDefinition.NumericGridColumnDefinition { VariableId = 121056, Title = "Proportion", Fixed = false, Required = false, Format = @"{0:f3}", Width = 70, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = @"HypothesizedProportion", ReadOnly = true, Type = IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Number };
    proportionColumnOwner._121056 = proportionColumn;
    _121058 = new FormattedStringDefinition { StringOnly = @"Hypothesized values of the parameters under the null hypothesis." };
    var gridOwner = this;
    // Rows cannot be added or removed one at a time (AllowAdd and AllowRemove are false), but
    // AllowRemoveAll is true. MaxHeight and MaxItems are set to int.MaxValue. The columns appear
    // in the order Category, Value, Proportion.
    var hypothesizedValuesGrid = new GridDefinition { ColumnsDefinition = new GridDefinition.GridColumnDefinition[]{ _121052, _121054, _121056 }, Height = 0, MaxHeight = int.MaxValue, HeightScale = HeightScale.Normal, AllowAdd = false, DeleteRemovesRow = false, AllowRemove = false, AllowRemoveAll = true, MaxItems = int.MaxValue, SuperTip = _121058, ValueBinding = @"HypothesizedValues", VariableId = 121050, ShowSelectionWhenFocussedOnly = false, AlwaysSelection = false, };
    gridOwner._121050 = hypothesizedValuesGrid;
    // The trailing space is part of the tooltip string. Part105's significance edit uses this
    // tooltip.
    _121064 = new FormattedStringDefinition { StringOnly = @"Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
}

internal void Part105()
{
    var significanceOwner = this;
    // The FixedFloat01 type differs from the PositiveFloat type used for the confidence level and
    // the hypothesized value.
    var significanceEdit = new EditNumericDefinition { VariableId = 121062, NumberType = EditNumericDefinition.NumberTypes.FixedFloat01, Label = @"Significance level", SuperTip = _121064, Width = 50, ValueBinding = @"SignificanceLevel" };
    significanceOwner._121062 = significanceEdit;
    var significanceLayoutOwner = this;
    // The same LeftMargin of 120 is used as for the confidence row and the method layout.
    var significanceLayout = new VerticalLayoutDefinition { Controls = new ElementDefinition[]{ _121062 }, VariableId = 121060, LeftMargin = 120, ShowErrorsAfter = false, AnchorToBottom = false,  };
    significanceLayoutOwner._121060 = significanceLayout;
    var hypothesizedValuesOwner = this;
    // The block groups, in order, the hypothesized-condition radio layout (Part103), the grid
    // (Part104) and the significance layout just above. Unlike the parameter-estimate container in
    // Part100, it has no ValueBinding.
    var hypothesizedValuesLayout = new VerticalLayoutDefinition { Controls = new ElementDefinition[]{ _121040, _121050, _121060 }, VariableId = 121038, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false,  };
    hypothesizedValuesOwner._121038 = hypothesizedValuesLayout;
    _121070 = new FormattedStringDefinition { StringOnly = @"Hypothesized value of the parameter under the null hypothesis." };
    var hypothesizedValueOwner = this;
    // Unlike the other numeric edits in this builder, no Width is set. It is bound to
    // HypothesizedValue, the same name the grid's Value column uses for each row.
    var hypothesizedValueEdit = new EditNumericDefinition { VariableId = 121068, NumberType = EditNumericDefinition.NumberTypes.PositiveFloat, Label = @"Hypothesized value", SuperTip = _121070, ValueBinding = @"HypothesizedValue" };
    hypothesizedValueOwner._121068 = hypothesizedValueEdit;
}
        } // DistributionAnalysisControllerUIBuilder
    }
}
