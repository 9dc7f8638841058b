/*
 * Builds a window for a method comparison analysis as a tree of bound UI elements, and caches the
 * reflected controller and task members that those bindings use. A static constructor runs the
 * static setup. Eleven helpers each look up five properties, methods or fields by name and store
 * them in static fields. The instance parts create property expressions that chain from root
 * expressions such as _82597, _82600 and _82713, and attach them to check boxes, dropdowns and
 * numeric editors. Those controls are nested into vertical and horizontal layouts and collapsible
 * panels, and six panels end up in one container. Each part reads fields written somewhere else,
 * so the order in which the parts run matters.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa;
    using IxmeRa.Analyses.Common;
    using IxmeRa.Analyses.MethodComparison;
    using IxmeRa.Analyses.MethodComparison.Tasks;
    using IxmeRa.Analyses.MethodComparison.Tasks.Qualitative;
    using IxmeRa.Analyses.MethodComparison.Tasks.Quantitative;
    using IxmeRa.Core;
    using IxmeRa.ExcelAddin;
    using IxmeRa.Services;
    using IxmeRa.Stdlib;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Layouts;
    using IxmeRa.UI.Windows.Panels;
    using IxmeRa.UI.Windows.XML.Elements;
    using System;
    
    
    public partial class Initialisation : Addin.IInitialisation
    {
        
        private sealed partial class MethodComparisonAnalysisControllerUIBuilder
        {
            
            /// <summary>
            /// The runtime runs this once, before the first instance is created or any static
            /// member is used, so the fields filled by the static setup are set before instance
            /// code can read them.
            /// </summary>
            static MethodComparisonAnalysisControllerUIBuilder()
            {
                // If this setup throws, the runtime wraps the error in
                // TypeInitializationException, and every later use of this builder type fails for
                // the rest of the process.
                Initialisation.MethodComparisonAnalysisControllerUIBuilder.InitialiseStatics();
            }
            
            /// <summary>
            /// Caches three controller properties and two controller methods, SelectY0Y1 and
            /// SelectYSubjectMethod. Because members are found by string, renaming one of them
            /// still compiles, and the mismatch only shows up when this lookup runs.
            /// </summary>
            private static void InitialiseStatics_0_0()
            {
                _81060 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "CanChangeVariables");
                _81067 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ModelName");
                _81078 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "SelectY0Y1", null);
                _81089 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "SelectYSubjectMethod", null);
                _81104 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ShowFrequencyApplies");
            }
            
            /// <summary>
            /// Four of these lookups target the controller itself. YMeasurementScale is looked up
            /// on the nested Analysis type, so moving that property to another type also requires
            /// changing this type argument.
            /// </summary>
            private static void InitialiseStatics_0_1()
            {
                _81109 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ShowFrequency");
                _81129 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ShowMeasuringInterval");
                _81139 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ModelType");
                _81149 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "Y");
                _81157 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController.Analysis), "YMeasurementScale");
            }
            
            /// <summary>
            /// The five strings here must match the controller's declared property names exactly,
            /// or the stored fields will not refer to the intended members.
            /// </summary>
            private static void InitialiseStatics_0_2()
            {
                _81162 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "Variables");
                _81169 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "Subject");
                _81176 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "Method");
                _81191 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "Y0");
                _81198 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "Y1");
            }
            
            /// <summary>
            /// Absolute is fetched with GetField from AllowedMeasurementScales, so it must stay a
            /// field there. The other four lookups are controller properties.
            /// </summary>
            private static void InitialiseStatics_0_3()
            {
                _81207 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "Frequency");
                _81215 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Absolute");
                _81222 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "HasReplicates");
                _81227 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ReplicateMethod");
                _81242 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ShowStyleBy");
            }
            
            /// <summary>
            /// Categorical is a field lookup on AllowedMeasurementScales, like Absolute in the
            /// previous helper. The remaining four are controller property lookups.
            /// </summary>
            private static void InitialiseStatics_0_4()
            {
                _81247 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "StyleBy");
                _81255 = IxmeRa.Stdlib.Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Categorical");
                _81264 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ShowRestrictToGroup");
                _81271 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "RestrictToGroup");
                _81276 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "StyleByDimension");
            }
            
            /// <summary>
            /// _Analyses is looked up with its leading underscore as part of the name. The two
            /// partition methods are located by signature as well as by name.
            /// </summary>
            private static void InitialiseStatics_0_5()
            {
                _81283 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ShowLabelBy");
                _81288 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "LabelBy");
                _81299 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "_Analyses");
                // The explicit parameter list of one QuantitativeAnalysis picks the AddPartition
                // overload with that signature, so a change to its parameter types requires a
                // matching change to this array.
                _81304 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "AddPartition", new System.Type[] {
                            typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis)});
                _81309 = IxmeRa.Stdlib.Reflection.GetMethod(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "RemovePartition", new System.Type[] {
                            typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis)});
            }
            
            private static void InitialiseStatics_0_6()
            {
                // ActiveAnalysis is read from Addin, not from the controller. The last two lookups
                // in this helper move down to the quantitative task and its descriptives task.
                _81314 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.ExcelAddin.Addin), "ActiveAnalysis");
                _81333 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "FilterOn");
                _81344 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.MethodComparisonAnalysisController), "ShowDataOutsideInterval");
                _81351 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "Descriptives");
                _81360 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask), "ShowCorrelation");
            }
            
            /// <summary>
            /// Each lookup names the type that declares the property. A property moved from
            /// ScatterPlotTask to its outer DescriptivesTask would therefore need its type argument
            /// changed.
            /// </summary>
            private static void InitialiseStatics_0_7()
            {
                _81369 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask), "ScatterPlot");
                _81380 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask), "ShowIdentity");
                _81387 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask), "ShowAllowableDifference");
                _81403 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "Goals");
                // Type and the two goal properties in the next helper come from the shared
                // analyses types GoalSpecification and CombinedGoal, not from the method
                // comparison tasks.
                _81405 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.GoalSpecification), "Type");
            }
            
            /// <summary>
            /// Alongside the goal lookups, YonXFit is taken from QuantitativeAnalysis and
            /// AllowableDifferenceAround from the nested ScatterPlotTask.
            /// </summary>
            private static void InitialiseStatics_0_8()
            {
                _81413 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.GoalSpecification), "Goal");
                _81420 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.CombinedGoal), "Absolute");
                _81427 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.CombinedGoal), "Relative");
                _81440 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.QuantitativeAnalysis), "YonXFit");
                _81450 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask), "AllowableDifferenceAround");
            }
            
            /// <summary>
            /// Four scatter plot properties are cached here, along with DifferencePlot from
            /// DescriptivesTask. DifferencePlot heads the chain that the next helper continues.
            /// </summary>
            private static void InitialiseStatics_0_9()
            {
                _81459 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask), "Label");
                _81466 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask), "ShowLabels");
                _81486 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask), "ShowFit");
                _81497 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.ScatterPlotTask), "Extrapolate");
                _81506 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask), "DifferencePlot");
            }
            
            /// <summary>
            /// All five lookups target the nested DifferencePlotTask. ShowAllowableDifference is
            /// also cached on ScatterPlotTask, and the two fields are separate because the
            /// declaring types differ.
            /// </summary>
            private static void InitialiseStatics_0_10()
            {
                _81515 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask), "YAxis");
                _81522 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask), "ScaleYAxisMinMaxSame");
                _81529 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask), "XAxis");
                _81536 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask), "ScaleXAxisLogarithmic");
                _81545 = IxmeRa.Stdlib.Reflection.GetProperty(typeof(IxmeRa.Analyses.MethodComparison.Tasks.Quantitative.DescriptivesTask.DifferencePlotTask), "ShowAllowableDifference");
            }
            
            /// <summary>
            /// Completes a check box bound through a property of _82597, places it beside _82617 in
            /// a horizontal row, wraps that row in a vertical group, and creates a separator. The
            /// group receives _82607 as its second argument, while the row receives null there.
            /// </summary>
            internal void Part208()
            {
                // The expression is created before the check box because the check box takes it as
                // its binding argument. Swapping these two lines would pass a field that is still
                // null.
                _82627 = new IxmeRa.Stdlib.PropertyExpression(_82597, _82629);
                _82624 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_80912, null, null, null, _82627);
                Initialisation.MethodComparisonAnalysisControllerUIBuilder rowOwner;
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement row;
                rowOwner = this;
                row = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_80906, null, null, _82597);
#line 1
                row._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82617,
                        _82624};
#line default
                // The row is stored in _82615 only after its child list is set. The group below
                // lists _82615, so moving this assignment after the group's child array would
                // leave a null child in the group.
                rowOwner._82615 = row;
                Initialisation.MethodComparisonAnalysisControllerUIBuilder groupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement group;
                groupOwner = this;
                group = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_80904, _82607, null, _82597);
#line 1
                group._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82615};
#line default
                groupOwner._82613 = group;
                // The separator stored in _82631 sits between the group _82613 and the check box
                // _82633 when the first panel's children are listed in Part213.
                _82631 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_80916, null);
            }
            
            /// <summary>
            /// Builds a check box and the first bindings of the section below it. The check box's
            /// expression _82636 is reused in Part210 as the group's second argument, so both
            /// receive the same expression object.
            /// </summary>
            internal void Part209()
            {
                _82636 = new IxmeRa.Stdlib.PropertyExpression(_82597, _82638);
                _82633 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_80918, null, null, null, _82636);
                _82645 = new IxmeRa.Stdlib.PropertyExpression(_82597, _82647);
                // Dropdowns take their binding as the fourth argument, whereas check boxes take it
                // as the fifth.
                _82642 = new IxmeRa.UI.Windows.Elements.DropdownElement(_80924, null, null, _82645, null);
                // _82652 is created here, but its numeric editor is made in Part210, so this part
                // must run first.
                _82652 = new IxmeRa.Stdlib.PropertyExpression(_82597, _82654);
            }
            
            /// <summary>
            /// Builds a numeric editor and a dropdown, and puts them with _82642 in a vertical
            /// group whose second argument is the check box expression _82636.
            /// </summary>
            internal void Part210()
            {
                _82649 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_80934, null, null, _82652, null);
                // _81878 is applied to the numeric editor's own bound expression, so the
                // dropdown's second argument is derived from the edited value rather than from the
                // root _82597.
                _82659 = new IxmeRa.Stdlib.PropertyExpression(_82652, _81878);
                _82662 = new IxmeRa.Stdlib.PropertyExpression(_82597, _82664);
                _82656 = new IxmeRa.UI.Windows.Elements.DropdownElement(_80938, _82659, null, _82662, null);
                Initialisation.MethodComparisonAnalysisControllerUIBuilder groupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement group;
                groupOwner = this;
                group = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_80922, _82636, null, _82597);
#line 1
                group._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82642,
                        _82649,
                        _82656};
#line default
                // The group is stored in _82640, which becomes the sixth child of the panel
                // assembled in Part213.
                groupOwner._82640 = group;
            }
            
            /// <summary>
            /// Creates a separator and a check box, then starts the controls nested under that
            /// check box's expression.
            /// </summary>
            internal void Part211()
            {
                _82666 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_80950, null);
                _82673 = new IxmeRa.Stdlib.PropertyExpression(_82597, _82675);
                _82670 = new IxmeRa.UI.Windows.Elements.CheckBoxElement(_80954, null, null, null, _82673);
                // Rooting this binding at _82673 instead of _82597 makes the dropdown follow
                // whatever object the check box's property expression reaches.
                _82682 = new IxmeRa.Stdlib.PropertyExpression(_82673, _82684);
                _82679 = new IxmeRa.UI.Windows.Elements.DropdownElement(_80960, null, null, _82682, null);
            }
            
            /// <summary>
            /// Prepares every argument of the spin editor except the last one, which Part213
            /// creates. This part must therefore run before Part213.
            /// </summary>
            internal void Part212()
            {
                // Unlike the neighbouring bindings, this one starts at _82600 rather than at
                // _82597.
                _82692 = new IxmeRa.Stdlib.PropertyExpression(_82600, _82694);
                // Combines the check box expression with the _82600-based expression through the
                // PropertyPost operator. The result becomes the spin editor's second argument.
                _82689 = new IxmeRa.Stdlib.UnaryOperatorExpression(_82673, IxmeRa.Stdlib.Expression.Operators.PropertyPost, _82692);
                _82697 = new IxmeRa.Stdlib.PropertyExpression(_82673, _82699);
                // The constants 0 and 20 here, and 1 made in Part213, fill the spin editor's last
                // three arguments in that order.
                _82702 = new IxmeRa.Stdlib.ValueExpression(null, 0);
                _82705 = new IxmeRa.Stdlib.ValueExpression(null, 20);
            }
            
            /// <summary>
            /// Completes the spin editor and nests it with its dropdown in an inner group. That
            /// inner group is wrapped with its check box in an outer group, and the whole first
            /// section is gathered into the collapsible panel stored in _82594.
            /// </summary>
            internal void Part213()
            {
                _82708 = new IxmeRa.Stdlib.ValueExpression(null, 1);
                _82686 = new IxmeRa.UI.Windows.Elements.EditNumericSpinElement(_80970, _82689, null, _82697, _82702, _82705, _82708);
                Initialisation.MethodComparisonAnalysisControllerUIBuilder innerGroupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement innerGroup;
                innerGroupOwner = this;
                // The inner group takes _82673 as its fourth argument, while the outer group and
                // the panel take _82597. This matches the roots of the bindings each of them
                // contains.
                innerGroup = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_80958, null, null, _82673);
#line 1
                innerGroup._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82679,
                        _82686};
#line default
                innerGroupOwner._82677 = innerGroup;
                Initialisation.MethodComparisonAnalysisControllerUIBuilder outerGroupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement outerGroup;
                outerGroupOwner = this;
                outerGroup = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_80952, null, null, _82597);
#line 1
                outerGroup._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82670,
                        _82677};
#line default
                outerGroupOwner._82668 = outerGroup;
                Initialisation.MethodComparisonAnalysisControllerUIBuilder panelOwner;
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel;
                panelOwner = this;
                panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_80896, null, null, _82597);
#line 1
                // The panel keeps its eight children in this order. Each field must already hold
                // its element when this line runs; otherwise that slot of the array is null.
                panel._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82604,
                        _82611,
                        _82613,
                        _82631,
                        _82633,
                        _82640,
                        _82666,
                        _82668};
#line default
                panelOwner._82594 = panel;
            }
            
            /// <summary>
            /// Starts the second panel. It walks two properties down from _82600 to reach _82720,
            /// binds a dropdown to a property of _82720, and prepares the AbsoluteDifference
            /// estimator as a constant for the comparison in Part215.
            /// </summary>
            internal void Part214()
            {
                _82713 = new IxmeRa.Stdlib.PropertyExpression(_82600, _82715);
                _82720 = new IxmeRa.Stdlib.PropertyExpression(_82713, _82722);
                _82727 = new IxmeRa.Stdlib.PropertyExpression(_82720, _82729);
                _82724 = new IxmeRa.UI.Windows.Elements.DropdownElement(_80978, null, null, _82727, null);
                _82737 = new IxmeRa.Stdlib.ValueExpression(null, IxmeRa.Analyses.MethodComparison.Tasks.Qualitative.AgreementTask.Estimators.AbsoluteDifference);
            }
            
            internal void Part215()
            {
                // The comparison yields true when the dropdown's bound value, _82727, equals
                // AbsoluteDifference, and false for any other estimator. It is passed as the
                // group's second argument, tying the group with the second dropdown to that
                // choice.
                _82734 = new IxmeRa.Stdlib.BinaryOperatorExpression(_82720, IxmeRa.Stdlib.Expression.Operators.OpEquals, _82727, _82737);
                _82742 = new IxmeRa.Stdlib.PropertyExpression(_82720, _82744);
                _82739 = new IxmeRa.UI.Windows.Elements.DropdownElement(_80988, null, null, _82742, null);
                Initialisation.MethodComparisonAnalysisControllerUIBuilder groupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement group;
                groupOwner = this;
                group = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_80986, _82734, null, _82720);
#line 1
                group._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82739};
#line default
                groupOwner._82731 = group;
                // This separator is the third of the five children that Part218 puts under _82720.
                _82746 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_80994, null);
            }
            
            /// <summary>
            /// Binds a numeric editor to a property of _82720, and prepares the expressions that
            /// the dropdown in Part217 needs.
            /// </summary>
            internal void Part216()
            {
                _82753 = new IxmeRa.Stdlib.PropertyExpression(_82720, _82755);
                _82750 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_80998, null, null, _82753, null);
                // As in Part210, _81878 is applied to the numeric editor's own binding. The result
                // feeds both the dropdown's second argument and the group's second argument in
                // Part217.
                _82760 = new IxmeRa.Stdlib.PropertyExpression(_82753, _81878);
                _82763 = new IxmeRa.Stdlib.PropertyExpression(_82720, _82765);
                // _82768 becomes the dropdown's fifth argument. Only this dropdown and the one in
                // Part219 receive a non-null fifth argument.
                _82768 = new IxmeRa.Stdlib.PropertyExpression(_82720, _82770);
            }
            
            /// <summary>
            /// Places the numeric editor and its dropdown side by side in a row, then builds a
            /// dropdown inside a group whose second argument is the same _82760.
            /// </summary>
            internal void Part217()
            {
                _82757 = new IxmeRa.UI.Windows.Elements.DropdownElement(_81002, _82760, null, _82763, _82768);
                Initialisation.MethodComparisonAnalysisControllerUIBuilder rowOwner;
                IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement row;
                rowOwner = this;
                row = new IxmeRa.UI.Windows.Layouts.HorizontalLayoutElement(_80996, null, null, _82720);
#line 1
                row._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82750,
                        _82757};
#line default
                // The row must be stored in _82748 before Part218 lists it as a child.
                rowOwner._82748 = row;
                _82777 = new IxmeRa.Stdlib.PropertyExpression(_82720, _82779);
                _82774 = new IxmeRa.UI.Windows.Elements.DropdownElement(_81008, null, null, _82777, null);
                Initialisation.MethodComparisonAnalysisControllerUIBuilder groupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement group;
                groupOwner = this;
                // Reusing _82760 here gives the group and the dropdown above the same expression
                // object as their second argument.
                group = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_81006, _82760, null, _82720);
#line 1
                group._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82774};
#line default
                groupOwner._82772 = group;
            }
            
            /// <summary>
            /// Assembles the section under _82720 from the five children built in Part214 to
            /// Part217. It then starts the next section, whose root _82786 is, like _82720, a
            /// property of _82713.
            /// </summary>
            internal void Part218()
            {
                Initialisation.MethodComparisonAnalysisControllerUIBuilder groupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement group;
                groupOwner = this;
                group = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_80976, null, null, _82720);
#line 1
                group._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82724,
                        _82731,
                        _82746,
                        _82748,
                        _82772};
#line default
                groupOwner._82717 = group;
                _82781 = new IxmeRa.UI.Windows.Elements.SeparatorElement(_81022, null);
                _82786 = new IxmeRa.Stdlib.PropertyExpression(_82713, _82788);
                // This chain runs _82713, then _82786, then _82793, mirroring the _82713, _82720,
                // _82727 chain used by the first dropdown of this panel.
                _82793 = new IxmeRa.Stdlib.PropertyExpression(_82786, _82795);
                _82790 = new IxmeRa.UI.Windows.Elements.DropdownElement(_81026, null, null, _82793, null);
            }
            
            /// <summary>
            /// Binds a dropdown and a numeric editor to properties of _82786. The dropdown takes a
            /// fifth argument, _82805, from the same root.
            /// </summary>
            internal void Part219()
            {
                _82800 = new IxmeRa.Stdlib.PropertyExpression(_82786, _82802);
                _82805 = new IxmeRa.Stdlib.PropertyExpression(_82786, _82807);
                _82797 = new IxmeRa.UI.Windows.Elements.DropdownElement(_81030, null, null, _82800, _82805);
                _82814 = new IxmeRa.Stdlib.PropertyExpression(_82786, _82816);
                _82811 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_81036, null, null, _82814, null);
            }
            
            /// <summary>
            /// Adds a second numeric editor, groups the two editors, wraps that group with the two
            /// dropdowns, and gathers both sections into the panel stored in _82710.
            /// </summary>
            internal void Part220()
            {
                _82821 = new IxmeRa.Stdlib.PropertyExpression(_82786, _82823);
                _82818 = new IxmeRa.UI.Windows.Elements.EditNumericElement(_81040, null, null, _82821, null);
                Initialisation.MethodComparisonAnalysisControllerUIBuilder innerGroupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement innerGroup;
                innerGroupOwner = this;
                innerGroup = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_81034, null, null, _82786);
#line 1
                innerGroup._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82811,
                        _82818};
#line default
                innerGroupOwner._82809 = innerGroup;
                Initialisation.MethodComparisonAnalysisControllerUIBuilder outerGroupOwner;
                IxmeRa.UI.Windows.Layouts.VerticalLayoutElement outerGroup;
                outerGroupOwner = this;
                outerGroup = new IxmeRa.UI.Windows.Layouts.VerticalLayoutElement(_81024, null, null, _82786);
#line 1
                outerGroup._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82790,
                        _82797,
                        _82809};
#line default
                outerGroupOwner._82783 = outerGroup;
                Initialisation.MethodComparisonAnalysisControllerUIBuilder panelOwner;
                IxmeRa.UI.Windows.Panels.CollapsiblePanelElement panel;
                panelOwner = this;
                // The panel's fourth argument is _82713, the common parent of the two section
                // roots _82720 and _82786.
                panel = new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement(_80974, null, null, _82713);
#line 1
                panel._ChildElements = new IxmeRa.UI.Windows.Element[] {
                        _82717,
                        _82781,
                        _82783};
#line default
                panelOwner._82710 = panel;
            }
            
            /// <summary>
            /// Wraps six collapsible panels in one container in this order. _82594 and _82710 are
            /// filled in Part213 and Part220, so this must run after both; any panel field that is
            /// still null becomes a null entry in the array.
            /// </summary>
            internal void Part221()
            {
                _80000 = new IxmeRa.UI.Windows.UIContainer(_80002, _81044, new IxmeRa.UI.Windows.Panels.CollapsiblePanelElement[] {
                            _81346,
                            _81713,
                            _82187,
                            _82372,
                            _82594,
                            _82710}, _81047);
            }
        }
    }
}
