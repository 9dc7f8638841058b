/*
 * Builds the last part of a tree of UI elements for FitModel.FitModelAnalysisController and
 * assembles the finished panels into one UIContainer; a static section resolves controller members
 * by name through reflection. Each Part method stores its new objects in fields of the class, and
 * later Part methods read those fields, so Part283 through Part294 have to run in ascending order.
 * Most elements are bound to PropertyExpression chains, each built on a parent expression, which
 * nest layouts inside collapsible panels. Part294 gathers eighteen panel fields into _50000, so
 * all of them must be assigned before it runs.
 */
using IxmeRa.Analyses;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.XML.Elements;
using FitModel = IxmeRa.Analyses.FitModel;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        private sealed partial class FitModelAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the vertical layout _53627 and starts the next items. Each child array
            /// copies the field values at the moment it is built, so _53629 through _53670 must
            /// already be set; a field that is still null stays null inside the array even if it is
            /// assigned later.
            /// </summary>
            internal void Part283()
            {
                _53675 = new PropertyExpression(_53585, _53677);
                // The checkbox gets null for its second to fourth arguments and is bound only
                // through _53675, which is built on _53585 in the line above.
                _53672 = new CheckBoxElement(_51268, null, null, null, _53675);
                _53627 = new VerticalLayoutElement(_51242, _53623, null, _53585)
                {
                    _ChildElements = new Element[]
                    {
                        _53629,
                        _53638,
                        _53640,
                        _53647,
                        _53670,
                        _53672
                    }
                };
                // The separator is made here but only placed in Part286, as a child of _53582.
                _53679 = new SeparatorElement(_51272, null);
                // Built ahead of its use: Part284 passes _53684 to the checkbox _53681, so Part283
                // must run first.
                _53684 = new PropertyExpression(_53585, _53686);
            }

            internal void Part284()
            {
                _53681 = new CheckBoxElement(_51274, null, null, null, _53684);
                _53688 = new SeparatorElement(_51278, null);
                // Unlike the expressions around it, _53695 is built on _53578, which is also the
                // base of panel _53575. Part285 and Part286 build further expressions and a layout
                // on _53695.
                _53695 = new PropertyExpression(_53578, _53697);
                _53692 = new CheckBoxElement(_51282, null, null, null, _53695);
                // Read only in Part285, as the right-hand operand of the comparison _53702.
                _53705 = new ValueExpression(null, null);
            }

            internal void Part285()
            {
                // Compares _53695 with the ValueExpression _53705, which was built from two nulls.
                // The result is evaluated against _53585.
                _53702 = new BinaryOperatorExpression(_53585, Expression.Operators.NotEquals, _53695, _53705);
                _53708 = new PropertyExpression(_53695, _53710);
                // The comparison _53702 fills the second constructor argument, which the other
                // dropdowns here leave null. The dropdown's fourth argument is _53708, an
                // expression derived from _53695.
                _53699 = new DropdownElement(_51286, _53702, null, _53708, null);
                // Groups the checkbox _53692, which is bound to _53695, with the dropdown _53699.
                // Both of them are made in Part284 and Part285.
                _53690 = new HorizontalLayoutElement(_51280, null, null, _53585)
                {
                    _ChildElements = new Element[]
                    {
                        _53692,
                        _53699
                    }
                };
                _53712 = new SeparatorElement(_51298, null);
            }

            /// <summary>
            /// Completes panel _53575: it makes the last inner layout and then wraps every piece
            /// from Part283 to Part286 in _53582 and the panel.
            /// </summary>
            internal void Part286()
            {
                _53719 = new PropertyExpression(_53695, _53721);
                _53716 = new CheckBoxElement(_51302, null, null, null, _53719);
                // This layout takes _53695 as its fourth argument, where its siblings use _53585.
                // Its checkbox is bound to _53719, which is also derived from _53695.
                _53714 = new VerticalLayoutElement(_51300, null, null, _53695)
                {
                    _ChildElements = new Element[]
                    {
                        _53716
                    }
                };
                // Fourteen children, listed in array order. Every field here, including _53589
                // through _53620, must already be assigned when this line runs, because the array
                // copies their current values.
                _53582 = new VerticalLayoutElement(_51212, null, null, _53585)
                {
                    _ChildElements = new Element[]
                    {
                        _53589,
                        _53598,
                        _53600,
                        _53609,
                        _53611,
                        _53618,
                        _53620,
                        _53627,
                        _53679,
                        _53681,
                        _53688,
                        _53690,
                        _53712,
                        _53714
                    }
                };
                // The panel is built on _53578 and holds only the layout _53582. Part294 places it
                // fifteenth among the eighteen panels of _50000.
                _53575 = new CollapsiblePanelElement(_51210, null, null, _53578)
                {
                    _ChildElements = new Element[]
                    {
                        _53582
                    }
                };
            }
            /// <summary>
            /// Begins the next panel. It chains three PropertyExpressions down from _51427: _53726,
            /// then _53733, then _53740. It also makes the first two grid column definitions.
            /// </summary>
            internal void Part287()
            {
                _53726 = new PropertyExpression(_51427, _53728);
                _53733 = new PropertyExpression(_53726, _53735);
                _53740 = new PropertyExpression(_53733, _53742);
                _53744 = new GridElement.ColumnDefinition(_51312, null, null);
                _53746 = new GridElement.ColumnDefinition(_51314, null, null);
            }

            /// <summary>
            /// Finishes the grid and its vertical layout. These need the column fields and _53740
            /// that Part287 set.
            /// </summary>
            internal void Part288()
            {
                _53748 = new GridElement.ColumnDefinition(_51316, null, null);
                // The fourth column is the only one of the four with a non-null second argument,
                // _53421.
                _53750 = new GridElement.ColumnDefinition(_51318, _53421, null);
                // The grid uses _53740, the deepest of the three chained expressions, as its
                // fourth argument and null for the remaining six. The column array keeps the order
                // _53744, _53746, _53748, _53750.
                _53737 = new GridElement(_51310, null, null, _53740, null, null, null, null, null, null)
                {
                    Columns = new GridElement.ColumnDefinition[]
                    {
                        _53744,
                        _53746,
                        _53748,
                        _53750
                    }
                };
                // The layout is built on _53733, one level above the grid's own expression.
                _53730 = new VerticalLayoutElement(_51308, null, null, _53733)
                {
                    _ChildElements = new Element[]
                    {
                        _53737
                    }
                };
                _53752 = new SeparatorElement(_51320, null);
            }
            /// <summary>
            /// Completes panel _53723 and starts the next panel's expression _53766, which Part290
            /// and Part292 both read.
            /// </summary>
            internal void Part289()
            {
                _53759 = new PropertyExpression(_53726, _53761);
                // The numeric edit is bound to _53759, which is built directly on _53726, the
                // panel's own base expression.
                _53756 = new EditNumericElement(_51324, null, null, _53759, null);
                _53754 = new VerticalLayoutElement(_51322, null, null, _53726)
                {
                    _ChildElements = new Element[]
                    {
                        _53756
                    }
                };
                // The panel holds three children in this order: the grid layout, the separator and
                // the numeric-edit layout. Its base is _53726.
                _53723 = new CollapsiblePanelElement(_51306, null, null, _53726)
                {
                    _ChildElements = new Element[]
                    {
                        _53730,
                        _53752,
                        _53754
                    }
                };
                _53766 = new PropertyExpression(_51427, _53768);
            }
            /// <summary>
            /// Derives _53773 from _53766 and builds three expressions from it. _53787 and _53792
            /// are not used here; Part291 consumes them.
            /// </summary>
            internal void Part290()
            {
                _53773 = new PropertyExpression(_53766, _53775);
                _53780 = new PropertyExpression(_53773, _53782);
                // This dropdown fills only its fourth argument, _53780.
                _53777 = new DropdownElement(_51332, null, null, _53780, null);
                _53787 = new PropertyExpression(_53773, _53789);
                _53792 = new PropertyExpression(_53773, _53794);
            }

            /// <summary>
            /// Builds the second dropdown and the numeric-edit layout, then the vertical layout
            /// _53770 that Part292 puts into panel _53763.
            /// </summary>
            internal void Part291()
            {
                // Unlike _53777, this dropdown fills both its fourth and fifth arguments, with
                // _53787 and _53792 from Part290.
                _53784 = new DropdownElement(_51344, null, null, _53787, _53792);
                _53801 = new PropertyExpression(_53773, _53803);
                _53798 = new EditNumericElement(_51350, null, null, _53801, null);
                _53796 = new VerticalLayoutElement(_51348, null, null, _53773)
                {
                    _ChildElements = new Element[]
                    {
                        _53798
                    }
                };
                // Three children, all built on _53773, in this order: a dropdown, a second
                // dropdown, and a layout that holds a numeric edit.
                _53770 = new VerticalLayoutElement(_51330, null, null, _53773)
                {
                    _ChildElements = new Element[]
                    {
                        _53777,
                        _53784,
                        _53796
                    }
                };
            }
            /// <summary>
            /// Closes panel _53763 and starts the last panel. That panel repeats the same shape,
            /// with _53808 and _53815 taking the places of _53766 and _53773.
            /// </summary>
            internal void Part292()
            {
                _53763 = new CollapsiblePanelElement(_51328, null, null, _53766)
                {
                    _ChildElements = new Element[]
                    {
                        _53770
                    }
                };
                // Another chain from _51427, the same root that Part287 used for _53726 and
                // Part289 used for _53766.
                _53808 = new PropertyExpression(_51427, _53810);
                _53815 = new PropertyExpression(_53808, _53817);
                _53822 = new PropertyExpression(_53815, _53824);
                _53819 = new DropdownElement(_51358, null, null, _53822, null);
            }

            /// <summary>
            /// The pattern of Part290 and Part291 again: one dropdown with two expressions, then a
            /// numeric edit. All of them are built on _53815.
            /// </summary>
            internal void Part293()
            {
                _53829 = new PropertyExpression(_53815, _53831);
                _53834 = new PropertyExpression(_53815, _53836);
                _53826 = new DropdownElement(_51370, null, null, _53829, _53834);
                _53843 = new PropertyExpression(_53815, _53845);
                _53840 = new EditNumericElement(_51376, null, null, _53843, null);
            }

            /// <summary>
            /// Assembles the last panel and then the container. This is the only place that writes
            /// _50000.
            /// </summary>
            internal void Part294()
            {
                _53838 = new VerticalLayoutElement(_51374, null, null, _53815)
                {
                    _ChildElements = new Element[]
                    {
                        _53840
                    }
                };
                // Same child order as _53770: a dropdown, a second dropdown, and the layout
                // holding the numeric edit.
                _53812 = new VerticalLayoutElement(_51356, null, null, _53815)
                {
                    _ChildElements = new Element[]
                    {
                        _53819,
                        _53826,
                        _53838
                    }
                };
                _53805 = new CollapsiblePanelElement(_51354, null, null, _53808)
                {
                    _ChildElements = new Element[]
                    {
                        _53812
                    }
                };
                // Eighteen panels are passed in this order. The last four were built in Part286
                // through Part294, and every other panel field must already be set. The array
                // copies the current values, so a field assigned after this line is never seen by
                // _50000.
                _50000 = new UIContainer(_50002, _51380, new CollapsiblePanelElement[]
                {
                    _51960,
                    _52294,
                    _52383,
                    _52447,
                    _52536,
                    _52769,
                    _52926,
                    _52969,
                    _53085,
                    _53135,
                    _53391,
                    _53436,
                    _53491,
                    _53533,
                    _53575,
                    _53723,
                    _53763,
                    _53805
                }, _51383);
            }

            /// <summary>
            /// A C# static constructor runs once, before the first instance is created or a static
            /// member is accessed. The static lookups are therefore ready before any Part method
            /// runs.
            /// </summary>
            static FitModelAnalysisControllerUIBuilder()
            {
                InitialiseStatics();
            }
            
            /// <summary>
            /// Each InitialiseStatics_0_N method fills five static fields with members found by
            /// name on the controller and related types. The names are plain strings, so the
            /// compiler does not catch a renamed member.
            /// </summary>
            private static void InitialiseStatics_0_0()
            {
                // GetProperty and GetMethod are both used in this block. The three Show... entries
                // are looked up as methods, and IsEditingTerms and ModelName as properties.
                _51394 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "IsEditingTerms");
                _51403 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "ModelName");
                _51435 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "ShowSimpleRegressionModel");
                _51446 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "ShowMultipleRegressionModel");
                _51457 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "ShowANOVAModel");
            }

            private static void InitialiseStatics_0_1()
            {
                _51468 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "ShowANCOVAModel");
                _51494 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "ShowXYModel");
                _51505 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "ShowAdvancedModel");
                _51514 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "Y");
                // Unlike the lines above it, this lookup targets the nested type
                // FitModelAnalysisController.Analysis, not the controller.
                _51522 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController.Analysis), "YMeasurementScale");
            }

            private static void InitialiseStatics_0_2()
            {
                _51527 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "Variables");
                _51532 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "AllowYTransform");
                // Three lookups here target the task types LogisticAnalysis and
                // ProportionalHazardsAnalysis instead of the controller.
                _51539 = Reflection.GetProperty(typeof(FitModel.Tasks.LogisticAnalysis), "YEvent");
                _51544 = Reflection.GetProperty(typeof(FitModel.Tasks.LogisticAnalysis), "YCategoryList");
                _51553 = Reflection.GetProperty(typeof(FitModel.Tasks.ProportionalHazardsAnalysis), "Censor");
            }

            private static void InitialiseStatics_0_3()
            {
                // Categorical is found with GetField, not GetProperty, because it is looked up as
                // a field of Core.AllowedMeasurementScales.
                _51561 = Reflection.GetField(typeof(Core.AllowedMeasurementScales), "Categorical");
                _51568 = Reflection.GetProperty(typeof(FitModel.Tasks.ProportionalHazardsAnalysis), "CensorEvent");
                _51573 = Reflection.GetProperty(typeof(FitModel.Tasks.ProportionalHazardsAnalysis), "CensorCategoryList");
                _51583 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "IsAdvancedModel");
                _51590 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "X");
            }

            private static void InitialiseStatics_0_4()
            {
                _51595 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController.Analysis), "XMeasurementScale");
                _51600 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "AllowXTransform");
                _51618 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "Weight");
                // Quantitative is another field lookup on AllowedMeasurementScales, matching
                // Categorical.
                _51626 = Reflection.GetField(typeof(Core.AllowedMeasurementScales), "Quantitative");
                _51638 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "Personality");
            }

            private static void InitialiseStatics_0_5()
            {
                // Five collection-related properties of the controller, all found by name.
                _51648 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "SelectedFactorCovariateTerms");
                _51653 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "Covariates");
                _51671 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "Factors");
                _51686 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "SelectedTerms");
                _51691 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "Terms");
            }

            private static void InitialiseStatics_0_6()
            {
                _51700 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "IncludeConstantTerm");
                // StartEditTerms and RemoveSelectedTerms are methods, while HasSelectedTerms and
                // HasAtLeastTwoSelectedTerms are properties. The kind of lookup has to match how
                // each member is declared.
                _51712 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "StartEditTerms");
                _51719 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "HasSelectedTerms");
                _51724 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "RemoveSelectedTerms");
                _51760 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "HasAtLeastTwoSelectedTerms");
            }

            private static void InitialiseStatics_0_7()
            {
                _51765 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "AddCrossedTerms");
                _51772 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "SortTerms");
                _51788 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "SelectedAvailableVariables");
                _51797 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "AddTerm");
                _51804 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "HasSelectedAvailableVariables");
            }

            private static void InitialiseStatics_0_8()
            {
                // The polynomial lookups go from 2nd to 6th order and continue in the next method.
                _51809 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "AddXTerm");
                _51816 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "AddFactorTerm");
                _51823 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "AddCovariateTerm");
                _51837 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add2ndOrderPolynomialTerm");
                _51846 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add3rdOrderPolynomialTerm");
            }

            private static void InitialiseStatics_0_9()
            {
                _51855 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add4thOrderPolynomialTerm");
                _51864 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add5thOrderPolynomialTerm");
                _51873 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add6thOrderPolynomialTerm");
                _51880 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "HasAtLeastTwoSelectedAvailableVariables");
                _51889 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "AddFullFactorialTerms");
            }

            private static void InitialiseStatics_0_10()
            {
                // The factorial lookups also go from 2nd to 6th order, and AddFullFactorialTerms
                // was resolved in the previous method.
                _51902 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add2ndOrderFactorialTerms");
                _51911 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add3rdOrderFactorialTerms");
                _51920 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add4thOrderFactorialTerms");
                _51929 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add5thOrderFactorialTerms");
                _51938 = Reflection.GetMethod(typeof(FitModel.FitModelAnalysisController), "Add6thOrderFactorialTerms");
            }

            private static void InitialiseStatics_0_11()
            {
                _51947 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "ShowStyleBy");
                _51952 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "StyleBy");
                // The last two lookups target LinearAnalysis and Linear.FitTask, not the
                // controller.
                _51965 = Reflection.GetProperty(typeof(FitModel.Tasks.LinearAnalysis), "Fit");
                _51977 = Reflection.GetProperty(typeof(FitModel.FitModelAnalysisController), "IsSimpleModel");
                _51985 = Reflection.GetProperty(typeof(FitModel.Tasks.Linear.FitTask), "FitEstimates");
            }
        }
    }
}
