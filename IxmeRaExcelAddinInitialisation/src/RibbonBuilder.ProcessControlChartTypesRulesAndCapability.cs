/*
 * Builds the ribbon controls for the Process Control and Process Capability groups, plus a set of
 * press buttons whose actions remove analysis tasks, by filling fields of the partial
 * RibbonBuilder in the steps Part120 through Part131. Each step creates tooltip definitions and
 * leaf buttons first, then the boxes, menus and groups that list them. A container's Items array
 * copies the field values current at the moment it is built, so the steps must run in ascending
 * order. Some tooltips are created at the end of one part and used at the start of the next, for
 * example _1232 in Part121 and _1254 in Part123.
 */
using System;
using System.Linq;
using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation
	{
		sealed partial class RibbonBuilder
		{
			internal void Part120()
			{
				// The checkpoint numbers run one per assignment, continuing between parts, from
				// 601 here to 660 in Part131.
				RibbonTrace.At(601);
				_1214 = new FormattedStringDefinition() { StringOnly = "Plot a quality characteristic to determine if a process is in a state of statistical control."};
				RibbonTrace.At(602);
				// The array captures the references that _1180 through _1210 hold right now, so
				// those fields must already be filled before Part120 runs. A field still null here
				// stays null inside the menu even if it is set later.
				_1178 = new RibbonMenu() { Label = "Shewhart", SuperTip = _1214, Image = "ControlChart", 
					Items = new RibbonControl[]
					{
						_1180, _1184, _1188, _1192, _1196, _1200, _1202, _1206, _1210
					}
				};
				RibbonTrace.At(603);
				// Only this box and the Capability box use the Arranged style, each wrapping a
				// single large control. The other boxes use Flow to stack several small ones.
				_1176 = new RibbonBox() { Style = RibbonBox.BoxStyles.Arranged, Layout = RibbonBox.Layouts.Vertical, 
					Items = new RibbonControl[]
					{
						_1178
					}
				};
				RibbonTrace.At(604);
				_1220 = new FormattedStringDefinition() { StringOnly = "Plot an exponentially weighted moving average control chart of the mean of subgroups or individual observations."};
				RibbonTrace.At(605);
				// This button sets Value as well as Action, while the CUSUM button built in
				// Part121 sets only Action.
				_1218 = new RibbonButton() { Label = "EWMA", SuperTip = _1220, Action = "CreateMovingAveragePlot", Value = "Exponential", Image = "ControlChartEWMA", Activate = "Control.MAPlot"};
			}

			internal void Part121()
			{
				RibbonTrace.At(606);
				_1224 = new FormattedStringDefinition() { StringOnly = "Plot a cumulative sum control chart of the mean of subgroups or individual observations."};
				RibbonTrace.At(607);
				_1222 = new RibbonButton() { Label = "CUSUM", SuperTip = _1224, Action = "CreateCUSUMPlot", Image = "ControlChartCUSUM", Activate = "Control.CUSUMPlot"};
				RibbonTrace.At(608);
				// Needs _1218 from Part120, so Part121 must follow Part120.
				_1216 = new RibbonBox() { Style = RibbonBox.BoxStyles.Flow, Layout = RibbonBox.Layouts.Vertical, 
					Items = new RibbonControl[]
					{
						_1218, _1222
					}
				};
				RibbonTrace.At(609);
				_1226 = new RibbonSeparator();
				RibbonTrace.At(610);
				// This tooltip is used by the Phases button at the start of Part122, so Part121
				// must run before Part122.
				_1232 = new FormattedStringDefinition() { StringOnly = "Compute separate control limits for phases/stages or other changes in the process."};
			}

			internal void Part122()
			{
				RibbonTrace.At(611);
				// Phases and Stratification are enabled on the broader "Control" key, while the
				// rule buttons use "Control.ShewhartPlot".
				_1230 = new RibbonButton() { Label = "Phases", SuperTip = _1232, Action = "AddPhases", Image = "ControlChartPhases", Activate = "Control"};
				RibbonTrace.At(612);
				_1236 = new FormattedStringDefinition() { StringOnly = "Stratify the observations using colors/symbols."};
				RibbonTrace.At(613);
				_1234 = new RibbonButton() { Label = "Stratification", SuperTip = _1236, Action = "AddStratification", Image = "ControlChartStratification", Activate = "Control"};
				RibbonTrace.At(614);
				_1242 = new FormattedStringDefinition() { StringOnly = "Apply the standard action rule only."};
				RibbonTrace.At(615);
				// All five rule buttons share the ApplyAdvancedRules action and differ only in
				// Value: None, WECO, Nelson, Montgomery and Custom. Changing a Value string
				// changes what the shared handler receives.
				_1240 = new RibbonButton() { Label = "Standard", SuperTip = _1242, Action = "ApplyAdvancedRules", Value = "None", Activate = "Control.ShewhartPlot"};
			}

			internal void Part123()
			{
				RibbonTrace.At(616);
				_1246 = new FormattedStringDefinition() { StringOnly = "Apply the original 4 rules defined by the Western Electric CO. (Western Electric, 1956)."};
				RibbonTrace.At(617);
				_1244 = new RibbonButton() { Label = "WECO", SuperTip = _1246, Action = "ApplyAdvancedRules", Value = "WECO", Activate = "Control.ShewhartPlot"};
				RibbonTrace.At(618);
				_1250 = new FormattedStringDefinition() { StringOnly = "Apply the 8 rules suggested by Lloyd S. Nelson (Nelson 1984)."};
				RibbonTrace.At(619);
				_1248 = new RibbonButton() { Label = "Nelson", SuperTip = _1250, Action = "ApplyAdvancedRules", Value = "Nelson", Activate = "Control.ShewhartPlot"};
				RibbonTrace.At(620);
				// Consumed by the Montgomery button in Part124.
				_1254 = new FormattedStringDefinition() { StringOnly = "Apply the 8 Nelson rules as modified by Douglas C. Montgomery (Montgomery 2007)."};
			}

			internal void Part124()
			{
				RibbonTrace.At(621);
				_1252 = new RibbonButton() { Label = "Montgomery", SuperTip = _1254, Action = "ApplyAdvancedRules", Value = "Montgomery", Activate = "Control.ShewhartPlot"};
				RibbonTrace.At(622);
				_1258 = new FormattedStringDefinition() { StringOnly = "Apply a custom set of rules."};
				RibbonTrace.At(623);
				_1256 = new RibbonButton() { Label = "Custom...", SuperTip = _1258, Action = "ApplyAdvancedRules", Value = "Custom", Activate = "Control.ShewhartPlot"};
				RibbonTrace.At(624);
				_1260 = new FormattedStringDefinition() { StringOnly = "Apply advanced rules to increase the sensitivity of a Shewhart control chart to detect small shifts, drift and other patterns."};
				RibbonTrace.At(625);
				// The menu uses the same Activate key as each of its items, and lists them in the
				// order Standard, WECO, Nelson, Montgomery, Custom.
				_1238 = new RibbonMenu() { Activate = "Control.ShewhartPlot", Label = "Apply Rules", SuperTip = _1260, Image = "ControlChartRules", 
					Items = new RibbonControl[]
					{
						_1240, _1244, _1248, _1252, _1256
					}
				};
			}

			internal void Part125()
			{
				RibbonTrace.At(626);
				// Gathers Phases, Stratification and the Apply Rules menu, so both Part122 and
				// Part124 must have run.
				_1228 = new RibbonBox() { Style = RibbonBox.BoxStyles.Flow, Layout = RibbonBox.Layouts.Vertical, 
					Items = new RibbonControl[]
					{
						_1230, _1234, _1238
					}
				};
				RibbonTrace.At(627);
				_1268 = new FormattedStringDefinition() { StringOnly = "Plot the statistic as a point."};
				RibbonTrace.At(628);
				// The three style buttons share ApplyFormat. The combined Point + Line option
				// sends Value "Default" rather than a name of its own.
				_1266 = new RibbonButton() { Label = "Point", SuperTip = _1268, Action = "ApplyFormat", Value = "Point", Activate = "Control"};
				RibbonTrace.At(629);
				_1272 = new FormattedStringDefinition() { StringOnly = "Plot the statistic as a connected line."};
				RibbonTrace.At(630);
				_1270 = new RibbonButton() { Label = "Line", SuperTip = _1272, Action = "ApplyFormat", Value = "Line", Activate = "Control"};
			}

			internal void Part126()
			{
				RibbonTrace.At(631);
				_1276 = new FormattedStringDefinition() { StringOnly = "Plot the statistic as a point with a connected line."};
				RibbonTrace.At(632);
				_1274 = new RibbonButton() { Label = "Point + Line", SuperTip = _1276, Action = "ApplyFormat", Value = "Default", Activate = "Control"};
				RibbonTrace.At(633);
				_1278 = new FormattedStringDefinition() { StringOnly = "Format the style of the control chart."};
				RibbonTrace.At(634);
				// Lists the three format buttons, all of which were created in Part125 or earlier
				// in this part.
				_1264 = new RibbonMenu() { Label = "Style", SuperTip = _1278, Image = "ControlChartLineStyle", 
					Items = new RibbonControl[]
					{
						_1266, _1270, _1274
					}
				};
				RibbonTrace.At(635);
				_1282 = new FormattedStringDefinition() { StringOnly = "Show labels on the control chart points."};
			}

			internal void Part127()
			{
				RibbonTrace.At(636);
				_1280 = new RibbonButton() { Label = "Labels", SuperTip = _1282, Action = "ApplyLabels", Image = "Tag", Activate = "Control"};
				RibbonTrace.At(637);
				_1262 = new RibbonBox() { Style = RibbonBox.BoxStyles.Flow, Layout = RibbonBox.Layouts.Vertical, 
					Items = new RibbonControl[]
					{
						_1264, _1280
					}
				};
				RibbonTrace.At(638);
				// The top of the Process Control tree, so it is built only after every child
				// container exists. The order in which it lists them is the Shewhart box, the
				// EWMA/CUSUM box, a separator, the Phases/rules box, and the style/labels box.
				_1174 = new RibbonGroup() { Label = "Process Control", Image = "ControlChart", AutoScale = true, 
					Items = new RibbonControl[]
					{
						_1176, _1216, _1226, _1228, _1262
					}
				};
				RibbonTrace.At(639);
				_1290 = new FormattedStringDefinition() { StringOnly = "Determine the ability of a process to meet specifications."};
				RibbonTrace.At(640);
				// This button's Activate key is "Capability" rather than one under "Control", as
				// are the other buttons in this group.
				_1288 = new RibbonButton() { Label = "Capability", SuperTip = _1290, Action = "CreateCapability", Value = "Default", Image = "Capability", Activate = "Capability"};
			}

			internal void Part128()
			{
				RibbonTrace.At(641);
				_1286 = new RibbonBox() { Style = RibbonBox.BoxStyles.Arranged, Layout = RibbonBox.Layouts.Vertical, 
					Items = new RibbonControl[]
					{
						_1288
					}
				};
				RibbonTrace.At(642);
				_1296 = new FormattedStringDefinition() { StringOnly = "Show Cp/Pp capability ratios."};
				RibbonTrace.At(643);
				// The three capability display buttons each have their own action and all send
				// Value "Default".
				_1294 = new RibbonButton() { Label = "Cp/Pp indices", SuperTip = _1296, Action = "ShowCpPpIndices", Value = "Default", Activate = "Capability"};
				RibbonTrace.At(644);
				_1300 = new FormattedStringDefinition() { StringOnly = "Show Z benchmark sigma capability."};
				RibbonTrace.At(645);
				_1298 = new RibbonButton() { Label = "Z benchmark", SuperTip = _1300, Action = "ShowZBenchmark", Value = "Default", Activate = "Capability"};
			}

			internal void Part129()
			{
				RibbonTrace.At(646);
				_1304 = new FormattedStringDefinition() { StringOnly = "Show the number of non-conforming units."};
				RibbonTrace.At(647);
				_1302 = new RibbonButton() { Label = "Nonconforming units", SuperTip = _1304, Action = "ShowNonconformingUnits", Value = "Default", Activate = "Capability"};
				RibbonTrace.At(648);
				_1292 = new RibbonBox() { Style = RibbonBox.BoxStyles.Flow, Layout = RibbonBox.Layouts.Vertical, 
					Items = new RibbonControl[]
					{
						_1294, _1298, _1302
					}
				};
				RibbonTrace.At(649);
				// Built from _1286 (Part128) and _1292 (just above), so it must come after both.
				_1284 = new RibbonGroup() { Label = "Process Capability", Image = "Capability", AutoScale = true, 
					Items = new RibbonControl[]
					{
						_1286, _1292
					}
				};
				RibbonTrace.At(650);
				// Press buttons set only Label and Action, with no tooltip, image or Activate key.
				_1312 = new RibbonPressButton() { Label = "Distribution", Action = "RemoveDistributionTask"};
			}

			internal void Part130()
			{
				RibbonTrace.At(651);
				_1314 = new RibbonPressButton() { Label = "Normality", Action = "RemoveNormalityTask"};
				RibbonTrace.At(652);
				_1316 = new RibbonPressButton() { Label = "Transform", Action = "RemoveTransform"};
				RibbonTrace.At(653);
				// The separators split the press buttons into three runs: Distribution, Normality
				// and Transform; Control Chart and its three chart types; and Capability.
				_1318 = new RibbonSeparator();
				RibbonTrace.At(654);
				_1320 = new RibbonPressButton() { Label = "Control Chart", Action = "RemoveControlTask"};
				RibbonTrace.At(655);
				// The four leading spaces in this label and the next two set these entries off
				// from "Control Chart" above. They are part of the label text, so keep them if the
				// labels change.
				_1322 = new RibbonPressButton() { Label = "    Shewhart", Action = "RemoveShewhartPlotTask"};
			}

			internal void Part131()
			{
				RibbonTrace.At(656);
				_1324 = new RibbonPressButton() { Label = "    Moving Average", Action = "RemoveMAPlotTask"};
				RibbonTrace.At(657);
				_1326 = new RibbonPressButton() { Label = "    CUmulative SUM", Action = "RemoveCUSUMPlotTask"};
				RibbonTrace.At(658);
				_1328 = new RibbonSeparator();
				RibbonTrace.At(659);
				_1330 = new RibbonPressButton() { Label = "Capability", Action = "RemoveCapabilityTask"};
				RibbonTrace.At(660);
				// Created after the last removal press button, at checkpoint 660, the final step
				// in this file.
				_1332 = new FormattedStringDefinition() { StringOnly = "Remove plots, estimators and tests from the analysis."};
			}
		}
	}
}
