/*
 * Builds part of an add-in ribbon as trees of control objects, each stored in a RibbonBuilder
 * field so that a later PartNNN method can link it in as a child. In each tree the leaf buttons,
 * separators and the expression objects they use are made first. Menus, boxes, groups, a task and
 * a placeholder then wrap them from the bottom up through ChildControls arrays. Part901 and the
 * start of Part902 finish placeholder 17, Part902 to Part908 build placeholder 18 on the
 * SurvivalReliabilityAnalysis member expression, and Part909 onward builds group 19 and more
 * buttons on _4306 and _4325. The methods must run in ascending order, because each one reads
 * fields that earlier ones set.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>Initialisation for IxmeRa.</summary>
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Builds the lower half of the tree that Part902 finishes. Press button 1249 is made
            /// first, then menu 1247 holds _11239 and that button, box 1246 holds the menu, and
            /// group 1232 holds the box, with every control taking _11169 as its Expression.
            /// </summary>
            internal void Part901()
            {
                RibbonTrace.At(4506);
                // The method expression must exist before the press button, because the
                // constructor receives _11260 as its action; swapping the lines would pass the
                // field's earlier value instead.
                _11260 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_11169, _11262);
                RibbonTrace.At(4507);
                // _11249 fills both the third and the fourth constructor argument; press button
                // 1264 repeats this doubled pattern with _11332.
                _11246 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_1502, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_11249, (IxmeRa.Stdlib.Expression)_11249, _11260, (object)null)
                {
                    Id = 1249,
                    Expression = (IxmeRa.Stdlib.Expression)_11169
                };
                RibbonTrace.At(4508);
                RibbonBuilder menuOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_1498, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null);
                menu.Id = 1247;
                // The array copies the field references as they are at this moment, so _11239 must
                // already be set; assigning that field later would not change this menu's
                // children.
                menu.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11239, _11246 };
                menu.Expression = (IxmeRa.Stdlib.Expression)_11169;
                // Assigning through a local copy of this equals this._11237 = menu, and the field
                // only receives the menu once its Id, children and Expression are all set.
                menuOwner._11237 = menu;
                RibbonTrace.At(4509);
                RibbonBuilder boxOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_1496, (IxmeRa.Stdlib.Expression)_11169, (IxmeRa.Stdlib.Expression)null);
                box.Id = 1246;
                box.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11237 };
                box.Expression = (IxmeRa.Stdlib.Expression)_11169;
                boxOwner._11235 = box;
                RibbonTrace.At(4510);
                RibbonBuilder groupOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_1494, (IxmeRa.Stdlib.Expression)_11169, (IxmeRa.Stdlib.Expression)null);
                group.Id = 1232;
                group.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11235 };
                group.Expression = (IxmeRa.Stdlib.Expression)_11169;
                groupOwner._11233 = group;
            }
            /// <summary>
            /// Finishes the first tree and opens the next. Task 1230 gathers _11166 and group 1232
            /// from Part901, and placeholder 17 wraps the task, so Part901 has to run first.
            /// </summary>
            internal void Part902()
            {
                RibbonTrace.At(4511);
                RibbonBuilder taskOwner = this;
                // The task passes _11161 and _6811 as constructor arguments and uses _11161 as its
                // Expression, not the _11169 its group uses; task 1250 in Part908 repeats this
                // shape with _11269.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl task = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl(_1448, (IxmeRa.Stdlib.Expression)_11161, (IxmeRa.Stdlib.Expression)_6811);
                task.Id = 1230;
                task.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11166, _11233 };
                task.Expression = (IxmeRa.Stdlib.Expression)_11161;
                taskOwner._11158 = task;
                RibbonTrace.At(4512);
                RibbonBuilder placeHolderOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl placeHolder = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_216, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                // Both placeholders in this file, 17 and 18, get the same PreActionMethod _6798
                // and the same Expression _4306.
                placeHolder.PreActionMethod = _6798;
                placeHolder.Id = 17;
                placeHolder.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11158 };
                placeHolder.Expression = (IxmeRa.Stdlib.Expression)_4306;
                placeHolderOwner._11156 = placeHolder;
                RibbonTrace.At(4513);
                // Starts the chain that roots the next tree: this value expression carries the
                // controller type, _11269 combines it with _4431 on _4306 under operator code
                // 2087, and _11277 reads the member SurvivalReliabilityAnalysis from _11269. Each
                // link reads the field set just before it.
                _11272 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(IxmeRa.Analyses.SurvivalReliability.SurvivalReliabilityAnalysisController));
                RibbonTrace.At(4514);
                _11269 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression.Operators)2087, (IxmeRa.Stdlib.Expression)_4431, (IxmeRa.Stdlib.Expression)_11272);
                RibbonTrace.At(4515);
                // _11277 is the Expression of every control from group 1251 down to its buttons,
                // and it roots most of the expressions built for them, so this line must run
                // before Part903.
                _11277 = new IxmeRa.Stdlib.DynamicMemberExpression((IxmeRa.Stdlib.Expression)_11269, "SurvivalReliabilityAnalysis", typeof(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalReliabilityAnalysis));
            }
            /// <summary>
            /// Builds box 1252 around button 1256, then builds button 1257, which Part905 places in
            /// box 1253.
            /// </summary>
            internal void Part903()
            {
                RibbonTrace.At(4516);
                _11284 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_11277, _11286);
                RibbonTrace.At(4517);
                _11281 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4252, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11284, (object)null)
                {
                    Id = 1256,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4518);
                RibbonBuilder boxOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_4250, (IxmeRa.Stdlib.Expression)_11277, (IxmeRa.Stdlib.Expression)null);
                box.Id = 1252;
                box.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11281 };
                box.Expression = (IxmeRa.Stdlib.Expression)_11277;
                boxOwner._11279 = box;
                RibbonTrace.At(4519);
                _11293 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_11277, _11295);
                RibbonTrace.At(4520);
                _11290 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4258, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11293, (object)null)
                {
                    Id = 1257,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
            }
            /// <summary>
            /// Builds the operator expression that test menu 1258 takes, plus a shared method
            /// expression and the first of the menu's four buttons.
            /// </summary>
            internal void Part904()
            {
                RibbonTrace.At(4521);
                // This property expression is rooted on _11269, not on _11277, and it is compared
                // with a null-valued value expression under operator code 2081 to give _11300.
                _11303 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_11269, _11305);
                RibbonTrace.At(4522);
                _11308 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
                RibbonTrace.At(4523);
                _11300 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_11277, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_11303, (IxmeRa.Stdlib.Expression)_11308);
                RibbonTrace.At(4524);
                // _11313 is made once and passed to four buttons, 1259 through 1262, across
                // Part904 and Part905.
                _11313 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_11277, _11315);
                RibbonTrace.At(4525);
                // The last argument is a TestIds value cast to object: 1259 carries 0, 1260
                // carries 1, 1261 carries 2 and 1262 carries 3. Because the four buttons share
                // _11313, this value is what sets them apart.
                _11310 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4264, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11313, (object)(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.TestIds)0)
                {
                    Id = 1259,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
            }
            /// <summary>
            /// Adds the remaining three test buttons, wraps all four in menu 1258, and pairs that
            /// menu with button 1257 in box 1253.
            /// </summary>
            internal void Part905()
            {
                RibbonTrace.At(4526);
                _11317 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4268, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11313, (object)(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.TestIds)1)
                {
                    Id = 1260,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4527);
                _11319 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4272, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11313, (object)(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.TestIds)2)
                {
                    Id = 1261,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4528);
                _11321 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4276, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11313, (object)(IxmeRa.Analyses.SurvivalReliability.Tasks.SurvivalFunctionTask.TestIds)3)
                {
                    Id = 1262,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4529);
                RibbonBuilder menuOwner = this;
                // The menu's third constructor argument is _11300 from Part904; menus 1247 and
                // 1263 pass null in that slot.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_4262, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_11300, (IxmeRa.Stdlib.MethodExpression)null);
                menu.Id = 1258;
                // The child order 1259, 1260, 1261, 1262 follows TestIds 0 to 3.
                menu.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11310, _11317, _11319, _11321 };
                menu.Expression = (IxmeRa.Stdlib.Expression)_11277;
                menuOwner._11297 = menu;
                RibbonTrace.At(4530);
                RibbonBuilder boxOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_4256, (IxmeRa.Stdlib.Expression)_11277, (IxmeRa.Stdlib.Expression)null);
                box.Id = 1253;
                // Button 1257 from Part903 comes before the menu, and both fields must already
                // hold their controls.
                box.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11290, _11297 };
                box.Expression = (IxmeRa.Stdlib.Expression)_11277;
                boxOwner._11288 = box;
            }
            /// <summary>
            /// Creates separator 1254, then the expressions that press button 1264 needs. _11332
            /// has the same shape as _11300, but its property expression is rooted on _11277
            /// instead of _11269, and _11343 is the button's action.
            /// </summary>
            internal void Part906()
            {
                RibbonTrace.At(4531);
                _11323 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_4282, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null)
                {
                    Id = 1254,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4532);
                _11335 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_11277, _11337);
                RibbonTrace.At(4533);
                // This is a new object, separate from _11308, even though both are built with the
                // same null arguments.
                _11340 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (System.Type)null);
                RibbonTrace.At(4534);
                _11332 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_11277, (IxmeRa.Stdlib.Expression.Operators)2081, (IxmeRa.Stdlib.Expression)_11335, (IxmeRa.Stdlib.Expression)_11340);
                RibbonTrace.At(4535);
                _11343 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_11277, _11345);
            }
            /// <summary>
            /// Builds the contents of menu 1263, in child order: press button 1264, separator 1265
            /// and button 1266.
            /// </summary>
            internal void Part907()
            {
                RibbonTrace.At(4536);
                // _11332 fills both the third and fourth arguments, and _11343 from Part906 is the
                // action, so Part906 must run first.
                _11329 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPressButtonControl(_4288, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_11332, (IxmeRa.Stdlib.Expression)_11332, _11343, (object)null)
                {
                    Id = 1264,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4537);
                _11347 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_4290, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null)
                {
                    Id = 1265,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4538);
                _11352 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_11277, _11354);
                RibbonTrace.At(4539);
                _11349 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_4292, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11352, (object)null)
                {
                    Id = 1266,
                    Expression = (IxmeRa.Stdlib.Expression)_11277
                };
                RibbonTrace.At(4540);
                RibbonBuilder menuOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl menu = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonMenuControl(_4286, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null);
                menu.Id = 1263;
                menu.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11329, _11347, _11349 };
                menu.Expression = (IxmeRa.Stdlib.Expression)_11277;
                menuOwner._11327 = menu;
            }
            /// <summary>
            /// Closes the tree: box 1255 wraps menu 1263, group 1251 takes four children, task 1250
            /// wraps the group, and placeholder 18 wraps the task. Each container gets a lower Id
            /// than the controls inside it, although it is built after them.
            /// </summary>
            internal void Part908()
            {
                RibbonTrace.At(4541);
                RibbonBuilder boxOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_4284, (IxmeRa.Stdlib.Expression)_11277, (IxmeRa.Stdlib.Expression)null);
                box.Id = 1255;
                box.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11327 };
                box.Expression = (IxmeRa.Stdlib.Expression)_11277;
                boxOwner._11325 = box;
                RibbonTrace.At(4542);
                RibbonBuilder groupOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_4248, (IxmeRa.Stdlib.Expression)_11277, (IxmeRa.Stdlib.Expression)null);
                group.Id = 1251;
                // The children are box 1252, box 1253, separator 1254 and box 1255, taken from
                // fields set in Part903, Part905, Part906 and just above.
                group.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11279, _11288, _11323, _11325 };
                group.Expression = (IxmeRa.Stdlib.Expression)_11277;
                groupOwner._11274 = group;
                RibbonTrace.At(4543);
                RibbonBuilder taskOwner = this;
                // The task uses _11269, the step before the member expression, as its second
                // argument and its Expression, with _6811 third, matching task 1230.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl task = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonTaskControl(_4246, (IxmeRa.Stdlib.Expression)_11269, (IxmeRa.Stdlib.Expression)_6811);
                task.Id = 1250;
                task.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11274 };
                task.Expression = (IxmeRa.Stdlib.Expression)_11269;
                taskOwner._11266 = task;
                RibbonTrace.At(4544);
                RibbonBuilder placeHolderOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl placeHolder = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonPlaceHolderControl(_218, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                placeHolder.PreActionMethod = _6798;
                placeHolder.Id = 18;
                placeHolder.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11266 };
                placeHolder.Expression = (IxmeRa.Stdlib.Expression)_4306;
                placeHolderOwner._11264 = placeHolder;
                RibbonTrace.At(4545);
                // This value expression holds false, and Part909 reads it when it builds _11359.
                _11362 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (object)false);
            }
            /// <summary>
            /// Builds two operator expressions on _4306 for group 19's constructor. _11359 combines
            /// the false value with field expression _11365 under code 545. _11370 applies unary
            /// code 3600 to property expression _11376, then combines the result with _4392 under
            /// the same code.
            /// </summary>
            internal void Part909()
            {
                RibbonTrace.At(4546);
                _11365 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_4306, _11367);
                RibbonTrace.At(4547);
                _11359 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_11362, (IxmeRa.Stdlib.Expression)_11365);
                RibbonTrace.At(4548);
                _11376 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4306, _11378);
                RibbonTrace.At(4549);
                // The unary expression must exist before _11370, which takes it as its right
                // operand.
                _11373 = new IxmeRa.Stdlib.UnaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression.Operators)3600, (IxmeRa.Stdlib.Expression)_11376);
                RibbonTrace.At(4550);
                _11370 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression.Operators)545, (IxmeRa.Stdlib.Expression)_4392, (IxmeRa.Stdlib.Expression)_11373);
            }
            /// <summary>
            /// Builds buttons 1268 and 1269 and box 1267 for group 19. Their actions are rooted on
            /// _4325 while their Expression is _4306, and they pass _4514 and _4517 as second
            /// argument where earlier buttons pass null.
            /// </summary>
            internal void Part910()
            {
                RibbonTrace.At(4551);
                _11385 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11387);
                RibbonTrace.At(4552);
                _11382 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_224, (IxmeRa.Stdlib.Expression)_4514, (IxmeRa.Stdlib.Expression)null, _11385, (object)null)
                {
                    Id = 1268,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4553);
                _11392 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11394);
                RibbonTrace.At(4554);
                _11389 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_228, (IxmeRa.Stdlib.Expression)_4517, (IxmeRa.Stdlib.Expression)null, _11392, (object)null)
                {
                    Id = 1269,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4555);
                RibbonBuilder boxOwner = this;
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl box = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonBoxControl(_222, (IxmeRa.Stdlib.Expression)_4306, (IxmeRa.Stdlib.Expression)null);
                box.Id = 1267;
                box.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11382, _11389 };
                box.Expression = (IxmeRa.Stdlib.Expression)_4306;
                boxOwner._11380 = box;
            }
            /// <summary>
            /// Creates group 19 with box 1267 as its only child, then starts a run of buttons that
            /// take actions on _4325 and pass _4322 as second argument.
            /// </summary>
            internal void Part911()
            {
                RibbonTrace.At(4556);
                RibbonBuilder groupOwner = this;
                // Unlike the earlier groups, this one receives two built expressions, _11359 and
                // _11370 from Part909, as its second and third arguments.
                IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl group = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonGroupControl(_220, (IxmeRa.Stdlib.Expression)_11359, (IxmeRa.Stdlib.Expression)_11370);
                group.Id = 19;
                group.ChildControls = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl[] { _11380 };
                group.Expression = (IxmeRa.Stdlib.Expression)_4306;
                groupOwner._11356 = group;
                RibbonTrace.At(4557);
                _11405 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4325, _11407);
                RibbonTrace.At(4558);
                _11410 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11412);
                RibbonTrace.At(4559);
                // Button 1272 takes property expression _11405 as its third argument and _11410 as
                // its action; button 1273 does the same with _11417 and _11422.
                _11402 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_238, (IxmeRa.Stdlib.Expression)_4322, (IxmeRa.Stdlib.Expression)_11405, _11410, (object)null)
                {
                    Id = 1272,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4560);
                // Built here but first read by button 1273 in Part912, so call order matters
                // across the method boundary.
                _11417 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4325, _11419);
            }
            /// <summary>
            /// Adds button 1273, separator 1274 and button 1275, each passing _4322 second and
            /// using _4306 as Expression.
            /// </summary>
            internal void Part912()
            {
                RibbonTrace.At(4561);
                _11422 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11424);
                RibbonTrace.At(4562);
                _11414 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_242, (IxmeRa.Stdlib.Expression)_4322, (IxmeRa.Stdlib.Expression)_11417, _11422, (object)null)
                {
                    Id = 1273,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4563);
                // This separator passes _4322 in the slot where separators 1254, 1265 and 1318
                // pass null.
                _11426 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_246, (IxmeRa.Stdlib.Expression)_4322, (IxmeRa.Stdlib.Expression)null)
                {
                    Id = 1274,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4564);
                _11431 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11433);
                RibbonTrace.At(4565);
                _11428 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_248, (IxmeRa.Stdlib.Expression)_4322, (IxmeRa.Stdlib.Expression)null, _11431, (object)null)
                {
                    Id = 1275,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
            }
            /// <summary>
            /// Adds button 1276, then button 1315, which passes null where 1276 passes _4322, and
            /// builds the action for the next button.
            /// </summary>
            internal void Part913()
            {
                RibbonTrace.At(4566);
                _11438 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11440);
                RibbonTrace.At(4567);
                _11435 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_252, (IxmeRa.Stdlib.Expression)_4322, (IxmeRa.Stdlib.Expression)null, _11438, (object)null)
                {
                    Id = 1276,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4568);
                _11447 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11449);
                RibbonTrace.At(4569);
                _11444 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_258, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11447, (object)null)
                {
                    Id = 1315,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4570);
                // Button 1316 at the start of Part914 reads _11454, so this line has to run before
                // it.
                _11454 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11456);
            }
            /// <summary>
            /// Finishes the run with button 1316, button 1317 and separator 1318, each stored in
            /// its own field.
            /// </summary>
            internal void Part914()
            {
                RibbonTrace.At(4571);
                _11451 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_262, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _11454, (object)null)
                {
                    Id = 1316,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4572);
                _11461 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_4325, _11463);
                RibbonTrace.At(4573);
                _11466 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_4325, _11468);
                RibbonTrace.At(4574);
                // Like 1272 and 1273, this button takes a property expression third, but it passes
                // null as its second argument.
                _11458 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonButtonControl(_266, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_11461, _11466, (object)null)
                {
                    Id = 1317,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
                RibbonTrace.At(4575);
                _11470 = new IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonSeparatorControl(_270, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null)
                {
                    Id = 1318,
                    Expression = (IxmeRa.Stdlib.Expression)_4306
                };
            }
        }
    }
}
