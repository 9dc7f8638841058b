/*
 * Builds one section of the measurement-system-analysis settings UI as a tree of expressions and
 * UI elements, with each PartNNN method filling a batch of builder fields. Model-type comparisons
 * decide which factor dropdowns appear, the "by" choice drives the columns of a grid, and a later
 * group of checkboxes binds to properties of the controller's QuantitativeAnalysis settings. The
 * parts share their state through these fields: each one reads fields written by earlier parts and
 * by code outside this section, such as rootExpression, controllerExpression, modelTypeProperty,
 * tableVisible and headerElement. The methods must therefore run in ascending order, because a
 * part that runs early would read fields that are still unset.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using IxmeRa.Analyses;
    using IxmeRa.Core;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.XML;
    using IxmeRa.UI.Windows.XML.Elements;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Layouts;
    using Addin = IxmeRa.ExcelAddin.Addin;
    using IxmeRa.Analyses.MSA;
    using IxmeRa.UI.Windows.Panels;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MeasurementSystemAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the shared model-type tests. Each comparison is evaluated against
            /// rootExpression and checks modelTypeProperty against a constant wrapped in a
            /// ValueExpression.
            /// </summary>
            internal void Part114()
            {
                twoFactorValue = new ValueExpression(null, MeasurementSystemAnalysisController.ModelTypes.TwoFactor);
                isTwoFactor = new BinaryOperatorExpression(rootExpression, Expression.Operators.Equal, modelTypeProperty, twoFactorValue);
                threeFactorValue = new ValueExpression(null, MeasurementSystemAnalysisController.ModelTypes.ThreeFactor);
                isThreeFactor = new BinaryOperatorExpression(rootExpression, Expression.Operators.Equal, modelTypeProperty, threeFactorValue);
                // Combined with isFourFactor in Part115, this produces the condition for the first
                // factor dropdown.
                isTwoOrThreeFactor = new BinaryOperatorExpression(rootExpression, Expression.Operators.Or, isTwoFactor, isThreeFactor);
            }

            internal void Part115()
            {
                fourFactorValue = new ValueExpression(null, MeasurementSystemAnalysisController.ModelTypes.FourFactor);
                isFourFactor = new BinaryOperatorExpression(rootExpression, Expression.Operators.Equal, modelTypeProperty, fourFactorValue);
                // Holds true for the two-, three- and four-factor models. For example, a OneFactor
                // model fails all three Equal tests, so this condition is false.
                firstFactorVisible = new BinaryOperatorExpression(rootExpression, Expression.Operators.Or, isTwoOrThreeFactor, isFourFactor);
                firstFactorProperty = new PropertyExpression(controllerExpression, firstFactorPropertyName);
                // Wraps the AllowedMeasurementScales type itself as a value, so that Part116 can
                // read a field from it through FieldExpression.
                firstFactorScalesType = new ValueExpression(null, typeof(AllowedMeasurementScales));
            }

            internal void Part116()
            {
                firstFactorScales = new FieldExpression(firstFactorScalesType, captionFieldName);
                // The condition held in firstFactorVisible goes in the second argument. The
                // selected variable is bound to firstFactorProperty, and the allowed scales come
                // from the field read from AllowedMeasurementScales.
                firstFactorDropdown = new VariableDropdownElement(firstFactorCaption, firstFactorVisible, null, firstFactorProperty, firstFactorScales, variableTypesExpression, null, null, null);
                // The factor conditions narrow as the count rises: first is two/three/four, second
                // is three/four, third is four only. With ThreeFactor, the first and second
                // dropdowns get a true condition and the third gets false.
                secondFactorVisible = new BinaryOperatorExpression(rootExpression, Expression.Operators.Or, isThreeFactor, isFourFactor);
                secondFactorProperty = new PropertyExpression(controllerExpression, secondFactorPropertyName);
                // Each factor gets its own ValueExpression and FieldExpression instances rather
                // than sharing firstFactorScalesType, although all of them read the same
                // captionFieldName field.
                secondFactorScalesType = new ValueExpression(null, typeof(AllowedMeasurementScales));
            }

            internal void Part117()
            {
                secondFactorScales = new FieldExpression(secondFactorScalesType, captionFieldName);
                secondFactorDropdown = new VariableDropdownElement(secondFactorCaption, secondFactorVisible, null, secondFactorProperty, secondFactorScales, variableTypesExpression, null, null, null);
                thirdFactorProperty = new PropertyExpression(controllerExpression, thirdFactorPropertyName);
                thirdFactorScalesType = new ValueExpression(null, typeof(AllowedMeasurementScales));
                thirdFactorScales = new FieldExpression(thirdFactorScalesType, captionFieldName);
            }

            internal void Part118()
            {
                // The third factor uses isFourFactor directly as its condition, so it is true only
                // for the four-factor model.
                thirdFactorDropdown = new VariableDropdownElement(thirdFactorCaption, isFourFactor, null, thirdFactorProperty, thirdFactorScales, variableTypesExpression, null, null, null);
                tableTypesProperty = new PropertyExpression(controllerExpression, tableTypesPropertyName);
                tableModelProperty = new PropertyExpression(controllerExpression, tableModelPropertyName);
                // Unlike the factor dropdowns, the fourth and fifth arguments here are two
                // controller properties, table types and table model, rather than a bound property
                // and a scales field. The condition comes from tableVisible, which is set outside
                // this section.
                tableModelDropdown = new VariableDropdownElement(tableModelCaption, tableVisible, null, tableTypesProperty, tableModelProperty, variableTypesExpression, null, null, null);
                byProperty = new PropertyExpression(controllerExpression, byPropertyName);
            }

            internal void Part119()
            {
                // The three radio buttons all bind to byProperty and differ only in the ByValues
                // constant each one represents, so at most one matches the property's current
                // value.
                byNoneRadio = new RadioButtonElement(byNoneCaption, null, null, byProperty, MeasurementSystemAnalysisController.ByValues.None);
                byOperatorRadio = new RadioButtonElement(byOperatorCaption, null, null, byProperty, MeasurementSystemAnalysisController.ByValues.Operator);
                byPartRadio = new RadioButtonElement(byPartCaption, null, null, byProperty, MeasurementSystemAnalysisController.ByValues.Part);
                // The horizontal layout takes the shared tableVisible condition and also receives
                // byProperty as its last argument.
                byLayout = new HorizontalLayoutElement((LayoutDefinition)byLayoutDefinition, tableVisible, null, byProperty)
                {
                    _ChildElements = new Element[] { byNoneRadio, byOperatorRadio, byPartRadio }
                };
                // The grid's visibility is a controller property, not an expression computed from
                // model type or the by choice.
                byGridVisible = new PropertyExpression(controllerExpression, byGridVisiblePropertyName);
            }

            internal void Part120()
            {
                byGridItems = new PropertyExpression(controllerExpression, byGridItemsPropertyName);
                byGridFirstColumn = new GridElement.ColumnDefinition((GridDefinition.GridColumnDefinition)byGridFirstColumnDefinition, null, null);
                byPartValue = new ValueExpression(null, MeasurementSystemAnalysisController.ByValues.Part);
                isByPart = new BinaryOperatorExpression(rootExpression, Expression.Operators.Equal, byProperty, byPartValue);
                // The second column's condition is true when the grid flag is set or when the by
                // choice is Part. For example, with By = Part it is true even if byGridVisible is
                // false.
                byGridSecondColumnVisible = new BinaryOperatorExpression(rootExpression, Expression.Operators.Or, byGridVisible, isByPart);
            }

            internal void Part121()
            {
                // The first column gets a null condition, while this second column gets the
                // combined condition built in Part120.
                byGridSecondColumn = new GridElement.ColumnDefinition((GridDefinition.GridColumnDefinition)byGridSecondColumnDefinition, byGridSecondColumnVisible, null);
                byOperatorValue = new ValueExpression(null, MeasurementSystemAnalysisController.ByValues.Operator);
                isByOperator = new BinaryOperatorExpression(rootExpression, Expression.Operators.Equal, byProperty, byOperatorValue);
                // The third column's condition is true only when the by choice is Operator.
                byGridThirdColumn = new GridElement.ColumnDefinition((GridDefinition.GridColumnDefinition)byGridThirdColumnDefinition, isByOperator, null);
                hasRepeatsProperty = new PropertyExpression(controllerExpression, hasRepeatsPropertyName);
            }

            internal void Part122()
            {
                // The fourth and fifth columns share the hasRepeats property as their condition,
                // so they change together with the checkbox built in Part124.
                byGridFourthColumn = new GridElement.ColumnDefinition((GridDefinition.GridColumnDefinition)byGridFourthColumnDefinition, hasRepeatsProperty, null);
                byGridFifthColumn = new GridElement.ColumnDefinition((GridDefinition.GridColumnDefinition)byGridFifthColumnDefinition, hasRepeatsProperty, null);
                // The grid's rows come from byGridItems, and the Columns array order fixes the
                // column order, first to fifth.
                byGrid = new GridElement(byGridDefinition, null, null, byGridItems, null, null, null, null, null, null)
                {
                    Columns = new GridElement.ColumnDefinition[] { byGridFirstColumn, byGridSecondColumn, byGridThirdColumn, byGridFourthColumn, byGridFifthColumn }
                };
                // Wraps the grid in a vertical layout that carries the byGridVisible condition and
                // is bound to rootExpression.
                byGridLayout = new VerticalLayoutElement((LayoutDefinition)byGridLayoutDefinition, byGridVisible, null, rootExpression)
                {
                    _ChildElements = new Element[] { byGrid }
                };
                // Relative options require both conditions: the table must be visible and the by
                // choice must be Operator. With By = Part, this is false whatever tableVisible
                // holds.
                relativeVisible = new BinaryOperatorExpression(rootExpression, Expression.Operators.And, tableVisible, isByOperator);
            }

            internal void Part123()
            {
                // Works like the by radios: the three buttons bind to relativeProperty, each
                // representing one RelativeValues constant, and the layout carries
                // relativeVisible.
                relativeProperty = new PropertyExpression(controllerExpression, relativePropertyName);
                relativeNoneRadio = new RadioButtonElement(relativeNoneCaption, null, null, relativeProperty, MeasurementSystemAnalysisController.RelativeValues.None);
                relativeTotalVariationRadio = new RadioButtonElement(relativeTotalVariationCaption, null, null, relativeProperty, MeasurementSystemAnalysisController.RelativeValues.TotalVariation);
                relativeToleranceRadio = new RadioButtonElement(relativeToleranceCaption, null, null, relativeProperty, MeasurementSystemAnalysisController.RelativeValues.Tolerance);
                relativeLayout = new HorizontalLayoutElement((LayoutDefinition)relativeLayoutDefinition, relativeVisible, null, relativeProperty)
                {
                    _ChildElements = new Element[] { relativeNoneRadio, relativeTotalVariationRadio, relativeToleranceRadio }
                };
            }

            internal void Part124()
            {
                // Binds to the same hasRepeatsProperty that Part122 uses as the condition for the
                // fourth and fifth grid columns.
                hasRepeatsCheckBox = new CheckBoxElement(hasRepeatsCaption, null, null, null, hasRepeatsProperty);
                repeatsOptionsVisible = new PropertyExpression(controllerExpression, repeatsOptionsVisiblePropertyName);
                // The separator and the repeats options layout in Part125 share
                // repeatsOptionsVisible, a controller property.
                repeatsSeparator = new SeparatorElement(repeatsSeparatorCaption, repeatsOptionsVisible);
                // Uses byGridVisible as its condition, which is the same one byGridLayout uses.
                repeatsLayout = new VerticalLayoutElement((LayoutDefinition)repeatsLayoutDefinition, byGridVisible, null, rootExpression)
                {
                    _ChildElements = new Element[] { hasRepeatsCheckBox, repeatsSeparator }
                };
                firstRepeatsItems = new PropertyExpression(controllerExpression, firstRepeatsItemsPropertyName);
            }

            internal void Part125()
            {
                // Both repeats dropdowns take their own items property, and both receive
                // byGridItems as their final argument.
                firstRepeatsDropdown = new DropdownElement(firstRepeatsCaption, null, null, firstRepeatsItems, byGridItems);
                secondRepeatsItems = new PropertyExpression(controllerExpression, secondRepeatsItemsPropertyName);
                secondRepeatsDropdown = new DropdownElement(secondRepeatsCaption, null, null, secondRepeatsItems, byGridItems);
                repeatsOptionsLayout = new HorizontalLayoutElement((LayoutDefinition)repeatsOptionsLayoutDefinition, repeatsOptionsVisible, null, rootExpression)
                {
                    _ChildElements = new Element[] { firstRepeatsDropdown, secondRepeatsDropdown }
                };
                // Range visibility is read straight from a controller property.
                rangeVisible = new PropertyExpression(controllerExpression, rangeVisiblePropertyName);
            }

            internal void Part126()
            {
                rangeProperty = new PropertyExpression(controllerExpression, rangePropertyName);
                rangeScalesType = new ValueExpression(null, typeof(AllowedMeasurementScales));
                rangeScales = new FieldExpression(rangeScalesType, captionFieldName);
                rangeDropdown = new VariableDropdownElement(rangeCaption, rangeVisible, null, rangeProperty, rangeScales, variableTypesExpression, null, null, null);
                // Collects the elements built in earlier parts, plus headerElement from elsewhere,
                // into one vertical layout in the listed order. Every referenced field must
                // already be assigned when this runs.
                settingsLayout = new VerticalLayoutElement((LayoutDefinition)settingsLayoutDefinition, null, null, rootExpression)
                {
                    _ChildElements = new Element[]
                    {
                        headerElement,
                        firstFactorDropdown,
                        secondFactorDropdown,
                        thirdFactorDropdown,
                        tableModelDropdown,
                        byLayout,
                        byGridLayout,
                        relativeLayout,
                        repeatsLayout,
                        repeatsOptionsLayout,
                        rangeDropdown
                    }
                };
            }

            internal void Part127()
            {
                // The fixed panel holds panelSeparator, set outside this section, followed by the
                // settings layout.
                panel = new FixedPanelElement((LayoutDefinition)panelDefinition, null, null, rootExpression, null)
                {
                    _ChildElements = new Element[] { panelSeparator, settingsLayout }
                };
                // Reads the controller member named "QuantitativeAnalysis" dynamically, typed as
                // the MSA QuantitativeAnalysis task. Every settings and tolerance property below
                // is reached through this expression.
                quantitativeAnalysis = new DynamicMemberExpression(controllerExpression, "QuantitativeAnalysis", typeof(IxmeRa.Analyses.MSA.Tasks.QuantitativeAnalysis));
                quantitativeSettings = new PropertyExpression(quantitativeAnalysis, quantitativeSettingsPropertyName);
                showVariationProperty = new PropertyExpression(quantitativeSettings, showVariationPropertyName);
                // The show-variation property returned here is passed as the third argument to the
                // percent, tolerance and AICc checkboxes.
                showVariationCheckBox = new CheckBoxElement(showVariationCaption, null, null, null, showVariationProperty);
            }

            internal void Part128()
            {
                showVarAsPercentProperty = new PropertyExpression(quantitativeSettings, showVarAsPercentPropertyName);
                showVarAsPercentCheckBox = new CheckBoxElement(showVarAsPercentCaption, null, showVariationProperty, null, showVarAsPercentProperty);
                // These model-type tests are rebuilt with quantitativeSettings as their first
                // argument instead of rootExpression, using fresh constant expressions rather than
                // the ones from Part114 and Part115.
                settingsThreeFactorValue = new ValueExpression(null, MeasurementSystemAnalysisController.ModelTypes.ThreeFactor);
                settingsIsThreeFactor = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.Equal, modelTypeProperty, settingsThreeFactorValue);
                settingsFourFactorValue = new ValueExpression(null, MeasurementSystemAnalysisController.ModelTypes.FourFactor);
            }

            internal void Part129()
            {
                settingsIsFourFactor = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.Equal, modelTypeProperty, settingsFourFactorValue);
                // Holds true for the three- and four-factor models only. With TwoFactor, both
                // tests are false, so this is false.
                showVarAsToleranceVisible = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.Or, settingsIsThreeFactor, settingsIsFourFactor);
                showVarAsToleranceProperty = new PropertyExpression(quantitativeSettings, showVarAsTolerancePropertyName);
                showVarAsToleranceCheckBox = new CheckBoxElement(showVarAsToleranceCaption, showVarAsToleranceVisible, showVariationProperty, null, showVarAsToleranceProperty);
                settingsOneFactorValue = new ValueExpression(null, MeasurementSystemAnalysisController.ModelTypes.OneFactor);
            }

            internal void Part130()
            {
                // Uses NotEqual, so this is true for every model type except OneFactor, including
                // the two-factor model.
                settingsIsNotOneFactor = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.NotEqual, modelTypeProperty, settingsOneFactorValue);
                showAiccProperty = new PropertyExpression(quantitativeSettings, showAiccPropertyName);
                showAiccCheckBox = new CheckBoxElement(showAiccCaption, settingsIsNotOneFactor, showVariationProperty, null, showAiccProperty);
                // Bound to quantitativeSettings, with no condition of its own. The condition on
                // each child checkbox decides for that box alone.
                varianceLayout = new HorizontalLayoutElement((LayoutDefinition)varianceLayoutDefinition, null, null, quantitativeSettings)
                {
                    _ChildElements = new Element[] { showVarAsPercentCheckBox, showVarAsToleranceCheckBox, showAiccCheckBox }
                };
                contributionsSeparator = new SeparatorElement(contributionsSeparatorCaption, null);
            }

            internal void Part131()
            {
                // The contributionsVisible property is read from the controller here.
                contributionsVisible = new PropertyExpression(controllerExpression, contributionsVisiblePropertyName);
                showOutPercentProperty = new PropertyExpression(quantitativeSettings, showOutPercentPropertyName);
                showOutPercentCheckBox = new CheckBoxElement(showOutPercentCaption, null, null, null, showOutPercentProperty);
                showCntrPercentProperty = new PropertyExpression(quantitativeSettings, showCntrPercentPropertyName);
                showCntrPercentCheckBox = new CheckBoxElement(showCntrPercentCaption, null, null, null, showCntrPercentProperty);
            }

            internal void Part132()
            {
                percentLayout = new HorizontalLayoutElement((LayoutDefinition)percentLayoutDefinition, null, null, quantitativeSettings)
                {
                    _ChildElements = new Element[] { showOutPercentCheckBox, showCntrPercentCheckBox }
                };
                // A ValueExpression built with a null Type argument. The NotEqual tests below
                // compare the percent properties against it.
                noOutPercentValue = new ValueExpression(null, (Type)null);
                // True when showOutPercent does not equal that value. hasCntrPercent applies the
                // same test to the contributions percent.
                hasOutPercent = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.NotEqual, showOutPercentProperty, noOutPercentValue);
                noCntrPercentValue = new ValueExpression(null, (Type)null);
                hasCntrPercent = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.NotEqual, showCntrPercentProperty, noCntrPercentValue);
            }

            internal void Part133()
            {
                // True when either percent test holds.
                hasAnyPercent = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.Or, hasOutPercent, hasCntrPercent);
                threeSigmaSeparator = new SeparatorElement(threeSigmaSeparatorCaption, null);
                showCntrThreeSigmaProperty = new PropertyExpression(quantitativeSettings, showCntrThreeSigmaPropertyName);
                showCntrThreeSigmaCheckBox = new CheckBoxElement(showCntrThreeSigmaCaption, null, null, null, showCntrThreeSigmaProperty);
                showThreeSigmaProperty = new PropertyExpression(quantitativeSettings, showThreeSigmaPropertyName);
            }

            internal void Part134()
            {
                showThreeSigmaCheckBox = new CheckBoxElement(showThreeSigmaCaption, null, null, null, showThreeSigmaProperty);
                // Tolerance is read from quantitativeAnalysis itself rather than from its
                // settings. The NotEqual comparison that follows is still built with
                // quantitativeSettings as its first argument.
                toleranceProperty = new PropertyExpression(quantitativeAnalysis, tolerancePropertyName);
                noToleranceValue = new ValueExpression(null, (Type)null);
                hasTolerance = new BinaryOperatorExpression(quantitativeSettings, Expression.Operators.NotEqual, toleranceProperty, noToleranceValue);
                showVarByTolProperty = new PropertyExpression(quantitativeSettings, showVarByTolPropertyName);
            }
        }
    }
}
