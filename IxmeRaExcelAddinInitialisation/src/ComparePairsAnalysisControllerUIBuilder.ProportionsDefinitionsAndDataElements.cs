/*
 * Builds two layers of the compare-pairs interface in numbered steps. Part79 to Part82 fill fields
 * with declarative definitions for a proportions panel with a hypothesis-test group, then finish
 * with the complete UIDefinition in _30002. Part83 to Part94 build live elements and expressions
 * tied to the application, the analysis controller and the analysis. The builder's fields are the
 * only state passed between steps: each step reads fields that earlier steps assigned and writes
 * new ones. Array initialisers capture the field values current when they run, so a step run
 * before the step that sets a field it reads would leave null entries in the tree.
 */
using IxmeRa.Analyses;
using IxmeRa.Analyses.ComparePairs;
using IxmeRa.Analyses.ComparePairs.Tasks.Categorical;
using IxmeRa.Core;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class ComparePairsAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Finishes the parameter-estimate group with a method dropdown. It then adds a
            /// separator and the hypothesis-test checkbox that Part82 places in the proportions
            /// panel. It reads _30742 to _30772 and the four items _30786 to _30798, so those
            /// fields must already be assigned.
            /// </summary>
            internal void Part79()
            {
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                DropdownDefinition dropdownDefinition = new DropdownDefinition();
                ((ElementDefinition)dropdownDefinition).VariableId = 30784;
                dropdownDefinition.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // The array copies the four item references as they are now, so an item assigned
                // after this step would stay null in the dropdown.
                dropdownDefinition.Items = new DropdownDefinition.Item[] { _30786, _30790, _30794, _30798 };
                ((ControlDefinition)dropdownDefinition).Label = "Method";
                ((ControlDefinition)dropdownDefinition).SuperTip = _30802;
                ((ControlDefinition)dropdownDefinition).ValueBinding = "ComputationMethod";
                // Stored before the next layout is built, because that layout's Controls array
                // reads _30784; swapping the two would put null in the layout.
                comparePairsAnalysisControllerUIBuilder._30784 = dropdownDefinition;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder2 = this;
                // Wraps the single dropdown with LeftMargin 120, as the significance-level wrapper
                // in Part82 also does. The grouping layouts in this file all use -1 instead.
                VerticalLayoutDefinition verticalLayoutDefinition2 = new VerticalLayoutDefinition();
                ((LayoutDefinition)verticalLayoutDefinition2).Controls = new ElementDefinition[]
                {
                    _30784
                };
                ((ElementDefinition)verticalLayoutDefinition2).VariableId = 30782;
                ((LayoutDefinition)verticalLayoutDefinition2).LeftMargin = 120;
                ((LayoutDefinition)verticalLayoutDefinition2).ShowErrorsAfter = false;
                ((LayoutDefinition)verticalLayoutDefinition2).AnchorToBottom = false;
                comparePairsAnalysisControllerUIBuilder2._30782 = verticalLayoutDefinition2;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder3 = this;
                // The whole group is bound to "ParameterEstimate". _30782 must be assigned just
                // above, since this array reads its current value.
                VerticalLayoutDefinition verticalLayoutDefinition3 = new VerticalLayoutDefinition();
                ((LayoutDefinition)verticalLayoutDefinition3).Controls = new ElementDefinition[]
                {
                    _30742,
                    _30754,
                    _30762,
                    _30770,
                    _30772,
                    _30782
                };
                ((ControlDefinition)verticalLayoutDefinition3).ValueBinding = "ParameterEstimate";
                ((ElementDefinition)verticalLayoutDefinition3).VariableId = 30740;
                ((LayoutDefinition)verticalLayoutDefinition3).LeftMargin = -1;
                ((LayoutDefinition)verticalLayoutDefinition3).ShowErrorsAfter = false;
                ((LayoutDefinition)verticalLayoutDefinition3).AnchorToBottom = false;
                comparePairsAnalysisControllerUIBuilder3._30740 = verticalLayoutDefinition3;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder4 = this;
                // The separator goes between the parameter-estimate group _30740 and the checkbox
                // _30806 in the panel that Part82 builds.
                SeparatorDefinition separatorDefinition2 = new SeparatorDefinition();
                ((ElementDefinition)separatorDefinition2).VariableId = 30804;
                separatorDefinition2.Size = SeparatorDefinition.Sizes.Medium;
                separatorDefinition2.Rule = true;
                comparePairsAnalysisControllerUIBuilder4._30804 = separatorDefinition2;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder5 = this;
                // This checkbox binds to "HypothesisTest", the same name the hypothesis layout
                // _30808 binds to in Part82, so both elements depend on one value.
                CheckBoxDefinition checkBoxDefinition = new CheckBoxDefinition();
                ((ElementDefinition)checkBoxDefinition).VariableId = 30806;
                ((ControlDefinition)checkBoxDefinition).Label = "Hypothesis test";
                ((ControlDefinition)checkBoxDefinition).ValueBinding = "HypothesisTest";
                comparePairsAnalysisControllerUIBuilder5._30806 = checkBoxDefinition;
            }

            /// <summary>
            /// Builds the two test choices for the Test dropdown in Part81, plus their tooltips.
            /// Each tooltip is created before the item that stores its reference.
            /// </summary>
            internal void Part80()
            {
                _30814 = new FormattedStringDefinition { StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses a binomial distribution and computes an exact p-value. The exact p-value is conservative, that is, the actual rejection rate is below the nominal significance level.\r\n\r\nRecommended for small sample sizes or sparse data." };
                // _enumValue ties this item to one ProportionsTask.TestIds member. EnabledBinding
                // "Is2x2" makes its availability follow that value.
                _30812 = new DropdownDefinition.Item { Label = "McNemar-Mosteller exact", SuperTip = _30814, EnabledBinding = "Is2x2", _enumValue = ProportionsTask.TestIds.McNemar_Mosteller_exact };
                _30818 = new FormattedStringDefinition { StringOnly = "Test if the proportions are equal in two populations.\r\n\r\nUses the score statistic and computes an asymptotic p-value. Equivalent to McNemar’s X² test." };
                // Shares EnabledBinding "Is2x2" with the exact test, so both choices depend on the
                // same value.
                _30816 = new DropdownDefinition.Item { Label = "Score Z", SuperTip = _30818, EnabledBinding = "Is2x2", _enumValue = ProportionsTask.TestIds.Score_Z };
                // This tooltip is not for an item; Part81 attaches it to the Test dropdown itself.
                _30820 = new FormattedStringDefinition { StringOnly = "Hypothesis test to test for equality of the proportions of the populations the samples represent." };
            }

            /// <summary>
            /// Builds the three controls of the hypothesis-test group: the Test dropdown, the
            /// Hypotheses dropdown and the significance-level editor. Part82 wraps them.
            /// </summary>
            internal void Part81()
            {
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                DropdownDefinition dropdownDefinition = new DropdownDefinition();
                ((ElementDefinition)dropdownDefinition).VariableId = 30810;
                dropdownDefinition.ItemSize = DropdownDefinition.ItemSizes.Normal;
                // Offers only the two items from Part80, so Part80 must run first or the array
                // would hold nulls.
                dropdownDefinition.Items = new DropdownDefinition.Item[] { _30812, _30816 };
                ((ControlDefinition)dropdownDefinition).Label = "Test";
                ((ControlDefinition)dropdownDefinition).SuperTip = _30820;
                ((ControlDefinition)dropdownDefinition).ValueBinding = "TestId";
                comparePairsAnalysisControllerUIBuilder._30810 = dropdownDefinition;
                _30824 = new FormattedStringDefinition { StringOnly = "Hypotheses to test. H0 is the simple null hypothesis and H1 the composite alternative hypothesis." };
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder2 = this;
                // Unlike the other dropdowns, this one gets no Items array. It only names
                // ItemLabel "H0H1Symbolic" and ItemSupertip "H0H1Statements", and these names are
                // what define its entries.
                DropdownDefinition dropdownDefinition2 = new DropdownDefinition();
                ((ElementDefinition)dropdownDefinition2).VariableId = 30822;
                dropdownDefinition2.ItemLabel = "H0H1Symbolic";
                dropdownDefinition2.ItemSupertip = "H0H1Statements";
                dropdownDefinition2.ItemSize = DropdownDefinition.ItemSizes.Normal;
                ((ControlDefinition)dropdownDefinition2).Label = "Hypotheses";
                ((ControlDefinition)dropdownDefinition2).SuperTip = _30824;
                ((ControlDefinition)dropdownDefinition2).ValueBinding = "Hypotheses";
                comparePairsAnalysisControllerUIBuilder2._30822 = dropdownDefinition2;
                // The tooltip must exist before the numeric editor below stores a reference to it.
                _30830 = new FormattedStringDefinition { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder3 = this;
                EditNumericDefinition editNumericDefinition = new EditNumericDefinition();
                ((ElementDefinition)editNumericDefinition).VariableId = 30828;
                // The value is entered as a percentage, matching the tooltip's "5%" and "1%"
                // examples. The editor is bound to "SignificanceLevel".
                editNumericDefinition.NumberType = EditNumericDefinition.NumberTypes.Percentage;
                ((ControlDefinition)editNumericDefinition).Label = "Significance level";
                ((ControlDefinition)editNumericDefinition).SuperTip = _30830;
                ((ControlDefinition)editNumericDefinition).Width = 50;
                ((ControlDefinition)editNumericDefinition).ValueBinding = "SignificanceLevel";
                comparePairsAnalysisControllerUIBuilder3._30828 = editNumericDefinition;
            }

            /// <summary>
            /// Assembles the hypothesis group, the "Proportions / Odds" panel and the root
            /// UIDefinition. It reads fields set in Part79 and Part81.
            /// </summary>
            internal void Part82()
            {
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                // Gives the significance-level editor the same 120 left margin that Part79 gives
                // the method dropdown.
                VerticalLayoutDefinition verticalLayoutDefinition2 = new VerticalLayoutDefinition();
                ((LayoutDefinition)verticalLayoutDefinition2).Controls = new ElementDefinition[]
                {
                    _30828
                };
                ((ElementDefinition)verticalLayoutDefinition2).VariableId = 30826;
                ((LayoutDefinition)verticalLayoutDefinition2).LeftMargin = 120;
                ((LayoutDefinition)verticalLayoutDefinition2).ShowErrorsAfter = false;
                ((LayoutDefinition)verticalLayoutDefinition2).AnchorToBottom = false;
                comparePairsAnalysisControllerUIBuilder._30826 = verticalLayoutDefinition2;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder2 = this;
                // This group binds to "HypothesisTest", the same value as checkbox _30806, and
                // holds the three controls from Part81 in this order.
                VerticalLayoutDefinition verticalLayoutDefinition3 = new VerticalLayoutDefinition();
                ((LayoutDefinition)verticalLayoutDefinition3).Controls = new ElementDefinition[]
                {
                    _30810,
                    _30822,
                    _30826
                };
                ((ControlDefinition)verticalLayoutDefinition3).ValueBinding = "HypothesisTest";
                ((ElementDefinition)verticalLayoutDefinition3).VariableId = 30808;
                ((LayoutDefinition)verticalLayoutDefinition3).LeftMargin = -1;
                ((LayoutDefinition)verticalLayoutDefinition3).ShowErrorsAfter = false;
                ((LayoutDefinition)verticalLayoutDefinition3).AnchorToBottom = false;
                comparePairsAnalysisControllerUIBuilder2._30808 = verticalLayoutDefinition3;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder3 = this;
                // The panel combines four elements in order: the parameter-estimate group and
                // separator from Part79, the checkbox, and the hypothesis group built just above.
                // It binds to "Proportions".
                CollapsiblePanelDefinition collapsiblePanelDefinition2 = new CollapsiblePanelDefinition();
                collapsiblePanelDefinition2.Caption = "Proportions / Odds";
                ((LayoutDefinition)collapsiblePanelDefinition2).Controls = new ElementDefinition[]
                {
                    _30740,
                    _30804,
                    _30806,
                    _30808
                };
                ((ControlDefinition)collapsiblePanelDefinition2).ValueBinding = "Proportions";
                ((ElementDefinition)collapsiblePanelDefinition2).VariableId = 30738;
                ((LayoutDefinition)collapsiblePanelDefinition2).LeftMargin = -1;
                ((LayoutDefinition)collapsiblePanelDefinition2).ShowErrorsAfter = false;
                ((LayoutDefinition)collapsiblePanelDefinition2).AnchorToBottom = false;
                comparePairsAnalysisControllerUIBuilder3._30738 = collapsiblePanelDefinition2;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder4 = this;
                // The proportions panel is the second collapsible panel of this task, after
                // _30628.
                UIDefinition._Tasks tasks2 = new UIDefinition._Tasks();
                tasks2.CollapsiblePanels = new CollapsiblePanelDefinition[] { _30628, _30738 };
                comparePairsAnalysisControllerUIBuilder4._30626 = tasks2;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder5 = this;
                // The root definition takes _30004 as its fixed part and lists the task groups
                // _30056 and _30626. Because _30626 is assigned a few lines above, it is not null
                // here.
                UIDefinition uIDefinition2 = new UIDefinition();
                uIDefinition2.Fixed = _30004;
                uIDefinition2.Tasks = new UIDefinition._Tasks[] { _30056, _30626 };
                uIDefinition2.LastModified = 0L;
                comparePairsAnalysisControllerUIBuilder5._30002 = uIDefinition2;
            }

            /// <summary>
            /// Starts the live element layer by chaining value expressions: the application at the
            /// root, the controller below it, the analysis below that. Every later expression in
            /// this file hangs from this chain.
            /// </summary>
            internal void Part83()
            {
                // The root of the chain has a null parent and wraps app.
                _30841 = new ValueExpression(null, app);
                // The controller comes from analysis viewed as
                // Analysis<ComparePairsAnalysisController>. Every property and method expression
                // built later in this file is parented to _30838, either directly or, for _30915,
                // through _30918.
                _30838 = new ValueExpression(_30841, ((Analysis<ComparePairsAnalysisController>)analysis).Controller);
                // _30835 is the first argument of every BinaryOperatorExpression and the last
                // argument of every layout element built in this file.
                _30835 = new ValueExpression(_30838, analysis);
                // This controller property expression is handed to the menu button _30845 in
                // Part86.
                _30848 = new PropertyExpression(_30838, _30850);
                _30856 = new FormattedStringDefinition { StringOnly = "Analyse 2 or more measurements on the same sampling unit." };
            }

            /// <summary>
            /// Builds the "Paired/Repeated" menu item. It also prepares the definition and tooltip
            /// for "Matched", whose element Part85 completes.
            /// </summary>
            internal void Part84()
            {
                _30854 = new ButtonDefinition.ButtonMenuItemDefinition { Label = "Paired/Repeated", SuperTip = _30856 };
                // Each model menu item is paired with its own controller method: _30861 here, and
                // _30872 for Matched in Part85.
                _30859 = new MethodExpression(_30838, _30861);
                _30852 = new ButtonElement.ButtonMenuItem(_30854, null, null, _30859);
                _30867 = new FormattedStringDefinition { StringOnly = "Analyse measurements made on a sampling unit consisting of a pair matched on additional covariates." };
                _30865 = new ButtonDefinition.ButtonMenuItemDefinition { Label = "Matched", SuperTip = _30867 };
            }

            /// <summary>
            /// Completes the Matched item, wraps a separator definition in a menu element, and
            /// creates the Frequency tooltip.
            /// </summary>
            internal void Part85()
            {
                _30870 = new MethodExpression(_30838, _30872);
                _30863 = new ButtonElement.ButtonMenuItem(_30865, null, null, _30870);
                _30876 = new ButtonDefinition.SeparatorMenuItemDefinition();
                _30874 = new ButtonElement.SeparatorMenuItem(_30876);
                _30882 = new FormattedStringDefinition { StringOnly = "Show frequency selector." };
            }

            /// <summary>
            /// Builds the Frequency check item, then the menu button that carries all four menu
            /// items.
            /// </summary>
            internal void Part86()
            {
                _30880 = new ButtonDefinition.CheckMenuItemDefinition { Label = "Frequency", SuperTip = _30882 };
                _30885 = new PropertyExpression(_30838, _30887);
                _30890 = new PropertyExpression(_30838, _30892);
                // The check item receives two controller properties. _30890 is reused in Part92
                // and Part94 as the second argument of the frequency dropdowns _30972 and _31009,
                // so all three refer to one shared expression.
                _30878 = new ButtonElement.CheckMenuItem(_30880, _30885, null, _30890);
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                ButtonElement buttonElement2 = new ButtonElement(_30008, null, null, null, null, _30848);
                // The menu order is the two model items, then the separator, then the Frequency
                // check item. All four must already be assigned.
                buttonElement2.MenuItems = new ButtonElement.MenuItem[] { _30852, _30863, _30874, _30878 };
                comparePairsAnalysisControllerUIBuilder._30845 = buttonElement2;
            }

            /// <summary>
            /// Wraps the menu button in a horizontal layout and starts the model-type comparisons
            /// that decide which variable layout applies.
            /// </summary>
            internal void Part87()
            {
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                HorizontalLayoutElement horizontalLayoutElement = new HorizontalLayoutElement(_30006, null, null, _30835);
                ((LayoutElement)horizontalLayoutElement)._ChildElements = new Element[]
                {
                    _30845
                };
                comparePairsAnalysisControllerUIBuilder._30843 = horizontalLayoutElement;
                // _30900 is the controller property that every model-type comparison in this file
                // reads: the comparisons in Part87, Part90 and Part92 all use it.
                _30900 = new PropertyExpression(_30838, _30902);
                _30905 = new ValueExpression(null, ComparePairsAnalysisController.ModelTypes.Unpaired);
                // This comparison is true only when _30900 equals Unpaired. Part90 passes it to
                // the unpaired layout _30894.
                _30897 = new BinaryOperatorExpression(_30835, Expression.Operators.Equal, _30900, _30905);
                _30910 = new PropertyExpression(_30838, _30912);
            }

            /// <summary>
            /// Builds the first variable dropdown and the expressions that are shared by most of
            /// the variable elements.
            /// </summary>
            internal void Part88()
            {
                // This reads the "_Tasks" member of the controller, typed as
                // ComparePairsAnalysisController.Analysis. The property taken from it, _30915, is
                // passed in the fifth argument to _30907, _30965, _30995 and _31002.
                _30918 = new DynamicMemberExpression(_30838, "_Tasks", typeof(ComparePairsAnalysisController.Analysis));
                _30915 = new PropertyExpression(_30918, _30920);
                // _30923 is passed as the sixth argument of every variable dropdown and of the
                // variables list in this file.
                _30923 = new PropertyExpression(_30838, _30925);
                _30907 = new VariableDropdownElement(_30012, null, null, _30910, _30915, _30923, null, null, null);
                _30930 = new PropertyExpression(_30838, _30932);
            }

            /// <summary>
            /// Builds two more dropdowns for the unpaired layout. One takes a measurement-scale
            /// field in the fifth argument where the others take _30915; the other takes null
            /// there.
            /// </summary>
            internal void Part89()
            {
                _30938 = new ValueExpression(null, typeof(AllowedMeasurementScales));
                // The field _30940 is read from the AllowedMeasurementScales type itself, because
                // the parent expression wraps a Type with no parent.
                _30935 = new FieldExpression(_30938, _30940);
                _30927 = new VariableDropdownElement(_30016, null, null, _30930, _30935, _30923, null, null, null);
                _30945 = new PropertyExpression(_30838, _30947);
                _30942 = new VariableDropdownElement(_30020, null, null, _30945, null, _30923, null, null, null);
            }

            /// <summary>
            /// Builds the unpaired layout and the remaining model-type comparisons.
            /// </summary>
            internal void Part90()
            {
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                VerticalLayoutElement verticalLayoutElement = new VerticalLayoutElement(_30010, _30897, null, _30835);
                ((LayoutElement)verticalLayoutElement)._ChildElements = new Element[]
                {
                    _30907,
                    _30927,
                    _30942
                };
                comparePairsAnalysisControllerUIBuilder._30894 = verticalLayoutElement;
                // A fresh Unpaired value expression is made here rather than reusing _30905, but
                // it compares the same _30900 property.
                _30955 = new ValueExpression(null, ComparePairsAnalysisController.ModelTypes.Unpaired);
                // True for any model type other than Unpaired. Part94 gives it to the outer layout
                // _30949, which holds both the paired and the matched layouts.
                _30952 = new BinaryOperatorExpression(_30835, Expression.Operators.NotEqual, _30900, _30955);
                _30963 = new ValueExpression(null, ComparePairsAnalysisController.ModelTypes.PairedRepeated);
                // True only for PairedRepeated. Part91 and Part92 pass it to both the variables
                // list and its layout.
                _30960 = new BinaryOperatorExpression(_30835, Expression.Operators.Equal, _30900, _30963);
            }

            /// <summary>
            /// Builds the variables list for paired/repeated data and the measurement-scale field
            /// used by the frequency dropdowns.
            /// </summary>
            internal void Part91()
            {
                _30968 = new PropertyExpression(_30838, _30970);
                _30965 = new VariablesListElement(_30028, _30960, null, _30968, _30915, _30923, null);
                _30975 = new PropertyExpression(_30838, _30977);
                _30983 = new ValueExpression(null, typeof(AllowedMeasurementScales));
                // Part93 reads the same field _30985 again, through its own new type expression.
                _30980 = new FieldExpression(_30983, _30985);
            }

            /// <summary>
            /// Finishes the paired/repeated layout and starts the Matched comparison.
            /// </summary>
            internal void Part92()
            {
                // This dropdown and _31009 in Part94 share _30975, so both frequency dropdowns
                // point at one controller property.
                _30972 = new VariableDropdownElement(_30032, _30890, null, _30975, _30980, _30923, null, null, null);
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                VerticalLayoutElement verticalLayoutElement = new VerticalLayoutElement(_30026, _30960, null, _30835);
                ((LayoutElement)verticalLayoutElement)._ChildElements = new Element[]
                {
                    _30965,
                    _30972
                };
                comparePairsAnalysisControllerUIBuilder._30957 = verticalLayoutElement;
                _30993 = new ValueExpression(null, ComparePairsAnalysisController.ModelTypes.Matched);
                // True only for Matched. The two matched dropdowns and their layout all receive
                // it.
                _30990 = new BinaryOperatorExpression(_30835, Expression.Operators.Equal, _30900, _30993);
                _30998 = new PropertyExpression(_30838, _31000);
            }

            /// <summary>
            /// Builds two matched-pair dropdowns that receive the same Matched comparison _30990 as
            /// their layout.
            /// </summary>
            internal void Part93()
            {
                _30995 = new VariableDropdownElement(_30038, _30990, null, _30998, _30915, _30923, null, null, null);
                _31005 = new PropertyExpression(_30838, _31007);
                _31002 = new VariableDropdownElement(_30042, _30990, null, _31005, _30915, _30923, null, null, null);
                _31015 = new ValueExpression(null, typeof(AllowedMeasurementScales));
                _31012 = new FieldExpression(_31015, _30985);
            }

            /// <summary>
            /// Closes the matched layout and nests the paired and matched layouts under one outer
            /// layout. For example, with the model type at Matched, _30952 is true, _30960 is false
            /// and _30990 is true.
            /// </summary>
            internal void Part94()
            {
                _31009 = new VariableDropdownElement(_30046, _30890, null, _30975, _31012, _30923, null, null, null);
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder = this;
                VerticalLayoutElement verticalLayoutElement = new VerticalLayoutElement(_30036, _30990, null, _30835);
                ((LayoutElement)verticalLayoutElement)._ChildElements = new Element[]
                {
                    _30995,
                    _31002,
                    _31009
                };
                comparePairsAnalysisControllerUIBuilder._30987 = verticalLayoutElement;
                ComparePairsAnalysisControllerUIBuilder comparePairsAnalysisControllerUIBuilder2 = this;
                // The outer layout uses the NotEqual-Unpaired comparison, while each of its two
                // children carries its own Equal comparison.
                VerticalLayoutElement verticalLayoutElement2 = new VerticalLayoutElement(_30024, _30952, null, _30835);
                ((LayoutElement)verticalLayoutElement2)._ChildElements = new Element[]
                {
                    _30957,
                    _30987
                };
                comparePairsAnalysisControllerUIBuilder2._30949 = verticalLayoutElement2;
                // Like every other property expression in this file, these two hang directly from
                // the controller expression _30838.
                _31022 = new PropertyExpression(_30838, _31024);
                _31027 = new PropertyExpression(_30838, _31029);
            }
        }
    }
}
