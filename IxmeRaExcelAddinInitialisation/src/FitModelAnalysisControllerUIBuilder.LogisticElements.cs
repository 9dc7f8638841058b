/*
 * Builds a tree of UI controls and layouts, keeping every node in an instance field. Each `Part`
 * method creates expression objects and binds controls to them. It then wraps those controls in
 * vertical or horizontal layouts, and the layouts in collapsible panels. `PropertyExpression`
 * objects form chains, each step taking the previous expression as its source; the chains start at
 * fields such as `_51418` and `_51427`. A container's `_ChildElements` array reads the child
 * fields at the moment it is built, so a child must be assigned before its parent. The methods
 * therefore have to run in ascending numeric order, and every field that is read here but not
 * assigned here must already hold its value.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class FitModelAnalysisControllerUIBuilder
		{
            /// <summary>
            /// Finishes one section: a two-button row, nested in two vertical layouts. The outer
            /// layout is stored in `_53368`, which `Part265` places into `_53256`. `_53353` and
            /// `_53374` must already be set, or the row and the method binding capture null.
            /// </summary>
            internal void Part264()
			{
                // `_53387` pairs `_53353` with `_53389` as a `MethodExpression`; passing it in the
                // button's fourth slot links the button to that method.
                _53387 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_53353, _53389);

                // The second argument `_53377` and the fourth argument `_53387` are the only
                // non-default expression slots on this button.
                _53384 = new IxmeRa.UI.Windows.Elements.ButtonElement(_51110, (IxmeRa.Stdlib.Expression)_53377, default(IxmeRa.Stdlib.Expression), _53387, null, default(IxmeRa.Stdlib.Expression));

                // The row is built with its children set before it is published to `_53372`, so
                // `_53372` never holds a row without children. `_53374` comes first in the array,
                // then the new button.
                var buttonRowOwner = this; var buttonRow = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51104, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53353); buttonRow._ChildElements = new IxmeRa.UI.Windows.Element[] {_53374, _53384}; buttonRowOwner._53372 = buttonRow;

                // Wraps the single row; the fourth argument `_53353` matches the expression used
                // as the source of `_53387`.
                var buttonPanelOwner = this; var buttonPanel = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51102, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53353); buttonPanel._ChildElements = new IxmeRa.UI.Windows.Element[] {_53372}; buttonPanelOwner._53370 = buttonPanel;

                // Unlike the two inner layouts, this section also receives `_53341` in its second
                // slot. Its fourth slot is `_53138`, the same one used by the panel built in
                // `Part265`.
                var sectionOwner = this; var section = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51100, (IxmeRa.Stdlib.Expression)_53341, default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53138); section._ChildElements = new IxmeRa.UI.Windows.Element[] {_53370}; sectionOwner._53368 = section;
			}

            /// <summary>
            /// Assembles the enclosing content and panel, then starts the `_51418` chain used by
            /// `Part266` through `Part268`.
            /// </summary>
            internal void Part265()
			{
                // The fifth child `_53368` comes from `Part264`; calling this method first would
                // leave a null entry in the array.
                var contentOwner = this; var content = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51026, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53138); content._ChildElements = new IxmeRa.UI.Windows.Element[] {_53258, _53273, _53275, _53338, _53368}; contentOwner._53256 = content;

                // Six children in order; `_53256` from the line above is last, so the content
                // layout sits below `_53142` through `_53254`.
                var panelOwner = this; var panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_50954, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53138); panel._ChildElements = new IxmeRa.UI.Windows.Element[] {_53142, _53162, _53164, _53173, _53254, _53256}; panelOwner._53135 = panel;

				// The chain runs `_51418` to `_53394` to `_53401` to `_53408`. Each step uses the
				// previous expression as its source, so the order of these three lines matters.
				_53394 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_51418, _53396);

				_53401 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53394, _53403);

				_53408 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53401, _53410);
			}

            /// <summary>
            /// Creates the four column definitions that the grid in `Part267` uses, in the order
            /// `_53412`, `_53414`, `_53416`, `_53418`.
            /// </summary>
            internal void Part266()
			{
				_53412 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_51118, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression));

				_53414 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_51120, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression));

				_53416 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_51122, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression));

				// `_53421` hangs off `_51386`, outside the `_51418` chain.
				_53421 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_51386, _53423);

				// Only the fourth column gets a non-default second argument, `_53421`; the first
				// three leave that slot empty.
				_53418 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_51124, (IxmeRa.Stdlib.Expression)_53421, default(IxmeRa.Stdlib.Expression));
			}

            /// <summary>
            /// Builds the grid section and the numeric edit that `Part268` gathers into the panel
            /// `_53391`.
            /// </summary>
            internal void Part267()
			{
                // The grid's fourth slot is `_53408`, the deepest link of the chain. Its `Columns`
                // array is filled from `Part266`, so that method must run first.
                var gridOwner = this; var grid = new IxmeRa.UI.Windows.Elements.GridElement(_51116, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53408, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.MethodExpression), default(IxmeRa.Stdlib.MethodExpression), default(IxmeRa.Stdlib.MethodExpression), default(IxmeRa.Stdlib.Expression)); grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {_53412, _53414, _53416, _53418}; gridOwner._53405 = grid;

                // The layout is keyed to `_53401`, which is the source of the grid's own `_53408`.
                // The same relation holds between each container and the bindings inside it in
                // most of this code.
                var gridLayoutOwner = this; var gridLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51114, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53401); gridLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53405}; gridLayoutOwner._53398 = gridLayout;

				_53425 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_51126, default(IxmeRa.Stdlib.Expression));

				// `_53432` branches from `_53394` alongside `_53401`, so this numeric edit binds
				// one level above the grid.
				_53432 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53394, _53434);

				// `EditNumericElement` takes its bound expression in the fourth position; the
				// second, third and fifth are left default here.
				_53429 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_51130, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53432, default(IxmeRa.Stdlib.Expression));
			}

            /// <summary>
            /// Closes the `_53394` panel, then begins the `_53353` grid used in `Part269`.
            /// </summary>
            internal void Part268()
			{
                // Keyed to `_53394`, the source of the edit's binding `_53432`.
                var editLayoutOwner = this; var editLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51128, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53394); editLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53429}; editLayoutOwner._53427 = editLayout;

                // Children in display order: grid layout, separator, edit layout. All three must
                // be assigned by `Part267` and the line above.
                var panelOwner = this; var panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51112, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53394); panel._ChildElements = new IxmeRa.UI.Windows.Element[] {_53398, _53425, _53427}; panelOwner._53391 = panel;

				// `_53443` hangs directly off `_53353`, the same source as the method expressions
				// in `Part264`.
				_53443 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53353, _53445);

				// Only two columns are defined for this grid, compared with four for `_53405`.
				_53447 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_51140, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression));

				_53449 = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition((IxmeRa.UI.Windows.XML.Elements.GridDefinition.GridColumnDefinition)_51142, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression));
			}

            /// <summary>
            /// Builds the second grid, its layout and the first item of a menu button.
            /// </summary>
            internal void Part269()
			{
                // The grid takes `_53364` in its second slot; `Part272` passes the same expression
                // to the panel `_53436`, so both share that slot's value.
                var gridOwner = this; var grid = new IxmeRa.UI.Windows.Elements.GridElement(_51138, (IxmeRa.Stdlib.Expression)_53364, default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53443, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.MethodExpression), default(IxmeRa.Stdlib.MethodExpression), default(IxmeRa.Stdlib.MethodExpression), default(IxmeRa.Stdlib.Expression)); grid.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[] {_53447, _53449}; gridOwner._53440 = grid;

                var gridLayoutOwner = this; var gridLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51136, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53353); gridLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53440}; gridLayoutOwner._53438 = gridLayout;

				// Unlike the other definitions, which are cast from existing fields, these menu
				// item definitions are created inline with a literal `Label` and nothing else set.
				_53455 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition()
				{
					Label = "C = 5%, 50%, 95%",

				};

				// Each menu item gets its own `MethodExpression`, all with `_53353` as the source
				// but different second arguments (`_53460`, `_53469`, `_53478`).
				_53458 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_53353, _53460);

				// The method expression is passed in the fourth slot, mirroring how
				// `ButtonElement` received `_53387`.
				_53453 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_53455, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), _53458);
			}

            /// <summary>
            /// Builds the second menu item in full, and only the definition and method for the
            /// third. `Part271` wraps those two in `_53471`, so the two methods must stay in this
            /// order.
            /// </summary>
            internal void Part270()
			{
				_53464 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition()
				{
					Label = "LD50 = 50%",

				};

				_53467 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_53353, _53469);

				_53462 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_53464, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), _53467);

				_53473 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition()
				{
					Label = "LoD = 95%",

				};

				_53476 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression)_53353, _53478);
			}

            /// <summary>
            /// Completes the third menu item, builds the menu button, and adds a separator and a
            /// numeric edit under `_53353`.
            /// </summary>
            internal void Part271()
			{
				_53471 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(_53473, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), _53476);

                // This button receives a default `MethodExpression` and no `_53377`-style
                // expression. Its behaviour comes from `MenuItems`, listed in label order: `C =
                // 5%, 50%, 95%`, then `LD50 = 50%`, then `LoD = 95%`.
                var buttonOwner = this; var button = new IxmeRa.UI.Windows.Elements.ButtonElement(_51146, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.MethodExpression), null, default(IxmeRa.Stdlib.Expression)); button.MenuItems = new IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[] {_53453, _53462, _53471}; buttonOwner._53451 = button;

				_53480 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_51148, default(IxmeRa.Stdlib.Expression));

				// `_53487` derives from `_53353`, the same source used for the grid binding
				// `_53443`.
				_53487 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53353, _53489);

				_53484 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_51152, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53487, default(IxmeRa.Stdlib.Expression));
			}

            /// <summary>
            /// Closes the `_53353` panel and starts a second chain from `_51418`.
            /// </summary>
            internal void Part272()
			{
                var editLayoutOwner = this; var editLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51150, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53353); editLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53484}; editLayoutOwner._53482 = editLayout;

                // Children in order: grid layout, menu button, separator, edit layout. The second
                // slot repeats `_53364` from the grid in `Part269`.
                var panelOwner = this; var panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51134, (IxmeRa.Stdlib.Expression)_53364, default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53353); panel._ChildElements = new IxmeRa.UI.Windows.Element[] {_53438, _53451, _53480, _53482}; panelOwner._53436 = panel;

				// A new chain `_51418` to `_53494` to `_53501` to `_53510`'s expression `_53508`.
				// It is separate from `_53394` although it has the same root.
				_53494 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_51418, _53496);

				_53501 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53494, _53503);

				_53508 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53501, _53510);
			}

            /// <summary>
            /// Two dropdowns and the binding for a numeric edit, all under `_53501`.
            /// </summary>
            internal void Part273()
			{
				// The dropdown's fourth slot is `_53508`; the fifth slot is left default, unlike
				// `_53512` below.
				_53505 = new IxmeRa.UI.Windows.Elements.DropdownElement(_51160, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53508, default(IxmeRa.Stdlib.Expression));

				_53515 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53501, _53517);

				_53520 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53501, _53522);

				// This dropdown takes two expressions, `_53515` in the fourth slot and `_53520` in
				// the fifth. Both are siblings under `_53501`.
				_53512 = new IxmeRa.UI.Windows.Elements.DropdownElement(_51172, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53515, (IxmeRa.Stdlib.Expression)_53520);

				_53529 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53501, _53531);
			}

            /// <summary>
            /// Closes the `_53501` content and its panel, then starts a third chain from `_51418`.
            /// </summary>
            internal void Part274()
			{
				_53526 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_51178, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53529, default(IxmeRa.Stdlib.Expression));

                var editLayoutOwner = this; var editLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51176, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53501); editLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53526}; editLayoutOwner._53524 = editLayout;

                // Vertical order: the two dropdowns first, then the layout holding the numeric
                // edit.
                var contentOwner = this; var content = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51158, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53501); content._ChildElements = new IxmeRa.UI.Windows.Element[] {_53505, _53512, _53524}; contentOwner._53498 = content;

                // The panel is keyed one level up, to `_53494`, while its content is keyed to
                // `_53501`.
                var panelOwner = this; var panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51156, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53494); panel._ChildElements = new IxmeRa.UI.Windows.Element[] {_53498}; panelOwner._53491 = panel;

				// `_53536` begins the third chain from `_51418`; `Part275` through `Part277`
				// repeat the dropdown, dropdown, numeric edit shape on it.
				_53536 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_51418, _53538);
			}

            /// <summary>
            /// Builds `_53543` and the bindings for the two dropdowns in `Part275` and `Part276`.
            /// </summary>
            internal void Part275()
			{
				_53543 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53536, _53545);

				_53550 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53543, _53552);

				_53547 = new IxmeRa.UI.Windows.Elements.DropdownElement(_51186, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53550, default(IxmeRa.Stdlib.Expression));

				// `_53557` and `_53562` are the pair of expressions for the two-slot dropdown
				// `_53554`.
				_53557 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53543, _53559);

				_53562 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53543, _53564);
			}

            /// <summary>
            /// Finishes the controls of the third chain and their content layout `_53540`.
            /// </summary>
            internal void Part276()
			{
				_53554 = new IxmeRa.UI.Windows.Elements.DropdownElement(_51198, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53557, (IxmeRa.Stdlib.Expression)_53562);

				_53571 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53543, _53573);

				_53568 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_51204, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53571, default(IxmeRa.Stdlib.Expression));

                var editLayoutOwner = this; var editLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51202, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53543); editLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53568}; editLayoutOwner._53566 = editLayout;

                // The same child order as `_53498`: the one-slot dropdown, the two-slot dropdown,
                // then the edit layout.
                var contentOwner = this; var content = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51184, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53543); content._ChildElements = new IxmeRa.UI.Windows.Element[] {_53547, _53554, _53566}; contentOwner._53540 = content;
			}

            /// <summary>
            /// Wraps `_53540` in a panel and starts chains from the second root, `_51427`.
            /// </summary>
            internal void Part277()
			{
                // Keyed to `_53536`, one level above the content's `_53543`, matching the panel in
                // `Part274`.
                var panelOwner = this; var panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51182, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53536); panel._ChildElements = new IxmeRa.UI.Windows.Element[] {_53540}; panelOwner._53533 = panel;

				_53578 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_51427, _53580);

				_53585 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53578, _53587);

				// `_53594` comes straight from `_51427`, not through `_53578` or `_53585`.
				_53594 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_51427, _53596);

				// The dropdown is bound to `_53594`, while the layout wrapping it in `Part278` is
				// keyed to `_53585`.
				_53591 = new IxmeRa.UI.Windows.Elements.DropdownElement(_51216, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53594, default(IxmeRa.Stdlib.Expression));
			}

            /// <summary>
            /// Builds the dropdown layout and the first checkbox with its layout.
            /// </summary>
            internal void Part278()
			{
                var dropdownLayoutOwner = this; var dropdownLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51214, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53585); dropdownLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53591}; dropdownLayoutOwner._53589 = dropdownLayout;

				_53598 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_51222, default(IxmeRa.Stdlib.Expression));

				_53605 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53578, _53607);

				// `CheckBoxElement` takes a `MethodExpression` in the fourth slot (default here)
				// and its bound expression in the fifth. `_53605` sits under `_53578`, while the
				// layout around it is keyed to `_53585`.
				_53602 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_51226, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.MethodExpression), (IxmeRa.Stdlib.Expression)_53605);

                var checkBoxLayoutOwner = this; var checkBoxLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51224, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53585); checkBoxLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53602}; checkBoxLayoutOwner._53600 = checkBoxLayout;
			}

            /// <summary>
            /// Adds a separator, a checkbox bound to `_53614`, and another separator. It also
            /// creates `_53623`, which `Part280` uses twice.
            /// </summary>
            internal void Part279()
			{
				_53609 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_51230, default(IxmeRa.Stdlib.Expression));

				_53614 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53585, _53616);

				_53611 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_51232, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.MethodExpression), (IxmeRa.Stdlib.Expression)_53614);

				_53618 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_51236, default(IxmeRa.Stdlib.Expression));

				_53623 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53585, _53625);
			}

            /// <summary>
            /// Builds a checkbox and a numeric edit that share `_53623`, then another separator.
            /// </summary>
            internal void Part280()
			{
				_53620 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_51238, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.MethodExpression), (IxmeRa.Stdlib.Expression)_53623);

				_53634 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53585, _53636);

				// The checkbox's expression `_53623` is also passed in this edit's second slot, so
				// that slot reads the same value the checkbox `_53620` shows. The edit's own
				// binding is `_53634`.
				_53631 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_51246, (IxmeRa.Stdlib.Expression)_53623, default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53634, default(IxmeRa.Stdlib.Expression));

                var editLayoutOwner = this; var editLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51244, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53585); editLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53631}; editLayoutOwner._53629 = editLayout;

				_53638 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_51250, default(IxmeRa.Stdlib.Expression));
			}

            /// <summary>
            /// `_53643` is both the binding of checkbox `_53640` and the source for the dropdown's
            /// two expressions.
            /// </summary>
            internal void Part281()
			{
				_53643 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53585, _53645);

				_53640 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_51252, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.MethodExpression), (IxmeRa.Stdlib.Expression)_53643);

				// `_53652` and `_53657` go into the dropdown's fourth and fifth slots, the same
				// two-slot form as `_53512` and `_53554`.
				_53652 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53643, _53654);

				_53657 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53643, _53659);

				_53649 = new IxmeRa.UI.Windows.Elements.DropdownElement(_51256, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53652, (IxmeRa.Stdlib.Expression)_53657);
			}

            /// <summary>
            /// Finishes the controls under `_53643` and adds a closing separator.
            /// </summary>
            internal void Part282()
			{
				_53666 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression)_53643, _53668);

				_53663 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_51262, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53666, default(IxmeRa.Stdlib.Expression));

                var editLayoutOwner = this; var editLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51260, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53643); editLayout._ChildElements = new IxmeRa.UI.Windows.Element[] {_53663}; editLayoutOwner._53661 = editLayout;

                // The content layout and the checkbox both depend on `_53643`. The dropdown and
                // the edit layout must already be assigned when this array is built.
                var contentOwner = this; var content = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement((IxmeRa.UI.Windows.XML.Elements.LayoutDefinition)_51254, default(IxmeRa.Stdlib.Expression), default(IxmeRa.Stdlib.Expression), (IxmeRa.Stdlib.Expression)_53643); content._ChildElements = new IxmeRa.UI.Windows.Element[] {_53649, _53661}; contentOwner._53647 = content;

				_53670 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_51266, default(IxmeRa.Stdlib.Expression));
			}
		}
	}
}
