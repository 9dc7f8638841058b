/*
 * Builds part of a ribbon as a tree of control objects. Each PartNNN method constructs controls
 * and the expressions they are bound to, and stores them in fields of the partial RibbonBuilder
 * class so that later parts can use them as children. Containers such as menus, boxes, groups, a
 * task control and a placeholder are created after their children and receive them in
 * ChildControls arrays. The methods must therefore run in ascending order, and every child field
 * must be assigned before the step that builds its parent. The controls built first are bound to
 * _10562 and end under a placeholder; those from Part863 on are bound to an AnalysisVariable
 * expression derived from _4431.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses;
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks;
using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation: IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Builds two buttons and then the menu _10613 that holds them. The menu has to come
            /// last because an array initializer reads the field values at that moment, so a button
            /// not yet built would be stored as null.
            /// </summary>
            internal void Part858()
            {
                RibbonTrace.At(4291);
                _10628 = new MethodExpression(_10562, _10630);
                RibbonTrace.At(4292);
                // The third argument, _10618, is shared with the next button. The fourth is the
                // MethodExpression built just above, so each button gets its own method expression
                // on _10562.
                _10625 = new RibbonButtonControl(_4058, null, _10618, _10628, null)
                {
                    Id = 1128,
                    Expression = _10562
                };
                RibbonTrace.At(4293);
                _10635 = new MethodExpression(_10562, _10637);
                RibbonTrace.At(4294);
                _10632 = new RibbonButtonControl(_4062, null, _10618, _10635, null)
                {
                    Id = 1129,
                    Expression = _10562
                };
                RibbonTrace.At(4295);
                // _10615 is not assigned in this method, so it must already be set. The array
                // keeps the children in the order _10615, _10625, _10632.
                _10613 = new RibbonMenuControl(_4052, null, _10603, null)
                {
                    Id = 1126,
                    ChildControls = new RibbonControl[]
                    {
                        _10615,
                        _10625,
                        _10632
                    },
                    Expression = _10562
                };
            }
            /// <summary>
            /// Completes box _10598 around _10600 and the Part858 menu, adds a separator, and
            /// builds the condition that the first press button in Part860 uses.
            /// </summary>
            internal void Part859()
            {
                RibbonTrace.At(4296);
                // Boxes and groups pass their binding _10562 as the second constructor argument as
                // well as setting Expression. Buttons, menus and separators pass null in that
                // slot.
                _10598 = new RibbonBoxControl(_4046, _10562, null)
                {
                    Id = 1118,
                    ChildControls = new RibbonControl[]
                    {
                        _10600,
                        _10613
                    },
                    Expression = _10562
                };
                RibbonTrace.At(4297);
                _10639 = new RibbonSeparatorControl(_4068, null, null)
                {
                    Id = 1119,
                    Expression = _10562
                };
                RibbonTrace.At(4298);
                // These three steps form one condition. Property _10653 is read through _10562 and
                // compared with NotEqual against a ValueExpression holding a null value, so the
                // condition is that the property is non-null.
                _10651 = new PropertyExpression(_10562, _10653);
                RibbonTrace.At(4299);
                _10656 = new ValueExpression(null, null);
                RibbonTrace.At(4300);
                _10648 = new BinaryOperatorExpression(_10562, Expression.Operators.NotEqual, _10651, _10656);
            }
            /// <summary>
            /// Creates the first press button with the condition from Part859, then builds the same
            /// property-not-null pattern for _10671 for use in Part861.
            /// </summary>
            internal void Part860()
            {
                RibbonTrace.At(4301);
                _10659 = new MethodExpression(_10562, _10661);
                RibbonTrace.At(4302);
                // The condition _10648 goes in the fourth argument and the third is null. The
                // second press button in Part861 passes its condition _10666 in both the third and
                // fourth slots.
                _10645 = new RibbonPressButtonControl(_4074, null, null, _10648, _10659, null)
                {
                    Id = 1131,
                    Expression = _10562
                };
                RibbonTrace.At(4303);
                _10669 = new PropertyExpression(_10562, _10671);
                RibbonTrace.At(4304);
                _10674 = new ValueExpression(null, null);
                RibbonTrace.At(4305);
                _10666 = new BinaryOperatorExpression(_10562, Expression.Operators.NotEqual, _10669, _10674);
            }
            /// <summary>
            /// Builds the second press button, a separator and a plain button. The plain button
            /// passes null as its third argument, where the Part858 buttons pass _10618.
            /// </summary>
            internal void Part861()
            {
                RibbonTrace.At(4306);
                _10677 = new MethodExpression(_10562, _10679);
                RibbonTrace.At(4307);
                _10663 = new RibbonPressButtonControl(_4076, null, _10666, _10666, _10677, null)
                {
                    Id = 1132,
                    Expression = _10562
                };
                RibbonTrace.At(4308);
                _10681 = new RibbonSeparatorControl(_4078, null, null)
                {
                    Id = 1133,
                    Expression = _10562
                };
                RibbonTrace.At(4309);
                _10686 = new MethodExpression(_10562, _10688);
                RibbonTrace.At(4310);
                _10683 = new RibbonButtonControl(_4080, null, null, _10686, null)
                {
                    Id = 1134,
                    Expression = _10562
                };
            }
            /// <summary>
            /// Wraps the four controls from Part860 and Part861 in menu _10643 and box _10641,
            /// gathers six children into group _10559, places the group under task _10309 and the
            /// task under placeholder _10307. Each step needs the container built just before it.
            /// </summary>
            internal void Part862()
            {
                RibbonTrace.At(4311);
                // This menu passes null as its third constructor argument, whereas menu _10613 in
                // Part858 passes _10603.
                _10643 = new RibbonMenuControl(_4072, null, null, null)
                {
                    Id = 1130,
                    ChildControls = new RibbonControl[]
                    {
                        _10645,
                        _10663,
                        _10681,
                        _10683
                    },
                    Expression = _10562
                };
                RibbonTrace.At(4312);
                _10641 = new RibbonBoxControl(_4070, _10562, null)
                {
                    Id = 1120,
                    ChildControls = new RibbonControl[] { _10643 },
                    Expression = _10562
                };
                RibbonTrace.At(4313);
                // _10564, _10573 and _10596 are not built in these methods and must already be
                // assigned. They come first, followed by the box and separator from Part859 and
                // the box from Part862.
                _10559 = new RibbonGroupControl(_4022, _10562, null)
                {
                    Id = 1078,
                    ChildControls = new RibbonControl[]
                    {
                        _10564,
                        _10573,
                        _10596,
                        _10598,
                        _10639,
                        _10641
                    },
                    Expression = _10562
                };
                RibbonTrace.At(4314);
                // The task is bound to _10312 rather than _10562, as both its second argument and
                // its Expression, and takes _6811 as its third argument. Its children are _10317,
                // which must already be set, and the group just built.
                _10309 = new RibbonTaskControl(_3906, _10312, _6811)
                {
                    Id = 1076,
                    ChildControls = new RibbonControl[]
                    {
                        _10317,
                        _10559
                    },
                    Expression = _10312
                };
                RibbonTrace.At(4315);
                // The placeholder is the only control in these methods with a PreActionMethod. Its
                // Expression is _4306, the same context Part863 uses for its type test. Its Id of
                // 15 sits far below the ids from 1076 upward used by every other control here.
                _10307 = new RibbonPlaceHolderControl(_212, null, null)
                {
                    PreActionMethod = _6798,
                    Id = 15,
                    ChildControls = new RibbonControl[] { _10309 },
                    Expression = _4306
                };
            }
            /// <summary>
            /// Builds the binding shared by every control from Part864 onward. _4431 is combined
            /// with ProcessControlAnalysisController through a TypeAs operator under the _4306
            /// context. The member AnalysisVariable is then read from that result as a
            /// ProcessVariableAnalysis, giving _10703, and two MethodExpressions are built on it.
            /// </summary>
            internal void Part863()
            {
                RibbonTrace.At(4316);
                // The type is stored as the value of a ValueExpression so that it can serve as the
                // right operand of the binary TypeAs operator.
                _10698 = new ValueExpression(null, typeof(ProcessControlAnalysisController));
                RibbonTrace.At(4317);
                _10695 = new BinaryOperatorExpression(_4306, Expression.Operators.TypeAs, _4431, _10698);
                RibbonTrace.At(4318);
                // The member is named by a string literal, so the compiler does not check it
                // against ProcessControlAnalysisController and a rename must update this text.
                _10703 = new DynamicMemberExpression(_10695, "AnalysisVariable", typeof(ProcessVariableAnalysis));
                RibbonTrace.At(4319);
                _10710 = new MethodExpression(_10703, _10712);
                RibbonTrace.At(4320);
                _10717 = new MethodExpression(_10703, _10719);
            }
            /// <summary>
            /// Builds three plain buttons bound to _10703. The first uses _10717 from Part863, and
            /// each of the other two gets a MethodExpression built just before it.
            /// </summary>
            internal void Part864()
            {
                RibbonTrace.At(4321);
                _10714 = new RibbonButtonControl(_1130, null, null, _10717, null)
                {
                    Id = 1144,
                    Expression = _10703
                };
                RibbonTrace.At(4322);
                _10724 = new MethodExpression(_10703, _10726);
                RibbonTrace.At(4323);
                _10721 = new RibbonButtonControl(_1134, null, null, _10724, null)
                {
                    Id = 1145,
                    Expression = _10703
                };
                RibbonTrace.At(4324);
                _10731 = new MethodExpression(_10703, _10733);
                RibbonTrace.At(4325);
                _10728 = new RibbonButtonControl(_1138, null, null, _10731, null)
                {
                    Id = 1146,
                    Expression = _10703
                };
            }
            /// <summary>
            /// Nests _10707 in box _10705 and that box in group _10700, then starts the Shewhart
            /// chart buttons.
            /// </summary>
            internal void Part867()
            {
                RibbonTrace.At(4336);
                _10705 = new RibbonBoxControl(_1126, _10703, null)
                {
                    Id = 1142,
                    ChildControls = new RibbonControl[] { _10707 },
                    Expression = _10703
                };
                RibbonTrace.At(4337);
                _10700 = new RibbonGroupControl(_1124, _10703, null)
                {
                    Id = 1136,
                    ChildControls = new RibbonControl[] { _10705 },
                    Expression = _10703
                };
                RibbonTrace.At(4338);
                _10765 = new MethodExpression(_10703, _10767);
                RibbonTrace.At(4339);
                // Every Shewhart button shares the one MethodExpression _10765 and differs only in
                // its last argument, a VariableControlChartTask.ShewhartTask.Types value. Another
                // chart type would need another button of this shape plus an entry in the menu
                // built in Part869.
                _10762 = new RibbonButtonControl(_1180, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.ChangedLimits)
                {
                    Id = 1161,
                    Expression = _10703
                };
                RibbonTrace.At(4340);
                _10769 = new RibbonButtonControl(_1184, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.Standardized)
                {
                    Id = 1162,
                    Expression = _10703
                };
            }
            /// <summary>
            /// Adds four more Shewhart buttons on the shared _10765, with a separator created
            /// between the S and IMR buttons.
            /// </summary>
            internal void Part868()
            {
                RibbonTrace.At(4341);
                _10771 = new RibbonButtonControl(_1188, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.IR)
                {
                    Id = 1163,
                    Expression = _10703
                };
                RibbonTrace.At(4342);
                _10773 = new RibbonButtonControl(_1192, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.IX)
                {
                    Id = 1164,
                    Expression = _10703
                };
                RibbonTrace.At(4343);
                _10775 = new RibbonButtonControl(_1196, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.S)
                {
                    Id = 1165,
                    Expression = _10703
                };
                RibbonTrace.At(4344);
                _10777 = new RibbonSeparatorControl(_1200, null, null)
                {
                    Id = 1166,
                    Expression = _10703
                };
                RibbonTrace.At(4345);
                _10779 = new RibbonButtonControl(_1202, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.IMR)
                {
                    Id = 1167,
                    Expression = _10703
                };
            }
            /// <summary>
            /// Adds the last two Shewhart buttons, then menu _10760 with nine children (eight
            /// buttons and the separator) and box _10758 around it. It also prepares _10790 for the
            /// moving-average button in Part870.
            /// </summary>
            internal void Part869()
            {
                RibbonTrace.At(4346);
                _10781 = new RibbonButtonControl(_1206, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.RollingStandardDevation)
                {
                    Id = 1168,
                    Expression = _10703
                };
                RibbonTrace.At(4347);
                _10783 = new RibbonButtonControl(_1210, null, null, _10765, VariableControlChartTask.ShewhartTask.Types.RollingVariance)
                {
                    Id = 1169,
                    Expression = _10703
                };
                RibbonTrace.At(4348);
                _10760 = new RibbonMenuControl(_1178, null, null, null)
                {
                    Id = 1160,
                    ChildControls = new RibbonControl[]
                    {
                        _10762,
                        _10769,
                        _10771,
                        _10773,
                        _10775,
                        _10777,
                        _10779,
                        _10781,
                        _10783
                    },
                    Expression = _10703
                };
                RibbonTrace.At(4349);
                _10758 = new RibbonBoxControl(_1176, _10703, null)
                {
                    Id = 1155,
                    ChildControls = new RibbonControl[] { _10760 },
                    Expression = _10703
                };
                RibbonTrace.At(4350);
                _10790 = new MethodExpression(_10703, _10792);
            }
            /// <summary>
            /// The moving-average button follows the Shewhart pattern, passing a
            /// MovingAverageTask.Types value (MAF) as its last argument. It goes with a plain
            /// button into box _10785, and a separator follows.
            /// </summary>
            internal void Part870()
            {
                RibbonTrace.At(4351);
                _10787 = new RibbonButtonControl(_1218, null, null, _10790, VariableControlChartTask.MovingAverageTask.Types.MAF)
                {
                    Id = 1170,
                    Expression = _10703
                };
                RibbonTrace.At(4352);
                _10797 = new MethodExpression(_10703, _10799);
                RibbonTrace.At(4353);
                _10794 = new RibbonButtonControl(_1222, null, null, _10797, null)
                {
                    Id = 1171,
                    Expression = _10703
                };
                RibbonTrace.At(4354);
                _10785 = new RibbonBoxControl(_1216, _10703, null)
                {
                    Id = 1156,
                    ChildControls = new RibbonControl[]
                    {
                        _10787,
                        _10794
                    },
                    Expression = _10703
                };
                RibbonTrace.At(4355);
                _10801 = new RibbonSeparatorControl(_1226, null, null)
                {
                    Id = 1157,
                    Expression = _10703
                };
            }
            /// <summary>
            /// Builds the property-not-null condition for _10811 on _10703, as Part859 did on
            /// _10562, then a plain button.
            /// </summary>
            internal void Part871()
            {
                RibbonTrace.At(4356);
                _10809 = new PropertyExpression(_10703, _10811);
                RibbonTrace.At(4357);
                _10814 = new ValueExpression(null, null);
                RibbonTrace.At(4358);
                _10806 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEqual, _10809, _10814);
                RibbonTrace.At(4359);
                _10819 = new MethodExpression(_10703, _10821);
                RibbonTrace.At(4360);
                _10816 = new RibbonButtonControl(_1230, null, null, _10819, null)
                {
                    Id = 1172,
                    Expression = _10703
                };
            }
            internal void Part872()
            {
                RibbonTrace.At(4361);
                _10826 = new MethodExpression(_10703, _10828);
                RibbonTrace.At(4362);
                _10823 = new RibbonButtonControl(_1234, null, null, _10826, null)
                {
                    Id = 1173,
                    Expression = _10703
                };
                RibbonTrace.At(4363);
                // This property is read from _10809, the expression for property _10811 from
                // Part871, rather than from _10703. The condition therefore tests whether the
                // nested property _10838 is non-null, while _10703 is still its first argument.
                _10836 = new PropertyExpression(_10809, _10838);
                RibbonTrace.At(4364);
                _10841 = new ValueExpression(null, null);
                RibbonTrace.At(4365);
                _10833 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEqual, _10836, _10841);
            }
            /// <summary>
            /// Four buttons share MethodExpression _10846 and differ only by a
            /// ShewhartPlotRulesTypes value: Disable, One, Two and Three. Their ids run from 1175
            /// to 1178 in the same order.
            /// </summary>
            internal void Part873()
            {
                RibbonTrace.At(4366);
                _10846 = new MethodExpression(_10703, _10848);
                RibbonTrace.At(4367);
                _10843 = new RibbonButtonControl(_1240, null, null, _10846, IxmeRa.Analyses.ProcessControl.ShewhartPlotRulesTypes.Disable)
                {
                    Id = 1175,
                    Expression = _10703
                };
                RibbonTrace.At(4368);
                _10850 = new RibbonButtonControl(_1244, null, null, _10846, IxmeRa.Analyses.ProcessControl.ShewhartPlotRulesTypes.One)
                {
                    Id = 1176,
                    Expression = _10703
                };
                RibbonTrace.At(4369);
                _10852 = new RibbonButtonControl(_1248, null, null, _10846, IxmeRa.Analyses.ProcessControl.ShewhartPlotRulesTypes.Two)
                {
                    Id = 1177,
                    Expression = _10703
                };
                RibbonTrace.At(4370);
                _10854 = new RibbonButtonControl(_1252, null, null, _10846, IxmeRa.Analyses.ProcessControl.ShewhartPlotRulesTypes.Three)
                {
                    Id = 1178,
                    Expression = _10703
                };
            }
        }
    }
}
