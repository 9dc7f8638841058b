/*
 * Builds the closing part of the reference interval report definition: Part32 assembles the
 * binomial test table and its section, and Part33 nests that section under hypothesis test and
 * transference sections, then wraps everything in the top-level report. The pieces pass between
 * the two methods through shared fields, so Part32 must run before Part33. Every field placed in
 * an array here must already be assigned, or the array holds null.
 */
#region References
using IxmeRa.Analyses;
#endregion

namespace IxmeRa.ExcelAddin.Initialisation
{
	public partial class Initialisation : Addin.IInitialisation
	{
		private sealed partial class ReferenceIntervalAnalysisControllerReportBuilder
		{
			// Binomial test
			internal void Part32()
			{
				// The two conclusion notes carry SelectorIndex 1 and 0. The column below uses
				// IsSignificant as its Selector to choose between them, and only when p is a
				// number and a significance level is given.
				_110334 = new ReportDefinition.Table.Note { Text = "Reject the null hypothesis in favour of the alternative hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 1 };
				_110336 = new ReportDefinition.Table.Note { Text = "Do not reject the null hypothesis at the {SignificanceLevel} significance level.", SelectorIndex = 0 };

				// Shown only for two-tailed (not equal) alternatives, where the reported p is
				// twice the one-sided value, as the label says.
				_110330 = new ReportDefinition.Table.Column
				          {
					          Label = "2 x 1-sided p-value",
					          Value = "p",
					          Visible = "Hypotheses.H1Direction == TwoTailedNotEqual",
					          Notes =
						          new[]
							          {
								          _110332,
								          _110334,
								          _110336
							          },
					          StylesMapName = "Significance",
					          Selector = "IsSignificant",
					          SelectorAppliesWhen = "!p.IsNaN and SignificanceLevel.IsSpecified"
				          };

				_110318 = new ReportDefinition.Table
				          {
					          Orientation = ReportDefinition.Table.Orientations.Horizontal,
					          Columns =
						          new[]
							          {
								          _110320,
								          _110322,
								          _110330
							          }
				          };

				_110312 = new ReportDefinition.Section
				          {
					          Value = "Test as OneSample.BinomialTest",
					          Label = "Binomial test",
					          All =
						          new ReportDefinition.Block[]
							          {
								          _110314,
								          _110318
							          }
				          };
			}

			internal void Part33()
			{
				_110310 = new ReportDefinition.Section
				          {
					          Value = "HypothesisTest",
					          All = new ReportDefinition.Block[] { _110312 }
				          };

				_110286 = new ReportDefinition.Section
				          {
					          Value = "Transference",
					          Label = "Transference",
					          All = new ReportDefinition.Block[] { _110288, _110310 }
				          };

				_110002 = new ReportDefinition.Section
				          {
					          Value = "ReferenceIntervalAnalysis",
					          All =
						          new ReportDefinition.Block[]
							          {
								          _110004,
								          _110104,
								          _110164,
								          _110286
							          }
				          };

				// Title and tab text are templates filled from _Tasks.Model, so each model's
				// report gets its own tab name.
				_110000 = new ReportDefinition
				          {
					          LastModified = 0,
					          Title = "Reference interval: {_Tasks.Model}",
					          Tab = "{_Tasks.Model}",
					          Sections = new[] { _110002 }
				          };
			}
		}
	}
}
