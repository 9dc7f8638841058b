/*
 * Builds one stretch of the Pareto analysis panel by filling private fields of the builder, one
 * group per PartN method. Part23 and Part24 finish the XML definition tree, which covers layouts,
 * collapsible panels, the tasks list and the root UIDefinition. Part24 also starts an expression
 * chain rooted at the app, the analysis controller and the analysis. Later parts pair those
 * definitions with live elements, each bound to property, field, method or comparison expressions
 * built on that chain. Each method reads fields that earlier ones assign, such as Part24 reading
 * the tasks object stored by Part23, so the parts must run in ascending order.
 */
using IxmeRa.Services;
using IxmeRa.Stdlib;

using Addin = IxmeRa.ExcelAddin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    #region UI
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class ParetoAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Completes the Categories branch bottom-up. The separator is stored before the sort
            /// layout lists it, and the sort layout is stored before the categories layout lists
            /// it, because each array initializer copies whatever the field holds at that moment,
            /// so a field still null here would become a null entry.
            /// </summary>
            internal void Part23()
            {
                IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition sortSeparator = new IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition();
                // VariableId follows the pattern that holds for every definition in this file: it
                // equals the number in the name of the field the definition is stored in, here
                // 70242 into _70242.
                sortSeparator.VariableId = 70242;
                sortSeparator.Size = IxmeRa.UI.Windows.XML.Elements.SeparatorDefinition.Sizes.Medium;
                sortSeparator.Rule = false;
                this._70242 = sortSeparator;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition sortLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                sortLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
				{
					this._70210,
					this._70224,
					this._70242
				};
                // Only the sort layout sets a Label. The categories layout below sets none, and
                // its enclosing collapsible panel sets a Caption instead.
                sortLayout.Label = "Sort";
                sortLayout.VariableId = 70208;
                sortLayout.LeftMargin = -1;
                sortLayout.ShowErrorsAfter = false;
                sortLayout.AnchorToBottom = false;
                this._70208 = sortLayout;
                IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition categoriesLayout = new IxmeRa.UI.Windows.XML.Elements.VerticalLayoutDefinition();
                categoriesLayout.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
				{
					this._70138,
					this._70206,
					this._70208
				};
                categoriesLayout.VariableId = 70136;
                categoriesLayout.LeftMargin = -1;
                categoriesLayout.ShowErrorsAfter = false;
                categoriesLayout.AnchorToBottom = false;
                this._70136 = categoriesLayout;
                IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition categoriesPanel = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition();
                categoriesPanel.Caption = "Categories";
                categoriesPanel.Controls = new IxmeRa.UI.Windows.XML.Elements.ElementDefinition[]
				{
					this._70136
				};
                categoriesPanel.ValueBinding = "Categories";
                categoriesPanel.VariableId = 70134;
                categoriesPanel.LeftMargin = -1;
                categoriesPanel.ShowErrorsAfter = false;
                categoriesPanel.AnchorToBottom = false;
                this._70134 = categoriesPanel;
                // The tasks object lists two collapsible panels in order, _70034 and the
                // Categories panel just built. _70034 must already hold its definition, and Part41
                // reuses it for the live plot panel.
                IxmeRa.UI.Windows.XML.UIDefinition._Tasks tasks = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks();
                tasks.CollapsiblePanels = new IxmeRa.UI.Windows.XML.Elements.CollapsiblePanelDefinition[]
				{
					this._70034,
					this._70134
				};
                this._70032 = tasks;
            }

            /// <summary>
            /// Wraps the fixed definition and the single tasks group into the root UIDefinition,
            /// then starts the expression chain that the live elements in later parts are built on.
            /// </summary>
            internal void Part24()
            {
                IxmeRa.UI.Windows.XML.UIDefinition uiDefinition = new IxmeRa.UI.Windows.XML.UIDefinition();
                uiDefinition.Fixed = this._70004;
                uiDefinition.Tasks = new IxmeRa.UI.Windows.XML.UIDefinition._Tasks[]
				{
					this._70032
				};
                uiDefinition.LastModified = 0L;
                this._70002 = uiDefinition;
                // _70253 has a null first argument and holds the app. _70250 holds the controller
                // with _70253 as its first argument, and _70247 holds the analysis beneath _70250,
                // so later expressions reach controller members through _70250.
                this._70253 = new IxmeRa.Stdlib.ValueExpression(null, this.app);
                this._70250 = new IxmeRa.Stdlib.ValueExpression(this._70253, this.analysis.Controller);
                this._70247 = new IxmeRa.Stdlib.ValueExpression(this._70250, this.analysis);
                // Reads controller member _70262. The result is the last argument of the menu
                // button built in Part26.
                this._70260 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70262);
            }

            /// <summary>
            /// Builds the first menu entry, made of a definition with the label Y and a formatted
            /// tip, plus a live menu item paired with a MethodExpression on the controller through
            /// _70271.
            /// </summary>
            internal void Part25()
            {
                this._70268 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Analyse Y."
				};
                this._70266 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition
				{
					Label = "Y",
					SuperTip = this._70268
				};
                this._70271 = new IxmeRa.Stdlib.MethodExpression(this._70250, _70273);
                this._70264 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(this._70266, null, null, this._70271);
                // This tip belongs to the second menu entry, whose definition is only created in
                // Part26, so Part26 depends on Part25 having run first.
                this._70279 = new IxmeRa.Stdlib.FormattedStringDefinition
				{
					StringOnly = "Analyse Y by Factors."
				};
            }

            /// <summary>
            /// Finishes the second menu entry the same way as the first. It then builds the button
            /// holding both entries and the horizontal layout holding that button.
            /// </summary>
            internal void Part26()
            {
                this._70277 = new IxmeRa.UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition
				{
					Label = "Y by Factor(s)",
					SuperTip = this._70279
				};
                this._70282 = new IxmeRa.Stdlib.MethodExpression(this._70250, _70284);
                this._70275 = new IxmeRa.UI.Windows.Elements.ButtonElement.ButtonMenuItem(this._70277, null, null, this._70282);
                // The button gets controller property _70260 from Part24 as its last argument. Its
                // menu items are attached afterwards through MenuItems, listed Y first and Y by
                // Factor(s) second.
                IxmeRa.UI.Windows.Elements.ButtonElement button = new IxmeRa.UI.Windows.Elements.ButtonElement(this._70008, null, null, null, null, this._70260);
                button.MenuItems = new IxmeRa.UI.Windows.Elements.ButtonElement.MenuItem[]
				{
					this._70264,
					this._70275
				};
                this._70257 = button;
                // The fourth argument is the analysis expression _70247. Containers in this file
                // take _70247, the task expression _70388 or, for the criteria row, _70527 in that
                // slot.
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement buttonLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._70006, null, null, this._70247);
                buttonLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70257
				};
                this._70255 = buttonLayout;
            }

            /// <summary>
            /// Builds the first variable dropdown from three expressions: a controller property, a
            /// property of the controller's _Tasks member, and controller property _70302. All five
            /// variable dropdowns in Parts 27 to 32 share _70302 as their sixth argument.
            /// </summary>
            internal void Part27()
            {
                this._70289 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70291);
                // Names the member by the string _Tasks and declares its type as the Analysis
                // class, unlike the PropertyExpressions, which take a member reference field.
                this._70297 = new IxmeRa.Stdlib.DynamicMemberExpression(this._70250, "_Tasks", typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController.Analysis));
                this._70294 = new IxmeRa.Stdlib.PropertyExpression(this._70297, _70299);
                this._70302 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70304);
                this._70286 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._70010, null, null, this._70289, this._70294, this._70302, null, null, null);
            }

            /// <summary>
            /// Prepares a condition comparing controller property _70312 with
            /// ModelTypes.LogisticRegression. Part29 and Part30 hand this same object to two
            /// dropdowns, so both follow one comparison.
            /// </summary>
            internal void Part28()
            {
                this._70312 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70314);
                this._70317 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.Pareto.ParetoAnalysisController.ModelTypes.LogisticRegression);
                this._70309 = new IxmeRa.Stdlib.BinaryOperatorExpression(this._70247, IxmeRa.Stdlib.Expression.Operators.Equal, this._70312, this._70317);
                this._70320 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70322);
                // Wraps the AllowedMeasurementScales type as a value, so the FieldExpression in
                // Part29 has it as its owner.
                this._70328 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
            }

            /// <summary>
            /// Each scales FieldExpression gets its own ValueExpression of the
            /// AllowedMeasurementScales type instead of sharing _70328. The two built here still
            /// read the same member, _70330.
            /// </summary>
            internal void Part29()
            {
                this._70325 = new IxmeRa.Stdlib.FieldExpression(this._70328, _70330);
                // The LogisticRegression comparison _70309 goes in the second argument, where the
                // dropdown from Part27 passed null.
                this._70306 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._70014, this._70309, null, this._70320, this._70325, this._70302, null, null, null);
                this._70335 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70337);
                this._70343 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
                this._70340 = new IxmeRa.Stdlib.FieldExpression(this._70343, _70330);
            }

            /// <summary>
            /// Builds the second dropdown tied to _70309 and prepares the next one. Its scales
            /// FieldExpression _70358 reads member _70363, the only one in these parts that is not
            /// _70330.
            /// </summary>
            internal void Part30()
            {
                this._70332 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._70018, this._70309, null, this._70335, this._70340, this._70302, null, null, null);
                this._70348 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70350);
                this._70353 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70355);
                this._70361 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
                this._70358 = new IxmeRa.Stdlib.FieldExpression(this._70361, _70363);
            }

            /// <summary>
            /// Unlike the two dropdowns before it, _70345 takes a plain controller property,
            /// _70348, in the second slot rather than a comparison.
            /// </summary>
            internal void Part31()
            {
                this._70345 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._70022, this._70348, null, this._70353, this._70358, this._70302, null, null, null);
                this._70370 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70372);
                this._70375 = new IxmeRa.Stdlib.PropertyExpression(this._70250, _70377);
                this._70383 = new IxmeRa.Stdlib.ValueExpression(null, typeof(IxmeRa.Core.AllowedMeasurementScales));
                this._70380 = new IxmeRa.Stdlib.FieldExpression(this._70383, _70330);
            }

            /// <summary>
            /// After the last dropdown, builds a vertical layout holding only that dropdown. It
            /// then builds the fixed panel, whose children run in this order: button row, four
            /// dropdowns, then that layout.
            /// </summary>
            internal void Part32()
            {
                this._70367 = new IxmeRa.UI.Windows.Elements.VariableDropdownElement(this._70028, this._70370, null, this._70375, this._70380, this._70302, null, null, null);
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement variableLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._70026, null, null, this._70247);
                variableLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70367
				};
                this._70365 = variableLayout;
                // The fixed panel reuses definition _70004, the same object Part24 set as the
                // UIDefinition's Fixed part.
                IxmeRa.UI.Windows.Panels.FixedPanelElement fixedPanel = new IxmeRa.UI.Windows.Panels.FixedPanelElement(this._70004, null, null, this._70247, null);
                fixedPanel._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70255,
					this._70286,
					this._70306,
					this._70332,
					this._70345,
					this._70365
				};
                this._70244 = fixedPanel;
                // The categorical task is reached through the controller's AnalysisCategorical
                // member by name. _70388, a property of that task, is the first argument of every
                // expression and container built in Parts 33 to 40.
                this._70391 = new IxmeRa.Stdlib.DynamicMemberExpression(this._70250, "AnalysisCategorical", typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis));
                this._70388 = new IxmeRa.Stdlib.PropertyExpression(this._70391, _70393);
            }

            /// <summary>
            /// The plot type property _70400 feeds a dropdown here. Compared with
            /// ParetoPlotTask.Types.Events, it also yields _70409, which Part35 uses for the events
            /// layout.
            /// </summary>
            internal void Part33()
            {
                this._70400 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70402);
                this._70397 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._70038, null, null, this._70400, null);
                this._70404 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._70050, null);
                this._70412 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask.Types.Events);
                // Both the events layout and checkbox _70462 in Part37 take _70409 in their second
                // argument slot.
                this._70409 = new IxmeRa.Stdlib.BinaryOperatorExpression(this._70388, IxmeRa.Stdlib.Expression.Operators.Equal, this._70400, this._70412);
            }

            /// <summary>
            /// _70417 backs this dropdown and is reused by the dropdown in Part36, so the two
            /// dropdowns are built on the same property.
            /// </summary>
            internal void Part34()
            {
                this._70417 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70419);
                this._70414 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._70054, null, null, this._70417, null);
                this._70426 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70428);
                this._70423 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._70068, null, null, null, this._70426);
                // The literal true is wrapped as an expression so that Part35 can compare a
                // checkbox property against it.
                this._70436 = new IxmeRa.Stdlib.ValueExpression(null, true);
            }

            /// <summary>
            /// Checkbox _70430 takes the comparison _70426 == true in its third slot, so it is tied
            /// to the property of checkbox _70423. For example, when that property is false, the
            /// comparison yields false.
            /// </summary>
            internal void Part35()
            {
                this._70433 = new IxmeRa.Stdlib.BinaryOperatorExpression(this._70388, IxmeRa.Stdlib.Expression.Operators.Equal, this._70426, this._70436);
                this._70439 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70441);
                this._70430 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._70072, null, this._70433, null, this._70439);
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement checkBoxLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._70066, null, null, this._70388);
                checkBoxLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70423,
					this._70430
				};
                this._70421 = checkBoxLayout;
                // The events layout groups dropdown _70414 and the checkbox row, with the Events
                // condition _70409 as its second argument.
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement eventsLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._70052, this._70409, null, this._70388);
                eventsLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70414,
					this._70421
				};
                this._70406 = eventsLayout;
            }

            /// <summary>
            /// Mirrors the events layout for ParetoPlotTask.Types.Percent. It uses its own
            /// comparison, _70446, and a vertical layout holding a dropdown on the shared property
            /// _70417.
            /// </summary>
            internal void Part36()
            {
                this._70449 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask.Types.Percent);
                this._70446 = new IxmeRa.Stdlib.BinaryOperatorExpression(this._70388, IxmeRa.Stdlib.Expression.Operators.Equal, this._70400, this._70449);
                this._70451 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._70078, null, null, this._70417, null);
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement percentLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._70076, this._70446, null, this._70388);
                percentLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70451
				};
                this._70443 = percentLayout;
                this._70453 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._70090, null);
            }

            /// <summary>
            /// Builds two checkboxes on task properties, followed by a separator. Only the second
            /// checkbox, _70462, also gets the Events condition _70409.
            /// </summary>
            internal void Part37()
            {
                this._70458 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70460);
                this._70455 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._70092, null, null, null, this._70458);
                this._70465 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70467);
                this._70462 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._70096, this._70409, null, null, this._70465);
                this._70469 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._70100, null);
            }

            /// <summary>
            /// Checkbox _70478 takes the property expression _70474 of checkbox _70471 directly in
            /// its third slot, rather than a comparison with true as in Part35.
            /// </summary>
            internal void Part38()
            {
                this._70474 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70476);
                this._70471 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._70102, null, null, null, this._70474);
                this._70481 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70483);
                this._70478 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._70106, null, this._70474, null, this._70481);
                // MultipleRegression is wrapped so that Part39 can test against it with NotEqual.
                this._70491 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.Pareto.ParetoAnalysisController.ModelTypes.MultipleRegression);
            }

            /// <summary>
            /// The model layout gets _70488, which is true whenever controller property _70312
            /// holds anything other than MultipleRegression, LogisticRegression included.
            /// </summary>
            internal void Part39()
            {
                this._70488 = new IxmeRa.Stdlib.BinaryOperatorExpression(this._70388, IxmeRa.Stdlib.Expression.Operators.NotEqual, this._70312, this._70491);
                this._70493 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._70112, null);
                this._70498 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70500);
                this._70495 = new IxmeRa.UI.Windows.Elements.DropdownElement(this._70114, null, null, this._70498, null);
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement modelLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._70110, this._70488, null, this._70388);
                modelLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70493,
					this._70495
				};
                this._70485 = modelLayout;
            }

            /// <summary>
            /// Assembles the plot layout's eleven children in display order from what Parts 33 to
            /// 39 stored. It then builds a separator and an options layout holding one checkbox.
            /// </summary>
            internal void Part40()
            {
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement plotLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._70036, null, null, this._70388);
                plotLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70397,
					this._70404,
					this._70406,
					this._70443,
					this._70453,
					this._70455,
					this._70462,
					this._70469,
					this._70471,
					this._70478,
					this._70485
				};
                this._70395 = plotLayout;
                this._70502 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._70126, null);
                this._70509 = new IxmeRa.Stdlib.PropertyExpression(this._70388, _70511);
                this._70506 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(this._70130, null, null, null, this._70509);
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement optionsLayout = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(this._70128, null, null, this._70388);
                optionsLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70506
				};
                this._70504 = optionsLayout;
            }

            /// <summary>
            /// Wraps the plot layout, separator and options layout in the collapsible panel built
            /// from definition _70034, the first panel in the tasks list from Part23. It then
            /// starts the combine-criteria radio buttons.
            /// </summary>
            internal void Part41()
            {
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement plotPanel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(this._70034, null, null, this._70388);
                plotPanel._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70395,
					this._70502,
					this._70504
				};
                this._70385 = plotPanel;
                // _70516 is read from the categorical task member _70391 directly rather than from
                // _70388. _70527, a property of _70516, is the expression all four radio buttons
                // share.
                this._70516 = new IxmeRa.Stdlib.PropertyExpression(this._70391, _70518);
                this._70527 = new IxmeRa.Stdlib.PropertyExpression(this._70516, _70529);
                // Each radio button passes one CombineCriterias value as its last argument against
                // the shared _70527, so the four buttons stand for All, Any, Exactly and AtLeast
                // on one property.
                this._70531 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(this._70142, null, null, this._70527, IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.All);
                this._70533 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(this._70146, null, null, this._70527, IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.Any);
            }

            /// <summary>
            /// Adds the last two radio buttons and lays all four out horizontally in the order All,
            /// Any, Exactly, AtLeast, with _70527 itself as the row's expression.
            /// </summary>
            internal void Part42()
            {
                this._70535 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(this._70150, null, null, this._70527, IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.Exactly);
                this._70537 = new IxmeRa.UI.Windows.Elements.RadioButtonElement(this._70154, null, null, this._70527, IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.AtLeast);
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement criteriaLayout = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(this._70140, null, null, this._70527);
                criteriaLayout._ChildElements = new IxmeRa.UI.Windows.Element[]
				{
					this._70531,
					this._70533,
					this._70535,
					this._70537
				};
                this._70524 = criteriaLayout;
                this._70539 = new IxmeRa.UI.Windows.Elements.SeparatorElement(this._70158, null);
                // Wraps CombineCriterias.Any as a standalone expression in _70547, the same way
                // literal values were wrapped before each comparison above.
                this._70547 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.Any);
            }
        }
    }
    #endregion
}
