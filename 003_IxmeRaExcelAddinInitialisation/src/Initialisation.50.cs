using IxmeRa.Analyses;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.Statistics;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows.Controls;
using System;
using IxmeRa.ExcelAddin.Excel.Data;
using IxmeRa.Services.View.Formatters;
using System.Resources;
using IxmeRa.Core.Extensions;
using IxmeRa.ExcelAddin.Excel;
using RibbonButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonButton;
using RibbonPressButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonPressButton;
using RibbonSplitButton = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSplitButton;
using RibbonBox = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonBox;
using RibbonGroup = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonGroup;
using RibbonMenu = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonMenu;
using RibbonSeparator = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonSeparator;
using RibbonControl = IxmeRa.ExcelAddin.Excel.Ribbon.RibbonDefinition.RibbonControl;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        #region Inner types

        private sealed partial class RibbonBuilder
        {
            internal RibbonBuilder(Addin.WorksheetState context)
            {
                this.context = context;
            }

            /// <summary>
            /// Each Part method only fills fields, and later Parts read fields that earlier Parts
            /// set. The Parts must therefore run in numeric order. For example, Part2 reads _30
            /// from Part1, Part4 reads _40 from Part3, and Part5 puts _34 and _38 into a box.
            /// </summary>
            internal void Part0()
            {
                // The trace markers count up from 1 to 55 across all Parts, one before each
                // assignment. A newly inserted step needs its own number to keep the sequence in
                // order.
                RibbonTrace.At(1);
                _10 = new RibbonButton() { Action = "Addin.SwapBetweenOriginalNew", Label = "Swap" };

                RibbonTrace.At(2);
                _12 = new RibbonButton() { Action = "Addin.AcceptValidation", Label = "Accept", Image = "Accept" };

                RibbonTrace.At(3);
                _14 = new RibbonButton() { Action = "Addin.RejectValidation", Label = "Reject", Image = "Reject" };

                RibbonTrace.At(4);
                // Items are listed top to bottom: Swap, Accept, Reject. The buttons must be
                // assigned above this point, or the array holds nulls.
                _8 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonBox.Layouts.VerticalMiddle,
                    Items = new RibbonControl[] {
                        _10,
                        _12,
                        _14,
                    }
                };

                RibbonTrace.At(5);
                // Items holds the box, not the three buttons directly, so the vertical layout of
                // the box applies within the group.
                _6 = new RibbonGroup()
                {
                    Label = "Validation",
                    AutoScale = true,
                    Items = new RibbonControl[] {
                        _8,
                    }
                };
            }

            internal void Part1()
            {
                RibbonTrace.At(6);
                _22 = new FormattedStringDefinition()
                {
                    StringOnly = "Returns to the active analysis."
                };

                // _22 must be set before _20 is created, because the initializer reads the field
                // at this point. Otherwise the button gets a null SuperTip. The same
                // tooltip-before-button order holds throughout.
                RibbonTrace.At(7);
                _20 = new RibbonButton() { Action = "Addin.GotoReport", Label = "Return to Analysis", SuperTip = _22, Image = "GotoReport" };

                RibbonTrace.At(8);
                _18 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Horizontal,
                    Layout = RibbonBox.Layouts.VerticalMiddle,
                    Items = new RibbonControl[] {
                        _20,
                    }
                };

                RibbonTrace.At(9);
                _16 = new RibbonGroup()
                {
                    Label = "",
                    Items = new RibbonControl[] {
                        _18,
                    }
                };

                // This tooltip belongs to the Dataset button created at the start of Part2. It is
                // built here so that it is ready before that button is.
                RibbonTrace.At(10);
                _30 = new FormattedStringDefinition()
                {
                    StringOnly = "Set a range of cells as a dataset and define variable properties ready for analysis."
                };
            }

            internal void Part2()
            {
                RibbonTrace.At(11);
                // Dataset and Filter both name Addin.ActivateDataset as PreAction. The
                // Recalculate, Edit, Clone and saved-filter buttons use Addin.ActivateAnalysis
                // instead, so the two sets of buttons work on different targets.
                _28 = new RibbonButton() { Action = "Addin.ShowDatasetTaskPane", Label = "Dataset", SuperTip = _30, Image = "DefineDataset", PreAction = "Addin.ActivateDataset" };

                RibbonTrace.At(12);
                _26 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Horizontal,
                    Layout = RibbonBox.Layouts.VerticalMiddle,
                    Items = new RibbonControl[] {
                        _28,
                    }
                };

                RibbonTrace.At(13);
                _36 = new FormattedStringDefinition()
                {
                    StringOnly = "Filter the data to be analysed."
                };

                RibbonTrace.At(14);
                _34 = new RibbonButton() { Action = "Addin.ApplyFilter", Label = "Filter", SuperTip = _36, Image = "Filter", PreAction = "Addin.ActivateDataset" };

                // This tooltip is used by _42 in Part3, not by anything in Part2.
                RibbonTrace.At(15);
                _44 = new FormattedStringDefinition()
                {
                    StringOnly = "Uses the active filter applied to the dataset when calculating and recalculating."
                };
            }

            internal void Part3()
            {
                RibbonTrace.At(16);
                _42 = new RibbonPressButton()
                {
                    Action = "AnalysisController.SetSaveFilterActive",
                    Label = "Use Active Filter",
                    SuperTip = _44,
                };

                RibbonTrace.At(17);
                _48 = new FormattedStringDefinition()
                {
                    StringOnly = "Saves the filter applied when calculating the analysis, and reapplies it when editing and recalculating."
                };

                RibbonTrace.At(18);
                _46 = new RibbonPressButton()
                {
                    Action = "AnalysisController.SetSaveFilterSave",
                    Label = "Save Filter && Re-apply",
                    SuperTip = _48,
                };

                RibbonTrace.At(19);
                _40 = new RibbonMenu()
                {
                    Items = new RibbonControl[] {
                        _42,
                        _46,
                    }
                };

                RibbonTrace.At(20);
                _50 = new FormattedStringDefinition()
                {
                    StringOnly = "Filter the data to be analysed."
                };
            }

            internal void Part4()
            {
                RibbonTrace.At(21);
                // Menu takes the _40 built in Part3 and SuperTip takes the _50 built at the end of
                // Part3. The initializer copies the field values at this point, so if Part3 had
                // not run, both would be null here.
                _38 = new RibbonSplitButton()
                {
                    Action = "Addin.ApplyFilter",
                    Label = "Filter",
                    Menu = _40,
                    SuperTip = _50,
                    Image = "Filter",
                    ExecuteForChildActions = false,
                };

                RibbonTrace.At(22);
                _54 = new FormattedStringDefinition()
                {
                    StringOnly = "Include/exclude an observation from the dataset and subsequent analyses."
                };

                RibbonTrace.At(23);
                _52 = new RibbonButton() { Action = "Addin.IncludeExcludeObservation", Label = "Include / Exclude", SuperTip = _54, Image = "ExcludeObservation" };

                RibbonTrace.At(24);
                // The text uses \r\n\r\n to put a blank line between the summary sentence and the
                // note about data changes.
                _58 = new FormattedStringDefinition()
                {
                    StringOnly = "Recalculate all analyses in the workbook.\r\n\r\nAdditions and changes to the data or filtering are reflected in the updated analysis."
                };

                RibbonTrace.At(25);
                _56 = new RibbonButton() { Action = "Addin.RefreshAllReports", Label = "Recalculate All", SuperTip = _58, Image = "RefreshReport" };
            }

            internal void Part5()
            {
                RibbonTrace.At(26);
                // Filter _34 and the filter split button _38 both sit in this box and share Action
                // Addin.ApplyFilter. The split button adds the save-filter menu.
                _32 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonBox.Layouts.VerticalMiddle,
                    Items = new RibbonControl[] {
                        _34,
                        _38,
                        _52,
                        _56,
                    }
                };

                RibbonTrace.At(27);
                // The group holds the large Dataset box _26 first and then the vertical box _32,
                // so the Dataset button comes before the filter column.
                _24 = new RibbonGroup()
                {
                    Label = "Dataset",
                    Image = "DefineDataset",
                    AutoScale = true,
                    Items = new RibbonControl[] {
                        _26,
                        _32,
                    }
                };

                RibbonTrace.At(28);
                _66 = new FormattedStringDefinition()
                {
                    StringOnly = "Show the dataset analysed."
                };

                RibbonTrace.At(29);
                _64 = new RibbonButton() { Action = "Addin.GotoDataset", Label = "Goto Dataset", SuperTip = _66, Image = "GotoDataset" };

                RibbonTrace.At(30);
                _70 = new FormattedStringDefinition()
                {
                    StringOnly = "Recalculate the analysis from the dataset and update the report.\r\n\r\nAdditions and changes to the data or filtering are reflected in the updated analysis."
                };
            }

            internal void Part6()
            {
                RibbonTrace.At(31);
                // Recalculate works on one analysis after ActivateAnalysis. Recalculate All (_56,
                // _98) has no PreAction and covers every analysis in the workbook.
                _68 = new RibbonButton()
                {
                    Action = "Addin.RefreshReport",
                    Label = "Recalculate",
                    SuperTip = _70,
                    Image = "RefreshReport",
                    PreAction = "Addin.ActivateAnalysis",
                };

                RibbonTrace.At(32);
                _74 = new FormattedStringDefinition()
                {
                    StringOnly = "Edit the analysis."
                };

                RibbonTrace.At(33);
                // This is a press button rather than a plain button, although it shows an analysis
                // task pane like a plain action.
                _72 = new RibbonPressButton()
                {
                    Action = "Addin.ShowAnalysisTaskPane",
                    Label = "Edit",
                    SuperTip = _74,
                    Image = "EditReport",
                    PreAction = "Addin.ActivateAnalysis",
                };

                RibbonTrace.At(34);
                _62 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Horizontal,
                    Layout = RibbonBox.Layouts.VerticalMiddle,
                    Items = new RibbonControl[] {
                        _64,
                        _68,
                        _72,
                    }
                };

                RibbonTrace.At(35);
                // The separator is only created here. Whatever container uses it has to be
                // assembled after Part6.
                _76 = new RibbonSeparator();
            }

            internal void Part7()
            {
                RibbonTrace.At(36);
                _82 = new FormattedStringDefinition()
                {
                    StringOnly = "Apply filter saved with analysis."
                };

                RibbonTrace.At(37);
                // This button applies the filter saved with the analysis, unlike the dataset-group
                // Filter, which calls Addin.ApplyFilter.
                _80 = new RibbonButton()
                {
                    Action = "Addin.ApplySavedFilter",
                    Label = "Filter",
                    SuperTip = _82,
                    Image = "Filter",
                    PreAction = "Addin.ActivateAnalysis",
                };

                RibbonTrace.At(38);
                _90 = new FormattedStringDefinition()
                {
                    StringOnly = "Uses the active filter applied to the dataset when calculating and recalculating."
                };

                RibbonTrace.At(39);
                _88 = new RibbonPressButton()
                {
                    Action = "AnalysisController.SetSaveFilterActive",
                    Label = "Use Active Filter",
                    SuperTip = _90,
                };

                RibbonTrace.At(40);
                _94 = new FormattedStringDefinition()
                {
                    StringOnly = "Saves the filter applied when calculating the analysis, and reapplies it when editing and recalculating."
                };
            }

            internal void Part8()
            {
                RibbonTrace.At(41);
                _92 = new RibbonPressButton()
                {
                    Action = "AnalysisController.SetSaveFilterSave",
                    Label = "Save Filter && Re-apply",
                    SuperTip = _94,
                };

                RibbonTrace.At(42);
                _86 = new RibbonMenu()
                {
                    Items = new RibbonControl[] {
                        _88,
                        _92,
                    }
                };

                RibbonTrace.At(43);
                _96 = new FormattedStringDefinition()
                {
                    StringOnly = "Filter the data to be analysed."
                };

                RibbonTrace.At(44);
                // This split button gets its own menu _86 and its own press buttons, even though
                // _40 already holds two with the same actions and labels. Each split button has a
                // separate set of child objects.
                _84 = new RibbonSplitButton()
                {
                    Action = "Addin.GotoDatasetAndApplyFilter",
                    Label = "Filter",
                    Menu = _86,
                    SuperTip = _96,
                    Image = "Filter",
                    ExecuteForChildActions = false,
                };

                RibbonTrace.At(45);
                _100 = new FormattedStringDefinition()
                {
                    StringOnly = "Recalculate all analyses in the workbook.\r\n\r\nAdditions and changes to the data or filtering are reflected in the updated analysis."
                };
            }

            internal void Part9()
            {
                RibbonTrace.At(46);
                // This is a separate instance from _56, with the same action and a separate copy
                // of the tooltip text in _100.
                _98 = new RibbonButton() { Action = "Addin.RefreshAllReports", Label = "Recalculate All", SuperTip = _100, Image = "RefreshReport" };

                RibbonTrace.At(47);
                // The order here is saved filter, then filter split, then Recalculate All. _80,
                // _84 and _98 must all be assigned before this point.
                _78 = new RibbonBox()
                {
                    Style = RibbonBox.BoxStyles.Vertical,
                    Layout = RibbonBox.Layouts.VerticalMiddle,
                    Items = new RibbonControl[] {
                        _80,
                        _84,
                        _98,
                    }
                };

                RibbonTrace.At(48);
                _106 = new FormattedStringDefinition()
                {
                    StringOnly = "Edit the analysis and output the results to a new analysis report."
                };

                RibbonTrace.At(49);
                // Clone activates the analysis first, but Delete (_108) has no PreAction.
                _104 = new RibbonButton() { Action = "Addin.CloneReport", Label = "Clone", SuperTip = _106, Image = "CloneReport", PreAction = "Addin.ActivateAnalysis" };

                RibbonTrace.At(50);
                _110 = new FormattedStringDefinition()
                {
                    StringOnly = "Delete the analysis report."
                };
            }

            internal void Part10()
            {
                RibbonTrace.At(51);
                _108 = new RibbonButton() { Action = "Addin.DeleteReport", Label = "Delete", SuperTip = _110, Image = "DeleteReport" };

                RibbonTrace.At(52);
                _118 = new FormattedStringDefinition()
                {
                    StringOnly = "Print the report in black and white."
                };

                RibbonTrace.At(53);
                // The two print options are press buttons with a tooltip each. They are created
                // here but are not placed in any container within these Parts.
                _116 = new RibbonPressButton()
                {
                    Action = "Addin.PrintReportBlackWhite",
                    Label = "Black and White",
                    SuperTip = _118,
                };

                RibbonTrace.At(54);
                _122 = new FormattedStringDefinition()
                {
                    StringOnly = "Print the report in color."
                };

                RibbonTrace.At(55);
                _120 = new RibbonPressButton()
                {
                    Action = "Addin.PrintReportColour",
                    Label = "Color",
                    SuperTip = _122,
                };
            }
        }

        #endregion
    }
}
