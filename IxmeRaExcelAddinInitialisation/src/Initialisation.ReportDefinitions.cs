


/*
 * Builds one ReportDefinition per analysis controller type; there are twelve such getters. Each
 * getter creates a new builder of the matching type and calls its numbered Part methods one after
 * another, from Part0 upward. It then returns one field of that builder. The getters use no fields
 * of this class, so they can be called in any order. Within a getter the only rule is the sequence
 * itself: every Part call finishes before the returned field is read. The class implements
 * IInitialisation, and these methods return the report definitions through that interface.
 */
using IxmeRa.Analyses;
using static IxmeRa.ExcelAddin.Addin;

namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : IInitialisation
    {
        /// <summary>
        /// Returns the compare-groups report definition by calling Part0 through Part89 on a new
        /// builder, 90 calls in all, and then reading its _20000 field.
        /// </summary>
        public ReportDefinition GetCompareGroupsAnalysisControllerReportDefinition()
        {
            // A new builder on every call means builder state from an earlier call to this getter,
            // or to any other getter here, is not reused.
            var result=new CompareGroupsAnalysisControllerReportBuilder();
            // The calls run in strict ascending order, five to a line, with no branching, so each
            // one runs on every invocation. An exception thrown by any call leaves this method
            // before the field is read.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();result.Part48();result.Part49();
            result.Part50();result.Part51();result.Part52();result.Part53();result.Part54();
            result.Part55();result.Part56();result.Part57();result.Part58();result.Part59();
            result.Part60();result.Part61();result.Part62();result.Part63();result.Part64();
            result.Part65();result.Part66();result.Part67();result.Part68();result.Part69();
            result.Part70();result.Part71();result.Part72();result.Part73();result.Part74();
            result.Part75();result.Part76();result.Part77();result.Part78();result.Part79();
            result.Part80();result.Part81();result.Part82();result.Part83();result.Part84();
            result.Part85();result.Part86();result.Part87();result.Part88();result.Part89();
            // The field is read only after Part89 returns, so a Part method added to the builder
            // takes effect here only if its call is placed before this line.
            return result._20000;
        }
        /// <summary>
        /// Returns the compare-pairs report definition after calling Part0 through Part57, 58 calls
        /// in all, on a new builder of that type.
        /// </summary>
        public ReportDefinition GetComparePairsAnalysisControllerReportDefinition()
        {
            var result=new ComparePairsAnalysisControllerReportBuilder();
            // Each call follows the one before it in numeric order, and none is skipped. Inserting
            // or reordering calls changes the sequence the builder sees before its field is read.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();result.Part48();result.Part49();
            result.Part50();result.Part51();result.Part52();result.Part53();result.Part54();
            result.Part55();result.Part56();result.Part57();
            // _30000 is read once, after the last call, Part57, and its value is handed back as it
            // stands.
            return result._30000;
        }
        /// <summary>
        /// Returns the correlation report definition. A new builder receives Part0 through Part47,
        /// 48 calls in all, and then its _40000 field is returned.
        /// </summary>
        public ReportDefinition GetCorrelationAnalysisControllerReportDefinition()
        {
            var result=new CorrelationAnalysisControllerReportBuilder();
            // As in the other getters, the order is fixed in source and every call runs. An
            // exception from one call ends the method early.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();
            // The value returned is whatever _40000 holds once Part47 has completed.
            return result._40000;
        }
        /// <summary>
        /// Returns the diagnostic-performance report definition by running Part0 through Part54, 55
        /// calls in all, on a new builder and reading its _100000 field.
        /// </summary>
        public ReportDefinition GetDiagnosticPerformanceAnalysisControllerReportDefinition()
        {
            var result=new DiagnosticPerformanceAnalysisControllerReportBuilder();
            // The 55 calls run in one fixed ascending order with no branches, so each invocation
            // of this getter repeats the same sequence from Part0.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();result.Part48();result.Part49();
            result.Part50();result.Part51();result.Part52();result.Part53();result.Part54();
            // _100000 is read only after Part54, the last call, has returned.
            return result._100000;
        }
        /// <summary>
        /// Returns the distribution report definition. A new builder gets Part0 through Part59, 60
        /// calls in all, and then its _120000 field is returned.
        /// </summary>
        public ReportDefinition GetDistributionAnalysisControllerReportDefinition()
        {
            var result=new DistributionAnalysisControllerReportBuilder();
            // Every call runs in numeric order on the same builder instance, which this method
            // alone holds until the field is read.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();result.Part48();result.Part49();
            result.Part50();result.Part51();result.Part52();result.Part53();result.Part54();
            result.Part55();result.Part56();result.Part57();result.Part58();result.Part59();
            // The result is read from _120000 after Part59 has run.
            return result._120000;
        }
        /// <summary>
        /// Returns the fit-model report definition. This is the longest sequence here: Part0
        /// through Part105, 106 calls in all, on a new builder, followed by a read of _50000.
        /// </summary>
        public ReportDefinition GetFitModelAnalysisControllerReportDefinition()
        {
            var result=new FitModelAnalysisControllerReportBuilder();
            // The calls run in ascending order, five to a line, with one call on the final line.
            // No call is conditional, so all 106 run on each invocation.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();result.Part48();result.Part49();
            result.Part50();result.Part51();result.Part52();result.Part53();result.Part54();
            result.Part55();result.Part56();result.Part57();result.Part58();result.Part59();
            result.Part60();result.Part61();result.Part62();result.Part63();result.Part64();
            result.Part65();result.Part66();result.Part67();result.Part68();result.Part69();
            result.Part70();result.Part71();result.Part72();result.Part73();result.Part74();
            result.Part75();result.Part76();result.Part77();result.Part78();result.Part79();
            result.Part80();result.Part81();result.Part82();result.Part83();result.Part84();
            result.Part85();result.Part86();result.Part87();result.Part88();result.Part89();
            result.Part90();result.Part91();result.Part92();result.Part93();result.Part94();
            result.Part95();result.Part96();result.Part97();result.Part98();result.Part99();
            result.Part100();result.Part101();result.Part102();result.Part103();result.Part104();
            result.Part105();
            // _50000 is returned only after Part105, the last call, completes.
            return result._50000;
        }
        /// <summary>
        /// Returns the method-comparison report definition by calling Part0 through Part70, 71
        /// calls in all, on a new builder and then returning its _80000 field.
        /// </summary>
        public ReportDefinition GetMethodComparisonAnalysisControllerReportDefinition()
        {
            var result=new MethodComparisonAnalysisControllerReportBuilder();
            // The calls follow a fixed numeric order with nothing skipped. Any exception stops the
            // sequence before the field is read.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();result.Part48();result.Part49();
            result.Part50();result.Part51();result.Part52();result.Part53();result.Part54();
            result.Part55();result.Part56();result.Part57();result.Part58();result.Part59();
            result.Part60();result.Part61();result.Part62();result.Part63();result.Part64();
            result.Part65();result.Part66();result.Part67();result.Part68();result.Part69();
            result.Part70();
            // The value returned is whatever _80000 holds after Part70.
            return result._80000;
        }
        /// <summary>
        /// Returns the measurement-system report definition. Part0 through Part84, 85 calls in all,
        /// run on a new builder before its _90000 field is read.
        /// </summary>
        public ReportDefinition GetMeasurementSystemAnalysisControllerReportDefinition()
        {
            var result=new MeasurementSystemAnalysisControllerReportBuilder();
            // As elsewhere, the sequence is linear and complete on every call, and the same
            // builder instance receives all 85 calls.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();result.Part47();result.Part48();result.Part49();
            result.Part50();result.Part51();result.Part52();result.Part53();result.Part54();
            result.Part55();result.Part56();result.Part57();result.Part58();result.Part59();
            result.Part60();result.Part61();result.Part62();result.Part63();result.Part64();
            result.Part65();result.Part66();result.Part67();result.Part68();result.Part69();
            result.Part70();result.Part71();result.Part72();result.Part73();result.Part74();
            result.Part75();result.Part76();result.Part77();result.Part78();result.Part79();
            result.Part80();result.Part81();result.Part82();result.Part83();result.Part84();
            // _90000 is read only after Part84 has returned.
            return result._90000;
        }
        /// <summary>
        /// Returns the Pareto report definition. This is the shortest sequence here: Part0 through
        /// Part9, 10 calls in all, followed by a read of _70000.
        /// </summary>
        public ReportDefinition GetParetoAnalysisControllerReportDefinition()
        {
            var result=new ParetoAnalysisControllerReportBuilder();
            // Both lines of calls run in order, so all ten calls finish before the field is read.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            // The value is taken from _70000 after Part9, the last call.
            return result._70000;
        }
        /// <summary>
        /// Returns the process-control report definition by running Part0 through Part46, 47 calls
        /// in all, on a new builder and returning its _60000 field.
        /// </summary>
        public ReportDefinition GetProcessControlAnalysisControllerReportDefinition()
        {
            var result=new ProcessControlAnalysisControllerReportBuilder();
            // The calls proceed in strict ascending order with no branching, so each invocation
            // repeats the full sequence from Part0.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();result.Part34();
            result.Part35();result.Part36();result.Part37();result.Part38();result.Part39();
            result.Part40();result.Part41();result.Part42();result.Part43();result.Part44();
            result.Part45();result.Part46();
            // _60000 is read once, after Part46 completes.
            return result._60000;
        }
        /// <summary>
        /// Returns the reference-interval report definition. A new builder receives Part0 through
        /// Part33, 34 calls in all, and then its _110000 field is returned.
        /// </summary>
        public ReportDefinition GetReferenceIntervalAnalysisControllerReportDefinition()
        {
            var result=new ReferenceIntervalAnalysisControllerReportBuilder();
            // Every call runs in numeric order, and an exception from any one ends the method
            // before the field is read.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();result.Part19();
            result.Part20();result.Part21();result.Part22();result.Part23();result.Part24();
            result.Part25();result.Part26();result.Part27();result.Part28();result.Part29();
            result.Part30();result.Part31();result.Part32();result.Part33();
            // The value returned is whatever _110000 holds once Part33 has run.
            return result._110000;
        }
        /// <summary>
        /// Returns the survival-reliability report definition after calling Part0 through Part18,
        /// 19 calls in all, on a new builder of that type.
        /// </summary>
        public ReportDefinition GetSurvivalReliabilityAnalysisControllerReportDefinition()
        {
            var result=new SurvivalReliabilityAnalysisControllerReportBuilder();
            // The 19 calls run in fixed ascending order on one builder instance, with none skipped
            // or conditional.
            result.Part0();result.Part1();result.Part2();result.Part3();result.Part4();
            result.Part5();result.Part6();result.Part7();result.Part8();result.Part9();
            result.Part10();result.Part11();result.Part12();result.Part13();result.Part14();
            result.Part15();result.Part16();result.Part17();result.Part18();
            // _120000 is read only after Part18, the final call, returns. The value is taken from
            // this method's own builder, not from the distribution builder used by the getter
            // above.
            return result._120000;
        }
    }
}
