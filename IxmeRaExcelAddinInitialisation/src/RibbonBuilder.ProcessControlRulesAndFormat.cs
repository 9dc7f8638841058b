/*
 * Builds a tree of ribbon objects for the process-control analysis and ends by wrapping that tree
 * in a ribbon definition tied to the process-control controller type. Each PartNNN method first
 * creates leaf objects (tooltip strings, buttons, separators) and stores them in fields. Later
 * steps place those fields into menus, boxes, groups and finally a task. Arrays capture a field's
 * value at the moment they are built, so the methods must run in ascending order, or a container
 * would hold null entries. Each step is preceded by a RibbonTrace.At call whose argument rises by
 * one, from 661 to 715.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
  using System;

  using IxmeRa.Analyses.Pareto.Tasks.Categorical;
  using IxmeRa.Analyses.ProcessControl;
  using IxmeRa.ExcelAddin.Excel.Ribbon;
  using static IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition;
  using IxmeRa.Stdlib;

  using static Addin;

  public partial class Initialisation : IInitialisation
  {

    private sealed partial class RibbonBuilder
    {
      /// <summary>
      /// Finishes the task menu and its group from fields assigned before this call, then starts
      /// the Shewhart menu with its first tooltip and button.
      /// </summary>
      internal void Part132()
      {
        RibbonTrace.At(661);
        // The ten task items and the tooltip _1332 must already be assigned. The array copies
        // their current values, so reassigning those fields later would not reach this menu.
        this._1310 = new RibbonMenu
          {
            Items = new RibbonControl[]
                      {
                        this._1312,
                        this._1314,
                        this._1316,
                        this._1318,
                        this._1320,
                        this._1322,
                        this._1324,
                        this._1326,
                        this._1328,
                        this._1330
                      },
            Label = "Tasks",
            SuperTip = this._1332,
            Image = "Tasks"
          };
        RibbonTrace.At(662);
        // Wraps the single menu in a horizontal, centered box, so the group below holds one box
        // rather than the menu itself.
        this._1308 = new RibbonBox
          {
            Style = RibbonBox.BoxStyles.Horizontal,
            Layout = RibbonBox.Layouts.Center,
            Items = new RibbonControl[] { this._1310 }
          };
        RibbonTrace.At(663);
        this._1306 = new RibbonGroup
          {
            Items = new RibbonControl[] { this._1308 },
            Image = "Tasks"
          };
        RibbonTrace.At(664);
        this._1342 = new FormattedStringDefinition
          {
            StringOnly = "Plot a Shewhart control chart of the number of non-conforming units."
          };
        RibbonTrace.At(665);
        // The four attribute chart buttons share this Action and differ only in Value (NP, P, C,
        // U). One action name therefore receives the chart kind as a string, and a new chart type
        // needs only a new Value.
        this._1340 = new RibbonButton
          {
            Action = "CreateAttributeShewhartPlot",
            Value = "NP",
            Activate = "Control.ShewhartPlot",
            Label = "np",
            SuperTip = this._1342
          };
      }

      /// <summary>
      /// Adds the p and c chart buttons and the separator placed between them in the Shewhart menu.
      /// </summary>
      internal void Part133()
      {
        RibbonTrace.At(666);
        this._1346 = new FormattedStringDefinition
          {
            StringOnly = "Plot a Shewhart control chart of the proportion of non-conforming units."
          };
        RibbonTrace.At(667);
        this._1344 = new RibbonButton
        {
          Action = "CreateAttributeShewhartPlot",
          Value = "P",
          Activate = "Control.ShewhartPlot",
          Label = "p",
          SuperTip = this._1346
        };
        RibbonTrace.At(668);
        // In the menu this separator falls after np and p, which by their tooltips chart
        // non-conforming units, and before c and u, which chart non-conformities.
        this._1348 = new RibbonSeparator();
        RibbonTrace.At(669);
        this._1352 = new FormattedStringDefinition
          {
            StringOnly = "Plot a Shewhart control chart of the total number of non-conformities per unit."
          };
        RibbonTrace.At(670);
        this._1350 = new RibbonButton
        {
          Action = "CreateAttributeShewhartPlot",
          Value = "C",
          Activate = "Control.ShewhartPlot",
          Label = "c",
          SuperTip = this._1352
        };
      }

      /// <summary>
      /// Adds the last chart button, then assembles the Shewhart menu and its box from buttons
      /// built here and in the two previous calls.
      /// </summary>
      internal void Part134()
      {
        RibbonTrace.At(671);
        this._1356 = new FormattedStringDefinition
          {
            StringOnly = "Plot a Shewhart control chart of the average number of non-conformities per unit."
          };
        RibbonTrace.At(672);
        this._1354 = new RibbonButton
        {
          Action = "CreateAttributeShewhartPlot",
          Value = "U",
          Activate = "Control.ShewhartPlot",
          Label = "u",
          SuperTip = this._1356
        };
        RibbonTrace.At(673);
        this._1358 = new FormattedStringDefinition
          {
            StringOnly = "Plot a quality characteristic to determine if a process is in a state of statistical control."
          };
        RibbonTrace.At(674);
        // Needs _1340 from Part132, _1344, _1348 and _1350 from Part133, and _1354 from just
        // above. Item order here is the order shown in the menu.
        this._1338 = new RibbonMenu
          {
            Items = new RibbonControl[]
                      {
                        this._1340,
                        this._1344,
                        this._1348,
                        this._1350,
                        this._1354
                      },
            Label = "Shewhart",
            SuperTip = this._1358,
            Image = "ControlChart"
          };
        RibbonTrace.At(675);
        // The group that holds this box is built later, in Part141, together with the separator,
        // rules and format boxes.
        this._1336 = new RibbonBox
        {
          Style = RibbonBox.BoxStyles.Horizontal,
          Layout = RibbonBox.Layouts.Center,
          Items = new RibbonControl[] { this._1338 }
        };
      }

      /// <summary>
      /// Builds a separator and the phases and stratification buttons. These buttons set no Value,
      /// so only their Action names distinguish them.
      /// </summary>
      internal void Part135()
      {
        RibbonTrace.At(676);
        this._1360 = new RibbonSeparator();
        RibbonTrace.At(677);
        this._1366 = new FormattedStringDefinition
          {
            StringOnly = "Compute separate control limits for phases/stages or other changes in the process."
          };
        RibbonTrace.At(678);
        // Activate is "Control" here, while the chart-type and rule buttons use
        // "Control.ShewhartPlot". Keep that distinction when adding buttons of either kind.
        this._1364 = new RibbonButton
          {
            Action = "AddPhases",
            Activate = "Control",
            Label = "Phases",
            SuperTip = this._1366,
            Image = "ControlChartPhases"
          };
        RibbonTrace.At(679);
        this._1370 = new FormattedStringDefinition
          {
            StringOnly = "Stratify the observations using colors/symbols."
          };
        RibbonTrace.At(680);
        this._1368 = new RibbonButton
          {
            Action = "AddStratification",
            Activate = "Control",
            Label = "Stratification",
            SuperTip = this._1370,
            Image = "ControlChartStratification"
          };
      }

      /// <summary>
      /// Starts the rule-set buttons. All five share the ApplyAdvancedRules action and select the
      /// rule set through Value.
      /// </summary>
      internal void Part136()
      {
        RibbonTrace.At(681);
        this._1376 = new FormattedStringDefinition
          {
            StringOnly = "Apply the standard action rule only."
          };
        RibbonTrace.At(682);
        // Value "None" selects the standard action rule alone, while the label shows "Standard";
        // the Value string differs from the label text.
        this._1374 = new RibbonButton
          {
            Action = "ApplyAdvancedRules",
            Value = "None",
            Activate = "Control.ShewhartPlot",
            Label = "Standard",
            SuperTip = this._1376
          };
        RibbonTrace.At(683);
        this._1380 = new FormattedStringDefinition
          {
            StringOnly = "Apply the original 4 rules defined by the Western Electric CO. (Western Electric, 1956)."
          };
        RibbonTrace.At(684);
        this._1378 = new RibbonButton
          {
            Action = "ApplyAdvancedRules",
            Value = "WECO",
            Activate = "Control.ShewhartPlot",
            Label = "WECO",
            SuperTip = this._1380
          };
        RibbonTrace.At(685);
        // The tooltip for the next rule-set button is made here, but the button itself is created
        // at the start of Part137. Both calls must therefore run before the rules menu is
        // assembled.
        this._1384 = new FormattedStringDefinition
          {
            StringOnly = "Apply the 8 rules suggested by Lloyd S. Nelson (Nelson 1984)."
          };
      }

      /// <summary>
      /// Completes the remaining three rule-set buttons, each pairing a tooltip built just before
      /// it.
      /// </summary>
      internal void Part137()
      {
        RibbonTrace.At(686);
        this._1382 = new RibbonButton
        {
          Action = "ApplyAdvancedRules",
          Value = "Nelson",
          Activate = "Control.ShewhartPlot",
          Label = "Nelson",
          SuperTip = this._1384
        };
        RibbonTrace.At(687);
        this._1388 = new FormattedStringDefinition
          {
            StringOnly = "Apply the 8 Nelson rules as modified by Douglas C. Montgomery (Montgomery 2007)."
          };
        RibbonTrace.At(688);
        this._1386 = new RibbonButton
        {
          Action = "ApplyAdvancedRules",
          Value = "Montgomery",
          Activate = "Control.ShewhartPlot",
          Label = "Montgomery",
          SuperTip = this._1388
        };
        RibbonTrace.At(689);
        this._1392 = new FormattedStringDefinition
          {
            StringOnly = "Apply a custom set of rules."
          };
        RibbonTrace.At(690);
        // Value is "Custom" without the ellipsis that the label carries.
        this._1390 = new RibbonButton
          {
            Action = "ApplyAdvancedRules",
            Value = "Custom",
            Activate = "Control.ShewhartPlot",
            Label = "Custom...",
            SuperTip = this._1392
          };
      }

      /// <summary>
      /// Assembles the rules menu and the vertical box that stacks it under phases and
      /// stratification, then starts the format section.
      /// </summary>
      internal void Part138()
      {
        RibbonTrace.At(691);
        this._1394 = new FormattedStringDefinition
          {
            StringOnly =
              "Apply advanced rules to increase the sensitivity of a Shewhart control chart to detect small shifts, drift and other patterns."
          };
        RibbonTrace.At(692);
        // The menu sets the same Activate value as its five buttons and lists them in the order
        // they were created.
        this._1372 = new RibbonMenu
          {
            Activate = "Control.ShewhartPlot",
            Items = new RibbonControl[]
                      {
                        this._1374,
                        this._1378,
                        this._1382,
                        this._1386,
                        this._1390
                      },
            Label = "Apply Rules",
            SuperTip = this._1394,
            Image = "ControlChartRules"
          };
        RibbonTrace.At(693);
        // Unlike the single-menu boxes, this box is vertical and stacks three controls: phases,
        // stratification and the rules menu.
        this._1362 = new RibbonBox
          {
            Style = RibbonBox.BoxStyles.Vertical,
            Layout = RibbonBox.Layouts.Center,
            Items = new RibbonControl[]
                      {
                        this._1364,
                        this._1368,
                        this._1372
                      }
          };
        RibbonTrace.At(694);
        // This text label heads the vertical format box built in Part140, placed above the style
        // menu and the labels button.
        this._1398 = new RibbonLabel
          {
            Label = "Format:"
          };
        RibbonTrace.At(695);
        this._1404 = new FormattedStringDefinition
          {
            StringOnly = "Plot the statistic as a point."
          };
      }

      /// <summary>
      /// Builds the three style buttons. Each passes its style to the ApplyFormat action through
      /// Value, with Activate set to "Control" rather than the Shewhart-specific value.
      /// </summary>
      internal void Part139()
      {
        RibbonTrace.At(696);
        this._1402 = new RibbonButton
        {
          Action = "ApplyFormat",
          Value = "Point",
          Activate = "Control",
          Label = "Point",
          SuperTip = this._1404
        };
        RibbonTrace.At(697);
        this._1408 = new FormattedStringDefinition
          {
            StringOnly = "Plot the statistic as a connected line."
          };
        RibbonTrace.At(698);
        this._1406 = new RibbonButton
        {
          Action = "ApplyFormat",
          Value = "Line",
          Activate = "Control",
          Label = "Line",
          SuperTip = this._1408
        };
        RibbonTrace.At(699);
        this._1412 = new FormattedStringDefinition
          {
            StringOnly = "Plot the statistic as a point with a connected line."
          };
        RibbonTrace.At(700);
        // Label and Value differ: the combined point-and-line style is sent as "Default", so this
        // combined style is the one the value names as default.
        this._1410 = new RibbonButton
        {
          Action = "ApplyFormat",
          Value = "Default",
          Activate = "Control",
          Label = "Point + Line",
          SuperTip = this._1412
        };
      }

      /// <summary>
      /// Puts the three style buttons into the Style menu, adds the labels button and stacks label,
      /// menu and button in the format box.
      /// </summary>
      internal void Part140()
      {
        RibbonTrace.At(701);
        this._1414 = new FormattedStringDefinition
          {
            StringOnly = "Format the style of the control chart."
          };
        RibbonTrace.At(702);
        this._1400 = new RibbonMenu
          {
            Items = new RibbonControl[]
                      {
                        this._1402,
                        this._1406,
                        this._1410
                      },
            Label = "Style",
            SuperTip = this._1414,
            Image = "ControlChartLineStyle"
          };
        RibbonTrace.At(703);
        this._1418 = new FormattedStringDefinition
          {
            StringOnly = "Show labels on the control chart points."
          };
        RibbonTrace.At(704);
        this._1416 = new RibbonButton
        {
          Action = "ApplyLabels",
          Activate = "Control",
          Label = "Labels",
          SuperTip = this._1418,
          Image = "Tag"
        };
        RibbonTrace.At(705);
        // The item order gives the format label first, then the style menu, then the labels
        // button.
        this._1396 = new RibbonBox
          {
            Style = RibbonBox.BoxStyles.Vertical,
            Layout = RibbonBox.Layouts.Center,
            Items = new RibbonControl[]
                      {
                        this._1398,
                        this._1400,
                        this._1416
                      }
          };
      }

      /// <summary>
      /// Forms the main process-control group from the four pieces built so far, then starts the
      /// separate group that removes tasks.
      /// </summary>
      internal void Part141()
      {
        RibbonTrace.At(706);
        // Of the groups built here, only this one sets AutoScale. Its items run: Shewhart box,
        // separator, vertical rules box, vertical format box.
        this._1334 = new RibbonGroup
          {
            AutoScale = true,
            Items =
              new RibbonControl[] { this._1336, this._1360, this._1362, this._1396 },
            Label = "ProcessControl",
            Image = "ProcessControl"
          };
        RibbonTrace.At(707);
        // This is a press button with an Action and a label but no tooltip or image, and it is the
        // removal menu's only item.
        this._1426 = new RibbonPressButton
        {
          Action = "RemoveShewhartPlotTask",
          Label = "Shewhart"
        };
        RibbonTrace.At(708);
        this._1428 = new FormattedStringDefinition
          {
            StringOnly = "Remove plots, estimators and tests from the analysis."
          };
        RibbonTrace.At(709);
        this._1424 = new RibbonMenu
          {
            Items = new RibbonControl[] { this._1426 },
            Label = "Tasks",
            SuperTip = this._1428,
            Image = "Tasks"
          };
        RibbonTrace.At(710);
        this._1422 = new RibbonBox
          {
            Style = RibbonBox.BoxStyles.Horizontal,
            Layout = RibbonBox.Layouts.Center,
            Items = new RibbonControl[] { this._1424 }
          };
      }

      /// <summary>
      /// Closes the process-control definition and begins the next one with a Pareto gallery item.
      /// </summary>
      internal void Part142()
      {
        RibbonTrace.At(711);
        this._1420 = new RibbonGroup
          {
            Items = new RibbonControl[] { this._1422 },
            Image = "Tasks"
          };
        RibbonTrace.At(712);
        // The group order in this array is the order of groups in the task. _1124, _1174 and _1284
        // were assigned earlier; _1306, _1334 and _1420 come from Part132, Part141 and the top of
        // this method.
        this._1122 = new RibbonTask
          {
            Groups =
              new RibbonControl[]
                          {
                            this._1124,
                            this._1174,
                            this._1284,
                            this._1306,
                            this._1334,
                            this._1420
                          },
            Id = "Task"
          };
        RibbonTrace.At(713);
        // ContextType ties the definition to the process-control analysis controller type.
        // Controls takes _1026 and Task takes the task just built, so both must be assigned before
        // this step.
        this._1024 = new RibbonDefinition
        {
          ContextType = typeof(ProcessControlAnalysisController),
          Id = "ProcessControl",
          Controls = this._1026,
          Task = this._1122
        };
        RibbonTrace.At(714);
        this._1440 = new FormattedStringDefinition
          {
            StringOnly = "Plot the defects by category."
          };
        RibbonTrace.At(715);
        // Value comes from a constant on the Pareto task's gallery ids rather than a string
        // literal, which links this item to that task's first gallery choice.
        this._1438 = new RibbonGallery.RibbonGalleryItems.RibbonGalleryItem
        {
          Value = ParetoPlotTask.GalleryIds.Gallery1,
          Label = "Single Pareto Chart",
          SuperTip = this._1440,
          Image = "ParetoGallery1"
        };
      }
    }
  }
}
