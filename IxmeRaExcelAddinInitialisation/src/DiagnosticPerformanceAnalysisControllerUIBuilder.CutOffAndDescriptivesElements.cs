/*
 * Assembles a tree of form elements. Each PartNN method creates IxmeRa.Stdlib expression objects
 * (property, field, method, value and binary-operator expressions) and IxmeRa.UI.Windows elements
 * that take those expressions as constructor arguments, and stores every result in a builder
 * field. Later methods read fields that earlier ones assigned, so the methods must run in
 * ascending order, Part99 through Part119; a reference field that no earlier step assigned is
 * passed along as null. Expressions are shared: one PropertyExpression such as _101207 roots a
 * whole group of checkboxes, and a condition such as _101143 feeds several elements. Layout and
 * panel elements gather finished elements into _ChildElements arrays, and Part106 nests the
 * vertical layout _100948 inside the fixed panel _100808.
 */
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.UI;

using System;
using System.Windows.Forms;

namespace IxmeRa.ExcelAddin.Initialisation {
    public partial class Initialisation : Addin.IInitialisation {

        #region DiagnosticPerformanceAnalysisControllerUIBuilder

        private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder {

            /// <summary>
            /// Part99 assigns _101109 first because both the menu item and the equality test below
            /// reuse that same instance.
            /// </summary>
            internal void Part99() {
                // _101109 reads member _101111 of _101008, which is also the root of _101131 and
                // _101136 in Part100.
                _101109 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101008, _101111);
                // The menu item takes _101005 and _101109 as its last two arguments. Part100
                // reuses _101005 as the right operand of the And that forms _101116.
                _101104 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem(this._101106, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.MethodExpression)null, (object)null, (IxmeRa.Stdlib.Expression)this._101005, (IxmeRa.Stdlib.Expression)this._101109);
                // The dropdown receives a one-element VariableMenuItem array holding _101104, so
                // the item must exist before this line. _101095 is passed here and is also the
                // left operand of the NotEquals that Part100 builds into _101125.
                _101092 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._100052, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)this._101095, (IxmeRa.Stdlib.Expression)this._101100, (IxmeRa.Stdlib.Expression)this._100926, new IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[] {
                    _101104}, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                // Each comparison in these methods gets its own ValueExpression built with null
                // arguments instead of sharing one. _101122 is used only by _101119.
                _101122 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Type)null);
                // _101119 compares _101109 with _101122 using Operators.Equals. _100811 goes
                // first, the same value that the layouts holding these elements receive as their
                // last argument.
                _101119 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)this._100811, IxmeRa.Stdlib.Expression.Operators.Equals, (IxmeRa.Stdlib.Expression)this._101109, (IxmeRa.Stdlib.Expression)_101122);
            }

            /// <summary>
            /// Part100 reads _101119 from Part99. Running it earlier would hand the And a null left
            /// operand.
            /// </summary>
            internal void Part100() {
                // _101116 joins the equality test _101119 with _101005 through Operators.And.
                // Part101 passes it as the second argument of dropdown _101113.
                _101116 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)this._100811, IxmeRa.Stdlib.Expression.Operators.And, (IxmeRa.Stdlib.Expression)this._101119, (IxmeRa.Stdlib.Expression)this._101005);
                _101128 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Type)null);
                // _101125 tests _101095 with NotEquals against its own ValueExpression _101128. It
                // becomes the third argument of _101113.
                _101125 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)this._100811, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)this._101095, (IxmeRa.Stdlib.Expression)_101128);
                // _101131 and _101136 both hang off _101008, the same object that _101109 reads,
                // and fill the fourth and fifth arguments of _101113.
                _101131 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._101008, _101133);
                _101136 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._101008, _101138);
            }

            /// <summary>
            /// Part101 consumes all four expressions that Part100 built.
            /// </summary>
            internal void Part101() {
                _101113 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._100056, (IxmeRa.Stdlib.Expression)_101116, (IxmeRa.Stdlib.Expression)_101125, (IxmeRa.Stdlib.Expression)_101131, (IxmeRa.Stdlib.Expression)_101136);
                _101146 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Type)null);
                // _101143 is the NotEquals counterpart of _101119: it has the same left operand,
                // _101109, but is compared against a separate ValueExpression, _101146. It is the
                // second argument of both _101140 and _101151 and is folded into _101159 in
                // Part102, so changing it affects all three.
                _101143 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)this._100811, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)this._101109, (IxmeRa.Stdlib.Expression)_101146);
                // _101149 reads member _101081 from the object _101109 yields. Dropdown _101172 in
                // Part103 shares it, so both dropdowns bind the same expression.
                _101149 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._101109, _101081);
                // Unlike _101113, this dropdown passes null for its third and fifth arguments.
                _101140 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._100058, (IxmeRa.Stdlib.Expression)_101143, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101149, (IxmeRa.Stdlib.Expression)null);
            }

            /// <summary>
            /// Part102 closes the first horizontal row and starts the condition for the nested row.
            /// </summary>
            internal void Part102() {
                // _101154 is member _101088 of _101109. It is shared by this numeric edit and by
                // _101174 in Part103.
                _101154 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._101109, _101088);
                _101151 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._100070, (IxmeRa.Stdlib.Expression)_101143, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101154, (IxmeRa.Stdlib.Expression)null);
                // _101090 lists _101092, _101113, _101140 and _101151 in that order. All four must
                // be assigned by now, because the array stores whatever references the fields hold
                // at this moment. The layout receives _101002 as its second argument and becomes a
                // child of _100948 in Part106.
                this._101090 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._100050, (IxmeRa.Stdlib.Expression)this._101002, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)this._100811) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101092,
                    _101113,
                    _101140,
                    _101151}};
                // _101162 combines _100996 and _101073. _100996 reappears in Part105 as the second
                // argument of _101176.
                _101162 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)this._100811, IxmeRa.Stdlib.Expression.Operators.And, (IxmeRa.Stdlib.Expression)this._100996, (IxmeRa.Stdlib.Expression)this._101073);
                // _101159 nests as And(And(_100996, _101073), NotEquals(_101109, _101146)). It
                // therefore depends on the same test that _101140 and _101151 receive. Layout
                // _101156 uses it in Part104.
                _101159 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)this._100811, IxmeRa.Stdlib.Expression.Operators.And, (IxmeRa.Stdlib.Expression)_101162, (IxmeRa.Stdlib.Expression)_101143);
            }

            /// <summary>
            /// Part103 builds the parts of two two-child rows whose elements pass null for their
            /// second and third arguments.
            /// </summary>
            internal void Part103() {
                // This pair binds _101079 and _101086 rather than the _101109-based expressions
                // used by the second pair below.
                _101166 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._100078, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101079, (IxmeRa.Stdlib.Expression)null);
                _101168 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._100090, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101086, (IxmeRa.Stdlib.Expression)null);
                // _101164 and _101170 (Part104) each wrap one dropdown and one numeric edit. Both
                // are later nested inside _101156.
                this._101164 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._100076, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)this._100811) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101166,
                    _101168}};
                // _101172 and _101174 reuse _101149 and _101154 from Parts 101 and 102 rather than
                // building new expressions.
                _101172 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._100096, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101149, (IxmeRa.Stdlib.Expression)null);
                _101174 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._100108, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101154, (IxmeRa.Stdlib.Expression)null);
            }

            /// <summary>
            /// Part104 reads _101164 and its children from Part103, and _101159 from Part102.
            /// </summary>
            internal void Part104() {
                this._101170 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._100094, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)this._100811) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101172,
                    _101174}};
                // _101156 is a row of rows: its children are the two horizontal layouts. It is the
                // only layout here given _101159 as its second argument.
                this._101156 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._100074, (IxmeRa.Stdlib.Expression)_101159, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)this._100811) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101164,
                    _101170}};
                // _101179 reads _101181 from _100814, a different root than _101008. Part105 reads
                // _101194 from the same root.
                _101179 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._100814, _101181);
                // _101187 is built from typeof(AllowedMeasurementScales), and _101184 looks up
                // _100923 on it as a field. Part105 repeats this pattern with its own
                // ValueExpression, _101200, and field name _101202.
                _101187 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(AllowedMeasurementScales));
                _101184 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_101187, _100923);
            }

            /// <summary>
            /// Part105 builds two VariableDropdownElements with the same argument shape. They
            /// differ in their first argument, their second argument (_100996 versus _100904),
            /// their bound property and their field lookup. Both pass a null menu-item array,
            /// unlike _101092 in Part99.
            /// </summary>
            internal void Part105() {
                _101176 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._100112, (IxmeRa.Stdlib.Expression)this._100996, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101179, (IxmeRa.Stdlib.Expression)_101184, (IxmeRa.Stdlib.Expression)this._100926, (IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
                _101192 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._100814, _101194);
                _101200 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, typeof(AllowedMeasurementScales));
                _101197 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_101200, _101202);
                _101189 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._100116, (IxmeRa.Stdlib.Expression)this._100904, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101192, (IxmeRa.Stdlib.Expression)_101197, (IxmeRa.Stdlib.Expression)this._100926, (IxmeRa.UI.Windows.Elements.VariableDropdownElement.VariableMenuItem[])null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null);
            }

            /// <summary>
            /// Part106 assembles everything built so far. _100950, _100981, _100819 and _100908 are
            /// read here but not assigned in Parts 99 to 119, so they must be set before this call.
            /// </summary>
            internal void Part106() {
                // The child order is _100950, _100981, row _101090, nested row _101156, then the
                // two dropdowns _101176 and _101189.
                this._100948 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._100020, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)this._100811) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    this._100950,
                    this._100981,
                    this._101090,
                    this._101156,
                    _101176,
                    _101189}};
                // _100808 is the outer panel, and _100948 is its third child, so the vertical
                // layout must be built on the line above. The panel passes _100811 as the fourth
                // of five arguments, with a null fifth.
                this._100808 = new IxmeRa.UI.Windows.Panels.FixedPanelElement(this._100004, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)this._100811, (IxmeRa.Stdlib.Expression)null) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    this._100819,
                    this._100908,
                    this._100948}};
                // A new group starts here. _101207 reads _101209 from _100849 and is the base of
                // every checkbox expression through Part111. It is also the last argument of
                // layouts _101247 and _101211.
                _101207 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._100849, _101209);
                // Each checkbox binds its own PropertyExpression on _101207 as its fifth argument.
                // It passes null for the others, including the MethodExpression slot.
                _101216 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101218);
                _101213 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100126, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101216);
            }

            /// <summary>
            /// The separators _101220, _101229 and _101238 sit between the checkboxes in the
            /// _101211 array that Part110 builds.
            /// </summary>
            internal void Part107() {
                _101220 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._100130, (IxmeRa.Stdlib.Expression)null);
                _101225 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101227);
                _101222 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100132, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101225);
                _101229 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._100136, (IxmeRa.Stdlib.Expression)null);
                _101234 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101236);
            }

            internal void Part108() {
                _101231 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100138, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101234);
                _101238 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._100142, (IxmeRa.Stdlib.Expression)null);
                // _101243 serves twice. Checkbox _101240 binds it, and Part109 passes it as the
                // second argument of layout _101247.
                _101243 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101245);
                _101240 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100144, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101243);
                // _101252 reads _101254 directly from _100849, not from _101207, so the numeric
                // edit in Part109 is rooted one level higher than the checkboxes.
                _101252 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._100849, _101254);
            }

            internal void Part109() {
                _101249 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._100150, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101252, (IxmeRa.Stdlib.Expression)null);
                // _101247 is a single-child layout. It is placed between checkbox _101240 and
                // separator _101256 in _101211.
                _101247 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._100148, (IxmeRa.Stdlib.Expression)_101243, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101207) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101249}};
                _101256 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._100154, (IxmeRa.Stdlib.Expression)null);
                _101261 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101263);
                _101258 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100156, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101261);
            }

            internal void Part110() {
                _101268 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101270);
                _101265 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100160, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101268);
                // _101211 holds eleven children. Every one must already be assigned, which is why
                // Parts 106 to 109 and the two lines above run before this one.
                this._101211 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._100124, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101207) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101213,
                    _101220,
                    _101222,
                    _101229,
                    _101231,
                    _101238,
                    _101240,
                    _101247,
                    _101256,
                    _101258,
                    _101265}};
                _101272 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._100164, (IxmeRa.Stdlib.Expression)null);
                // _101282 wraps the enum value
                // DiagnosticPerformanceAnalysisController.ModelTypes.Regression, boxed as Object.
                _101282 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Object)IxmeRa.Analyses.DiagnosticPerformance.DiagnosticPerformanceAnalysisController.ModelTypes.Regression);
            }

            /// <summary>
            /// Part111 builds the only checkbox in these methods whose third argument is not null.
            /// </summary>
            internal void Part111() {
                // _101279 compares _100959 with _101282 using Operators.Equals, passing _101207
                // first.
                _101279 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101207, IxmeRa.Stdlib.Expression.Operators.Equals, (IxmeRa.Stdlib.Expression)this._100959, (IxmeRa.Stdlib.Expression)_101282);
                // _101285 reads _101287 from _101207 and becomes a new root. _101294, _101367 and
                // both MethodExpressions in Parts 118 and 119 build on it.
                _101285 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101207, _101287);
                _101276 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100168, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101279, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101285);
                // _101294 and _101301 extend the chain, so _101301 resolves _101285, then _101294,
                // then member _101303.
                _101294 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101285, _101296);
                _101301 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101294, _101303);
            }

            internal void Part112() {
                _101298 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._100176, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101301, (IxmeRa.Stdlib.Expression)null);
                // _101308 is a sibling of _101301 and is also rooted at _101294.
                _101308 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101294, _101310);
                _101305 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100192, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101308);
                _101312 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._100196, (IxmeRa.Stdlib.Expression)null);
                // _101323 goes back to _100849 for member _101325. Parts 113 and 114 test it and
                // two of its members.
                _101323 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)this._100849, _101325);
            }

            /// <summary>
            /// Parts 113 and 114 together build the second argument of checkbox _101314. Each
            /// NotEquals gets its own ValueExpression.
            /// </summary>
            internal void Part113() {
                _101328 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Type)null);
                // _101320 tests _101323 itself and becomes the left side of the And in _101317.
                _101320 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101294, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_101323, (IxmeRa.Stdlib.Expression)_101328);
                _101337 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101339);
                _101342 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Type)null);
                // _101334 tests member _101339 of _101323.
                _101334 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101294, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_101337, (IxmeRa.Stdlib.Expression)_101342);
            }

            internal void Part114() {
                _101348 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101323, _101350);
                _101353 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Type)null);
                // _101345 tests member _101350 of _101323.
                _101345 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101294, IxmeRa.Stdlib.Expression.Operators.NotEquals, (IxmeRa.Stdlib.Expression)_101348, (IxmeRa.Stdlib.Expression)_101353);
                // _101331 joins the two member tests with Operators.Or.
                _101331 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101294, IxmeRa.Stdlib.Expression.Operators.Or, (IxmeRa.Stdlib.Expression)_101334, (IxmeRa.Stdlib.Expression)_101345);
                // The result is And(NotEquals(_101323, _101328), Or(NotEquals(_101337, _101342),
                // NotEquals(_101348, _101353))). All five binary expressions pass _101294 first,
                // the value given last to layout _101291, which holds _101314.
                _101317 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression)_101294, IxmeRa.Stdlib.Expression.Operators.And, (IxmeRa.Stdlib.Expression)_101320, (IxmeRa.Stdlib.Expression)_101331);
            }

            internal void Part115() {
                _101356 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101294, _101358);
                // _101314 is the only checkbox here given a non-null second argument.
                _101314 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._100198, (IxmeRa.Stdlib.Expression)_101317, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.MethodExpression)null, (IxmeRa.Stdlib.Expression)_101356);
                // _101291 orders its children as dropdown, checkbox, separator, then the
                // conditioned checkbox.
                _101291 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._100174, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101294) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101298,
                    _101305,
                    _101312,
                    _101314}};
                _101362 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._100204, (IxmeRa.Stdlib.Expression)null);
                // _101367 reads _101369 from _101285. It is the last argument of _101371, _101387
                // and _101364.
                _101367 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101285, _101369);
            }

            internal void Part116() {
                // _101376 is a FieldExpression, while its sibling _101383 on the same root is a
                // PropertyExpression.
                _101376 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_101367, _101378);
                _101373 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._100210, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101376, (IxmeRa.Stdlib.Expression)null);
                _101383 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101367, _101385);
                _101380 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._100214, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101383, (IxmeRa.Stdlib.Expression)null);
                _101371 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._100208, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101367) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101373,
                    _101380}};
            }

            internal void Part117() {
                // _101392 and _101399 are both FieldExpressions on _101367.
                _101392 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_101367, _101394);
                _101389 = new IxmeRa.UI.Windows.Elements.EditNumericElement(this._100220, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101392, (IxmeRa.Stdlib.Expression)null);
                _101399 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression)_101367, _101401);
                // _101404, _101407 and _101410 (Part118) hold 1, 1000 and 1. They are separate
                // instances even though two hold the same number, and they fill the last three
                // arguments of _101396 in that order.
                _101404 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Object)1);
                _101407 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Object)1000);
            }

            /// <summary>
            /// Part118 reads _101389 and _101399 from Part117 and _101371 from Part116.
            /// </summary>
            internal void Part118() {
                _101410 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression)null, (Object)1);
                // _101396 is the only spin element in these methods, and it binds _101399.
                _101396 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(this._100224, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101399, (IxmeRa.Stdlib.Expression)_101404, (IxmeRa.Stdlib.Expression)_101407, (IxmeRa.Stdlib.Expression)_101410);
                _101387 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._100218, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101367) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101389,
                    _101396}};
                // _101364 nests both rows built on _101367.
                _101364 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._100206, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101367) { _ChildElements = new IxmeRa.UI.Windows.Element[] {
                    _101371,
                    _101387}};
                // _101417 is a MethodExpression on _101285 naming _101419. It is handed to _101414
                // as the fourth argument.
                _101417 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_101285, _101419);
            }

            /// <summary>
            /// Part119 ends the chain with two buttons.
            /// </summary>
            internal void Part119() {
                _101414 = new IxmeRa.UI.Windows.Elements.ButtonElement(this._100230, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)null, _101417, (Object)null, (IxmeRa.Stdlib.Expression)null);
                // _101427 and _101424 chain from _101016 through _101429 and then _101431.
                _101427 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101016, _101429);
                _101424 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_101427, _101431);
                _101434 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_101285, _101436);
                // _101421 differs from _101414 in its first argument, its method expression
                // _101434 (member _101436 of _101285), and its non-null third argument _101424.
                _101421 = new IxmeRa.UI.Windows.Elements.ButtonElement(this._100234, (IxmeRa.Stdlib.Expression)null, (IxmeRa.Stdlib.Expression)_101424, _101434, (Object)null, (IxmeRa.Stdlib.Expression)null);
            }
        }

        #endregion

    }
}
