#pragma warning disable 1591

namespace IxmeRa.ExcelAddin.Initialisation
{
    using System;
    using System.Reflection;
    using System.Diagnostics.CodeAnalysis;

    using IxmeRa;
    using static IxmeRa.ExcelAddin.Addin;
    using IxmeRa.Stdlib;
    using IxmeRa.Core;
    using IxmeRa.UI.Windows;
    using IxmeRa.UI.Windows.Layouts;
    using IxmeRa.UI.Windows.Elements;
    using IxmeRa.UI.Windows.Panels;

    using IxmeRa.Analyses.ProcessControl;

    /// <summary>
    /// Initialiser for IxmeRa modules
    /// </summary>
    public partial class Initialisation : IInitialisation
    {
        #region Initialiser for ProcessControlAnalysisController
        private sealed partial class ProcessControlAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Builds the vertical layout held in _62924 and starts the checkbox group that Part252
            /// later collects. The layout's three children must already be set, because a field
            /// that is still unassigned goes into the array as null and nothing here checks for it.
            /// </summary>
            internal void Part244()
            {
                // _46 is only another reference to this, so storing x244 through it is the same as
                // setting _62924 directly.
                var _46 = this;
                VerticalLayoutElement x244 = new VerticalLayoutElement(_61102, null, null, _62815);
                // Children are given as an array after construction rather than through the
                // constructor, and the order of the array is the order in which they are stored.
                x244._ChildElements = new Element[] { _62926, _62928, _62985 };
                _46._62924 = x244;
                _63042 = new SeparatorElement(_61148, null);
                // The PropertyExpression is built before the CheckBoxElement because the checkbox
                // takes it as its last argument. The same _62818 is the first argument of every
                // PropertyExpression in this file.
                _63049 = new PropertyExpression(_62818, _63051);
                _63046 = new CheckBoxElement(_61152, null, null, null, _63049);
                // _63056 is created here but first used in Part245 at the checkbox _63053. If
                // Part245 ran before this method, that checkbox would receive null or a stale
                // value.
                _63056 = new PropertyExpression(_62818, _63058);
            }

            /// <summary>
            /// Adds a second and third checkbox, each followed by a separator. _63053, _63060,
            /// _63062 and _63069 all reappear as children of the layout built in Part252.
            /// </summary>
            internal void Part245()
            {
                _63053 = new CheckBoxElement(_61156, null, null, null, _63056);
                _63060 = new SeparatorElement(_61160, null);
                _63065 = new PropertyExpression(_62818, _63067);
                _63062 = new CheckBoxElement(_61162, null, null, null, _63065);
                _63069 = new SeparatorElement(_61166, null);
            }

            /// <summary>
            /// Builds the visibility condition _63099, which is _63102 OR (_62829 equals the NP
            /// chart type). That condition is used by the numeric editor here and by the second
            /// grid column in Part251.
            /// </summary>
            internal void Part248()
            {
                // Wraps the enum constant NP in a ValueExpression so that it can be an operand of
                // a BinaryOperatorExpression. The null first argument is also used for the C and U
                // values in Part249.
                _63111 = new ValueExpression(null, Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.NP);
                _63108 = new BinaryOperatorExpression(_62815, Expression.Operators.Equal, _62829, _63111);
                // _63102 must already be assigned before this line, because it is read here and
                // not built in this method.
                _63099 = new BinaryOperatorExpression(_62815, Expression.Operators.Or, _63102, _63108);
                _63114 = new PropertyExpression(_62818, _63116);
                // The editor gets _63099 as its second argument and _63114 as its fourth, so it is
                // both conditioned on the chart type and bound to a property expression.
                _63096 = new EditNumericElement(_61180, _63099, null, _63114, null);
            }

            /// <summary>
            /// Builds _63121 = (_62829 equals C) OR (_62829 equals U). For example, if _62829
            /// yields U, the first test is false, the second is true and the OR is true. If it
            /// yields NP, both tests are false, so the third grid column in Part251 gets a false
            /// condition.
            /// </summary>
            internal void Part249()
            {
                _63127 = new ValueExpression(null, Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.C);
                _63124 = new BinaryOperatorExpression(_62815, Expression.Operators.Equal, _62829, _63127);
                _63133 = new ValueExpression(null, Analyses.ProcessControl.Tasks.Categorical.AttributeControlChartTask.ShewhartPlotTask.Types.U);
                _63130 = new BinaryOperatorExpression(_62815, Expression.Operators.Equal, _62829, _63133);
                _63121 = new BinaryOperatorExpression(_62815, Expression.Operators.Or, _63124, _63130);
            }

            /// <summary>
            /// Assembles a three-column grid into _63135 and requires both conditions from Part248
            /// and Part249. The first column has a null condition, the second uses _63099 (NP case)
            /// and the third uses _63121 (C or U case).
            /// </summary>
            internal void Part251()
            {
                _63147 = new PropertyExpression(_62818, _63149);
                _63151 = new GridElement.ColumnDefinition(_61190, null, null);
                _63153 = new GridElement.ColumnDefinition(_61192, _63099, null);
                _63155 = new GridElement.ColumnDefinition(_61194, _63121, null);
                var _50 = this;
                // The grid takes _63138 as its second argument and the property expression _63147
                // as its fourth, and passes null for its remaining six arguments.
                GridElement x251 = new GridElement(_61188, _63138, null, _63147, null, null, null, null, null, null);
                // Columns are attached after construction in a fixed order: unconditional first,
                // then NP, then C or U.
                x251.Columns = new GridElement.ColumnDefinition[] { _63151, _63153, _63155 };
                _50._63135 = x251;
            }

            /// <summary>
            /// Final assembly step. It nests the checkbox layout into the collapsible panel, then
            /// places that panel into the UIContainer, so it must run after every Part method that
            /// sets the fields it reads.
            /// </summary>
            internal void Part252()
            {
                var _48 = this;
                VerticalLayoutElement x252 = new VerticalLayoutElement(_61150, null, null, _62815);
                // These eight children include the grid from Part251 and _63071 and _63085, which
                // this method does not set. Their order is the order given to the layout.
                x252._ChildElements = new Element[] { _63046, _63053, _63060, _63062, _63069, _63071, _63085, _63135 };
                _48._63044 = x252;
                var _49 = this;
                CollapsiblePanelElement x253 = new CollapsiblePanelElement(_61004, null, null, _62815);
                // _63044 has just been assigned, so the panel gets the finished layout and not
                // null. The panel also takes _62924 from Part244 and _63042 from the same method.
                x253._ChildElements = new Element[] { _62824, _62835, _62879, _62922, _62924, _63042, _63044 };
                _49._62812 = x253;
                // The container receives eight collapsible panels. _62812 is the last one and was
                // set on the line above, so moving this line earlier would store null in that
                // position.
                _60000 = new UIContainer(_60002, _61196, new CollapsiblePanelElement[] { _61484, _61911, _62092, _62239, _62349, _62452, _62721, _62812 }, _61199);
            }

            /// <summary>
            /// The C# runtime runs a static constructor once, before the first instance is created
            /// or a static member is used. Every static lookup field is therefore meant to be set
            /// before any Part method can run.
            /// </summary>
            static ProcessControlAnalysisControllerUIBuilder()
            {
                InitialiseStatics();
            }

            /// <summary>
            /// Looks up the ModelName property and three Select methods on the controller by name.
            /// Each GetMethod call passes null as its third argument, as do all other method
            /// lookups in this file.
            /// </summary>
            private static void InitialiseStatics_0_0()
            {
                _61214 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "ModelName");
                _61234 = Reflection.GetMethod(typeof(ProcessControlAnalysisController), "SelectY", null);
                _61245 = Reflection.GetMethod(typeof(ProcessControlAnalysisController), "SelectYbySubgroup", null);
                _61265 = Reflection.GetMethod(typeof(ProcessControlAnalysisController), "SelectYwithSampleSize", null);
                _61280 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "ShowPhase");
            }

            /// <summary>
            /// All five lookups here are on the controller itself except YMeasurementScale. That
            /// member is looked up on the nested Analysis type, so its field is bound to a
            /// different declaring type than its neighbours.
            /// </summary>
            private static void InitialiseStatics_0_1()
            {
                _61290 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "ModelType");
                _61300 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "Y");
                _61308 = Reflection.GetProperty(typeof(ProcessControlAnalysisController.Analysis), "YMeasurementScale");
                _61313 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "Variables");
                _61320 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "Id");
            }

            /// <summary>
            /// Any and Categorical are looked up with GetField, not GetProperty, because they are
            /// fields of AllowedMeasurementScales. Absolute follows the same pattern in the next
            /// method.
            /// </summary>
            private static void InitialiseStatics_0_2()
            {
                _61328 = Reflection.GetField(typeof(AllowedMeasurementScales), "Any");
                _61345 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "SampleSize");
                _61364 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "ConstantSize");
                _61388 = Reflection.GetField(typeof(AllowedMeasurementScales), "Categorical");
                _61423 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "VariableSize");
            }

            /// <summary>
            /// The first lookup is a field of AllowedMeasurementScales, and the remaining four are
            /// controller properties for the phase, style and label settings.
            /// </summary>
            private static void InitialiseStatics_0_3()
            {
                _61431 = Reflection.GetField(typeof(AllowedMeasurementScales), "Absolute");
                _61446 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "Phase");
                _61459 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "ShowStyleBy");
                _61464 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "StyleBy");
                _61477 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "ShowLabelBy");
            }

            /// <summary>
            /// From here the lookups move from the controller to the task types. They go from
            /// ProcessVariableAnalysis.Control to VariableControlChartTask.ShewhartPlot, and then
            /// to members of the ShewhartTask type.
            /// </summary>
            private static void InitialiseStatics_0_4()
            {
                _61482 = Reflection.GetProperty(typeof(ProcessControlAnalysisController), "LabelBy");
                _61492 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.ProcessVariableAnalysis), "Control");
                _61494 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "ShewhartPlot");
                _61503 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "Type");
                _61545 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "Span");
            }

            /// <summary>
            /// Five more ShewhartTask properties, each resolved by its exact name string. If a
            /// property is renamed, the string must be changed to match.
            /// </summary>
            private static void InitialiseStatics_0_5()
            {
                _61561 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "MMR");
                _61572 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "ControlLimitSpecification");
                _61585 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "K");
                _61598 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "Alpha");
                _61629 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "ShowStandardizedPlot");
            }

            private static void InitialiseStatics_0_6()
            {
                _61640 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "Style");
                _61647 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "Label");
                _61654 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "ShowLabels");
                _61665 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "VaryColorSymbol");
                _61672 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "ShowZones");
            }

            /// <summary>
            /// Mixes property lookups with the first method lookup, LoadWECORules. Methods are
            /// resolved with GetMethod rather than GetProperty.
            /// </summary>
            private static void InitialiseStatics_0_7()
            {
                _61688 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "IsSubgroupChart");
                _61698 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "ShowObservations");
                _61705 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "IndividualObservationsStyle");
                _61720 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "ApplyRules");
                _61735 = Reflection.GetMethod(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "LoadWECORules", null);
            }

            /// <summary>
            /// Three of the rule loaders are methods, while RulesType and Rules are properties of
            /// the same ShewhartTask type.
            /// </summary>
            private static void InitialiseStatics_0_8()
            {
                _61746 = Reflection.GetMethod(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "LoadNelsonRules", null);
                _61757 = Reflection.GetMethod(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "LoadMontgomeryRules", null);
                _61768 = Reflection.GetMethod(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "LoadCustomRules", null);
                _61782 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "RulesType");
                _61790 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "Rules");
            }

            /// <summary>
            /// ResetAfterSignal is also looked up on MovingAverageTask and CUSUMPlotTask later on.
            /// Each lookup has its own field because each is bound to a different declaring type.
            /// The last four names here are on VariableControlChartTask itself.
            /// </summary>
            private static void InitialiseStatics_0_9()
            {
                _61825 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.ShewhartTask), "ResetAfterSignal");
                _61836 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "ShowProcessParameters");
                _61843 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "ShowProcessControlStatistics");
                _61852 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "KnownProcessParameters");
                _61864 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "ProcessParameterType");
            }

            /// <summary>
            /// Looks up the remaining process-parameter properties and MAPlot on
            /// VariableControlChartTask, then moves to the nested MovingAverageTask type with its
            /// Type property.
            /// </summary>
            private static void InitialiseStatics_0_10()
            {
                _61883 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "ProcessParameter1");
                _61890 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "ProcessParameter2");
                _61903 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "ProcessParameterList");
                _61916 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "MAPlot");
                _61925 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "Type");
            }

            /// <summary>
            /// The short names a and f are passed exactly as written, so they must match the
            /// property names on MovingAverageTask character for character.
            /// </summary>
            private static void InitialiseStatics_0_11()
            {
                _61942 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "Span");
                _61968 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "Lambda");
                _61975 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "Headstart");
                _61984 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "a");
                _61991 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "f");
            }

            /// <summary>
            /// Continues with MovingAverageTask. L is also looked up by its literal name, and the
            /// last three lookups repeat the ResetAfterSignal, Style and Label pattern seen for
            /// ShewhartTask.
            /// </summary>
            private static void InitialiseStatics_0_12()
            {
                _62000 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "L");
                _62007 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "ResetAfterSignal");
                _62016 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "Style");
                _62023 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "Label");
                _62030 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "ShowLabels");
            }

            /// <summary>
            /// Ends the MovingAverageTask group with VaryColorSymbol. It then switches to
            /// VariableControlChartTask.CUSUMPlot and the CUSUMPlotTask members Type, K and H.
            /// </summary>
            private static void InitialiseStatics_0_13()
            {
                _62041 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.MovingAverageTask), "VaryColorSymbol");
                _62097 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask), "CUSUMPlot");
                _62106 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "Type");
                _62117 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "K");
                _62126 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "H");
            }

            /// <summary>
            /// HeadstartH is a separate lookup from Headstart on the same CUSUMPlotTask type.
            /// </summary>
            private static void InitialiseStatics_0_14()
            {
                _62133 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "Headstart");
                _62140 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "HeadstartH");
                _62147 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "ShowStandardizedPlot");
                _62154 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "ResetAfterSignal");
                _62163 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "Style");
            }

            /// <summary>
            /// After the last CUSUMPlotTask lookups, this turns to
            /// ProcessVariableAnalysis.Capability and the LSL property of CapabilityTask.
            /// </summary>
            private static void InitialiseStatics_0_15()
            {
                _62170 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "Label");
                _62177 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "ShowLabels");
                _62188 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.VariableControlChartTask.CUSUMPlotTask), "VaryColorSymbol");
                _62244 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.ProcessVariableAnalysis), "Capability");
                _62255 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "LSL");
            }

            /// <summary>
            /// All five lookups are CapabilityTask properties, covering the specification limits,
            /// the sigma estimator and the display options.
            /// </summary>
            private static void InitialiseStatics_0_16()
            {
                _62262 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "USL");
                _62269 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "Target");
                _62286 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "SigmaEstimator");
                _62301 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "ShowCapabilityIndices");
                _62310 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "CapabilityConfidenceLevel");
            }

            /// <summary>
            /// IsSpecified is looked up on ConfidenceLevel in Core.Statistics.Inference, not on a
            /// task type. The other four lookups return to CapabilityTask.
            /// </summary>
            private static void InitialiseStatics_0_17()
            {
                _62317 = Reflection.GetProperty(typeof(IxmeRa.Core.Statistics.Inference.ConfidenceLevel), "IsSpecified");
                _62322 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "CapabilityConfidenceBounds");
                _62329 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "ShowZBenchmark");
                _62336 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "ShowNonconformingUnits");
                _62347 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.CapabilityTask), "ShowDetail");
            }

            /// <summary>
            /// Transform appears twice, first on ProcessVariableAnalysis and then on TransformTask.
            /// The two lookups go into separate fields because the declaring types differ.
            /// </summary>
            private static void InitialiseStatics_0_18()
            {
                _62354 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.ProcessVariableAnalysis), "Transform");
                _62361 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.TransformTask), "Transform");
                _62376 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.TransformTask), "Base");
                _62402 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.TransformTask), "Shift");
                _62409 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.TransformTask), "Lambda");
            }

            /// <summary>
            /// Mixes TransformTask property lookups with the EstimateTransformParameters method
            /// lookup. It ends with ProcessVariableAnalysis.Distribution and
            /// DistributionTask.ShowMoments.
            /// </summary>
            private static void InitialiseStatics_0_19()
            {
                _62418 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.TransformTask), "Gamma");
                _62431 = Reflection.GetMethod(typeof(Analyses.ProcessControl.Tasks.Quantitative.TransformTask), "EstimateTransformParameters", null);
                _62448 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.TransformTask), "Kappa");
                _62457 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.ProcessVariableAnalysis), "Distribution");
                _62466 = Reflection.GetProperty(typeof(Analyses.ProcessControl.Tasks.Quantitative.DistributionTask), "ShowMoments");
            }
        }
        #endregion
    }
}

#pragma warning restore 1591
