/*
 * Builds one nested branch of a ribbon and then the tab that holds it, by assigning RibbonBuilder
 * fields in a fixed sequence spread across Part915 to Part931. Most steps make a MethodExpression
 * on _4325 and pass it as the fourth argument of a RibbonButtonControl, or create a
 * RibbonSeparatorControl. Some steps combine PropertyExpressions with NOT, OR or a constant false
 * before passing them in. Several expressions are built at the end of one part and first used in
 * the next, and the menus, box, group and tab take their children from fields that must already be
 * set, so the parts have to run in numeric order. Every control made here gets Expression = _4306.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        #region RibbonBuilder

        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Finishes the children of menu _11442 (Ids 1319 to 1321), which Part916 then
            /// collects, so this must run before Part916.
            /// </summary>
            internal void Part915()
            {
                // The RibbonTrace.At numbers rise by one per statement, from 4576 here to 4660 at
                // the end of Part931, so a traced number points to a single construction step.
                RibbonTrace.At(4576); _11475 = new IxmeRa.Stdlib.MethodExpression(_4325, _11477);
                // This is the only button in the file with a non-null third argument and no
                // per-button expression before it; the others in this menu pass the method
                // expression as the fourth argument in the same way.
                RibbonTrace.At(4577); _11472 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_272, null, _4312, _11475, null)
                {
                    Id = 1319,
                    Expression = _4306
                };
// Separators take three arguments; this one and the last button of the menu pass null as the
// second argument, where the later ones mostly pass _4322.
RibbonTrace.At(4578); _11479 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_276, null, null)
                {
                    Id = 1320,
                    Expression = _4306
                };
RibbonTrace.At(4579); _11484 = new IxmeRa.Stdlib.MethodExpression(_4325, _11486);
// The Ids are set explicitly and do not follow construction order: 1319 to 1321 are created here,
// before the menu 1277 that contains them.
RibbonTrace.At(4580); _11481 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_278, null, null, _11484, null)
                {
                    Id = 1321,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Creates the nested menu and the first top-level siblings that follow it, then
            /// prepares _11500 for Part917's first button.
            /// </summary>
            internal void Part916()
            {
                // The array initializer copies the references that the seven child fields hold at
                // this moment, so every child must already be assigned; b is only an alias for
                // this, so the assignment is the same as writing _11442 directly.
                RibbonTrace.At(4581); var b = this; b._11442 = new Excel.Ribbon.Controls.RibbonMenuControl(_256, _4322, null, null)
                {
                    Id = 1277,
                    ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
                    {
                        _11444, _11451, _11458, _11470, _11472, _11479, _11481
                    },
                    Expression = _4306
                };
                // From here to Id 1290, most siblings pass _4322 as their second argument, where
                // the nested menu's last children passed null.
                RibbonTrace.At(4582); _11488 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_284, _4322, null)
                {
                    Id = 1278,
                    Expression = _4306
                };
RibbonTrace.At(4583); _11493 = new IxmeRa.Stdlib.MethodExpression(_4325, _11495);
RibbonTrace.At(4584); _11490 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_286, _4322, null, _11493, null)
                {
                    Id = 1279,
                    Expression = _4306
                };
// This expression is stored now but used only as the action of button _11497 at the start of
// Part917, so Part916 has to run first.
RibbonTrace.At(4585); _11500 = new IxmeRa.Stdlib.MethodExpression(_4325, _11502);
            }
            /// <summary>
            /// Continues the menu siblings with Ids 1280 to 1282, one of them with a widened
            /// second-argument condition.
            /// </summary>
            internal void Part917()
            {
                RibbonTrace.At(4586); _11497 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_290, _4322, null, _11500, null)
                {
                    Id = 1280,
                    Expression = _4306
                };
RibbonTrace.At(4587); _11504 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_294, _4322, null)
                {
                    Id = 1281,
                    Expression = _4306
                };
// Combines _4322 OR _4509 under context _4306, so button 1282 differs from its neighbours, which
// pass _4322 alone; the OR result can be true where _4322 alone is not.
RibbonTrace.At(4588); _11509 = new IxmeRa.Stdlib.BinaryOperatorExpression(_4306, Stdlib.Expression.Operators.OR, _4322, _4509);
RibbonTrace.At(4589); _11512 = new IxmeRa.Stdlib.MethodExpression(_4325, _11514);
// Takes _11509 as its second argument in the position where its neighbours pass _4322.
RibbonTrace.At(4590); _11506 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_296, _11509, null, _11512, null)
                {
                    Id = 1282,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Adds separator 1283, button 1284 and separator 1285, then prepares the action for
            /// Part919's first button.
            /// </summary>
            internal void Part918()
            {
                RibbonTrace.At(4591); _11516 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_300, _4322, null)
                {
                    Id = 1283,
                    Expression = _4306
                };
RibbonTrace.At(4592); _11521 = new IxmeRa.Stdlib.MethodExpression(_4325, _11523);
RibbonTrace.At(4593); _11518 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_302, _4322, null, _11521, null)
                {
                    Id = 1284,
                    Expression = _4306
                };
RibbonTrace.At(4594); _11525 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_306, _4322, null)
                {
                    Id = 1285,
                    Expression = _4306
                };
// Consumed by button _11527 in Part919, another expression that crosses a part boundary.
RibbonTrace.At(4595); _11530 = new IxmeRa.Stdlib.MethodExpression(_4325, _11532);
            }
            /// <summary>
            /// Three consecutive buttons, Ids 1286 to 1288, each with its own method expression
            /// built just before it and the shared second argument _4322.
            /// </summary>
            internal void Part919()
            {
                RibbonTrace.At(4596); _11527 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_308, _4322, null, _11530, null)
                {
                    Id = 1286,
                    Expression = _4306
                };
RibbonTrace.At(4597); _11537 = new Stdlib.MethodExpression(_4325, _11539);
RibbonTrace.At(4598); _11534 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_310, _4322, null, _11537, null)
                {
                    Id = 1287,
                    Expression = _4306
                };
RibbonTrace.At(4599); _11544 = new IxmeRa.Stdlib.MethodExpression(_4325, _11546);
RibbonTrace.At(4600); _11541 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_312, _4322, null, _11544, null)
                {
                    Id = 1288,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Ends the run of _4322 controls with button 1289 and separator 1290; button 1291
            /// passes null as its second argument, as most controls after it do.
            /// </summary>
            internal void Part920()
            {
                RibbonTrace.At(4601); _11551 = new IxmeRa.Stdlib.MethodExpression(_4325, _11553);
RibbonTrace.At(4602); _11548 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_314, _4322, null, _11551, null)
                {
                    Id = 1289,
                    Expression = _4306
                };
RibbonTrace.At(4603); _11555 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_316, _4322, null)
                {
                    Id = 1290,
                    Expression = _4306
                };
RibbonTrace.At(4604); _11560 = new IxmeRa.Stdlib.MethodExpression(_4325, _11562);
// Id 1291 is the first of the later controls whose second argument is null instead of _4322.
RibbonTrace.At(4605); _11557 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_318, null, null, _11560, null)
                {
                    Id = 1291,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Builds button 1292, which passes a property expression as its third argument, and
            /// separator 1293, then prepares the action used at the start of Part922.
            /// </summary>
            internal void Part921()
            {
                // This is the first PropertyExpression here; like the method expressions it is
                // created on _4325, with a field naming what it reads.
                RibbonTrace.At(4606); _11567 = new IxmeRa.Stdlib.PropertyExpression(_4325, _11569);
                RibbonTrace.At(4607); _11572 = new IxmeRa.Stdlib.MethodExpression(_4325, _11574);
// Gets both a property expression as third argument and a method expression as fourth, the only
// button in Part921 with both set.
RibbonTrace.At(4608); _11564 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_322, null, _11567, _11572, null)
                {
                    Id = 1292,
                    Expression = _4306
                };
RibbonTrace.At(4609); _11576 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_326, null, null)
                {
                    Id = 1293,
                    Expression = _4306
                };
// Built now for button _11578 in Part922.
RibbonTrace.At(4610); _11581 = new IxmeRa.Stdlib.MethodExpression(_4325, _11583);
            }
            /// <summary>
            /// Three plain buttons, Ids 1294 to 1296; each passes null for the second and third
            /// arguments and only a method expression.
            /// </summary>
            internal void Part922()
            {
                RibbonTrace.At(4611); _11578 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_328, null, null, _11581, null)
                {
                    Id = 1294,
                    Expression = _4306
                };
RibbonTrace.At(4612); _11588 = new Stdlib.MethodExpression(_4325, _11590);
RibbonTrace.At(4613); _11585 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_332, null, null, _11588, null)
                {
                    Id = 1295,
                    Expression = _4306
                };
RibbonTrace.At(4614); _11595 = new IxmeRa.Stdlib.MethodExpression(_4325, _11597);
RibbonTrace.At(4615); _11592 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_336, null, null, _11595, null)
                {
                    Id = 1296,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Continues the same pattern with button 1297, separator 1298 and button 1299.
            /// </summary>
            internal void Part923()
            {
                RibbonTrace.At(4616); _11602 = new IxmeRa.Stdlib.MethodExpression(_4325, _11604);
RibbonTrace.At(4617); _11599 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_340, null, null, _11602, null)
                {
                    Id = 1297,
                    Expression = _4306
                };
RibbonTrace.At(4618); _11606 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_344, null, null)
                {
                    Id = 1298,
                    Expression = _4306
                };
RibbonTrace.At(4619); _11611 = new IxmeRa.Stdlib.MethodExpression(_4325, _11613);
RibbonTrace.At(4620); _11608 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_346, null, null, _11611, null)
                {
                    Id = 1299,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Adds button 1300 and separator 1301, then creates the two property expressions that
            /// Part925 and Part926 share.
            /// </summary>
            internal void Part924()
            {
                RibbonTrace.At(4621); _11618 = new IxmeRa.Stdlib.MethodExpression(_4325, _11620);
RibbonTrace.At(4622); _11615 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_350, null, null, _11618, null)
                {
                    Id = 1300,
                    Expression = _4306
                };
RibbonTrace.At(4623); _11622 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_354, null, null)
                {
                    Id = 1301,
                    Expression = _4306
                };
// _11627 is later passed as the second argument of buttons 1302 and 1303 and of separator 1304, so
// those three controls share one condition object.
RibbonTrace.At(4624); _11627 = new IxmeRa.Stdlib.PropertyExpression(_4325, _11629);
RibbonTrace.At(4625); _11635 = new IxmeRa.Stdlib.PropertyExpression(_4325, _11637);
            }
            /// <summary>
            /// Builds a complementary pair of buttons: both take _11627, while the third argument
            /// is NOT _11635 for one and _11635 itself for the other.
            /// </summary>
            internal void Part925()
            {
                // The negation under context _4306 inverts _11635; if it evaluates to true, button
                // 1302 gets false here and button 1303 gets true, so at most one of the two has
                // this condition set.
                RibbonTrace.At(4626); _11632 = new IxmeRa.Stdlib.UnaryOperatorExpression(_4306, IxmeRa.Stdlib.Expression.Operators.NOT, _11635);
                RibbonTrace.At(4627); _11640 = new IxmeRa.Stdlib.MethodExpression(_4325, _11642);
                RibbonTrace.At(4628); _11624 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_356, _11627, _11632, _11640, null)
                {
                    Id = 1302,
                    Expression = _4306
                };
RibbonTrace.At(4629); _11647 = new IxmeRa.Stdlib.MethodExpression(_4325, _11649);
// Reuses _11627 and passes the un-negated _11635, the mirror of button 1302.
RibbonTrace.At(4630); _11644 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_360, _11627, _11635, _11647, null)
                {
                    Id = 1303,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Separator 1304 keeps the shared _11627 condition; button 1305 goes back to null, and
            /// two property expressions are prepared for Part927.
            /// </summary>
            internal void Part926()
            {
                // Passes the same _11627 object used by the pair just above.
                RibbonTrace.At(4631); _11651 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_364, _11627, null)
                {
                    Id = 1304,
                    Expression = _4306
                };
RibbonTrace.At(4632); _11656 = new IxmeRa.Stdlib.MethodExpression(_4325, _11658);
RibbonTrace.At(4633); _11653 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_366, null, null, _11656, null)
                {
                    Id = 1305,
                    Expression = _4306
                };
// _11666 and _11674 are combined only in Part927, so both must exist before that part runs.
RibbonTrace.At(4634); _11666 = new IxmeRa.Stdlib.PropertyExpression(_4325, _11668);
RibbonTrace.At(4635); _11674 = new IxmeRa.Stdlib.PropertyExpression(_4325, _11676);
            }
            /// <summary>
            /// Builds a compound condition for button 1306 and then separator 1307.
            /// </summary>
            internal void Part927()
            {
                RibbonTrace.At(4636); _11671 = new Stdlib.UnaryOperatorExpression(_4306, Stdlib.Expression.Operators.NOT, _11674);
                // Computes _11666 OR NOT _11674; for example, if _11666 is false and _11674 is
                // true, the result is false, while any true _11666 makes it true.
                RibbonTrace.At(4637); _11663 = new IxmeRa.Stdlib.BinaryOperatorExpression(_4306, Stdlib.Expression.Operators.OR, _11666, _11671);
                RibbonTrace.At(4638); _11679 = new IxmeRa.Stdlib.MethodExpression(_4325, _11681);
                // The compound condition goes in the third-argument position, where Part925's pair
                // placed _11635 and its negation.
                RibbonTrace.At(4639); _11660 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_370, null, _11663, _11679, null)
                {
                    Id = 1306,
                    Expression = _4306
                };
RibbonTrace.At(4640); _11683 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_374, null, null)
                {
                    Id = 1307,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Gives button 1308 a constant second argument and separator 1309 a property-based
            /// one.
            /// </summary>
            internal void Part928()
            {
                // A ValueExpression holding false with a null first argument, so button 1308's
                // second argument is fixed to false instead of being computed from _4325.
                RibbonTrace.At(4641); _11688 = new IxmeRa.Stdlib.ValueExpression(null, false);
                RibbonTrace.At(4642); _11691 = new IxmeRa.Stdlib.MethodExpression(_4325, _11693);
                RibbonTrace.At(4643); _11685 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_376, _11688, null, _11691, null)
                {
                    Id = 1308,
                    Expression = _4306
                };
RibbonTrace.At(4644); _11698 = new IxmeRa.Stdlib.PropertyExpression(_4325, _11700);
// The separator's second argument is read through a property expression, not _4322 or null.
RibbonTrace.At(4645); _11695 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_380, _11698, null)
                {
                    Id = 1309,
                    Expression = _4306
                };
            }
            /// <summary>
            /// Starts another complementary set around the property expression _11708, which
            /// Part930 reuses.
            /// </summary>
            internal void Part929()
            {
                RibbonTrace.At(4646); _11708 = new IxmeRa.Stdlib.PropertyExpression(_4325, _11710);
// Button 1310 receives NOT _11708, while buttons 1311 and 1312 in Part930 receive _11708 itself;
// if _11708 is true, only the latter two get true here.
RibbonTrace.At(4647); _11705 = new Stdlib.UnaryOperatorExpression(_4306, Stdlib.Expression.Operators.NOT, _11708);
                RibbonTrace.At(4648); _11713 = new IxmeRa.Stdlib.MethodExpression(_4325, _11715);
                RibbonTrace.At(4649); _11702 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_382, _11705, null, _11713, null)
                {
                    Id = 1310,
                    Expression = _4306
                };
// Used by button _11717 at the start of Part930.
RibbonTrace.At(4650); _11720 = new Stdlib.MethodExpression(_4325, _11722);
            }
            /// <summary>
            /// Both buttons here pass the same _11708 object that Part929 created, so Part929 must
            /// run first.
            /// </summary>
            internal void Part930()
            {
                // Paired with button 1310 through the shared _11708, with the opposite sense.
                RibbonTrace.At(4651); _11717 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_386, _11708, null, _11720, null)
                {
                    Id = 1311,
                    Expression = _4306
                };
RibbonTrace.At(4652); _11727 = new IxmeRa.Stdlib.MethodExpression(_4325, _11729);
RibbonTrace.At(4653); _11724 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_390, _11708, null, _11727, null)
                {
                    Id = 1312,
                    Expression = _4306
                };
RibbonTrace.At(4654); _11731 = new ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_394, null, null)
                {
                    Id = 1313,
                    Expression = _4306
                };
// Prepared for button _11733, which opens Part931.
RibbonTrace.At(4655); _11736 = new IxmeRa.Stdlib.MethodExpression(_4325, _11738);
            }
            /// <summary>
            /// Adds the last sibling, then wraps the whole branch: the outer menu collects 43
            /// children, the box holds the menu, the group holds the box, and the tab holds the
            /// group among its 19 children.
            /// </summary>
            internal void Part931()
            {
                RibbonTrace.At(4656); _11733 = new ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_396, null, null, _11736, null)
                {
                    Id = 1314,
                    Expression = _4306
                };
// The listed children run in Id order from 1278 to 1314 after the first six fields, and _11442 is
// the nested menu from Part916; each reference is copied now, so all earlier parts must already
// have run.
RibbonTrace.At(4657); var g = this; g._11400 = new ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_236, null, null, null)
                {
                    Id = 1271,
                    ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
                   {
                       _11402, _11414, _11426, _11428, _11435, _11442, _11488, _11490, _11497, _11504, _11506, _11516, _11518, _11525, _11527, _11534, _11541, _11548, _11555, _11557, _11564, _11576, _11578, _11585, _11592, _11599, _11606, _11608, _11615, _11622, _11624, _11644, _11651, _11653, _11660, _11683, _11685, _11695, _11702, _11717, _11724, _11731, _11733
                   },
                    Expression = _4306
                };
                // The box passes _4306 as its second argument, unlike the menus, and holds only
                // the outer menu.
                RibbonTrace.At(4658); var h = this; h._11398 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_234, _4306, null)
                {
                    Id = 1270,
                    ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
                   {
                       _11400
                   },
                    Expression = _4306
                };
                // Id 20 sits outside the 1270s range used by the controls it contains; the group
                // wraps only the box.
                RibbonTrace.At(4659); var i = this; i._11396 = new ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_232, _4306, null)
                {
                    Id = 20,
                    ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
                   {
                       _11398
                   },
                    Expression = _4306
                };
                // _11396 is the last of the 19 tab children; the array captures the values the
                // other 18 fields hold at this call, so they must already be assigned.
                RibbonTrace.At(4660); var j = this; j._4298 = new Excel.Ribbon.Controls.RibbonTabControl(_4, null, null)
                {
                    Id = 1,
                    ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[]
                   {
                       _4300, _4354, _4370, _4503, _4643, _6795, _7261, _7730, _8062, _8517, _9372, _9812, _10075, _10307, _10690, _11156, _11264, _11356, _11396
                   },
                    Expression = _4306
                };
            }
        }

        #endregion
    }
}
