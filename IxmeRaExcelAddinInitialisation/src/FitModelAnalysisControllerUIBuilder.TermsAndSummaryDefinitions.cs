/*
 * Builds part of a declarative dialog layout for a fit-model analysis as a tree of element
 * definitions held in fields of the builder. The tree holds a variable list with term buttons, a
 * color and symbol picker, a fixed panel, a fit-function dropdown and report checkboxes. Each Part
 * method creates leaf definitions first and then the layouts that group them. Object initializers
 * read each field's value when the container is built, so a child assigned later is not picked up.
 * The Part methods therefore need to run in ascending order, because several read fields set by
 * the method before them.
 */
using static IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
			private sealed partial class FitModelAnalysisControllerUIBuilder {
				/// <summary>
				/// Finishes two nested vertical layouts and starts the variables section. _50042
				/// lists _50078, so _50078 must be assigned first, as it is here. Otherwise
				/// _50042's array would keep whatever _50078 held before.
				/// </summary>
				internal void Part10 () {
					_50078 = new VerticalLayoutDefinition (){Controls = new ElementDefinition[]{_50080, _50084, _50096}, VariableId = 50078, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					_50042 = new VerticalLayoutDefinition (){Controls = new ElementDefinition[]{_50044, _50050, _50056, _50078}, VariableId = 50042, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					_50110 = new SeparatorDefinition (){VariableId = 50110, Size = SeparatorDefinition.Sizes.Medium, Rule = true};
					_50116 = new FormattedStringDefinition (){StringOnly = "Variables for building terms."};
					// Variable list for choosing the variables that the term buttons act on.
					// Checkboxes are off, and it carries its own small height setting.
					_50114 = new VariablesListDefinition (){VariableId = 50114, Group = "2", Height = 60, HeightScale = HeightScale.Small, ShowCheckboxes = false, AllowChangeType = true, ShadeUnselectable = true, Label = "Available variables", SuperTip = _50116, ValueBinding = "SelectedAvailableVariables"};
					}
				/// <summary>
				/// Builds the tooltip strings and the first two term buttons. _50130 is assigned
				/// here but only used by the Add Factor button in Part12, so Part11 must run before
				/// Part12.
				/// </summary>
				internal void Part11 () {
					_50122 = new FormattedStringDefinition (){StringOnly = "Add terms for the selected variables."};
					_50120 = new ButtonDefinition (){VariableId = 50120, Label = "Add", SuperTip = _50122};
					// This is a separate object from _50122, even though the text is the same, so
					// each button keeps its own tooltip instance.
					_50126 = new FormattedStringDefinition (){StringOnly = "Add terms for the selected variables."};
					_50124 = new ButtonDefinition (){VariableId = 50124, Label = "Add Predictor", SuperTip = _50126};
					_50130 = new FormattedStringDefinition (){StringOnly = "Add factor terms for the selected variables."};
					}
				internal void Part12 () {
					_50128 = new ButtonDefinition (){VariableId = 50128, Label = "Add Factor", SuperTip = _50130};
					_50134 = new FormattedStringDefinition (){StringOnly = "Add covariate terms for the selected variables."};
					_50132 = new ButtonDefinition (){VariableId = 50132, Label = "Add Covariate", SuperTip = _50134};
					_50138 = new FormattedStringDefinition (){StringOnly = "Add polynomial terms for the selected variables."};
					_50136 = new ButtonDefinition (){VariableId = 50136, Label = "Polynomial", SuperTip = _50138};
					}
				/// <summary>
				/// Completes the term-button row, then wraps the variable list and the row in a
				/// vertical layout.
				/// </summary>
				internal void Part13 () {
					_50142 = new FormattedStringDefinition (){StringOnly = "Add factorial terms for the selected variables."};
					_50140 = new ButtonDefinition (){VariableId = 50140, Label = "Factorial", SuperTip = _50142};
					// Six buttons spaced with the Uniform distribution type. Every button must
					// already be assigned, which means Part11 through Part13 have run. The array
					// order sets the order of the buttons.
					_50118 = new HorizontalDistributeLayoutDefinition (){VariableId = 50118, Controls = new ElementDefinition[]{_50120, _50124, _50128, _50132, _50136, _50140}, DistributionType = HorizontalDistributeLayoutDefinition.DistributionTypes.Uniform, ShowErrorsAfter = false, AnchorToBottom = false};
					_50112 = new VerticalLayoutDefinition (){Controls = new ElementDefinition[]{_50114, _50118}, VariableId = 50112, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					_50148 = new FormattedStringDefinition (){StringOnly = "Color and symbol for each point on the plots."};
					}
				/// <summary>
				/// Adds the color and symbol dropdown, assembles the top-level fixed panel, and
				/// starts the fit-function items.
				/// </summary>
				internal void Part14 () {
					// Reads _50148, which Part13 creates.
					_50146 = new VariableDropdownDefinition (){VariableId = 50146, Group = "101", AllowChangeType = true, Label = "Color / Symbol", SuperTip = _50148, ValueBinding = "StyleBy"};
					_50144 = new VerticalLayoutDefinition (){Controls = new ElementDefinition[]{_50146}, VariableId = 50144, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					// Groups nine sections into the panel. _50110 comes from Part10, _50112 from
					// Part13 and _50144 from the line above. Any of these left unassigned would be
					// captured as null.
					_50004 = new FixedPanelDefinition (){Controls = new ElementDefinition[]{_50006, _50010, _50020, _50030, _50036, _50042, _50110, _50112, _50144}, VariableId = 50004, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					_50162 = new FormattedStringDefinition (){StringOnly = "α + βx"};
					// Each dropdown item pairs a display label and a formula tooltip with a
					// SimpleFitTypes value. The tooltip for this item is set on the line just
					// above.
					_50160 = new DropdownDefinition.Item (){Label = "Line", SuperTip = _50162, _enumValue = SimpleFitTypes.Line};
					}
				internal void Part15 () {
					_50166 = new FormattedStringDefinition (){StringOnly = "β0 + β1x + β2x^2"};
					_50164 = new DropdownDefinition.Item (){Label = "Polynomial 2 - Quadratic", SuperTip = _50166, _enumValue = SimpleFitTypes.Poly2};
					_50170 = new FormattedStringDefinition (){StringOnly = "β0 + β1x + β2x^2 + β3x^3"};
					_50168 = new DropdownDefinition.Item (){Label = "Polynomial 3 - Cubic", SuperTip = _50170, _enumValue = SimpleFitTypes.Poly3};
					_50174 = new FormattedStringDefinition (){StringOnly = "β0 + β1x + β2x^2 + β3x^3 + β4x^4"};
					}
				/// <summary>
				/// Reads _50174, which Part15 creates. The remaining items follow the same label,
				/// formula and enum pattern.
				/// </summary>
				internal void Part16 () {
					_50172 = new DropdownDefinition.Item (){Label = "Polynomial 4 - Quartic", SuperTip = _50174, _enumValue = SimpleFitTypes.Poly4};
					_50178 = new FormattedStringDefinition (){StringOnly = "β0 + β1x + β2x^2 + β3x^3 + β4x^4 + β5x^5"};
					_50176 = new DropdownDefinition.Item (){Label = "Polynomial 5", SuperTip = _50178, _enumValue = SimpleFitTypes.Poly5};
					_50182 = new FormattedStringDefinition (){StringOnly = "β0 + β1x + β2x^2 + β3x^3 + β4x^4 + β5x^5 + β6x^6"};
					_50180 = new DropdownDefinition.Item (){Label = "Polynomial 6", SuperTip = _50182, _enumValue = SimpleFitTypes.Poly6};
					}
				internal void Part17 () {
					_50186 = new FormattedStringDefinition (){StringOnly = "α + β Log(x)"};
					_50184 = new DropdownDefinition.Item (){Label = "Logarithmic", SuperTip = _50186, _enumValue = SimpleFitTypes.Logarit};
					_50190 = new FormattedStringDefinition (){StringOnly = "α * β^x"};
					_50188 = new DropdownDefinition.Item (){Label = "Exponential", SuperTip = _50190, _enumValue = SimpleFitTypes.Exponent};
					_50194 = new FormattedStringDefinition (){StringOnly = "α * x^β"};
					}
				/// <summary>
				/// Finishes the item set and builds the Model dropdown. _50194 comes from Part17.
				/// </summary>
				internal void Part18 () {
					_50192 = new DropdownDefinition.Item (){Label = "Power", SuperTip = _50194, _enumValue = SimpleFitTypes.Power};
					_50198 = new FormattedStringDefinition (){StringOnly = "f(y) = α + βf(x)"};
					_50196 = new DropdownDefinition.Item (){Label = "Special", SuperTip = _50198, _enumValue = SimpleFitTypes.SpecialFit2};
					_50200 = new FormattedStringDefinition (){StringOnly = "Fit function."};
					// The Items array fixes the menu order: line, polynomials of degree 2 to 6,
					// logarithmic, exponential, power, special. That is ten entries, all assigned
					// across Part14 through Part18. The selection is bound through
					// "SimpleFitType".
					_50158 = new DropdownDefinition (){VariableId = 50158, ItemSize = DropdownDefinition.ItemSizes.Normal, Items = new DropdownDefinition.Item[]{_50160, _50164, _50168, _50172, _50176, _50180, _50184, _50188, _50192, _50196}, Label = "Model", SuperTip = _50200, ValueBinding = "SimpleFitType"};
					}
				/// <summary>
				/// Starts the report options. The model dropdown and a separator without a rule are
				/// stacked, and then the univariate descriptives checkbox gets its own layout.
				/// </summary>
				internal void Part19 () {
					_50202 = new SeparatorDefinition (){VariableId = 50202, Size = SeparatorDefinition.Sizes.Medium, Rule = false};
					_50156 = new VerticalLayoutDefinition (){Controls = new ElementDefinition[]{_50158, _50202}, VariableId = 50156, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					_50208 = new FormattedStringDefinition (){StringOnly = "Show descriptive statistics for each variable – mean, standard deviation, minimum, median, maximum."};
					_50206 = new CheckBoxDefinition (){Label = "Descriptives for each variable", SuperTip = _50208, ValueBinding = "ShowUnivariateDescriptives", VariableId = 50206};
					_50204 = new VerticalLayoutDefinition (){Controls = new ElementDefinition[]{_50206}, VariableId = 50204, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					}
				/// <summary>
				/// Places the model-equation checkbox and a trailing separator in one vertical
				/// layout, so the spacing stays with that option.
				/// </summary>
				internal void Part20 () {
					_50212 = new SeparatorDefinition (){VariableId = 50212, Size = SeparatorDefinition.Sizes.Medium, Rule = false};
					_50218 = new FormattedStringDefinition (){StringOnly = "Show the fitted model equation to predict the response given the values of the predictors."};
					_50216 = new CheckBoxDefinition (){Label = "Model equation", SuperTip = _50218, ValueBinding = "ShowModelEquation", VariableId = 50216};
					_50220 = new SeparatorDefinition (){VariableId = 50220, Size = SeparatorDefinition.Sizes.Medium, Rule = false};
					_50214 = new VerticalLayoutDefinition (){Controls = new ElementDefinition[]{_50216, _50220}, VariableId = 50214, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
					}
				/// <summary>
				/// Creates the summary-of-fit checkbox and the three statistic checkboxes that
				/// Part22 arranges under it. Only the summary checkbox has a tooltip.
				/// </summary>
				internal void Part21 () {
					_50224 = new FormattedStringDefinition (){StringOnly = "Show statistics summarizing the fit – R2, AICc, RMSE."};
					_50222 = new CheckBoxDefinition (){Label = "Summary of fit", SuperTip = _50224, ValueBinding = "ShowSummaryOfFit", VariableId = 50222};
					_50228 = new CheckBoxDefinition (){Label = "R²", ValueBinding = "ShowR2", VariableId = 50228};
					_50230 = new CheckBoxDefinition (){Label = "AIC", ValueBinding = "ShowAIC", VariableId = 50230};
					_50232 = new CheckBoxDefinition (){Label = "BIC", ValueBinding = "ShowBIC", VariableId = 50232};
					}
				/// <summary>
				/// Arranges the statistic checkboxes and starts the parameter-estimates option.
				/// </summary>
				internal void Part22 () {
					// The R², AIC and BIC boxes sit in one row with a gap of 10 and a left margin
					// of 30. This indents them beneath the summary-of-fit checkbox. Unlike the
					// other layouts here, errors are shown after this row.
					_50226 = new HorizontalLayoutDefinition (){VariableId = 50226, Controls = new ElementDefinition[]{_50228, _50230, _50232}, Gap = 10, LeftMargin = 30, ShowErrorsAfter = true, AnchorToBottom = false};
					_50234 = new SeparatorDefinition (){VariableId = 50234, Size = SeparatorDefinition.Sizes.Medium, Rule = false};
					_50238 = new FormattedStringDefinition (){StringOnly = "Show the parameter estimates."};
					_50236 = new CheckBoxDefinition (){Label = "Parameter estimates", SuperTip = _50238, ValueBinding = "ShowParameterEstimates", VariableId = 50236};
					// The tooltip text marks the interval option as optional. No control built in
					// these parts refers to it yet.
					_50246 = new FormattedStringDefinition (){StringOnly = "Optional. Compute a confidence interval for each parameter."};
					}
			}
    }
}
