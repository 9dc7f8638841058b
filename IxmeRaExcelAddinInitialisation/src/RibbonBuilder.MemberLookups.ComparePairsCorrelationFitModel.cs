/*
 * Looks up methods and properties by name on the ComparePairs, Correlation and FitModel analysis
 * task and controller types, and stores each result in a static field of RibbonBuilder. Each
 * InitialiseStatics_0_NN method makes exactly five lookups through IxmeRa.Stdlib.Reflection. It
 * uses GetProperty for properties and GetMethod for methods, passing a one-element parameter-type
 * array when the target takes a nested argument type such as GalleryIds, TestIds or Estimators,
 * and a typed null otherwise. The methods read no instance state and never read a field they or
 * their siblings write, so the only state they share is the set of static fields being filled.
 */
namespace IxmeRa.ExcelAddin.Initialisation
{
    public partial class Initialisation : Addin.IInitialisation
    {
        sealed partial class RibbonBuilder
        {
            /// <summary>
            /// Resolves table, plot and test creators of ComparePairs.Tasks.QuantitativeAnalysis
            /// together with its Is2Groups property. Being private static, it can only be called
            /// from RibbonBuilder code and needs no RibbonBuilder instance.
            /// </summary>
            private static void InitialiseStatics_0_45()
            {
                // The cast gives the null argument the type Type[]; a bare null carries no type,
                // so the cast fixes which parameter the argument is bound to. Member names are
                // plain string literals, so renaming CreateMomentsTable on the task type is not
                // checked by the compiler against this line.
                _7793 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateMomentsTable", (global::System.Type[])null);
                _7800 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateMedianQuartilesTable", (global::System.Type[])null);
                // Is2Groups goes through GetProperty rather than GetMethod, so it must stay a
                // property on the task type for this lookup to address it by this name.
                _7811 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "Is2Groups");
                // The array describes CreateDifferencePlot by a single parameter of type
                // DifferencesTask.GalleryIds. Adding or changing that method's parameters means
                // this array has to change with it.
                _7816 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateDifferencePlot", new global::System.Type[] { typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.DifferencesTask.GalleryIds) });
                // CreateDefaultNormalityTest is looked up with a typed null, like the other
                // creators here that are not given a parameter-type array.
                _7831 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateDefaultNormalityTest", (global::System.Type[])null);
            }

            /// <summary>
            /// Covers the location test and estimate creators of the ComparePairs quantitative task
            /// type, then its Descriptives property and the matching RemoveDescriptivesTask method.
            /// </summary>
            private static void InitialiseStatics_0_46()
            {
                // This lookup and the next both describe their method by one LocationTask.TestIds
                // parameter, so the two fields differ only in the method name string.
                _7844 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateLocationDifferenceTest", new global::System.Type[] { typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds) });
                _7857 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateLocationEquivalenceTest", new global::System.Type[] { typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.TestIds) });
                // The estimate creator takes LocationTask.Estimators rather than TestIds, so its
                // parameter-type array names that type instead.
                _7872 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "CreateLocationParameterEstimate", new global::System.Type[] { typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.Quantitative.LocationTask.Estimators) });
                // Descriptives is looked up here on ComparePairs.Tasks.QuantitativeAnalysis. The
                // same name is looked up again on Correlation.Tasks.QuantitativeAnalysis into
                // _8437, because the two fully qualified types are distinct even though their
                // short names match.
                _7894 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "Descriptives");
                _7902 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "RemoveDescriptivesTask", (global::System.Type[])null);
            }

            /// <summary>
            /// Pairs the Differences and Location properties of the ComparePairs quantitative task
            /// type with their Remove…Task methods, then resolves ResetDefaultTasks on the same
            /// type.
            /// </summary>
            private static void InitialiseStatics_0_47()
            {
                // Each task property in this group is followed by the Remove method of the same
                // task, so the two handles stay next to each other in field order.
                _7912 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "Differences");
                _7920 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "RemoveDifferencesTask", (global::System.Type[])null);
                _7930 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "Location");
                _7938 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "RemoveLocationTask", (global::System.Type[])null);
                // ResetDefaultTasks is resolved separately on four task types in this file, each
                // into its own field. A handle obtained from one type is not reused for another.
                _7947 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.QuantitativeAnalysis), "ResetDefaultTasks", (global::System.Type[])null);
            }

            /// <summary>
            /// Switches to ComparePairs.Tasks.CategoricalAnalysis and resolves its frequency plot,
            /// contingency table, 2x2 check, estimate and proportions test members.
            /// </summary>
            private static void InitialiseStatics_0_48()
            {
                // The gallery argument here is Categorical.FrequenciesTask.GalleryIds, not the
                // quantitative DifferencesTask.GalleryIds used in _7816, so each plot creator is
                // matched by its own argument type.
                _7961 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "CreateFrequencyPlot", new global::System.Type[] { typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.Categorical.FrequenciesTask.GalleryIds) });
                _7976 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "CreateContingencyTable", (global::System.Type[])null);
                // Is2x2 is a property, so it is resolved with GetProperty even though it sits
                // between method lookups.
                _7989 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "Is2x2");
                // CreateParameterEstimate appears again on the Correlation quantitative type
                // (_8148) with CorrelationTask.Estimators. The declaring type and parameter array
                // together keep the two lookups apart.
                _7994 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "CreateParameterEstimate", new global::System.Type[] { typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.Estimators) });
                // The proportions test is described by a single ProportionsTask.TestIds parameter.
                _8007 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "CreateProportionsTest", new global::System.Type[] { typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.TestIds) });
            }

            /// <summary>
            /// Resolves the Frequencies and Proportions properties of the categorical task type,
            /// each followed by its Remove method, and then that type's ResetDefaultTasks.
            /// </summary>
            private static void InitialiseStatics_0_49()
            {
                _8025 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "Frequencies");
                _8033 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "RemoveFrequenciesTask", (global::System.Type[])null);
                _8043 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "Proportions");
                _8051 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "RemoveProportionsTask", (global::System.Type[])null);
                // This is the categorical type's own ResetDefaultTasks, distinct from the
                // quantitative one stored in _7947.
                _8060 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.ComparePairs.Tasks.CategoricalAnalysis), "ResetDefaultTasks", (global::System.Type[])null);
            }

            /// <summary>
            /// Mixes two declaring types: IsMatrix and IsSimpleXY come from
            /// CorrelationAnalysisController, while the creators come from
            /// Correlation.Tasks.QuantitativeAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_50()
            {
                // IsMatrix is looked up on the controller type, not the task type, so moving it to
                // the task would need this typeof changed too.
                _8084 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "IsMatrix");
                // The scatter plot creator is described by a parameter of
                // Quantitative.DescriptivesTask.GalleryIds within the Correlation namespace.
                _8089 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateScatterPlot", new global::System.Type[] { typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.DescriptivesTask.GalleryIds) });
                _8104 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "IsSimpleXY");
                _8121 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateDescriptivesTable", (global::System.Type[])null);
                _8128 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateCorrelationMatrix", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves the rank correlation, estimate, default test and the two Cronbach alpha
            /// creators on the Correlation quantitative task type.
            /// </summary>
            private static void InitialiseStatics_0_51()
            {
                _8135 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateRankCorrelationMatrix", (global::System.Type[])null);
                // The single CorrelationTask.Estimators entry selects the estimate creator by its
                // argument type as well as its name.
                _8148 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateParameterEstimate", new global::System.Type[] { typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.CorrelationTask.Estimators) });
                _8159 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateDefaultCorrelationTest", (global::System.Type[])null);
                // This lookup and the next differ only in the method name, and both are resolved
                // with a typed null.
                _8172 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateCronbachAlpha", (global::System.Type[])null);
                _8179 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateStandardizedCronbachAlpha", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves the principal component and factor analysis creators of the Correlation
            /// quantitative task type, and its PrincipalComponents property.
            /// </summary>
            private static void InitialiseStatics_0_52()
            {
                // The parameter type is nested two levels deep,
                // PrincipalComponentsTask.BiPlotTask.GalleryIds, so the full path is needed to
                // name it.
                _8190 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreatePCABiplot", new global::System.Type[] { typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask.GalleryIds) });
                _8207 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreatePCA", (global::System.Type[])null);
                _8214 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreatePCAScreePlot", (global::System.Type[])null);
                _8225 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CreateEFA", (global::System.Type[])null);
                // PrincipalComponents is the property whose Remove counterpart, RemovePCATask, is
                // resolved later into _8470 rather than in this method.
                _8235 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "PrincipalComponents");
            }

            /// <summary>
            /// Moves into PrincipalComponentsTask itself and resolves its PC and Scores properties
            /// and WriteBackPC1. It also picks up the Correlation controller's Modified property
            /// and the Columns property of the linear algebra Matrix type.
            /// </summary>
            private static void InitialiseStatics_0_53()
            {
                _8257 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "PC");
                // Modified is resolved on CorrelationAnalysisController.
                // FitModelAnalysisController's Modified is a separate lookup stored in _8810.
                _8268 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.CorrelationAnalysisController), "Modified");
                _8277 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPC1", (global::System.Type[])null);
                _8290 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "Scores");
                // Columns belongs to IxmeRa.Core.LinearAlgebra.Matrix, the only type in this file
                // outside the analysis namespaces.
                _8292 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Core.LinearAlgebra.Matrix), "Columns");
            }

            /// <summary>
            /// Resolves the remaining PC write-back methods and the Quality property of
            /// PrincipalComponentsTask, plus the first predictivity write-back.
            /// </summary>
            private static void InitialiseStatics_0_54()
            {
                _8300 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPC2", (global::System.Type[])null);
                _8313 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPC3", (global::System.Type[])null);
                // WriteBackPCs is a separate name from the numbered WriteBackPC1, WriteBackPC2 and
                // WriteBackPC3, so it gets its own field.
                _8320 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPCs", (global::System.Type[])null);
                _8335 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "Quality");
                _8347 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPredictivity1", (global::System.Type[])null);
            }

            /// <summary>
            /// Finishes the predictivity write-backs and resolves the BiPlot property and the Plot
            /// property of the nested BiPlotTask type.
            /// </summary>
            private static void InitialiseStatics_0_55()
            {
                _8354 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPredictivity2", (global::System.Type[])null);
                _8361 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPredictivity3", (global::System.Type[])null);
                _8368 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPredictivity", (global::System.Type[])null);
                // The BiPlot property is resolved on PrincipalComponentsTask, and Plot on the line
                // below is resolved on PrincipalComponentsTask.BiPlotTask. The two handles belong
                // to different declaring types.
                _8386 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "BiPlot");
                _8397 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask.BiPlotTask), "Plot");
            }

            /// <summary>
            /// Resolves the three biplot write-backs of PrincipalComponentsTask, then the
            /// Descriptives property and RemoveDescriptivesTask of the Correlation quantitative
            /// task type.
            /// </summary>
            private static void InitialiseStatics_0_56()
            {
                _8407 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackZBiplot", (global::System.Type[])null);
                _8414 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackVBiplot", (global::System.Type[])null);
                _8421 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.Quantitative.PrincipalComponentsTask), "WriteBackPredictivityBiplot", (global::System.Type[])null);
                // The global:: prefix makes each type name resolve from the root namespace.
                // Without it, names written inside IxmeRa.ExcelAddin.Initialisation could bind to
                // a nearer namespace or type that shares a leading segment.
                _8437 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "Descriptives");
                _8445 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "RemoveDescriptivesTask", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves the Correlation and ItemReliability properties with their Remove methods,
            /// plus RemovePCATask, on the Correlation quantitative task type.
            /// </summary>
            private static void InitialiseStatics_0_57()
            {
                // Correlation is a property name on the task type here, resolved by string, and is
                // unrelated to the Correlation namespace segment in the typeof expression.
                _8455 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "Correlation");
                _8463 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "RemoveCorrelationTask", (global::System.Type[])null);
                _8470 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "RemovePCATask", (global::System.Type[])null);
                _8480 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "ItemReliability");
                _8488 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "RemoveItemReliabilityTask", (global::System.Type[])null);
            }

            /// <summary>
            /// Finishes the Correlation task type with CommonFactors, RemoveEFATask and
            /// ResetDefaultTasks. It then starts on FitModelAnalysisController with IsAdvancedModel
            /// and StartEditTerms.
            /// </summary>
            private static void InitialiseStatics_0_58()
            {
                _8498 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "CommonFactors");
                _8506 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "RemoveEFATask", (global::System.Type[])null);
                _8515 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.Correlation.Tasks.QuantitativeAnalysis), "ResetDefaultTasks", (global::System.Type[])null);
                // From here on, lookups target the FitModel analysis types. The batching by fives
                // cuts across the boundary between analyses rather than following it.
                _8539 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.FitModelAnalysisController), "IsAdvancedModel");
                _8544 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.FitModelAnalysisController), "StartEditTerms", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves the Fit property of LinearAnalysis, FitEstimates on Linear.FitTask, and the
            /// scatter, general and simple fit creators.
            /// </summary>
            private static void InitialiseStatics_0_59()
            {
                _8567 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "Fit");
                // FitEstimates is resolved on Linear.FitTask. The Logistic.FitTask property of the
                // same name is a separate lookup stored in _9091.
                _8569 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask), "FitEstimates");
                _8577 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateScatterPlot", new global::System.Type[] { typeof(global::IxmeRa.Analyses.FitModel.Tasks.Linear.FitTask.GalleryIds) });
                _8605 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateFit", (global::System.Type[])null);
                // SimpleFitTypes is nested directly in LinearAnalysis, not in a task type, so the
                // parameter-type array names LinearAnalysis.SimpleFitTypes.
                _8614 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateSimpleFit", new global::System.Type[] { typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis.SimpleFitTypes) });
            }

            /// <summary>
            /// Resolves summary, estimate, leverage and effect test creators of LinearAnalysis and
            /// the IncludeConstantTerm property of the FitModel controller.
            /// </summary>
            private static void InitialiseStatics_0_60()
            {
                _8639 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateSummaryOfFitTable", (global::System.Type[])null);
                _8646 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateParameterEstimatesTable", (global::System.Type[])null);
                // IncludeConstantTerm belongs to the controller, so it is looked up on
                // FitModelAnalysisController rather than on LinearAnalysis.
                _8660 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.FitModelAnalysisController), "IncludeConstantTerm");
                _8665 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateModelLeveragePlot", (global::System.Type[])null);
                _8674 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateModelEffectTest", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves the lack-of-fit, term leverage, term effect and residual plot creators of
            /// LinearAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_61()
            {
                _8684 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateLackOfFitTest", (global::System.Type[])null);
                _8695 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateTermLeveragePlots", (global::System.Type[])null);
                _8704 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateTermEffectTests", (global::System.Type[])null);
                _8711 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateTermEffectMeans", (global::System.Type[])null);
                // The residual plot creator is described by a single
                // Linear.ResidualsTask.GalleryIds parameter.
                _8722 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateResidualPlot", new global::System.Type[] { typeof(global::IxmeRa.Analyses.FitModel.Tasks.Linear.ResidualsTask.GalleryIds) });
            }

            /// <summary>
            /// Resolves the residual diagnostics, influence plot and prediction creators of
            /// LinearAnalysis, and the controller's IsSimpleModel property.
            /// </summary>
            private static void InitialiseStatics_0_62()
            {
                _8739 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateNormalityOfResidualsTest", (global::System.Type[])null);
                _8746 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateDurbinWatsonTest", (global::System.Type[])null);
                _8755 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateInfluencePlot", (global::System.Type[])null);
                _8768 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreatePredictY", (global::System.Type[])null);
                // IsSimpleModel, like IsAdvancedModel in _8539, is read from
                // FitModelAnalysisController.
                _8775 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.FitModelAnalysisController), "IsSimpleModel");
            }

            /// <summary>
            /// Resolves CreateInversePredict, the LinearFit property, the FitModel controller's
            /// Modified property and the first two predicted-value write-backs of LinearAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_63()
            {
                _8780 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "CreateInversePredict", (global::System.Type[])null);
                _8799 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "LinearFit");
                _8810 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.FitModelAnalysisController), "Modified");
                _8815 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackPredictedY", (global::System.Type[])null);
                _8822 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackPredictedSE", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves five residual and leverage write-back methods of LinearAnalysis, all with a
            /// typed null argument.
            /// </summary>
            private static void InitialiseStatics_0_64()
            {
                _8831 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackResidual", (global::System.Type[])null);
                _8838 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackResidualSE", (global::System.Type[])null);
                _8845 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackStandardizedResidual", (global::System.Type[])null);
                _8852 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackStudentizedResidual", (global::System.Type[])null);
                _8861 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackLeverage", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves WriteBackCooksDInfluence and RemoveFit, then starts the property and Remove
            /// pairs with ModelEffect and LackOfFit.
            /// </summary>
            private static void InitialiseStatics_0_65()
            {
                _8868 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "WriteBackCooksDInfluence", (global::System.Type[])null);
                _8881 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveFit", (global::System.Type[])null);
                _8891 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "ModelEffect");
                _8899 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveModelEffectTask", (global::System.Type[])null);
                // LackOfFit's Remove method is resolved in the next method into _8917, so this
                // pair is split across two batches.
                _8909 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "LackOfFit");
            }

            /// <summary>
            /// Resolves the Remove method for LackOfFit and the TermEffects and TermEffectMeans
            /// property and Remove pairs of LinearAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_66()
            {
                _8917 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveLackOfFitTask", (global::System.Type[])null);
                _8927 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "TermEffects");
                _8935 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveTermEffectTask", (global::System.Type[])null);
                _8945 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "TermEffectMeans");
                _8953 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveTermEffectMeansTask", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves the Residuals and Influence properties with their Remove methods, and the
            /// PredictY property of LinearAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_67()
            {
                _8963 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "Residuals");
                _8971 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveResidualsTask", (global::System.Type[])null);
                _8981 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "Influence");
                _8989 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveInfluenceTask", (global::System.Type[])null);
                _8999 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "PredictY");
            }

            /// <summary>
            /// Resolves RemovePredictYTask, the InversePrediction pair and
            /// LinearAnalysis.ResetDefaultTasks, then the controller's IsXCategorical property.
            /// </summary>
            private static void InitialiseStatics_0_68()
            {
                _9007 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemovePredictYTask", (global::System.Type[])null);
                _9017 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "InversePrediction");
                _9025 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "RemoveInversePredictionTask", (global::System.Type[])null);
                _9034 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LinearAnalysis), "ResetDefaultTasks", (global::System.Type[])null);
                // IsXCategorical is on FitModelAnalysisController and is placed in the same batch
                // as the last LinearAnalysis lookups.
                _9060 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.FitModelAnalysisController), "IsXCategorical");
            }

            /// <summary>
            /// Starts on LogisticAnalysis with its scatter and fit creators, its Fit property,
            /// FitEstimates on Logistic.FitTask and its estimates table creator.
            /// </summary>
            private static void InitialiseStatics_0_69()
            {
                // The logistic CreateScatterPlot is looked up with a typed null, while the linear
                // one in _8577 is described by a Linear.FitTask.GalleryIds parameter.
                _9065 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "CreateScatterPlot", (global::System.Type[])null);
                _9074 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "CreateFit", (global::System.Type[])null);
                _9089 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "Fit");
                _9091 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.Logistic.FitTask), "FitEstimates");
                _9099 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "CreateParameterEstimatesTable", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves the FitType property and the odds ratio, effect test and inverse prediction
            /// creators of LogisticAnalysis.
            /// </summary>
            private static void InitialiseStatics_0_70()
            {
                // FitType is resolved with GetProperty, unlike the creator methods around it.
                _9109 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "FitType");
                _9117 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "CreateOddsRatioEstimatesTable", (global::System.Type[])null);
                _9128 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "CreateModelEffectTest", (global::System.Type[])null);
                _9135 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "CreateTermEffectTests", (global::System.Type[])null);
                _9148 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "CreateInversePredict", (global::System.Type[])null);
            }

            /// <summary>
            /// Resolves RemoveFit and the ModelEffect and TermEffects property and Remove pairs of
            /// LogisticAnalysis, mirroring the lookups made for LinearAnalysis in _8881 through
            /// _8935.
            /// </summary>
            private static void InitialiseStatics_0_71()
            {
                _9161 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "RemoveFit", (global::System.Type[])null);
                _9171 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "ModelEffect");
                _9179 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "RemoveModelEffectTask", (global::System.Type[])null);
                _9189 = global::IxmeRa.Stdlib.Reflection.GetProperty(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "TermEffects");
                // RemoveTermEffectTask is resolved on LogisticAnalysis here and on LinearAnalysis
                // in _8935, each into its own field.
                _9197 = global::IxmeRa.Stdlib.Reflection.GetMethod(typeof(global::IxmeRa.Analyses.FitModel.Tasks.LogisticAnalysis), "RemoveTermEffectTask", (global::System.Type[])null);
            }
        }
    }
}
