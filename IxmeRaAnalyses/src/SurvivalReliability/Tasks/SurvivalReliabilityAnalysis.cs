using IxmeRa.Stdlib.Persistence;

namespace IxmeRa.Analyses.SurvivalReliability.Tasks
{
    /// <summary>
    /// The tasks of a survival / reliability analysis (its dynamic member
    /// SurvivalReliabilityAnalysis): the Kaplan-Meier survival function with its tables, plots
    /// and tests; the ribbon's actions on them.
    /// </summary>
    public class SurvivalReliabilityAnalysis : IxmeRa.Analyses.Analysis.TaskBase
    {
        [PersistMember("SurvivalFunction")]
        private SurvivalFunctionTask _survivalFunction;

        public SurvivalReliabilityAnalysis()
        {
            SurvivalFunction = new SurvivalFunctionTask();
        }

        public SurvivalFunctionTask SurvivalFunction
        {
            get { return _survivalFunction; }
            set { SetOption(ref _survivalFunction, value); }
        }

        public void CreateKaplanMeierSurvivalFunction()
        {
            if (SurvivalFunction == null)
                SurvivalFunction = new SurvivalFunctionTask();
        }

        public void CreateSurvivalFunctionTable()
        {
            CreateKaplanMeierSurvivalFunction();
            SurvivalFunction.ShowSurvivalFnTable = true;
        }

        /// <summary>
        /// The Compare menu: the test of the survival functions' equality the item names.
        /// </summary>
        public void CompareSurvivalFunctions(SurvivalFunctionTask.TestIds testId)
        {
            CreateKaplanMeierSurvivalFunction();
            if (SurvivalFunction.SurvivalFunctionsEqualityHypothesisTest == null)
                SurvivalFunction.SurvivalFunctionsEqualityHypothesisTest = new SurvivalFunctionTask.SurvivalFunctionsEqualityHypothesisTestTask();
            SurvivalFunction.SurvivalFunctionsEqualityHypothesisTest.TestId = testId;
        }

        public void RemoveSurvivalFunctionTask()
        {
            SurvivalFunction = null;
        }

        public void ResetDefaultTasks()
        {
            SurvivalFunction = new SurvivalFunctionTask();
        }
    }
}
