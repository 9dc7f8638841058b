/*
 * Builds a tree of window elements and the expressions they bind to, storing every node in a
 * field. PropertyExpression chains reach from a root expression down to the values that each
 * dropdown, check box and numeric field edits. ValueExpression constants and
 * BinaryOperatorExpression nodes compare or combine those values into conditions passed to some
 * elements. Layout and collapsible panel elements gather finished elements through _ChildElements
 * arrays. Each PartNNN method only assigns fields and reads fields set earlier, so Part170 to
 * Part190 must run in ascending order, after the root expressions and layout definitions they read
 * are already assigned.
 */
using System;

using IxmeRa;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;


namespace IxmeRa.ExcelAddin.Initialisation
{
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.Analyses;
using IxmeRa.Analyses.CompareGroups;
using IxmeRa.Analyses.CompareGroups.Tasks.Quantitative;

using IxmeRa.ExcelAddin;
    public partial class Initialisation: Addin.IInitialisation
    {
        private sealed partial class CompareGroupsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds two comparisons that Part171 joins into one condition. It reads _22012,
            /// _21898 and _22046, which must already be set.
            /// </summary>
            internal void Part170()
            {
                // The null is cast to System.Type to choose the constructor overload, so the
                // constant holds a null value and is not treated as an ordinary object.
                _22038 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Type) (null));
                // Compares _21898 itself against the null constant using operator code 2081. The
                // first argument, _22012, is the same root expression from which the check box
                // binding in Part171 is built.
                _22035 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22012), (IxmeRa.Stdlib.Expression.Operators) (2081), (IxmeRa.Stdlib.Expression) (_21898), (IxmeRa.Stdlib.Expression) (_22038));
                _22044 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_21898), _22046);
                // The boxed integer 3 goes through the object overload, unlike the typed null
                // above.
                _22049 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Object) (3));
                // Compares property _22046 of _21898 with 3 using operator code 2080.
                _22041 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22012), (IxmeRa.Stdlib.Expression.Operators) (2080), (IxmeRa.Stdlib.Expression) (_22044), (IxmeRa.Stdlib.Expression) (_22049));
            }
            /// <summary>
            /// Needs _22035 and _22041 from Part170, and _22020, _22022, _22000 and _22016 for the
            /// child arrays.
            /// </summary>
            internal void Part171()
            {
                // Joins the two comparisons from Part170 with operator code 545. The resulting
                // condition therefore depends both on _21898 itself and on its _22046 property.
                _22032 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22012), (IxmeRa.Stdlib.Expression.Operators) (545), (IxmeRa.Stdlib.Expression) (_22035), (IxmeRa.Stdlib.Expression) (_22041));
                _22052 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22012), _22054);
                // The combined condition fills the check box's first expression slot. Its value
                // binding is property _22054 of _22012.
                _22029 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20620, (IxmeRa.Stdlib.Expression) (_22032), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.MethodExpression) (null), (IxmeRa.Stdlib.Expression) (_22052));
// The child array stores the field values as they are when this line runs. Any child field still
// unassigned would go in as null and would not be updated later, so _22029 must be built just
// before this line. The initializer sets _ChildElements only after the constructor has returned.
_22018 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20612), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22012))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22020, 
_22022, 
_22029}}
;
// Nests _22018, built just above, as the last of three children under the root expression _21781.
_21998 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20604), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_21781))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22000, 
_22016, 
_22018}}
;
            }
            /// <summary>
            /// Completes the collapsible panel _21778 and starts a second group rooted at property
            /// _22061 of _21262.
            /// </summary>
            internal void Part172()
            {
// All eight children must already exist, and _21998 from Part171 is the last of them. The panel
// and its children share _21781 as their last constructor argument.
_21778 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20440), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_21781))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_21785, 
_21887, 
_21889, 
_21902, 
_21971, 
_21973, 
_21996, 
_21998}}
;
                // _22059 is the root of the whole group that Part172 to Part183 build. Every
                // binding and comparison in that group starts from it.
                _22059 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_21262), _22061);
                // _22070 is bound to dropdown _22067, and Part173 and Part174 compare it against
                // MultipleComparisonTask.Types values.
                _22070 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22072);
                _22067 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20630, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22070), (IxmeRa.Stdlib.Expression) (null));
                // Holds the enum value Types.Significance as a constant for the comparison in
                // Part173.
                _22080 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Object) (IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Types.Significance));
            }
            internal void Part173()
            {
                // When the user changes dropdown _22067, this comparison of its bound value with
                // Significance changes too. The result becomes the condition of dropdown _22074.
                _22077 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22059), (IxmeRa.Stdlib.Expression.Operators) (2080), (IxmeRa.Stdlib.Expression) (_22070), (IxmeRa.Stdlib.Expression) (_22080));
                _22083 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22085);
                // The fifth argument of _22074 comes from a different root, _21146. It reaches
                // field _22095 through property _22093, using FieldExpression rather than
                // PropertyExpression for the last step.
                _22091 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_21146), _22093);
                _22088 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression) (_22091), _22095);
                _22074 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20654, (IxmeRa.Stdlib.Expression) (_22077), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22083), (IxmeRa.Stdlib.Expression) (_22088));
            }
            /// <summary>
            /// Mirrors Part173 with Types.All and then groups the three dropdowns horizontally.
            /// </summary>
            internal void Part174()
            {
                _22103 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Object) (IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Types.All));
                // Same comparison as in Part173 but against Types.All. This makes the condition of
                // _22097 depend on the same dropdown _22067.
                _22100 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22059), (IxmeRa.Stdlib.Expression.Operators) (2080), (IxmeRa.Stdlib.Expression) (_22070), (IxmeRa.Stdlib.Expression) (_22103));
                _22106 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22108);
                _22097 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20658, (IxmeRa.Stdlib.Expression) (_22100), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22106), (IxmeRa.Stdlib.Expression) (null));
// The children are _22067 and the two dropdowns whose conditions read _22067's value.
_22065 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20628), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22059))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22067, 
_22074, 
_22097}}
;
            }
            /// <summary>
            /// Builds the check box, separator and method dropdown of the next vertical block. All
            /// three are bound to properties of _22059.
            /// </summary>
            internal void Part175()
            {
                _22115 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22117);
                _22112 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20672, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.MethodExpression) (null), (IxmeRa.Stdlib.Expression) (_22115));
                _22119 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20676, (IxmeRa.Stdlib.Expression) (null));
                _22124 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22126);
                // _22124, the value bound to this dropdown, is compared in Part180 and Part181
                // against LSD, WILLIAMS and TUKEY.
                _22121 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20678, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22124), (IxmeRa.Stdlib.Expression) (null));
            }
            internal void Part176()
            {
// Needs _22112, _22119 and _22121 from Part175.
_22110 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20670), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22059))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22112, 
_22119, 
_22121}}
;
                _22128 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20714, (IxmeRa.Stdlib.Expression) (null));
                // _22133 is a nested property of _22059. The numeric field and dropdown that
                // follow are bound below it, and their horizontal layout uses it as its last
                // argument.
                _22133 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22135);
                _22140 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22133), _22142);
                _22137 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20718, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22140), (IxmeRa.Stdlib.Expression) (null));
            }
            /// <summary>
            /// Reads _22140 from Part176 and _21842. _21842 is also read again by Part186.
            /// </summary>
            internal void Part177()
            {
                // Reads property _21842 from the value the numeric field _22137 edits. This puts
                // the dropdown's first expression slot under the control of that field's value.
                _22147 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22140), _21842);
                _22150 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22133), _22152);
                _22155 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22133), _22157);
                _22144 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20722, (IxmeRa.Stdlib.Expression) (_22147), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22150), (IxmeRa.Stdlib.Expression) (_22155));
// Groups the numeric field with the dropdown that depends on it.
_22130 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20716), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22133))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22137, 
_22144}}
;
            }
            internal void Part178()
            {
                _22159 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20726, (IxmeRa.Stdlib.Expression) (null));
                // _22164 is bound to check box _22161 and also roots the dropdown, numeric field
                // and both layouts built in Part179.
                _22164 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22166);
                _22161 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20728, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.MethodExpression) (null), (IxmeRa.Stdlib.Expression) (_22164));
                _22173 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22164), _22175);
                _22178 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22164), _22180);
            }
            /// <summary>
            /// Needs _22173, _22178 and _22187's root _22164 from Part178.
            /// </summary>
            internal void Part179()
            {
                _22170 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20732, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22173), (IxmeRa.Stdlib.Expression) (_22178));
                _22187 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22164), _22189);
                _22184 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20738, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22187), (IxmeRa.Stdlib.Expression) (null));
// This single-child layout exists so that the numeric field gets its own layout definition,
// _20736, inside _22168.
_22182 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20736), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22164))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22184}}
;
// The inner layout _22182 must be built before it is placed here as the second child.
_22168 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20730), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22164))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22170, 
_22182}}
;
            }
            /// <summary>
            /// Starts a condition that is true or false depending on which MultipleComparisonTask
            /// method the dropdown _22121 holds.
            /// </summary>
            internal void Part180()
            {
                _22191 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20742, (IxmeRa.Stdlib.Expression) (null));
                _22205 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Object) (IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods.LSD));
                // Each of the three comparisons, against LSD, WILLIAMS and TUKEY, uses operator
                // code 2081 on the same property _22124.
                _22202 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22059), (IxmeRa.Stdlib.Expression.Operators) (2081), (IxmeRa.Stdlib.Expression) (_22124), (IxmeRa.Stdlib.Expression) (_22205));
                _22211 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Object) (IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods.WILLIAMS));
                _22208 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22059), (IxmeRa.Stdlib.Expression.Operators) (2081), (IxmeRa.Stdlib.Expression) (_22124), (IxmeRa.Stdlib.Expression) (_22211));
            }
            internal void Part181()
            {
                // Folds the comparisons left to right with operator code 545. The first step
                // combines the LSD and WILLIAMS results.
                _22199 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22059), (IxmeRa.Stdlib.Expression.Operators) (545), (IxmeRa.Stdlib.Expression) (_22202), (IxmeRa.Stdlib.Expression) (_22208));
                _22217 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Object) (IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.MultipleComparisonTask.Methods.TUKEY));
                _22214 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22059), (IxmeRa.Stdlib.Expression.Operators) (2081), (IxmeRa.Stdlib.Expression) (_22124), (IxmeRa.Stdlib.Expression) (_22217));
                // Adds the TUKEY comparison, giving ((LSD, WILLIAMS), TUKEY). Changing the method
                // in _22121 re-evaluates all three.
                _22196 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22059), (IxmeRa.Stdlib.Expression.Operators) (545), (IxmeRa.Stdlib.Expression) (_22199), (IxmeRa.Stdlib.Expression) (_22214));
                _22220 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22059), _22222);
            }
            /// <summary>
            /// Uses the method condition from Part181 and builds the elements bound under property
            /// _22222.
            /// </summary>
            internal void Part182()
            {
                // Unlike _22029, which gets its condition in the second argument, this check box
                // gets _22196 in the third argument. The two slots are kept distinct.
                _22193 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20744, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22196), (IxmeRa.Stdlib.MethodExpression) (null), (IxmeRa.Stdlib.Expression) (_22220));
                _22229 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22220), _22231);
                _22226 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20750, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22229), (IxmeRa.Stdlib.Expression) (null));
                _22233 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20762, (IxmeRa.Stdlib.Expression) (null));
                // Reuses property name _22027 under _22220.
                _22238 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22220), _22027);
            }
            /// <summary>
            /// Closes the multiple-comparison group: an inner vertical layout, then the outer
            /// layout, then the collapsible panel _22056.
            /// </summary>
            internal void Part183()
            {
                _22235 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20764, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.MethodExpression) (null), (IxmeRa.Stdlib.Expression) (_22238));
_22224 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20748), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22220))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22226, 
_22233, 
_22235}}
;
// The ten children must all be built by now, from _22065 in Part174 to _22224 built just above.
_22063 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20626), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22059))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22065, 
_22110, 
_22128, 
_22130, 
_22159, 
_22161, 
_22168, 
_22191, 
_22193, 
_22224}}
;
// The panel wraps a single layout and, like that layout, has _22059 as its last argument.
_22056 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20624), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22059))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22063}}
;
                // _22243, property _22245 of _21262, roots the next group. Part184 to Part190
                // build their bindings and comparisons from it.
                _22243 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_21262), _22245);
            }
            /// <summary>
            /// _22250 sits one level below _22243, and most elements of this block are bound
            /// beneath it.
            /// </summary>
            internal void Part184()
            {
                // _22257 is bound by two dropdowns: _22254 here and _22303 in Part187.
                _22250 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22243), _22252);
                _22257 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22250), _22259);
                _22254 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20772, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22257), (IxmeRa.Stdlib.Expression) (null));
                _22266 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22250), _22268);
                _22271 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22250), _22273);
            }
            /// <summary>
            /// Repeats the pattern of Part176 and Part177 under _22250: a numeric field with a
            /// dropdown that depends on it.
            /// </summary>
            internal void Part185()
            {
                _22263 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20782, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22266), (IxmeRa.Stdlib.Expression) (_22271));
_22261 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20780), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22250))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22263}}
;
                _22275 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20784, (IxmeRa.Stdlib.Expression) (null));
                _22282 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22250), _22284);
                _22279 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20788, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22282), (IxmeRa.Stdlib.Expression) (null));
            }
            internal void Part186()
            {
                // _22289 reads _21842 from the numeric field's value, as _22147 did in Part177. It
                // feeds both dropdown _22286 and layout _22301.
                _22289 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22282), _21842);
                _22292 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22250), _22294);
                _22297 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22250), _22299);
                _22286 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20792, (IxmeRa.Stdlib.Expression) (_22289), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22292), (IxmeRa.Stdlib.Expression) (_22297));
// Children _22279 and _22286 must be built before this line.
_22277 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20786), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22250))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22279, 
_22286}}
;
            }
            /// <summary>
            /// Binds a second dropdown to _22257 inside layout _22301 and completes the _22247
            /// layout.
            /// </summary>
            internal void Part187()
            {
                _22303 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20798, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22257), (IxmeRa.Stdlib.Expression) (null));
// This layout receives _22289 in its second argument, so the condition read from the numeric field
// _22279 applies to the whole layout, not only to one element.
_22301 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20796), (IxmeRa.Stdlib.Expression) (_22289), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22250))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22303}}
;
// Five children from Part184 to Part187. _22301 must be assigned first.
_22247 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20770), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22250))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22254, 
_22261, 
_22275, 
_22277, 
_22301}}
;
                _22305 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_20806, (IxmeRa.Stdlib.Expression) (null));
                // A null constant typed as System.Type, used like _22038 in Part170.
                _22313 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Type) (null));
            }
            /// <summary>
            /// Builds a check box whose condition compares _22250 with null, and a dropdown bound
            /// under that check box's own value.
            /// </summary>
            internal void Part188()
            {
                // Compares _22250 with the null constant using operator code 2081. Its first
                // argument is the group root _22243.
                _22310 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22243), (IxmeRa.Stdlib.Expression.Operators) (2081), (IxmeRa.Stdlib.Expression) (_22250), (IxmeRa.Stdlib.Expression) (_22313));
                _22316 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22243), _22318);
                _22307 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_20808, (IxmeRa.Stdlib.Expression) (_22310), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.MethodExpression) (null), (IxmeRa.Stdlib.Expression) (_22316));
                // _22325 is compared with the bonferroni test id in Part189.
                _22325 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22316), _22327);
                _22322 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20812, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22325), (IxmeRa.Stdlib.Expression) (null));
            }
            /// <summary>
            /// Builds a dropdown with two bindings under _22316, then the bonferroni condition.
            /// </summary>
            internal void Part189()
            {
                _22332 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22316), _22334);
                _22337 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22316), _22339);
                _22329 = new IxmeRa.UI.Windows.Elements.DropdownElement(_20832, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22332), (IxmeRa.Stdlib.Expression) (_22337));
                _22349 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression) (null), (System.Object) (IxmeRa.Analyses.CompareGroups.Tasks.Quantitative.DispersionTask.TestIds.bonferroni));
                // The value of dropdown _22322 is compared with DispersionTask.TestIds.bonferroni
                // using operator code 2080. The result becomes the condition of the numeric field
                // _22343 in Part190.
                _22346 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression) (_22316), (IxmeRa.Stdlib.Expression.Operators) (2080), (IxmeRa.Stdlib.Expression) (_22325), (IxmeRa.Stdlib.Expression) (_22349));
            }
            /// <summary>
            /// Builds two numeric fields bound under _22316 and groups them vertically.
            /// </summary>
            internal void Part190()
            {
                _22352 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22316), _22354);
                // Only this numeric field takes the bonferroni condition. _22356 has none.
                _22343 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20838, (IxmeRa.Stdlib.Expression) (_22346), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22352), (IxmeRa.Stdlib.Expression) (null));
                _22359 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression) (_22316), _22361);
                _22356 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_20842, (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22359), (IxmeRa.Stdlib.Expression) (null));
// Groups _22343 and _22356 under root _22316.
_22341 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition) (_20836), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (null), (IxmeRa.Stdlib.Expression) (_22316))
{
_ChildElements = new IxmeRa.UI.Windows.Element[]{
_22343, 
_22356}}
;
            }
        }
    }
}
