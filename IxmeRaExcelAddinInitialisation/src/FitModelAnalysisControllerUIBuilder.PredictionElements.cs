/*
 * Builds part of a form's element tree in a fixed sequence of steps, each storing newly made
 * expressions and UI elements in fields of the shared builder instance. Expressions are chained: a
 * PropertyExpression takes a parent expression and a key field, and operator expressions combine
 * such expressions, so later steps reach deeper into the same roots. Leaf controls are made first
 * and then gathered into layouts, panels and a grid by assigning child arrays, so the tree grows
 * bottom-up. From the second step onward, each step reads fields set by an earlier one, so the
 * Part methods need to run in ascending order.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Analyses;
    using IxmeRa.Statistics;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Layouts;
    using IxmeRa.UI.Windows.Panels;
    using IxmeRa.UI.Windows.XML;
    using IxmeRa.UI.Windows.XML.Elements;
    using global::System;
    using global::System.Drawing;
    using global::System.IO;
    using global::System.Reflection;
    using global::System.Runtime.InteropServices;
    using global::System.Xml;

    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Makes a numeric editor bound to a property of _52282 and wraps it in a vertical
            /// layout that receives the operator expression _53076. That layout is then nested as
            /// the last of five children of _53016, which Part245 places in a panel.
            /// </summary>
            internal void Part244()
            {
                // Combines _53069 and _53063 with an operator chosen by casting an integer to
                // Expression.Operators. _53069 is also handed to the numeric editor below, so both
                // depend on the same operand object.
                this._53076 = new BinaryOperatorExpression(this._52282, (Expression.Operators)545, this._53069, this._53063);
                this._53081 = new PropertyExpression(this._52282, _53083);
                this._53078 = new EditNumericElement(this._50910, this._53069, null, this._53081, null);
                // innerBuilder is just another reference to this, so the later assignment sets
                // this._53073.
                Initialisation.FitModelAnalysisControllerUIBuilder innerBuilder = this;
                VerticalLayoutElement innerLayout = new VerticalLayoutElement(this._50908, this._53076, null, this._52282);
                // The child array is filled only after the layout is constructed, from a field set
                // above. If _53078 had not been assigned yet, the array would hold null.
                innerLayout._ChildElements = new Element[]
					{
						this._53078
					};
                innerBuilder._53073 = innerLayout;
                Initialisation.FitModelAnalysisControllerUIBuilder outerBuilder = this;
                VerticalLayoutElement outerLayout = new VerticalLayoutElement(this._50872, null, null, this._52282);
                // Only _53073 is made in this method. The other four children are fields this step
                // expects to be set already.
                outerLayout._ChildElements = new Element[]
					{
						this._53018,
						this._53025,
						this._53058,
						this._53060,
						this._53073
					};
                outerBuilder._53016 = outerLayout;
            }

            /// <summary>
            /// Closes the subtree rooted at _52282 in a collapsible panel. It then starts a second
            /// subtree rooted at _52271 with a two-column grid that reads key _53094 from _52271.
            /// </summary>
            internal void Part245()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder panelBuilder = this;
                CollapsiblePanelElement panel = new CollapsiblePanelElement(this._50854, null, null, this._52282);
                // _53016 from Part244 is the last of the four panel children.
                panel._ChildElements = new Element[]
					{
						this._52971,
						this._52992,
						this._53014,
						this._53016
					};
                panelBuilder._52969 = panel;
                this._53092 = new PropertyExpression(this._52271, _53094);
                this._53096 = new GridElement.ColumnDefinition(this._50920, null, null);
                this._53098 = new GridElement.ColumnDefinition(this._50922, null, null);
                Initialisation.FitModelAnalysisControllerUIBuilder gridBuilder = this;
                // Of the grid's optional slots, only the fourth is given, the property expression
                // _53092. The rest are null, and the columns are attached afterwards through the
                // Columns array.
                GridElement grid = new GridElement(this._50918, null, null, this._53092, null, null, null, null, null, null);
                grid.Columns = new GridElement.ColumnDefinition[]
					{
						this._53096,
						this._53098
					};
                gridBuilder._53089 = grid;
            }

            /// <summary>
            /// Wraps the grid from Part245 in a vertical layout, adds a separator, and creates a
            /// numeric editor on property _53111 of _52271.
            /// </summary>
            internal void Part246()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                VerticalLayoutElement layout = new VerticalLayoutElement(this._50916, null, null, this._52271);
                layout._ChildElements = new Element[]
					{
						this._53089
					};
                builder._53087 = layout;
                this._53100 = new SeparatorElement(this._50926, null);
                this._53109 = new PropertyExpression(this._52271, _53111);
                this._53106 = new EditNumericElement(this._50932, null, null, this._53109, null);
                // Reads a further key from _53109, making a two-level PropertyExpression chain.
                // Part247 and Part248 each pass it as the second argument of a dropdown.
                this._53116 = new PropertyExpression(this._53109, _52228);
            }

            /// <summary>
            /// Builds a dropdown whose last two arguments are sibling properties of _52271 and puts
            /// it beside the numeric editor from Part246 in a horizontal layout. _53131 is prepared
            /// for the dropdown made in Part248.
            /// </summary>
            internal void Part247()
            {
                this._53119 = new PropertyExpression(this._52271, _53121);
                this._53124 = new PropertyExpression(this._52271, _53126);
                this._53113 = new DropdownElement(this._50936, this._53116, null, this._53119, this._53124);
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                HorizontalLayoutElement layout = new HorizontalLayoutElement(this._50930, null, null, this._52271);
                layout._ChildElements = new Element[]
					{
						this._53106,
						this._53113
					};
                builder._53104 = layout;
                this._53131 = new PropertyExpression(this._52271, _53133);
            }

            /// <summary>
            /// Stacks the horizontal row from Part247 over a second dropdown. It then gathers the
            /// grid layout, the separator and that stack into the collapsible panel _53085, which
            /// completes the _52271 subtree.
            /// </summary>
            internal void Part248()
            {
                this._53128 = new DropdownElement(this._50940, this._53116, null, this._53131, null);
                Initialisation.FitModelAnalysisControllerUIBuilder layoutBuilder = this;
                VerticalLayoutElement layout = new VerticalLayoutElement(this._50928, null, null, this._52271);
                layout._ChildElements = new Element[]
					{
						this._53104,
						this._53128
					};
                layoutBuilder._53102 = layout;
                Initialisation.FitModelAnalysisControllerUIBuilder panelBuilder = this;
                CollapsiblePanelElement panel = new CollapsiblePanelElement(this._50914, null, null, this._52271);
                panel._ChildElements = new Element[]
					{
						this._53087,
						this._53100,
						this._53102
					};
                panelBuilder._53085 = panel;
                // Opens a new chain: _53138 reads key _53140 from _51418, and _53148 reads from
                // _53138. Nearly every later step hangs off these two expressions, as context
                // arguments or as parents of further properties.
                this._53138 = new PropertyExpression(this._51418, _53140);
                this._53148 = new PropertyExpression(this._53138, _53150);
            }

            /// <summary>
            /// Compares _53148 with a ValueExpression built from two null arguments, using operator
            /// value 2081. It feeds the result to a vertical layout holding a dropdown on property
            /// _53160 of _51418.
            /// </summary>
            internal void Part249()
            {
                this._53153 = new ValueExpression(null, null);
                // _53145 is reused in Part261 as the right operand of _53344, so both places
                // depend on the same comparison object.
                this._53145 = new BinaryOperatorExpression(this._53138, (Expression.Operators)2081, this._53148, this._53153);
                this._53158 = new PropertyExpression(this._51418, _53160);
                this._53155 = new DropdownElement(this._50958, null, null, this._53158, null);
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                VerticalLayoutElement layout = new VerticalLayoutElement(this._50956, this._53145, null, this._53138);
                layout._ChildElements = new Element[]
					{
						this._53155
					};
                builder._53142 = layout;
            }

            /// <summary>
            /// Adds a separator and a checkbox on property _53171 of _53138, with the checkbox
            /// wrapped alone in a vertical layout. It also adds a second separator, _53175, which
            /// Part256 places first in its layout.
            /// </summary>
            internal void Part250()
            {
                this._53162 = new SeparatorElement(this._50966, null);
                this._53169 = new PropertyExpression(this._53138, _53171);
                // CheckBoxElement takes its bound expression as the fifth argument. Here the three
                // middle slots are null, unlike the checkboxes in Part257.
                this._53166 = new CheckBoxElement(this._50970, null, null, null, this._53169);
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                VerticalLayoutElement layout = new VerticalLayoutElement(this._50968, null, null, this._53138);
                layout._ChildElements = new Element[]
					{
						this._53166
					};
                builder._53164 = layout;
                this._53175 = new SeparatorElement(this._50976, null);
            }

            /// <summary>
            /// Creates two separator-and-checkbox pairs bound to sibling properties of _53148.
            /// Later, _53189 serves as both a checkbox binding and the expression given to the
            /// editor in Part252 and the layout in Part255.
            /// </summary>
            internal void Part251()
            {
                this._53180 = new PropertyExpression(this._53148, _53182);
                this._53177 = new CheckBoxElement(this._50978, null, null, null, this._53180);
                this._53184 = new SeparatorElement(this._50982, null);
                this._53189 = new PropertyExpression(this._53148, _53191);
                this._53186 = new CheckBoxElement(this._50984, null, null, null, this._53189);
            }

            internal void Part252()
            {
                this._53200 = new PropertyExpression(this._53148, _53202);
                // _53189 from Part251 is passed as the editor's second argument, so the editor
                // depends on the same property the checkbox binds. The editor itself edits _53202
                // of _53148.
                this._53197 = new EditNumericElement(this._50992, this._53189, null, this._53200, null);
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                VerticalLayoutElement layout = new VerticalLayoutElement(this._50990, null, null, this._53148);
                layout._ChildElements = new Element[]
					{
						this._53197
					};
                builder._53195 = layout;
                this._53204 = new SeparatorElement(this._50996, null);
                this._53209 = new PropertyExpression(this._53148, _53211);
            }

            /// <summary>
            /// Starts a sub-group under property _53209 of _53148: a checkbox bound to _53209
            /// itself, and a dropdown whose two trailing arguments are keys _53220 and _53225 read
            /// from it. _53232 is prepared for the numeric editor of Part254.
            /// </summary>
            internal void Part253()
            {
                this._53206 = new CheckBoxElement(this._50998, null, null, null, this._53209);
                this._53218 = new PropertyExpression(this._53209, _53220);
                this._53223 = new PropertyExpression(this._53209, _53225);
                this._53215 = new DropdownElement(this._51002, null, null, this._53218, this._53223);
                this._53232 = new PropertyExpression(this._53209, _53234);
            }

            /// <summary>
            /// Wraps the numeric editor in an inner vertical layout, then places the dropdown from
            /// Part253 above it in an outer layout, _53213. Both layouts use _53209 as their last
            /// argument, matching the parent of the properties their children read.
            /// </summary>
            internal void Part254()
            {
                this._53229 = new EditNumericElement(this._51008, null, null, this._53232, null);
                Initialisation.FitModelAnalysisControllerUIBuilder innerBuilder = this;
                VerticalLayoutElement innerLayout = new VerticalLayoutElement(this._51006, null, null, this._53209);
                innerLayout._ChildElements = new Element[]
					{
						this._53229
					};
                innerBuilder._53227 = innerLayout;
                Initialisation.FitModelAnalysisControllerUIBuilder outerBuilder = this;
                VerticalLayoutElement outerLayout = new VerticalLayoutElement(this._51000, null, null, this._53209);
                outerLayout._ChildElements = new Element[]
					{
						this._53215,
						this._53227
					};
                outerBuilder._53213 = outerLayout;
                this._53236 = new SeparatorElement(this._51012, null);
                this._53241 = new PropertyExpression(this._53148, _53243);
            }

            /// <summary>
            /// Assembles the six-child layout _53193 from pieces made in Parts 252 to 255. Part256
            /// nests this layout as one of its children.
            /// </summary>
            internal void Part255()
            {
                this._53238 = new CheckBoxElement(this._51014, null, null, null, this._53241);
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                // Its second argument is _53189, the same property the checkbox in Part251 binds.
                VerticalLayoutElement layout = new VerticalLayoutElement(this._50988, this._53189, null, this._53148);
                layout._ChildElements = new Element[]
					{
						this._53195,
						this._53204,
						this._53206,
						this._53213,
						this._53236,
						this._53238
					};
                builder._53193 = layout;
                this._53245 = new SeparatorElement(this._51018, null);
                this._53250 = new PropertyExpression(this._53148, _53252);
                this._53247 = new CheckBoxElement(this._51020, null, null, null, this._53250);
            }

            /// <summary>
            /// Collects the separators and checkboxes of Parts 250 to 255 into the seven-child
            /// layout _53173 under _53148. It then begins the block keyed by _53269.
            /// </summary>
            internal void Part256()
            {
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                VerticalLayoutElement layout = new VerticalLayoutElement(this._50974, null, null, this._53148);
                layout._ChildElements = new Element[]
					{
						this._53175,
						this._53177,
						this._53184,
						this._53186,
						this._53193,
						this._53245,
						this._53247
					};
                builder._53173 = layout;
                this._53254 = new SeparatorElement(this._51024, null);
                this._53264 = new PropertyExpression(this._51386, _53266);
                // This unary operator works on a property of _51386 rather than _51418, bringing a
                // second root into this block. Its result becomes the third argument of both
                // checkboxes in Part257.
                this._53261 = new UnaryOperatorExpression(this._53138, (Expression.Operators)3600, this._53264);
                this._53269 = new PropertyExpression(this._53138, _53271);
            }

            /// <summary>
            /// Both checkboxes share _53261 and bind to the same property, _53269. They differ only
            /// in their first and second arguments, and the dropdown that follows takes _51581 too.
            /// </summary>
            internal void Part257()
            {
                this._53258 = new CheckBoxElement(this._51028, this._51975, this._53261, null, this._53269);
                this._53273 = new CheckBoxElement(this._51032, this._51581, this._53261, null, this._53269);
                this._53277 = new SeparatorElement(this._51038, null);
                this._53282 = new PropertyExpression(this._53269, _53284);
                this._53279 = new DropdownElement(this._51040, this._51581, null, this._53282, null);
            }

            /// <summary>
            /// Mirrors Part257: this dropdown takes _51975 where the one in Part257 takes _51581.
            /// Two more properties of _53269 are prepared for the checkboxes in Part259.
            /// </summary>
            internal void Part258()
            {
                this._53289 = new PropertyExpression(this._53269, _53291);
                this._53286 = new DropdownElement(this._51056, this._51975, null, this._53289, null);
                this._53298 = new PropertyExpression(this._53269, _53300);
                this._53295 = new CheckBoxElement(this._51074, null, null, null, this._53298);
                this._53305 = new PropertyExpression(this._53269, _53307);
            }

            /// <summary>
            /// Pairs two checkboxes in a horizontal layout that also takes _51975. It then makes a
            /// checkbox on _51945, the only checkbox binding in Parts 257 to 261 not taken from
            /// _53269, and another on property _53316.
            /// </summary>
            internal void Part259()
            {
                this._53302 = new CheckBoxElement(this._51078, null, null, null, this._53305);
                Initialisation.FitModelAnalysisControllerUIBuilder builder = this;
                HorizontalLayoutElement layout = new HorizontalLayoutElement(this._51072, this._51975, null, this._53269);
                layout._ChildElements = new Element[]
					{
						this._53295,
						this._53302
					};
                builder._53293 = layout;
                this._53309 = new CheckBoxElement(this._51082, null, null, null, this._51945);
                this._53314 = new PropertyExpression(this._53269, _53316);
                this._53311 = new CheckBoxElement(this._51086, null, null, null, this._53314);
            }

            /// <summary>
            /// Builds a two-level condition. First, _53326 compares _53148 with a null-argument
            /// ValueExpression using operator value 2081, as _53145 does in Part249. Then _53323
            /// joins _51975 and _53326 with operator value 545.
            /// </summary>
            internal void Part260()
            {
                // Unlike most separators here, this one receives _51975 as its second argument
                // instead of null.
                this._53318 = new SeparatorElement(this._51090, this._51975);
                this._53329 = new ValueExpression(null, null);
                this._53326 = new BinaryOperatorExpression(this._53269, (Expression.Operators)2081, this._53148, this._53329);
                this._53323 = new BinaryOperatorExpression(this._53269, (Expression.Operators)545, this._51975, this._53326);
                this._53334 = new PropertyExpression(this._53269, _53336);
            }

            /// <summary>
            /// Closes the _53269 block: the checkbox on _53336 sits alone in an inner layout that
            /// receives _53323, and the outer layout, _53275, takes eight children in array order.
            /// </summary>
            internal void Part261()
            {
                this._53331 = new CheckBoxElement(this._51094, null, null, null, this._53334);
                Initialisation.FitModelAnalysisControllerUIBuilder innerBuilder = this;
                VerticalLayoutElement innerLayout = new VerticalLayoutElement(this._51092, this._53323, null, this._53269);
                innerLayout._ChildElements = new Element[]
					{
						this._53331
					};
                innerBuilder._53320 = innerLayout;
                Initialisation.FitModelAnalysisControllerUIBuilder outerBuilder = this;
                VerticalLayoutElement outerLayout = new VerticalLayoutElement(this._51036, null, null, this._53269);
                outerLayout._ChildElements = new Element[]
					{
						this._53277,
						this._53279,
						this._53286,
						this._53293,
						this._53309,
						this._53311,
						this._53318,
						this._53320
					};
                outerBuilder._53275 = outerLayout;
                // Starts the expression tree used in Part263. _53344 reuses _53145 from Part249,
                // and _53353 is a new property of _51418.
                this._53344 = new BinaryOperatorExpression(this._53138, (Expression.Operators)545, this._51975, this._53145);
                this._53353 = new PropertyExpression(this._51418, _53355);
            }

            /// <summary>
            /// Builds the second operand of _53341. _53350 tests _53353 against a null-argument
            /// ValueExpression, _53361 applies operator value 3600 to property _53366 of _53353,
            /// and _53347 joins both with operator value 545.
            /// </summary>
            internal void Part262()
            {
                this._53358 = new ValueExpression(null, null);
                this._53350 = new BinaryOperatorExpression(this._53138, (Expression.Operators)2081, this._53353, this._53358);
                this._53364 = new PropertyExpression(this._53353, _53366);
                this._53361 = new UnaryOperatorExpression(this._53138, (Expression.Operators)3600, this._53364);
                this._53347 = new BinaryOperatorExpression(this._53138, (Expression.Operators)545, this._53350, this._53361);
            }

            /// <summary>
            /// Joins _53344 and _53347 into _53341 and hands it to a separator as its second
            /// argument.
            /// </summary>
            internal void Part263()
            {
                this._53341 = new BinaryOperatorExpression(this._53138, (Expression.Operators)545, this._53344, this._53347);
                this._53338 = new SeparatorElement(this._51098, this._53341);
                // _53364 is reused under _53353 in a new unary expression. The numeric editor on
                // property _53382 receives that expression as its second argument.
                this._53377 = new UnaryOperatorExpression(this._53353, (Expression.Operators)3600, this._53364);
                this._53380 = new PropertyExpression(this._53353, _53382);
                this._53374 = new EditNumericElement(this._51106, this._53377, null, this._53380, null);
            }
        }
    }
}
