/*
 * Builds, in twenty steps from Part130 to Part149, the data layout, output, specification, plot
 * assistance and first fit-type parts of the method comparison element tree, keeping each
 * expression and element in a builder field. Each step reads fields set by earlier steps, so the
 * methods must run in ascending order. For example, Part132 nests elements created in Part130 and
 * Part131, and Part143 gathers elements from Part133 through Part142. PropertyExpression objects
 * chain a named property off a parent expression, ValueExpression objects hold constants, and
 * BinaryOperatorExpression objects combine two operands with equality, inequality, AND or OR.
 * Those expressions feed element and layout constructors, and each layout receives its children
 * through a _ChildElements array, ending in graphPanel.
 */
using System;

using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;

using AI = IxmeRa.Analyses.Common;
using AIMC = IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Needs dataLayoutCheckBox, dataLayoutEnabledExpression and dataLayoutExpression to be
            /// set beforehand. It finishes the data layout row and creates missingYRowsCheckBox and
            /// methodComparisonSeparator, both of which Part132 nests.
            /// </summary>
            internal void Part130()
            {
                // Both radio buttons bind the same dataLayoutExpression and differ only in the
                // constant they carry, LabelPointsAdjacent versus LabelPointsStacked, so one
                // shared value selects between them. Both also take dataLayoutEnabledExpression in
                // the second slot, where plain checkboxes pass null.
                this.dataLayoutThreeColumnRadioButton = (new RadioButtonElement(threeColumnLayoutDefinition, dataLayoutEnabledExpression, null, dataLayoutExpression, AIMC.DescriptivesTask.LabelPoints.LabelPointsAdjacent));
                this.dataLayoutTwoColumnRadioButton = (new RadioButtonElement(twoColumnLayoutDefinition, dataLayoutEnabledExpression, null, dataLayoutExpression, AIMC.DescriptivesTask.LabelPoints.LabelPointsStacked));
                HorizontalLayoutElement dataLayout = (new HorizontalLayoutElement(dataLayoutDefinition, null, null, dataLayoutExpression));
                // The array copies the references the three fields hold at this moment, so the
                // radio button assignments above must come first; moving them below would leave
                // null entries among the layout's children.
                dataLayout._ChildElements = (new Element[3]
                {
                    this.dataLayoutCheckBox,
                    this.dataLayoutThreeColumnRadioButton,
                    this.dataLayoutTwoColumnRadioButton
                });
                this.dataLayoutElement = (dataLayout);
                // Binds only missingYRowsExpression, with null in every middle slot. The same
                // expression is reused later in roundingLayoutEnabledExpression and
                // specificationsCheckBox.
                this.missingYRowsCheckBox = (new CheckBoxElement(missingYRowsDefinition, null, null, null, missingYRowsExpression));
                this.methodComparisonSeparator = (new SeparatorElement(methodComparisonSeparatorDefinition, null));
            }
            /// <summary>
            /// Creates the raw result checkbox, the output separator and the data descriptives
            /// checkbox, all three of which Part132 nests, so this step must run before it. Both
            /// flags are read as named properties of methodComparisonExpression.
            /// </summary>
            internal void Part131()
            {
                this.needRawResultExpression = (new PropertyExpression(methodComparisonExpression, needRawResultPropertyName));
                this.rawResultCheckBox = (new CheckBoxElement(rawResultDefinition, null, null, null, needRawResultExpression));
                this.outputSeparator = (new SeparatorElement(outputSeparatorDefinition, null));
                this.needDataDescriptivesExpression = (new PropertyExpression(methodComparisonExpression, needDataDescriptivesPropertyName));
                this.dataDescriptivesCheckBox = (new CheckBoxElement(dataDescriptivesDefinition, null, null, null, needDataDescriptivesExpression));
            }
            /// <summary>
            /// Assembles the method comparison section from the inside out: diagnostics goes inside
            /// settings, and settings becomes the last of nine children of methodComparisonLayout,
            /// which Part146 then places inside graphLayout. The nine-entry array also needs
            /// methodComparisonHeader, methodComparisonToggle, firstMethodElement,
            /// secondMethodElement, goalElement and dataLayoutSeparator to be filled before this
            /// runs.
            /// </summary>
            internal void Part132()
            {
                VerticalLayoutElement diagnostics = (new VerticalLayoutElement(diagnosticsLayoutDefinition, showDiagnosticsExpression, null, methodComparisonExpression));
                diagnostics._ChildElements = (new Element[2]
                {
                    this.outputSeparator,
                    this.dataDescriptivesCheckBox
                });
                // This assignment must come before the settings array is built, because that array
                // copies the field's current reference; reversing the order would store null as
                // the third child of settings.
                this.diagnosticsLayout = (diagnostics);
                // The two nested layouts each carry their own second-slot expression,
                // settingsVisibleExpression here and showDiagnosticsExpression on the diagnostics
                // layout, instead of one combined condition.
                VerticalLayoutElement settings = (new VerticalLayoutElement(settingsLayoutDefinition, settingsVisibleExpression, null, methodComparisonExpression));
                settings._ChildElements = (new Element[3]
                {
                    this.methodComparisonSeparator,
                    this.rawResultCheckBox,
                    this.diagnosticsLayout
                });
                this.settingsLayout = (settings);
                VerticalLayoutElement methodComparison = (new VerticalLayoutElement(methodComparisonLayoutDefinition, null, null, methodComparisonExpression));
                methodComparison._ChildElements = (new Element[9]
                {
                    this.methodComparisonHeader,
                    this.methodComparisonToggle,
                    this.firstMethodElement,
                    this.secondMethodElement,
                    this.goalElement,
                    this.dataLayoutSeparator,
                    this.dataLayoutElement,
                    this.missingYRowsCheckBox,
                    this.settingsLayout
                });
                this.methodComparisonLayout = (methodComparison);
                this.specificationsSeparator = (new SeparatorElement(specificationsSeparatorDefinition, null));
                // Most property expressions in Part133 through Part143 use this expression as
                // their parent, so it must exist before those steps run.
                this.specificationsStatusExpression = (new PropertyExpression(specificationsExpression, specificationsStatusPropertyName));
            }
            /// <summary>
            /// Builds the SD source dropdown and the bias status checkbox from properties read
            /// through specificationsStatusExpression, so Part132 must already have set that field.
            /// </summary>
            internal void Part133()
            {
                this.specificationsStatusCheckBox = (new CheckBoxElement(specificationsStatusDefinition, null, null, null, specificationsStatusExpression));
                // Chains off specificationsStatusExpression rather than specificationsExpression,
                // so the SD property is read from the status value, one level deeper.
                this.specificationsSDExpression = (new PropertyExpression(specificationsStatusExpression, specificationsSDPropertyName));
                this.sdSourceDropdown = (new DropdownElement(sdSourceDefinition, null, null, specificationsSDExpression, null));
                this.specificationsBiasExpression = (new PropertyExpression(specificationsStatusExpression, specificationsBiasPropertyName));
                this.biasStatusCheckBox = (new CheckBoxElement(biasStatusDefinition, null, null, null, specificationsBiasExpression));
            }
            /// <summary>
            /// Adds the bias source dropdown, the passing bias checkbox and the combined quality
            /// separator, which Part143 lists in permissibleFailuresLayout.
            /// </summary>
            internal void Part134()
            {
                this.specificationsBiasTypeExpression = (new PropertyExpression(specificationsStatusExpression, specificationsBiasTypePropertyName));
                this.biasSourceDropdown = (new DropdownElement(biasSourceDefinition, null, null, specificationsBiasTypeExpression, null));
                this.needPassingBiasExpression = (new PropertyExpression(specificationsStatusExpression, needPassingBiasPropertyName));
                this.passingBiasCheckBox = (new CheckBoxElement(passingBiasDefinition, null, null, null, needPassingBiasExpression));
                this.combinedQualitySeparator = (new SeparatorElement(combinedQualitySeparatorDefinition, null));
            }
            /// <summary>
            /// Derives combinedQualityEnabledExpression, which Part136 passes to the combined
            /// quality layout, so this step must run first.
            /// </summary>
            internal void Part135()
            {
                this.needTotalAllowableErrorExpression = (new PropertyExpression(specificationsStatusExpression, needTotalAllowableErrorPropertyName));
                this.totalAllowableErrorCheckBox = (new CheckBoxElement(totalAllowableErrorStatusDefinition, null, null, null, needTotalAllowableErrorExpression));
                this.totalAllowableErrorGoalValue = (new ValueExpression(null, AI.GoalTypes.GoalTAE));
                // True only when goalTypeExpression equals the GoalTAE constant held in
                // totalAllowableErrorGoalValue.
                this.isTotalAllowableErrorGoalExpression = (new BinaryOperatorExpression(specificationsStatusExpression, IxmeRa.Stdlib.Expression.Operators.OpEqual, goalTypeExpression, totalAllowableErrorGoalValue));
                // ANDs the total allowable error flag with the goal test. With the box ticked and
                // a goal other than GoalTAE the result is false, and with goal GoalTAE and the box
                // cleared it is also false.
                this.combinedQualityEnabledExpression = (new BinaryOperatorExpression(specificationsStatusExpression, IxmeRa.Stdlib.Expression.Operators.OpAnd, needTotalAllowableErrorExpression, isTotalAllowableErrorGoalExpression));
            }
            /// <summary>
            /// Builds teqEdit and alphaEdit and groups them in combinedQualityLayout, whose second
            /// slot receives combinedQualityEnabledExpression from Part135.
            /// </summary>
            internal void Part136()
            {
                this.teqEdit = (new EditNumericElement(teqDefinition, null, null, teqValueExpression, null));
                this.alphaEdit = (new EditNumericElement(alphaDefinition, null, null, alphaExpression, null));
                // This layout binds goalExpression, whereas its siblings in
                // permissibleFailuresLayout bind specificationsStatusExpression.
                HorizontalLayoutElement combinedQuality = (new HorizontalLayoutElement(combinedQualityLayoutDefinition, combinedQualityEnabledExpression, null, goalExpression));
                combinedQuality._ChildElements = (new Element[2]
                {
                    this.teqEdit,
                    this.alphaEdit
                });
                this.combinedQualityLayout = (combinedQuality);
                this.roundingQualitySeparator = (new SeparatorElement(roundingQualitySeparatorDefinition, null));
                // Created here but first used in Part137, as the base of
                // roundingLayoutEnabledExpression and as the bound value of both rounding radio
                // buttons.
                this.needPassingRoundingErrorExpression = (new PropertyExpression(specificationsStatusExpression, needPassingRoundingErrorPropertyName));
            }
            /// <summary>
            /// Builds the rounding status checkbox, its radio button pair and the condition shared
            /// by that pair.
            /// </summary>
            internal void Part137()
            {
                this.needPassingRoundingErrorAllExpression = (new PropertyExpression(specificationsStatusExpression, needPassingRoundingErrorAllPropertyName));
                this.roundingStatusCheckBox = (new CheckBoxElement(roundingStatusDefinition, null, null, null, needPassingRoundingErrorAllExpression));
                // The operands are the third and fourth arguments, so the result is
                // needPassingRoundingErrorAllExpression AND missingYRowsExpression. For example, a
                // ticked rounding status box with missingYRowsExpression false gives false.
                this.roundingLayoutEnabledExpression = (new BinaryOperatorExpression(needPassingRoundingErrorExpression, IxmeRa.Stdlib.Expression.Operators.OpAnd, needPassingRoundingErrorAllExpression, missingYRowsExpression));
                // As with the data layout pair in Part130, these buttons share one bound
                // expression and are told apart only by the Adjacent and Stacked constants.
                this.roundingThreeColumnRadioButton = (new RadioButtonElement(roundingThreeColumnDefinition, roundingLayoutEnabledExpression, null, needPassingRoundingErrorExpression, AIMC.DescriptivesTask.LabelPoints.LabelPointsAdjacent));
                this.roundingTwoColumnRadioButton = (new RadioButtonElement(roundingTwoColumnDefinition, roundingLayoutEnabledExpression, null, needPassingRoundingErrorExpression, AIMC.DescriptivesTask.LabelPoints.LabelPointsStacked));
            }
            /// <summary>
            /// Groups the three rounding elements from Part137 and prepares the reference method SD
            /// test that Part141 uses.
            /// </summary>
            internal void Part138()
            {
                // The array copies the three fields set in Part137, so running this before Part137
                // would store null children.
                HorizontalLayoutElement passingRounding = (new HorizontalLayoutElement(passingRoundingLayoutDefinition, null, null, needPassingRoundingErrorExpression));
                passingRounding._ChildElements = (new Element[3]
                {
                    this.roundingStatusCheckBox,
                    this.roundingThreeColumnRadioButton,
                    this.roundingTwoColumnRadioButton
                });
                this.passingRoundingLayout = (passingRounding);
                this.specificationsCheckBox = (new CheckBoxElement(specificationsCheckBoxDefinition, null, null, null, missingYRowsExpression));
                this.referenceMethodSDExpression = (new PropertyExpression(referenceMethodExpression, referenceMethodSDPropertyName));
                // The (Type)null cast selects the ValueExpression constructor overload for a null
                // constant. That constant is the comparison value for the reference SD test below.
                this.nullTypeValue = (new ValueExpression(null, (Type)null));
                // True when referenceMethodSDExpression is not equal to the null constant. Part141
                // passes it to the limits layout's second slot, so that group depends on a
                // reference SD value being present.
                this.hasReferenceMethodSDExpression = (new BinaryOperatorExpression(specificationsStatusExpression, IxmeRa.Stdlib.Expression.Operators.OpNotEqual, referenceMethodSDExpression, nullTypeValue));
            }
            /// <summary>
            /// Starts the limits group: the limit separator, the upper limit flag and checkbox, and
            /// the two expressions Part140 builds on.
            /// </summary>
            internal void Part139()
            {
                this.limitSeparator = (new SeparatorElement(limitSeparatorDefinition, null));
                this.needPassingUpperLimitExpression = (new PropertyExpression(specificationsStatusExpression, needPassingUpperLimitPropertyName));
                this.upperLimitCheckBox = (new CheckBoxElement(upperLimitDefinition, null, null, null, needPassingUpperLimitExpression));
                // Chains off referenceMethodSDExpression, so this is a property of the reference
                // SD value itself. Part140 uses it in the second slot of lowerLimitCheckBox.
                this.referenceMethodCorrelationExpression = (new PropertyExpression(referenceMethodSDExpression, referenceMethodCorrelationPropertyName));
                this.needPassingLowerLimitExpression = (new PropertyExpression(specificationsStatusExpression, needPassingLowerLimitPropertyName));
            }
            /// <summary>
            /// Builds the lower limit checkbox and the shared limit value edit, and wraps that edit
            /// in limitLayout.
            /// </summary>
            internal void Part140()
            {
                this.lowerLimitCheckBox = (new CheckBoxElement(lowerLimitDefinition, referenceMethodCorrelationExpression, null, null, needPassingLowerLimitExpression));
                // OR of the two limit flags: true if either box is ticked, and false only when
                // both are cleared.
                this.anyLimitExpression = (new BinaryOperatorExpression(specificationsStatusExpression, IxmeRa.Stdlib.Expression.Operators.OpOr, needPassingUpperLimitExpression, needPassingLowerLimitExpression));
                this.passingLimitValueExpression = (new PropertyExpression(specificationsStatusExpression, passingLimitValuePropertyName));
                // anyLimitExpression takes the third slot, which every checkbox here leaves null,
                // so this one edit is tied to both limit checkboxes together.
                this.limitValueEdit = (new EditNumericElement(limitValueDefinition, null, anyLimitExpression, passingLimitValueExpression, null));
                VerticalLayoutElement limit = (new VerticalLayoutElement(limitLayoutDefinition, null, null, specificationsStatusExpression));
                limit._ChildElements = (new Element[1]
                {
                    this.limitValueEdit
                });
                this.limitLayout = (limit);
            }
            /// <summary>
            /// Builds methodDifferenceLayout, then limitsLayout from five elements set in Part139,
            /// Part140 and this step. methodDifferenceLayout must be assigned first, or the limits
            /// array would store null for it.
            /// </summary>
            internal void Part141()
            {
                this.differenceQualitySeparator = (new SeparatorElement(differenceQualitySeparatorDefinition, null));
                this.needMethodDifferenceExpression = (new PropertyExpression(specificationsStatusExpression, needMethodDifferencePropertyName));
                this.methodDifferenceCheckBox = (new CheckBoxElement(methodDifferenceStatusDefinition, null, null, null, needMethodDifferenceExpression));
                // Reuses showDiagnosticsExpression, the same second-slot expression as the
                // diagnostics layout in Part132.
                VerticalLayoutElement methodDifference = (new VerticalLayoutElement(methodDifferenceLayoutDefinition, showDiagnosticsExpression, null, specificationsStatusExpression));
                methodDifference._ChildElements = (new Element[2]
                {
                    this.differenceQualitySeparator,
                    this.methodDifferenceCheckBox
                });
                this.methodDifferenceLayout = (methodDifference);
                VerticalLayoutElement limits = (new VerticalLayoutElement(limitsLayoutDefinition, hasReferenceMethodSDExpression, null, specificationsStatusExpression));
                limits._ChildElements = (new Element[5]
                {
                    this.limitSeparator,
                    this.upperLimitCheckBox,
                    this.lowerLimitCheckBox,
                    this.limitLayout,
                    this.methodDifferenceLayout
                });
                this.limitsLayout = (limits);
            }
            /// <summary>
            /// Creates the bias separators and the method bias checkbox that Part143 groups into
            /// methodBiasLayout.
            /// </summary>
            internal void Part142()
            {
                this.biasSeparator = (new SeparatorElement(biasSeparatorDefinition, null));
                this.needMethodBiasExpression = (new PropertyExpression(specificationsStatusExpression, needMethodBiasPropertyName));
                this.methodBiasCheckBox = (new CheckBoxElement(methodBiasStatusDefinition, null, null, null, needMethodBiasExpression));
                this.biasDifferenceSeparator = (new SeparatorElement(biasDifferenceSeparatorDefinition, null));
                this.needBiasDifferenceExpression = (new PropertyExpression(specificationsStatusExpression, needBiasDifferencePropertyName));
            }
            /// <summary>
            /// Builds methodBiasLayout, then collects twelve elements from Part133 through Part142
            /// and this step into permissibleFailuresLayout. Any of those steps left unrun would
            /// leave a null entry, because the array copies field references at creation.
            /// </summary>
            internal void Part143()
            {
                this.biasDifferenceCheckBox = (new CheckBoxElement(biasDifferenceStatusDefinition, null, null, null, needBiasDifferenceExpression));
                VerticalLayoutElement methodBias = (new VerticalLayoutElement(methodBiasLayoutDefinition, null, null, specificationsStatusExpression));
                methodBias._ChildElements = (new Element[4]
                {
                    this.biasSeparator,
                    this.methodBiasCheckBox,
                    this.biasDifferenceSeparator,
                    this.biasDifferenceCheckBox
                });
                this.methodBiasLayout = (methodBias);
                VerticalLayoutElement permissibleFailures = (new VerticalLayoutElement(permissibleFailuresLayoutDefinition, null, null, specificationsStatusExpression));
                permissibleFailures._ChildElements = (new Element[12]
                {
                    this.sdSourceDropdown,
                    this.biasStatusCheckBox,
                    this.biasSourceDropdown,
                    this.passingBiasCheckBox,
                    this.combinedQualitySeparator,
                    this.totalAllowableErrorCheckBox,
                    this.combinedQualityLayout,
                    this.roundingQualitySeparator,
                    this.passingRoundingLayout,
                    this.specificationsCheckBox,
                    this.limitsLayout,
                    this.methodBiasLayout
                });
                this.permissibleFailuresLayout = (permissibleFailures);
                // The separator is placed by Part146 in graphLayout, between
                // permissibleFailuresLayout and the data descriptives checkbox.
                this.specificationsDiagnosticsSeparator = (new SeparatorElement(specificationsDiagnosticsSeparatorDefinition, null));
                // Reads from specificationsExpression instead of the status expression, as do the
                // correlation, regression and Voronoi flags that follow.
                this.needSpecificationsDataDescriptivesExpression = (new PropertyExpression(specificationsExpression, needSpecificationsDataDescriptivesPropertyName));
            }
            /// <summary>
            /// Builds the specifications data descriptives checkbox, the condition for the plot
            /// assistance section, and the correlation checkbox.
            /// </summary>
            internal void Part144()
            {
                this.specificationsDataDescriptivesCheckBox = (new CheckBoxElement(specificationsDataDescriptivesDefinition, descriptivesEnabledExpression, null, null, needSpecificationsDataDescriptivesExpression));
                // ANDs the data descriptives flag with descriptivesEnabledExpression, which is
                // also in the checkbox's second slot above. Part146 passes the result to
                // plotAssistanceLayout.
                this.plotAssistanceEnabledExpression = (new BinaryOperatorExpression(specificationsExpression, IxmeRa.Stdlib.Expression.Operators.OpAnd, needSpecificationsDataDescriptivesExpression, descriptivesEnabledExpression));
                this.needSpecificationsCorrelationExpression = (new PropertyExpression(specificationsExpression, needSpecificationsCorrelationPropertyName));
                this.correlationCheckBox = (new CheckBoxElement(correlationDefinition, null, null, null, needSpecificationsCorrelationExpression));
                this.needSpecificationsRegressionExpression = (new PropertyExpression(specificationsExpression, needSpecificationsRegressionPropertyName));
            }
            /// <summary>
            /// Builds the regression controls and groups correlation, regression and the regression
            /// value edit into statisticsLayout.
            /// </summary>
            internal void Part145()
            {
                this.regressionCheckBox = (new CheckBoxElement(regressionDefinition, null, null, null, needSpecificationsRegressionExpression));
                // True when either the correlation or the regression flag is set. It takes the
                // third slot of regressionValueEdit, so one value edit serves both checkboxes.
                this.correlationOrRegressionExpression = (new BinaryOperatorExpression(specificationsExpression, IxmeRa.Stdlib.Expression.Operators.OpOr, needSpecificationsCorrelationExpression, needSpecificationsRegressionExpression));
                this.specificationsRegressionValueExpression = (new PropertyExpression(specificationsExpression, specificationsRegressionValuePropertyName));
                this.regressionValueEdit = (new EditNumericElement(regressionValueDefinition, null, correlationOrRegressionExpression, specificationsRegressionValueExpression, null));
                HorizontalLayoutElement statistics = (new HorizontalLayoutElement(statisticsLayoutDefinition, null, null, specificationsExpression));
                statistics._ChildElements = (new Element[3]
                {
                    this.correlationCheckBox,
                    this.regressionCheckBox,
                    this.regressionValueEdit
                });
                this.statisticsLayout = (statistics);
            }
            /// <summary>
            /// Wraps statisticsLayout in plotAssistanceLayout, adds the Voronoi controls, and
            /// builds graphLayout from twelve elements. These include methodComparisonLayout from
            /// Part132 and permissibleFailuresLayout from Part143, so every earlier step must have
            /// run.
            /// </summary>
            internal void Part146()
            {
                VerticalLayoutElement plotAssistance = (new VerticalLayoutElement(plotAssistanceLayoutDefinition, plotAssistanceEnabledExpression, null, specificationsExpression));
                plotAssistance._ChildElements = (new Element[1]
                {
                    this.statisticsLayout
                });
                this.plotAssistanceLayout = (plotAssistance);
                this.voronoiSeparator = (new SeparatorElement(voronoiSeparatorDefinition, null));
                this.needVoronoiDiagramExpression = (new PropertyExpression(specificationsExpression, needVoronoiDiagramPropertyName));
                // Takes descriptivesEnabledExpression in its second slot, matching
                // specificationsDataDescriptivesCheckBox in Part144.
                this.voronoiDiagramCheckBox = (new CheckBoxElement(voronoiDiagramDefinition, descriptivesEnabledExpression, null, null, needVoronoiDiagramExpression));
                VerticalLayoutElement graph = (new VerticalLayoutElement(graphLayoutDefinition, null, null, specificationsExpression));
                graph._ChildElements = (new Element[12]
                {
                    this.graphTitleElement,
                    this.graphStyleElement,
                    this.graphSeparator,
                    this.methodComparisonLayout,
                    this.specificationsSeparator,
                    this.specificationsStatusCheckBox,
                    this.permissibleFailuresLayout,
                    this.specificationsDiagnosticsSeparator,
                    this.specificationsDataDescriptivesCheckBox,
                    this.plotAssistanceLayout,
                    this.voronoiSeparator,
                    this.voronoiDiagramCheckBox
                });
                this.graphLayout = (graph);
            }
            /// <summary>
            /// Wraps graphLayout in a collapsible panel, ending the graph section. It then starts
            /// the fit controls: a fit type property read from fitExpression, its dropdown, and a
            /// test against the Linear constant.
            /// </summary>
            internal void Part147()
            {
                CollapsiblePanelElement panel = (new CollapsiblePanelElement(graphPanelDefinition, null, null, specificationsExpression));
                panel._ChildElements = (new Element[1]
                {
                    this.graphLayout
                });
                this.graphPanel = (panel);
                this.fitTypeExpression = (new PropertyExpression(fitExpression, fitTypePropertyName));
                this.fitTypeDropdown = (new DropdownElement(fitTypeDefinition, null, null, fitTypeExpression, null));
                this.linearFitValue = (new ValueExpression(null, AIMC.YonXFitTask.FitTypes.Linear));
                // True only while fitTypeExpression equals FitTypes.Linear. Part148 gives it to
                // linearLayout's second slot.
                this.isLinearFitExpression = (new BinaryOperatorExpression(fitExpression, IxmeRa.Stdlib.Expression.Operators.OpEqual, fitTypeExpression, linearFitValue));
            }
            /// <summary>
            /// Builds the linear degrees layout and the quadratic fit test and dropdown that
            /// Part149 groups.
            /// </summary>
            internal void Part148()
            {
                this.linearDegreesDropdown = (new DropdownElement(linearDegreesDefinition, null, null, fitTypeExpression, null));
                // Like quadraticLayout in Part149, this layout takes its own fit-type equality
                // test in the second slot.
                VerticalLayoutElement linear = (new VerticalLayoutElement(linearLayoutDefinition, isLinearFitExpression, null, fitExpression));
                linear._ChildElements = (new Element[1]
                {
                    this.linearDegreesDropdown
                });
                this.linearLayout = (linear);
                this.quadraticFitValue = (new ValueExpression(null, AIMC.YonXFitTask.FitTypes.Quadratic));
                this.isQuadraticFitExpression = (new BinaryOperatorExpression(fitExpression, IxmeRa.Stdlib.Expression.Operators.OpEqual, fitTypeExpression, quadraticFitValue));
                this.quadraticDegreesDropdown = (new DropdownElement(quadraticDegreesDefinition, null, null, fitTypeExpression, null));
            }
            /// <summary>
            /// Wraps the quadratic dropdown, adds the Selective fit test and the combined
            /// quadratic-or-selective test, and creates the goodness-of-fit property expression.
            /// </summary>
            internal void Part149()
            {
                VerticalLayoutElement quadratic = (new VerticalLayoutElement(quadraticLayoutDefinition, isQuadraticFitExpression, null, fitExpression));
                quadratic._ChildElements = (new Element[1]
                {
                    this.quadraticDegreesDropdown
                });
                this.quadraticLayout = (quadratic);
                this.selectiveFitValue = (new ValueExpression(null, AIMC.YonXFitTask.FitTypes.Selective));
                this.isSelectiveFitExpression = (new BinaryOperatorExpression(fitExpression, IxmeRa.Stdlib.Expression.Operators.OpEqual, fitTypeExpression, selectiveFitValue));
                // OR of the two equality tests: true when fitTypeExpression matches either the
                // Quadratic or the Selective constant.
                this.quadraticOrSelectiveFitExpression = (new BinaryOperatorExpression(fitExpression, IxmeRa.Stdlib.Expression.Operators.OpOr, isQuadraticFitExpression, isSelectiveFitExpression));
                // Reads from analysisExpression rather than fitExpression, unlike the other fit
                // expressions in this step.
                this.goodnessOfFitStatisticsExpression = (new PropertyExpression(analysisExpression, goodnessOfFitStatisticsPropertyName));
            }
        }
    }
}
