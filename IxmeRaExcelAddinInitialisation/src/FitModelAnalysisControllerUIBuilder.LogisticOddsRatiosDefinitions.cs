/*
 * Builds part of the declarative layout for a logistic model-fit dialog. Each PartNNN method
 * stores definition objects (layouts, collapsible panels, grids and their columns, dropdowns,
 * numeric editors, tooltip strings) in builder fields. ValueBinding strings name the property each
 * element shows or edits. A parent takes its children by reading their fields into its Controls,
 * ColumnsDefinition or Items array, so each child must be assigned first. The methods therefore
 * run in ascending order: Part111 reads columns from Part110, Part112 reads Part111's fields,
 * Part114 reads Part113's, and Part116 reads Part115's.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses.FitModel.Tasks.Logistic;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.XML.Elements;
using static IxmeRa.UI.Windows.XML.Elements.GridDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
public partial class Initialisation : IInitialisation
{
private sealed partial class FitModelAnalysisControllerUIBuilder
{
			internal void Part110()
			{
				var fitModelAnalysisControllerUIBuilder = this;
// The array copies the current value of _51102, so a field assigned after this line would not
// appear in the layout.
fitModelAnalysisControllerUIBuilder._51100 = new VerticalLayoutDefinition{Controls = new ElementDefinition[]{_51102}, VariableId = 51100, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder1 = this;
// _51026 holds _51100 from the line above, so these two statements cannot swap places.
fitModelAnalysisControllerUIBuilder1._51026 = new VerticalLayoutDefinition{Controls = new ElementDefinition[]{_51028, _51032, _51036, _51098, _51100}, VariableId = 51026, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder2 = this;
// The "Fit" panel takes _51026 as its last child and binds the whole section to "Fit".
fitModelAnalysisControllerUIBuilder2._50954 = new CollapsiblePanelDefinition{Caption = "Fit", Controls = new ElementDefinition[]{_50956, _50966, _50968, _50974, _51024, _51026}, ValueBinding = "Fit", VariableId = 50954, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder3 = this;
// The checkbox column has an empty title and a 30-pixel width. It binds each row's "Show" value,
// and AllowSelectAll allows every row to be ticked at once.
fitModelAnalysisControllerUIBuilder3._51118 = new CheckboxGridColumnDefinition{VariableId = 51118, AllowSelectAll = true, Title = "", Fixed = false, Required = false, Width = 30, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Show", ReadOnly = false, Type = GridColumnDefinition.Types.Checkbox};
				var fitModelAnalysisControllerUIBuilder4 = this;
// The "Term" column shows each row's "Name" and is read-only, unlike the columns after it.
fitModelAnalysisControllerUIBuilder4._51120 = new TextGridColumnDefinition{VariableId = 51120, Title = "Term", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Name", ReadOnly = true, Type = GridColumnDefinition.Types.Text};
			}

			internal void Part111()
			{
				var fitModelAnalysisControllerUIBuilder = this;
// The "Comparison" combo column reads its choices per row from "ValueList" and stores the chosen
// entry in "Value".
fitModelAnalysisControllerUIBuilder._51122 = new ComboGridColumnDefinition{VariableId = 51122, Title = "Comparison", Fixed = false, Required = false, Width = 120, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "Value", ReadOnly = false, ItemsProperty = "ValueList", Type = GridColumnDefinition.Types.Combo};
				var fitModelAnalysisControllerUIBuilder1 = this;
// Whether the "At" column is read-only comes from each row's "IsCategorical" property instead of a
// fixed flag.
fitModelAnalysisControllerUIBuilder1._51124 = new NumericListGridColumnDefinition{VariableId = 51124, Title = "At", Fixed = false, Required = false, Width = 100, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "At", ReadOnly = false, ReadOnlyProperty = "IsCategorical", Type = GridColumnDefinition.Types.NumericList};
				var fitModelAnalysisControllerUIBuilder2 = this;
// The array order sets the column order: Show, Term, Comparison, At. Rows cannot be added or
// removed one at a time, but AllowRemoveAll is set. Height is capped at 400 pixels.
fitModelAnalysisControllerUIBuilder2._51116 = new GridDefinition{ColumnsDefinition = new GridColumnDefinition[]{_51118, _51120, _51122, _51124}, Height = 0, MaxHeight = 400, HeightScale = HeightScale.Pixels, AllowAdd = false, DeleteRemovesRow = false, AllowRemove = false, AllowRemoveAll = true, MaxItems = System.Int32.MaxValue, ValueBinding = "Terms", VariableId = 51116, ShowSelectionWhenFocussedOnly = true, AlwaysSelection = false};
				var fitModelAnalysisControllerUIBuilder3 = this;
// This layout binds "IndividualTerms" and holds only the "Terms" grid.
fitModelAnalysisControllerUIBuilder3._51114 = new VerticalLayoutDefinition{Controls = new ElementDefinition[]{_51116}, ValueBinding = "IndividualTerms", VariableId = 51114, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder4 = this;
fitModelAnalysisControllerUIBuilder4._51126 = new SeparatorDefinition{VariableId = 51126, Size = SeparatorDefinition.Sizes.Large, Rule = false};
			}

			internal void Part112()
			{
// The tooltip is created first because the editor below takes it as its SuperTip.
_51132 = new FormattedStringDefinition{StringOnly = "Optional. Compute a confidence interval for each parameter."};
				var fitModelAnalysisControllerUIBuilder = this;
// The percent editor binds "OddsRatioConfidenceLevel" and has a 50-pixel width.
fitModelAnalysisControllerUIBuilder._51130 = new EditNumericDefinition{VariableId = 51130, NumberType = EditNumericDefinition.NumberTypes.Percent, Label = "Confidence interval", SuperTip = _51132, Width = 50, ValueBinding = "OddsRatioConfidenceLevel"};
				var fitModelAnalysisControllerUIBuilder1 = this;
// The 140-pixel left margin indents the editor, where the other layouts in this file use -1 or 0.
fitModelAnalysisControllerUIBuilder1._51128 = new VerticalLayoutDefinition{Controls = new ElementDefinition[]{_51130}, VariableId = 51128, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder2 = this;
// The "Odds Ratios" panel joins the term grid layout from Part111, the large separator and the
// confidence editor.
fitModelAnalysisControllerUIBuilder2._51112 = new CollapsiblePanelDefinition{Caption = "Odds Ratios", Controls = new ElementDefinition[]{_51114, _51126, _51128}, ValueBinding = "OddsRatios", VariableId = 51112, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder3 = this;
// The "ID" column is editable, unlike "Term", because rows in this grid are entered by the user.
fitModelAnalysisControllerUIBuilder3._51140 = new TextGridColumnDefinition{VariableId = 51140, Title = "ID", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = "ID", ReadOnly = false, Type = GridColumnDefinition.Types.Text};
			}

			internal void Part113()
			{
				var fitModelAnalysisControllerUIBuilder = this;
// AllowNegative is false only for this column in the file. The column type is Numeric even though
// the class is NumericOrPercent.
fitModelAnalysisControllerUIBuilder._51142 = new NumericOrPercentGridColumnDefinition{VariableId = 51142, Title = "Probability", Fixed = false, Required = false, Width = 120, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = false, Value = "Value", ReadOnly = false, Type = GridColumnDefinition.Types.Numeric};
_51144 = new FormattedStringDefinition{StringOnly = "Probabilities at which to estimate X values."};
				var fitModelAnalysisControllerUIBuilder1 = this;
// Unlike the Terms grid, rows here can be added and removed. MaxHeight of Int32.MaxValue leaves
// the height uncapped.
fitModelAnalysisControllerUIBuilder1._51138 = new GridDefinition{ColumnsDefinition = new GridColumnDefinition[]{_51140, _51142}, Height = 0, MaxHeight = System.Int32.MaxValue, HeightScale = HeightScale.Pixels, AllowAdd = true, DeleteRemovesRow = false, AllowRemove = true, AllowRemoveAll = true, MaxItems = System.Int32.MaxValue, Label = "Probabilities", SuperTip = _51144, ValueBinding = "InverseProbabilities", VariableId = 51138, ShowSelectionWhenFocussedOnly = false, AlwaysSelection = false};
				var fitModelAnalysisControllerUIBuilder2 = this;
// LeftMargin is 0 here, where the other unindented layouts in this file use -1.
fitModelAnalysisControllerUIBuilder2._51136 = new VerticalLayoutDefinition{Controls = new ElementDefinition[]{_51138}, VariableId = 51136, LeftMargin = 0, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder3 = this;
// The "Add" button has only a label and an id, with no binding or handler in its definition.
fitModelAnalysisControllerUIBuilder3._51146 = new ButtonDefinition{VariableId = 51146, Label = "Add"};
			}

			internal void Part114()
			{
				var fitModelAnalysisControllerUIBuilder = this;
// A medium separator sits between the probability grid and the prediction confidence editor.
fitModelAnalysisControllerUIBuilder._51148 = new SeparatorDefinition{VariableId = 51148, Size = SeparatorDefinition.Sizes.Medium, Rule = false};
_51154 = new FormattedStringDefinition{StringOnly = "Optional. Compute a confidence interval for each prediction."};
				var fitModelAnalysisControllerUIBuilder1 = this;
// This mirrors the odds-ratio editor but binds "PredictionConfidenceLevel".
fitModelAnalysisControllerUIBuilder1._51152 = new EditNumericDefinition{VariableId = 51152, NumberType = EditNumericDefinition.NumberTypes.Percent, Label = "Prediction confidence interval", SuperTip = _51154, Width = 50, ValueBinding = "PredictionConfidenceLevel"};
				var fitModelAnalysisControllerUIBuilder2 = this;
// The 170-pixel margin is wider than the 140 used for the odds-ratio editor.
fitModelAnalysisControllerUIBuilder2._51150 = new VerticalLayoutDefinition{Controls = new ElementDefinition[]{_51152}, VariableId = 51150, LeftMargin = 170, ShowErrorsAfter = false, AnchorToBottom = false};
				var fitModelAnalysisControllerUIBuilder3 = this;
// The panel gathers the Part113 layout and button with the separator and editor above, and binds
// "InversePrediction".
fitModelAnalysisControllerUIBuilder3._51134 = new CollapsiblePanelDefinition{Caption = "Predict X given Probability", Controls = new ElementDefinition[]{_51136, _51146, _51148, _51150}, ValueBinding = "InversePrediction", VariableId = 51134, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false};
			}

			internal void Part115()
			{
// Each doubled \r\n in the tooltip text adds a blank line between the summary and the method note.
_51164 = new FormattedStringDefinition{StringOnly = "Test if the fitted model is significantly better than the null model.\r\n\r\nUses the likelihood ratio statistic and computes an asymptotic p-value. "};
// Each item pairs a label and tooltip with a ModelEffectTask.TestIds value through _enumValue.
_51162 = new DropdownDefinition.Item{Label = "Likelihood ratio X²", SuperTip = _51164, _enumValue = ModelEffectTask.TestIds.LikelihoodRatioX2};
_51168 = new FormattedStringDefinition{StringOnly = "Test if the fitted model is significantly better than the null model.\r\n\r\nUses the Wald test β=0 for all predictors and computes an asymptotic p-value. "};
_51166 = new DropdownDefinition.Item{Label = "Wald X²", SuperTip = _51168, _enumValue = ModelEffectTask.TestIds.WaldX2};
// This general tooltip belongs to the Test dropdown itself, not to an item.
_51170 = new FormattedStringDefinition{StringOnly = "Hypothesis test to test if the model fits significantly better than the null model. "};
			}

			internal void Part116()
			{
				var fitModelAnalysisControllerUIBuilder = this;
// The dropdown lists the two items in the order given, likelihood ratio first, and binds "TestId".
fitModelAnalysisControllerUIBuilder._51160 = new DropdownDefinition{VariableId = 51160, ItemSize = DropdownDefinition.ItemSizes.Large, Items = new DropdownDefinition.Item[]{_51162, _51166}, Label = "Test", SuperTip = _51170, ValueBinding = "TestId"};
_51174 = new FormattedStringDefinition{StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis."};
				var fitModelAnalysisControllerUIBuilder1 = this;
// There is no Items array here. Instead the property names "H0H1Symbolic" and "H0H1Statements"
// supply each item's label and tooltip.
fitModelAnalysisControllerUIBuilder1._51172 = new DropdownDefinition{VariableId = 51172, ItemLabel = "H0H1Symbolic", ItemSupertip = "H0H1Statements", ItemSize = DropdownDefinition.ItemSizes.Large, Label = "Hypotheses", SuperTip = _51174, ValueBinding = "Hypotheses"};
_51180 = new FormattedStringDefinition{StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant."};
				var fitModelAnalysisControllerUIBuilder2 = this;
// The Probability number type separates this field from the Percent confidence editors. It binds
// "SignificanceLevel".
fitModelAnalysisControllerUIBuilder2._51178 = new EditNumericDefinition{VariableId = 51178, NumberType = EditNumericDefinition.NumberTypes.Probability, Label = "Significance level", SuperTip = _51180, Width = 50, ValueBinding = "SignificanceLevel"};
			}
}

}
}
