using System;
using System.Linq;
using System.Reflection;
using IxmeRa.Analyses;
using IxmeRa.Analyses.Pareto;
using IxmeRa.Analyses.Pareto.Tasks.Categorical;
using IxmeRa.ExcelAddin.Excel;
using IxmeRa.Statistics;
using IxmeRa.Statistics.Plots;
using IxmeRa.Stdlib;
using Xunit;

namespace IxmeRa.ExcelAddin.Tests
{
    /// <summary>
    /// The ribbon's report commands, run as the ribbon runs them once the licence is acquired and the
    /// pre-action has made the report's state the active one (nothing here passes the licence check:
    /// the state is set as ActivateAnalysis sets it, without its licence check).
    /// </summary>
    [Collection("Excel")]
    public class CommandsTests : IDisposable
    {
        static readonly BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
        static Addin _addin;
        static object[] _addinSettings;
        readonly ApplicationBase _host = ApplicationBase.Instance;
        readonly object[] _settings = Settings();
        readonly ExcelFixture _excel;

        public CommandsTests(ExcelFixture excel)
        {
            _excel = excel;
            if (_addin == null)
            {
                // The add-in registers the persisted types itself, as it does at start in Excel.
                TypeLookup.GlobalPersistentObjects = new System.Collections.Generic.Dictionary<string, FieldInfo>();
                TypeLookup.GlobalPersistentObjectInstances = new System.Collections.Generic.Dictionary<string, object>();
                (_addin = new Addin()).UpdateUIState();
                _addinSettings = Settings();
            }
            SetInstance(_addin);
            Settings(_addinSettings);
        }

        public void Dispose()
        {
            SetInstance(_host);
            Settings(_settings);
        }

        static readonly FieldInfo[] Lookup = typeof(TypeLookup).GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);

        /// <summary>What the add-in sets for the whole process: its style, plot settings, sheet-change watch, reports and type lookup.</summary>
        static object[] Settings(object[] values = null)
        {
            if (values != null)
            {
                for (int i = 0; i < Lookup.Length; i++)
                    Lookup[i].SetValue(null, values[5 + i]);
                if (values[0] != null)
                    StyleDefinition.Current = (StyleDefinition)values[0];
                Report.Chart.MaintainPlotAspectRatio = (Report.Chart.MaintainPlotAspectRatioMethods)values[1];
                Histogram.RoundXAxisToBarUnits = (bool)values[2];
                Worksheet.WatchTriggerCallback = (Action<Worksheet>)values[3];
                Report.GetReportDefinition = (Func<Type, ReportDefinition>)values[4];
            }
            return new object[] { StyleDefinition.Current, Report.Chart.MaintainPlotAspectRatio, Histogram.RoundXAxisToBarUnits, Worksheet.WatchTriggerCallback, Report.GetReportDefinition }.Concat(Lookup.Select(f => f.GetValue(null))).ToArray();
        }

        static void SetInstance(ApplicationBase application)
        {
            typeof(ApplicationBase).GetProperty("Instance").SetValue(null, application);
        }

        /// <summary>The state the pre-action makes active for a worksheet (a report, or a dataset).</summary>
        static void Activate(Worksheet sheet)
        {
            sheet.Activate();
            var state = typeof(Addin).GetMethod("Restore", Private).Invoke(null, new object[] { sheet.Range("A1"), null });
            typeof(Addin).GetProperty("Active").SetValue(_addin, state);
        }

        /// <summary>A Pareto plot and frequency table of the dataset's first column, as the ribbon creates one, active.</summary>
        static void CreatePareto(Worksheet data)
        {
            Activate(data);
            var controller = ParetoAnalysisController.CreateParetoPlot(_addin.Active.DatasetSource.Dataset, ParetoPlotTask.GalleryIds.Gallery1);
            controller.Y = _addin.Active.DatasetSource.Dataset[0];
            ((ParetoAnalysisController.Analysis)controller._Analyses[0]).AnalysisCategorical.CreateFrequenciesTable();
            _addin.Active.AnalysisController = controller;
            _addin.Active.SetupAnalysisWorksheets();
        }

        /// <summary>The report's frequency table: the categories and their counts, then the total.</summary>
        static string Frequencies(Worksheet report)
        {
            int row = Enumerable.Range(1, 60).First(r => report.Range("B" + r).Text == "N") + 1;
            return string.Join(" ", Enumerable.Range(row, 10).Select(r => (report.Range("A" + r).Text + " " + report.Range("B" + r).Text).Trim()).TakeWhile(t => t != "" && !t.StartsWith("Total")));
        }

        [Fact]
        public void RecalculateWritesTheReportAgainFromTheChangedData()
        {
            var data = _excel.OpenCsv("recalculate", "Defect\nA\nB\nA\nC\n");
            CreatePareto(data);
            _addin.RefreshReport();
            var report = _addin.Active.AnalysisWorksheets[0].Worksheet;
            Assert.Equal("A 2 B 1 C 1", Frequencies(report));
            Assert.True(ExcelAnalysisWorksheet.HasPersistedAnalysis(report));

            // The user changes the data (which lets the active state go), then clicks Recalculate on the report.
            data.Range("A3").Value = "A";
            Assert.Null(_addin.Active.AnalysisController);
            Activate(report);
            // Restored with no active dataset, the analysis has the dataset its variables are read into.
            Assert.Same(_addin.Active.AnalysisController.Dataset, ((ParetoAnalysisController)_addin.Active.AnalysisController).Y.Dataset);
            _addin.RefreshReport();
            Assert.Equal("A 3 C 1", Frequencies(report));

            // Recalculate All checks each stored analysis's edition against the licence: none is activated.
            data.Range("A5").Value = "A";
            Assert.Throws<ApplicationUserException>(() => _addin.RefreshAllReports());
            Assert.Equal("A 3 C 1", Frequencies(report));
        }

        [Fact]
        public void TheReportsOwnRibbonCommandsShowOnItsWorksheet()
        {
            var data = _excel.OpenCsv("reporttab", "Defect\nA\nB\nA\n");
            CreatePareto(data);
            _addin.RefreshReport();
            _addin.UpdateUIState();
            // The Pareto plot box of the report's tab is bound to the analysis's AnalysisCategorical, a dynamic member.
            var ribbon = (IxmeRa.ExcelAddin.Excel.Ribbon.RibbonSet)typeof(Addin).GetField("_ribbonApplication", Private).GetValue(_addin);
            Assert.True(ribbon.FindControl(1233).IsVisible);
        }

        [Fact]
        public void ACategoricalReportsOwnCommandsFollowItFromTheFirstCalculate()
        {
            var ribbon = (IxmeRa.ExcelAddin.Excel.Ribbon.RibbonSet)typeof(Addin).GetField("_ribbonApplication", Private).GetValue(_addin);
            // Created with no Y as the ribbon creates it (ai175, ai234) and made active as SetActiveAnalysisController
            // does (without its licence check); then Y is chosen and the pane's Calculate computes, on the same sheet.
            Func<string, Func<Core.Dataset, AnalysisController>, Action<AnalysisController>, Worksheet> calculate = (name, create, choose) =>
            {
                var data = _excel.OpenCsv(name, "Result,Sex,Post\n" + string.Concat(Enumerable.Range(0, 30).Select(i => (i < 20 ? "Pass," : "Fail,") + (i < 12 || i >= 20 && i < 23 ? "M," : "F,") + (i % 3 == 0 ? "Fail" : "Pass") + "\n")));
                Activate(data);
                var controller = create(_addin.Active.DatasetSource.Dataset);
                _addin.Active.AnalysisController = controller;
                _addin.Active.SetupAnalysisWorksheets();
                _addin.Active.AssociateAnalysisWithWorksheet(data, _addin.Active.AnalysisWorksheets[0], false);
                _addin.UpdateUIState();
                choose(controller);
                _addin.Active.AnalysisWorksheets[0].Compute();
                return _addin.Active.AnalysisWorksheets[0].Worksheet;
            };
            var report = calculate("cgtab", d => Analyses.CompareGroups.CompareGroupsAnalysisController.CreateFrequenciesTest(d, Analyses.CompareGroups.Tasks.Categorical.ProportionsTask.TestIds.PearsonX2),
                c => { c.Y = c.Dataset["Result"]; c.X = c.Dataset["Sex"]; });
            // Fisher exact (ai630) and proportion difference (ai626); Fisher's action adds its test to the report.
            Assert.True(ribbon.FindControl(630).IsEnabled && ribbon.FindControl(626).IsEnabled);
            typeof(IxmeRa.ExcelAddin.Excel.Ribbon.Controls.RibbonControl).GetMethod("OnAction", Private).Invoke(ribbon.FindControl(630), new object[] { null, ribbon.FindControl(630), null });
            _addin.Active.AnalysisWorksheets[0].Compute();
            // Hand check: M 12 pass 3 fail, F 8 pass 7 fail; p = 2·P(M passes ≥ 12 | margins 15, 15, 20) = 2·0.1225 = 0.2451.
            Assert.Contains(Enumerable.Range(1, 80).SelectMany(r => "ABCDEF".Select(c => report.Range(c + r.ToString()).Value2)).OfType<double>(), v => Math.Abs(v - 0.2451) < 5e-5);

            // Compare Pairs of Result and Post, both categorical: its proportion difference (ai710).
            calculate("cptab", d => Analyses.ComparePairs.ComparePairsAnalysisController.CreateProportionsTest(d, Analyses.ComparePairs.Tasks.Categorical.ProportionsTask.TestIds.ProportionsPaired),
                c => ((Analyses.ComparePairs.ComparePairsAnalysisController)c).Ys = new Core.Variables { c.Dataset["Result"], c.Dataset["Post"] });
            Assert.True(ribbon.FindControl(710).IsEnabled);
        }

        [Fact]
        public void ASignedOffReportIsNotRecalculatedUntilItIsUnprotected()
        {
            var data = _excel.OpenCsv("signoff", "Defect\nA\nB\nA\n");
            CreatePareto(data);
            _addin.RefreshReport();
            var report = _addin.Active.AnalysisWorksheets[0].Worksheet;
            report.Activate();

            _addin.SignOff();
            Assert.True(report.IsProtected);
            Assert.ThrowsAny<Exception>(() => report.Range("A1").Value = "edited");
            Assert.Contains("signed off", Assert.Throws<ApplicationUserException>(() => _addin.RefreshReport()).Message);

            _addin.RemoveSignOff();
            _addin.RefreshReport();
            Assert.Equal("A 2 B 1", Frequencies(report));

            // Delete on the dataset's worksheet, which shows the analysis made from it, deletes the report only.
            _addin.Active.AssociateAnalysisWithWorksheet(data, _addin.Active.AnalysisWorksheets[0], false);
            data.Activate();
            IxmeRa.Stdlib.UI.IxmeRaMessageBox.ScriptedReply = (message, buttons) => System.Windows.Forms.DialogResult.Yes;
            try { _addin.DeleteReport(); }
            finally { IxmeRa.Stdlib.UI.IxmeRaMessageBox.ScriptedReply = null; }
            Assert.Equal(new[] { "signoff" }, data.Workbook.Worksheets.Select(w => w.Name));
        }

        [Fact]
        public void SetAsValidationWorkbookMarksTheWorkbookWithAWorkbookLevelName()
        {
            var data = _excel.OpenCsv("validationflag", "Defect\nA\n");
            Activate(data);
            _addin.SetValidationWorkbookFlag();
            Assert.True(_addin.ActiveWorksheetState.IsActiveWorkbookValidationTests);
            Assert.True(data.Workbook.Names.Exists("__ai3_validation"));
        }

        [Fact]
        public void AFilteredOutObservationIsLeftOutOfTheReportAndAnExcludedOneOutOfTheDataset()
        {
            var data = _excel.OpenCsv("filter", "Defect,Line\nA,1\nB,2\nA,2\nC,1\n");
            CreatePareto(data);
            _addin.RefreshReport();
            var report = _addin.Active.AnalysisWorksheets[0].Worksheet;
            Assert.Equal("A 2 B 1 C 1", Frequencies(report));

            // Filter turns the dataset's AutoFilter on; the user keeps line 1's rows.
            data.Activate();
            _addin.ApplyFilter();
            Assert.True(data.IsFiltered);
            data.COMObject.Range["A1:B5"].AutoFilter(2, "1");
            _addin.RefreshReport();
            Assert.Equal("A 1 C 1", Frequencies(report));

            // Include / Exclude marks the selected observation; the dataset read again leaves its case out.
            data.Range("A5").Select();
            _addin.IncludeExcludeObservation();
            Assert.Equal("[C]", data.Range("A5").Text);
            CreatePareto(data);
            _addin.RefreshReport();
            Assert.Equal("A 1", Frequencies(_addin.Active.AnalysisWorksheets[0].Worksheet));
        }

        [Fact]
        public void ANewStudyHasItsOwnWorksheetWhichGoesWhenTheStudyIsCancelled()
        {
            var data = _excel.OpenCsv("study", "Defect\nA\n");
            var study = new Addin.State(new Study(null));
            Assert.Equal(new[] { "study", "Sheet1" }, data.Workbook.Worksheets.Select(w => w.Name));
            Assert.True(study.IsStudyWorksheet(data.Workbook["Sheet1"]));
            Assert.False(study.Study.HasOutputWorksheet);

            // Its pane offers Create and Cancel; cancelling it lets the state and the new worksheet go.
            _addin.CTPFactoryAvailable(new Microsoft.Office.Core.CTPFactory());
            study.ShowStudyTaskPane();
            Assert.True(study.HasOpenTaskPane);
            Assert.True(study.CloseStudyTaskPane());
            Assert.Equal(new[] { "study" }, data.Workbook.Worksheets.Select(w => w.Name));
        }
    }
}
