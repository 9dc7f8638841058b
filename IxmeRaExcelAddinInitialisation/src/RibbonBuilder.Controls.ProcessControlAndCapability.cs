/*
 * Builds part of the ribbon tree bottom-up in fifteen Part methods, each doing five construction
 * steps and storing every control or expression it creates in a field of RibbonBuilder. These
 * fields are shared state: later steps read fields written by earlier ones, so the Part methods
 * must run in ascending order, and each field named in a ChildControls array must already hold its
 * control. The steps finish three groups bound to _10703 (Ids 1137 to 1139), then start the
 * attribute-chart controls bound to _11049. Several buttons share one MethodExpression and differ
 * only in the value given as their last constructor argument.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses;
using IxmeRa.Analyses.ProcessControl;
using ProcessControl = IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.ProcessControl.Tasks;
using IxmeRa.Analyses.ProcessControl.Tasks.Categorical;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.UI;
using IxmeRa.Statistics;
using System.Windows.Forms;
namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary><see cref="IInitialisation"/> does the initialisation.</summary>
    /// <seealso cref="IInitialisation"/>
    public partial class Initialisation : IInitialisation
    {
        /// <summary>A helper class to create the ribbon.</summary>
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the all-rules button, then closes menu _10830 and box _10803 around it. It
            /// also starts the line-style buttons; _10865, made in the fourth step, is read by
            /// Part875, so Part875 must not run first.
            /// </summary>
            internal void Part874()
            {
                // The RibbonTrace.At numbers run on consecutively, five per Part method, so Part n
                // starts at 4371 + 5 × (n − 874); for example Part888 starts at 4371 + 70 = 4441.
                RibbonTrace.At(4371);
                // The handler is _10846, and ShewhartPlotRulesTypes.AllPlotRules goes in the last
                // argument. This is the same pattern used by the other buttons that share one
                // handler.
                _10856 = new RibbonButtonControl(_1256, null, null, _10846, ShewhartPlotRulesTypes.AllPlotRules) { Id = 1179, Expression = _10703 };
                RibbonTrace.At(4372);
                // The array initializer copies the current field values, so _10843 to _10856 must
                // be set before this line; an unset field would go into the array as null. _10833
                // is the third argument here and is used again as the condition of press button
                // _10983 in Part882.
                _10830 = new RibbonMenuControl(_1238, null, _10833, null) { Id = 1174, ChildControls = new RibbonControl[] { _10843, _10850, _10852, _10854, _10856 }, Expression = _10703 };
                RibbonTrace.At(4373);
                // _10806 is the third argument here and again for box _10858; press button _10976
                // also uses it as its condition.
                _10803 = new RibbonBoxControl(_1228, _10703, _10806) { Id = 1158, ChildControls = new RibbonControl[] { _10816, _10823, _10830 }, Expression = _10703 };
                RibbonTrace.At(4374);
                _10865 = new MethodExpression(_10703, _10867);
                RibbonTrace.At(4375);
                // _10865 is one handler for the three line-style buttons (Point here, Line and
                // Default in Part875), and only the ControlPlotLineStyles value tells them apart.
                _10862 = new RibbonButtonControl(_1266, null, null, _10865, ProcessControl.ControlPlotLineStyles.Point) { Id = 1182, Expression = _10703 };
            }

            internal void Part875()
            {
                RibbonTrace.At(4376);
                _10869 = new RibbonButtonControl(_1270, null, null, _10865, ProcessControl.ControlPlotLineStyles.Line) { Id = 1183, Expression = _10703 };
                RibbonTrace.At(4377);
                _10871 = new RibbonButtonControl(_1274, null, null, _10865, ProcessControl.ControlPlotLineStyles.Default) { Id = 1184, Expression = _10703 };
                RibbonTrace.At(4378);
                // This menu has no third argument, unlike _10830. It lists the style buttons in
                // Point, Line, Default order.
                _10860 = new RibbonMenuControl(_1264, null, null, null) { Id = 1180, ChildControls = new RibbonControl[] { _10862, _10869, _10871 }, Expression = _10703 };
                RibbonTrace.At(4379);
                _10876 = new MethodExpression(_10703, _10878);
                RibbonTrace.At(4380);
                // Ids do not follow build order: this button gets 1181 although it is built after
                // 1182 to 1184, so an Id says nothing about when its control was made.
                _10873 = new RibbonButtonControl(_1280, null, null, _10876, null) { Id = 1181, Expression = _10703 };
            }

            internal void Part876()
            {
                RibbonTrace.At(4381);
                // Box 1159 pairs the style menu with button _10873 and shares _10806 with box
                // _10803.
                _10858 = new RibbonBoxControl(_1262, _10703, _10806) { Id = 1159, ChildControls = new RibbonControl[] { _10860, _10873 }, Expression = _10703 };
                RibbonTrace.At(4382);
                // Group 1137 is made only after all five of its children. The last two, boxes
                // _10803 and _10858, were finished in this Part and in Part874.
                _10756 = new RibbonGroupControl(_1174, _10703, null) { Id = 1137, ChildControls = new RibbonControl[] { _10758, _10785, _10801, _10803, _10858 }, Expression = _10703 };
                RibbonTrace.At(4383);
                _10887 = new MethodExpression(_10703, _10889);
                RibbonTrace.At(4384);
                // The single capability button passes
                // ProcessVariableAnalysis.CapabilityGalleryIds.Default. Its box has a null third
                // argument, unlike the boxes in group 1137.
                _10884 = new RibbonButtonControl(_1288, null, null, _10887, ProcessVariableAnalysis.CapabilityGalleryIds.Default) { Id = 1187, Expression = _10703 };
                RibbonTrace.At(4385);
                _10882 = new RibbonBoxControl(_1286, _10703, null) { Id = 1185, ChildControls = new RibbonControl[] { _10884 }, Expression = _10703 };
            }

            internal void Part877()
            {
                RibbonTrace.At(4386);
                // Each of these three buttons gets its own MethodExpression on _10703 and a null
                // last argument. The third expression, _10910, is made here, but its button is
                // only made in Part878.
                _10896 = new MethodExpression(_10703, _10898);
                RibbonTrace.At(4387);
                _10893 = new RibbonButtonControl(_1294, null, null, _10896, null) { Id = 1188, Expression = _10703 };
                RibbonTrace.At(4388);
                _10903 = new MethodExpression(_10703, _10905);
                RibbonTrace.At(4389);
                _10900 = new RibbonButtonControl(_1298, null, null, _10903, null) { Id = 1189, Expression = _10703 };
                RibbonTrace.At(4390);
                _10910 = new MethodExpression(_10703, _10912);
            }

            internal void Part878()
            {
                RibbonTrace.At(4391);
                _10907 = new RibbonButtonControl(_1302, null, null, _10910, null) { Id = 1190, Expression = _10703 };
                RibbonTrace.At(4392);
                _10891 = new RibbonBoxControl(_1292, _10703, null) { Id = 1186, ChildControls = new RibbonControl[] { _10893, _10900, _10907 }, Expression = _10703 };
                RibbonTrace.At(4393);
                // Group 1138 holds two boxes: _10882 with the gallery button, and _10891 with
                // buttons 1188 to 1190.
                _10880 = new RibbonGroupControl(_1284, _10703, null) { Id = 1138, ChildControls = new RibbonControl[] { _10882, _10891 }, Expression = _10703 };
                RibbonTrace.At(4394);
                // This starts the first press-button condition: a property read on _10703, later
                // compared with NotEquals against a ValueExpression built from two null arguments.
                _10926 = new PropertyExpression(_10703, _10928);
                RibbonTrace.At(4395);
                _10931 = new ValueExpression(null, null);
            }

            internal void Part879()
            {
                RibbonTrace.At(4396);
                // The comparison reads _10926 and _10931, which Part878 assigned, so Part878 must
                // come before this.
                _10923 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEquals, _10926, _10931);
                RibbonTrace.At(4397);
                _10934 = new MethodExpression(_10703, _10936);
                RibbonTrace.At(4398);
                // The same condition object _10923 is passed as both the third and the fourth
                // argument. The first three press buttons each get their own newly built
                // condition.
                _10920 = new RibbonPressButtonControl(_1312, null, _10923, _10923, _10934, null) { Id = 1193, Expression = _10703 };
                RibbonTrace.At(4399);
                _10944 = new PropertyExpression(_10703, _10946);
                RibbonTrace.At(4400);
                _10949 = new ValueExpression(null, null);
            }

            internal void Part880()
            {
                RibbonTrace.At(4401);
                _10941 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEquals, _10944, _10949);
                RibbonTrace.At(4402);
                _10952 = new MethodExpression(_10703, _10954);
                RibbonTrace.At(4403);
                _10938 = new RibbonPressButtonControl(_1314, null, _10941, _10941, _10952, null) { Id = 1194, Expression = _10703 };
                RibbonTrace.At(4404);
                _10962 = new PropertyExpression(_10703, _10964);
                RibbonTrace.At(4405);
                _10967 = new ValueExpression(null, null);
            }

            internal void Part881()
            {
                RibbonTrace.At(4406);
                _10959 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEquals, _10962, _10967);
                RibbonTrace.At(4407);
                _10970 = new MethodExpression(_10703, _10972);
                RibbonTrace.At(4408);
                _10956 = new RibbonPressButtonControl(_1316, null, _10959, _10959, _10970, null) { Id = 1195, Expression = _10703 };
                RibbonTrace.At(4409);
                // Separator 1196 splits the menu. The press buttons after it take their conditions
                // from _10806, _10833 or properties of _10809, not from properties of _10703.
                _10974 = new RibbonSeparatorControl(_1318, null, null) { Id = 1196, Expression = _10703 };
                RibbonTrace.At(4410);
                _10979 = new MethodExpression(_10703, _10981);
            }

            internal void Part882()
            {
                RibbonTrace.At(4411);
                // _10806 fills both condition arguments, the same object handed to boxes _10803
                // and _10858. The next button does the same with _10833 from menu _10830.
                _10976 = new RibbonPressButtonControl(_1320, null, _10806, _10806, _10979, null) { Id = 1197, Expression = _10703 };
                RibbonTrace.At(4412);
                _10986 = new MethodExpression(_10703, _10988);
                RibbonTrace.At(4413);
                _10983 = new RibbonPressButtonControl(_1322, null, _10833, _10833, _10986, null) { Id = 1198, Expression = _10703 };
                RibbonTrace.At(4414);
                // This property is read from _10809, as is _11014 in Part883, while the NotEquals
                // comparison is still built on _10703.
                _10996 = new PropertyExpression(_10809, _10998);
                RibbonTrace.At(4415);
                _11001 = new ValueExpression(null, null);
            }

            internal void Part883()
            {
                RibbonTrace.At(4416);
                _10993 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEquals, _10996, _11001);
                RibbonTrace.At(4417);
                _11004 = new MethodExpression(_10703, _11006);
                RibbonTrace.At(4418);
                _10990 = new RibbonPressButtonControl(_1324, null, _10993, _10993, _11004, null) { Id = 1199, Expression = _10703 };
                RibbonTrace.At(4419);
                _11014 = new PropertyExpression(_10809, _11016);
                RibbonTrace.At(4420);
                _11019 = new ValueExpression(null, null);
            }

            internal void Part884()
            {
                RibbonTrace.At(4421);
                _11011 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEquals, _11014, _11019);
                RibbonTrace.At(4422);
                _11022 = new MethodExpression(_10703, _11024);
                RibbonTrace.At(4423);
                _11008 = new RibbonPressButtonControl(_1326, null, _11011, _11011, _11022, null) { Id = 1200, Expression = _10703 };
                RibbonTrace.At(4424);
                // Separator 1201 sets the last press button, 1202, apart from the four before it.
                _11026 = new RibbonSeparatorControl(_1328, null, null) { Id = 1201, Expression = _10703 };
                RibbonTrace.At(4425);
                _11034 = new PropertyExpression(_10703, _11036);
            }

            internal void Part885()
            {
                RibbonTrace.At(4426);
                _11039 = new ValueExpression(null, null);
                RibbonTrace.At(4427);
                _11031 = new BinaryOperatorExpression(_10703, Expression.Operators.NotEquals, _11034, _11039);
                RibbonTrace.At(4428);
                _11042 = new MethodExpression(_10703, _11044);
                RibbonTrace.At(4429);
                _11028 = new RibbonPressButtonControl(_1330, null, _11031, _11031, _11042, null) { Id = 1202, Expression = _10703 };
                RibbonTrace.At(4430);
                // Menu 1192 takes ten entries in display order: three press buttons, a separator,
                // four press buttons, a separator and one press button. Running Part879 to Part885
                // in order ensures all ten fields are set by this point.
                _10918 = new RibbonMenuControl(_1310, null, null, null) { Id = 1192, ChildControls = new RibbonControl[] { _10920, _10938, _10956, _10974, _10976, _10983, _10990, _11008, _11026, _11028 }, Expression = _10703 };
            }

            internal void Part886()
            {
                RibbonTrace.At(4431);
                _10916 = new RibbonBoxControl(_1308, _10703, null) { Id = 1191, ChildControls = new RibbonControl[] { _10918 }, Expression = _10703 };
                RibbonTrace.At(4432);
                // Group 1139 wraps one box, and that box wraps only menu _10918.
                _10914 = new RibbonGroupControl(_1306, _10703, null) { Id = 1139, ChildControls = new RibbonControl[] { _10916 }, Expression = _10703 };
                RibbonTrace.At(4433);
                // From here on, Expression is _11049 instead of _10703. _11049 is a
                // DynamicMemberExpression on _10695 for the member AnalysisAttribute, typed as
                // ProcessAttributeAnalysis.
                _11049 = new DynamicMemberExpression(_10695, "AnalysisAttribute", typeof(ProcessAttributeAnalysis));
                RibbonTrace.At(4434);
                // _11058 is built on _10695 with _6199. It is the one handler for the np, p, c and
                // U chart buttons, and the chart type goes in the last argument.
                _11058 = new MethodExpression(_10695, _6199);
                RibbonTrace.At(4435);
                _11055 = new RibbonButtonControl(_1340, null, null, _11058, AttributeControlChartTask.ShewhartPlotTask.Types.np) { Id = 1208, Expression = _11049 };
            }

            internal void Part887()
            {
                RibbonTrace.At(4436);
                _11060 = new RibbonButtonControl(_1344, null, null, _11058, AttributeControlChartTask.ShewhartPlotTask.Types.p) { Id = 1209, Expression = _11049 };
                RibbonTrace.At(4437);
                // This separator sits between the p and c buttons in menu 1207.
                _11062 = new RibbonSeparatorControl(_1348, null, null) { Id = 1210, Expression = _11049 };
                RibbonTrace.At(4438);
                _11064 = new RibbonButtonControl(_1350, null, null, _11058, AttributeControlChartTask.ShewhartPlotTask.Types.c) { Id = 1211, Expression = _11049 };
                RibbonTrace.At(4439);
                _11066 = new RibbonButtonControl(_1354, null, null, _11058, AttributeControlChartTask.ShewhartPlotTask.Types.U) { Id = 1212, Expression = _11049 };
                RibbonTrace.At(4440);
                // The menu lists np, p, separator, c, U in that order, all bound to _11049.
                _11053 = new RibbonMenuControl(_1338, null, null, null) { Id = 1207, ChildControls = new RibbonControl[] { _11055, _11060, _11062, _11064, _11066 }, Expression = _11049 };
            }

            internal void Part888()
            {
                RibbonTrace.At(4441);
                // Box 1203 takes _11049 as its second argument, where the earlier boxes took
                // _10703.
                _11051 = new RibbonBoxControl(_1336, _11049, null) { Id = 1203, ChildControls = new RibbonControl[] { _11053 }, Expression = _11049 };
                RibbonTrace.At(4442);
                _11068 = new RibbonSeparatorControl(_1360, null, null) { Id = 1204, Expression = _11049 };
                RibbonTrace.At(4443);
                // Unlike _11058, this handler and _11082 are built on _11049 rather than on
                // _10695.
                _11075 = new MethodExpression(_11049, _11077);
                RibbonTrace.At(4444);
                _11072 = new RibbonButtonControl(_1364, null, null, _11075, null) { Id = 1213, Expression = _11049 };
                RibbonTrace.At(4445);
                _11082 = new MethodExpression(_11049, _11084);
            }
        }
    }
}
