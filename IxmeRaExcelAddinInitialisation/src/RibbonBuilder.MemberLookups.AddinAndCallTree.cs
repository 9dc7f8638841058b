/*
 * Looks up members of the analysis types and of Addin by name through the Reflection helper, and
 * stores each result in a numbered static field of RibbonBuilder. The work is a three-level call
 * tree: InitialiseStatics calls five second-level methods, each of those calls up to five
 * first-level methods, and each of those calls up to five leaf methods that do the lookups. Every
 * call in the tree is made in ascending index order, so the leaves run from InitialiseStatics_0_0
 * to InitialiseStatics_0_122 in sequence and the fields are filled in that order. Nothing here
 * reads the fields, and until InitialiseStatics has run each one holds its type's default value.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    using IxmeRa.Analyses.Common;
    using IxmeRa.Analyses.DiagnosticPerformance;
    using IxmeRa.Analyses.DiagnosticPerformance.Tasks;
    using IxmeRa.Analyses.Pareto.Tasks;
    using IxmeRa.Analyses.Pareto.Tasks.Categorical;
    using IxmeRa.Analyses.ProcessControl;
    using IxmeRa.Analyses.ProcessControl.Tasks;
    using IxmeRa.Analyses.ProcessControl.Tasks.Categorical;
    using IxmeRa.Analyses.ProcessControl.Tasks.Quantitative;
    using IxmeRa.Analyses.SurvivalReliability;
    using IxmeRa.Analyses.SurvivalReliability.Tasks;
    using IxmeRa.Stdlib;

    public partial class Initialisation : Addin.IInitialisation
    {
        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Leaf of the call tree, reached as the last call of InitialiseStatics_1_19. All five
            /// lookups target QualitativeAnalysis and pass null as the parameter-type argument,
            /// where some lookups further down pass an explicit Type array instead.
            /// </summary>
            static void InitialiseStatics_0_99()
            {
                // Each field receives the lookup result for exactly one member name, so renaming a
                // member on the target class means changing the matching string literal here,
                // because the compiler does not check these names.
                _10580 = Reflection.GetMethod(typeof(QualitativeAnalysis), "CreateSensitivitySpecificityTable", null);
                _10587 = Reflection.GetMethod(typeof(QualitativeAnalysis), "CreateLikelihoodRatioTable", null);
                _10594 = Reflection.GetMethod(typeof(QualitativeAnalysis), "CreatePredictiveValueTable", null);
                _10611 = Reflection.GetMethod(typeof(QualitativeAnalysis), "Compare", null);
                _10623 = Reflection.GetMethod(typeof(QualitativeAnalysis), "TestEquality", null);
            }
            /// <summary>
            /// First leaf called by InitialiseStatics_1_20, so its QualitativeAnalysis lookups run
            /// only after those of InitialiseStatics_0_99.
            /// </summary>
            static void InitialiseStatics_0_100()
            {
                _10630 = Reflection.GetMethod(typeof(QualitativeAnalysis), "TestEquivalence", null);
                _10637 = Reflection.GetMethod(typeof(QualitativeAnalysis), "TestNonInferiority", null);
                // GetProperty takes only the declaring type and the name, with no parameter-type
                // argument, unlike the GetMethod calls on either side of it.
                _10653 = Reflection.GetProperty(typeof(QualitativeAnalysis), "Descriptives");
                _10661 = Reflection.GetMethod(typeof(QualitativeAnalysis), "RemoveFrequenciesTask", null);
                _10671 = Reflection.GetProperty(typeof(QualitativeAnalysis), "Comparisons");
            }
            /// <summary>
            /// Mixes the last QualitativeAnalysis lookups with the first ProcessVariableAnalysis
            /// ones, because leaves are cut at five lookups each rather than at class boundaries.
            /// </summary>
            static void InitialiseStatics_0_101()
            {
                _10679 = Reflection.GetMethod(typeof(QualitativeAnalysis), "RemoveComparisonTask", null);
                _10688 = Reflection.GetMethod(typeof(QualitativeAnalysis), "ResetDefaultTasks", null);
                // From here through InitialiseStatics_0_107, the lookups resolve members of
                // ProcessVariableAnalysis and of VariableControlChartTask.
                _10712 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "PlotDistribution", null);
                _10719 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "CreateHistogram", null);
                _10726 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "CreateUnivariatePlot", null);
            }
            /// <summary>
            /// Three of the five lookups here pin a single parameter type, so each one is tied to
            /// one specific signature of its method.
            /// </summary>
            static void InitialiseStatics_0_102()
            {
                _10733 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "TestNormality", null);
                // The one-element Type array names
                // TransformTask<ProcessVariableAnalysis>.Transforms as the only parameter type, so
                // if CreateTransform's parameter list changes, this array has to change with it to
                // keep naming that method.
                _10744 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "CreateTransform", new System.Type[] { typeof(TransformTask<ProcessVariableAnalysis>.Transforms) });
                // Uses ShewhartTask.Types, while the next line uses MovingAverageTask.Types: each
                // plot method is matched by its own nested parameter type, so the two arrays
                // cannot be swapped.
                _10767 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "CreateShewhartPlot", new System.Type[] { typeof(VariableControlChartTask.ShewhartTask.Types) });
                _10792 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "CreateMovingAveragePlot", new System.Type[] { typeof(VariableControlChartTask.MovingAverageTask.Types) });
                _10799 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "CreateCUSUMPlot", null);
            }
            /// <summary>
            /// Reached as the fourth call of InitialiseStatics_1_20, after the CreateTransform and
            /// plot lookups of InitialiseStatics_0_102.
            /// </summary>
            static void InitialiseStatics_0_103()
            {
                _10811 = Reflection.GetProperty(typeof(ProcessVariableAnalysis), "Control");
                _10821 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "AddPhases", null);
                _10828 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "AddStratification", null);
                // The typeof argument decides which class is searched: ShewhartPlot is looked up
                // on VariableControlChartTask, not on ProcessVariableAnalysis, so moving the
                // property means changing the type here as well.
                _10838 = Reflection.GetProperty(typeof(VariableControlChartTask), "ShewhartPlot");
                // The same method name and parameter type, ShewhartPlotRulesTypes, are looked up
                // again on ProcessAttributeAnalysis in InitialiseStatics_0_108, and that result
                // goes into a separate field, _11109.
                _10848 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "ApplyAdvancedRules", new System.Type[] { typeof(ShewhartPlotRulesTypes) });
            }
            /// <summary>
            /// Last leaf called by InitialiseStatics_1_20. It holds the formatting and capability
            /// lookups of ProcessVariableAnalysis.
            /// </summary>
            static void InitialiseStatics_0_104()
            {
                _10867 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "ApplyFormat", new System.Type[] { typeof(ControlPlotLineStyles) });
                _10878 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "ApplyLabels", null);
                // The parameter type is a type nested in ProcessVariableAnalysis itself, so the
                // class being searched and its parameter type live together.
                _10889 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "CreateCapability", new System.Type[] { typeof(ProcessVariableAnalysis.CapabilityGalleryIds) });
                _10898 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "ShowCpPpIndices", null);
                _10905 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "ShowZBenchmark", null);
            }
            /// <summary>
            /// First leaf called by InitialiseStatics_1_21. Its property lookups alternate with
            /// Remove method lookups on the same class.
            /// </summary>
            static void InitialiseStatics_0_105()
            {
                _10912 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "ShowNonconformingUnits", null);
                _10928 = Reflection.GetProperty(typeof(ProcessVariableAnalysis), "Distribution");
                _10936 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveDistributionTask", null);
                _10946 = Reflection.GetProperty(typeof(ProcessVariableAnalysis), "Normality");
                _10954 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveNormalityTask", null);
            }
            /// <summary>
            /// The two property lookups in this leaf, Transform and MAPlot, target different
            /// classes, ProcessVariableAnalysis and VariableControlChartTask.
            /// </summary>
            static void InitialiseStatics_0_106()
            {
                _10964 = Reflection.GetProperty(typeof(ProcessVariableAnalysis), "Transform");
                _10972 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveTransform", null);
                _10981 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveControlTask", null);
                _10988 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveShewhartPlotTask", null);
                _10998 = Reflection.GetProperty(typeof(VariableControlChartTask), "MAPlot");
            }
            /// <summary>
            /// Finishes the ProcessVariableAnalysis lookups, with CUSUMPlot resolved on
            /// VariableControlChartTask like ShewhartPlot and MAPlot before it.
            /// </summary>
            static void InitialiseStatics_0_107()
            {
                _11006 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveMAPlotTask", null);
                _11016 = Reflection.GetProperty(typeof(VariableControlChartTask), "CUSUMPlot");
                _11024 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveCUSUMPlotTask", null);
                _11036 = Reflection.GetProperty(typeof(ProcessVariableAnalysis), "Capability");
                _11044 = Reflection.GetMethod(typeof(ProcessVariableAnalysis), "RemoveCapabilityTask", null);
            }
            /// <summary>
            /// Switches to ProcessAttributeAnalysis and repeats member names used earlier for
            /// ProcessVariableAnalysis (AddPhases, AddStratification, Control). These are separate
            /// lookups on a different class stored in different fields, so changing one class does
            /// not update the other.
            /// </summary>
            static void InitialiseStatics_0_108()
            {
                _11077 = Reflection.GetMethod(typeof(ProcessAttributeAnalysis), "AddPhases", null);
                _11084 = Reflection.GetMethod(typeof(ProcessAttributeAnalysis), "AddStratification", null);
                _11097 = Reflection.GetProperty(typeof(ProcessAttributeAnalysis), "Control");
                // ShewhartPlot is resolved here on AttributeControlChartTask, the counterpart of
                // the VariableControlChartTask lookup stored in _10838.
                _11099 = Reflection.GetProperty(typeof(AttributeControlChartTask), "ShewhartPlot");
                _11109 = Reflection.GetMethod(typeof(ProcessAttributeAnalysis), "ApplyAdvancedRules", new System.Type[] { typeof(ShewhartPlotRulesTypes) });
            }
            /// <summary>
            /// Last leaf called by InitialiseStatics_1_21. It ends the ProcessAttributeAnalysis
            /// lookups and starts those on CategoricalAnalysis.
            /// </summary>
            static void InitialiseStatics_0_109()
            {
                _11130 = Reflection.GetMethod(typeof(ProcessAttributeAnalysis), "ApplyFormat", new System.Type[] { typeof(ControlPlotLineStyles) });
                _11141 = Reflection.GetMethod(typeof(ProcessAttributeAnalysis), "ApplyLabels", null);
                _11154 = Reflection.GetMethod(typeof(ProcessAttributeAnalysis), "RemoveShewhartPlotTask", null);
                // Binds CreateParetoPlot by its ParetoPlotTask.GalleryIds parameter, the only
                // signature-pinned lookup on CategoricalAnalysis.
                _11178 = Reflection.GetMethod(typeof(CategoricalAnalysis), "CreateParetoPlot", new System.Type[] { typeof(ParetoPlotTask.GalleryIds) });
                _11198 = Reflection.GetProperty(typeof(CategoricalAnalysis), "Pareto");
            }
            /// <summary>
            /// First leaf called by InitialiseStatics_1_22. All five lookups target
            /// CategoricalAnalysis, and each passes null as its parameter-type argument.
            /// </summary>
            static void InitialiseStatics_0_110()
            {
                _11206 = Reflection.GetMethod(typeof(CategoricalAnalysis), "CombineCategories", null);
                _11213 = Reflection.GetMethod(typeof(CategoricalAnalysis), "SortCategories", null);
                _11224 = Reflection.GetMethod(typeof(CategoricalAnalysis), "VaryCategoriesColor", null);
                _11231 = Reflection.GetMethod(typeof(CategoricalAnalysis), "CreateFrequenciesTable", null);
                _11244 = Reflection.GetMethod(typeof(CategoricalAnalysis), "RemoveParetoTask", null);
            }
            /// <summary>
            /// Ends the CategoricalAnalysis lookups and begins those on
            /// SurvivalReliabilityAnalysis.
            /// </summary>
            static void InitialiseStatics_0_111()
            {
                _11254 = Reflection.GetProperty(typeof(CategoricalAnalysis), "Categories");
                _11262 = Reflection.GetMethod(typeof(CategoricalAnalysis), "RemoveCategoriesTask", null);
                _11286 = Reflection.GetMethod(typeof(SurvivalReliabilityAnalysis), "CreateKaplanMeierSurvivalFunction", null);
                _11295 = Reflection.GetMethod(typeof(SurvivalReliabilityAnalysis), "CreateSurvivalFunctionTable", null);
                // The only lookup in this file on SurvivalReliabilityAnalysisController, rather
                // than on SurvivalReliabilityAnalysis.
                _11305 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysisController), "X");
            }
            /// <summary>
            /// Called third by InitialiseStatics_1_22, after the lookups of InitialiseStatics_0_111
            /// that start on SurvivalReliabilityAnalysis.
            /// </summary>
            static void InitialiseStatics_0_112()
            {
                // The parameter type is SurvivalFunctionTask.TestIds, so this field is bound to
                // the CompareSurvivalFunctions signature that takes that type.
                _11315 = Reflection.GetMethod(typeof(SurvivalReliabilityAnalysis), "CompareSurvivalFunctions", new System.Type[] { typeof(SurvivalFunctionTask.TestIds) });
                _11337 = Reflection.GetProperty(typeof(SurvivalReliabilityAnalysis), "SurvivalFunction");
                _11345 = Reflection.GetMethod(typeof(SurvivalReliabilityAnalysis), "RemoveSurvivalFunctionTask", null);
                // ResetDefaultTasks has the same name as the QualitativeAnalysis lookup in
                // InitialiseStatics_0_101, but the typeof argument selects
                // SurvivalReliabilityAnalysis, so the result goes into its own field.
                _11354 = Reflection.GetMethod(typeof(SurvivalReliabilityAnalysis), "ResetDefaultTasks", null);
                // The only GetField call in the file: ShowSignOffCommands is resolved as a field
                // of the nested Addin.WorksheetState, while IsCreatingStudy on the same type, in
                // the next leaf, is resolved as a property.
                _11367 = Reflection.GetField(typeof(Addin.WorksheetState), "ShowSignOffCommands");
            }
            /// <summary>
            /// From this leaf through InitialiseStatics_0_122, every lookup targets Addin or its
            /// nested WorksheetState rather than an analysis class.
            /// </summary>
            static void InitialiseStatics_0_113()
            {
                _11378 = Reflection.GetProperty(typeof(Addin.WorksheetState), "IsCreatingStudy");
                _11387 = Reflection.GetMethod(typeof(Addin), "SignOff", null);
                _11394 = Reflection.GetMethod(typeof(Addin), "RemoveSignOff", null);
                _11407 = Reflection.GetProperty(typeof(Addin), "HasActiveWorkbook");
                _11412 = Reflection.GetMethod(typeof(Addin), "SetLoadOnStartupWorkbook", null);
            }
            /// <summary>
            /// Last leaf called by InitialiseStatics_1_22.
            /// </summary>
            static void InitialiseStatics_0_114()
            {
                _11419 = Reflection.GetProperty(typeof(Addin), "HasLoadOnStartupWorkbook");
                _11424 = Reflection.GetMethod(typeof(Addin), "ClearLoadOnStartupWorkbook", null);
                _11433 = Reflection.GetMethod(typeof(Addin), "SetValidationWorkbookFlag", null);
                _11440 = Reflection.GetMethod(typeof(Addin), "OpenValidationWorkbook", null);
                _11449 = Reflection.GetMethod(typeof(Addin), "RunValidationTestsInProcess", null);
            }
            /// <summary>
            /// First leaf called by InitialiseStatics_1_23. Property and method lookups on Addin
            /// are interleaved in the same order as the assignments.
            /// </summary>
            static void InitialiseStatics_0_115()
            {
                _11456 = Reflection.GetMethod(typeof(Addin), "RunValidationTestsInFolder", null);
                _11463 = Reflection.GetProperty(typeof(Addin), "HasLastValidationFolder");
                _11468 = Reflection.GetMethod(typeof(Addin), "RunValidationTestsInLastFolder", null);
                _11477 = Reflection.GetMethod(typeof(Addin), "RunValidation", null);
                _11486 = Reflection.GetMethod(typeof(Addin), "CleanAndRecalculate", null);
            }
            /// <summary>
            /// Reached second from InitialiseStatics_1_23. All five lookups are parameterless-style
            /// calls that pass null as the type argument.
            /// </summary>
            static void InitialiseStatics_0_116()
            {
                _11495 = Reflection.GetMethod(typeof(Addin), "GetTicketWorkbookAndState", null);
                _11502 = Reflection.GetMethod(typeof(Addin), "RerunIssues", null);
                _11514 = Reflection.GetMethod(typeof(Addin), "EditAnalysisXML", null);
                _11523 = Reflection.GetMethod(typeof(Addin), "DisableDebug", null);
                _11532 = Reflection.GetMethod(typeof(Addin), "SetExcelWindowSize1024x768", null);
            }
            /// <summary>
            /// Resolves the remaining window-size method, then ShowWhatsNew and the
            /// CanCheckForUpdates property, in that order.
            /// </summary>
            static void InitialiseStatics_0_117()
            {
                _11539 = Reflection.GetMethod(typeof(Addin), "SetExcelWindowSize1280x800", null);
                _11546 = Reflection.GetMethod(typeof(Addin), "SetExcelWindowSize1440x900", null);
                _11553 = Reflection.GetMethod(typeof(Addin), "SetExcelWindowSizeForScreenshot", null);
                _11562 = Reflection.GetMethod(typeof(Addin), "ShowWhatsNew", null);
                _11569 = Reflection.GetProperty(typeof(Addin), "CanCheckForUpdates");
            }
            /// <summary>
            /// Two of these lookups pin a string parameter, while the others pass null.
            /// </summary>
            static void InitialiseStatics_0_118()
            {
                _11574 = Reflection.GetMethod(typeof(Addin), "CheckForUpdates", null);
                // The typeof(string) array binds the ShowWelcomeHelp signature with a single
                // string parameter; ShowHelp three lines below is pinned the same way.
                _11583 = Reflection.GetMethod(typeof(Addin), "ShowWelcomeHelp", new System.Type[] { typeof(string) });
                _11590 = Reflection.GetMethod(typeof(Addin), "ShowTutorials", null);
                _11597 = Reflection.GetMethod(typeof(Addin), "ShowExamples", null);
                _11604 = Reflection.GetMethod(typeof(Addin), "ShowHelp", new System.Type[] { typeof(string) });
            }
            /// <summary>
            /// Last leaf called by InitialiseStatics_1_23.
            /// </summary>
            static void InitialiseStatics_0_119()
            {
                _11613 = Reflection.GetMethod(typeof(Addin), "GotoIxmeRa", null);
                _11620 = Reflection.GetMethod(typeof(Addin), "SendFeedback", null);
                _11629 = Reflection.GetProperty(typeof(Addin), "IsFloatingUserLicence");
                _11637 = Reflection.GetProperty(typeof(Addin), "HasAcquiredLicence");
                _11642 = Reflection.GetMethod(typeof(Addin), "ForceAcquireLicence", null);
            }
            /// <summary>
            /// First leaf called by InitialiseStatics_1_24. It continues the licence-related Addin
            /// lookups started in InitialiseStatics_0_119.
            /// </summary>
            static void InitialiseStatics_0_120()
            {
                _11649 = Reflection.GetMethod(typeof(Addin), "ForceReleaseLicence", null);
                _11658 = Reflection.GetMethod(typeof(Addin), "ActivateLicence", null);
                _11668 = Reflection.GetProperty(typeof(Addin), "HasLicence");
                _11676 = Reflection.GetProperty(typeof(Addin), "HasFreeTrialLicence");
                _11681 = Reflection.GetMethod(typeof(Addin), "DeactivateLicence", null);
            }
            /// <summary>
            /// Second leaf called by InitialiseStatics_1_24, with two property lookups between
            /// three method lookups.
            /// </summary>
            static void InitialiseStatics_0_121()
            {
                _11693 = Reflection.GetMethod(typeof(Addin), "ChangeFreeTrialEdition", null);
                _11700 = Reflection.GetProperty(typeof(Addin), "HasActiveFreeTrialLicence");
                _11710 = Reflection.GetProperty(typeof(Addin), "HasPurchasedLicence");
                _11715 = Reflection.GetMethod(typeof(Addin), "Buy", null);
                _11722 = Reflection.GetMethod(typeof(Addin), "Upgrade", null);
            }
            /// <summary>
            /// Final leaf of the whole tree, reached last through InitialiseStatics_2_4 and
            /// InitialiseStatics_1_24. It does only two lookups, so _11729 and _11738 are the last
            /// fields assigned.
            /// </summary>
            static void InitialiseStatics_0_122()
            {
                _11729 = Reflection.GetMethod(typeof(Addin), "ExtendMaintenance", null);
                _11738 = Reflection.GetMethod(typeof(Addin), "About", null);
            }
            /// <summary>
            /// First-level node: InitialiseStatics_1_k calls leaves InitialiseStatics_0_(5k)
            /// through InitialiseStatics_0_(5k+4) in ascending order. For k = 0 that is leaves 0 to
            /// 4, and for k = 20 it is leaves 100 to 104.
            /// </summary>
            static void InitialiseStatics_1_0()
            {
                InitialiseStatics_0_0();
                InitialiseStatics_0_1();
                InitialiseStatics_0_2();
                InitialiseStatics_0_3();
                InitialiseStatics_0_4();
            }
            /// <summary>
            /// With k = 1, the formula gives leaves 5 through 9.
            /// </summary>
            static void InitialiseStatics_1_1()
            {
                InitialiseStatics_0_5();
                InitialiseStatics_0_6();
                InitialiseStatics_0_7();
                InitialiseStatics_0_8();
                InitialiseStatics_0_9();
            }
            static void InitialiseStatics_1_2()
            {
                InitialiseStatics_0_10();
                InitialiseStatics_0_11();
                InitialiseStatics_0_12();
                InitialiseStatics_0_13();
                InitialiseStatics_0_14();
            }
            static void InitialiseStatics_1_3()
            {
                InitialiseStatics_0_15();
                InitialiseStatics_0_16();
                InitialiseStatics_0_17();
                InitialiseStatics_0_18();
                InitialiseStatics_0_19();
            }
            static void InitialiseStatics_1_4()
            {
                InitialiseStatics_0_20();
                InitialiseStatics_0_21();
                InitialiseStatics_0_22();
                InitialiseStatics_0_23();
                InitialiseStatics_0_24();
            }
            static void InitialiseStatics_1_5()
            {
                InitialiseStatics_0_25();
                InitialiseStatics_0_26();
                InitialiseStatics_0_27();
                InitialiseStatics_0_28();
                InitialiseStatics_0_29();
            }
            /// <summary>
            /// With k = 6, the leaves are 30 through 34. Each first-level node runs its leaves
            /// strictly in sequence, so an exception in one leaf stops the leaves after it.
            /// </summary>
            static void InitialiseStatics_1_6()
            {
                InitialiseStatics_0_30();
                InitialiseStatics_0_31();
                InitialiseStatics_0_32();
                InitialiseStatics_0_33();
                InitialiseStatics_0_34();
            }
            static void InitialiseStatics_1_7()
            {
                InitialiseStatics_0_35();
                InitialiseStatics_0_36();
                InitialiseStatics_0_37();
                InitialiseStatics_0_38();
                InitialiseStatics_0_39();
            }
            static void InitialiseStatics_1_8()
            {
                InitialiseStatics_0_40();
                InitialiseStatics_0_41();
                InitialiseStatics_0_42();
                InitialiseStatics_0_43();
                InitialiseStatics_0_44();
            }
            static void InitialiseStatics_1_9()
            {
                InitialiseStatics_0_45();
                InitialiseStatics_0_46();
                InitialiseStatics_0_47();
                InitialiseStatics_0_48();
                InitialiseStatics_0_49();
            }
            static void InitialiseStatics_1_10()
            {
                InitialiseStatics_0_50();
                InitialiseStatics_0_51();
                InitialiseStatics_0_52();
                InitialiseStatics_0_53();
                InitialiseStatics_0_54();
            }
            /// <summary>
            /// With k = 11, the leaves are 55 through 59.
            /// </summary>
            static void InitialiseStatics_1_11()
            {
                InitialiseStatics_0_55();
                InitialiseStatics_0_56();
                InitialiseStatics_0_57();
                InitialiseStatics_0_58();
                InitialiseStatics_0_59();
            }
            static void InitialiseStatics_1_12()
            {
                InitialiseStatics_0_60();
                InitialiseStatics_0_61();
                InitialiseStatics_0_62();
                InitialiseStatics_0_63();
                InitialiseStatics_0_64();
            }
            static void InitialiseStatics_1_13()
            {
                InitialiseStatics_0_65();
                InitialiseStatics_0_66();
                InitialiseStatics_0_67();
                InitialiseStatics_0_68();
                InitialiseStatics_0_69();
            }
            static void InitialiseStatics_1_14()
            {
                InitialiseStatics_0_70();
                InitialiseStatics_0_71();
                InitialiseStatics_0_72();
                InitialiseStatics_0_73();
                InitialiseStatics_0_74();
            }
            static void InitialiseStatics_1_15()
            {
                InitialiseStatics_0_75();
                InitialiseStatics_0_76();
                InitialiseStatics_0_77();
                InitialiseStatics_0_78();
                InitialiseStatics_0_79();
            }
            static void InitialiseStatics_1_16()
            {
                InitialiseStatics_0_80();
                InitialiseStatics_0_81();
                InitialiseStatics_0_82();
                InitialiseStatics_0_83();
                InitialiseStatics_0_84();
            }
            static void InitialiseStatics_1_17()
            {
                InitialiseStatics_0_85();
                InitialiseStatics_0_86();
                InitialiseStatics_0_87();
                InitialiseStatics_0_88();
                InitialiseStatics_0_89();
            }
            static void InitialiseStatics_1_18()
            {
                InitialiseStatics_0_90();
                InitialiseStatics_0_91();
                InitialiseStatics_0_92();
                InitialiseStatics_0_93();
                InitialiseStatics_0_94();
            }
            /// <summary>
            /// With k = 19, the leaves are 95 through 99. InitialiseStatics_0_99, the last of them,
            /// holds the first QualitativeAnalysis lookups in this file.
            /// </summary>
            static void InitialiseStatics_1_19()
            {
                InitialiseStatics_0_95();
                InitialiseStatics_0_96();
                InitialiseStatics_0_97();
                InitialiseStatics_0_98();
                InitialiseStatics_0_99();
            }
            /// <summary>
            /// With k = 20, the leaves are 100 through 104, covering the last QualitativeAnalysis
            /// lookups and most of the ProcessVariableAnalysis ones.
            /// </summary>
            static void InitialiseStatics_1_20()
            {
                InitialiseStatics_0_100();
                InitialiseStatics_0_101();
                InitialiseStatics_0_102();
                InitialiseStatics_0_103();
                InitialiseStatics_0_104();
            }
            /// <summary>
            /// With k = 21, the leaves are 105 through 109. This span crosses from
            /// ProcessVariableAnalysis to ProcessAttributeAnalysis and CategoricalAnalysis.
            /// </summary>
            static void InitialiseStatics_1_21()
            {
                InitialiseStatics_0_105();
                InitialiseStatics_0_106();
                InitialiseStatics_0_107();
                InitialiseStatics_0_108();
                InitialiseStatics_0_109();
            }
            /// <summary>
            /// With k = 22, the leaves are 110 through 114, running from CategoricalAnalysis
            /// through the first Addin lookups.
            /// </summary>
            static void InitialiseStatics_1_22()
            {
                InitialiseStatics_0_110();
                InitialiseStatics_0_111();
                InitialiseStatics_0_112();
                InitialiseStatics_0_113();
                InitialiseStatics_0_114();
            }
            /// <summary>
            /// With k = 23, the leaves are 115 through 119, all on Addin.
            /// </summary>
            static void InitialiseStatics_1_23()
            {
                InitialiseStatics_0_115();
                InitialiseStatics_0_116();
                InitialiseStatics_0_117();
                InitialiseStatics_0_118();
                InitialiseStatics_0_119();
            }
            /// <summary>
            /// With k = 24, the formula would give leaves 120 through 124, but only 120 to 122 are
            /// called here. A new leaf InitialiseStatics_0_123 would run only if a call to it were
            /// added here.
            /// </summary>
            static void InitialiseStatics_1_24()
            {
                InitialiseStatics_0_120();
                InitialiseStatics_0_121();
                InitialiseStatics_0_122();
            }
            /// <summary>
            /// Second-level node: InitialiseStatics_2_j calls first-level nodes 5j through 5j+4,
            /// which covers leaves 25j through 25j+24. For j = 0 that is first-level nodes 0 to 4
            /// and leaves 0 to 24.
            /// </summary>
            static void InitialiseStatics_2_0()
            {
                InitialiseStatics_1_0();
                InitialiseStatics_1_1();
                InitialiseStatics_1_2();
                InitialiseStatics_1_3();
                InitialiseStatics_1_4();
            }
            /// <summary>
            /// With j = 1, this calls first-level nodes 5 through 9, which cover leaves 25 through
            /// 49.
            /// </summary>
            static void InitialiseStatics_2_1()
            {
                InitialiseStatics_1_5();
                InitialiseStatics_1_6();
                InitialiseStatics_1_7();
                InitialiseStatics_1_8();
                InitialiseStatics_1_9();
            }
            /// <summary>
            /// With j = 2, this calls first-level nodes 10 through 14, which cover leaves 50
            /// through 74.
            /// </summary>
            static void InitialiseStatics_2_2()
            {
                InitialiseStatics_1_10();
                InitialiseStatics_1_11();
                InitialiseStatics_1_12();
                InitialiseStatics_1_13();
                InitialiseStatics_1_14();
            }
            /// <summary>
            /// With j = 3, this calls first-level nodes 15 through 19, which cover leaves 75
            /// through 99.
            /// </summary>
            static void InitialiseStatics_2_3()
            {
                InitialiseStatics_1_15();
                InitialiseStatics_1_16();
                InitialiseStatics_1_17();
                InitialiseStatics_1_18();
                InitialiseStatics_1_19();
            }
            /// <summary>
            /// With j = 4, this calls first-level nodes 20 through 24. Because
            /// InitialiseStatics_1_24 stops at leaf 122, this node reaches 23 leaves (100 to 122)
            /// rather than 25.
            /// </summary>
            static void InitialiseStatics_2_4()
            {
                InitialiseStatics_1_20();
                InitialiseStatics_1_21();
                InitialiseStatics_1_22();
                InitialiseStatics_1_23();
                InitialiseStatics_1_24();
            }
            /// <summary>
            /// Root of the tree. Calling the five second-level nodes in order runs all 25
            /// first-level nodes and the 123 leaves from InitialiseStatics_0_0 to
            /// InitialiseStatics_0_122. Every static lookup field is assigned only once this method
            /// has returned.
            /// </summary>
            static void InitialiseStatics()
            {
                InitialiseStatics_2_0();
                InitialiseStatics_2_1();
                InitialiseStatics_2_2();
                InitialiseStatics_2_3();
                InitialiseStatics_2_4();
            }
        }
    }
}
