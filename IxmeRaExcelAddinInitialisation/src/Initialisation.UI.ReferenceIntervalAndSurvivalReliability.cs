/*
 * Builds a UI container for either a reference interval analysis or a survival reliability
 * analysis. The overload is picked by the type of the analysis argument. Each overload makes a new
 * builder, sets its analysis and app fields, calls its numbered Part methods in ascending order
 * with no branching, and then returns one of the builder's fields. An exception from any step
 * reaches the caller, and no container is returned. Each call uses its own builder instance, so no
 * state is shared between calls or between the two overloads.
 */
using System.Xml.XPath;
using Analytics = IxmeRa.Analyses;
using Stdlib = IxmeRa.Stdlib;
using UI = IxmeRa.UI.Windows;
using Addin = IxmeRa.ExcelAddin;
using Core = IxmeRa.Core;
using Statistics = IxmeRa.Statistics;

namespace IxmeRa.ExcelAddin.Initialisation
{
  public partial class Initialisation : Addin.IInitialisation
  {
    #region Initialisation.ReferenceIntervalAnalysisControllerUIBuilder
    /// <summary>
    /// Used for a reference interval analysis. It runs Part0 through Part121, which is 122 steps,
    /// on one builder and then returns that builder's _110000 field.
    /// </summary>
    public IxmeRa.UI.Windows.UIContainer GetUI(Analytics.ReferenceInterval.ReferenceIntervalAnalysisController.Analysis analysis, ExcelAddin.Addin app)
    {
      // The object initializer sets analysis and app before Part0 runs, so both values are already
      // in place when the first step is called.
      var uiBuilder = new ReferenceIntervalAnalysisControllerUIBuilder {
       analysis = analysis,
       app = app
      };
      // The steps run strictly one after another on the same builder. The returned field is read
      // only after the whole sequence has finished.
      uiBuilder.Part0();
      uiBuilder.Part1();
      uiBuilder.Part2();
      uiBuilder.Part3();
      uiBuilder.Part4();
      uiBuilder.Part5();
      uiBuilder.Part6();
      uiBuilder.Part7();
      uiBuilder.Part8();
      uiBuilder.Part9();
      uiBuilder.Part10();
      uiBuilder.Part11();
      uiBuilder.Part12();
      uiBuilder.Part13();
      uiBuilder.Part14();
      uiBuilder.Part15();
      uiBuilder.Part16();
      uiBuilder.Part17();
      uiBuilder.Part18();
      uiBuilder.Part19();
      uiBuilder.Part20();
      uiBuilder.Part21();
      uiBuilder.Part22();
      uiBuilder.Part23();
      uiBuilder.Part24();
      uiBuilder.Part25();
      uiBuilder.Part26();
      uiBuilder.Part27();
      uiBuilder.Part28();
      uiBuilder.Part29();
      uiBuilder.Part30();
      uiBuilder.Part31();
      uiBuilder.Part32();
      uiBuilder.Part33();
      uiBuilder.Part34();
      uiBuilder.Part35();
      uiBuilder.Part36();
      uiBuilder.Part37();
      uiBuilder.Part38();
      uiBuilder.Part39();
      uiBuilder.Part40();
      uiBuilder.Part41();
      uiBuilder.Part42();
      uiBuilder.Part43();
      uiBuilder.Part44();
      uiBuilder.Part45();
      uiBuilder.Part46();
      uiBuilder.Part47();
      uiBuilder.Part48();
      uiBuilder.Part49();
      uiBuilder.Part50();
      uiBuilder.Part51();
      uiBuilder.Part52();
      uiBuilder.Part53();
      uiBuilder.Part54();
      uiBuilder.Part55();
      uiBuilder.Part56();
      uiBuilder.Part57();
      uiBuilder.Part58();
      uiBuilder.Part59();
      uiBuilder.Part60();
      uiBuilder.Part61();
      uiBuilder.Part62();
      uiBuilder.Part63();
      uiBuilder.Part64();
      uiBuilder.Part65();
      uiBuilder.Part66();
      uiBuilder.Part67();
      uiBuilder.Part68();
      uiBuilder.Part69();
      uiBuilder.Part70();
      uiBuilder.Part71();
      uiBuilder.Part72();
      uiBuilder.Part73();
      uiBuilder.Part74();
      uiBuilder.Part75();
      uiBuilder.Part76();
      uiBuilder.Part77();
      uiBuilder.Part78();
      uiBuilder.Part79();
      uiBuilder.Part80();
      uiBuilder.Part81();
      uiBuilder.Part82();
      uiBuilder.Part83();
      uiBuilder.Part84();
      uiBuilder.Part85();
      uiBuilder.Part86();
      uiBuilder.Part87();
      uiBuilder.Part88();
      uiBuilder.Part89();
      uiBuilder.Part90();
      uiBuilder.Part91();
      uiBuilder.Part92();
      uiBuilder.Part93();
      uiBuilder.Part94();
      uiBuilder.Part95();
      uiBuilder.Part96();
      uiBuilder.Part97();
      uiBuilder.Part98();
      uiBuilder.Part99();
      uiBuilder.Part100();
      uiBuilder.Part101();
      uiBuilder.Part102();
      uiBuilder.Part103();
      uiBuilder.Part104();
      uiBuilder.Part105();
      uiBuilder.Part106();
      uiBuilder.Part107();
      uiBuilder.Part108();
      uiBuilder.Part109();
      uiBuilder.Part110();
      uiBuilder.Part111();
      uiBuilder.Part112();
      uiBuilder.Part113();
      uiBuilder.Part114();
      uiBuilder.Part115();
      uiBuilder.Part116();
      uiBuilder.Part117();
      uiBuilder.Part118();
      uiBuilder.Part119();
      uiBuilder.Part120();
      uiBuilder.Part121();
      // _110000 is returned as it is after Part121 completes. Nothing here checks it for null
      // before returning it.
      return uiBuilder._110000;
    }
    #endregion
    #region Initialisation.SurvivalReliabilityAnalysisControllerUIBuilder
    /// <summary>
    /// Used for a survival reliability analysis and follows the same pattern with a different
    /// builder type. It runs Part0 through Part43, which is 44 steps, and returns the builder's
    /// _120000 field.
    /// </summary>
    public IxmeRa.UI.Windows.UIContainer GetUI(Analytics.SurvivalReliability.SurvivalReliabilityAnalysisController.Analysis analysis, ExcelAddin.Addin app)
    {
      // A fresh builder is created for each call, so repeated calls never see the builder state
      // left by an earlier call.
      var uiBuilder = new SurvivalReliabilityAnalysisControllerUIBuilder {
       analysis = analysis,
       app = app
      };
      uiBuilder.Part0();
      uiBuilder.Part1();
      uiBuilder.Part2();
      uiBuilder.Part3();
      uiBuilder.Part4();
      uiBuilder.Part5();
      uiBuilder.Part6();
      uiBuilder.Part7();
      uiBuilder.Part8();
      uiBuilder.Part9();
      uiBuilder.Part10();
      uiBuilder.Part11();
      uiBuilder.Part12();
      uiBuilder.Part13();
      uiBuilder.Part14();
      uiBuilder.Part15();
      uiBuilder.Part16();
      uiBuilder.Part17();
      uiBuilder.Part18();
      uiBuilder.Part19();
      uiBuilder.Part20();
      uiBuilder.Part21();
      uiBuilder.Part22();
      uiBuilder.Part23();
      uiBuilder.Part24();
      uiBuilder.Part25();
      uiBuilder.Part26();
      uiBuilder.Part27();
      uiBuilder.Part28();
      uiBuilder.Part29();
      uiBuilder.Part30();
      uiBuilder.Part31();
      uiBuilder.Part32();
      uiBuilder.Part33();
      uiBuilder.Part34();
      uiBuilder.Part35();
      uiBuilder.Part36();
      uiBuilder.Part37();
      uiBuilder.Part38();
      uiBuilder.Part39();
      uiBuilder.Part40();
      uiBuilder.Part41();
      uiBuilder.Part42();
      uiBuilder.Part43();
      // _120000 is read after Part43, the last step. As in the other overload, it is passed back
      // without a null check.
      return uiBuilder._120000;
    }
    #endregion
  }
}
