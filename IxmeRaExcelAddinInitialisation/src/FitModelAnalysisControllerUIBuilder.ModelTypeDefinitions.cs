/*
 * Builds part of the Fit Model task pane through a fixed run of Part methods, each storing new
 * definition, expression or element objects in builder fields that later parts read back. The
 * parts must therefore run in ascending order: Part137 reads _51374 from Part136, Part138 needs
 * _51389 from Part137, and most later parts need _51386 and _51383 from Part138. Part136 and
 * Part137 finish the declarative UIDefinition tree. The rest chain expressions from app down to
 * analysis.Controller, combine them into boolean conditions, and pass those conditions to live
 * buttons, dropdowns, lists, a check box and layouts.
 */
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Analyses.FitModel;
using IxmeRa.Analyses.FitModel.Tasks;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            internal void Part136()
            {
                // The tooltip is created first because the dropdown below references it through
                // _51372 as its SuperTip.
                _51372 = new FormattedStringDefinition { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
                var _91556 = this;
                // Dropdown whose items take their label from H0H1Symbolic and their tooltip from
                // H0H1Statements, with the selection bound to Hypotheses; as with every definition
                // here, VariableId equals the numeric suffix of the field it is stored in.
                DropdownDefinition _91557 = new DropdownDefinition();
                      _91557.VariableId = 51370;
                      _91557.ItemLabel = "H0H1Symbolic";
                      _91557.ItemSupertip = "H0H1Statements";
                      _91557.ItemSize = DropdownDefinition.ItemSizes.Full;
                      _91557.Label = "Hypotheses";
                      _91557.SuperTip = _51372;
                      _91557.ValueBinding = "Hypotheses";
                _91556._51370 = _91557;

                _51378 = new FormattedStringDefinition { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
                var _92066 = this;
                // Numeric box for the significance level, parsed as a double and bound to
                // SignificanceLevel. It has to be stored in _51376 before the layout below reads
                // that field, or the layout's Controls array would hold null.
                EditNumericDefinition _92067 = new EditNumericDefinition();
                      _92067.VariableId = 51376;
                      _92067.NumberType = EditNumericDefinition.NumberTypes.Double;
                      _92067.Label = "Significance level";
                      _92067.SuperTip = _51378;
                      _92067.Width = 50;
                      _92067.ValueBinding = "SignificanceLevel";
                _92066._51376 = _92067;
                var _91558 = this;
                // Wraps only the significance box so it can carry LeftMargin 100. Part137 places
                // it after the hypotheses dropdown in its vertical layout.
                VerticalLayoutDefinition _92068 = new VerticalLayoutDefinition();
                      _92068.Controls = new ElementDefinition[] { _51376 };
                      _92068.VariableId = 51374;
                      _92068.LeftMargin = 100;
                      _92068.ShowErrorsAfter = false;
                      _92068.AnchorToBottom = false;
                _91558._51374 = _92068;
            }

            internal void Part137()
            {
                var _91559 = this;
                // Groups _51358, the hypotheses dropdown and the indented significance layout in
                // that order, bound to HypothesisTest; this layout and the panel below use
                // LeftMargin -1, not 100.
                VerticalLayoutDefinition _92069 = new VerticalLayoutDefinition();
                      _92069.Controls = new ElementDefinition[] { _51358, _51370, _51374 };
                      _92069.ValueBinding = "HypothesisTest";
                      _92069.VariableId = 51356;
                      _92069.LeftMargin = -1;
                      _92069.ShowErrorsAfter = false;
                      _92069.AnchorToBottom = false;
                _91559._51356 = _92069;

                var _91560 = this;
                // Collapsible panel captioned Effect of Terms, bound to TermEffects and holding
                // only the hypothesis-test layout.
                CollapsiblePanelDefinition _92070 = new CollapsiblePanelDefinition();
                      _92070.Caption = "Effect of Terms";
                      _92070.Controls = new ElementDefinition[] { _51356 };
                      _92070.ValueBinding = "TermEffects";
                      _92070.VariableId = 51354;
                      _92070.LeftMargin = -1;
                      _92070.ShowErrorsAfter = false;
                      _92070.AnchorToBottom = false;
                _91560._51354 = _92070;

                var _91561 = this;
                // The new panel is the fourth of four collapsible panels in this task, after
                // _51210, _51306 and _51328.
                UIDefinition._Tasks _92071 = new UIDefinition._Tasks();
                      _92071.CollapsiblePanels = new CollapsiblePanelDefinition[] { _51210, _51306, _51328, _51354 };
                _91561._51208 = _92071;

                var _91562 = this;
                // Root definition: fixed part _50004 plus three tasks, the last being the task
                // just assembled, with LastModified set to 0L.
                UIDefinition _92072 = new UIDefinition();
                      _92072.Fixed = _50004;
                      _92072.Tasks = new UIDefinition._Tasks[] { _50150, _50952, _51208 };
                      _92072.LastModified = 0L;
                _91562._50002 = _92072;

                            // Root of the expression chain, a value expression with no parent that
                            // holds app; Part138 chains analysis.Controller and analysis onto it.
                            _51389 = new ValueExpression (null, app );
            }

            internal void Part138()
            {
                // _51386 wraps the controller under the app expression and is the parent of nearly
                // all property, method and dynamic-member expressions below. _51383 wraps analysis
                // itself and is passed as the first argument to every operator expression and as
                // the last argument to every layout element.
                _51386 = new ValueExpression (_51389, analysis.Controller );
                _51383 = new ValueExpression (_51386, analysis );
                _51392 = new PropertyExpression (_51386, _51394 );
                _51401 = new PropertyExpression (_51386, _51403 );
                // Tooltip for the Simple Regression item built in Part139.
                _51409 = new FormattedStringDefinition{StringOnly=  "Fit a simple regression model." };
            }

            internal void Part139()
            {
                _51407 = new ButtonDefinition.ButtonMenuItemDefinition{ Label= "Simple Regression", SuperTip= _51409};
                // Looks up the controller's AnalysisLogistic member, typed as LogisticAnalysis.
                // _51415 compares it with a null constant, so it is true when no logistic analysis
                // is present.
                _51418 = new DynamicMemberExpression (_51386, "AnalysisLogistic", typeof(IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis ) );
                _51421 = new ValueExpression (null, null );
                _51415 = new BinaryOperatorExpression (_51383, Expression.Operators.Equals, _51418, _51421 );
                // Same lookup for AnalysisProportionalHazards; its null comparison is finished in
                // Part140 because it needs the null constant made there.
                _51427 = new DynamicMemberExpression (_51386, "AnalysisProportionalHazards", typeof(IxmeRa.Analyses.FitModel.Tasks.ProportionalHazardsAnalysis ) );
            }

            internal void Part140()
            {
                _51430 = new ValueExpression (null, null );
                _51424 = new BinaryOperatorExpression (_51383, Expression.Operators.Equals, _51427, _51430 );
                // _51412 is true when either sub-analysis is null. Example: AnalysisLogistic null
                // and AnalysisProportionalHazards set gives true OR false, so true; it is false
                // only when both are set. The Simple Regression, Multiple Regression, ANOVA and
                // ANCOVA items all reuse this one condition.
                _51412 = new BinaryOperatorExpression (_51383, Expression.Operators.OR, _51415, _51424 );
                _51433 = new MethodExpression (_51386, _51435 );

                // Menu item made from its definition, null as second argument, the shared
                // condition _51412 and a method expression on the controller.
                _51405 = new global::IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_51407, null, _51412, _51433);
            }

            internal void Part141()
            {
                _51441 = new FormattedStringDefinition{StringOnly=  "Fit a multiple regression model." };
                _51439 = new ButtonDefinition.ButtonMenuItemDefinition{ Label= "Multiple Regression", SuperTip= _51441};
                // Each item gets its own method expression (_51446 here) but the same condition as
                // Simple Regression.
                _51444 = new MethodExpression (_51386, _51446 );

                _51437 = new global::IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_51439, null, _51412, _51444);

                _51452 = new FormattedStringDefinition{StringOnly=  "Fit an ANOVA model." };
            }

            internal void Part142()
            {
                _51450 = new ButtonDefinition.ButtonMenuItemDefinition{ Label= "ANOVA", SuperTip= _51452};
                // ANOVA item: same pattern, with method _51457.
                _51455 = new MethodExpression (_51386, _51457 );

                _51448 = new global::IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_51450, null, _51412, _51455);

                _51463 = new FormattedStringDefinition{StringOnly=  "Fit a ANCOVA model." };
                _51461 = new ButtonDefinition.ButtonMenuItemDefinition{ Label= "ANCOVA", SuperTip= _51463};
            }

            internal void Part143()
            {
                // ANCOVA item: same pattern, with method _51468.
                _51466 = new MethodExpression (_51386, _51468 );

                _51459 = new global::IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_51461, null, _51412, _51466);

                _51474 = new FormattedStringDefinition{StringOnly=  "Fit a simple logistic model." };
                _51472 = new ButtonDefinition.ButtonMenuItemDefinition{ Label= "Simple", SuperTip= _51474};
                // A fresh null constant is made for each comparison, as in Part139 and Part140.
                _51483 = new ValueExpression (null, null );
            }

            internal void Part144()
            {
                // _51480 and _51486 are the opposites of the Part139 and Part140 tests: each is
                // true when AnalysisLogistic or AnalysisProportionalHazards, respectively, is
                // non-null. _51477 needs both, so with only the logistic analysis present it is
                // true AND false, which is false.
                _51480 = new BinaryOperatorExpression (_51383, Expression.Operators.NotEquals, _51418, _51483 );
                _51489 = new ValueExpression (null, null );
                _51486 = new BinaryOperatorExpression (_51383, Expression.Operators.NotEquals, _51427, _51489 );
                _51477 = new BinaryOperatorExpression (_51383, Expression.Operators.AND, _51480, _51486 );
                _51492 = new MethodExpression (_51386, _51494 );
            }

            internal void Part145()
            {
                // The logistic Simple item uses the AND condition _51477 instead of _51412.
                _51470 = new global::IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_51472, null, _51477, _51492);

                _51500 = new FormattedStringDefinition{StringOnly=  "Fit an advanced general model using one or more terms." };
                _51498 = new ButtonDefinition.ButtonMenuItemDefinition{ Label= "Advanced", SuperTip= _51500};
                _51503 = new MethodExpression (_51386, _51505 );

                // The Advanced item passes null where the other items pass a condition.
                _51496 = new global::IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_51498, null, null, _51503);
            }

            internal void Part146()
            {
                var _92073 = this;
                // Button on _50008 with _51401 as last argument, holding the six menu items in
                // creation order. It must run after Parts 140 to 145 because the array reads their
                // fields.
                global::IxmeRa.UI.Windows.Elements.ButtonElement _92074 = new global::IxmeRa.UI.Windows.Elements.ButtonElement(_50008, null, null, null, null, _51401);
                      _92074.MenuItems = new global::IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[] { _51405, _51437, _51448, _51459, _51470, _51496 };
                _92073._51398 = _92074;

                var _92075 = this;
                // Horizontal layout whose only child is that button.
                global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _92076 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_50006, null, null, _51383);
                      _92076._ChildElements = new global::IxmeRa.UI.Windows.Element[] { _51398 };
                _92075._51396 = _92076;

                _51512 = new PropertyExpression (_51386, _51514 );
                // Reads the controller's _Tasks member, typed as
                // FitModelAnalysisController.Analysis. _51517 here and _51593 in Part150 take
                // properties from it.
                _51520 = new DynamicMemberExpression (_51386, "_Tasks", typeof(IxmeRa.Analyses.FitModel.FitModelAnalysisController.Analysis ) );
                _51517 = new PropertyExpression (_51520, _51522 );
            }

            internal void Part147()
            {
                _51525 = new PropertyExpression (_51386, _51527 );
                _51530 = new PropertyExpression (_51386, _51532 );

                // Variable dropdown fed by controller expressions and by _51517 from the _Tasks
                // member; _51525 is also passed to the variable dropdowns in Part149, Part151 and
                // Part152.
                _51509 = new global::IxmeRa.UI.Windows.Elements.VariableDropdownElement(_50012, null, null, _51512, _51517, _51525, null, null, _51530);
                // These two properties are read from the logistic analysis expression _51418, not
                // from the controller.
                _51537 = new PropertyExpression (_51418, _51539 );
                _51542 = new PropertyExpression (_51418, _51544 );
            }

            internal void Part148()
            {
                // The second argument is _51480 (logistic analysis present), so this dropdown is
                // tied to that analysis existing.
                _51534 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50016, _51480, null, _51537, _51542);

                var _92077 = this;
                global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _92078 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_50010, null, null, _51383);
                      _92078._ChildElements = new global::IxmeRa.UI.Windows.Element[] { _51509, _51534 };
                _92077._51507 = _92078;

                // The proportional hazards row mirrors the logistic one, with its properties read
                // from _51427.
                _51551 = new PropertyExpression (_51427, _51553 );
                // Holds the AllowedMeasurementScales type itself, so FieldExpression _51556 reads
                // field _51561 through the type.
                _51559 = new ValueExpression (null, typeof(IxmeRa.Core.AllowedMeasurementScales ) );
                _51556 = new FieldExpression (_51559, _51561 );
            }

            internal void Part149()
            {
                _51548 = new global::IxmeRa.UI.Windows.Elements.VariableDropdownElement(_50022, null, null, _51551, _51556, _51525, null, null, null);
                _51566 = new PropertyExpression (_51427, _51568 );
                _51571 = new PropertyExpression (_51427, _51573 );

                _51563 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_50026, null, null, _51566, _51571);

                var _92079 = this;
                // Here the layout, not its children, carries the condition _51486 in second
                // position, so both the variable dropdown and the dropdown depend on a
                // proportional hazards analysis being present.
                global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement _92080 = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_50020, _51486, null, _51383);
                      _92080._ChildElements = new global::IxmeRa.UI.Windows.Element[] { _51548, _51563 };
                _92079._51546 = _92080;
            }

            internal void Part150()
            {
                _51581 = new PropertyExpression (_51386, _51583 );
                // _51578 is the logical NOT of property _51581 and is the condition of the
                // vertical layout in Part151.
                _51578 = new UnaryOperatorExpression (_51383, Expression.Operators.Not, _51581 );
                _51588 = new PropertyExpression (_51386, _51590 );
                _51593 = new PropertyExpression (_51520, _51595 );
                _51598 = new PropertyExpression (_51386, _51600 );
            }

            internal void Part151()
            {
                _51585 = new global::IxmeRa.UI.Windows.Elements.VariableDropdownElement(_50032, null, null, _51588, _51593, _51525, null, null, _51598);

                var _92081 = this;
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _92082 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50030, _51578, null, _51383);
                      _92082._ChildElements = new global::IxmeRa.UI.Windows.Element[] { _51585 };
                _92081._51575 = _92082;

                // _51605 is true when the controller's AnalysisLinear member is non-null; it is
                // the condition of the layout in Part152.
                _51608 = new DynamicMemberExpression (_51386, "AnalysisLinear", typeof(IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis ) );
                _51611 = new ValueExpression (null, null );
                _51605 = new BinaryOperatorExpression (_51383, Expression.Operators.NotEquals, _51608, _51611 );
            }

            internal void Part152()
            {
                _51616 = new PropertyExpression (_51386, _51618 );
                // Same AllowedMeasurementScales field lookup as in Part148, this time through
                // field expression _51626.
                _51624 = new ValueExpression (null, typeof(IxmeRa.Core.AllowedMeasurementScales ) );
                _51621 = new FieldExpression (_51624, _51626 );

                _51613 = new global::IxmeRa.UI.Windows.Elements.VariableDropdownElement(_50038, null, null, _51616, _51621, _51525, null, null, null);

                var _92083 = this;
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _92084 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50036, _51605, null, _51383);
                      _92084._ChildElements = new global::IxmeRa.UI.Windows.Element[] { _51613 };
                _92083._51602 = _92084;
            }

            internal void Part153()
            {
                _51636 = new PropertyExpression (_51386, _51638 );
                // _51633 compares the personality property _51636 with ComplexGLM; _51636 is
                // reused for the Regression and ANOVA tests in Part154 and Part155.
                _51641 = new ValueExpression (null, IxmeRa.Analyses.FitModel.FitModelAnalysisController.Personalities.ComplexGLM );
                _51633 = new BinaryOperatorExpression (_51383, Expression.Operators.Equals, _51636, _51641 );
                _51646 = new PropertyExpression (_51386, _51648 );
                _51651 = new PropertyExpression (_51386, _51653 );
            }

            internal void Part154()
            {
                // List element that passes _51392 as both its second and its last argument; the
                // layout below ties it to the ComplexGLM case only.
                _51643 = new global::IxmeRa.UI.Windows.Elements.ListElement(_50046, _51392, null, _51646, _51651, _51392);

                var _92085 = this;
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _92086 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50044, _51633, null, _51383);
                      _92086._ChildElements = new global::IxmeRa.UI.Windows.Element[] { _51643 };
                _92085._51630 = _92086;

                _51664 = new ValueExpression (null, IxmeRa.Analyses.FitModel.FitModelAnalysisController.Personalities.Regression );
                _51661 = new BinaryOperatorExpression (_51383, Expression.Operators.Equals, _51636, _51664 );
                // _51658 is Regression OR ComplexGLM, so the Part155 list is tied to either
                // personality, while the Part154 list depends on ComplexGLM alone.
                _51658 = new BinaryOperatorExpression (_51383, Expression.Operators.OR, _51661, _51633 );
            }

            internal void Part155()
            {
                _51669 = new PropertyExpression (_51386, _51671 );

                _51666 = new global::IxmeRa.UI.Windows.Elements.ListElement(_50052, _51392, null, _51646, _51669, _51392);

                var _92087 = this;
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement _92088 = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_50050, _51658, null, _51383);
                      _92088._ChildElements = new global::IxmeRa.UI.Windows.Element[] { _51666 };
                _92087._51655 = _92088;

                _51679 = new ValueExpression (null, IxmeRa.Analyses.FitModel.FitModelAnalysisController.Personalities.ANOVA );
                _51676 = new BinaryOperatorExpression (_51383, Expression.Operators.Equals, _51636, _51679 );
            }

            internal void Part156()
            {
                _51684 = new PropertyExpression (_51386, _51686 );
                _51689 = new PropertyExpression (_51386, _51691 );

                // Unlike the lists in Part154 and Part155, this list passes null as its second
                // argument and keeps _51392 only as the last one.
                _51681 = new global::IxmeRa.UI.Windows.Elements.ListElement(_50058, null, null, _51684, _51689, _51392);
                _51698 = new PropertyExpression (_51386, _51700 );

                // Check box whose second argument is _51424, which is true when
                // AnalysisProportionalHazards is null.
                _51695 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_50064, _51424, null, null, _51698);
            }

            internal void Part157()
            {
                // Negates _51392, the property also given to the list elements, and passes it as
                // the button's second argument.
                _51707 = new UnaryOperatorExpression (_51383, Expression.Operators.Not, _51392 );
                _51710 = new MethodExpression (_51386, _51712 );

                _51704 = new global::IxmeRa.UI.Windows.Elements.ButtonElement(_50070, _51707, null, _51710, null, null);
                _51717 = new PropertyExpression (_51386, _51719 );
                _51722 = new MethodExpression (_51386, _51724 );
            }

        }
    }
}
