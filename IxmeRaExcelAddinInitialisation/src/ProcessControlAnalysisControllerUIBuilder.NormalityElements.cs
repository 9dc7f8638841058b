/*
 * Builds one part of a tree of UI elements: check boxes, dropdowns, numeric edits, radio buttons,
 * separators, a menu button and two grids. It nests them in vertical and horizontal layouts and a
 * collapsible panel, and binds each control to a property or method through expression objects.
 * Each PartNNN method stores what it creates in builder fields, and later methods read those
 * fields to fill child arrays. The methods must therefore run in ascending order, because each
 * array copies the references present when it is built, and a field not yet assigned would put
 * null into it.
 */
using IxmeRa.Core;

namespace IxmeRa.ExcelAddin.Initialisation
{
    using UI = IxmeRa.UI;
    public partial class Initialisation : Addin.IInitialisation
    {
        #region ProcessControlAnalysisControllerUIBuilder

        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Binds check box _62757 to _62760 and places it third in layout _62746, after _62748
            /// and _62755, which must already hold their elements. Numeric edit _62766 takes _62760
            /// as its third argument besides its own binding _62769, tying it to the property the
            /// check box edits. It is placed in a layout only in Part225.
            /// </summary>
            internal void Part224()
            {

                _62760 = new Stdlib.PropertyExpression( _62733, _62762 );
                _62757 = new UI.Windows.Elements.CheckBoxElement( _60964, null, null, null, _62760 );
                UI.Windows.Layouts.VerticalLayoutElement _a;
                // The last argument, _62733, is the expression the children's bindings are built
                // on; _62760 and _62769 are both built on it.
                _62746 = _a = new UI.Windows.Layouts.VerticalLayoutElement( _60956, null, null, _62733  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62748,
                    _62755,
                    _62757
                };
                _62769 = new Stdlib.PropertyExpression( _62733, _62771 );
                _62766 = new UI.Windows.Elements.EditNumericElement( _60970, null, _62760, _62769, null );

            }

            /// <summary>
            /// Wraps _62766 in its own layout, then groups _62739, _62746 and _62764 into _62737,
            /// so Part224 must have run first. Check box _62775 starts a second branch bound to
            /// _62778, which is built on _62724 rather than _62733.
            /// </summary>
            internal void Part225()
            {
                UI.Windows.Layouts.VerticalLayoutElement _a;
                _62764 = _a = new UI.Windows.Layouts.VerticalLayoutElement( _60968, null, null, _62733  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62766
                };
                UI.Windows.Layouts.VerticalLayoutElement _b;
                _62737 = _b = new UI.Windows.Layouts.VerticalLayoutElement( _60946, null, null, _62733  );
                _b._ChildElements = new UI.Windows.Element[] {
                    _62739,
                    _62746,
                    _62764
                };
                // Separator with no binding; Part227 places it between _62737 and check box _62775
                // in the top layout.
                _62773 = new UI.Windows.Elements.SeparatorElement( _60974, null );
                _62778 = new Stdlib.PropertyExpression( _62724, _62780 );
                _62775 = new UI.Windows.Elements.CheckBoxElement( _60976, null, null, null, _62778 );
            }

            /// <summary>
            /// Two dropdowns bound to properties built on _62778. The first passes only its fourth
            /// argument, while _62791 also passes a second expression, _62799, in the fifth slot.
            /// </summary>
            internal void Part226()
            {
                _62787 = new Stdlib.PropertyExpression( _62778, _62789 );
                _62784 = new UI.Windows.Elements.DropdownElement( _60980, null, null, _62787, null );
                _62794 = new Stdlib.PropertyExpression( _62778, _62796 );
                _62799 = new Stdlib.PropertyExpression( _62778, _62801 );
                _62791 = new UI.Windows.Elements.DropdownElement( _60992, null, null, _62794, _62799 );
            }

            /// <summary>
            /// Closes the _62778 branch: the numeric edit gets its own layout, that layout joins
            /// the two dropdowns from Part226 in _62782, and _62782 joins _62730, _62737, the
            /// separator and check box _62775 in _62728. _62728 is the top layout built on _62724,
            /// so Part224 to Part226 must have run.
            /// </summary>
            internal void Part227()
            {
                _62808 = new Stdlib.PropertyExpression( _62778, _62810 );
                _62805 = new UI.Windows.Elements.EditNumericElement( _60998, null, null, _62808, null );
                UI.Windows.Layouts.VerticalLayoutElement _a;
                _62803 = _a = new UI.Windows.Layouts.VerticalLayoutElement( _60996, null, null, _62778  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62805
                };
                UI.Windows.Layouts.VerticalLayoutElement _b;
                _62782 = _b = new UI.Windows.Layouts.VerticalLayoutElement( _60978, null, null, _62778  );
                _b._ChildElements = new UI.Windows.Element[] {
                    _62784,
                    _62791,
                    _62803
                };
                UI.Windows.Layouts.VerticalLayoutElement _c;
                _62728 = _c = new UI.Windows.Layouts.VerticalLayoutElement( _60942, null, null, _62724  );
                _c._ChildElements = new UI.Windows.Element[] {
                    _62730,
                    _62737,
                    _62773,
                    _62775,
                    _62782
                };
            }

            /// <summary>
            /// Makes _62728 the single child of collapsible panel _62721, finishing the section
            /// built on _62724. It then starts the next section: _62815 is built on _62818, which
            /// is built on _61257, and dropdown _62826 binds one level further down, at _62829.
            /// </summary>
            internal void Part228()
            {
                UI.Windows.Panels.CollapsiblePanelElement _a;
                _62721 = _a = new UI.Windows.Panels.CollapsiblePanelElement( _60940, null, null, _62724  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62728
                };
                _62818 = new Stdlib.PropertyExpression( _61257, _62820 );
                _62815 = new Stdlib.PropertyExpression( _62818, _62822 );
                _62829 = new Stdlib.PropertyExpression( _62815, _62831 );
                _62826 = new UI.Windows.Elements.DropdownElement( _61008, null, null, _62829, null );
            }

            /// <summary>
            /// _62824 groups the dropdown from Part228 with a separator. Dropdown _62839 binds to
            /// _62842, and the enum value 0 held in _62852 is compared against that same expression
            /// in Part230.
            /// </summary>
            internal void Part229()
            {
                _62833 = new UI.Windows.Elements.SeparatorElement( _61028, null );
                UI.Windows.Layouts.VerticalLayoutElement _a;
                _62824 = _a = new UI.Windows.Layouts.VerticalLayoutElement( _61006, null, null, _62815  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62826,
                    _62833
                };
                _62842 = new Stdlib.PropertyExpression( _62815, _62844 );
                _62839 = new UI.Windows.Elements.DropdownElement( _61034, null, null, _62842, null );
                _62852 = new Stdlib.ValueExpression( null, (Analyses.ProcessControl.ShewhartPlotControlLimitSpecifications) 0 );
            }

            /// <summary>
            /// _62849 is true when the property behind dropdown _62839 equals value 0 of the limit
            /// specification enum, and it is passed as the second argument of numeric edit _62846.
            /// _62862 does the same for value 1 and is used by _62859 in Part231. Each of the two
            /// numeric edits is thus tied to one dropdown value; for any other value neither
            /// comparison holds.
            /// </summary>
            internal void Part230()
            {
                _62849 = new Stdlib.BinaryOperatorExpression( _62815, Stdlib.Expression.Operators.ValueEquals, _62842, _62852 );
                _62855 = new Stdlib.PropertyExpression( _62815, _62857 );
                _62846 = new UI.Windows.Elements.EditNumericElement( _61046, _62849, null, _62855, null );
                _62865 = new Stdlib.ValueExpression( null, (Analyses.ProcessControl.ShewhartPlotControlLimitSpecifications) 1 );
                _62862 = new Stdlib.BinaryOperatorExpression( _62815, Stdlib.Expression.Operators.ValueEquals, _62842, _62865 );
            }

            /// <summary>
            /// Row _62837 lays out the dropdown and its two keyed numeric edits, in that order.
            /// Check box _62872 binds to _62875 and joins _62837 in Part232.
            /// </summary>
            internal void Part231()
            {
                _62868 = new Stdlib.PropertyExpression( _62815, _62870 );
                _62859 = new UI.Windows.Elements.EditNumericElement( _61050, _62862, null, _62868, null );
                UI.Windows.Layouts.HorizontalLayoutElement _a;
                _62837 = _a = new UI.Windows.Layouts.HorizontalLayoutElement( _61032, null, null, _62815  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62839,
                    _62846,
                    _62859
                };
                _62875 = new Stdlib.PropertyExpression( _62815, _62877 );
                _62872 = new UI.Windows.Elements.CheckBoxElement( _61054, null, null, null, _62875 );
            }

            /// <summary>
            /// _62835 finishes the limits group. _62893 is created here but used only in Part233,
            /// by the two radio buttons and their row layout.
            /// </summary>
            internal void Part232()
            {
                UI.Windows.Layouts.VerticalLayoutElement _a;
                _62835 = _a = new UI.Windows.Layouts.VerticalLayoutElement( _61030, null, null, _62815  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62837,
                    _62872
                };
                _62881 = new UI.Windows.Elements.SeparatorElement( _61060, null );
                _62886 = new Stdlib.PropertyExpression( _62815, _62888 );
                _62883 = new UI.Windows.Elements.DropdownElement( _61062, null, null, _62886, null );
                _62893 = new Stdlib.PropertyExpression( _62815, _62895 );
            }

            /// <summary>
            /// Both radio buttons bind the same expression, _62893, one with None and one with
            /// IndexNumber, so choosing one sets the property the other reads. Each also takes
            /// _62900, the binding of check box _62897, as its second argument; that check box sits
            /// first in the same row. Unlike the other layouts, this row's last argument is _62893,
            /// not _62815.
            /// </summary>
            internal void Part233()
            {
                _62900 = new Stdlib.PropertyExpression( _62815, _62902 );
                _62897 = new UI.Windows.Elements.CheckBoxElement( _61080, null, null, null, _62900 );
                _62904 = new UI.Windows.Elements.RadioButtonElement( _61084, _62900, null, _62893, Analyses.ProcessControl.ControlPlotPointLabels.None );
                _62906 = new UI.Windows.Elements.RadioButtonElement( _61088, _62900, null, _62893, Analyses.ProcessControl.ControlPlotPointLabels.IndexNumber );
                UI.Windows.Layouts.HorizontalLayoutElement _a;
                _62890 = _a = new UI.Windows.Layouts.HorizontalLayoutElement( _61078, null, null, _62893  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62897,
                    _62904,
                    _62906
                };
            }

            /// <summary>
            /// Adds two more check boxes, then gathers separator _62881, dropdown _62883, radio row
            /// _62890 and both check boxes into _62879. _62881 and _62883 come from Part232 and
            /// _62890 from Part233.
            /// </summary>
            internal void Part234()
            {
                _62911 = new Stdlib.PropertyExpression( _62815, _62913 );
                _62908 = new UI.Windows.Elements.CheckBoxElement( _61092, null, null, null, _62911 );
                _62918 = new Stdlib.PropertyExpression( _62815, _62920 );
                _62915 = new UI.Windows.Elements.CheckBoxElement( _61096, null, null, null, _62918 );
                UI.Windows.Layouts.VerticalLayoutElement _a;
                _62879 = _a = new UI.Windows.Layouts.VerticalLayoutElement( _61058, null, null, _62815  );
                _a._ChildElements = new UI.Windows.Element[] {
                    _62881,
                    _62883,
                    _62890,
                    _62908,
                    _62915
                };
            }

            /// <summary>
            /// _62922 and _62926 are separators with no binding. Check box _62930 binds _62933,
            /// which Part239 and Part243 pass as the second argument of the rules button and the
            /// rules layout. _62945 holds the super-tip text for the first rules menu item.
            /// </summary>
            internal void Part235()
            {
                _62922 = new UI.Windows.Elements.SeparatorElement( _61100, null );
                _62926 = new UI.Windows.Elements.SeparatorElement( _61104, null );
                _62933 = new Stdlib.PropertyExpression( _62815, _62935 );
                _62930 = new UI.Windows.Elements.CheckBoxElement( _61108, null, null, null, _62933 );
                _62945 = new Stdlib.FormattedStringDefinition { StringOnly = "Western Electric CO rules." };
            }

            /// <summary>
            /// Each rules menu item pairs a definition, holding the label and super-tip, with a
            /// MethodExpression on _62815; the item, not the definition, carries the method. This
            /// method builds the WECO item and starts the Nelson one, whose item is built in
            /// Part237.
            /// </summary>
            internal void Part236()
            {
                _62943 = new UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition { Label = "WECO", SuperTip = _62945 };
                _62948 = new Stdlib.MethodExpression( _62815, _62950 );
                _62941 = new UI.Windows.Elements.ButtonElement.ButtonMenuItem( _62943, null, null, _62948 );
                _62956 = new Stdlib.FormattedStringDefinition { StringOnly = "WECO rules plus an additional 4 rules that are more sensitive to smaller shifts in the process average." };
                _62954 = new UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition { Label = "Nelson", SuperTip = _62956 };
            }

            /// <summary>
            /// Finishes the Nelson item and prepares the Montgomery definition and method
            /// expression. The Montgomery item itself is built in Part238, so _62970 must exist
            /// before then.
            /// </summary>
            internal void Part237()
            {
                _62959 = new Stdlib.MethodExpression( _62815, _62961 );
                _62952 = new UI.Windows.Elements.ButtonElement.ButtonMenuItem( _62954, null, null, _62959 );
                _62967 = new Stdlib.FormattedStringDefinition { StringOnly = "Similar to the Nelson rules with slightly different values for run lengths." };
                _62965 = new UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition { Label = "Montgomery", SuperTip = _62967 };
                _62970 = new Stdlib.MethodExpression( _62815, _62972 );
            }

            /// <summary>
            /// The Custom item binds its own method expression, _62981 on _62983, separate from the
            /// other three items.
            /// </summary>
            internal void Part238()
            {
                _62963 = new UI.Windows.Elements.ButtonElement.ButtonMenuItem( _62965, null, null, _62970 );
                _62978 = new Stdlib.FormattedStringDefinition { StringOnly = "Custom set of rules." };
                _62976 = new UI.Windows.XML.Elements.ButtonDefinition.ButtonMenuItemDefinition { Label = "Custom", SuperTip = _62978 };
                _62981 = new Stdlib.MethodExpression( _62815, _62983 );
                _62974 = new UI.Windows.Elements.ButtonElement.ButtonMenuItem( _62976, null, null, _62981 );
            }

            /// <summary>
            /// Button _62939 takes _62933 as its second argument, as the rules layout does in
            /// Part243, linking it to check box _62930. Its menu lists WECO, Nelson, Montgomery and
            /// Custom, and all four items must already be built. The left-right layout puts that
            /// check box first and the button row second. _62995 is the property both grids test.
            /// </summary>
            internal void Part239()
            {
                UI.Windows.Elements.ButtonElement _a;
                _62939 = _a = new UI.Windows.Elements.ButtonElement( _61114, _62933, null, null, null, null );
                _a.MenuItems = new UI.Windows.Elements.ButtonElement.MenuItem[] {
                    _62941,
                    _62952,
                    _62963,
                    _62974
                };
                UI.Windows.Layouts.HorizontalLayoutElement _b;
                _62937 = _b = new UI.Windows.Layouts.HorizontalLayoutElement( _61112, null, null, _62815  );
                _b._ChildElements = new UI.Windows.Element[] {
                    _62939
                };
                UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement _c;
                _62928 = _c = new UI.Windows.Layouts.HorizontalLeftRightAlignLayoutElement( _61106, null, null, _62815  );
                _c._ChildElements = new UI.Windows.Element[] {
                    _62930,
                    _62937
                };
                _62987 = new UI.Windows.Elements.SeparatorElement( _61118, null );
                _62995 = new Stdlib.PropertyExpression( _62815, _62997 );
            }

            /// <summary>
            /// The grid that follows is visible only while the rules type is Custom, and a second
            /// grid only while it is not, so exactly one of the two grids shows at a time.
            /// </summary>
            internal void Part240()
            {
                _63000 = new Stdlib.ValueExpression( null, Analyses.ProcessControl.ShewhartPlotRulesTypes.Custom );
                _62992 = new Stdlib.BinaryOperatorExpression( _62815, Stdlib.Expression.Operators.ValueEquals, _62995, _63000 );
                _63003 = new Stdlib.PropertyExpression( _62815, _63005 );
                // These two columns and the three in Part241 belong to the Custom grid. The other
                // grid gets its own five columns from Part242 and Part243, even though both grids
                // bind the same _63003.
                _63007 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61122, null, null );
                _63009 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61124, null, null );
            }

            internal void Part241()
            {
                // Completes the five columns of the Custom grid. _63023 is a second
                // ValueExpression for Custom, used by the NotEquals test in Part242 rather than
                // reusing _63000.
                _63011 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61126, null, null );
                _63013 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61128, null, null );
                _63015 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61130, null, null );
                UI.Windows.Elements.GridElement _a;
                // Visible only when the rules type is Custom; bound to _63003 and given five
                // columns.
                _62989 = _a = new UI.Windows.Elements.GridElement( _61120, _62992, null, _63003, null, null, null, null, null, null );
                _a.Columns = new UI.Windows.Elements.GridElement.ColumnDefinition[] {
                    _63007,
                    _63009,
                    _63011,
                    _63013,
                    _63015
                };
                _63023 = new Stdlib.ValueExpression( null, Analyses.ProcessControl.ShewhartPlotRulesTypes.Custom );
            }

            internal void Part242()
            {
                // Must test the same property (_62995) and the same value Custom as the equality
                // in Part240, otherwise both grids could show at once or neither would show.
                _63020 = new Stdlib.BinaryOperatorExpression( _62815, Stdlib.Expression.Operators.NotEquals, _62995, _63023 );
                // The first four of the five columns for the grid shown when the rules type is not
                // Custom; the fifth is added in Part243.
                _63025 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61134, null, null );
                _63027 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61136, null, null );
                _63029 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61138, null, null );
                _63031 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61140, null, null );
            }

            internal void Part243()
            {
                // Builds the non-Custom grid from the NotEquals test and its own columns, bound to
                // the same _63003 as the Custom grid, and then a final check box.
                _63033 = new UI.Windows.Elements.GridElement.ColumnDefinition( _61142, null, null );
                UI.Windows.Elements.GridElement _a;
                _63017 = _a = new UI.Windows.Elements.GridElement( _61132, _63020, null, _63003, null, null, null, null, null, null );
                _a.Columns = new UI.Windows.Elements.GridElement.ColumnDefinition[] {
                    _63025,
                    _63027,
                    _63029,
                    _63031,
                    _63033
                };
                _63038 = new Stdlib.PropertyExpression( _62815, _63040 );
                _63035 = new UI.Windows.Elements.CheckBoxElement( _61144, null, null, null, _63038 );
                UI.Windows.Layouts.VerticalLayoutElement _b;
                // Collects the separator, both grids and the check box. Like the rules button in
                // Part239, it takes _62933 as its second argument, linking the whole rules section
                // to check box _62930.
                _62985 = _b = new UI.Windows.Layouts.VerticalLayoutElement( _61116, _62933, null, _62815  );
                _b._ChildElements = new UI.Windows.Element[] {
                    _62987,
                    _62989,
                    _63017,
                    _63035
                };
            }

        }
        #endregion

    }

}
