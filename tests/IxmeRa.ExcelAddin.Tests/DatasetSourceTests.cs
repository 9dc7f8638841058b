using System.Linq;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using Xunit;

// The version storage is written with, which the add-in's assembly declares (the test host's
// settings assembly is this one): the dataset's range is stored from version 25 on.
[assembly: IxmeRa.Stdlib.AssemblyPersistVersion(164, 0)]

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class DatasetSourceTests
    {
        readonly ExcelFixture _excel;

        public DatasetSourceTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        [Fact]
        public void DatasetIsDefinedFromRangeStoredAndReadBack()
        {
            var sheet = _excel.OpenCsv("survey", "Name,Age,Group\nAnn,31,a\nBob,,b\nCy,5,a\n");

            // Names come from the header row; a column of numbers counts as continuous, one of text as nominal.
            var source = ExcelDatasetSource.Scan(sheet.Range("B3"));
            Assert.Equal("A1:C4", source.Range.AddressA1);
            Assert.Equal(new[] { "Name", "Age", "Group" }, source.Dataset.Select(v => v.Quantity.FullName));
            Assert.Equal(new[] { MeasurementScale.Nominal, MeasurementScale.Continuous, MeasurementScale.Nominal }, source.Dataset.Select(v => v.Scale).ToArray());

            // The user renames Age (on the sheet too), suggests its axis and makes Group ordinal, then accepts.
            var age = source["Age"];
            age.Variable.Quantity.NameWithUnits = "Age (years)";
            age.Variable.Quantity.SuggestedMax = 100;
            age.WriteBackName();
            source["Group"].SetScale(MeasurementScale.Ordinal, true);
            source.Store();

            var restored = ExcelDatasetSource.Restore(sheet.Range("A2"));
            Assert.Equal(new[] { "Name", "Age", "Group" }, restored.Dataset.Select(v => v.Quantity.Name));
            Assert.Equal("years", restored["Age"].Variable.Quantity.Units);
            Assert.Equal(100, restored["Age"].Variable.Quantity.SuggestedMax);
            Assert.Equal(new[] { MeasurementScale.Nominal, MeasurementScale.Interval, MeasurementScale.Ordinal }, restored.Dataset.Select(v => v.Scale).ToArray());
            var ages = (IValues<double>)restored["Age"].Variable.Values;
            Assert.Equal(new[] { 31.0, double.NaN, 5.0 }, Enumerable.Range(0, 3).Select(i => ages[(CursorIndex)i]));
            // A column Excel shows as General gets the format its numbers need.
            Assert.Equal(IxmeRa.Stdlib.SimpleFormat.DP0, restored["Age"].Variable.Quantity.Format.SimpleFormat);
            Assert.Equal(new[] { "a", "b", "a" }, Enumerable.Range(0, 3).Select(i => restored["Group"].Variable.Values[(CursorIndex)i].ToString()));

            // Closing the pane without accepting goes back to what is stored.
            restored["Group"].SetScale(MeasurementScale.Nominal, true);
            restored.RevertToPersistentState();
            Assert.Equal(MeasurementScale.Ordinal, restored["Group"].Scale);
        }

        [Fact]
        public void VariableIsNotAddedOverCellsRightOfTheDataset()
        {
            var sheet = _excel.OpenCsv("crowded", "x,y,,note\n1,2\n3,4\n");
            var source = ExcelDatasetSource.Scan(sheet.Range("A1"));

            var refused = Assert.Throws<ExcelDatasetSource.ApplicationExceptionWithRange>(() => source.Writeback(new Variable()));
            Assert.Equal("A variable cannot be added to the dataset because the cells C1:D4 to the right of the dataset already contain data.", refused.Message);
            Assert.Equal("C1:C3", refused.Range.AddressA1);
        }
    }
}
