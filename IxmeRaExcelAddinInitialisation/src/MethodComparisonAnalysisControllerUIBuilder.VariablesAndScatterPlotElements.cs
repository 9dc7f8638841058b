/*
 * Builds one stretch of the method comparison dialog's element tree. It creates expression objects
 * that read members of the model, then dropdowns, radio buttons, check boxes, numeric edits and a
 * grid, and finally the layout containers that group them. The Part methods share state only
 * through the builder's fields, and later parts read fields set by earlier ones (Part112 reuses
 * _81137 from Part110, Part113 reuses _81152 and _81160 from Part111), so they must run in
 * ascending order. Fields such as _81050, _81047, _81058, _81118 and _81121 are only read here, so
 * the tree is built from whatever they hold when the parts run. Part123 puts the top-level groups
 * into the fixed panel _81044.
 */
using System;
using IxmeRa.UI.Windows;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.MethodComparison;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.XML.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    /// <summary>
    /// Method Comparison Analysis Controller initialisation methods
    /// </summary>
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Starts the conventional-model group. _81134 is an Equal test between the property
            /// _81137 and the ModelTypes.conventional constant. _81155 reaches the model's _Tasks
            /// member, typed as the controller's Analysis class.
            /// </summary>
            internal void Part110()
            {
                        _81137 = new PropertyExpression(_81050, _81139);
                        // The constant has no parent expression. Part112 builds the matching
                        // orthogonal test against the same _81137, so both model-type groups test
                        // one property.
                        _81142 = new ValueExpression(null, global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.ModelTypes.conventional);
                        _81134 = new BinaryOperatorExpression(_81047, Expression.Operators.Equal, _81137, _81142);
                        _81147 = new PropertyExpression(_81050, _81149);
                        _81155 = new DynamicMemberExpression(_81050, "_Tasks", typeof(global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.Analysis));
            }
            
            internal void Part111()
            {
                        _81152 = new PropertyExpression(_81155, _81157);
                        _81160 = new PropertyExpression(_81050, _81162);
                        // _81152, a property read through _Tasks, fills the fifth slot here, and
                        // _81186 and _81193 reuse it, while _81164 and _81171 pass null instead.
                        // _81160 is the sixth argument of every VariableDropdownElement in this
                        // file.
                        _81144 = new VariableDropdownElement(_80012, null, null, _81147, _81152, _81160, null, _81118, null);
                        _81167 = new PropertyExpression(_81050, _81169);
                        _81164 = new VariableDropdownElement(_80016, null, null, _81167, null, _81160, null, null, null);
            }
            
            internal void Part112()
            {
                        _81174 = new PropertyExpression(_81050, _81176);
                        _81171 = new VariableDropdownElement(_80020, null, null, _81174, null, _81160, null, null, null);
                        // The conventional group receives _81134 as its second argument. Assigning
                        // _ChildElements replaces the whole array, so only the three dropdowns
                        // listed here end up as its children.
                        this._81131 = new VerticalLayoutElement(_80010, _81134, _81058, _81047);
                            this._81131._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81144,_81164,_81171
                        };
                        _81184 = new ValueExpression(null, global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.ModelTypes.orthogonal);
                        // Same left operand _81137 as _81134, so the orthogonal group _81178 and
                        // the conventional group _81131 differ only in the constant they compare
                        // against.
                        _81181 = new BinaryOperatorExpression(_81047, Expression.Operators.Equal, _81137, _81184);
            }
            
            internal void Part113()
            {
                        _81189 = new PropertyExpression(_81050, _81191);
                        _81186 = new VariableDropdownElement(_80026, null, null, _81189, _81152, _81160, null, _81118, null);
                        _81196 = new PropertyExpression(_81050, _81198);
                        _81193 = new VariableDropdownElement(_80030, null, null, _81196, _81152, _81160, null, _81118, null);
                        // _81200 reuses _81167, the binding of the conventional group's _81164. It
                        // passes _81118 as its second argument, where the other dropdowns in its
                        // group pass null.
                        _81200 = new VariableDropdownElement(_80034, _81118, null, _81167, null, _81160, null, null, null);
            }
            
            internal void Part114()
            {
                        _81205 = new PropertyExpression(_81050, _81207);
                        // The type is wrapped as a value so FieldExpression can read the member
                        // named by _81215 from AllowedMeasurementScales. The result fills the
                        // dropdown's fifth slot, where Part111 used _81152.
                        _81213 = new ValueExpression(null, typeof(global::IxmeRa.Core.AllowedMeasurementScales));
                        _81210 = new FieldExpression(_81213, _81215);
                        _81202 = new VariableDropdownElement(_80038, _81107, null, _81205, _81210, _81160, null, null, null);
                        this._81178 = new VerticalLayoutElement(_80024, _81181, _81058, _81047);
                            this._81178._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81186,_81193,_81200,_81202
                        };
            }
            
            internal void Part115()
            {
                        _81220 = new PropertyExpression(_81050, _81222);
                        _81225 = new PropertyExpression(_81050, _81227);
                        // The three buttons share the binding _81225 and differ only in the
                        // ReplicateMethods value each carries: empty, paired or balanced.
                        _81229 = new RadioButtonElement(_80044, null, null, _81225, global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.ReplicateMethods.empty);
                        _81231 = new RadioButtonElement(_80046, null, null, _81225, global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.ReplicateMethods.paired);
                        _81233 = new RadioButtonElement(_80048, null, null, _81225, global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.ReplicateMethods.balanced);
            }
            
            internal void Part116()
            {
                        // The replicate binding _81225 is passed again as the row's last argument,
                        // the slot where the model-type groups pass _81047.
                        this._81217 = new HorizontalLayoutElement(_80042, _81220, null, _81225);
                            this._81217._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81229,_81231,_81233
                        };
                        _81240 = new PropertyExpression(_81050, _81242);
                        _81245 = new PropertyExpression(_81050, _81247);
                        _81253 = new ValueExpression(null, typeof(global::IxmeRa.Core.AllowedMeasurementScales));
                        // A second read of a member of AllowedMeasurementScales, this time through
                        // _81255. It is built as a new expression rather than reusing _81210.
                        _81250 = new FieldExpression(_81253, _81255);
            }
            
            internal void Part117()
            {
                        // _81240 fills the second slot. It is reused as the second argument of the
                        // row _81257 in Part118 and as an Or operand in Part129.
                        _81237 = new VariableDropdownElement(_80052, _81240, null, _81245, _81250, _81160, null, null, null);
                        _81262 = new PropertyExpression(_81050, _81264);
                        _81259 = new CheckBoxElement(_80058, null, null, null, _81262);
                        _81269 = new PropertyExpression(_81050, _81271);
                        _81274 = new PropertyExpression(_81050, _81276);
            }
            
            internal void Part118()
            {
                        // The dropdown takes _81262, the binding of the check box _81259, as its
                        // second argument. Both are then placed side by side in _81257.
                        _81266 = new DropdownElement(_80062, _81262, null, _81269, _81274);
                        // The last argument here is _81121, not _81047, and _81290 does the same.
                        // Part123 onward builds property chains from _81121.
                        this._81257 = new HorizontalLayoutElement(_80056, _81240, null, _81121);
                            this._81257._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81259,_81266
                        };
                        _81281 = new PropertyExpression(_81050, _81283);
                        _81286 = new PropertyExpression(_81050, _81288);
                        _81278 = new VariableDropdownElement(_80066, _81281, null, _81286, null, _81160, null, null, null);
            }
            
            internal void Part119()
            {
                        // This group passes null for both its second and third arguments, unlike
                        // the two model-type groups.
                        this._81235 = new VerticalLayoutElement(_80050, null, null, _81047);
                            this._81235._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81237,_81257,_81278
                        };
                        _81292 = new SeparatorElement(_80072, null);
                        _81297 = new PropertyExpression(_81050, _81299);
                        // The two MethodExpression objects on _81050, for members _81304 and
                        // _81309, become the grid's eighth and ninth arguments in Part121.
                        _81302 = new MethodExpression(_81050, _81304);
                        _81307 = new MethodExpression(_81050, _81309);
            }
            
            internal void Part120()
            {
                        // The only expression in this file rooted at _81053 rather than _81050. It
                        // becomes the grid's last argument.
                        _81312 = new PropertyExpression(_81053, _81314);
                        _81316 = new GridElement.ColumnDefinition(_80076, null, null);
                        _81318 = new GridElement.ColumnDefinition(_80078, null, null);
                        _81320 = new GridElement.ColumnDefinition(_80080, null, null);
                        _81322 = new GridElement.ColumnDefinition(_80082, null, null);
            }
            
            internal void Part121()
            {
                        _81324 = new GridElement.ColumnDefinition(_80084, null, null);
                        _81326 = new GridElement.ColumnDefinition(_80086, null, null);
                        // Columns are assigned after construction, and the six definitions keep
                        // the order _81316 through _81326.
                        this._81294 = new GridElement(_80074, null, null, _81297, null, null, null, _81302, _81307, _81312);
                        this._81294.Columns = new global::IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {
                        _81316,_81318,_81320,_81322,_81324,_81326
                    };
                        _81331 = new PropertyExpression(_81050, _81333);
                        // The FilterMethods buttons, either and both, share the binding _81331,
                        // which Part122 also passes to their row as its last argument.
                        _81335 = new RadioButtonElement(_80092, null, null, _81331, global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.FilterMethods.either);
            }
            
            internal void Part122()
            {
                        _81337 = new RadioButtonElement(_80094, null, null, _81331, global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.FilterMethods.both);
                        this._81328 = new HorizontalLayoutElement(_80090, null, null, _81331);
                            this._81328._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81335,_81337
                        };
                        _81342 = new PropertyExpression(_81050, _81344);
                        _81339 = new CheckBoxElement(_80096, null, null, null, _81342);
                        // Holds, in order, the separator, the grid, the filter row and the check
                        // box, with _81127 as its second argument.
                        this._81290 = new VerticalLayoutElement(_80070, _81127, null, _81121);
                            this._81290._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81292,_81294,_81328,_81339
                        };
            }
            
            internal void Part123()
            {
                        // _81055 is not set in these parts and comes first, followed by the five
                        // groups built here. Each entry is whatever its field holds at this point,
                        // which is why the parts run in order.
                        this._81044 = new FixedPanelElement(_80004, null, null, _81047, null);
                            this._81044._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81055,_81131,_81178,_81217,_81235,_81290
                        };
                        // Starts a chain in which _81349 reads from _81121 and _81367 reads from
                        // _81349. _81367 in turn roots _81378, _81385, _81448, _81457 and _81464.
                        _81349 = new PropertyExpression(_81121, _81351);
                        _81358 = new PropertyExpression(_81349, _81360);
                        _81355 = new CheckBoxElement(_80106, null, null, null, _81358);
                        _81362 = new SeparatorElement(_80110, null);
            }
            
            internal void Part124()
            {
                        _81367 = new PropertyExpression(_81349, _81369);
                        _81364 = new CheckBoxElement(_80112, null, null, null, _81367);
                        _81373 = new SeparatorElement(_80118, null);
                        _81378 = new PropertyExpression(_81367, _81380);
                        _81375 = new CheckBoxElement(_80120, null, null, null, _81378);
            }
            
            internal void Part125()
            {
                        _81385 = new PropertyExpression(_81367, _81387);
                        _81382 = new CheckBoxElement(_80124, null, null, null, _81385);
                        _81401 = new PropertyExpression(_81121, _81403);
                        _81398 = new PropertyExpression(_81401, _81405);
                        // Constant used in Part126 to test whether _81398, read from _81121
                        // through _81401, equals GoalTypes.undefined.
                        _81408 = new ValueExpression(null, global::IxmeRa.Analyses.Common.GoalTypes.undefined);
            }
            
            internal void Part126()
            {
                        _81395 = new BinaryOperatorExpression(_81367, Expression.Operators.Equal, _81398, _81408);
                        // _81392 is _81385 (the binding of check box _81382) Or the undefined-goal
                        // test, and it is handed to the row _81389 as its second argument. For
                        // example, if _81385 is false and the goal type is undefined, the combined
                        // value is true.
                        _81392 = new BinaryOperatorExpression(_81367, Expression.Operators.Or, _81385, _81395);
                        _81411 = new PropertyExpression(_81401, _81413);
                        _81418 = new PropertyExpression(_81411, _81420);
                        _81415 = new EditNumericElement(_80130, null, null, _81418, null);
            }
            
            internal void Part127()
            {
                        _81425 = new PropertyExpression(_81411, _81427);
                        _81422 = new EditNumericElement(_80134, null, null, _81425, null);
                        this._81389 = new HorizontalLayoutElement(_80128, _81392, null, _81411);
                            this._81389._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81415,_81422
                        };
                        _81438 = new PropertyExpression(_81121, _81440);
                        // A null constant typed as Type, compared with NotEqual against _81438 in
                        // Part128.
                        _81443 = new ValueExpression(null, (Type)null);
            }
            
            internal void Part128()
            {
                        _81435 = new BinaryOperatorExpression(_81367, Expression.Operators.NotEqual, _81438, _81443);
                        // Same shape as _81392: _81385 Or (_81438 != null). The result is passed
                        // to _81429 as its second argument.
                        _81432 = new BinaryOperatorExpression(_81367, Expression.Operators.Or, _81385, _81435);
                        _81448 = new PropertyExpression(_81367, _81450);
                        _81445 = new DropdownElement(_80140, null, null, _81448, null);
                        this._81429 = new HorizontalLayoutElement(_80138, _81432, null, _81367);
                            this._81429._ChildElements = new global::IxmeRa.UI.Windows.Element[] {
                            _81445
                        };
            }
            
            internal void Part129()
            {
                        _81452 = new SeparatorElement(_80152, null);
                        _81457 = new PropertyExpression(_81367, _81459);
                        _81464 = new PropertyExpression(_81367, _81466);
                        _81461 = new CheckBoxElement(_80156, null, null, null, _81464);
                        // Combines the check box binding _81464 with _81240 from Part116 using Or,
                        // with _81457 as the first argument.
                        _81471 = new BinaryOperatorExpression(_81457, Expression.Operators.Or, _81464, _81240);
            }
        }
    }
}
