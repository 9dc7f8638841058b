/*
 * Builds one stretch of a nested UI element tree. The work is split across numbered Part methods
 * that each store their results in instance fields. PropertyExpression objects chain from base
 * expressions (_81438, _81593 and _82059) to form binding paths. DropdownElement and
 * EditNumericElement take those paths in their fourth constructor slot, and CheckBoxElement takes
 * them in its fifth. Vertical, horizontal and collapsible containers receive children through the
 * `_ChildElements` field, so each container is built after its children. BinaryOperatorExpression
 * trees over enum constants fill the second constructor slot of some elements and layouts. The
 * shown Part methods depend on ascending order, because many read fields an earlier Part wrote.
 */
#region Using Directives


using IxmeRa.Stdlib;

using IxmeRa.UI.Windows.XML;

#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Creates two dropdowns, plus the binding that Part171's numeric field consumes. Every
            /// binding here hangs off the same base expression, _82059.
            /// </summary>
            internal void Part170()
            {
                // _82068 fills the fourth slot, the bound-value position for dropdowns and numeric
                // fields here. The second, third and fifth slots stay null, so only the definition
                // and the binding are supplied.
                _82065 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80564,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82068,  (global::IxmeRa.Stdlib.Expression)null);
                // _82075 and _82080 are sibling properties of _82059. Both feed the single
                // dropdown built next.
                _82075 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82059, _82077);
                _82080 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82059, _82082);
                // Unlike _82065, this dropdown also fills the fifth slot, with _82080. That is a
                // second property of the same base _82059 as its fourth-slot binding _82075.
                _82072 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80570,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82075,  (global::IxmeRa.Stdlib.Expression)_82080);
                // Built here but read only by the EditNumericElement in Part171. If Part171 ran
                // first, it would pass null as the binding.
                _82089 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82059, _82091);
            }
            /// <summary>
            /// Closes four nested vertical layouts from the inside out. _82084 wraps the numeric
            /// field, _82063 wraps Part170's two dropdowns and _82084, _82017 holds _82063, and
            /// _82006 holds _82017.
            /// </summary>
            internal void Part171()
            {
                _82086 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_80576,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82089,  (global::IxmeRa.Stdlib.Expression)null);
                // This layout and the next pass _82059 as their fourth argument, the base their
                // children's bindings were built from. The outer two layouts pass _81438 instead.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement firstLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80574,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82059);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)firstLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82086});
                // Stored so the next layout can list it as a child. The local name firstLayout is
                // reused in other Part methods for unrelated layouts.
                _82084 = firstLayout;
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement secondLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80562,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82059);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)secondLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82065,
                _82072,
                _82084});
                // Array initialisers read the fields' current references. If any child field were
                // still null here, the child array would hold null in that position.
                _82063 = secondLayout;
                // The only layout in this method with a second-slot expression, _82013. _82019,
                // _82048 and _82050 must already be assigned for the array to hold real elements.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement thirdLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80526,  (global::IxmeRa.Stdlib.Expression)_82013,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81438);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)thirdLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82019,
                _82048,
                _82050,
                _82063});
                // _82017 becomes the third and last child of the layout built next.
                _82017 = thirdLayout;
                // _82006 ends up as a direct child of the ten-element layout built in Part177, so
                // this method must run before Part177.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement fourthLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80518,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81438);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)fourthLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82008,
                _82010,
                _82017});
                _82006 = fourthLayout;
            }
            /// <summary>
            /// Starts a group based on _81438. _82098 is a property of _81438, and _82105 a
            /// property of _82098, giving a two-step path that later bindings extend.
            /// </summary>
            internal void Part172()
            {
                // A separator takes only a definition and a null expression. Part177 places it
                // between _82006 and _82095.
                _82093 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_80580,  (global::IxmeRa.Stdlib.Expression)null);
                _82098 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81438, _82100);
                _82105 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82098, _82107);
                // CheckBoxElement has a MethodExpression in its fourth slot, left null here. Its
                // bound value therefore goes in the fifth slot, one position later than the
                // dropdowns' binding.
                _82102 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_80584,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.MethodExpression)null,  (global::IxmeRa.Stdlib.Expression)_82105);
                // A sibling of _82105 under _82098. It becomes the binding of the first dropdown
                // in Part173.
                _82114 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82098, _82116);
            }
            /// <summary>
            /// Adds two dropdowns and a separator for the group under _82105, and prepares the
            /// binding for the checkbox that Part174 creates.
            /// </summary>
            internal void Part173()
            {
                _82111 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80590,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82114,  (global::IxmeRa.Stdlib.Expression)null);
                // _82121 extends the chain three steps deep: _81438, then _82098, then _82105,
                // then _82121. It therefore resolves below the checkbox binding _82105.
                _82121 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82105, _82123);
                // Binds to that three-step path, so this dropdown sits one level deeper than
                // _82111, which binds to a property of _82098.
                _82118 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80602,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82121,  (global::IxmeRa.Stdlib.Expression)null);
                _82125 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_80618,  (global::IxmeRa.Stdlib.Expression)null);
                // _82130 hangs off _82098 rather than _82105. The checkbox built from it in
                // Part174 therefore binds at the same depth as _82105.
                _82130 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82098, _82132);
            }
            /// <summary>
            /// Creates the checkbox for _82130. It then nests the four elements of this group in
            /// _82109, and puts the _82102 checkbox together with _82109 inside _82095.
            /// </summary>
            internal void Part174()
            {
                _82127 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_80620,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.MethodExpression)null,  (global::IxmeRa.Stdlib.Expression)_82130);
                // The fourth argument _82105 is the base of _82121, the binding of the second
                // dropdown among this layout's children.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement firstLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80588,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82105);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)firstLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82111,
                _82118,
                _82125,
                _82127});
                // _82109 goes second in the next layout, after the checkbox _82102 whose binding
                // is this layout's base.
                _82109 = firstLayout;
                // This layout passes _82098, the base of _82105 and _82130, both of which are
                // bindings in this group.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement secondLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80582,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82098);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)secondLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82102,
                _82109});
                // _82095 joins Part177's large layout directly after the separator _82093.
                _82095 = secondLayout;
                // The separator goes straight into the large layout in Part177. Every binding
                // built in Part175 to Part177 descends from the new base _82139.
                _82134 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_80624,  (global::IxmeRa.Stdlib.Expression)null);
                _82139 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81438, _82141);
            }
            /// <summary>
            /// Two checkboxes bound to sibling properties of _82139. _82153 then becomes the base
            /// for the dropdowns and numeric field that Part176 and Part177 build.
            /// </summary>
            internal void Part175()
            {
                _82146 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82139, _82148);
                _82143 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_80628,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.MethodExpression)null,  (global::IxmeRa.Stdlib.Expression)_82146);
                // _82153 is both a checkbox binding and the parent of four later property
                // expressions.
                _82153 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82139, _82155);
                _82150 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_80632,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.MethodExpression)null,  (global::IxmeRa.Stdlib.Expression)_82153);
                // The binding for the first dropdown of Part176.
                _82162 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82153, _82164);
            }
            /// <summary>
            /// Mirrors Part170 under the base _82153. It makes one dropdown with only a bound
            /// value, one that also fills the fifth slot, and the binding for Part177's numeric
            /// field.
            /// </summary>
            internal void Part176()
            {
                _82159 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80638,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82162,  (global::IxmeRa.Stdlib.Expression)null);
                _82169 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82153, _82171);
                _82174 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82153, _82176);
                // _82169 and _82174 are both properties of _82153, giving the same two-binding
                // shape as _82072 in Part170.
                _82166 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80644,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82169,  (global::IxmeRa.Stdlib.Expression)_82174);
                _82183 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_82153, _82185);
            }
            /// <summary>
            /// Closes the _82153 group into _82178, _82157 and _82136. It then builds _81724, which
            /// gathers ten children made across this and earlier Part methods.
            /// </summary>
            internal void Part177()
            {
                _82180 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_80650,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82183,  (global::IxmeRa.Stdlib.Expression)null);
                // This layout and the next pass _82153, the base of the bindings their children
                // use.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement firstLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80648,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82153);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)firstLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82180});
                _82178 = firstLayout;
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement secondLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80636,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82153);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)secondLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82159,
                _82166,
                _82178});
                _82157 = secondLayout;
                // Passes _82139, one level above _82153, matching the bindings of its checkbox
                // children _82143 and _82150.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement thirdLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80626,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82139);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)thirdLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82143,
                _82150,
                _82157});
                _82136 = thirdLayout;
                // The array fixes the child order. It holds five fields assigned before this
                // method, then _82006 from Part171, the separator _82093 and layout _82095 from
                // Part172 and Part174, the separator _82134, and _82136. A field still unassigned
                // here would leave null in its slot.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement fourthLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80364,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81438);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)fourthLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _81726,
                _81736,
                _81746,
                _81839,
                _81854,
                _82006,
                _82093,
                _82095,
                _82134,
                _82136});
                // _81724 is read by Part178, which wraps it, so Part177 must come first.
                _81724 = fourthLayout;
            }
            /// <summary>
            /// Wraps _81717 and _81724 into _81715, and places that in a collapsible panel, _81713.
            /// It then starts a new group whose bindings all hang off _81593.
            /// </summary>
            internal void Part178()
            {
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80338,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81438);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _81717,
                _81724});
                _81715 = layout;
                // The explicit cast to LayoutElement compiles for CollapsiblePanelElement, so the
                // panel fills the same `_ChildElements` field as the layouts. Here it has a single
                // child, _81715.
                global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel = new global::IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80336,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81438);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)panel)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _81715});
                _81713 = panel;
                // From here on, every binding and condition uses _81593 as its base, and each
                // BinaryOperatorExpression also takes _81593 as its first argument.
                _82196 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82198);
                _82193 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80660,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82196,  (global::IxmeRa.Stdlib.Expression)null);
                _82203 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82205);
            }
            /// <summary>
            /// Adds the second dropdown, groups both in a horizontal row, and builds the first
            /// condition, _82212.
            /// </summary>
            internal void Part179()
            {
                _82200 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80674,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82203,  (global::IxmeRa.Stdlib.Expression)null);
                // The only HorizontalLayoutElement here. It holds the dropdowns from Part178 and
                // this method in array order.
                global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement row = new global::IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80658,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81593);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)row)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82193,
                _82200});
                _82191 = row;
                // _82215 is used twice: in the condition _82212 and as the binding of dropdown
                // _82285 in Part184. Both therefore reference the same expression instance.
                _82215 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82217);
                // A ValueExpression with a null first argument wraps a constant. Here it is value
                // 0 of the FitTypes enum, boxed to object.
                _82220 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.FitTypes)0);
                // Compares _82215 with that constant under operator code 2080. Every comparison
                // against a ValueExpression constant in these methods uses this same code.
                _82212 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_82215,  (global::IxmeRa.Stdlib.Expression)_82220);
            }
            /// <summary>
            /// Builds the dropdown gated by _82212. It also builds a second comparison, _82233, of
            /// _82236 against value 0 of the LoAEstimators enum.
            /// </summary>
            internal void Part180()
            {
                _82223 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82225);
                // The first element here with a second-slot expression. _82212 from Part179 fills
                // it, so Part179 must precede this. Its binding _82223 is compared against
                // RelationshipTypes values again in Part181 and Part185.
                _82209 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80686,  (global::IxmeRa.Stdlib.Expression)_82212,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82223,  (global::IxmeRa.Stdlib.Expression)null);
                _82236 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82238);
                _82241 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.LoAEstimators)0);
                // _82236 is compared with LoAEstimators value 0 here and with value 1 in Part189.
                // It also binds the dropdown _82300 in Part185.
                _82233 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_82236,  (global::IxmeRa.Stdlib.Expression)_82241);
            }
            /// <summary>
            /// Joins conditions with operator code 545 and builds dropdown _82227 on that result.
            /// It also prepares a comparison of _82223 against RelationshipTypes value 1.
            /// </summary>
            internal void Part181()
            {
                // _82230 joins _81612 and _82233 under code 545. It feeds _82227 and is reused as
                // a branch of _82263 in Part182.
                _82230 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)545,  (global::IxmeRa.Stdlib.Expression)_81612,  (global::IxmeRa.Stdlib.Expression)_82233);
                _82244 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82246);
                // _82244, this dropdown's binding, is compared against RelationshipTypes value 1
                // in Part182 and value 0 in Part186.
                _82227 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80698,  (global::IxmeRa.Stdlib.Expression)_82230,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82244,  (global::IxmeRa.Stdlib.Expression)null);
                _82260 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.RelationshipTypes)1);
                _82257 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_82223,  (global::IxmeRa.Stdlib.Expression)_82260);
            }
            /// <summary>
            /// Assembles the second-slot expression for checkbox _82248 in Part183 as code 544 over
            /// two code-545 pairs.
            /// </summary>
            internal void Part182()
            {
                _82254 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)545,  (global::IxmeRa.Stdlib.Expression)_82212,  (global::IxmeRa.Stdlib.Expression)_82257);
                // Holds the same RelationshipTypes value 1 as _82260, but as a separate
                // ValueExpression instance.
                _82269 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.RelationshipTypes)1);
                _82266 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_82244,  (global::IxmeRa.Stdlib.Expression)_82269);
                _82263 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)545,  (global::IxmeRa.Stdlib.Expression)_82230,  (global::IxmeRa.Stdlib.Expression)_82266);
                // Traced out, _82251 is 544(545(_82215 vs FitTypes 0, _82223 vs RelationshipTypes
                // 1), 545(545(_81612, _82236 vs LoAEstimators 0), _82244 vs RelationshipTypes 1)),
                // where each "vs" is code 2080.
                _82251 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)544,  (global::IxmeRa.Stdlib.Expression)_82254,  (global::IxmeRa.Stdlib.Expression)_82263);
            }
            /// <summary>
            /// Creates the checkbox conditioned on _82251. It then nests _82209, _82227 and _82248
            /// in _82207, and pairs the row _82191 with _82207 inside _82189.
            /// </summary>
            internal void Part183()
            {
                _82272 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82274);
                // As with the other checkboxes, the binding sits in the fifth slot. The second
                // slot carries the tree from Part182, so Part182 must run first.
                _82248 = new global::IxmeRa.UI.Windows.Elements.CheckBoxElement(_80710,  (global::IxmeRa.Stdlib.Expression)_82251,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.MethodExpression)null,  (global::IxmeRa.Stdlib.Expression)_82272);
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement firstLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80684,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81593);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)firstLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82209,
                _82227,
                _82248});
                _82207 = firstLayout;
                // The row _82191 from Part179 and the vertical _82207 become the two children of
                // _82189.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement secondLayout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80656,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81593);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)secondLayout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82191,
                _82207});
                _82189 = secondLayout;
                _82276 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_80714,  (global::IxmeRa.Stdlib.Expression)null);
            }
            /// <summary>
            /// Prepares _82281 for Part185's layout and a dropdown reusing the _82215 binding. It
            /// also builds a one-element layout around a numeric field.
            /// </summary>
            internal void Part184()
            {
                _82281 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82283);
                // Binds to the same _82215 that _82212 compares with FitTypes value 0, so this
                // dropdown and _82209's condition read one property.
                _82285 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80718,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82215,  (global::IxmeRa.Stdlib.Expression)null);
                _82292 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82294);
                _82289 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_80732,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82292,  (global::IxmeRa.Stdlib.Expression)null);
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80730,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81593);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82289});
                // _82287 is the second child of the layout Part185 builds.
                _82287 = layout;
            }
            internal void Part185()
            {
                // A plain property of _81593, _82281, fills the second slot here rather than a
                // BinaryOperatorExpression. Part184 must run first, or this slot gets null.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80716,  (global::IxmeRa.Stdlib.Expression)_82281,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81593);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82285,
                _82287});
                _82278 = layout;
                _82296 = new global::IxmeRa.UI.Windows.Elements.SeparatorElement(_80736,  (global::IxmeRa.Stdlib.Expression)null);
                // Binds to _82236, the property that the LoAEstimators comparisons test.
                _82300 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80740,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82236,  (global::IxmeRa.Stdlib.Expression)null);
                // Starts a condition parallel to _82257, again on _82223, but with
                // RelationshipTypes value 0 instead of 1.
                _82320 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.RelationshipTypes)0);
                _82317 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_82223,  (global::IxmeRa.Stdlib.Expression)_82320);
            }
            /// <summary>
            /// Builds _82308 = 545(545(545(_82236 vs LoAEstimators 0, _82223 vs RelationshipTypes
            /// 0), _82244 vs RelationshipTypes 0), _81220), where each "vs" is code 2080.
            /// </summary>
            internal void Part186()
            {
                _82314 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)545,  (global::IxmeRa.Stdlib.Expression)_82233,  (global::IxmeRa.Stdlib.Expression)_82317);
                _82326 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.RelationshipTypes)0);
                _82323 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_82244,  (global::IxmeRa.Stdlib.Expression)_82326);
                // Kept in a field because Part189 combines _82311 again, under code 544.
                _82311 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)545,  (global::IxmeRa.Stdlib.Expression)_82314,  (global::IxmeRa.Stdlib.Expression)_82323);
                _82308 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)545,  (global::IxmeRa.Stdlib.Expression)_82311,  (global::IxmeRa.Stdlib.Expression)_81220);
            }
            /// <summary>
            /// Builds _82329, which joins under code 544 two comparisons of _81225: one with
            /// ReplicateMethods value 1, one with value 2.
            /// </summary>
            internal void Part187()
            {
                _82335 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.ReplicateMethods)1);
                _82332 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_81225,  (global::IxmeRa.Stdlib.Expression)_82335);
                _82341 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.ReplicateMethods)2);
                _82338 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_81225,  (global::IxmeRa.Stdlib.Expression)_82341);
                _82329 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)544,  (global::IxmeRa.Stdlib.Expression)_82332,  (global::IxmeRa.Stdlib.Expression)_82338);
            }
            internal void Part188()
            {
                // _82305 joins _82308 and _82329 with code 545. It becomes the second-slot
                // expression of the layout _82302.
                _82305 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)545,  (global::IxmeRa.Stdlib.Expression)_82308,  (global::IxmeRa.Stdlib.Expression)_82329);
                _82346 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82348);
                _82343 = new global::IxmeRa.UI.Windows.Elements.DropdownElement(_80754,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82346,  (global::IxmeRa.Stdlib.Expression)null);
                // This layout wraps a single dropdown, bound to _82346.
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80752,  (global::IxmeRa.Stdlib.Expression)_82305,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81593);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82343});
                _82302 = layout;
                // The binding for the numeric field that Part189 creates.
                _82355 = new global::IxmeRa.Stdlib.PropertyExpression((global::IxmeRa.Stdlib.Expression)_81593, _82357);
            }
            /// <summary>
            /// Wraps the numeric field bound to _82355 in _82350.
            /// </summary>
            internal void Part189()
            {
                _82352 = new global::IxmeRa.UI.Windows.Elements.EditNumericElement(_80772,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_82355,  (global::IxmeRa.Stdlib.Expression)null);
                global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement layout = new global::IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((global::IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_80770,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)null,  (global::IxmeRa.Stdlib.Expression)_81593);
                ((global::IxmeRa.UI.Windows.Layouts.LayoutElement)layout)._ChildElements = (new global::IxmeRa.UI.Windows.Element[] {
                _82352});
                _82350 = layout;
                // LoAEstimators value 1, the counterpart of the value 0 compared in Part180.
                _82368 = new global::IxmeRa.Stdlib.ValueExpression((global::IxmeRa.Stdlib.Expression)null,  (object)(global::IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DonZFitTask.LoAEstimators)1);
                _82365 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)2080,  (global::IxmeRa.Stdlib.Expression)_82236,  (global::IxmeRa.Stdlib.Expression)_82368);
                // _82362 joins _82365 and _82311 from Part186 under code 544, so Part186 must run
                // before this.
                _82362 = new global::IxmeRa.Stdlib.BinaryOperatorExpression((global::IxmeRa.Stdlib.Expression)_81593,  (global::IxmeRa.Stdlib.Expression.Operators)544,  (global::IxmeRa.Stdlib.Expression)_82365,  (global::IxmeRa.Stdlib.Expression)_82311);
            }
        }
    }
}
