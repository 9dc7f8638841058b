/*
 * Builds, across the methods Part42 to Part53, the definition objects for part of a method
 * comparison options form: tooltip strings, dropdowns with enum-valued items, numeric edits,
 * checkboxes, separators and the layouts that nest them. Each method stores what it creates in
 * instance fields, and later methods read those fields to fill control arrays. A part must
 * therefore run after the parts that set the fields it reads, or a layout captures null references
 * instead of built controls. Part50 gathers the fit option rows into a nested vertical layout, and
 * Part53 stacks the parameter estimate controls.
 */
using System;

using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;


using IxmeRa.UI.Windows.XML.Elements;

using System.Drawing;

using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the measurement scale dropdown from the items in _80428 and _80432 and wraps
            /// it alone in a vertical layout. It then starts the confidence band row with its
            /// numeric edit, which only Part43 places into a layout.
            /// </summary>
            internal void Part42()
            {
                _80436 = new FormattedStringDefinition() { StringOnly = "Measurement scale of methods." };
                // The array copies the references as they are now, so _80428 and _80432 must
                // already be assigned; reassigning those fields later would not reach this
                // dropdown.
                DropdownDefinition.Item[] methodItems = new DropdownDefinition.Item[] { _80428, _80432 };
                // The selected item's enum value goes through the PassingBablokMethod binding, and
                // _80436 from the line above supplies the tooltip.
                _80426 = new DropdownDefinition() { VariableId = 80426, ItemSize = DropdownDefinition.ItemSizes.Standard, Items = methodItems, Label = "Method", SuperTip = _80436, ValueBinding = "PassingBablokMethod" };
                _80424 = new VerticalLayoutDefinition() { Controls = new ElementDefinition[] { _80426 }, VariableId = 80424, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _80446 = new FormattedStringDefinition() { StringOnly = "Optional. A confidence band around the fitted function line." };
                // This is a decimal entry with no AllowNegative setting, unlike the replications
                // edit in Part44.
                _80444 = new EditNumericDefinition() { VariableId = 80444, NumberType = EditNumericDefinition.NumberTypes.Decimal, Label = "Confidence band", SuperTip = _80446, Width = 50, ValueBinding = "FitConfidenceLevel" };
            }
            /// <summary>
            /// Completes the first confidence band row by pairing the Part42 edit with the
            /// simultaneous checkbox. It also creates a second confidence band edit for the
            /// bootstrap row that Part44 assembles.
            /// </summary>
            internal void Part43()
            {
                _80450 = new FormattedStringDefinition() { StringOnly = "Working–Hotelling simultaneous confidence band for entire regression line. Recommended when comparing against an identity line for equality or an allowable difference band fpr equivalence." };
                _80448 = new CheckBoxDefinition() { Label = "Simultaneous", SuperTip = _80450, ValueBinding = "SimultaneousConfidenceBand", VariableId = 80448 };
                ElementDefinition[] confidenceBandControls = new ElementDefinition[] { _80444, _80448 };
                // ShowErrorsAfter is true for this row and for the other horizontal layouts with a
                // Gap of 10. The left-right aligned bootstrap row and every vertical layout here
                // set it to false.
                _80442 = new HorizontalLayoutDefinition() { VariableId = 80442, Controls = confidenceBandControls, Gap = 10, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _80456 = new FormattedStringDefinition() { StringOnly = "Optional. A confidence band around the fitted function line." };
                // This edit has the same label, tooltip text and FitConfidenceLevel binding string
                // as _80444, but it is a separate object that Part44 places in the bootstrap row.
                _80454 = new EditNumericDefinition() { VariableId = 80454, NumberType = EditNumericDefinition.NumberTypes.Decimal, Label = "Confidence band", SuperTip = _80456, Width = 50, ValueBinding = "FitConfidenceLevel" };
            }
            /// <summary>
            /// Finishes the bootstrap band row and adds a small separator without a rule. It also
            /// creates the replications edit, which Part45 pairs with the seed.
            /// </summary>
            internal void Part44()
            {
                _80458 = new ButtonDefinition() { VariableId = 80458, Label = "Bootstrap..." };
                ElementDefinition[] bootstrapBandControls = new ElementDefinition[] { _80454, _80458 };
                // Unlike the horizontal rows, this left-right aligned layout takes no Gap value.
                // Its two controls are the edit from Part43 and the button just built.
                _80452 = new HorizontalLeftRightAlignLayoutDefinition() { VariableId = 80452, Controls = bootstrapBandControls, LeftMargin = -1, ShowErrorsAfter = false, AnchorToBottom = false };
                _80460 = new SeparatorDefinition() { VariableId = 80460, Size = SeparatorDefinition.Sizes.Small, Rule = false };
                _80466 = new FormattedStringDefinition() { StringOnly = "Number of random samples to draw for bootstrap procedures." };
                // AllowNegative is false here, while the Seed edit in Part45 leaves it unset.
                _80464 = new EditNumericDefinition() { VariableId = 80464, NumberType = EditNumericDefinition.NumberTypes.Decimal, AllowNegative = false, Label = "Replications", SuperTip = _80466, Width = 50, ValueBinding = "BootstrapReplications" };
            }
            /// <summary>
            /// Pairs replications and seed in one row. It then starts the prediction band row with
            /// a level edit bound to PredictionConfidenceLevel.
            /// </summary>
            internal void Part45()
            {
                _80470 = new FormattedStringDefinition() { StringOnly = "Seed for random samples to draw for bootstrap procedures." };
                // Width 70, where every other numeric edit in this file uses 50.
                _80468 = new EditNumericDefinition() { VariableId = 80468, NumberType = EditNumericDefinition.NumberTypes.Decimal, Label = "Seed", SuperTip = _80470, Width = 70, ValueBinding = "Seed" };
                ElementDefinition[] bootstrapControls = new ElementDefinition[] { _80464, _80468 };
                _80462 = new HorizontalLayoutDefinition() { VariableId = 80462, Controls = bootstrapControls, Gap = 10, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _80476 = new FormattedStringDefinition() { StringOnly = "Optional. A prediction band around the fitted function line." };
                _80474 = new EditNumericDefinition() { VariableId = 80474, NumberType = EditNumericDefinition.NumberTypes.Decimal, Label = "Prediction band", SuperTip = _80476, Width = 50, ValueBinding = "PredictionConfidenceLevel" };
            }
            /// <summary>
            /// Completes the prediction band row with the familywise coverage checkbox and builds
            /// the first prediction method item.
            /// </summary>
            internal void Part46()
            {
                _80480 = new FormattedStringDefinition() { StringOnly = "Adjust the prediction band confidence level to achieve the desired confidence level simultaneously across all the additional observations." };
                _80478 = new CheckBoxDefinition() { Label = "Familywise coverage", SuperTip = _80480, ValueBinding = "SimultaneousPredictionInterval", VariableId = 80478 };
                ElementDefinition[] predictionBandControls = new ElementDefinition[] { _80474, _80478 };
                _80472 = new HorizontalLayoutDefinition() { VariableId = 80472, Controls = predictionBandControls, Gap = 10, LeftMargin = -1, ShowErrorsAfter = true, AnchorToBottom = false };
                _80488 = new FormattedStringDefinition() { StringOnly = "A generalized method using the asymptotic or jacknife variance-covariance matrix and Satterthwaite degrees of freedom for cases with unequal replicates" };
                // _enumValue holds the YonXFitTask.PredictionMethods member for this item, which
                // the PredictionMethod binding of the dropdown in Part47 receives when the item is
                // chosen.
                _80486 = new DropdownDefinition.Item() { Label = "Generalized", SuperTip = _80488, _enumValue = YonXFitTask.PredictionMethods.Generalized };
            }
            /// <summary>
            /// Adds the CLSI item and builds the prediction method dropdown with Generalized listed
            /// before CLSI. The dropdown is wrapped in a vertical layout with LeftMargin 140.
            /// </summary>
            internal void Part47()
            {
                _80492 = new FormattedStringDefinition() { StringOnly = "A simplified method using only the asymptotic variance of the slope and equal replicates." };
                _80490 = new DropdownDefinition.Item() { Label = "CLSI", SuperTip = _80492, _enumValue = YonXFitTask.PredictionMethods.CLSI };
                _80494 = new FormattedStringDefinition() { StringOnly = "Prediction interval method." };
                DropdownDefinition.Item[] predictionMethodItems = new DropdownDefinition.Item[] { _80486, _80490 };
                _80484 = new DropdownDefinition() { VariableId = 80484, ItemSize = DropdownDefinition.ItemSizes.Standard, Items = predictionMethodItems, Label = "Method", SuperTip = _80494, ValueBinding = "PredictionMethod" };
                _80482 = new VerticalLayoutDefinition() { Controls = new ElementDefinition[] { _80484 }, VariableId = 80482, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
            }
            /// <summary>
            /// Starts the future observation items. _80504 here and _80508 in Part49 carry
            /// VisibleBinding conditions on ReplicateMethod, with the values Mean and MeanFirst;
            /// _80500 and _80512 have no condition.
            /// </summary>
            internal void Part48()
            {
                _80502 = new FormattedStringDefinition() { StringOnly = "Predict a future observation measured by each method." };
                _80500 = new DropdownDefinition.Item() { Label = "X, Y", SuperTip = _80502, _enumValue = YonXFitTask.FutureObservations.Method1Method2 };
                _80506 = new FormattedStringDefinition() { StringOnly = "Predict a future observation by the mean of replicates by each method." };
                _80504 = new DropdownDefinition.Item() { Label = "Mean X, Mean Y", SuperTip = _80506, VisibleBinding = "ReplicateMethod==Mean", _enumValue = YonXFitTask.FutureObservations.MeanMethod1MeanMethod2 };
                // This tooltip is read by _80508 in Part49, so Part48 must run before it.
                _80510 = new FormattedStringDefinition() { StringOnly = "Predict a future observation by the mean of replicates for X method with an individual observation for the Y method." };
            }
            /// <summary>
            /// Builds the remaining future observation items and the dropdown that lists all four
            /// of them.
            /// </summary>
            internal void Part49()
            {
                _80508 = new DropdownDefinition.Item() { Label = "Mean X, Y", SuperTip = _80510, VisibleBinding = "ReplicateMethod==MeanFirst", _enumValue = YonXFitTask.FutureObservations.MeanMethod1MeanMethod2 };
                _80514 = new FormattedStringDefinition() { StringOnly = "Predict Y at a specified X value (X without measurement error)." };
                _80512 = new DropdownDefinition.Item() { Label = "Fixed X@super@*@/super@, Y", SuperTip = _80514, _enumValue = YonXFitTask.FutureObservations.FixedMethod1Method2 };
                _80516 = new FormattedStringDefinition() { StringOnly = "Prediction interval for a future observation." };
                DropdownDefinition.Item[] futureObservationItems = new DropdownDefinition.Item[] { _80500, _80504, _80508, _80512 };
                // The selection is bound to PredictionIntervalSD. The two conditionally visible
                // items sit between the unconditional first and last entries.
                _80498 = new DropdownDefinition() { VariableId = 80498, ItemSize = DropdownDefinition.ItemSizes.Standard, Items = futureObservationItems, Label = "Future observations", SuperTip = _80516, ValueBinding = "PredictionIntervalSD" };
            }
            /// <summary>
            /// Assembles the fit options by wrapping the future observation dropdown and gathering
            /// seven rows from Part43 to Part50 into _80440 at LeftMargin 140. That layout is then
            /// nested inside _80438 at LeftMargin 10.
            /// </summary>
            internal void Part50()
            {
                _80496 = new VerticalLayoutDefinition() { Controls = new ElementDefinition[] { _80498 }, VariableId = 80496, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
                // The vertical order follows this array: confidence band, bootstrap band,
                // separator, replications and seed, prediction band, prediction method, future
                // observations.
                ElementDefinition[] fitOptionControls = new ElementDefinition[] { _80442, _80452, _80460, _80462, _80472, _80482, _80496 };
                _80440 = new VerticalLayoutDefinition() { Controls = fitOptionControls, VariableId = 80440, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
                ElementDefinition[] fitOptionLayout = new ElementDefinition[] { _80440 };
                _80438 = new VerticalLayoutDefinition() { Controls = fitOptionLayout, VariableId = 80438, LeftMargin = 10, ShowErrorsAfter = false, AnchorToBottom = false };
                // A large separator without a rule, placed between the fit options and the
                // parameter estimates checkbox built in Part51.
                _80520 = new SeparatorDefinition() { VariableId = 80520, Size = SeparatorDefinition.Sizes.Large, Rule = false };
                _80524 = new FormattedStringDefinition() { StringOnly = "Show the parameter estimates." };
            }
            /// <summary>
            /// Creates the parameter estimates checkbox and the confidence interval edit, then the
            /// two interval estimator items for the first computation method dropdown.
            /// </summary>
            internal void Part51()
            {
                _80522 = new CheckBoxDefinition() { Label = "Parameter estimates", SuperTip = _80524, ValueBinding = "ShowParameterEstimates", VariableId = 80522 };
                _80532 = new FormattedStringDefinition() { StringOnly = "Optional. Compute a confidence interval for the intercept and slope parameters." };
                _80530 = new EditNumericDefinition() { VariableId = 80530, NumberType = EditNumericDefinition.NumberTypes.Decimal, Label = "Confidence interval", SuperTip = _80532, Width = 50, ValueBinding = "ParameterConfidenceLevel" };
                // These items set no SuperTip, unlike the prediction and future observation items.
                _80536 = new DropdownDefinition.Item() { Label = "Passing-Bablok", _enumValue = YonXFitTask.ComputationMethods.PassingBablok };
                _80538 = new DropdownDefinition.Item() { Label = "Bootstrap (Quantiles)", _enumValue = YonXFitTask.ComputationMethods.QuantitativeBootstrap };
            }
            /// <summary>
            /// Builds the first Method dropdown from the Part51 items. It then starts the second
            /// dropdown, whose asymptotic item has a FitType visibility condition.
            /// </summary>
            internal void Part52()
            {
                _80540 = new FormattedStringDefinition() { StringOnly = "Interval estimator." };
                DropdownDefinition.Item[] passingBablokItems = new DropdownDefinition.Item[] { _80536, _80538 };
                _80534 = new DropdownDefinition() { VariableId = 80534, ItemSize = DropdownDefinition.ItemSizes.Standard, Items = passingBablokItems, Label = "Method", SuperTip = _80540, ValueBinding = "ComputationMethod" };
                // Only this item in the second dropdown carries a VisibleBinding, and the
                // jackknife item on the next line has no condition.
                _80544 = new DropdownDefinition.Item() { Label = "Asymptotic, t-based", VisibleBinding = "FitType==OrdinaryDeming", _enumValue = YonXFitTask.ComputationMethods.PassingBablok };
                _80546 = new DropdownDefinition.Item() { Label = "Jackknife, t-based", _enumValue = YonXFitTask.ComputationMethods.Jackknife };
                _80548 = new FormattedStringDefinition() { StringOnly = "Interval estimator." };
            }
            /// <summary>
            /// Finishes the second dropdown and builds a third with a single t-based item. It then
            /// stacks the interval edit and all three dropdowns in _80528 at LeftMargin 140.
            /// </summary>
            internal void Part53()
            {
                DropdownDefinition.Item[] demingItems = new DropdownDefinition.Item[] { _80544, _80546 };
                _80542 = new DropdownDefinition() { VariableId = 80542, ItemSize = DropdownDefinition.ItemSizes.Standard, Items = demingItems, Label = "Method", SuperTip = _80548, ValueBinding = "ComputationMethod" };
                _80552 = new DropdownDefinition.Item() { Label = "t-based", _enumValue = YonXFitTask.ComputationMethods.PassingBablok };
                _80554 = new FormattedStringDefinition() { StringOnly = "Interval estimator." };
                DropdownDefinition.Item[] tBasedItems = new DropdownDefinition.Item[] { _80552 };
                _80550 = new DropdownDefinition() { VariableId = 80550, ItemSize = DropdownDefinition.ItemSizes.Standard, Items = tBasedItems, Label = "Method", SuperTip = _80554, ValueBinding = "ComputationMethod" };
                // All three dropdowns in this array share the ComputationMethod binding string.
                // The checkbox _80522 is not part of this layout.
                ElementDefinition[] parameterControls = new ElementDefinition[] { _80530, _80534, _80542, _80550 };
                _80528 = new VerticalLayoutDefinition() { Controls = parameterControls, VariableId = 80528, LeftMargin = 140, ShowErrorsAfter = false, AnchorToBottom = false };
            }
        }
    }
}
