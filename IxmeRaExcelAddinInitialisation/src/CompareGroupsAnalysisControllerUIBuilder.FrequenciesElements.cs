/*
 * Builds the element tree for a section of the compare-groups UI, together with the expressions
 * the elements bind to. The expressions grow from one dynamic AnalysisCategorical member into
 * chains of property and method expressions. Checkboxes, dropdowns, numeric edits and buttons take
 * those expressions and are then gathered into layouts and collapsible panels. Each Part method
 * stores its results in instance fields that later Part methods read, so the methods must run in
 * ascending order. A layout's child array and a comparison both read fields when they are
 * constructed, so a field not yet assigned would be captured as null.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using IxmeRa.Analyses.CompareGroups.Tasks.Categorical;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Layouts;
    using IxmeRa.UI.Windows.Panels;

    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        // -----------------------------------------------------------------------
        // Compare Groups
        #region Compare Groups

        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            internal void Part191()
            {
                // The three child fields must already hold their elements, because the array
                // initializer reads them now. This layout then becomes the last child of the panel
                // built on the next line.
                this._22320 = new VerticalLayoutElement(this._20810, null, null, this._22316) {_ChildElements = new Element[]{this._22322, this._22329, this._22341}};
                this._22240 = new CollapsiblePanelElement(this._20768, null, null, this._22243) {_ChildElements = new Element[]{this._22247, this._22305, this._22307, this._22320}};
                // Root of nearly every expression below: the AnalysisCategorical member is
                // resolved dynamically on _21146 and typed as CategoricalAnalysis. _22366 and
                // _22468 both branch off this root.
                this._22369 = new DynamicMemberExpression(this._21146, "AnalysisCategorical", typeof(IxmeRa.Analyses.CompareGroups.Tasks.CategoricalAnalysis));
                this._22366 = new PropertyExpression(this._22369, _22371);
                // _22378 is used in three places: the checkbox binds it, the button takes it as
                // its third argument, and the greater-than comparison uses it as its left side.
                this._22378 = new PropertyExpression(this._22366, _22380);
            }

            internal void Part192()
            {
                this._22375 = new CheckBoxElement(this._20852, null, null, null, this._22378);
                this._22387 = new MethodExpression(this._22366, _22389);
                // The button gets the checkbox's expression _22378 in its third argument and the
                // method expression _22387, built on the same base _22366, in its fourth.
                this._22384 = new ButtonElement(this._20858, null, this._22378, this._22387, null, null);
                this._22382 = new HorizontalLayoutElement(this._20856, null, null, this._22366) {_ChildElements = new Element[]{this._22384}};
                // Pairs the checkbox with the single-button row; both children were assigned
                // earlier in this method.
                this._22373 = new HorizontalLeftRightAlignLayoutElement(this._20850, null, null, this._22366) {_ChildElements = new Element[]{this._22375, this._22382}};
            }

            internal void Part193()
            {
                this._22391 = new SeparatorElement(this._20860, null);
                this._22399 = new PropertyExpression(this._22366, _22401);
                // The result becomes the second argument of the vertical layout _22393. The right
                // side, _22399, is also handed to the button _22497 later.
                this._22396 = new BinaryOperatorExpression(this._22366, Expression.Operators.GreaterThan, this._22378, this._22399);
                this._22406 = new PropertyExpression(this._22366, _22408);
                this._22403 = new CheckBoxElement(this._20864, null, null, null, this._22406);
            }

            internal void Part194()
            {
                this._22410 = new SeparatorElement(this._20868, null);
                this._22419 = new PropertyExpression(this._22366, _22421);
                this._22416 = new CheckBoxElement(this._20874, null, null, null, this._22419);
                this._22426 = new PropertyExpression(this._22366, _22428);
                this._22423 = new CheckBoxElement(this._20878, null, null, null, this._22426);
            }

            internal void Part195()
            {
                // The two checkboxes are wrapped in a one-child vertical layout, which later
                // becomes a child of _22393.
                this._22414 = new HorizontalLayoutElement(this._20872, null, null, this._22366) {_ChildElements = new Element[]{this._22416, this._22423}};
                this._22412 = new VerticalLayoutElement(this._20870, null, null, this._22366) {_ChildElements = new Element[]{this._22414}};
                this._22430 = new SeparatorElement(this._20882, null);
                this._22435 = new PropertyExpression(this._22366, _22437);
                this._22432 = new DropdownElement(this._20884, null, null, this._22435, null);
            }

            internal void Part196()
            {
                this._22442 = new PropertyExpression(this._22366, _22444);
                this._22439 = new CheckBoxElement(this._20900, null, null, null, this._22442);
                this._22449 = new PropertyExpression(this._22366, _22451);
                this._22446 = new CheckBoxElement(this._20904, null, null, null, this._22449);
                this._22456 = new PropertyExpression(this._22366, _22458);
            }

            internal void Part197()
            {
                this._22453 = new CheckBoxElement(this._20908, null, null, null, this._22456);
                this._22460 = new SeparatorElement(this._20912, null);
                // _22468 is a second branch off the root, beside _22366. _22465 and _22478 are
                // both properties of it.
                this._22468 = new PropertyExpression(this._22369, _22470);
                this._22465 = new PropertyExpression(this._22468, _22472);
                this._22478 = new PropertyExpression(this._22468, _22480);
            }

            internal void Part198()
            {
                this._22475 = new PropertyExpression(this._22478, _22482);
                // Both checkboxes here take _22465 in their third argument while binding different
                // properties of _22478.
                this._22462 = new CheckBoxElement(this._20914, null, this._22465, null, this._22475);
                this._22487 = new PropertyExpression(this._22478, _22489);
                this._22484 = new CheckBoxElement(this._20918, null, this._22465, null, this._22487);
                // Gathers the eleven elements built after the separator _22391, so every one of
                // them must already be assigned. It is the only layout in this group to receive a
                // comparison, _22396, as its second argument.
                this._22393 = new VerticalLayoutElement(this._20862, this._22396, null, this._22366) {_ChildElements = new Element[]{this._22403, this._22410, this._22412, this._22430, this._22432, this._22439, this._22446, this._22453, this._22460, this._22462, this._22484}};
            }

            internal void Part199()
            {
                this._22491 = new SeparatorElement(this._20922, null);
                this._22500 = new MethodExpression(this._22366, _22502);
                // The button's second argument is _22399, the same expression that forms the right
                // side of the greater-than comparison.
                this._22497 = new ButtonElement(this._20928, this._22399, null, this._22500, null, null);
                this._22495 = new HorizontalRightAlignLayoutElement(this._20926, null, null, this._22366) {_ChildElements = new Element[]{this._22497}};
                this._22493 = new VerticalLayoutElement(this._20924, null, null, this._22366) {_ChildElements = new Element[]{this._22495}};
            }

            internal void Part200()
            {
                this._22504 = new SeparatorElement(this._20930, null);
                // _22509 is a property of _22366 and serves as the base for the dropdowns and
                // checkbox up to the panel, as well as their layouts' last argument.
                this._22509 = new PropertyExpression(this._22366, _22511);
                this._22506 = new CheckBoxElement(this._20932, null, null, null, this._22509);
                this._22518 = new PropertyExpression(this._22509, _22520);
                this._22515 = new DropdownElement(this._20936, null, null, this._22518, null);
            }

            internal void Part201()
            {
                this._22525 = new PropertyExpression(this._22509, _22527);
                this._22522 = new DropdownElement(this._20952, null, null, this._22525, null);
                this._22529 = new SeparatorElement(this._20968, null);
                this._22536 = new PropertyExpression(this._22509, _22538);
                this._22533 = new DropdownElement(this._20972, null, null, this._22536, null);
            }

            internal void Part202()
            {
                this._22543 = new PropertyExpression(this._22509, _22545);
                this._22540 = new DropdownElement(this._20984, null, null, this._22543, null);
                // The two dropdowns built from _22509 sit side by side; the layout's last argument
                // is _22509 too.
                this._22531 = new HorizontalLayoutElement(this._20970, null, null, this._22509) {_ChildElements = new Element[]{this._22533, this._22540}};
                this._22550 = new PropertyExpression(this._22509, _22552);
                this._22547 = new CheckBoxElement(this._20992, null, null, null, this._22550);
            }

            internal void Part203()
            {
                this._22513 = new VerticalLayoutElement(this._20934, null, null, this._22509) {_ChildElements = new Element[]{this._22515, this._22522, this._22529, this._22531, this._22547}};
                // Closes the panel for _22366 with eight children in array order. _22493 and
                // _22513 come from Part199 and Part203, so this line must run after both have set
                // them.
                this._22363 = new CollapsiblePanelElement(this._20848, null, null, this._22366) {_ChildElements = new Element[]{this._22373, this._22391, this._22393, this._22491, this._22493, this._22504, this._22506, this._22513}};
                // _22559 is a property of _22468. Later layouts in this group take it as their
                // last argument, and the dropdown _22563 binds its sub-property _22566.
                this._22559 = new PropertyExpression(this._22468, _22561);
                this._22566 = new PropertyExpression(this._22559, _22568);
                this._22563 = new DropdownElement(this._21000, null, null, this._22566, null);
            }

            internal void Part204()
            {
                // This constant has a null first argument, unlike the property expressions; it
                // supplies the Ratio value that _22566 is compared with next.
                this._22576 = new ValueExpression(null, ProportionsTask.Estimators.Ratio);
                // Holds when _22566 is at most Ratio, and is passed to the layout _22570 as its
                // second argument.
                this._22573 = new BinaryOperatorExpression(this._22559, Expression.Operators.LessThanOrEqual, this._22566, this._22576);
                this._22581 = new PropertyExpression(this._22559, _22583);
                this._22586 = new PropertyExpression(this._22559, _22588);
                this._22578 = new DropdownElement(this._21018, null, null, this._22581, this._22586);
            }

            internal void Part205()
            {
                this._22593 = new PropertyExpression(this._22559, _22595);
                this._22598 = new PropertyExpression(this._22559, _22600);
                this._22590 = new DropdownElement(this._21020, null, null, this._22593, this._22598);
                this._22570 = new HorizontalLayoutElement(this._21016, this._22573, null, this._22559) {_ChildElements = new Element[]{this._22578, this._22590}};
                // A separate Ratio constant for the opposite test. With the at-most test above,
                // both conditions are true exactly when _22566 equals Ratio.
                this._22608 = new ValueExpression(null, ProportionsTask.Estimators.Ratio);
            }

            internal void Part206()
            {
                // Holds when _22566 is at least Ratio, and is the second argument of the layout
                // _22602.
                this._22605 = new BinaryOperatorExpression(this._22559, Expression.Operators.GreaterThanOrEqual, this._22566, this._22608);
                // These dropdowns reuse the expressions of _22578 and _22590, so the two layouts
                // show the same pair of values under the two Ratio comparisons.
                this._22610 = new DropdownElement(this._21026, null, null, this._22581, this._22586);
                this._22612 = new DropdownElement(this._21028, null, null, this._22593, this._22598);
                this._22602 = new HorizontalLayoutElement(this._21024, this._22605, null, this._22559) {_ChildElements = new Element[]{this._22610, this._22612}};
                this._22614 = new SeparatorElement(this._21032, null);
            }

            internal void Part207()
            {
                this._22621 = new PropertyExpression(this._22559, _22623);
                this._22618 = new EditNumericElement(this._21036, null, null, this._22621, null);
                // _22628 is a property of the numeric value's expression _22621. It is given as
                // the second argument to both the dropdown _22625 and the vertical layout _22640.
                this._22628 = new PropertyExpression(this._22621, _21842);
                this._22631 = new PropertyExpression(this._22559, _22633);
                this._22636 = new PropertyExpression(this._22559, _22638);
            }

            internal void Part208()
            {
                this._22625 = new DropdownElement(this._21040, this._22628, null, this._22631, this._22636);
                this._22616 = new HorizontalLayoutElement(this._21034, null, null, this._22559) {_ChildElements = new Element[]{this._22618, this._22625}};
                this._22645 = new PropertyExpression(this._22559, _22647);
                this._22642 = new DropdownElement(this._21046, null, null, this._22645, null);
                this._22640 = new VerticalLayoutElement(this._21044, this._22628, null, this._22559) {_ChildElements = new Element[]{this._22642}};
            }

            internal void Part209()
            {
                // Six children in array order, all built in Part203 through Part208, which must
                // therefore have run already.
                this._22556 = new VerticalLayoutElement(this._20998, null, null, this._22559) {_ChildElements = new Element[]{this._22563, this._22570, this._22602, this._22614, this._22616, this._22640}};
                this._22649 = new SeparatorElement(this._21062, null);
                // The cast gives the null literal the static type Type, and C# overload resolution
                // uses that type to pick the constructor.
                this._22657 = new ValueExpression(null, (Type)null);
                // Compares _22559 with that null constant, using _22468 as the first argument. The
                // checkbox below gets the result as its second argument and binds _22478.
                this._22654 = new BinaryOperatorExpression(this._22468, Expression.Operators.GreaterThanOrEqual, this._22559, this._22657);
                this._22651 = new CheckBoxElement(this._21064, this._22654, null, null, this._22478);
            }

            internal void Part210()
            {
                // From here on the expressions descend from _22478, the same expression the
                // checkbox above binds.
                this._22664 = new PropertyExpression(this._22478, _22666);
                this._22661 = new DropdownElement(this._21068, null, null, this._22664, null);
                this._22671 = new PropertyExpression(this._22478, _22673);
                this._22676 = new PropertyExpression(this._22478, _22678);
                // Like the earlier paired dropdowns, this one takes a second expression in its
                // last argument, and both of its expressions are properties of _22478.
                this._22668 = new DropdownElement(this._21088, null, null, this._22671, this._22676);
            }

            internal void Part211()
            {
                this._22685 = new PropertyExpression(this._22478, _22687);
                this._22682 = new EditNumericElement(this._21094, null, null, this._22685, null);
                this._22680 = new VerticalLayoutElement(this._21092, null, null, this._22478) {_ChildElements = new Element[]{this._22682}};
                // Combines the two dropdowns with the nested numeric-edit layout; all three
                // layouts in this step use _22478 as their last argument.
                this._22659 = new VerticalLayoutElement(this._21066, null, null, this._22478) {_ChildElements = new Element[]{this._22661, this._22668, this._22680}};
                this._22689 = new SeparatorElement(this._21098, null);
            }
        }
        #endregion
    }
}
