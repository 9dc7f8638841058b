/*
 * Builds the ribbon control tree for a reference-interval analysis and for a survival/reliability
 * analysis, then a worksheet-level ribbon definition that nests both, and then begins a chain of
 * expression objects with the button controls that use them. Each PartNNN method creates a few
 * controls or supertip strings and stores them in builder fields. Later Parts read those fields to
 * nest the controls into menus, boxes, groups, tasks and definitions, so calling the Parts out of
 * ascending order leaves null slots in those arrays. Each construction step is preceded by a
 * RibbonTrace.At call whose argument rises by one, from 2096 to 2160.
 */
using System;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses.ReferenceInterval;
using IxmeRa.Analyses.SurvivalReliability;

namespace IxmeRa.ExcelAddin.Initialisation
{

	public partial class Initialisation : IInitialisation
    {
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Creates the separator and four of the task-removal press buttons for the
			/// reference-interval ribbon. Part421 puts _4200 into the group and _4206 to _4212 into
			/// the Tasks menu, so this method must run before Part421.
			/// </summary>
			internal void Part419()
			{
				// The RibbonTrace.At argument rises by one per step, and no step reads a value
				// back from these calls.
				RibbonTrace.At(2096);
				// Plain separator. Part421 places it in the group just before the tasks box _4202.
				_4200 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(2097);
				// Copying this into a local and assigning the field through that local is the same
				// as assigning this._4206 directly. The same pattern repeats for every control
				// stored in this file.
				Initialisation.RibbonBuilder distributionOwner = this;
				// A RibbonPressButton rather than a RibbonButton. Its Action is set through the
				// RibbonStateButton cast and its Label through RibbonInteractiveControl, because
				// those are the types the casts name.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton distributionButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton) distributionButton).Action = "RemoveDescriptivesTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) distributionButton).Label = "Distribution";
				distributionOwner._4206 = distributionButton;
				RibbonTrace.At(2098);
				// Same shape as the Distribution button; only the Action and Label strings differ.
				Initialisation.RibbonBuilder transformOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton transformButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton) transformButton).Action = "RemoveTransform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) transformButton).Label = "Transform";
				transformOwner._4208 = transformButton;
				RibbonTrace.At(2099);
				Initialisation.RibbonBuilder normalityOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton normalityButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton) normalityButton).Action = "RemoveNormalityTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) normalityButton).Label = "Normality";
				normalityOwner._4210 = normalityButton;
				RibbonTrace.At(2100);
				// Fourth removal button. Together with _4214 from Part420, these five buttons fill
				// the first five slots of the Tasks menu in the order they are built.
				Initialisation.RibbonBuilder referenceLimitsOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton referenceLimitsButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton) referenceLimitsButton).Action = "RemoveReferenceIntervalTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) referenceLimitsButton).Label = "Reference Limits";
				referenceLimitsOwner._4212 = referenceLimitsButton;
			}
			/// <summary>
			/// Adds the fifth removal button, a separator, and the Reset button with its supertip,
			/// then creates the supertip that the Tasks menu reads in Part421. Each supertip is
			/// created before the control that reads it.
			/// </summary>
			internal void Part420()
			{
				RibbonTrace.At(2101);
				// Same press-button shape as the four in Part419, with Action and Label set
				// through base-type casts.
				Initialisation.RibbonBuilder transferenceOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton transferenceButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton) transferenceButton).Action = "RemoveTransferenceTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) transferenceButton).Label = "Transference";
				transferenceOwner._4214 = transferenceButton;
				RibbonTrace.At(2102);
				// Part421 places this separator between the removal buttons and Reset in the Tasks
				// menu.
				_4216 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(2103);
				// Supertip for Reset. It must exist before the next step reads _4220, or the
				// button's SuperTip is set to null.
				_4220 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Reset the analysis to the saved defaults.", 
				        };
				RibbonTrace.At(2104);
				Initialisation.RibbonBuilder resetOwner = this;
				// An ordinary RibbonButton with Action set in the initializer. The survival Reset
				// button in Part428 gets the same action string, so nothing on the button itself
				// tells the two analyses apart.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton resetButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "ResetDefaultTasks", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) resetButton).Label = "Reset";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) resetButton).SuperTip = _4220;
				resetOwner._4218 = resetButton;
				RibbonTrace.At(2105);
				// Supertip for the Tasks menu. It is created one Part ahead of the menu that uses
				// it.
				_4222 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Remove plots, estimators and tests from the analysis.", 
				        };
			}
			/// <summary>
			/// Completes the reference-interval side level by level: the Tasks menu, a box holding
			/// it, the group, the task and then the RibbonDefinition. Each level reads the field
			/// the level below has just set. It also reads _4088 and seven group items from fields
			/// set before Part419, and those must already be filled.
			/// </summary>
			internal void Part421()
			{
				RibbonTrace.At(2106);
				Initialisation.RibbonBuilder tasksMenuOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu tasksMenu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// The array order is the menu order: Distribution, Transform, Normality, Reference
				// Limits, Transference, separator, Reset, which makes seven entries.
				tasksMenu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4206, 
						_4208, 
						_4210, 
						_4212, 
						_4214, 
						_4216, 
						_4218, 
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tasksMenu).Label = "Tasks";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tasksMenu).SuperTip = _4222;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tasksMenu).Image = "Tasks";
				tasksMenuOwner._4204 = tasksMenu;
				RibbonTrace.At(2107);
				Initialisation.RibbonBuilder tasksBoxOwner = this;
				// A vertical box with one item, the Tasks menu. The survival side repeats this
				// wrapping in Part428.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox tasksBox = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				tasksBox.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				tasksBox.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.LeftToRight;
				tasksBox.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4204
				};
				tasksBoxOwner._4202 = tasksBox;
				RibbonTrace.At(2108);
				Initialisation.RibbonBuilder groupOwner = this;
				// AutoScale is set to true here and again on the survival group in Part428.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup group = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup();
				group.AutoScale = true;
				// Nine entries. Only _4200 and _4202 come from this file; the other seven are set
				// before Part419 runs. The tasks box comes last in the array.
				group.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4094, 
						_4104, 
						_4114, 
						_4116, 
						_4156, 
						_4166, 
						_4168, 
						_4200, 
						_4202
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) group).Image = "ReferenceInterval";
				groupOwner._4092 = group;
				RibbonTrace.At(2109);
				Initialisation.RibbonBuilder taskOwner = this;
				// The task gets the label Reference Interval and lists one group. Its Id is the
				// string Task, the same Id the survival task receives in Part429.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonTask task = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonTask();
				task.Label = "Reference Interval";
				task.Groups = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4092
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl) task).Id = "Task";
				taskOwner._4090 = task;
				RibbonTrace.At(2110);
				Initialisation.RibbonBuilder definitionOwner = this;
				// Top-level definition for this analysis. ContextType ties it to
				// ReferenceIntervalAnalysisController, Controls takes _4088, and Task takes the
				// task just built. The resulting _4086 is listed in the worksheet definition in
				// Part429.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition definition = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition();
				definition.ContextType = typeof(ReferenceIntervalAnalysisController);
				definition.Id = "ReferenceInterval";
				definition.Controls = _4088;
				definition.Task = _4090;
				definitionOwner._4086 = definition;
			}
			/// <summary>
			/// Starts the Survival / Reliability menu. It creates supertips and two buttons whose
			/// actions carry a SurvivalReliability prefix, plus a labelled separator; Part423
			/// gathers them into menu _4228.
			/// </summary>
			internal void Part422()
			{
				RibbonTrace.At(2111);
				// Created before the Kaplan-Meier button because that button reads _4232 as its
				// SuperTip.
				_4232 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Plot the Kaplan-Meier survival function to visualize the survival probability over time.", 
				        };
				RibbonTrace.At(2112);
				Initialisation.RibbonBuilder kaplanMeierOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton kaplanMeierButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "SurvivalReliability.CreateKaplanMeierSurvival", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) kaplanMeierButton).Label = "Kaplan-Meier Survival Function";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) kaplanMeierButton).SuperTip = _4232;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) kaplanMeierButton).Image = "SurvivalReliability";
				kaplanMeierOwner._4230 = kaplanMeierButton;
				RibbonTrace.At(2113);
				// Supertip for the Compare Survival Functions button. That button sets no Image,
				// unlike the Kaplan-Meier button above it.
				_4236 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Plot multiple survival curves to make comparisons between them.", 
				        };
				RibbonTrace.At(2114);
				Initialisation.RibbonBuilder compareOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton compareButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "SurvivalReliability.CreateCompareSurvivalFunctions", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) compareButton).Label = "Compare Survival Functions";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) compareButton).SuperTip = _4236;
				compareOwner._4234 = compareButton;
				RibbonTrace.At(2115);
				// Unlike the other separators in this file, this one has a Label. It sits right
				// before Proportional Hazards in menu _4228.
				_4238 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator()
				        {
				        	Label = "Fit Survival Model", 
				        };
			}
			/// <summary>
			/// Finishes the survival menu and wraps it in a box. That box, _4226, becomes the
			/// Controls of the survival definition in Part429, so this method must run before
			/// Part429.
			/// </summary>
			internal void Part423()
			{
				RibbonTrace.At(2116);
				_4242 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Fit a proportional hazards function to examine the effect of explanatory variables on survival times.", 
				        };
				RibbonTrace.At(2117);
				Initialisation.RibbonBuilder hazardsOwner = this;
				// This action is prefixed FitModel rather than SurvivalReliability, even though
				// the button is placed in the same menu.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton hazardsButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "FitModel.CreateFitProportionalHazards", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) hazardsButton).Label = "Proportional Hazards";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) hazardsButton).SuperTip = _4242;
				hazardsOwner._4240 = hazardsButton;
				RibbonTrace.At(2118);
				// Supertip for the whole Survival / Reliability menu, read in the next step.
				_4244 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Analyze the time until an event of interest occurs.", 
				        };
				RibbonTrace.At(2119);
				Initialisation.RibbonBuilder menuOwner = this;
				// Apart from the two tasks, this menu is the only RibbonDefinition control in this
				// file that is given an Id.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu menu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// Four entries in display order: Kaplan-Meier, Compare Survival Functions, the
				// labelled separator, and Proportional Hazards.
				menu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4230, 
						_4234, 
						_4238, 
						_4240
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) menu).Label = "Survival / Reliability";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) menu).SuperTip = _4244;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) menu).Image = "SurvivalReliability";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl) menu).Id = "Menu";
				menuOwner._4228 = menu;
				RibbonTrace.At(2120);
				Initialisation.RibbonBuilder boxOwner = this;
				// A single-item vertical box, the same shape as the Tasks box in Part421.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.LeftToRight;
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4228
				};
				boxOwner._4226 = box;
			}
			/// <summary>
			/// Builds the first controls of the survival analysis group: the Kaplan-Meier button in
			/// its own box, then the S(t) table button and its supertip. Part427 later boxes S(t)
			/// together with the Compare menu.
			/// </summary>
			internal void Part424()
			{
				RibbonTrace.At(2121);
				_4254 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Plot the Kaplan-Meier survival function.", 
				        };
				RibbonTrace.At(2122);
				Initialisation.RibbonBuilder kaplanMeierOwner = this;
				// Besides Action, this button sets Activate to SurvivalFunction, as do the S(t)
				// button and all four test buttons. The menu buttons from Part422 and Part423 set
				// no Activate.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton kaplanMeierButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "CreateKaplanMeierSurvivalFunction", 
				      	Activate = "SurvivalFunction", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) kaplanMeierButton).Label = "Kaplan-Meier";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) kaplanMeierButton).SuperTip = _4254;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) kaplanMeierButton).Image = "SurvivalReliability";
				kaplanMeierOwner._4252 = kaplanMeierButton;
				RibbonTrace.At(2123);
				// This box wraps only the Kaplan-Meier button. _4250 becomes the first item of the
				// survival group in Part428.
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.LeftToRight;
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4252
				};
				boxOwner._4250 = box;
				RibbonTrace.At(2124);
				_4260 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Show survival function table.", 
				        };
				RibbonTrace.At(2125);
				Initialisation.RibbonBuilder tableOwner = this;
				// Uses the short label S(t); the longer description is held in _4260.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton tableButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "CreateSurvivalFunctionTable", 
				      	Activate = "SurvivalFunction", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tableButton).Label = "S(t)";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tableButton).SuperTip = _4260;
				tableOwner._4258 = tableButton;
			}
			/// <summary>
			/// Creates supertips and buttons for the comparison tests. All four test buttons share
			/// Action CompareSurvivalFunctions and Activate SurvivalFunction, so Value is the only
			/// action field that tells them apart.
			/// </summary>
			internal void Part425()
			{
				RibbonTrace.At(2126);
				// The \r\n\r\n pairs insert line breaks between the parts of the supertip text,
				// and the other test supertips use the same layout.
				_4266 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Test if the survival functions are equal (uses equal weights).\r\n\r\nThe most popular test.", 
				        };
				RibbonTrace.At(2127);
				Initialisation.RibbonBuilder logRankOwner = this;
				// Value LogRank is the one field that separates this button's action data from the
				// other three test buttons.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton logRankButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "CompareSurvivalFunctions", 
				      	Value = "LogRank", 
				      	Activate = "SurvivalFunction", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) logRankButton).Label = "Log-rank";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) logRankButton).SuperTip = _4266;
				logRankOwner._4264 = logRankButton;
				RibbonTrace.At(2128);
				_4270 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Test if the survival functions are equal with more weight on differences between the survival functions at smaller values of time (higher weights on early death). \r\n\r\nThis test is appropriate when hazard functions vary in ways other than proportionally and when censoring patterns are similar across groups.", 
				        };
				RibbonTrace.At(2129);
				Initialisation.RibbonBuilder wilcoxonOwner = this;
				// Same Action and Activate as Log-rank; the Value is Wilcoxon.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton wilcoxonButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "CompareSurvivalFunctions", 
				      	Value = "Wilcoxon", 
				      	Activate = "SurvivalFunction", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) wilcoxonButton).Label = "Wilcoxon";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) wilcoxonButton).SuperTip = _4270;
				wilcoxonOwner._4268 = wilcoxonButton;
				RibbonTrace.At(2130);
				// Created here but read by the Tarone-Ware button in Part426, so Part425 must run
				// first.
				_4274 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Test if the survival functions are equal using weights equal to the sqrt(number at risk) rather than the number at risk used in Wilcoxon.\r\n\r\nLike the Wilcoxon test, it gives larger weights (although not as large) to earlier failure times. Although less susceptible to the censoring pattern in the data than Wilcoxon’s test, this could remain a problem if large differences in these patterns exist between groups.", 
				        };
			}
			/// <summary>
			/// Adds the last two test buttons and gathers all four into the Compare menu _4262. The
			/// menu order is Log-rank, Wilcoxon, Tarone-Ware, Fleming-Harrington.
			/// </summary>
			internal void Part426()
			{
				RibbonTrace.At(2131);
				Initialisation.RibbonBuilder taroneWareOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton taroneWareButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "CompareSurvivalFunctions", 
				      	Value = "TaroneWare", 
				      	Activate = "SurvivalFunction", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) taroneWareButton).Label = "Tarone-Ware";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) taroneWareButton).SuperTip = _4274;
				taroneWareOwner._4272 = taroneWareButton;
				RibbonTrace.At(2132);
				_4278 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Test if the survival functions are equal using weights kmp multiplied by (1-km)q. \r\n\r\nWhen p > q, the test weights earlier failures more than later ones. When p < q, the opposite is true, and more weight is given to later failures than to earlier ones. The Fleming–Harrington test reduces to the log-rank test when p = 1 and q = 0.", 
				        };
				RibbonTrace.At(2133);
				Initialisation.RibbonBuilder flemingHarringtonOwner = this;
				// The last of the four buttons that share one Action; its Value is
				// FlemingHarrington.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton flemingHarringtonButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "CompareSurvivalFunctions", 
				      	Value = "FlemingHarrington", 
				      	Activate = "SurvivalFunction", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) flemingHarringtonButton).Label = "Fleming-Harrington";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) flemingHarringtonButton).SuperTip = _4278;
				flemingHarringtonOwner._4276 = flemingHarringtonButton;
				RibbonTrace.At(2134);
				_4280 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Test if two or more suvival functions are equal.", 
				        };
				RibbonTrace.At(2135);
				Initialisation.RibbonBuilder compareOwner = this;
				// Unlike the Survival / Reliability menu in Part423, this menu gets no Image and
				// no Id.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu compareMenu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				compareMenu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4264, 
						_4268, 
						_4272, 
						_4276
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) compareMenu).Label = "Compare";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) compareMenu).SuperTip = _4280;
				compareOwner._4262 = compareMenu;
			}
			/// <summary>
			/// Places S(t) and Compare side by side in a box, then starts the survival Tasks menu
			/// parts: a separator, the removal button, another separator and the Reset supertip.
			/// Part428 completes the menu from these.
			/// </summary>
			internal void Part427()
			{
				RibbonTrace.At(2136);
				Initialisation.RibbonBuilder boxOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox box = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				// The only horizontal box in this file. Every other box holds a single item and is
				// vertical.
				box.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Horizontal;
				box.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.LeftToRight;
				box.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4258, 
						_4262
				};
				boxOwner._4256 = box;
				RibbonTrace.At(2137);
				_4282 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(2138);
				Initialisation.RibbonBuilder survivalFunctionOwner = this;
				// The survival Tasks menu has one removal button, compared with five on the
				// reference-interval side.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton survivalFunctionButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonStateButton) survivalFunctionButton).Action = "RemoveSurvivalFunctionTask";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) survivalFunctionButton).Label = "Survival Function";
				survivalFunctionOwner._4288 = survivalFunctionButton;
				RibbonTrace.At(2139);
				_4290 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(2140);
				// Same text as _4220 but a separate object, so each Reset button has its own
				// supertip instance.
				_4294 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Reset the analysis to the saved defaults.", 
				        };
			}
			/// <summary>
			/// Builds Reset, the Tasks menu, its box and the survival group. It reads _4288, _4290
			/// and _4294 from Part427, and _4250 and _4256 from earlier Parts.
			/// </summary>
			internal void Part428()
			{
				RibbonTrace.At(2141);
				Initialisation.RibbonBuilder resetOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton resetButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton()
				      {
				      	Action = "ResetDefaultTasks", 
				      };
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) resetButton).Label = "Reset";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) resetButton).SuperTip = _4294;
				resetOwner._4292 = resetButton;
				RibbonTrace.At(2142);
				_4296 = new IxmeRa.Stdlib.FormattedStringDefinition()
				        {
				        	StringOnly = "Remove plots, estimators and tests from the analysis.", 
				        };
				RibbonTrace.At(2143);
				Initialisation.RibbonBuilder tasksMenuOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu tasksMenu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				// Three entries: removal button, separator, Reset. This follows the same order as
				// the seven-entry menu in Part421.
				tasksMenu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4288, 
						_4290, 
						_4292
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tasksMenu).Label = "Tasks";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tasksMenu).SuperTip = _4296;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) tasksMenu).Image = "Tasks";
				tasksMenuOwner._4286 = tasksMenu;
				RibbonTrace.At(2144);
				Initialisation.RibbonBuilder tasksBoxOwner = this;
				// A single-item vertical box for the Tasks menu, mirroring _4202.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox tasksBox = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				tasksBox.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.Vertical;
				tasksBox.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.LeftToRight;
				tasksBox.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4286
				};
				tasksBoxOwner._4284 = tasksBox;
				RibbonTrace.At(2145);
				Initialisation.RibbonBuilder groupOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup group = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup();
				group.AutoScale = true;
				// Four entries: the Kaplan-Meier box, the S(t)/Compare box, a separator and the
				// Tasks box. This group also sets a Label, which the reference-interval group does
				// not.
				group.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4250, 
						_4256, 
						_4282, 
						_4284
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) group).Label = "Survival/Reliability";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl) group).Image = "SurvivalReliability";
				groupOwner._4248 = group;
			}
			/// <summary>
			/// Finishes the survival task and definition, then builds the worksheet-level
			/// definition holding twelve definitions. It then starts the expression chain that
			/// Part430 and Part431 extend.
			/// </summary>
			internal void Part429()
			{
				RibbonTrace.At(2146);
				Initialisation.RibbonBuilder taskOwner = this;
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonTask task = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonTask();
				task.Groups = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[] {
						_4248
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl) task).Id = "Task";
				taskOwner._4246 = task;
				RibbonTrace.At(2147);
				Initialisation.RibbonBuilder definitionOwner = this;
				// ContextType SurvivalReliabilityAnalysisController with Id SurvivalReliability.
				// Controls is the box _4226 from Part423, and Task is the task just built.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition definition = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition();
				definition.ContextType = typeof(SurvivalReliabilityAnalysisController);
				definition.Id = "SurvivalReliability";
				definition.Controls = _4226;
				definition.Task = _4246;
				definitionOwner._4224 = definition;
				RibbonTrace.At(2148);
				Initialisation.RibbonBuilder worksheetOwner = this;
				// Worksheet-level definition keyed by WorksheetState. It fills Tabs and
				// Definitions instead of Controls and Task.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition worksheetDefinition = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition();
				worksheetDefinition.ContextType = typeof(WorksheetState);
				// A single tab, _4, taken from a field set before Part419.
				worksheetDefinition.Tabs = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonTab[] {
						_4
				};
				// Twelve definitions. The last two are built in this file; the other ten come from
				// fields that must already be set, or the array holds nulls.
				worksheetDefinition.Definitions = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition[] {
						_402, 
						_1024, 
						_1430, 
						_1506, 
						_2100, 
						_2534, 
						_2896, 
						_3370, 
						_3684, 
						_3840, 
						_4086, 
						_4224
				};
				// The last RibbonDefinition built in this file; the remaining steps build
				// expressions and controls only.
				worksheetOwner._2 = worksheetDefinition;
				RibbonTrace.At(2149);
				// Root of the expression chain: every expression below passes _4306 as its first
				// argument. The cast gives the null argument the static type Expression.
				_4306 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) null, context);
				RibbonTrace.At(2150);
				// Reads _4314 off _4306. It becomes the left operand of the AND in Part430 and an
				// argument to the first button control in Part431.
				_4312 = new IxmeRa.Stdlib.PropertyExpression(_4306, _4314);
			}
			/// <summary>
			/// Combines expressions into _4303 = (_4312 AND _4317) OR _4322. Here _4322 reads _4329
			/// off _4325, and _4325 reads _4327 off _4306.
			/// </summary>
			internal void Part430()
			{
				RibbonTrace.At(2151);
				// Second property read off _4306, which becomes the right operand of the AND and
				// an argument to the second button control.
				_4317 = new IxmeRa.Stdlib.PropertyExpression(_4306, _4319);
				RibbonTrace.At(2152);
				// Worked case: if _4312 is true and _4317 is false, _4309 is false, and _4303 then
				// depends on _4322 alone.
				_4309 = new IxmeRa.Stdlib.BinaryOperatorExpression(_4306, IxmeRa.Stdlib.Expression.Operators.LogicalAnd, _4312, _4317);
				RibbonTrace.At(2153);
				// Kept in its own field rather than only inside _4322, because Part431 builds
				// three method expressions on _4325.
				_4325 = new IxmeRa.Stdlib.PropertyExpression(_4306, _4327);
				RibbonTrace.At(2154);
				_4322 = new IxmeRa.Stdlib.PropertyExpression(_4325, _4329);
				RibbonTrace.At(2155);
				// Outer OR: with _4309 false and _4322 true the result is true, and with both
				// false it is false.
				_4303 = new IxmeRa.Stdlib.BinaryOperatorExpression(_4306, IxmeRa.Stdlib.Expression.Operators.LogicalOr, _4309, _4322);
			}
			/// <summary>
			/// Builds method expressions on _4325 and two RibbonButtonControl objects with Ids 22
			/// and 23. It needs _4306, _4312, _4317 and _4325 from Part429 and Part430 to be set
			/// already.
			/// </summary>
			internal void Part431()
			{
				RibbonTrace.At(2156);
				_4336 = new IxmeRa.Stdlib.MethodExpression(_4325, _4338);
				RibbonTrace.At(2157);
				// Passes _10, the condition _4312 and the method expression _4336, with typed
				// nulls in the third and fifth places. Expression is set to the shared root _4306.
				_4333 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_10, _4312, (IxmeRa.Stdlib.Expression) null, _4336, (object) null) { Id = 22, Expression = _4306, };
				RibbonTrace.At(2158);
				_4343 = new IxmeRa.Stdlib.MethodExpression(_4325, _4345);
				RibbonTrace.At(2159);
				// Same shape as the control above, using _12, _4317 and _4343 with Id 23. The two
				// controls take the two operands of the AND in _4309 as their conditions.
				_4340 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_12, _4317, (IxmeRa.Stdlib.Expression) null, _4343, (object) null) { Id = 23, Expression = _4306, };
				RibbonTrace.At(2160);
				// Built the same way as _4336 and _4343, so it also needs _4325 to be set first.
				_4350 = new IxmeRa.Stdlib.MethodExpression(_4325, _4352);
			}
		}
	}
}
