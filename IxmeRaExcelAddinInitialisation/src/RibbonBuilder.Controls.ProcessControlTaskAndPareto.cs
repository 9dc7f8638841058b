/*
 * Builds part of the add-in ribbon's control tree in a fixed sequence of steps: the end of a
 * process-control task (Shewhart rule and line-style menus, their boxes and groups, the task and
 * its placeholder), then the start of a categorical Pareto group. Each step records a RibbonTrace
 * checkpoint and then stores one expression or control in a builder field, so later steps can read
 * what earlier ones stored. A parent copies its children's current field values into ChildControls
 * when it is created, so the Part methods must run in ascending order. Process-control controls
 * evaluate against _11049, and Pareto controls against _11169.
 */
using IxmeRa.Stdlib;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Analyses.ProcessControl;
using IxmeRa.Analyses.Pareto.Tasks.Categorical;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        #region Private Classes

        /// <summary>
        /// Builder pattern inner class to construct the Ribbon.
        /// </summary>
        private sealed partial class RibbonBuilder
        {
            #region Methods

            internal void Part889()
            {
// Each RibbonTrace.At call is one higher than the last, running from 4446 here to 4505 in Part900,
// so a trace shows which step the build reached.
RibbonTrace.At(4446);
                _11079 = (new RibbonButtonControl(_1368, null, null, _11082, null) { Id = 1214, Expression = _11049 });
RibbonTrace.At(4447);
                // _11092 chains two property reads from _11049: _11097 first, then _11099 on that
                // result.
                _11095 = new PropertyExpression((_11049), _11097);
RibbonTrace.At(4448);
                _11092 = new PropertyExpression((_11095), _11099);
RibbonTrace.At(4449);
                _11102 = new ValueExpression((null), null);
RibbonTrace.At(4450);
                // _11089 compares that nested property with the null value in _11102; it is passed
                // to menu 1215 and twice to press button 1229.
                _11089 = new BinaryOperatorExpression((_11049), Expression.Operators.Equal, (_11092), (_11102));
        }
                internal void Part890()
            {
RibbonTrace.At(4451);
                // One method expression, _11107, serves all five rule buttons built here and in
                // Part891; they differ only in their Id (1216 to 1220) and in the
                // ShewhartPlotRulesTypes value in their last argument.
                _11107 = new MethodExpression((_11049), _11109);
RibbonTrace.At(4452);
                _11104 = (new RibbonButtonControl(_1374, null, null, _11107, ShewhartPlotRulesTypes.NelsonWhole) { Id = 1216, Expression = _11049 });
RibbonTrace.At(4453);
                _11111 = (new RibbonButtonControl(_1378, null, null, _11107, ShewhartPlotRulesTypes.WesternElectric) { Id = 1217, Expression = _11049 });
RibbonTrace.At(4454);
                _11113 = (new RibbonButtonControl(_1382, null, null, _11107, ShewhartPlotRulesTypes.Nelson) { Id = 1218, Expression = _11049 });
RibbonTrace.At(4455);
                _11115 = (new RibbonButtonControl(_1386, null, null, _11107, ShewhartPlotRulesTypes.Montgomery) { Id = 1219, Expression = _11049 });
        }
                internal void Part891()
            {
RibbonTrace.At(4456);
                // The Custom button completes the five children of menu 1215, and all five must be
                // stored before the next step copies them into its ChildControls array.
                _11117 = (new RibbonButtonControl(_1390, null, null, _11107, ShewhartPlotRulesTypes.Custom) { Id = 1220, Expression = _11049 });
RibbonTrace.At(4457);
                // Assigning through the local alias sets the field on this builder just as a
                // direct assignment would.
                RibbonBuilder menuOwner = this;
RibbonMenuControl menu = (new RibbonMenuControl(_1372, null, _11089, null) { Id = 1215, ChildControls = new RibbonControl[]{_11104, _11111, _11113, _11115, _11117}, Expression = _11049 });
menuOwner._11086 = menu;
RibbonTrace.At(4458);
                RibbonBuilder boxOwner = this;
// Box 1205 reads _11072 and _11079 from earlier steps; the array captures the field values at this
// moment, so any field still unset would leave a null in its slot.
RibbonBoxControl box = (new RibbonBoxControl(_1362, _11049, null) { Id = 1205, ChildControls = new RibbonControl[]{_11072, _11079, _11086}, Expression = _11049 });
boxOwner._11070 = box;
RibbonTrace.At(4459);
                _11121 = (new RibbonLabelControl(_1398, null, null) { Id = 1221, Expression = _11049 });
RibbonTrace.At(4460);
                // _11128 is the shared method for the three line-style buttons built in Part892.
                _11128 = new MethodExpression((_11049), _11130);
        }
                internal void Part892()
            {
RibbonTrace.At(4461);
                _11125 = (new RibbonButtonControl(_1402, null, null, _11128, ControlPlotLineStyles.Point) { Id = 1224, Expression = _11049 });
RibbonTrace.At(4462);
                _11132 = (new RibbonButtonControl(_1406, null, null, _11128, ControlPlotLineStyles.Line) { Id = 1225, Expression = _11049 });
RibbonTrace.At(4463);
                _11134 = (new RibbonButtonControl(_1410, null, null, _11128, ControlPlotLineStyles.Default) { Id = 1226, Expression = _11049 });
RibbonTrace.At(4464);
                RibbonBuilder menuOwner = this;
// Menu 1222 holds the Point, Line and Default buttons 1224 to 1226 and, unlike menu 1215, gets
// null in place of _11089 as its third argument.
RibbonMenuControl menu = (new RibbonMenuControl(_1400, null, null, null) { Id = 1222, ChildControls = new RibbonControl[]{_11125, _11132, _11134}, Expression = _11049 });
menuOwner._11123 = menu;
RibbonTrace.At(4465);
                _11139 = new MethodExpression((_11049), _11141);
        }
                internal void Part893()
            {
RibbonTrace.At(4466);
                // Button 1223 becomes the third child of box 1206, after label 1221 and menu 1222.
                _11136 = (new RibbonButtonControl(_1416, null, null, _11139, null) { Id = 1223, Expression = _11049 });
RibbonTrace.At(4467);
                RibbonBuilder boxOwner = this;
RibbonBoxControl box = (new RibbonBoxControl(_1396, _11049, null) { Id = 1206, ChildControls = new RibbonControl[]{_11121, _11123, _11136}, Expression = _11049 });
boxOwner._11119 = box;
RibbonTrace.At(4468);
                RibbonBuilder groupOwner = this;
// Group 1140 takes boxes _11070 and _11119, so Part891 and the box step just above must already
// have run.
RibbonGroupControl group = (new RibbonGroupControl(_1334, _11049, null) { Id = 1140, ChildControls = new RibbonControl[]{_11051, _11068, _11070, _11119}, Expression = _11049 });
groupOwner._11046 = group;
RibbonTrace.At(4469);
                _11152 = new MethodExpression((_11049), _11154);
RibbonTrace.At(4470);
                // Press button 1229 passes _11089 as both its third and fourth arguments.
                _11149 = (new RibbonPressButtonControl(_1426, null, _11089, _11089, _11152, null) { Id = 1229, Expression = _11049 });
        }
                internal void Part894()
            {
RibbonTrace.At(4471);
                RibbonBuilder menuOwner = this;
// Menu 1228 holds only press button 1229, and box 1227 and group 1141 each wrap just the single
// layer below them.
RibbonMenuControl menu = (new RibbonMenuControl(_1424, null, null, null) { Id = 1228, ChildControls = new RibbonControl[]{_11149}, Expression = _11049 });
menuOwner._11147 = menu;
RibbonTrace.At(4472);
                RibbonBuilder boxOwner = this;
RibbonBoxControl box = (new RibbonBoxControl(_1422, _11049, null) { Id = 1227, ChildControls = new RibbonControl[]{_11147}, Expression = _11049 });
boxOwner._11145 = box;
RibbonTrace.At(4473);
                RibbonBuilder groupOwner = this;
RibbonGroupControl group = (new RibbonGroupControl(_1420, _11049, null) { Id = 1141, ChildControls = new RibbonControl[]{_11145}, Expression = _11049 });
groupOwner._11143 = group;
RibbonTrace.At(4474);
                RibbonBuilder taskOwner = this;
// Task 1135 collects six groups and ends with 1140 and 1141, both built in this file; unlike its
// children, it evaluates against _10695.
RibbonTaskControl task = (new RibbonTaskControl(_1122, _10695, _6811) { Id = 1135, ChildControls = new RibbonControl[]{_10700, _10756, _10880, _10914, _11046, _11143}, Expression = _10695 });
taskOwner._10692 = task;
RibbonTrace.At(4475);
                RibbonBuilder placeHolderOwner = this;
// Placeholder 16 sits above task 1135, binds to _4306 and is given _6798 as its PreActionMethod.
RibbonPlaceHolderControl placeHolder = (new RibbonPlaceHolderControl(_214, null, null) { PreActionMethod = _6798, Id = 16, ChildControls = new RibbonControl[]{_10692}, Expression = _4306 });
placeHolderOwner._10690 = placeHolder;
            }
            #endregion
                internal void Part895()
            {
RibbonTrace.At(4476);
                // The Pareto section applies the As operator to _4306 with the
                // ParetoAnalysisController type and reads the AnalysisCategorical member, typed as
                // CategoricalAnalysis; the result, _11169, is the Expression of every Pareto
                // control that follows.
                _11164 = new ValueExpression((null), typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController));
RibbonTrace.At(4477);
                _11161 = new BinaryOperatorExpression((_4306), Expression.Operators.As, (_4431), (_11164));
RibbonTrace.At(4478);
                _11169 = new DynamicMemberExpression((_11161), "AnalysisCategorical", typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis));
RibbonTrace.At(4479);
                // _11176 is shared by gallery 1236 and by its button child 1239, which passes
                // ParetoPlotTask.GalleryIds.Pareto.
                _11176 = (new MethodExpression((_11169), _11178));
RibbonTrace.At(4480);
                _11180 = (new RibbonGalleryItemControl(_1458, null, null) { Id = 1237, Expression = _11169 });
        }
                internal void Part896()
            {
RibbonTrace.At(4481);
                _11182 = (new RibbonGalleryItemControl(_1462, null, null) { Id = 1238, Expression = _11169 });
RibbonTrace.At(4482);
                _11184 = (new RibbonButtonControl(_1466, null, null, _11176, ParetoPlotTask.GalleryIds.Pareto) { Id = 1239, Expression = _11169 });
RibbonTrace.At(4483);
                RibbonBuilder galleryOwner = this;
// Gallery 1236 lists items 1237 and 1238 before button 1239, and all three must be stored before
// this array is built.
RibbonGalleryControl gallery = (new RibbonGalleryControl(_1454, null, null, _11176, null, null) { Id = 1236, ChildControls = new RibbonControl[]{_11180, _11182, _11184}, Expression = _11169 });
galleryOwner._11173 = gallery;
RibbonTrace.At(4484);
                RibbonBuilder boxOwner = this;
RibbonBoxControl box = (new RibbonBoxControl(_1452, _11169, null) { Id = 1233, ChildControls = new RibbonControl[]{_11173}, Expression = _11169 });
boxOwner._11171 = box;
RibbonTrace.At(4485);
                _11188 = (new RibbonLabelControl(_1472, null, null) { Id = 1240, Expression = _11169 });
        }
                internal void Part897()
            {
RibbonTrace.At(4486);
                _11196 = new PropertyExpression((_11169), _11198);
RibbonTrace.At(4487);
                _11201 = new ValueExpression((null), null);
RibbonTrace.At(4488);
                // _11193 is the Pareto counterpart of _11089, true when the property read through
                // _11198 is not null, and it is shared by buttons 1241, 1242, 1244 and the press
                // button 1248.
                _11193 = new BinaryOperatorExpression((_11169), Expression.Operators.NotEquals, (_11196), (_11201));
RibbonTrace.At(4489);
                // Buttons 1241, 1242 and 1244 each get their own method expression but share
                // _11193 as their third argument.
                _11204 = new MethodExpression((_11169), _11206);
RibbonTrace.At(4490);
                _11190 = (new RibbonButtonControl(_1474, null, (_11193), _11204, null) { Id = 1241, Expression = _11169 });
        }
                internal void Part898()
            {
RibbonTrace.At(4491);
                _11211 = new MethodExpression((_11169), _11213);
RibbonTrace.At(4492);
                _11208 = (new RibbonButtonControl(_1478, null, (_11193), _11211, null) { Id = 1242, Expression = _11169 });
RibbonTrace.At(4493);
                RibbonBuilder boxOwner = this;
RibbonBoxControl box = (new RibbonBoxControl(_1470, _11169, null) { Id = 1234, ChildControls = new RibbonControl[]{_11188, _11190, _11208}, Expression = _11169 });
boxOwner._11186 = box;
RibbonTrace.At(4494);
                _11217 = (new RibbonLabelControl(_1484, null, null) { Id = 1243, Expression = _11169 });
RibbonTrace.At(4495);
                _11222 = new MethodExpression((_11169), _11224);
        }
                internal void Part899()
            {
RibbonTrace.At(4496);
                _11219 = (new RibbonButtonControl(_1486, null, (_11193), _11222, null) { Id = 1244, Expression = _11169 });
RibbonTrace.At(4497);
                _11229 = new MethodExpression((_11169), _11231);
RibbonTrace.At(4498);
                // Button 1245 passes null where its neighbours pass _11193.
                _11226 = (new RibbonButtonControl(_1490, null, null, _11229, null) { Id = 1245, Expression = _11169 });
RibbonTrace.At(4499);
                RibbonBuilder boxOwner = this;
RibbonBoxControl box = (new RibbonBoxControl(_1482, _11169, null) { Id = 1235, ChildControls = new RibbonControl[]{_11217, _11219, _11226}, Expression = _11169 });
boxOwner._11215 = box;
RibbonTrace.At(4500);
                RibbonBuilder groupOwner = this;
// Group 1231 gathers the three Pareto boxes, 1233 to 1235, built in Part896 to Part899.
RibbonGroupControl group = (new RibbonGroupControl(_1450, _11169, null) { Id = 1231, ChildControls = new RibbonControl[]{_11171, _11186, _11215}, Expression = _11169 });
groupOwner._11166 = group;
            }
                internal void Part900()
            {
RibbonTrace.At(4501);
                _11242 = new MethodExpression((_11169), _11244);
RibbonTrace.At(4502);
                // Press button 1248 passes _11193 in the two positions where press button 1229
                // passes _11089.
                _11239 = (new RibbonPressButtonControl(_1500, null, (_11193), (_11193), _11242, null) { Id = 1248, Expression = _11169 });
RibbonTrace.At(4503);
                _11252 = new PropertyExpression((_11169), _11254);
RibbonTrace.At(4504);
                _11257 = new ValueExpression((null), null);
RibbonTrace.At(4505);
                // _11249 has the same form as _11193 but compares the property read through _11254
                // with null.
                _11249 = new BinaryOperatorExpression((_11169), Expression.Operators.NotEquals, (_11252), (_11257));
            }
        }
        #endregion
    }
}
