/*
 * Builds the ribbon as the add-in does and finds the one Student's t button of the location test
 * action. It calls the button's private action method with a scanned dataset and the button's
 * private value. It then checks that the created controller runs a t test with no known population
 * SD.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using IxmeRa.Analyses.Distribution;
using IxmeRa.Analyses.Distribution.Tasks.Quantitative;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.Excel.Ribbon;
using IxmeRa.ExcelAddin.Excel.Ribbon.Controls;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class RibbonValuesTests
    {
        readonly ExcelFixture _excel;

        public RibbonValuesTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        static IEnumerable<RibbonControl> Descendants(RibbonControl control)
        {
            // A pre-order walk over the control tree, where a null ChildControls counts as no
            // children.
            return new[] { control }.Concat((control.ChildControls ?? new RibbonControl[0]).SelectMany(Descendants));
        }

        static object Field(RibbonButtonControl button, string name)
        {
            // Reads a private instance field by reflection. A wrong name makes GetField return
            // null, which causes a NullReferenceException here.
            return typeof(RibbonButtonControl).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(button);
        }

        [Fact]
        public void TheStudentsTButtonCreatesAStudentsTTest()
        {
            // The ribbon as the add-in builds it: a button passes its action the value 003 built it with.
            var initialisation = AddinParts.Initialisation();
            RibbonSet ribbon = initialisation.GetRibbon(null);
            var button = ribbon.Tabs.SelectMany(Descendants).OfType<RibbonButtonControl>()
                .Single(b => b.Definition.Action == "Distribution.CreateLocationTest" && b.Definition.Label == "Student's t");
            var dataset = ExcelDatasetSource.Scan(_excel.OpenCsv("rvweight", "Weight\n2\n4\n4\n4\n5\n").Range("A1")).Dataset;

            // What RibbonControl.InvokeAction calls: the dataset from the action context, then the button's value.
            var controller = (DistributionAnalysisController)((MethodExpression)Field(button, "ActionMethod")).Invoke(dataset, Field(button, "Value"));

            var location = ((DistributionAnalysisController.Analysis)controller._Analyses[0]).AnalysisQuantitative.Location;
            Assert.Equal(LocationTask.TestIds.T, location.HypothesisTest.TestId);
            Assert.False(location.IsPopulationSDKnown);
        }
    }
}
