/*
 * Builds part of a declarative dialog tree for nonlinearity settings in a measurement system
 * analysis. It covers the estimator choice, a parameter-estimate group with confidence interval
 * options, a hypothesis-test group, an allowable-nonlinearity choice with absolute and relative
 * goals, and the first column of a grid. Each Part method stores element definitions in fields of
 * the shared builder instance, and later methods place those fields inside layout containers. A
 * container's Controls array copies each field's value at the moment it is built, so the methods
 * must run in ascending order, Part75 through Part84, and each leaf must be assigned before the
 * container that lists it.
 */
using System;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Core;
using IxmeRa.Analyses;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.Statistics;
namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
  {
        #region Class MeasurementSystemAnalysisControllerUIBuilder
        sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
                /// <summary>
                /// Creates two estimator dropdowns that both carry the label Estimator and bind to
                /// the Estimator value. The first one reads _90756 and _90760, so those fields must
                /// already be assigned when this method runs.
                /// </summary>
                internal void Part75()
                {
                    // The alias reaches the same instance as the bare field assignments below, so
                    // both forms write the same builder state.
                    var additions = this;
                    // The Items array holds whatever _90756 refers to at this moment, and the
                    // SuperTip takes the current value of _90760. Assigning either field later
                    // does not change this dropdown.
                    additions._90754 = new DropdownDefinition
                    {
                        VariableId = 90754,
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Items = new[] { _90756 },
                        Label = "Estimator",
                        SuperTip = _90760,
                        ValueBinding = "Estimator"
                    };
                    // The tooltip text is created before the item that uses it, because the item's
                    // initializer reads _90766 as it is built.
                    _90766 = new FormattedStringDefinition { StringOnly = "Difference between the nonlinear and linear fit." };
                    // The only option in the second estimator dropdown; _enumValue links it to the
                    // FitDifference estimator.
                    _90764 = new DropdownDefinition.Item
                    {
                        Label = "Fit difference (Y@sub@polynomial@/sub@ - Y@sub@linear@/sub@)",
                        SuperTip = _90766,
                        _enumValue = IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.Estimators.FitDifference,
                    };
                    _90768 = new FormattedStringDefinition { StringOnly = "Estimator of linearity" };
                    // Built in a local variable and stored in _90762 only after construction.
                    // Part79 later places it second in the parameter-estimate group, directly
                    // after _90754.
                    var result_90762 = new DropdownDefinition
                    {
                        VariableId = 90762,
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Items = new[] { _90764 },
                        Label = "Estimator",
                        SuperTip = _90768,
                        ValueBinding = "Estimator"
                    };
                    additions._90762 = result_90762;
                }
                /// <summary>
                /// Creates the spacing, the confidence-level field and the bounds dropdown. Part77
                /// places the last two side by side in a row.
                /// </summary>
                internal void Part76()
                {
                    var additions = this;
                    // A small spacer with no rule line, placed between the estimator dropdowns and
                    // the confidence row inside the parameter-estimate group.
                    additions._90770 = new SeparatorDefinition
                    {
                        VariableId = 90770,
                        Size = SeparatorDefinition.Sizes.SmallDouble,
                        Rule = false
                    };
                    _90776 = new FormattedStringDefinition { StringOnly = "Optional. Compute a confidence interval for the parameter." };
                    // NumberTypes.Percentage is used here, like the significance level further
                    // down. The two fields share an entry format.
                    additions._90774 = new EditNumericDefinition
                    {
                        VariableId = 90774,
                        NumberType = EditNumericDefinition.NumberTypes.Percentage,
                        Label = "Confidence interval",
                        SuperTip = _90776,
                        Width = 50,
                        ValueBinding = "ConfidenceLevel"
                    };
                    // Tooltip text for the bounds dropdown below; it has to exist before that
                    // dropdown reads _90780.
                    _90780 = new FormattedStringDefinition { StringOnly = "Confidence bounds to compute." };
                    // No Items array is given in this initializer; ItemLabel is set to Symbolic
                    // instead, and the dropdown binds to ConfidenceBounds.
                    additions._90778 = new DropdownDefinition
                    {
                        VariableId = 90778,
                        ItemLabel = "Symbolic",
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        SuperTip = _90780,
                        ValueBinding = "ConfidenceBounds"
                    };
                }
                /// <summary>
                /// Lays out the confidence row and creates the familywise checkbox together with
                /// the first method item and its tooltip. It relies on _90774 and _90778 from
                /// Part76.
                /// </summary>
                internal void Part77()
                {
                    var additions = this;
                    // The row holds the confidence level and the bounds dropdown with a gap of 2
                    // and a left margin of 120, which is the same margin used by the row built
                    // next.
                    additions._90772 = new HorizontalLayoutDefinition
                    {
                        VariableId = 90772,
                        Controls = new ElementDefinition[] {_90774, _90778},
                        Gap = 2,
                        LeftMargin = 120,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                    // The tooltip explains the Bonferroni adjustment: with m levels, each interval
                    // uses the confidence level 1 − α/m. For example, 95% over 5 levels gives 99%
                    // per interval.
                    _90786 = new FormattedStringDefinition { StringOnly = "Adjust the confidence level to achieve the desired familywise confidence level regardless of the number of levels of measurement (uses Bonferroni correction)." };
                    // Binds to BonferroniCorrection, the same name used by the hypothesis-test
                    // checkbox _90826. The two sit under parent layouts that have different
                    // ValueBindings, ParameterEstimate and HypothesisTest.
                    additions._90784 = new CheckBoxDefinition
                    {
                        Label = "Familywise coverage",
                        SuperTip = _90786,
                        ValueBinding = "BonferroniCorrection",
                        VariableId = 90784
                    };
                    // The only interval method offered. It is stored now so that Part78 can place
                    // it in the method dropdown's Items.
                    _90790 = new DropdownDefinition.Item
                    {
                        Label = "Hsieh-Liu",
                        _enumValue = IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.ParameterEstimateTask.ComputationMethods.HsiehLiu,
                    };
                    _90792 = new FormattedStringDefinition { StringOnly = "Interval estimator." };
                }
                /// <summary>
                /// Finishes the leaves of the parameter-estimate group, adding the method dropdown,
                /// a vertical block, a large spacer and the difference-plot checkbox.
                /// </summary>
                internal void Part78()
                {
                    var additions = this;
                    // Reads _90790 and _90792, which Part77 assigns. Running this method first
                    // would place null in Items and SuperTip.
                    additions._90788 = new DropdownDefinition
                    {
                        VariableId = 90788,
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Items = new[] { _90790 },
                        Label = "Method",
                        SuperTip = _90792,
                        ValueBinding = "ComputationMethod"
                    };
                    // Stacks the familywise checkbox above the method dropdown, with the same left
                    // margin of 120 as the confidence row, so the options under the interval line
                    // up.
                    additions._90782 = new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {_90784, _90788},
                        VariableId = 90782,
                        LeftMargin = 120,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
                    // A double-size spacer with no rule, separating the interval options from the
                    // difference-plot checkbox.
                    additions._90794 = new SeparatorDefinition
                    {
                        VariableId = 90794,
                        Size = SeparatorDefinition.Sizes.Double,
                        Rule = false
                    };
                    _90798 = new FormattedStringDefinition { StringOnly = "Plot the difference against the known values (or linear fit when values unknown)." };
                    additions._90796 = new CheckBoxDefinition
                    {
                        Label = "Difference plot",
                        SuperTip = _90798,
                        ValueBinding = "DifferencePlot",
                        VariableId = 90796
                    };
                }
                /// <summary>
                /// Closes the parameter-estimate group and opens the hypothesis-test section with a
                /// ruled break, a checkbox and the first test item.
                /// </summary>
                internal void Part79()
                {
                    var additions = this;
                    // Collects the seven elements from Part75 to Part78 in display order. The
                    // group binds to ParameterEstimate, and any child still null at this point
                    // stays null in the array.
                    additions._90752 = new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {_90754,_90762,_90770,_90772,_90782,_90794,_90796},
                        ValueBinding = "ParameterEstimate",
                        VariableId = 90752,
                        LeftMargin = -1,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
                    // A line break with a visible rule, separating the parameter-estimate group
                    // from the hypothesis-test section. Part82 uses the same separator settings
                    // between the later sections.
                    additions._90800 = new SeparatorDefinition
                    {
                        VariableId = 90800,
                        Size = SeparatorDefinition.Sizes.CarriageReturn,
                        Rule = true
                    };
                    _90804 = new FormattedStringDefinition { StringOnly = "Test a hypothesis about the nonlinearity." };
                    // This checkbox binds to HypothesisTest, the same name used as the
                    // ValueBinding of the group _90806 that Part82 builds.
                    additions._90802 = new CheckBoxDefinition
                    {
                        Label = "Hypothesis test",
                        SuperTip = _90804,
                        ValueBinding = "HypothesisTest",
                        VariableId = 90802
                    };
                    // Student's t is the only test item. Part80 wraps it in the test dropdown.
                    _90810 = new DropdownDefinition.Item
                    {
                        Label = "Student's t",
                        _enumValue = IxmeRa.Analyses.MSA.Tasks.Quantitative.BiasTask.TestIds.StudentT,
                    };
                }
                /// <summary>
                /// Creates the three upper controls of the hypothesis-test group: the test
                /// dropdown, the detail checkbox and the hypotheses dropdown.
                /// </summary>
                internal void Part80()
                {
                    var additions = this;
                    // Uses _90810 from Part79 and sets no SuperTip, unlike the other dropdowns in
                    // this file.
                    additions._90808 = new DropdownDefinition
                    {
                        VariableId = 90808,
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Items = new[] { _90810 },
                        Label = "Test",
                        ValueBinding = "TestId"
                    };
                    _90814 = new FormattedStringDefinition { StringOnly = "Show detailed statistics for the hypothesis test." };
                    additions._90812 = new CheckBoxDefinition
                    {
                        Label = "Detailed test statistics",
                        SuperTip = _90814,
                        ValueBinding = "ShowDetail",
                        VariableId = 90812
                    };
                    _90818 = new FormattedStringDefinition { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
                    // No Items array is set here. The label and the tooltip of each item are named
                    // by ItemLabel H0H1Symbolic and ItemSupertip H0H1Statements.
                    additions._90816 = new DropdownDefinition
                    {
                        VariableId = 90816,
                        ItemLabel = "H0H1Symbolic",
                        ItemSupertip = "H0H1Statements",
                        ItemSize = DropdownDefinition.ItemSizes.Normal,
                        Label = "Hypotheses",
                        SuperTip = _90818,
                        ValueBinding = "Hypotheses"
                    };
                }
                /// <summary>
                /// Builds the significance row on its own and reads no field from the earlier Part
                /// methods, so its order relative to Part80 does not matter. Part82 must still run
                /// after it.
                /// </summary>
                internal void Part81()
                {
                    var additions = this;
                    // The tooltip mentions the usual levels of 5% and 1%. The field below uses the
                    // Percentage number type, so it is entered in the same format as the
                    // confidence level.
                    _90824 = new FormattedStringDefinition { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
                    additions._90822 = new EditNumericDefinition
                    {
                        VariableId = 90822,
                        NumberType = EditNumericDefinition.NumberTypes.Percentage,
                        Label = "Significance level",
                        SuperTip = _90824,
                        Width = 50,
                        ValueBinding = "SignificanceLevel"
                    };
                    _90828 = new FormattedStringDefinition { StringOnly = "Adjust the significance level to achieve the desired familywise significance level across all hypothesis tests." };
                    additions._90826 = new CheckBoxDefinition
                    {
                        Label = "Familywise error rate",
                        SuperTip = _90828,
                        ValueBinding = "BonferroniCorrection",
                        VariableId = 90826
                    };
                    // Puts the significance level and the familywise checkbox in one row with a
                    // gap of 10, wider than the gap of 2 used in the confidence row, and with the
                    // same left margin of 120.
                    additions._90820 = new HorizontalLayoutDefinition
                    {
                        VariableId = 90820,
                        Controls = new ElementDefinition[] {_90822, _90826},
                        Gap = 10,
                        LeftMargin = 120,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                }
                /// <summary>
                /// Closes the hypothesis-test group, adds a ruled break, and begins the
                /// allowable-nonlinearity radio options.
                /// </summary>
                internal void Part82()
                {
                    var additions = this;
                    // Lists the four controls from Part80 and Part81 in display order, under the
                    // HypothesisTest binding.
                    additions._90806 = new VerticalLayoutDefinition
                    {
                        Controls = new ElementDefinition[] {_90808,_90812,_90816,_90820},
                        ValueBinding = "HypothesisTest",
                        VariableId = 90806,
                        LeftMargin = -1,
                        ShowErrorsAfter = false,
                        AnchorToBottom = false
                    };
                    additions._90830 = new SeparatorDefinition
                    {
                        VariableId = 90830,
                        Size = SeparatorDefinition.Sizes.CarriageReturn,
                        Rule = true
                    };
                    _90838 = new FormattedStringDefinition { StringOnly = "Do not compare against an allowable nonlinearity." };
                    // The first of three radio buttons. Its VariableId, 90836, matches the field
                    // it is stored in, as with every definition in this file.
                    var result_90836 = new RadioGroupDefinition.RadioButtonDefinition
                    {
                        VariableId = 90836,
                        Label = "Not specified",
                        SuperTip = _90838
                    };
                    additions._90836 = result_90836;
                    // The tooltip for the second radio button is created here, but the button
                    // itself is built in Part83, which reads _90842.
                    _90842 = new FormattedStringDefinition { StringOnly = "Use the same allowable nonlinearity across the entire measuring interval." };
                }
                /// <summary>
                /// Completes the radio options, groups them under the Type binding, and creates the
                /// tooltip for the absolute goal.
                /// </summary>
                internal void Part83()
                {
                    var additions = this;
                    var result_90840 = new RadioGroupDefinition.RadioButtonDefinition
                    {
                        VariableId = 90840,
                        Label = "Across measuring interval",
                        SuperTip = _90842
                    };
                    additions._90840 = result_90840;
                    // The tooltip for the third radio button; it is assigned before result_90844
                    // reads _90846.
                    _90846 = new FormattedStringDefinition { StringOnly = "Use a different allowable nonlinearity each discrete level of measurement." };
                    var result_90844 = new RadioGroupDefinition.RadioButtonDefinition
                    {
                        VariableId = 90844,
                        Label = "Each level",
                        SuperTip = _90846
                    };
                    additions._90844 = result_90844;
                    // The three radio buttons form one horizontal row with a left margin of 0. The
                    // row carries the label and binds to Type, while the buttons themselves have
                    // no ValueBinding.
                    additions._90834 = new HorizontalLayoutDefinition
                    {
                        VariableId = 90834,
                        Controls = new ElementDefinition[] {_90836, _90840, _90844},
                        Label = "Allowable nonlinearity",
                        ValueBinding = "Type",
                        LeftMargin = 0,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                    _90852 = new FormattedStringDefinition { StringOnly = "Allowable difference in absolute measurement units." };
                }
                /// <summary>
                /// Builds the absolute and relative goal fields, the Goal row that holds them, and
                /// the first grid column.
                /// </summary>
                internal void Part84()
                {
                    var additions = this;
                    // The absolute goal uses the Number type and the relative goal uses the
                    // Percentage type. AllowNegative is false on both, so neither field accepts a
                    // negative allowance.
                    additions._90850 = new EditNumericDefinition
                    {
                        VariableId = 90850,
                        NumberType = EditNumericDefinition.NumberTypes.Number,
                        AllowNegative = false,
                        Label = "Absolute",
                        SuperTip = _90852,
                        Width = 50,
                        ValueBinding = "Absolute"
                    };
                    _90856 = new FormattedStringDefinition { StringOnly = "Allowable difference in relative units." };
                    additions._90854 = new EditNumericDefinition
                    {
                        VariableId = 90854,
                        NumberType = EditNumericDefinition.NumberTypes.Percentage,
                        AllowNegative = false,
                        Label = "Relative",
                        SuperTip = _90856,
                        Width = 50,
                        ValueBinding = "Relative"
                    };
                    // The Goal row has a left margin of 60, half of the 120 used by the confidence
                    // and significance rows. No Gap is set here, unlike the other horizontal rows
                    // in this file.
                    additions._90848 = new HorizontalLayoutDefinition
                    {
                        VariableId = 90848,
                        Controls = new ElementDefinition[] {_90850, _90854},
                        ValueBinding = "Goal",
                        LeftMargin = 60,
                        ShowErrorsAfter = true,
                        AnchorToBottom = false
                    };
                    // A read-only Level column with Value set to ID, at most 255 characters and a
                    // minimum width of 20. It is declared as a text column, but its Type is
                    // Numeric.
                    additions._90862 = new GridDefinition.TextGridColumnDefinition
                    {
                        VariableId = 90862,
                        Title = "Level",
                        Fixed = false,
                        Required = false,
                        Width = 0,
                        MinWidth = 20,
                        MaxLength = 255,
                        FillWeight = 0,
                        AllowNegative = true,
                        Value = "ID",
                        ReadOnly = true,
                        Type = GridDefinition.GridColumnDefinition.Types.Numeric
                    };
                }
        }
        #endregion
    }
}
