/*
 * Builds a slice of a declarative UI tree for a proportional hazards fit dialog. Each Part method
 * creates element definitions (tooltip strings, dropdown items, dropdowns, checkboxes, grid
 * columns, numeric edits, separators, layouts and collapsible panels) and stores them in fields of
 * the partial builder class. Container definitions list earlier fields in their Controls or Items
 * arrays. An array initializer copies whatever reference a field holds at that moment, so the
 * parts must run in ascending order, after whichever parts assign the fields they read.
 * ValueBinding strings name model properties, and the dropdown items carry enum values from the
 * analysis task types.
 */
using System;

using ExcelAddin = IxmeRa.ExcelAddin;
using Core = IxmeRa.Core;
using Stdlib = IxmeRa.Stdlib;
using Services = IxmeRa.Services;
using Analyses = IxmeRa.Analyses;
using Windows = IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            internal void Part128()
            {
                // The SuperTip is read from _51294 when this initializer runs, so that field must
                // already be assigned or the item keeps a null tooltip. _enumValue ties this
                // choice to the fit task's AtMean plot type.
                _51292 = new Windows.XML.Elements.DropdownDefinition.Item() { Label = "at mean", SuperTip = _51294, _enumValue = Analyses.FitModel.Tasks.ProportionalHazards.FitTask.SurvivaFunctionPlotTask.Types.AtMean };
                _51296 = new Stdlib.FormattedStringDefinition() { StringOnly = "Type of survival function plot." };
                // The order of the Items array sets the order of the choices, with _51288 first
                // and "at mean" second. The binding uses the dotted path
                // "SurvivalFunctionPlot.Type", while the checkbox in Part129 sits inside a layout
                // bound to "SurvivalFunctionPlot".
                _51286 = new Windows.XML.Elements.DropdownDefinition() { VariableId = 51286, ItemSize = Windows.XML.Elements.DropdownDefinition.ItemSizes.NormalSizeItems, Items = new Windows.XML.Elements.DropdownDefinition.Item[] { _51288, _51292 }, SuperTip = _51296, Width = 100, ValueBinding = @"SurvivalFunctionPlot.Type" };
                // This row pairs _51282 with the plot-type dropdown, 2 units apart. It is the only
                // layout in this slice with ShowErrorsAfter set to true.
                _51280 = new Windows.XML.Elements.HorizontalLayoutDefinition() { VariableId = 51280, Controls = new Windows.XML.Elements.ElementDefinition[] { _51282, _51286 }, Gap = 2, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _51298 = new Windows.XML.Elements.SeparatorDefinition() { VariableId = 51298, Size = Windows.XML.Elements.SeparatorDefinition.Sizes.Normal, Rule = false };
            }

            internal void Part129()
            {
                _51304 = new Stdlib.FormattedStringDefinition() { StringOnly = "Show the survival function cumulative hazard and survival probability." };
                _51302 = new Windows.XML.Elements.CheckBoxDefinition() { VariableId = 51302, Label = @"Survival function table", SuperTip = _51304, ValueBinding = @"ShowSurvivalFnTable" };
                // The table checkbox binds to "ShowSurvivalFnTable" inside a layout whose own
                // ValueBinding is "SurvivalFunctionPlot".
                _51300 = new Windows.XML.Elements.VerticalLayoutDefinition() { Controls = new Windows.XML.Elements.ElementDefinition[] { _51302 }, ValueBinding = @"SurvivalFunctionPlot", VariableId = 51300, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // Fourteen children, in display order. The last four (_51280, _51298, _51300 and
                // the plot row) are assigned in Part128 and just above, so Part128 must run before
                // this line.
                _51212 = new Windows.XML.Elements.VerticalLayoutDefinition() { Controls = new Windows.XML.Elements.ElementDefinition[] { _51214, _51222, _51224, _51230, _51232, _51236, _51238, _51242, _51272, _51274, _51278, _51280, _51298, _51300 }, ValueBinding = @"FitEstimates", VariableId = 51212, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // The Fit panel's only child is the FitEstimates layout just built, so the two
                // lines must stay in this order.
                _51210 = new Windows.XML.Elements.CollapsiblePanelDefinition() { Caption = @"Fit", Controls = new Windows.XML.Elements.ElementDefinition[] { _51212 }, ValueBinding = @"Fit", VariableId = 51210, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            internal void Part130()
            {
                // The untitled 30-wide checkbox column binds each row's "Show" value.
                // AllowSelectAll offers a select-all toggle for the column.
                _51312 = new Windows.XML.Elements.GridDefinition.CheckboxGridColumnDefinition() { VariableId = 51312, AllowSelectAll = true, Title = @"", Fixed = false, Required = false, Width = 30, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = @"Show", ReadOnly = false, Type = Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Checkbox };
                // The term name column is read-only and has Width 0, unlike the other columns,
                // which set explicit widths.
                _51314 = new Windows.XML.Elements.GridDefinition.TextGridColumnDefinition() { VariableId = 51314, Title = @"Term", Fixed = false, Required = false, Width = 0, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = @"Name", ReadOnly = true, Type = Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Text };
                // ItemsProperty names the row property ("ValueList") that supplies each row's own
                // combo choices, so the choices can differ per term.
                _51316 = new Windows.XML.Elements.GridDefinition.ComboGridColumnDefinition() { VariableId = 51316, Title = @"Comparison", Fixed = false, Required = false, Width = 120, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = @"Value", ReadOnly = false, ItemsProperty = @"ValueList", Type = Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.Combo };
                // ReadOnlyProperty makes the "At" cell read-only per row, driven by that row's
                // IsCategorical value.
                _51318 = new Windows.XML.Elements.GridDefinition.NumericListGridColumnDefinition() { VariableId = 51318, Title = @"At", Fixed = false, Required = false, Width = 100, MinWidth = 20, MaxLength = 255, FillWeight = 0, AllowNegative = true, Value = @"At", ReadOnly = false, ReadOnlyProperty = @"IsCategorical", Type = Windows.XML.Elements.GridDefinition.GridColumnDefinition.Types.NumericList };
                // Rows cannot be added or removed one at a time, but AllowRemoveAll is true.
                // MaxItems is int.MaxValue, and MaxHeight caps the grid at 400.
                _51310 = new Windows.XML.Elements.GridDefinition() { VariableId = 51310, ColumnsDefinition = new Windows.XML.Elements.GridDefinition.GridColumnDefinition[] { _51312, _51314, _51316, _51318 }, Height = 0, MaxHeight = 400, HeightScale = Windows.XML.Elements.HeightScale.Grid, AllowAdd = false, DeleteRemovesRow = false, AllowRemove = false, AllowRemoveAll = true, MaxItems = 2147483647, ValueBinding = @"Terms", ShowSelectionWhenFocussedOnly = true, AlwaysSelection = false };
            }

            internal void Part131()
            {
                // Wraps the terms grid from Part130 in a layout bound to "IndividualTerms", so
                // Part130 must run first.
                _51308 = new Windows.XML.Elements.VerticalLayoutDefinition() { Controls = new Windows.XML.Elements.ElementDefinition[] { _51310 }, ValueBinding = @"IndividualTerms", VariableId = 51308, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _51320 = new Windows.XML.Elements.SeparatorDefinition() { VariableId = 51320, Size = Windows.XML.Elements.SeparatorDefinition.Sizes.Normal, Rule = false };
                _51326 = new Stdlib.FormattedStringDefinition() { StringOnly = "Optional. Compute a confidence interval for each parameter." };
                // The Percentage number type is used for the confidence level, while the
                // significance level in Part134 uses Real.
                _51324 = new Windows.XML.Elements.EditNumericDefinition() { VariableId = 51324, NumberType = Windows.XML.Elements.EditNumericDefinition.NumberTypes.Percentage, Label = @"Confidence interval", SuperTip = _51326, Width = 50, ValueBinding = @"HazardRatioConfidenceLevel" };
                // A LeftMargin of 140 indents the confidence field, unlike the -1 used by most
                // layouts here.
                _51322 = new Windows.XML.Elements.VerticalLayoutDefinition() { Controls = new Windows.XML.Elements.ElementDefinition[] { _51324 }, VariableId = 51322, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
            }

            internal void Part132()
            {
                // The Hazard Ratios panel collects the grid layout, separator and confidence
                // layout from Part131, so that part must run before this one.
                _51306 = new Windows.XML.Elements.CollapsiblePanelDefinition() { Caption = @"Hazard Ratios", Controls = new Windows.XML.Elements.ElementDefinition[] { _51308, _51320, _51322 }, ValueBinding = @"HazardRatios", VariableId = 51306, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _51336 = new Stdlib.FormattedStringDefinition() { StringOnly = "Test if the fitted model is significantly better than the null model.\r\n\r\nUses the likelihood ratio statistic and computes an asymptotic p-value. " };
                // This item and the Wald item below carry ModelEffectTask.TestIds values. Their
                // tooltips are assigned just before each item because the initializer captures the
                // reference.
                _51334 = new Windows.XML.Elements.DropdownDefinition.Item() { Label = "Likelihood ratio X²", SuperTip = _51336, _enumValue = Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.TestIds.LikelihoodRatio };
                _51340 = new Stdlib.FormattedStringDefinition() { StringOnly = "Test if the fitted model is significantly better than the null model.\r\n\r\nUses the Wald test β=0 for all predictors and computes an asymptotic p-value. " };
                _51338 = new Windows.XML.Elements.DropdownDefinition.Item() { Label = "Wald X²", SuperTip = _51340, _enumValue = Analyses.FitModel.Tasks.ProportionalHazards.ModelEffectTask.TestIds.Wald };
            }

            internal void Part133()
            {
                _51342 = new Stdlib.FormattedStringDefinition() { StringOnly = "Hypothesis test to test if the model fits significantly better than the null model. " };
                // The model-effect Test dropdown offers the two items built in Part132, likelihood
                // ratio first.
                _51332 = new Windows.XML.Elements.DropdownDefinition() { VariableId = 51332, ItemSize = Windows.XML.Elements.DropdownDefinition.ItemSizes.NormalSizeItems, Items = new Windows.XML.Elements.DropdownDefinition.Item[] { _51334, _51338 }, Label = @"Test", SuperTip = _51342, ValueBinding = @"TestId" };
                _51346 = new Stdlib.FormattedStringDefinition() { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
                // No Items array is given here. ItemLabel and ItemSupertip name item properties
                // ("H0H1Symbolic", "H0H1Statements") that supply each choice's label and tooltip.
                _51344 = new Windows.XML.Elements.DropdownDefinition() { VariableId = 51344, ItemLabel = @"H0H1Symbolic", ItemSupertip = @"H0H1Statements", ItemSize = Windows.XML.Elements.DropdownDefinition.ItemSizes.NormalSizeItems, Label = @"Hypotheses", SuperTip = _51346, ValueBinding = @"Hypotheses" };
                // This tooltip is built here but only used by the significance level field in
                // Part134.
                _51352 = new Stdlib.FormattedStringDefinition() { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
            }

            internal void Part134()
            {
                // This field relies on _51352 from Part133.
                _51350 = new Windows.XML.Elements.EditNumericDefinition() { VariableId = 51350, NumberType = Windows.XML.Elements.EditNumericDefinition.NumberTypes.Real, Label = @"Significance level", SuperTip = _51352, Width = 50, ValueBinding = @"SignificanceLevel" };
                // The significance field is indented with a LeftMargin of 100.
                _51348 = new Windows.XML.Elements.VerticalLayoutDefinition() { Controls = new Windows.XML.Elements.ElementDefinition[] { _51350 }, VariableId = 51348, LeftMargin = 100, ShowErrorsAfter = false, AnchorToBottom = false };
                // Groups the test dropdown, hypotheses dropdown and indented significance field
                // under the "HypothesisTest" binding.
                _51330 = new Windows.XML.Elements.VerticalLayoutDefinition() { Controls = new Windows.XML.Elements.ElementDefinition[] { _51332, _51344, _51348 }, ValueBinding = @"HypothesisTest", VariableId = 51330, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // The Effect of Model panel's binding is "ModelEffect". This panel and the Hazard
                // Ratios panel are complete after this line, but nothing in this slice places them
                // into a parent.
                _51328 = new Windows.XML.Elements.CollapsiblePanelDefinition() { Caption = @"Effect of Model", Controls = new Windows.XML.Elements.ElementDefinition[] { _51330 }, ValueBinding = @"ModelEffect", VariableId = 51328, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                // This tooltip belongs to the term-effect likelihood ratio item created at the
                // start of Part135.
                _51362 = new Stdlib.FormattedStringDefinition() { StringOnly = "Test if adding the term to a model containing all the other terms is significantly better than the model without the term.\r\n\r\nUses the likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nNOTE: The method has to fit the model with each term excluded and is the computationally intensive for large datasets." };
            }

            internal void Part135()
            {
                // Uses TermEffectTask.TestIds rather than the ModelEffectTask enum, even though
                // the labels match the model-effect items.
                _51360 = new Windows.XML.Elements.DropdownDefinition.Item() { Label = "Likelihood ratio X²", SuperTip = _51362, _enumValue = Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.TestIds.LikelihoodRatio };
                _51366 = new Stdlib.FormattedStringDefinition() { StringOnly = "Test if adding the term to a model containing all the other terms is significantly better than the model without the term.\r\n\r\nUses the Wald test β=0 for all predictors in the term and computes an asymptotic p-value. " };
                _51364 = new Windows.XML.Elements.DropdownDefinition.Item() { Label = "Wald X²", SuperTip = _51366, _enumValue = Analyses.FitModel.Tasks.ProportionalHazards.TermEffectTask.TestIds.Wald };
                _51368 = new Stdlib.FormattedStringDefinition() { StringOnly = "Hypothesis test to test if the term contributes to the model." };
                // Both this dropdown and the model-effect dropdown bind "TestId", but their items
                // hold values from different enum types. This slice only builds the term-effect
                // dropdown and does not place it in a layout.
                _51358 = new Windows.XML.Elements.DropdownDefinition() { VariableId = 51358, ItemSize = Windows.XML.Elements.DropdownDefinition.ItemSizes.NormalSizeItems, Items = new Windows.XML.Elements.DropdownDefinition.Item[] { _51360, _51364 }, Label = @"Test", SuperTip = _51368, ValueBinding = @"TestId" };
            }
        }
    }
}
