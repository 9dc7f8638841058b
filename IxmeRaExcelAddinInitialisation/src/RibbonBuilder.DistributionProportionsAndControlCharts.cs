/*
 * Builds the tail of the Distribution ribbon definition and the start of the control-chart
 * controls as a chain of object initializers stored in RibbonBuilder fields. The Part methods
 * build in ascending order: FormattedStringDefinition tooltips first, then the buttons that take
 * them as SuperTip, then the menus and boxes that gather those buttons, and last the group, task
 * and RibbonDefinition that gather the boxes. Many values cross method boundaries through fields,
 * so a field set at the end of one Part is read at the start of the next, and the Parts must run
 * in order. A RibbonTrace.At call comes before each step, with a number one higher than the one
 * before.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Imaging;

using IxmeRa.Analyses;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;

namespace IxmeRa.ExcelAddin.Initialisation
{
public partial class Initialisation : Addin.IInitialisation
{
	private sealed partial class RibbonBuilder
	{
		/// <summary>
		/// Part95 creates the Frequencies button in its own single-column box, then a plain
		/// separator and the tooltip for the Proportion button. _964 is assigned before _962
		/// because the initializer reads the field's current value, so assigning the tip afterwards
		/// would leave the button with whatever the field held before.
		/// </summary>
		internal void Part95()
		{
			// Trace numbers continue across methods; this method uses 476 through 480 and Part96
			// starts at 481.
			RibbonTrace.At(476);
			this._964 = new FormattedStringDefinition
			{
				StringOnly = "Show the frequency distribution - frequencies, relative frequencies, cumulative frequencies."
			};
			RibbonTrace.At(477);
			// Unlike the estimate and test buttons, this one sets no Value, so Action alone
			// identifies what it requests.
			this._962 = new RibbonDefinition.RibbonButton
			{
				Action = "CreateFrequenciesTable",
				Activate = "Frequencies.Frequencies",
				Label = "Frequencies",
				SuperTip = this._964
			};
			RibbonTrace.At(478);
			// A single control in a LargeLabeled, single-column box; Part101 places this box
			// second in the Distribution group.
			this._960 = new RibbonDefinition.RibbonBox
			{
				Style = RibbonDefinition.RibbonBox.BoxStyles.LargeLabeled,
				Layout = RibbonDefinition.RibbonBox.Layouts.SingleColumn,
				Items = new RibbonDefinition.RibbonControl[]
				{
					this._962
				}
			};
			RibbonTrace.At(479);
			// In Part101's group this unlabelled separator sits between the Frequencies box _960
			// and the estimate/test box _968.
			this._966 = new RibbonDefinition.RibbonSeparator();
			RibbonTrace.At(480);
			// _974 is created here but read in Part96, so Part95 must run before Part96.
			this._974 = new FormattedStringDefinition
			{
				StringOnly = "Estimate the proportion of occurrences of the outcome of interest."
			};
		}
		/// <summary>
		/// Part96 builds the Proportion and Odds buttons. They share Action
		/// "CreateParameterEstimate" and Activate "Proportions" and differ only in Value, so Value
		/// is what tells the two estimates apart. Both go into the "Estimate Parameter" menu _970.
		/// </summary>
		internal void Part96()
		{
			RibbonTrace.At(481);
			this._972 = new RibbonDefinition.RibbonButton
			{
				Action = "CreateParameterEstimate",
				Value = "Proportion",
				Activate = "Proportions",
				Label = "Proportion",
				SuperTip = this._974
			};
			RibbonTrace.At(482);
			this._978 = new FormattedStringDefinition
			{
				StringOnly = "Estimate the odds of the outcome of interest occurring."
			};
			RibbonTrace.At(483);
			this._976 = new RibbonDefinition.RibbonButton
			{
				Action = "CreateParameterEstimate",
				Value = "Odds",
				Activate = "Proportions",
				Label = "Odds",
				SuperTip = this._978
			};
			RibbonTrace.At(484);
			this._980 = new FormattedStringDefinition
			{
				StringOnly = "Estimate a parameter of the population the sample represents."
			};
			RibbonTrace.At(485);
			// Items order is display order, so Proportion appears above Odds; Image is given as a
			// name string.
			this._970 = new RibbonDefinition.RibbonMenu
			{
				Items = new RibbonDefinition.RibbonControl[]
				{
					this._972,
					this._976
				},
				Label = "Estimate Parameter",
				SuperTip = this._980,
				Image = "Estimator"
			};
		}
		/// <summary>
		/// Part97 builds the Binomial heading and the two one-proportion tests. Every button in the
		/// Test Proportions menu uses Action "CreateProportionsTest", and Value selects the method,
		/// for example "Binomial" for the exact test and "ScoreZ" for the score test.
		/// </summary>
		internal void Part97()
		{
			RibbonTrace.At(486);
			// A labelled separator acts as a heading inside the menu; its position in _982's Items
			// puts it directly above _986 and _990.
			this._984 = new RibbonDefinition.RibbonSeparator
			{
				Label = "Binomial"
			};
			RibbonTrace.At(487);
			this._988 = new FormattedStringDefinition
			{
				StringOnly = "Test if the proportion of the outcome of interest is equal to a hypothesized value. \u00A0\r\n\r\nUses the binomial distribution and computes an exact p-value. The test is conservative, that is, the type I error is guaranteed to be less than or equal to the desired significance level. Recommended for small sample sizes or sparse data."
			};
			RibbonTrace.At(488);
			this._986 = new RibbonDefinition.RibbonButton
			{
				Action = "CreateProportionsTest",
				Value = "Binomial",
				Activate = "Proportions",
				Label = "Binomial Exact",
				SuperTip = this._988
			};
			RibbonTrace.At(489);
			this._992 = new FormattedStringDefinition
			{
				StringOnly = "Test if the proportion of the outcome of interest is equal to a hypothesized value.\r\n\r\nUses the score statistic and computes an asymptotic p-value. Equivalent to Pearson’s X² test. Recommended for general use."
			};
			RibbonTrace.At(490);
			this._990 = new RibbonDefinition.RibbonButton
			{
				Action = "CreateProportionsTest",
				Value = "ScoreZ",
				Activate = "Proportions",
				Label = "Score Z",
				SuperTip = this._992
			};
		}
		/// <summary>
		/// Part98 builds the Multinomial heading and two tests with Values "ScoreX2" and
		/// "LikelihoodRatioX2". Labels and Values differ (for example "Pearson's X²" against
		/// "ScoreX2"), so anything matching on the request must use the Value strings, not the
		/// labels.
		/// </summary>
		internal void Part98()
		{
			RibbonTrace.At(491);
			this._994 = new RibbonDefinition.RibbonSeparator
			{
				Label = "Multinomial"
			};
			RibbonTrace.At(492);
			this._998 = new FormattedStringDefinition
			{
				StringOnly = "Test if the proportions are equal to the hypothesized values.\r\n\r\nUses the score statistic and computes an asymptotic p-value."
			};
			RibbonTrace.At(493);
			this._996 = new RibbonDefinition.RibbonButton
			{
				Action = "CreateProportionsTest",
				Value = "ScoreX2",
				Activate = "Proportions",
				Label = "Pearson's X²",
				SuperTip = this._998
			};
			RibbonTrace.At(494);
			this._1002 = new FormattedStringDefinition
			{
				StringOnly = "Test if the proportions are equal to the hypothesized values. \u00A0\r\n\r\nUses the likelihood ratio statistic and computes an asymptotic p-value.\r\n\r\nPearson's X² usually converges to the chi-squared distribution more quickly than G²."
			};
			RibbonTrace.At(495);
			this._1000 = new RibbonDefinition.RibbonButton
			{
				Action = "CreateProportionsTest",
				Value = "LikelihoodRatioX2",
				Activate = "Proportions",
				Label = "Likelihood Ratio G²",
				SuperTip = this._1002
			};
		}
		/// <summary>
		/// Part99 assembles the Test Proportions menu from six fields set in Part97 and Part98, so
		/// both of those must have run first. It then boxes the two menus and begins the Tasks menu
		/// contents.
		/// </summary>
		internal void Part99()
		{
			RibbonTrace.At(496);
			this._1004 = new FormattedStringDefinition
			{
				StringOnly = "Test if the proportions in the population the sample represents are equal to the hypothesized values."
			};
			RibbonTrace.At(497);
			// The Items order gives the menu layout: Binomial heading, Binomial Exact, Score Z,
			// Multinomial heading, Pearson's X², Likelihood Ratio G².
			this._982 = new RibbonDefinition.RibbonMenu
			{
				Items = new RibbonDefinition.RibbonControl[]
				{
					this._984,
					this._986,
					this._990,
					this._994,
					this._996,
					this._1000
				},
				Label = "Test Proportions",
				SuperTip = this._1004,
				Image = "TestProportions"
			};
			RibbonTrace.At(498);
			// This box stacks Estimate Parameter above Test Proportions in one column.
			this._968 = new RibbonDefinition.RibbonBox
			{
				Style = RibbonDefinition.RibbonBox.BoxStyles.LargeLabeled,
				Layout = RibbonDefinition.RibbonBox.Layouts.SingleColumn,
				Items = new RibbonDefinition.RibbonControl[]
				{
					this._970,
					this._982
				}
			};
			RibbonTrace.At(499);
			this._1006 = new RibbonDefinition.RibbonSeparator();
			RibbonTrace.At(500);
			// Press buttons in the Tasks menu carry only an Action and a Label, with no Value or
			// tooltip; the label matches the Frequencies button above.
			this._1012 = new RibbonDefinition.RibbonPressButton
			{
				Action = "RemoveFrequenciesTask",
				Label = "Frequencies"
			};
		}
		/// <summary>
		/// Part100 supplies the rest of the Tasks menu: the second removal press button, a
		/// separator, the Reset button with its tip, and the menu tooltip _1022 that Part101 reads.
		/// </summary>
		internal void Part100()
		{
			RibbonTrace.At(501);
			this._1014 = new RibbonDefinition.RibbonPressButton
			{
				Action = "RemoveProportionsTask",
				Label = "Proportions / Odds"
			};
			RibbonTrace.At(502);
			this._1016 = new RibbonDefinition.RibbonSeparator();
			RibbonTrace.At(503);
			this._1020 = new FormattedStringDefinition
			{
				StringOnly = "Reset the analysis to the saved defaults."
			};
			RibbonTrace.At(504);
			this._1018 = new RibbonDefinition.RibbonButton
			{
				Action = "ResetDefaultTasks",
				Label = "Reset",
				SuperTip = this._1020
			};
			RibbonTrace.At(505);
			this._1022 = new FormattedStringDefinition
			{
				StringOnly = "Remove plots, estimators and tests from the analysis."
			};
		}
		/// <summary>
		/// Part101 closes the Distribution ribbon by building the Tasks menu, its box, the group,
		/// the task and the RibbonDefinition. It reads _926, _670 and _404, which none of these
		/// methods assign, so those fields must be set before this call or the arrays and Controls
		/// would hold null.
		/// </summary>
		internal void Part101()
		{
			RibbonTrace.At(506);
			this._1010 = new RibbonDefinition.RibbonMenu
			{
				Items = new RibbonDefinition.RibbonControl[]
				{
					this._1012,
					this._1014,
					this._1016,
					this._1018
				},
				Label = "Tasks",
				SuperTip = this._1022,
				Image = "Tasks"
			};
			RibbonTrace.At(507);
			// LargeControlsLabelsOnTheRight sets this box apart from the LargeLabeled style of
			// _960 and _968.
			this._1008 = new RibbonDefinition.RibbonBox
			{
				Style = RibbonDefinition.RibbonBox.BoxStyles.LargeControlsLabelsOnTheRight,
				Layout = RibbonDefinition.RibbonBox.Layouts.SingleColumn,
				Items = new RibbonDefinition.RibbonControl[]
				{
					this._1010
				}
			};
			RibbonTrace.At(508);
			// The group's order is _926, the Frequencies box, a separator, the estimate/test box,
			// a separator, then the Tasks box.
			this._924 = new RibbonDefinition.RibbonGroup
			{
				AutoScale = true,
				Items = new RibbonDefinition.RibbonControl[]
				{
					this._926,
					this._960,
					this._966,
					this._968,
					this._1006,
					this._1008
				},
				Image = "Distribution"
			};
			RibbonTrace.At(509);
			// The task lists _670 ahead of the group _924 and uses the Id "Task".
			this._668 = new RibbonDefinition.RibbonTask
			{
				Label = "Distribution",
				Groups = new RibbonDefinition.RibbonControl[]
				{
					this._670,
					this._924
				},
				Id = "Task"
			};
			RibbonTrace.At(510);
			// ContextType ties this definition to DistributionAnalysisController by type, and Id
			// "Distribution" names it. It is the last object in the Distribution chain; Part102
			// then starts the separate control-chart controls.
			this._402 = new RibbonDefinition
			{
				ContextType = typeof(DistributionAnalysisController),
				Id = "Distribution",
				Controls = this._404,
				Task = this._668
			};
		}
		/// <summary>
		/// Part102 begins the process-control controls with a "Variable" heading and the two paired
		/// Shewhart charts. Each variable-chart button uses Action
		/// "ProcessControl.CreateShewhartPlot" and Activate "Control.ShewhartPlot", and Value picks
		/// the chart: "Xbar_R" pairs mean with range, "Xbar_S" pairs mean with standard deviation.
		/// </summary>
		internal void Part102()
		{
			RibbonTrace.At(511);
			this._1030 = new RibbonDefinition.RibbonSeparator
			{
				Label = "Variable"
			};
			RibbonTrace.At(512);
			this._1034 = new FormattedStringDefinition
			{
				StringOnly = "Plot Shewhart control charts of the mean and range of rational subgroups."
			};
			RibbonTrace.At(513);
			this._1032 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "Xbar_R",
				Activate = "Control.ShewhartPlot",
				Label = "Xbar-R",
				SuperTip = this._1034
			};
			RibbonTrace.At(514);
			this._1038 = new FormattedStringDefinition
			{
				StringOnly = "Plot Shewhart control charts of the mean and standard deviation of rational subgroups."
			};
			RibbonTrace.At(515);
			this._1036 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "Xbar_S",
				Activate = "Control.ShewhartPlot",
				Label = "Xbar-S",
				SuperTip = this._1038
			};
		}
		/// <summary>
		/// Part103 builds the single Xbar and R charts, plus the tip _1050 that the S button reads
		/// in Part104.
		/// </summary>
		internal void Part103()
		{
			RibbonTrace.At(516);
			this._1042 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the mean of rational subgroups."
			};
			RibbonTrace.At(517);
			this._1040 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "Xbar",
				Activate = "Control.ShewhartPlot",
				Label = "Xbar",
				SuperTip = this._1042
			};
			RibbonTrace.At(518);
			this._1046 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the range of rational subgroups."
			};
			RibbonTrace.At(519);
			this._1044 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "R",
				Activate = "Control.ShewhartPlot",
				Label = "R",
				SuperTip = this._1046
			};
			RibbonTrace.At(520);
			this._1050 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the standard deviation of rational subgroups."
			};
		}
		/// <summary>
		/// Part104 builds the S button, a separator, and then the individuals pair. Its Value
		/// "I_MR" uses an underscore where the label "I-MR" uses a hyphen. Its tip _1060 is read in
		/// Part105.
		/// </summary>
		internal void Part104()
		{
			RibbonTrace.At(521);
			this._1048 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "S",
				Activate = "Control.ShewhartPlot",
				Label = "S",
				SuperTip = this._1050
			};
			RibbonTrace.At(522);
			this._1052 = new RibbonDefinition.RibbonSeparator();
			RibbonTrace.At(523);
			this._1056 = new FormattedStringDefinition
			{
				StringOnly = "Plot Shewhart control charts of the individual observations and moving range of consecutive observations."
			};
			RibbonTrace.At(524);
			this._1054 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "I_MR",
				Activate = "Control.ShewhartPlot",
				Label = "I-MR",
				SuperTip = this._1056
			};
			RibbonTrace.At(525);
			this._1060 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the individual observations."
			};
		}
		internal void Part105()
		{
			RibbonTrace.At(526);
			this._1058 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "I",
				Activate = "Control.ShewhartPlot",
				Label = "I",
				SuperTip = this._1060
			};
			RibbonTrace.At(527);
			this._1064 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the moving range of consecutive observations."
			};
			RibbonTrace.At(528);
			this._1062 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateShewhartPlot",
				Value = "MR",
				Activate = "Control.ShewhartPlot",
				Label = "MR",
				SuperTip = this._1064
			};
			RibbonTrace.At(529);
			this._1066 = new RibbonDefinition.RibbonSeparator();
			RibbonTrace.At(530);
			this._1070 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Levey-Jennings control chart of the individual observations and apply Westgard rules."
			};
		}
		internal void Part106()
		{
			RibbonTrace.At(531);
			// Levey-Jennings has its own Action and Activate and sets no Value, unlike the
			// Shewhart buttons around it.
			this._1068 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateLeveyJenningsPlot",
				Activate = "Control.LeveyJenningsPlot",
				Label = "Levey-Jennings",
				SuperTip = this._1070
			};
			RibbonTrace.At(532);
			// The "Attribute" heading separates the attribute charts from the variable charts
			// under the "Variable" heading _1030.
			this._1072 = new RibbonDefinition.RibbonSeparator
			{
				Label = "Attribute"
			};
			RibbonTrace.At(533);
			this._1076 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the number of non-conforming units."
			};
			RibbonTrace.At(534);
			// Attribute charts switch Action to "ProcessControl.CreateAttributeShewhartPlot" but
			// keep Activate "Control.ShewhartPlot". Their Values are upper case ("NP") while the
			// labels are lower case ("np").
			this._1074 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateAttributeShewhartPlot",
				Value = "NP",
				Activate = "Control.ShewhartPlot",
				Label = "np",
				SuperTip = this._1076
			};
			RibbonTrace.At(535);
			this._1080 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the proportion of non-conforming units."
			};
		}
		/// <summary>
		/// Part107 builds the p button from _1080, which Part106 set, and a separator that divides
		/// the unit-count charts (np, p) from the non-conformity chart c. It then adds the c
		/// button, and as its last step stores the tip _1090 for the per-unit chart, keeping the
		/// tip-before-button order used throughout.
		/// </summary>
		internal void Part107()
		{
			RibbonTrace.At(536);
			this._1078 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateAttributeShewhartPlot",
				Value = "P",
				Activate = "Control.ShewhartPlot",
				Label = "p",
				SuperTip = this._1080
			};
			RibbonTrace.At(537);
			this._1082 = new RibbonDefinition.RibbonSeparator();
			RibbonTrace.At(538);
			this._1086 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the total number of non-conformities."
			};
			RibbonTrace.At(539);
			this._1084 = new RibbonDefinition.RibbonButton
			{
				Action = "ProcessControl.CreateAttributeShewhartPlot",
				Value = "C",
				Activate = "Control.ShewhartPlot",
				Label = "c",
				SuperTip = this._1086
			};
			RibbonTrace.At(540);
			this._1090 = new FormattedStringDefinition
			{
				StringOnly = "Plot a Shewhart control chart of the average number of non-conformities per unit."
			};
		}
	}
}
}
