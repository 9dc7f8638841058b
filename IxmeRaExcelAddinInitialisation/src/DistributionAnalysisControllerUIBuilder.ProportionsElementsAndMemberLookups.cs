/*
 * Builds part of an options form as a tree of UI elements and caches reflected members of the
 * analysis controller and its task types in static fields. Part195 through Part206 each create
 * property-path expressions, condition expressions, input controls and layouts, and store every
 * result in a builder field. Later parts read fields that earlier parts filled, so the parts must
 * run in numeric order; for example, Part200 nests layouts that Part197 and Part199 stored.
 * Layouts and panels get their children as arrays assigned after construction. Part206 ends the
 * chain by packing eight collapsible panels into a UIContainer held in _120000. A static
 * constructor calls InitialiseStatics, and the InitialiseStatics_0_* methods resolve properties,
 * fields and methods by name into static fields.
 */
using System;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Common;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.Analyses.Distribution.Tasks.Categorical;
using static IxmeRa.ExcelAddin.Addin;
using IxmeRa.Core;
using System.Reflection;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;


namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        private sealed partial class DistributionAnalysisControllerUIBuilder
        {
            /// <summary>
            /// Completes the vertical layout in _122448, which Part196 places last in its panel, so
            /// this must run before Part196. The second checkbox gets, where the first gets
            /// _122463, a condition that holds only while the value at _122458 equals the Pie plot
            /// style.
            /// </summary>
            internal void Part195()
            {
                _122460 = new CheckBoxElement(_120954, _122463, null, null, _122469);
                _122477 = new ValueExpression(null, FrequenciesTask.FrequencyPlotTask.Styles.Pie);
                // The first argument, _122444, is the same expression the enclosing vertical
                // layout below receives, so the condition and the layout share one root.
                _122474 = new BinaryOperatorExpression(_122444, Expression.Operators.EqualTo, _122458, _122477);
                _122471 = new CheckBoxElement(_120958, _122474, null, null, _122469);
                // _122450 and _122455 are only read here, so they must already hold elements when
                // this runs, or the array gets nulls.
                var layout = new VerticalLayoutElement(_120928, null, null, _122444);
                layout._ChildElements = new Element[]{_122450, _122455, _122460, _122471};
                _122448 = layout;
            }
            internal void Part196()
            {
                var panel = new CollapsiblePanelElement(_120804, null, null, _122285);
                // Twelve children, ending with the layout from Part195. The panel is kept in
                // _122282, which Part206 places seventh in the container.
                panel._ChildElements = new Element[]{_122292, _122310, _122357, _122359, _122370, _122372, _122381, _122383, _122395, _122434, _122436, _122448};
                _122282 = panel;
                // Starts a second property chain: _122482 is one member below _122288, and _122489
                // is one below that. Most bindings in the following parts hang off _122489, or off
                // _122560, which Part200 builds one member below _122482.
                _122482 = new PropertyExpression(_122288, _122484);
                _122489 = new PropertyExpression(_122482, _122491);
                _122498 = new PropertyExpression(_122489, _122500);
                _122495 = new DropdownElement(_120968, null, null, _122498, null);
            }
            internal void Part197()
            {
                _122505 = new PropertyExpression(_122489, _122507);
                _122510 = new PropertyExpression(_122489, _122512);
                // Unlike _122495, this dropdown also gets a second sibling expression, _122510, as
                // its last argument. Both of its expressions sit directly under _122489.
                _122502 = new DropdownElement(_120980, null, null, _122505, _122510);
                var layout = new HorizontalLayoutElement(_120966, null, null, _122489);
                layout._ChildElements = new Element[]{_122495, _122502};
                _122493 = layout;
                // Becomes the separator between the first and second horizontal rows in the layout
                // that Part200 assembles.
                _122514 = new SeparatorElement(_120984, null);
            }
            internal void Part198()
            {
                _122521 = new PropertyExpression(_122489, _122523);
                _122518 = new EditNumericElement(_120988, null, null, _122521, null);
                // _122528 goes one member below the numeric editor's own binding. Part199 passes
                // it as the extra argument of the next dropdown and of the vertical layout
                // _122540, so those two depend on the value this editor edits.
                _122528 = new PropertyExpression(_122521, _122058);
                _122531 = new PropertyExpression(_122489, _122533);
                _122536 = new PropertyExpression(_122489, _122538);
            }
            internal void Part199()
            {
                // Pairs with the numeric editor _122518 in the row below, and takes two sibling
                // expressions under _122489 like the dropdown in Part197.
                _122525 = new DropdownElement(_120992, _122528, null, _122531, _122536);
                var horizontalLayout = new HorizontalLayoutElement(_120986, null, null, _122489);
                horizontalLayout._ChildElements = new Element[]{_122518, _122525};
                _122516 = horizontalLayout;
                _122545 = new PropertyExpression(_122489, _122547);
                _122542 = new DropdownElement(_120998, null, null, _122545, null);
                // _122528 fills the slot that the other layouts in this section leave null, which
                // ties this single-child layout to the numeric editor's value.
                var verticalLayout = new VerticalLayoutElement(_120996, _122528, null, _122489);
                verticalLayout._ChildElements = new Element[]{_122542};
                _122540 = verticalLayout;
            }
            internal void Part200()
            {
                // Reads _122493, _122514, _122516 and _122540, so Part197 and Part199 must have
                // run first.
                var layout = new VerticalLayoutElement(_120964, null, null, _122489);
                layout._ChildElements = new Element[]{_122493, _122514, _122516, _122540};
                _122486 = layout;
                _122549 = new SeparatorElement(_121010, null);
                // The (Type)null cast makes the compiler pick the ValueExpression overload that
                // takes a Type. The result is a null constant, so _122554 holds only while the
                // value at _122489 is not null.
                _122557 = new ValueExpression(null, (Type)null);
                _122554 = new BinaryOperatorExpression(_122482, Expression.Operators.NotEqualTo, _122489, _122557);
                _122560 = new PropertyExpression(_122482, _122562);
            }
            internal void Part201()
            {
                // Gets _122554 where the checkboxes in Part195 got their conditions. Its last
                // argument, _122560, is the root that every remaining control in this section
                // binds under.
                _122551 = new CheckBoxElement(_121012, _122554, null, null, _122560);
                _122569 = new PropertyExpression(_122560, _122571);
                _122566 = new DropdownElement(_121016, null, null, _122569, null);
                _122576 = new PropertyExpression(_122560, _122578);
                _122581 = new PropertyExpression(_122560, _122583);
            }
            internal void Part202()
            {
                _122573 = new DropdownElement(_121036, null, null, _122576, _122581);
                _122588 = new PropertyExpression(_122560, _122590);
                _122595 = new PropertyExpression(_122560, _122597);
                // Both radio buttons bind the same expression _122595, each with its own
                // Conditions value, so together they choose between Equality and Equivalence.
                _122599 = new RadioButtonElement(_121042, null, null, _122595, ProportionsTask.HypothesisTestTask.Conditions.Equality);
                _122601 = new RadioButtonElement(_121046, null, null, _122595, ProportionsTask.HypothesisTestTask.Conditions.Equivalence);
            }
            internal void Part203()
            {
                var layout = new HorizontalLayoutElement(_121040, null, null, _122595);
                layout._ChildElements = new Element[]{_122599, _122601};
                _122592 = layout;
                _122606 = new PropertyExpression(_122560, _122608);
                _122610 = new GridElement.ColumnDefinition(_121052, null, null);
                // _122615 holds whenever _122595 is anything other than Equality. With Equivalence
                // selected it is true, and with Equality it is false. Part204 gives it only to the
                // middle grid column.
                _122618 = new ValueExpression(null, ProportionsTask.HypothesisTestTask.Conditions.Equality);
                _122615 = new BinaryOperatorExpression(_122560, Expression.Operators.NotEqualTo, _122595, _122618);
            }
            internal void Part204()
            {
                _122612 = new GridElement.ColumnDefinition(_121054, _122615, null);
                _122620 = new GridElement.ColumnDefinition(_121056, null, null);
                // The grid binds _122606 and leaves every other optional argument null. Its three
                // columns are assigned afterwards, and only the middle one carries a condition.
                var grid = new GridElement(_121050, null, null, _122606, null, null, null, null, null, null);
                grid.Columns = new GridElement.ColumnDefinition[]{_122610, _122612, _122620};
                _122603 = grid;
                _122627 = new PropertyExpression(_122560, _122629);
                _122624 = new EditNumericElement(_121062, null, null, _122627, null);
            }
            internal void Part205()
            {
                var layout = new VerticalLayoutElement(_121060, null, null, _122560);
                layout._ChildElements = new Element[]{_122624};
                _122622 = layout;
                // Reassigning the local does not touch _122622, which still refers to the first
                // layout. The new layout gets _122588 in its second slot and nests the radio row,
                // the grid and that first layout.
                layout = new VerticalLayoutElement(_121038, _122588, null, _122560);
                layout._ChildElements = new Element[]{_122592, _122603, _122622};
                _122585 = layout;
                _122634 = new PropertyExpression(_122560, _122636);
                _122641 = new PropertyExpression(_122560, _122643);
                _122638 = new EditNumericElement(_121068, null, null, _122641, null);
            }
            internal void Part206()
            {
                // Reuses _122627, the same binding as _122624 in Part204, so two numeric editors
                // in different layouts edit one value.
                _122645 = new EditNumericElement(_121072, null, null, _122627, null);
                var layout = new VerticalLayoutElement(_121066, _122634, null, _122560);
                layout._ChildElements = new Element[]{_122638, _122645};
                _122631 = layout;
                // Gathers the two dropdowns and the two conditional sub-layouts built since
                // Part201 under the _122560 root.
                layout = new VerticalLayoutElement(_121014, null, null, _122560);
                layout._ChildElements = new Element[]{_122566, _122573, _122585, _122631};
                _122564 = layout;
                // The outer panel is rooted at _122482, one level above _122489 and _122560, so
                // its children can bind below either.
                var panel = new CollapsiblePanelElement(_120962, null, null, _122482);
                panel._ChildElements = new Element[]{_122486, _122549, _122551, _122564};
                _122479 = panel;
                // Eight panels in this order; the last two come from Part196 and from the line
                // above. Every field in the array is read here, so each must already be assigned,
                // and this part must run last.
                _120000 = new UIContainer(_120002, _121076, new CollapsiblePanelElement[]{_121195, _121677, _121911, _121941, _122026, _122179, _122282, _122479}, _121079);
            }

            /// <summary>
            /// The runtime runs this once, before the first instance is created or a static member
            /// is used, so whatever InitialiseStatics assigns is ready before any Part method
            /// executes.
            /// </summary>
            static DistributionAnalysisControllerUIBuilder()
            {
                InitialiseStatics();
            }
            private static void InitialiseStatics_0_0()
            {
                // Member names are plain strings that the compiler does not check, so renaming a
                // property on the controller only shows up when these lookups run.
                _121094 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "ModelName");
                _121115 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "ShowFrequencyApplies");
                _121120 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "ShowFrequency");
                _121130 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "ModelType");
                _121140 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "Y");
            }
            private static void InitialiseStatics_0_1()
            {
                // YMeasurementScale is looked up on the nested Analysis type, not on the
                // controller itself like its neighbours.
                _121148 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController.Analysis), "YMeasurementScale");
                _121153 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "Variables");
                _121163 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "Frequency");
                // Absolute is read with GetField, as is Categorical in InitialiseStatics_0_2,
                // because both are fields of AllowedMeasurementScales, not properties.
                _121171 = Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Absolute");
                _121180 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "ShowStyleBy");
            }
            private static void InitialiseStatics_0_2()
            {
                _121185 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.DistributionAnalysisController), "StyleBy");
                _121193 = Reflection.GetField(typeof(IxmeRa.Core.AllowedMeasurementScales), "Categorical");
                // Descriptives comes from QuantitativeAnalysis. From here through
                // InitialiseStatics_0_8, the lookups read members of DescriptivesTask.
                _121203 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.QuantitativeAnalysis), "Descriptives");
                _121212 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMoments");
                _121225 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMedianQuartiles");
            }
            private static void InitialiseStatics_0_3()
            {
                _121230 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowQuantiles");
                // The (Type[])null cast selects the GetMethod overload that takes a parameter-type
                // array. CustomizeOptions, like SaveAsDefaults in InitialiseStatics_0_8, is a
                // method lookup among the property lookups.
                _121235 = Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "CustomizeOptions", (Type[])null);
                _121245 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowAdvancedOptions");
                _121252 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowSum");
                _121261 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMean");
            }
            private static void InitialiseStatics_0_4()
            {
                _121268 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMeanSE");
                _121277 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMeanCI");
                // The confidence-level value is resolved next to its Show flags, and
                // MedianConfidenceLevel follows the same pattern in InitialiseStatics_0_6.
                _121284 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "MeanConfidenceLevel");
                _121293 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowGeometricMean");
                _121300 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowHarmonicMean");
            }
            private static void InitialiseStatics_0_5()
            {
                _121309 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowVariance");
                _121316 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowSD");
                _121323 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowCV");
                _121332 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowSkewness");
                _121339 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowKurtosis");
            }
            private static void InitialiseStatics_0_6()
            {
                _121348 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMeanAD");
                _121364 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMedian");
                _121373 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMedianCI");
                _121380 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "MedianConfidenceLevel");
                _121389 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMinimum");
            }
            private static void InitialiseStatics_0_7()
            {
                _121396 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMaximum");
                _121403 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowRange");
                _121412 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowQ1");
                _121419 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowQ3");
                _121426 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowIQR");
            }
            private static void InitialiseStatics_0_8()
            {
                _121433 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMedianAD");
                _121444 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "ShowMode");
                // Quantiles is the only non-flag property among these DescriptivesTask lookups
                // apart from the two confidence levels.
                _121460 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "Quantiles");
                _121473 = Reflection.GetMethod(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "SaveAsDefaults", (Type[])null);
                _121482 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask), "UnivariatePlot");
            }
            private static void InitialiseStatics_0_9()
            {
                // DotPlot and MeanPlot are read from DescriptivesTask.UnivariatePlotTask. Their
                // sub-task members come from the closed generic
                // UnivariatePlotTask<DescriptivesTask>, so typeof names the nested class as
                // constructed for that argument.
                _121489 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask), "DotPlot");
                _121498 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.DotPlotSubTask), "Layout");
                _121507 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.DotPlotSubTask), "LabelObservations");
                _121516 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask), "MeanPlot");
                _121525 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.MeanPlotSubTask), "Type");
            }
            private static void InitialiseStatics_0_10()
            {
                _121534 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.MeanPlotSubTask), "ConfidenceLevel");
                _121549 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.MeanPlotSubTask), "SDs");
                _121558 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.MeanPlotSubTask), "Style");
                _121567 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask.UnivariatePlotTask), "BoxPlot");
                // This Type lookup targets BoxPlotPlotSubTask, a different nested class from
                // MeanPlotSubTask, so it resolves a separate member from the Type cached in
                // InitialiseStatics_0_9.
                _121576 = Reflection.GetProperty(typeof(IxmeRa.Analyses.Common.UnivariatePlotTask<IxmeRa.Analyses.Distribution.Tasks.Quantitative.DescriptivesTask>.BoxPlotPlotSubTask), "Type");
            }
        }
    }
}
