/*
 * Builds, step by step, a tree of dialog elements: checkboxes, dropdowns, numeric edits, buttons,
 * breaks, separators and layouts, each bound to expression objects, with every result stored in a
 * builder field. The controls hang off a QuantitativeAnalysis reached through the dynamic member
 * AnalysisQuantitative, held as _31040. Later Part methods read fields that earlier ones set, so
 * they must run in ascending order. A layout's object initializer copies its children's current
 * field values into its array, so a child assigned after the layout is built stays null there.
 * Part95 closes a fixed panel, Part110 assembles the vertical layout _31047, and the last parts
 * start the groups chained below _31271.
 */
#pragma warning disable 1591

namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Analyses.ComparePairs.Tasks;
    using IxmeRa.Analyses;
    using IxmeRa.Statistics;

   

    public partial class Initialisation : Addin.IInitialisation
    {

        private sealed partial class ComparePairsAnalysisControllerUIBuilder
        {
            internal void Part95() {
                // _31035 is built with no scope and the AllowedMeasurementScales type. _31032
                // applies field _30940 to it, and the result becomes one argument of the variable
                // dropdown.
                _31035 = new IxmeRa.Stdlib.ValueExpression(null,typeof(IxmeRa.Core.AllowedMeasurementScales));
                _31032 = new IxmeRa.Stdlib.FieldExpression(_31035,_30940);
                // _31022 is also the bound expression of checkbox _31291 in Part111, so both
                // controls receive the same expression object.
                _31019 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(_30052, _31022, null, _31027, _31032, _30923, null, null, null);
                _31017 = 	new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30050, null, null, _30835)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31019
				}
				};
                // Only _31017 is created in this method. The other panel children (_30843, _30894
                // and _30949) must already hold their elements when Part95 runs, or null is copied
                // into the array.
                _30832 = 	new IxmeRa.UI.Windows.Panels.FixedPanelElement(_30004, null, null, _30835, null)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_30843, 	_30894, 	_30949, 	_31017
				}
				};
            }

            internal void Part96() {
                // Reads the member named AnalysisQuantitative from _30838, typed as
                // QuantitativeAnalysis. _31040 is chained from it and is the first argument of
                // every expression and layout from here through Part109.
                _31043 = new IxmeRa.Stdlib.DynamicMemberExpression(_30838,"AnalysisQuantitative",typeof(IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis));
                _31040 = new IxmeRa.Stdlib.PropertyExpression(_31043,_31045);
                _31054 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31056);
                // The checkbox takes its bound expression as the last argument. _31054 is reused
                // as an operand in Part97's comparison and in Part98's column condition.
                _31051 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30064, null, null, null, _31054);
                _31066 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31068);
            }

            internal void Part97() {
                // The comparison is passed as the button's third argument and the method
                // expression _31071 as its fourth. It is true only while _31054 and _31066
                // evaluate to the same reference.
                _31063 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31040,IxmeRa.Stdlib.Expression.Operators.ReferenceEquals,_31054,_31066);
                _31071 = new IxmeRa.Stdlib.MethodExpression(_31040,_31073);
                _31060 = new IxmeRa.UI.Windows.Elements.ButtonElement(_30070, null, _31063, _31071, null, null);
                _31058 = 	new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30068, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31060
				}
				};
                _31049 = 	new IxmeRa.UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement(_30062, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31051, 	_31058
				}
				};
            }

            internal void Part98() {
                _31081 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31083);
                // _31081 is compared by reference with a checkbox's bound expression three times:
                // with _31054 here, with _31066 in Part103, and with _31239 in Part108. Each
                // result goes to a different element: column _31075, column _31158 and dropdown
                // _31243.
                _31078 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31040,IxmeRa.Stdlib.Expression.Operators.ReferenceNotEquals,_31081,_31054);
                _31088 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31090);
                _31085 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30080, null, null, null, _31088);
                _31095 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31097);
            }

            internal void Part99() {
                _31092 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30082, null, null, null, _31095);
                _31104 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31106);
                _31101 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30088, null, null, null, _31104);
                _31111 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31113);
                // The numeric edit gets _31104, the same expression that checkbox _31101 binds,
                // plus its own expression _31111. Part100 then puts the pair into one horizontal
                // layout. Part104 repeats this pairing with _31175 and _31182.
                _31108 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30090, null, _31104, _31111, null);
            }

            internal void Part100() {
                _31099 = 	new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30086, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31101, 	_31108
				}
				};
                // Break elements take only one argument. Several are placed among the checkboxes
                // of both columns to split them into runs.
                _31115 = new IxmeRa.UI.Windows.Elements.BreakElement(_30094);
                _31120 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31122);
                _31117 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30096, null, null, null, _31120);
                _31127 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31129);
            }

            internal void Part101() {
                _31124 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30098, null, null, null, _31127);
                _31134 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31136);
                _31131 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30102, null, null, null, _31134);
                _31138 = new IxmeRa.UI.Windows.Elements.BreakElement(_30106);
                _31143 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31145);
            }

            internal void Part102() {
                _31140 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30108, null, null, null, _31143);
                _31150 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31152);
                _31147 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30112, null, null, null, _31150);
                // The column's second argument is the condition _31078 from Part98. Its ten
                // children must all be assigned by now; _31085 through _31138 come from Parts 98
                // to 101.
                _31075 = 	new IxmeRa.UI.Windows.Layouts.ColumnLayoutElement(_30072, _31078, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31085, 	_31092, 	_31099, 	_31115, 	_31117, 	_31124, 
				    	_31131, 	_31138, 	_31140, 	_31147
				}
				};
                _31154 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30116, null);
            }

            internal void Part103() {
                // This checkbox binds _31066, the second operand of Part97's comparison. The next
                // line uses the same expression to condition the column built in Part107.
                _31156 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30118, null, null, null, _31066);
                _31161 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31040,IxmeRa.Stdlib.Expression.Operators.ReferenceNotEquals,_31081,_31066);
                _31166 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31168);
                _31163 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30130, null, null, null, _31166);
                _31175 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31177);
            }

            internal void Part104() {
                _31172 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30134, null, null, null, _31175);
                _31182 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31184);
                _31179 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_30136, null, _31175, _31182, null);
                _31170 = 	new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30132, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31172, 	_31179
				}
				};
                _31186 = new IxmeRa.UI.Windows.Elements.BreakElement(_30140);
            }

            internal void Part105() {
                _31191 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31193);
                _31188 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30142, null, null, null, _31191);
                _31198 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31200);
                _31195 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30144, null, null, null, _31198);
                _31205 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31207);
            }

            internal void Part106() {
                _31202 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30146, null, null, null, _31205);
                _31209 = new IxmeRa.UI.Windows.Elements.BreakElement(_30148);
                _31214 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31216);
                _31211 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30150, null, null, null, _31214);
                _31221 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31223);
            }

            internal void Part107() {
                _31218 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30152, null, null, null, _31221);
                _31228 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31230);
                _31225 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30154, null, null, null, _31228);
                // This column mirrors _31075: it takes a reference-inequality condition, _31161,
                // as its second argument, followed by ten children set in Parts 103 to 107.
                _31158 = 	new IxmeRa.UI.Windows.Layouts.ColumnLayoutElement(_30122, _31161, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31163, 	_31170, 	_31186, 	_31188, 	_31195, 	_31202, 
				    	_31209, 	_31211, 	_31218, 	_31225
				}
				};
                _31232 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30158, null);
            }

            internal void Part108() {
                _31239 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31241);
                _31236 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30162, null, null, null, _31239);
                _31246 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31040,IxmeRa.Stdlib.Expression.Operators.ReferenceNotEquals,_31081,_31239);
                _31249 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31251);
                // The dropdown takes _31246 in the same position the columns use for their
                // condition, comparing _31081 with the expression of the checkbox beside it.
                _31243 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30166, _31246, null, _31249, null);
            }

            internal void Part109() {
                _31234 = 	new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_30160, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31236, 	_31243
				}
				};
                _31253 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30190, null);
                _31262 = new IxmeRa.Stdlib.MethodExpression(_31040,_31264);
                // Unlike the button in Part97, this one receives _31081 directly as its second
                // argument rather than a comparison, with _31262 as its method expression.
                _31259 = new IxmeRa.UI.Windows.Elements.ButtonElement(_30196, _31081, null, _31262, null, null);
                _31257 = 	new IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement(_30194, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31259
				}
				};
            }

            internal void Part110() {
                _31255 = 	new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30192, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31257
				}
				};
                // Collects the top-level pieces built in Parts 96 to 110 in this array order. Each
                // of these fields must be assigned before this statement, and _31255 is built just
                // above for that reason.
                _31047 = 	new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30060, null, null, _31040)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31049, 	_31075, 	_31154, 	_31156, 	_31158, 	_31232, 
				    	_31234, 	_31253, 	_31255
				}
				};
                _31266 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30198, null);
                // Starts a second chain under _31040. _31278 is chained from _31271 and becomes
                // the scope of the Part111 and Part112 controls. _31312 and _31363 play the same
                // role for the groups that follow.
                _31271 = new IxmeRa.Stdlib.PropertyExpression(_31040,_31273);
                _31278 = new IxmeRa.Stdlib.PropertyExpression(_31271,_31280);
            }

            internal void Part111() {
                _31275 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30202, null, null, null, _31278);
                // The dropdown and the last two checkboxes of this group chain from _31278, the
                // expression checkbox _31275 binds. Checkbox _31291 instead reuses _31022 from
                // Part95.
                _31287 = new IxmeRa.Stdlib.PropertyExpression(_31278,_31289);
                _31284 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30208, null, null, _31287, null);
                _31291 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30224, null, null, null, _31022);
                _31296 = new IxmeRa.Stdlib.PropertyExpression(_31278,_31298);
            }

            internal void Part112() {
                _31293 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30228, null, null, null, _31296);
                _31303 = new IxmeRa.Stdlib.PropertyExpression(_31278,_31305);
                _31300 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30232, null, null, null, _31303);
                _31282 = 	new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30206, null, null, _31278)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31284, 	_31291, 	_31293, 	_31300
				}
				};
                _31307 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30236, null);
            }

            internal void Part113() {
                _31312 = new IxmeRa.Stdlib.PropertyExpression(_31271,_31314);
                _31309 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30238, null, null, null, _31312);
                _31321 = new IxmeRa.Stdlib.PropertyExpression(_31312,_31323);
                _31318 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30244, null, null, _31321, null);
                _31330 = new IxmeRa.Stdlib.PropertyExpression(_31312,_31332);
            }

            internal void Part115() {
                // _31339, _31345, _31327 and _31334 must be assigned before Part115 runs, because
                // they are read here as dropdown arguments and as layout children.
                _31336 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30268, _31339, null, _31345, null);
                _31349 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30278, null);
                _31325 = 	new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30260, null, null, _31312)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31327, 	_31334, 	_31336, 	_31349
				}
				};
                _31354 = new IxmeRa.Stdlib.PropertyExpression(_31312,_31356);
                _31351 = new IxmeRa.UI.Windows.Elements.DropdownElement(_30280, null, null, _31354, null);
            }

            internal void Part116() {
                // The group contains dropdown _31318, the nested layout _31325 from Part115 and
                // dropdown _31351, all scoped to _31312.
                _31316 = 	new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_30242, null, null, _31312)

				{
					_ChildElements = new IxmeRa.UI.Windows.Element[] 
				    { 	_31318, 	_31325, 	_31351
				}
				};
                _31358 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30312, null);
                _31363 = new IxmeRa.Stdlib.PropertyExpression(_31271,_31365);
                _31360 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_30314, null, null, null, _31363);
                _31372 = new IxmeRa.Stdlib.PropertyExpression(_31363,_31374);
            }

            internal void Part119() {
                // The separator passes _31398 as its second argument, whereas every other
                // separator built in these methods passes null.
                _31395 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_30366, _31398);
                // Both arguments are null. The expression serves only as the right-hand operand of
                // the GreaterThan comparison below, taking _31278 as the left-hand one.
                _31415 = new IxmeRa.Stdlib.ValueExpression(null,null);
                _31412 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31363,IxmeRa.Stdlib.Expression.Operators.GreaterThan,_31278,_31415);
                _31409 = new IxmeRa.Stdlib.BinaryOperatorExpression(_31363,IxmeRa.Stdlib.Expression.Operators.ReferenceNotEquals,_31412,_31296);
                // _31406 negates the reference inequality between the GreaterThan result _31412
                // and _31296. If both evaluate to the same reference, ReferenceNotEquals yields
                // false and Not turns it into true. Any differing pair gives false.
                _31406 = new IxmeRa.Stdlib.UnaryOperatorExpression(_31363,IxmeRa.Stdlib.Expression.Operators.Not,_31409);
            }
        }
    }
}
