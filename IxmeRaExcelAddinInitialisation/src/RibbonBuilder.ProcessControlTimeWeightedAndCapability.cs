/*
 * Builds ribbon controls for the Excel add-in. It finishes the attribute u button and adds the
 * time-weighted buttons, then assembles the Process Control menu, the Capability gallery and the
 * box that holds both. It then builds the Distribution menu with its Transform submenu, box and
 * group, and the first subgroup and individual-observation Shewhart buttons. Each PartNNN method
 * creates controls and stores them in fields of the shared RibbonBuilder instance, and later
 * methods build menus, galleries and boxes from fields that earlier ones filled. A tooltip text is
 * often created at the end of one method and attached at the start of the next (for example _1100
 * from Part108 goes onto the EWMA button in Part109), so the methods must run in ascending order.
 * Each step is preceded by a RibbonTrace.At call whose argument is one higher than the step
 * before, running from 541 to 600 here.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.Stdlib;
using IxmeRa.Core;
using IxmeRa.Services;
using IxmeRa.UI;
using IxmeRa.Analyses;
using IxmeRa.Analyses.ProcessControl.Tasks;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class RibbonBuilder
		{
			/// <summary>
			/// Completes the u chart button and opens the time-weighted section: a labelled
			/// separator, the UWMA button, and the EWMA tooltip text that Part109 attaches to its
			/// button.
			/// </summary>
			internal void Part108()
			{
				RibbonTrace.At(541);
				// SuperTip is assigned from whatever _1090 references at this moment, so that
				// field must already hold its text; assigning _1090 afterwards would not update
				// the button, and a null there leaves the button without a tooltip.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton uButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				uButton.Action = "ProcessControl.CreateAttributeShewhartPlot";
				// Value tells apart buttons that share an Action string; here it is "U", while
				// Activate "Control.ShewhartPlot" is the same string the subgroup Shewhart buttons
				// in Part116 to Part119 use, though their Action differs.
				uButton.Value = "U";
				uButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)uButton).Label = "u";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)uButton).SuperTip = this._1090;
				// Kept in a field so Part109 can put it into the Process Control menu's item list,
				// directly before the Time-Weighted separator.
				this._1088 = uButton;
				RibbonTrace.At(542);
				// Unlike the separators built in Part112 and Part118, this one carries a label,
				// which heads the UWMA, EWMA and CUSUM entries that follow it in the menu's item
				// order.
				this._1092 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator { Label = "Time-Weighted" };
				RibbonTrace.At(543);
				// The tooltip is created before the button that reads it; swapping these steps
				// would give the UWMA button a null SuperTip.
				this._1096 = new FormattedStringDefinition();
				this._1096.StringOnly = "Plot a uniformly weighted moving average control chart of the mean of subgroups or individual observations.";
				RibbonTrace.At(544);
				// UWMA and EWMA share Action "ProcessControl.CreateMovingAveragePlot" and Activate
				// "Control.MAPlot"; only Value ("Uniform" here, "Exponential" in Part109), label
				// and tooltip set them apart.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton uwmaButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				uwmaButton.Action = "ProcessControl.CreateMovingAveragePlot";
				uwmaButton.Value = "Uniform";
				uwmaButton.Activate = "Control.MAPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)uwmaButton).Label = "UWMA";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)uwmaButton).SuperTip = this._1096;
				this._1094 = uwmaButton;
				RibbonTrace.At(545);
				// This tooltip belongs to the EWMA button, which is built in Part109; this is one
				// of the links that force Part108 to run first.
				this._1100 = new FormattedStringDefinition();
				this._1100.StringOnly = "Plot an exponentially weighted moving average control chart of the mean of subgroups or individual observations.";
			}
			/// <summary>
			/// Finishes the EWMA and CUSUM buttons, then gathers twenty-two controls into the
			/// Process Control menu and stores it in _1028 for the box built in Part111.
			/// </summary>
			internal void Part109()
			{
				RibbonTrace.At(546);
				// SuperTip reads _1100, set at the end of Part108; if this method ran first the
				// EWMA button would get a null tooltip.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton ewmaButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				ewmaButton.Action = "ProcessControl.CreateMovingAveragePlot";
				ewmaButton.Value = "Exponential";
				ewmaButton.Activate = "Control.MAPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)ewmaButton).Label = "EWMA";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)ewmaButton).SuperTip = this._1100;
				this._1098 = ewmaButton;
				RibbonTrace.At(547);
				this._1104 = new FormattedStringDefinition();
				this._1104.StringOnly = "Plot a cumulative sum control chart of the mean of subgroups or individual observations.";
				RibbonTrace.At(548);
				// CUSUM sets no Value, unlike the two moving-average buttons, so its Action string
				// alone identifies it.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton cusumButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				cusumButton.Action = "ProcessControl.CreateCUSUMPlot";
				cusumButton.Activate = "Control.CUSUMPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)cusumButton).Label = "CUSUM";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)cusumButton).SuperTip = this._1104;
				this._1102 = cusumButton;
				RibbonTrace.At(549);
				// This text is the tooltip of the whole Process Control menu, not of a button.
				this._1106 = new FormattedStringDefinition();
				this._1106.StringOnly = "Plot a quality characteristic to determine if a process is in a state of statistical control.";
				RibbonTrace.At(550);
				// The Items array copies the references the twenty-two fields hold right now, in
				// the order listed, so _1030 through _1084 must already be assigned; a null field
				// becomes a null entry, and a later reassignment of a field will not reach the
				// menu. The list ends with u, the Time-Weighted separator, UWMA, EWMA and CUSUM
				// from Part108 and this method.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu processControlMenu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				processControlMenu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
				{
					this._1030,
					this._1032,
					this._1036,
					this._1040,
					this._1044,
					this._1048,
					this._1052,
					this._1054,
					this._1058,
					this._1062,
					this._1066,
					this._1068,
					this._1072,
					this._1074,
					this._1078,
					this._1082,
					this._1084,
					this._1088,
					this._1092,
					this._1094,
					this._1098,
					this._1102
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)processControlMenu).Label = "Process\u00A0Control";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)processControlMenu).SuperTip = this._1106;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)processControlMenu).Image = "ControlChart";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl)processControlMenu).Id = "Menu";
				this._1028 = processControlMenu;
			}
			/// <summary>
			/// Builds the two Capability gallery items and the item collection that Part111 wraps
			/// in a gallery; nothing is shown to the user until that gallery is built.
			/// </summary>
			internal void Part110()
			{
				RibbonTrace.At(551);
				this._1114 = new FormattedStringDefinition();
				this._1114.StringOnly = "Plot a histogram, univariate plot, and capability indices.";
				RibbonTrace.At(552);
				// Gallery item Values come from ProcessVariableAnalysis.CapabilityGalleryIds
				// constants rather than string literals like the button Values; the labels "3up"
				// and "6up" are display text, separate from those Values.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem twoSidedItem = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonItems.RibbonItem)twoSidedItem).Value = ProcessVariableAnalysis.CapabilityGalleryIds.TwoSided;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)twoSidedItem).Label = "3up";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)twoSidedItem).SuperTip = this._1114;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)twoSidedItem).Image = "Capability1";
				this._1112 = twoSidedItem;
				RibbonTrace.At(553);
				this._1118 = new FormattedStringDefinition();
				this._1118.StringOnly = "Plot a histogram, univariate plot, normal probability plot, control charts and capability indices.";
				RibbonTrace.At(554);
				// Same pattern as the two-sided item: tooltip _1118 is created first and read at
				// assignment, then the item is kept in _1116 for the collection below.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem oneOfEachItem = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem();
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonItems.RibbonItem)oneOfEachItem).Value = ProcessVariableAnalysis.CapabilityGalleryIds.OneOfEach;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)oneOfEachItem).Label = "6up";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)oneOfEachItem).SuperTip = this._1118;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)oneOfEachItem).Image = "Capability3";
				this._1116 = oneOfEachItem;
				RibbonTrace.At(555);
				// The collection is a separate object from the gallery: Part111 assigns it to the
				// gallery's Items, so _1110 must be filled here before that method runs.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems capabilityItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems();
				capabilityItems.Columns = 3;
				capabilityItems.Rows = 0;
				capabilityItems.ItemHeight = 241;
				capabilityItems.ItemWidth = 128;
				capabilityItems.GalleryItemStyle = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.GalleryItemStyles.Text;
				capabilityItems.Activate = "Capability";
				// GalleryItems holds _1112 and then _1116, so the 3up item is listed before 6up;
				// both were assigned earlier in this method.
				capabilityItems.GalleryItems = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery.RibbonGalleryItems.RibbonGalleryItem[]
				{
					this._1112,
					this._1116
				};
				this._1110 = capabilityItems;
			}
			/// <summary>
			/// Wraps the capability items in a gallery, places the Process Control menu and that
			/// gallery into one box, and starts the Distribution section with the histogram button.
			/// </summary>
			internal void Part111()
			{
				RibbonTrace.At(556);
				this._1120 = new FormattedStringDefinition();
				this._1120.StringOnly = "Determine the ability of a process to meet specifications.";
				RibbonTrace.At(557);
				// Items reads _1110 from Part110; the gallery's Id "CapabilityMenu" differs from
				// the Process Control menu's Id "Menu".
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery capabilityGallery = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGallery();
				capabilityGallery.Items = this._1110;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)capabilityGallery).Label = "Capability";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)capabilityGallery).SuperTip = this._1120;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)capabilityGallery).Image = "Capability";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl)capabilityGallery).Id = "CapabilityMenu";
				this._1108 = capabilityGallery;
				RibbonTrace.At(558);
				// The box holds _1028 from Part109 and _1108 from just above, in that order, with
				// style HorizontalItemsAllLarge and layout Box; it is kept in _1026.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox processControlBox = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				processControlBox.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.HorizontalItemsAllLarge;
				processControlBox.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Box;
				processControlBox.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
				{
					this._1028,
					this._1108
				};
				this._1026 = processControlBox;
				RibbonTrace.At(559);
				this._1132 = new FormattedStringDefinition();
				this._1132.StringOnly = "Plot the frequency distribution to visualize the mean, variability, and shape of the distribution.";
				RibbonTrace.At(560);
				// Histogram, univariate and normal buttons set no Value: each has its own Action
				// string. Histogram and univariate share Activate "Distribution", while normal
				// uses "Normality". The histogram button is kept in _1130 for the Distribution
				// menu in Part116.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton histogramButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				histogramButton.Action = "CreateHistogram";
				histogramButton.Activate = "Distribution";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)histogramButton).Label = "Histogram";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)histogramButton).SuperTip = this._1132;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)histogramButton).Image = "Histogram";
				this._1130 = histogramButton;
			}
			/// <summary>
			/// Builds the univariate and normal buttons and a plain separator, all three of which
			/// are picked up by the Distribution menu in Part116.
			/// </summary>
			internal void Part112()
			{
				RibbonTrace.At(561);
				this._1136 = new FormattedStringDefinition();
				this._1136.StringOnly = "Plot the observed values and important features such as the mean, standard deviation, median, quartiles, minimum, and maximum.";
				RibbonTrace.At(562);
				// Like the histogram button, this one has an Image name as well as a label; the
				// time-weighted and Shewhart buttons in this file set no Image.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton univariateButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				univariateButton.Action = "CreateUnivariatePlot";
				univariateButton.Activate = "Distribution";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)univariateButton).Label = "Univariate";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)univariateButton).SuperTip = this._1136;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)univariateButton).Image = "UnivariatePlot";
				this._1134 = univariateButton;
				RibbonTrace.At(563);
				this._1140 = new FormattedStringDefinition();
				this._1140.StringOnly = "Plot the observed values against the theoretical normal distribution to visualize the extent to which the variable is normally distributed. ";
				RibbonTrace.At(564);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton normalButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				normalButton.Action = "TestNormality";
				normalButton.Activate = "Normality";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)normalButton).Label = "Normal";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)normalButton).SuperTip = this._1140;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)normalButton).Image = "NormalPlot";
				this._1138 = normalButton;
				RibbonTrace.At(565);
				// Separator without a label; in Part116 it sits between the normal button and the
				// Transform submenu.
				this._1142 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
			}
			/// <summary>
			/// Starts the Transform submenu with the None and Reciprocal buttons, and prepares the
			/// logarithm tooltip that Part114 attaches.
			/// </summary>
			internal void Part113()
			{
				RibbonTrace.At(566);
				this._1148 = new FormattedStringDefinition();
				this._1148.StringOnly = "No transformation.";
				RibbonTrace.At(567);
				// Every transform button here and in Part114 and Part115 uses Action
				// "CreateTransform" and Activate "Transform"; Value names the transform: None,
				// Reciprocal, Log, Cubert, Sqrt, Power.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton noneButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				noneButton.Action = "CreateTransform";
				noneButton.Value = "None";
				noneButton.Activate = "Transform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)noneButton).Label = "None";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)noneButton).SuperTip = this._1148;
				this._1146 = noneButton;
				RibbonTrace.At(568);
				// Transform tooltips use \r\n\r\n to put a blank line between the description and
				// the note on which values the transform cannot take.
				this._1152 = new FormattedStringDefinition();
				this._1152.StringOnly = "Transform x to 1/x, a very strong transformation with a drastic effect on distribution shape. Note that the reciprocal reverses order among values of the same sign (largest becomes smallest).\r\n\r\nIt cannot be applied to zero values, and although it can be applied to negative values it is not useful unless all values are the same sign.";
				RibbonTrace.At(569);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton reciprocalButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				reciprocalButton.Action = "CreateTransform";
				reciprocalButton.Value = "Reciprocal";
				reciprocalButton.Activate = "Transform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)reciprocalButton).Label = "Reciprocal";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)reciprocalButton).SuperTip = this._1152;
				this._1150 = reciprocalButton;
				RibbonTrace.At(570);
				// Built here but attached to the logarithm button at the start of Part114, so
				// Part113 must run before it.
				this._1156 = new FormattedStringDefinition();
				this._1156.StringOnly = "Transform x to log base of x, a strong transformation with a major effect on distribution shape used for reducing right skewness. One unit on a logarithmic scale means a multiplication by the base of logarithm being used.\r\n\r\nIt cannot be applied to zero or negative values.";
			}
			/// <summary>
			/// Adds the logarithm, cube root and square root transform buttons, each with its
			/// tooltip built just before it, except the logarithm tooltip, which comes from
			/// Part113.
			/// </summary>
			internal void Part114()
			{
				RibbonTrace.At(571);
				// Value "Log" is not the label "Logarithm"; code reading Value sees "Log", so
				// renaming the label leaves it unchanged, and the same holds for "Cubert" and
				// "Sqrt" below.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton logButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				logButton.Action = "CreateTransform";
				logButton.Value = "Log";
				logButton.Activate = "Transform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)logButton).Label = "Logarithm";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)logButton).SuperTip = this._1156;
				this._1154 = logButton;
				RibbonTrace.At(572);
				this._1160 = new FormattedStringDefinition();
				this._1160.StringOnly = "Transform x to x^(1/3), a fairly strong transformation with a substantial effect on distribution shape (although it is weaker than the logarithm) used for reducing right skewness.";
				RibbonTrace.At(573);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton cubeRootButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				cubeRootButton.Action = "CreateTransform";
				cubeRootButton.Value = "Cubert";
				cubeRootButton.Activate = "Transform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)cubeRootButton).Label = "Cube root";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)cubeRootButton).SuperTip = this._1160;
				this._1158 = cubeRootButton;
				RibbonTrace.At(574);
				this._1164 = new FormattedStringDefinition();
				this._1164.StringOnly = "Transform x to x^(1/2) = sqrt(x), a transformation with a moderate effect on distribution shape (it is weaker than the logarithm and the cube root) used for reducing right skewness.\r\n\r\nIt cannot be applied to negative values.";
				RibbonTrace.At(575);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton sqrtButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				sqrtButton.Action = "CreateTransform";
				sqrtButton.Value = "Sqrt";
				sqrtButton.Activate = "Transform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)sqrtButton).Label = "Square root";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)sqrtButton).SuperTip = this._1164;
				this._1162 = sqrtButton;
			}
			/// <summary>
			/// Adds the Box-Cox power button, gathers the six transform buttons into the Transform
			/// menu, and prepares the Distribution menu's tooltip for Part116.
			/// </summary>
			internal void Part115()
			{
				RibbonTrace.At(576);
				this._1168 = new FormattedStringDefinition();
				this._1168.StringOnly = "Transform x to x^lambda, a family of power transformations used for reducing left or right skewness with the effect on distribution shape dependent on the lambda parameter.\r\n\r\nIt cannot be applied to zero or negative values.";
				RibbonTrace.At(577);
				// Value "Power" is independent of the longer label "Box-Cox power function".
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton powerButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				powerButton.Action = "CreateTransform";
				powerButton.Value = "Power";
				powerButton.Activate = "Transform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)powerButton).Label = "Box-Cox power function";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)powerButton).SuperTip = this._1168;
				this._1166 = powerButton;
				RibbonTrace.At(578);
				this._1170 = new FormattedStringDefinition();
				this._1170.StringOnly = "Transform the reference distribution.";
				RibbonTrace.At(579);
				// Items copies _1146, _1150, _1154, _1158, _1162 and _1166 in that order (None,
				// Reciprocal, Logarithm, Cube root, Square root, Box-Cox); they are set in Part113
				// through this method, so those must have run first.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu transformMenu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				transformMenu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
				{
					this._1146,
					this._1150,
					this._1154,
					this._1158,
					this._1162,
					this._1166
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)transformMenu).Label = "Transform";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)transformMenu).SuperTip = this._1170;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)transformMenu).Image = "Transform";
				// The Transform menu is kept in _1144 and becomes the last item of the
				// Distribution menu, so it appears as a submenu nested there.
				this._1144 = transformMenu;
				RibbonTrace.At(580);
				// Tooltip for the Distribution menu, read at the start of Part116.
				this._1172 = new FormattedStringDefinition();
				this._1172.StringOnly = "Plot the distribution of the data.";
			}
			/// <summary>
			/// Assembles the Distribution menu, its box and its group, then starts the subgroup
			/// Shewhart buttons with Xbar-R.
			/// </summary>
			internal void Part116()
			{
				RibbonTrace.At(581);
				// Unlike the Process Control menu, this menu has its own Action "PlotDistribution"
				// and Activate "Distribution", the same Activate string as the histogram and
				// univariate buttons; no Id is set on it.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu distributionMenu = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu();
				distributionMenu.Action = "PlotDistribution";
				distributionMenu.Activate = "Distribution";
				// Items are histogram, univariate, normal, separator and the Transform submenu,
				// read from fields set in Part111 through Part115.
				distributionMenu.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
				{
					this._1130,
					this._1134,
					this._1138,
					this._1142,
					this._1144
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)distributionMenu).Label = "Distribution";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)distributionMenu).SuperTip = this._1172;
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)distributionMenu).Image = "Distribution";
				this._1128 = distributionMenu;
				RibbonTrace.At(582);
				// Box with the Distribution menu as its single item, using the same style and
				// layout as the Process Control box in Part111.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox distributionBox = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox();
				distributionBox.Style = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.BoxStyles.HorizontalItemsAllLarge;
				distributionBox.Layout = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox.Layouts.Box;
				distributionBox.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
				{
					this._1128
				};
				this._1126 = distributionBox;
				RibbonTrace.At(583);
				// Group _1124 holds box _1126, which holds menu _1128, which holds the buttons and
				// submenu; AutoScale is true, and the group reuses the image name "Distribution".
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup distributionGroup = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup();
				distributionGroup.AutoScale = true;
				distributionGroup.Items = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl[]
				{
					this._1126
				};
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)distributionGroup).Image = "Distribution";
				this._1124 = distributionGroup;
				RibbonTrace.At(584);
				this._1182 = new FormattedStringDefinition();
				this._1182.StringOnly = "Plot Shewhart control charts of the mean and range of rational subgroups.";
				RibbonTrace.At(585);
				// Subgroup and individual Shewhart buttons from here through Part119 share Action
				// "CreateShewhartPlot" and Activate "Control.ShewhartPlot"; only Value (Xbar_R,
				// Xbar_S, Xbar, R, S, I_MR, I, MR), label and tooltip differ.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton xbarRButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				xbarRButton.Action = "CreateShewhartPlot";
				xbarRButton.Value = "Xbar_R";
				xbarRButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)xbarRButton).Label = "Xbar-R";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)xbarRButton).SuperTip = this._1182;
				this._1180 = xbarRButton;
			}
			/// <summary>
			/// Adds the Xbar-S and Xbar buttons and the range chart tooltip that Part118 attaches
			/// to the R button.
			/// </summary>
			internal void Part117()
			{
				RibbonTrace.At(586);
				this._1186 = new FormattedStringDefinition();
				this._1186.StringOnly = "Plot Shewhart control charts of the mean and standard deviation of rational subgroups.";
				RibbonTrace.At(587);
				// Tooltip _1186 was created just above; the button is kept in _1184.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton xbarSButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				xbarSButton.Action = "CreateShewhartPlot";
				xbarSButton.Value = "Xbar_S";
				xbarSButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)xbarSButton).Label = "Xbar-S";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)xbarSButton).SuperTip = this._1186;
				this._1184 = xbarSButton;
				RibbonTrace.At(588);
				this._1190 = new FormattedStringDefinition();
				this._1190.StringOnly = "Plot a Shewhart control chart of the mean of rational subgroups.";
				RibbonTrace.At(589);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton xbarButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				xbarButton.Action = "CreateShewhartPlot";
				xbarButton.Value = "Xbar";
				xbarButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)xbarButton).Label = "Xbar";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)xbarButton).SuperTip = this._1190;
				this._1188 = xbarButton;
				RibbonTrace.At(590);
				// Built here and read by the R button at the start of Part118, which is another
				// link fixing the method order.
				this._1194 = new FormattedStringDefinition();
				this._1194.StringOnly = "Plot a Shewhart control chart of the range of rational subgroups.";
			}
			/// <summary>
			/// Adds the R and S buttons, a plain separator, and the I-MR tooltip that Part119 uses.
			/// </summary>
			internal void Part118()
			{
				RibbonTrace.At(591);
				// rButton reads _1194 from Part117; Value "R" and label "R" happen to match here.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton rButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				rButton.Action = "CreateShewhartPlot";
				rButton.Value = "R";
				rButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)rButton).Label = "R";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)rButton).SuperTip = this._1194;
				this._1192 = rButton;
				RibbonTrace.At(592);
				this._1198 = new FormattedStringDefinition();
				this._1198.StringOnly = "Plot a Shewhart control chart of the standard deviation of rational subgroups.";
				RibbonTrace.At(593);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton sButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				sButton.Action = "CreateShewhartPlot";
				sButton.Value = "S";
				sButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)sButton).Label = "S";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)sButton).SuperTip = this._1198;
				this._1196 = sButton;
				RibbonTrace.At(594);
				// Plain separator kept in _1200, created between the subgroup chart buttons
				// (Xbar-R through S) and the individual-observation buttons built next.
				this._1200 = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator();
				RibbonTrace.At(595);
				// Tooltip for the I-MR button, read at the start of Part119.
				this._1204 = new FormattedStringDefinition();
				this._1204.StringOnly = "Plot Shewhart control charts of the individual observations and moving range of consecutive observations.";
			}
			internal void Part119()
			{
				RibbonTrace.At(596);
				// Value uses an underscore ("I_MR") where the label uses a hyphen ("I-MR"), as
				// with Xbar_R and Xbar_S, so the two strings are not interchangeable.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton individualMovingRangeButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				individualMovingRangeButton.Action = "CreateShewhartPlot";
				individualMovingRangeButton.Value = "I_MR";
				individualMovingRangeButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)individualMovingRangeButton).Label = "I-MR";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)individualMovingRangeButton).SuperTip = this._1204;
				this._1202 = individualMovingRangeButton;
				RibbonTrace.At(597);
				this._1208 = new FormattedStringDefinition();
				this._1208.StringOnly = "Plot a Shewhart control chart of the individual observations.";
				RibbonTrace.At(598);
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton individualButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				individualButton.Action = "CreateShewhartPlot";
				individualButton.Value = "I";
				individualButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)individualButton).Label = "I";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)individualButton).SuperTip = this._1208;
				this._1206 = individualButton;
				RibbonTrace.At(599);
				this._1212 = new FormattedStringDefinition();
				this._1212.StringOnly = "Plot a Shewhart control chart of the moving range of consecutive observations.";
				RibbonTrace.At(600);
				// MR is the final step in this file, traced as 600; its button is stored in _1210.
				IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton movingRangeButton = new IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton();
				movingRangeButton.Action = "CreateShewhartPlot";
				movingRangeButton.Value = "MR";
				movingRangeButton.Activate = "Control.ShewhartPlot";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)movingRangeButton).Label = "MR";
				((IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonInteractiveControl)movingRangeButton).SuperTip = this._1212;
				this._1210 = movingRangeButton;
			}
		}
	}
}
