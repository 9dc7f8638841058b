/*
 * Builds part of the definition tree for a fit-model analysis form: a "Lack of Fit" panel with a
 * hypothesis test on the SD or variance, and an "Effect of Terms" panel with leverage-plot and
 * term-test options. Each PartNN method creates leaf elements such as tooltips, dropdown items,
 * checkboxes and numeric edits first, then wraps them in layouts and panels. Containers read
 * sibling fields through object initializers, so a field that is still null when its container is
 * built ends up as a null entry. The parts must therefore run in ascending order from Part46 to
 * Part55.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using IxmeRa.Stdlib;
using IxmeRa.Analyses;
using IxmeRa.Statistics;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Analysis initialisation.
    /// </summary>
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Reads _50468 and _50470, which must already be assigned. Stores _50480, which Part47
            /// needs for its horizontal layout.
            /// </summary>
            internal void Part46()
            {
                // Test dropdown for lack of fit; its two items come from the fields read above,
                // and the chosen value goes to TestId.
                this._50466 = new DropdownDefinition {VariableId=50466, ItemSize=DropdownDefinition.ItemSizes.Auto, Items=new DropdownDefinition.Item[] {_50468, _50470}, Label="Test", ValueBinding="TestId"};
                this._50474 = new FormattedStringDefinition {StringOnly="Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesi" +
                                "s."};
                // Declares no Items array; instead it names ItemLabel and ItemSupertip bindings
                // for each hypothesis entry.
                this._50472 = new DropdownDefinition {VariableId=50472, ItemLabel="H0H1Symbolic", ItemSupertip="H0H1Statements", ItemSize=DropdownDefinition.ItemSizes.Auto, Label="Hypotheses", SuperTip=_50474, ValueBinding="Hypotheses"};
                this._50482 = new FormattedStringDefinition {StringOnly="Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesi" +
                                "s."};
                // AllowNegative is false, so a negative SD or variance cannot be entered as the
                // hypothesized value.
                this._50480 = new EditNumericDefinition {VariableId=50480, NumberType=EditNumericDefinition.NumberTypes.Real, AllowNegative=false, Label="Hypothesized value", SuperTip=_50482, ValueBinding="HypothesizedValue"};
            }

            /// <summary>
            /// Completes the hypothesized-value row, so it must run after Part46 has set _50480.
            /// </summary>
            internal void Part47()
            {
                // Each item maps its label to a member of the lack-of-fit HypothesizedParameters
                // enum; the dropdown stores the selected member in HypothesizedParameter.
                this._50486 = new DropdownDefinition.Item {Label="SD (σ)", _enumValue=IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask.HypothesisTestTask.HypothesizedParameters.Sd};
                this._50488 = new DropdownDefinition.Item {Label="Variance (σ²)", _enumValue=IxmeRa.Analyses.FitModel.Tasks.Linear.LackOfFitTask.HypothesisTestTask.HypothesizedParameters.Variance};
                this._50490 = new FormattedStringDefinition {StringOnly="Hypothesized value parameter."};
                // Has no Label, because it sits beside the value edit and the edit's "Hypothesized
                // value" label covers both.
                this._50484 = new DropdownDefinition {VariableId=50484, ItemSize=DropdownDefinition.ItemSizes.Auto, Items=new DropdownDefinition.Item[] {_50486, _50488}, SuperTip=_50490, ValueBinding="HypothesizedParameter"};
                // Puts the numeric value and its SD/variance selector on one row, so a user enters
                // e.g. 2.5 and picks "Variance (σ²)".
                this._50478 = new HorizontalLayoutDefinition {VariableId=50478, Controls=new ElementDefinition[] {_50480, _50484}, LeftMargin=-1, ShowErrorsAfter=true, AnchorToBottom=false};
            }

            /// <summary>
            /// Closes the Lack of Fit section, using fields from Part46 and Part47.
            /// </summary>
            internal void Part48()
            {
                this._50494 = new FormattedStringDefinition {StringOnly="Optional. Maximum probability of rejecting the null hypothesis when in fact it is true." +
                                " Typical significance levels are 5% for statistically significant, and 1% for" +
                                " highly statistically significant. "};
                // The Percentage number type is used here, unlike the Real confidence band edit in
                // Part51.
                this._50492 = new EditNumericDefinition {VariableId=50492, NumberType=EditNumericDefinition.NumberTypes.Percentage, Label="Significance level", SuperTip=_50494, Width=50, ValueBinding="SignificanceLevel"};
                // Groups the value row and significance level under a left margin of 120.
                this._50476 = new VerticalLayoutDefinition {Controls=new ElementDefinition[] {_50478, _50492}, VariableId=50476, LeftMargin=120, ShowErrorsAfter=false, AnchorToBottom=false};
                // Binds to HypothesisTest and stacks test, hypotheses and the indented option
                // block in that order.
                this._50464 = new VerticalLayoutDefinition {Controls=new ElementDefinition[] {_50466, _50472, _50476}, ValueBinding="HypothesisTest", VariableId=50464, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
                // Outer collapsible panel; the nested bindings run from LackOfFit to
                // HypothesisTest to leaf names such as TestId.
                this._50462 = new CollapsiblePanelDefinition {Caption="Lack of Fit", Controls=new ElementDefinition[] {_50464}, ValueBinding="LackOfFit", VariableId=50462, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
            }

            /// <summary>
            /// Starts the leverage-plot block in the Effect of Terms section.
            /// </summary>
            internal void Part49()
            {
                this._50504 = new FormattedStringDefinition {StringOnly="Plot the partial residuals excluding the term against the leverage of each observatio" +
                                "n on the parameter estimates for a term."};
                // The only plot type offered, so the Type dropdown has exactly one item.
                this._50502 = new DropdownDefinition.Item {Label="Partial residual against Leverage", SuperTip=_50504, _enumValue=IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask.LeveragePlotTask.Types.PartialResidual};
                this._50506 = new FormattedStringDefinition {StringOnly="Type of scatter plot."};
                this._50500 = new DropdownDefinition {VariableId=50500, ItemSize=DropdownDefinition.ItemSizes.Auto, Items=new DropdownDefinition.Item[] {_50502}, Label="Plot", SuperTip=_50506, ValueBinding="Type"};
                // Large separator without a rule; it spaces the plot-type choice from the line
                // options below it.
                this._50508 = new SeparatorDefinition {VariableId=50508, Size=SeparatorDefinition.Sizes.Large, Rule=false};
            }

            /// <summary>
            /// Builds the two line checkboxes and the small gap between them. Part51 places them in
            /// a layout.
            /// </summary>
            internal void Part50()
            {
                this._50514 = new FormattedStringDefinition {StringOnly="Plot the model without the term as a line."};
                // Bound to ShowNullModel: the fit without the term drawn as a line.
                this._50512 = new CheckBoxDefinition {Label="Model without term line", SuperTip=_50514, ValueBinding="ShowNullModel", VariableId=50512};
                this._50516 = new SeparatorDefinition {VariableId=50516, Size=SeparatorDefinition.Sizes.Small, Rule=false};
                this._50520 = new FormattedStringDefinition {StringOnly="Plot the effect of the term on the model as a line."};
                // Bound to ShowModel: the fit with the term drawn as a line.
                this._50518 = new CheckBoxDefinition {Label="Model with term line", SuperTip=_50520, ValueBinding="ShowModel", VariableId=50518};
            }

            /// <summary>
            /// Requires Part49 and Part50 to have run, since it nests their fields.
            /// </summary>
            internal void Part51()
            {
                this._50526 = new FormattedStringDefinition {StringOnly="Optional. Plot a confidence band for the fit as a band on the scatter plot."};
                // Real number type with no AllowNegative setting, unlike the hypothesized value
                // edit in Part46.
                this._50524 = new EditNumericDefinition {VariableId=50524, NumberType=EditNumericDefinition.NumberTypes.Real, Label="Confidence band", SuperTip=_50526, Width=50, ValueBinding="ConfidenceLevel"};
                // A margin of 150 indents the confidence band past the checkbox labels.
                this._50522 = new VerticalLayoutDefinition {Controls=new ElementDefinition[] {_50524}, VariableId=50522, LeftMargin=150, ShowErrorsAfter=false, AnchorToBottom=false};
                // Order here is display order: null-model line, gap, model line, confidence band.
                this._50510 = new VerticalLayoutDefinition {Controls=new ElementDefinition[] {_50512, _50516, _50518, _50522}, VariableId=50510, LeftMargin=20, ShowErrorsAfter=false, AnchorToBottom=false};
                // Binds the whole leverage-plot group to LeveragePlot for Part55's panel.
                this._50498 = new VerticalLayoutDefinition {Controls=new ElementDefinition[] {_50500, _50508, _50510}, ValueBinding="LeveragePlot", VariableId=50498, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
            }

            /// <summary>
            /// Starts the term-effect hypothesis test with a ruled separator and an enabling
            /// checkbox.
            /// </summary>
            internal void Part52()
            {
                this._50528 = new SeparatorDefinition {VariableId=50528, Size=SeparatorDefinition.Sizes.Medium, Rule=true};
                this._50532 = new FormattedStringDefinition {StringOnly="Test if the terms contribute to the model."};
                // This checkbox and the layout built in Part54 both use the binding name
                // HypothesisTest.
                this._50530 = new CheckBoxDefinition {Label="Hypothesis test", SuperTip=_50532, ValueBinding="HypothesisTest", VariableId=50530};
                this._50540 = new FormattedStringDefinition {StringOnly="Test if adding the term to a model containing all the preceding terms is significantly" +
                                " better than the model with just the preceding terms."};
                // Sequential test: each term is judged against a model with only the terms before
                // it, so term order affects the result.
                this._50538 = new DropdownDefinition.Item {Label="Sequential F (Type I SS)", SuperTip=_50540, _enumValue=IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds.Sequential};
            }

            /// <summary>
            /// Finishes the test choices; it needs _50538 from Part52.
            /// </summary>
            internal void Part53()
            {
                this._50544 = new FormattedStringDefinition {StringOnly="Test if adding the term to a model containing all the other terms is significantly b" +
                                "etter than the model without the term.\r\n\r\nEquivalent to testing if the beta pa" +
                                "rameters for the term are all equal to 0."};
                // Partial test: each term is judged against all other terms, so term order does
                // not matter.
                this._50542 = new DropdownDefinition.Item {Label="Partial F (Type III SS)", SuperTip=_50544, _enumValue=IxmeRa.Analyses.FitModel.Tasks.Linear.TermEffectTask.TestIds.Partial};
                this._50546 = new FormattedStringDefinition {StringOnly="Hypothesis test to test if the term contributes to the model."};
                // Offers sequential before partial, matching the array order.
                this._50536 = new DropdownDefinition {VariableId=50536, ItemSize=DropdownDefinition.ItemSizes.Auto, Items=new DropdownDefinition.Item[] {_50538, _50542}, Label="Test", SuperTip=_50546, ValueBinding="TestId"};
                this._50550 = new FormattedStringDefinition {StringOnly="Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative" +
                                " hypothesis."};
            }

            /// <summary>
            /// Needs _50536 and _50550 from Part53 for the test group.
            /// </summary>
            internal void Part54()
            {
                // Same item bindings as the lack-of-fit Hypotheses dropdown, but bound within the
                // term-effects section.
                this._50548 = new DropdownDefinition {VariableId=50548, ItemLabel="H0H1Symbolic", ItemSupertip="H0H1Statements", ItemSize=DropdownDefinition.ItemSizes.Auto, Label="Hypotheses", SuperTip=_50550, ValueBinding="Hypotheses"};
                this._50556 = new FormattedStringDefinition {StringOnly="Optional. Maximum probability of rejecting the null hypothesis when in fact it is true." +
                                " Typical significance levels are 5% for statistically significant, and 1% for" +
                                " highly statistically significant. "};
                this._50554 = new EditNumericDefinition {VariableId=50554, NumberType=EditNumericDefinition.NumberTypes.Percentage, Label="Significance level", SuperTip=_50556, Width=50, ValueBinding="SignificanceLevel"};
                // Indents the significance level by 100, less than the 120 used in the lack-of-fit
                // section.
                this._50552 = new VerticalLayoutDefinition {Controls=new ElementDefinition[] {_50554}, VariableId=50552, LeftMargin=100, ShowErrorsAfter=false, AnchorToBottom=false};
                // Stacks test, hypotheses and significance level under the HypothesisTest binding.
                this._50534 = new VerticalLayoutDefinition {Controls=new ElementDefinition[] {_50536, _50548, _50552}, ValueBinding="HypothesisTest", VariableId=50534, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
            }

            /// <summary>
            /// Needs _50498, _50528, _50530 and _50534 from Parts 51 to 54. It also begins a
            /// separate effect-plot group.
            /// </summary>
            internal void Part55()
            {
                // Panel order: leverage plot, ruled separator, test checkbox, test options.
                this._50496 = new CollapsiblePanelDefinition {Caption="Effect of Terms", Controls=new ElementDefinition[] {_50498, _50528, _50530, _50534}, ValueBinding="TermEffects", VariableId=50496, LeftMargin=-1, ShowErrorsAfter=false, AnchorToBottom=false};
                this._50562 = new CheckBoxDefinition {Label="Main effect plots", ValueBinding="ShowMainEffects", VariableId=50562};
                this._50564 = new CheckBoxDefinition {Label="Interaction effect plots", ValueBinding="ShowInteractionEffects", VariableId=50564};
                this._50566 = new SeparatorDefinition {VariableId=50566, Size=SeparatorDefinition.Sizes.Large, Rule=false};
                // Checkbox column titled blank with AllowSelectAll, so the user can tick every row
                // at once. Its value is "Show".
                this._50572 = new GridDefinition.CheckboxGridColumnDefinition {VariableId=50572, AllowSelectAll=true, Title="", Fixed=false, Required=false, Width=30, MinWidth=20, MaxLength=255, FillWeight=0, AllowNegative=true, Value="Show", ReadOnly=false, Type=GridDefinition.GridColumnDefinition.Types.Checkbox};
            }
        }
    }
}
