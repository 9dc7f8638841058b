/*
 * Tests the analysis framework through a minimal controller whose single Analysis holds a
 * MeanTask, with a hypothesis-test sub-task and a parameter-estimate sub-task. Data builds a
 * four-case dataset with Y = 1, 2, 3, 4, so the mean is 10 / 4 = 2.5. MeanTask.Mean computes it
 * through Cached and counts each computation, which lets the tests see when cached results are
 * dropped. The tests cover a round trip through XML storage with the dataset as context, option
 * changes marking the analysis and controller modified, and a data-change event clearing the
 * cache.
 */
using System.IO;
using System.Linq;
using IxmeRa.Core;
using IxmeRa.Core.Statistics.Inference;
using IxmeRa.Services;
using IxmeRa.Stdlib;
using IxmeRa.Stdlib.Persistence;
using Xunit;

namespace IxmeRa.Analyses.Tests
{
    // A controller as the analyses declare one: persisted under its TypeLookup key, with its
    // nested Analysis holding a task with a hypothesis test and a parameter estimate.
    [Persist(Name = "Test")]
    public class TestController : AnalysisController
    {
        public TestController(Dataset dataset) : base(dataset)
        {
            AddAnalysis(new Analysis());
        }

        protected TestController(PersistentStorage ps) : base(ps)
        {
        }

        public override string Title { get { return "Test"; } }
        public override string ModelName { get { return "Y"; } }
        public override Licence.Features LicenceRequired { get { return Licence.Features.Standard; } }

        public class Analysis : Analysis<TestController>
        {
            /// <summary>
            /// The private field is the persisted member; the public property below sets it through
            /// SetOption.
            /// </summary>
            [PersistMember("AnalysisMean")]
            private MeanTask _analysisMean;

            public Analysis()
            {
                // Assigned through the property, so the first task also goes through SetOption.
                AnalysisMean = new MeanTask();
            }

            public MeanTask AnalysisMean
            {
                get { return _analysisMean; }
                set { SetOption(ref _analysisMean, value); }
            }
        }
    }

    public class MeanTask : Analysis.Task
    {
        public enum TestIds { T, Z }

        public class HypothesisTestTask : HypothesisTestTaskBase<TestIds>
        {
            public override System.Collections.Generic.IList<Hypotheses> HypothesesList
            {
                // Directional gives the hypothesis choices about μ against 0. The round-trip test
                // picks index 2 and expects H1 to be one-tailed, greater than.
                get { return Hypotheses.Directional("μ", "0"); }
            }
        }

        public class ParameterEstimateTask : ParameterEstimateTaskBase
        {
        }

        [PersistMember("HypothesisTest")]
        public readonly HypothesisTestTask HypothesisTest;

        [PersistMember("ParameterEstimate")]
        public readonly ParameterEstimateTask ParameterEstimate;

        /// <summary>
        /// Counts how often Mean's computation runs, so a test can tell a cached read from a
        /// recomputation.
        /// </summary>
        public int Computations;

        public MeanTask()
        {
            HypothesisTest = Adopt(new HypothesisTestTask());
            ParameterEstimate = Adopt(new ParameterEstimateTask());
        }

        public double Mean
        {
            // Cached keeps the value until an option change or a data change drops it. Dataset[0]
            // is Y, so with Y = 1 to 4 the mean is 2.5.
            get { return Cached(() => { Computations++; return new Sample(Dataset[0]).Summary.Mean; }); }
        }
    }

    public class FrameworkTests
    {
        static Dataset Data(out Variable y)
        {
            var dataset = new Dataset("Data");
            Codings codings = null;
            y = dataset.Add(new Variable { Quantity = new Quantity { Name = "Y" } });
            y.CreateValues(MeasurementScale.Ratio, ref codings);
            // N is set after the values are created and before they are written; case i gets i +
            // 1.
            dataset.N = 4;
            for (int i = 0; i < 4; i++)
                ((IValues<double>)y.Values)[(CursorIndex)i] = i + 1;
            return dataset;
        }

        // The keys under which 003's Initialisation registers a controller and its analysis
        // (e.g. "Pareto", "Pareto.ParetoAnalysisController.Analysis"), added to the dictionary
        // TypeLookup builds.
        static void RegisterTypes()
        {
            // Registers the same kind of keys as the common-task test, here Test and
            // TestController.Analysis.
            TypeLookup.Find("Test");
            if (!TypeLookup.Types.ContainsKey("Test"))
                TypeLookup.AddType("Test", typeof(TestController));
            if (!TypeLookup.Types.ContainsKey("TestController.Analysis"))
                TypeLookup.AddType("TestController.Analysis", typeof(TestController.Analysis));
        }

        [Fact]
        public void ControllerIsPersistedAndRestoredWithinItsDataset()
        {
            RegisterTypes();
            Variable y;
            var dataset = Data(out y);
            var controller = new TestController(dataset);
            var analysis = (TestController.Analysis)controller._Analyses[0];
            analysis.Show = false;
            // Read back after the restore as AllDataIncludingFilters.
            controller.SetSaveFilterSave();
            // Each option is moved off its default so the restore can be checked value by value.
            analysis.AnalysisMean.HypothesisTest.SignificanceLevel = 0.01;
            analysis.AnalysisMean.HypothesisTest.HypothesesIndex = 2;
            analysis.AnalysisMean.HypothesisTest.TestId = MeanTask.TestIds.Z;
            analysis.AnalysisMean.ParameterEstimate.ConfidenceLevel = 0.9;
            analysis.AnalysisMean.ParameterEstimate.ConfidenceBounds = ConfidenceBoundsChoice.Upper;

            var xml = new StringWriter();
            using (var storage = XMLPersistentStorage.Create(xml, "Report", 1))
                storage.Serialize(controller);
            AnalysisController restored;
            using (var storage = XMLPersistentStorage.Open(new StringReader(xml.ToString()), "Report"))
                restored = storage.Deserialize<AnalysisController>(dataset);

            Assert.IsType<TestController>(restored);
            // Restoring with the dataset as context attaches the controller to that same dataset
            // object.
            Assert.Same(dataset, restored.Dataset);
            Assert.Equal(AnalysisController.SaveFilterOptions.AllDataIncludingFilters, restored.SaveFilter);
            var restoredAnalysis = (TestController.Analysis)restored._Analyses.Single();
            Assert.Same(restored, restoredAnalysis.Controller);
            Assert.False(restoredAnalysis.Show);
            // The restored analysis is not marked modified, although options were set before it
            // was saved.
            Assert.False(restoredAnalysis.Modified);
            var test = restoredAnalysis.AnalysisMean.HypothesisTest;
            Assert.Same(restoredAnalysis, test.Analysis);
            Assert.Equal(0.01, (double)test.SignificanceLevel);
            Assert.Equal(H1.OneTailedGreaterThan, test.Hypotheses.H1Direction);
            Assert.Equal(MeanTask.TestIds.Z, test.TestId);
            Assert.Equal(0.9, (double)restoredAnalysis.AnalysisMean.ParameterEstimate.ConfidenceLevel);
            Assert.Same(ConfidenceBoundsChoice.Upper, restoredAnalysis.AnalysisMean.ParameterEstimate.ConfidenceBounds);
            // The restored tasks compute on the dataset given as the storage's context.
            Assert.Equal(2.5, restoredAnalysis.AnalysisMean.Mean);
        }

        [Fact]
        public void OptionChangeMarksModifiedAndDropsTheCachedResults()
        {
            Variable y;
            var controller = new TestController(Data(out y));
            // Cleared first so the asserts see only the change made below.
            controller.Modified = false;
            var analysis = (TestController.Analysis)controller._Analyses[0];
            var task = analysis.AnalysisMean;
            int raised = 0;
            // Counts ModifiedChanged raises; one option change and one Compute make two.
            analysis.ModifiedChanged += (sender, e) => raised++;

            Assert.Equal(2.5, task.Mean);
            Assert.Equal(2.5, task.Mean);
            // Two reads, one computation: the second read comes from the cache.
            Assert.Equal(1, task.Computations);

            // An option of a sub-task reaches the analysis and its controller.
            task.HypothesisTest.SignificanceLevel = 0.01;
            Assert.True(analysis.Modified);
            Assert.True(controller.Modified);
            Assert.Equal(1, raised);
            Assert.Equal(2.5, task.Mean);
            // The option change dropped the cache, so this read computes again.
            Assert.Equal(2, task.Computations);

            // Setting the same value is no change.
            task.HypothesisTest.SignificanceLevel = 0.01;
            Assert.Equal(2.5, task.Mean);
            // An equal value is not a change: there is no recomputation, and raised stays at 1, as
            // the later total of 2 shows.
            Assert.Equal(2, task.Computations);

            // Compute clears Modified and raises ModifiedChanged a second time.
            analysis.Compute();
            Assert.False(analysis.Modified);
            Assert.Equal(2, raised);
        }

        [Fact]
        public void DataChangeDropsTheCachedResults()
        {
            Variable y;
            var dataset = Data(out y);
            var task = ((TestController.Analysis)new TestController(dataset)._Analyses[0]).AnalysisMean;
            Assert.Equal(2.5, task.Mean);

            ((IValues<double>)y.Values)[(CursorIndex)0] = 5;
            // After the write, VariableDataChanged is raised through the dataset's events, and the
            // next read gives the new mean instead of the cached 2.5.
            dataset.Events.Raise(events => events.VariableDataChanged(y));
            Assert.Equal(3.5, task.Mean);
        }
    }
}
