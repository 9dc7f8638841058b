using System.Linq;
using System.Windows.Forms;
using IxmeRa.Core;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.ExcelAddin.UI;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    [Collection("Excel")]
    public class DatasetTaskPaneTests
    {
        readonly ExcelFixture _excel;

        public DatasetTaskPaneTests(ExcelFixture excel)
        {
            _excel = excel;
        }

        static T Find<T>(Control parent, string text) where T : Control
        {
            return parent.Controls.Cast<Control>().Select(c => c as T != null && c.Text == text ? (T)c : Find<T>(c, text)).FirstOrDefault(c => c != null);
        }

        [Fact]
        public void ScaleChosenInThePaneIsStoredWithTheDatasetAndShownAgain()
        {
            var sheet = _excel.OpenCsv("pane", "Group,Height\na,164\nb,182.9\na,174.9\n");
            // The panes are disposed here: one left to the finalizer disposes its controls off the UI thread.
            using (var pane = new DatasetTaskPane(ExcelDatasetSource.Scan(sheet.Range("A1"))))
            {
                // The pane's variables come from the header row; the user selects Group and clicks Ordinal.
                Assert.Equal("Group, Height", string.Join(", ", pane.Dataset.Variables.Select(v => v.Quantity.FullName)));
                pane.Dataset.SetSelectedVariables(new Variables { pane.Dataset.Variables[0] }, false);
                pane.CreateControl();
                Assert.True(Find<RadioButton>(pane, "Nominal").Checked);
                Find<RadioButton>(pane, "Ordinal").PerformClick();
                Assert.True(pane.Modified);
                Assert.True(pane.ApplyChanges());
            }

            // Read back from the workbook, the pane opened again shows it.
            using (var again = new DatasetTaskPane(ExcelDatasetSource.Restore(sheet.Range("B2"))))
            {
                again.Dataset.SetSelectedVariables(new Variables { again.Dataset.Variables[0] }, false);
                again.CreateControl();
                Assert.Equal(new[] { MeasurementScale.Ordinal }, again.Dataset.SelectedVariablesScale);
                Assert.True(Find<RadioButton>(again, "Ordinal").Checked);
            }
        }
    }
}
