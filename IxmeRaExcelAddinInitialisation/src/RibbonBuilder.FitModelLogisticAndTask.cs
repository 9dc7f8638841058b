/*
 * Builds the ribbon controls for two Fit Model groups as definition objects stored in fields of
 * the shared RibbonBuilder instance. One group's fields carry a logistic prefix and the other's a
 * hazard prefix. Each Part method creates supertips, buttons, menus, boxes and separators and
 * assigns each to a field. Later steps, and later Part methods, read those fields to nest the
 * controls into boxes, menus and finally a group, so Part324 through Part335 must run in ascending
 * order. Array initializers copy a field's value when they run, so a field that is still null at
 * that moment stays null inside the container. RibbonTrace.At is called before every step with a
 * number that rises by one each time, from 1621 to 1680.
 */
using System;
using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel.Ribbon;

namespace IxmeRa.ExcelAddin.Initialisation
{	
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Finishes the logistic fit row: the scatter-matrix and fit buttons, then a horizontal
			/// box that places them after logisticFitBoxFirstItem. It ends by creating the supertip
			/// that Part325 reads. logisticScatterMatrixSuperTip and logisticFitBoxFirstItem are
			/// read but not assigned by any method here, so they must already be set when this
			/// runs.
			/// </summary>
			internal void Part324()
			{
				// The argument rises by one per step across all these Part methods, and no number
				// repeats.
				RibbonTrace.At(1621);
				// The owner local is only another reference to this, so assigning the field
				// through it is the same as assigning the field directly.
				Initialisation.RibbonBuilder scatterMatrixOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton scatterMatrix = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// Action and Activate are plain strings that the compiler checks against nothing.
				// This Activate value has a dotted form, while the fit button's below does not.
				scatterMatrix.Action = "CreateScatterPlot";
				scatterMatrix.Activate = "Fit.ScatterPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)scatterMatrix).Label = "Scatter Matrix";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)scatterMatrix).SuperTip = logisticScatterMatrixSuperTip;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)scatterMatrix).Image = "ScatterPlotMatrix";
				// Stored before the box below is built, because the box's item array reads this
				// field.
				scatterMatrixOwner.logisticScatterMatrixButton = scatterMatrix;
				RibbonTrace.At(1622);
				// A fresh supertip object for the logistic fit button. The hazard fit button gets
				// its own separate instance in Part331.
				logisticFitSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				logisticFitSuperTip.StringOnly = "Fit a logistic model and show an overview of the fitted model.";
				RibbonTrace.At(1623);
				Initialisation.RibbonBuilder fitOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton fit = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// CreateFit is also the action of hazardFitButton in Part331, so both groups use
				// the same action name for fitting.
				fit.Action = "CreateFit";
				fit.Activate = "Fit";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)fit).Label = "Fit";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)fit).SuperTip = logisticFitSuperTip;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)fit).Image = "Beta";
				// Must be assigned before the box's initializer reads logisticFitButton a few
				// lines below.
				fitOwner.logisticFitButton = fit;
				RibbonTrace.At(1624);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				// Horizontal style here, while the estimates and effect-test boxes in Part325 and
				// Part326 use Vertical.
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				// Order is display order: first item, then Scatter Matrix, then Fit. The
				// initializer copies the three field values now, so a later change to any of these
				// fields does not reach this array.
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticFitBoxFirstItem, 
									logisticScatterMatrixButton, 
									logisticFitButton
								};
				// logisticFitBox is read again only by Part330, which places it third in the
				// group's items.
				boxOwner.logisticFitBox = box;
				RibbonTrace.At(1625);
				// Created at the end of this method although Part325 is the one that uses it, so
				// Part325 depends on this method having run first.
				logisticParameterEstimatesSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				logisticParameterEstimatesSuperTip.StringOnly = "Show the parameter estimates.";
			}

			/// <summary>
			/// Builds the vertical box that stacks Parameter Estimates with Odds Ratios, then the
			/// separator placed after that box in the group. It reads
			/// logisticParameterEstimatesSuperTip, which Part324 creates.
			/// </summary>
			internal void Part325()
			{
				RibbonTrace.At(1626);
				Initialisation.RibbonBuilder estimatesOwner = this;
				// Unlike the scatter-matrix and fit buttons, neither estimates button sets an
				// Image.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton estimates = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				estimates.Action = "CreateParameterEstimatesTable";
				// Fit.FitEstimates is also the Activate value of hazardParameterEstimatesButton in
				// Part331.
				estimates.Activate = "Fit.FitEstimates";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)estimates).Label = "Parameter Estimates";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)estimates).SuperTip = logisticParameterEstimatesSuperTip;
				// Assigned before the box below copies it as its first item.
				estimatesOwner.logisticParameterEstimatesButton = estimates;
				RibbonTrace.At(1627);
				logisticOddsRatiosSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				logisticOddsRatiosSuperTip.StringOnly = "Show the odds ratio estimates.";
				RibbonTrace.At(1628);
				Initialisation.RibbonBuilder oddsRatiosOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton oddsRatios = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				oddsRatios.Action = "CreateOddsRatioEstimatesTable";
				// OddsRatios has no dotted prefix, unlike the Activate value of the parameter
				// estimates button above.
				oddsRatios.Activate = "OddsRatios";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)oddsRatios).Label = "Odds Ratios";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)oddsRatios).SuperTip = logisticOddsRatiosSuperTip;
				oddsRatiosOwner.logisticOddsRatiosButton = oddsRatios;
				RibbonTrace.At(1629);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				// Vertical stacks the two buttons, with Parameter Estimates first as listed in
				// Items.
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticParameterEstimatesButton, 
									logisticOddsRatiosButton
								};
				// Read by Part330 as the fourth group item, directly after logisticFitBox with no
				// separator between them.
				boxOwner.logisticEstimatesBox = box;
				RibbonTrace.At(1630);
				// No properties are set on the separator. Part330 places it between
				// logisticEstimatesBox and logisticEffectTestsBox.
				logisticEstimatesSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}

			/// <summary>
			/// Builds the two effect-test buttons and a vertical box holding them. Each supertip is
			/// created just before the button that reads it, so a button step moved above its
			/// supertip step would get a null SuperTip. The separator that follows this box in the
			/// group is made at the start of Part327.
			/// </summary>
			internal void Part326()
			{
				RibbonTrace.At(1631);
				// Each supertip is a separate FormattedStringDefinition with only StringOnly set.
				logisticModelEffectSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				logisticModelEffectSuperTip.StringOnly = "Estimate the effect of the model, and test if the model fits significantly better than the null model. ";
				RibbonTrace.At(1632);
				Initialisation.RibbonBuilder modelEffectOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton modelEffect = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// The action CreateModelEffectTest and the Activate value ModelEffect are reused
				// by the hazard group in Part333.
				modelEffect.Action = "CreateModelEffectTest";
				modelEffect.Activate = "ModelEffect";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)modelEffect).Label = "Test Effect of Model";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)modelEffect).SuperTip = logisticModelEffectSuperTip;
				// Must precede the box initializer, which copies this field as its first item.
				modelEffectOwner.logisticModelEffectButton = modelEffect;
				RibbonTrace.At(1633);
				logisticTermEffectsSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				logisticTermEffectsSuperTip.StringOnly = "Estimate the effect of adding each term to the model, and test if the term contributes to the model.";
				RibbonTrace.At(1634);
				Initialisation.RibbonBuilder termEffectsOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton termEffects = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// The action CreateTermEffectTests and the Activate value TermEffects also appear
				// on hazardTermEffectsButton in Part333.
				termEffects.Action = "CreateTermEffectTests";
				termEffects.Activate = "TermEffects";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)termEffects).Label = "Test Effect of Terms";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)termEffects).SuperTip = logisticTermEffectsSuperTip;
				termEffectsOwner.logisticTermEffectsButton = termEffects;
				RibbonTrace.At(1635);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				// Model effect comes first, then term effects. The Tasks menu in Part329 lists its
				// remove buttons in the same model-then-terms order.
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticModelEffectButton, 
									logisticTermEffectsButton
								};
				// Read by Part330 as the sixth group item.
				boxOwner.logisticEffectTestsBox = box;
			}

			/// <summary>
			/// Builds the Predict drop-down: one inverse-prediction button inside a menu, and the
			/// menu inside a horizontal box. It also creates the separators that sit on either side
			/// of that box in the group.
			/// </summary>
			internal void Part327()
			{
				RibbonTrace.At(1636);
				// Part330 places this separator after logisticEffectTestsBox from Part326.
				logisticEffectTestsSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(1637);
				Initialisation.RibbonBuilder inversePredictOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton inversePredict = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// This button sets only Action and Label, with no Activate, SuperTip or Image,
				// unlike most other buttons in the logistic group.
				inversePredict.Action = "CreateInversePredict";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)inversePredict).Label = "X given Probability";
				// Must be stored before the menu below copies it.
				inversePredictOwner.logisticInversePredictButton = inversePredict;
				RibbonTrace.At(1638);
				Initialisation.RibbonBuilder menuOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu menu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// The menu holds a single item. Its initializer copies the current value of
				// logisticInversePredictButton, so the order of these two steps matters.
				menu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticInversePredictButton
								};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Label = "Predict";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Image = "Predict";
				// Assigned before the box below reads logisticPredictMenu.
				menuOwner.logisticPredictMenu = menu;
				RibbonTrace.At(1639);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				// A box around one control. Every non-separator item of the logistic group in
				// Part330 is a box, including this one.
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticPredictMenu
								};
				boxOwner.logisticPredictBox = box;
				RibbonTrace.At(1640);
				// Part330 places this separator between logisticPredictBox and logisticTasksBox.
				logisticPredictSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}

			/// <summary>
			/// Creates the press buttons that the Tasks menu in Part329 lists for removing parts of
			/// the logistic analysis, plus the separator between them and Reset. Each is a
			/// RibbonPressButton whose label names the task removed. None of them sets Activate,
			/// SuperTip or Image.
			/// </summary>
			internal void Part328()
			{
				RibbonTrace.At(1641);
				Initialisation.RibbonBuilder removeFitOwner = this;
				// Action is set through a RibbonStateButton cast and Label through a
				// RibbonInteractiveControl cast. The casts select the member as that type sees it,
				// so a same-named member on a derived type would not be the one set.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeFit = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeFit).Action = "RemoveFit";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeFit).Label = "Fit";
				// Part329 reads this as the first entry of the Tasks menu.
				removeFitOwner.logisticRemoveFitButton = removeFit;
				RibbonTrace.At(1642);
				Initialisation.RibbonBuilder removeModelEffectOwner = this;
				// RemoveModelEffectTask and RemoveTermEffectTask are the same action names used by
				// the hazard group in Part334.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeModelEffect = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeModelEffect).Action = "RemoveModelEffectTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeModelEffect).Label = "Effect of Model";
				removeModelEffectOwner.logisticRemoveModelEffectButton = removeModelEffect;
				RibbonTrace.At(1643);
				Initialisation.RibbonBuilder removeTermEffectOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeTermEffect = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeTermEffect).Action = "RemoveTermEffectTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeTermEffect).Label = "Effect of Terms";
				removeTermEffectOwner.logisticRemoveTermEffectButton = removeTermEffect;
				RibbonTrace.At(1644);
				Initialisation.RibbonBuilder removeInversePredictionOwner = this;
				// Only the logistic group has an inverse-prediction remove button. The hazard list
				// in Part334 has a hazard-ratios button instead.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeInversePrediction = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeInversePrediction).Action = "RemoveInversePredictionTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeInversePrediction).Label = "Inverse Prediction";
				removeInversePredictionOwner.logisticRemoveInversePredictionButton = removeInversePrediction;
				RibbonTrace.At(1645);
				// Part329 puts this separator after the four remove buttons and before Reset.
				logisticRemoveTasksSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}

			/// <summary>
			/// Builds Reset, then the Tasks menu listing the four remove buttons from Part328, the
			/// separator and Reset, and wraps the menu in a horizontal box. Part328 must have run
			/// first, or the menu array would hold nulls.
			/// </summary>
			internal void Part329()
			{
				RibbonTrace.At(1646);
				// The text matches hazardResetSuperTip in Part335, but the two are separate
				// objects.
				logisticResetSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				logisticResetSuperTip.StringOnly = "Reset the analysis to the saved defaults.";
				RibbonTrace.At(1647);
				Initialisation.RibbonBuilder resetOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton reset = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// ResetDefaultTasks is also the action of hazardResetButton in Part335.
				reset.Action = "ResetDefaultTasks";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)reset).Label = "Reset";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)reset).SuperTip = logisticResetSuperTip;
				// Assigned before the menu below reads it as the sixth item.
				resetOwner.logisticResetButton = reset;
				RibbonTrace.At(1648);
				logisticTasksSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				logisticTasksSuperTip.StringOnly = "Remove plots, estimators and tests from the analysis.";
				RibbonTrace.At(1649);
				Initialisation.RibbonBuilder menuOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu menu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// Six entries in display order. The remove buttons follow the order of their
				// controls in the group: fit, model effect, term effects, inverse prediction.
				menu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticRemoveFitButton, 
									logisticRemoveModelEffectButton, 
									logisticRemoveTermEffectButton, 
									logisticRemoveInversePredictionButton, 
									logisticRemoveTasksSeparator, 
									logisticResetButton
								};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Label = "Tasks";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).SuperTip = logisticTasksSuperTip;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Image = "Tasks";
				menuOwner.logisticTasksMenu = menu;
				RibbonTrace.At(1650);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				// The box holds only the menu, matching the single-control box built around the
				// Predict menu in Part327.
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticTasksMenu
								};
				// Read by Part330 as the last of the ten group items.
				boxOwner.logisticTasksBox = box;
			}

			/// <summary>
			/// Closes the logistic group by collecting its ten boxes and separators, then begins
			/// the hazard controls with the model specification row and the separator after it.
			/// logisticModelSpecificationBox and logisticModelSpecificationSeparator are read here
			/// but not assigned by any method here, so they must be set beforehand. Every other
			/// item comes from Part324 through Part329.
			/// </summary>
			internal void Part330()
			{
				RibbonTrace.At(1651);
				Initialisation.RibbonBuilder groupOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup group = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup();
				// AutoScale is set on this group object only; no box or menu here sets it.
				group.AutoScale = true;
				// Ten entries in which boxes alternate with separators. The one exception is
				// logisticFitBox and logisticEstimatesBox, which sit next to each other without a
				// separator.
				group.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									logisticModelSpecificationBox, 
									logisticModelSpecificationSeparator, 
									logisticFitBox, 
									logisticEstimatesBox, 
									logisticEstimatesSeparator, 
									logisticEffectTestsBox, 
									logisticEffectTestsSeparator, 
									logisticPredictBox, 
									logisticPredictSeparator, 
									logisticTasksBox
								};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)group).Label = "Fit Model";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)group).Image = "FitModel";
				groupOwner.logisticFitModelGroup = group;
				RibbonTrace.At(1652);
				// From here on the fields have the hazard prefix. They mirror the logistic ones
				// but are distinct objects, so changing one group's controls leaves the other's
				// untouched.
				hazardModelSpecificationSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardModelSpecificationSuperTip.StringOnly = "Edit the terms in the model.";
				RibbonTrace.At(1653);
				Initialisation.RibbonBuilder modelSpecificationOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton modelSpecification = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// StartEditTerms has no Activate value, like the inverse-prediction and reset
				// buttons.
				modelSpecification.Action = "StartEditTerms";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)modelSpecification).Label = "Model Specification";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)modelSpecification).SuperTip = hazardModelSpecificationSuperTip;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)modelSpecification).Image = "ModelSpecification";
				// Assigned before the single-item box below copies it.
				modelSpecificationOwner.hazardModelSpecificationButton = modelSpecification;
				RibbonTrace.At(1654);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									hazardModelSpecificationButton
								};
				boxOwner.hazardModelSpecificationBox = box;
				RibbonTrace.At(1655);
				// Like the other separators, it has no properties set.
				hazardModelSpecificationSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}

			/// <summary>
			/// Builds the hazard fit row and the first estimates button. Unlike logisticFitBox,
			/// hazardFitBox holds only the fit button, with no first item or scatter-matrix button.
			/// The method ends by storing hazardParameterEstimatesButton, which Part332 places into
			/// hazardEstimatesBox.
			/// </summary>
			internal void Part331()
			{
				RibbonTrace.At(1656);
				hazardFitSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardFitSuperTip.StringOnly = "Fit a logistic model and show an overview of the fitted model.";
				RibbonTrace.At(1657);
				Initialisation.RibbonBuilder fitOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton fit = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// Same Action, Activate, Label and Image as logisticFitButton; only the field and
				// the supertip object differ.
				fit.Action = "CreateFit";
				fit.Activate = "Fit";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)fit).Label = "Fit";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)fit).SuperTip = hazardFitSuperTip;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)fit).Image = "Beta";
				fitOwner.hazardFitButton = fit;
				RibbonTrace.At(1658);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				// A single-item array, where the logistic fit box has three items.
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									hazardFitButton
								};
				boxOwner.hazardFitBox = box;
				RibbonTrace.At(1659);
				hazardParameterEstimatesSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardParameterEstimatesSuperTip.StringOnly = "Show the parameter estimates.";
				RibbonTrace.At(1660);
				Initialisation.RibbonBuilder estimatesOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton estimates = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// CreateParameterEstimatesTable and Fit.FitEstimates are the same values as on
				// logisticParameterEstimatesButton in Part325.
				estimates.Action = "CreateParameterEstimatesTable";
				estimates.Activate = "Fit.FitEstimates";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)estimates).Label = "Parameter Estimates";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)estimates).SuperTip = hazardParameterEstimatesSuperTip;
				estimatesOwner.hazardParameterEstimatesButton = estimates;
			}

			/// <summary>
			/// Adds the Hazard Ratios button and stacks it with Parameter Estimates in a vertical
			/// box. It then creates the separator after that box and, last, the model-effect
			/// supertip that Part333 reads.
			/// </summary>
			internal void Part332()
			{
				RibbonTrace.At(1661);
				hazardRatiosSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardRatiosSuperTip.StringOnly = "Show the hazard ratio estimates.";
				RibbonTrace.At(1662);
				Initialisation.RibbonBuilder hazardRatiosOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton hazardRatios = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				// Takes the slot that the Odds Ratios button fills in the logistic estimates box,
				// with action and Activate names of its own.
				hazardRatios.Action = "CreateHazardRatioEstimatesTable";
				hazardRatios.Activate = "HazardRatios";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)hazardRatios).Label = "Hazard Ratios";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)hazardRatios).SuperTip = hazardRatiosSuperTip;
				hazardRatiosOwner.hazardRatiosButton = hazardRatios;
				RibbonTrace.At(1663);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				// Reads hazardParameterEstimatesButton from Part331. If Part331 has not run, the
				// first item is null.
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									hazardParameterEstimatesButton, 
									hazardRatiosButton
								};
				boxOwner.hazardEstimatesBox = box;
				RibbonTrace.At(1664);
				hazardEstimatesSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(1665);
				// Created at the end of this method although only Part333 uses it.
				hazardModelEffectSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardModelEffectSuperTip.StringOnly = "Estimate the effect of the model, and test if the model fits significantly better than the null model. ";
			}

			/// <summary>
			/// Builds the hazard model-effect and term-effect buttons, using the same action and
			/// Activate names as their logistic counterparts in Part326. It also builds a vertical
			/// box holding both and the separator that follows it.
			/// </summary>
			internal void Part333()
			{
				RibbonTrace.At(1666);
				Initialisation.RibbonBuilder modelEffectOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton modelEffect = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				modelEffect.Action = "CreateModelEffectTest";
				modelEffect.Activate = "ModelEffect";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)modelEffect).Label = "Test Effect of Model";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)modelEffect).SuperTip = hazardModelEffectSuperTip;
				modelEffectOwner.hazardModelEffectButton = modelEffect;
				RibbonTrace.At(1667);
				hazardTermEffectsSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardTermEffectsSuperTip.StringOnly = "Estimate the effect of adding each term to the model, and test if the term contributes to the model.";
				RibbonTrace.At(1668);
				Initialisation.RibbonBuilder termEffectsOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton termEffects = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				termEffects.Action = "CreateTermEffectTests";
				termEffects.Activate = "TermEffects";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)termEffects).Label = "Test Effect of Terms";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)termEffects).SuperTip = hazardTermEffectsSuperTip;
				termEffectsOwner.hazardTermEffectsButton = termEffects;
				RibbonTrace.At(1669);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				// Same order as the logistic effect-test box: model first, then terms.
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									hazardModelEffectButton, 
									hazardTermEffectsButton
								};
				boxOwner.hazardEffectTestsBox = box;
				RibbonTrace.At(1670);
				// The last control made before the hazard remove buttons in Part334.
				hazardEffectTestsSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}

			/// <summary>
			/// Creates the hazard remove buttons for fit, hazard ratios, model effect and term
			/// effects, plus the separator that comes before Reset. The set differs from Part328:
			/// hazard ratios replaces inverse prediction and comes second, right after fit.
			/// </summary>
			internal void Part334()
			{
				RibbonTrace.At(1671);
				Initialisation.RibbonBuilder removeFitOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeFit = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeFit).Action = "RemoveFit";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeFit).Label = "Fit";
				removeFitOwner.hazardRemoveFitButton = removeFit;
				RibbonTrace.At(1672);
				Initialisation.RibbonBuilder removeHazardRatiosOwner = this;
				// RemoveHazardRatiosTask appears only in the hazard group.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeHazardRatios = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeHazardRatios).Action = "RemoveHazardRatiosTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeHazardRatios).Label = "Hazard Ratios";
				removeHazardRatiosOwner.hazardRemoveHazardRatiosButton = removeHazardRatios;
				RibbonTrace.At(1673);
				Initialisation.RibbonBuilder removeModelEffectOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeModelEffect = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeModelEffect).Action = "RemoveModelEffectTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeModelEffect).Label = "Effect of Model";
				removeModelEffectOwner.hazardRemoveModelEffectButton = removeModelEffect;
				RibbonTrace.At(1674);
				Initialisation.RibbonBuilder removeTermEffectOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton removeTermEffect = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton)removeTermEffect).Action = "RemoveTermEffectTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)removeTermEffect).Label = "Effect of Terms";
				removeTermEffectOwner.hazardRemoveTermEffectButton = removeTermEffect;
				RibbonTrace.At(1675);
				// Part335 places this separator after the four remove buttons and before Reset.
				hazardRemoveTasksSeparator = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}

			/// <summary>
			/// Builds the hazard Reset button and Tasks menu from Part334's buttons, then wraps the
			/// menu in a horizontal box stored in hazardTasksBox. That is the last field set by
			/// these methods.
			/// </summary>
			internal void Part335()
			{
				RibbonTrace.At(1676);
				hazardResetSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardResetSuperTip.StringOnly = "Reset the analysis to the saved defaults.";
				RibbonTrace.At(1677);
				Initialisation.RibbonBuilder resetOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton reset = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				reset.Action = "ResetDefaultTasks";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)reset).Label = "Reset";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)reset).SuperTip = hazardResetSuperTip;
				resetOwner.hazardResetButton = reset;
				RibbonTrace.At(1678);
				hazardTasksSuperTip = new IxmeRa.Stdlib.FormattedStringDefinition();
				hazardTasksSuperTip.StringOnly = "Remove plots, estimators and tests from the analysis.";
				RibbonTrace.At(1679);
				Initialisation.RibbonBuilder menuOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu menu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// Six entries, like the logistic menu: four remove buttons, the separator, then
				// Reset. All but Reset come from Part334, so Part334 must run first.
				menu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									hazardRemoveFitButton, 
									hazardRemoveHazardRatiosButton, 
									hazardRemoveModelEffectButton, 
									hazardRemoveTermEffectButton, 
									hazardRemoveTasksSeparator, 
									hazardResetButton
								};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Label = "Tasks";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).SuperTip = hazardTasksSuperTip;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)menu).Image = "Tasks";
				// Assigned before the box below copies it as its only item.
				menuOwner.hazardTasksMenu = menu;
				RibbonTrace.At(1680);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.SpaceBetweenItems;
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
								{
									hazardTasksMenu
								};
				// Follows the same one-menu box pattern as logisticTasksBox in Part329.
				boxOwner.hazardTasksBox = box;
			}
		}
	}
}
