/*
 * Builds the Diagnostics, Predict, Save Variable and Tasks sections of a ribbon definition, plus
 * the start of a fit section. The work is split across methods Part313 through Part323, and each
 * one assigns a handful of RibbonBuilder fields. Every control is made with an object initializer
 * that copies the current values of other fields, so super tips and buttons are assigned before
 * the boxes, menus and groups that hold them. These dependencies cross method boundaries, so the
 * parts have to run in ascending order. Each assignment is preceded by a RibbonTrace.At call whose
 * argument rises by one per step, from 1566 to 1620 with no gaps.
 */
using RibbonDefinition = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Assembles the residuals gallery and the first residual test. It reads
            /// residualsGalleryItems, residualsGalleryCommand and residualsGallerySuperTip, which
            /// this method does not assign, so whatever sets them has to run before it.
            /// </summary>
            internal void Part313()
            {
                RibbonTrace.At(1566);
                // The gallery's Commands array holds the single residualsGalleryCommand control,
                // kept apart from the Items the gallery lists.
                residualsGallery = new RibbonDefinition.RibbonGallery
                {Items = residualsGalleryItems, Commands = new RibbonDefinition.RibbonControl[]{residualsGalleryCommand}, Label = "Residuals", SuperTip = residualsGallerySuperTip, Image = "ResidualPlot", Id = "ResidualsGallery"
                };
                RibbonTrace.At(1567);
                // A box with BoxStyles.None and a column layout wraps a single control. The same
                // pattern recurs for the influence, predict, save-variable, tasks and
                // model-specification boxes. diagnosticsGroup in Part315 takes this box as its
                // first item.
                residualsGalleryBox = new RibbonDefinition.RibbonBox
                {Style = RibbonDefinition.RibbonBox.BoxStyles.None, Layout = RibbonDefinition.RibbonBox.Layouts.Column, Items = new RibbonDefinition.RibbonControl[]{residualsGallery}
                };
                RibbonTrace.At(1568);
                // The super tip must be assigned before the button below, because the initializer
                // copies the field's value at that moment; if the two were swapped, the button
                // would capture whatever the field held earlier. The \r\n\r\n pair puts a blank
                // line between the first sentence and the paragraph after it.
                testNormalitySuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Test if the residuals are normally distributed.\r\n\r\n"
                  + "Normality of the residuals is an assumption of linear least squares model to allow interpretation of the inference tests and interval estimates. However, it is normally only of importance for small samples. It becomes much less important for large samples due to central limit theorem and because the F- and t- tests used as the basis for the inferences are generally quite robust and only modestly affected by departures from normality." };
                RibbonTrace.At(1569);
                // Action and Activate carry different strings ("CreateNormalityOfResidualsTest"
                // versus "Residuals.Normality"). The dotted Activate form also appears on the
                // autocorrelation and scatter buttons, while the influence and Y-prediction
                // buttons use a single word.
                testNormalityButton = new RibbonDefinition.RibbonButton
                {Action = "CreateNormalityOfResidualsTest", Activate = "Residuals.Normality", Label = "Test Normality", SuperTip = testNormalitySuperTip
                };
                RibbonTrace.At(1570);
                // Created at the end of this method but read only by testAutocorrelationButton in
                // Part314, which is one reason Part313 must precede Part314.
                testAutocorrelationSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Test for autocorrelation amongst residuals using the Durbin-Watson hypothesis test."
                };
            }

            /// <summary>
            /// Finishes the residual test pair and builds the influence plot control, producing the
            /// last two boxes the Diagnostics group needs.
            /// </summary>
            internal void Part314()
            {
                RibbonTrace.At(1571);
                testAutocorrelationButton = new RibbonDefinition.RibbonButton
                {Action = "CreateDurbinWatsonTest", Activate = "Residuals.Autocorrelation", Label = "Test Autocorrelation", SuperTip = testAutocorrelationSuperTip
                };
                RibbonTrace.At(1572);
                // Unlike the single-control boxes, this one uses BoxStyles.Box and stacks two
                // buttons in a column, normality first and autocorrelation second. Both buttons
                // have to be assigned above it, or the array would hold their previous values.
                residualTestsBox = new RibbonDefinition.RibbonBox
                {Style = RibbonDefinition.RibbonBox.BoxStyles.Box, Layout = RibbonDefinition.RibbonBox.Layouts.Column, Items = new RibbonDefinition.RibbonControl[]{testNormalityButton, testAutocorrelationButton}
                };
                RibbonTrace.At(1573);
                influencePlotSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Plot the influence of each observation on the fitted model to study the robustness of the model to perturbations, assuming the model is correct."
                };
                RibbonTrace.At(1574);
                // Carries an Image, as the gallery does, whereas the two test buttons above have
                // none.
                influencePlotButton = new RibbonDefinition.RibbonButton
                {Action = "CreateInfluencePlot", Activate = "Influence", Label = "Outliers and Influence", SuperTip = influencePlotSuperTip, Image = "InfluencePlot"
                };
                RibbonTrace.At(1575);
                influencePlotBox = new RibbonDefinition.RibbonBox
                {Style = RibbonDefinition.RibbonBox.BoxStyles.None, Layout = RibbonDefinition.RibbonBox.Layouts.Column, Items = new RibbonDefinition.RibbonControl[]{influencePlotButton}
                };
            }

            /// <summary>
            /// Closes the Diagnostics group and begins the prediction controls.
            /// </summary>
            internal void Part315()
            {
                RibbonTrace.At(1576);
                // Reads residualsGalleryBox from Part313 and residualTestsBox and influencePlotBox
                // from Part314, in that order. Running this before those parts would place null or
                // stale entries in the group.
                diagnosticsGroup = new RibbonDefinition.RibbonGroup
                {AutoScale = true, Items = new RibbonDefinition.RibbonControl[]{residualsGalleryBox, residualTestsBox, influencePlotBox}, Label = "Diagnostics", Image = "ResidualPlot"
                };
                RibbonTrace.At(1577);
                predictYSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Make predictions using the fitted model."
                };
                RibbonTrace.At(1578);
                // Labelled just "Y"; it sits with "X given Y" inside the "Predict" menu built in
                // Part316.
                predictYButton = new RibbonDefinition.RibbonButton
                {Action = "CreatePredictY", Activate = "PredictY", Label = "Y", SuperTip = predictYSuperTip
                };
                RibbonTrace.At(1579);
                // Second item of the Predict menu. The menu's own super tip, assigned below,
                // covers it.
                inversePredictButton = new RibbonDefinition.RibbonButton
                {Action = "CreateInversePredict", Activate = "InversePrediction", Label = "X given Y"
                };
                RibbonTrace.At(1580);
                // Same text as predictYSuperTip but a separate object. It is assigned in this
                // method and read by predictMenu in Part316.
                predictMenuSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Make predictions using the fitted model."
                };
            }

            /// <summary>
            /// Wraps the two predict buttons into a menu, a box and a group, then starts the
            /// save-variable buttons.
            /// </summary>
            internal void Part316()
            {
                RibbonTrace.At(1581);
                // The menu lists predictYButton and inversePredictButton, both assigned in
                // Part315, in that order.
                predictMenu = new RibbonDefinition.RibbonMenu
                {Items = new RibbonDefinition.RibbonControl[]{predictYButton, inversePredictButton}, Label = "Predict", SuperTip = predictMenuSuperTip, Image = "Predict"
                };
                RibbonTrace.At(1582);
                predictBox = new RibbonDefinition.RibbonBox
                {Style = RibbonDefinition.RibbonBox.BoxStyles.None, Layout = RibbonDefinition.RibbonBox.Layouts.Column, Items = new RibbonDefinition.RibbonControl[]{predictMenu}
                };
                RibbonTrace.At(1583);
                // A group holding one box. AutoScale is true here, as on every group built in
                // these parts.
                predictGroup = new RibbonDefinition.RibbonGroup
                {AutoScale = true, Items = new RibbonDefinition.RibbonControl[]{predictBox}, Image = "Predict"
                };
                RibbonTrace.At(1584);
                // The write-back buttons set only Action and Label, with no Activate, super tip or
                // image. They are collected into saveVariableMenu in Part318 and share that menu's
                // super tip.
                savePredictedYButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackPredictedY", Label = "Predicted Y"
                };
                RibbonTrace.At(1585);
                savePredictedSEButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackPredictedSE", Label = "SE of Predicted Y"
                };
            }

            /// <summary>
            /// Adds the first separator and the four residual write-back buttons.
            /// </summary>
            internal void Part317()
            {
                RibbonTrace.At(1586);
                // A separator carries no settings of its own. Its place in the saveVariableMenu
                // array, after the two predicted-value buttons, divides them from the residual
                // buttons.
                saveVariableSeparator1 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1587);
                saveResidualButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackResidual", Label = "Residual"
                };
                RibbonTrace.At(1588);
                saveResidualSEButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackResidualSE", Label = "SE of Residual"
                };
                RibbonTrace.At(1589);
                // Standardized and studentized residuals get separate buttons with separate
                // actions, WriteBackStandardizedResidual and WriteBackStudentizedResidual.
                saveStandardizedResidualButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackStandardizedResidual", Label = "Standardized Residual"
                };
                RibbonTrace.At(1590);
                saveStudentizedResidualButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackStudentizedResidual", Label = "Studentized Residual"
                };
            }

            /// <summary>
            /// Completes the write-back buttons and assembles saveVariableMenu, which needs every
            /// button from Part316 up to this method.
            /// </summary>
            internal void Part318()
            {
                RibbonTrace.At(1591);
                saveVariableSeparator2 = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1592);
                saveLeverageButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackLeverage", Label = "Leverage"
                };
                RibbonTrace.At(1593);
                // The label "Influence" is paired with the action WriteBackCooksDInfluence.
                saveInfluenceButton = new RibbonDefinition.RibbonButton
                {Action = "WriteBackCooksDInfluence", Label = "Influence"
                };
                RibbonTrace.At(1594);
                saveVariableSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Writes back variables computed during the analysis.\r\n\r\n"
                  + "(only available when the analysis has been (re-)calculated)" };
                RibbonTrace.At(1595);
                // The menu has ten items in three runs, split by two separators: two
                // predicted-value buttons, four residual buttons, then leverage and influence.
                // Among the controls built here, only this menu sets NoCache and ActivateUI. Its
                // super tip says it is available only once the analysis has been (re-)calculated.
                saveVariableMenu = new RibbonDefinition.RibbonMenu
                {Items = new RibbonDefinition.RibbonControl[]{savePredictedYButton, savePredictedSEButton, saveVariableSeparator1, saveResidualButton, saveResidualSEButton, saveStandardizedResidualButton, saveStudentizedResidualButton, saveVariableSeparator2, saveLeverageButton, saveInfluenceButton}, Label = "Save Variable", SuperTip = saveVariableSuperTip, Image = "SaveVariable", NoCache = true, ActivateUI = false
                };
            }

            /// <summary>
            /// Wraps the save-variable menu into its box and group, then starts the press buttons
            /// for the Tasks menu.
            /// </summary>
            internal void Part319()
            {
                RibbonTrace.At(1596);
                saveVariableBox = new RibbonDefinition.RibbonBox
                {Style = RibbonDefinition.RibbonBox.BoxStyles.None, Layout = RibbonDefinition.RibbonBox.Layouts.Column, Items = new RibbonDefinition.RibbonControl[]{saveVariableMenu}
                };
                RibbonTrace.At(1597);
                saveVariableGroup = new RibbonDefinition.RibbonGroup
                {AutoScale = true, Items = new RibbonDefinition.RibbonControl[]{saveVariableBox}, Image = "SaveVariable"
                };
                RibbonTrace.At(1598);
                // The remove entries are RibbonPressButton rather than RibbonButton. Each names an
                // action starting with "Remove", and apart from "RemoveFit" each action ends in
                // "Task". The reset entry built in Part321 is a plain RibbonButton.
                removeFitButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveFit", Label = "Fit"
                };
                RibbonTrace.At(1599);
                removeModelEffectButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveModelEffectTask", Label = "Effect of Model"
                };
                RibbonTrace.At(1600);
                removeLackOfFitButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveLackOfFitTask", Label = "Lack of Fit"
                };
            }

            /// <summary>
            /// Five more remove press buttons, continuing the list started in Part319.
            /// </summary>
            internal void Part320()
            {
                RibbonTrace.At(1601);
                removeTermEffectButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveTermEffectTask", Label = "Effect of Terms"
                };
                RibbonTrace.At(1602);
                removeTermEffectMeansButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveTermEffectMeansTask", Label = "Effect Means"
                };
                RibbonTrace.At(1603);
                removeResidualsButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveResidualsTask", Label = "Residuals"
                };
                RibbonTrace.At(1604);
                // A single entry covers influence, outliers and leverage under
                // RemoveInfluenceTask.
                removeInfluenceButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveInfluenceTask", Label = "Influence, Outliers, Leverage"
                };
                RibbonTrace.At(1605);
                removePredictYButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemovePredictYTask", Label = "Predict Y"
                };
            }

            /// <summary>
            /// Builds the last remove button, the separator, the reset button and its tip, and the
            /// tip for the Tasks menu itself.
            /// </summary>
            internal void Part321()
            {
                RibbonTrace.At(1606);
                removeInversePredictionButton = new RibbonDefinition.RibbonPressButton
                {Action = "RemoveInversePredictionTask", Label = "Inverse Predict"
                };
                RibbonTrace.At(1607);
                tasksSeparator = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1608);
                resetTasksSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Reset the analysis to the saved defaults."
                };
                RibbonTrace.At(1609);
                // Triggers ResetDefaultTasks which, per its super tip, returns the analysis to the
                // saved defaults.
                resetTasksButton = new RibbonDefinition.RibbonButton
                {Action = "ResetDefaultTasks", Label = "Reset", SuperTip = resetTasksSuperTip
                };
                RibbonTrace.At(1610);
                tasksMenuSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Remove plots, estimators and tests from the analysis."
                };
            }

            /// <summary>
            /// Builds the Tasks menu, box and group from the controls made in Part319 to Part321,
            /// then the model specification button.
            /// </summary>
            internal void Part322()
            {
                RibbonTrace.At(1611);
                // Eleven items: nine remove press buttons, then tasksSeparator, then
                // resetTasksButton last, so reset sits alone below the separator.
                tasksMenu = new RibbonDefinition.RibbonMenu
                {Items = new RibbonDefinition.RibbonControl[]{removeFitButton, removeModelEffectButton, removeLackOfFitButton, removeTermEffectButton, removeTermEffectMeansButton, removeResidualsButton, removeInfluenceButton, removePredictYButton, removeInversePredictionButton, tasksSeparator, resetTasksButton}, Label = "Tasks", SuperTip = tasksMenuSuperTip, Image = "Tasks"
                };
                RibbonTrace.At(1612);
                tasksBox = new RibbonDefinition.RibbonBox
                {Style = RibbonDefinition.RibbonBox.BoxStyles.None, Layout = RibbonDefinition.RibbonBox.Layouts.Column, Items = new RibbonDefinition.RibbonControl[]{tasksMenu}
                };
                RibbonTrace.At(1613);
                tasksGroup = new RibbonDefinition.RibbonGroup
                {AutoScale = true, Items = new RibbonDefinition.RibbonControl[]{tasksBox}, Image = "Tasks"
                };
                RibbonTrace.At(1614);
                modelSpecificationSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Edit the terms in the model."
                };
                RibbonTrace.At(1615);
                // Runs StartEditTerms and, unlike the plot buttons, sets no Activate value.
                modelSpecificationButton = new RibbonDefinition.RibbonButton
                {Action = "StartEditTerms", Label = "Model Specification", SuperTip = modelSpecificationSuperTip, Image = "ModelSpecification"
                };
            }

            /// <summary>
            /// Boxes the model specification button and begins the fit plotting controls.
            /// </summary>
            internal void Part323()
            {
                RibbonTrace.At(1616);
                modelSpecificationBox = new RibbonDefinition.RibbonBox
                {Style = RibbonDefinition.RibbonBox.BoxStyles.None, Layout = RibbonDefinition.RibbonBox.Layouts.Column, Items = new RibbonDefinition.RibbonControl[]{modelSpecificationButton}
                };
                RibbonTrace.At(1617);
                // fitSeparator and scatterMatrixSuperTip are assigned in this method, but nothing
                // in Part313 to Part323 reads them. Any control that includes them must therefore
                // be built after this method runs.
                fitSeparator = new RibbonDefinition.RibbonSeparator();
                RibbonTrace.At(1618);
                scatterPlotSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Plot the observed values to visualize the relationship between the response and predictor."
                };
                RibbonTrace.At(1619);
                // Activate uses the dotted "Fit.ScatterPlot" form, like the residual test buttons.
                scatterPlotButton = new RibbonDefinition.RibbonButton
                {Action = "CreateScatterPlot", Activate = "Fit.ScatterPlot", Label = "Scatter", SuperTip = scatterPlotSuperTip, Image = "ScatterPlot"
                };
                RibbonTrace.At(1620);
                scatterMatrixSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition { StringOnly =
                    "Plot the observed values for each pair of predictors, and the predictors and response variables, to visualize the relationships and spot if additional terms or transformations are needed in the model."
                };
            }
        }
    }
}
