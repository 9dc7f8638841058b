/*
 * Builds, one small step at a time, the Comparisons section of the diagnostic performance analysis
 * UI, and then the runtime elements and expressions tied to the live analysis. Each PartNN method
 * creates a few definition, expression or element objects and stores each one in a field named
 * after its variable id. Later parts then wire those objects together by reading the fields. The
 * methods must therefore run in ascending order: for example, Part79 reads _100784 from Part78,
 * and Part81 reads _100814 from Part80. The definitions are nested layouts and controls whose
 * ValueBinding strings name the bound properties. The later objects are expressions over analysis
 * and its controller that supply menu actions and element conditions.
 */
using IxmeRa.Analyses;
using IxmeRa.Analyses.DiagnosticPerformance;
using IxmeRa.Analyses.DiagnosticPerformance.Tasks;
using IxmeRa.Core;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.XML;
using IxmeRa.UI.Windows.XML.Elements;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IxmeRa.ExcelAddin.Addin.IInitialisation
    {
        /// <summary>
        /// Contains UI elements and controls for the Diagnostic Performance Analysis controller.
        /// </summary> 
        private sealed partial class DiagnosticPerformanceAnalysisControllerUIBuilder
        {
            #region Methods
            #region Instance Methods
            /// <summary>
            /// Builds the equivalence row from _100786 and _100790, which must already be set, plus
            /// the two numeric controls for the next row. Those controls are placed into a layout
            /// only by Part79.
            /// </summary>
            internal void Part78 ()
            {
                // This row uses the same 140 left margin and 10 gap as the Se/Sp row built in
                // Part79, which sits below it in the same group.
                var c = new HorizontalLayoutDefinition ();
                    ((ElementDefinition) c).VariableId = 100784;
                    ((LayoutDefinition) c).Controls = new ElementDefinition [] { _100786, _100790 };
                    c.Gap = 10;
                    ((LayoutDefinition) c).LeftMargin = 140;
                    ((LayoutDefinition) c).ShowErrorsAfter = true;
                    ((LayoutDefinition) c).AnchorToBottom = false;
                _100784 = c;
                // The tooltip text is created and stored before the control that points to it
                // through SuperTip, so the field is set when that control is built.
                var c2 = new FormattedStringDefinition () { StringOnly = "Minimum important difference between two sensitivity values." };
                _100798 = c2;
                var c3 = new EditNumericDefinition ();
                    ((ElementDefinition) c3).VariableId = 100796;
                    // This value is entered as a plain decimal, unlike the significance level in
                    // Part79, which is entered as a percentage.
                    c3.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                    ((ControlDefinition) c3).Label = "Equivalent difference - Se";
                    ((ControlDefinition) c3).SuperTip = _100798;
                    ((ControlDefinition) c3).ValueBinding = "EpsilonValueSensitivity";
                _100796 = c3;
                var c4 = new FormattedStringDefinition () { StringOnly = "Minimum important difference between two specificity values." };
                _100802 = c4;
                var c5 = new EditNumericDefinition ();
                    ((ElementDefinition) c5).VariableId = 100800;
                    // This has the same setup as the sensitivity box but is bound to
                    // EpsilonValueSpecificity. Its short label "Sp" appears in the same row,
                    // directly after the Se control.
                    c5.NumberType = EditNumericDefinition.NumberTypes.Decimal;
                    ((ControlDefinition) c5).Label = "Sp";
                    ((ControlDefinition) c5).SuperTip = _100802;
                    ((ControlDefinition) c5).ValueBinding = "EpsilonValueSpecificity";
                _100800 = c5;
            }

            /// <summary>
            /// Completes the hypothesis test group. It puts the Se and Sp controls into the second
            /// row and adds the significance level box. It then nests the three rows into _100782,
            /// and nests that, together with _100754, _100766 and _100778 from earlier parts, into
            /// the outer layout.
            /// </summary>
            internal void Part79 ()
            {
                var c = new HorizontalLayoutDefinition ();
                    ((ElementDefinition) c).VariableId = 100794;
                    ((LayoutDefinition) c).Controls = new ElementDefinition [] { _100796, _100800 };
                    c.Gap = 10;
                    ((LayoutDefinition) c).LeftMargin = 140;
                    ((LayoutDefinition) c).ShowErrorsAfter = true;
                    ((LayoutDefinition) c).AnchorToBottom = false;
                _100794 = c;
                var c2 = new FormattedStringDefinition () { StringOnly = "Optional. Maximum probability of rejecting the null hypothesis when in fact it is true. Typical significance levels are 5% for statistically significant, and 1% for highly statistically significant. " };
                _100806 = c2;
                var c3 = new EditNumericDefinition ();
                    ((ElementDefinition) c3).VariableId = 100804;
                    // The value is entered as a percentage with a fixed width of 50. The tooltip
                    // marks the value as optional.
                    c3.NumberType = EditNumericDefinition.NumberTypes.Percentage;
                    ((ControlDefinition) c3).Label = "Significance level";
                    ((ControlDefinition) c3).SuperTip = _100806;
                    ((ControlDefinition) c3).Width = 50;
                    ((ControlDefinition) c3).ValueBinding = "SignificanceLevel";
                _100804 = c3;
                // Rows appear top to bottom in array order: the equivalence row, then the Se/Sp
                // row, then the significance level.
                var c4 = new VerticalLayoutDefinition ();
                    ((LayoutDefinition) c4).Controls = new ElementDefinition [] { _100784, _100794, _100804 };
                    ((ElementDefinition) c4).VariableId = 100782;
                    ((LayoutDefinition) c4).LeftMargin = 140;
                    ((LayoutDefinition) c4).ShowErrorsAfter = false;
                    ((LayoutDefinition) c4).AnchorToBottom = false;
                _100782 = c4;
                // Binding this layout to HypothesisTest ties the whole test block to that
                // property. The -1 left margin matches the Comparisons panel in Part80.
                var c5 = new VerticalLayoutDefinition ();
                    ((LayoutDefinition) c5).Controls = new ElementDefinition [] { _100754, _100766, _100778, _100782 };
                    ((ControlDefinition) c5).ValueBinding = "HypothesisTest";
                    ((ElementDefinition) c5).VariableId = 100752;
                    ((LayoutDefinition) c5).LeftMargin = -1;
                    ((LayoutDefinition) c5).ShowErrorsAfter = false;
                    ((LayoutDefinition) c5).AnchorToBottom = false;
                _100752 = c5;
            }

            /// <summary>
            /// Closes the definition tree, then starts the chain of runtime expressions.
            /// </summary>
            internal void Part80 ()
            {
                // The Comparisons panel gathers four sections. The last one is the hypothesis test
                // layout from Part79.
                var c = new CollapsiblePanelDefinition ();
                    c.Caption = "Comparisons";
                    ((LayoutDefinition) c).Controls = new ElementDefinition [] { _100698, _100746, _100748, _100752 };
                    ((ControlDefinition) c).ValueBinding = "Comparisons";
                    ((ElementDefinition) c).VariableId = 100696;
                    ((LayoutDefinition) c).LeftMargin = -1;
                    ((LayoutDefinition) c).ShowErrorsAfter = false;
                    ((LayoutDefinition) c).AnchorToBottom = false;
                _100696 = c;
                // The second task group holds two panels: the earlier _100576 and this Comparisons
                // panel.
                var c2 = new UIDefinition._Tasks ();
                    c2.CollapsiblePanels = new CollapsiblePanelDefinition [] { _100576, _100696 };
                _100574 = c2;
                // The root definition combines the fixed part _100004 with two task groups, in
                // order: _100120, then _100574.
                var c3 = new UIDefinition ();
                    c3.Fixed = _100004;
                    c3.Tasks = new UIDefinition._Tasks [] { _100120, _100574 };
                    ((XMLDefinitionWithModified) c3).LastModified = 0L;
                _100002 = c3;
                // This is the root of the expression chain: a value with no parent that holds app.
                // _100814 is the controller value built on top of it, and most of the property,
                // method and member expressions below start from _100814.
                var c4 = new ValueExpression (null, app);
                _100817 = c4;
                var c5 = new ValueExpression (_100817, analysis.Controller);
                _100814 = c5;
            }

            internal void Part81 ()
            {
                // _100811 wraps analysis under the controller value. Every
                // BinaryOperatorExpression in the later parts receives it as its first argument.
                var c = new ValueExpression (_100814, analysis);
                _100811 = c;
                var c2 = new PropertyExpression (_100814, _100826);
                _100824 = c2;
                var c3 = new FormattedStringDefinition () { StringOnly = "Analyze 1 test." };
                _100832 = c3;
                var c4 = new ButtonDefinition.ButtonMenuItemDefinition ();
                    c4.Label = "1 test";
                    c4.SuperTip = _100832;
                _100830 = c4;
                // The action for the "1 test" item is a method expression on the controller value.
                var c5 = new MethodExpression (_100814, _100837);
                _100835 = c5;
            }

            internal void Part82 ()
            {
                // The "1 test" item passes null in the third position. Each of the other four
                // analysis items gets one of the ROCAnalysis conditions there instead.
                var c = new ButtonElement.ButtonMenuItem (_100830, null, null, _100835);
                _100828 = c;
                var c2 = new FormattedStringDefinition () { StringOnly = "Analyze 2 or more tests applied to the same samples." };
                _100843 = c2;
                var c3 = new ButtonDefinition.ButtonMenuItemDefinition ();
                    c3.Label = "2 or more paired tests";
                    c3.SuperTip = _100843;
                _100841 = c3;
                // Reads the controller member named ROCAnalysis, typed as RocAnalysis. The
                // conditions that follow compare it with the null values _100852 and _100880.
                var c4 = new DynamicMemberExpression (_100814, "ROCAnalysis", typeof (RocAnalysis));
                _100849 = c4;
                var c5 = new ValueExpression (null, null);
                _100852 = c5;
            }

            internal void Part83 ()
            {
                // _100846 holds when ROCAnalysis is not null. It is passed to both "2 or more"
                // items, and Part90 also combines it into the Optimal-model condition.
                var c = new BinaryOperatorExpression (_100811, Expression.Operators.NotEqual, _100849, _100852);
                _100846 = c;
                var c2 = new MethodExpression (_100814, _100857);
                _100855 = c2;
                // Paired items share the method _100855, and independent items share _100866. Only
                // the condition differs between the two wordings, so the state of ROCAnalysis
                // decides which item of each pair gets a true condition.
                var c3 = new ButtonElement.ButtonMenuItem (_100841, null, _100846, _100855);
                _100839 = c3;
                var c4 = new FormattedStringDefinition () { StringOnly = "Analyze 2 or more tests applied to independent samples." };
                _100863 = c4;
                var c5 = new ButtonDefinition.ButtonMenuItemDefinition ();
                    c5.Label = "2 or more independent tests / groups";
                    c5.SuperTip = _100863;
                _100861 = c5;
            }

            internal void Part84 ()
            {
                var c = new MethodExpression (_100814, _100868);
                _100866 = c;
                var c2 = new ButtonElement.ButtonMenuItem (_100861, null, _100846, _100866);
                _100859 = c2;
                var c3 = new FormattedStringDefinition () { StringOnly = "Analyze 2 binary tests applied to the same samples." };
                _100874 = c3;
                var c4 = new ButtonDefinition.ButtonMenuItemDefinition ();
                    c4.Label = "2 paired tests";
                    c4.SuperTip = _100874;
                _100872 = c4;
                var c5 = new ValueExpression (null, null);
                _100880 = c5;
            }

            internal void Part85 ()
            {
                // This is the opposite test to _100846: ROCAnalysis equal to null. For example,
                // with no ROCAnalysis, the two "2 binary tests" items get a true condition and the
                // two "2 or more" items get a false one.
                var c = new BinaryOperatorExpression (_100811, Expression.Operators.Equal, _100849, _100880);
                _100877 = c;
                var c2 = new ButtonElement.ButtonMenuItem (_100872, null, _100877, _100855);
                _100870 = c2;
                var c3 = new FormattedStringDefinition () { StringOnly = "Analyze 2 binary tests applied to independent samples." };
                _100886 = c3;
                var c4 = new ButtonDefinition.ButtonMenuItemDefinition ();
                    c4.Label = "2 independent binary tests / groups";
                    c4.SuperTip = _100886;
                _100884 = c4;
                var c5 = new ButtonElement.ButtonMenuItem (_100884, null, _100877, _100866);
                _100882 = c5;
            }

            internal void Part86 ()
            {
                // A separator divides the five analysis actions from the Frequency check item that
                // follows.
                var c = new ButtonDefinition.SeparatorMenuItemDefinition ();
                _100890 = c;
                var c2 = new ButtonElement.SeparatorMenuItem (_100890, null, null);
                _100888 = c2;
                var c3 = new FormattedStringDefinition () { StringOnly = "Show frequency selector." };
                _100896 = c3;
                var c4 = new ButtonDefinition.CheckMenuItemDefinition ();
                    c4.Label = "Frequency";
                    c4.SuperTip = _100896;
                _100894 = c4;
                var c5 = new PropertyExpression (_100814, _100901);
                _100899 = c5;
            }

            internal void Part87 ()
            {
                var c = new PropertyExpression (_100814, _100906);
                _100904 = c;
                // This check item receives two controller properties, _100899 and _100904, in the
                // second and fourth positions.
                var c2 = new ButtonElement.CheckMenuItem (_100894, _100899, null, _100904);
                _100892 = c2;
                // Menu order follows the array: the five analysis items, then the separator, then
                // the Frequency check item.
                var c3 = new ButtonElement (_100008, null, null, null, null, _100824);
                    c3.MenuItems = new ButtonElement.MenuItem [] { _100828, _100839, _100859, _100870, _100882, _100888, _100892 };
                _100821 = c3;
                // The row holding the button is built with _100811 as its last argument, as are
                // the other horizontal rows in these parts.
                var c4 = new HorizontalLayoutElement (_100006, null, null, _100811);
                    c4._ChildElements = new Element [] { _100821 };
                _100819 = c4;
                var c5 = new PropertyExpression (_100814, _100915);
                _100913 = c5;
            }

            internal void Part88 ()
            {
                // Here the ValueExpression holds a Type rather than an instance, so _100918 reads
                // a field of AllowedMeasurementScales through the type itself.
                var c = new ValueExpression (null, typeof (AllowedMeasurementScales));
                _100921 = c;
                var c2 = new FieldExpression (_100921, _100923);
                _100918 = c2;
                var c3 = new PropertyExpression (_100814, _100928);
                _100926 = c3;
                // Takes _100913 in the fourth position and the measurement-scale field in the
                // fifth. _100926 is passed here and again to the variables list and the first
                // cut-off dropdown.
                var c4 = new VariableDropdownElement (_100012, null, null, _100913, _100918, _100926, null, null, null);
                _100910 = c4;
                var c5 = new ValueExpression (null, null);
                _100936 = c5;
            }

            internal void Part89 ()
            {
                // _100933 holds when _100913, the property given to dropdown _100910, is not null.
                // It is passed to the dropdown placed beside _100910 in the same row.
                var c = new BinaryOperatorExpression (_100811, Expression.Operators.NotEqual, _100913, _100936);
                _100933 = c;
                var c2 = new PropertyExpression (_100814, _100941);
                _100939 = c2;
                var c3 = new PropertyExpression (_100814, _100946);
                _100944 = c3;
                var c4 = new DropdownElement (_100016, null, _100933, _100939, _100944);
                _100930 = c4;
                var c5 = new HorizontalLayoutElement (_100010, null, null, _100811);
                    c5._ChildElements = new Element [] { _100910, _100930 };
                _100908 = c5;
            }

            /// <summary>
            /// Builds the model-type conditions. _100959 reads the controller's model type, and
            /// each condition compares it with one ModelTypes value.
            /// </summary>
            internal void Part90 ()
            {
                var c = new PropertyExpression (_100814, _100961);
                _100959 = c;
                var c2 = new ValueExpression (null, DiagnosticPerformanceAnalysisController.ModelTypes.Optimal);
                _100964 = c2;
                var c3 = new BinaryOperatorExpression (_100811, Expression.Operators.Equal, _100959, _100964);
                _100956 = c3;
                // _100953 requires an Optimal model and a non-null ROCAnalysis. For any other
                // model type it is false, whatever ROCAnalysis holds.
                var c4 = new BinaryOperatorExpression (_100811, Expression.Operators.And, _100956, _100846);
                _100953 = c4;
                var c5 = new PropertyExpression (_100814, _100969);
                _100967 = c5;
            }

            internal void Part91 ()
            {
                var c = new PropertyExpression (_100814, _100977);
                _100975 = c;
                var c2 = new PropertyExpression (_100975, _100979);
                _100972 = c2;
                // The variables list receives _100953 in second position, and also _100972 built
                // from the nested property _100975.
                var c3 = new VariablesListElement (_100022, _100953, null, _100967, _100972, _100926, null);
                _100950 = c3;
                var c4 = new ValueExpression (null, DiagnosticPerformanceAnalysisController.ModelTypes.Standard);
                _100993 = c4;
                var c5 = new BinaryOperatorExpression (_100811, Expression.Operators.Equal, _100959, _100993);
                _100990 = c5;
            }

            internal void Part92 ()
            {
                var c = new ValueExpression (null, DiagnosticPerformanceAnalysisController.ModelTypes.Symmetric);
                _100999 = c;
                var c2 = new BinaryOperatorExpression (_100811, Expression.Operators.Equal, _100959, _100999);
                _100996 = c2;
                // _100987 holds for the Standard or the Symmetric model.
                var c3 = new BinaryOperatorExpression (_100811, Expression.Operators.Or, _100990, _100996);
                _100987 = c3;
                var c4 = new DynamicMemberExpression (_100814, "QualitativeAnalysis", typeof (QualitativeAnalysis));
                _101008 = c4;
                var c5 = new ValueExpression (null, null);
                _101011 = c5;
            }

            internal void Part93 ()
            {
                // _101005 holds when the controller member QualitativeAnalysis is not null. It is
                // reused below as the condition of the Cut-off menu item and inside _101032.
                var c = new BinaryOperatorExpression (_100811, Expression.Operators.NotEqual, _101008, _101011);
                _101005 = c;
                var c2 = new BinaryOperatorExpression (_100811, Expression.Operators.And, _100956, _101005);
                _101002 = c2;
                // _100984 holds for a Standard or Symmetric model, or for an Optimal model that
                // has a QualitativeAnalysis. For example, Optimal with QualitativeAnalysis null
                // gives false or false, so false; Symmetric gives true whatever
                // QualitativeAnalysis holds.
                var c3 = new BinaryOperatorExpression (_100811, Expression.Operators.Or, _100987, _101002);
                _100984 = c3;
                var c4 = new PropertyExpression (_100814, _101018);
                _101016 = c4;
                // The option's Value is a path string under QualitativeAnalysis.
                var c5 = new VariableMenuOptionDefinition ();
                    c5.Label = "Cut-off";
                    c5.Value = "QualitativeAnalysis.YCutOffCriteria";
                _101022 = c5;
            }

            internal void Part94 ()
            {
                var c = new PropertyExpression (_101008, _101027);
                _101025 = c;
                // The Cut-off menu item uses _101005 as its condition and _101025, a property of
                // QualitativeAnalysis, as its last argument.
                var c2 = new VariableDropdownElement.VariableMenuItem (_101022, null, null, null, _101005, _101025);
                _101020 = c2;
                // This dropdown has a single extra menu item, Cut-off. It also receives _100972
                // and _100926, the same expressions given to the variables list.
                var c3 = new VariableDropdownElement (_100028, null, null, _101016, _100972, _100926, new VariableDropdownElement.VariableMenuItem [] { _101020 }, null, null);
                _101013 = c3;
                var c4 = new PropertyExpression (_101008, _101040);
                _101038 = c4;
                var c5 = new ValueExpression (null, null);
                _101043 = c5;
            }

            internal void Part95 ()
            {
                var c = new BinaryOperatorExpression (_100811, Expression.Operators.Equal, _101038, _101043);
                _101035 = c;
                // _101032 needs two things: QualitativeAnalysis is not null, and its member
                // _101040 is null.
                var c2 = new BinaryOperatorExpression (_100811, Expression.Operators.And, _101035, _101005);
                _101032 = c2;
                var c3 = new ValueExpression (null, null);
                _101049 = c3;
                // _101046 holds when _101016, the property given to dropdown _101013, is not null.
                var c4 = new BinaryOperatorExpression (_100811, Expression.Operators.NotEqual, _101016, _101049);
                _101046 = c4;
                var c5 = new PropertyExpression (_101008, _101054);
                _101052 = c5;
            }

            internal void Part96 ()
            {
                var c = new PropertyExpression (_101008, _101059);
                _101057 = c;
                // This dropdown receives two conditions: _101032 in second position and _101046 in
                // third.
                var c2 = new DropdownElement (_100032, _101032, _101046, _101052, _101057);
                _101029 = c2;
                var c3 = new ValueExpression (null, DiagnosticPerformanceAnalysisController.ModelTypes.Symmetric);
                _101070 = c3;
                var c4 = new BinaryOperatorExpression (_100811, Expression.Operators.NotEqual, _100959, _101070);
                _101067 = c4;
                var c5 = new ValueExpression (null, null);
                _101076 = c5;
            }

            internal void Part97 ()
            {
                var c = new BinaryOperatorExpression (_100811, Expression.Operators.NotEqual, _101038, _101076);
                _101073 = c;
                // _101064 requires a model that is not Symmetric and a non-null _101040 member.
                // For that member this is the reverse of _101032, which needs it null.
                var c2 = new BinaryOperatorExpression (_100811, Expression.Operators.And, _101067, _101073);
                _101064 = c2;
                var c3 = new PropertyExpression (_101038, _101081);
                _101079 = c3;
                // The same condition, _101064, is passed to this dropdown and to the edit box
                // built in Part98, so both receive the same value.
                var c4 = new DropdownElement (_100034, _101064, null, _101079, null);
                _101061 = c4;
                var c5 = new PropertyExpression (_101038, _101088);
                _101086 = c5;
            }

            internal void Part98 ()
            {
                // The edit box reads _101086, a property of the _101040 member, and shares
                // condition _101064 with dropdown _101061.
                var c = new EditNumericElement (_100046, _101064, null, _101086, null);
                _101083 = c;
                // The cut-off row gathers four elements in this order: the variable dropdown, the
                // two dropdowns, and the edit box. _100984 is passed in second position.
                var c2 = new HorizontalLayoutElement (_100026, _100984, null, _100811);
                    c2._ChildElements = new Element [] { _101013, _101029, _101061, _101083 };
                _100981 = c2;
                var c3 = new PropertyExpression (_100814, _101097);
                _101095 = c3;
                // _101100 reads from _100975 in the same way that _100972 does.
                var c4 = new PropertyExpression (_100975, _101102);
                _101100 = c4;
                // This is a second Cut-off option with the same label, pointing to
                // Y2CutOffCriteria instead of YCutOffCriteria.
                var c5 = new VariableMenuOptionDefinition ();
                    c5.Label = "Cut-off";
                    c5.Value = "QualitativeAnalysis.Y2CutOffCriteria";
                _101106 = c5;
            }
            #endregion
            #endregion
        }
    }
}
