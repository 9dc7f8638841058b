/*
 * Builds part of the declarative element tree for the survival and reliability analysis dialog: a
 * static initialiser resolves controller, task and plot-task members by name, and the numbered
 * Part methods wrap those handles in property, value and comparison expressions that bind check
 * boxes, dropdowns, numeric editors and layouts. The Part methods share the builder's instance
 * fields, and each one reads fields that earlier parts assigned, so they must run in ascending
 * order, with Part43 last to wrap everything in a collapsible panel and a UIContainer. The small
 * RibbonTrace helper records a sequence number and formats garbage-collection counts taken before
 * and after a step.
 */
using System;
using IxmeRa.Analyses.SurvivalReliability;
using IxmeRa.Analyses.SurvivalReliability.Tasks;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Stdlib;
using IxmeRa.UI.Windows;
using IxmeRa.UI.Windows.Elements;
using IxmeRa.UI.Windows.Layouts;
using IxmeRa.UI.Windows.Panels;
namespace IxmeRa.ExcelAddin.Initialisation {
  public partial class Initialisation : Addin.IInitialisation {
  private sealed partial class SurvivalReliabilityAnalysisControllerUIBuilder {
    /// <summary>
    /// The static constructor runs once, before any instance is created or static member is used,
    /// so every member handle is already resolved when a Part method reads it.
    /// </summary>
    static SurvivalReliabilityAnalysisControllerUIBuilder() {
      InitialiseStatics();
    }
    /// <summary>
    /// Resolves members by their string names. A renamed member on the controller, analysis or task
    /// types is not caught at compile time and only shows up when this lookup runs.
    /// </summary>
    private static void InitialiseStatics() {
      _120236 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "ModelName");
      _120247 = Reflection.GetMethod(typeof(SurvivalReliabilityAnalysisController), "SelectY", (System.Type[]) null);
      _120256 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "Y");
      _120264 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "_analysis");
      _120266 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController.Analysis), "AllowedYMeasurementScale");
      _120271 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "Variables");
      _120280 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "Censor");
      // Categorical is looked up with GetField, unlike the others, because it is taken from
      // AllowedMeasurementScales as a field rather than as a property.
      _120288 = Reflection.GetField(typeof(AllowedMeasurementScales), "Categorical");
      _120301 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "CensorState");
      _120306 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "AvailableCensorStates");
      _120317 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "X");
      _120342 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysis), "SurvivalFunction");
      _120344 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "ShowCombined");
      _120355 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "Estimator");
      _120364 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "ConfidenceLevel");
      _120374 = Reflection.GetProperty(typeof(ConfidenceLevel), "IsSpecified");
      _120385 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "SurvivalFunctionPlot");
      _120387 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivaFunctionPlotTask), "ConfidenceLevel");
      _120392 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "ComputationTransformMethod");
      _120405 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "ShowMean");
      _120412 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "RestrictedMeanEndTime");
      _120419 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "ShowQuantiles");
      _120430 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "ShowSurvivalFnTable");
      _120437 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "SurvivalFnTable");
      _120454 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "SurvivalFunctionsEqualityHypothesisTest");
      _120463 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask), "TestId");
      _120478 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask), "p");
      _120485 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask), "q");
      _120492 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask), "Hypotheses");
      _120497 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask), "HypothesesList");
      _120506 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask), "SignificanceLevel");
      _120517 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivaFunctionPlotTask), "Type");
      _120530 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivaFunctionPlotTask), "ComputationMethod");
      _120537 = Reflection.GetProperty(typeof(SurvivalFunctionTask.SurvivaFunctionPlotTask), "ShowCensored");
      _120548 = Reflection.GetProperty(typeof(SurvivalFunctionTask), "TransformedSurvivalFunctionPlot");
    }
    /// <summary>
    /// Each expression chained on _120337 reads a member of the object that _120337 yields; here
    /// ShowQuantiles and ShowSurvivalFnTable become the values bound by the two check boxes.
    /// </summary>
    internal void Part33() {
      this._120417 = new PropertyExpression(this._120337, _120419);
      this._120414 = new CheckBoxElement(this._120084, (Expression) null, (Expression) null, (MethodExpression) null, this._120417);
      this._120421 = new SeparatorElement(this._120088, (Expression) null);
      this._120428 = new PropertyExpression(this._120337, _120430);
      this._120425 = new CheckBoxElement(this._120092, (Expression) null, (Expression) null, (MethodExpression) null, this._120428);
    }
    /// <summary>
    /// Reads _120428 from Part33, so Part33 must run first; if it has not, that argument is null.
    /// </summary>
    internal void Part34() {
      this._120435 = new PropertyExpression(this._120337, _120437);
      // The ShowSurvivalFnTable expression goes in the same second slot that takes the visibility
      // comparison in Part35. This ties the table dropdown to the show-table check box, while its
      // value is SurvivalFnTable.
      this._120432 = new DropdownElement(this._120096, this._120428, (Expression) null, this._120435, (Expression) null);
      this._120423 = new HorizontalLayoutElement(this._120090, (Expression) null, (Expression) null, this._120337) { _ChildElements = new Element[]{this._120425, this._120432} };
      // The child array fixes the display order top to bottom: _120398, the quantiles box, a
      // separator, then the table row.
      this._120396 = new VerticalLayoutElement(this._120072, (Expression) null, (Expression) null, this._120337) { _ChildElements = new Element[]{this._120398, this._120414, this._120421, this._120423} };
      this._120439 = new SeparatorElement(this._120108, (Expression) null);
    }
    internal void Part35() {
      // A value expression holding null is the right-hand side of the NotEqual comparison built next.
      this._120449 = new ValueExpression((Expression) null, (System.Type) null);
      this._120446 = new BinaryOperatorExpression(this._120337, Expression.Operators.NotEqual, this._120315, this._120449);
      this._120452 = new PropertyExpression(this._120337, _120454);
      // The test check box gets the comparison from _120446 in its second argument slot (visible):
      // it shows while _120315 (X) is set, as the ribbon's Compare menu.
      this._120443 = new CheckBoxElement(this._120112, this._120446, (Expression) null, (MethodExpression) null, this._120452);
      // TestId is read from the hypothesis-test object (_120452), not from _120337, so it follows
      // whatever that property currently holds.
      this._120461 = new PropertyExpression(this._120452, _120463);
    }
    internal void Part36() {
      this._120458 = new DropdownElement(this._120118, (Expression) null, (Expression) null, this._120461, (Expression) null);
      this._120471 = new ValueExpression((Expression) null, (object) SurvivalFunctionTask.TestIds.FlemingHarrington);
      // True for every test id except FlemingHarrington. For example, TestId = FlemingHarrington
      // gives false, and any other id gives true. Part37 puts this in the p/q row's second slot.
      this._120468 = new BinaryOperatorExpression(this._120452, Expression.Operators.NotEqual, this._120461, this._120471);
      // p and q come from the same hypothesis-test object and are edited as numbers, with no extra
      // condition on each editor itself.
      this._120476 = new PropertyExpression(this._120452, _120478);
      this._120473 = new EditNumericElement(this._120140, (Expression) null, (Expression) null, this._120476, (Expression) null);
    }
    internal void Part37() {
      this._120483 = new PropertyExpression(this._120452, _120485);
      this._120480 = new EditNumericElement(this._120144, (Expression) null, (Expression) null, this._120483, (Expression) null);
      // The p and q editors share this row, so the condition from Part36 covers both at once and
      // is not repeated on each editor.
      this._120465 = new HorizontalLayoutElement(this._120138, this._120468, (Expression) null, this._120452) { _ChildElements = new Element[]{this._120473, this._120480} };
      this._120490 = new PropertyExpression(this._120452, _120492);
      this._120495 = new PropertyExpression(this._120452, _120497);
    }
    internal void Part38() {
      // Unlike the other dropdowns, which leave it null, this one fills the fifth slot with
      // HypothesesList, next to the bound Hypotheses value.
      this._120487 = new DropdownElement(this._120148, (Expression) null, (Expression) null, this._120490, this._120495);
      this._120504 = new PropertyExpression(this._120452, _120506);
      this._120501 = new EditNumericElement(this._120154, (Expression) null, (Expression) null, this._120504, (Expression) null);
      // The significance editor is wrapped in its own vertical layout even though it is the only
      // child.
      this._120499 = new VerticalLayoutElement(this._120152, (Expression) null, (Expression) null, this._120452) { _ChildElements = new Element[]{this._120501} };
      // Groups the test-id dropdown, the p/q row, the hypotheses dropdown and the significance
      // block under the hypothesis-test object _120452.
      this._120456 = new VerticalLayoutElement(this._120116, (Expression) null, (Expression) null, this._120452) { _ChildElements = new Element[]{this._120458, this._120465, this._120487, this._120499} };
    }
    internal void Part39() {
      // Pairs the test check box from Part35 with the settings group from Part38, so Part35 and
      // Part38 must both have run.
      this._120441 = new VerticalLayoutElement(this._120110, (Expression) null, (Expression) null, this._120337) { _ChildElements = new Element[]{this._120443, this._120456} };
      this._120508 = new SeparatorElement(this._120158, (Expression) null);
      // _120517 is the Type member of SurvivaFunctionPlotTask, read here from _120383; Part42
      // reads the same handle from the transformed-plot object instead.
      this._120515 = new PropertyExpression(this._120383, _120517);
      this._120512 = new DropdownElement(this._120162, (Expression) null, (Expression) null, this._120515, (Expression) null);
      // The numeric editor binds _120380 directly; that expression is built outside these parts.
      this._120523 = new EditNumericElement(this._120178, (Expression) null, (Expression) null, this._120380, (Expression) null);
    }
    internal void Part40() {
      this._120528 = new PropertyExpression(this._120383, _120530);
      // The computation-method dropdown gets _120377 in its second slot, the slot that holds a
      // condition elsewhere in this builder.
      this._120525 = new DropdownElement(this._120182, this._120377, (Expression) null, this._120528, (Expression) null);
      this._120521 = new HorizontalLayoutElement(this._120176, (Expression) null, (Expression) null, this._120383) { _ChildElements = new Element[]{this._120523, this._120525} };
      this._120535 = new PropertyExpression(this._120383, _120537);
      this._120532 = new CheckBoxElement(this._120198, (Expression) null, (Expression) null, (MethodExpression) null, this._120535);
    }
    internal void Part41() {
      // Reads the row and the check box that Part40 builds, so it depends on Part40 having run.
      this._120519 = new VerticalLayoutElement(this._120174, (Expression) null, (Expression) null, this._120383) { _ChildElements = new Element[]{this._120521, this._120532} };
      this._120510 = new VerticalLayoutElement(this._120160, (Expression) null, (Expression) null, this._120383) { _ChildElements = new Element[]{this._120512, this._120519} };
      this._120539 = new SeparatorElement(this._120202, (Expression) null);
      // TransformedSurvivalFunctionPlot feeds the check box value here, and Part42 builds on it
      // twice: once for the null comparison and once as the source of the Type dropdown.
      this._120546 = new PropertyExpression(this._120337, _120548);
      this._120543 = new CheckBoxElement(this._120206, (Expression) null, (Expression) null, (MethodExpression) null, this._120546);
    }
    internal void Part42() {
      this._120556 = new ValueExpression((Expression) null, (System.Type) null);
      // This is an Equal null comparison (Part35 has the NotEqual one), applied to the transformed-plot property.
      // The type dropdown next to it is conditioned on whether that property is null.
      this._120553 = new BinaryOperatorExpression(this._120337, Expression.Operators.Equal, this._120546, this._120556);
      this._120559 = new PropertyExpression(this._120546, _120517);
      this._120550 = new DropdownElement(this._120210, this._120553, (Expression) null, this._120559, (Expression) null);
      this._120541 = new HorizontalLayoutElement(this._120204, (Expression) null, (Expression) null, this._120337) { _ChildElements = new Element[]{this._120543, this._120550} };
    }
    internal void Part43() {
      // Reads fields from Part34, Part39, Part41 and Part42, plus three built elsewhere. The ten
      // children appear in this order in the panel.
      this._120348 = new VerticalLayoutElement(this._120042, (Expression) null, (Expression) null, this._120337) { _ChildElements = new Element[]{this._120350, this._120357, this._120394, this._120396, this._120439, this._120441, this._120508, this._120510, this._120539, this._120541} };
      this._120346 = new CollapsiblePanelElement(this._120040, (Expression) null, (Expression) null, this._120337) { _ChildElements = new Element[]{this._120348} };
      // The container takes an array holding one collapsible panel, with this whole tree as that
      // panel's only content.
      this._120000 = new UIContainer(this._120002, this._120218, new CollapsiblePanelElement[]{this._120346}, this._120221);
    }
  }
  }
public static class RibbonTrace {
  /// <summary>
  /// Set through At. Like Stage, it is a public static field shared by every caller, with no
  /// locking.
  /// </summary>
  public static int Seq;
  public static string Stage;
  public static void At(int n) { Seq = n; }
  /// <summary>
  /// Snapshot of collection counts, where index 0, 1 and 2 hold generations 0, 1 and 2.
  /// </summary>
  public static int[] Collections() { return new int[]{System.GC.CollectionCount(0), System.GC.CollectionCount(1), System.GC.CollectionCount(2)}; }
  /// <summary>
  /// before must hold at least three counts, or indexing throws. For example, before {4,1,0} and
  /// after {6,1,0} give gen0 4-&gt;6, gen1 1-&gt;1, gen2 0-&gt;0.
  /// </summary>
  public static string DescribeCollections(int[] before) { var after = Collections(); return string.Format("garbage collections gen0 {0}->{1}, gen1 {2}->{3}, gen2 {4}->{5}", before[0], after[0], before[1], after[1], before[2], after[2]); }
}
}
