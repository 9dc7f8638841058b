/*
 * Builds the declarative ribbon model for a Diagnostic Accuracy group and the first pieces of a
 * proportions tasks menu, as tooltip, button, menu, box and separator objects kept in
 * RibbonBuilder fields. Each PartNNN method creates a few objects and stores them, and later
 * methods read those fields to nest them into menus, boxes and the group. A method may also create
 * a tooltip that only the next method attaches, so the methods must run in ascending order.
 * Otherwise an items array built from a field that is not yet set holds null at that slot. Each
 * step is preceded by a RibbonTrace.At call with a rising number.
 */
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Stdlib;
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Finishes the AUC comparison area. The fields aucTestMenuItem1 to aucTestMenuItem4
			/// and aucComparisonBoxItem1 and aucComparisonBoxItem2 are read here, not set, so they
			/// must already hold their controls.
			/// </summary>
			internal void Part395()
			{
				// The trace numbers rise by one per step across these methods, from 1976 here to
				// 2035 before the last reset button in Part406.
				RibbonTrace.At(1976);
				this.aucNonInferiorityTip = new FormattedStringDefinition
				{
					StringOnly = "Test if the AUC of one diagnostic test is not substantially worse than the other."
				};
				RibbonTrace.At(1977);
				// Action and Activate go in the object initializer. Label, SuperTip and Image are
				// set afterwards through a variable typed as RibbonInteractiveControl, and every
				// button in these methods follows this same pattern.
				RibbonDefinition.RibbonButton nonInferiorityButton = new RibbonDefinition.RibbonButton
				{
					Action = "TestAUCNonInferiority",
					Activate = "AUC.Comparison.HypothesisTest"
				};
				RibbonDefinition.RibbonInteractiveControl nonInferiorityControl = nonInferiorityButton;
				nonInferiorityControl.Label = "Noninferiority";
				nonInferiorityControl.SuperTip = this.aucNonInferiorityTip;
				// This assignment has to come before the test menu's items array below, which
				// reads the field as its fifth entry.
				this.aucNonInferiorityButton = nonInferiorityButton;
				RibbonTrace.At(1978);
				this.aucTestMenuTip = new FormattedStringDefinition
				{
					StringOnly = "Test a hypothesis about the areas under the ROC curves."
				};
				RibbonTrace.At(1979);
				RibbonDefinition.RibbonMenu testMenu = new RibbonDefinition.RibbonMenu();
				// The menu lists five entries in this order: four items prepared elsewhere, then
				// the AUC noninferiority button just built.
				testMenu.Items = new RibbonDefinition.RibbonControl[]
				{
					this.aucTestMenuItem1,
					this.aucTestMenuItem2,
					this.aucTestMenuItem3,
					this.aucTestMenuItem4,
					this.aucNonInferiorityButton
				};
				RibbonDefinition.RibbonInteractiveControl testMenuControl = testMenu;
				testMenuControl.Label = "Test";
				testMenuControl.SuperTip = this.aucTestMenuTip;
				testMenuControl.Image = "TestHypothesis";
				this.aucTestMenu = testMenu;
				RibbonTrace.At(1980);
				// A vertical box stacks three controls: the two prepared box items and the AUC
				// test menu.
				RibbonDefinition.RibbonBox comparisonBox = new RibbonDefinition.RibbonBox();
				comparisonBox.Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				comparisonBox.Layout = RibbonDefinition.RibbonBox.Layouts.LargeButton;
				comparisonBox.Items = new RibbonDefinition.RibbonControl[]
				{
					this.aucComparisonBoxItem1,
					this.aucComparisonBoxItem2,
					this.aucTestMenu
				};
				this.aucComparisonBox = comparisonBox;
			}
			/// <summary>
			/// Starts the decision-threshold area with a separator, the decision plot button and
			/// its box. It ends by preparing the tooltip that Part397 gives to the Fixed FPF
			/// button.
			/// </summary>
			internal void Part396()
			{
				RibbonTrace.At(1981);
				// Part401 places this separator in the group between the AUC comparison box and
				// the decision plot box.
				this.decisionSeparator = new RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(1982);
				this.decisionPlotTip = new FormattedStringDefinition
				{
					StringOnly = "Plot various diagnostic accuracy measures against the potential decision thresholds."
				};
				RibbonTrace.At(1983);
				// This button sets Action, Activate and an Image. The prediction buttons that
				// follow set no Image.
				RibbonDefinition.RibbonButton decisionPlotButton = new RibbonDefinition.RibbonButton
				{
					Action = "CreateDecisionPlot",
					Activate = "Decision.DecisionPlot"
				};
				RibbonDefinition.RibbonInteractiveControl decisionPlotControl = decisionPlotButton;
				decisionPlotControl.Label = "Decision Threshold";
				decisionPlotControl.SuperTip = this.decisionPlotTip;
				decisionPlotControl.Image = "DecisionPlot";
				this.decisionPlotButton = decisionPlotButton;
				RibbonTrace.At(1984);
				// The horizontal box holds just the decision plot button, so the button stands
				// alone in the group.
				RibbonDefinition.RibbonBox decisionPlotBox = new RibbonDefinition.RibbonBox();
				decisionPlotBox.Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				decisionPlotBox.Layout = RibbonDefinition.RibbonBox.Layouts.LargeButton;
				decisionPlotBox.Items = new RibbonDefinition.RibbonControl[]
				{
					this.decisionPlotButton
				};
				this.decisionPlotBox = decisionPlotBox;
				RibbonTrace.At(1985);
				// This tooltip is created here but only attached in Part397. Running Part397 first
				// would give the Fixed FPF button a null SuperTip.
				this.predictFromFpfTip = new FormattedStringDefinition
				{
					StringOnly = "Predict the corresponding sensitivity and the decision threshold for a fixed prior false positive fraction."
				};
			}
			/// <summary>
			/// Creates the three prediction buttons. They share the Activate value
			/// "Decision.Prediction" and differ only in Action, Label and tooltip.
			/// </summary>
			internal void Part397()
			{
				RibbonTrace.At(1986);
				// The SuperTip below reads predictFromFpfTip, which Part396 assigned.
				RibbonDefinition.RibbonButton fpfButton = new RibbonDefinition.RibbonButton
				{
					Action = "PredictFromFPF",
					Activate = "Decision.Prediction"
				};
				RibbonDefinition.RibbonInteractiveControl fpfControl = fpfButton;
				fpfControl.Label = "Fixed FPF";
				fpfControl.SuperTip = this.predictFromFpfTip;
				this.predictFromFpfButton = fpfButton;
				RibbonTrace.At(1987);
				// Each remaining tooltip is created in the same method just before the button that
				// uses it.
				this.predictFromSensitivityTip = new FormattedStringDefinition
				{
					StringOnly = "Predict the corresponding false positive fraction and the decision threshold for a fixed prior sensitivity."
				};
				RibbonTrace.At(1988);
				RibbonDefinition.RibbonButton sensitivityButton = new RibbonDefinition.RibbonButton
				{
					Action = "PredictFromSensitivity",
					Activate = "Decision.Prediction"
				};
				RibbonDefinition.RibbonInteractiveControl sensitivityControl = sensitivityButton;
				sensitivityControl.Label = "Fixed Sensitivity";
				sensitivityControl.SuperTip = this.predictFromSensitivityTip;
				this.predictFromSensitivityButton = sensitivityButton;
				RibbonTrace.At(1989);
				this.predictFromThresholdTip = new FormattedStringDefinition
				{
					StringOnly = "Predict the corresponding sensitivity and false positive rate for a given prior decision threshold."
				};
				RibbonTrace.At(1990);
				RibbonDefinition.RibbonButton thresholdButton = new RibbonDefinition.RibbonButton
				{
					Action = "PredictFromThreshold",
					Activate = "Decision.Prediction"
				};
				RibbonDefinition.RibbonInteractiveControl thresholdControl = thresholdButton;
				thresholdControl.Label = "Fixed Threshold";
				thresholdControl.SuperTip = this.predictFromThresholdTip;
				this.predictFromThresholdButton = thresholdButton;
			}
			/// <summary>
			/// Wraps the three prediction buttons from Part397 into the Predict menu, then builds
			/// the Find Optimal button and a vertical box that holds both.
			/// </summary>
			internal void Part398()
			{
				RibbonTrace.At(1991);
				this.predictMenuTip = new FormattedStringDefinition
				{
					StringOnly = "Predict the decision threshold to achieve a given prior sensitivity or false positive fraction (1-specificity)."
				};
				RibbonTrace.At(1992);
				RibbonDefinition.RibbonMenu predictMenu = new RibbonDefinition.RibbonMenu();
				// The three entries are the fields Part397 set, in the order FPF, sensitivity,
				// threshold.
				predictMenu.Items = new RibbonDefinition.RibbonControl[]
				{
					this.predictFromFpfButton,
					this.predictFromSensitivityButton,
					this.predictFromThresholdButton
				};
				RibbonDefinition.RibbonInteractiveControl predictMenuControl = predictMenu;
				predictMenuControl.Label = "Predict";
				predictMenuControl.SuperTip = this.predictMenuTip;
				// The menu is stored in _3980, and the threshold box below reads it back from that
				// field.
				this._3980 = predictMenu;
				RibbonTrace.At(1993);
				this.findOptimalThresholdTip = new FormattedStringDefinition
				{
					StringOnly = "Find the optimal decision threshold that minimizes the relative costs of correct and incorrect decisions."
				};
				RibbonTrace.At(1994);
				// This button's Activate value is "Decision.OptimalThreshold", unlike the shared
				// "Decision.Prediction" of the menu's entries.
				RibbonDefinition.RibbonButton optimalButton = new RibbonDefinition.RibbonButton
				{
					Action = "FindOptimalThreshold",
					Activate = "Decision.OptimalThreshold"
				};
				RibbonDefinition.RibbonInteractiveControl optimalControl = optimalButton;
				optimalControl.Label = "Find Optimal";
				optimalControl.SuperTip = this.findOptimalThresholdTip;
				this.findOptimalThresholdButton = optimalButton;
				RibbonTrace.At(1995);
				RibbonDefinition.RibbonBox thresholdBox = new RibbonDefinition.RibbonBox();
				thresholdBox.Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				thresholdBox.Layout = RibbonDefinition.RibbonBox.Layouts.LargeButton;
				// The box stacks the Predict menu above the Find Optimal button. Part401 adds it
				// to the group as decisionThresholdBox.
				thresholdBox.Items = new RibbonDefinition.RibbonControl[]
				{
					this._3980,
					this.findOptimalThresholdButton
				};
				this.decisionThresholdBox = thresholdBox;
			}
			/// <summary>
			/// Creates a separator and four press buttons that Part400 lists in the Tasks menu.
			/// These buttons set only Action and Label, with no Activate, tooltip or image.
			/// </summary>
			internal void Part399()
			{
				RibbonTrace.At(1996);
				// _4000 later sits in the group between the decision threshold box and the tasks
				// box.
				this._4000 = new RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(1997);
				RibbonDefinition.RibbonPressButton descriptivesButton = new RibbonDefinition.RibbonPressButton();
				((RibbonDefinition.RibbonStateButton)descriptivesButton).Action = "RemoveDescriptivesTask";
				((RibbonDefinition.RibbonInteractiveControl)descriptivesButton).Label = "Descriptives";
				this.removeDescriptivesTaskButton = descriptivesButton;
				RibbonTrace.At(1998);
				RibbonDefinition.RibbonPressButton aucButton = new RibbonDefinition.RibbonPressButton();
				((RibbonDefinition.RibbonStateButton)aucButton).Action = "RemoveAUCTask";
				((RibbonDefinition.RibbonInteractiveControl)aucButton).Label = "ROC Curve";
				this.removeAucTaskButton = aucButton;
				RibbonTrace.At(1999);
				RibbonDefinition.RibbonPressButton comparisonButton = new RibbonDefinition.RibbonPressButton();
				((RibbonDefinition.RibbonStateButton)comparisonButton).Action = "RemoveComparisonTask";
				((RibbonDefinition.RibbonInteractiveControl)comparisonButton).Label = "Comparisons";
				this.removeComparisonTaskButton = comparisonButton;
				RibbonTrace.At(2000);
				RibbonDefinition.RibbonPressButton decisionButton = new RibbonDefinition.RibbonPressButton();
				((RibbonDefinition.RibbonStateButton)decisionButton).Action = "RemoveDecisionTask";
				((RibbonDefinition.RibbonInteractiveControl)decisionButton).Label = "Decision";
				this.removeDecisionTaskButton = decisionButton;
			}
			/// <summary>
			/// Builds the Tasks menu: a separator, a Reset button and its tooltip, then the menu
			/// from the Part399 buttons.
			/// </summary>
			internal void Part400()
			{
				RibbonTrace.At(2001);
				this.tasksMenuSeparator = new RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(2002);
				this.resetTasksTip = new FormattedStringDefinition
				{
					StringOnly = "Reset the analysis to the saved defaults."
				};
				RibbonTrace.At(2003);
				// The reset button has an Action but no Activate value, unlike the analysis
				// buttons above.
				RibbonDefinition.RibbonButton resetButton = new RibbonDefinition.RibbonButton
				{
					Action = "ResetDefaultTasks"
				};
				RibbonDefinition.RibbonInteractiveControl resetControl = resetButton;
				resetControl.Label = "Reset";
				resetControl.SuperTip = this.resetTasksTip;
				this._4016 = resetButton;
				RibbonTrace.At(2004);
				this.tasksMenuTip = new FormattedStringDefinition
				{
					StringOnly = "Remove plots, estimators and tests from the analysis."
				};
				RibbonTrace.At(2005);
				RibbonDefinition.RibbonMenu tasksMenu = new RibbonDefinition.RibbonMenu();
				// The six entries are the four remove buttons from Part399, then the separator,
				// then the reset button from _4016. All of them must already be assigned.
				tasksMenu.Items = new RibbonDefinition.RibbonControl[]
				{
					this.removeDescriptivesTaskButton,
					this.removeAucTaskButton,
					this.removeComparisonTaskButton,
					this.removeDecisionTaskButton,
					this.tasksMenuSeparator,
					this._4016
				};
				RibbonDefinition.RibbonInteractiveControl tasksMenuControl = tasksMenu;
				tasksMenuControl.Label = "Tasks";
				tasksMenuControl.SuperTip = this.tasksMenuTip;
				tasksMenuControl.Image = "Tasks";
				// The menu is stored as _4004, and Part401 wraps it in a box.
				this._4004 = tasksMenu;
			}
			/// <summary>
			/// Puts the Tasks menu into its own box and assembles the Diagnostic Accuracy group
			/// from the controls built since Part395. It then begins the proportions area with a
			/// mosaic plot button and box.
			/// </summary>
			internal void Part401()
			{
				RibbonTrace.At(2006);
				RibbonDefinition.RibbonBox tasksBox = new RibbonDefinition.RibbonBox();
				tasksBox.Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				tasksBox.Layout = RibbonDefinition.RibbonBox.Layouts.LargeButton;
				// The box has a single item, the Tasks menu from Part400.
				tasksBox.Items = new RibbonDefinition.RibbonControl[]
				{
					this._4004
				};
				this._4002 = tasksBox;
				RibbonTrace.At(2007);
				RibbonDefinition.RibbonGroup group = new RibbonDefinition.RibbonGroup();
				// AutoScale is set to true on the group, and it is the only group built in these
				// methods.
				group.AutoScale = true;
				// The ten items come from Part395 to Part400 plus diagnosticAccuracyGroupItem1 to
				// diagnosticAccuracyGroupItem4. For example, _4000 is the separator from Part399
				// and _4002 is the tasks box stored just above.
				group.Items = new RibbonDefinition.RibbonControl[]
				{
					this.diagnosticAccuracyGroupItem1,
					this.diagnosticAccuracyGroupItem2,
					this.diagnosticAccuracyGroupItem3,
					this.diagnosticAccuracyGroupItem4,
					this.aucComparisonBox,
					this.decisionSeparator,
					this.decisionPlotBox,
					this.decisionThresholdBox,
					this._4000,
					this._4002
				};
				RibbonDefinition.RibbonInteractiveControl groupControl = group;
				groupControl.Label = "Diagnostic Accuracy";
				groupControl.Image = "";
				this.diagnosticAccuracyGroup = group;
				RibbonTrace.At(2008);
				this.mosaicPlotTip = new FormattedStringDefinition
				{
					StringOnly = "Plot the observed frequencies and shade the cells to highlight false positive and negative values."
				};
				RibbonTrace.At(2009);
				RibbonDefinition.RibbonButton mosaicButton = new RibbonDefinition.RibbonButton
				{
					Action = "CreateMosaicPlot",
					Activate = "Proportions.MosaicPlot"
				};
				RibbonDefinition.RibbonInteractiveControl mosaicControl = mosaicButton;
				mosaicControl.Label = "Mosaic";
				mosaicControl.SuperTip = this.mosaicPlotTip;
				mosaicControl.Image = "MosaicPlot2x2";
				this.mosaicPlotButton = mosaicButton;
				RibbonTrace.At(2010);
				// The local tasksBox is reused for a new box for the mosaic button. _4002 still
				// refers to the first box, because the variable now holds a different new object.
				tasksBox = new RibbonDefinition.RibbonBox();
				tasksBox.Style = RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				tasksBox.Layout = RibbonDefinition.RibbonBox.Layouts.LargeButton;
				tasksBox.Items = new RibbonDefinition.RibbonControl[]
				{
					this.mosaicPlotButton
				};
				// The mosaic box is stored in its own field and is not one of the Diagnostic
				// Accuracy group's items.
				this.mosaicPlotBox = tasksBox;
			}
			/// <summary>
			/// Builds the sensitivity/specificity and likelihood-ratio buttons, which share the
			/// Activate value "Descriptives". It ends with the predictive-value tooltip, which
			/// Part403 uses.
			/// </summary>
			internal void Part402()
			{
				RibbonTrace.At(2011);
				this.sensitivitySpecificityTip = new FormattedStringDefinition
				{
					StringOnly = "Show the sensitivity and specificity."
				};
				RibbonTrace.At(2012);
				RibbonDefinition.RibbonButton sensitivityButton = new RibbonDefinition.RibbonButton
				{
					Action = "CreateSensitivitySpecificityTable",
					Activate = "Descriptives"
				};
				RibbonDefinition.RibbonInteractiveControl sensitivityControl = sensitivityButton;
				sensitivityControl.Label = "Sensitivity / Specificity";
				sensitivityControl.SuperTip = this.sensitivitySpecificityTip;
				this.sensitivitySpecificityButton = sensitivityButton;
				RibbonTrace.At(2013);
				this.likelihoodRatioTip = new FormattedStringDefinition
				{
					StringOnly = "Show positive and negative likelihood ratios."
				};
				RibbonTrace.At(2014);
				RibbonDefinition.RibbonButton likelihoodButton = new RibbonDefinition.RibbonButton
				{
					Action = "CreateLikelihoodRatioTable",
					Activate = "Descriptives"
				};
				RibbonDefinition.RibbonInteractiveControl likelihoodControl = likelihoodButton;
				likelihoodControl.Label = "Likelihood Ratio";
				likelihoodControl.SuperTip = this.likelihoodRatioTip;
				this.likelihoodRatioButton = likelihoodButton;
				RibbonTrace.At(2015);
				// Part403 attaches this tooltip to the predictive-value button, so Part402 must
				// run first.
				this.predictiveValueTip = new FormattedStringDefinition
				{
					StringOnly = "Show positive and negative predictive values."
				};
			}
			/// <summary>
			/// Completes the descriptives box with its third button, adds a separator, and creates
			/// the Compare button, which carries an Image.
			/// </summary>
			internal void Part403()
			{
				RibbonTrace.At(2016);
				RibbonDefinition.RibbonButton predictiveButton = new RibbonDefinition.RibbonButton
				{
					Action = "CreatePredictiveValueTable",
					Activate = "Descriptives"
				};
				RibbonDefinition.RibbonInteractiveControl predictiveControl = predictiveButton;
				predictiveControl.Label = "Predictive Value";
				predictiveControl.SuperTip = this.predictiveValueTip;
				this.predictiveValueButton = predictiveButton;
				RibbonTrace.At(2017);
				RibbonDefinition.RibbonBox descriptivesBox = new RibbonDefinition.RibbonBox();
				descriptivesBox.Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				descriptivesBox.Layout = RibbonDefinition.RibbonBox.Layouts.LargeButton;
				// The vertical box stacks three buttons in this order: sensitivity/specificity,
				// likelihood ratio, predictive value.
				descriptivesBox.Items = new RibbonDefinition.RibbonControl[]
				{
					this.sensitivitySpecificityButton,
					this.likelihoodRatioButton,
					this.predictiveValueButton
				};
				this.descriptivesBox = descriptivesBox;
				RibbonTrace.At(2018);
				this.descriptivesSeparator = new RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(2019);
				this.compareTip = new FormattedStringDefinition
				{
					StringOnly = "Compare the sensitivity and specificity of two diagnostic tests."
				};
				RibbonTrace.At(2020);
				// The Action is "Compare" and the Activate is "Comparisons". Part405 puts this
				// button into the comparison box through the compareButton field.
				RibbonDefinition.RibbonButton compareButton = new RibbonDefinition.RibbonButton
				{
					Action = "Compare",
					Activate = "Comparisons"
				};
				RibbonDefinition.RibbonInteractiveControl compareControl = compareButton;
				compareControl.Label = "Compare";
				compareControl.SuperTip = this.compareTip;
				compareControl.Image = "Compare";
				this.compareButton = compareButton;
			}
			/// <summary>
			/// Creates the Equality and Equivalence test buttons with their tooltips, then prepares
			/// the noninferiority tooltip that Part405 attaches.
			/// </summary>
			internal void Part404()
			{
				RibbonTrace.At(2021);
				this.testEqualityTip = new FormattedStringDefinition
				{
					StringOnly = "Test if the sensitivity/specificity of two diagnostic tests differs."
				};
				RibbonTrace.At(2022);
				// Both test buttons in this method use the Activate value
				// "Comparisons.HypothesisTest", and Part405's noninferiority button uses it too.
				RibbonDefinition.RibbonButton equalityButton = new RibbonDefinition.RibbonButton
				{
					Action = "TestEquality",
					Activate = "Comparisons.HypothesisTest"
				};
				RibbonDefinition.RibbonInteractiveControl equalityControl = equalityButton;
				equalityControl.Label = "Equality";
				equalityControl.SuperTip = this.testEqualityTip;
				this.testEqualityButton = equalityButton;
				RibbonTrace.At(2023);
				this.testEquivalenceTip = new FormattedStringDefinition
				{
					StringOnly = "Test if the sensitivity/specificity of two diagnostic tests are equivalent."
				};
				RibbonTrace.At(2024);
				RibbonDefinition.RibbonButton equivalenceButton = new RibbonDefinition.RibbonButton
				{
					Action = "TestEquivalence",
					Activate = "Comparisons.HypothesisTest"
				};
				RibbonDefinition.RibbonInteractiveControl equivalenceControl = equivalenceButton;
				equivalenceControl.Label = "Equivalence";
				equivalenceControl.SuperTip = this.testEquivalenceTip;
				this.testEquivalenceButton = equivalenceButton;
				RibbonTrace.At(2025);
				// This tooltip is only attached in Part405, so the noninferiority button needs
				// Part404 to run earlier.
				this.testNonInferiorityTip = new FormattedStringDefinition
				{
					StringOnly = "Test if the sensitivity/specificity of one diagnostic test is not substantially worse than the other."
				};
			}
			/// <summary>
			/// Adds the third test button, puts the three test buttons into the Test menu, stacks
			/// the Compare button and that menu in a vertical box, and creates another separator.
			/// </summary>
			internal void Part405()
			{
				RibbonTrace.At(2026);
				RibbonDefinition.RibbonButton nonInferiorityButton = new RibbonDefinition.RibbonButton
				{
					Action = "TestNonInferiority",
					Activate = "Comparisons.HypothesisTest"
				};
				RibbonDefinition.RibbonInteractiveControl nonInferiorityControl = nonInferiorityButton;
				nonInferiorityControl.Label = "Noninferiority";
				nonInferiorityControl.SuperTip = this.testNonInferiorityTip;
				this.testNonInferiorityButton = nonInferiorityButton;
				RibbonTrace.At(2027);
				this.testMenuTip = new FormattedStringDefinition
				{
					StringOnly = "Test a hypothesis about the difference between sensitivities or specificities."
				};
				RibbonTrace.At(2028);
				RibbonDefinition.RibbonMenu testMenu = new RibbonDefinition.RibbonMenu();
				// The menu reads testEqualityButton and testEquivalenceButton, set in Part404, and
				// testNonInferiorityButton, set just above.
				testMenu.Items = new RibbonDefinition.RibbonControl[]
				{
					this.testEqualityButton,
					this.testEquivalenceButton,
					this.testNonInferiorityButton
				};
				RibbonDefinition.RibbonInteractiveControl testMenuControl = testMenu;
				testMenuControl.Label = "Test";
				testMenuControl.SuperTip = this.testMenuTip;
				// The menu uses the same "TestHypothesis" image and "Test" label as the AUC test
				// menu in Part395, but it is a separate object stored in testMenu.
				testMenuControl.Image = "TestHypothesis";
				this.testMenu = testMenu;
				RibbonTrace.At(2029);
				RibbonDefinition.RibbonBox comparisonBox = new RibbonDefinition.RibbonBox();
				comparisonBox.Style = RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				comparisonBox.Layout = RibbonDefinition.RibbonBox.Layouts.LargeButton;
				comparisonBox.Items = new RibbonDefinition.RibbonControl[]
				{
					this.compareButton,
					this.testMenu
				};
				this.comparisonBox = comparisonBox;
				RibbonTrace.At(2030);
				this.comparisonSeparator = new RibbonDefinition.RibbonSeparator();
			}
			/// <summary>
			/// Builds the proportions task controls: two press buttons, a separator and a Reset
			/// button with its tooltip. The press buttons again set only Action and Label.
			/// </summary>
			internal void Part406()
			{
				RibbonTrace.At(2031);
				RibbonDefinition.RibbonPressButton frequenciesButton = new RibbonDefinition.RibbonPressButton();
				((RibbonDefinition.RibbonStateButton)frequenciesButton).Action = "RemoveFrequenciesTask";
				((RibbonDefinition.RibbonInteractiveControl)frequenciesButton).Label = "Frequencies";
				this.proportionsRemoveFrequenciesTaskButton = frequenciesButton;
				RibbonTrace.At(2032);
				// The Action "RemoveComparisonTask" matches the one in Part399, but the label is
				// "Comparison" and the button goes into its own field.
				RibbonDefinition.RibbonPressButton comparisonButton = new RibbonDefinition.RibbonPressButton();
				((RibbonDefinition.RibbonStateButton)comparisonButton).Action = "RemoveComparisonTask";
				((RibbonDefinition.RibbonInteractiveControl)comparisonButton).Label = "Comparison";
				this.proportionsRemoveComparisonTaskButton = comparisonButton;
				RibbonTrace.At(2033);
				this.proportionsTasksMenuSeparator = new RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(2034);
				this.proportionsResetTasksTip = new FormattedStringDefinition
				{
					StringOnly = "Reset the analysis to the saved defaults."
				};
				RibbonTrace.At(2035);
				// The Action "ResetDefaultTasks" and the tooltip text repeat Part400's. Here both
				// are new objects held in the proportions fields, so neither menu shares a control
				// with the other.
				RibbonDefinition.RibbonButton resetButton = new RibbonDefinition.RibbonButton
				{
					Action = "ResetDefaultTasks"
				};
				RibbonDefinition.RibbonInteractiveControl resetControl = resetButton;
				resetControl.Label = "Reset";
				resetControl.SuperTip = this.proportionsResetTasksTip;
				this.proportionsResetTasksButton = resetButton;
			}
		}
	}
}
