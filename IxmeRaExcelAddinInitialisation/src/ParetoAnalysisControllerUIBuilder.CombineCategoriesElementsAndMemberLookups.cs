/*
 * Builds the expression tree and the nested UI elements for one collapsible panel of a Pareto
 * analysis dialog, and resolves the reflected properties, fields and methods those expressions
 * refer to. The instance methods Part43 to Part57 must run in ascending order, because each one
 * reads fields assigned by earlier parts and the last one assembles the container. Every
 * expression gets _70516 as its first argument. The visibility-like second arguments of layouts,
 * grid columns, checkboxes and dropdowns are built as Equal, NotEqual, And and Or combinations of
 * property reads, so one choice, mainly CombineCriteria, switches whole groups of controls. The
 * static InitialiseStatics_0_0 to InitialiseStatics_0_8 methods fill the static member fields that
 * the instance parts pass to PropertyExpression, FieldExpression and MethodExpression.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ParetoAnalysisControllerUIBuilder
		{
			/// <summary>
			/// Builds the condition and the two editors for the combine group that _70547 selects;
			/// _70544 is read again in Part44 and in Part53.
			/// </summary>
			internal void Part43() 
			{
				 // True when the expression _70527 equals _70547; Part45 and Part54 build the same
				 // comparison against PercentLessThan, Manual and None.
				 _70544 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Equal , (IxmeRa.Stdlib.Expression ) _70527 , (IxmeRa.Stdlib.Expression ) _70547 );
				// Reads CombineValue, the property resolved into _70554 by InitialiseStatics_0_5.
				_70552 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70554 );
				 // The numeric editor gets CombineValue as its fourth argument; Part44 creates a
				 // second one over the same _70552, so both groups edit one property.
				 _70549 = new IxmeRa.UI.Windows.Elements.EditNumericElement( _70162 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70552 , (IxmeRa.Stdlib.Expression ) null );
				 // Reads CombinedLabel (_70561), which the text editor below and _70573 in Part44
				 // share.
				 _70559 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70561 );
				 _70556 = new IxmeRa.UI.Windows.Elements.EditElement( _70164 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70559 );
			}
			/// <summary>
			/// Wraps Part43's editors in their layout and builds the editors for the
			/// PercentLessThan group.
			/// </summary>
			internal void Part44() 
			{
				 // The layout's condition is _70544, so it follows the same criterion test; its
				 // children are set on the next line rather than passed to the constructor.
				 _70541 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement( _70160 , (IxmeRa.Stdlib.Expression ) _70544 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70541._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70549 , _70556 };
				// Wraps the enum value in a constant expression so it can be compared with _70527
				// like any other expression.
				_70569 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression ) null , ( object ) IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.PercentLessThan );
				_70566 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Equal , (IxmeRa.Stdlib.Expression ) _70527 , (IxmeRa.Stdlib.Expression ) _70569 );
				// Reuses _70552 and _70559 instead of building new property reads, so the
				// PercentLessThan group edits the same CombineValue and CombinedLabel as the group
				// from Part43.
				_70571 = new IxmeRa.UI.Windows.Elements.EditNumericElement( _70170 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70552 , (IxmeRa.Stdlib.Expression ) null );
				_70573 = new IxmeRa.UI.Windows.Elements.EditElement( _70172 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70559 );
			}
			/// <summary>
			/// Closes the PercentLessThan layout and starts the Manual group, whose conditions also
			/// depend on CombinedCategories.CustomStyles.
			/// </summary>
			internal void Part45() 
			{
				 // Conditioned on _70566 from Part44, so this layout and the one in Part44 use
				 // different criterion values.
				 _70563 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement( _70168 , (IxmeRa.Stdlib.Expression ) _70566 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70563._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70571 , _70573 };
				// _70581 built from this constant is reused in Part46, Part49, Part54 and Part56
				// as the shared "criterion is Manual" test.
				_70584 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression ) null , ( object ) IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.Manual );
				_70581 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Equal , (IxmeRa.Stdlib.Expression ) _70527 , (IxmeRa.Stdlib.Expression ) _70584 );
				// Chained property reads: _70590 is CombinedCategories on _70516, and _70587 is
				// CustomStyles on that list (the property is declared on CombinedCategoriesList).
				_70590 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70592 );
				_70587 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70590 , _70594 );
			}
			/// <summary>
			/// Combines the Manual test with CustomStyles and prepares the category grid's inputs.
			/// </summary>
			internal void Part46() 
			{
				 // True when the criterion is Manual or CustomStyles is true, so the Manual layout
				 // in Part49 has a condition even when the criterion is not Manual.
				 _70578 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Or , (IxmeRa.Stdlib.Expression ) _70581 , (IxmeRa.Stdlib.Expression ) _70587 );
				_70599 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70601 );
				_70603 = new  IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(  _70180 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null );
				_70605 = new  IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(  _70182 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null );
				_70607 = new  IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition(  _70184 , (IxmeRa.Stdlib.Expression ) _70587 , (IxmeRa.Stdlib.Expression ) null );
			}
			/// <summary>
			/// Builds the category grid and two of the three action buttons.
			/// </summary>
			internal void Part47() 
			{
				 // The grid gets CombinedCategories (_70590) as its fourth argument and
				 // SelectedCategories (_70599) as its sixth; the three MethodExpression slots are
				 // null.
				 _70596 = new IxmeRa.UI.Windows.Elements.GridElement( _70178 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70590 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70599 , (IxmeRa.Stdlib.MethodExpression ) null , (IxmeRa.Stdlib.MethodExpression ) null , (IxmeRa.Stdlib.MethodExpression ) null , (IxmeRa.Stdlib.Expression ) null );
				// The column order here sets the order of the grid columns; the
				// CustomStyles-dependent column is last.
				_70596.Columns = new IxmeRa.UI.Windows.Elements.GridElement.ColumnDefinition[]{ _70603 , _70605 , _70607 };
				 _70614 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70616 );
				// Each button pairs a property expression (third argument) with a method
				// expression (fourth): AnyMerged with Reset here, CanSplit with Split and CanMerge
				// with Merge in Part48.
				_70619 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression ) _70516 , _70621 );
				// The button's content comes from _70190; the object argument and the final
				// expression are null.
				_70611 = new IxmeRa.UI.Windows.Elements.ButtonElement(  _70190 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70614 , (IxmeRa.Stdlib.MethodExpression ) _70619 , ( object ) null , (IxmeRa.Stdlib.Expression ) null );
				 _70626 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70628 );
			}
			/// <summary>
			/// Builds the Split and Merge buttons in the same pattern as the Reset button; _70626
			/// comes from Part47.
			/// </summary>
			internal void Part48() 
			{
				// Split is resolved by name with a null type array in InitialiseStatics_0_7.
				_70631 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression ) _70516 , _70633 );
				 _70623 = new IxmeRa.UI.Windows.Elements.ButtonElement(  _70194 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70626 , (IxmeRa.Stdlib.MethodExpression ) _70631 , ( object ) null , (IxmeRa.Stdlib.Expression ) null );
				 _70638 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70640 );
				_70643 = new IxmeRa.Stdlib.MethodExpression((IxmeRa.Stdlib.Expression ) _70516 , _70645 );
				 _70635 = new IxmeRa.UI.Windows.Elements.ButtonElement(  _70198 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70638 , (IxmeRa.Stdlib.MethodExpression ) _70643 , ( object ) null , (IxmeRa.Stdlib.Expression ) null );
			}
			/// <summary>
			/// Assembles the Manual group and the whole categories layout, then a separator.
			/// </summary>
			internal void Part49() 
			{
				 // The button row uses _70581 alone, so Reset, Split and Merge have only the
				 // Manual test as their condition, while the layout around them also accepts
				 // CustomStyles.
				 _70609 = new IxmeRa.UI.Windows.Layouts.HorizontalRightAlignLayoutElement( _70188 , (IxmeRa.Stdlib.Expression ) _70581 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70609._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70611 , _70623 , _70635 };
				 // Children are the grid and the button row; the grid is always first.
				 _70575 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement( _70176 , (IxmeRa.Stdlib.Expression ) _70578 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70575._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70596 , _70609 };
				 // This checkbox is bound to CustomStyles (_70587), the same expression that the
				 // third grid column and the Manual layout condition read.
				 _70647 = new IxmeRa.UI.Windows.Elements.CheckBoxElement( _70202 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.MethodExpression ) null , (IxmeRa.Stdlib.Expression ) _70587 );
				 // Collects the categories section in display order; _70524 and _70539 are
				 // assigned outside these parts and must already be set.
				 _70522 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement( _70138 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70522._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70524 , _70539 , _70541 , _70563 , _70575 , _70647 };
				_70649 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_70206 , (IxmeRa.Stdlib.Expression ) null);
			}
			/// <summary>
			/// Starts the key plot row, which is tied to the model type.
			/// </summary>
			internal void Part50() 
			{
				// Compares _70312 with ModelTypes.YByX; _70656 becomes the condition of the whole
				// key plot row in Part53.
				_70659 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression ) null , ( object ) IxmeRa.Analyses.Pareto.ParetoAnalysisController.ModelTypes.YByX );
				_70656 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Equal , (IxmeRa.Stdlib.Expression ) _70312 , (IxmeRa.Stdlib.Expression ) _70659 );
				// KeyPlot is read through _70391, not _70516; the checkbox, both dropdown
				// conditions and nothing else use it.
				_70664 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70391 , _70666 );
				 _70661 = new IxmeRa.UI.Windows.Elements.CheckBoxElement( _70212 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.MethodExpression ) null , (IxmeRa.Stdlib.Expression ) _70664 );
				 // A constant null typed as System.Type, used in Part51 for the NotEqual test
				 // against _70320; Part52 builds a separate one for _70335.
				 _70677 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression ) null , ( System.Type ) null );
			}
			/// <summary>
			/// Builds the X key dropdown inputs.
			/// </summary>
			internal void Part51() 
			{
				// True when _70320 is not the null type constant.
				_70674 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.NotEqual , (IxmeRa.Stdlib.Expression ) _70320 , (IxmeRa.Stdlib.Expression ) _70677 );
				// The X dropdown condition is KeyPlot And the NotEqual test, so it needs both the
				// checkbox value and a non-null _70320.
				_70671 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.And , (IxmeRa.Stdlib.Expression ) _70664 , (IxmeRa.Stdlib.Expression ) _70674 );
				_70680 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70391 , _70682 );
				// Model is read from _70250, and both _70685 and _70711 read fields of YbyX2Model
				// (XDimension, X2Dimension) through it.
				_70688 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70250 , _70690 );
				_70685 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression ) _70688 , _70692 );
			}
			/// <summary>
			/// Builds the X dropdown and the X2 dropdown's condition and bound property.
			/// </summary>
			internal void Part52() 
			{
				 // The dropdown gets the condition as its second argument, KeyX as its fourth and
				 // XDimension as its fifth.
				 _70668 = new IxmeRa.UI.Windows.Elements.DropdownElement( _70216 , (IxmeRa.Stdlib.Expression ) _70671 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70680 , (IxmeRa.Stdlib.Expression ) _70685 );
				_70703 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression ) null , ( System.Type ) null );
				// Same NotEqual pattern as Part51, now against _70335.
				_70700 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.NotEqual , (IxmeRa.Stdlib.Expression ) _70335 , (IxmeRa.Stdlib.Expression ) _70703 );
				_70697 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.And , (IxmeRa.Stdlib.Expression ) _70664 , (IxmeRa.Stdlib.Expression ) _70700 );
				_70706 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70391 , _70708 );
			}
			/// <summary>
			/// Finishes the key plot row and starts the conditions of the style row.
			/// </summary>
			internal void Part53() 
			{
				_70711 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression ) _70688 , _70713 );
				 _70694 = new IxmeRa.UI.Windows.Elements.DropdownElement( _70220 , (IxmeRa.Stdlib.Expression ) _70697 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70706 , (IxmeRa.Stdlib.Expression ) _70711 );
				 // Row order is checkbox, X dropdown, X2 dropdown; the row itself is conditioned
				 // on the YByX test.
				 _70653 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement( _70210 , (IxmeRa.Stdlib.Expression ) _70656 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70653._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70661 , _70668 , _70694 };
				// True for the _70547 criterion or PercentLessThan, reusing the tests from Part43
				// and Part44.
				_70720 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Or , (IxmeRa.Stdlib.Expression ) _70544 , (IxmeRa.Stdlib.Expression ) _70566 );
				// A constant false passed as the third argument of the checkbox in Part54; the
				// checkbox in Part55 passes null there instead.
				_70723 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression ) null , ( object ) false );
			}
			/// <summary>
			/// Builds the first style checkbox and the None criterion test.
			/// </summary>
			internal void Part54() 
			{
				// _70726 reads the property in _70728; both checkboxes in this row are bound to
				// it, and both dropdown conditions include it.
				_70726 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70728 );
				 _70717 = new IxmeRa.UI.Windows.Elements.CheckBoxElement( _70226 , (IxmeRa.Stdlib.Expression ) _70720 , (IxmeRa.Stdlib.Expression ) _70723 , (IxmeRa.Stdlib.MethodExpression ) null , (IxmeRa.Stdlib.Expression ) _70726 );
				_70739 = new IxmeRa.Stdlib.ValueExpression((IxmeRa.Stdlib.Expression ) null , ( object ) IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombineCriterias.None );
				// Criterion equals None; reused in Part55 for the dropdown condition.
				_70736 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Equal , (IxmeRa.Stdlib.Expression ) _70527 , (IxmeRa.Stdlib.Expression ) _70739 );
				// None Or Manual, the condition of the second checkbox.
				_70733 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.Or , (IxmeRa.Stdlib.Expression ) _70736 , (IxmeRa.Stdlib.Expression ) _70581 );
			}
			/// <summary>
			/// Builds the second checkbox and the dropdown for the None case.
			/// </summary>
			internal void Part55() 
			{
				 // Bound to the same _70726 as _70717, so both checkboxes edit one property under
				 // different conditions.
				 _70730 = new IxmeRa.UI.Windows.Elements.CheckBoxElement( _70230 , (IxmeRa.Stdlib.Expression ) _70733 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.MethodExpression ) null , (IxmeRa.Stdlib.Expression ) _70726 );
				// The dropdown applies only when _70726 is true and the criterion is None.
				_70744 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.And , (IxmeRa.Stdlib.Expression ) _70726 , (IxmeRa.Stdlib.Expression ) _70736 );
				_70747 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70749 );
				// Another YbyX2Model field read through the Model expression _70688, passed as the
				// dropdown's fifth argument.
				_70752 = new IxmeRa.Stdlib.FieldExpression((IxmeRa.Stdlib.Expression ) _70688 , _70754 );
				 _70741 = new IxmeRa.UI.Windows.Elements.DropdownElement( _70234 , (IxmeRa.Stdlib.Expression ) _70744 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70747 , (IxmeRa.Stdlib.Expression ) _70752 );
			}
			/// <summary>
			/// Builds the dropdown for the Manual case and assembles the style row.
			/// </summary>
			internal void Part56() 
			{
				// _70726 And Manual, matching the None-case dropdown above but for the Manual
				// criterion.
				_70759 = new IxmeRa.Stdlib.BinaryOperatorExpression((IxmeRa.Stdlib.Expression ) _70516 , IxmeRa.Stdlib.Expression.Operators.And , (IxmeRa.Stdlib.Expression ) _70726 , (IxmeRa.Stdlib.Expression ) _70581 );
				_70762 = new IxmeRa.Stdlib.PropertyExpression((IxmeRa.Stdlib.Expression ) _70516 , _70764 );
				 // Its fifth argument is CombinedCategories (_70590), while the dropdown in Part55
				 // uses a Model field.
				 _70756 = new IxmeRa.UI.Windows.Elements.DropdownElement( _70238 , (IxmeRa.Stdlib.Expression ) _70759 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70762 , (IxmeRa.Stdlib.Expression ) _70590 );
				 // The row has no condition of its own; each child carries its own.
				 _70715 = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement( _70224 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70715._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70717 , _70730 , _70741 , _70756 };
				 _70766 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_70242 , (IxmeRa.Stdlib.Expression ) null);
			}
			/// <summary>
			/// Nests the sections and builds the final container; it must run last because it reads
			/// fields from every earlier part.
			/// </summary>
			internal void Part57() 
			{
				 // Groups the key plot row, the style row and the trailing separator.
				 _70651 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement( _70208 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70651._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70653 , _70715 , _70766 };
				 // Top-level content: categories section, separator, then the plot and style
				 // section.
				 _70520 = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement( _70136 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70520._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70522 , _70649 , _70651 };
				 _70513 = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement( _70134 , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) null , (IxmeRa.Stdlib.Expression ) _70516 );
				_70513._ChildElements = new IxmeRa.UI.Windows.Element[]{ _70520 };
				 // The container takes two panels, _70385 assigned outside these parts and _70513
				 // built above, in that order, plus _70247 as its last argument.
				 _70000 = new  IxmeRa.UI.Windows.UIContainer( _70002 , _70244 , new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement[] { _70385 , _70513 } , (IxmeRa.Stdlib.Expression ) _70247 );
			}
			/// <summary>
			/// Runs once before the first instance is created or a static member is used, so
			/// statics are set before any instance part runs.
			/// </summary>
			static ParetoAnalysisControllerUIBuilder()
			{
				InitialiseStatics();
			}
			/// <summary>
			/// Each InitialiseStatics_0_n method resolves five members by name; the names are
			/// strings, so renaming a property, field or method on these types is not checked by
			/// the compiler.
			/// </summary>
			private static void InitialiseStatics_0_0()
			{
				_70262 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "ModelName");
				_70273 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "SelectY", (System.Type[]) null);
				_70284 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "SelectYByX", (System.Type[]) null);
				_70291 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "Y");
				_70299 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController.Analysis), "YMeasurementScale");
			}
			/// <summary>
			/// Resolves controller members used for model type and X/X2 selection; Categorical is
			/// read as a field of AllowedMeasurementScales.
			/// </summary>
			private static void InitialiseStatics_0_1()
			{
				_70304 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "Variables");
				_70314 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "ModelType");
				_70322 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "X");
				_70330 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Categorical");
				_70337 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "X2");
			}
			/// <summary>
			/// Frequency and StyleBy settings of the controller, plus the Absolute field of
			/// AllowedMeasurementScales.
			/// </summary>
			private static void InitialiseStatics_0_2()
			{
				_70350 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "ShowFrequency");
				_70355 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "Frequency");
				_70363 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Absolute");
				_70372 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "ShowStyleBy");
				_70377 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "StyleBy");
			}
			/// <summary>
			/// Pareto on CategoricalAnalysis and plot settings on ParetoPlotTask.
			/// </summary>
			private static void InitialiseStatics_0_3()
			{
				_70393 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis), "Pareto");
				_70402 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "Type");
				_70419 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "PrimaryAxis");
				_70428 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "SecondaryAxis");
				_70441 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "LockAxes");
			}
			/// <summary>
			/// More ParetoPlotTask properties, resolved the same way as in InitialiseStatics_0_3.
			/// </summary>
			private static void InitialiseStatics_0_4()
			{
				_70460 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "LabelFrequency");
				_70467 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "LabelCumulativeFrequency");
				_70476 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "VaryBarColor");
				_70483 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "ShowLegend");
				_70500 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "Layout");
			}
			/// <summary>
			/// _70554 and _70561 set here are read by Part43 and Part44 for CombineValue and
			/// CombinedLabel.
			/// </summary>
			private static void InitialiseStatics_0_5()
			{
				_70511 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.ParetoPlotTask), "ShowContingencyTable");
				_70518 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis), "Categories");
				_70529 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "CombineCriteria");
				_70554 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "CombineValue");
				_70561 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "CombinedLabel");
			}
			/// <summary>
			/// Members behind the Manual group: the CombinedCategories chain, SelectedCategories
			/// and the Reset button.
			/// </summary>
			private static void InitialiseStatics_0_6()
			{
				_70592 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "CombinedCategories");
				// CustomStyles is looked up on CombinedCategoriesList because Part45 reads it from
				// the CombinedCategories value rather than from the task.
				_70594 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask.CombinedCategoriesList), "CustomStyles");
				_70601 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "SelectedCategories");
				_70616 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "AnyMerged");
				_70621 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "Reset", (System.Type[]) null);
			}
			/// <summary>
			/// Split and Merge, each with the property its button takes as its third argument, plus
			/// KeyPlot.
			/// </summary>
			private static void InitialiseStatics_0_7()
			{
				_70628 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "CanSplit");
				_70633 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "Split", (System.Type[]) null);
				_70640 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "CanMerge");
				_70645 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.Pareto.Tasks.Categorical.CategoriesTask), "Merge", (System.Type[]) null);
				_70666 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis), "KeyPlot");
			}
			/// <summary>
			/// Key X/X2 properties and the YbyX2Model fields read through Model by the key
			/// dropdowns.
			/// </summary>
			private static void InitialiseStatics_0_8()
			{
				_70682 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis), "KeyX");
				_70690 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.ParetoAnalysisController), "Model");
				// XDimension and X2Dimension are fields, so Part51 and Part53 wrap them in
				// FieldExpression rather than PropertyExpression.
				_70692 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Statistics.YbyX2Model), "XDimension");
				_70708 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Pareto.Tasks.CategoricalAnalysis), "KeyX2");
				_70713 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Statistics.YbyX2Model), "X2Dimension");
			}
		}
	}
}
