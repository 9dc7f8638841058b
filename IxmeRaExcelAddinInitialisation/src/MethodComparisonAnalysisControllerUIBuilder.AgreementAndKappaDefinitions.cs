/*
 * Builds the option-panel definitions and the toolbar element tree for a method comparison
 * analysis, finishing the "Frequencies" panel and building the whole "Agreement" panel. Each Part
 * method assigns fields that later Part methods put into Controls, Items or MenuItems arrays. An
 * array stores the field's value at the moment it is built, so the methods must run in ascending
 * order, and within a method the children come before their parent. The two panels are grouped as
 * one task and added to the root UIDefinition. The toolbar expressions all hang off one value
 * chain that starts at app and goes through the controller to the analysis.
 */
using System;

using IxmeRa.Analyses;
using IxmeRa.Analyses.MethodComparison.Tasks.Qualitative;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    using UI = IxmeRa.UI;
    public partial class Initialisation : Addin.IInitialisation
    {
        sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Every VariableId set here equals the number in the field's name, for example _80970
            /// gets 80970. Keep the two in step when adding controls.
            /// </summary>
            internal void Part96()
            {
                _80970 = new EditNumericSpinDefinition
                {
                    VariableId = 80970,
                    Label = "Partial agreement",
                    SuperTip = _80972,
                    Width = 50,
                    ValueBinding = "PartialAgreement"
                };
                // Groups the control from _80960 with the partial-agreement spinner under the
                // "AgreementPlot" binding. Both children must already be assigned here, or the
                // array holds null in their place.
                _80958 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80960, _80970 },
                    ValueBinding = "AgreementPlot",
                    VariableId = 80958,
                    LeftMargin = 140,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Must follow the _80958 assignment above, because _80958 is the second child of
                // this layout.
                _80952 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80954, _80958 },
                    VariableId = 80952,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Closes the "Frequencies" panel with eight children, most of them built in
                // earlier Part methods. Their order in the array is the order they are listed in
                // the panel.
                _80896 = new CollapsiblePanelDefinition
                {
                    Caption = "Frequencies",
                    Controls = new ElementDefinition[] { _80898, _80902, _80904, _80916, _80918, _80922, _80950, _80952 },
                    ValueBinding = "Frequencies",
                    VariableId = 80896,
                    LeftMargin = 1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The first estimator item is made here and the other two in Part97, so Part96
                // must run first or the estimator dropdown gets a null item.
                _80980 = new DropdownDefinition.Item() { Label = "P observed (P<sub>o</sub>)", _enumValue = AgreementTask.Estimators.PObserved };
            }

            internal void Part97()
            {
                _80982 = new DropdownDefinition.Item() { Label = "Kappa (κ)", _enumValue = AgreementTask.Estimators.Kappa };
                _80984 = new DropdownDefinition.Item() { Label = "Weighted Kappa (κ<sub>w</sub>)", _enumValue = AgreementTask.Estimators.KappaWeighted };
                // The three items map the labels P observed, Kappa and Weighted Kappa to the
                // AgreementTask.Estimators values. The value the user picks is bound to
                // "Estimator", which the Method items' VisibleBinding strings test further down.
                _80978 = new DropdownDefinition
                {
                    VariableId = 80978,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[] { _80980, _80982, _80984 },
                    Label = "Estimator",
                    ValueBinding = "Estimator"
                };
                // Weight function items for the "Weights" dropdown built in Part98.
                _80990 = new DropdownDefinition.Item() { Label = "Linear", _enumValue = AgreementTask.ParameterEstimateTask.WeightFns.Linear };
                _80992 = new DropdownDefinition.Item() { Label = "Quadratic", _enumValue = AgreementTask.ParameterEstimateTask.WeightFns.Quadratic };
            }

            internal void Part98()
            {
                _80988 = new DropdownDefinition
                {
                    VariableId = 80988,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[] { _80990, _80992 },
                    Label = "Weights",
                    ValueBinding = "WeightFn"
                };
                // Wraps the weights dropdown in its own layout with the 120 left margin that the
                // other nested option groups in this panel also use.
                _80986 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80988 },
                    VariableId = 80986,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _80994 = new SeparatorDefinition
                {
                    VariableId = 80994,
                    Size = SeparatorDefinition.Sizes.Small,
                    Rule = false
                };
                _81000 = new FormattedStringDefinition() { StringOnly = "Optional. Compute a confidence interval for the parameter." };
                // Uses the Percent number type, unlike the Decimal significance level in Part103.
                // It is bound to "ConfidenceLevel", and its supertip says it is optional.
                _80998 = new EditNumericDefinition
                {
                    VariableId = 80998,
                    NumberType = EditNumericDefinition.NumberTypes.Percent,
                    Label = "Confidence interval",
                    SuperTip = _81000,
                    Width = 50,
                    ValueBinding = "ConfidenceLevel"
                };
            }

            internal void Part99()
            {
                _81004 = new FormattedStringDefinition() { StringOnly = "Confidence bounds to compute." };
                // Unlike the estimator and method dropdowns, this one gets no Items array here.
                // ItemLabel is set to "Symbolic" instead.
                _81002 = new DropdownDefinition
                {
                    VariableId = 81002,
                    ItemLabel = "Symbolic",
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    SuperTip = _81004,
                    ValueBinding = "ConfidenceBounds"
                };
                // Places the confidence level and bounds side by side with a gap of 2. It is the
                // only layout in this section with ShowErrorsAfter set to true.
                _80996 = new HorizontalLayoutDefinition
                {
                    VariableId = 80996,
                    Controls = new ElementDefinition[] { _80998, _81002 },
                    Gap = 2,
                    LeftMargin = 120,
                    ShowErrorsAfter = true,
                    AnchorToBottom = false
                };
                // By its VisibleBinding, Wald Z shows only when the estimator is not P observed,
                // so for Kappa or Weighted Kappa it is the only visible method.
                _81010 = new DropdownDefinition.Item() { Label = "Wald Z", VisibleBinding = "Estimator!=PObserved", _enumValue = AgreementTask.ParameterEstimateTask.ComputationMethods.WaldZ };
                _81014 = new FormattedStringDefinition() { StringOnly = "Compute the exact confidence interval using the Binomial distribution. Equivalent to inverting the Binomial test.\r\n\r\nAn exact interval is conservative, that is, it never has less than the nominal coverage. Recommended for small sample sizes or sparse data." };
            }

            internal void Part100()
            {
                // Clopper-Pearson and Wilson both use the opposite binding,
                // "Estimator==PObserved". For any one estimator, then, either Wald Z alone or
                // these two are shown, never all three.
                _81012 = new DropdownDefinition.Item() { Label = "Clopper-Pearson exact", SuperTip = _81014, VisibleBinding = "Estimator==PObserved", _enumValue = AgreementTask.ParameterEstimateTask.ComputationMethods.ExactBinomial };
                _81018 = new FormattedStringDefinition() { StringOnly = "Compute a score based confidence interval using the normal distribution. Equivalent to inverting the Score Z / Pearson X² test.\r\n\r\nA score interval tends to have average coverage closer to the nominal confidence level, though coverage can be less/greater than specified. Recommended for general use." };
                _81016 = new DropdownDefinition.Item() { Label = "Wilson score", SuperTip = _81018, VisibleBinding = "Estimator==PObserved", _enumValue = AgreementTask.ParameterEstimateTask.ComputationMethods.WilsonScore };
                _81020 = new FormattedStringDefinition() { StringOnly = "Method to use to compute the confidence interval for the effect size." };
                // The item order is Wald Z, Clopper-Pearson, Wilson. The selection is bound to
                // "ComputationMethod".
                _81008 = new DropdownDefinition
                {
                    VariableId = 81008,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[] { _81010, _81012, _81016 },
                    Label = "Method",
                    SuperTip = _81020,
                    ValueBinding = "ComputationMethod"
                };
            }

            internal void Part101()
            {
                _81006 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _81008 },
                    VariableId = 81006,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // Collects the parameter-estimate block under the "ParameterEstimate" binding, in
                // this order: estimator, weights, a small unruled separator, the confidence row
                // and the method.
                _80976 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _80978, _80986, _80994, _80996, _81006 },
                    ValueBinding = "ParameterEstimate",
                    VariableId = 80976,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // This large ruled separator divides the parameter-estimate block from the
                // hypothesis-test block within the Agreement panel.
                _81022 = new SeparatorDefinition
                {
                    VariableId = 81022,
                    Size = SeparatorDefinition.Sizes.Large,
                    Rule = true
                };
                _81028 = new DropdownDefinition.Item() { Label = "Z", _enumValue = AgreementTask.TestIds.Z };
                // The test dropdown has only one item, Z, bound to "TestId".
                _81026 = new DropdownDefinition
                {
                    VariableId = 81026,
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Items = new DropdownDefinition.Item[] { _81028 },
                    Label = "Test",
                    ValueBinding = "TestId"
                };
            }

            internal void Part102()
            {
                _81032 = new FormattedStringDefinition() { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
                // Has no Items array. ItemLabel and ItemSupertip name "H0H1Symbolic" and
                // "H0H1Statements" for the item text.
                _81030 = new DropdownDefinition
                {
                    VariableId = 81030,
                    ItemLabel = "H0H1Symbolic",
                    ItemSupertip = "H0H1Statements",
                    ItemSize = DropdownDefinition.ItemSizes.Small,
                    Label = "Hypotheses",
                    SuperTip = _81032,
                    ValueBinding = "Hypotheses"
                };
                _81038 = new FormattedStringDefinition() { StringOnly = "Hypothesized value of the parameter under the null hypothesis." };
                // The hypothesized value is entered as a Percent, like the confidence level.
                _81036 = new EditNumericDefinition
                {
                    VariableId = 81036,
                    NumberType = EditNumericDefinition.NumberTypes.Percent,
                    Label = "Hypothesized value",
                    SuperTip = _81038,
                    ValueBinding = "HypothesizedValue"
                };
                _81042 = new FormattedStringDefinition() { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
            }

            internal void Part103()
            {
                _81040 = new EditNumericDefinition
                {
                    VariableId = 81040,
                    NumberType = EditNumericDefinition.NumberTypes.Decimal,
                    Label = "Significance level",
                    SuperTip = _81042,
                    Width = 50,
                    ValueBinding = "SignificanceLevel"
                };
                // The hypothesized value and the significance level share one layout indented by
                // 120, placed below the test and hypotheses dropdowns in _81024.
                _81034 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _81036, _81040 },
                    VariableId = 81034,
                    LeftMargin = 120,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                _81024 = new VerticalLayoutDefinition
                {
                    Controls = new ElementDefinition[] { _81026, _81030, _81034 },
                    ValueBinding = "HypothesisTest",
                    VariableId = 81024,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // The Agreement panel contains exactly the parameter-estimate block, the large
                // separator and the hypothesis-test block, in that order.
                _80974 = new CollapsiblePanelDefinition
                {
                    Caption = "Agreement",
                    Controls = new ElementDefinition[] { _80976, _81022, _81024 },
                    ValueBinding = "Agreement",
                    VariableId = 80974,
                    LeftMargin = -1,
                    ShowErrorsAfter = false,
                    AnchorToBottom = false
                };
                // This task holds the two panels built in this part, Frequencies and then
                // Agreement.
                _80894 = new UIDefinition._Tasks { CollapsiblePanels = new CollapsiblePanelDefinition[] { _80896, _80974 } };
            }

            internal void Part104()
            {
                // The root definition takes the fixed section _80004 and two task entries, _80100
                // and _80894. _80894 must already be set by Part103 when this runs.
                _80002 = new UIDefinition { Fixed = _80004, Tasks = new UIDefinition._Tasks[] { _80100, _80894 }, LastModified = 0 };
                // A root value expression for app, with no parent. The two expressions below are
                // chained under it.
                _81053 = new ValueExpression(null, app);
                // The expression for analysis.Controller. It is the parent of every property,
                // method and dynamic-member expression in the rest of this part.
                _81050 = new ValueExpression(_81053, analysis.Controller);
                _81047 = new ValueExpression(_81050, analysis);
                // The member that _81058 reads is held in _81060, which is assigned outside this
                // section.
                _81058 = new PropertyExpression(_81050, _81060);
            }

            internal void Part105()
            {
                // _81065 is passed as the last constructor argument of the toolbar button in
                // Part109.
                _81065 = new PropertyExpression(_81050, _81067);
                _81073 = new FormattedStringDefinition() { StringOnly = "Analyse 2 measurements on the same sampling unit." };
                _81071 = new ButtonDefinition.ButtonMenuItemDefinition() { Label = "Paired", SuperTip = _81073 };
                _81076 = new MethodExpression(_81050, _81078);
                // Each of the Paired and Matched Pairs items takes its definition and a
                // MethodExpression on the controller, with the two middle arguments null.
                _81069 = new ButtonElement.ButtonMenuItem(_81071, null, null, _81076);
            }

            internal void Part106()
            {
                _81084 = new FormattedStringDefinition() { StringOnly = "Analyse measurements made on a sampling unit consisting of a pair matched on additional covariates." };
                _81082 = new ButtonDefinition.ButtonMenuItemDefinition() { Label = "Matched Pairs", SuperTip = _81084 };
                _81087 = new MethodExpression(_81050, _81089);
                _81080 = new ButtonElement.ButtonMenuItem(_81082, null, null, _81087);
                _81093 = new ButtonDefinition.SeparatorMenuItemDefinition();
            }

            internal void Part107()
            {
                // The separator item divides the two analysis-type items from the two check items
                // in the button's menu.
                _81091 = new ButtonElement.SeparatorMenuItem(_81093, null, null);
                _81099 = new FormattedStringDefinition() { StringOnly = "Show frequency selector." };
                _81097 = new ButtonDefinition.CheckMenuItemDefinition() { Label = "Frequency", SuperTip = _81099 };
                _81102 = new PropertyExpression(_81050, _81104);
                _81107 = new PropertyExpression(_81050, _81109);
            }

            internal void Part108()
            {
                // The Frequency check item takes two controller property expressions, _81102 and
                // _81107, in its second and fourth arguments.
                _81095 = new ButtonElement.CheckMenuItem(_81097, _81102, null, _81107);
                _81115 = new FormattedStringDefinition() { StringOnly = "Show grid for adjusting measuring interval and partitioning data." };
                _81113 = new ButtonDefinition.CheckMenuItemDefinition() { Label = "Partitions", SuperTip = _81115 };
                // Looks up the controller member "TasksQuantitative" by name and expects the
                // QuantitativeAnalysis type, rather than using a prepared member field like the
                // PropertyExpressions.
                _81121 = new DynamicMemberExpression(_81050, "TasksQuantitative", typeof(Analyses.MethodComparison.Tasks.QuantitativeAnalysis));
                // A root value expression holding null, used as the right side of the comparison
                // in Part109.
                _81124 = new ValueExpression(null, null);
            }

            internal void Part109()
            {
                // Builds TasksQuantitative != null, with _81047 as the first argument. The
                // Partitions item gets this comparison where the Frequency item gets a property
                // expression.
                _81118 = new BinaryOperatorExpression(_81047, Expression.Operators.IsNotEqual, _81121, _81124);
                _81127 = new PropertyExpression(_81050, _81129);
                _81111 = new ButtonElement.CheckMenuItem(_81113, _81118, null, _81127);
                // Menu order is Paired, Matched Pairs, separator, Frequency, Partitions. All five
                // items must already be built by Parts 105 to 109.
                _81062 = new ButtonElement(_80008, null, null, null, null, _81065)
                {
                    MenuItems = new ButtonElement.MenuItem[] { _81069, _81080, _81091, _81095, _81111 }
                };
                // The toolbar layout element has the button as its single child. It also receives
                // _81058 and the analysis expression _81047 as arguments.
                _81055 = new UI.Windows.Layouts.HorizontalLayoutElement(_80006, null, _81058, _81047) { _ChildElements = new Element[] { _81062 } };
            }
        }
    }
}
