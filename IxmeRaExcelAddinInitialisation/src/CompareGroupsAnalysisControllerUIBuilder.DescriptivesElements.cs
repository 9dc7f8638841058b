/*
 * Builds part of a UI element tree through a chain of Part methods on this partial class. Each
 * method creates Stdlib expressions, mostly PropertyExpression objects built on a parent
 * expression such as _21259, _21501 or _21508, and hands them to checkbox, dropdown, numeric-edit
 * and button elements, which are then grouped into horizontal, vertical and column layouts.
 * Results are stored in fields rather than returned, so a later method can place an element built
 * earlier into a parent's _ChildElements array. The methods must therefore run in ascending order:
 * Part128 reads _21329 from Part125, and Part136 reads _21294, _21388, _21464 and _21485 from
 * Part128 to Part135. Part147 closes the tree in a CollapsiblePanelElement stored in _21256 and
 * starts expressions on _21262, which Part148 continues.
 */
#region Using
using IxmeRa.Core;

using IxmeRa.Analyses;

using IxmeRa.Stdlib;

using IxmeRa.Statistics;

using IxmeRa.Services;

using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.XML.Elements;

using IxmeRa.ExcelAddin;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.ExcelAddin.Initialisation;
#endregion


namespace IxmeRa.ExcelAddin.Initialisation {
public partial class Initialisation : Addin.IInitialisation {
private sealed partial class CompareGroupsAnalysisControllerUIBuilder {

/// <summary>
/// Builds one horizontal row holding a checkbox and a dropdown; each element's PropertyExpression
/// on _21259 is created just before it, because the element constructor takes the finished
/// expression.
/// </summary>
internal void Part125() {

_21334 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21336);
_21331 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20066, default, default, default(IxmeRa.Stdlib.MethodExpression), _21334) {
};
_21341 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21343);
_21338 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20068, default, default(IxmeRa.Stdlib.Expression), _21341, default) {
};
var _21333 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_20064, default, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21331, _21338}
};
// The row is kept in _21329 so that Part128 can list it among the column's children; the local
// variable alone is gone once this method returns.
_21329 = _21333;
}
/// <summary>
/// Creates a break and two checkboxes, each given its own PropertyExpression on _21259; all three
/// fields are read later by Part128 when it fills the column.
/// </summary>
internal void Part126() {

_21345 = new IxmeRa.UI.Windows.Elements.BreakElement(_20078) {
};
_21350 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21352);
_21347 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20080, default, default, default(IxmeRa.Stdlib.MethodExpression), _21350) {
};
_21357 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21359);
_21354 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20082, default, default, default(IxmeRa.Stdlib.MethodExpression), _21357) {
};
}
/// <summary>
/// Adds two more checkboxes around a break, following the same pattern, for the same column in
/// Part128.
/// </summary>
internal void Part127() {

_21364 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21366);
_21361 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20084, default, default, default(IxmeRa.Stdlib.MethodExpression), _21364) {
};
_21368 = new IxmeRa.UI.Windows.Elements.BreakElement(_20088) {
};
_21373 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21375);
_21370 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20090, default, default, default(IxmeRa.Stdlib.MethodExpression), _21373) {
};
}
internal void Part128() {

_21380 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21382);
_21377 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20094, default, default, default(IxmeRa.Stdlib.MethodExpression), _21380) {
};
// The array copies the field values as they are at this moment, so all eleven children must
// already be assigned by earlier methods; an element assigned after this line would not appear.
// _21304, _21311 and _21327 are filled before Part125, the rest by Part125 to Part128.
var _21302 = new IxmeRa.UI.Windows.Layouts.ColumnLayoutElement(_20044, _21297, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21304, _21311, _21327, _21329, _21345, _21347, _21354, _21361, _21368, _21370, _21377}
};
_21294 = _21302;
_21384 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20098, default) {
};
// This checkbox is given _21285 itself rather than a fresh PropertyExpression; Part129 reuses the
// same _21285 as the right operand of an AND.
_21386 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20100, default, default, default(IxmeRa.Stdlib.MethodExpression), _21285) {
};
}
internal void Part129() {

// _21391 joins _21300 and _21285 with AND and goes to the column in Part133, in the position that
// _21297 takes for the column in Part128. That column's second argument therefore depends on the
// same expression as checkbox _21386.
_21391 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21259, IxmeRa.Stdlib.Expression.Operators.AND, _21300, _21285);
_21396 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21398);
_21393 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20112, default, default, default(IxmeRa.Stdlib.MethodExpression), _21396) {
};
_21405 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21407);
_21402 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20116, default, default, default(IxmeRa.Stdlib.MethodExpression), _21405) {
};
}
internal void Part130() {

_21412 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21414);
// The numeric editor receives _21405, the expression of the checkbox beside it in this row, in
// addition to its own _21412.
_21409 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20118, default, _21405, _21412, default(IxmeRa.Stdlib.Expression)) {
};
var _21399 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_20114, default, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21402, _21409}
};
_21400 = _21399;
_21416 = new IxmeRa.UI.Windows.Elements.BreakElement(_20122) {
};
// _21421 is created here but consumed by the checkbox at the start of Part131, so Part130 has to
// run first.
_21421 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21423);
}
internal void Part131() {

_21418 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20124, default, default, default(IxmeRa.Stdlib.MethodExpression), _21421) {
};
_21428 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21430);
_21425 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20126, default, default, default(IxmeRa.Stdlib.MethodExpression), _21428) {
};
_21435 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21437);
_21432 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20128, default, default, default(IxmeRa.Stdlib.MethodExpression), _21435) {
};
}
internal void Part132() {

_21439 = new IxmeRa.UI.Windows.Elements.BreakElement(_20130) {
};
_21444 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21446);
_21441 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20132, default, default, default(IxmeRa.Stdlib.MethodExpression), _21444) {
};
_21451 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21453);
_21448 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20134, default, default, default(IxmeRa.Stdlib.MethodExpression), _21451) {
};
}
internal void Part133() {

_21458 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21460);
_21455 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20136, default, default, default(IxmeRa.Stdlib.MethodExpression), _21458) {
};
// Collects ten children in display order; _21400 is the checkbox-plus-numeric row from Part130,
// and the AND expression _21391 from Part129 fills the second argument.
var _21392 = new IxmeRa.UI.Windows.Layouts.ColumnLayoutElement(_20104, _21391, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21393, _21400, _21416, _21418, _21425, _21432, _21439, _21441, _21448, _21455}
};
_21388 = _21392;
_21462 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20140, default) {
};
// _21469 is consumed in Part134, both by the checkbox there and inside the AND expression given to
// the dropdown.
_21469 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21471);
}
internal void Part134() {

_21466 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20144, default, default, default(IxmeRa.Stdlib.MethodExpression), _21469) {
};
// _21476 is _21300 AND _21469, where _21469 is the expression of the checkbox in this same row;
// the dropdown receives it as its second argument, a slot the dropdown in Part125 leaves as
// default.
_21476 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21259, IxmeRa.Stdlib.Expression.Operators.AND, _21300, _21469);
_21479 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21481);
_21473 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20148, _21476, default, _21479, default(IxmeRa.Stdlib.Expression)) {
};
var _21465 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_20142, default, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21466, _21473}
};
_21464 = _21465;
}
internal void Part135() {

_21483 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20172, default) {
};
// Unlike the other elements, the button receives a MethodExpression built from _21259 and _21494;
// its second argument is _21300, the left operand of the AND expressions in Part129 and Part134.
_21492 = new IxmeRa.Stdlib.MethodExpression(_21259, _21494);
_21489 = new IxmeRa.UI.Windows.Elements.ButtonElement(_20178, _21300, default, _21492, default(object), default) {
};
// The button is wrapped in a right-aligned horizontal layout and then in a vertical layout, each
// stored in a field (_21487, _21485) so that an outer array can reference it.
var _21486 = new IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement(_20176, default, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21489}
};
_21487 = _21486;
var _21484 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20174, default, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21487}
};
_21485 = _21484;
}
internal void Part136() {

// Assembles the first vertical section from nine children, _21268 set earlier and the rest from
// Part128 to Part135; every one of them must be assigned before this line.
var _21261 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20032, default, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21268, _21294, _21384, _21386, _21388, _21462, _21464, _21483, _21485}
};
_21266 = _21261;
_21496 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20180, default) {
};
// A deeper expression chain starts here: _21501 is built on _21259 and _21508 on _21501, and the
// elements that follow use these instead of _21259, with their layouts receiving the same parent
// expression as the fourth argument.
_21501 = new IxmeRa.Stdlib.PropertyExpression(_21259, _21503);
_21508 = new IxmeRa.Stdlib.PropertyExpression(_21501, _21510);
_21505 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20184, default, default, default(IxmeRa.Stdlib.MethodExpression), _21508) {
};
}
internal void Part137() {

_21517 = new IxmeRa.Stdlib.PropertyExpression(_21508, _21519);
_21514 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20190, default, default, _21517, default) {
};
// _21241 is passed directly, as _21285 is for _21386 in Part128, instead of a PropertyExpression
// built here.
_21521 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20206, default, default, default(IxmeRa.Stdlib.MethodExpression), _21241) {
};
// _21526 is read again in Part145 as the right operand of an AND.
_21526 = new IxmeRa.Stdlib.PropertyExpression(_21508, _21528);
_21523 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20210, default, default, default(IxmeRa.Stdlib.MethodExpression), _21526) {
};
}
internal void Part138() {

var _21511 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20188, default, default, _21508) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21514, _21521, _21523}
};
_21512 = _21511;
_21530 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20214, default) {
};
_21535 = new IxmeRa.Stdlib.PropertyExpression(_21501, _21537);
_21532 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20216, default, default, default(IxmeRa.Stdlib.MethodExpression), _21535) {
};
// _21544 is built on _21535 and becomes the left operand of the STRING_EQUALS comparison in
// Part140.
_21544 = new IxmeRa.Stdlib.PropertyExpression(_21535, _21546);
}
internal void Part140() {

// _21562 compares _21544 with _21565 using STRING_EQUALS and fills the dropdown's second argument,
// the slot where Part134 puts an AND expression.
_21562 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21535, IxmeRa.Stdlib.Expression.Operators.STRING_EQUALS, _21544, _21565);
_21568 = new IxmeRa.Stdlib.PropertyExpression(_21535, _21570);
_21559 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20246, _21562, default, _21568, default(IxmeRa.Stdlib.Expression)) {
};
_21572 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20256, default) {
};
// _21550 and _21557 are fields filled before this method; the layout and the dropdown expression
// share _21535 as their parent.
var _21547 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20238, default, default, _21535) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21550, _21557, _21559, _21572}
};
_21548 = _21547;
}
internal void Part141() {

_21577 = new IxmeRa.Stdlib.PropertyExpression(_21535, _21579);
_21574 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20258, default, default, _21577, default) {
};
// Places _21548 from Part140 between _21541 and the dropdown; the result is stored in _21539 for
// the section assembled in Part147.
var _21540 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20220, default, default, _21535) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21541, _21548, _21574}
};
_21539 = _21540;
_21581 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20290, default) {
};
// _21586 starts a third branch under _21501, consumed from Part142 onward.
_21586 = new IxmeRa.Stdlib.PropertyExpression(_21501, _21588);
}
internal void Part142() {

_21583 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20292, default, default, default(IxmeRa.Stdlib.MethodExpression), _21586) {
};
_21595 = new IxmeRa.Stdlib.PropertyExpression(_21586, _21597);
_21592 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20298, default, default, _21595, default(IxmeRa.Stdlib.Expression)) {
};
_21604 = new IxmeRa.Stdlib.PropertyExpression(_21586, _21606);
_21601 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20316, default, default(IxmeRa.Stdlib.Expression), _21604, default(IxmeRa.Stdlib.Expression)) {
};
}
internal void Part145() {

// _21629 is NOT(_21635 AND _21526), where _21526 comes from the checkbox in Part137. If both
// operands are true, the AND is true and _21629 is false; any other pair gives true. The result
// fills the checkbox's third argument, and _21621 fills the second.
_21632 = new IxmeRa.Stdlib.BinaryOperatorExpression(_21586, IxmeRa.Stdlib.Expression.Operators.AND, _21635, _21526);
_21629 = new IxmeRa.Stdlib.UnaryOperatorExpression(_21586, IxmeRa.Stdlib.Expression.Operators.NOT, _21632);
_21641 = new IxmeRa.Stdlib.PropertyExpression(_21586, _21643);
_21626 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20346, _21621, _21629, default(IxmeRa.Stdlib.MethodExpression), _21641) {
};
// _21599 and _21618 are fields set before this method; the dropdown _21592 and the checkbox _21626
// come from Part142 and this method.
var _21589 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20296, default, default, _21586) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21592, _21599, _21618, _21626}
};
_21590 = _21589;
}
internal void Part146() {

_21647 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20352, default) {
};
_21652 = new IxmeRa.Stdlib.PropertyExpression(_21501, _21654);
_21649 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20354, default, default, default(IxmeRa.Stdlib.MethodExpression), _21652) {
};
_21659 = new IxmeRa.Stdlib.PropertyExpression(_21501, _21661);
_21656 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20358, default, default, default(IxmeRa.Stdlib.MethodExpression), _21659) {
};
}
internal void Part147() {

// Groups the separator and the two checkboxes from Part146 under _21501, stored in _21645.
var _21502 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20350, default, default, _21501) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21647, _21649, _21656}
};
_21645 = _21502;
// Nine children, from Part136 to this line, form the second section; all share _21501 or
// expressions built on it.
var _21500 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20182, default, default, _21501) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21505, _21512, _21530, _21532, _21539, _21581, _21583, _21590, _21645}
};
_21498 = _21500;
// The collapsible panel holds the section from Part136, a separator and the section just built;
// the whole tree is kept in _21256.
var _21264 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_20030, default, default, _21259) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21266, _21496, _21498}
};
_21256 = _21264;
// Begins a separate chain on _21262 rather than _21259; _21673 is the parent expression that
// Part148 builds on.
_21666 = new IxmeRa.Stdlib.PropertyExpression(_21262, _21668);
_21673 = new IxmeRa.Stdlib.PropertyExpression(_21666, _21675);
}
internal void Part148() {

_21680 = new IxmeRa.Stdlib.PropertyExpression(_21673, _21682);
_21677 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20366, default, default, _21680, default) {
};
_21689 = new IxmeRa.Stdlib.PropertyExpression(_21673, _21691);
_21686 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20376, default, default, _21689, default) {
};
// This layout's array contains _21686 alone and takes _21673, the parent of both expressions built
// above, as its fourth argument.
var _21681 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_20374, default, default, _21673) {
_ChildElements = new IxmeRa.UI.Windows.Element[]{_21686}
};
_21684 = _21681;
}
}
}
}
