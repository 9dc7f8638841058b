/*
 * Builds part of a tree of settings controls (numeric spins, checkboxes, dropdowns, separators)
 * held in horizontal and vertical layouts, storing every node in a numbered field. Each control is
 * tied to a value by a PropertyExpression rooted at the context _41171, or, from Part116 on, at
 * _41413, which is itself a property of _41171. BinaryOperatorExpression nodes compare those
 * property expressions with constants such as enum members, integers or a null Type, and combine
 * them with OpOr; the results are handed to controls or whole rows as extra arguments. Leaf
 * controls are created first, then placed into layouts through _ChildElements, and the first group
 * rolls up into a vertical layout inside a collapsible panel stored in _41168. All state passes
 * through the fields, so the PartNNN methods must run in ascending order: Part104 reads _41189
 * from Part102 and _41210 from Part103, and Part116 gathers elements set in Parts 105 to 115.
 */
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class CorrelationAnalysisControllerUIBuilder
        {
            internal void Part102()
            {
                // _41189 compares _41182 with _41192 under the context _41171. It is not given to
                // the spin built below but to the horizontal layout in Part104, so the comparison
                // applies to the whole row that holds this spin.
                _41189 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpEq, ((Expression)_41182), ((Expression)_41192));
                // The fourth argument of every numeric spin here is a property expression on the
                // context, and _41197 fills that slot for the spin below.
                _41197 = new PropertyExpression(((Expression)_41171), _41199);
                _41202 = new ValueExpression((Expression)null, ((object)0));
                _41205 = new ValueExpression((Expression)null, ((object)12));
                // The constants 0 and 12 go in the fifth and seventh positions. The second and
                // third positions are null, so this spin carries no expression of its own beyond
                // what its enclosing row receives.
                _41194 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition)_40248), ((Expression)null), ((Expression)null), ((Expression)_41197), ((Expression)_41202), ((Expression)null), ((Expression)_41205));
            }

            internal void Part103()
            {
                // The enum member is boxed to object so ValueExpression can hold it. _41210 then
                // tests whether the _41182 property differs from Covariance.
                _41213 = new ValueExpression((Expression)null, ((object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.Types.Covariance)));
                // _41182 is the same property tested in _41189, so two comparisons on one property
                // feed different nodes: _41189 goes to the row, and _41210 goes to the second spin
                // and to the checkbox in Part104.
                _41210 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpNotEq, ((Expression)_41182), ((Expression)_41213));
                _41216 = new PropertyExpression(((Expression)_41171), _41218);
                _41221 = new ValueExpression((Expression)null, ((object)0));
                // The pair 0 and 1 takes the same fifth and seventh positions for the second spin
                // that 0 and 12 took in Part102.
                _41224 = new ValueExpression((Expression)null, ((object)1));
            }

            internal void Part104()
            {
                // This spin gets _41210 as its second argument while _41194 got null, so within
                // the row only this spin depends on the Covariance comparison.
                _41207 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition)_40250), ((Expression)_41210), ((Expression)null), ((Expression)_41216), ((Expression)_41221), ((Expression)null), ((Expression)_41224));
                // Rows take a definition, an optional expression, null and the context. Passing
                // _41189 here, rather than to a child, attaches the equality test to the row as a
                // whole.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40246), ((Expression)_41189), ((Expression)null), ((Expression)_41171));
                horizontalLayout._ChildElements = new Element[] { _41194, _41207 };
                _41186 = horizontalLayout;
                // _41231 serves three roles: it is the checkbox's value, the source of the nested
                // property _41244, and the left side of the null test in Part105.
                _41231 = new PropertyExpression(((Expression)_41171), _41233);
                // This checkbox receives the same _41210 object as spin _41207, so both depend on
                // a single comparison.
                _41228 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40254), ((Expression)_41210), ((Expression)null), ((MethodExpression)null), ((Expression)_41231));
                // The null is given the static type System.Type. It becomes the right operand of
                // the equality test in Part105.
                _41241 = new ValueExpression((Expression)null, ((System.Type)null));
            }

            internal void Part105()
            {
                // _41238 tests whether the value behind _41231 equals that null, and it is passed
                // to the dropdown as its second argument.
                _41238 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpEq, ((Expression)_41231), ((Expression)_41241));
                // This property is rooted at _41231, not at _41171, so the dropdown reads a member
                // of the object the checkbox above is bound to.
                _41244 = new PropertyExpression(((Expression)_41231), _41246);
                _41235 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40258), ((Expression)_41238), ((Expression)null), ((Expression)_41244), ((Expression)null));
                // This row gets no expression in its second position, unlike the row in Part104.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40252), ((Expression)null), ((Expression)null), ((Expression)_41171));
                horizontalLayout._ChildElements = new Element[] { _41228, _41235 };
                _41226 = horizontalLayout;
                // The vertical layout's order is _41179 first, then the rows from Part104 and from
                // this method. _41179 is not assigned in these methods and must hold its element
                // before this runs.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40238), ((Expression)null), ((Expression)null), ((Expression)_41171));
                verticalLayout._ChildElements = new Element[] { _41179, _41186, _41226 };
                _41177 = verticalLayout;
            }

            internal void Part106()
            {
                // The constant false fills the checkbox's third position. Other checkboxes leave
                // that slot null or, in Part111, fill it with the combined expression _41327.
                _41253 = new ValueExpression((Expression)null, ((object)false));
                _41256 = new PropertyExpression(((Expression)_41171), _41258);
                _41250 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40270), ((Expression)null), ((Expression)_41253), ((MethodExpression)null), ((Expression)_41256));
                _41263 = new PropertyExpression(((Expression)_41171), _41265);
                // This checkbox has only a definition and a value expression. Its second and third
                // positions are null.
                _41260 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40274), ((Expression)null), ((Expression)null), ((MethodExpression)null), ((Expression)_41263));
            }

            internal void Part107()
            {
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40268), ((Expression)null), ((Expression)null), ((Expression)_41171));
                horizontalLayout._ChildElements = new Element[] { _41250, _41260 };
                _41248 = horizontalLayout;
                // Separators take only a definition and a null expression.
                _41267 = new IxmeRa.UI.Windows.Elements.SeparatorElement(((IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)_40278), ((Expression)null));
                _41272 = new PropertyExpression(((Expression)_41171), _41274);
                _41269 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40280), ((Expression)null), ((Expression)null), ((MethodExpression)null), ((Expression)_41272));
                // _41279 is consumed in Part108 as checkbox _41276's value and as the dropdown's
                // third argument, and in Part110 inside _41327.
                _41279 = new PropertyExpression(((Expression)_41171), _41281);
            }

            internal void Part108()
            {
                _41276 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40284), ((Expression)null), ((Expression)null), ((MethodExpression)null), ((Expression)_41279));
                _41288 = new PropertyExpression(((Expression)_41171), _41290);
                // The third argument is _41279 itself, the checkbox _41276's value expression, so
                // this dropdown depends on that property directly, without a comparison.
                _41285 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40290), ((Expression)null), ((Expression)_41279), ((Expression)_41288), ((Expression)null));
                // This vertical layout wraps only the dropdown. The checkbox it depends on sits
                // beside it in the parent list built in Part116.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40288), ((Expression)null), ((Expression)null), ((Expression)_41171));
                verticalLayout._ChildElements = new Element[] { _41285 };
                _41283 = verticalLayout;
                // _41297 is shared by checkbox _41294 and by both OpOr expressions, _41304 and
                // _41327.
                _41297 = new PropertyExpression(((Expression)_41171), _41299);
            }

            internal void Part109()
            {
                _41294 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40300), ((Expression)null), ((Expression)null), ((MethodExpression)null), ((Expression)_41297));
                _41310 = new PropertyExpression(((Expression)_41171), _41312);
                // This is the same null-Type pattern as in Part104. Here it is compared with
                // _41310, which becomes checkbox _41358's value in Part113.
                _41315 = new ValueExpression((Expression)null, ((System.Type)null));
                _41307 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpEq, ((Expression)_41310), ((Expression)_41315));
                // _41304 combines _41297 with the null test _41307. For example, if _41297 is
                // false but _41310 equals the null value, the OpOr still gives true; only when
                // both sides are false does it give false.
                _41304 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpOr, ((Expression)_41297), ((Expression)_41307));
            }

            internal void Part110()
            {
                _41318 = new PropertyExpression(((Expression)_41171), _41320);
                // The dropdown gets _41304 in its second position, so it depends on two separate
                // checkbox properties.
                _41301 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40304), ((Expression)_41304), ((Expression)null), ((Expression)_41318), ((Expression)null));
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40298), ((Expression)null), ((Expression)null), ((Expression)_41171));
                horizontalLayout._ChildElements = new Element[] { _41294, _41301 };
                _41292 = horizontalLayout;
                _41322 = new IxmeRa.UI.Windows.Elements.SeparatorElement(((IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)_40314), ((Expression)null));
                // _41327 combines the two checkbox properties _41279 and _41297. It goes to the
                // third position of checkbox _41324, the slot that Part106 filled with a constant
                // false.
                _41327 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpOr, ((Expression)_41279), ((Expression)_41297));
            }

            internal void Part111()
            {
                _41330 = new PropertyExpression(((Expression)_41171), _41332);
                _41324 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40316), ((Expression)null), ((Expression)_41327), ((MethodExpression)null), ((Expression)_41330));
                _41334 = new IxmeRa.UI.Windows.Elements.SeparatorElement(((IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)_40320), ((Expression)null));
                // _41341 is the value of checkbox _41338. Part112 also uses it as the source of
                // the dropdown's property and in that dropdown's null test.
                _41341 = new PropertyExpression(((Expression)_41171), _41343);
                _41338 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40324), ((Expression)null), ((Expression)null), ((MethodExpression)null), ((Expression)_41341));
            }

            internal void Part112()
            {
                _41351 = new ValueExpression((Expression)null, ((System.Type)null));
                // This repeats the Part105 pattern: the dropdown's second argument tests its
                // paired checkbox's value against a null Type, and its value is a member of that
                // same object.
                _41348 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpEq, ((Expression)_41341), ((Expression)_41351));
                _41354 = new PropertyExpression(((Expression)_41341), _41356);
                _41345 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40328), ((Expression)_41348), ((Expression)null), ((Expression)_41354), ((Expression)null));
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40322), ((Expression)null), ((Expression)null), ((Expression)_41171));
                horizontalLayout._ChildElements = new Element[] { _41338, _41345 };
                _41336 = horizontalLayout;
            }

            internal void Part113()
            {
                // The checkbox is bound to _41310, the property that was only tested so far,
                // inside _41307. This box therefore shares its value with the condition on the
                // Part110 dropdown.
                _41358 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40338), ((Expression)null), ((Expression)null), ((MethodExpression)null), ((Expression)_41310));
                _41360 = new IxmeRa.UI.Windows.Elements.SeparatorElement(((IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)_40342), ((Expression)null));
                // _41365 is checkbox _41362's value and also the row expression on _41369 in
                // Part116.
                _41365 = new PropertyExpression(((Expression)_41171), _41367);
                _41362 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(((IxmeRa.UI.Windows.XML.Elements.CheckBoxDefinition)_40344), ((Expression)null), ((Expression)null), ((MethodExpression)null), ((Expression)_41365));
                _41374 = new PropertyExpression(((Expression)_41171), _41376);
            }

            internal void Part114()
            {
                _41371 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40350), ((Expression)null), ((Expression)null), ((Expression)_41374), ((Expression)null));
                _41384 = new ValueExpression((Expression)null, ((object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.Bys.Sum)));
                // _41381 tests whether the dropdown value _41374 differs from Sum. Only spin
                // _41378 receives it; the other spin in the same row, _41397, does not.
                _41381 = new BinaryOperatorExpression(((Expression)_41171), Expression.Operators.OpNotEq, ((Expression)_41374), ((Expression)_41384));
                _41387 = new PropertyExpression(((Expression)_41171), _41389);
                _41392 = new ValueExpression((Expression)null, ((object)0));
            }

            internal void Part115()
            {
                _41395 = new ValueExpression((Expression)null, ((object)1));
                // This spin gets the constants 0 and 1 in the same fifth and seventh positions as
                // the earlier spins.
                _41378 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition)_40360), ((Expression)_41381), ((Expression)null), ((Expression)_41387), ((Expression)_41392), ((Expression)null), ((Expression)_41395));
                _41400 = new PropertyExpression(((Expression)_41171), _41402);
                _41405 = new ValueExpression((Expression)null, ((object)0));
                _41408 = new ValueExpression((Expression)null, ((object)1));
            }

            internal void Part116()
            {
                _41397 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition)_40364), ((Expression)null), ((Expression)null), ((Expression)_41400), ((Expression)_41405), ((Expression)null), ((Expression)_41408));
                // The row takes _41365, a raw checkbox property rather than a comparison, in its
                // expression position. It holds the dropdown and both spins.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40348), ((Expression)_41365), ((Expression)null), ((Expression)_41171));
                horizontalLayout._ChildElements = new Element[] { _41371, _41378, _41397 };
                _41369 = horizontalLayout;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40236), ((Expression)null), ((Expression)null), ((Expression)_41171));
                // The fifteen children appear in this fixed order and come from fields set in
                // Parts 105 to 115. If this method ran before those, the array would hold whatever
                // those fields contained beforehand.
                verticalLayout._ChildElements = new Element[] { _41177, _41248, _41267, _41269, _41276, _41283, _41292, _41322, _41324, _41334, _41336, _41358, _41360, _41362, _41369 };
                _41175 = verticalLayout;
                // The collapsible panel wraps the vertical layout and is stored in _41168, so it
                // is the top node of the group built in these methods.
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40234), ((Expression)null), ((Expression)null), ((Expression)_41171));
                panel._ChildElements = new Element[] { _41175 };
                _41168 = panel;
                // From here on, properties, comparisons and layout contexts are rooted at _41413,
                // a property of _41171, instead of at _41171 itself.
                _41413 = new PropertyExpression(((Expression)_41171), _41415);
            }

            internal void Part117()
            {
                _41422 = new PropertyExpression(((Expression)_41413), _41424);
                _41419 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40372), ((Expression)null), ((Expression)null), ((Expression)_41422), ((Expression)null));
                _41426 = new IxmeRa.UI.Windows.Elements.SeparatorElement(((IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)_40392), ((Expression)null));
                _41435 = new PropertyExpression(((Expression)_41413), _41437);
                // For spin _41432, the constant 2 goes in the fifth position and 1 in the seventh.
                _41440 = new ValueExpression((Expression)null, ((object)2));
            }

            internal void Part118()
            {
                _41443 = new ValueExpression((Expression)null, ((object)1));
                _41432 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition)_40398), ((Expression)null), ((Expression)null), ((Expression)_41435), ((Expression)_41440), ((Expression)null), ((Expression)_41443));
                _41451 = new ValueExpression((Expression)null, ((object)2));
                // _41448 compares _41435, the value of spin _41432, with 2. For example, if _41435
                // holds 2 the OpNotEq gives false, and any other value gives true. Both following
                // spins receive it, but _41432 does not.
                _41448 = new BinaryOperatorExpression(((Expression)_41413), Expression.Operators.OpNotEq, ((Expression)_41435), ((Expression)_41451));
                _41454 = new PropertyExpression(((Expression)_41413), _41456);
            }

            internal void Part119()
            {
                _41459 = new ValueExpression((Expression)null, ((object)1));
                // Both constant positions of spin _41445 hold 1.
                _41462 = new ValueExpression((Expression)null, ((object)1));
                _41445 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition)_40402), ((Expression)_41448), ((Expression)null), ((Expression)_41454), ((Expression)_41459), ((Expression)null), ((Expression)_41462));
                _41467 = new PropertyExpression(((Expression)_41413), _41469);
                _41472 = new ValueExpression((Expression)null, ((object)1));
            }

            internal void Part120()
            {
                _41475 = new ValueExpression((Expression)null, ((object)1));
                // Spin _41464 reuses the same _41448 object, so both spins after _41432 depend on
                // one comparison.
                _41464 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericSpinDefinition)_40406), ((Expression)_41448), ((Expression)null), ((Expression)_41467), ((Expression)_41472), ((Expression)null), ((Expression)_41475));
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40396), ((Expression)null), ((Expression)null), ((Expression)_41413));
                horizontalLayout._ChildElements = new Element[] { _41432, _41445, _41464 };
                _41430 = horizontalLayout;
                // This vertical layout wraps the single row _41430, and like the row it takes
                // _41413 as its context.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement verticalLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40394), ((Expression)null), ((Expression)null), ((Expression)_41413));
                verticalLayout._ChildElements = new Element[] { _41430 };
                _41428 = verticalLayout;
                _41477 = new IxmeRa.UI.Windows.Elements.SeparatorElement(((IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)_40410), ((Expression)null));
            }

            internal void Part121()
            {
                _41486 = new PropertyExpression(((Expression)_41413), _41488);
                _41483 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40416), ((Expression)null), ((Expression)null), ((Expression)_41486), ((Expression)null));
                _41493 = new PropertyExpression(((Expression)_41413), _41495);
                // EditNumericElement takes five arguments, not seven, and gets no constant
                // expressions, only its value property.
                _41490 = new IxmeRa.UI.Windows.Elements.EditNumericElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition)_40436), ((Expression)null), ((Expression)null), ((Expression)_41493), ((Expression)null));
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40414), ((Expression)null), ((Expression)null), ((Expression)_41413));
                horizontalLayout._ChildElements = new Element[] { _41483, _41490 };
                _41481 = horizontalLayout;
            }

            internal void Part122()
            {
                _41500 = new PropertyExpression(((Expression)_41413), _41502);
                // _41500 is not bound to any control. Its only use is as the row expression in
                // Part123.
                _41507 = new PropertyExpression(((Expression)_41413), _41509);
                _41504 = new IxmeRa.UI.Windows.Elements.DropdownElement(((IxmeRa.UI.Windows.XML.Elements.DropdownDefinition)_40442), ((Expression)null), ((Expression)null), ((Expression)_41507), ((Expression)null));
                _41517 = new ValueExpression((Expression)null, ((object)(IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.LambdaScalings.TukeyStandardised)));
                // _41514 tests whether dropdown _41504's value differs from TukeyStandardised, and
                // it is passed to the EditNumeric control _41511.
                _41514 = new BinaryOperatorExpression(((Expression)_41413), Expression.Operators.OpNotEq, ((Expression)_41507), ((Expression)_41517));
            }

            internal void Part123()
            {
                _41520 = new PropertyExpression(((Expression)_41413), _41522);
                _41511 = new IxmeRa.UI.Windows.Elements.EditNumericElement(((IxmeRa.UI.Windows.XML.Elements.EditNumericDefinition)_40458), ((Expression)_41514), ((Expression)null), ((Expression)_41520), ((Expression)null));
                // The row takes _41500 in its expression position, while _41511 inside it also has
                // its own expression, _41514.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement horizontalLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_40440), ((Expression)_41500), ((Expression)null), ((Expression)_41413));
                horizontalLayout._ChildElements = new Element[] { _41504, _41511 };
                _41497 = horizontalLayout;
                _41524 = new IxmeRa.UI.Windows.Elements.SeparatorElement(((IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition)_40462), ((Expression)null));
                _41531 = new PropertyExpression(((Expression)_41413), _41533);
            }
        }
    }
}
