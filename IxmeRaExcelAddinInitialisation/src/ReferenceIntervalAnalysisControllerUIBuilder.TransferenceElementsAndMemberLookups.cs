/*
 * Builds the final UI panel for the transference options and then assembles the controller's
 * complete UI container. It also resolves, once per type, the reflected property, field and method
 * handles that the element expressions bind to. Part117 through Part121 must run in ascending
 * order, because each later part puts elements made in an earlier part into child arrays. The
 * static constructor runs InitialiseStatics, which calls four grouping methods that in turn call
 * eighteen leaf methods. Each leaf assigns five static handles, so every handle is set before any
 * instance member runs.
 */
using System;

using IxmeRa.Analyses.ReferenceInterval;
using IxmeRa.Analyses.ReferenceInterval.Tasks;
using IxmeRa.Analyses.Common;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using static IxmeRa.Core.Statistics.Frequencies;
using IxmeRa.ExcelAddin;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
using IxmeRa.Stdlib;

namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : Addin.IInitialisation
  {
    private sealed partial class ReferenceIntervalAnalysisControllerUIBuilder
    {
      /// <summary>
      /// Closes the first group of the panel and starts the editors for the transform constant and
      /// the proportional term. _111467 and _111474 must already hold elements here. A C# array
      /// stores the reference a field holds at creation, so a field that is still null would stay
      /// null inside the child list.
      /// </summary>
      internal void Part117()
      {
        _111490 = new SeparatorElement(_110572, null);
        _111465 = new VerticalLayoutElement(_110556, null, null, _110946)
        {
          _ChildElements = new Element[] { _111467, _111474, _111490 }
        };
        // Chains the TransformConstant handle (_111503) onto the parent _110946, so the editor
        // reads and writes that property on whatever _110946 resolves to.
        _111501 = new PropertyExpression(_110946, _111503);
        _111498 = new EditNumericElement(_110580, null, null, _111501, null);
        // Built here but used only by Part118. Part118 therefore depends on this part having run
        // first.
        _111508 = new PropertyExpression(_110946, _111510);
      }

      /// <summary>
      /// Places the two numeric editors side by side, wraps them, and groups them with an empty
      /// vertical layout under _111492.
      /// </summary>
      internal void Part118()
      {
        // Second numeric editor, bound to TransformProportional through the expression made in
        // Part117.
        _111505 = new EditNumericElement(_110584, null, null, _111508, null);
        _111496 = new HorizontalLayoutElement(_110578, null, null, _110946)
        {
          _ChildElements = new Element[] { _111498, _111505 }
        };
        _111494 = new VerticalLayoutElement(_110576, null, null, _110946)
        {
          _ChildElements = new Element[] { _111496 }
        };
        // Gets no child array, unlike the other layouts in this method.
        _111512 = new VerticalLayoutElement(_110588, null, null, _110946);
        _111492 = new VerticalLayoutElement(_110574, null, null, _110946)
        {
          _ChildElements = new Element[] { _111494, _111512 }
        };
      }

      /// <summary>
      /// Starts the hypothesis-test section. Every test option below resolves relative to the
      /// HypothesisTest object rather than to _110946.
      /// </summary>
      internal void Part119()
      {
        _111514 = new SeparatorElement(_110590, null);
        // Parent expression for the test section. The TestId, Hypotheses, HypothesesList and
        // SignificanceLevel expressions all chain from _111519.
        _111519 = new PropertyExpression(_110946, _111521);
        // The checkbox takes its expression in the fifth position, while the numeric editors and
        // dropdowns take theirs in the fourth.
        _111516 = new CheckBoxElement(_110592, null, null, null, _111519);
        _111528 = new PropertyExpression(_111519, _111530);
        // The TestId dropdown passes null as its second expression.
        _111525 = new DropdownElement(_110598, null, null, _111528, null);
      }

      /// <summary>
      /// Builds the hypotheses dropdown and the significance-level editor for the test section.
      /// </summary>
      internal void Part120()
      {
        _111535 = new PropertyExpression(_111519, _111537);
        _111540 = new PropertyExpression(_111519, _111542);
        // Unlike the TestId dropdown, this one receives two expressions, bound to Hypotheses and
        // HypothesesList.
        _111532 = new DropdownElement(_110604, null, null, _111535, _111540);
        _111549 = new PropertyExpression(_111519, _111551);
        _111546 = new EditNumericElement(_110610, null, null, _111549, null);
      }

      /// <summary>
      /// Nests the test-section layouts, gathers the whole panel and then builds the container.
      /// Because it uses every element created in Part117 to Part120, it has to run last.
      /// </summary>
      internal void Part121()
      {
        // The test-section layouts pass _111519 as their final argument, matching the expressions
        // of their children. The outer layouts pass _110946.
        _111544 = new VerticalLayoutElement(_110608, null, null, _111519)
        {
          _ChildElements = new Element[] { _111546 }
        };
        _111523 = new VerticalLayoutElement(_110596, null, null, _111519)
        {
          _ChildElements = new Element[] { _111525, _111532, _111544 }
        };
        // Fixes the panel's child order: the first group, the transform editors, a separator, the
        // test checkbox, then the test options.
        _111463 = new VerticalLayoutElement(_110554, null, null, _110946)
        {
          _ChildElements = new Element[] { _111465, _111492, _111514, _111516, _111523 }
        };
        _111461 = new CollapsiblePanelElement(_110552, null, null, _110946)
        {
          _ChildElements = new Element[] { _111463 }
        };
        // Puts the five collapsible panels into one container, with this panel last. The other
        // four panels must already be assigned when this line runs.
        _110000 = new UIContainer(_110002, _110614, new CollapsiblePanelElement[] { _110721, _111036, _111139, _111228, _111461 }, _110617);
      }

      /// <summary>
      /// The C# runtime runs this once per type, before the first instance is created or any static
      /// member is used. That ensures the handles read by Part117 to Part121 exist by then.
      /// </summary>
      static ReferenceIntervalAnalysisControllerUIBuilder()
      {
        InitialiseStatics();
      }

      /// <summary>
      /// Members are looked up by name string. If a member on these types is renamed, the compiler
      /// will not catch the mismatch, so the string has to be changed by hand.
      /// </summary>
      private static void InitialiseStatics_0_0()
      {
        _110632 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController), "ModelName");
        // A method is resolved here rather than a property, through GetMethod with a null third
        // argument.
        _110643 = Reflection.GetMethod(typeof(ReferenceIntervalAnalysisController), "SelectY", null);
        _110658 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController), "ShowXs");
        _110667 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController), "Y");
        // Resolved on the nested Analysis type, not on the controller itself.
        _110675 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController.Analysis), "YMeasurementScale");
      }

      private static void InitialiseStatics_0_1()
      {
        _110680 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController), "Variables");
        _110687 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController), "Xs");
        // Categorical is a field, so it goes through GetField. The lookup helper has to match the
        // member kind.
        _110695 = Reflection.GetField(typeof(AllowedMeasurementScales), "Categorical");
        _110705 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController), "HasXs");
        _110710 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysisController), "_Analyses");
      }

      private static void InitialiseStatics_0_2()
      {
        _110715 = Reflection.GetProperty(typeof(Addin), "ActiveAnalysis");
        _110729 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysis), "Descriptives");
        _110738 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMoments");
        _110747 = Reflection.GetProperty(typeof(DescriptivesTask), "ShowMedianQuartiles");
        _110756 = Reflection.GetProperty(typeof(DescriptivesTask), "UnivariatePlot");
      }

      private static void InitialiseStatics_0_3()
      {
        _110763 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "DotPlot");
        // The plot sub-tasks are resolved on the closed generic type
        // UnivariatePlotTask<DescriptivesTask>. Their owning properties come from
        // DescriptivesTask.UnivariatePlotTask.
        _110772 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.DotPlotSubTask), "Layout");
        _110779 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.DotPlotSubTask), "LabelObservations");
        _110788 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "MeanPlot");
        _110797 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "Type");
      }

      private static void InitialiseStatics_0_4()
      {
        _110812 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "SDs");
        _110821 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.MeanPlotSubTask), "Style");
        _110830 = Reflection.GetProperty(typeof(DescriptivesTask.UnivariatePlotTask), "BoxPlot");
        _110839 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "Type");
        _110866 = Reflection.GetProperty(typeof(UnivariatePlotTask<DescriptivesTask>.BoxPlotPlotSubTask), "LabelPossibleOutliers");
      }

      private static void InitialiseStatics_0_5()
      {
        _110877 = Reflection.GetProperty(typeof(DescriptivesTask), "FrequencyDistribution");
        _110886 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask), "Histogram");
        _110893 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "Type");
        _110900 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "LabelFrequencies");
        _110909 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "FitDistribution");
      }

      private static void InitialiseStatics_0_6()
      {
        _110921 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysis), "ReferenceInterval");
        _110929 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "ShowReferenceInterval");
        _110938 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "ConfidenceLevel");
        _110948 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysis), "Transference");
        _110956 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask.HistogramPlotTask), "ShowTransferredReferenceInterval");
      }

      private static void InitialiseStatics_0_7()
      {
        _110967 = Reflection.GetProperty(typeof(DescriptivesTask.FrequencyDistributionTask), "Classes");
        // BinSpec mixes member kinds: Start, Width and Count are fields, while End is a property.
        // Each one needs the matching helper.
        _110976 = Reflection.GetField(typeof(BinSpec), "Start");
        _110983 = Reflection.GetProperty(typeof(BinSpec), "End");
        _110992 = Reflection.GetField(typeof(BinSpec), "Width");
        _110999 = Reflection.GetField(typeof(BinSpec), "Count");
      }

      private static void InitialiseStatics_0_8()
      {
        // Two methods come from this group, DetermineBestBins and UseScaleForBins, alongside the
        // properties.
        _111017 = Reflection.GetMethod(typeof(DescriptivesTask.FrequencyDistributionTask), "DetermineBestBins", null);
        _111027 = Reflection.GetProperty(typeof(Variable), "Quantity");
        _111029 = Reflection.GetProperty(typeof(Quantity), "HasValidScaleSuggestions");
        _111034 = Reflection.GetMethod(typeof(DescriptivesTask.FrequencyDistributionTask), "UseScaleForBins", null);
        _111041 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysis), "Transform");
      }

      private static void InitialiseStatics_0_9()
      {
        _111048 = Reflection.GetProperty(typeof(TransformTask), "Transform");
        _111063 = Reflection.GetProperty(typeof(TransformTask), "Base");
        _111089 = Reflection.GetProperty(typeof(TransformTask), "Shift");
        _111096 = Reflection.GetProperty(typeof(TransformTask), "Lambda");
        _111105 = Reflection.GetProperty(typeof(TransformTask), "Gamma");
      }

      private static void InitialiseStatics_0_10()
      {
        // EstimateTransformParameters is the one method in this group. The rest are properties of
        // TransformTask and NormalityTask.
        _111118 = Reflection.GetMethod(typeof(TransformTask), "EstimateTransformParameters", null);
        _111135 = Reflection.GetProperty(typeof(TransformTask), "Kappa");
        _111144 = Reflection.GetProperty(typeof(ReferenceIntervalAnalysis), "Normality");
        _111151 = Reflection.GetProperty(typeof(NormalityTask), "NormalPlot");
        _111160 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "Type");
      }

      private static void InitialiseStatics_0_11()
      {
        _111169 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "LabelObservations");
        _111178 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "FitDistribution");
        _111187 = Reflection.GetProperty(typeof(NormalityTask.NormalProbabilityPlotTask), "ConfidenceLevel");
        _111196 = Reflection.GetProperty(typeof(NormalityTask), "HypothesisTest");
        _111205 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "TestId");
      }

      private static void InitialiseStatics_0_12()
      {
        _111212 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "Hypotheses");
        // Hypotheses and HypothesesList are resolved as a pair. The transference test has a
        // matching pair in InitialiseStatics_0_17, which Part120 binds to a single dropdown.
        _111217 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "HypothesesList");
        _111226 = Reflection.GetProperty(typeof(NormalityTask.HypothesisTestTask), "SignificanceLevel");
        _111237 = Reflection.GetProperty(typeof(ReferenceIntervalTask), "Type");
        _111252 = Reflection.GetProperty(typeof(ReferenceIntervalTask), "ReferenceLevel");
      }

      private static void InitialiseStatics_0_13()
      {
        _111269 = Reflection.GetProperty(typeof(ReferenceIntervalTask), "ParameterEstimate");
        _111276 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "Estimator");
        _111291 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "NormalQuantileComputationMethod");
        _111307 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "Distribution");
        _111323 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "Estimator2");
      }

      private static void InitialiseStatics_0_14()
      {
        _111357 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "QuantileComputationMethod");
        _111370 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "ConfidenceLevel");
        // IsSpecified is read on the ConfidenceLevel type itself, not on a task.
        _111377 = Reflection.GetProperty(typeof(ConfidenceLevel), "IsSpecified");
        _111382 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "ConfidenceBounds");
        _111387 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "ConfidenceBoundsList");
      }

      private static void InitialiseStatics_0_15()
      {
        _111409 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "CIComputationMethod");
        _111434 = Reflection.GetMethod(typeof(ReferenceIntervalTask.ParameterEstimateTask), "CustomizeBootstrap", null);
        _111443 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "ShowBootstrapOptions");
        _111452 = Reflection.GetProperty(typeof(ReferenceIntervalTask.ParameterEstimateTask), "BootstrapReplications");
        _111459 = Reflection.GetProperty(typeof(ReferenceIntervalTask), "Seed");
      }

      /// <summary>
      /// Supplies the handles used by Part117 and Part118: _111503 for TransformConstant and
      /// _111510 for TransformProportional.
      /// </summary>
      private static void InitialiseStatics_0_16()
      {
        _111472 = Reflection.GetProperty(typeof(TransferenceTask), "ReferenceLevel");
        _111481 = Reflection.GetProperty(typeof(TransferenceTask), "LowerLimit");
        _111488 = Reflection.GetProperty(typeof(TransferenceTask), "UpperLimit");
        _111503 = Reflection.GetProperty(typeof(TransferenceTask), "TransformConstant");
        _111510 = Reflection.GetProperty(typeof(TransferenceTask), "TransformProportional");
      }

      /// <summary>
      /// Supplies the handles for the transference hypothesis test. _111521 is the parent used in
      /// Part119, and the other four chain from it in Part119 and Part120.
      /// </summary>
      private static void InitialiseStatics_0_17()
      {
        _111521 = Reflection.GetProperty(typeof(TransferenceTask), "HypothesisTest");
        _111530 = Reflection.GetProperty(typeof(TransferenceTask.HypothesisTestTask), "TestId");
        _111537 = Reflection.GetProperty(typeof(TransferenceTask.HypothesisTestTask), "Hypotheses");
        _111542 = Reflection.GetProperty(typeof(TransferenceTask.HypothesisTestTask), "HypothesesList");
        _111551 = Reflection.GetProperty(typeof(TransferenceTask.HypothesisTestTask), "SignificanceLevel");
      }

      /// <summary>
      /// Each leaf only assigns fields from a type and a name, and none reads another handle. So
      /// the shown calls do not depend on the order they run in.
      /// </summary>
      private static void InitialiseStatics_1_0()
      {
        InitialiseStatics_0_0();
        InitialiseStatics_0_1();
        InitialiseStatics_0_2();
        InitialiseStatics_0_3();
        InitialiseStatics_0_4();
      }

      private static void InitialiseStatics_1_1()
      {
        InitialiseStatics_0_5();
        InitialiseStatics_0_6();
        InitialiseStatics_0_7();
        InitialiseStatics_0_8();
        InitialiseStatics_0_9();
      }

      private static void InitialiseStatics_1_2()
      {
        InitialiseStatics_0_10();
        InitialiseStatics_0_11();
        InitialiseStatics_0_12();
        InitialiseStatics_0_13();
        InitialiseStatics_0_14();
      }

      /// <summary>
      /// This group has three leaves, while the others have five, which brings the total to
      /// eighteen leaves.
      /// </summary>
      private static void InitialiseStatics_1_3()
      {
        InitialiseStatics_0_15();
        InitialiseStatics_0_16();
        InitialiseStatics_0_17();
      }

      /// <summary>
      /// Entry point called by the static constructor. It runs the four groups, which fill all
      /// ninety handle fields.
      /// </summary>
      private static void InitialiseStatics()
      {
        InitialiseStatics_1_0();
        InitialiseStatics_1_1();
        InitialiseStatics_1_2();
        InitialiseStatics_1_3();
      }
    }
  }
}
